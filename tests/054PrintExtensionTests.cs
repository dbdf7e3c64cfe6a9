using System;
using System.IO;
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
        public void MailLogKeepsAnAddressWithAPlus()
        {
            BaseParameter job = Example054.MailJob(server.BaseUrl, false);
            job.ExProcInfo["SUB_LIST"][0]["mail_to"] = "kim+pay@example.test";
            Assert.Equal(200, new PrintExtension().Run(job));
            JArray log = (JArray)ServerStandIn.Server.Load("print_logs")[0]["json_data"];
            Assert.Equal("kim+pay@example.test", (string)log[0]["mail_to"]);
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
        public void FaxJobFailsWhenAFormsLayoutIsMissing()
        {
            BaseParameter job = Example054.FaxJob(server.BaseUrl);
            job.ExProcInfo["SUB_LIST"][1]["DRF"] = "NOSUCH.drf";
            // The error's message box is closed as a user would.
            System.Windows.Forms.Timer close = new System.Windows.Forms.Timer { Interval = 300 };
            close.Tick += delegate { foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().Where(f => f.Visible && !f.InvokeRequired).ToList()) form.Close(); };
            close.Start();
            Assert.Equal(false, new PrintExtension().Run(job));
            close.Stop();
        }

        [Fact]
        public void QrFilingWithAWrongPageCountDoesNotStopTheNextFiling()
        {
            string dir = Path.Combine(Path.GetTempPath(), "qr054-" + Guid.NewGuid().ToString("N"));
            BaseParameter job = Example054.QrJob(server.BaseUrl, dir);
            JArray filings = (JArray)job.ExProcInfo["SUB_LIST"];
            JObject next = (JObject)filings[0][0];
            next["INSURE"] = "1";
            JObject first = (JObject)next.DeepClone();
            first["FILENAME"] = "SWSM0128_1001.tif";
            first["DRF"] = Path.Combine(Example054.Layouts("SWSM0128"), "SWSM0128.drf");
            first["API1"]["params"]["cd_form"] = first["API1"]["params"]["cd_menu"] = "SWSM0128";
            filings.Insert(0, new JArray(first));
            // SWSM0128's layout is declared at one row a page: its two rows count as two pages, its TIFF has one.
            JArray forms = (JArray)JObject.Parse(File.ReadAllText(Path.Combine(Path.GetDirectoryName(typeof(ServerStandIn.Server).Assembly.Location), "SeedPrint.json")))["print_forms"];
            forms[0]["rows_per_page"] = 1;
            ServerStandIn.Server.Save("print_print_forms", forms);

            new PrintExtension().Run(job);
            Assert.Equal(new[] { "SWSM0128:0", "SWSM0105:1" }, ServerStandIn.Server.Load("print_qr_results").Select(r => r["cd_menu"] + ":" + r["ty_result"]));
            Assert.Single(ServerStandIn.Server.Load("print_qr_filings"));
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
