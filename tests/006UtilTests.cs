using Microsoft.Win32;
using Xunit;
using Zalvinor.Quamevel.Print;

namespace Tests
{
    public class Util006Tests
    {
        [Fact]
        public void JsonDropsNullsAndReadsBack()
        {
            string json = QuamevelPrintUtil.SerializeJSon(new Classes.JsonObject { Method = "PrintDrf", Params = new Classes.Params { AppID = "SAO0101" } });
            Assert.Equal("{\"Method\":\"PrintDrf\",\"Params\":{\"AppID\":\"SAO0101\"}}", json);
            Assert.Equal("SAO0101", QuamevelPrintUtil.DeserializeJson<Classes.JsonObject>(json).Params.AppID);
        }

        [Fact]
        public void ResultEnvelopeIsUrlEncoded()
        {
            Assert.Equal("{\"resultCode\":\"0000\",\"resultMsg\":\"a%20b%26c\"}", QuamevelPrintUtil.resultData("0000", "a b&c"));
        }

        [Fact]
        public void AesRoundTrip()
        {
            string cipher = QuamevelPrintUtil.AES_encrypt("토큰 42");
            Assert.NotEqual("토큰 42", cipher);
            Assert.Equal("토큰 42", QuamevelPrintUtil.AES_decrypt(cipher));
        }

        [Fact]
        public void RegistryWriteCreatesKey()
        {
            QuamevelPrintUtil.RegistryWrite(QuamevelPrintUtil.RegistryBasicKey.CURRENT_USER, @"Software\Zalvinor\Quamevel\Tests", "Count", 7, RegistryValueKind.DWord);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Zalvinor\Quamevel\Tests"))
            {
                Assert.Equal(7, key.GetValue("Count"));
            }
        }
    }
}
