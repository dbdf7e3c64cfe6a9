using System.IO;
using CONTROL.DatabaseExt;
using Examples;
using Xunit;

namespace Tests
{
    public class DatabaseExt001Tests
    {
        [Fact]
        public void YearDatabasePathIsGivenOnlyWhenTheFileExists()
        {
            string root = Path.Combine(Path.GetTempPath(), "ext001-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "1000", "2026"));
            File.WriteAllText(Path.Combine(root, "1000", "2026", "FUZZY3.db"), "");
            var wc = Example001.Workspace(root, "1000", "2026", "5");
            Assert.Equal(Path.Combine(root, "1000", "2026", "FUZZY3.db"), DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.YEAR));
            Assert.Equal("", DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.YEAR, DatabaseExt.eYear.NEXT_YEAR));
            wc.Connection.년도 = "2027";
            Assert.Equal(Path.Combine(root, "1000", "2026", "FUZZY3.db"), DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.YEAR, DatabaseExt.eYear.BEFOR));
            Assert.Equal("2027", wc.Connection.년도);
            Assert.Equal(Path.Combine(root, "1000", "FUZZY1.db"), DatabaseExt.DB_FULL_PATH(wc, DatabaseExt.eDB_TYPE.COMPANY));
        }

        [Fact]
        public void YearCheckRunsOnTheShiftedYearsDatabase()
        {
            string root = Path.Combine(Path.GetTempPath(), "ext001-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(root, "1000", "2027"));
            File.WriteAllBytes(Path.Combine(root, "1000", "2027", "FUZZY3.db"), new byte[0]);
            var wc = Example001.Workspace(root, "1000", "2026", "5");
            DatabaseExt.UPDATE_SCHEMA_YEAR(wc, DatabaseExt.eYear.NEXT_YEAR);
            Assert.False(File.Exists(Path.Combine(root, "FUZZY.db")));
        }

        [Fact]
        public void ScopeLogWritesItsTimeOnlyWhileSwitchedOn()
        {
            string before = Directory.GetCurrentDirectory(), dir = Path.Combine(Path.GetTempPath(), "scope001-" + System.Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Directory.SetCurrentDirectory(dir);
            try
            {
                Assert.Equal(0, Example001.Run(new[] { "scope", "월마감", "on" }));
                Assert.Matches(@"^\d+(\.\d+)? : 월마감$", File.ReadAllText(Path.Combine(dir, "Log", "TimeScope", "ViewTime.txt")));
                Assert.Contains(" : 월마감", File.ReadAllText(Path.Combine(dir, "EX001_Log.txt")));
                Assert.Equal(0, Example001.Run(new[] { "scope", "월마감", "off" }));
                Assert.False(File.Exists(Path.Combine(dir, "Log", "TimeScope", "ViewTime.txt")));
            }
            finally
            {
                Directory.SetCurrentDirectory(before);
            }
        }

        [Fact]
        public void SignInServiceStandInRefuses()
        {
            using (var server = new ServerStandIn.Server(Example001.FreePort()))
            {
                server.Start();
                CONTROL.DatabaseExt.Properties.Settings.Default["CONTROL_DatabaseExt_ServiceManagerMessenger_Auth"] = server.BaseUrl + "ServiceManagerMessenger/Auth.asmx";
                var auth = new CONTROL.DatabaseExt.ServiceManagerMessenger.Auth();
                Assert.StartsWith("http://127.0.0.1:", auth.Url);
                var ex = Assert.ThrowsAny<System.Web.Services.Protocols.SoapException>(() => auth.LoginProc("admin", "pw", "1"));
                Assert.Contains("refused", ex.Message);
            }
        }
    }
}
