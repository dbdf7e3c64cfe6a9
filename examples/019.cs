using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melralia.BravoVex.RaltaZo.xTalk;
using Melralia.BravoVex.RaltaZo.xTalk.Controls;
using Melralia.BravoVex.RaltaZo.xTalk.Objects;
using Melralia.Fuzzy.Windows.UI.Configure;
using Melralia.Fuzzy.Windows.Interface;

namespace Examples
{
    // Part 019 (messenger add-on): Examples.exe 019 [seconds]
    // Against the stand-in admin server on 127.0.0.1: the protocol table, the sign-in (refused), a message with an
    // attached file registered, uploaded in parts and sent; the department tree; the account settings written to the
    // xTalk config and read back; the notice popup and the send dialog (as the messenger opens it after a granted
    // sign-in), each shown for some seconds and closed.
    public static class Example019
    {
        public static int Run(string[] args)
        {
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 1;
            int port = Example016.FreePort();
            ServerStandIn.Server server = new ServerStandIn.Server(port, Path.Combine(Path.GetTempPath(), "standin-019-" + port));
            server.Start();
            ProtocolService.ServerUrl = server.BaseUrl + "xtalk/";
            Melralia.Fuzzy.Framework.FuzzyFramework.GlobalObjects["가상메뉴실행"] = "false";

            new ProtocolService().Refesh("melralia", "admin");
            Console.WriteLine("protocols: {0}, P013 at {1}", ProtocolService.Protocols.Count, ProtocolService.Protocols["P013"].Url);

            UserLoginResult login = new UserLoginResult();
            bool ok = new UserSerivce("melralia", "admin", "secret").Login(ref login);
            Console.WriteLine("login: {0} ({1})", ok, login.errorMessage);

            string file = Path.Combine(Path.GetTempPath(), "report019.txt");
            File.WriteAllText(file, new string('x', 150000));
            MessageService messages = new MessageService("melralia", "admin");
            AttachInfo attach = messages.AttachFileInfo(new[] { file });
            Console.WriteLine("attachment: mid {0} did {1} uid {2} block {3}", attach.mid, attach.did, attach.uid, attach.blockSize);
            Console.WriteLine("upload: {0}", messages.AttachFileSend(attach.uid, attach.blockSize, new[] { file }));
            Console.WriteLine("send: {0}", messages.Send("월말 보고서를 보냅니다.", "kim;lee", int.Parse(attach.mid), int.Parse(attach.did), attach.uid, true, false));
            Console.WriteLine("server messages: {0}", ServerStandIn.Server.Load("xtalk_messages").ToString(Newtonsoft.Json.Formatting.None));
            Console.WriteLine("server attachment records: {0}", ServerStandIn.Server.Load("xtalk_attachments").Count);

            DataTable depts = new DataTable();
            depts.Columns.Add("SQ_DEPT", typeof(int));
            depts.Columns.Add("SQ_PDEPT", typeof(int));
            depts.Columns.Add("NM_DEPT");
            depts.Rows.Add(1, 0, "멜라리아상사");
            depts.Rows.Add(2, 1, "경영지원팀");
            depts.Rows.Add(3, 2, "회계파트");
            depts.Rows.Add(4, 1, "영업팀");
            using (Form form = new Form())
            {
                TreeViewDept tree = new TreeViewDept { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                form.Show();
                tree.SetDataSource(depts);
                Console.WriteLine("tree: {0} > {1} > {2}, {3}", tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[0].Nodes[0].Text, tree.Nodes[0].Nodes[1].Text);
            }

            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config")); // the installation's config folder
            using (계정설정 dialog = new 계정설정 { CorporationID = "melralia", AdministratorID = "admin", AdministratorPW = "secret", AdministratorNM = "관리자" })
                Console.WriteLine("account saved: {0}", dialog.Confirm());
            DzFormItem item = Configuration.Read().GetFormItem("사용자정보");
            Console.WriteLine("account read back: {0} / {1} / {2}", item.Data1, item.Data2, item.Data5);

            xTalkService.ShowPopup("20150519");
            Form popup = Application.OpenForms.OfType<PopupForm_20150519>().First();
            Console.WriteLine("popup: {0}", popup.Text);
            ShowFor(popup, seconds);
            // The company's departments and a user on the admin server, which the send dialog lists.
            int top = 0, team = 0;
            DeptService deptService = new DeptService("melralia", "admin");
            deptService.Add(new Dept { parentSeq = 0, deptName = "멜라리아상사", orderNo = 1, deptLevel = 1 }, ref top);
            deptService.Add(new Dept { parentSeq = top, deptName = "경영지원팀", orderNo = 1, deptLevel = 2 }, ref team);
            UserAddResult added = new UserAddResult();
            new UserSerivce("melralia", "admin", "secret").Add(new User { userId = "kim", userName = "김회계", password = "pw", dept = new[] { new UserDept { deptSeq = team } } }, ref added);
            using (전송설정 send = new 전송설정 { CorpID = "melralia", UserID = "admin", UserPW = "secret", CorpSeq = login.companyId, UserNM = "관리자", MediaType = xTalkMediaType.Print })
            {
                send.Shown += (s, e) =>
                {
                    TreeView tree = (TreeView)send.Controls.Find("trDept", true)[0];
                    ListView users = (ListView)send.Controls.Find("lstUsers", true)[0];
                    Console.WriteLine("send dialog: {0}: {1} > {2}, users {3}", send.Text, tree.Nodes[0].Text, tree.Nodes[0].Nodes[0].Text, string.Join(", ", users.Items.Cast<ListViewItem>().Select(i => i.Text)));
                };
                ShowFor(send, seconds);
            }
            server.Dispose();
            return ok ? 1 : 0;
        }

        /// <summary>Shows the dialog (or lets the open form be seen) for some seconds, then closes it.</summary>
        static void ShowFor(Form form, int seconds)
        {
            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (s, e) => { timer.Stop(); form.Close(); };
            timer.Start();
            if (!form.Visible) form.ShowDialog();
            while (form.Visible) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
        }
    }
}
