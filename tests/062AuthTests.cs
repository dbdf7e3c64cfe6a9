using System;
using System.Data;
using System.IO;
using System.Xml;
using Examples;
using Melralia.BravoVex.Scraping.Auth;
using Xunit;

namespace Tests
{
    [Collection("scraping")]
    public class AuthTests : IDisposable
    {
        private readonly ServerStandIn.Server site = Example059.StartSite(null);

        public void Dispose() { site.Dispose(); }

        [Fact]
        public void HttpHandlerPostsAndReadsTheAnswer()
        {
            HTTPHandler http = new HTTPHandler();
            http.AddRequestHeader("Content-Type", "application/json");
            http.Send(site.BaseUrl + "scraping/site/login", "{\"CB코드\":\"04\",\"id\":\"bcuser\",\"pw\":\"bcpass\"}");
            Assert.Equal(200, http.Status);
            Assert.Contains("\"session\"", http.ResponseText);
            Assert.Throws<Melralia.BravoVex.Scraping.Exception.INetException>(() => http.Send(site.BaseUrl + "no/such/route"));
        }

        [Fact]
        public void RedirectIsReadAsItIsWhenRedirectionIsOff()
        {
            string url = "http://127.0.0.1:" + Example059.FreePort() + "/";
            using (System.Net.HttpListener listener = new System.Net.HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                System.Threading.Tasks.Task answer = listener.GetContextAsync().ContinueWith(t =>
                {
                    t.Result.Response.StatusCode = 302;
                    t.Result.Response.RedirectLocation = url + "next";
                    t.Result.Response.Close();
                });
                HTTPHandler http = new HTTPHandler { Redirection = false };
                http.Send(url + "login");
                Assert.Equal(302, http.Status);
                Assert.Equal(url + "next", http.GetResponseHeader("Location"));
                answer.Wait();
            }
        }

        [Fact]
        public void EncryptedNodeValueReadsBack()
        {
            string path = Path.Combine(ServerStandIn.Server.DataFolder, "Auth.xml");
            Common.CreateXML(path, "Auth");
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            doc.DocumentElement.AppendChild(Common.CreateXMLNode(doc, AuthNode.UserCode, "10501", true));
            Assert.StartsWith("#!7E$", doc.DocumentElement.InnerText);
            Assert.Equal("10501", Common.ParserXML(doc, AuthNode.UserCode, true));
            Assert.Equal("plain", Common.Decrypt("plain"));
        }

        [Fact]
        public void LicenceServerRefusesScrapingAndUpdates()
        {
            Example059.WriteAuthXml("10501");
            try
            {
                Assert.ThrowsAny<System.Web.Services.Protocols.SoapException>(() => AuthService.ScrapingAuth(Example059.Request()));
            }
            finally { File.Delete(AuthService.AuthXmlPath); }
            Assert.False(AuthService.ScrapingAuth(Example059.Request()));
            DataTable update = AuthService.UpdateAuth(new object[] { "10501", "75", "40" });
            Assert.Equal("ERROR", update.TableName);
            Assert.Contains("라이선스", (string)update.Rows[0][0]);
            Assert.Equal("ERROR", AuthService.CopyAuthXmlList().TableName);
        }
    }
}
