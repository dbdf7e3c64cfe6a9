using System;
using System.IO;
using Examples;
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
    }
}
