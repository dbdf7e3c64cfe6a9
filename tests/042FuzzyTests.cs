using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interface.EventArgs;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Data;
using Xunit;

namespace Tests
{
    // A workspace on a fresh SQLite file (or the MariaDB that .ci/run starts) with the FTA_ACCOUNT table.
    static class Fuzzy042
    {
        public static WorkspaceContext Workspace(string provider = "sqlite")
        {
            WorkspaceContext wc = new WorkspaceContext { ID = "test", 사용자ID = "tester", 제품코드 = "1" };
            wc.Business.ModuleID = "FA";
            wc.Business.BusinessID = "FA0001";
            wc.Connection.회사 = "1000";
            wc.Connection.년도 = "2026";
            wc.Connection.기수 = "5";
            if (provider == "mysql")
            {
                wc.Connection.DBType = DatabaseTypeEnum.MySQL;
                wc.Connection.서버IP = "127.0.0.1";
                wc.Connection.Data["Database"] = wc.Connection.Data["User"] = wc.Connection.Data["Password"] = "fuzzy042";
            }
            else
            {
                string root = Path.Combine(Path.GetTempPath(), "fuzzy042-" + Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(root);
                wc.Connection.DBType = DatabaseTypeEnum.Sqlite;
                wc.Connection.Data["DatabaseRoot"] = root;
                wc.Connection.Data["Database"] = Path.Combine(root, "FUZZY.db");
            }
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "DROP TABLE IF EXISTS FTA_ACCOUNT");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTA_ACCOUNT (CD_COMPANY VARCHAR(10), CD_ACCT VARCHAR(10), NM_ACCT VARCHAR(40))");
            foreach (string[] row in new[] { new[] { "1000", "10100", "현금" }, new[] { "1000", "40100", "매출" }, new[] { "2000", "10100", "현금" } })
                DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTA_ACCOUNT VALUES ({0}, {1}, {2})", row);
            return wc;
        }

        public static int Count(IWorkspaceContext wc)
        {
            return Convert.ToInt32(new DzDirectCommand(wc).ExecuteScalar(DatabaseTypeEnum.Business, "SELECT COUNT(*) FROM FTA_ACCOUNT"));
        }
    }

    // A business-logic plug-in, loaded by "classID@assembly".
    public class AccountCountLogic042 : ILogic, IWorkspaceContextContainer
    {
        public IWorkspaceContext WorkspaceContext { get; set; }
        public IDataResult Execute() { return Execute(new object[0]); }
        public IDataResult Execute(DataRow row) { return Execute(row.ItemArray); }
        public IDataResult Execute(DataTable table) { return Execute(table.Rows[0]); }
        public IDataResult Execute(params IDataParameter[] parameters) { return Execute(Array.ConvertAll(parameters, p => p.Value)); }
        public IDataResult Execute(params object[] parameters)
        {
            return new DzDirectCommand(WorkspaceContext).ExecuteSelectCommand(DatabaseTypeEnum.Business, "SELECT COUNT(*) AS N FROM FTA_ACCOUNT WHERE CD_COMPANY = {0}", parameters);
        }
    }

    public class FuzzyDataTests
    {
        [Fact]
        public void QueryCollectionReturnsOneTablePerSelectInOrder()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            DzQueryCollection queries = new DzQueryCollection();
            queries.Add("SELECT NM_ACCT FROM FTA_ACCOUNT WHERE CD_COMPANY = {0} AND CD_ACCT = {1}", new object[] { "1000", "40100" }, DzQueryCollection.DzCommandType.Format);
            queries.Add("UPDATE FTA_ACCOUNT SET NM_ACCT = {0} WHERE CD_COMPANY = {1}", new object[] { "x", "2000" }, DzQueryCollection.DzCommandType.NonQuery);
            queries.Add("SELECT COUNT(*) FROM FTA_ACCOUNT WHERE NM_ACCT = {0}", new object[] { "x" }, DzQueryCollection.DzCommandType.SelectCommand);
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(wc, DatabaseTypeEnum.Business, queries);
            Assert.Equal(2, result.ResultDataSet.Tables.Count);
            Assert.Equal("매출", result.ResultDataSet.Tables[0].Rows[0][0]);
            Assert.Equal(1L, Convert.ToInt64(result.ResultDataSet.Tables[1].Rows[0][0]));
        }

        [Fact]
        public void RollbackDropsAndCommitKeepsTheConnectionsWork()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            DatabaseHelper.BeginTransaction(wc.Connection);
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "DELETE FROM FTA_ACCOUNT");
            DatabaseHelper.Rollback(wc.Connection);
            Assert.Equal(3, Fuzzy042.Count(wc));
            DatabaseHelper.BeginTransaction(wc.Connection);
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "DELETE FROM FTA_ACCOUNT WHERE CD_COMPANY = {0}", "2000");
            DatabaseHelper.Commit(wc.Connection);
            Assert.Equal(2, Fuzzy042.Count(wc));
        }

        [Fact]
        public void OleDbMarksBindInOrderButNotInsideQuotes()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            DzDirectCommand command = new DzDirectCommand(wc);
            OleDbCommand cmd = command.CreateOleDbCommand(CommandType.Text, "SELECT COUNT(*) FROM FTA_ACCOUNT WHERE CD_COMPANY = ? AND CD_ACCT = ? AND NM_ACCT <> '?'");
            command.AddParameter(cmd, "@company", "1000");
            command.AddParameter(cmd, "@acct", "10100");
            Assert.Equal(1L, Convert.ToInt64(command.ExecuteScalar(DatabaseTypeEnum.Business, cmd)));
        }

        [Fact]
        public void BatchStopsWholeWhenOneRowFails()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            DzDirectCommand command = new DzDirectCommand(wc);
            Assert.ThrowsAny<Exception>(() => command.ExecuteBatchNonQuery(DatabaseTypeEnum.Business, "INSERT INTO FTA_ACCOUNT VALUES ({0}, {1}, {2})",
                new object[][] { new object[] { "3000", "1", "a" }, new object[] { "3000", "2" } }));
            Assert.Equal(3, Fuzzy042.Count(wc));
        }

        [Fact]
        public void NamedDatabaseCommandFillsTheClientFunctions()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            DzDirectDatabaseCommand whg = new DzDirectDatabaseCommand(wc, "FUZZYWHG");
            whg.ExecuteNonQueryCommand("CREATE TABLE WHG_LOG (CD VARCHAR(10), ID_INSERT VARCHAR(20), DT_INSERT DATETIME)", null, null);
            whg.ExecuteNonQueryCommand("INSERT INTO WHG_LOG VALUES ({0}, SDB_CONN_NAME(), GETDATE())", new object[] { "A" }, new[] { "SDB_CONN_NAME", "GETDATE" });
            DataTable table = whg.ExecuteSelectCommand("SELECT CD, ID_INSERT FROM WHG_LOG", null).ResultDataSet.Tables[0];
            Assert.Equal("tester", table.Rows[0]["ID_INSERT"]);
            Assert.True(File.Exists(Path.Combine(wc.Connection.Data["DatabaseRoot"], "FUZZYWHG.db")));
        }

        [Fact]
        public void SqlServerTypeFailsAsARefusedConnection()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            wc.Connection.서버IP = "127.0.0.1";
            wc.Connection.서버Port = "1";
            Assert.ThrowsAny<System.Data.Common.DbException>(() => new DzDirectCommand(wc).ExecuteScalar(DatabaseTypeEnum.MSSQL, "SELECT 1"));
        }

        [Fact]
        public void MySqlTypeReachesMariaDb()
        {
            WorkspaceContext wc = Fuzzy042.Workspace("mysql");
            Assert.Equal(3, Fuzzy042.Count(wc));
        }

        [Fact]
        public void StoredProcedureLogicBindsPositionalValuesOnMariaDb()
        {
            WorkspaceContext wc = Fuzzy042.Workspace("mysql");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "DROP PROCEDURE IF EXISTS USP_T042_COUNT");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE PROCEDURE USP_T042_COUNT(IN P_COMPANY VARCHAR(10), IN P_ACCT VARCHAR(10)) SELECT COUNT(*) AS N FROM FTA_ACCOUNT WHERE CD_COMPANY = P_COMPANY AND CD_ACCT >= P_ACCT");
            IDataResult result = FuzzyFramework.Loader.StoredProcedureLoader.LoadDirectly(null, "SP.USP_T042_COUNT", wc).Execute("1000", "20000");
            Assert.True(result.Result);
            Assert.Equal(1L, Convert.ToInt64(result.ResultDataSet.Tables[0].Rows[0]["N"]));
        }

        [Fact]
        public void ACloneChangesItsOwnConnectionOnly()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            IWorkspaceContext copy = wc.Clone();
            copy.Connection.DBType = DatabaseTypeEnum.Oracle;
            copy.Connection.Data["Database"] = "other";
            Assert.Equal(DatabaseTypeEnum.Sqlite, wc.Connection.DBType);
            Assert.NotEqual("other", wc.Connection.Data["Database"]);
        }

        [Fact]
        public void ClosedPeriodIsReadFromTheAdminDatabase()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            Assert.False(EAFChecker.GetValue(wc));
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTS_EAF (ID_MODULE VARCHAR(2), ID_GROUP INT, TY_EAF INT)");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTS_EAF VALUES ('FA', 0, 1)");
            Assert.True(EAFChecker.GetValue(wc));
        }

        [Fact]
        public void StoredProcedureLogicReportsFailureInsteadOfThrowing()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            ILogic logic = FuzzyFramework.Loader.StoredProcedureLoader.LoadDirectly(null, "SP.USP_RELATIONMENU_MR_SELECT", wc);
            Assert.False(logic.Execute("FA0001").Result);
        }
    }

    // A business screen and a dialog on the test's workspace.
    public class Screen042 : SydaZaForm
    {
        public DataTable Accounts;
        public Screen042() { Text = "계정"; }
        protected override void OnInitLoadData()
        {
            Accounts = ExecuteSelectCommand(DatabaseTypeEnum.Business, "SELECT CD_ACCT FROM FTA_ACCOUNT WHERE CD_COMPANY = {0}", new object[] { WorkspaceContext.Connection.회사 }).ResultDataSet.Tables[0];
        }
        public void Open(string menuID) { ExecuteMenu("FA", "회계", menuID, "다음 메뉴"); }
        public void Press(Keys key) { OnKeyDown(new KeyEventArgs(key)); }
        public IDataResult Logic(params object[] values) { return ExcuteLogic("Tests.AccountCountLogic042", "Tests.dll", values); }
        public int Delete(string company)
        {
            BeginTransaction(DatabaseTypeEnum.Business);
            int n = ExecuteNonQuery(DatabaseTypeEnum.Business, "DELETE FROM FTA_ACCOUNT WHERE CD_COMPANY = {0}", new object[] { company });
            Rollback(DatabaseTypeEnum.Business);
            return n;
        }
    }

    // A screen that keeps its right-click menu and the masking switch it was told of.
    public class MaskScreen042 : Screen042
    {
        public Melralia.Fuzzy.Windows.UI.UIElements.SydaZaContextMenuStrip Menu;
        public bool? Masked;
        public MaskScreen042() { AllowDescription = true; }
        protected override bool OnSetContextMenuItem(Melralia.Fuzzy.Windows.UI.UIElements.SydaZaContextMenuStrip menu, Control actionControl) { Menu = menu; return true; }
        protected override void OnSysChangeDecription(bool value) { Masked = value; }
        public void RightClick()
        {
            Message m = Message.Create(Handle, 0x0204, IntPtr.Zero, (IntPtr)((40 << 16) | 300));
            WndProc(ref m);
        }
    }

    // A screen with a caption keyed to the message resources.
    public class KeyedScreen042 : Screen042
    {
        public readonly Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel Caption = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaLabel { TextKey = "COMM_06_0001" };
        public KeyedScreen042() { Controls.Add(Caption); }
    }

    public class Dialog042 : SydaZaDialog
    {
        public object Count() { return ExecuteScalar(DatabaseTypeEnum.Business, "SELECT COUNT(*) FROM FTA_ACCOUNT", new object[0]); }
    }

    [Collection("WinForms")]
    public class FuzzyScreenTests
    {
        static Screen042 Load(WorkspaceContext wc, string menuID = "Tests.Screen042")
        {
            FuzzyFramework.GlobalObjects["가상메뉴실행"] = "false";
            Screen042 screen = (Screen042)FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(null, menuID, wc, "Tests.dll").SystemForm;
            screen.Show();
            return screen;
        }

        [Fact]
        public void ScreenRunsItsQueryOnTheWorkspaceCompany()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                Assert.Equal(2, screen.Accounts.Rows.Count);
                Assert.Equal(1, screen.Delete("2000"));
                Assert.Equal(3, Fuzzy042.Count(screen.WorkspaceContext));
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void ExecuteMenuAsksTheWorkspaceForTheMenu()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                DzMenuExecuteEventArgs asked = null;
                screen.DzMessage += (s, e) => { if (e.Message == DzMessageEnum.WORKSPACE_EXECUTE_MENU) asked = (DzMenuExecuteEventArgs)e.Param1; };
                screen.Open("FA0002");
                Assert.Equal("FA0002", asked.MenuID);
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void LogicPluginIsLoadedByClassAndAssembly()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                Assert.Equal(2L, Convert.ToInt64(screen.Logic("1000").ResultDataSet.Tables[0].Rows[0]["N"]));
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void FunctionButtonHotKeyRaisesItsClick()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                string clicked = null;
                screen.CustomToolButtonClick += (category, name) => clicked = category + "/" + name;
                screen.AddCustomToolButton(CustomToolButtonCategory.계산, "btnSum", "합계", new[] { Keys.ControlKey, Keys.D1 }, true, true);
                Assert.True(screen.CheckCustomToolButtonHotKey(new[] { Keys.ControlKey, Keys.D1 }));
                Assert.Equal("계산/btnSum", clicked);
                Assert.False(screen.CheckCustomToolButtonHotKey(new[] { Keys.ControlKey, Keys.D2 }));
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void DialogQueriesThroughItsWorkspace()
        {
            Dialog042 dialog = new Dialog042 { WorkspaceContext = Fuzzy042.Workspace() };
            Assert.Equal(3L, Convert.ToInt64(dialog.Count()));
            dialog.Dispose();
        }

        [Fact]
        public void MessageBoxReturnsThePressedButton()
        {
            Timer press = new Timer { Interval = 300 };
            press.Tick += delegate
            {
                press.Stop();
                foreach (Form f in Application.OpenForms)
                    if (f is Melralia.Common.Windows.Forms.SpMsgBoxBase || f.Modal) { f.DialogResult = DialogResult.No; break; }
            };
            press.Start();
            Assert.Equal(DialogResult.No, SydaZaMessageBox.Show("계속할까요?", "확인", SydaZaMessageBoxButtons.YesNo));
        }

        static List<string> Texts(Control control, List<string> texts)
        {
            texts.Add(control is Melralia.Common.Windows.Forms.MsgBoxLabel ? ((Melralia.Common.Windows.Forms.MsgBoxLabel)control).Text : control.Text);
            foreach (Control c in control.Controls) Texts(c, texts);
            return texts;
        }

        [Fact]
        public void MessageByIdComesFromTheMessagePlugin()
        {
            KeyedScreen042 screen = (KeyedScreen042)Load(Fuzzy042.Workspace(), "Tests.KeyedScreen042");
            try
            {
                Assert.Equal("계정", screen.Caption.Text);
                // The host hands the same plug-in in for messages shown by their ID.
                FuzzyFramework.GlobalObjects["Object.MessageResources"] = screen.MessageResources;
                List<string> shown = null;
                Timer press = new Timer { Interval = 300 };
                press.Tick += delegate
                {
                    press.Stop();
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal) { shown = Texts(f, new List<string>()); f.DialogResult = DialogResult.No; break; }
                };
                press.Start();
                Application.DoEvents();
                Assert.Equal(DialogResult.No, SydaZaMessageBox.ShowMessageItem("COMM_02_0001", null, SydaZaMessageBoxButtons.YesNo));
                Assert.Contains("변경된 내용을 저장하시겠습니까?", string.Join("|", shown));
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void FloatingScreenOpensWithItsTitleBarAndToolbar()
        {
            FuzzyFramework.GlobalObjects["가상메뉴실행"] = "false";
            Screen042 screen = (Screen042)FuzzyFramework.Loader.BusinessFormLoader.LoadDirectly(null, "Tests.Screen042", Fuzzy042.Workspace(), "Tests.dll").SystemForm;
            try
            {
                screen.SydaZaFormShow();
                Assert.False(screen.Attach);
                // The window buttons, help and the six toolbar buttons, each with its picture.
                int pictures = 0;
                Action<Control> count = null;
                count = c => { if (c is PictureBox && ((PictureBox)c).Image != null) pictures++; foreach (Control x in c.Controls) count(x); };
                count(screen);
                Assert.True(pictures >= 10, pictures + " pictures");
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void FormSettingsSurviveWriteAndRead()
        {
            string file = Path.Combine(Path.GetTempPath(), "fuzzy042-" + Guid.NewGuid().ToString("N") + ".config");
            SydaZaFormConfiguration config = SydaZaFormConfiguration.Read(file);
            DzContainerConfigurationItem item = new DzContainerConfigurationItem { Name = "조회조건" };
            item.DzCompositeItems.Add(new DzCompositeItem { Name = "거래처", Visible = false });
            config.SetContainerItem(item);
            config.Write();
            SydaZaFormConfiguration read = SydaZaFormConfiguration.Read(file);
            Assert.False(read.ContainerItems[0].DzCompositeItems[0].Visible);
            File.Delete(file);
        }

        [Fact]
        public void ClosedPeriodBlocksEditingOnTheScreen()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTS_EAF (ID_MODULE VARCHAR(2), ID_GROUP INT, TY_EAF INT)");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTS_EAF VALUES ({0}, 0, 1)", "FA");
            Screen042 screen = Load(wc);
            try
            {
                Assert.True(screen.GetEAF(false));
                Assert.False(screen.GetEditEnable(false));
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void QuickHeaderClassifiesTheEnteredPeriod()
        {
            var header = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaQuickHeader { IsShowEndYMD = true };
            header.StartPeriodYMD = "20260301";
            header.EndPeriodYMD = "20260331";
            Assert.Equal(Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaQuickHeader.SpFixedYMDEnum.YM, header.FixedYMD);
            header.EndPeriodYMD = "20260228";
            Assert.Equal(Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaQuickHeader.SpFixedYMDEnum.ERROR, header.FixedYMD);
            header.Dispose();
        }

        [Fact]
        public void LocalDataIsKeptPerCompanyAndUser()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            wc.Connection.회사 = "T" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var local = new SydaZaLocalData(wc, typeof(Screen042));
            local.WriteIniToComp("grid", "layout", "width", 120);
            Assert.Equal("120", local.ReadIniFromComp("grid", "layout", "width"));
            wc.사용자ID = "other";
            Assert.Equal("", new SydaZaLocalData(wc, typeof(Screen042)).ReadIniFromComp("grid", "layout", "width"));
        }

        [Fact]
        public void PeriodHelpersRefuseAnEndBeforeTheStart()
        {
            Assert.True(Melralia.Fuzzy.Windows.UI.CompositeUI.JMethod.CheckPeriod("20260101", "20261231"));
            Assert.False(Melralia.Fuzzy.Windows.UI.CompositeUI.JMethod.CheckPeriod("20261231", "20260101"));
            Assert.Equal("20240229", Melralia.Fuzzy.Windows.UI.CompositeUI.JMethod.GetDateStr("20240131", 0, 1, 0));
        }
    
        [Fact]
        public void MaskingSwitchOnTheRightClickMenuTurnsMaskingOnAndOff()
        {
            // The switch is kept in the Config folder that the installation ships beside the program.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config"));
            // Company 11000 (whose code ends with this screen's 1000) has masking on for the same year and period.
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "FA0001_Description.config");
            File.WriteAllText(file, "11000_2026_5:1");
            MaskScreen042 screen = (MaskScreen042)Load(Fuzzy042.Workspace(), "Tests.MaskScreen042");
            try
            {
                Assert.False(screen.IsDecription);
                for (int i = 0; i < 2; i++)
                {
                    screen.RightClick();
                    ToolStripItem item = null;
                    foreach (ToolStripItem x in screen.Menu.Items) if (x.Text.StartsWith("주민번호")) item = x;
                    screen.Menu.Close();
                    item.PerformClick();
                    Assert.Equal(i == 0, screen.IsDecription);
                    Assert.Equal(i == 0, screen.Masked);
                }
                Assert.Contains("11000_2026_5:1", File.ReadAllText(file));
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void ProgressWindowStepsOverTheScreenAndGivesItBack()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                var progress = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaProgressWnd { Title = "집계", Msg = "집계 중", Maximum = 100 };
                progress.Show(screen);
                for (int i = 0; i < 40; i++) progress.StepIt();
                Assert.Equal(40, progress.Value);
                screen.Enabled = false;
                progress.Hide();
                Assert.True(screen.Enabled);
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void ProgressWindowStaysWhereItIsDragged()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            var progress = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaProgressWnd();
            try
            {
                progress.Show(screen);
                Form wnd = null;
                foreach (Form f in Application.OpenForms) if (f.GetType().Name == "SpProgressWnd") wnd = f;
                System.Drawing.Point opened = wnd.Location;
                wnd.Location = new System.Drawing.Point(opened.X + 30, opened.Y + 20);
                Application.DoEvents();
                Assert.Equal(new System.Drawing.Point(opened.X + 30, opened.Y + 20), wnd.Location);
            }
            finally { progress.Hide(); screen.Close(); }
        }

        [Fact]
        public void CalendarReportsTheDatePickedUnderItsControl()
        {
            // The shell's workspace, which the screen paints its company banner against.
            WorkspaceContext wc = Fuzzy042.Workspace();
            FuzzyFramework.Workspace = new Workspace(wc);
            Screen042 screen = Load(wc);
            try
            {
                TextBox box = new TextBox { Text = "20260315" };
                screen.Controls.Add(box);
                var calendar = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaCalendar { SelectCtrl = box };
                calendar.SetDate(box.Text);
                string picked = null;
                calendar.DateSelected += (s, e) => picked = e.strSelectDate;
                Timer apply = new Timer { Interval = 1000 };
                apply.Tick += delegate
                {
                    apply.Stop();
                    foreach (Form f in Application.OpenForms) if (f.GetType().Name == "MonthCalOne") { f.Close(); break; }
                };
                apply.Start();
                calendar.Show();
                Assert.Equal("20260315", picked);
                Assert.Equal(new DateTime(2026, 3, 15), calendar.SelectDate);
            }
            finally { screen.Close(); }
        }
    
        [Fact]
        public void F1OpensTheHelpOfTheScreensBusiness()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                screen.Press(Keys.F1);
                Melralia.Fuzzy.Windows.UI.UIElements.SydaZaHelpDialog help = null;
                foreach (Form f in Application.OpenForms) if (f is Melralia.Fuzzy.Windows.UI.UIElements.SydaZaHelpDialog) help = (Melralia.Fuzzy.Windows.UI.UIElements.SydaZaHelpDialog)f;
                Assert.Equal("FA0001", help.BusinessID);
                help.Close();
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void QuitButtonClosesTheScreen()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            screen.ToolButton_Quit_Click();
            Assert.True(screen.IsDisposed);
        }
    
        [Fact]
        public void VatHeaderGivesTheMonthsOfTheChosenTermAndReturn()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                var header = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaVat_Header { ParentBusinessItem = screen };
                screen.Controls.Add(header);
                header.CreateControl();
                header.Gisu = "2";
                header.YeHak = "2";
                Assert.Equal("20261001", header.StartDate);
                Assert.Equal("20261231", header.EndDate);
            }
            finally { screen.Close(); }
        }

        [Fact]
        public void VatHeaderStartsAFiscalYearAcrossTwoYearsOnItsFirstDay()
        {
            WorkspaceContext wc = Fuzzy042.Workspace();
            wc.Connection.Data["회계기간시작년월일"] = "20260701";
            wc.Connection.Data["회계기간종료년월일"] = "20270630";
            Screen042 screen = Load(wc);
            try
            {
                var header = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaVat_Header { ParentBusinessItem = screen };
                screen.Controls.Add(header);
                header.CreateControl();
                Assert.Equal("20260701", header.StartDate);
                Assert.Equal("20270630", header.EndDate);
            }
            finally { screen.Close(); }
        }
    
        [Fact]
        public void NumericEditorHandsAClearedValueToItsBinding()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                var editor = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaNumericEditor { BindText = "AM_SUPPLY" };
                screen.Controls.Add(editor);
                editor.SetBindData(1200);
                object bound = null;
                editor.BindDataChange += (s, e) => bound = e.BindData;
                Message delete = Message.Create(editor.Handle, 0x0100, (IntPtr)Keys.Delete, IntPtr.Zero);
                editor.PreProcessMessage(ref delete);
                Assert.Equal("", bound);
                Assert.Equal("", editor.Text);
                // The host finishes the edit on Enter.
                editor.RaiseFinishEdit(new Melralia.Framework.Windows.Interfaces.DzEditEventArgs("", "300"));
                Assert.Equal("300", bound);
            }
            finally { screen.Close(); }
        }
    
        [Fact]
        public void NumberOnlyEditorsTakeAValueWithThousandsSeparators()
        {
            object bound = null, boundRich = null;
            var editor = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTextEditor { InputChars = "0123456789,", BindText = "AM_SUPPLY" };
            editor.BindDataChange += (s, e) => bound = e.BindData;
            editor.RaiseFinishEdit(new Melralia.Framework.Windows.Interfaces.DzEditEventArgs("", "1,234"));
            var rich = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaRichTextEditor { InputChars = "0123456789,", BindText = "AM_SUPPLY" };
            rich.BindDataChange += (s, e) => boundRich = e.BindData;
            rich.RaiseFinishEdit(new Melralia.Framework.Windows.Interfaces.DzEditEventArgs("", "1,234"));
            Assert.Equal("1,234", bound);
            Assert.Equal("1,234", boundRich);
        }

        [Fact]
        public void SplitContainerCollapsesAndRestoresItsPanel()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                var split = new Melralia.Fuzzy.Windows.UI.CompositeUI.SydaZaSplitContainer { Orientation = Orientation.Vertical, Size = new System.Drawing.Size(400, 200) };
                split.SuspendLayout();
                split.SplitterDistance = 150;
                split.ResumeLayout(false);
                screen.Controls.Add(split);
                split.Hide = true;
                Assert.True(split.SplitterDistance > 300, "collapsed at " + split.SplitterDistance);
                split.Hide = false;
                Assert.Equal(150, split.SplitterDistance);
            }
            finally { screen.Close(); }
        }
    
        [Fact]
        public void MenuTreeOpensTheSelectedBranchAndClosesTheLastOne()
        {
            Screen042 screen = Load(Fuzzy042.Workspace());
            try
            {
                var tree = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaTreeMenuControl { Size = new System.Drawing.Size(200, 300) };
                screen.Controls.Add(tree);
                TreeNode accounting = tree.Nodes.Add("회계");
                accounting.Nodes.Add("전표입력");
                TreeNode vat = tree.Nodes.Add("부가세");
                vat.Nodes.Add("신고서");
                tree.SelectedNode = accounting;
                Assert.True(accounting.IsExpanded);
                tree.SelectedNode = vat;
                Assert.True(vat.IsExpanded);
                Assert.False(accounting.IsExpanded);
            }
            finally { screen.Close(); }
        }
    
        [Fact]
        public void StatusStripKeepsTheColorsSetBeforeItIsCreated()
        {
            using (var strip = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaStatusStrip { SS_TextColor = System.Drawing.Color.Red, BackColor = System.Drawing.Color.Navy })
            {
                strip.CreateControl();
                Assert.Equal(System.Drawing.Color.Red, strip.SS_TextColor);
                Assert.Equal(System.Drawing.Color.Navy, strip.BackColor);
            }
        }

        [Fact]
        public void ToolbarPaintsItsButtonsAndDisposesThem()
        {
            var strip = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripCmn { Width = 200 };
            var search = new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripCmnButton { Text = "조회" };
            strip.Items.AddRange(new ToolStripItem[] { search, new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripCmnButton { Text = "인쇄" }, new Melralia.Fuzzy.Windows.UI.UIElements.SydaZaToolStripSplitButton { Text = "출력" } });
            using (var bitmap = new System.Drawing.Bitmap(strip.Width, strip.Height))
                strip.DrawToBitmap(bitmap, new System.Drawing.Rectangle(0, 0, strip.Width, strip.Height));
            strip.Dispose();
            Assert.True(search.IsDisposed);
        }
    }
}
