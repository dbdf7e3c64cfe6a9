using System;
using System.Drawing;
using System.Windows.Forms;
using Melralia.SOLNONEX.SmartA.Controls;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// START: brings the scraping modules up to date (DSMUpdater) and shows the progress.
    /// </summary>
    public class FormStart : Form
    {
        private readonly Label lblState;
        private readonly Progress progress;

        public FormStart()
        {
            Text = "스마트A";
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            ClientSize = new Size(412, 100);
            Icon = Properties.Resources.ms_icon_310x3101;
            lblState = new Label { Text = "모듈 업데이트를 확인하고 있습니다.", Location = new Point(12, 12), Size = new Size(388, 20) };
            progress = new Progress { Location = new Point(12, 36) };
            Controls.AddRange(new Control[] { lblState, progress });
            Shown += (s, e) => UpdateModules();
        }

        private void UpdateModules()
        {
            progress.ProgressValue = 0;
            Refresh();
            new DSMUpdater().Update();
            progress.ProgressValue = 100;
            lblState.Text = "준비되었습니다.";
        }
    }
}
