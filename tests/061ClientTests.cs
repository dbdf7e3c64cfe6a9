using System;
using System.IO;
using System.Text;
using DzDB_ClientClassLib;
using Melralia.DBMS.Provider;
using Xunit;

namespace Tests
{
    [Collection("sdb")]
    public unsafe class ClientTests
    {
        static byte[] C(string text)
        {
            return Encoding.UTF8.GetBytes(text + "\0");
        }

        static string S(sbyte* text)
        {
            return new string(text);
        }

        [Fact]
        public void SessionOpensOnlyAtThisMachineAndEndsWithEnd()
        {
            Assert.NotNull(Sdb.Root);
            using (DzDB_ClientClsLib lib = new DzDB_ClientClsLib())
            {
                int err = 0;
                fixed (byte* far = C("sdb.invalid"), ip = C("127.0.0.1"))
                {
                    lib.GetServerDbRootDir(&err);
                    Assert.Equal(100, err);
                    Assert.Equal(-1, lib.Begin((sbyte*)far, 5000, 3));
                    Assert.Equal(0, lib.Begin((sbyte*)ip, 5000));
                    Assert.Equal(Sdb.Root, S(lib.GetServerDbRootDir(&err)));
                    Assert.Equal(0, err);
                    Assert.Matches(@"^\d+\.\d+$", S(lib.ServerVersion(2, &err)));
                    Assert.Equal(0, lib.End());
                    lib.GetServerDbRootDir(&err);
                    Assert.Equal(100, err);
                }
            }
        }

        [Fact]
        public void FileCallsCopyAndForceDelete()
        {
            string db = Sdb.NewDb(), copy = Path.Combine(Path.GetDirectoryName(db), "B.DDF");
            Directory.CreateDirectory(Path.GetDirectoryName(db));
            File.WriteAllText(db, string.Empty);
            using (DzDB_ClientClsLib lib = new DzDB_ClientClsLib())
            {
                int err = 0;
                fixed (byte* ip = C("localhost"), a = C(db), b = C(copy))
                {
                    lib.Begin((sbyte*)ip, 5000);
                    Assert.Equal(1, lib.ServerFileCopy((sbyte*)a, (sbyte*)b, &err));
                    Assert.Equal(0, lib.ServerFileCopy((sbyte*)a, (sbyte*)b, &err));
                    Assert.NotEqual(0, err);
                    Assert.Equal(1, lib.ServerFileDelete((sbyte*)b, &err));
                    Assert.Equal(0, lib.ServerFileExist((sbyte*)b, &err));
                    Assert.Equal(1, lib.ServerFileExist((sbyte*)a, &err));
                    lib.ExecuteFree();
                }
            }
        }

        [Fact]
        public void KillIsRefusedWhileUsersAreOnAndForcedKillDropsThem()
        {
            string db = Sdb.NewDb();
            using (DzDBConnection conn = Sdb.Open(db))
            using (DzDB_ClientClsLib lib = new DzDB_ClientClsLib())
            {
                int err = 0;
                fixed (byte* ip = C("127.0.0.1"), path = C(db))
                {
                    lib.Begin((sbyte*)ip, 5000);
                    Assert.Equal(1, lib.ServerConnectedUser((sbyte*)path, &err));
                    Assert.Equal(0, lib.ServerKill(&err));
                    Assert.True(err >= 1); // other test classes may still hold sessions on the shared server
                    Assert.Equal(1, lib.ServerForcedKill(&err));
                    Assert.Equal(0, err);
                }
                DzDBException e = Assert.Throws<DzDBException>(() => Sdb.Scalar(conn, "SELECT 1"));
                Assert.StartsWith("[SDB] 서버에 연결 할 수 없습니다", e.Message);
                Assert.Equal(System.Data.ConnectionState.Closed, conn.State);
                conn.Open();
                Assert.Equal(1L, Sdb.Scalar(conn, "SELECT 1"));
            }
        }
    }
}
