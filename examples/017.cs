using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack;
using Melralia.BravoVex.SmartA.ExpansionPack.Forms;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.Interface.Business;
using Melralia.Interface.Data;

namespace Examples
{
    // Part 017 (SmartA add-on, second half): Examples.exe 017 [seconds|fax]
    // Opens a SmartA screen on a workspace (SQLite company database under the temp folder). The screen loads its business
    // layer FORM.SAPP0080.Logics.BusinessProcessLayer (below, the business DLL's part) and writes and reads rows through
    // DataProvider for the company database (회사) and the VAT-closing file (부가세마감, straight to the SDB stand-in);
    // then the key-lock exception check, which reads the licence certificate.
    // fax: a fax sent for preview and its result asked for, signed in to the cloud stand-in on 127.0.0.1 (its fax calls refuse).
    public static class Example017
    {
        public static int Run(string[] args)
        {
            if (args.Length > 0 && args[0] == "fax") return Fax();
            int seconds = args.Length > 0 ? int.Parse(args[0]) : 1;
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", Path.Combine(Path.GetTempPath(), "sdb-017-" + Guid.NewGuid().ToString("N").Substring(0, 8)));
            Example016.Workspace("KL-2026-0001");

            Screen017 screen = new Screen017();
            screen.WorkspaceContext = Melralia.Fuzzy.Framework.FuzzyFramework.Workspace.WorkspaceContext;
            screen.Show();
            screen.Activate();
            Application.DoEvents();
            int rows = screen.SaveAndList();
            Console.WriteLine("key-lock exception (ledger columns): {0}, (voucher upload): {1}", screen.KeyLock, screen.KeyLockEU);
            ReportLoader017 report = new ReportLoader017 { WorkspaceContext = screen.WorkspaceContext };
            Console.WriteLine("report load: {0}, {1} rows in {2}", report.Load(1), report.ReportDataInfo.DataTables["TRADE"].Rows.Count, report.ReportDataInfo.Name);
            try { Console.WriteLine("report definitions: {0}", report.DRF_PATH); }
            catch (NotSupportedException e) { Console.WriteLine("report definitions: {0}", e.Message.Split('\n')[0]); }
            Melralia.Common.BpControls.RarProgressBar bar = new Melralia.Common.BpControls.RarProgressBar { Dock = DockStyle.Bottom, Value = 40, MasterValue = 70 };
            screen.Controls.Add(bar);
            Console.WriteLine("dual progress: value {0}, master {1}, edge on the master layer: {2}", bar.Value, bar.MasterValue, ((Melralia.Common.BpControls.RarProgressPainter)bar.MasterPainter).ShowEdge);
            Timer timer = new Timer { Interval = seconds * 1000 };
            timer.Tick += (s, e) =>
            {
                timer.Stop();
                screen.Close();
            };
            timer.Start();
            screen.FormClosed += (s, e) => Application.ExitThread();
            Application.Run();
            return rows > 0 ? 0 : 1;
        }

        /// <summary>The fax job as the send dialog calls it: the XML request is written, encrypted and posted.</summary>
        static int Fax()
        {
            using (Example007.Connect(new string[0])) // the cloud stand-in, signed in
            {
                Example016.Workspace("KL-2026-0001");
                OneShotAPI api = new OneShotAPI { _CNO = Example007.Cno };
                api.InitializeSessionInfo(Example007.ClientId, Example007.AccessToken, Example007.HashKey);

                string tif = Path.Combine(Path.GetTempPath(), "fax017.tif");
                new System.Drawing.Bitmap(64, 64).Save(tif, System.Drawing.Imaging.ImageFormat.Tiff);
                FDOCPrintPreview fax = PreviewFax();
                Console.WriteLine("send for preview: {0}", api.SendFaxForPreview(Example007.Cno, tif, fax));
                Console.WriteLine("  {0}", LastTrace("SendFaxForPreview"));

                FSDOCFaxResult query = new FSDOCFaxResult();
                query.FSInfo.FaxInfo.Add(new FaxInfoResult(new FaxRequestList(DateTime.Now.ToString("yyyyMM"), fax.FSInfo.SmartFaxKey)));
                string xml;
                Console.WriteLine("fax result: {0} '{1}'", api.GetFaxResult(query, out xml), xml);
                Console.WriteLine("  {0}", LastTrace("GetFaxResult"));
            }
            return 0;
        }

        /// <summary>A fax to one receiver with the fields the send dialog fills.</summary>
        public static FDOCPrintPreview PreviewFax()
        {
            FDOCPrintPreview fax = new FDOCPrintPreview();
            FSInfoPrintPreview i = fax.FSInfo;
            i.FAX_TYPE = "1"; i.FAX_FROM = "0212345678"; i.FAX_TO = "0317654321"; i.FAX_TITLE = "견적서"; i.FAX_FILE_NM = "견적서.tif";
            i.ComName = "멜라리아상사"; i.ComNo = "1234567890"; i.DocuName = "견적서"; i.RcptName = "김수신"; i.Pages = "1";
            i.FaxCoverUse = "N"; i.FaxCoverMemo = ""; i.CallbackNo = ""; i.MobileNo = ""; i.SendMsg = ""; i.SendInfo = ""; i.SendName = "홍발신"; i.MenuID = "SAPP0080";
            return fax;
        }

        /// <summary>The last line the fax client wrote to its trace log from the named call.</summary>
        public static string LastTrace(string method)
        {
            string log = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log", "SmartFax_Log", DateTime.Now.ToString("yyyy-MM-dd") + ".txt");
            return File.ReadAllLines(log).Last(l => l.Contains("[" + method + "]"));
        }
    }

    /// <summary>The business screen SAPP0080: its logic comes from its business layer.</summary>
    public class Screen017 : SmartAForm
    {
        public Screen017()
        {
            Text = "SAPP0080 거래처 등록";
        }

        public bool KeyLock { get { return IsExceptionalKeyLock; } }

        public bool KeyLockEU { get { return IsExceptionalKeyLockEU; } }

        public int SaveAndList()
        {
            FORM.SAPP0080.Logics.BusinessProcessLayer layer = (FORM.SAPP0080.Logics.BusinessProcessLayer)BusinessProcessLayer;
            layer.Prepare();
            Console.WriteLine("insert: {0} row(s)", ((DataResultEx)layer.Save("00001", "멜라리아상사")).RowsAffected);
            layer.Save("00002", "O'Neil Trading");
            IDataResult result = layer.List();
            Console.WriteLine("valid result: {0}", Validator.IsSafeDataResult(result, ValidateType.DataRow));
            foreach (DataRow row in result.ResultDataSet.Tables[0].Rows)
                Console.WriteLine("trade: {0} {1}", row["CD_TRADE"], row["NM_TRADE"]);
            Console.WriteLine("vat close rows: {0}", layer.VatClose());
            return result.ResultDataSet.Tables[0].Rows.Count;
        }
    }
}

namespace Examples
{
    /// <summary>A report's data loader (the business DLL's part): the trade list for report index 1.</summary>
    public class ReportLoader017 : ReportDataInfoLoaderBase
    {
        public override bool Load(int index)
        {
            ReportDataInfo = new ReportDataInfo(index) { Name = "거래처목록", Parameters = new System.Collections.Generic.Dictionary<string, string>(), DataTables = new System.Collections.Generic.Dictionary<string, DataTable>() };
            ReportDataInfo.DataTables["TRADE"] = ExecuteSelectCommand(WorkspaceContext, Melralia.Interface.Business.DB.DatabaseTypeEnum.Business, "SELECT CD_TRADE, NM_TRADE FROM FTA_TRADE").Tables[0];
            return true;
        }
    }
}

namespace FORM.SAPP0080.Logics
{
    /// <summary>The business DLL's logic layer of screen SAPP0080.</summary>
    public class BusinessProcessLayer : BusinessProcessLayerBase
    {
        public void Prepare()
        {
            ExecuteNonQueryCommand(WorkspaceContext, DatabaseTypeExEnum.회사, "CREATE TABLE IF NOT EXISTS FTA_TRADE (CD_TRADE VARCHAR(10), NM_TRADE VARCHAR(40))", null);
        }

        public IDataResult Save(string code, string name)
        {
            return ExecuteNonQueryCommand(WorkspaceContext, DatabaseTypeExEnum.회사, "INSERT INTO FTA_TRADE VALUES ({0}, {1})", new object[] { code, name });
        }

        public IDataResult List()
        {
            return ExecuteSelectCommand(WorkspaceContext, DatabaseTypeExEnum.회사, "SELECT CD_TRADE, NM_TRADE FROM FTA_TRADE ORDER BY CD_TRADE", null);
        }

        /// <summary>The VAT-closing file is reached straight through the SDB client (fuzzyv.ddf).</summary>
        public int VatClose()
        {
            using (Melralia.DBMS.Provider.DzDBConnection conn = new Melralia.DBMS.Provider.DzDBConnection(string.Format(
                "uid=DBA;pwd=sample;host=127.0.0.1;ServerPort=5000;dbf={0};CREATE=TRUE;",
                Path.Combine(Melralia.DBMS.Provider.DzDBServerInfo.GetServerDbRootDir("127.0.0.1", 5000), "fuzzyv.ddf"))))
                conn.Open();
            ExecuteNonQueryCommand(WorkspaceContext, DatabaseTypeExEnum.부가세마감, "CREATE TABLE VAT_CLOSE (YM TEXT, YN TEXT)", null);
            ExecuteNonQueryCommand(WorkspaceContext, DatabaseTypeExEnum.부가세마감, "INSERT INTO VAT_CLOSE VALUES ({0}, {1})", new object[] { "202606", "Y" });
            return ExecuteSelectCommand(WorkspaceContext, DatabaseTypeExEnum.부가세마감, "SELECT YM, YN FROM VAT_CLOSE", null).ResultDataSet.Tables[0].Rows.Count;
        }
    }
}
