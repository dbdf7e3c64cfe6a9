using System;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Data;
using Melralia.BravoVex.SmartA.ExpansionPack.IO;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.BravoVex.SmartA.ExpansionPack.Security;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.BravoVex.SmartFax.PushCounter;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Examples
{
    // Part 016 (SmartA add-on, first half): Examples.exe 016 [fax|sdb|tools|excel|whg]
    // fax: the SmartFax client against the stand-in server on 127.0.0.1 (login refused, fax/SMS/MMS sent until the refusal,
    //      usage counters); sdb: direct SDB access (SDBProvider) on the SDB client's stand-in folder; tools: crypto, zip, converters;
// whg: the master-change log (QuamevelModMaster) up to its refused WHG (Oracle) connection, then its query collection on SQLite.
    public static class Example016
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "fax";
            if (job == "sdb") return Sdb();
            if (job == "tools") return Tools();
            if (job == "excel") return Excel();
            if (job == "whg") return Whg();
            return Fax();
        }

        public static WorkspaceContext Workspace(string keyLockId)
        {
            WorkspaceContext wc = new WorkspaceContext { ID = "example", 사용자ID = "admin", 제품코드 = "1", 프로그램명 = "Examples", 키락ID = keyLockId };
            wc.Connection.회사 = "1000";
            wc.Connection.년도 = "2026";
            wc.Connection.기수 = "5";
            wc.Connection.서버IP = "127.0.0.1";
            wc.Connection.서버Port = "5000";
            wc.Connection.DBType = DatabaseTypeEnum.Sqlite;
            wc.Connection.Data["Database"] = Path.Combine(Path.GetTempPath(), "smarta-" + Guid.NewGuid().ToString("N") + ".db");
            ((BusinessInfo)wc.Business).BusinessID = "SAPP0080";
            FuzzyFramework.Workspace = new Workspace(wc);
            FuzzyFramework.GlobalObjects["가상메뉴실행"] = "false";
            return wc;
        }

        public static int FreePort()
        {
            TcpListener l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static int Fax()
        {
            int port = FreePort();
            ServerStandIn.Server server = new ServerStandIn.Server(port, Path.Combine(Path.GetTempPath(), "standin-016-" + port));
            server.Start();
            Workspace("KL-2026-0001");

            OneShotAPI api = new OneShotAPI();
            api.API.Url = server.BaseUrl + "SmartFax/SmartA.asmx";
            api.CallBackAPI.Url = server.BaseUrl + "SmartFax/wsCallbackNo.asmx";
            api.MmsAPI.Url = server.BaseUrl + "SmartFax/ws_PayMms.asmx";

            bool login = api.LogIn();
            Console.WriteLine("login: {0} (company key '{1}')", login, api.CompanyKey);

            string tif = Path.Combine(Path.GetTempPath(), "fax016.tif");
            new System.Drawing.Bitmap(64, 64).Save(tif, System.Drawing.Imaging.ImageFormat.Tiff);
            FDOCFax fax = new FDOCFax();
            fax.FSInfo.FAX_TO = "0212345678";
            fax.FSInfo.FAX_TITLE = "견적서";
            fax.FSInfo.ComName = "멜라리아상사";
            fax.FSInfo.Pages = "1";
            string faxKey;
            int faxResult = api.SendFax(tif, fax, out faxKey);
            Console.WriteLine("fax: result {0} '{1}', key {2}, file {3}", faxResult, api.LastError, faxKey, fax.FSInfo.FAX_FILE_NM);

            FDOCSms sms = new FDOCSms();
            SMSInfo info = new SMSInfo();
            info.MobileNoList.MobileNo = "010-1234-5678";
            info.MobileNoList.Msg = "견적서를 팩스로 보냈습니다.";
            sms.FSInfo.SMSInfos.Add(info);
            sms.FSInfo.CallbackNo = "0212345678";
            int smsResult = api.SendSMS(sms);
            Console.WriteLine("sms: result {0} '{1}'", smsResult, api.LastError);

            Console.WriteLine("fax number: '{0}' ({1})", api.GetMyFaxNumberForAPI(), api.LastError);

            // The usage counters read the context of the SmartA screen on display.
            Melralia.BravoVex.SmartA.ExpansionPack.Forms.SmartAForm screen = new Melralia.BravoVex.SmartA.ExpansionPack.Forms.SmartAForm { Text = "SAPP0080" };
            screen.WorkspaceContext = FuzzyFramework.Workspace.WorkspaceContext;
            screen.Show();
            System.Windows.Forms.Application.DoEvents();
            api.PushFax("SAPP0080", 2);
            api.PushSms("SAPP0080", 3, 0);
            foreach (var pair in P.FaxPages) Console.WriteLine("pushed fax pages {0}: {1}", pair.Key, pair.Value);
            foreach (var pair in P.SmsCounts) Console.WriteLine("pushed sms {0}: {1}", pair.Key, pair.Value);

            Console.WriteLine("stand-in calls: {0}", ServerStandIn.Server.Load("smarta_fax_calls").ToString(Newtonsoft.Json.Formatting.None));
            screen.Close();
            server.Dispose();
            return login ? 1 : 0;
        }

        static int Sdb()
        {
            string root = Path.Combine(Path.GetTempPath(), "sdb-016-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", root);
            Workspace("");
            SDBProvider master = SDBProvider.GetProvider(DatabaseTypeExEnum.마스터);
            Console.WriteLine("master: {0}", master.DbPath);
            // The server's master database file (made by the installation) is made here empty.
            using (Melralia.DBMS.Provider.DzDBConnection conn = new Melralia.DBMS.Provider.DzDBConnection(
                string.Format("uid=DBA;pwd=sample;host=127.0.0.1;ServerPort=5000;dbf={0};CREATE=TRUE;", master.DbPath)))
                conn.Open();
            Console.WriteLine("create: {0}", master.Put("CREATE TABLE FTA_NOTICE (NO INTEGER, TITLE TEXT)"));
            Console.WriteLine("insert: {0}", master.Put("INSERT INTO FTA_NOTICE VALUES ({0}, {1})", new object[] { 1, "신고 기한 안내" }));
            Console.WriteLine("count: {0}", master.Scalar("SELECT COUNT(*) FROM FTA_NOTICE"));
            foreach (DataRow row in master.Get("SELECT NO, TITLE FROM FTA_NOTICE").Tables[0].Rows)
                Console.WriteLine("row: {0} {1}", row["NO"], row["TITLE"]);
            return 0;
        }

        /// <summary>The installation's rule file sits at the code's fixed folder name, made under a temp folder here.</summary>
        /// <summary>Writes the rule file (under the work folder, made the current folder) and the uploaded workbook.</summary>
        public static string WriteRulesAndBook(string work, string[][] rows)
        {
            Directory.CreateDirectory(work);
            Directory.SetCurrentDirectory(work);
            string rules = @"D:\MelraliaBravovex\DUZONiPLUS\엑셀기본서식";
            Directory.CreateDirectory(rules);
            Directory.CreateDirectory(rules.Replace('\\', '/')); // the same folder as MONO_IOMAP maps file opens
            ExcelDocumentInfo doc = new ExcelDocumentInfo { MenuID = "SAPP0080", ExcelID = "SAPP008001", Version = "1" };
            doc.ExcelGrid.StartRowIndex = 2;
            doc.ExcelGrid.ColumnInfos.Add(new FieldInfo { ColumnIndex = "A", DataType = DataType.NumberAndAlphabet, MaxSize = 10, IgnoreChars = "", AllowChars = "" });
            doc.ExcelGrid.ColumnInfos.Add(new FieldInfo { ColumnIndex = "B", DataType = DataType.Number, FixSize = 10, IgnoreChars = "-", AllowChars = "" });
            doc.ExcelGrid.ColumnInfos.Add(new FieldInfo { ColumnIndex = "C", DataType = DataType.Amount, IsNullable = true, IgnoreChars = ",", AllowChars = "" });
            using (StreamWriter writer = new StreamWriter(Path.Combine(rules, "ExcelInfo.xml")))
                new System.Xml.Serialization.XmlSerializer(typeof(ExcelDocumentInfo)).Serialize(writer, doc);

            string book = Path.Combine(work, "trades.xlsx");
            NPOI.XSSF.UserModel.XSSFWorkbook wb = new NPOI.XSSF.UserModel.XSSFWorkbook();
            NPOI.SS.UserModel.ISheet sheet = wb.CreateSheet("거래처");
            for (int r = 0; r < rows.Length; r++)
            {
                NPOI.SS.UserModel.IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++) row.CreateCell(c).SetCellValue(rows[r][c]);
            }
            using (FileStream stream = File.Create(book)) wb.Write(stream);
            return book;
        }

        static int Excel()
        {
            string work = Path.Combine(Path.GetTempPath(), "excel016-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            string book = WriteRulesAndBook(work, new[] { new[] { "코드", "사업자번호", "한도" }, new[] { "T001", "123-45-67890", "1,500,000" }, new[] { "T-002", "123-45-678", "" }, new[] { "T003", "2208100001", "1.5e" } });
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 500 };
            timer.Tick += (s, e) =>
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    SmartADataViewer viewer = form as SmartADataViewer;
                    if (viewer == null) continue;
                    timer.Stop();
                    foreach (System.Windows.Forms.DataGridViewRow row in viewer.Grid.Rows)
                        foreach (System.Windows.Forms.DataGridViewCell cell in row.Cells)
                            if (cell.Style.BackColor == System.Drawing.Color.LightCoral) Console.WriteLine("bad cell: row {0} column {1} '{2}'", row.Index + 1, (char)('A' + cell.ColumnIndex), cell.Value);
                    viewer.Close();
                    return;
                }
            };
            timer.Start();
            bool valid = new UploadMgr().IsValidate("SAPP008001", book);
            Console.WriteLine("workbook valid: {0}", valid);
            return 0;
        }

        /// <summary>A company folder (DatabaseRoot) with its SQLite company DB and the WHG link DB FUZZYWHG.db.</summary>
        public static WorkspaceContext WhgWorkspace()
        {
            WorkspaceContext wc = Workspace("KL-2026-0001");
            string root = Path.Combine(Path.GetTempPath(), "whg016-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(root);
            wc.Connection.Data["DatabaseRoot"] = root;
            wc.Connection.Data["Database"] = Path.Combine(root, "1000.db");
            wc.Connection.서버Port = "1";
            DzDirectDatabaseCommand whg = new DzDirectDatabaseCommand(wc, "FUZZYWHG");
            whg.ExecuteNonQueryCommand("CREATE TABLE WHG_CONNECT (SQ_CONNECT INTEGER, CD_WHGNO INTEGER, CD_SACOM TEXT, MN_SYNCGISU INTEGER, MN_SYNCYEAR INTEGER, YN_SYNC INTEGER, YN_DISABLED INTEGER)", null, null);
            whg.ExecuteNonQueryCommand("INSERT INTO WHG_CONNECT VALUES (7, 3001, '1000', 5, 2026, 1, 0)", null, null);
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTA_SAAA0003 (FORM TEXT, PAGE INTEGER, GRP INTEGER, STR_1 TEXT, STR_2 TEXT, STR_3 TEXT, MN_1 INTEGER, MN_2 INTEGER, ID_INSERT TEXT, DT_INSERT DATETIME, ID_MODIFY TEXT, DT_MODIFY DATETIME)");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "CREATE TABLE FTB_TRADE (CD_TRADE TEXT, NM_TRADE TEXT, NM_LINECOLOR TEXT)");
            return wc;
        }

        static int Whg()
        {
            WorkspaceContext wc = WhgWorkspace();
            Console.WriteLine("WHG link DB present: {0}", Melralia.BravoVex.SmartA.ExpansionPack.Quamevel.QuamevelDTO.IsExistsQuamevelDB(wc));
            QuamevelModMaster mod = new QuamevelModMaster(wc);
            mod.WHG_MODMASTER_MODIFY(마스터코드구분.거래처, "T001", 변경유형.UPDATE);
            Console.WriteLine("SQ_CONNECT {0}, CD_WHGNO {1} (the WHG connection is Oracle)", mod.SQ_CONNECT, mod.CD_WHGNO);
            try
            {
                IWorkspaceContext ora = wc.Clone();
                ora.Connection.DBType = DatabaseTypeEnum.Oracle;
                new DzDirectDatabaseCommand(ora, "FUZZYWHG").ExecuteSelectCommand(QuamevelModMaster.QUERY_WHG_CONNECT_SELECT(), new object[] { "1000", "5", "2026" });
            }
            catch (Exception e) { Console.WriteLine("WHG_CONNECT on Oracle: {0}: {1}", e.GetType().Name, e.Message); }

            // The same query collection on the SQLite company DB: link flag, WHG number and the FTB_TRADE triggers.
            DzQueryCollection queries = new DzQueryCollection();
            string[] connKeys = { "SDB_CONN_NAME", "GETDATE", "GETUSERIP" };
            object[] values = { "1", 7, 3001 };
            queries.Add(QuamevelModMaster.NONQRY_FUZZY2_WHG_SYNC_FTA_SAAA0003(), values, DzQueryCollection.DzCommandType.NonQuery, connKeys);
            queries.Add(QuamevelModMaster.NONQRY_FUZZY2_WHG_FTB_TRADE_CREATE_INDEX(), values, DzQueryCollection.DzCommandType.NonQuery, connKeys);
            DatabaseHelper.ExecuteQueryCollection(wc.Connection, queries);
            foreach (DataRow row in DatabaseHelper.ExecuteSelectCommand(wc.Connection, "SELECT name FROM sqlite_master WHERE type = 'trigger'").ResultDataSet.Tables[0].Rows)
                Console.WriteLine("trigger: {0}", row[0]);
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "INSERT INTO FTB_TRADE VALUES ('T001', '멜라리아상사', NULL)");
            DatabaseHelper.ExecuteNonQueryCommand(wc.Connection, "UPDATE FTB_TRADE SET NM_TRADE = '멜라리아' WHERE CD_TRADE = 'T001'");
            foreach (DataRow row in DatabaseHelper.ExecuteSelectCommand(wc.Connection, "SELECT FORM, STR_1, STR_2, STR_3, MN_1, MN_2, ID_INSERT FROM FTA_SAAA0003").ResultDataSet.Tables[0].Rows)
                Console.WriteLine("FTA_SAAA0003: {0}", string.Join(" | ", row.ItemArray));
            return 0;
        }

        static int Tools()
        {
            string simple = EncrypteManager.SimpleEncrypteString("멜라리아");
            Console.WriteLine("simple: {0} -> {1}", simple, EncrypteManager.SimpleDecrypteString(simple));
            string aes = EncrypteManager.SmartFaxAESEncrypt("0123456789ABCDEF", "<FSDOC/>");
            Console.WriteLine("aes: {0} -> {1}", aes, EncrypteManager.SmartFaxAESDecrypt("0123456789ABCDEF", aes));
            byte[] text = Encoding.UTF8.GetBytes(new string('가', 500));
            byte[] zip = BinaryZipper.Compress(text);
            Console.WriteLine("zip: {0} -> {1} -> {2} bytes", text.Length, zip.Length, BinaryZipper.Decompress(zip).Length);
            Console.WriteLine("convert: {0} {1}", SDBTypeConverter.ToInt((short)42), SDBTypeConverter.ToReal(1.5f));
            Console.WriteLine("workers' compensation fax number 05022233201: {0}, 0212345678: {1}", new Melralia.BravoVex.SmartA.ExpansionPack.Interfaces.KcomwelXml().IsKcomwelFaxNumber("05022233201"), new Melralia.BravoVex.SmartA.ExpansionPack.Interfaces.KcomwelXml().IsKcomwelFaxNumber("0212345678"));
            Console.WriteLine("valid date 20260230: {0}, 20260228: {1}", Validator.IsValidDateString("20260230"), Validator.IsValidDateString("20260228"));
            return 0;
        }
    }
}
