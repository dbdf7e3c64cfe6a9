using System;
using System.Data;
using System.IO;
using System.Reflection;
using Examples;
using Ionic.Zip;
using Melralia.BravoVex.Scraping.UpdateService;
using Melralia.Framework.Compress;
using Xunit;

namespace Tests
{
    [Collection("scraping")]
    public class UpdateTests : IDisposable
    {
        private readonly ServerStandIn.Server site = Example059.StartSite(null);

        public void Dispose() { site.Dispose(); }

        /// <summary>UpdateService loads the updater into an AppDomain based on the program's folder: run in the example program.</summary>
        private static string RunExample(string job)
        {
            return ScrapingTests.RunExample("064 " + job);
        }

        [Fact]
        public void UpdateListAndUpdateStopAtTheLicenceServer()
        {
            Assert.Contains("IsError=True Message=라이선스", RunExample("list"));
            Assert.Contains("completed: success=False 업데이트 오류 :: 라이선스", RunExample("update"));
        }

        [Fact]
        public void InitializeUpdateDeletesTheStoredUpdateList()
        {
            string folder = Path.GetDirectoryName(new Uri(typeof(UpdateService).Assembly.CodeBase).LocalPath);
            string xml = Path.Combine(folder, "DSMUpdate", "Xml", "Update.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(xml));
            File.WriteAllText(xml, "<UpdateFileInfo />");
            Assert.Contains("InitializeUpdate = True", RunExample("reset"));
            Assert.False(File.Exists(xml));
        }

        [Fact]
        public void CopyFailsWhenARowsDownloadFolderIsMissing()
        {
            DataTable list = new DataTable();
            foreach (string column in new[] { "서버파일명", "실제파일명", "다운로드경로" })
                list.Columns.Add(column);
            list.Rows.Add("NoSuchModule", "NoSuchModule.dll", "");
            MethodInfo copy = typeof(UpdateService).GetMethod("CopyFile", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.False((bool)copy.Invoke(new UpdateService(), new object[] { list }));
        }

        [Fact]
        public void PasswordZipUnpacksOnlyWithItsPassword()
        {
            string folder = Path.Combine(ServerStandIn.Server.DataFolder, "zip");
            Directory.CreateDirectory(folder);
            string zipPath = Path.Combine(folder, "module.zip");
            using (ZipFile zip = new ZipFile { Password = "pw" })
            {
                zip.AddEntry("module.dll", "module bytes");
                zip.Save(zipPath);
            }
            Assert.False(FileZip.ZipToFiles(zipPath, Path.Combine(folder, "bad"), "other"));
            Assert.True(FileZip.ZipToFiles(zipPath, Path.Combine(folder, "good"), "pw"));
            Assert.Equal("module bytes", File.ReadAllText(Path.Combine(folder, "good", "module.dll")));
        }
    }
}
