using System;
using System.IO;
using System.Linq;
using System.Threading;
using Zalvinor;
using Xunit;

namespace Tests
{
    public class WelraViaTests
    {
        static readonly string Folder = Path.DirectorySeparatorChar == '\\' ? @"C:\Zalvinor\Quamevel\Log\" : "/Zalvinor/Quamevel/Log/";

        [Fact]
        public void LogLineGoesToTheDailyFileOfItsApplication()
        {
            Directory.CreateDirectory(Folder);
            string strText = "t012 " + Guid.NewGuid();
            new WelraVia().WriteLoginfo(WelraVia.Application.BILL365PRINT, WelraVia.Level.PATH, strText);
            string strPath = Folder + "BILL365PRINT" + DateTime.Now.ToString("yyyyMMdd") + ".log";
            string strLine = null;
            for (int i = 0; i < 50 && strLine == null; i++)
            {
                Thread.Sleep(100);
                if (File.Exists(strPath)) strLine = File.ReadAllLines(strPath).FirstOrDefault(l => l.EndsWith(strText));
            }
            Assert.StartsWith("[WARN][BILL365PRINT][" + DateTime.Now.ToString("yyyy/MM/"), strLine);
        }

        [Fact]
        public void PurgeDeletesOnlyLogFilesCreatedMoreThanSevenDaysAgo()
        {
            Directory.CreateDirectory(Folder);
            string strOld = Folder + "SMARTAPRINT19990101.log", strOldText = Folder + "SMARTAPRINT19990101.txt", strNew = Folder + "SMARTAPRINT19990102.log";
            foreach (string strPath in new[] { strOld, strOldText, strNew }) File.WriteAllText(strPath, "x");
            File.SetCreationTime(strOld, DateTime.Now.AddDays(-8));
            File.SetCreationTime(strOldText, DateTime.Now.AddDays(-8));
            File.SetLastWriteTime(strOld, DateTime.Now.AddDays(-8));
            File.SetLastWriteTime(strOldText, DateTime.Now.AddDays(-8));
            new WelraVia().DeleteLogFile();
            for (int i = 0; i < 50 && File.Exists(strOld); i++) Thread.Sleep(100);
            Assert.False(File.Exists(strOld));
            Assert.True(File.Exists(strOldText));
            Assert.True(File.Exists(strNew));
            File.Delete(strOldText);
            File.Delete(strNew);
        }
    }
}
