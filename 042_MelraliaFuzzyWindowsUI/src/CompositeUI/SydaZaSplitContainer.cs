/*
 * Extends the standard split container with a button drawn in the middle of the splitter bar that
 * collapses one panel and restores it. The splitter distance for the shown state is kept as a size
 * in m_HiddenHeight or m_HiddenWidth. ResumeLayout takes that size from the layout the designer
 * produced, and ChangeDistance can change it later. SetImage picks the four-state image arrays
 * from Orientation, HiddenArea and SplitButton. Mouse handlers move SplitterState, which repaints
 * only the button rectangle, and OnPaint draws the image GetImage picks into the rectangle from
 * GetButtonRect. A click on the button flips Hide, whose setter calls SetSplitterPosition to move
 * the splitter to a panel edge or back to the stored position.
 */
namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Drawing;
	using Melralia.Fuzzy.Windows.Drawing;
	using Melralia.Framework.Windows.UI.Containers.FlexGrids;

	/// <summary>
	/// SpSplitContainer에 대한 요약 설명입니다.
	/// </summary>
	[ToolboxItem(true), ToolboxBitmap(typeof(System.Windows.Forms.SplitContainer))]
	public sealed class SydaZaSplitContainer : System.Windows.Forms.SplitContainer
	{
		/// <summary>
		/// Splitter 숨김 영역
		/// </summary>
		#region ▶ Enum SP_HiddenAreaEnum

		public enum SpHiddenAreaEnum
		{
			/// <summary>
			/// Hiding moves the splitter to Panel1MinSize, which collapses the first panel.
			/// </summary>
			TopOrLeft = 0,
			/// <summary>
			/// Hiding moves the splitter to the full height or width, which collapses the second
			/// panel.
			/// </summary>
			BottomOrRight = 1,
			/// <summary>어느 쪽도 숨기지 않습니다.</summary>
			None = 2,
		}
		#endregion
		/// <summary>
		/// Splitter 버튼 표시 방식
		/// </summary>
		#region ▶ Enum SplitButtonDisplay
		public enum SplitButtonDisplay
		{
			/// <summary>
			/// Only the vertical TopOrLeft image set in SetImage reads this: Text uses the
			/// status-bar images without rotating them.
			/// </summary>
			Text = 0,
			Shape = 1,
		}
		#endregion
		#region ▶ Enum SplitterState

		/// <summary>
		/// Each value is an index into the four-element image arrays, so this order must match the
		/// order Normal, Up, Down, Disable in which SetImage fills every array.
		/// </summary>
		private enum SplitterStateEnum
		{
			Normal = 0,
			Up = 1,
			Push = 2,
			Disable = 3,
		}
		#endregion
		#region ◆ 변수 선언
		/// <summary>
		/// 내부 버튼 높이
		/// </summary>
		private int m_HiddenHeight;

		/// <summary>
		/// 내부 버튼 너비
		/// </summary>
		private int m_HiddenWidth;

		/// <summary>
		/// 내부 버튼 크기
		/// </summary>
		private Size m_SizeBG;

		/// <summary>
		/// 이미지 : 숨기기 버튼 위
		/// </summary>
		private Image[] m_imgUp;

		/// <summary>
		/// 이미지 : 숨기기 버튼 아래
		/// </summary>
		private Image[] m_imgDown;

		/// <summary>
		/// 좌우 컨테이너 일경우 배경
		/// </summary>
		private Image m_imgBG_L;

		/// <summary>
		/// 이미지 : 숨기기 버튼 위
		/// </summary>
		private Image[] m_imgUp_L;

		/// <summary>
		/// 이미지 : 숨기기 버튼 아래
		/// </summary>
		private Image[] m_imgDown_L;

		/// <summary>
		/// 좌우 컨테이너 일경우 배경
		/// </summary>
		private Image m_imgBG_R;

		/// <summary>
		/// 이미지 : 숨기기 버튼 위
		/// </summary>
		private Image[] m_imgUp_R;

		/// <summary>
		/// 이미지 : 숨기기 버튼 아래
		/// </summary>
		private Image[] m_imgDown_R;

		/// <summary>
		/// 좌우 컨테이너 일경우 배경
		/// </summary>
		private Image m_imgBG_T;

		/// <summary>
		/// 이미지 : 숨기기 버튼 위
		/// </summary>
		private Image[] m_imgUp_T;

		/// <summary>
		/// 이미지 : 숨기기 버튼 아래
		/// </summary>
		private Image[] m_imgDown_T;

		/// <summary>
		/// 좌우 컨테이너 일경우 배경
		/// </summary>
		private Image m_imgBG_B;

		/// <summary>
		/// 이미지 : 숨기기 버튼 위
		/// </summary>
		private Image[] m_imgUp_B;

		/// <summary>
		/// 이미지 : 숨기기 버튼 아래
		/// </summary>
		private Image[] m_imgDown_B;

		/// <summary>
		/// bEnable
		/// </summary>
		private bool m_bEnable = true;

		/// <summary>
		/// Initial Hide
		/// </summary>
		private bool m_bInitHide = true;

		/// <summary>
		/// Hide
		/// </summary>
		private bool m_bHide = false;

		/// <summary>
		/// Hide Area
		/// </summary>
		private SpHiddenAreaEnum m_HideArea = SpHiddenAreaEnum.BottomOrRight;

		/// <summary>
		/// Splitter Button Display-Text or Shape
		/// </summary>
		private SplitButtonDisplay m_SpliteButtonDisplay = SplitButtonDisplay.Shape;

		/// <summary>
		/// Button 좌표 변수들
		/// </summary>
		private Rectangle m_rectBG = new Rectangle();
		/// <summary>
		/// Source rectangle inside the button image. Only its Size is assigned, so it starts at the
		/// image origin.
		/// </summary>
		private Rectangle m_rectButtonImage = new Rectangle();
		/// <summary>
		/// GetButtonRect sets all four fields on every call, and because Rectangle is a struct,
		/// callers get a copy.
		/// </summary>
		private Rectangle m_rectButton = new Rectangle();

		/// <summary>
		/// Splitter Button상태
		/// </summary>
		private SplitterStateEnum m_SplitterState = SplitterStateEnum.Normal;
		#endregion

		#region ◆ 생성자/소멸자
		public SydaZaSplitContainer()
			: base()
		{
			//
			// 초기값 셋팅
			//
			base.Orientation = Orientation.Horizontal;
			// The remaining settings fix the base behaviour this control depends on. Zero minimum
			// sizes let a hidden panel collapse completely.
			BorderStyle = BorderStyle.None;
			this.FixedPanel = FixedPanel.None;
			this.TabStop = false;
			this.Panel1MinSize = 0;
			this.Panel2MinSize = 0;
			// UserPaint with AllPaintingInWmPaint and double buffering lets OnPaint draw the
			// button without flicker. ResizeRedraw is needed because the button is centred on the
			// current width or height.
			this.SetStyle(ControlStyles.UserPaint, true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			this.SetStyle(ControlStyles.ResizeRedraw, true);
			this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

			//
			// 초기 이미지 셋팅
			//
			HiddenArea = SpHiddenAreaEnum.BottomOrRight;
			// The HiddenArea setter already builds the images before this line, so SetImage runs
			// twice during construction.
			SetImage();

			// The splitter width is also the thickness of the button rectangle in GetButtonRect.
			base.SplitterWidth = 12;
		}
		#endregion

		#region ◆ Property
		/// <summary>
		/// Button 상태
		/// </summary>
		private SplitterStateEnum SplitterState
		{
			get
			{
				return m_SplitterState;
			}
			set
			{
				// The control repaints only when the state actually changes, so mouse moves inside
				// the same state do not invalidate anything.
				if (m_SplitterState != value)
				{
					m_SplitterState = value;
					Invalidate(GetButtonRect());
				}
			}
		}

		/// <summary>
		/// 접기 여부
		/// </summary>
		/// <remarks>
		/// - 최초 숨김으로 시작할지에 대한 설정을 설정하거나 설정합니다.
		/// <code>
		/// #region IDzInstanceContainer멤버 : SetInit 초기화 메서드
		/// public void SetInit(XmlNode [] xnScreenInfo)
		/// {
		/// 	SpSplitContainer1.Hide = false;
		/// }
		/// #endregion
		/// </code>
		/// </remarks>
		[Browsable(false), DefaultValue(false), Category("_Melralia"), Description("최초 숨김으로 시작할지에 대한 설정을 가져오거나 설정합니다.")]
		public bool Hide
		{
			get
			{
				return m_bHide;
			}
			set
			{
				if (m_bHide != value)
				{
					// Setting the current value again does nothing and does not move the splitter.
					// ResumeLayout relies on this when it calls SetSplitterPosition directly.
					m_bHide = value;
					SetSplitterPosition();
				}
			}
		}

		/// <summary>
		/// 사용 여부
		/// </summary>
		/// <remarks>
		/// <code>
		/// #region IDzInstanceContainer멤버 : SetInit 초기화 메서드
		/// public void SetInit(XmlNode [] xnScreenInfo)
		/// {
		/// 	SpSplitContainer1.Enable = false;
		/// }
		/// #endregion
		/// </code>
		/// </remarks>
		[Category("_Melralia"), DefaultValue(true), Description("사용자에 의해 동작 막음을 가져오거나 설정합니다.")]
		public bool Enable
		{
			get
			{
				return m_bEnable;
			}
			set
			{
				// While disabled, the mouse handlers skip state changes, GetImage returns the
				// Disable image, and SetSplitterPosition does nothing. The splitter itself is not
				// moved here.
				m_bEnable = value;
				Invalidate(GetButtonRect());
			}
		}

		/// <summary>
		/// Button이 감추어질 영역
		/// </summary>
		[Category("_Melralia"), Description("감추어질 영역을 설정하거나 가져옵니다."), DefaultValue(SpHiddenAreaEnum.BottomOrRight)]
		public SpHiddenAreaEnum HiddenArea
		{
			get
			{
				return m_HideArea;
			}
			set
			{
				// SetImage reads m_HideArea, so the field must be set before the images are
				// rebuilt. The splitter is not moved until the next position update.
				m_HideArea = value;
				SetImage();
				Invalidate(GetButtonRect());
			}
		}

		/// <summary>
		/// 초기에 숨김 여부
		/// </summary>
		/// <remarks>
		/// <code>
		/// #region IDzInstanceContainer멤버 : SetInit 초기화 메서드
		/// public void SetInit(XmlNode [] xnScreenInfo)
		/// {
		/// 	SpSplitContainer1.InitHide = false;
		/// }
		/// #endregion
		/// </code>
		/// </remarks>
		[DefaultValue(true), Category("_Melralia"), Description("최초 숨김으로 시작할지에 대한 설정을 가져오거나 설정합니다.")]
		public bool InitHide
		{
			get
			{
				return m_bInitHide;
			}
			set
			{
				// This is read only in ResumeLayout, so a change made after that call has no
				// effect.
				m_bInitHide = value;
			}
		}

		/// <summary>
		/// Splitter Button 표시할지 이동만 할지 설정
		/// </summary>
		[Browsable(true), Category("_Melralia"), DefaultValue(typeof(Orientation), "모양")]
		public SplitButtonDisplay SplitButton
		{
			get
			{
				return m_SpliteButtonDisplay;
			}
			set
			{
				// This changes only which images are used. The splitter position is not touched.
				m_SpliteButtonDisplay = value;
				SetImage();
				Invalidate(GetButtonRect());
			}
		}

		[DefaultValue(false)]
		public new bool TabStop
		{
			set
			{
				base.TabStop = value;
			}
			get
			{
				return base.TabStop;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Panel1MinSize
		{
			set
			{
				base.Panel1MinSize = value;
			}
			get
			{
				return base.Panel1MinSize;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int Panel2MinSize
		{
			set
			{
				base.Panel2MinSize = value;
			}
			get
			{
				return base.Panel2MinSize;
			}
		}

		/// <summary>
		/// 예비 Property
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int ChangeDistance
		{
			get
			{
				// Both branches return the stored size for the current orientation: height when
				// the bar is horizontal, width when it is vertical.
				if (HiddenArea == SpHiddenAreaEnum.BottomOrRight)
				{
					if (Orientation == Orientation.Horizontal)
					{
						return m_HiddenHeight;
					}
					else
					{
						return m_HiddenWidth;
					}
				}
				else
				{
					if (Orientation == Orientation.Horizontal)
					{
						return m_HiddenHeight;
					}
					else
					{
						return m_HiddenWidth;
					}
				}
			}
			set
			{
				// A negative value is ignored when the splitter is at 0 or either stored size is
				// still 0.
				if (SplitterDistance == 0 && value < 0) return;
				if (m_HiddenHeight == 0 && value < 0) return;
				if (m_HiddenWidth == 0 && value < 0) return;

				if (HiddenArea == SpHiddenAreaEnum.BottomOrRight)
				{
					if (Orientation == Orientation.Horizontal)
					{
						m_HiddenHeight = value;
					}
					else
					{
						m_HiddenWidth = value;
					}
				}
				else
				{
					if (Orientation == Orientation.Horizontal)
					{
						// Clamps the first panel so the splitter bar still fits. With Height 300
						// and SplitterWidth 12, a value of 500 becomes 288.
						if (value > this.Height - this.SplitterWidth) value = this.Height - this.SplitterWidth;
						m_HiddenHeight = value;
					}
					else
					{
						if (value > this.Width - this.SplitterWidth) value = this.Width - this.SplitterWidth;
						m_HiddenWidth = value;
					}
				}

				// When the panel is shown, the new size takes effect at once. When it is hidden,
				// the size is only stored and is used when the panel is shown again.
				if (!Hide)
				{
					SplitterDistance = GetPosition();
					Invalidate();
				}
			}
		}
		#endregion

		#region ◆ 각종 이벤트 핸들러 메서드
		/// <summary>
		/// Paint 이벤트 처리
		/// </summary>
		/// <param name="e">그래픽스 이벤트 객체</param>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{

			// 원스톱 가상화 >
			// SpSplitContainer에 전혀 보이지 않는 버튼과 배경 및 이미지 깨짐 증상 해결
			if (Orientation == Orientation.Horizontal)
			{
				// Copies the m_rectButtonImage area of the chosen image into the button rectangle
				// on the splitter bar, before the base painting runs.
				e.Graphics.DrawImage(GetImage(), GetButtonRect(), m_rectButtonImage, GraphicsUnit.Pixel);
			}
			else
			{
				e.Graphics.DrawImage(GetImage(), GetButtonRect(), m_rectButtonImage, GraphicsUnit.Pixel);
			}
			// 원스톱 가상화 <

			base.OnPaint(e);
		}

		/// <summary>
		/// ControlAdded Event
		/// </summary>
		/// <param name="e">컨트롤에 대한 정보</param>
		protected override void OnControlAdded(ControlEventArgs e)
		{
			//
			// Panel에 Control추가시 Panel의 모든 영역 차지
			//
			if (e.Control is SpFlexGrid || e.Control is SydaZaContainer)
			{
				// Grids and containers of these two types are stretched to fill. Controls of any
				// other type keep their own Dock setting.
				e.Control.Dock = DockStyle.Fill;
			}

			base.OnControlAdded(e);
		}

		/// <summary>
		/// MouseMove Event
		/// </summary>
		/// <param name="e">마우스에 대한 정보</param>
		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			if (Enable)
			{
				// Control.MousePosition is in screen coordinates, so the button rectangle is
				// converted to screen coordinates before the hit test.
				if (this.RectangleToScreen(GetButtonRect()).Contains(Control.MousePosition))
				{
					SplitterState = SplitterStateEnum.Up;
				}
				else SplitterState = SplitterStateEnum.Normal;
			}
			base.OnMouseMove(e);
		}

		/// <summary>
		/// MouseLeave Event
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnMouseLeave(EventArgs e)
		{
			if (Enable)
			{
				SplitterState = SplitterStateEnum.Normal;
			}

			base.OnMouseLeave(e);
		}

		/// <summary>
		/// MouseDown Event
		/// </summary>
		/// <param name="e">마우스에 대한 정보</param>
		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			if (Enable)
			{
				// The pressed image appears only when the press lands on the button. The base
				// class still handles a press anywhere else on the splitter.
				if (this.RectangleToScreen(GetButtonRect()).Contains(Control.MousePosition)) SplitterState = SplitterStateEnum.Push;
			}
			base.OnMouseDown(e);
		}

		/// <summary>
		/// MouseUp Event
		/// </summary>
		/// <param name="e">마우스에 대한 정보</param>
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// The base handler runs first so any splitter drag finishes before the position is
			// compared below.
			base.OnMouseUp(e);

			if (Enable)
			{
				Rectangle buttonRect = this.RectangleToScreen(GetButtonRect());
				bool isMouse = buttonRect.Contains(Control.MousePosition);

				if (isMouse)
				{
					SplitterState = SplitterStateEnum.Up;

					// The button toggles. If the splitter sits at the stored position, the panel
					// is hidden; otherwise it is shown. For example, with BottomOrRight,
					// Horizontal, Height 400 and m_HiddenHeight 100, a distance of 300 sets Hide
					// to true and moves the splitter to 400. The next click restores it to 300. In
					// the designer, clicks never collapse a panel.
					if(!this.DesignMode) Hide = SplitterDistance == GetPosition();					
				}
				else
				{
					SplitterState = SplitterStateEnum.Normal;
				}
			}
		}

		/// <summary>
		/// SizeChanged Event
		/// </summary>
		/// <param name="e">EventArgs</param>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// Reapplies the position after every resize. A hidden panel stays collapsed, and with
			// BottomOrRight the second panel keeps its stored size, because the distance is
			// recomputed as the new Height minus m_HiddenHeight.
			if(!this.DesignMode) SetSplitterPosition();
		}
		#endregion

		/// <summary>
		/// OnDispose
		/// </summary>
		/// <param name="disposing">리소스를 해제할지 말지에 대한 여부</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}
		#region ◆ 비지니스 로직 메서드
		/// <summary>
		/// 이미지 셋팅
		/// </summary>
		private void SetImage()
		{
			// Horizontal layouts use the shared images directly. Vertical layouts use clones
			// rotated in place, so the shared images from MelraliaGraphics stay unrotated for
			// other users.
			m_imgUp = null;
			m_imgDown = null;

			if (Orientation == Orientation.Horizontal)
			{
				// Both horizontal branches load the same arrays. They differ only in which image
				// supplies the background size.
				if (m_HideArea == SpHiddenAreaEnum.BottomOrRight)
				{
					m_SizeBG = MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Size;

					m_imgUp = new Image[]
							  {
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Normal),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Up),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Down),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Disable)
							  };

					m_imgDown = new Image[]
							  {
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Normal),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Up),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Down),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Disable)
							  };

				}
				else
				{
					m_SizeBG = MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Up_Normal).Size;

					m_imgUp = new Image[]
							  {
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Normal),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Up),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Down),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Disable)
							  };

					m_imgDown = new Image[]
							  {
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Normal),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Up),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Down),
								  MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Disable)
							  };
				}
			}
			else if (Orientation == Orientation.Vertical)
			{
				if (m_HideArea == SpHiddenAreaEnum.BottomOrRight)
				{
					// Vertical uses the horizontal bitmaps cloned and rotated; cloning keeps the
					// shared images from MelraliaGraphics unrotated.
					m_imgBG_L = (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Clone();
					m_imgBG_L.RotateFlip(RotateFlipType.Rotate270FlipX);

					m_imgBG_R = (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Clone();
					m_imgBG_R.RotateFlip(RotateFlipType.Rotate90FlipX);

					m_imgUp = new Image[]
							  {
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Normal).Clone(),
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Up).Clone(),
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Down).Clone(),
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Disable).Clone()
							  };
					int i;
					for (i = 0; i < m_imgUp.Length; i++)
					{
						m_imgUp[i].RotateFlip(RotateFlipType.Rotate90FlipX);
					}

					m_imgDown = new Image[]
							  {
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Normal).Clone(),
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Up).Clone(),
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Down).Clone(),
								  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Disable).Clone()
							  };
					for (i = 0; i < m_imgDown.Length; i++)
					{
						m_imgDown[i].RotateFlip(RotateFlipType.Rotate90FlipX);
					}

					m_SizeBG = m_imgBG_R.Size;
					
				}
				else
				{
					// In Shape mode the show and hide images trade arrays compared with
					// BottomOrRight and are rotated 270 degrees instead of 90, so the arrows point
					// the other way.
					if (SplitButton == SplitButtonDisplay.Shape)
					{
						m_imgBG_R = (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Clone();
						m_imgBG_R.RotateFlip(RotateFlipType.Rotate90FlipX);

						m_imgBG_L = (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Clone();
						m_imgBG_L.RotateFlip(RotateFlipType.Rotate270FlipX);

						m_imgUp = new Image[]
								  {
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Normal).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Up).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Down).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_ShowHor_Disable).Clone()
								  };
						int i;
						for (i = 0; i < m_imgUp.Length; i++)
						{
							m_imgUp[i].RotateFlip(RotateFlipType.Rotate270FlipX);
						}

						m_imgDown = new Image[]
								  {
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Normal).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Up).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Down).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_HideHor_Up).Clone()
								  };
						for (i = 0; i < m_imgDown.Length; i++)
						{
							m_imgDown[i].RotateFlip(RotateFlipType.Rotate270FlipX);
						}

						m_SizeBG = m_imgBG_L.Size;
					}
					else
					{
						m_imgBG_L = (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Clone();
						m_imgBG_R = (Image)MelraliaGraphics.GetImage(ImageEnum.Button_HSplit_Normal).Clone();

						m_imgUp = new Image[]
								  {
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_ShowDown_Normal).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_ShowDown_Up).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_ShowDown_Down).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_ShowDown_Disable).Clone()
								  };
						m_imgDown = new Image[]
								  {
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_HideDown_Normal).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_HideDown_Up).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_HideDown_Down).Clone(),
									  (Image)MelraliaGraphics.GetImage(ImageEnum.Button_StatusBar_HideDown_Disable).Clone()
								  };

						m_SizeBG = m_imgBG_R.Size;
					}
				}
			}

			m_rectBG.Size = m_SizeBG;
			// Both orientation branches fill m_imgUp, and this size is the source rectangle
			// OnPaint draws and the length of the button along the bar.
			m_rectButtonImage.Size = m_imgUp[0].Size;
		}

		/// <summary>
		/// 포지션 얻기
		/// </summary>
		/// <returns>포지션값</returns>
		private int GetPosition()
		{
			// Gives the splitter distance for the shown state. For BottomOrRight it is the size
			// minus the stored second-panel size, floored at 0: Height 400 and m_HiddenHeight 100
			// give 300, and m_HiddenHeight 500 gives 0. For TopOrLeft the stored size is the
			// distance itself.
			if (HiddenArea == SpHiddenAreaEnum.BottomOrRight)
			{
				if (Orientation == Orientation.Horizontal)
				{
					return Math.Max(0, this.Height - m_HiddenHeight);
				}
				else
				{
					return Math.Max(0, this.Width - m_HiddenWidth);
				}
			}
			else
			{
				if (Orientation == Orientation.Horizontal)
					return m_HiddenHeight;
				else
					return m_HiddenWidth;
			}
		}
		/// <summary>
		/// Splitter Position 셋팅
		/// </summary>
		private void SetSplitterPosition()
		{
			// A disabled control never moves the splitter, even when Hide changes.
			if (Enable)
			{
				if (Hide)
				{
					if (HiddenArea == SpHiddenAreaEnum.TopOrLeft)
					{
						try
						{
							// Any exception from the SplitterDistance setter is discarded here and
							// in the two blocks below, so a distance the base control rejects does
							// not reach the caller.
							SplitterDistance = Panel1MinSize;
						}
						catch (Exception oEx)
						{

						}
					}
					else
					{
						try
						{
							if (Orientation == Orientation.Horizontal)
							{
								// Collapses the second panel by asking for the full height.
								// Panel2MinSize is 0 by default, so the splitter can reach the
								// bottom edge.
								SplitterDistance = this.Height;
							}
							else
							{
								SplitterDistance = this.Width;
							}
						}
						catch (Exception oEx)
						{

						}

					}

				}
				else
				{
					try
					{
						// Restores the shown state from the stored size through GetPosition.
						SplitterDistance = GetPosition();
					}
					catch (Exception oEx)
					{

					}
				}
			}

		}

		/// <summary>
		/// GetButtonRect
		/// </summary>		
		/// <returns>위치값</returns>
		private Rectangle GetButtonRect()
		{
			if (Orientation == Orientation.Horizontal)
			{
				// The button is centred along the bar and spans its full thickness. With Width 500
				// and an image 60 wide, X is 220, Y is the splitter distance, and the height is
				// SplitterWidth.
				m_rectButton.X = (this.Width - m_rectButtonImage.Width) / 2;
				m_rectButton.Y = SplitterDistance;
				m_rectButton.Width = m_rectButtonImage.Width;
				m_rectButton.Height = SplitterWidth;
			}
			else
			{
				// Vertical layout mirrors the horizontal one: the button is centred on the height
				// and is SplitterWidth wide.
				m_rectButton.X = SplitterDistance;
				m_rectButton.Y = (this.Height - m_rectButtonImage.Height) / 2;
				m_rectButton.Width = SplitterWidth;
				m_rectButton.Height = m_rectButtonImage.Height;
			}

			return m_rectButton;
		}

		/// <summary>
		/// 이미지 얻기
		/// </summary>		
		/// <returns>이미지</returns>
		private Image GetImage()
		{
			// Which array is used depends on Hide and HiddenArea together: m_imgUp when hidden
			// with BottomOrRight or shown with TopOrLeft, and m_imgDown otherwise. The index is
			// the current state, or Disable when the control is disabled. For example, shown with
			// BottomOrRight and hovered gives m_imgDown[1].
			if (Hide)
			{
				if (m_HideArea == SpHiddenAreaEnum.BottomOrRight)
				{
					if (Enable) return m_imgUp[(int)m_SplitterState];
					else
					{
						return m_imgUp[(int)(SplitterStateEnum.Disable)];
					}
				}
				else
				{
					if (Enable) return m_imgDown[(int)m_SplitterState];
					else return m_imgDown[(int)(SplitterStateEnum.Disable)];
				}
			}
			else
			{
				if (m_HideArea == SpHiddenAreaEnum.BottomOrRight)
				{
					if (Enable) return m_imgDown[(int)m_SplitterState];
					else
					{
						return m_imgDown[(int)(SplitterStateEnum.Disable)];
					}
				}
				else
				{
					if (Enable) return m_imgUp[(int)m_SplitterState];
					else return m_imgUp[(int)(SplitterStateEnum.Disable)];
				}
			}
		}
		#endregion

		#region ◆ 내부 속성 변경
		
		/// <summary>
		/// BackColorProperty
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override Color BackColor
		{
			set
			{
				// Passes straight through to the base and only hides the property from the
				// designer.
				base.BackColor = value;
			}
			get
			{
				return base.BackColor;
			}
		}


		/// <summary>
		/// Hide
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new int SplitterWidth
		{
			set
			{
				base.SplitterWidth = value;
			}
			get
			{
				return base.SplitterWidth;
			}
		}


		/// <summary>
		/// Hide
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new FixedPanel FixedPanel
		{
			set
			{
				base.FixedPanel = value;
			}
			get
			{
				return base.FixedPanel;
			}
		}

		/// <summary>
		/// Orientation
		/// </summary>
		[Category("_Melralia"), DefaultValue(typeof(Orientation), "Horizontal"), Browsable(true)]
		public new Orientation Orientation
		{
			set
			{
				// The base orientation must change before SetImage runs, because SetImage branches
				// on it. Stored sizes are not recomputed.
				base.Orientation = value;
				SetImage();
			}
			get
			{
				return base.Orientation;
			}
		}

		/// <summary>
		/// IsSplitterFixed
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IsSplitterFixed
		{
			set
			{
				// The assigned value is ignored. The splitter is fixed at run time, so only the
				// button moves it, and free in the designer so it can still be dragged there.
				if (this.DesignMode)
					base.IsSplitterFixed = false;
				else
					base.IsSplitterFixed = true;
			}
			get
			{
				// Mirrors the setter's rule instead of reading the base property.
				if (this.DesignMode)
					return false;
				else
					return true;
			}
		}
		#endregion

		#region ◆ 외부 사용 메서드

		/// <summary>
		/// Records the shown-state size from the current SplitterDistance, so the designer layout
		/// must already be applied. For example, BottomOrRight, Horizontal, Height 400 and distance
		/// 300 store m_HiddenHeight as 100.
		/// </summary>
		public void ResumeLayout(bool bLayout)
		{
			if (HiddenArea == SpHiddenAreaEnum.BottomOrRight)
			{
				if (Orientation == Orientation.Horizontal)
					m_HiddenHeight = this.Height - SplitterDistance;
				else
					m_HiddenWidth = this.Width - SplitterDistance;
			}
			else
			{
				if (Orientation == Orientation.Horizontal)
					m_HiddenHeight = SplitterDistance;
				else
					m_HiddenWidth = SplitterDistance;
			}

			IsSplitterFixed = true;

			if (!this.DesignMode)
			{
				// At run time the initial hidden state comes from InitHide.
				Hide = InitHide;
				if (Hide)
				{
					// The Hide setter moves the splitter only when the value changes, so this call
					// makes sure the panel collapses even when Hide was already true.
					SetSplitterPosition();
				}
			}

			// The base layout resumes only after the stored size and the hidden state are in
			// place.
			base.ResumeLayout(bLayout);
		}
		#endregion

	}
}
