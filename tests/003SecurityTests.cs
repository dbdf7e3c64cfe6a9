using System.Data;
using CONTROL.SecurityIPLUS;
using Melralia.Exceptions.Cryptography;
using Xunit;
using V2 = Melralia.Security.Cryptography.iPlus.V2;
using V3 = Melralia.Security.Cryptography.iPlus.V3;

namespace Tests
{
    public class Security003Tests
    {
        [Fact]
        public void ResidentNumberKeepsItsBirthPartAndComesBack()
        {
            string cipher = Security._EncoderSOCIAL("9001011234567");
            Assert.StartsWith("9001011", cipher);
            Assert.DoesNotContain("234567", cipher);
            Assert.Contains(V3.CryptProvider.Header, cipher);
            Assert.Equal("9001011234567", Security._DecoderSOCIAL(cipher));
        }

        [Fact]
        public void TableColumnsAreEncipheredAndDecipheredInPlace()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("NO_SOCIAL");
            dt.Columns.Add("NO_ACCT");
            dt.Rows.Add("8505052345678", "110-22-333");
            Security._EncoderSOCIAL(ref dt, "NO_SOCIAL");
            Security._EncoderString(ref dt, "NO_ACCT", 0);
            Assert.NotEqual("110-22-333", dt.Rows[0]["NO_ACCT"]);
            Security._DecoderSOCIAL(ref dt, "NO_SOCIAL");
            Security._DecoderString(ref dt, "NO_ACCT", 0);
            Assert.Equal("8505052345678", dt.Rows[0]["NO_SOCIAL"]);
            Assert.Equal("110-22-333", dt.Rows[0]["NO_ACCT"]);
        }

        [Fact]
        public void EachGenerationReadsItsOwnAndOlderCipherTextsOnly()
        {
            var v2 = new V2.CryptProvider();
            var v3 = new V3.CryptProvider();
            string old = v2.EncryptString("1234", null, 'B');
            string now = v3.EncryptString("1234", null, 'B');
            Assert.StartsWith("#@B@#", now);
            Assert.Equal("1234", v3.DecryptString(old, null));
            Assert.Equal(now, v2.DecryptString(now, null));
            Assert.False(v3.IsNewVersion(old, null));
            Assert.True(v3.IsNewVersion(now, null));
            Assert.Equal("plain", v3.DecryptString("plain", null));
            Assert.Throws<CryptographyException>(() => v3.DecryptString(now.Substring(0, now.Length - 4) + "AAA=", null));
        }

        [Fact]
        public void HashIsTaggedAndNotHashedTwice()
        {
            string hash = Security._SHAEncoderString("secret1!");
            Assert.StartsWith("★§", hash);
            Assert.Equal(hash, Security._SHAEncoderString(hash));
            Assert.Equal(hash, Security._SHAEncoderString("SECRET1!"));
        }

        [Fact]
        public void PasswordPolicyNeedsLengthAndKinds()
        {
            Assert.Equal("", Security.CheckPassword("Abc123!@xy"));
            Assert.Equal("", Security.CheckPassword("abcdef1234"));
            string verdict = Security.CheckPassword("abc123");
            Assert.Contains("길이 오류", verdict);
            Assert.Contains("특수문자 누락", verdict);
        }

        [Fact]
        public void RowsAreGroupedAndSummed()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("CD_DEPT");
            dt.Columns.Add("AM", typeof(decimal));
            dt.Rows.Add("D1", 100m);
            dt.Rows.Add("D'2", 50m);
            dt.Rows.Add("D1", 25.5m);
            DataTable sum = Security.GROUP_BY_SUM(dt, new[] { "CD_DEPT" }, new[] { "AM" });
            Assert.Equal(2, sum.Rows.Count);
            Assert.Equal(125.5m, sum.Select("CD_DEPT = 'D1'")[0]["AM"]);
            Assert.Equal(2, Security.GROUP_BY(dt, new[] { "CD_DEPT" }).Rows.Count);
        }

        [Fact]
        public void TableIsBackedUpOncePerCompanyAndYear()
        {
            string root = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "bk003-" + System.Guid.NewGuid().ToString("N"));
            System.IO.Directory.CreateDirectory(root);
            var wc = Examples.Example001.Workspace(root, "1000", "2026", "5");
            wc.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.SQLite;
            DataTable dt = new DataTable("EMP");
            dt.Columns.Add("NO_SOCIAL");
            dt.Rows.Add("9001011234567");
            ALLKILL_NEW.BackUpData(wc, "EMP", dt);
            ALLKILL_NEW.BackUpData(wc, "EMP", dt);
            DataTable saved = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(wc).ExecuteSelectCommand(wc.Connection.DBType,
                "SELECT CD_COM, YM_INSA, XML_DATA FROM BACKUP_SECURITY_TMP WHERE TABLE_NAME = {0}", new object[] { "EMP" }).ResultDataSet.Tables[0];
            Assert.Equal(1, saved.Rows.Count);
            Assert.Equal("2026", saved.Rows[0]["YM_INSA"]);
            Assert.Contains("9001011234567", (string)saved.Rows[0]["XML_DATA"]);
        }

        [Fact]
        public void KeyLockIsRefusedWithoutTheHostsList()
        {
            Assert.False(new KeyLockCheck().ISBrilaVoKeyLock("12345"));
        }
    }
}
