using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace Melralia.Quamevel.Print.Extension.common
{
    /// <summary>A small topmost "working" window on a thread of its own, with a message the job updates.</summary>
    internal class SplashWindow : Form
    {
        private static SplashWindow _splash;
        private readonly Label _message = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };

        private SplashWindow()
        {
            FormBorderStyle = FormBorderStyle.FixedSingle;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 120);
            TopMost = true;
            ShowInTaskbar = false;
            ControlBox = false;
            _message.Text = "작업 중입니다...";
            Controls.Add(_message);
        }

        internal static void SplashShow()
        {
            if (_splash != null) return;
            ManualResetEvent shown = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                _splash = new SplashWindow();
                _splash.Shown += (s, e) => shown.Set();
                System.Windows.Forms.Application.Run(_splash);
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            shown.WaitOne();
        }

        internal static void SetMessage(string message)
        {
            SplashWindow splash = _splash;
            if (splash != null) splash.BeginInvoke((MethodInvoker)(() => splash._message.Text = message));
        }

        internal static void SplashClose()
        {
            SplashWindow splash = _splash;
            _splash = null;
            if (splash != null) splash.BeginInvoke((MethodInvoker)splash.Close);
        }
    }
}
