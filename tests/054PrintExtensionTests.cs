using System;
using System.Linq;
using Examples;
using Melralia.Quamevel.Print.Extension;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    [Collection("Cloud")]
    public class PrintExtensionTests : CloudTest
    {
        [Fact]
        public void MailJobSendsEachMailWithItsAttachmentAndLogsTheResults()
        {
            Assert.Equal(200, new PrintExtension().Run(Example054.MailJob(server.BaseUrl, false)));
            JArray mails = ServerStandIn.Server.Load("print_mails");
            Assert.Equal(new[] { "kim@example.test", "lee@example.test" }, mails.Select(m => (string)m["mail_to"]));
            Assert.Equal(26, (int)mails[1]["files"][0]["size"]);
            JArray log = (JArray)ServerStandIn.Server.Load("print_logs")[0]["json_data"];
            Assert.Equal(new[] { "E01:1", "E02:1" }, log.Select(l => l["cd_emp"] + ":" + l["yn_send"]));
        }

        [Fact]
        public void MultipartMailApiGetsTheFilesAsParts()
        {
            Assert.Equal(200, new PrintExtension().Run(Example054.MailJob(server.BaseUrl, true)));
            JArray mails = ServerStandIn.Server.Load("print_mails");
            Assert.Equal("급여명세서_김하늘.pdf", (string)mails[0]["files"][0]["name"]);
            Assert.Equal(12, (int)mails[0]["files"][0]["size"]);
        }
    }
}
