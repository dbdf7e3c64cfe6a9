using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Melralia.CBD.Database.Expansion;
using Melralia.DBMS.Provider;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Examples
{
    // Part 021, connections to the SDB server: Examples.exe 021 [serverFolder [company [year [period]]]]
    // Plays the host: hands in a workspace context that points at the client stand-in's server (127.0.0.1) and
    // makes the company's accounting database there first.
    public static class Example021
    {
        public class Connection : IWorkspaceConnection
        {
            public DatabaseTypeEnum DBType { get; set; }
            public string 서버IP { get; set; }
            public string 서버Port { get; set; }
            public string 회사 { get; set; }
            public string 년도 { get; set; }
            public string 기수 { get; set; }
            public IDictionary<string, string> Data { get; } = new Dictionary<string, string>();
        }

        public class Context : IWorkspaceContext
        {
            public string ID { get; set; }
            public IBusinessInfo Business { get; set; }
            public IWorkspaceConnection Connection { get; set; }
            public string 제품코드 { get; set; }
            public string 키락ID { get; set; }
            public string 사용자ID { get; set; }
            public string 프로그램명 { get; set; }
            public IBusinessItemContainer Container { get; set; }
            public IWorkspaceContext Clone() { return (IWorkspaceContext)MemberwiseClone(); }
        }

        public static Context NewContext(string company, string year, string period, DatabaseTypeEnum type)
        {
            return new Context
            {
                ID = "sample", 키락ID = "KEY00001", 사용자ID = "sample",
                Connection = new Connection { 서버IP = "127.0.0.1", 서버Port = "5000", 회사 = company, 년도 = year, 기수 = period, DBType = type },
            };
        }

        public static int Run(string[] args)
        {
            string root = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "sdb-021-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", root);
            Context context = NewContext(args.Length > 1 ? args[1] : "1000", args.Length > 2 ? args[2] : "2024", args.Length > 3 ? args[3] : "12", DatabaseTypeEnum.Accounting);

            string file = SDBConnection.GetDatabaseFilePath(context);
            Console.WriteLine("accounting database: {0}", file);
            using (DzDBConnection conn = new DzDBConnection(Example060.ConnectionString(file, "CREATE=TRUE;")))
            {
                conn.Open();
                foreach (string sql in new[] {
                    "CREATE TABLE ITEM (CODE INTEGER PRIMARY KEY, NAME TEXT NOT NULL, PIC TEXT, STAMP TEXT)",
                    "CREATE INDEX ITEM_NAME ON ITEM (NAME)",
                    "CREATE TRIGGER ITEM_STAMP AFTER INSERT ON ITEM BEGIN UPDATE ITEM SET STAMP = 'new' WHERE CODE = NEW.CODE; END" })
                    using (DzDBCommand cmd = new DzDBCommand(sql, conn))
                        cmd.ExecuteNonQuery();
                conn.Close();
                DzDBConnection.RealClose(conn);
            }
            foreach (DatabaseTypeEnum type in new[] { DatabaseTypeEnum.Common, DatabaseTypeEnum.Personnel, DatabaseTypeEnum.Infra })
                Console.WriteLine("{0} database: {1}", type, SDBConnection.GetDatabaseFilePath(NewContext("1000", "2024", "12", type)));

            using (SDBConnection db = new SDBConnection(context, true))
            {
                Console.WriteLine("insert with values: {0}", db.ExecuteNonQuery("INSERT INTO ITEM (CODE, NAME, PIC) VALUES ({0}, {1}, {2})", new object[] { 1, "O'Neil", new byte[] { 1, 2, 3 } }));
                db.ExecuteNonQuery("INSERT INTO ITEM (CODE, NAME, PIC) VALUES ({0}, {1}, {2})", new object[] { 2, "Kim", null });
                using (IDataReader reader = db.ExecuteReader("SELECT CODE, NAME, STAMP FROM ITEM WHERE CODE >= {0} ORDER BY CODE", new object[] { 1 }))
                    while (reader.Read())
                        Console.WriteLine("reader: {0} {1} {2}", reader.GetValue(0), reader.GetValue(1), reader.GetValue(2));
                DataTable users = DzDBServerInfo.ServerConnInfo("127.0.0.1", 5000, file);
                Console.WriteLine("connected as: {0}", users.Rows[0]["CONNECTIONNAME"]);
                Console.WriteLine("scalar: {0}", db.ExecuteScalar("SELECT NAME FROM ITEM WHERE NAME = {0}", new object[] { "O'Neil" }));
                DataTable table = new DataTable();
                db.Fill("SELECT CODE, PIC FROM ITEM WHERE PIC IS NOT NULL", table, new Dictionary<string, Type> { { "PIC", typeof(byte[]) } });
                Console.WriteLine("fill: {0} row, bytes {1}", table.Rows.Count, BitConverter.ToString((byte[])table.Rows[0]["PIC"]));

                db.BeginTransaction();
                db.ExecuteNonQuery("DELETE FROM ITEM");
                db.Rollback();
                Console.WriteLine("rolled back: {0} rows", db.ExecuteScalar("SELECT count(*) FROM ITEM"));
                db.BeginTransaction();
                db.ExecuteNonQuery("DELETE FROM ITEM WHERE CODE = {0}", new object[] { 2 });
                db.Commit();
                Console.WriteLine("committed: {0} rows", db.ExecuteScalar("SELECT count(*) FROM ITEM"));
                try
                {
                    db.ExecuteNonQuery("INSERT INTO ITEM (CODE) VALUES ({0})", new object[] { 3 });
                }
                catch (DzDBException e)
                {
                    Console.WriteLine("bad insert: {0}", e.Message);
                }
            }

            string scratch;
            using (SDBConnection db = new SDBConnection(context, out scratch))
            {
                db.ExecuteNonQuery("CREATE TEMP TABLE T (N INTEGER)");
                db.ExecuteNonQuery("INSERT INTO T VALUES (1), (2)");
                Console.WriteLine("scratch database: {0}, exists {1}, temp rows {2}", scratch, File.Exists(scratch.Replace('\\', '/')), db.ExecuteScalar("SELECT count(*) FROM T"));
            }
            Console.WriteLine("scratch removed: {0}", !File.Exists(scratch.Replace('\\', '/')));

            using (SDBConnection db = new SDBConnection(context, new[] { "ITEM" }, out scratch))
            {
                DataTable layout = new DataTable();
                db.Fill("SELECT type, name FROM sqlite_master ORDER BY name", layout);
                foreach (DataRow row in layout.Rows)
                    Console.WriteLine("scratch with the layout of ITEM: {0} {1}", row[0], row[1]);
                db.ExecuteNonQuery("INSERT INTO ITEM (CODE, NAME) VALUES (7, 'x')");
                Console.WriteLine("trigger copied: {0}", db.ExecuteScalar("SELECT STAMP FROM ITEM"));
            }

            using (SDBConnection db = new SDBConnection("127.0.0.1", "5000", file, false))
                Console.WriteLine("by file: {0} rows", db.ExecuteScalar("SELECT count(*) FROM ITEM"));
            try
            {
                new SDBConnection("127.0.0.1", "5000", file + ".missing", false);
            }
            catch (FileNotFoundException e)
            {
                Console.WriteLine("missing file: {0}", e.Message);
            }

            context.Connection.서버Port = "0";
            try
            {
                SDBConnection.GetDatabaseFilePath(context);
            }
            catch (DzDBException e)
            {
                Console.WriteLine("no server at port 0: {0}", e.Message);
            }
            return 0;
        }
    }
}
