using System;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;

namespace Examples
{
    // 013 DSMUpdate.Component.ProgressBar: Examples.exe 013 <min> <max> <value> [png]
    // Shows the bar on a form (with and without drop shadow), prints the clamped Minimum/Maximum/Value,
    // and saves a screenshot when a path is given.
    public static class Example013
    {
        public static int Run(string[] args)
        {
            Form form = new Form { Text = "013 ProgressBar", ClientSize = new System.Drawing.Size(320, 110) };
            DSMUpdate.Component.ProgressBar bar = new DSMUpdate.Component.ProgressBar { Left = 10, Top = 10, Width = 300, Height = 30 };
            DSMUpdate.Component.ProgressBar flat = new DSMUpdate.Component.ProgressBar { Left = 10, Top = 60, Width = 300, Height = 30, DropShadow = false, ProgressBarColor = System.Drawing.Color.OrangeRed };
            form.Controls.Add(bar);
            form.Controls.Add(flat);
            foreach (DSMUpdate.Component.ProgressBar b in new[] { bar, flat })
            {
                b.Minimum = int.Parse(args[0]);
                b.Maximum = int.Parse(args[1]);
                b.Value = int.Parse(args[2]);
            }
            Console.WriteLine("Minimum={0} Maximum={1} Value={2}", bar.Minimum, bar.Maximum, bar.Value);
            form.Shown += (s, e) => new Thread(() =>
            {
                Thread.Sleep(500);
                if (args.Length > 3) Process.Start(new ProcessStartInfo("import", "-window root " + args[3]) { UseShellExecute = false }).WaitForExit();
                form.BeginInvoke(new MethodInvoker(form.Close));
            }).Start();
            System.Windows.Forms.Application.Run(form);
            return 0;
        }
    }
}
