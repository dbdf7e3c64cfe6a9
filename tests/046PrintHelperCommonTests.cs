using System;
using System.IO;
using Examples;
using Melralia.PrintHelper.Common.Data;
using Melralia.PrintHelper.Common.Utility;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    [Collection("Cloud")]
    public class PrintHelperCommonTests : CloudTest
    {
        [Fact]
        public void SignedCallIsAcceptedOnlyWithTheIssuedHashKey()
        {
            string api = server.BaseUrl + "smarta/common/service-key/";
            Assert.NotNull(JObject.Parse(WebRequestUtility.GetReportData_Post(api, "use_security=1", Example054.Token, Example054.Hash, Cno))["security_key"]);
            Assert.Equal(401, (int)JObject.Parse(WebRequestUtility.GetReportData_Post(api, "use_security=1", Example054.Token, "not-the-key", Cno))["resultCode"]);
        }

        [Fact]
        public void LayoutVersionIsRecordedOnceAndDoubledNamesAreCleared()
        {
            string list = Path.GetTempFileName();
            string drf = Path.GetTempFileName();
            File.WriteAllText(drf, "<drf/>");
            string hash = FileHelper.GetHashCode(drf);
            Assert.Equal(64, hash.Length);
            WebRequestUtility.RenewalToHashcodeForDRF("A.drf", list, hash);
            WebRequestUtility.RenewalToHashcodeForDRF("A.drf", list, hash);
            WebRequestUtility.RenewalToHashcodeForDRF("B.drf", list, "b1");
            Assert.Equal(new[] { "A.drf : " + hash, "B.drf : b1" }, File.ReadAllLines(list));
            Assert.False(WebRequestUtility.PresenceToHashcodeForDRF("A.drf", list, "other"));

            WebRequestUtility.RenewalToHashcodeForDRF("A.drf", list, "older");
            WebRequestUtility.OverlapToHashcodeForDRF("A.drf", list);
            Assert.Equal(new[] { "B.drf : b1" }, File.ReadAllLines(list));
            File.Delete(list);
            File.Delete(drf);
        }

        [Fact]
        public void UserFormVersionIsNotRecordedWhenTheReplyBringsNoFile()
        {
            // The print API answers with its message only, without the Content-Length line and the file.
            string url = "http://127.0.0.1:" + Example001.FreePort() + "/";
            string old = GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL;
            string kor = Path.Combine("C:", "Zalvinor", "Quamevel", "QuamevelPrint", "print", "kor");
            Directory.CreateDirectory(Path.Combine(kor, "hashcode"));
            Directory.CreateDirectory(Path.Combine(kor, "user"));
            string list = Path.Combine(kor, "hashcode", "UserDRFList.txt");
            File.Delete(list);
            using (var http = new System.Net.HttpListener())
            {
                http.Prefixes.Add(url);
                http.Start();
                http.BeginGetContext(r =>
                {
                    System.Net.HttpListenerContext c = http.EndGetContext(r);
                    byte[] body = System.Text.Encoding.UTF8.GetBytes("{\"serverMsg\":\"no file\"}\r\n");
                    c.Response.OutputStream.Write(body, 0, body.Length);
                    c.Response.Close();
                }, null);
                try
                {
                    GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL = url;
                    WebRequestUtility.downloadUserReport("SACL0122.drf", "u046.drf", "loc", "20250101", "tk", "hk");
                }
                finally { GlobalData.SMARTA_ONLINE_PRINT_API_SERVER_URL = old; }
            }
            Assert.DoesNotContain("u046.drf : 20250101", File.ReadAllLines(list));
        }
    }
}
