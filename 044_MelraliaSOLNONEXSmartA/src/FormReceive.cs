using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// RECEIVE: takes made withholding files in and merges them (humanResourceSOLNONEX_DataMerge), from
    /// the start parameter in the EXEC_OPTION option.
    /// </summary>
    public class FormReceive : Form
    {
        private humanResourceSOLNONEX_DataMerge merge;

        public FormReceive(Arguments arguments)
        {
            Text = "스마트A 통합 전산매체 제작";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(380, 150);
            Label lblInfo = new Label { Text = "통합할 파일을 선택한 후 통합 파일을 제작하십시오.", Location = new Point(12, 12), Size = new Size(356, 80) };
            Button btnOpen = new Button { Text = "파일 선택", Location = new Point(162, 110), Size = new Size(100, 28) };
            Button btnMerge = new Button { Text = "통합 파일 제작", Location = new Point(268, 110), Size = new Size(100, 28) };
            Controls.AddRange(new Control[] { lblInfo, btnOpen, btnMerge });

            try
            {
                merge = new humanResourceSOLNONEX_DataMerge(FormSend.Param(arguments));
            }
            catch (Exception ex)
            {
                lblInfo.Text = ex.Message;
                btnOpen.Enabled = btnMerge.Enabled = false;
                Shown += (s, e) => { MessageBox.Show(this, ex.Message, "안내", MessageBoxButtons.OK, MessageBoxIcon.Error); Close(); };
                return;
            }
            btnOpen.Click += (s, e) => merge.OpenFile();
            btnMerge.Click += (s, e) => { merge.MergeFiles(); Close(); };
        }
    }
}
