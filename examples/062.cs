using System;
using System.IO;
using System.Xml;
using Melralia.BravoVex.Scraping.Auth;

namespace Examples
{
    // 062: the scraping engine's support pieces. Examples.exe 062 <job> [text]
    //   http    HTTPHandler: a GET and a POST to the stand-in site, with the response text, status and headers
    //   xml     Common: an auth XML file whose node value is stored encrypted and read back (ParserXML)
    //   auth    AuthService.ScrapingAuth with the licence file in place: the stand-in licence server refuses
    public static class Example062
    {
        public static int Run(string[] args)
        {
            string job = args.Length > 0 ? args[0] : "http";
            using (ServerStandIn.Server server = Example059.StartSite(null))
            {
                switch (job)
                {
                    case "http":
                        HTTPHandler http = new HTTPHandler();
                        http.Send(server.BaseUrl + "scraping/site/home");
                        Console.WriteLine("GET {0} -> {1} {2}", http.RecentRequestUrl, http.Status, http.ResponseText);
                        http.AddRequestHeader("Content-Type", "application/json");
                        http.Send(server.BaseUrl + "scraping/site/login", "{\"CB코드\":\"04\",\"id\":\"bcuser\",\"pw\":\"bcpass\"}");
                        Console.WriteLine("POST -> {0} {1}", http.Status, http.ResponseText);
                        Console.WriteLine("Content-Type: " + http.GetResponseHeader("Content-Type"));
                        break;
                    case "xml":
                        string path = Path.Combine(ServerStandIn.Server.DataFolder, "Auth.xml");
                        Common.CreateXML(path, "Auth");
                        XmlDocument doc = new XmlDocument();
                        doc.Load(path);
                        doc.DocumentElement.AppendChild(Common.CreateXMLNode(doc, AuthNode.UserCode, args.Length > 1 ? args[1] : "10501", true));
                        doc.Save(path);
                        Console.WriteLine(File.ReadAllText(path));
                        doc.Load(path);
                        Console.WriteLine("UserCode = " + Common.ParserXML(doc, AuthNode.UserCode, true));
                        break;
                    case "auth":
                        Example059.WriteAuthXml("10501");
                        try { Console.WriteLine("ScrapingAuth = " + AuthService.ScrapingAuth(Example059.Request())); }
                        catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
                        break;
                    default:
                        Console.WriteLine("jobs: http xml auth");
                        return 1;
                }
            }
            return 0;
        }
    }
}
