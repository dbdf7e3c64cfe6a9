using System;
using System.IO;
using Melralia.PrintHelper.Common.Utility;

namespace Examples
{
    // 046: the online print service client. A signed call to the print API stand-in (accepted with the
    // issued hash key, refused with another), then the layout version list: a .drf's SHA-256 recorded
    // once per version, a doubled name cleared.  Examples.exe 046 [drfFile]
    public static class Example046
    {
        public static int Run(string[] args)
        {
            using (ServerStandIn.Server server = Example007.Connect(new string[0]))
            {
                string api = server.BaseUrl + "smarta/common/service-key/";
                Console.WriteLine("== signed: " + WebRequestUtility.GetReportData_Post(api, "use_security=1", Example054.Token, Example054.Hash, Example007.Cno));
                Console.WriteLine("== other key: " + WebRequestUtility.GetReportData_Post(api, "use_security=1", Example054.Token, "not-the-key", Example007.Cno));
            }

            string drf = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "SACL0122_1.drf");
            if (!File.Exists(drf)) File.WriteAllText(drf, "<drf version=\"1\"/>");
            string list = Path.Combine(Path.GetTempPath(), "hash046-" + Guid.NewGuid().ToString("N") + ".txt");
            string name = Path.GetFileName(drf);
            string hash = FileHelper.GetHashCode(drf);
            Console.WriteLine("== " + name + " SHA-256 " + hash);
            WebRequestUtility.RenewalToHashcodeForDRF(name, list, hash);
            WebRequestUtility.RenewalToHashcodeForDRF(name, list, hash);
            Console.WriteLine("== recorded: " + WebRequestUtility.PresenceToHashcodeForDRF(name, list, hash) + ", lines " + File.ReadAllLines(list).Length);
            WebRequestUtility.RenewalToHashcodeForDRF(name, list, "an-older-version");
            WebRequestUtility.OverlapToHashcodeForDRF(name, list);
            Console.WriteLine("== after two versions were listed: lines " + File.ReadAllLines(list).Length);
            File.Delete(list);
            return 0;
        }
    }
}
