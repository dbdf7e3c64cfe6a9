/*
 * A skinned button drawn from a left cap, a tiled centre strip and a right cap, with a set of
 * images for each visual state. The constructors call LoadImage, which fills every image slot that
 * is still null from MelraliaGraphics resources. The mouse and focus overrides record the current
 * state, and OnPaint reads it to choose the images, the icon offset and the text offset. OnPaint
 * also sets the control's height to the centre image's height, and that height then feeds
 * DefaultSize and design-time layout.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Common.Windows.Forms
{
	/// <summary>
	/// 메시지박스의 버튼 객체
	/// </summary>
	public class MsgButton : Button
	{
		/// <summary>
		/// Created by InitializeComponent and disposed in Dispose(true).
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		#region Fields
		/// <summary>
		/// Starts at 1. OnPaint draws Disable with the Normal images, and no override shown here
		/// ever assigns it.
		/// </summary>
		private enum State { Normal = 1, MouseOver, MouseDown, Disable, Focus, }
		private int _DefaultWidth = 75;
		/// <summary>
		/// Starts at 24, but OnPaint overwrites it with the current centre image's height on every
		/// paint that has a centre image.
		/// </summary>
		private int _DefaultHeight = 24;
		/// <summary>
		/// Used as both the icon's width and height, and added to the icon's X to get where the
		/// text starts.
		/// </summary>
		private int _DefaultIconSize = 16;
		/// <summary>
		/// Left padding for the icon; DrawIcon adds 1 to it normally and 2 when pressed.
		/// </summary>
		private int _IconSpace = 5;
		/// <summary>
		/// The icon is drawn only when this is true and BtnIcon is not null.
		/// </summary>
		private bool _IsIconButton = true;
		/// <summary>
		/// The overrides write this field directly rather than going through ButtonState, so they
		/// skip that property's Invalidate call and the new state shows on the next paint.
		/// </summary>
		private State m_ButtonState = State.Normal;
		/// <summary>
		/// One image per segment and state. Each stays null until LoadImage fills it or a property
		/// setter replaces it.
		/// </summary>
		private System.Drawing.Image _imgLeftNormal = null;
		private System.Drawing.Image _imgLeftOver = null;
		private System.Drawing.Image _imgLeftFocus = null;
		private System.Drawing.Image _imgLeftClick = null;
		private System.Drawing.Image _imgCenterNormal = null;
		private System.Drawing.Image _imgCenterOver = null;
		private System.Drawing.Image _imgCenterFocus = null;
		private System.Drawing.Image _imgCenterClick = null;
		private System.Drawing.Image _imgRightNormal = null;
		private System.Drawing.Image _imgRightOver = null;
		private System.Drawing.Image _imgRightFocus = null;
		private System.Drawing.Image _imgRightClick = null;
		/// <summary>
		/// Drawn scaled into a 16x16 rectangle whatever the icon's own size.
		/// </summary>
		private System.Drawing.Icon _BtnIcon = null;
		#endregion
		protected override void Dispose(bool disposing)
		{
			// components is null until InitializeComponent runs, hence the check.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Both constructors call this before LoadImage, so components exists by the time they
		/// finish.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		#region Properties
		/// <summary>
		/// 좌측 버튼의 마우스 평상 이미지 
		/// </summary>
		public System.Drawing.Image LEFT_NORMAL
		{
			get { return _imgLeftNormal; }
			// The setter does not repaint. A slot set to null later is not refilled, because
			// LoadImage runs only in the constructors, and OnPaint then skips the frame for that
			// state.
			set { _imgLeftNormal = value; }
		}
		/// <summary>
		/// 좌측 버튼의 마우스 올리기 이미지 
		/// </summary>
		public System.Drawing.Image LEFT_OVER
		{
			get { return _imgLeftOver; }
			set { _imgLeftOver = value; }
		}
		/// <summary>
		/// 좌측 버튼의 마우스 포커스 이미지 
		/// </summary>
		public System.Drawing.Image LEFT_FOCUS
		{
			get { return _imgLeftFocus; }
			set { _imgLeftFocus = value; }
		}
		/// <summary>
		/// 좌측 버튼의 마우스 클릭 이미지 
		/// </summary>
		public System.Drawing.Image LEFT_CLICK
		{
			get { return _imgLeftClick; }
			set { _imgLeftClick = value; }
		}
		/// <summary>
		/// 중앙 버튼의 마우스 평상 이미지 
		/// </summary>
		public System.Drawing.Image CENTER_NORMAL
		{
			get { return _imgCenterNormal; }
			set { _imgCenterNormal = value; }
		}
		/// <summary>
		/// 중앙 버튼의 마우스 올리기 이미지 
		/// </summary>
		public System.Drawing.Image CENTER_OVER
		{
			get { return _imgCenterOver; }
			set { _imgCenterOver = value; }
		}
		/// <summary>
		/// 중앙 버튼의 마우스 포커스 이미지 
		/// </summary>
		public System.Drawing.Image CENTER_FOCUS
		{
			get { return _imgCenterFocus; }
			set { _imgCenterFocus = value; }
		}
		/// <summary>
		/// 중앙 버튼의 마우스 클릭 이미지 
		/// </summary>
		public System.Drawing.Image CENTER_CLICK
		{
			get { return _imgCenterClick; }
			set { _imgCenterClick = value; }
		}
		/// <summary>
		/// 오른쪽 버튼의 마우스 평상 이미지 
		/// </summary>
		public System.Drawing.Image RIGHT_NORMAL
		{
			get { return _imgRightNormal; }
			set { _imgRightNormal = value; }
		}
		/// <summary>
		/// 오른쪽 버튼의 마우스 올리기 이미지 
		/// </summary>
		public System.Drawing.Image RIGHT_OVER
		{
			get { return _imgRightOver; }
			set { _imgRightOver = value; }
		}
		/// <summary>
		/// 오른쪽 버튼의 마우스 포커스 이미지 
		/// </summary>
		public System.Drawing.Image RIGHT_FOCUS
		{
			get { return _imgRightFocus; }
			set { _imgRightFocus = value; }
		}
		/// <summary>
		/// 오른쪽 버튼의 마우스 클릭 이미지 
		/// </summary>
		public System.Drawing.Image RIGHT_CLICK
		{
			get { return _imgRightClick; }
			set { _imgRightClick = value; }
		}
		/// <summary>
		/// 버튼의 아이콘 이미지를 설정합니다.(사이즈는16X16)
		/// </summary>
		public System.Drawing.Icon BtnIcon
		{
			get { return _BtnIcon; }
			set
			{
				_BtnIcon = value;
				// Repaints so the icon and the shifted text appear at once.
				this.Invalidate();
			}
		}
		/// <summary>
		/// 버튼의 아이콘 표시여부를 지정합니다.
		/// </summary>
		public bool IsIconButton
		{
			get { return _IsIconButton; }
			set
			{
				_IsIconButton = value;
				// Repaints because this switch moves the text start between 0 and the icon's right
				// edge.
				this.Invalidate();
			}
		}
		protected override System.Drawing.Size DefaultSize
		{
			// Width stays 75; the height follows whatever skin has already been painted.
			get { return new System.Drawing.Size(_DefaultWidth, _DefaultHeight); }
		}
		private State ButtonState
		{
			get { return m_ButtonState; }
			set
			{
				// Repaints only on a real change, which avoids redundant Invalidate calls.
				if (m_ButtonState != value)
				{
					m_ButtonState = value;

					this.Invalidate();
				}
			}
		}
		#endregion

		#region 생성자

		/// <summary>
		/// Button 클래스의 생성자
		/// </summary>
		public MsgButton()
		{
			InitializeComponent();
			// OnPaint clears the surface to Parent.BackColor by itself anyway, before drawing the
			// skin.
			this.BackColor = System.Drawing.Color.Transparent;
			// Must run last so that every image slot is filled before the first paint.
			LoadImage();
		}

		public MsgButton(System.ComponentModel.IContainer container)
		{
			// Adding the control to the container makes it disposed together with that container.
			container.Add(this);
			this.BackColor = System.Drawing.Color.Transparent;
			///
			/// Required for Windows.Forms Class Composition Designer support
			///
			InitializeComponent();

			LoadImage();
		}
		#endregion

		/// <summary>
		/// MessageButton의 리소스 이미지를 Load하는 메소드
		/// </summary>
		private void LoadImage()
		{

			// Each slot is loaded only when null, so an image already present is kept.
			if (_imgLeftNormal == null)
			{
				_imgLeftNormal =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75000_LEFT_NORMAL);
			}

			if (_imgLeftOver == null)
			{
				_imgLeftOver =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75001_LEFT_OVER);
			}

			// The focus slot gets the same resource as the over slot, so focused and hovered
			// buttons look alike by default.
			if (_imgLeftFocus == null)
			{
				_imgLeftFocus =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75001_LEFT_OVER);
			}

			if (_imgLeftClick == null)
			{
				_imgLeftClick =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75002__LEFT_CLICK);
			}

			if (_imgCenterNormal == null)
			{
				_imgCenterNormal =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75003_CENTER_NORMAL);
			}

			if (_imgCenterOver == null)
			{
				_imgCenterOver =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75004_CENTER_OVER);
			}

			// Like the left cap, the centre focus slot reuses the over resource.
			if (_imgCenterFocus == null)
			{
				_imgCenterFocus =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75004_CENTER_OVER);
			}

			if (_imgCenterClick == null)
			{
				_imgCenterClick =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75005_CENTER_CLICK);
			}

			if (_imgRightNormal == null)
			{
				_imgRightNormal =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75006_RIGHT_NORMAL);
			}
			if (_imgRightOver == null)
			{
				_imgRightOver =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75007_RIGHT_OVER);
			}

			// The right focus slot also reuses the over resource.
			if (_imgRightFocus == null)
			{
				_imgRightFocus =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75007_RIGHT_OVER);
			}

			if (_imgRightClick == null)
			{
				_imgRightClick =
                Melralia.Fuzzy.Windows.Drawing.MelraliaGraphics.GetImage(Melralia.Fuzzy.Windows.Drawing.ImageEnum.
                    IMAGEENUM_75008_RIGHT_CLICK);
			}

		}
		protected override void OnLayout(LayoutEventArgs levent)
		{
			// In the designer the user can change only the width; the height snaps back to the
			// skin height recorded by OnPaint.
			if (this.DesignMode)
			{
				this.Size = new System.Drawing.Size(this.Size.Width, _DefaultHeight);
			}
			base.OnLayout(levent);
		}
		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
		}
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
		}

		/// <summary>
		/// 마우스 포커스가 들어왔을 때의 작동 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnGotFocus(EventArgs e)
		{
			// For both keyboard and mouse focus, Enter fires before GotFocus, so this Focus state
			// replaces the Normal state that OnEnter just set.
			m_ButtonState = State.Focus;
			base.OnGotFocus(e);
		}
		/// <summary>
		/// 마우스가 들어왔을때의 작동 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseEnter(EventArgs e)
		{
			// Hover takes priority over Focus until the mouse leaves.
			m_ButtonState = State.MouseOver;
			base.OnMouseEnter(e);
		}
		/// <summary>
		/// 마우스가 버튼을 떠났을 때의 작동 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnMouseLeave(EventArgs e)
		{
			// Falls back to Focus or Normal depending on whether the button still has focus.
			if (this.Focused)
			{
				m_ButtonState = State.Focus;
			}
			else
			{
				m_ButtonState = State.Normal;
			}
			base.OnMouseLeave(e);
		}
		/// <summary>
		/// 마우스 BUTTON UP 이벤트 
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseUp(MouseEventArgs mevent)
		{
			// Uses the same rule as leaving, so after a click the Over images do not return until
			// the mouse re-enters.
			if (this.Focused)
			{
				m_ButtonState = State.Focus;
			}
			else
			{
				m_ButtonState = State.Normal;
			}
			base.OnMouseUp(mevent);
		}
		/// <summary>
		/// 마우스 버튼 클릭이벤트 
		/// </summary>
		/// <param name="mevent"></param>
		protected override void OnMouseDown(MouseEventArgs mevent)
		{
			// Pressed selects the Click images and shifts the icon and text in OnPaint and
			// DrawIcon.
			m_ButtonState = State.MouseDown;
			base.OnMouseDown(mevent);
		}
		/// <summary>
		/// 버튼 엔터키 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnEnter(EventArgs e)
		{
			// Only a transient value, since OnGotFocus follows and sets Focus.
			m_ButtonState = State.Normal;
			base.OnEnter(e);
		}
		/// <summary>
		/// 버튼 로스트 포커스 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLostFocus(EventArgs e)
		{
			// Drops any Focus or Over look when focus moves away.
			m_ButtonState = State.Normal;
			base.OnLostFocus(e);
		}
		/// <summary>
		/// 버튼의 이미지 표시 이벤트 
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint(PaintEventArgs e)
		{
			// The standard button is drawn first, and the Clear call below then paints over all of
			// it.
			base.OnPaint(e);

			// Captured before the height is changed below; its height is refreshed from r
			// afterwards.
			System.Drawing.Rectangle TextRect = this.ClientRectangle;


			// Needs a parent control; painting a MsgButton that has no Parent throws here.
			e.Graphics.Clear(this.Parent.BackColor);
			System.Drawing.Image imgLeft = null;
			System.Drawing.Image imgCenter = null;
			System.Drawing.Image imgRight = null;

			// Normal and Disable share the normal images.
			switch (ButtonState)
			{
				case State.Normal:
				case State.Disable:
					imgLeft = _imgLeftNormal;
					imgCenter = _imgCenterNormal;
					imgRight = _imgRightNormal;
					break;
				case State.Focus:
					imgLeft = _imgLeftFocus;
					imgCenter = _imgCenterFocus;
					imgRight = _imgRightFocus;
					break;
				case State.MouseDown:
					imgLeft = _imgLeftClick;
					imgCenter = _imgCenterClick;
					imgRight = _imgRightClick;
					break;
				case State.MouseOver:
					imgLeft = _imgLeftOver;
					imgCenter = _imgCenterOver;
					imgRight = _imgRightOver;
					break;
			}

			// Every paint with a centre image forces the control's height to that image's height and stores it
			// in _DefaultHeight, so DefaultSize and design-time layout follow the skin rather than
			// the initial 24.
			if (imgCenter != null)
				_DefaultHeight = this.Height = imgCenter.Height;

			// rectangle
			System.Drawing.Rectangle r = this.ClientRectangle;
			// r is read after the resize, so TextRect takes the new height.
			TextRect.Height = r.Height;
			System.Drawing.Rectangle rr = TextRect;
			System.Drawing.Rectangle rr2 = rr;
			System.Drawing.Rectangle rr3 = rr;
			// Example: width 75 with 5-pixel caps gives left 0–5, centre from X 5 for 65 px, and
			// right from X 70. A missing cap counts as width 0.
			rr.Width = imgLeft != null ? imgLeft.Width : 0;
			rr2.Width = imgRight != null ? imgRight.Width : 0;
			rr3.Width = TextRect.Width - (rr.Width + rr2.Width);
			rr3.X = rr.Width;
			rr2.X = rr3.Width + rr.Width;
			// The frame is drawn only when all three images exist; otherwise only the parent
			// colour and the text show.
			if (imgLeft != null && imgRight != null && imgCenter != null)
			{
				// The brush tiles the centre image from the graphics origin, so the pattern lines
				// up with the control's left edge rather than with rr3.
				System.Drawing.TextureBrush textBrush = new System.Drawing.TextureBrush(imgCenter);
				try
				{
					// The caps are stretched to the full control height, which equals the centre
					// image's height.
					e.Graphics.DrawImage(imgLeft, rr);
					e.Graphics.DrawImage(imgRight, rr2);
					e.Graphics.FillRectangle(textBrush, rr3);
				}
				finally
				{
					// Disposed even if drawing throws.
					if (textBrush != null)
						textBrush.Dispose();
				}
			}

			System.Drawing.StringFormat stringFormat = new System.Drawing.StringFormat();

			// Maps the column part of TextAlign to horizontal alignment.
			switch (this.TextAlign)
			{
				case System.Drawing.ContentAlignment.TopCenter:
				case System.Drawing.ContentAlignment.MiddleCenter:
				case System.Drawing.ContentAlignment.BottomCenter:
					stringFormat.Alignment = System.Drawing.StringAlignment.Center;
					break;
				case System.Drawing.ContentAlignment.TopLeft:
				case System.Drawing.ContentAlignment.MiddleLeft:
				case System.Drawing.ContentAlignment.BottomLeft:
					stringFormat.Alignment = System.Drawing.StringAlignment.Near;
					break;
				case System.Drawing.ContentAlignment.TopRight:
				case System.Drawing.ContentAlignment.MiddleRight:
				case System.Drawing.ContentAlignment.BottomRight:
					stringFormat.Alignment = System.Drawing.StringAlignment.Far;
					break;
			}

			// Maps the row part of TextAlign to vertical alignment.
			switch (this.TextAlign)
			{
				case System.Drawing.ContentAlignment.TopLeft:
				case System.Drawing.ContentAlignment.TopCenter:
				case System.Drawing.ContentAlignment.TopRight:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Near;
					break;
				case System.Drawing.ContentAlignment.MiddleLeft:
				case System.Drawing.ContentAlignment.MiddleCenter:
				case System.Drawing.ContentAlignment.MiddleRight:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Center;
					break;
				case System.Drawing.ContentAlignment.BottomLeft:
				case System.Drawing.ContentAlignment.BottomCenter:
				case System.Drawing.ContentAlignment.BottomRight:
					stringFormat.LineAlignment = System.Drawing.StringAlignment.Far;
					break;
			}

			//  아이콘그리기
			int tmpIconX = this.DrawIcon(e.Graphics);



			// tmpIconX is the icon's right edge, or 0 with no icon. Pressed text gets 2 px more
			// width and 1 px more height than normal. At width 75 and height 24 with no icon,
			// centred text moves from 37.5 to 38.5 across and from 13.5 to 14 down.
			if (ButtonState == State.MouseDown)
			{
				//  마우스 클릭시 포지션 조정 
				TextRect.Width = r.Width + 2 - tmpIconX;
				TextRect.Height = r.Height + 4;
				TextRect.X = tmpIconX;

				e.Graphics.DrawString(this.Text, this.Font, new System.Drawing.SolidBrush(this.ForeColor), TextRect, stringFormat);
			}
			else
			{
				// The extra 3 px of height pushes vertically centred text 1.5 px below the true
				// middle.
				TextRect.Width = r.Width - tmpIconX;
				TextRect.Height = this.ClientRectangle.Height + 3;
				TextRect.X = tmpIconX;
				e.Graphics.DrawString(this.Text, this.Font, new System.Drawing.SolidBrush(this.ForeColor), TextRect, stringFormat);
			}
			// The SolidBrush objects above are created inline and are not disposed here.
			stringFormat.Dispose();
		}

		/// <summary>
		/// 버튼에 아이콘을 표시합니다.
		/// </summary>
		/// <param name="g">메세지버튼 Graphics</param>
		/// <returns></returns>
		private int DrawIcon(System.Drawing.Graphics g)
		{
			// Returns the X where text may begin. With the icon hidden this is 0, so the text uses
			// the full width.
			if (_BtnIcon != null && this.IsIconButton)
			{
				System.Drawing.Rectangle IconRect = this.ClientRectangle;
				IconRect.Width = _DefaultIconSize;
				IconRect.Height = _DefaultIconSize;

				if (ButtonState == State.MouseDown)
				{
					// With height 24 the pressed icon sits at (7, 6) and the normal one at (6, 5),
					// so a press nudges it one pixel down and right.
					IconRect.X = this._IconSpace + 2;
					IconRect.Y = (this.ClientRectangle.Height - _DefaultIconSize) / 2 + 2;
				}
				else
				{
					IconRect.X = this._IconSpace + 1;
					IconRect.Y = (this.ClientRectangle.Height - _DefaultIconSize) / 2 + 1;
				}

				g.DrawIcon(_BtnIcon, IconRect);
				// Example: normal X 6 plus 16 gives 22, the text's left edge.
				return IconRect.X + _DefaultIconSize;
			}
			return 0;
		}
	}
}
