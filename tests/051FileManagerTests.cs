using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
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
        public void EncryptedContainerIsUnzipped()
        {
            string dir = NewFolder();
            var control = new FileControl();
            string saved = control.SaveFile(Path.Combine(dir, "r.drf"), Examples.Example051.Entries(), FileMode.Create, "r");
            control.FileUnzip(Path.Combine(dir, saved), Path.Combine(dir, "out"));
            Assert.Equal("<Rows><Row Region=\"North\" Q1=\"120\"/></Rows>", File.ReadAllText(Path.Combine(dir, "out", "Data", "sales.xml")));
        }

        [Fact]
        public void DownloadDialogFetchesAndUnzipsFromTheServer()
        {
            string dir = NewFolder();
            Assert.Equal(0, Examples.Example051.Download(dir));
            Assert.True(File.Exists(Path.Combine(dir, "client", "Data", "sales.xml")));
        }

        [Fact]
        public void DownloadDialogEndsWithCancelWhenADownloadOrItsUnzipFails()
        {
            string dir = NewFolder();
            using (var server = new ServerStandIn.Server(Examples.Example001.FreePort(), Path.Combine(dir, "server")))
            {
                server.Start();
                string store = Path.Combine(ServerStandIn.Server.DataFolder, "downloads");
                Directory.CreateDirectory(store);
                // a damaged archive: its stored entry's bytes changed after writing
                using (var zip = new ZipFile { CompressionLevel = Ionic.Zlib.CompressionLevel.None })
                {
                    zip.AddEntry("a.txt", "damaged entry text");
                    zip.Save(Path.Combine(store, "damaged.zip"));
                }
                byte[] bytes = File.ReadAllBytes(Path.Combine(store, "damaged.zip"));
                bytes[Encoding.ASCII.GetString(bytes).IndexOf("damaged entry")] ^= 0x20;
                File.WriteAllBytes(Path.Combine(store, "damaged.zip"), bytes);

                foreach (string name in new[] { "missing.zip", "damaged.zip" })
                {
                    using (var dialog = new dlgDownLoader { DownLoadDirectory = Path.Combine(dir, name + ".d") })
                    using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
                    {
                        // answers the dialog's error boxes (captioned with the resource text ERRORMSG_ERROR)
                        closer.Tick += (s, e) =>
                        {
                            foreach (var box in System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>()
                                .Where(f => f.Modal && f != dialog && f.Text == "ERRORMSG_ERROR").ToList())
                                box.DialogResult = System.Windows.Forms.DialogResult.OK;
                        };
                        closer.Start();
                        dialog.DownLoadFiles.Add(server.BaseUrl + "update/drdesigner/" + name);
                        Assert.Equal(System.Windows.Forms.DialogResult.Cancel, dialog.ShowDialog());
                    }
                }
            }
        }
    }
}
