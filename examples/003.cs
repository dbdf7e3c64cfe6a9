using System;
using System.Data;
using CONTROL.SecurityIPLUS;

namespace Examples
{
    // 003 CONTROL.SecurityIPLUS (field encryption; the cipher is this build's own iPlus CryptProvider):
    //   social <resident no.>            encipher the last 6 digits, decipher back
    //   value <text>                     encipher a whole value (account/card number), decipher back
    //   column <rrn> <account> [...]     a table's NO_SOCIAL and NO_ACCT columns enciphered and deciphered back
    //   hash <text>                      SHA-256 password hash
    //   password <text>                  password policy verdict
    //   group <dept:amount> [...]        rows grouped by department, amounts summed; also the distinct groups
    //   keylock <key>                    the key-lock list lookup (refused while the host has put no list)
    //   holiday <yyyyMMdd>               holiday lookup (SQL Server kind; not reachable here, so false)
    //   backup <folder> <rrn> [...]      a table backed up (as XML) into BACKUP_SECURITY_TMP of an SQLite DB in the folder
    //                                    before conversion; a second backup of the same table and year is not added
    public static class Example003
    {
        public static int Run(string[] args)
        {
            switch (args.Length > 0 ? args[0] : "")
            {
                case "social":
                    {
                        string cipher = Security._EncoderSOCIAL(args[1]);
                        Console.WriteLine("enciphered: " + cipher);
                        Console.WriteLine("deciphered: " + Security._DecoderSOCIAL(cipher));
                        return 0;
                    }
                case "value":
                    {
                        string cipher = Security._EncoderString(args[1]);
                        Console.WriteLine("enciphered: " + cipher);
                        Console.WriteLine("deciphered: " + Security._DecoderString(cipher));
                        return 0;
                    }
                case "column":
                    {
                        DataTable dt = new DataTable("FTB_TRADE");
                        dt.Columns.Add("NO_SOCIAL");
                        dt.Columns.Add("NO_ACCT");
                        for (int i = 1; i + 1 < args.Length; i += 2)
                            dt.Rows.Add(args[i], args[i + 1]);
                        Security._EncoderSOCIAL(ref dt, "NO_SOCIAL");
                        Security._EncoderString(ref dt, "NO_ACCT", 0);
                        Print("enciphered", dt);
                        Security._DecoderSOCIAL(ref dt, "NO_SOCIAL");
                        Security._DecoderString(ref dt, "NO_ACCT", 0);
                        Print("deciphered", dt);
                        return 0;
                    }
                case "hash":
                    Console.WriteLine(Security._SHAEncoderString(args[1]));
                    return 0;
                case "password":
                    {
                        string verdict = Security.CheckPassword(args[1]);
                        Console.WriteLine(verdict.Length == 0 ? "accepted" : verdict);
                        return 0;
                    }
                case "group":
                    {
                        DataTable dt = new DataTable();
                        dt.Columns.Add("CD_DEPT");
                        dt.Columns.Add("AM", typeof(decimal));
                        for (int i = 1; i < args.Length; i++)
                            dt.Rows.Add(args[i].Split(':')[0], decimal.Parse(args[i].Split(':')[1]));
                        Print("GROUP_BY_SUM", Security.GROUP_BY_SUM(dt, new[] { "CD_DEPT" }, new[] { "AM" }));
                        Print("GROUP_BY", Security.GROUP_BY(dt, new[] { "CD_DEPT" }));
                        return 0;
                    }
                case "keylock":
                    Console.WriteLine("listed: " + new KeyLockCheck().ISBrilaVoKeyLock(args[1]));
                    return 0;
                case "backup":
                    {
                        var wc = Example001.Workspace(args[1], "1000", "2026", "5");
                        wc.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.SQLite;
                        DataTable dt = new DataTable("EMP");
                        dt.Columns.Add("NO_SOCIAL");
                        for (int i = 2; i < args.Length; i++)
                            dt.Rows.Add(args[i]);
                        ALLKILL_NEW.BackUpData(wc, "EMP", dt);
                        ALLKILL_NEW.BackUpData(wc, "EMP", dt);
                        var rows = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(wc).ExecuteSelectCommand(wc.Connection.DBType,
                            "SELECT TABLE_NAME, CD_COM, YM_INSA, PRD_ACCOUNTS, XML_DATA FROM BACKUP_SECURITY_TMP", new object[0]);
                        Print("BACKUP_SECURITY_TMP", rows.ResultDataSet.Tables[0]);
                        return 0;
                    }
                case "holiday":
                    {
                        var wc = new Melralia.Fuzzy.Framework.WorkspaceContext();
                        Console.WriteLine("holiday: " + Holiday._공휴일여부(wc, args[1]));
                        return 0;
                    }
            }
            Console.WriteLine("usage: 003 social|value|column|hash|password|group|keylock|holiday ...");
            return 1;
        }

        static void Print(string title, DataTable dt)
        {
            Console.WriteLine(title + ":");
            foreach (DataRow row in dt.Rows)
                Console.WriteLine("  " + string.Join(" | ", row.ItemArray));
        }
    }
}
