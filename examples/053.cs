using System;
using System.IO;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.SPlus.Dev3.Business;
using Melralia.SPlus.Dev3.Business.BpControls;
using Melralia.SPlus.Dev3.Business.Config;
using Melralia.SPlus.Dev3.Business.Dialog;
using Melralia.SPlus.Dev3.Business.Utils;

namespace Examples
{
    // 053 Melralia.SPlus.Dev3.Business (condition controls, option dialog, per-PC settings, DB wrappers):
    //   date <yyyyMMdd>                        L_Date: the date in every display format
    //   range <from> <to> <acctFrom> <acctTo>   L_DateFromTo: the range in every format, and the accounting-period check
    //   binder <from> <to>                     FromToDate binding six plain year/month/day boxes into a range in 2026's period
    //   code <from> <to> <db folder>           L_TextButtonLabelFromTo: a trade-partner code range; the first and last
    //                                          codes of FTB_TRADE looked up (BpQuery) in an SQLite DB made in the folder
    //   options <config file> [check|uncheck]  Options: two options, the first set, confirmed in the dialog, read back
    //                                          from the saved configuration
    //   config <name> <value>                  MyComputerConfig: a per-PC setting written and read back
    //   manual <db folder> <bank code>         the bank manual: the code read from FTS_ENVIRON of an SQLite DB made in the
    //                                          folder, and its manual opened with the Windows shell (explorer.exe)
    //   flex                                   master/detail check locking: two grids; checking master rows checks the
    //                                          detail rows and, with more than one master row checked, locks the detail checks
    //   bill <id> <password>                   the e-bank sign-in (a COM SDK created by CLSID; its stand-in refuses)
    public static class Example053
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "date":
                    {
                        L_Date date = new L_Date();
                        date.YMD_From = args[1].Substring(0, 4) + "0101";
                        date.YMD_To = args[1].Substring(0, 4) + "1231";
                        date.YMD_Input = args[1];
                        Console.WriteLine("valid: " + date.InputDateAllowed);
                        foreach (DateFormat format in Enum.GetValues(typeof(DateFormat)))
                            Console.WriteLine("{0}: {1}", format, date.GetFormattedDate(format));
                        return 0;
                    }
                case "range":
                    {
                        L_DateFromTo range = new L_DateFromTo();
                        range.YMD_InputFrom = args[1];
                        range.YMD_InputTo = args[2];
                        foreach (DateFormat format in Enum.GetValues(typeof(DateFormat)))
                            Console.WriteLine("{0}: {1}", format, range.GetFomattedDateFrTo(format));
                        Console.WriteLine("in the accounting period {0}-{1}: {2}", args[3], args[4],
                            BusinessUtils.CheckAcctDate(args[1], args[2], args[3], args[4]));
                        return 0;
                    }
                case "binder":
                    {
                        string from, to;
                        bool complete = Binder(args[1], args[2], out from, out to);
                        Console.WriteLine("complete: {0}, from '{1}', to '{2}'", complete, from, to);
                        return 0;
                    }
                case "code":
                    {
                        var wc = Example001.Workspace(args[3], "1000", "2026", "1");
                        Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "DROP TABLE IF EXISTS FTB_TRADE");
                        Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTB_TRADE (CD_TRADE VARCHAR(10), NM_TRADE VARCHAR(40))");
                        foreach (string[] row in new[] { new[] { "00120", "가나상사" }, new[] { "00005", "다라물산" }, new[] { "00990", "마바유통" } })
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTB_TRADE VALUES ({0}, {1})", row);

                        L_TextButtonLabelFromTo codes = new L_TextButtonLabelFromTo();
                        codes.HelpID = BpCodeHelpID.FTB_TRADE;
                        codes.TextFrCode = args[1];
                        codes.TextToCode = args[2];
                        Console.WriteLine("range: {0} ~ {1}", codes.TextFrCode, codes.TextToCode);
                        foreach (bool isMax in new[] { false, true })
                        {
                            string query = BpQuery.GetMinMaxQuery(wc, BpCodeHelpID.FTB_TRADE, isMax, null);
                            string[] found = BpQuery.GetMinMaxData(wc, BpControlUtil.GetDBType(BpCodeHelpID.FTB_TRADE), BpCodeHelpID.FTB_TRADE, query);
                            Console.WriteLine("{0}: {1} {2}", isMax ? L_TextButtonLabelFromTo.DISP_END : L_TextButtonLabelFromTo.DISP_START, found[0], found[1]);
                        }
                        return 0;
                    }
                case "options":
                    {
                        SydaZaFormConfiguration config = SydaZaFormConfiguration.Read(Path.GetFullPath(args[1]));
                        Options options = new Options(Options.TitleText.Aggregation, config);
                        options.Add("거래처 코드 복사");
                        options.Add("금액 복사");
                        options.SetCheck("거래처 코드 복사", args.Length < 3 || args[2] == "check");
                        Timer ok = new Timer { Interval = 700 };
                        ok.Tick += delegate
                        {
                            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                                if (form is OptionDialog) { ok.Stop(); form.DialogResult = DialogResult.OK; }
                        };
                        ok.Start();
                        Console.WriteLine("dialog: " + options.ShowOptionDialog());
                        Options read = new Options(Options.TitleText.Aggregation, SydaZaFormConfiguration.Read(Path.GetFullPath(args[1])));
                        read.Add("거래처 코드 복사");
                        read.Add("금액 복사");
                        Console.WriteLine("거래처 코드 복사: {0}, 금액 복사: {1}", read.GetCheck("거래처 코드 복사"), read.GetCheck("금액 복사"));
                        return 0;
                    }
                case "config":
                    {
                        var type = (MyComputerConfig.ConfigType)Enum.Parse(typeof(MyComputerConfig.ConfigType), args[1]);
                        MyComputerConfig.Set(type, args[2]);
                        Console.WriteLine("{0} = {1} (empty: {2})", type, MyComputerConfig.GetString(type), MyComputerConfig.IsNullData(type));
                        return 0;
                    }
                case "flex":
                    {
                        Form form = new Form { Width = 800, Height = 400 };
                        var left = Example034.MakeGrid(form, "left");
                        var right = Example034.MakeGrid(form, "right");
                        left.Dock = DockStyle.Left;
                        left.Width = 390;
                        left.SetDataSource(Example034.MakeTable());
                        right.SetDataSource(Example034.MakeTable());
                        new Melralia.SPlus.Dev3.Business.FlexHelper.FlexChecking(left, right);
                        Melralia.SPlus.Dev3.Business.FlexHelper.ControlKeyCheck.Attach(left, "S", "DEPT");
                        form.Shown += delegate
                        {
                            left.SetCellCheckAll("S", C1.Win.C1FlexGrid.CheckEnum.Checked);
                            Console.WriteLine("master checked {0}, detail checked {1}, detail check locked: {2}",
                                left.GetCheckedRowCount("S"), right.GetCheckedRowCount("S"), right.Cols["S"].EditSkip);
                            left.SetCellCheckAll("S", C1.Win.C1FlexGrid.CheckEnum.Unchecked);
                            Console.WriteLine("master unchecked: detail checked {0}, locked: {1}", right.GetCheckedRowCount("S"), right.Cols["S"].EditSkip);
                            form.Close();
                        };
                        Application.Run(form);
                        return 0;
                    }
                case "manual":
                    {
                        var wc = Example001.Workspace(args[1], "1000", "2026", "1");
                        Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "DROP TABLE IF EXISTS FTS_ENVIRON");
                        Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTS_ENVIRON (CD_ENV INT, TY_GR VARCHAR(2), TY_GB VARCHAR(2))");
                        Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTS_ENVIRON VALUES (1004, 'FS', {0})", args[2]);
                        try
                        {
                            new Melralia.SPlus.Dev3.Business.Manual.LoadManual(wc).GetManual();
                            Console.WriteLine("no manual for bank code " + args[2]);
                        }
                        catch (System.ComponentModel.Win32Exception ex)
                        {
                            Console.WriteLine("the manual goes to explorer.exe, the Windows shell (not here): " + ex.Message);
                        }
                        return 0;
                    }
                case "bill":
                    {
                        // The login dialog is filled and confirmed; the SDK's stand-in refuses the sign-in, the refusal
                        // is read from its message box, and the login dialog shown again is cancelled.
                        int shown = 0;
                        Timer fill = new Timer { Interval = 700 };
                        fill.Tick += delegate
                        {
                            foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
                            {
                                if (!form.Visible) continue;
                                Bill36524Dialog dialog = form as Bill36524Dialog;
                                if (form is Melralia.Common.Windows.Forms.SpMsgBoxBase)
                                {
                                    Console.WriteLine("message: " + ((Melralia.Common.Windows.Forms.MsgBoxLabel)form.Controls["labelText"]).Message);
                                    form.DialogResult = DialogResult.OK;
                                }
                                else if (dialog != null && ++shown == 1)
                                {
                                    dialog.EBANKID = args[1];
                                    dialog.EBANKPW = args[2];
                                    Console.WriteLine("login dialog shown, filled with {0}/{1}; confirmed", dialog.EBANKID, new string('*', dialog.EBANKPW.Length));
                                    dialog.DialogResult = DialogResult.OK;
                                }
                                else if (dialog != null)
                                {
                                    Console.WriteLine("login dialog shown again with " + dialog.EBANKID + "; cancelled");
                                    dialog.DialogResult = DialogResult.Cancel;
                                    fill.Stop();
                                }
                                else continue;
                                break;
                            }
                        };
                        fill.Start();
                        Form parent = new Form();
                        using (Bill36524 bill = new Bill36524(parent, new Company()))
                            Console.WriteLine("login: " + bill.Login(true));
                        return 0;
                    }
            }
            Console.WriteLine("usage: 053 date|range|code|options|config|bill ...");
            return 1;
        }

        // Six boxes on a screen, bound by FromToDate to the 2026 accounting period; the dates typed in, the range read.
        public static bool Binder(string from, string to, out string sFrom, out string sTo)
        {
            Form form = new Form();
            TextBox[] boxes = new TextBox[6];
            for (int i = 0; i < boxes.Length; i++)
                form.Controls.Add(boxes[i] = new TextBox());
            Button help = new Button();
            form.Controls.Add(help);
            var binder = new Melralia.SPlus.Dev3.Business.HelpHelper.FromToDate(boxes[0], boxes[1], boxes[2], boxes[3], boxes[4], boxes[5], help, "20260101", "20261231");
            for (int i = 0; i < 3; i++)
            {
                boxes[i].Text = from.Length >= 8 ? from.Substring(i == 0 ? 0 : 2 + 2 * i, i == 0 ? 4 : 2) : "";
                boxes[3 + i].Text = to.Length >= 8 ? to.Substring(i == 0 ? 0 : 2 + 2 * i, i == 0 ? 4 : 2) : "";
            }
            bool complete = binder.GetFromToDate(out sFrom, out sTo, false);
            sFrom = binder.DateFrom;
            sTo = binder.DateTo;
            form.Dispose();
            return complete;
        }

        // The company the host's screen would hand in.
        class Company : Melralia.Interface.Business.Object.I회사
        {
            public string 회사코드 { get { return "1000"; } }
            public string 회사명 { get { return "예제상사"; } }
            public string 기수 { get { return "5"; } }
            public string 사업자등록번호 { get { return "1234567890"; } }
            public string 대표자명 { get { return "홍길동"; } }
            public string 회계기간시작년월일 { get { return "20260101"; } }
            public string 회계기간종료년월일 { get { return "20261231"; } }
            public string 사업장_우편번호코드 { get { return ""; } }
            public string 사업장주소 { get { return ""; } }
            public string 사업장주소_상세 { get { return ""; } }
            public string 사업장전화번호1 { get { return ""; } }
            public string 사업장전화번호2 { get { return ""; } }
            public string 사업장전화번호3 { get { return ""; } }
            public string 신고사원이메일 { get { return ""; } }
        }
    }
}
