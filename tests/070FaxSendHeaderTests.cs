using System.IO;
using BeldaRo.ZenveRex;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class FaxSendHeaderTests
    {
        private static int Send(string company, string fax)
        {
            return new InfoMeFaxSendHeader().SendZenveRex(false, 1, company, "kim", "010", fax, "t", "d", "c", "u", "h");
        }

        [Fact]
        public void HeaderGoesToTheIniFileAndMissingWellaDexMeansPreview()
        {
            Assert.Equal(InfoMeFaxSendHeader.NotInstalled, Send("first", "02-1"));
            Assert.Equal(InfoMeFaxSendHeader.NotInstalled, Send("second", "02-2"));
            string ini = File.ReadAllText(InfoMeFaxSendHeader.IniFilePath);
            Assert.Contains("COMPANY=second", ini);
            Assert.Contains("FAX=02-2", ini);
            Assert.Contains("READY=0", ini);
        }

        [Fact]
        public void BadHeaderValuesAreRefusedBeforeAnythingIsWritten()
        {
            Assert.Equal(201, Send("", "02"));
            Assert.Equal(202, Send(new string('x', 51), "02"));
            Assert.Equal(208, Send("a", new string('1', 21)));
            Assert.Equal(200, new InfoMeFaxSendHeader().SendZenveRex(true, 0, "a", "b", "c", "d", "", "", "", "", ""));
        }

        [Fact]
        public void InstalledFolderWithoutTheProgramIsReported()
        {
            string key = System.Environment.Is64BitOperatingSystem ? "RegistryKeyBeldaRo64" : "RegistryKeyBeldaRo32";
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "welladex-test")).FullName;
            using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key)) k.SetValue("RegistryKeyLocation", folder);
            try
            {
                Assert.Equal(408, Send("a", "02"));
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key)) k.SetValue("RegistryKeyLocation", folder + "-missing");
                Assert.Equal(407, Send("a", "02"));
            }
            finally { Registry.LocalMachine.DeleteSubKeyTree(key); }
        }
    }
}
