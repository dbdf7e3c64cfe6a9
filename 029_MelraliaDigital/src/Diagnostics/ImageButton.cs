/*
 * Draws a flat button from three images: a left cap, a right cap and a pattern tiled between them.
 * Mouse, focus and enabled events only swap which image set is held (normal, over, click or
 * disable), and OnPaint draws whichever set is current. The focus flag lets the button return to
 * the over look instead of normal when the mouse leaves or is released while it still has focus.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	using Properties;
	
	
	public class ImageButton : Button
	{
		/// <summary>
		/// 버튼 좌측 이미지
		/// </summary>
		private Image m_LeftImage;
		
		/// <summary>
		/// 버튼 패턴 이미지 (왼쪽, 오른쪽 이미지 사이의 공백 채우는 이미지)
		/// </summary>
		private Image m_PatternImage;
		
		/// <summary>
		/// 버튼 우측 이미지
		/// </summary>
		private Image m_RightImage;
		
		/// <summary>
		/// 포커스시 버튼 표시 상태 구분자
		/// </summary>
		private bool m_bGotFocus;
		
		
		/// <summary>
		/// UserPaint makes the control draw itself through OnPaint. Choosing images from Enabled
		/// here means OnPaint has a full image set from the first paint.
		/// </summary>
		public ImageButton()
			: base()
		{
			SetStyle(ControlStyles.UserPaint, true);
			
			InitializeComponent();
			
			_EnabledChanged(Enabled);
		}
		
		private void InitializeComponent()
		{
			SuspendLayout();
			
			FlatAppearance.BorderColor = Color.White;
			FlatAppearance.BorderSize = 0;
			FlatStyle = FlatStyle.Flat;
			Margin = new Padding(0, 3, 3, 3);
			Padding = new Padding(5, 0, 5, 0);
			Size = new Size(75, 22);
			UseVisualStyleBackColor = false;
			
			ResumeLayout(false);
		}
		
		/// <summary>
		/// Chooses between the normal and disable sets; this is the only place the disable images
		/// are assigned.
		/// </summary>
		private void _EnabledChanged(Boolean bEnabled)
		{
			if (bEnabled)
			{
				m_LeftImage = Resources.butt1bg_left_normal;
				m_PatternImage = Resources.butt1bg_pattern_normal;
				m_RightImage = Resources.butt1bg_right_normal;
			}
			else
			{
				m_LeftImage = Resources.butt1bg_left_disable;
				m_PatternImage = Resources.butt1bg_pattern_disable;
				m_RightImage = Resources.butt1bg_right_disable;
			}
		}
		
		/// <see cref="Control.OnEnabledChanged"/>
		protected override void OnEnabledChanged(EventArgs e)
		{
			_EnabledChanged(Enabled);
			
			base.OnEnabledChanged(e);
		}
		
		/// <see cref="Control.OnMouseEnter"/>
		protected override void OnMouseEnter(EventArgs e)
		{
			// A disabled button keeps its disable set on hover, press and release; each mouse
			// handler has this same Enabled check.
			if (Enabled)
			{
				m_LeftImage = Resources.butt1bg_left_over;
				m_PatternImage = Resources.butt1bg_pattern_over;
				m_RightImage = Resources.butt1bg_right_over;
			}
			
			base.OnMouseEnter(e);
		}
		
		/// <see cref="Control.OnMouseLeave"/>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (Enabled)
			{
				// While focus is still held, the over set stays; otherwise the button drops back
				// to normal.
				m_LeftImage = m_bGotFocus ? Resources.butt1bg_left_over : Resources.butt1bg_left_normal;
				m_PatternImage = m_bGotFocus ? Resources.butt1bg_pattern_over : Resources.butt1bg_pattern_normal;
				m_RightImage = m_bGotFocus ? Resources.butt1bg_right_over : Resources.butt1bg_right_normal;
			}
			
			base.OnMouseLeave(e);
		}
		
		/// <see cref="Control.OnMouseDown"/>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			if (Enabled)
			{
				m_LeftImage = Resources.butt1bg_left_click;
				m_PatternImage = Resources.butt1bg_pattern_click;
				m_RightImage = Resources.butt1bg_right_click;
			}
			
			base.OnMouseDown(mevent);
		}
		
		/// <see cref="Control.OnMouseUp"/>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			if (Enabled)
			{
				m_LeftImage = m_bGotFocus ? Resources.butt1bg_left_over : Resources.butt1bg_left_normal;
				m_PatternImage = m_bGotFocus ? Resources.butt1bg_pattern_over : Resources.butt1bg_pattern_normal;
				m_RightImage = m_bGotFocus ? Resources.butt1bg_right_over : Resources.butt1bg_right_normal;
			}
			
			base.OnMouseUp(mevent);
		}
		
		/// <see cref="Control.OnGotFocus"/>
		protected override void OnGotFocus(EventArgs e)
		{
			// The flag is set before the Enabled check, so focus is tracked even on a disabled
			// button for later mouse leave and release handling.
			m_bGotFocus = true;
			
			if (Enabled)
			{
				m_LeftImage = Resources.butt1bg_left_over;
				m_PatternImage = Resources.butt1bg_pattern_over;
				m_RightImage = Resources.butt1bg_right_over;
			}
			
			base.OnGotFocus(e);
		}
		
		/// <see cref="Control.OnLostFocus"/>
		protected override void OnLostFocus(EventArgs e)
		{
			// Here base runs first, unlike the other handlers; the flag and images are reset after
			// it.
			base.OnLostFocus(e);
			
			m_bGotFocus = false;
			
			if (Enabled)
			{
				m_LeftImage = Resources.butt1bg_left_normal;
				m_PatternImage = Resources.butt1bg_pattern_normal;
				m_RightImage = Resources.butt1bg_right_normal;
			}
		}
		
		/// <see cref="Control.OnPaint"/>
		protected override void OnPaint(PaintEventArgs pevent)
		{
			base.OnPaint(pevent);
			
			Graphics g = pevent.Graphics;
			Rectangle rtBounds = ClientRectangle;
			
			// Clearing with the parent's back color fills any area the images leave uncovered, so
			// the button blends into its container.
			g.Clear(Parent.BackColor);
			
			Rectangle rt = rtBounds;
			
			rt.Width = m_LeftImage.Width;
			pevent.Graphics.DrawImage(m_LeftImage, rt);
			
			rt.X = rt.Right;
			// The middle gets whatever width the two caps leave. For example, a 75-pixel button
			// with 5-pixel caps tiles 65 pixels starting at x 5, and the right cap is then drawn
			// at x 70.
			rt.Width = rtBounds.Width - (m_LeftImage.Width + m_RightImage.Width);
			// TextureBrush repeats the pattern image to fill the rectangle rather than stretching
			// it.
			using (TextureBrush brush = new TextureBrush(m_PatternImage))
			{
				g.FillRectangle(brush, rt);
			}
			
			rt.X = rt.Right;
			rt.Width = m_RightImage.Width;
			pevent.Graphics.DrawImage(m_RightImage, rt);
			
			string strText = Text;
			
			if (!String.IsNullOrEmpty(strText))
			{
				using (StringFormat format = new StringFormat())
				{
					// Each of the nine ContentAlignment values maps to a horizontal Alignment and
					// vertical LineAlignment pair, with Near meaning left or top and Far meaning
					// right or bottom.
					switch (TextAlign)
					{
						case ContentAlignment.BottomCenter:
							format.Alignment = StringAlignment.Center;
							format.LineAlignment = StringAlignment.Far;
							break;
						case ContentAlignment.MiddleCenter:
							format.Alignment = StringAlignment.Center;
							format.LineAlignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopCenter:
							format.Alignment = StringAlignment.Center;
							format.LineAlignment = StringAlignment.Near;
							break;
						case ContentAlignment.BottomLeft:
							format.Alignment = StringAlignment.Near;
							format.LineAlignment = StringAlignment.Far;
							break;
						case ContentAlignment.MiddleLeft:
							format.Alignment = StringAlignment.Near;
							format.LineAlignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopLeft:
							format.Alignment = StringAlignment.Near;
							format.LineAlignment = StringAlignment.Near;
							break;
						case ContentAlignment.BottomRight:
							format.Alignment = StringAlignment.Far;
							format.LineAlignment = StringAlignment.Far;
							break;
						case ContentAlignment.MiddleRight:
							format.Alignment = StringAlignment.Far;
							format.LineAlignment = StringAlignment.Center;
							break;
						case ContentAlignment.TopRight:
							format.Alignment = StringAlignment.Far;
							format.LineAlignment = StringAlignment.Near;
							break;
					}
					
					using (SolidBrush brush = new SolidBrush(ForeColor))
					{
						///항상 Margin이 적용되지 않는 문제가 있어 대신 밖으로 빼서 사용하도록 함.
						Padding padding = Margin;
						// Inflate grows every side by the given amount. With the Margin (0,3,3,3)
						// set in InitializeComponent, this is Inflate(3, 6), turning a 75x22
						// client area into x -3, y -6, 81 wide and 34 high; the text is then
						// aligned within that.
						rtBounds.Inflate(padding.Left + Margin.Right, Margin.Top + Margin.Bottom);
						g.DrawString(strText, Font, brush, rtBounds, format);
					}
				}
			}
		}
	}
}
