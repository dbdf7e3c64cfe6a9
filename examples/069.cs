using System;
using System.Windows.Forms;
using Presentation.Interface;

namespace Examples
{
    // 069: hands files and a message to the desktop messenger by renaming its window.
    // Examples.exe 069 [offline] [file...]
    // The messenger is a host program that is not here: a plain window with the messenger's title stands in for it,
    // and prints the request it finds in its title.
    public static class Example069
    {
        public static int Run(string[] args)
        {
            bool offline = args.Length > 0 && args[0] == "offline";
            string[] files = args.Length > (offline ? 1 : 0) ? args.Skip(offline ? 1 : 0) : new[] { "/tmp/report.pdf", "/tmp/fax.tif" };
            using (Form messenger = new Form { Text = offline ? "Neo-iPlus Messenger" : "Neo-iPlus Messenger (Online)" })
            {
                messenger.TextChanged += (s, e) => Console.WriteLine("messenger got: " + messenger.Text);
                messenger.Show();
                System.Windows.Forms.Application.DoEvents();
                IProxyController proxy = ProxyController.CreateProxyController();
                Console.WriteLine("running={0} signed in={1}", proxy.IsExecutedMessenger, proxy.IsLoginedMessenger);
                try
                {
                    proxy.ShowSendMessageDialogEx(files, "1", "monthly|report");
                    return 0;
                }
                catch (NullReferenceException e)
                {
                    Console.WriteLine("refused: " + e.Message);
                    return 1;
                }
            }
        }

        private static string[] Skip(this string[] a, int n)
        {
            string[] r = new string[a.Length - n];
            Array.Copy(a, n, r, 0, r.Length);
            return r;
        }
    }
}
