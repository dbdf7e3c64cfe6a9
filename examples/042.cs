using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interface.EventArgs;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.View;
using Melralia.Interface.Data;

namespace Examples
{
    // The shortest workspace shell: it creates the workspace and its context, opens the menu given on the command line,
    // and opens every menu that a screen asks for with WORKSPACE_EXECUTE_MENU.
    //   Examples.exe 042 [sqlite|mysql] [seconds] [tour|jobs]
    // sqlite (default): a database file under the temp folder; mysql: the MariaDB on 127.0.0.1 (database/user/password fuzzy042).
    // tour: the first menu is a dialog holding 042's controls and the helpers' results instead.
    // jobs: the screen floating on its own, with the ID-number masking switch, its progress window and splash bar, a message
    // shown by its resource ID, and a date picked on the calendar.
    public static class Example042
    {
        static IWorkspaceContext context;
        static int seconds;

        public static int Run(string[] args)
        {
            bool mysql = args.Length > 0 && args[0] == "mysql";
            seconds = args.Length > 1 ? int.Parse(args[1]) : 3;
            WorkspaceContext wc = new WorkspaceContext { ID = "example", 사용자ID = "admin", 제품코드 = "1", 프로그램명 = "Examples" };
            wc.Connection.회사 = "1000";
            wc.Connection.년도 = "2026";
            wc.Connection.기수 = "5";
            wc.Connection.Data["회사명"] = "멜라리아상사";
            if (mysql)
            {
                wc.Connection.DBType = DatabaseTypeEnum.MySQL;
                wc.Connection.서버IP = "127.0.0.1";
                wc.Connection.서버Port = "3306";
                wc.Connection.Data["Database"] = wc.Connection.Data["User"] = wc.Connection.Data["Password"] = "fuzzy042";
            }
            else
            {
                wc.Connection.DBType = DatabaseTypeEnum.Sqlite;
                wc.Connection.Data["Database"] = Path.Combine(Path.GetTempPath(), "fuzzy042.db");
            }
            context = wc;
            FuzzyFramework.Workspace = new Workspace(wc);
            FuzzyFramework.GlobalObjects["가상메뉴실행"] = "false";
            // The vendor's message plug-in, loaded by name and handed in: messages shown by their resource ID come from it.
            FuzzyFramework.GlobalObjects["Object.MessageResources"] = FuzzyFramework.Loader.BusinessObjectLoader.LoadDirectly(null, "Object.Resources.MessageResources", wc, "Object.Resources.dll");

            // The company's accounts, written through the framework's own command.
            DzDirectCommand command = new DzDirectCommand(wc);
            command.ExecuteNonQuery(DatabaseTypeEnum.Business, "DROP TABLE IF EXISTS FTA_ACCOUNT");
            command.ExecuteNonQuery(DatabaseTypeEnum.Business, "CREATE TABLE FTA_ACCOUNT (CD_COMPANY VARCHAR(10), CD_ACCT VARCHAR(10), NM_ACCT VARCHAR(40))");
            command.ExecuteBatchNonQuery(DatabaseTypeEnum.Business, "INSERT INTO FTA_ACCOUNT VALUES ({0}, {1}, {2})", new object[][]
            {
                new object[] { "1000", "10100", "현금" }, new object[] { "1000", "10300", "보통예금" },
                new object[] { "1000", "40100", "상품매출" }, new object[] { "2000", "10100", "현금" },
            });

            if (args.Length > 2 && args[2] == "tour")
            {
                Tour042 tour = new Tour042 { WorkspaceContext = wc.Clone() };
                Timer end = new Timer { Interval = seconds * 1000 };
                end.Tick += delegate { end.Stop(); tour.Close(); };
                end.Start();
                tour.ShowDialog();
                return 0;
            }
            if (args.Length > 2 && args[2] == "jobs")
            {
                // The Config folder that the installation ships beside the program: the screen keeps its switches there.
                Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
                IWorkspaceContext jobsContext = wc.Clone();
                jobsContext.Business.ModuleID = "FA";
                jobsContext.Business.BusinessID = "FA0001";
                Jobs042 jobs = (Jobs042)FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(null, "Examples.Jobs042", jobsContext, "Examples.exe").SystemForm;
                jobs.SydaZaFormShow();
                jobs.Run(seconds);
                jobs.Close();
                return 0;
            }
            OpenMenu(new DzMenuExecuteEventArgs("FA", "회계", "Examples.AccountScreen042", "계정 조회"));
            Application.Run();
            return 0;
        }

        // WORKSPACE_EXECUTE_MENU: the menu ID names the screen class, loaded as "classID@assembly" with a copy of the context.
        static void Screen_DzMessage(object sender, DzMessageEventArg e)
        {
            if (e.Message == DzMessageEnum.WORKSPACE_EXECUTE_MENU)
                OpenMenu((DzMenuExecuteEventArgs)e.Param1);
        }

        static void OpenMenu(DzMenuExecuteEventArgs menu)
        {
            Console.WriteLine("WORKSPACE_EXECUTE_MENU " + menu.ModuleID + "/" + menu.MenuID + " " + menu.MenuName);
            IWorkspaceContext menuContext = context.Clone();
            menuContext.Business.ModuleID = menu.ModuleID;
            menuContext.Business.ModuleName = menu.ModuleName;
            menuContext.Business.BusinessID = menu.MenuID;
            menuContext.Business.BusinessName = menu.MenuName;
            IBusinessForm form = FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(null, menu.MenuID, menuContext, "Examples.exe");
            SydaZaForm screen = (SydaZaForm)form.SystemForm;
            screen.DzMessage += Screen_DzMessage;
            screen.FormClosed += delegate { if (Application.OpenForms.Count == 0) Application.ExitThread(); };
            screen.Show();
            if (menu.Inputs != null) screen.Request(menu.Inputs);
            Timer close = new Timer { Interval = seconds * 1000 };
            close.Tick += delegate { close.Stop(); screen.Close(); };
            close.Start();
        }
    }

    // First menu: the accounts of the workspace's company, queried through SydaZaForm.ExecuteSelectCommand; it then asks
    // the workspace for the second menu.
    public class AccountScreen042 : SydaZaForm
    {
        readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true };

        public AccountScreen042()
        {
            Text = "계정 조회";
            Size = new System.Drawing.Size(700, 420);
            Controls.Add(grid);
        }

        protected override void OnInitLoadData()
        {
            IDataResult result = ExecuteSelectCommand(DatabaseTypeEnum.Business,
                "SELECT CD_ACCT, NM_ACCT FROM FTA_ACCOUNT WHERE CD_COMPANY = {0} ORDER BY CD_ACCT", new object[] { WorkspaceContext.Connection.회사 });
            DataTable table = result.ResultDataSet.Tables[0];
            grid.DataSource = table;
            foreach (DataRow row in table.Rows) Console.WriteLine("  " + row["CD_ACCT"] + " " + row["NM_ACCT"]);
            ExecuteMenu("FA", "회계", "Examples.CountScreen042", "계정 수");
        }
    }

    // Second menu: the number of accounts, through ExecuteScalar.
    public class CountScreen042 : SydaZaForm
    {
        readonly Label label = new Label { Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter };

        public CountScreen042()
        {
            Text = "계정 수";
            Controls.Add(label);
        }

        protected override void OnInitLoadData()
        {
            object count = ExecuteScalar(DatabaseTypeEnum.Business, "SELECT COUNT(*) FROM FTA_ACCOUNT WHERE CD_COMPANY = {0}", new object[] { WorkspaceContext.Connection.회사 });
            label.Text = WorkspaceContext.Connection.회사 + ": " + count;
            Console.WriteLine("  accounts of " + WorkspaceContext.Connection.회사 + ": " + count);
        }
    }

    // A dialog holding 042's input, display, tree, progress and header controls, and the results of its helpers.
    public class Tour042 : SydaZaDialog
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Text = "042 controls";
            Size = new System.Drawing.Size(900, 560);
            FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = true };
            Controls.Add(panel);
            panel.Controls.Add(new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaQuickHeader { UsingForm = this });
            panel.Controls.Add(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel { Text = "거래처", Width = 120 });
            panel.Controls.Add(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor { Text = "10100", Width = 120 });
            var combo = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaComboBox { Width = 120 };
            combo.Items.AddRange(new object[] { "예정", "확정" });
            panel.Controls.Add(combo);
            panel.Controls.Add(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCheckBox { Text = "마감 포함", Checked = true });
            panel.Controls.Add(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRadioButton { Text = "월별" });
            var tree = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTreeCtrl { Width = 160, Height = 90 };
            tree.Nodes.Add("회계").Nodes.Add("계정 조회");
            tree.ExpandAll();
            panel.Controls.Add(tree);
            panel.Controls.Add(new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaProgressBar { Width = 200, Height = 20, Value = 60 });
            // A toolbar: a click returns its other buttons to normal.
            var strip = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripCmn { Dock = DockStyle.None, Width = 200 };
            var search = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripCmnButton { Text = "조회" };
            strip.Items.AddRange(new ToolStripItem[] { search, new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripCmnButton { Text = "인쇄" } });
            strip.ItemClicked += (s, e) => Console.WriteLine("toolbar: " + e.ClickedItem.Text + " clicked, 조회 is " + search._State);
            search._State = Melralia.Fuzzy.Windows.UI.UIElements.TSBCMN_State.MouseDown;
            panel.Controls.Add(strip);
            // The VAT return header on the company's fiscal period: term 2, final return.
            var vat = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaVat_Header { ParentBusinessItem = this };
            panel.Controls.Add(vat);
            vat.CreateControl();
            vat.Gisu = "2";
            vat.YeHak = "2";
            Console.WriteLine("VAT period: " + vat.StartDate + "~" + vat.EndDate);

            // The helpers on the same workspace.
            Melralia.Fuzzy.Windows.UI.Configure.SydaZaLocalData local = new Melralia.Fuzzy.Windows.UI.Configure.SydaZaLocalData(WorkspaceContext, GetType());
            local.WriteIniToComp("tour", "grid", "width", 120);
            Console.WriteLine("local data: " + local.ReadIniFromComp("tour", "grid", "width"));
            Console.WriteLine("period 20260101~20261231: " + Melralia.Fuzzy.Windows.UI.CompositeUI.JMethod.CheckPeriod("20260101", "20261231"));
            Console.WriteLine("closed period: " + Melralia.Fuzzy.Windows.UI.Configure.EAFChecker.GetValue(WorkspaceContext));
            Console.WriteLine("help: " + new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaHelpDialog("FA0001").HelpText);
        }
    }

    // The screen's own jobs, run one after another with a pause to look at each.
    public class Jobs042 : SydaZaForm
    {
        readonly Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor date = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor { Text = "20260315", Location = new System.Drawing.Point(20, 120), Width = 120 };
        // Its caption comes from the message resources by its text key.
        readonly Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel account = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel { TextKey = "COMM_06_0001", Location = new System.Drawing.Point(20, 150), Width = 120 };
        Melralia.Fuzzy.Windows.UI.UIElements.SydaZaContextMenuStrip menu;

        public Jobs042()
        {
            Text = "042 jobs";
            Size = new System.Drawing.Size(700, 420);
            AllowDescription = true;
            Controls.Add(date);
            Controls.Add(account);
        }

        protected override bool OnSetContextMenuItem(Melralia.Fuzzy.Windows.UI.UIElements.SydaZaContextMenuStrip menu, Control actionControl) { this.menu = menu; return true; }
        protected override void OnSysChangeDecription(bool value) { Console.WriteLine("OnSysChangeDecription(" + value + ")"); }

        static void Pause(int ms)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (DateTime.Now < end) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }

        public void Run(int seconds)
        {
            int ms = seconds * 1000;
            Pause(ms / 3);
            // ID-number masking: the switch on the form's right-click menu, written to Config\<BusinessID>_Description.config.
            Message m = Message.Create(Handle, 0x0204, IntPtr.Zero, (IntPtr)((40 << 16) | 300));
            WndProc(ref m);
            foreach (ToolStripItem item in menu.Items)
                if (item.Text.StartsWith("주민번호"))
                {
                    Console.WriteLine("menu: " + item.Text);
                    Pause(ms / 3);
                    menu.Close();
                    item.PerformClick();
                }
            Console.WriteLine("IsDecription: " + IsDecription);

            // The progress window over the screen, stepped to 40 of 100.
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaProgressWnd progress = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaProgressWnd { Title = "계정 집계", Msg = "집계 중입니다.", Maximum = 100 };
            progress.Show(this);
            for (int i = 0; i < 40; i++) progress.StepIt();
            Console.WriteLine("progress: " + progress.Value);
            Pause(ms);
            progress.Hide();

            // The splash bar while the screen works.
            SplashWindowShow("조회 중입니다.");
            SplashWindowMessage("계정 조회 중입니다.");
            Pause(ms);
            SplashWindowClose();

            // A question by its resource ID, answered Yes after a pause.
            Timer answer = new Timer { Interval = ms };
            answer.Tick += delegate
            {
                answer.Stop();
                foreach (Form f in Application.OpenForms) if (f.Modal) { f.DialogResult = DialogResult.Yes; break; }
            };
            answer.Start();
            Console.WriteLine("label " + account.TextKey + ": " + account.Text);
            Console.WriteLine("COMM_02_0001: " + SydaZaMessageBox.ShowMessageItem("COMM_02_0001", null, SydaZaMessageBoxButtons.YesNo));

            // A date picked on the one-month calendar under the editor; the pop-up is closed as Apply would.
            Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCalendar calendar = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCalendar { SelectCtrl = date };
            calendar.SetDate(date.Text);
            calendar.DateSelected += (s, e) => { date.Text = e.strSelectDate; Console.WriteLine("DateSelected: " + e.strSelectDate); };
            Timer apply = new Timer { Interval = ms };
            apply.Tick += delegate
            {
                apply.Stop();
                foreach (Form f in Application.OpenForms) if (f.GetType().Name == "MonthCalOne") { f.Close(); break; }
            };
            apply.Start();
            calendar.Show();
            Console.WriteLine("date: " + date.Text);
        }
    }
}
