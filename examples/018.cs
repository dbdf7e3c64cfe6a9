using System;
using System.Drawing;
using System.IO;
using System.Data;
using Melralia.BravoVex.SuperBook.Business.Views;
using System.Reflection;
using Melralia.BravoVex.SuperBook.Business;
using Melralia.BravoVex.SuperBook.Configuration;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using Melralia.BravoVex.SuperBook.Business.NewDesign;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business.DB;
using System.Windows.Forms;

namespace Examples
{
    // Part 018 (SuperBook), the parts in the build so far: Examples.exe 018 [folder]
    // The SuperBook settings (screens by module, and one screen's key/value settings) written to XML and read back, and
    // the skin cache (images and fonts handed out once per style, released by Dispose).
    public static class Example018
    {
        public static int Run(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "sb018-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(folder);

            string file = Path.Combine(folder, "SuperBookSetting.xml");
            SuperBookSetting setting = SuperBookSetting.Read(file);
            setting.BusinessForms.Add(new BusinessForm { ID = "SPBB0010", Name = "일반전표입력", Moudule = ModuleType.SPBB });
            setting.BusinessForms.Add(new BusinessForm { ID = "SPCM0020", Name = "거래처등록", Moudule = ModuleType.SPCM });
            setting.Save();
            SuperBookSetting back = SuperBookSetting.Read(file);
            Console.WriteLine("settings: {0} screens, SPCM0020 = {1} ({2}), SPXX = {3}", back.BusinessForms.Count, back["SPCM0020"].Name, back["SPCM0020"].Moudule, back.CotainsKey("SPXX"));

            string screenFile = Path.Combine(folder, "SPBB0010.xml");
            BusinessSetting screen = BusinessSetting.Read(screenFile);
            screen.Name = "SPBB0010";
            screen.Add("LastAccount", "10100");
            screen.Add("LastAccount", "10300");
            screen.Add("ShowMemo", "Y");
            screen.Save();
            BusinessSetting screenBack = BusinessSetting.Read(screenFile);
            Console.WriteLine("screen settings: {0} keys, LastAccount = {1}, lastaccount known: {2}", screenBack.Adds.Count, screenBack["LastAccount"], screenBack.ContainsKey("lastaccount"));

            Image close = ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2);
            Console.WriteLine("skin: close button {0}x{1}, same instance again: {2}", close.Width, close.Height, ReferenceEquals(close, ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2)));
            Font font = ResourceLoader2.GetFont(FontStyle2.맑은고딕16PTBOLD);
            Console.WriteLine("font: {0} {1}pt bold {2}", font.Name, font.SizeInPoints, font.Bold);
            ResourceLoader2.Dispose();
            Console.WriteLine("after Dispose a new image: {0}", !ReferenceEquals(close, ResourceLoader2.GetImage(ImageStyle2.TOP_RBTN_CLOSE_NORMAL2)));

            // The shell: a main window on a workspace context, with one business view in a menu tab.
            int seconds = args.Length > 1 ? int.Parse(args[1]) : 3;
            WorkspaceContext wc = new WorkspaceContext { ID = "example", 사용자ID = "admin", 제품코드 = "1", 프로그램명 = "Examples" };
            wc.Connection.회사 = "1000";
            wc.Connection.년도 = "2026";
            wc.Connection.DBType = DatabaseTypeEnum.Sqlite;
            // The company's SuperBook data file: DATA/<company>/FUZZY1.db, with evidence rows in SBO_JUNGSANG.
            string data = Path.Combine(folder, "DATA");
            Directory.CreateDirectory(Path.Combine(data, "1000"));
            wc.Connection.Data["DatabaseRoot"] = data;
            wc.Connection.Data["Database"] = Path.Combine(Path.Combine(data, "1000"), "FUZZY1.db");
            Melralia.Fuzzy.Data.OleDb.DzDirectCommand command = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(wc);
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "DROP TABLE IF EXISTS SBO_JUNGSANG");
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "CREATE TABLE SBO_JUNGSANG (TY_TRADE INTEGER, TY_JUNGSTAT INTEGER, DA_SBOOK TEXT)");
            command.ExecuteBatchNonQuery(DatabaseTypeEnum.Sqlite, "INSERT INTO SBO_JUNGSANG VALUES ({0}, {1}, {2})", new object[][]
            {
                new object[] { 1, 1, "20260310" },   // e-tax invoice, ready to send
                new object[] { 5, 2, "20260401" },   // card, sent
                new object[] { 10, 5, "20260505" },  // bank, unclassified
                new object[] { 8, 2, "20250101" },   // cash receipt, outside the period
            });
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "DROP TABLE IF EXISTS FTA_ACCOUNT");
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "CREATE TABLE FTA_ACCOUNT (CD_ACCT TEXT, NM_ACCT TEXT)");
            command.ExecuteBatchNonQuery(DatabaseTypeEnum.Sqlite, "INSERT INTO FTA_ACCOUNT VALUES ({0}, {1})", new object[][]
            {
                new object[] { "10100", "현금" }, new object[] { "10300", "보통예금" }, new object[] { "40100", "상품매출" },
            });
            wc.Connection.기수 = "5";
            wc.Connection.Data["회사명"] = "멜라리아상사";
            FuzzyFramework.Workspace = new Workspace(wc);
            // The company object comes from the host's business-context plug-in, loaded by the host before any screen.
            Console.WriteLine("business context: " + typeof(global::Object.회사).Assembly.GetName().Name);
            // The installer's part: a local repository in the example's folder holding the installed version.
            Melralia.Digital.SystemRepository.RepositoryProperty.UseLocal = true;
            Melralia.Digital.SystemRepository.RepositoryProperty.LocalFolderPath = folder;
            if (!Melralia.BravoVex.Windows.Forms.Repository.IsExistPath("Melralia/Digital/Application/iUpdater"))
                Melralia.BravoVex.Windows.Forms.Repository.CreatePath("Melralia/Digital/Application/iUpdater");
            if (!Melralia.BravoVex.Windows.Forms.Repository.IsExistItem("Melralia/Digital/Application/iUpdater", "iVer"))
                Melralia.BravoVex.Windows.Forms.Repository.CreateItem("Melralia/Digital/Application/iUpdater", "iVer");
            Melralia.BravoVex.Windows.Forms.Repository.SetItemValue("Melralia/Digital/Application/iUpdater", "iVer", "1.0.18");
            AppDomain.CurrentDomain.SetData("ProgramID", "a3ecdb90-b1c9-4af7-91d3-3ae3a4f745fb");

            SuperBookViewContainerBase2 shell = new SuperBookViewContainerBase2 { WorkspaceContext = wc.Clone(), Size = new Size(1024, 768) };
            shell.OnWorkspaceContextChanged(wc);
            View018 view = new View018 { TopLevel = false, FormBorderStyle = FormBorderStyle.None, WorkspaceContext = wc.Clone(), Bounds = new Rectangle(2, 100, 1020, 636), Text = "일반전표입력" };
            shell.Controls.Add(view);
            shell.AddMenu(view.BusinessID, view.BusinessName, view);
            shell.AddSlideText("안내", "SuperBook 예제가 열렸습니다.");
            view.Show();
            view.BringToFront();
            Timer end = new Timer { Interval = seconds * 1000 };
            end.Tick += (s, e) =>
            {
                end.Stop();
                Console.WriteLine("shell: company {0} year {1}, tab {2} open: {3}, selected view {4}, slide texts {5}, execute mode {6}",
                    SuperBookFormBase2.GlobalWorkspaceContext.Connection.회사, SuperBookFormBase2.GlobalWorkspaceContext.Connection.년도,
                    view.BusinessID, shell.IsExistMenuTab(view.BusinessID), shell.ActiveView.BusinessName, shell.GetTextItems().Count, view.ExecuteMode);
                shell.Close();
            };
            // The host program reports a screen's exceptions and keeps running.
            bool reported = false;
            System.Windows.Forms.Application.ThreadException += (s, e) => { if (!reported) Console.WriteLine("shell reported: " + e.Exception.Message); reported = true; };
            shell.Shown += (s, e) =>
            {
                shell.RefreshScrapingContent();
                object panel = typeof(SuperBookViewContainerBase2).GetField("mainPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(shell);
                var tiles = (System.Collections.Generic.IDictionary<string, Melralia.BravoVex.SuperBook.Business.NewDesign.ButtonObject>)panel.GetType().GetField("toolButtons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                foreach (string key in new[] { "전자세금계산서", "전자계산서", "신용카드", "현금영수증", "통장", "증빙이미지" })
                    Console.WriteLine("home tile {0}: style {1}", key, tiles[key].Style);
            };
            shell.Shown += (s, e) =>
            {
                // Code help, loaded as the shell's code-help loader loads a template: a silent search, then the list shown and a row picked.
                Melralia.Interface.Business.View.IBusinessCodeHelp help = FuzzyFramework.Loader.CodeHelpLoader.LoadDirectly(view, typeof(AccountCodeHelp018).FullName, wc.Clone(), "Examples.dll");
                help.Parameters = new object[] { "보통" };
                Console.WriteLine("code help search: {0} -> {1} {2}", help.Search(), help.Result[0]["CD_ACCT"], help.Result[0]["NM_ACCT"]);
                help.Parameters = new object[] { "" };
                DialogResult picked = help.Show(false);
                Console.WriteLine("code help shown: {0}, picked {1} {2}", picked, help.Result[0]["CD_ACCT"], help.Result[0]["NM_ACCT"]);

                // The SuperBook message box over the shell, answered by Enter on its focused (default) button.
                Timer answer = new Timer { Interval = 500 };
                answer.Tick += (s2, e2) =>
                {
                    answer.Stop();
                    foreach (Form f in System.Windows.Forms.Application.OpenForms)
                        if (f is SBMessageBoxBase && f.ActiveControl is IButtonControl)
                        {
                            Console.WriteLine("message box: buttons \"{0}\", focused \"{1}\"", string.Join("/", Array.ConvertAll(new[] { "button1", "button2", "button3" }, n => f.Controls[n].Visible ? f.Controls[n].Text : "-")), f.ActiveControl.Text);
                            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f.ActiveControl, new object[] { new KeyEventArgs(Keys.Return) });
                            break;
                        }
                };
                answer.Start();
                Console.WriteLine("message box answered: " + SBMessageBox.Show("전표를 저장할까요?", "확인", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            };
            end.Start();
            System.Windows.Forms.Application.Run(shell);
return 0;
        }
    }

    // A business view as the host program's screens are made: a SuperBookViewBase2 with its own controls.
    public class View018 : SuperBookViewBase2
    {
        public View018()
        {
            BusinessID = "SPBB0010";
            BusinessName = "일반전표입력";
            Controls.Add(new Label { Text = "일반전표입력 화면", Location = new Point(20, 60), AutoSize = true });
        }
    }

    // A code-help template as the host's template plug-in makes them: accounts whose name holds the first parameter.
    // Shown, it lists them; the example picks the last row, as a user would, and closes with OK.
    public class AccountCodeHelp018 : DzCodeHelp
    {
        protected override void OnRequest()
        {
            DataTable table = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(WorkspaceContext).ExecuteQuery(DatabaseTypeEnum.Sqlite,
                "SELECT CD_ACCT, NM_ACCT FROM FTA_ACCOUNT WHERE NM_ACCT LIKE {0} ORDER BY CD_ACCT", "%" + Parameters[0] + "%").Tables[0];
            if (!Visible)
            {
                Result = table.Rows.Count > 0 ? new[] { table.Rows[0] } : null;
                return;
            }
            ListBox list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "NM_ACCT", DataSource = table };
            Controls.Add(list);
            Timer pick = new Timer { Interval = 500 };
            pick.Tick += (s, e) => { pick.Stop(); list.SelectedIndex = table.Rows.Count - 1; Result = new[] { table.Rows[list.SelectedIndex] }; DialogResult = DialogResult.OK; };
            Shown += (s, e) => pick.Start();
            ShowDialog();
        }
    }
}
