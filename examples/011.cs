using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Zalvinor.Quamevel.Client;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Zalvinor.Quamevel.Rest.Extension.Service;
using Zalvinor.Quamevel.Rest.Extension.Service.Controls;

namespace Examples
{
    // 011: the SmartA service calls against the cloud stand-in: a screen's report query, a tax
    // schedule computed on the client, code help and the session list, e-tax-invoice (send,
    // search, mail, attach, cancel, the charge-plan dialog), point charging, and the image-state
    // button. (The certificate toolkit check, TsToolkit, activates a COM class, which aborts the
    // Mono runtime, so it is not run here.)
    // Examples.exe 011 [report|schedule|codehelp|session|invoice|charge|point|button|all] [plan]
    public static class Example011
    {
        /// <summary>A screen's client, as the SmartA screens that call these services make it.</summary>
        public class ScreenClient : RestClient, ICustomRestClientCORS, ICustomRestClientETI
        {
            public ScreenClient() : base(QuamevelClientHelper.QuamevelClient) { }
        }

        static Dictionary<string, object> P(params object[] pairs)
        {
            Dictionary<string, object> p = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2) p[(string)pairs[i]] = pairs[i + 1];
            return p;
        }

        static DataTable Row(params object[] pairs)
        {
            DataTable t = new DataTable();
            for (int i = 0; i < pairs.Length; i += 2) t.Columns.Add((string)pairs[i]);
            DataRow r = t.NewRow();
            for (int i = 0; i < pairs.Length; i += 2) r[(string)pairs[i]] = pairs[i + 1];
            t.Rows.Add(r);
            return t;
        }

        /// <summary>Plays the user's part in the charge-plan dialog the code opens: picks the plan and presses OK.</summary>
        public static void AnswerChargeDialog(string plan)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                ETI_ChargeDlg dialog = System.Windows.Forms.Application.OpenForms.OfType<ETI_ChargeDlg>().FirstOrDefault();
                if (dialog == null) return;
                timer.Stop();
                DataGridView grid = dialog.Controls.OfType<DataGridView>().First();
                grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(x => x.Cells["CD_SVC"].Value.ToString() == plan).Cells[0];
                dialog.Choose();
            };
            timer.Start();
        }

        public static int Run(string[] args)
        {
            string what = args.Length > 0 ? args[0] : "all";
            string cno = Example007.Cno;
            using (Example007.Connect(new string[0]))
            {
                ScreenClient screen = new ScreenClient();
                if (what == "report" || what == "all")
                {
                    Example007.Print("GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_1_SELECT(20260101, 20260331, 25500)",
                        screen.GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_1_SELECT("20260101", "20260331", "25500", cno, P()));
                }
                if (what == "schedule" || what == "all")
                {
                    Example007.Print("Get_미상각자산조정명세서_유형고정_정률법", screen.Get_미상각자산조정명세서_유형고정_정률법(cno, P()));
                    Example007.Print("Get_미상각자산조정명세서_유형고정_정액법", screen.Get_미상각자산조정명세서_유형고정_정액법(cno, P()));
                    Example007.Print("Get_성실용감가상각조정명세서_미상각분_정액법", screen.Get_성실용감가상각조정명세서_미상각분_정액법(cno, P()));
                }
                if (what == "codehelp" || what == "all")
                {
                    Example007.Print("GetCodeHelpTrade", screen.GetCodeHelpTrade(cno, P()));
                }
                if (what == "session" || what == "all")
                {
                    Example007.Print("GetSessionList", (DataTable)screen.GetSessionList(cno, P()).resultData);
                }
                if (what == "invoice" || what == "all")
                {
                    Console.WriteLine("== GetPoint: " + screen.GetPoint(cno, P()).resultData);
                    ResponseResult sent = screen.SendTax(cno, P("TB_TAX", Row("YN_TURN", "N", "DT_WRITE", "20260310", "NO_BIZ_BUYER", "1058712345", "NM_BUYER", "가온유통", "AM_SUPPLY", "1000000", "AM_TAX", "100000"),
                        "TB_SERVICE", Row("CD_SVC", "S01", "UNIT_POINT", "100")));
                    Console.WriteLine("== SendTax: " + sent.resultData);
                    string number = Newtonsoft.Json.Linq.JObject.Parse(sent.resultData.ToString())["NO_ISS"]?.ToString();
                    Console.WriteLine("== SendMail: " + screen.SendMail(cno, P("NO_ISS", number, "EMAIL", "tax@gaon.example")).resultData);
                    string file = Path.Combine(Path.GetTempPath(), "invoice-note.txt");
                    File.WriteAllText(file, "납품 확인서");
                    Console.WriteLine("== SendTaxFile: " + screen.SendTaxFile(cno, P("NO_ISS", number, "filePath", file)).resultData);
                    Console.WriteLine("== SearchTax: " + screen.SearchTax(cno, P()).resultData);
                    Console.WriteLine("== CancelTax: " + screen.CancelTax(cno, P("NO_ISS", number)).resultData);
                    Console.WriteLine("== GetPoint: " + screen.GetPoint(cno, P()).resultData);
                }
                if (what == "charge" || what == "all")
                {
                    AnswerChargeDialog(args.Length > 1 ? args[1] : "S02");
                    bool chosen = screen.ChargeWnd(P("cno", cno, "TAX_CNT", "3"), out Dictionary<string, string> plan);
                    Console.WriteLine("== ChargeWnd: " + chosen + " " + string.Join(", ", plan));
                }
                if (what == "point" || what == "all")
                {
                    Service_PointCharge point = new Service_PointCharge();
                    Console.WriteLine("== GetRemain: " + point.GetRemain(cno, P()).resultData);
                    Console.WriteLine("== GetChargeList: " + point.GetChargeList(cno, P()).resultData);
                    Console.WriteLine("== GetPaymentMethod: " + point.GetPaymentMethod(cno, P()).resultData);
                    Console.WriteLine("== GetCheckPw 1111: " + point.GetCheckPw(cno, P("password", "1111")).resultData);
                    Console.WriteLine("== GetCheckPw 2468: " + point.GetCheckPw(cno, P("password", "2468")).resultData);
                    Console.WriteLine("== PostPointCharge 10000: " + point.PostPointCharge(cno, P("point", "10000", "cd_charge", "P10")).resultData);
                    Console.WriteLine("== PostPointChargeEtc 500 bank: " + point.PostPointChargeEtc(cno, P("point", "500", "payment_method", "bank")).resultData);
                    Console.WriteLine("== GetCommonCode PAY: " + point.GetCommonCode(cno, P("group_code", "PAY")).resultData);
                }
                if (what == "button" || what == "all")
                {
                    CustomButton button = new CustomButton { NormalImage = new Bitmap(40, 20), OverImage = new Bitmap(40, 20), DisableImage = new Bitmap(40, 20), SelectedImage = new Bitmap(40, 20) };
                    button.Selected = true;
                    button.DrawToBitmap(new Bitmap(40, 20), new Rectangle(0, 0, 40, 20));
                    Console.WriteLine("== CustomButton selected: shows selected image " + ReferenceEquals(button.BackgroundImage, button.SelectedImage) + ", size " + button.Size);
                }
            }
            return 0;
        }
    }
}
