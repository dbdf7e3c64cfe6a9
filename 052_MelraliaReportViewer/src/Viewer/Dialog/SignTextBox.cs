using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	/// <summary>
	/// 결재란 이름을 받는 텍스트 상자입니다. 사용 가능할 때 BorderColor, 아니면 회색 한 줄 테두리를 그립니다.
	/// </summary>
	public class SignTextBox : TextBox
	{
		private Color _borderColor = Color.CornflowerBlue;

		public SignTextBox()
		{
			BorderStyle = BorderStyle.FixedSingle;
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; Invalidate(); }
		}

		protected override void WndProc(ref Message m)
		{
			base.WndProc(ref m);
			// WM_PAINT(0x0F) 뒤에 테두리를 덧그립니다.
			if (m.Msg == 0x0F && IsHandleCreated)
			{
				using (Graphics g = CreateGraphics())
				using (Pen pen = new Pen(Enabled ? _borderColor : SystemColors.ControlDark))
				{
					g.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
				}
			}
		}
	}
}
