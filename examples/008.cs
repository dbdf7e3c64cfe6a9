using System;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Helper;
using Zalvinor.Quamevel.Rest;
using Zalvinor.Quamevel.Rest.Extension.KeyLock;

namespace Examples
{
    // 008: the key-lock (licence) lookup. The stand-in answers as a licence server that always
    // refuses, so the lookup ends in the code's refusal path.  Examples.exe 008 [keylock_code]
    public static class Example008
    {
        public static int Run(string[] args)
        {
            string keyLock = args.Length > 0 ? args[0] : "KL-2026-0001";
            using (Example007.Connect(new string[0]))
            {
                IRestClient client = QuamevelClientHelper.QuamevelClient.RestFactory.CreateRestClient();
                try
                {
                    KeyLockInformation info = client.GetInformation(keyLock);
                    Console.WriteLine(info == null ? "no key-lock record" : "key lock " + info.keylock_code + " is_test=" + info.is_test);
                    return 0;
                }
                catch (QuamevelServerException e)
                {
                    Console.WriteLine("refused: " + e.Message + " (" + e.ResultCode + " " + e.ResultMsg + ")");
                    return 2;
                }
            }
        }
    }
}
