using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Ionic.Zip;
using Melralia.ReportDesigner.FileManager;
using Xunit;

namespace Tests
{
    public class FileManagerTests
    {
        private static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t051_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void ContainerIsSavedEncryptedAndLoadedBackWithItsInformation()
        {
            string dir = NewFolder();
            var control = new FileControl();
            string first = control.SaveFile(Path.Combine(dir, "r.drf"), Examples.Example051.Entries(), FileMode.CreateNew);
            string second = control.SaveFile(Path.Combine(dir, "r.drf"), Examples.Example051.Entries(), FileMode.CreateNew);
            Assert.Equal("r_01.drf", first);
            Assert.Equal("r_02.drf", second);

            string path = Path.Combine(dir, first);
            control.FileUpdate(path, new FileInformation { Title = "Sales", Creator = "me" });
            Assert.Equal("Sales", control.LoadFileInformation(path).Title);

            var loaded = new Dictionary<string, MemoryStream>();
            control.LoadFile(path, ref loaded);
            Assert.Equal("<Rows><Row Region=\"North\" Q1=\"120\"/></Rows>", Encoding.UTF8.GetString(loaded["Data/sales.xml"].ToArray()));
            Assert.Contains("Config/FileInformation", loaded.Keys);

            using (ZipFile zip = ZipFile.Read(path))
                Assert.ThrowsAny<Exception>(() => zip["sales.drf"].Extract(new MemoryStream()));   // no password, no content

            File.SetLastWriteTime(path, new DateTime(2001, 1, 1));
            control.ChangeFileDate(path);
            Assert.True(File.GetLastWriteTime(path) > DateTime.Now.AddHours(-1), "file date taken from the report entry");
        }

        [Fact]
        public void AppendMergesIntoTheExistingContainer()
        {
            string dir = NewFolder();
            var control = new FileControl();
            string path = Path.Combine(dir, "a.drf");
            control.SaveFile(path, Examples.Example051.Entries(), FileMode.Create, "a");
            control.SaveFile(path, new Dictionary<string, MemoryStream> { { "sales.drf", new MemoryStream(Encoding.UTF8.GetBytes("v2")) }, { "extra.txt", new MemoryStream(new byte[] { 1 }) } }, FileMode.Append, "a");
            var loaded = new Dictionary<string, MemoryStream>();
            control.LoadFile(path, ref loaded);
            Assert.Equal(3, loaded.Count);
            Assert.Equal("v2", Encoding.UTF8.GetString(loaded["sales.drf"].ToArray()));
        }

        [Fact]
        public void UnzipRefusesAnArchiveWithAnEntryOutsideTheTargetFolder()
        {
            string dir = NewFolder();
            string zipPath = Path.Combine(dir, "evil.zip");
            using (var zip = new ZipFile())
            {
                zip.AddEntry("good.txt", "ok");
                zip.AddEntry("../escaped.txt", "bad");
                zip.Save(zipPath);
            }
            string target = Path.Combine(dir, "out");
            Assert.ThrowsAny<Exception>(() => new FileControl().FileUnzip(zipPath, target));
            Assert.False(File.Exists(Path.Combine(target, "good.txt")));
            Assert.False(File.Exists(Path.Combine(dir, "escaped.txt")));
        }

        [Fact]
        public void DownloadDialogFetchesAndUnzipsFromTheServer()
        {
            string dir = NewFolder();
            Assert.Equal(0, Examples.Example051.Download(dir));
            Assert.True(File.Exists(Path.Combine(dir, "client", "Data", "sales.xml")));
        }
    }
}
