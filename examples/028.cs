using System;
using System.Collections.Generic;
using System.Data;
using Melralia.Data.Adapter;

namespace Examples
{
    // 028: a DB adapter as the report designer drives it. Examples.exe 028 vendor host port db user password [sql]
    // vendor: MYSQL, MSSQL, Oracle, Firebird, SybaseASA. With MariaDB on this machine and examples/data/report028.sql
    // loaded: Examples.exe 028 MYSQL 127.0.0.1 3306 report028 report028 report028 "SELECT * FROM sales"
    public static class Example028
    {
        public static int Run(string[] args)
        {
            if (args.Length < 6) { Console.WriteLine("usage: 028 vendor host port db user password [sql]"); return 1; }
            DBAdapter adapter = Create(args[0], args[1], args[2], args[3], args[4], args[5]);
            string message = "";
            if (!adapter.CheckConnection(ref message)) { Console.WriteLine("settings incomplete: " + message); return 1; }
            adapter.InitDataBaseInfomation();
            if (!adapter.DbConnection(ref message)) { Console.WriteLine("connection failed: " + message); return 2; }
            try
            {
                foreach (DataTable table in adapter.GetSchema(new Dictionary<string, string>()).Tables)
                    foreach (DataRow row in table.Rows)
                        Console.WriteLine("{0}: {1}", table.TableName, row["TABLE_NAME"]);
                foreach (DataRow row in adapter.GetDbSchema(DBAdapter.SchemaType.TablesFields, args[3], "sales").Rows)
                    Console.WriteLine("column sales.{0} {1}", row["COLUMN_NAME"], row["DATA_TYPE"]);
                foreach (DataRow row in adapter.GetRelationDataTable().Rows)
                    Console.WriteLine("relation {0}.{1} -> {2}.{3}", row["FK_TABLE_NAME"], row["FK_COLUMN_NAME"], row["UQ_TABLE_NAME"], row["UQ_COLUMN_NAME"]);
                if (args.Length > 6)
                {
                    DataTable result = adapter.ExecuteQuery(args[6]);
                    foreach (DataRow row in result.Rows)
                        Console.WriteLine(string.Join(" | ", row.ItemArray));
                }
            }
            finally
            {
                adapter.DbDisConnection();
            }
            return 0;
        }

        public static DBAdapter Create(string vendor, string host, string port, string db, string user, string password)
        {
            DBAdapter adapter;
            switch (vendor.ToUpperInvariant())
            {
                case "MYSQL": adapter = new Mysql(); break;
                case "MSSQL": adapter = new Mssql(); break;
                case "ORACLE": adapter = new Melralia.Data.Adapter.Oracle(); break;
                case "FIREBIRD": adapter = new Firebird(); break;
                case "SYBASEASA": adapter = new SybaseASA(); break;
                default: throw new ArgumentException("unknown vendor " + vendor);
            }
            adapter.ConnectionInfo.IPAddress = host;
            adapter.ConnectionInfo.Port = port;
            adapter.ConnectionInfo.DBName = db;
            adapter.ConnectionInfo.UserID = user;
            adapter.ConnectionInfo.Password = password;
            return adapter;
        }
    }
}
