using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 진행 창의 틀입니다: 테두리 없는 창의 내용 영역에 메시지(_label_Message)가 있고, 아래쪽에 상태 띠(_panel_Status)가 있습니다.
    /// 상속한 창이 각 영역의 위치와 크기를 정합니다.
    /// </summary>
    internal class ProgressFormBase : FormBase
    {
        protected Panel _panel_Status;
        protected Label _label_Message;

        public ProgressFormBase()
        {
            this._panel_Status = new Panel();
            this._label_Message = new Label();
            this.SuspendLayout();

            this._panel_Caption.Visible = false;
            this._panel_Contents.Dock = DockStyle.None;
            this._label_Message.AutoEllipsis = true;
            this._label_Message.Dock = DockStyle.Fill;
            this._label_Message.TextAlign = ContentAlignment.MiddleCenter;
            this._panel_Contents.Controls.Add(this._label_Message);

            this._panel_Status.BackColor = Color.FromArgb(78, 92, 119);
            this.Controls.Add(this._panel_Status);

            this.BackColor = Color.FromArgb(215, 220, 230);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Progress";
            this.ResumeLayout(false);
        }
    }
}
