using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer.Dialog
{
	/// <summary>
	/// 결재란 한 칸을 나타내는 패널입니다. 사용 가능할 때 BorderColor, 아니면 회색 테두리를 그리고 바탕을 흐리게 합니다.
	/// </summary>
	public class SignPanel : Panel
	{
		private Color _borderColor = Color.CornflowerBlue;

		public SignPanel()
		{
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
		}

		public Color BorderColor
		{
			get { return _borderColor; }
			set { _borderColor = value; Invalidate(); }
		}

		protected override void OnEnabledChanged(System.EventArgs e)
		{
			base.OnEnabledChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Enabled)
			{
				using (Brush shade = new SolidBrush(Color.FromArgb(96, Color.Gray)))
				{
					e.Graphics.FillRectangle(shade, ClientRectangle);
				}
			}
			using (Pen pen = new Pen(Enabled ? _borderColor : SystemColors.ControlDark))
			{
				e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}
	}
}
