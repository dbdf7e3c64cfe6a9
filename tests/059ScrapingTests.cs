using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using Examples;
using Melralia.BravoVex.Scraping;
using Melralia.BravoVex.Scraping.Base;
using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Interface;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>The scraping tests share the stand-in site's static store and the engine's static settings.</summary>
    [CollectionDefinition("scraping", DisableParallelization = true)]
    public class ScrapingCollection { }

    [Collection("scraping")]
    public class ScrapingTests : IDisposable
    {
        private readonly ServerStandIn.Server site = Example059.StartSite(null);

        public void Dispose() { site.Dispose(); }

        private static DataTable NonAuth(object[] request)
        {
            ServiceFactory.refData = new SendDataCLS.pData();
            return ServiceFactory.SendRetrieveDataNI_NonAuth(request);
        }

        /// <summary>
        /// Runs an example job in a program of its own: the engine finds its plug-ins and the updater by
        /// "\\"-joined paths, which need MONO_IOMAP, and 064 loads 066 into an AppDomain based on the program's folder.
        /// </summary>
        internal static string RunExample(string arguments)
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(ServiceFactory).Assembly.CodeBase).LocalPath);
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(folder, "Examples.exe") + "\" " + arguments)
            {
                UseShellExecute = false, RedirectStandardOutput = true, WorkingDirectory = folder, StandardOutputEncoding = Encoding.UTF8
            };
            start.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process process = Process.Start(start))
            {
                System.Threading.Tasks.Task<string> output = process.StandardOutput.ReadToEndAsync();
                if (!process.WaitForExit(180000))
                {
                    process.Kill();
                }
                return output.Result;
            }
        }

        [Fact]
        public void ScrapingRequestStopsAtTheLicenceAndRunsWithoutIt()
        {
            string output = RunExample("059 scrap");
            Assert.Contains("[ERROR] 1 row(s)\n  InvalidArgumentException=[EIE2100] 라이선스 인증이 거부되었습니다.", output);
            Assert.Contains("[승인내역] 2 row(s)", output);
            Assert.Contains("승인번호=00112233, 승인금액=15000", output);
            Assert.Contains("가맹점명=식당, 국내외구분=국내, 일자별순번=2", output);
        }

        [Fact]
        public void CertificateChooserReturnsTheChosenCertificateOrStaysOpenOnAWrongPassword()
        {
            Assert.Contains("인증서명=HONG()0001/", RunExample("059 certdialog"));
            string wrong = RunExample("059 certdialog \"\" wrongpw");
            Assert.Contains("chooser says: [EIE2020]", wrong);
            Assert.Contains("[ECE1018]", wrong);
        }

        [Fact]
        public void MissingMandatoryValueAndReversedPeriodAreRefusedBeforeLogin()
        {
            object[] request = Example059.Request();
            request[5] = "";
            Assert.Contains("[EIE2079] 필수 데이터가 입력되지 않았습니다.[로그인아이디]", (string)NonAuth(request).Rows[0][0]);
            request = Example059.Request();
            request[12] = "20991231";
            Assert.Contains("[EIE2004]", (string)NonAuth(request).Rows[0][0]);
        }

        [Fact]
        public void ApiModeAsksTheScrapingWebService()
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "NeoiCube.ini");
            File.WriteAllText(ini, "[InfoSys]\nPlatformType=VIRTUAL\n");
            try
            {
                DataTable result = ServiceFactory.SendRetrieveData(Example059.Request());
                Assert.Equal("승인내역", result.TableName);
                Assert.Equal(2, result.Rows.Count);
                object[] other = Example059.Request();
                other[11] = "9999-0000-0000-0000";
                Assert.Equal("SUCCESS", ServiceFactory.SendRetrieveData(other).TableName);
            }
            finally { File.Delete(ini); }
        }

        [Fact]
        public void MuxGivesOneTablePerRequestInOrder()
        {
            object[,] param = new object[2, 19];
            object[] request = Example059.Request();
            for (int i = 0; i < 19; i++) { param[0, i] = request[i]; param[1, i] = request[i]; }
            DataTable[] tables = ServiceFactory.SendRetrieveDataMux(param);
            Assert.Equal(2, tables.Length);
            Assert.All(tables, t => Assert.NotNull(t));
        }

        [Fact]
        public void MultiScrapingStopsAtTheLicenceCheckOrTheMissingStatusWindow()
        {
            List<string[]> batch = new List<string[]> { Array.ConvertAll(Example059.Request(), o => (string)o) };
            DataTable withoutWindow = ServiceFactory.SendRetrieveDataMultiNI(batch, 1, 60).Single();
            Assert.StartsWith("ERROR", withoutWindow.TableName);
            Assert.Contains("[EIE2", (string)withoutWindow.Rows[0][0]);
            Assert.Contains("[ESE5100]", (string)ServiceFactory.SendRetrieveDataMulti(batch).Single().Rows[0][0]);
        }

        [Fact]
        public void TypedServiceWithoutPluginCannotBeCreated()
        {
            CannotCreateServiceException e = Assert.Throws<CannotCreateServiceException>(() => ServiceFactory.CreateService("KRX"));
            Assert.Contains("[ECE9002]", e.Message);
        }

        [Fact]
        public void CertificateListAndPasswordCheck()
        {
            string folder = Path.Combine(ServerStandIn.Server.DataFolder, "certs");
            TestCertificate.Write(folder, "kim()0002", "pw-1234");
            DataTable list = Certification.GetForderCertList(folder);
            Assert.Equal("KIM()0002", (string)list.Rows.Cast<DataRow>().Single()["인증서명"]);
            Assert.Equal("금융결제원", (string)list.Rows[0]["발급기관명"]);
            string path = (string)list.Rows[0]["인증서경로"];
            Assert.True(DZ_PKCS.CheckCertPassword(path, "pw-1234"));
            Assert.False(DZ_PKCS.CheckCertPassword(path, "pw-9999"));
            string pub = "", pri = "";
            DZ_PKCS.GetCertFile(path, ref pub, ref pri);
            Assert.Equal(File.ReadAllBytes(Path.Combine(path, "signPri.key")), Convert.FromBase64String(pri));
        }

        [Fact]
        public void CatalogueAndErrorTexts()
        {
            Assert.Equal("비씨카드", CB코드.Name("04"));
            Assert.Equal("승인내역", 거래구분.Name("11"));
            Assert.StartsWith("[EIE2097]", ERRMSG.EIE2097);
            Assert.Equal(19, PARAMLIST.getList().Count);
        }
    }

    public class ScrapingBaseTests
    {
        [Fact]
        public void CheckerRules()
        {
            Assert.True(Checker.IsPrice("-1,234.50", false));
            Assert.False(Checker.IsPrice("", false));
            Assert.True(Checker.IsPrice("", true));
            Assert.True(Checker.IsCardPrice("10000(5000)", false));
            Assert.True(Checker.IsDate("2024-02-29", false));
            Assert.False(Checker.IsDate("20230229", false));
            Assert.True(Checker.IsTime("235959", false));
            Assert.False(Checker.IsTime("2460", false));
            Assert.Equal("12345678", Checker.CheckAccount(" 123-45-678 ", true));
            Assert.Throws<InitPlugInException>(() => Checker.CheckActiveXControl("00000000-0000-0000-0000-000000000000", "[EIE8002]"));
        }

        [Fact]
        public void ParserCutsBetweenMarkersOrThrows()
        {
            Assert.Equal("utf-8", Parser.SubString("Content-Type: text/xml; charset=utf-8\r\n", "charset=", "\r\n"));
            Assert.Throws<ParseException>(() => Parser.SubString("abc", "x", "c"));
            Assert.Equal(new[] { "2024", "01", "15" }, Parser.SplitDateString("2024.01.15"));
        }

        [Fact]
        public void IniValuesAreReadBySectionAndKey()
        {
            string ini = Path.GetTempFileName();
            File.WriteAllText(ini, "[Other]\nPlatformType=REAL\n[InfoSys]\n PlatformType = VIRTUAL\n");
            StringBuilder value = new StringBuilder(512);
            WinAPI.GetPrivateProfileString("InfoSys", "PlatformType", "", value, 512, ini);
            Assert.Equal("VIRTUAL", value.ToString());
            WinAPI.GetPrivateProfileString("InfoSys", "Missing", "none", value, 512, ini);
            Assert.Equal("none", value.ToString());
        }

        [Fact]
        public void SeedAndHas160MatchTheStandardVectors()
        {
            // KISA SEED test vector: key 0..15, plaintext 0, ECB, no padding.
            SEED seed = new SEED { KeyBytes = Enumerable.Range(0, 16).Select(i => (byte)i).ToArray(), ModType = SEED.MODE.AI_ECB, PadType = SEED.PADDING.AI_NO_PADDING };
            Assert.Equal("c11f22f20140505084483597e4370f43", Hex(seed.Encrypt(new byte[16])));
            SEED cbc = new SEED { KeyBytes = new byte[16], IV = new byte[16] };
            Assert.Equal("secret", Encoding.UTF8.GetString(cbc.Decrypt(cbc.Encrypt(Encoding.UTF8.GetBytes("secret")))));
            HAS160 has = new HAS160();
            has.update(Encoding.ASCII.GetBytes("abc"), 0, 3);
            Assert.Equal("975e810488cf2a3d49838478124afce4b1c78804", Hex(has.digest()));
            Assert.Equal("307964ef34151d37c8047adec7ab50f4ff89762d", Hex(has.digest()));
        }

        private static string Hex(byte[] bytes)
        {
            return string.Concat(bytes.Select(b => b.ToString("x2")));
        }
    }
}
