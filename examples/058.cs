using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DIALOG.CloudFaxReceiver;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Windows.Print.Common;
using Melralia.Windows.Print.Dialog.UI.Quamevel.WeTalk;
using Melralia.Windows.Print.Factory;
using Melralia.Windows.Print.IPrintModule;
using Melralia.Windows.Print.QUAMEVEL;
using Newtonsoft.Json.Linq;
using Zalvinor.Quamevel.Wizard.FaxLogin;
using Timer = System.Windows.Forms.Timer;

namespace Examples
{
    // 058: the product's print context (QUAMEVEL_HELPER), each job as the print controller reaches it.
    //   formats        the 7 system number formats, one changed by ModifySysForamt, and SetInit's defaults again
    //   path           GetPrintPath; a design named relatively is found there by the controller and printed to PDF
    //   fax [cno]      FAX in basic mode: the receiver dialog opens with the fax data; the fax service's sign-in
    //                  (the stand-in on 127.0.0.1) refuses, and the dialog stops there
    //   login          OPLogin: the fax login wizard, filled and sent; the sign-in stand-in refuses, it is cancelled
    //   wetalk [pdf]   SendWeTalk: the WeTalk dialog with a PDF; recipients picked in the organization chart
    //                  against the stand-in, and the PDF sent to them
    public static class Example058
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "formats": Formats(); return 0;
                case "path": return PrintPath();
                case "fax": Fax(args.Length > 1 ? args[1] : "C001"); return 0;
                case "login": Login(); return 0;
                case "wetalk": WeTalkSend(args.Length > 1 ? args[1] : null); return 0;
            }
            Console.WriteLine("usage: 058 formats|path|fax [cno]|login|wetalk [pdf]");
            return 1;
        }

        static void Formats()
        {
            QUAMEVEL_HELPER helper = new QUAMEVEL_HELPER();
            helper.SetInit();
            helper.ModifySysForamt(SysFormatEnum.금액, 2, true, true);
            helper.ModifySysForamt(SysFormatEnum.수량, 0, false, false);
            foreach (NumberFormatItem item in helper.NumberFormat)
                Console.WriteLine("{0} modified={1} '{2}': {3} | {4} | {5}", item.FormatType, item.IsModify, item.FormatString,
                    1234.5.ToString(item.FormatString), (-1234.5).ToString(item.FormatString), 0.0.ToString(item.FormatString));
            helper.SetInit();
            Console.WriteLine("after SetInit: 금액 modified={0} '{1}'", helper.NumberFormat[2].IsModify, helper.NumberFormat[2].FormatString);
        }

        static int PrintPath()
        {
            QUAMEVEL_HELPER helper = new QUAMEVEL_HELPER();
            Console.WriteLine("product {0}, platform {1}, language {2}", helper.Product, helper.PlatformType, helper.GetLanguage());
            Console.WriteLine("print path: " + helper.GetPrintPath());
            Directory.CreateDirectory(helper.GetPrintPath());
            Example048.SaveDrf(Example048.MakeTemplate(), Path.Combine(helper.GetPrintPath(), "EX058.drf"));
            DataTable items = Example048.MakeData(12)[0].Tables["Items"];
            // The factory warms up a controller on a thread of its own; two threads laying out forms at once crash
            // libgdiplus here, so the example waits for the warm-up's closing trace line first.
            using (ManualResetEvent warm = new ManualResetEvent(false))
            {
                Trace.Listeners.Add(new SignalListener { Line = "[P.C]jitter end", Seen = warm });
                StaticCreateFactory.CreateFactory();
                warm.WaitOne(60000);
            }
            // The calling screen names its design relatively, as the program does; the batch print needs no dialog.
            using (IController batch = StaticCreateFactory.CreateFactory().CreateControllerQUAMEVEL())
            {
                batch.OnPrintEventProc += (s, e) => { batch.SetDataTable("Items", items.Copy()); return true; };
                batch.SetInit(PrintDialogOptionType.Default, 0, "EX058");
                batch.AddContentsString("월별집계", "EX058.drf");
                batch.Print_일괄출력(PrintFlags.NOT_USING_HIDE_PORTAL, 0, -10, -20);
                string pdf = batch.PdfPathAndName;
                Console.WriteLine("batch pdf: {0} ({1})", pdf, File.Exists(pdf) ? new FileInfo(pdf).Length + " bytes" : "missing");
                return File.Exists(pdf) ? 0 : 1;
            }
        }

        class SignalListener : TraceListener
        {
            public string Line;
            public ManualResetEvent Seen;
            public override void Write(string message) { if (message.StartsWith(Line)) Seen.Set(); }
            public override void WriteLine(string message) { Write(message); }
        }

        /// <summary>Closes every other visible window (message boxes) as the user would, telling what it said.</summary>
        static Timer Answer(Func<Form, bool> keep)
        {
            Timer answer = new Timer { Interval = 300 };
            answer.Tick += delegate
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !keep(f)).ToList())
                {
                    object text = box.GetType().GetField("_argument", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box) is Melralia.Common.Windows.Forms.MsgBoxArgument argument
                        ? argument.Text : box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance)?.GetValue(box);
                    Console.WriteLine("  message box '{0}': {1}", box.Text, (text ?? "").ToString().Split('\n')[0].Trim());
                    box.Close();
                }
            };
            answer.Start();
            return answer;
        }

        static void Fax(string cno)
        {
            using (ServerStandIn.Server server = new ServerStandIn.Server(Example001.FreePort(), Path.Combine(Path.GetTempPath(), "standin-058-" + Guid.NewGuid().ToString("N"))))
            {
                server.Start();
                OneShotAPI api = new OneShotAPI();
                api.API.Url = server.BaseUrl + "SmartFax/SmartA.asmx";
                api.CallBackAPI.Url = server.BaseUrl + "SmartFax/wsCallbackNo.asmx";
                api.MmsAPI.Url = server.BaseUrl + "SmartFax/ws_PayMms.asmx";
                Console.WriteLine("fax sign-in: " + api.LogIn());
                Zalvinor.Quamevel.Helper.QuamevelClientHelper.QuamevelClient = new Zalvinor.Quamevel.Client.QuamevelClient(server.BaseUrl) { ClientId = "smarta", HashKey = "hash1" };
                CommonMethods.IsTestMode = true;
                ReceriverDalog.OneShotAPI = api;
                Timer seen = new Timer { Interval = 200 };
                seen.Tick += delegate
                {
                    ReceriverDalog dialog = Application.OpenForms.OfType<ReceriverDalog>().FirstOrDefault(d => d.Visible);
                    if (dialog == null) return;
                    seen.Stop();
                    Console.WriteLine("receiver dialog open: CNO {0}, membership {1}, tax agent {2}", dialog._CNO, dialog.Membership, dialog._세무대리여부);
                };
                seen.Start();
                Timer answer = Answer(f => f is ReceriverDalog);
                // The print controller's fax button hands on this data (the Quamevel list as SetInit received it).
                Dictionary<string, object> faxData = new Dictionary<string, object>
                {
                    { "Quamevel", new List<string> { "user1", "token1", "hash1", cno, "OP", "", "www.quamevel.com", "", "MENU01" } },
                    { "PreviewDrfFullName", "EX058.drf" },
                };
                try { Console.WriteLine("FAX returned " + new QUAMEVEL_HELPER().FAX(faxData, PrintDialogCommandMsg.FaxModeType.Basic)); }
                catch (Exception e) { Console.WriteLine("FAX stopped after the refused sign-in: " + (e.InnerException ?? e).GetType().Name); }
                answer.Stop();
                seen.Stop();
            }
        }

        static void Login()
        {
            List<string> quamevel = new List<string> { "", "", "", "C001", "", "", "www.quamevel.com", "False", "MENU01", "", "npm" };
            Timer fill = new Timer { Interval = 300 };
            Timer answer = Answer(f => f is Form_Main);
            fill.Tick += delegate
            {
                Form_Main form = Application.OpenForms.OfType<Form_Main>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                fill.Stop();
                Console.WriteLine("login wizard '{0}': key {1}, form type {2}", form.Text, form.UniqueKey, form.FomType);
                TextBox[] boxes = form.Controls.OfType<TextBox>().ToArray();
                boxes[0].Text = "kim";
                boxes[1].Text = "secret";
                form.Controls.OfType<Button>().First(b => b.Text == "로그인").PerformClick();
                Console.WriteLine("after the refusal: SendFaxData holds {0} entries", form.SendFaxData.Count);
                form.Controls.OfType<Button>().First(b => b.DialogResult == DialogResult.Cancel).PerformClick();
            };
            fill.Start();
            Console.WriteLine("OPLogin returned " + new QUAMEVEL_HELPER().OPLogin(ref quamevel));
            answer.Stop();
            Console.WriteLine("list: [" + string.Join(", ", quamevel.Select(s => "'" + s + "'")) + "]");
        }

        static void WeTalkSend(string pdf)
        {
            pdf = pdf ?? Path.Combine(Path.GetTempPath(), "거래명세서_058.PDF");
            if (!File.Exists(pdf)) File.WriteAllText(pdf, "%PDF-1.4\n% example 058\n%%EOF\n");
            using (ServerStandIn.Server server = Example007.Connect(new string[0]))
            {
                Timer chartTimer = new Timer { Interval = 300 };
                chartTimer.Tick += delegate
                {
                    ViewOrganizationChart chart = Application.OpenForms.OfType<ViewOrganizationChart>().FirstOrDefault(f => f.Visible);
                    if (chart == null) return;
                    chartTimer.Stop();
                    List<전송정보> targets = Example057.PickRecipients((WeTalk)chart.Owner, chart);
                    Console.WriteLine("recipients: " + string.Join(", ", targets.ConvertAll(t => t.user_name + "/" + t.user_no)));
                };
                Timer send = new Timer { Interval = 300 };
                send.Tick += delegate
                {
                    WeTalk weTalk = Application.OpenForms.OfType<WeTalk>().FirstOrDefault(f => f.Visible);
                    if (weTalk == null) return;
                    send.Stop();
                    Console.WriteLine("WeTalk '{0}' open with {1}", weTalk.Text, weTalk.Controls.OfType<Label>().First().Text);
                    chartTimer.Start();
                    weTalk.Controls.OfType<Button>().First(b => b.Text == "받는 사람").PerformClick();
                    weTalk.Controls.OfType<Button>().First(b => b.Text == "보내기").PerformClick();
                    Console.WriteLine("WeTalk closed after sending: " + (weTalk.DialogResult == DialogResult.OK));
                };
                send.Start();
                new QUAMEVEL_HELPER().SendWeTalk(pdf, new List<string> { "kim", Example007.DeviceToken, Example007.HashKey, Example007.Cno });
                foreach (JToken message in ServerStandIn.Server.Load("print_messages"))
                    Console.WriteLine("inbox " + message["user_no"] + ": " + message["file_name"] + " (" + message["size"] + " bytes)");
            }
        }
    }
}
