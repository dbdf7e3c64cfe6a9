using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Examples;
using Melralia.BravoVex.RaltaZo.xTalk;
using Melralia.BravoVex.RaltaZo.xTalk.Controls;
using Melralia.BravoVex.RaltaZo.xTalk.Objects;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class XTalk019Tests
    {
        static ServerStandIn.Server Start()
        {
            int port = Example016.FreePort();
            ServerStandIn.Server server = new ServerStandIn.Server(port, Path.Combine(Path.GetTempPath(), "standin-t019-" + port));
            server.Start();
            ProtocolService.ServerUrl = server.BaseUrl + "xtalk/";
            new ProtocolService().Refesh("corp", "admin");
            return server;
        }

        [Fact]
        public void MessageWithAttachmentReachesTheServer()
        {
            using (Start())
            {
                string file = Path.Combine(Path.GetTempPath(), "t019.txt");
                File.WriteAllText(file, new string('x', 70000));
                MessageService messages = new MessageService("corp", "admin");
                AttachInfo attach = messages.AttachFileInfo(new[] { file });
                Assert.True(messages.AttachFileSend(attach.uid, attach.blockSize, new[] { file }));
                Assert.True(messages.Send("hello", "kim", int.Parse(attach.mid), int.Parse(attach.did), attach.uid, true, false));

                var sent = ServerStandIn.Server.Load("xtalk_messages").Single();
                Assert.Equal("hello", (string)sent["content"]);
                Assert.Equal(attach.uid, (string)sent["attachUid"]);
                Assert.Equal(2, ServerStandIn.Server.Load("xtalk_attachments").Count(a => (bool?)a["part"] == true)); // 70000 bytes in 65536-byte parts
            }
        }

        [Fact]
        public void SignInIsRefusedAndUnservedProtocolsThrow()
        {
            using (Start())
            {
                UserLoginResult login = new UserLoginResult();
                Assert.False(new UserSerivce("corp", "admin", "pw").Login(ref login));
                Assert.Contains("거부", login.errorMessage);
                Exception e = Assert.Throws<Exception>(() => new DeptService("corp", "admin").Edit(new Dept { deptSeq = 1 }));
                Assert.Contains("P604", e.Message);
            }
        }

        [Fact]
        public void SendDialogListsTheCompanysDepartmentsAndTheNoticeShowsItsPicture()
        {
            using (Start())
            {
                int top = 0, team = 0;
                DeptService depts = new DeptService("corp", "admin");
                depts.Add(new Dept { parentSeq = 0, deptName = "본사", deptLevel = 1 }, ref top);
                depts.Add(new Dept { parentSeq = top, deptName = "지원", deptLevel = 2 }, ref team);
                using (전송설정 send = new 전송설정 { CorpID = "corp", UserID = "admin", UserPW = "pw" })
                {
                    send.Show();
                    Assert.Equal("지원", ((TreeView)send.Controls.Find("trDept", true)[0]).Nodes[0].Nodes[0].Text);
                }
                xTalkService.ShowPopup("20150519");
                using (Form popup = Application.OpenForms.OfType<PopupForm_20150519>().Single())
                    Assert.NotNull(((PictureBox)popup.Controls.Find("pictureBox1", true)[0]).Image);
            }
        }

        [Fact]
        public void UserSearchDrawsAUserWhoseDepartmentIsGone()
        {
            using (Start())
            {
                int top = 0;
                new DeptService("corp", "admin").Add(new Dept { parentSeq = 0, deptName = "본사", deptLevel = 1 }, ref top);
                DataTable users = new DataTable();
                foreach (string c in new[] { "SQ_USER", "SQ_DEPT", "NM_USER", "NM_POST", "NM_DEPT", "NM_HP", "NM_TEL" }) users.Columns.Add(c);
                users.Rows.Add("1", top + 1, "이전출", "대리", "지원", "", ""); // a department deleted since
                string drawn = null;
                using (사용자검색 search = new 사용자검색(users) { CorpID = "corp", UserID = "admin" })
                using (var picture = new System.Drawing.Bitmap(400, 200))
                {
                    search.Show();
                    var grid = (Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid)search.Controls.Find("flexGrid", true)[0];
                    // A handler after the search's own sees the cell only if the search's did not throw (the grid swallows it).
                    grid.OwnerDrawCell += (s, e) => { if (grid.InnerGridControl.Cols[e.Col].Name == "NM_DEPT") drawn = e.Text; };
                    grid.InnerGridControl.DrawToBitmap(picture, new System.Drawing.Rectangle(0, 0, 400, 200));
                }
                Assert.Equal("지원", drawn);
            }
        }

        [Fact]
        public void DepartmentTreeNestsByParent()
        {
            DataTable depts = new DataTable();
            depts.Columns.Add("SQ_DEPT", typeof(int));
            depts.Columns.Add("SQ_PDEPT", typeof(int));
            depts.Columns.Add("NM_DEPT");
            depts.Rows.Add(1, 0, "본사");
            depts.Rows.Add(2, 1, "지원");
            depts.Rows.Add(3, 2, "회계");
            using (TreeViewDept tree = new TreeViewDept())
            {
                tree.SetDataSource(depts);
                Assert.Equal("회계", tree.Nodes[0].Nodes[0].Nodes[0].Text);
            }
            using (TreeViewDept empty = new TreeViewDept())
            {
                empty.SetDataSource(depts.Clone()); // a company with no departments yet
                Assert.Empty(empty.Nodes);
            }
        }
    }
}
