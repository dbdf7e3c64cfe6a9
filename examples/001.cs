using System;
using System.IO;
using CONTROL.DatabaseExt;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business.DB;

namespace Examples
{
    // 001 CONTROL.DatabaseExt (databases are SQLite files under <root>/<company>/<year or 기수>/FUZZY<n>.db):
    //   paths <root> <company> <year> <기수>   the DB file paths of every kind, for this and the next/previous year
    //   schema <root> <company> <year>          the year-DB check (SELECT 1 on the next year's DB when it exists)
    //   scope <title> [on|off]                  time a block (written only when repository Melralia/Digital/ScopeLog @WriteToFile is TRUE; on/off sets it)
    //   login <id> <password>                   the sign-in web service, here the stand-in on 127.0.0.1 (it refuses)
    public static class Example001
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "paths":
                    {
                        WorkspaceContext wc = Workspace(args[1], args[2], args[3], args[4]);
                        foreach (string type in new[] { "MASTER", "COMPANY", "GISU", "YEAR", "BUBIN", "BUBIN_M", "LOGISTICS" })
                            Console.WriteLine("{0,-9} {1}", type, Show(DatabaseExt.DB_FULL_PATH(wc, (DatabaseExt.eDB_TYPE)Enum.Parse(typeof(DatabaseExt.eDB_TYPE), type))));
                        Console.WriteLine("YEAR next {0}", Show(DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.YEAR, DatabaseExt.eYear.NEXT_YEAR)));
                        Console.WriteLine("YEAR prev {0}", Show(DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.YEAR, DatabaseExt.eYear.PREV_YEAR)));
                        Console.WriteLine("GISU next {0}", Show(DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.GISU, DatabaseExt.eGisu.NEXT_GISU)));
                        return 0;
                    }
                case "schema":
                    {
                        WorkspaceContext wc = Workspace(args[1], args[2], args[3], "1");
                        string next = DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.YEAR, DatabaseExt.eYear.NEXT_YEAR);
                        Console.WriteLine("next year's DB: " + Show(next));
                        DatabaseExt.UPDATE_SCHEMA_YEAR(wc, DatabaseExt.eYear.NEXT_YEAR);
                        Console.WriteLine("checked (SELECT 1 ran when the DB exists)");
                        return 0;
                    }
                case "scope":
                    if (args.Length > 2)
                        using (var repository = new Melralia.Digital.SystemRepository.Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", Melralia.Digital.SystemRepository.OpenTypeEnum.ReadAndWrite))
                            repository.Set("Melralia/Digital/ScopeLog", "WriteToFile", args[2] == "on" ? "TRUE" : "FALSE");
                    using (new ScopeLog("EX001", args[1]))
                        System.Threading.Thread.Sleep(300);
                    string log = Path.Combine(Directory.GetCurrentDirectory(), "Log", "TimeScope", "ViewTime.txt");
                    Console.WriteLine(File.Exists(log) ? "ViewTime.txt: " + File.ReadAllText(log) : "not written (ScopeLog is off)");
                    return 0;
                case "login":
                    {
                        var server = new ServerStandIn.Server(FreePort());
                        server.Start();
                        CONTROL.DatabaseExt.Properties.Settings.Default["CONTROL_DatabaseExt_ServiceManagerMessenger_Auth"] = server.BaseUrl + "ServiceManagerMessenger/Auth.asmx";
                        try
                        {
                            Console.WriteLine(new CONTROL.DatabaseExt.ServiceManagerMessenger.Auth().LoginProc(args[1], args[2], "1"));
                        }
                        catch (System.Web.Services.Protocols.SoapException ex)
                        {
                            Console.WriteLine("refused: " + ex.Message);
                        }
                        server.Dispose();
                        return 0;
                    }
            }
            Console.WriteLine("usage: 001 paths|schema|scope|login ...");
            return 1;
        }

        static string Show(string path) { return path == "" ? "(none)" : path; }

        public static WorkspaceContext Workspace(string root, string company, string year, string gisu)
        {
            WorkspaceContext wc = new WorkspaceContext { ID = "ex001" };
            wc.Connection.회사 = company;
            wc.Connection.년도 = year;
            wc.Connection.기수 = gisu;
            wc.Connection.DBType = DatabaseTypeEnum.Sqlite;
            wc.Connection.Data["DatabaseRoot"] = root;
            wc.Connection.Data["Database"] = Path.Combine(root, "FUZZY.db");
            return wc;
        }

        public static int FreePort()
        {
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
