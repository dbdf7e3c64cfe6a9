using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
    /// <summary>
    /// 이 어셈블리의 도구 창(참조 모니터, 진행 창)이 공통으로 상속하는 폼입니다.
    /// 위쪽의 제목 띠(_panel_Caption, 폼의 Text를 표시)와 그 아래를 채우는 내용 영역(_panel_Contents)을 가집니다.
    /// </summary>
    internal class FormBase : Form
    {
        protected Panel _panel_Caption;
        protected Panel _panel_Contents;

        public FormBase()
        {
            this._panel_Caption = new Panel();
            this._panel_Contents = new Panel();
            this.SuspendLayout();

            this._panel_Caption.BackColor = Color.FromArgb(78, 92, 119);
            this._panel_Caption.Dock = DockStyle.Top;
            this._panel_Caption.Height = 26;
            this._panel_Caption.Paint += (sender, e) => TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this._panel_Caption.ClientRectangle, Color.White, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);

            this._panel_Contents.BackColor = Color.White;
            this._panel_Contents.Dock = DockStyle.Fill;

            this.Controls.Add(this._panel_Contents);
            this.Controls.Add(this._panel_Caption);
            this.Padding = new Padding(2);
            this.ResumeLayout(false);
        }

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            this._panel_Caption.Invalidate();
        }
    }
}
