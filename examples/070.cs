using System;
using System.IO;
using BeldaRo.ZenveRex;

namespace Examples
{
    // 070: the fax-send header. Examples.exe 070 [company] [person] [mobile] [fax]
    // Writes the header for the fax driver and starts the installed fax program (WellaDex); prints the result code
    // (0 sent to WellaDex, 7 not installed: the preview sends it, 2xx input or ini file, 4xx installation) and the ini file.
    public static class Example070
    {
        public static int Run(string[] args)
        {
            string company = args.Length > 0 ? args[0] : "멜랄리아 상사";
            string person = args.Length > 1 ? args[1] : "홍길동";
            string mobile = args.Length > 2 ? args[2] : "010-1234-5678";
            string fax = args.Length > 3 ? args[3] : "02-555-0100";
            int result = new InfoMeFaxSendHeader().SendZenveRex(true, 1, company, person, mobile, fax, "token", "device", "C001", "user", "hash");
            Console.WriteLine("result " + result);
            if (File.Exists(InfoMeFaxSendHeader.IniFilePath)) Console.Write(InfoMeFaxSendHeader.IniFilePath + ":\n" + File.ReadAllText(InfoMeFaxSendHeader.IniFilePath));
            return result == InfoMeFaxSendHeader.Success || result == InfoMeFaxSendHeader.NotInstalled ? 0 : result;
        }
    }
}
