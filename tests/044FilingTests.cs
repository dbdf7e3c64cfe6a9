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
        public string File;
        private readonly Timer timer = new Timer { Interval = 200 };
        private readonly Dictionary<Form, int> seen = new Dictionary<Form, int>();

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
                    FieldInfo owner = form.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (owner != null && owner.GetValue(form) is CommonDialog dialog)
                    {
                        // Mono's file dialog deadlocks when closed before its view has settled. One still open
                        // after its answer (it said the file does not exist) is cancelled.
                        seen[form] = seen.TryGetValue(form, out int ticks) ? ticks + 1 : 1;
                        if (seen[form] < 5 || Application.OpenForms.Cast<Form>().Last(f => f.Modal) != form) continue;
                        BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                        if (dialog is FileDialog)
                            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", flags).GetValue(dialog)).Text = File;
                        else
                            ((FolderBrowserDialog)dialog).SelectedPath = Folder;
                        Button button = (Button)(dialog is FileDialog ? typeof(FileDialog) : typeof(FolderBrowserDialog)).GetField(seen[form] > 5 ? "cancelButton" : dialog is FileDialog ? "openSaveButton" : "okButton", flags).GetValue(dialog);
                        form.BeginInvoke((Action)button.PerformClick);
                        continue;
                    }
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null && !(form is dialogSOLNONEX) && !(form is DLG_ERRLIST))
                    {
                        // Any other dialog (the certificate choice) is cancelled.
                        if (form.CancelButton != null)
                        {
                            Messages.Add(form.GetType().Name);
                            form.DialogResult = DialogResult.Cancel;
                        }
                        continue;
                    }
                    string message = text != null ? (string)text.GetValue(form) : form.Text + ":" + string.Join("|", form.Controls.Cast<Control>().Select(c => c.Text));
                    Messages.Add(message);
                    form.DialogResult = message.Contains("덮어쓰시겠습니까") ? DialogResult.Yes : DialogResult.OK;
                }
            };
            timer.Start();
        }

        public void Dispose() { timer.Dispose(); }
    }

    /// <summary>The program's runs answer modal dialogs of the whole process, so they run alone.</summary>
    [CollectionDefinition("044 program", DisableParallelization = true)]
    public class ProgramCollection { }

    [Collection("044 program")]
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
            server = new ServerStandIn.Server(port, Path.Combine(folder, "store"));
            server.Start();
            Directory.CreateDirectory(folder);
            // The program's fixed C:\... folders are made in the current (test output) folder: start without
            // the copies of earlier runs, so that the program makes the EosData folder itself.
            if (Directory.GetCurrentDirectory() == Path.GetDirectoryName(typeof(FilingTests).Assembly.Location))
            {
                foreach (string made in Directory.GetFileSystemEntries(".", "C:*"))
                {
                    try { if (File.Exists(made)) File.Delete(made); else Directory.Delete(made, true); } catch (IOException) { }
                }
            }
            ServerStandIn.Server.Save("044_closes", JArray.Parse(@"[
                {cno:'1001',ccode:'1',ty_form:'SCIH0102',nm_krcom:'가나상사',no_biz:'1234567890',lines:['83D109200 한빛상사','83D109300 Y','83A000000 -']},
                {cno:'1001',ccode:'1',ty_form:'SRTP0101',nm_krcom:'가나상사',no_biz:'1234567890',lines:['A20 1234567890','B20 0000001']},
                {cno:'1001',ccode:'1',ty_form:'SWER0103',nm_krcom:'가나상사',no_biz:'1234567890',nm_file:'C1234567.890',lines:['A20 2025 1234567890',
                    'B20001한빛상사  12345678900000200000005000000000010000000000100000','C20001 EMPLOYEE 1','C20002 EMPLOYEE 2']},
                {cno:'1001',ccode:'2',ty_form:'SWER0103',nm_krcom:'두리물산',no_biz:'1078154321',nm_file:'C1078154.321',lines:['A20 2025 1078154321',
                    'B20001두리물산  10781543210000100000003000000000010000000000100000','C20001 EMPLOYEE 3']},
                {cno:'1001',ccode:'1',ty_form:'SAVQ0101',nm_krcom:'가나상사',no_biz:'1234567890',lines:['11I103200 2025','17 0000001']}]"));
        }

        public void Dispose() { server.Dispose(); }

        private static readonly string EosFolder = Path.Combine("C:", "Zalvinor", "Quamevel", "EosData", "통합");

        /// <summary>The filing files' code page, that of a Korean Windows.</summary>
        private static readonly System.Text.Encoding Cp949 = System.Text.Encoding.GetEncoding(949);

        private static string Decrypt(string text, string key)
        {
            return (string)typeof(FormSend).Assembly.GetType("Melralia.SOLNONEX.SmartA.AES").GetMethod("AES_decrypt").Invoke(null, new object[] { text, key });
        }

        private static string Key()
        {
            return (string)Rows("044_keys").Single(k => (string)k["cno"] == "1001" && (string)k["ym_insa"] == "2025")["key"];
        }

        /// <summary>The command line of a SEND or RECEIVE run for one company with the given start parameter fields.</summary>
        private string[] Args(string action, int type, string singoType, object fields = null)
        {
            JObject param = JObject.FromObject(new
            {
                apiMainURL = server.BaseUrl.TrimEnd('/'), CNO = "1001", CCODE = "1", singoType, singoGubn = "1", daBegin = "20250101", daEnd = "20251231",
                passWord = "pw", autoSubmit = "0", ym_insa = "2025", ty_report = "1", json_data = "{}",
                str_companyList = new[] { new { cno = "1001", ccode = "1", form_code = singoType, key_closes = "K1", report_data = "", chugae_hometax_id = "", no_biz = "1234567890", nm_krcom = "가나상사" } }
            });
            if (fields != null) param.Merge(JObject.FromObject(fields), new JsonMergeSettings { MergeArrayHandling = MergeArrayHandling.Replace });
            return new[] { action, "TYPE|" + type, "LOGIN_ID|tester", "LOGINTOKEN|tk", "EXEC_OPTION|" + param.ToString(Newtonsoft.Json.Formatting.None) };
        }

        /// <summary>Runs SEND as Program.Main does and presses the form's make button.</summary>
        private Dialogs Send(string[] args)
        {
            Arguments arguments = Arguments.Parse(args);
            Assert.Equal(SmartAAction.SEND, arguments.action);
            SmartAGlobal.LOGIN_TOKEN = arguments.loginToken;
            SmartAGlobal.LOGIN_ID = arguments.userId;
            using (Dialogs dialogs = new Dialogs { Folder = folder })
            using (FormSend form = new FormSend(arguments))
            {
                form.Show();
                form.Controls.OfType<Button>().Single().PerformClick();
                return dialogs;
            }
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
            Assert.Equal(Cp949.GetBytes("83D109200 한빛상사\r"), File.ReadAllBytes(Path.Combine(folder, "X1234567890.102")));
            Assert.Equal("83D109300 Y\r", File.ReadAllText(Path.Combine(folder, "Y1234567890.102")));
            JObject history = Rows("044_history").Skip(before).Single();
            Assert.Equal("SCIH0102", (string)history["ty_form"]);
            Assert.Equal("tester", (string)history["user_id"]);
            Assert.Contains("X1234567890.102", (string)history["json_f1list"]);
        }

        [Fact]
        public void ReceiptSendEncryptsThroughFcryptAndRecordsHistory()
        {
            Dialogs dialogs = Send(Args("SEND", 4, "SRTP0101", new { yn_encypt = true }));

            Assert.Contains("R1234567890.101", dialogs.Messages.Last());
            Assert.Equal("A20 1234567890\r\nB20 0000001\r\n", File.ReadAllText(Path.Combine(folder, "R1234567890.101")));
            Assert.Contains(Rows("044_history"), h => (string)h["ty_form"] == "SRTP0101" && ((string)h["json_f1list"]).Contains("R1234567890.101"));
        }

        [Fact]
        public void HumanResourceSendWritesFileAndAesCopyWithServerKey()
        {
            Dialogs dialogs = Send(Args("SEND", 3, "SWER0103"));

            Assert.Contains("C1234567.890", dialogs.Messages.Last());
            string text = Cp949.GetString(File.ReadAllBytes(Path.Combine(folder, "C1234567.890")));
            Assert.StartsWith("A20 2025 1234567890\r\nB20001한빛상사  1234567890", text);
            Assert.Equal(text, Decrypt(File.ReadAllText(Path.Combine(EosFolder, "C1234567.890")), Key()));
            Assert.Contains(Rows("044_logs", "/common/make/log/"), l => (string)l["result"] == "success" && (string)l["cno"] == "1001");
        }

        [Fact]
        public void AccountSendListsFailedCompanyThenEncryptsAndNotifiesSuccess()
        {
            var companies = new[]
            {
                new { cno = "1001", ccode = "1", key_closes = "K1", report_data = "", nm_krcom = "가나상사" },
                new { cno = "1002", ccode = "2", key_closes = "K2", report_data = "", nm_krcom = "다라상사" }
            };
            Dialogs dialogs = Send(Args("SEND", 1, "SAVQ0101", new { str_companyList = companies }));

            Assert.Contains(dialogs.Messages, m => m.StartsWith("안내:") && m.Contains("1002"));
            Assert.Contains("A1234567890.101", dialogs.Messages.Last());
            Assert.Equal("11I103200 2025\r\n17 0000001\r\n", File.ReadAllText(Path.Combine(folder, "A1234567890.101")));
            JObject noti = Rows("044_logs", "/common/noti/").Last();
            Assert.Equal(1, (int)noti["state"]);
            Assert.StartsWith("A", (string)noti["key_auto"]);
        }

        [Fact]
        public void AccountAutoSubmitUpdatesModulesAndStopsWhenNoCertificateIsChosen()
        {
            int before = Rows("044_logs", "/common/autohomtax/state/").Length;
            Dialogs dialogs = Send(Args("SEND", 1, "SAVQ0101", new { autoSubmit = "1", id_homtax = "hid", pw_homtax = "hpw", form_singo = "F1" }));

            Assert.Contains("CertVeriForm", dialogs.Messages);
            JObject[] states = Rows("044_logs", "/common/autohomtax/state/").Skip(before).ToArray();
            Assert.Equal(new[] { 3, 2 }, states.Select(r => (int)r["auto_state"]));
            Assert.Contains("ECE1018", (string)states[1]["auto_json"]);
        }

        [Fact]
        public void StartRunsTheModuleUpdateToTheEnd()
        {
            Arguments arguments = Arguments.Parse(new[] { "START" });
            Assert.Equal(SmartAAction.START, arguments.action);
            using (FormStart form = new FormStart())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(100, form.Controls.OfType<Progress>().Single().ProgressValue);
                Assert.Equal("준비되었습니다.", form.Controls.OfType<Label>().First().Text);
            }
        }

        [Fact]
        public void SendWithoutParameterOrWithUnknownTypeShowsTheMessageAndCloses()
        {
            foreach (string[] args in new[] { new[] { "SEND", "TYPE|2" }, Args("SEND", 9, "SCIH0102") })
            {
                using (Dialogs dialogs = new Dialogs())
                using (FormSend form = new FormSend(Arguments.Parse(args)))
                {
                    form.ShowDialog();
                    Assert.Single(dialogs.Messages);
                    Assert.Contains(args.Length == 2 ? "EXEC_OPTION" : "TYPE = 9", dialogs.Messages[0]);
                }
            }
        }

        [Fact]
        public void StateHandlerPostsStateNoticeAndCompanyLogs()
        {
            commonSOLNONEXObject common = new commonSOLNONEXObject(Args("SEND", 1, "SAVQ0101", new { key_auto = "A9" })[4].Substring("EXEC_OPTION|".Length));
            smartaSOLNONEX smarta = new smartaSOLNONEX();
            new StateHandler(smarta, common, new smartaSOLNONEXLogger(common, smarta), null).Send(3, "자동신고 시작", true, "start", null);

            JObject state = Rows("044_logs", "/common/autohomtax/state/").Last();
            Assert.Equal("A9", (string)state["key_auto"]);
            Assert.Equal("[{\"code\":\"start\",\"message\":\"자동신고 시작\"}]", (string)state["auto_json"]);
            Assert.Equal(3, (int)Rows("044_logs", "/common/noti/").Last()["state"]);
            Assert.Equal("3", (string)Rows("044_logs", "/common/make/log/").Last()["state"]);
        }

        [Fact]
        public void MergeFieldReplacementKeepsTheRecordsByteLayout()
        {
            System.Data.DataTable layout = new System.Data.DataTable();
            foreach (string c in new[] { "CD_FORM", "FG_RPT", "NUM_NO", "ST", "ED", "DC_TYPE" }) layout.Columns.Add(c);
            layout.Rows.Add("20", "B", "1", "6", "5", "X");
            UNITY_MAKE_HELPER helper = new UNITY_MAKE_HELPER(layout);
            // No layout row for the field: the record stays as it is.
            Assert.Equal("B20001한빛상사", helper.MY_Auto_replace(4, "B20001한빛상사", "x"));
            // A two-byte character that would cross the field's end gives way to a space.
            Assert.Equal("B20001가나 FGH", helper.MY_Auto_replace(1, "B20001ABCDEFGH", "가나다"));
        }

        [Fact]
        public void ReceiveRegistersTwoMadeFilesPickedInTheEosFolderAndMergesThem()
        {
            var companies = new[]
            {
                new { cno = "1001", ccode = "1", key_closes = "K1", report_data = "", nm_krcom = "한빛상사" },
                new { cno = "1001", ccode = "2", key_closes = "K2", report_data = "", nm_krcom = "두리물산" }
            };
            Send(Args("SEND", 3, "SWER0103", new { str_companyList = companies }));
            ServerStandIn.Server.Save("044_integration_files", new JArray());
            ServerStandIn.Server.Save("044_integration_info", JArray.Parse(@"[
                {fg_data:'3',cd_form:'20',fg_oldnew:'1'},
                {fg_data:'1',cd_form:'20',cumlen11:'6',len11:'10',cumlen12:'16',len12:'10',cumlen1:'26',len1:'5',cumlen2:'31',len2:'5',cumlen3:'36',len3:'10',cumlen4:'46',len4:'10',cumlen5:'56',len5:'10',
                 cumlen15:'0',len15:'0',cumlen16:'0',len16:'0',cumlen17:'0',len17:'0',cumlen18:'0',len18:'0',cumlen19:'0',len19:'0',cumlen20:'0',len20:'0'},
                {fg_data:'2',CD_FORM:'20',FG_RPT:'B',NUM_NO:'4',ST:'3',ED:'3',DC_TYPE:'9'},
                {fg_data:'0',cno:'1001',cd_taxoffcom:'101',ty_intro:'2',no_master:'',NM_USERID:'',no_biz:'9876543210',nm_trade:'TAX OFFICE',nm_chargedept:'ACC',nm_charger:'KIM',tel_charger:'021234'}]"));
            string[] args = Args("RECEIVE", 0, "SWER0103", new { ty_gubun = "1", ty_tonghab = "1", ty_date = "3", dt_supply = "20260310", no_rporter_biz = "9876543210", nm_rporter_common_id = "1", EosCodeList = new[] { 1, 2 } });
            using (Dialogs dialogs = new Dialogs { Folder = folder })
            using (FormReceive form = new FormReceive(Arguments.Parse(args)))
            {
                form.Show();
                // Each file is picked by its name in the folder the open dialog starts in.
                foreach (string file in new[] { "C1234567.890", "C1078154.321" })
                {
                    dialogs.File = file;
                    form.Controls.OfType<Button>().Single(b => b.Text == "파일 선택").PerformClick();
                }
                JObject[] registered = Rows("044_integration_files");
                Assert.Equal(new[] { "한빛상사|1234567890|50000000", "두리물산|1078154321|30000000" },
                    registered.Select(f => ((string)f["nm_krcom"]).Trim() + "|" + f["no_biz"] + "|" + f["mn_sum"]));
                form.Controls.OfType<Button>().Single(b => b.Text == "통합 파일 제작").PerformClick();
                Assert.Contains("파일제작이 완료", dialogs.Messages.Last());
            }
            byte[] merged = File.ReadAllBytes(Path.Combine(folder, "C9876543.210"));
            string text = Cp949.GetString(merged);
            Assert.Equal((byte)'A', merged[0]);
            Assert.StartsWith("A20101", text);
            Assert.Contains("\r\nB20001한빛상사  1234567890", text);
            Assert.Contains("\r\nB20001두리물산  1078154321", text);
            Assert.Equal(text, Decrypt(File.ReadAllText(Path.Combine(EosFolder, "C9876543.210")), Key()));
            Assert.Contains(Rows("044_integration_made"), m => ((string)m["str_close"]).Contains("§B20001두리물산"));
        }

        [Fact]
        public void ReceiveMergesTwoRegisteredFilesOfOneSelectedCompany()
        {
            // Both files are registered under the start parameter's company (CCODE 1), the only one selected.
            Send(Args("SEND", 3, "SWER0103", new { str_companyList = new[] {
                new { cno = "1001", ccode = "1", key_closes = "K1", report_data = "", nm_krcom = "한빛상사" },
                new { cno = "1001", ccode = "2", key_closes = "K2", report_data = "", nm_krcom = "두리물산" } } }));
            ServerStandIn.Server.Save("044_integration_files", new JArray());
            ServerStandIn.Server.Save("044_integration_info", JArray.Parse(@"[
                {fg_data:'3',cd_form:'20',fg_oldnew:'1'},
                {fg_data:'1',cd_form:'20',cumlen11:'6',len11:'10',cumlen12:'16',len12:'10',cumlen1:'26',len1:'5',cumlen2:'31',len2:'5',cumlen3:'36',len3:'10',cumlen4:'46',len4:'10',cumlen5:'56',len5:'10',
                 cumlen15:'0',len15:'0',cumlen16:'0',len16:'0',cumlen17:'0',len17:'0',cumlen18:'0',len18:'0',cumlen19:'0',len19:'0',cumlen20:'0',len20:'0'},
                {fg_data:'2',CD_FORM:'20',FG_RPT:'B',NUM_NO:'4',ST:'3',ED:'3',DC_TYPE:'9'},
                {fg_data:'0',cno:'1001',cd_taxoffcom:'101',ty_intro:'2',no_master:'',NM_USERID:'',no_biz:'9876543210',nm_trade:'TAX OFFICE',nm_chargedept:'ACC',nm_charger:'KIM',tel_charger:'021234'}]"));
            string[] args = Args("RECEIVE", 0, "SWER0103", new { ty_gubun = "1", ty_tonghab = "1", ty_date = "3", dt_supply = "20260310", no_rporter_biz = "9876543210", nm_rporter_common_id = "1", EosCodeList = new[] { 1 } });
            using (Dialogs dialogs = new Dialogs { Folder = folder })
            using (FormReceive form = new FormReceive(Arguments.Parse(args)))
            {
                form.Show();
                foreach (string file in new[] { "C1234567.890", "C1078154.321" })
                {
                    dialogs.File = file;
                    form.Controls.OfType<Button>().Single(b => b.Text == "파일 선택").PerformClick();
                }
                form.Controls.OfType<Button>().Single(b => b.Text == "통합 파일 제작").PerformClick();
                Assert.Contains("파일제작이 완료", dialogs.Messages.Last());
            }
            string text = Cp949.GetString(File.ReadAllBytes(Path.Combine(folder, "C9876543.210")));
            Assert.Contains("\r\nB20001한빛상사", text);
            Assert.Contains("\r\nB20001두리물산", text);

            // A registered file of a company that is not selected (code 2) is passed over.
            JArray held = ServerStandIn.Server.Load("044_integration_files");
            held[1]["code"] = "2";
            ServerStandIn.Server.Save("044_integration_files", held);
            using (Dialogs dialogs = new Dialogs { Folder = folder })
            using (FormReceive form = new FormReceive(Arguments.Parse(args)))
            {
                form.Show();
                form.Controls.OfType<Button>().Single(b => b.Text == "통합 파일 제작").PerformClick();
                Assert.Contains("파일제작이 완료", dialogs.Messages.Last());
            }
        }
    }
}
