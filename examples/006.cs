using System;
using Microsoft.Win32;
using Zalvinor.Quamevel.Print;

namespace Examples
{
    // 006: the print/agent bridge helpers: an agent message to JSON and back (nulls dropped), the
    // result envelope, the fixed-key AES round trip, a registry write read back, the system drive.
    // Examples.exe 006 [text to encrypt]
    public static class Example006
    {
        public static int Run(string[] args)
        {
            string text = args.Length > 0 ? args[0] : "인쇄 에이전트 토큰 42";
            Classes.JsonObject message = new Classes.JsonObject { MainMethod = "print", Method = "PrintDrf", AgentName = "QuamevelPrint", Params = new Classes.Params { Agent = "QuamevelPrint", AppID = "SAO0101" } };
            string json = QuamevelPrintUtil.SerializeJSon(message);
            Console.WriteLine("== SerializeJSon: " + json);
            Classes.JsonObject back = QuamevelPrintUtil.DeserializeJson<Classes.JsonObject>(json);
            Console.WriteLine("== DeserializeJson: Method=" + back.Method + ", Params.AppID=" + back.Params.AppID);
            Console.WriteLine("== resultData: " + QuamevelPrintUtil.resultData("0000", "정상 처리 완료"));
            string cipher = QuamevelPrintUtil.AES_encrypt(text);
            Console.WriteLine("== AES_encrypt: " + cipher);
            Console.WriteLine("== AES_decrypt: " + QuamevelPrintUtil.AES_decrypt(cipher));
            QuamevelPrintUtil.RegistryWrite(QuamevelPrintUtil.RegistryBasicKey.CURRENT_USER, @"Software\Zalvinor\Quamevel\Example", "LastText", text, RegistryValueKind.String);
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\Zalvinor\Quamevel\Example"))
            {
                Console.WriteLine("== RegistryWrite read back: " + key.GetValue("LastText"));
            }
            Console.WriteLine("== systemDrive: " + QuamevelPrintUtil.systemDrive);
            return 0;
        }
    }
}
