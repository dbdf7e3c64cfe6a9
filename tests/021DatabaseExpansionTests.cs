using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using Melralia.CBD.Database.Expansion;
using Melralia.DBMS.Provider;
using Melralia.Interface.Business.DB;
using Xunit;

namespace Tests
{
    [Collection("sdb")]
    public class DatabaseExpansionTests
    {
        static Examples.Example021.Context Context(DatabaseTypeEnum type = DatabaseTypeEnum.Accounting)
        {
            Assert.NotNull(Sdb.Root);
            return Examples.Example021.NewContext("C" + Guid.NewGuid().ToString("N").Substring(0, 6), "2024", "12", type);
        }

        /// <summary>Makes the company database the context points at, with a table, an index and a trigger.</summary>
        static string MakeDatabase(Examples.Example021.Context context)
        {
            string file = SDBConnection.GetDatabaseFilePath(context);
            using (DzDBConnection conn = Sdb.Open(file))
            {
                Sdb.Exec(conn, "CREATE TABLE ITEM (CODE INTEGER, NAME TEXT, PIC TEXT, STAMP TEXT)");
                Sdb.Exec(conn, "CREATE INDEX ITEM_NAME ON ITEM (NAME)");
                Sdb.Exec(conn, "CREATE TRIGGER ITEM_STAMP AFTER INSERT ON ITEM BEGIN UPDATE ITEM SET STAMP = 'new'; END");
                Sdb.Exec(conn, "CREATE TABLE OTHER (N INTEGER)");
                conn.Close();
                DzDBConnection.RealClose(conn);
            }
            return file;
        }

        [Fact]
        public void DatabasePathFollowsTheDatabaseTypeAndTheOverride()
        {
            Examples.Example021.Context context = Context(DatabaseTypeEnum.Personnel);
            string company = context.Connection.회사;
            Assert.Equal(Path.Combine(Sdb.Root, company, "12", "FUZZY2.DDF"), SDBConnection.GetDatabaseFilePath(context));
            context.Connection.DBType = DatabaseTypeEnum.Infra;
            Assert.Equal(Path.Combine(Sdb.Root, company, "2024", "FUZZY3.DDF"), SDBConnection.GetDatabaseFilePath(context));
            context.Connection.DBType = DatabaseTypeEnum.CommonBackup;
            Assert.Equal(Path.Combine(Sdb.Root, "FUZZYB.DDF"), SDBConnection.GetDatabaseFilePath(context));
            context.Connection.Data["DATABASEFILE"] = "FUZZY0";
            context.Connection.DBType = DatabaseTypeEnum.Accounting;
            Assert.Equal(Path.Combine(Sdb.Root, company, "FUZZY0.DDF"), SDBConnection.GetDatabaseFilePath(context));
        }

        [Fact]
        public void CompanyDatabaseOpensOnlyWhenItExists()
        {
            Examples.Example021.Context context = Context();
            Assert.Throws<FileNotFoundException>(() => new SDBConnection(context, false));
            string file = MakeDatabase(context);
            using (SDBConnection db = new SDBConnection(context, false))
                Assert.Equal(0L, db.ExecuteScalar("SELECT count(*) FROM ITEM"));
            using (SDBConnection db = new SDBConnection("127.0.0.1", "5000", file, true))
                Assert.Equal(1L, db.ExecuteScalar("SELECT count(*) FROM sqlite_master WHERE name = 'OTHER'"));
            context.Connection.서버Port = "port";
            Assert.Throws<Exception>(() => new SDBConnection(context, false));
        }

        [Fact]
        public void ValuesBecomeQuotedLiteralsAndComeBackTyped()
        {
            Examples.Example021.Context context = Context();
            MakeDatabase(context);
            using (SDBConnection db = new SDBConnection(context, true))
            {
                Assert.Equal(1, db.ExecuteNonQuery("INSERT INTO ITEM (CODE, NAME, PIC) VALUES ({0}, {1}, {2})", new object[] { 1, "O'Neil", new byte[] { 1, 2, 3 } }));
                db.ExecuteNonQuery("INSERT INTO ITEM (CODE, NAME, PIC) VALUES ({0}, {1}, {2})", new object[] { 2, null, DBNull.Value });
                Assert.Equal("O'Neil", db.ExecuteScalar("SELECT NAME FROM ITEM WHERE NAME = {0}", new object[] { "O'Neil" }));
                Assert.Equal(1L, db.ExecuteScalar("SELECT count(*) FROM ITEM WHERE NAME IS NULL AND PIC IS NULL"));
                using (IDataReader reader = db.ExecuteReader("SELECT STAMP FROM ITEM WHERE CODE = {0}", new object[] { 1 }))
                {
                    Assert.True(reader.Read());
                    Assert.Equal("new", reader.GetString(0));
                }
                DataTable table = new DataTable();
                Assert.Equal(1, db.Fill("SELECT PIC FROM ITEM WHERE CODE = {0}", new object[] { 1 }, table, new Dictionary<string, Type> { { "PIC", typeof(byte[]) } }));
                Assert.Equal(new byte[] { 1, 2, 3 }, (byte[])table.Rows[0]["PIC"]);
                Assert.Throws<DzDBException>(() => db.ExecuteNonQuery("INSERT INTO NOPE VALUES ({0})", new object[] { 1 }));
            }
        }

        [Fact]
        public void TransactionRollsBackCommitsAndRefusesASecond()
        {
            Examples.Example021.Context context = Context();
            MakeDatabase(context);
            using (SDBConnection db = new SDBConnection(context, true))
            {
                db.BeginTransaction();
                db.ExecuteNonQuery("INSERT INTO OTHER VALUES (1)");
                Assert.Throws<Exception>(() => db.BeginTransaction());
                db.Rollback();
                Assert.Equal(0L, db.ExecuteScalar("SELECT count(*) FROM OTHER"));
                db.BeginTransaction();
                db.ExecuteNonQuery("INSERT INTO OTHER VALUES (2)");
                db.Commit();
                Assert.Equal(2L, db.ExecuteScalar("SELECT sum(N) FROM OTHER"));
            }
        }

        [Fact]
        public void ScratchDatabaseIsMadeUnderTempAndDeletedOnDispose()
        {
            string file;
            using (SDBConnection db = new SDBConnection(Context(), out file))
            {
                Assert.StartsWith(Sdb.Root + "\\TEMP\\TMP_", file);
                Assert.Equal(file, db.DATABASE_FILE);
                Assert.True(DzDBServerInfo.ServerFileExist(Sdb.Host, Sdb.Port, file));
                DzDBServerInfo.DbLock(Sdb.Host, Sdb.Port, file, DzDbLock.LOG_WAIT);
                db.ExecuteNonQuery("CREATE TEMP TABLE T (N INTEGER)");
                Assert.Equal(0L, db.ExecuteScalar("SELECT count(*) FROM T"));
            }
            Assert.False(DzDBServerInfo.ServerFileExist(Sdb.Host, Sdb.Port, file));
            Assert.False(DzDBServerInfo.ServerFileExist(Sdb.Host, Sdb.Port, Path.ChangeExtension(file, "lock")));
        }

        [Fact]
        public void ScratchDatabaseCopiesTheLayoutOfTheNamedTables()
        {
            Examples.Example021.Context context = Context();
            MakeDatabase(context);
            string file;
            using (SDBConnection db = new SDBConnection(context, new[] { "ITEM", "MISSING" }, out file))
            {
                DataTable layout = new DataTable();
                db.Fill("SELECT name FROM sqlite_master ORDER BY name", layout);
                Assert.Equal(new[] { "ITEM", "ITEM_NAME", "ITEM_STAMP" }, new[] { layout.Rows[0][0], layout.Rows[1][0], layout.Rows[2][0] });
                Assert.Equal(3, layout.Rows.Count);
                db.ExecuteNonQuery("INSERT INTO ITEM (CODE) VALUES (1)");
                Assert.Equal("new", db.ExecuteScalar("SELECT STAMP FROM ITEM"));
            }
        }
    }
}
