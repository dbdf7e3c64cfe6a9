using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Melralia.SOLNONEX.SmartA;
using Melralia.SOLNONEX.SmartA.Controls;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Answers the program's modal dialogs while a job runs: the folder picker gets Folder, each
    /// message box is recorded and answered (Yes to the overwrite question, OK otherwise).
    /// </summary>
    internal sealed class Dialogs : IDisposable
    {
        public readonly List<string> Messages = new List<string>();
        public string Folder;
        private readonly Timer timer = new Timer { Interval = 200 };

        public Dialogs()
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    if (form is FormSelectFolder)
                    {
                        ((Label)typeof(FormSelectFolder).GetField("lblSelectNode", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form)).Text = Folder;
                        form.DialogResult = DialogResult.OK;
                        continue;
                    }
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    string message = text != null ? (string)text.GetValue(form) : form.Text + ":" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
                    Messages.Add(message);
                    form.DialogResult = message.Contains("덮어쓰시겠습니까") ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }

    public class FilingTests : IDisposable
    {
        private readonly ServerStandIn.Server server;
        private readonly string folder = Path.Combine(Path.GetTempPath(), "t044_" + Path.GetRandomFileName());

        public FilingTests()
        {
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            server = new ServerStandIn.Server(port);
            server.Start();
            Directory.CreateDirectory(folder);
            ServerStandIn.Server.Save("044_closes", JArray.Parse(@"[
                {cno:'1001',ccode:'1',ty_form:'SCIH0102',nm_krcom:'가나상사',no_biz:'1234567890',lines:['83D109200 X','83D109300 Y','83A000000 -']},
                {cno:'1001',ccode:'1',ty_form:'SRTP0101',nm_krcom:'가나상사',no_biz:'1234567890',lines:['A20 1234567890','B20 0000001']},
                {cno:'1001',ccode:'1',ty_form:'SWER0103',nm_krcom:'가나상사',no_biz:'1234567890',lines:['A20 2025','B20 0000001']},
                {cno:'1001',ccode:'1',ty_form:'SAVQ0101',nm_krcom:'가나상사',no_biz:'1234567890',lines:['11I103200 2025','17 0000001']}]"));
        }

        public void Dispose() { server.Dispose(); }

        /// <summary>The command line of a SEND or RECEIVE run for one company with the given start parameter fields.</summary>
        private string[] Args(string action, int type, string singoType, object fields = null)
        {
            JObject param = JObject.FromObject(new
            {
                apiMainURL = server.BaseUrl.TrimEnd('/'), CNO = "1001", CCODE = "1", singoType, singoGubn = "1", daBegin = "20250101", daEnd = "20251231",
                passWord = "pw", autoSubmit = "0", ym_insa = "2025", ty_report = "1", json_data = "{}",
                str_companyList = new[] { new { cno = "1001", ccode = "1", form_code = singoType, key_closes = "K1", report_data = "", chugae_hometax_id = "", no_biz = "1234567890", nm_krcom = "가나상사" } }
            });
            if (fields != null) param.Merge(JObject.FromObject(fields));
            return new[] { action, "TYPE|" + type, "LOGIN_ID|tester", "LOGINTOKEN|tk", "EXEC_OPTION|" + param.ToString(Newtonsoft.Json.Formatting.None) };
        }

        /// <summary>Runs SEND as Program.Main does and presses the form's make button.</summary>
        private Dialogs Send(string[] args)
        {
            Arguments arguments = Arguments.Parse(args);
            Assert.Equal(SmartAAction.SEND, arguments.action);
            SmartAGlobal.LOGIN_TOKEN = arguments.loginToken;
            SmartAGlobal.LOGIN_ID = arguments.userId;
            Dialogs dialogs = new Dialogs { Folder = folder };
            using (FormSend form = new FormSend(arguments))
            {
                form.Show();
                form.Controls.OfType<Button>().Single().PerformClick();
            }
            dialogs.Dispose();
            return dialogs;
        }

        private static JObject[] Rows(string store, string route = null)
        {
            return ServerStandIn.Server.Load(store).Children<JObject>().Where(r => route == null || (string)r["route"] == route).ToArray();
        }

        [Fact]
        public void CorporateSendSplitsScih0102IntoXAndYFilesAndRecordsHistory()
        {
            int before = Rows("044_history").Length;
            Dialogs dialogs = Send(Args("SEND", 2, "SCIH0102"));

            Assert.Contains("지정한 경로에 저장되었습니다", dialogs.Messages.Last());
            Assert.Equal("83D109200 X\r", File.ReadAllText(Path.Combine(folder, "X1234567890.102")));
            Assert.Equal("83D109300 Y\r", File.ReadAllText(Path.Combine(folder, "Y1234567890.102")));
            JObject history = Rows("044_history").Skip(before).Single();
            Assert.Equal("SCIH0102", (string)history["ty_form"]);
            Assert.Equal("tester", (string)history["user_id"]);
            Assert.Contains("X1234567890.102", (string)history["json_f1list"]);
        }
    }
}
