using System;
using System.Linq;
using System.Text.RegularExpressions;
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
        public void LayoutJobsWriteOneLayoutAndOneAFormIndex()
        {
            string output = DigitalTests.RunExample("054");
            Assert.Contains("== layout job: True", output);
            Assert.Contains("== e-book layout job: True", output);
            Assert.Matches(@"SACL0122_1\.drf: [1-9]\d* bytes", output);
            Assert.Matches(@"SACL0122_2\.drf: [1-9]\d* bytes", output);
            Assert.Matches(@"SACL0122_3\.drf: [1-9]\d* bytes", output);
        }

        [Fact]
        public void MultipartMailApiGetsTheFilesAsParts()
        {
            Assert.Equal(200, new PrintExtension().Run(Example054.MailJob(server.BaseUrl, true)));
            JArray mails = ServerStandIn.Server.Load("print_mails");
            Assert.Equal("급여명세서_김하늘.pdf", (string)mails[0]["files"][0]["name"]);
            Assert.Equal(12, (int)mails[0]["files"][0]["size"]);
        }

        [Fact]
        public void FaxJobMergesTheFormsIntoOneFaxForTheBatchDialog()
        {
            string output = DigitalTests.RunExample("054 fax");
            Assert.Contains("batch dialog: fax '월평균보수 변경신고서, 피보험자격취득신고서' to 근로복지공단 서울지사 0226700300, 2 page(s), from 하늘상사 (1238145678)", output);
            Assert.Matches(@"\.tif: \d+ bytes, 2 page\(s\) 1728x2292, 1728x2292", output);
            Assert.Contains("== fax job: True", output);
        }

        [Fact]
        public void QrJobSendsTheEncryptedFilingOnceAndTheCheckRefusesItAgain()
        {
            string output = DigitalTests.RunExample("054 qr");
            Assert.Contains("review '전송 서식 확인': page 1/1", output);
            Assert.Matches(@"SOAP wsSendRecoImageQuamevel: jsonData \d+ chars, bData \d+ bytes \(the TIFF's \d+ bytes AES-encrypted: True\), answered 1", output);
            Assert.Contains("result: ty_result 0 '이미 전송된 신고서입니다.'", output);
        }

        [Fact]
        public void YellowUmbrellaJobsUploadEachPdfAndReportTheStatus()
        {
            string output = DigitalTests.RunExample("054 yellow");
            Assert.Equal(new[] { "1", "2", "2" }, Regex.Matches(output, @"== status (\d+)").Cast<Match>().Select(m => m.Groups[1].Value));
            Assert.Equal(4, Regex.Matches(output, @"uploaded \S+: %PDF, 1 page\(s\)").Count);
        }
    }
}
