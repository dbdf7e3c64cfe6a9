/*
 * A Windows Forms button that paints itself from three-part skin images (a left cap, a tiled
 * center and a right cap), picked by its current mouse or focus state, with an optional 16-pixel
 * icon and aligned text. The mouse and focus overrides write the state field, and OnPaint reads it
 * through ButtonState to choose an image set. OnPaint then resizes the control to the center
 * image's height, draws the pieces, and calls DrawIcon, whose returned right edge becomes the left
 * edge of the text area. Both constructors call LoadImage last, which fills every image slot still
 * null from MelraliaGraphics.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.Drawing;
using Microsoft.Win32;

namespace Melralia.Common.Windows.Forms
{
	#region 메세지 창 버튼 - class MsgButton : System.Windows.Forms.Button 
	/// <summary>
	/// 메세지 창 버튼
	/// </summary>
	public class MsgButton : System.Windows.Forms.Button 
	{
		#region # constructure & variable 

		#region - Component Designer generated code

		private System.ComponentModel.IContainer components;

		#endregion

        #region :: Member Variables ::

        /// <summary>
        /// _DefaultWidth and _DefaultHeight back DefaultSize. _DefaultHeight is also the
        /// design-mode height and is overwritten by OnPaint with the center image's height.
        /// _DefaultIconSize is the side of the square icon box, and _IconSpace is its base left
        /// offset.
        /// </summary>
        private int _DefaultWidth = 75,
			        _DefaultHeight = 24,
			        _DefaultIconSize = 16,
			        _IconSpace = 5;
        /// <summary>
        /// The icon is drawn only when this is true and BtnIcon is also set.
        /// </summary>
        private bool _IsIconButton = true;

		// Images
		private System.Drawing.Image	_imgLeftNormal,
			_imgLeftOver,
			_imgLeftFocus,
			_imgLeftClick,
			_imgCenterNormal,
			_imgCenterOver,
			_imgCenterFocus,
			_imgCenterClick,
			_imgRightNormal,
			_imgRightOver,
			_imgRightFocus,
			_imgRightClick;

		// Icons
		private System.Drawing.Icon		_BtnIcon;

		// Button State
		private State	m_ButtonState = State.Normal;

        #endregion

        #region :: Constructor & Destructor ::

        /// <summary>
        /// InitializeComponent runs first so the components container exists before the rest of
        /// setup. LoadImage runs last and fills all twelve image slots, since none has been
        /// assigned yet.
        /// </summary>
        public MsgButton()
		{
			// This call is required by the IDE.
			InitializeComponent();

			// Transparent control
			BackColor = Color.Transparent;

			LoadImage();
		}

        /// <summary>
        /// The button is added to the given container before anything else, so the container owns
        /// it. A null container makes this line throw.
        /// </summary>
        public MsgButton(IContainer container)
        {
            // Required for windows forms
            container.Add(this);

            // Transparent control
            BackColor = Color.Transparent;

            // This call is required by the Windows Forms Designer.
            InitializeComponent();

            LoadImage();
        }

        #endregion

		#region # Properties, Events, Invokes, Methods 
		#region - _ 메세지 창 버튼 - IMG 
		// Left Image
			public System.Drawing.Image LEFT_NORMAL
			{
				get{ return _imgLeftNormal; }
				set{_imgLeftNormal = value;}
			}
			public System.Drawing.Image LEFT_OVER
			{
				get{ return _imgLeftOver; }
				set{_imgLeftOver = value;}
			}
			public System.Drawing.Image LEFT_FOCUS
			{
				get{ return _imgLeftFocus; }
				set{_imgLeftFocus = value;}
			}
			public System.Drawing.Image LEFT_CLICK
			{
				get{ return _imgLeftClick; }
				set{_imgLeftClick = value;}
			}

		// Center Image
			public System.Drawing.Image CENTER_NORMAL
			{
				get{ return _imgCenterNormal; }
				set{_imgCenterNormal = value;}
			}
			public System.Drawing.Image CENTER_OVER
			{
				get{ return _imgCenterOver; }
				set{_imgCenterOver = value;}
			}
			public System.Drawing.Image CENTER_FOCUS
			{
				get{ return _imgCenterFocus; }
				set{_imgCenterFocus = value;}
			}
			public System.Drawing.Image CENTER_CLICK
			{
				get{ return _imgCenterClick; }
				set{_imgCenterClick = value;}
			}
		
		// Right Image
			public System.Drawing.Image RIGHT_NORMAL
			{
				get{ return _imgRightNormal; }
				set{_imgRightNormal = value;}
			}
			public System.Drawing.Image RIGHT_OVER
			{
				get{ return _imgRightOver; }
				set{_imgRightOver = value;}
			}
			public System.Drawing.Image RIGHT_FOCUS
			{
				get{ return _imgRightFocus; }
				set{_imgRightFocus = value;}
			}
			public System.Drawing.Image RIGHT_CLICK
			{
				get{ return _imgRightClick; }
				set{_imgRightClick = value;}
			}


			/// <summary>
			/// 버튼에 Icon을 보여질지 결정하는 Reference Variable입니다.
			/// </summary>
			public System.Drawing.Icon BtnIcon
			{
				get { return _BtnIcon; }
				set
				{
					_BtnIcon = value;
					// Invalidate is called so the new icon appears on the next paint.
					Invalidate();
				}
			}

			/// <summary>
			/// Message 버튼을 Icon Button으로 보여지게 할지 결정하는 Variable입니다.
			/// </summary>
			public bool IsIconButton
			{
				get { return _IsIconButton; }
				set
				{
					_IsIconButton = value;
					// Invalidate is called so DrawIcon reruns and the text area shifts to match
					// the new icon setting.
					Invalidate(); 
				}
			}
			
			/// <summary>
			/// This starts at 75 by 24. Because OnPaint rewrites _DefaultHeight, later reads return
			/// the skin's center image height.
			/// </summary>
			protected override Size DefaultSize
			{
				get{ return new Size(_DefaultWidth, _DefaultHeight); }
			}					
		#endregion

		#region - State 메세지 창 버튼 - 버튼상태 처리 
			
			/// <summary>
			/// Message 버튼의 현재 상태를 확인할 수 있습니다.
			/// </summary>
			private State ButtonState
			{
				get{ return m_ButtonState; }
				set
				{
					// Invalidate is requested only on a real change, so setting the same state
					// again does not trigger a repaint.
					if(m_ButtonState != value)
					{
						m_ButtonState = value;
						Invalidate();
					}
				}
			}
		#endregion
		#region - LoadImage 메세지 창 버튼 - IMG 
			/// <summary>
			/// Each slot is loaded only if it is still null. The three Focus slots reuse the Over
			/// images, so a focused button looks the same as a hovered one.
			/// </summary>
			private void LoadImage()
			{
				//=============
				// Initialize
				//=============

					//Left
					if(_imgLeftNormal == null)
						_imgLeftNormal = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Left_Normal);
					if(_imgLeftOver == null)
						_imgLeftOver = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Left_Over);
					if(_imgLeftFocus == null)
						_imgLeftFocus = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Left_Over);
					if(_imgLeftClick == null)
						_imgLeftClick = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Left_Click);

					//Center
					if(_imgCenterNormal == null)
						_imgCenterNormal = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Center_Normal);
					if(_imgCenterOver == null)
						_imgCenterOver = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Center_Over);
					if(_imgCenterFocus == null)
						_imgCenterFocus = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Center_Over);
					if(_imgCenterClick == null)
						_imgCenterClick = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Center_Click);

					//Right
					if(_imgRightNormal == null)
						_imgRightNormal = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Right_Normal);
					if(_imgRightOver == null)
						_imgRightOver = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Right_Over);
					if(_imgRightFocus == null)
						_imgRightFocus = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Right_Over);
					if(_imgRightClick == null)
						_imgRightClick = MelraliaGraphics.GetImage(ImageEnum.ButtonMessage_Right_Click);
			}
		#endregion

		#region - 버튼 화면에 지정하는 부분
		#region - OnLayout
		/// <summary>
		/// OnLayout
		/// </summary>
		/// <param name="levent">LayoutEventArgs</param>
		protected override void OnLayout(LayoutEventArgs levent)
		{	
			// In the designer the height is snapped to _DefaultHeight and only the width stays
			// free.
			if(DesignMode)
			{
				Size = new Size(Size.Width, _DefaultHeight);
			}
			base.OnLayout(levent);
		}
		#endregion
		#region - OnHandleCreated
		/// <summary>
		/// OnHandleCreated
		/// </summary>
		/// <param name="e"></param>
		protected override void OnHandleCreated(System.EventArgs e)
		{
			base.OnHandleCreated (e);
			
		}
		#endregion
		#region - OnSizeChanged
		/// <summary>
		/// OnSizeChanged
		/// </summary>
		/// <param name="e"></param>
		protected override void OnSizeChanged(System.EventArgs e)
		{
			base.OnSizeChanged (e);
		
		}
		#endregion		

		#endregion

		#region - 버튼에 이벤트

		#region - OnGotFocus
		protected override void OnGotFocus(EventArgs e)
			{
				// This and the other event overrides write m_ButtonState directly rather than
				// through ButtonState, so that property's change check and Invalidate are skipped.
				m_ButtonState = State.Focus;
				base.OnGotFocus(e);
			}
		#endregion

		#region - OnMouseHover
		protected override void OnMouseEnter(EventArgs e)
		{
			m_ButtonState = State.MouseOver;
			base.OnMouseEnter(e);
		}
		#endregion

		#region - OnMouseLeave
		protected override void OnMouseLeave(EventArgs e)
		{
			// When the pointer leaves, the state falls back to Focus if the button still has
			// focus, and to Normal otherwise. OnMouseUp uses the same rule.
			if(Focused)
				m_ButtonState = State.Focus;
			else
				m_ButtonState = State.Normal;
			
			base.OnMouseLeave(e);
		}
			#endregion

		#region - OnMouseUp
			protected override void OnMouseUp(MouseEventArgs mevent)
			{
				if(Focused)
					m_ButtonState = State.Focus;
				else
					m_ButtonState = State.Normal;
				
				base.OnMouseUp(mevent);
			}
			#endregion

		#region - OnMouseDown
			protected override void OnMouseDown(MouseEventArgs mevent)
			{
				m_ButtonState = State.MouseDown;
				base.OnMouseDown(mevent);
			}
			#endregion

		#region - OnEnter
			protected override void OnEnter(EventArgs e)
			{
				// Entering the control sets Normal. OnGotFocus then sets Focus if it is raised
				// afterwards.
				m_ButtonState = State.Normal;
				base.OnEnter(e);
			}
			#endregion

		#region - Onleave
			protected override void OnLostFocus(EventArgs e)
			{
				m_ButtonState = State.Normal;
				base.OnLostFocus(e);
			}
			#endregion

		#endregion

		#region - 버튼에 모양 지정하기
			#region - OnPaint
		protected override void OnPaint(PaintEventArgs pevent) 
		{	
			base.OnPaint(pevent);

			Graphics	g = pevent.Graphics;
			Rectangle	rect = ClientRectangle;

			// The background is cleared to the parent's color, so a Parent must exist when the
			// button paints.
			g.Clear(Parent.BackColor);

			Image	leftImg = null;
			Image	centerImg = null;
			Image	rightImg = null;


			// Disable shares the Normal images. No code in this class assigns Disable.
			switch (ButtonState)
			{
				case State.Normal:
				case State.Disable:
					leftImg = _imgLeftNormal;
					centerImg = _imgCenterNormal;
					rightImg = _imgRightNormal;
					break;
				case State.Focus:
					leftImg = _imgLeftFocus;
					centerImg = _imgCenterFocus;
					rightImg = _imgRightFocus;
					break;
				case State.MouseDown:
					leftImg = _imgLeftClick;
					centerImg = _imgCenterClick;
					rightImg = _imgRightClick;
					break;
				case State.MouseOver:
					leftImg = _imgLeftOver;
					centerImg = _imgCenterOver;
					rightImg = _imgRightOver;
					break;
			}

			// The control's height follows the center image, and _DefaultHeight follows with it,
			// so the skin sets the height rather than the layout.
			if(centerImg != null)
				_DefaultHeight = Height = centerImg.Height;
			rect.Height = ClientRectangle.Height;

			Rectangle	leftRect = rect;
			Rectangle	rightRect = rect;
			Rectangle	centerRect = rect;

			// A missing cap gets zero width. For example, with a width of 75 and 4-pixel caps, the
			// center strip is 67 wide starting at x 4, and the right cap starts at x 71.
			leftRect.Width	= leftImg != null ? leftImg.Width : 0;
			rightRect.Width	= rightImg != null ? rightImg.Width : 0;

			centerRect.Width	= rect.Width - (leftRect.Width + rightRect.Width);			
			centerRect.X		= leftRect.Width;
			rightRect.X			= centerRect.Width + leftRect.Width;


			// The caps and the tiled center are drawn only if all three images exist. Otherwise
			// only the icon and text appear over the cleared background.
			if(leftImg != null && rightImg != null && centerImg != null)
			{	
				using(TextureBrush br = new TextureBrush(centerImg))
				{
					g.DrawImage(leftImg, leftRect);
					g.DrawImage(rightImg, rightRect);
					g.FillRectangle(br, centerRect);
				}
			}

			// The first switch maps TextAlign to horizontal Alignment and the second maps it to
			// LineAlignment. An unmatched value keeps the StringFormat default, which is Near.
			StringFormat	strFormat = new StringFormat();

			switch (TextAlign)
			{
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.TopCenter:
					strFormat.Alignment = StringAlignment.Center;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.TopLeft:
					strFormat.Alignment = StringAlignment.Near;
					break;
				case ContentAlignment.BottomRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.TopRight:
					strFormat.Alignment = StringAlignment.Far;
					break;
				default:
					break;
			}

			switch (TextAlign)
			{
				case ContentAlignment.TopLeft:
				case ContentAlignment.TopCenter:
				case ContentAlignment.TopRight:
					strFormat.LineAlignment = StringAlignment.Near;
					break;
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleRight:
					strFormat.LineAlignment = StringAlignment.Center;
					break;
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomRight:
					strFormat.LineAlignment = StringAlignment.Far;
					break;
				default:
					break;
			}

			// Icon 그리기
			int LeftRectWidth = DrawIcon(g);
			

			// While pressed, the text box is 2 pixels wider and 1 pixel taller than normal, so
			// centered text moves slightly, matching the icon's extra one-pixel offset. At a
			// height of 24, the box is 28 tall instead of 27.
			if(ButtonState == State.MouseDown)
			{
                rect.Width = ClientRectangle.Width + 2 - LeftRectWidth;
                rect.Height = ClientRectangle.Height + 4;
				rect.X = LeftRectWidth;

				g.DrawString(Text, Font, new SolidBrush(ForeColor), rect, strFormat);
			}
			else
			{
                rect.Width = ClientRectangle.Width - LeftRectWidth;
				rect.Height = ClientRectangle.Height + 3;
				rect.X = LeftRectWidth;

				g.DrawString(Text, Font, new SolidBrush(ForeColor), rect, strFormat);
			}

			strFormat.Dispose();

		}
		#endregion

		#endregion

		#region - Icon 그리기
		/// <summary>
		/// Button의 Icon 이미지를 그림
		/// </summary>
		/// <param name="g"></param>
		/// <returns>그려진 Icon Image의 우측 X 좌표</returns>
		private int DrawIcon(Graphics g)
		{
			// For a 24-pixel-high button in the normal state, the icon lands at x 6 and y (24 -
			// 16) / 2 + 1 = 5, and the method returns 22. When pressed, it lands at x 7 and y 6
			// and returns 23.
			if(_BtnIcon != null && IsIconButton)
			{
				Rectangle IconRect = ClientRectangle;
				IconRect.Width = _DefaultIconSize;
				IconRect.Height = _DefaultIconSize;				
				
				if(ButtonState == State.MouseDown)
				{
					IconRect.X = _IconSpace + 2;
					IconRect.Y = (ClientRectangle.Height - _DefaultIconSize) / 2 + 2;
				}
				else
				{
					IconRect.X = _IconSpace + 1;
					IconRect.Y = (ClientRectangle.Height - _DefaultIconSize) / 2 + 1;
				}
				g.DrawIcon(_BtnIcon, IconRect);

                return IconRect.X + _DefaultIconSize;
			}
            return 0;
		}
		#endregion

		#endregion

		#endregion

		#region # enumerator - Button State

		/// <summary>
		/// These are the states ButtonState can hold. The numbers are used only as distinct values.
		/// </summary>
		private enum State
		{
			Normal = 1,
			MouseOver = 2,
			MouseDown = 3,
			Disable = 4,
			Focus = 5
		}

		#endregion

        // override - Implementation

		#region # override - 버튼 바닥처리부

		#region - Dispose
		/// <summary>
		/// Dispose
		/// </summary>
		/// <param name="disposing">IsDispose</param>
		protected override void Dispose( bool disposing )
		{
			// When disposing, only the designer container is released before the base Button
			// cleans up.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#endregion		

		#endregion

		#region # Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			// 
			// MsgButton
			// 
			this.components = new System.ComponentModel.Container();
		}
		#endregion

	}
	#endregion
}
