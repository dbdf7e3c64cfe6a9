using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melralia.BravoVex.NewsTicker;
using Melralia.DBMS.Provider;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Examples
{
    // 015: the news ticker. Examples.exe 015 [folder] [screenshot.png] ["source|title" ...]
    // Writes the ticker's news file (newstickerdata.xml) from the given rows and an urgent notice into
    // the workspace's common database (the DzDB stand-in over SQLite), puts a NewsTickerControl on a
    // window with that workspace, loads the rows (the unread notice first) and lets them scroll; then
    // clicks the notice row, which opens the article pop-up and marks the notice read, and loads again.
    public static class Example015
    {
        public static int Run(string[] args)
        {
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "ticker015");
            string shot = args.Length > 1 ? args[1] : null;
            string[] rows = args.Length > 2 ? args.Skip(2).ToArray()
                : new[] { "조세일보|부가세 신고 기한 안내", "비즈니스워치|연말정산 간소화 서비스 개시", "조세일보|전자세금계산서 발급 의무 확대" };
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            File.Delete(Path.Combine(Application.StartupPath, "NotifyTicker.upw"));

            string xml = Path.Combine(folder, "newstickerdata.xml");
            WriteNews(xml, rows);
            var workspace = new Workspace(NoticeDatabase(folder));

            var form = new Form { Text = "015 news ticker", ClientSize = new Size(420, 80) };
            var ticker = new NewsTickerControl { Location = new Point(10, 10), Size = new Size(400, 20), BackColor = Color.White };
            form.Controls.Add(ticker);
            ticker.NewsWorkSpaceContext = workspace;
            ticker.ProductType = ProductType.Splus;

            var script = new Script(form);
            DataTable data = null;
            Control inner = null;
            script.Do(() =>
            {
                var notices = ticker.emLoader();
                Console.WriteLine("notices in the workspace database: {0}", notices == null ? "none" : notices.ResultDataSet.Tables[0].Rows.Count.ToString());
                data = ticker.GetXmlData(xml);
                foreach (DataRow r in data.Rows) Console.WriteLine("row: [{0}] {1} {2}", r[1], r[2], r[6]);
                ticker.SetDataSource(data, 600, 5);
                inner = ticker.Controls.Cast<Control>().First(c => c.Height > ticker.Height);
                Console.WriteLine("inner panel: {0} rows of {1} px, height {2}", inner.Controls.Count, ticker.Height, inner.Height);
            });
            for (int i = 0; i < 40; i++) script.Do(() => { });       // about 1.2 s of ticking
            script.Do(() => Console.WriteLine("scrolled to {0} px", inner.Top));
            if (shot != null) script.Do(() => Screenshot.Save(form, shot));
            script.Do(() =>
            {
                Control first = inner.Controls[0];
                Console.WriteLine("clicking: {0}", first.Text.Trim());
                Melralia.Framework.Win32.User32.PostMessage(first.Handle, 0x0201, 1, 5 | (5 << 16));  // WM_LBUTTONDOWN
                Melralia.Framework.Win32.User32.PostMessage(first.Handle, 0x0202, 0, 5 | (5 << 16));  // WM_LBUTTONUP
            });
            for (int i = 0; i < 10; i++) script.Do(() => { });
            script.Do(() => { foreach (Form f in Application.OpenForms) Console.WriteLine("open window: {0} {1} at {2}", f.GetType().Name, f.Visible, f.Bounds); });
            if (shot != null) script.Do(() => Screenshot.Save(form, Path.ChangeExtension(shot, ".popup.png")));
            script.Do(() =>
            {
                Console.WriteLine("read file: {0}", File.ReadAllText(Path.Combine(Application.StartupPath, "NotifyTicker.upw")).Trim());
                DataTable again = ticker.GetXmlData(xml);
                Console.WriteLine("rows after reading the notice: {0} (first: [{1}] {2})", again.Rows.Count, again.Rows[0][1], again.Rows[0][2]);
            });
            return script.Run();
        }

        // The ticker's news file: the SPlusNewsTickerData table, columns in the order GetXmlData adds rows.
        public static void WriteNews(string path, string[] rows)
        {
            var table = new DataTable("SPlusNewsTickerData");
            foreach (string c in new[] { "NM_TYPE", "NM_SOURCE", "NM_TITLE", "DT_NEWS", "NO_SEQ", "NM_URL", "KEY_NT" })
                table.Columns.Add(c);
            int seq = 1;
            foreach (string row in rows)
            {
                string[] p = row.Split('|');
                table.Rows.Add("뉴스", p[0], p[p.Length - 1], DateTime.Today.ToString("yyyyMMdd"), (seq++).ToString(), "", "");
            }
            var ds = new DataSet("NewsTicker");
            ds.Tables.Add(table);
            ds.WriteXml(path);
        }

        // The workspace's common database with one urgent notice, in the DzDB stand-in's folder.
        public static string NoticeDatabase(string folder)
        {
            string root = Path.Combine(folder, "server");
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", root);
            string db = Path.Combine(root, "NOTICE");
            File.Delete(db + ".DDF");
            using (var conn = new DzDBConnection(string.Format("uid=DBA;host=127.0.0.1;ServerPort=5000;dbf={0}.DDF;eng=Examples;CONNECTION NAME=ex;CREATE=TRUE;", db)))
            {
                conn.Open();
                foreach (string sql in new[] {
                    "CREATE TABLE TB_NEWSTICKER_NOTICE (KEY_NT TEXT, NM_MSGTP TEXT, NM_TITLE TEXT, NM_URL TEXT, YN_USE TEXT)",
                    "INSERT INTO TB_NEWSTICKER_NOTICE VALUES ('N001', '긴급', '서버 점검 안내 (오늘 22시)', 'http://127.0.0.1:1/notice/N001', 'Y')",
                    "INSERT INTO TB_NEWSTICKER_NOTICE VALUES ('N002', '공지', '지난 공지', '', 'N')" })
                    using (var cmd = new DzDBCommand(sql, conn)) cmd.ExecuteNonQuery();
            }
            return db;
        }

        // The host's workspace: its connection points at this machine.
        public class Workspace : IWorkspaceContext, IWorkspaceConnection
        {
            readonly Dictionary<string, string> data = new Dictionary<string, string>();
            public Workspace(string databaseFile) { data["DATABASEFILE"] = databaseFile; 서버IP = "127.0.0.1"; 서버Port = "5000"; }
            public string ID { get { return "example"; } }
            public IBusinessInfo Business { get { return null; } }
            public IWorkspaceConnection Connection { get { return this; } }
            public IBusinessItemContainer Container { get { return null; } }
            public string 제품코드 { get { return "SPLUS"; } }
            public string 키락ID { get { return "example"; } }
            public string 사용자ID { get { return "example"; } }
            public string 프로그램명 { get { return "Examples"; } }
            public IWorkspaceContext Clone() { return this; }
            public DatabaseTypeEnum DBType { get; set; }
            public string 서버IP { get; set; }
            public string 서버Port { get; set; }
            public string 회사 { get; set; }
            public string 년도 { get; set; }
            public string 기수 { get; set; }
            public IDictionary<string, string> Data { get { return data; } }
        }
    }
}
