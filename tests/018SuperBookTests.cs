using System;
using System.IO;
using Melralia.BravoVex.SuperBook.Business;
using Melralia.BravoVex.SuperBook.Configuration;
using Melralia.BravoVex.SuperBook.NewDesign.Tools;
using System.Collections.Generic;
using System.Data;
using System.Reflection;
using Melralia.BravoVex.SuperBook.Business.NewDesign;
using Melralia.BravoVex.SuperBook.Business.NewDesign.Controls;
using Melralia.BravoVex.SuperBook.Business.Views;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business.DB;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class SuperBook018Tests
    {
        [Fact]
        public void SettingsAreWrittenAndReadBack()
        {
            string folder = Path.Combine(Path.GetTempPath(), "t018-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            SuperBookSetting setting = SuperBookSetting.Read(Path.Combine(folder, "s.xml"));
            setting.BusinessForms.Add(new BusinessForm { ID = "SPCM0020", Name = "거래처", Moudule = ModuleType.SPCM });
            setting.Save();
            Assert.Equal(ModuleType.SPCM, SuperBookSetting.Read(Path.Combine(folder, "s.xml"))["SPCM0020"].Moudule);

            BusinessSetting screen = BusinessSetting.Read(Path.Combine(folder, "b.xml"));
            screen.Add("K", "1");
            screen.Add("k", "2");
            screen.Save();
            BusinessSetting back = BusinessSetting.Read(Path.Combine(folder, "b.xml"));
            Assert.Single(back.Adds);
            Assert.Equal("2", back["K"]);
        }

        [Fact]
        public void SkinCacheHandsOutOneInstanceUntilDisposed()
        {
            var first = ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG);
            Assert.Same(first, ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG));
            ResourceLoader2.Dispose();
            Assert.NotSame(first, ResourceLoader2.GetImage(ImageStyle2.CONTAINER_HEADERBG));
        }
            static WorkspaceContext Company(string folder)
        {
            WorkspaceContext wc = new WorkspaceContext { ID = "t018", 사용자ID = "admin", 제품코드 = "1" };
            wc.Connection.회사 = "1000";
            wc.Connection.년도 = "2026";
            wc.Connection.DBType = DatabaseTypeEnum.Sqlite;
            wc.Connection.Data["DatabaseRoot"] = folder;
            Directory.CreateDirectory(Path.Combine(folder, "1000"));
            wc.Connection.Data["Database"] = Path.Combine(Path.Combine(folder, "1000"), "FUZZY1.db");
            return wc;
        }

        static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "t018-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void ShellTakesTheWorkspaceAndHoldsAViewInATab()
        {
            WorkspaceContext wc = Company(NewFolder());
            using (SuperBookViewContainerBase2 shell = new SuperBookViewContainerBase2())
            {
                shell.OnWorkspaceContextChanged(wc);
                Assert.Equal("1000", SuperBookFormBase2.GlobalWorkspaceContext.Connection.회사);
                SuperBookViewBase2 view = new SuperBookViewBase2 { TopLevel = false, BusinessID = "SPBB0010", BusinessName = "일반전표입력" };
                shell.Controls.Add(view);
                shell.AddMenu(view.BusinessID, view.BusinessName, view);
                Assert.True(shell.IsExistMenuTab("SPBB0010"));
                Assert.Same(view, shell.ActiveView);
                shell.RemoveMenuTab("SPBB0010");
                Assert.False(shell.IsExistMenuTab("SPBB0010"));

                // A left press and release on the close button asks the application to exit.
                bool exit = false;
                shell.OnApplicationExit += (s, e) => exit = true;
                var close = (System.Drawing.Rectangle)typeof(SuperBookViewContainerBase2).GetMethod("ButtonObjectArea", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shell, new object[] { "종료" });
                var click = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, close.X + 5, close.Y + 5, 0);
                foreach (string handler in new[] { "OnMouseDown", "OnMouseUp" })
                    typeof(SuperBookViewContainerBase2).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(shell, new object[] { click });
                Assert.True(exit);
            }
        }

        [Fact]
        public void HomeTilesAreColouredFromTheEvidenceRowsOfThePeriod()
        {
            WorkspaceContext wc = Company(NewFolder());
            DzDirectCommand command = new DzDirectCommand(wc);
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "CREATE TABLE SBO_JUNGSANG (TY_TRADE INTEGER, TY_JUNGSTAT INTEGER, DA_SBOOK TEXT)");
            command.ExecuteBatchNonQuery(DatabaseTypeEnum.Sqlite, "INSERT INTO SBO_JUNGSANG VALUES ({0}, {1}, {2})", new object[][]
            {
                new object[] { 5, 2, "20260401" }, new object[] { 10, 5, "20260505" }, new object[] { 1, 1, "20250310" },
            });
            using (SuperBookViewContainerBase2 shell = new SuperBookViewContainerBase2())
            using (MainPanel panel = new MainPanel())
            {
                shell.OnWorkspaceContextChanged(wc);
                panel.RefreshScrapingContent(new global::Object.회사 { WorkspaceContext = wc });
                var tiles = (IDictionary<string, Melralia.BravoVex.SuperBook.Business.NewDesign.ButtonObject>)typeof(MainPanel).GetField("toolButtons", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(panel);
                Assert.Equal(2, tiles["신용카드"].Style);
                Assert.Equal(1, tiles["통장"].Style);
                Assert.Equal(0, tiles["전자세금계산서"].Style);
            }
        }

        class AccountHelp : DzCodeHelp
        {
            protected override void OnRequest()
            {
                DataTable table = new DzDirectCommand(WorkspaceContext).ExecuteQuery(DatabaseTypeEnum.Sqlite, "SELECT CD_ACCT FROM FTA_ACCOUNT WHERE NM_ACCT = {0}", Parameters[0]).Tables[0];
                Result = table.Rows.Count > 0 ? new[] { table.Rows[0] } : null;
            }
        }

        [Fact]
        public void CodeHelpSearchReturnsThePickedCode()
        {
            WorkspaceContext wc = Company(NewFolder());
            DzDirectCommand command = new DzDirectCommand(wc);
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "CREATE TABLE FTA_ACCOUNT (CD_ACCT TEXT, NM_ACCT TEXT)");
            command.ExecuteNonQuery(DatabaseTypeEnum.Sqlite, "INSERT INTO FTA_ACCOUNT VALUES ({0}, {1})", "10300", "보통예금");
            using (AccountHelp help = new AccountHelp { WorkspaceContext = wc })
            {
                help.Parameters = new object[] { "보통예금" };
                Assert.True(help.Search());
                Assert.Equal("10300", help.Result[0]["CD_ACCT"]);
                help.Parameters = new object[] { "없음" };
                Assert.False(help.Search());
            }
        }
            [Fact]
        public void MessageBoxAnswersWithTheButtonEnterIsPressedOn()
        {
            using (SBMessageBoxBase box = new SBMessageBoxBase { Buttons = System.Windows.Forms.MessageBoxButtons.YesNo, Message = "저장할까요?" })
            {
                box.Initialize();
                System.Windows.Forms.Control no = box.Controls["button2"];
                Assert.Equal("아니오", no.Text);
                typeof(System.Windows.Forms.Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(no, new object[] { new System.Windows.Forms.KeyEventArgs(System.Windows.Forms.Keys.Return) });
                Assert.Equal(System.Windows.Forms.DialogResult.No, box.DialogResult);
            }
        }

        [Fact]
        public void DoubleClickOnTheMinimizeButtonDoesNotMaximizeTheDialog()
        {
            using (SuperBookContentDialog dialog = new SuperBookContentDialog())
            {
                var minimize = (System.Drawing.Rectangle)typeof(SuperBookContentDialog).GetMethod("ButtonObjectArea", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { "최소화" });
                var click = new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 2, minimize.X + 2, minimize.Y + 5, 0);
                typeof(SuperBookContentDialog).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(dialog, new object[] { click });
                Assert.Equal(System.Windows.Forms.FormWindowState.Normal, dialog.WindowState);
            }
        }
    }
}
