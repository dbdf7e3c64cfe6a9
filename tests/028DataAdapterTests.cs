using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Melralia.Data.Adapter;
using MySql.Data.MySqlClient;
using Xunit;

namespace Tests
{
    // Needs MariaDB on 127.0.0.1 with database and user report028 (password report028), as .ci/run makes them.
    public class DataAdapterTests
    {
        private static DBAdapter MariaDb()
        {
            string script = File.ReadAllText(Path.Combine("..", "..", "..", "..", "examples", "data", "report028.sql"));
            using (var connection = new MySqlConnection("Server=127.0.0.1;Database=report028;User id=report028;Password=report028"))
            {
                connection.Open();
                new MySqlCommand(script, connection).ExecuteNonQuery();
            }
            return Examples.Example028.Create("MYSQL", "127.0.0.1", "3306", "report028", "report028", "report028");
        }

        [Fact]
        public void MysqlAdapterRunsQueriesAndDescribesThem()
        {
            DBAdapter adapter = MariaDb();
            DataTable rows = adapter.ExecuteQuery("SELECT quarter, amount FROM sales WHERE region_id = 1 ORDER BY sale_id");
            Assert.Equal(new[] { "Q1", "Q2" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["quarter"]));
            Assert.Equal(150.00m, rows.Rows[1]["amount"]);

            Assert.Empty(adapter.GetSchema(new Dictionary<string, string> { { "q", "SELECT * FROM region" } }).Tables); // not open yet
            string message = "";
            Assert.True(adapter.DbConnection(ref message), message);
            DataSet described = adapter.GetSchema(new Dictionary<string, string> { { "q", "SELECT name, region_id FROM region" } });
            Assert.Equal(new[] { "name", "region_id" }, described.Tables["q"].Rows.Cast<DataRow>().Select(r => (string)r["COLUMN_NAME"]));
            DataTable tables = adapter.GetDbSchema(DBAdapter.SchemaType.Tables);
            Assert.Contains("sales", tables.Rows.Cast<DataRow>().Select(r => (string)r["TABLE_NAME"]));
            Assert.Contains(adapter.GetRelationDataTable().Rows.Cast<DataRow>(), r => (string)r["FK_TABLE_NAME"] == "sales" && (string)r["UQ_TABLE_NAME"] == "region");
            Assert.True(adapter.DbDisConnection());
        }

        [Fact]
        public void CheckConnectionNamesTheFirstMissingSetting()
        {
            DBAdapter adapter = Examples.Example028.Create("MYSQL", "127.0.0.1", "3306", "", "user", "");
            string message = "";
            Assert.False(adapter.CheckConnection(ref message));
            Assert.Equal("ERRORMSG_DBNAME", message);
        }

        [Fact]
        public void RefusedConnectionIsReportedNotThrown()
        {
            DBAdapter adapter = Examples.Example028.Create("FIREBIRD", "127.0.0.1", "1", "db", "user", "pw");
            adapter.InitDataBaseInfomation();
            string message = "";
            Assert.False(adapter.DbConnection(ref message));
            Assert.NotEqual("", message);

            DBAdapter mysql = Examples.Example028.Create("MYSQL", "127.0.0.1", "1", "report028", "report028", "report028");
            mysql.InitDataBaseInfomation();
            Assert.False(mysql.DbConnection(ref message)); // its own port, not MariaDB's 3306
        }

        [Fact]
        public void SavedConnectionSettingsKeepTheirVendor()
        {
            var serializer = new XmlSerializer(typeof(DBAdapter));
            var text = new StringWriter();
            serializer.Serialize(text, Examples.Example028.Create("MYSQL", "127.0.0.1", "3306", "report028", "u", "p"));
            var back = (DBAdapter)serializer.Deserialize(new StringReader(text.ToString()));
            Assert.IsType<Mysql>(back);
            Assert.Equal("report028", back.ConnectionInfo.DBName);
            Assert.Equal("MYSQL", back.ConnectionInfo.VenDorName);
        }
    }
}
