using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Melralia.Application.ExpansionPack.Data;
using Melralia.Application.ExpansionPack.Diagnostics;
using Melralia.Application.ExpansionPack.Drawing;
using Melralia.Application.ExpansionPack.Forms;
using Melralia.Application.ExpansionPack.Forms.Contols;
using Melralia.Application.ExpansionPack.IO;
using Melralia.Application.ExpansionPack.Reflection;
using Melralia.Application.ExpansionPack.Runtime.Serialization;
using Melralia.Application.ExpansionPack.Security;

namespace Examples
{
    // Part 014 (application expansion pack): Examples.exe 014 [folder] [seconds]
    // INI write/read, the text log, image stretch and info, object serialization, the plug-in assembly loaded from
    // its bytes, the provider loader and the Excel reader (their DLL / OLE DB provider are not here: the error is
    // printed), the assembly-key gate, and the borderless form with the folder tree, a four-state button and a
    // bordered panel; the tree selects <folder>/sub when the folder lies under the home folder.
    public static class Example014
    {
        [Serializable]
        public class Memo : SerializeObject
        {
            public string Title;
        }

        [STAThread]
        public static int Run(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "ep014-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            int seconds = args.Length > 1 ? int.Parse(args[1]) : 1;
            Directory.CreateDirectory(Path.Combine(folder, "sub", "deeper"));

            string ini = Path.Combine(folder, "setting.ini");
            INIFileManager.Write(ini, "Server", "Host", "127.0.0.1");
            INIFileManager.Write(ini, "Server", "Port", "5000");
            Console.WriteLine("ini: {0}:{1} -> {2}", INIFileManager.Read(ini, "Server", "Host"), INIFileManager.Read(ini, "server", "port"), File.ReadAllText(ini).Replace(Environment.NewLine, " | "));

            TextLogManager log = new TextLogManager(Path.Combine(folder, "log", "ep014.log"));
            log.WriteLine("started");
            log.WriteLine(TextLogIndent.Two, "indented");
            Console.WriteLine("log: {0}", File.ReadAllText(log.FileName).Replace("\r\n", " | "));

            using (Bitmap source = new Bitmap(40, 20))
            using (Image stretched = GraphicManager.CreateStretchImage(source, 80, 80))
            {
                ImageInfo info = GraphicManager.GetImageInfo(stretched);
                Console.WriteLine("image: {0}x{1} {2}", info.Width, info.Height, info.PixelFormat);
            }

            Memo memo = new Memo { Title = "월말 마감", Tag = 3 };
            Memo back = (Memo)SerializeObject.BinaryDeserialize(memo.BinarySerialize());
            Console.WriteLine("serialize: {0} / {1}", back.Title, back.Tag);

            using (DynamicAssembly plugin = new DynamicAssembly(typeof(Example014).Assembly.Location, false))
            {
                Console.WriteLine("plug-in classes: {0}", plugin.GetClasses().Length);
                object instance = plugin.CreateInstance("Examples.Plugin014", Type.EmptyTypes, new object[0]);
                object text = plugin.RunMethod(instance, "Echo", new[] { typeof(string) }, new object[] { "hello" });
                Console.WriteLine("plug-in Echo: {0}", text);
            }

            try { ProviderLoader.Load(ProviderType.SQLite, "Data Source=x.db"); }
            catch (FileNotFoundException e) { Console.WriteLine("provider: {0}", e.Message); }
            // ExcelManager.Read() opens the sheets through the Jet/ACE OLE DB provider, which is not on this machine; the
            // clipboard import (cells copied from a spreadsheet as CSV) runs here.
            Clipboard.SetData(DataFormats.CommaSeparatedValue, new MemoryStream(System.Text.Encoding.Default.GetBytes("CODE,NAME,AMOUNT\n1,볼펜,1500\n2,노트,3200\n")));
            DataTable pasted = new ExcelManager(Path.Combine(folder, "book.xls")).ReadByClipboard();
            if (pasted == null) Console.WriteLine("clipboard: nothing");
            else foreach (DataRow row in pasted.Rows) Console.WriteLine("clipboard row: {0} {1} {2} ({3})", row[0], row[1], row[2], pasted.Columns[2].DataType.Name);

            AssemblyName me = typeof(INIFileManager).Assembly.GetName();
            try { TorvoTixKeyValidator.ValidKeyAndToken(me.GetPublicKey(), me.GetPublicKeyToken()); Console.WriteLine("key gate: passed"); }
            catch (Exception e) { Console.WriteLine("key gate: {0}", e.Message); }

            BaseForm form = new BaseForm { Text = "확장팩", Size = new Size(500, 400) };
            FolderTreeView tree = new FolderTreeView { Location = new Point(10, 40), Size = new Size(300, 300) };
            BorderPanel panel = new BorderPanel { Location = new Point(320, 40), Size = new Size(160, 100), BorderColor = Color.SteelBlue };
            FourStateImageButton button = new FourStateImageButton { Location = new Point(330, 160), Size = new Size(80, 24), ImageNormal = new Bitmap(80, 24) };
            form.Controls.Add(tree);
            form.Controls.Add(panel);
            form.Controls.Add(button);
            form.Shown += (s, e) =>
            {
                Console.WriteLine("folder tree: root {0}, {1} folders", tree.Nodes.Count > 0 ? tree.Nodes[0].Text : "-", tree.Nodes.Count > 0 ? tree.Nodes[0].Nodes.Count : 0);
                // The tree starts at the home folder: a folder given under it is found and selected.
                try { tree.SelectedPath = Path.Combine(folder, "sub"); Console.WriteLine("folder tree: selected {0} ({1})", tree.SelectedPath, tree.SelectedName); }
                catch (DirectoryNotFoundException) { Console.WriteLine("folder tree: {0} not found in the tree", Path.Combine(folder, "sub")); }
                Timer timer = new Timer { Interval = seconds * 1000 };
                timer.Tick += (s2, e2) => { timer.Stop(); form.Close(); };
                timer.Start();
            };
            Application.Run(form);
            return 0;
        }
    }

    /// <summary>The plug-in's class, created and run by name.</summary>
    public class Plugin014
    {
        public string Echo(string text)
        {
            return text.ToUpper();
        }
    }
}
