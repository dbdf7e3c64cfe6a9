using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Melralia.Common.Windows.Forms;

namespace Examples
{
    // 026/027: the skinned message box, the "please wait" splash and the progress window. Examples.exe 026
    // A host form asks a yes/no question (answered by pressing the second button), shows the splash over
    // itself, then counts a progress window up to its total.
    public static class Example026
    {
        public static int Run(string[] args)
        {
            Form host = new Form { Text = "026", ClientSize = new Size(400, 300), StartPosition = FormStartPosition.CenterScreen };
            host.Shown += delegate
            {
                System.Windows.Forms.Timer press = new System.Windows.Forms.Timer { Interval = 300 };
                press.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f != host)
                            foreach (Control c in f.Controls)
                                if (c is Button && ((Button)c).DialogResult == DialogResult.No) { press.Stop(); ((Button)c).PerformClick(); return; }
                };
                press.Start();
                DialogResult answer = MsgBox.Show("저장하시겠습니까?", "확인", MsgBoxButtons.YesNo);
                press.Stop();
                Console.WriteLine("[msgbox] answer: " + answer);

                SbSplashBar splash = new SbSplashBar { Parent = host };
                splash.Show("처리 중입니다.");
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }
                Form shownSplash = null;
                foreach (Form f in Application.OpenForms) if (f.GetType().Name == "SpSplashBarForm") shownSplash = f;
                Console.WriteLine("[splash] splash window open: " + (shownSplash != null));
                splash.Close();

                SbProgressBar progress = new SbProgressBar { Parent = host };
                progress.Show("자료 받기", "받는 중", 4);
                for (int i = 1; i <= 4; i++) { progress.CompletedCount = i; Application.DoEvents(); }
                Console.WriteLine("[progress] {0}: {1} of 4 done, visible {2}", progress.Title, progress.CompletedCount, progress.Visible);
                progress.Close();
                host.Close();
            };
            Application.Run(host);
            return 0;
        }
    }
}
