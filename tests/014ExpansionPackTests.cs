using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Examples;
using Melralia.Application.ExpansionPack.Data;
using Melralia.Application.ExpansionPack.Diagnostics;
using Melralia.Application.ExpansionPack.IO;
using Melralia.Application.ExpansionPack.Reflection;
using Melralia.Application.ExpansionPack.Runtime.Serialization;
using Melralia.Application.ExpansionPack.Security;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class ExpansionPack014Tests
    {
        static string Folder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "t014-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public void IniValuesAreWrittenReplacedAndReadBack()
        {
            string ini = Path.Combine(Folder(), "a.ini");
            INIFileManager.Write(ini, "Server", "Host", "one");
            INIFileManager.Write(ini, "Other", "Host", "two");
            INIFileManager.Write(ini, "server", "HOST", "three");
            Assert.Equal("three", INIFileManager.Read(ini, "Server", "Host"));
            Assert.Equal("two", INIFileManager.Read(ini, "Other", "host"));
            Assert.Equal("", INIFileManager.Read(ini, "Server", "Port"));
            Assert.Equal(4, File.ReadAllLines(ini).Length);
        }

        [Fact]
        public void TextLogIndentsItsLines()
        {
            TextLogManager log = new TextLogManager(Path.Combine(Folder(), "log", "x.log"));
            log.WriteLine(TextLogIndent.Two, "step");
            Assert.EndsWith("]   step", File.ReadAllLines(log.FileName)[0]);
        }

        [Fact]
        public void ObjectsRoundTripAndPluginsRunByName()
        {
            Example014.Memo memo = new Example014.Memo { Title = "t", Tag = 5 };
            Example014.Memo back = (Example014.Memo)SerializeObject.BinaryDeserialize(memo.BinarySerialize());
            Assert.Equal("t", back.Title);
            Assert.Equal(5, back.Tag);
            using (DynamicAssembly plugin = new DynamicAssembly(typeof(Example014).Assembly.Location, false))
            {
                object instance = plugin.CreateInstance("Examples.Plugin014", Type.EmptyTypes, new object[0]);
                Assert.Equal("AB", plugin.RunMethod(instance, "Echo", new[] { typeof(string) }, new object[] { "ab" }));
            }
        }

        [Fact]
        public void ClipboardCellsBecomeATypedTable()
        {
            Clipboard.SetData(DataFormats.CommaSeparatedValue, new MemoryStream(Encoding.Default.GetBytes("CODE,NAME\n1,pen\n2,ink\n")));
            DataTable table = new ExcelManager("x.xls").ReadByClipboard();
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("ink", table.Rows[1]["NAME"]);

            // A quoted thousands amount, a code column that turns to text and an empty date cell.
            Clipboard.SetData(DataFormats.CommaSeparatedValue, new MemoryStream(Encoding.Default.GetBytes("CODE,AMOUNT,DAY\n1,\"1,500\",2026-01-05\nA2,\"2,000\",\n")));
            table = new ExcelManager("x.xls").ReadByClipboard();
            Assert.Equal(new object[] { "A2", 2000m, DBNull.Value }, table.Rows[1].ItemArray);
            Assert.Equal(1500m, table.Rows[0]["AMOUNT"]);
        }

        [Fact]
        public void KeyGateRefusesOtherAssemblies()
        {
            Assert.Throws<NotSupportedException>(() => TorvoTixKeyValidator.ValidKeyAndToken(new byte[] { 1, 2 }, new byte[] { 3 }));
            Assert.Throws<NullReferenceException>(() => TorvoTixKeyValidator.ValidKeyAndToken(new byte[0], new byte[] { 3 }));
        }
    }
}
