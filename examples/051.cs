using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Melralia.ReportDesigner.FileManager;

namespace Examples
{
    // 051: the report file container. Examples.exe 051 [folder]
    // Saves two entries into an encrypted container (a free _NN name), adds its file information, loads it back,
    // extracts it to tmpConfig beside the program, and writes and unzips an unencrypted copy.
    // Examples.exe 051 download [folder]: the download dialog fetches a zip from the server stand-in and unzips it.
    public static class Example051
    {
        public static int Run(string[] args)
        {
            if (args.Length > 0 && args[0] == "download") return Download(Path.GetFullPath(args.Length > 1 ? args[1] : "download051"));
            string folder = Path.GetFullPath(args.Length > 0 ? args[0] : "report051");
            Directory.CreateDirectory(folder);
            var control = new FileControl();

            string saved = control.SaveFile(Path.Combine(folder, "sales.drf"), Entries(), FileMode.CreateNew);
            string path = Path.Combine(folder, saved);
            Console.WriteLine("saved {0} ({1} bytes)", path, new FileInfo(path).Length);

            control.FileUpdate(path, new FileInformation { Title = "Sales", Creator = "example", CreatedDate = DateTime.Now.ToString("s"), FileAlias = "sales" });
            FileInformation info = control.LoadFileInformation(path);
            Console.WriteLine("file information: title {0}, creator {1}, alias {2}", info.Title, info.Creator, info.FileAlias);

            var loaded = new Dictionary<string, MemoryStream>();
            control.LoadFile(path, ref loaded);
            foreach (var entry in loaded)
                Console.WriteLine("entry {0}: {1}", entry.Key, Encoding.UTF8.GetString(entry.Value.ToArray()).Replace("\n", " "));

            var drfOnly = new Dictionary<string, MemoryStream>();
            control.LoadDrfOnly(path, ref drfOnly);
            Console.WriteLine("report entries only: {0}", string.Join(", ", drfOnly.Keys));
            control.ChangeFileDate(path);
            Console.WriteLine("file date set to its report entry's date: {0:s}", File.GetLastWriteTime(path));

            foreach (string name in control.LoadRealFile(path))
                Console.WriteLine("extracted to tmpConfig: {0}", name);

            string plain = control.SaveFile(Path.Combine(folder, "plain.zip"), Entries(), FileMode.Create, "plain", true);
            string unzipTo = Path.Combine(folder, "unzipped");
            control.ExtractProgress += (s, e) => { if (e.CompleteAll) Console.WriteLine("unzip complete"); };
            control.FileUnzip(Path.Combine(folder, plain), unzipTo);
            foreach (string file in Directory.GetFiles(unzipTo, "*", SearchOption.AllDirectories))
                Console.WriteLine("unzipped {0}", file.Substring(unzipTo.Length + 1));
            return 0;
        }

        public static int Download(string folder)
        {
            var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            listener.Start();
            int port = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            using (var server = new ServerStandIn.Server(port, Path.Combine(folder, "server")))
            {
                server.Start();
                string store = Path.Combine(ServerStandIn.Server.DataFolder, "downloads");
                Directory.CreateDirectory(store);
                new FileControl().SaveFile(Path.Combine(store, "client.zip"), Entries(), FileMode.Create, "client", true);
                using (var dialog = new dlgDownLoader { DownLoadDirectory = Path.Combine(folder, "client") })
                {
                    dialog.DownLoadFiles.Add(server.BaseUrl + "update/drdesigner/client.zip");
                    System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                    Console.WriteLine("dialog result {0}, downloaded {1}", result, string.Join(", ", dialog.DownLoadCompletdFiles));
                    foreach (string file in Directory.GetFiles(dialog.DownLoadDirectory, "*", SearchOption.AllDirectories))
                        Console.WriteLine("in download folder: {0}", file.Substring(dialog.DownLoadDirectory.Length + 1));
                    return result == System.Windows.Forms.DialogResult.OK ? 0 : 1;
                }
            }
        }

        /// <summary>A report entry and a data entry, as the designer hands them over.</summary>
        public static Dictionary<string, MemoryStream> Entries()
        {
            return new Dictionary<string, MemoryStream>
            {
                { "sales.drf", new MemoryStream(Encoding.UTF8.GetBytes("<Report Title=\"Sales\"><Band Name=\"Data\"/></Report>")) },
                { "Data/sales.xml", new MemoryStream(Encoding.UTF8.GetBytes("<Rows><Row Region=\"North\" Q1=\"120\"/></Rows>")) },
            };
        }
    }
}
