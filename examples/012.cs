using System;
using System.IO;
using System.Threading;
using Zalvinor;

namespace Examples
{
    // 012 Zalvinor.WelraVia: Examples.exe 012 write <SMARTAPRINT|BILL365PRINT> <STATE|ERROR|PATH|INFO|DEBUG> <text>
    //                        Examples.exe 012 purge
    // The log folder is C:\Zalvinor\Quamevel\Log\ (on Linux /Zalvinor/Quamevel/Log/). WelraVia makes it when it
    // writes; this host makes it first so that purge can list it.
    public static class Example012
    {
        static readonly string Folder = Path.DirectorySeparatorChar == '\\' ? @"C:\Zalvinor\Quamevel\Log\" : "/Zalvinor/Quamevel/Log/";

        public static int Run(string[] args)
        {
            Directory.CreateDirectory(Folder);
            WelraVia log = new WelraVia();
            if (args.Length == 4 && args[0] == "write")
            {
                log.WriteLoginfo((WelraVia.Application)Enum.Parse(typeof(WelraVia.Application), args[1]), (WelraVia.Level)Enum.Parse(typeof(WelraVia.Level), args[2]), args[3]);
                Thread.Sleep(500);
                string strPath = Folder + args[1] + DateTime.Now.ToString("yyyyMMdd") + ".log";
                Console.WriteLine(strPath);
                Console.Write(File.ReadAllText(strPath));
                return 0;
            }
            if (args.Length == 1 && args[0] == "purge")
            {
                log.DeleteLogFile();
                Thread.Sleep(500);
                Console.WriteLine("left: " + string.Join(", ", Directory.GetFiles(Folder)));
                return 0;
            }
            Console.WriteLine("usage: 012 write <app> <level> <text> | purge");
            return 1;
        }
    }
}
