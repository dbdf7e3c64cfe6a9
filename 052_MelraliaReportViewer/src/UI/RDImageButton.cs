using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.ReportViewer.UI
{
	/// <summary>
	/// 상태(보통, 마우스 오버, 클릭, 사용 안 함)마다 다른 이미지를 그리는 단추입니다.
	/// 가운데 이미지가 있으면 왼쪽, 가운데(늘임), 오른쪽 세 조각으로 배경을 그리고 글자를 그 위에 씁니다.
	/// </summary>
	public class RDImageButton : Button
	{
		private bool _over;
		private bool _down;

		public Image NormalImage { get; set; }
		public Image OverImage { get; set; }
		public Image ClickImage { get; set; }
		public Image DisableImage { get; set; }

		public Image LeftNormalImage { get; set; }
		public Image LeftOverImage { get; set; }
		public Image LeftClickImage { get; set; }
		public Image LeftDisableImage { get; set; }

		public Image CenterNormalImage { get; set; }
		public Image CenterOverImage { get; set; }
		public Image CenterClickImage { get; set; }
		public Image CenterDisableImage { get; set; }

		public Image RightNormalImage { get; set; }
		public Image RightOverImage { get; set; }
		public Image RightClickImage { get; set; }
		public Image RightDisableImage { get; set; }

		public RDImageButton()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
		}

		protected override void OnMouseEnter(EventArgs e) { _over = true; Invalidate(); base.OnMouseEnter(e); }
		protected override void OnMouseLeave(EventArgs e) { _over = false; _down = false; Invalidate(); base.OnMouseLeave(e); }
		protected override void OnMouseDown(MouseEventArgs e) { _down = true; Invalidate(); base.OnMouseDown(e); }
		protected override void OnMouseUp(MouseEventArgs e) { _down = false; Invalidate(); base.OnMouseUp(e); }
		protected override void OnEnabledChanged(EventArgs e) { Invalidate(); base.OnEnabledChanged(e); }

		/// <summary>현재 상태의 이미지, 없으면 보통 이미지입니다.</summary>
		private Image Pick(Image normal, Image over, Image click, Image disable)
		{
			Image image = !Enabled ? disable : _down ? click : _over ? over : normal;
			return image ?? normal;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Image center = Pick(CenterNormalImage, CenterOverImage, CenterClickImage, CenterDisableImage);
			Image whole = Pick(NormalImage, OverImage, ClickImage, DisableImage);
			if (center == null && whole == null)
			{
				base.OnPaint(e);
				return;
			}
			Graphics g = e.Graphics;
			Color back = Parent != null && BackColor == Color.Transparent ? Parent.BackColor : BackColor;
			g.Clear(back);
			if (center != null)
			{
				Image left = Pick(LeftNormalImage, LeftOverImage, LeftClickImage, LeftDisableImage);
				Image right = Pick(RightNormalImage, RightOverImage, RightClickImage, RightDisableImage);
				int lw = left != null ? left.Width : 0;
				int rw = right != null ? right.Width : 0;
				if (left != null) g.DrawImage(left, 0, 0, lw, Height);
				g.DrawImage(center, lw, 0, Math.Max(0, Width - lw - rw), Height);
				if (right != null) g.DrawImage(right, Width - rw, 0, rw, Height);
			}
			else
			{
				g.DrawImage(whole, 0, 0, Width, Height);
			}
			if (!string.IsNullOrEmpty(Text))
			{
				TextRenderer.DrawText(g, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
					TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
			}
		}
	}
}
