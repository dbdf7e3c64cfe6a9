using System;
using Microsoft.Win32;
using CommonData;
using Xunit;

namespace Tests
{
    public class CommonDataTests
    {
        [Fact]
        public void LoginValuesAreStoredAndThePasswordIsDesEncrypted()
        {
            Assert.True(Repository.WriteRegistry(Repository.LoginValue.LoginID, "관리자"));
            Assert.True(Repository.WriteRegistry(Repository.LoginValue.LoginPWD, Repository.Encrypt("비밀 1234")));
            Assert.Equal("관리자", Repository.ReadRegistry(Repository.LoginValue.LoginID));
            string strStored = Repository.ReadRegistry(Repository.LoginValue.LoginPWD);
            Assert.NotEqual("비밀 1234", strStored);
            Assert.Equal(0, Convert.FromBase64String(strStored).Length % 8);
            Assert.Equal("비밀 1234", Repository.Decrypt(strStored));
            Assert.Equal(string.Empty, Repository.Encrypt(""));
            Assert.Equal(string.Empty, Repository.Decrypt(null));
        }

        [Fact]
        public void ConnectionValuesAreStoredUnderDataConnectionPath()
        {
            Assert.True(Repository.WriteRegistry(Repository.DataValue.PORT, 3306));
            Assert.Equal("3306", Repository.ReadRegistry(Repository.DataValue.PORT));
            using (RegistryKey key = Repository.ReadRegistry(Repository.RegistryPath.DataConnectionPath))
                Assert.Equal("3306", key.GetValue("PORT"));
        }

        [Fact]
        public void SavedConnectionsAreAddedListedAndDeleted()
        {
            string strDb = "t025_" + Guid.NewGuid().ToString("N");
            Assert.True(Repository.AddDataBaseRegistryInfo(strDb, "개발", "IP", "127.0.0.1"));
            using (RegistryKey key = Repository.ReadDataBaseRegistryInfo(strDb))
            {
                Assert.Equal(new[] { "개발" }, key.GetSubKeyNames());
                Assert.Equal("127.0.0.1", key.OpenSubKey("개발").GetValue("IP"));
            }
            Assert.True(Repository.DelDataBaseRegistryInfo(strDb, "개발"));
            Assert.False(Repository.DelDataBaseRegistryInfo(strDb, "개발"));
            using (RegistryKey key = Repository.ReadDataBaseRegistryInfo(strDb))
                Assert.Empty(key.GetSubKeyNames());
            Assert.Null(Repository.ReadDataBaseRegistryInfo("t025_none_" + Guid.NewGuid().ToString("N")));
        }
    }
}
