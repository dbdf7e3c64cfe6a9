using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melralia.DBMS.Provider;
using Xunit;

namespace Tests
{
    /// <summary>The SDB server folder all the database tests share; they run one at a time.</summary>
    internal static class Sdb
    {
        public const string Host = "127.0.0.1";
        public const int Port = 5000;
        public static readonly string Root = Path.Combine(Path.GetTempPath(), "sdb-tests-" + Guid.NewGuid().ToString("N").Substring(0, 8));

        static Sdb()
        {
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", Root);
        }

        public static string NewDb()
        {
            return Path.Combine(Root, "T" + Guid.NewGuid().ToString("N").Substring(0, 8), "TEST.DDF");
        }

        public static DzDBConnection Open(string db, string extra = "CREATE=TRUE;")
        {
            DzDBConnection conn = new DzDBConnection(Examples.Example060.ConnectionString(db, extra));
            conn.Open();
            return conn;
        }

        public static int Exec(DzDBConnection conn, string sql)
        {
            using (DzDBCommand cmd = new DzDBCommand(sql, conn))
                return cmd.ExecuteNonQuery();
        }

        public static object Scalar(DzDBConnection conn, string sql)
        {
            using (DzDBCommand cmd = new DzDBCommand(sql, conn))
                return cmd.ExecuteScalar();
        }
    }

    [CollectionDefinition("sdb", DisableParallelization = true)]
    public class SdbCollection { }

    [Collection("sdb")]
    public class ProviderTests
    {
        [Fact]
        public void OpensCreatesAndReadsBackThroughReaderAndAdapter()
        {
            string db = Sdb.NewDb();
            using (DzDBConnection conn = Sdb.Open(db))
            {
                Assert.True(File.Exists(db));
                Sdb.Exec(conn, "CREATE TABLE T (ID INTEGER, NAME TEXT, AMT REAL, PIC BLOB)");
                Assert.Equal(2, Sdb.Exec(conn, "INSERT INTO T VALUES (1, 'a;b', 2.5, x'0102'), (2, NULL, 3, NULL)"));
                using (DzDBDataReader reader = new DzDBCommand("SELECT ID, NAME FROM T ORDER BY ID", conn).ExecuteReader())
                {
                    Assert.True(reader.Read());
                    Assert.Equal(1L, reader.GetValue(0));
                    Assert.Equal("a;b", reader.GetString(1));
                    Assert.True(reader.Read());
                    Assert.True(reader.IsDBNull(1));
                    Assert.False(reader.Read());
                }
                DataTable table = new DataTable();
                Assert.Equal(2, new DzDBDataAdapter("SELECT * FROM T ORDER BY ID", conn).Fill(table));
                Assert.Equal(typeof(decimal), table.Columns["AMT"].DataType);
                Assert.Equal(3m, table.Rows[1]["AMT"]);
                Assert.Equal(new byte[] { 1, 2 }, (byte[])table.Rows[0]["PIC"]);
                Assert.Null(new DzDBCommand("SELECT ID FROM T WHERE ID = 9", conn).ExecuteScalar());
            }
        }

        [Fact]
        public void ReaderGivesNullNumbersAsDbNullAndDotDecimalsUnderACommaCulture()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            using (DzDBConnection conn = Sdb.Open(Sdb.NewDb()))
            {
                Sdb.Exec(conn, "CREATE TABLE T (ID INTEGER, AMT REAL)");
                Sdb.Exec(conn, "INSERT INTO T VALUES (1, 2.5), (NULL, NULL)");
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    using (DzDBDataReader reader = new DzDBCommand("SELECT ID, AMT FROM T ORDER BY ID DESC", conn).ExecuteReader())
                    {
                        Assert.False(reader.IsClosed);
                        Assert.True(reader.HasRows);
                        Assert.True(reader.Read());
                        Assert.Equal(2.5m, reader.GetValue(1));
                        Assert.True(reader.Read());
                        Assert.Equal(DBNull.Value, reader.GetValue(0));
                        Assert.Equal(DBNull.Value, reader[1]);
                    }
                }
                finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
                using (DzDBDataReader reader = new DzDBCommand("SELECT ID FROM T WHERE ID = 9", conn).ExecuteReader())
                    Assert.False(reader.HasRows);
            }
        }

        [Fact]
        public void RollbackDropsAndCommitKeepsRows()
        {
            using (DzDBConnection conn = Sdb.Open(Sdb.NewDb()))
            {
                Sdb.Exec(conn, "CREATE TABLE T (ID INTEGER)");
                IDbTransaction tran = conn.BeginTransaction();
                Sdb.Exec(conn, "INSERT INTO T VALUES (1)");
                tran.Rollback();
                Assert.Equal(0L, Sdb.Scalar(conn, "SELECT count(*) FROM T"));
                tran = conn.BeginTransaction(IsolationLevel.Serializable);
                Sdb.Exec(conn, "INSERT INTO T VALUES (2)");
                tran.Commit();
                Assert.Equal(2L, Sdb.Scalar(conn, "SELECT sum(ID) FROM T"));
                Assert.Throws<DzDBException>(() => conn.BeginTransaction(IsolationLevel.Snapshot));
            }
        }

        [Fact]
        public void ClosingWithAnOpenTransactionRollsItBack()
        {
            string db = Sdb.NewDb();
            using (DzDBConnection conn = Sdb.Open(db))
            {
                Sdb.Exec(conn, "CREATE TABLE T (ID INTEGER)");
                conn.BeginTransaction();
                Sdb.Exec(conn, "INSERT INTO T VALUES (1)");
                conn.Close();
                conn.Open();
                Assert.Equal(0L, Sdb.Scalar(conn, "SELECT count(*) FROM T"));
            }
        }

        [Fact]
        public void BadSqlAndUnknownFunctionGiveTheServersError()
        {
            using (DzDBConnection conn = Sdb.Open(Sdb.NewDb()))
            {
                DzDBException e = Assert.Throws<DzDBException>(() => Sdb.Exec(conn, "SELEC 1"));
                Assert.StartsWith("[SDB] ", e.Message);
                Assert.Contains("syntax error", e.Message);
                Assert.Equal(1, e.ErrorCode);
                Assert.Throws<DzDBException>(() => Sdb.Scalar(conn, "SELECT * FROM MISSING"));
                Assert.Equal("X", new DzDBCommand("SELECT upper('x')", conn, new[] { "upper" }).ExecuteScalar());
                e = Assert.Throws<DzDBException>(() => new DzDBCommand("SELECT 1", conn, new[] { "nosuchfn" }).ExecuteScalar());
                Assert.Contains("NOSUCHFN", e.Message);
            }
        }

        [Fact]
        public void ServerElsewhereAndMissingFileFailToOpen()
        {
            DzDBConnection far = new DzDBConnection(Examples.Example060.ConnectionString(Sdb.NewDb()).Replace("host=127.0.0.1", "host=sdb.invalid"));
            far.SetMaxRetryCount(1);
            DzDBException e = Assert.Throws<DzDBException>(() => far.Open());
            Assert.StartsWith("[SDB] 서버에 연결 할 수 없습니다", e.Message);
            e = Assert.Throws<DzDBException>(() => Sdb.Open(Sdb.NewDb(), string.Empty));
            Assert.Contains("no such database file", e.Message);
        }

        [Fact]
        public void KeyWordsInsideValuesAreNotKeys()
        {
            string db = Sdb.NewDb();
            using (DzDBConnection conn = new DzDBConnection(Examples.Example060.ConnectionString(db, "CREATE=TRUE;").Replace("eng=Examples", "eng=/opt/TestHost/Log.exe")))
            {
                conn.Open();
                Assert.Equal("/OPT/TESTHOST/LOG.EXE", conn.Database);
                Assert.Equal(ConnectionState.Open, conn.State);
            }
        }

        [Fact]
        public void ExportedCsvImportsBackWithQuotesAndBackslashes()
        {
            string db = Sdb.NewDb();
            using (DzDBConnection conn = Sdb.Open(db))
            {
                Sdb.Exec(conn, "CREATE TABLE T (ID INTEGER, NAME TEXT, AMT REAL)");
                Sdb.Exec(conn, "INSERT INTO T VALUES (1, 'it''s, a\\b', 1.25), (2, NULL, -3)");
                Sdb.Exec(conn, "CREATE TABLE C (ID INTEGER, NAME TEXT, AMT REAL)");
                string csv = Path.Combine(Path.GetDirectoryName(db), "t.csv");
                conn.Export(csv, "T", DzDBEncoding.UTF8);
                conn.Import(csv, "C", DzDBEncoding.UTF8, false);
                conn.Import(csv, "C", DzDBEncoding.UTF8, true);
                Assert.Equal(2L, Sdb.Scalar(conn, "SELECT count(*) FROM C WHERE ID = 1 AND NAME = (SELECT NAME FROM T WHERE ID = 1) AND AMT = 1.25"));
                Assert.Equal(2L, Sdb.Scalar(conn, "SELECT count(*) FROM C WHERE ID = 2 AND NAME IS NULL AND AMT = -3"));

                File.WriteAllText(csv, "1,'ok',1\n'bad-id','x','y','z'\n");
                Assert.Throws<DzDBException>(() => conn.Import(csv, "C", DzDBEncoding.UTF8, false));
                Assert.Equal(4L, Sdb.Scalar(conn, "SELECT count(*) FROM C"));
                Assert.Throws<DzDBException>(() => conn.Import(csv, "NOPE", DzDBEncoding.UTF8, true));
            }
        }

        [Fact]
        public void PooledCloseKeepsTheFileOpenUntilRealClose()
        {
            string db = Sdb.NewDb();
            DzDBConnection conn = Sdb.Open(db);
            conn.Close();
            Assert.Equal(1, DzDBServerInfo.ServerConnectedUser(Sdb.Host, Sdb.Port, db));
            DzDBConnection.RealClose(conn.ConnectionString);
            Assert.Equal(0, DzDBServerInfo.ServerConnectedUser(Sdb.Host, Sdb.Port, db));

            using (DzDBConnection single = new DzDBConnection(conn.ConnectionString) { UsePool = false })
            {
                single.Open();
                Assert.Equal(1, DzDBServerInfo.ServerConnectedUser(Sdb.Host, Sdb.Port, db));
            }
        }

        [Fact]
        public void ServerAdministrationWorksOnTheServerFolder()
        {
            string db = Sdb.NewDb(), dir = Path.GetDirectoryName(db), copy = Path.Combine(dir, "SUB", "COPY.DDF");
            using (DzDBConnection conn = Sdb.Open(db))
            {
                Sdb.Exec(conn, "CREATE TABLE T (ID INTEGER)");
                DataTable users = DzDBServerInfo.ServerConnInfo(Sdb.Host, Sdb.Port, db);
                Assert.Equal("DBA", users.Rows.Cast<DataRow>().Single()["USERID"]);
            }
            Assert.Equal(Sdb.Root, DzDBServerInfo.GetServerDbRootDir(Sdb.Host, Sdb.Port));
            DzDBServerInfo.ServerFileCopy(Sdb.Host, Sdb.Port, db, copy);
            Assert.Throws<DzDBException>(() => DzDBServerInfo.ServerFileCopy(Sdb.Host, Sdb.Port, db, copy));
            Assert.Equal("<SUB>\n<F>COPY.DDF</F>\n</SUB>\n<F>TEST.DDF</F>\n", DzDBServerInfo.GetServerPathTree(Sdb.Host, Sdb.Port, dir, true).Replace("\r", ""));
            long kb = (new FileInfo(copy).Length + 1023) / 1024;
            Assert.Equal("<COPY.DDF><SUB><><" + kb + "><1>", DzDBServerInfo.GetServerFileInfo(Sdb.Host, Sdb.Port, copy));
            Assert.Throws<DzDBException>(() => DzDBServerInfo.GetServerFileInfo(Sdb.Host, Sdb.Port, copy + "X"));

            DzDBServerInfo.DbLock(Sdb.Host, Sdb.Port, copy, DzDbLock.LOG_WAIT);
            Assert.True(File.Exists(Path.ChangeExtension(copy, "lock")));
            Assert.Throws<DzDBException>(() => Sdb.Open(copy, string.Empty));
            DzDBServerInfo.DbUnlock(Sdb.Host, Sdb.Port, copy);
            Assert.Throws<DzDBException>(() => DzDBServerInfo.DbUnlock(Sdb.Host, Sdb.Port, copy));

            DzDBServerInfo.ServerFileDelete(Sdb.Host, Sdb.Port, copy);
            Assert.False(DzDBServerInfo.ServerFileExist(Sdb.Host, Sdb.Port, copy));
            Assert.True(DzDBServerInfo.ServerFolderDelete(Sdb.Host, Sdb.Port, Path.Combine(dir, "SUB"), false));
            Assert.False(DzDBServerInfo.ServerFolderDelete(Sdb.Host, Sdb.Port, Path.Combine(dir, "SUB"), false));
        }

        [Fact]
        public void MonitorListsThePooledConnections()
        {
            string db = Sdb.NewDb();
            using (DzDBConnection conn = new DzDBConnection(Examples.Example060.ConnectionString(db, "CREATE=TRUE;").Replace("NAME=sample", "NAME=DbfSample")))
            using (Melralia.DBMS.Provider.Monitor monitor = new Melralia.DBMS.Provider.Monitor())
            {
                conn.Open();
                ((Form)monitor).Show();
                ((Button)monitor.Controls.Find("btnReflesh", true)[0]).PerformClick();
                DataTable rows = (DataTable)((DataGridView)monitor.Controls.Find("gridDbPool", true)[0]).DataSource;
                Assert.Contains(rows.Rows.Cast<DataRow>(), r => (string)r["DBPATH"] == db.ToUpper() && (string)r["DBSTATE"] == "Open");
            }
        }
    }
}
