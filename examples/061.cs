using System;
using System.IO;
using System.Text;
using DzDB_ClientClassLib;

namespace Examples
{
    // Part 061, the DzDB client wrapper: Examples.exe 061 [serverFolder]
    // Talks to the client stand-in's server folder (DZDB_SERVER_ROOT) at 127.0.0.1 through the wrapper's own calls.
    public static class Example061
    {
        public static unsafe int Run(string[] args)
        {
            string root = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "sdb-061-" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Environment.SetEnvironmentVariable("DZDB_SERVER_ROOT", root);
            string db = Path.Combine(root, "A.DDF"), copy = Path.Combine(root, "B.DDF");
            Directory.CreateDirectory(root);
            File.WriteAllBytes(db, new byte[0]);

            using (DzDB_ClientClsLib lib = new DzDB_ClientClsLib())
            {
                int err = 0;
                fixed (byte* far = C("sdb.invalid"), ip = C("127.0.0.1"), pDb = C(db), pCopy = C(copy), cmd = C("true"))
                {
                    Console.WriteLine("begin at another host: {0}, error {1}", lib.Begin((sbyte*)far, 5000, 3, &err), err);
                    Console.WriteLine("begin: {0}, error {1}", lib.Begin((sbyte*)ip, 5000, &err), err);
                    Console.WriteLine("root: {0}", S(lib.GetServerDbRootDir(&err)));
                    Console.WriteLine("version: {0}", S(lib.ServerVersion(2, &err)));
                    Console.WriteLine("exists: {0}", lib.ServerFileExist((sbyte*)pDb, &err));
                    Console.WriteLine("copy: {0}, copy exists: {1}", lib.ServerFileCopy((sbyte*)pDb, (sbyte*)pCopy, &err), File.Exists(copy));
                    Console.WriteLine("users of the copy: {0}", lib.ServerConnectedUser((sbyte*)pCopy, &err));
                    Console.WriteLine("disconnect its users: {0}", lib.ServerDisConnectDbAllUser((sbyte*)pCopy, &err));
                    Console.WriteLine("delete copy: {0}, copy exists: {1}", lib.ServerFileDelete((sbyte*)pCopy, &err), File.Exists(copy));
                    Console.WriteLine("delete again: {0}, error {1}", lib.ServerFileDelete((sbyte*)pCopy, &err), err);
                    Console.WriteLine("process: {0}", lib.ServerExecuteProcess((sbyte*)cmd, &err));
                    lib.ExecuteFreeDynamicBufferOnly();
                    lib.ExecuteFree();
                    Console.WriteLine("kill: {0}, error {1}", lib.ServerKill(&err), err);
                    Console.WriteLine("root after the kill: error {0}", lib.GetServerDbRootDir(&err) == null ? -1 : err);
                    Console.WriteLine("begin again: {0}; forced kill: {1}", lib.Begin((sbyte*)ip, 5000, &err), lib.ServerForcedKill(&err));
                    Console.WriteLine("end: {0}", lib.End());
                }
            }
            return 0;
        }

        static byte[] C(string text)
        {
            return Encoding.UTF8.GetBytes(text + "\0");
        }

        static unsafe string S(sbyte* text)
        {
            return text == null ? "(null)" : new string(text, 0, Strlen(text), Encoding.UTF8);
        }

        static unsafe int Strlen(sbyte* text)
        {
            int n = 0;
            while (text[n] != 0) n++;
            return n;
        }
    }
}
