using System;
using System.IO;
using System.Linq;
using System.Text;
using Examples;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Data;
using Melralia.BravoVex.SmartA.ExpansionPack.IO;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.BravoVex.SmartA.ExpansionPack.Security;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class SmartA016Tests
    {
        static OneShotAPI Api(ServerStandIn.Server server)
        {
            OneShotAPI api = new OneShotAPI();
            api.API.Url = server.BaseUrl + "SmartFax/SmartA.asmx";
            api.CallBackAPI.Url = server.BaseUrl + "SmartFax/wsCallbackNo.asmx";
            api.MmsAPI.Url = server.BaseUrl + "SmartFax/ws_PayMms.asmx";
            return api;
        }

        [Fact]
        public void FaxIsSentUntilTheServiceRefusesTheKeys()
        {
            int port = Example016.FreePort();
            using (ServerStandIn.Server server = new ServerStandIn.Server(port, Path.Combine(Path.GetTempPath(), "standin-t016-" + port)))
            {
                server.Start();
                Example016.Workspace("KL-TEST");
                OneShotAPI api = Api(server);
                string tif = Path.Combine(Path.GetTempPath(), "t016.tif");
                File.WriteAllBytes(tif, new byte[] { 0x49, 0x49, 0x2A, 0 });
                FDOCFax fax = new FDOCFax();
                fax.FSInfo.FAX_TO = "0212345678";

                Assert.False(api.LogIn());
                string key;
                Assert.Equal(2, api.SendFax(tif, fax, out key));
                Assert.Equal("회사키 오류 입니다.", api.LastError);
                Assert.Equal("t016.tif", fax.FSInfo.FAX_FILE_NM);
                Assert.Equal(new[] { "ws_CloudFaxLoginSmartAKeyLock", "ws_FaxSend" },
                    ServerStandIn.Server.Load("smarta_fax_calls").Select(c => (string)c["op"]).ToArray());
            }
        }

        [Fact]
        public void LoginWithoutKeyLockIdNeverReachesTheService()
        {
            int port = Example016.FreePort();
            using (ServerStandIn.Server server = new ServerStandIn.Server(port, Path.Combine(Path.GetTempPath(), "standin-t016b-" + port)))
            {
                server.Start();
                Example016.Workspace("");
                OneShotAPI api = Api(server);
                Assert.Throws<NotSupportedException>(() => api.UniqueKey);
                Assert.False(api.LogIn());
                Assert.Empty(ServerStandIn.Server.Load("smarta_fax_calls"));
            }
        }

        [Fact]
        public void SdbProviderWritesAndReadsTheMasterDatabase()
        {
            string root = Path.Combine(Path.GetTempPath(), "sdb-t016-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", root);
            Example016.Workspace("");
            SDBProvider master = SDBProvider.GetProvider(DatabaseTypeExEnum.마스터);
            using (var conn = new Melralia.DBMS.Provider.DzDBConnection(string.Format("uid=DBA;pwd=t;host=127.0.0.1;ServerPort=5000;dbf={0};CREATE=TRUE;", master.DbPath)))
                conn.Open();

            master.Put("CREATE TABLE T (NO INTEGER, NAME TEXT)");
            Assert.Equal(1, master.Put("INSERT INTO T VALUES ({0}, {1})", new object[] { 7, "O'Neil" }));
            Assert.Equal("O'Neil", master.Get("SELECT NAME FROM T WHERE NO = {0}", new object[] { 7 }).Tables[0].Rows[0]["NAME"]);
        }

        [Fact]
        public void UploadedWorkbookPassesTheScreensExcelRules()
        {
            string cwd = Directory.GetCurrentDirectory();
            try
            {
                string book = Example016.WriteRulesAndBook(Path.Combine(Path.GetTempPath(), "t016x-" + Guid.NewGuid().ToString("N")),
                    new[] { new[] { "코드", "번호", "한도" }, new[] { "T001", "123-45-67890", "1,500" }, new[] { "T002", "1234567890", "" } });
                Assert.True(new UploadMgr().IsValidate("SAPP008001", book));
                using (var read = new C1.C1Excel.C1XLBook())
                {
                    read.Load(book);
                    Assert.Equal("123-45-67890", read.Sheets[0][1, 1].Value);
                    Assert.Null(read.Sheets[0][9, 9].Value);
                }
            }
            finally { Directory.SetCurrentDirectory(cwd); }
        }

        [Fact]
        public void MasterChangeLogStopsAtRefusedWhgAndItsQueriesArmTheTradeTriggers()
        {
            var wc = Example016.WhgWorkspace();
            Assert.Equal(0, new QuamevelModMaster(wc).SQ_CONNECT); // the WHG_CONNECT select goes to Oracle: refused
            var queries = new Melralia.Fuzzy.Data.OleDb.DzQueryCollection();
            string[] connKeys = { "SDB_CONN_NAME", "GETDATE", "GETUSERIP" };
            queries.Add(QuamevelModMaster.NONQRY_FUZZY2_WHG_SYNC_FTA_SAAA0003(), new object[] { "1", 7, 3001 }, Melralia.Fuzzy.Data.OleDb.DzQueryCollection.DzCommandType.NonQuery, connKeys);
            queries.Add(QuamevelModMaster.NONQRY_FUZZY2_WHG_FTB_TRADE_CREATE_INDEX(), new object[] { "1", 7, 3001 }, Melralia.Fuzzy.Data.OleDb.DzQueryCollection.DzCommandType.NonQuery, connKeys);
            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wc.Connection, queries);
            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTB_TRADE VALUES ('T001', 'A', NULL)");
            var rows = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteSelectCommand(wc.Connection, "SELECT FORM, STR_1, STR_2, ID_INSERT FROM FTA_SAAA0003 ORDER BY FORM").ResultDataSet.Tables[0].Rows;
            Assert.Equal(2, rows.Count);
            Assert.Equal("WHG_SYNC", rows[0]["FORM"]);
            Assert.NotNull(rows[0]["ID_INSERT"] as string);
            Assert.Equal(new object[] { "WHG_SYNCDATA", "T001", "1" }, new[] { rows[1]["FORM"], rows[1]["STR_1"], rows[1]["STR_2"] });
        }

        [Fact]
        public void HelpersRoundTripAndValidate()
        {
            string aes = EncrypteManager.SmartFaxAESEncrypt("0123456789ABCDEF", "<FSDOC/>");
            Assert.Equal("<FSDOC/>", EncrypteManager.SmartFaxAESDecrypt("0123456789ABCDEF", aes));
            byte[] text = Encoding.UTF8.GetBytes(new string('가', 300));
            Assert.Equal(text, BinaryZipper.Decompress(BinaryZipper.Compress(text)));
            ARIAEngine aria = new ARIAEngine(128); // RFC 5794 test vector
            aria.SetKey(new byte[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15 });
            aria.SetupRoundKeys();
            byte[] plain = { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0xaa, 0xbb, 0xcc, 0xdd, 0xee, 0xff };
            Assert.Equal("d718fbd6ab644c739da95f3be6451778", BitConverter.ToString(aria.Encrypt(plain, 0)).Replace("-", "").ToLower());
            Assert.False(Validator.IsValidDateString("20260230"));
            Assert.True(Validator.IsValidDateString("20260228"));
        }
    }
}
