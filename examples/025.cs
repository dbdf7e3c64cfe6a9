using System;
using Microsoft.Win32;
using CommonData;

namespace Examples
{
    // 025 CommonData.Repository (HKLM\Software\DRDesigner; under Mono the registry lives in files):
    //   login <id> <password>                  write LoginID and the DES-encrypted LoginPWD, read both back
    //   data <ip> <port> <db>                  write and read the DB connection values
    //   db add <db> <conn> <name> <value>      add a saved connection; db list <db>; db del <db> <conn>
    //   crypt <text>                           Encrypt then Decrypt
    public static class Example025
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "login":
                    Console.WriteLine("write: {0}, {1}", Repository.WriteRegistry(Repository.LoginValue.LoginID, args[1]), Repository.WriteRegistry(Repository.LoginValue.LoginPWD, Repository.Encrypt(args[2])));
                    Console.WriteLine("LoginID = {0}", Repository.ReadRegistry(Repository.LoginValue.LoginID));
                    Console.WriteLine("LoginPWD (stored) = {0}", Repository.ReadRegistry(Repository.LoginValue.LoginPWD));
                    Console.WriteLine("LoginPWD (decrypted) = {0}", Repository.Decrypt(Repository.ReadRegistry(Repository.LoginValue.LoginPWD)));
                    return 0;
                case "data":
                    Repository.WriteRegistry(Repository.DataValue.IP, args[1]);
                    Repository.WriteRegistry(Repository.DataValue.PORT, args[2]);
                    Repository.WriteRegistry(Repository.DataValue.DBName, args[3]);
                    foreach (Repository.DataValue value in Enum.GetValues(typeof(Repository.DataValue)))
                        Console.WriteLine("{0} = {1}", value, Repository.ReadRegistry(value));
                    using (RegistryKey key = Repository.ReadRegistry(Repository.RegistryPath.DataConnectionPath))
                        Console.WriteLine("{0}: {1}", key.Name, string.Join(", ", key.GetValueNames()));
                    return 0;
                case "db":
                    if (args[1] == "add") Console.WriteLine("added: " + Repository.AddDataBaseRegistryInfo(args[2], args[3], args[4], args[5]));
                    if (args[1] == "del") Console.WriteLine("deleted: " + Repository.DelDataBaseRegistryInfo(args[2], args[3]));
                    using (RegistryKey key = Repository.ReadDataBaseRegistryInfo(args[2]))
                    {
                        if (key == null) { Console.WriteLine("no database " + args[2]); return 0; }
                        foreach (string strConn in key.GetSubKeyNames())
                            using (RegistryKey conn = key.OpenSubKey(strConn))
                                foreach (string strName in conn.GetValueNames())
                                    Console.WriteLine("{0}/{1}: {2} = {3}", args[2], strConn, strName, conn.GetValue(strName));
                    }
                    return 0;
                case "crypt":
                    {
                        string strEncrypted = Repository.Encrypt(args[1]);
                        Console.WriteLine("Encrypt = {0}", strEncrypted);
                        Console.WriteLine("Decrypt = {0}", Repository.Decrypt(strEncrypted));
                        return 0;
                    }
            }
            Console.WriteLine("usage: 025 login|data|db|crypt ...");
            return 1;
        }
    }
}
