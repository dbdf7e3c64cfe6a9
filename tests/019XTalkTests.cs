using System;
using System.Data;
using System.IO;
using System.Linq;
using Examples;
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
                int seq = 0;
                Exception e = Assert.Throws<Exception>(() => new DeptService("corp", "admin").Add(new Dept { parentSeq = 1 }, ref seq));
                Assert.Contains("P603", e.Message);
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
        }
    }
}
