using System.Threading;
using System.Windows.Forms;
using Melralia.Common.Windows.Forms;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class CommonFormsTests
    {
        static void OnHost(System.Action<Form> job)
        {
            Form host = new Form();
            host.Shown += delegate { try { job(host); } finally { host.Close(); } };
            Application.Run(host);
        }

        [Fact]
        public void MessageBoxReturnsTheButtonPressed()
        {
            DialogResult answer = DialogResult.None;
            OnHost(host =>
            {
                System.Windows.Forms.Timer press = new System.Windows.Forms.Timer { Interval = 200 };
                press.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                        if (f.Modal && f != host)
                            foreach (Control c in f.Controls)
                                if (c is Button && ((Button)c).DialogResult == DialogResult.No) { press.Stop(); ((Button)c).PerformClick(); return; }
                };
                press.Start();
                answer = MsgBox.Show("저장하시겠습니까?", "확인", MsgBoxButtons.YesNo);
                press.Stop();
            });
            Assert.Equal(DialogResult.No, answer);
        }

        [Fact]
        public void MessageBoxBuiltWithoutArgumentsOpensAndCloses()
        {
            System.Exception error = null;
            bool shown = false;
            OnHost(host =>
            {
                SbMsgBoxBase box = new SbMsgBoxBase();
                box.Shown += delegate { shown = true; box.Close(); };
                try { box.ShowDialog(host); } catch (System.Exception e) { error = e; }
            });
            Assert.Null(error);
            Assert.True(shown);
        }

        [Fact]
        public void SplashOpensOverTheHostAndCloses()
        {
            bool open = false, openAfterClose = true;
            OnHost(host =>
            {
                SbSplashBar splash = new SbSplashBar { Parent = host };
                splash.Show("처리 중입니다.");
                for (int i = 0; i < 20 && !open; i++) { Application.DoEvents(); Thread.Sleep(50); open = IsOpen(); }
                splash.Close();
                for (int i = 0; i < 20 && openAfterClose; i++) { Application.DoEvents(); Thread.Sleep(50); openAfterClose = IsOpen(); }
            });
            Assert.True(open);
            Assert.False(openAfterClose);
        }

        [Fact]
        public void SplashOpensAgainAfterItsWindowWasClosedFirst()
        {
            bool openAgain = false;
            OnHost(host =>
            {
                SbSplashBar splash = new SbSplashBar { Parent = host };
                splash.Show("처리 중입니다.");
                Form shown = null;
                for (int i = 0; i < 20 && shown == null; i++) { Application.DoEvents(); Thread.Sleep(50); foreach (Form f in Application.OpenForms) if (f.GetType().Name == "SpSplashBarForm") shown = f; }
                // The user closes the overlay (F12) before the job ends.
                shown.Invoke(new MethodInvoker(shown.Close));
                splash.Close();
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }
                splash.Show("처리 중입니다.");
                for (int i = 0; i < 20 && !openAgain; i++) { Application.DoEvents(); Thread.Sleep(50); openAgain = IsOpen(); }
                splash.Close();
                for (int i = 0; i < 10; i++) { Application.DoEvents(); Thread.Sleep(50); }
            });
            Assert.True(openAgain);
        }

        static bool IsOpen()
        {
            foreach (Form f in Application.OpenForms) if (f.GetType().Name == "SpSplashBarForm") return true;
            return false;
        }

        [Fact]
        public void ProgressWindowCountsNoFurtherThanItsTotal()
        {
            int completed = -1; bool visible = false;
            OnHost(host =>
            {
                SbProgressBar progress = new SbProgressBar { Parent = host };
                progress.Show("자료 받기", "받는 중", 3);
                progress.CompletedCount = 5;
                completed = progress.CompletedCount;
                visible = progress.Visible;
                progress.Close();
            });
            Assert.True(visible);
            Assert.Equal(3, completed);
        }
    }
}
