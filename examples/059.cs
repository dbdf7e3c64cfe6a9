using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Melralia.BravoVex.Scraping;
using Newtonsoft.Json.Linq;

namespace Examples
{
    // 059: the scraping engine. Examples.exe 059 <job> [store folder]
    //   scrap    one BC card approval lookup: first with the licence check (refused), then _NonAuth (status window,
    //            plug-in Melralia.BravoVex.Scraping.Service.BCCard, login, retrieval, reshaped 승인내역)
    //   ni       the same through SendRetrieveDataNI_NonAuth (no status window)
    //   api      API mode (NeoiCube.ini PlatformType=VIRTUAL): the request goes to SFW.asmx on the stand-in
    //   mux      two requests through SendRetrieveDataMux (multi-status window)
    //   multi    a batch through SendRetrieveDataMultiNI (licence check first) and SendRetrieveDataMulti
    //   service  ServiceFactory.CreateService("KRX") (a typed service whose plug-in is not installed)
    //   certs    Certification.GetCertList / GetForderCertList on an NPKI folder (made when missing)
    // The stand-in site (stubs/ServerStandIn) runs in-process on a free port with the store given (or a new one).
    public static class Example059
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "scrap";
            using (ServerStandIn.Server server = StartSite(args.Length > 1 && args[1] != "" ? args[1] : null))
            {
                switch (job)
                {
                    case "scrap":
                        WriteAuthXml("10501");
                        Print(ServiceFactory.SendRetrieveData(Request()));
                        Print(ServiceFactory.SendRetrieveData_NonAuth(Request()));
                        break;
                    case "ni":
                        Print(ServiceFactory.SendRetrieveDataNI_NonAuth(Request()));
                        break;
                    case "api":
                        string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NeoiCube.ini");
                        File.WriteAllText(ini, "[InfoSys]\r\nPlatformType=VIRTUAL\r\n");
                        try { Print(ServiceFactory.SendRetrieveData(Request())); }
                        finally { File.Delete(ini); }
                        break;
                    case "mux":
                        object[] first = Request(), second = Request();
                        second[11] = "9999-0000-0000-0000";
                        object[,] param = new object[2, 19];
                        for (int i = 0; i < 19; i++) { param[0, i] = first[i]; param[1, i] = second[i]; }
                        foreach (DataTable table in ServiceFactory.SendRetrieveDataMux(param)) Print(table);
                        break;
                    case "multi":
                        List<string[]> batch = new List<string[]> { Array.ConvertAll(Request(), o => (string)o) };
                        foreach (DataTable table in ServiceFactory.SendRetrieveDataMultiNI(batch, 1, 60)) Print(table);
                        foreach (DataTable table in ServiceFactory.SendRetrieveDataMulti(batch)) Print(table);
                        break;
                    case "service":
                        try { Console.WriteLine(ServiceFactory.CreateService("KRX")); }
                        catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
                        break;
                    case "certs":
                        string folder = Path.Combine(ServerStandIn.Server.DataFolder, "certs");
                        if (!Directory.Exists(Path.Combine(folder, "NPKI"))) TestCertificate.Write(folder, "hong()0001", "secret123");
                        Print(Certification.GetForderCertList(folder));
                        Console.WriteLine("password secret123 opens the key: " + Melralia.BravoVex.Scraping.Interface.DZ_PKCS.CheckCertPassword(
                            Certification.GetForderCertList(folder).Rows[0]["인증서경로"].ToString(), "secret123"));
                        break;
                    case "esero":
                    case "certdialog":
                        // The chooser scans the profile's LocalLow\NPKI; here the profile is a folder of the store.
                        string profile = Path.Combine(ServerStandIn.Server.DataFolder, "profile");
                        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(profile, ".config"));
                        if (!Directory.Exists(Path.Combine(profile, "LocalLow"))) TestCertificate.Write(Path.Combine(profile, "LocalLow"), "hong()0001", "secret123");
                        string password = args.Length > 2 ? args[2] : "secret123";
                        System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 1500 };
                        user.Tick += (s, e) => AnswerCertDialog(password);
                        user.Start();
                        if (job == "certdialog")
                        {
                            Print(EseroCertification.CertVerification(true, "", false, true, "1"));
                            break;
                        }
                        Print(EseroCertification.CertInfo(true, false));
                        chooserAnswers = 0;
                        Print(EseroCertification.CheckRegisterCert());
                        chooserAnswers = 0;
                        Console.WriteLine("RegisterCertification: " + EseroCertification.RegisterCertification("71", "1", false, 1, false));
                        break;
                    default:
                        Console.WriteLine("jobs: scrap ni api mux multi service certs certdialog");
                        return 1;
                }
            }
            return 0;
        }

        private static int chooserAnswers;

        /// <summary>
        /// Plays the user: at the certificate chooser, the first certificate, the password, then 확인 (when it stays
        /// open, its message is printed and it is cancelled; a chooser opened again is cancelled); any other
        /// dialog (a message box) is printed and answered No.
        /// </summary>
        private static void AnswerCertDialog(string password)
        {
            foreach (System.Windows.Forms.Form form in new List<System.Windows.Forms.Form>(System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()))
            {
                Melralia.BravoVex.Scraping.Interface.CertVeriForm chooser = form as Melralia.BravoVex.Scraping.Interface.CertVeriForm;
                if (!form.Visible || !form.Modal) continue;
                if (chooser == null)
                {
                    System.Reflection.FieldInfo text = form.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    Console.WriteLine("dialog: " + (text != null ? text.GetValue(form) : form.Text));
                    form.DialogResult = System.Windows.Forms.DialogResult.No;
                    continue;
                }
                if (chooserAnswers++ == 0)
                {
                    FindAll<System.Windows.Forms.TextBox>(chooser).ForEach(t => { if (t.UseSystemPasswordChar) t.Text = password; });
                    chooser.Button1.PerformClick();
                    if (!chooser.Visible) return;
                    Console.WriteLine("chooser says: " + chooser.label4.Text);
                }
                chooser.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
        }

        private static List<T> FindAll<T>(System.Windows.Forms.Control parent) where T : System.Windows.Forms.Control
        {
            List<T> found = new List<T>();
            foreach (System.Windows.Forms.Control control in parent.Controls)
            {
                if (control is T) found.Add((T)control);
                found.AddRange(FindAll<T>(control));
            }
            return found;
        }

        /// <summary>The licence file DSMUpdate\Xml\Auth.xml beside the program, with the user code the licence check sends.</summary>
        public static void WriteAuthXml(string userCode)
        {
            string path = Melralia.BravoVex.Scraping.Auth.AuthService.AuthXmlPath;
            Melralia.BravoVex.Scraping.Auth.Common.CheckDirectory(path);
            File.WriteAllText(path, "<Auth><UserCode>" + Melralia.BravoVex.Scraping.Auth.Common.Encrypt(userCode) + "</UserCode></Auth>");
        }

        /// <summary>A BC card (C/1/04) approval lookup with ID login for this month.</summary>
        public static object[] Request()
        {
            string from = DateTime.Today.ToString("yyyyMM") + "01";
            string to = DateTime.Today.ToString("yyyyMMdd");
            return new object[] { "C", "1", "04", "1", "", "bcuser", "bcpass", "", "", "", "11", "1234-5678-9012-3456", from, to, "", "", "", "", "" };
        }

        /// <summary>
        /// Starts the stand-in site with a store (made when empty: one BC card account and two approvals
        /// this month) and points the engine's settings at it.
        /// </summary>
        public static ServerStandIn.Server StartSite(string storeFolder)
        {
            ServerStandIn.Server server = new ServerStandIn.Server(FreePort(), storeFolder ?? Path.Combine(Path.GetTempPath(), "scraping_" + Guid.NewGuid().ToString("N")));
            if (ServerStandIn.Server.Load("scraping_accounts").Count == 0)
            {
                ServerStandIn.Server.Save("scraping_accounts", new JArray(new JObject { ["CB코드"] = "04", ["id"] = "bcuser", ["pw"] = "bcpass" }));
                string today = DateTime.Today.ToString("yyyyMMdd");
                ServerStandIn.Server.Save("scraping_rows", new JArray(Approval(today, "103015", "00112233", "15000", "문구사"), Approval(today, "181500", "00112234", "42000", "식당")));
            }
            server.Start();
            Environment.SetEnvironmentVariable("MELRALIA_SCRAPING_SITE", server.BaseUrl);
            ServiceFactory.SFWUrl = server.BaseUrl + "SFW.asmx";
            Environment.SetEnvironmentVariable("MELRALIA_DSW_48", server.BaseUrl + "DSW.asmx");
            Melralia.BravoVex.Scraping.Auth.DSW_48.AuthWebService.DefaultUrl = server.BaseUrl + "DSW.asmx";
            return server;
        }

        private static JObject Approval(string date, string time, string number, string amount, string shop)
        {
            JObject row = new JObject { ["CB코드"] = "04", ["거래구분"] = "11", ["카드번호"] = "1234-5678-9012-3456", ["승인일자"] = date, ["승인시간"] = time,
                ["승인번호"] = number, ["승인금액"] = amount, ["가맹점명"] = shop, ["국내외구분"] = "국내", ["승인취소여부"] = "승인", ["부가세"] = "0", ["봉사료"] = "0" };
            foreach (string column in new[] { "해외이용금액", "상태", "카드종류", "매입일자", "할부기간", "거래유형", "승인상태", "승인취소코드", "결제예정일", "사업자번호",
                "사업자대표자명", "가맹점번호", "사업자전화번호", "사업자주소", "업종", "국가코드", "환율", "수수료", "비고", "사이트카드번호", "부분취소금액" })
            {
                row[column] = "";
            }
            return row;
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static void Print(DataTable table)
        {
            if (table == null) { Console.WriteLine("(null)"); return; }
            Console.WriteLine("[{0}] {1} row(s)", table.TableName, table.Rows.Count);
            foreach (DataRow row in table.Rows)
            {
                List<string> cells = new List<string>();
                foreach (DataColumn column in table.Columns)
                {
                    if (row[column].ToString() != "") cells.Add(column.ColumnName + "=" + row[column]);
                }
                Console.WriteLine("  " + string.Join(", ", cells));
            }
        }
    }
}
