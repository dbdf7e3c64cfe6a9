using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melralia.DBMS.Provider;

namespace Examples
{
    // Part 060, the SDB provider: Examples.exe 060 [serverFolder]
    // The server is the client stand-in's folder of database files (DZDB_SERVER_ROOT), reached at 127.0.0.1.
    public static class Example060
    {
        const string Host = "127.0.0.1";
        const int Port = 5000;

        public static string ConnectionString(string dbFile, string extra = "")
        {
            return string.Format("uid=DBA;pwd=sample;host={0};ServerPort={1};dbf={2};eng=Examples;CONNECTION NAME=sample;{3}", Host, Port, dbFile, extra);
        }

        public static int Run(string[] args)
        {
            string root = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "sdb-060-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", root);
            string db = Path.Combine(root, "SAMPLE", "SAMPLE.DDF");

            using (DzDBConnection conn = new DzDBConnection(ConnectionString(db, "CREATE=TRUE;")))
            {
                conn.Open();
                Console.WriteLine("open: {0} on {1}, file made: {2}", conn.State, conn.ServerName, File.Exists(db));

                Exec(conn, "CREATE TABLE ITEM (CODE INTEGER PRIMARY KEY, NAME TEXT, PRICE REAL, MEMO TEXT)");
                Console.WriteLine("insert: {0} rows", Exec(conn, "INSERT INTO ITEM VALUES (1, 'pen', 1.5, NULL), (2, 'ink', 3.25, 'blue'), (3, 'pad', 2, NULL)"));

                using (DzDBCommand cmd = new DzDBCommand("SELECT CODE, NAME, PRICE, MEMO FROM ITEM ORDER BY CODE", conn))
                using (DzDBDataReader reader = cmd.ExecuteReader())
                    while (reader.Read())
                        Console.WriteLine("reader: {0} {1} {2} {3}", reader.GetInt64(0), reader.GetString(1), reader.GetDecimal(2), reader.IsDBNull(3) ? "(null)" : reader.GetString(3));

                Console.WriteLine("scalar: {0}", Count(conn));

                DataTable table = new DataTable();
                new DzDBDataAdapter("SELECT * FROM ITEM WHERE PRICE > 2", conn).Fill(table);
                Console.WriteLine("adapter: {0} rows, columns {1}", table.Rows.Count, string.Join(",", table.Columns.Cast<DataColumn>().Select(c => c.ColumnName + ":" + c.DataType.Name)));
                DataSet set = new DataSet();
                new DzDBDataAdapter("SELECT NAME FROM ITEM", conn).Fill(set);
                Console.WriteLine("adapter into DataSet: {0} table(s), {1} rows", set.Tables.Count, set.Tables[0].Rows.Count);

                IDbTransaction tran = conn.BeginTransaction();
                Exec(conn, "INSERT INTO ITEM VALUES (4, 'cap', 9, NULL)");
                tran.Rollback();
                Console.WriteLine("rolled back: {0} rows", Count(conn));
                tran = conn.BeginTransaction(IsolationLevel.Serializable);
                Exec(conn, "INSERT INTO ITEM VALUES (5, 'tape', 4, NULL)");
                tran.Commit();
                Console.WriteLine("committed: {0} rows", Count(conn));

                using (DzDBCommand cmd = new DzDBCommand("SELECT upper(NAME) FROM ITEM WHERE CODE = 5", conn, new[] { "upper" }))
                    Console.WriteLine("with user function: {0}", cmd.ExecuteScalar());

                try
                {
                    Exec(conn, "SELEC * FROM ITEM");
                }
                catch (DzDBException e)
                {
                    Console.WriteLine("bad query: {0} (code {1})", e.Message, e.ErrorCode);
                }

                string csv = Path.Combine(root, "item.csv");
                conn.Export(csv, "ITEM", DzDBEncoding.UTF8);
                Console.WriteLine("export: {0}", File.ReadAllText(csv).Replace(Environment.NewLine, " | "));
                Exec(conn, "CREATE TABLE ITEM_COPY (CODE INTEGER, NAME TEXT, PRICE REAL, MEMO TEXT)");
                conn.Import(csv, "ITEM_COPY", DzDBEncoding.UTF8, false);
                conn.Import(csv, "ITEM_COPY", DzDBEncoding.UTF8, true);
                using (DzDBCommand cmd = new DzDBCommand("SELECT count(*) FROM ITEM_COPY", conn))
                    Console.WriteLine("import twice (transaction, then temp table): {0} rows", cmd.ExecuteScalar());
                conn.ExcuteExport(csv, "SELECT NAME FROM ITEM_COPY WHERE MEMO IS NOT NULL", DzDBEncoding.UTF8);
                Console.WriteLine("export of a query: {0}", File.ReadAllText(csv).Trim());
                DzDBConnection.Export(csv, table, DzDBEncoding.ANSI);
                Console.WriteLine("export of a DataTable: {0}", File.ReadAllText(csv).Replace(Environment.NewLine, " | "));

                ShowMonitor();

                Console.WriteLine("connected users: {0}", DzDBServerInfo.ServerConnectedUser(Host, Port, db));
                DataTable users = DzDBServerInfo.ServerConnInfo(Host, Port, db);
                Console.WriteLine("connection info: {0}", string.Join(" ; ", users.Rows.Cast<DataRow>().Select(r => string.Join(",", r.ItemArray))));
                conn.Close();
                Console.WriteLine("closed: {0}", conn.State);
                DzDBConnection.RealClose(conn);
            }

            Console.WriteLine("root: {0}", DzDBServerInfo.GetServerDbRootDir(Host, Port));
            Console.WriteLine("exists: {0}", DzDBServerInfo.ServerFileExist(Host, Port, db));
            string copy = Path.Combine(root, "BACKUP", "SAMPLE.DDF");
            DzDBServerInfo.ServerFileCopy(Host, Port, db, copy);
            Console.WriteLine("tree:\n{0}", DzDBServerInfo.GetServerPathTree(Host, Port, root, true).TrimEnd());
            Console.WriteLine("file info: {0}", DzDBServerInfo.GetServerFileInfo(Host, Port, copy));
            DzDBServerInfo.DbLock(Host, Port, copy, DzDbLock.LOG_WAIT);
            try
            {
                using (DzDBConnection other = new DzDBConnection(ConnectionString(copy)))
                    other.Open();
            }
            catch (DzDBException e)
            {
                Console.WriteLine("open of a locked file: {0}", e.Message);
            }
            DzDBServerInfo.DbUnlock(Host, Port, copy);
            DzDBServerInfo.ServerDisConnectDbAllUser(Host, Port, copy);
            DzDBServerInfo.ServerFileDelete(Host, Port, copy);
            Console.WriteLine("copy deleted: {0}", !DzDBServerInfo.ServerFileExist(Host, Port, copy));
            Console.WriteLine("folder deleted: {0}", DzDBServerInfo.ServerFolderDelete(Host, Port, Path.Combine(root, "BACKUP"), true));
            Console.WriteLine("process on the server: {0}", DzDBServerInfo.ServerExecuteProcess(Host, Port, "true"));
            Console.WriteLine("server stopped: {0}, forced: {1}", DzDBServerInfo.ServerKill(Host, Port), DzDBServerInfo.ServerForcedKill(Host, Port, ref code));

            DzDBConnection.ClearAllPools();
            using (DzDBConnection conn = new DzDBConnection(ConnectionString(db)) { UsePool = false })
            {
                conn.Open();
                Console.WriteLine("without pool, reopened: {0} rows", Count(conn));
            }

            using (DzDBConnection far = new DzDBConnection(ConnectionString(db).Replace("host=" + Host, "host=sdb.invalid")))
            {
                far.SetMaxRetryCount(0);
                try
                {
                    far.Open();
                }
                catch (DzDBException e)
                {
                    Console.WriteLine("server elsewhere: {0}", e.Message);
                }
            }
            return 0;
        }

        static int code;

        static int Exec(DzDBConnection conn, string sql)
        {
            using (DzDBCommand cmd = new DzDBCommand(sql, conn))
                return cmd.ExecuteNonQuery();
        }

        static object Count(DzDBConnection conn)
        {
            using (DzDBCommand cmd = new DzDBCommand("SELECT count(*) FROM ITEM", conn))
                return cmd.ExecuteScalar();
        }

        // The pool monitor window: refreshed once with its own button, then closed.
        static void ShowMonitor()
        {
            using (Monitor monitor = new Monitor())
            {
                Timer timer = new Timer { Interval = 300 };
                timer.Tick += (s, e) =>
                {
                    timer.Stop();
                    ((Button)monitor.Controls.Find("btnReflesh", true)[0]).PerformClick();
                    DataGridView grid = (DataGridView)monitor.Controls.Find("gridDbPool", true)[0];
                    Console.WriteLine("monitor: {0} pooled connection(s), first {1}", grid.Rows.Count, grid.Rows.Count > 0 ? grid.Rows[0].Cells["DBPATH"].Value + " " + grid.Rows[0].Cells["DBSTATE"].Value : "-");
                    monitor.Close();
                };
                timer.Start();
                monitor.Show();
                timer.Dispose();
            }
        }
    }
}
