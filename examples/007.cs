using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Zalvinor.Quamevel.Client;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Examples
{
    // 007: the base REST helpers against the cloud stand-in (started here on a free port unless a
    // server address is given): connect status, user info, and the generic GetCommon/PostCommon
    // with the JSON-to-table parser.  Examples.exe 007 [http://127.0.0.1:port/]
    public static class Example007
    {
        // The program's settings for the cloud server: its address and this program's client id
        // and hash key; the login gives the device token and the user's access token.
        public const string ClientId = "SmartA", HashKey = "hk-7d41c2e9b05a", DeviceToken = "dev-kim-01", AccessToken = "tk-kim-3f9c";
        public const string Cno = "1001";

        /// <summary>Starts the stand-in on a free port with a fresh store (unless an address is given) and makes it the client's server.</summary>
        public static ServerStandIn.Server Connect(string[] args)
        {
            ServerStandIn.Server server = null;
            string url = args.Length > 0 && args[0].StartsWith("http") ? args[0] : null;
            if (url == null)
            {
                TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                int port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
                server = new ServerStandIn.Server(port, Path.Combine(Path.GetTempPath(), "cloud-" + Guid.NewGuid().ToString("N")));
                server.Start();
                url = server.BaseUrl;
            }
            QuamevelClientHelper.QuamevelClient = new QuamevelClient(url)
            {
                ClientId = ClientId,
                HashKey = HashKey,
                DeviceToken = DeviceToken,
                UserSessionContext = new UserSessionContext { OAuthContext = new OAuthContext { access_token = AccessToken } }
            };
            return server;
        }

        public static void Print(string title, DataTable table)
        {
            Console.WriteLine("== " + title + (table == null ? ": (none)" : ": " + table.Rows.Count + " row(s)"));
            if (table == null) return;
            foreach (DataRow row in table.Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataColumn column in table.Columns) cells.Add(column.ColumnName + "=" + row[column]);
                Console.WriteLine("   " + string.Join(", ", cells));
            }
        }

        public static int Run(string[] args)
        {
            using (Connect(args))
            {
                IRestClient client = QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient();
                string cno = client.GetBase("KL-2026-0001", "0001");
                Console.WriteLine("== GetBase(KL-2026-0001, 0001): cno " + cno);

                client.로그인필요 = true;
                Print("PostUserInfo company_list", (DataTable)client.PostUserInfo().resultData);

                ResponseResult help = ExtensionMethods_Common.GetCommon("GetCodeHelpTrade", "/smarta/cors/load/get/", cno, new Dictionary<string, object> { { "method", "CodeHelp_Trade" } }, isCcode: true);
                Console.WriteLine("== GetCommon code help (with ccode): " + help.resultCode + " " + help.resultMsg);
                Print("ParseJsonToDataTable", help.resultData.ToString().ParseJsonToDataTable());

                ResponseResult created = ExtensionMethods_Common.PostCommon("PostAcctit", "/smarta/hybrid/acctcd/", cno, new Dictionary<string, object> { { "cd_acctit", "10300" }, { "nm_acctit", "보통예금" } }, false);
                Print("PostCommon (form) as DataTable", (DataTable)created.resultData);
            }
            return 0;
        }
    }
}
