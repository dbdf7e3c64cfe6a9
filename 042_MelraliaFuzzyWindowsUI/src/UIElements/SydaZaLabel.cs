/*
 * A Windows Forms label that paints itself in one of several modes chosen by its label type. The
 * plain mode covers title, multi-line, diagonal, spaced-out, bordered and won-amount text. Step
 * and deadline badges are built from a left cap, a stretched middle and a right cap image, and
 * title strips are drawn with an icon or an underline image. Property setters store state in
 * fields and call Invalidate, and OnPaint reads those fields to pick the drawing routine for each
 * paint. The colour setters keep the last chosen fore and back colours apart from the colours a
 * failed validation applies, so CheckValidation can restore them after a passing check.
 * UpdateImage looks up badge images from SydaZaLabelConfig whenever the label type or a step or
 * deadline type changes.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Melralia.Fuzzy.Windows;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.BaseUIElements;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// 이 컨트롤 레이블입니다.
	/// </summary>
	[ToolboxItem(true)]
	[ToolboxBitmap(typeof(Label))]	
	public sealed class SydaZaLabel : SpLabelBase, IDzControl, IDzCodeHelpable, IText
	{
		#region 상수	
		/// <summary>
		/// 국세청 라벨 종류
		/// </summary>
		public enum LabelDeadLineType
		{
			/// <summary>
			/// Only One, Two and Three select a badge image set in UpdateImage; the other values
			/// leave the current images in place. NONE is an alias with the same value as None.
			/// </summary>
			One = 0,
			Two,
			Three,
			Red,
			Middle,
			None,
			GreenBar,
			AfterText,
			NONE = None
		}
		/// <summary>
		/// 단계별 라벨 종류
		/// </summary>
		public enum LabelStepType
		{
			/// <summary>
			/// One through Five and Disable each select an image set in UpdateImage and a text
			/// colour in SetTextColor, while None and Normal select no images and draw black text.
			/// NONE and NoneAll are aliases of None.
			/// </summary>
			One = 0,
			Two,
			Three,
			Four,
			Five,
			Disable,
			None,
			Normal,
			NONE = None,
			NoneAll = None
		}
		/// <summary>
		/// 라벨의 종류
		/// </summary>
		public enum LabelType
		{
			/// <summary>
			/// OnPaint branches on this value: None runs the plain text routines, Step and DeadLine
			/// draw image badges, and TitleLabel draws a title strip. Title and Default are aliases
			/// of TitleLabel and None.
			/// </summary>
			None = 0,
			Step,
			DeadLine,
			TitleLabel,
			Title = TitleLabel,
			Default = None
		}
		/// <summary>
		/// 타이틀 라벨 종류
		/// </summary>
		public enum TitleLabelType
		{
			/// <summary>
			/// Read only when the label type is TitleLabel; Large has no branch of its own in
			/// OnPaint, so nothing beyond base.OnPaint is drawn for it.
			/// </summary>
			Image = 0,
			UnderLine,
			Large
		}
		/// <summary>
		/// UI패턴
		/// </summary>
		public enum UIPattern
		{
			/// <summary>
			/// Chosen in the constructor from the AppDomain value "UI Pattern Code"; it decides
			/// which title icon is used and where it is offset in the TitleLabel Image mode.
			/// </summary>
			SmartA = 2,
			IU=3
		}
		/// <summary>
		/// 대각선 종류
		/// </summary>
		public enum eDiagonal
		{
			/// <summary>
			/// LeftTop draws a line from the top-left to the bottom-right corner, and RightTop from
			/// the top-right to the bottom-left; DrawDiagonal places the two texts on either side
			/// of it.
			/// </summary>
			None = 0,
			LeftTop,
			RightTop
		}
		/// <summary>
		/// 문자열 표시 형식
		/// </summary>
		public enum eDspStringStyle
		{
			None = 0,
			Date1,
			Date2,
			Date3
		}
		/// <summary>
		/// 글자색 종류
		/// </summary>
		public enum eForeColor
		{
			/// <summary>
			/// Applied by SetForeColor, which maps each value to a theme colour and falls back to
			/// the theme label fore colour.
			/// </summary>
			기본 = 0,
			주황,
			청록,
			파랑
		}
		/// <summary>
		/// 라벨 색 종류
		/// </summary>
		public enum eLabelColor
		{
			/// <summary>
			/// SetLabelColor gives every value here a fore, back and outline colour; 일용직회계전표처
			/// shares its colours with 국세청신고성공, and 복사 with 이동.
			/// </summary>
			기본 = 0,
			흰색,
			빨강,
			하늘색,
			연두,
			황금색,
			황토색,
			자주색,
			옅은회색,
			그리드바탕,
			테이블형,
			테이블형필수,
			테이블형_대분류,
			Disable형,
			회색,
			주황색,
			녹색,
			노랑색,
			진노랑색,
			파랑색,
			흰바탕색,
			강조색,
			합계색,
			테두리노랑색,
			등록전매입,
			일용직회계전표처,
			국세청신고성공,
			복수,
			매출,
			복사,
			이동,
			마감,
			번호수정
		}
		/// <summary>
		/// 유효성검사 종류
		/// </summary>
		public enum eValidate
		{
			/// <summary>
			/// CheckID and CheckBN run a check on the text and recolour the label when it fails;
			/// Won reformats digit-only text and adds the DrawWon step in OnPaint.
			/// </summary>
			None = 0,
			CheckID,
			CheckBN,
			Won
		}
		#endregion

		#region 변수
		private BorderStyle		m_BorderStyle = BorderStyle.None;		// Border style
		/// <summary>
		/// The ForeColor and BackColor setters update these two fields, except when the new colour
		/// is the validation-fail colour, so CheckValidation can put the chosen colours back after
		/// a passing check.
		/// </summary>
		private Color			m_CurrentForeColor;						// 원래 지정된 ForeColor를 유지할 필요가 있으므로 변수를 따로 만든다
		private Color			m_CurrentBackColor;						// 원래 지정된 BackColor를 유지할 필요가 있으므로 변수를 따로 만든다
		/// <summary>
		/// Drives the OnPaint branch and DefaultSize, and makes the border, outline and 3D-style
		/// setters ignore new values unless it is None; only DzLabelType changes it.
		/// </summary>
		private LabelType		m_LabelType = LabelType.None;
		private LabelStepType	m_LabelStepType = LabelStepType.One;					// 단계별 라벨 종류
		private LabelDeadLineType	m_LabelDeadLineType = LabelDeadLineType.One;		// 국세청 라벨 종류
		#endregion 변수

		#region 이벤트 선언
		/// <summary>
		/// 타이틀 설정 변경시 이벤트 핸들러(IU일 경우 사용)
		/// </summary>
		public event SydaZaTitletChangeEventHandler TitleChange;
		#endregion

		#region 객체변수

		private string m_TextKey = string.Empty;//Key값을 가지고 있는 문자열

		private bool			m_MultiLine = false;						// 여러줄
		/// <summary>
		/// Set when CheckValidation has rewritten the text in won format.
		/// </summary>
		private bool			m_bWon = false;								// 원 형식 적용 여부
		private Border3DStyle	m_Style = Border3DStyle.Flat;
		private eForeColor		m_FontColor = eForeColor.기본;				// 글자색

		/// <summary>
		/// Starts empty until SetLabelColor or a passing CheckValidation assigns it; DrawOutterLine
		/// draws the FixedSingle border in this colour.
		/// </summary>
		private Color			m_OutterLineColor = Color.Empty;			// 외곽선 색
		private eValidate		m_eValidate = eValidate.None;		// 유효성검사
		private eDiagonal		m_diagonal = eDiagonal.None;		// 대각선 그림 유무
		private string			m_diagonal_LText = string.Empty;	// 대각선 아래 문자
		private string			m_diagonal_RText = string.Empty;	// 대각선 위 문자
		private bool			m_WonUnderLine = false;				// 원으로 변경시 밑줄긋기
		private bool			m_WonLetter	= true;					// 원 붙이기
		private bool			m_IsTitle = false;					// 타이틀 여부
		private bool			m_IsTextSpace = false;				// 글자 공백넣기
			
		private eDspStringStyle m_eDspStringStyle	= eDspStringStyle.None;		// 숫자데이터(날짜)를 구분자(/,.,-)를 넣어 보여준다
		private eLabelColor		m_eLableColor = eLabelColor.기본;			// 라벨 레이블 색
		private TitleLabelType	m_TitleLabelType = TitleLabelType.Image;	// 타이틀 라벨 종류
		//TextAlign은 Parent Class에 시스템에서 사용하는 속성이므로 새로운 변수를 선언하여 처리
		private ContentAlignment	m_dZTextAlign = ContentAlignment.MiddleLeft;
		/// <summary>
		/// Drawn by SetTitle as the small icon in front of the title text; the constructor assigns
		/// it through the ImgTitle property.
		/// </summary>
		private Image			m_ImgTitle;		// 타이틀 타입에 따른 백그라운들 이미지
		/// <summary>
		/// The icon drawn in TitleLabel Image mode; the constructor swaps it for another image when
		/// the UI pattern is IU.
		/// </summary>
		private Image			_titleLabelImage = MelraliaGraphics.GetImage(ImageEnum.rightmenu_title_001);
		/// <summary>
		/// The image set OnPaint uses for Step and DeadLine badges: index 0 is the left cap, 1 the
		/// middle and 2 the right cap. UpdateImage points it at arrays held by SydaZaLabelConfig.
		/// </summary>
		private Image[]			m_LabelImg = null;										// 라벨 리소스
		private Image[]			m_LabelDeadLineImg = null;								// 국세청 데드라인 라벨 리소스
		private Image[]			m_LabelStepImg = null;									// 단계별 라벨 리소스
		private Image[]			m_LabelS_Disable = null;								// 단계별 라벨 Disable 리소스
		private Image[]			m_LabelS_OneStep = null;								// 단계별 라벨 One 리소스
		private Image[]			m_LabelS_TwoStep = null;								// 단계별 라벨 Two 리소스
		private Image[]			m_LabelS_ThreeStep = null;								// 단계별 라벨 Three 리소스
		private Image[]			m_LabelS_FourStep = null;								// 단계별 라벨 Four 리소스
		private Image[]			m_LabelS_FiveStep = null;								// 단계별 라벨 Five 리소스
		private Image[]			m_LabelD_One = null;									// 국세청 라벨 One 리소스
		private Image[]			m_LabelD_Two = null;									// 국세청 라벨 Two 리소스
		private Image[]			m_LabelD_Three = null;									// 국세청 라벨 Three 리소스
		private UIPattern		m_progType = UIPattern.SmartA;	// Tool 실행 유형
		#region 데이터 컨트롤 변수
		private string			m_strBindText = string.Empty;//바인딩 텍스트
		private string m_strCodeHelpID		= string.Empty;//코드헬프ID
		
		private string m_strCodeHelpClsID	= string.Empty;//코드별컨트롤 서비스 Cls ID
		private string m_strCodeHelpAssemblyPath = string.Empty;//코드별컨트롤 서비스 어셈블리 위치
		#endregion 데이터 컨트롤 변수
		private ValidateionField m_ValidateField = ValidateionField.None;//Validation 속성
		/// <summary>
		/// Created for each label and disposed in Dispose; OnPaint sets its text only while
		/// m_bolToolTip is true.
		/// </summary>
		private ToolTip		m_ToolTip = new ToolTip();					// 툴팁
		private bool		m_bolToolTip = false;						//툴팁 설정 여부
		#endregion

		#region 생성자
		/// <summary>
		/// 이 컨트롤 레이블 인스턴스를 생성한다.
		/// </summary>
		public SydaZaLabel()
			: base()
		{
			// The ForeColor and BackColor assignments below go through this class's overrides,
			// which also copy them into CurrentForeColor and CurrentBackColor unless they equal
			// the validation-fail colours.
			this.Font			= MelraliaDesigns.GetControlDefaultFont();
			this.AutoSize		= false;
			this.TextAlign		= ContentAlignment.MiddleLeft;
			this.BackColor		= Color.FromKnownColor(KnownColor.Transparent);
			this.ForeColor		= Color.Black;
			this.Height			= 20;		// 라인피치 대응

			this.ImgTitle		= MelraliaGraphics.GetImage(ImageEnum.h_corner026_001);

			// The pattern code is read from the current AppDomain's data and compared as a string.
			// "2" selects SmartA, "3" selects IU with its own title icon, and any other value or
			// no value keeps the SmartA default.
			object uiCode = AppDomain.CurrentDomain.GetData("UI Pattern Code");
			if(uiCode != null)
			{				
				if (uiCode.ToString() == "2")
				{
					this.m_progType = UIPattern.SmartA;
				}
				else if (uiCode.ToString() == "3")
				{
					this.m_progType = UIPattern.IU;
					this._titleLabelImage = MelraliaGraphics.GetImage(ImageEnum.rightmenu_title_005);
				}
			}
		}
		#endregion 생성자
		#region 사용되는 이벤트 메서드
		/// <summary> 
		/// 이벤트를 그린다. 
		/// </summary> 
		/// <param name="e">이벤트 정보</param> 
		protected override void OnPaint(PaintEventArgs e)
		{
			// base.OnPaint runs first so that everything drawn below lands on top of it.
			base.OnPaint (e);
			// In plain mode with AutoSize off, exactly one text routine runs, tested in this
			// order: title, multi-line, diagonal, spaced text, then one-line text. A title label
			// therefore ignores MultiLine and Diagonal, and a multi-line label ignores Diagonal.
			// With AutoSize on, none of these routines run.
			if (this.m_LabelType == LabelType.None)
			{
				if (!this.AutoSize)
				{
					if (m_IsTitle)				// 타이틀이면
						SetTitle(e);
					else if (!m_IsTitle && m_MultiLine)	// 여러줄..
						DrawMultiLine(e);		// 여러줄인경우
					else if (!m_IsTitle && m_diagonal != eDiagonal.None)
						DrawDiagonal(e);		// 대각선이 있을경우
					else if (!m_IsTitle && m_IsTextSpace)			// 텍스트 공간 있는 경우
						DrawTextSpace(e);
					else
						DrawText(e);			// 나머지
				}
				// Borders and the won underline are skipped for titles, which draw their own
				// lines. The border test reads dZBorderStyle, whose setter keeps FixedSingle out
				// of the base border so that DrawOutterLine can draw it.
				if (!m_IsTitle)
				{
					if (this.dZBorderStyle == BorderStyle.Fixed3D)
						DrawBoard3D(e);			// 3D 보드
					else if (this.dZBorderStyle == BorderStyle.FixedSingle)
						DrawOutterLine(e);		// 테두리 한줄인 경우

					// DrawWon runs after the text routine. Any change it makes to Text invalidates
					// the label, so the changed text appears on the next paint.
					if(m_eValidate == eValidate.Won)
					{
						DrawWon(e);				// 금액 체크
					}
				}
			}
			else
			{
				// Badge mode draws the three images from m_LabelImg first and then the text on
				// top. No background is painted here, and the two-argument DrawText does not paint
				// one either, so the images stay visible.
				if (m_LabelType == LabelType.Step || m_LabelType == LabelType.DeadLine)
				{                                  
					Rectangle rect = this.DisplayRectangle;

					#region 이미지 부분
					// The left and right caps are 5 pixels wide at the full display height, and
					// the middle image is stretched starting at x 5.
					e.Graphics.DrawImage(m_LabelImg[0], 0, 0, 5, rect.Height);
					for (int x = 5; x < this.Width - 5; x++)
					{
						e.Graphics.DrawImage(m_LabelImg[1], 5, 0, this.Width - 8, rect.Height);
					}
					e.Graphics.DrawImage(m_LabelImg[2], this.Width - 5, 0, 5, rect.Height);
					#endregion

					#region 텍스트 부분
					// Inside a badge, spaced text is tested before won formatting. When Won is
					// set, DrawWon is called here in place of the text routine.
					if (!m_IsTitle && m_IsTextSpace)			// 텍스트 공간 있는 경우
						DrawTextSpace(e);
					else if(m_eValidate == eValidate.Won)		// 원 체크시
					{
						DrawWon(e);
					}
					else
						DrawText(e, m_LabelType);
					#endregion 텍스트 부분
				}
				else if (this.m_LabelType == LabelType.TitleLabel)
				{
					// Image mode forces title state and a height of 20 on every paint. The icon is
					// drawn 5 pixels down for SmartA, and 3 pixels further right and down for IU.
					if (this.m_TitleLabelType == TitleLabelType.Image)
					{
						this.m_IsTitle = true;			// 강제로 타이틀모드로 변경
						this.Height = 20;
						Rectangle rect = this.ClientRectangle;

						base.OnPaintBackground(e);
						if (this.m_progType == UIPattern.SmartA)
						{
							e.Graphics.DrawImage(this._titleLabelImage, rect.X, rect.Y + 5);
						}
						else if (this.m_progType == UIPattern.IU)
						{
							e.Graphics.DrawImage(this._titleLabelImage, rect.X + 3, rect.Y + 5 + 3);
						}

						// The title text is drawn at x 12 and y Height/2 - 5 using integer
						// division, so at the forced height of 20 it sits at y 5.
						using (Font titleFont = new Font("굴림체", 9, FontStyle.Bold))
						{
							using (Brush titleBrush = new SolidBrush(Color.FromArgb(84, 77, 70)))
							{ 
								float nStringHeight = e.Graphics.MeasureString(this.Text, titleFont).Height;
								float nOffset = rect.Height / 2 - 5;
								e.Graphics.DrawString(this.Text, titleFont, titleBrush, 12, nOffset);
							}
						}
					}
					else if (this.m_TitleLabelType == TitleLabelType.UnderLine)
					{
						// Underline mode forces a transparent back colour and a height of 21. It
						// stamps the line image once per pixel column at y Height-2, then draws
						// the title text at y 4.
						this.BackColor = Color.Transparent;
						this.Height = 21;
						Rectangle rect = this.ClientRectangle;
						base.OnPaintBackground(e);

						for (int x = rect.X; x < this.Width; x++)
						{
							e.Graphics.DrawImage(MelraliaGraphics.GetImage(ImageEnum.h_line001_002), x, rect.Height - 2);
						}

						Font titleFont = new Font("굴림체", 9, FontStyle.Bold);
						e.Graphics.DrawString(this.Text, titleFont, new SolidBrush(Color.FromArgb(182, 108, 14)), rect.X, rect.Y + 4);
					}
				}

				
			}

			// The tooltip is refreshed from Text on every paint, so it follows text changes while
			// the option is on.
			if(m_bolToolTip)
				m_ToolTip.SetToolTip(this, this.Text);
		}

		/// <summary>
		/// compact size
		/// </summary>
		protected override Size DefaultSize
		{
			get
			{
				// TitleLabel matches none of the tests below and gets an empty 0 by 0 size.
				Size returnSize = new Size();
				if (this.m_LabelType == LabelType.None)
					returnSize = new Size(100, MelraliaDesigns.GetControlDefaultHeight());
				else if (this.m_LabelType == LabelType.Step)
					returnSize = new Size(60, 22);
				else if (this.m_LabelType == LabelType.DeadLine)
					returnSize = new Size(100, 22);

				return returnSize;
			}
		}
		/// <summary> 
		/// 부모 컨트롤이 변경됬을때 발생하는 이벤트 
		/// </summary> 
		/// <param name="e">이벤트 정보</param> 
		protected override void OnParentChanged(EventArgs e)
		{
		}

		/// <summary> 
		/// 컨트롤이 사용가능한 상태로 바뀌었을때 발생하는 이벤트 
		/// </summary> 
		/// <param name="e">이벤트 정보</param> 
		protected override void OnEnabledChanged(EventArgs e)
		{
			base.OnEnabledChanged (e);
		}

		/// <summary>
		/// 컨트롤의 크기 및 속성을 고려하여 산출하여 준다
		/// </summary>
		/// <param name="proposedSize"></param>
		/// <returns></returns>
		public override Size GetPreferredSize(Size proposedSize)
		{
			// AutoSize가 True인 상태에서만 handle
			if(AutoSize)
			{
				// Only with AutoSize on is the proposed size replaced: the width is the measured
				// text width plus 2 and the height is FontHeight plus 2. For example, text
				// measuring 57.4 wide with FontHeight 12 gives 59 by 14, because SizeF.ToSize
				// truncates. Otherwise proposedSize is returned untouched.
				Graphics g = this.CreateGraphics();
				Size size = g.MeasureString(this.Text, this.Font).ToSize();

				proposedSize.Height = FontHeight + 2;
				proposedSize.Width = size.Width + 2;
				g.Dispose();
			}
			return proposedSize;
		}
		/// <summary>
		/// Dispose 처리
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			if ( disposing )
			{
				// The tooltip is created per instance in the field initializer, so it is disposed
				// here along with the control.
				if ( m_ToolTip != null )
				{
					m_ToolTip.Dispose();
					m_ToolTip = null;
				}
				// The image arrays come from SydaZaLabelConfig through the type name and are
				// therefore shared by every label. They are only released here, not disposed.
				m_ImgTitle = null;
				this._titleLabelImage = null;
				this.m_LabelImg = null;
				this.m_LabelDeadLineImg = null;
				this.m_LabelStepImg = null;
				this.m_LabelS_Disable = null;
				this.m_LabelS_OneStep = null;
				this.m_LabelS_TwoStep = null;
				this.m_LabelS_ThreeStep = null;
				this.m_LabelS_FourStep = null;
				this.m_LabelS_FiveStep = null;
				this.m_LabelD_One = null;
				this.m_LabelD_Two = null;
				this.m_LabelD_Three = null;
			}
			base.Dispose(disposing);
		}
		#endregion 오버라이드 메서드

		#region 사용자 함수

		/// <summary>
		/// Component들의 이미지를 초기화 한다.
		/// </summary>
		private void InitImageResuouce()
		{
			if (this.m_LabelImg != null)
			{
				foreach(Bitmap resource in this.m_LabelImg)
				{
					resource.Dispose();
				}
				this.m_LabelImg = null;
			}
			if (this.m_LabelStepImg != null)
			{
				foreach(Bitmap resource in this.m_LabelStepImg)
				{
					resource.Dispose();
				}
				this.m_LabelStepImg = null;
			}
			if (this.m_LabelDeadLineImg != null)
			{
				foreach(Bitmap resource in this.m_LabelDeadLineImg)
				{
					resource.Dispose();
				}
				this.m_LabelDeadLineImg = null;
			}
			if (this.m_LabelS_OneStep != null)
			{
				foreach(Bitmap resource in this.m_LabelS_OneStep)
				{
					resource.Dispose();
				}
				this.m_LabelS_OneStep = null;
			}
			if (this.m_LabelS_TwoStep != null)
			{
				foreach(Bitmap resource in this.m_LabelS_TwoStep)
				{
					resource.Dispose();
				}
				this.m_LabelS_TwoStep = null;
			}
			if (this.m_LabelS_ThreeStep != null)
			{
				foreach(Bitmap resource in this.m_LabelS_ThreeStep)
				{
					resource.Dispose();
				}
				this.m_LabelS_ThreeStep = null;
			}
			if (this.m_LabelS_FourStep != null)
			{
				foreach(Bitmap resource in this.m_LabelS_FourStep)
				{
					resource.Dispose();
				}
				this.m_LabelS_FourStep = null;
			}
			if (this.m_LabelS_FiveStep != null)
			{
				foreach(Bitmap resource in this.m_LabelS_FiveStep)
				{
					resource.Dispose();
				}
				this.m_LabelS_FiveStep = null;
			}
			if (this.m_LabelS_Disable != null)
			{
				foreach(Bitmap resource in this.m_LabelS_Disable)
				{
					resource.Dispose();
				}
				this.m_LabelS_Disable = null;
			}
			if (this.m_LabelD_One != null)
			{
				foreach(Bitmap resource in this.m_LabelD_One)
				{
					resource.Dispose();
				}
				this.m_LabelD_One = null;
			}
			if (this.m_LabelD_Two != null)
			{
				foreach(Bitmap resource in this.m_LabelD_Two)
				{
					resource.Dispose();
				}
				this.m_LabelD_Two = null;
			}
			if (this.m_LabelD_Three != null)
			{
				foreach(Bitmap resource in this.m_LabelD_Three)
				{
					resource.Dispose();
				}
				this.m_LabelD_Three = null;
			}
		}

		/// <summary>
		/// Component의 라벨 리소스 이미지를 초기화 한다.
		/// </summary>
		private void InitImage()
		{
			this.UpdateImage();
		}

		/// <summary>
		/// 유효성 검사메서드
		/// </summary>
		private void CheckValidation()
		{
			bool		bCheck = false;
			bool		bChk = true;

			// Empty text returns at once and leaves the colours and formatting as they are.
			if (Text.Length <= 0)
				return;

			// Only CheckBN and CheckID set bCheck, so only they can lead to the fail colours. Won
			// never fails, and None leaves through the default case without touching colours.
			switch (this.m_eValidate)
			{
				case eValidate.CheckBN:
					bCheck = true;
					bChk = CheckUtil.HfxCheckBN(Text);
					break;
				case eValidate.CheckID:
					bCheck = true;
					bChk = CheckUtil.HfxCheckID(Text);
					break;
				case eValidate.Won:
					if (CheckUtil.HfxIsDigit(Text))
					{
						// Assigning base.Text skips this class's Text setter, which would
						// otherwise call this method again on the reformatted text.
						base.Text = CheckUtil.HfxWon(this.Text, true);
						m_bWon = true;
					}
					break;
				default : return;
			}

			if (bCheck && !bChk)
			{
				// The fail colours are written through base, skipping this class's ForeColor and
				// BackColor overrides. CurrentForeColor and CurrentBackColor therefore keep the
				// colours to restore later.
				base.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ValidailFailBackColor);
				base.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ValidailFailForeColor);				
			}
			else
			{
				if(m_eValidate == eValidate.None)
				{
					if (m_bWon)
					{
						base.Text = CheckUtil.HfxWon(this.Text, false);
						m_bWon = false;
					}
				}
				// A passing check restores the remembered colours and resets the outline colour to
				// the theme's mouse-enter outline colour; the outline setter ignores this for
				// badge and title labels.
				base.BackColor = CurrentBackColor;
				base.ForeColor = this.CurrentForeColor;
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}

			this.Invalidate();
		}

		/// <summary>
		/// OutterLine, BackColor, ForeColor 색을 결정한다.
		/// </summary>
		private void SetLabelColor()
		{
			// Every call first resets the font to the theme default; only 테이블형필수 then replaces it
			// with bold 굴림 9. This method runs from the LabelColor setter and from dZBorderStyle
			// when FixedSingle is chosen.
			this.Font = MelraliaDesigns.GetControlDefaultFont();
			// A fore colour of exactly RGB 80,80,80 sends the label to the default colour set even
			// when another LabelColor is chosen. All assignments here go through the ForeColor and
			// BackColor overrides, so they also update the remembered colours.
			if (this.ForeColor == Color.FromArgb(80, 80, 80) || this.LabelColor == eLabelColor.기본)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = Color.FromKnownColor(KnownColor.Transparent);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if (LabelColor == eLabelColor.흰색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.WhiteGround);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.WhiteGroundBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.WhiteGroundOutLineColor);
			}
			else if (LabelColor == eLabelColor.빨강)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.WhiteGroundOutLineColor);
			}
			else if (LabelColor == eLabelColor.하늘색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.SkyColorBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.SkyColorOutLineColor);
			}
			else if (LabelColor == eLabelColor.연두)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.GreenBackColo);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.GreenOutLineColor);
			}
			else if (LabelColor == eLabelColor.황금색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.GoldColorBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.GoldColorOutLineColor);
			}
			else if (LabelColor == eLabelColor.황토색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.OrangeColorBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.OrangeColorOutLineColor);
			}
			else if (LabelColor == eLabelColor.자주색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.RedColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.PurpleBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.PurpleOutLineColor);
			}
			else if (LabelColor == eLabelColor.옅은회색)
			{
				// The two grey back colours use the dZFontColor choice for the text. m_FontColor
				// holds whatever dZFontColor stored while LabelColor was 기본, because that setter
				// drops values otherwise.
				this.SetForeColor(this.m_FontColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.LightGrayBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if (LabelColor == eLabelColor.그리드바탕)
			{
				this.SetForeColor(this.m_FontColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.NmalFontTableLabelBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if (LabelColor == eLabelColor.테이블형)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableTypeBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if (LabelColor == eLabelColor.테이블형_대분류)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.TableTypeBackColor2);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if (LabelColor == eLabelColor.테이블형필수)
			{
				this.Font = new Font("굴림", 9, FontStyle.Bold);
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ValidateForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableRequiredBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if (LabelColor == eLabelColor.Disable형)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.DisableForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.DisableBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.회색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableAverageLabelBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.주황색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableOrangeLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.녹색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableGreenLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.노랑색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableYelloLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.진노랑색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.TableDarkYelloLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.파랑색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor =MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableBlueLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.흰바탕색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.WhiteGroundBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.강조색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.EmphasisColorBackColor);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.합계색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TotalForeColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.TableBlueLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.MouseEnterOutLineColor);
			}
			else if(LabelColor == eLabelColor.테두리노랑색)
			{
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.OutTwoLineColor);
				this.BackColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TableDarkYelloLabel);
				this.OutterLIneColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.OutTwoColor);
			}
			else if(LabelColor == eLabelColor.등록전매입)
			{
				// From here on the colours are fixed RGB values rather than theme lookups, with
				// white text in each case.
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(213, 145, 102);
				this.OutterLIneColor = Color.FromArgb(154, 98, 73);
			}
			else if(LabelColor == eLabelColor.일용직회계전표처 ||LabelColor == eLabelColor.국세청신고성공)
			{
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(189, 151, 100);
				this.OutterLIneColor = Color.FromArgb(146, 117, 72);
			}
			else if (LabelColor == eLabelColor.복수)
			{
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(123, 161, 109);
				this.OutterLIneColor = Color.FromArgb(87, 117, 76);				
			}
			else if (LabelColor == eLabelColor.매출)
			{
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(199, 121, 123);
				this.OutterLIneColor = Color.FromArgb(140, 87, 89);
			}
			else if (LabelColor == eLabelColor.복사 || LabelColor == eLabelColor.이동)
			{
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(164, 128, 166);
				this.OutterLIneColor = Color.FromArgb(131, 86, 135);
			}
			else if (LabelColor == eLabelColor.마감)
			{
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(215, 97, 62);
				this.OutterLIneColor = Color.FromArgb(155, 71, 45);
			}
			else if (LabelColor == eLabelColor.번호수정)
			{
				this.ForeColor = Color.FromArgb(255, 255, 255);
				this.BackColor = Color.FromArgb(122, 161, 207);
				this.OutterLIneColor = Color.FromArgb(72, 105, 154);
			}
		}

		private void SetForeColor(eForeColor m_FontColor)
		{
			// The parameter shares the field's name and hides it inside this method; the callers
			// shown pass m_FontColor itself.
			switch (m_FontColor)
			{
				case eForeColor.기본:
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
					break;
					case eForeColor.주황:
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.OrangeColor);
					break;
					case eForeColor.청록:
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.BlueGreenColor);
					break;
					case eForeColor.파랑:
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.BlueColor);
					break;
				default:
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);
					break;
			}
		}

		/// <summary>
		/// 한줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="e"></param>
		private void DrawText(PaintEventArgs e)
		{
			string textContent = this.Text;

			// Empty text paints nothing, not even the background, because OnPaintBackground is
			// only called further down.
			if (textContent.Length <= 0)
				return;

			SizeF size = e.Graphics.MeasureString(textContent, this.Font);//폰트 크기에 의한 Label Text의 넓이
			int nWidth = System.Convert.ToInt32(size.Width);

			Rectangle rect = this.ClientRectangle;

			// A fore colour of exactly RGB 80,80,80 is replaced with the theme label fore colour
			// before the brush is made. The replacement goes through the ForeColor setter, so it
			// can also update CurrentForeColor.
			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				// The background is repainted here, after the base paint, covering whatever that
				// paint drew before the text goes on.
				base.OnPaintBackground(e);
				rect.Height = this.ClientRectangle.Height;
				rect.Y = this.ClientRectangle.Y;

				using (StringFormat formatString = new StringFormat())
				{
					// This maps the nine ContentAlignment values onto horizontal and vertical
					// StringFormat alignment. The three top alignments also move the box down 3
					// pixels, so with the extra pixel added below, top-aligned text starts at y 4.
					switch (this.dZTextAlign)
					{
						case ContentAlignment.TopLeft:
							formatString.Alignment = StringAlignment.Near;
							formatString.LineAlignment = StringAlignment.Near;
							rect.Y = this.ClientRectangle.Y + 3;
							break;

						case ContentAlignment.TopCenter:
							formatString.Alignment = StringAlignment.Center;
							formatString.LineAlignment = StringAlignment.Near;
							rect.Y = this.ClientRectangle.Y + 3;
							break;

						case ContentAlignment.TopRight:
							formatString.Alignment = StringAlignment.Far;
							formatString.LineAlignment = StringAlignment.Near;
							rect.Y = this.ClientRectangle.Y + 3;
							break;

						case ContentAlignment.MiddleLeft:
							formatString.Alignment = StringAlignment.Near;
							formatString.LineAlignment = StringAlignment.Center;
							break;

						case ContentAlignment.MiddleCenter:
							formatString.Alignment = StringAlignment.Center;
							formatString.LineAlignment = StringAlignment.Center;
							break;

						case ContentAlignment.MiddleRight:
							formatString.Alignment = StringAlignment.Far;
							formatString.LineAlignment = StringAlignment.Center;
							break;

						case ContentAlignment.BottomLeft:
							formatString.Alignment = StringAlignment.Near;
							formatString.LineAlignment = StringAlignment.Far;
							break;

						case ContentAlignment.BottomCenter:
							formatString.Alignment = StringAlignment.Center;
							formatString.LineAlignment = StringAlignment.Far;
							break;

						case ContentAlignment.BottomRight:
							formatString.Alignment = StringAlignment.Far;
							formatString.LineAlignment = StringAlignment.Far;
							break;

						default:
							break;
					}
					// With NoWrap and a layout rectangle, text wider than the label is clipped at
					// the box edge instead of wrapping onto a second line.
					formatString.FormatFlags = StringFormatFlags.NoWrap;	// 한줄 출력

					rect.Y = rect.Y + 1; // 10dpi 모드의 label의 height 값이 20이므로 글씨가 위로 올라가 보이므로 1을 더해준다

					e.Graphics.DrawString(textContent, this.Font, Brush, rect, formatString);
				}
			}
		}

		/// <summary>
		/// 텍스트의 색을 가져온다
		/// </summary>
		/// <param name="type"></param>
		/// <returns></returns>
		private Color SetTextColor(LabelStepType type)
		{
			// Black is the fallback for None and Normal. The five steps share one green, and
			// Disable gets grey.
			Color textColor = Color.Black;
			switch (type)
			{
				case LabelStepType.One:
				case LabelStepType.Two:
				case LabelStepType.Three:
				case LabelStepType.Four:
				case LabelStepType.Five:
					textColor = Color.FromArgb(60, 86, 60);
					break;
				case LabelStepType.Disable:
					textColor = Color.FromArgb(143, 135, 127);
					break;
			}

			return textColor;
		}

		/// <summary>
		/// Step, DeadLine 라벨에 맞게 그린다
		/// </summary>
		/// <param name="e"></param>
		/// <param name="labelType"></param>
		private void DrawText(PaintEventArgs e, LabelType labelType)
		{
			// Step badges colour their text by step type. Every other badge type, which as called
			// here means DeadLine, uses one fixed dark red.
			Color labelColor;
			if (labelType == LabelType.Step)
				labelColor = SetTextColor(this.m_LabelStepType);
			else
				labelColor = Color.FromArgb(88, 33, 33);

			using (SolidBrush Brush = new SolidBrush(labelColor))
			{
				// DisplayRectangle is used and no background is painted, so the badge images drawn
				// just before stay behind the text.
				Rectangle rect = this.DisplayRectangle;

				using (StringFormat formatString = new StringFormat())
				{
					// Uses the same alignment mapping and the same 3-plus-1 pixel vertical shifts
					// as the one-argument DrawText.
					switch (this.dZTextAlign)
					{
						case ContentAlignment.TopLeft:
							formatString.Alignment = StringAlignment.Near;
							formatString.LineAlignment = StringAlignment.Near;
							rect.Y = this.ClientRectangle.Y + 3;
							break;

						case ContentAlignment.TopCenter:
							formatString.Alignment = StringAlignment.Center;
							formatString.LineAlignment = StringAlignment.Near;
							rect.Y = this.ClientRectangle.Y + 3;
							break;

						case ContentAlignment.TopRight:
							formatString.Alignment = StringAlignment.Far;
							formatString.LineAlignment = StringAlignment.Near;
							rect.Y = this.ClientRectangle.Y + 3;
							break;

						case ContentAlignment.MiddleLeft:
							formatString.Alignment = StringAlignment.Near;
							formatString.LineAlignment = StringAlignment.Center;
							break;

						case ContentAlignment.MiddleCenter:
							formatString.Alignment = StringAlignment.Center;
							formatString.LineAlignment = StringAlignment.Center;
							break;

						case ContentAlignment.MiddleRight:
							formatString.Alignment = StringAlignment.Far;
							formatString.LineAlignment = StringAlignment.Center;
							break;

						case ContentAlignment.BottomLeft:
							formatString.Alignment = StringAlignment.Near;
							formatString.LineAlignment = StringAlignment.Far;
							break;

						case ContentAlignment.BottomCenter:
							formatString.Alignment = StringAlignment.Center;
							formatString.LineAlignment = StringAlignment.Far;
							break;

						case ContentAlignment.BottomRight:
							formatString.Alignment = StringAlignment.Far;
							formatString.LineAlignment = StringAlignment.Far;
							break;

						default:
							break;
					}

					formatString.FormatFlags = StringFormatFlags.NoWrap;	// 한줄 출력
					rect.Y = rect.Y + 1; // 10dpi 모드의 label의 height 값이 20이므로 글씨가 위로 올라가 보이므로 1을 더해준다
					e.Graphics.DrawString(this.Text, this.Font, Brush, rect, formatString);
				}
			}
		}

		/// <summary>
		/// 국세청 라벨, 단계별 라벨의 이미지 리소스를 선택한다
		/// -국세청 라벨: ./매앤드종합로비/매앤드종합로비 UI(화면설계)/UI(NEW)/중소 종합로비/중소_국세청라벨
		/// -단계별 라벨: ./매앤드종합로비/매앤드종합로비 UI(화면설계)/UI(NEW)/중소 종합로비/중소_단계별라벨
		/// </summary>
		private void UpdateImage()
		{
			// 라벨 타입에 따라
			switch (m_LabelType)
			{
				// Step and DeadLine badges point m_LabelImg at SydaZaLabelConfig's arrays. For None
				// and TitleLabel it keeps whatever it held before. OnPaint needs at least three
				// images here: left cap, middle and right cap.
				case LabelType.Step:
					// Step types None and Normal have no case here, so they keep whatever image
					// set m_LabelImg already held.
					switch (m_LabelStepType)
					{
						case LabelStepType.One:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelS_OneStep;
							break;
						case LabelStepType.Two:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelS_TwoStep;
							break;
						case LabelStepType.Three:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelS_ThreeStep;
							break;
						case LabelStepType.Four:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelS_FourStep;
							break;
						case LabelStepType.Five:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelS_FiveStep;
							break;
						case LabelStepType.Disable:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelS_Disable;
							break;
					}
					break;
				case LabelType.DeadLine:
					// Deadline values other than One, Two and Three likewise keep the current
					// image set.
					switch (m_LabelDeadLineType)
					{
						case LabelDeadLineType.One:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelD_One;
							break;
						case LabelDeadLineType.Two:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelD_Two;
							break;
						case LabelDeadLineType.Three:
							this.m_LabelImg = SydaZaLabelConfig.m_LabelD_Three;
							break;
					}
					break;
			}
		}

		/// <summary>
		/// 타이틀을 그린다
		/// </summary>
		/// <param name="e"></param>
		private void SetTitle(PaintEventArgs e)
		{
			try
			{
				if (this.m_IsTitle)
				{
					base.OnPaintBackground(e);
					// The three points are the destination's upper-left, upper-right and
					// lower-left corners, so the 21 by 22 source region below is scaled into a 21
					// by 21 square at the control's origin.
					Point point1 = new Point(0, 0);					// 시작점
					Point point2 = new Point(21, 0);				// 끝나는 점
					Point point3 = new Point(0, 21);				// Height
					Point[] destinationPoint = {point1,point2,point3};//목적지 이미지를 그릴 3점 설정 

					Rectangle rect = new Rectangle(0, 0, 21, 22);	// 이미지 리소스에서 가져오는 점
					GraphicsUnit units  = GraphicsUnit.Pixel;
					e.Graphics.DrawImage(this.ImgTitle, destinationPoint, rect, units);				// 이미지 그리기

					using (SolidBrush Brush = new SolidBrush(MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TitleColor)))	// 타이틀 글자 그리기
					{
						using (Font font1 = new Font("굴림", 9 , FontStyle.Bold))
						{
							// The title text starts at x 22, just right of the 21-pixel icon, and
							// 3 pixels down.
							e.Graphics.DrawString(this.Text, font1, Brush, this.ClientRectangle.X + 22, this.ClientRectangle.Y + 3);
						}
					}
					using (SolidBrush Brush2 = new SolidBrush(MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TitleLineUnder)))	// 타이틀 밑에 선 긋기

					{
						// The 2-pixel bar covers rows 21 and 22, and the 1-pixel fill that follows
						// repaints row 22, leaving one row of each line colour.
						e.Graphics.FillRectangle(Brush2, this.ClientRectangle.X, this.ClientRectangle.Y + 21, this.ClientRectangle.Width, 2);
					}
					using (SolidBrush Brush3 = new SolidBrush(MelraliaDesigns.GetControlColor(ControlType.Label, PropertyType.TitleLineUpper)))
					{
						e.Graphics.FillRectangle(Brush3, this.ClientRectangle.X, this.ClientRectangle.Y + 22, this.ClientRectangle.Width, 1);
					}
				}
			}
			catch (Exception)
			{
				// Any failure while drawing, such as a null ImgTitle passed to DrawImage, falls
				// back to painting only the background.
				base.OnPaintBackground(e);
			}
		}
		#region 원인 경우 처리 작업
		/// <summary>
		/// 원인 경우 처리 작업
		/// </summary>
		/// <param name="e"></param>
		private void DrawWon(PaintEventArgs e)
		{
			// This adds or removes a trailing 원 to match WonLetter. Assigning this.Text goes
			// through the Text setter, which validates again and invalidates. The underline below
			// is then measured from the changed text.
			StringBuilder sb = new StringBuilder(this.Text);
			if (this.WonLetter)
			{
				if (!this.Text.Contains("원"))
				{
					sb.Insert(sb.Length, '원');
					this.Text = sb.ToString();
				}
			}
			else
			{
				if (this.Text.Contains("원"))
				{
					// Removal deletes the last character, so this step expects the 원 it found to
					// be the final character.
					sb.Remove((sb.Length - 1), 1);
					this.Text = sb.ToString();
				}
			}
			Rectangle rect = this.ClientRectangle;
			rect.Y += 1;  // 10dpi 의 label의 height 값이 20이므로 글씨가 위로 올라가 보이므로 1을 더해준다.

			// The underline is skipped for "0원" and "원". It is drawn only for MiddleRight and
			// MiddleLeft alignment, 3 pixels above the bottom of a box shifted down by one.
			if (this.m_WonUnderLine)
			{
				if (this.Text != "0원" && this.Text != "원" )
				{
					SizeF totalsize = e.Graphics.MeasureString(this.Text, this.Font);//폰트 크기에 의한 Label Text의 넓이
					SizeF size = e.Graphics.MeasureString("원", this.Font);			//폰또 글씨 크기 구하기
					float nPoint = totalsize.Width;

					using (Pen pen = new Pen(new SolidBrush(Color.FromArgb(251, 158, 38)))) // 밑줄 그리기 색
					{
						//String사이즈의 넓이에서 Cell의 넓이를 빼고 다시 cell넓이 만큼을 계산
						if (this.m_dZTextAlign == ContentAlignment.MiddleRight)
						{
							// For right alignment the line runs from the right edge back by the
							// measured text width. For example, a 100-wide label whose text
							// measures 40 gets a line from x 60 to x 100.
							PointF Left_point = new PointF((this.ClientRectangle.Right - nPoint), (rect.Bottom - 3));
							PointF Right_point = new PointF(this.ClientRectangle.Right, (rect.Bottom - 3));
							e.Graphics.DrawLine(pen, Left_point, Right_point);
						}
						else if (this.m_dZTextAlign == ContentAlignment.MiddleLeft)
						{
							PointF Left_point = new PointF(this.ClientRectangle.Left, (rect.Bottom - 3));
							// For left alignment the line runs from the left edge to the measured
							// text width.
							PointF Right_point = new PointF(nPoint, (rect.Bottom - 3));
							e.Graphics.DrawLine(pen, Left_point, Right_point);
						}
					}
				}
			}
		}
		#endregion 원 부분 처리

		/// <summary>
		/// 선을 그립니다.
		/// </summary>
		/// <param name="e"></param>
		private void DrawOutterLine(PaintEventArgs e)
		{
			int nSize = 1;

			using (Pen pen = new Pen(this.OutterLIneColor, nSize))
			{
				Rectangle rect = this.ClientRectangle;
				// DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the
				// right and bottom edges inside the client area.
				rect.Width -= 1;
				rect.Height -= 1;

				e.Graphics.DrawRectangle(pen, rect);
			}
		}

		#region  여러줄(\n기준) 그리는 메서드
		/// <summary>
		/// 여러줄(\n기준) 그리는 메서드
		/// </summary>
		/// <param name="e"></param>
		private void DrawMultiLine(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			StringSplitOptions options = StringSplitOptions.None;
			// The separators are verbatim strings, so they match the two typed characters
			// backslash and n (or N), not a real line break. Text typed as 가\n나 in the designer
			// therefore becomes two lines.
			String[] separator = { @"\n", @"\N" };

			///Text 속성을 보고 '\n''\N'이 있으면 string배열 변수에 새로운 element로 입력
			String[] result = this.Text.Split(separator, options);
			if (result != null)
			{
				//디자이너 상에서 정렬방식 속성에 따라 여러줄일 경우 처리 작업
				switch (this.dZTextAlign)
				{
					// An alignment outside the nine named values matches no case, so only the
					// background is painted.
					case ContentAlignment.TopLeft :
						DrawMultiLineTopLeft(result, e);
						break;
					case ContentAlignment.TopCenter :
						DrawMultiLineTopCenter(result, e);
						break;
					case ContentAlignment.TopRight :
						DrawMultiLineTopRight(result, e);
						break;
					case ContentAlignment.MiddleLeft :
						DrawMultiLineMiddleLeft(result, e);
						break;
					case ContentAlignment.MiddleCenter :
						DrawMultiLineMiddleCenter(result, e);
						break;
					case ContentAlignment.MiddleRight :
						DrawMultiLineMiddleRight(result, e);
						break;
					case ContentAlignment.BottomLeft :
						DrawMultiLineBottomLeft(result, e);
						break;
					case ContentAlignment.BottomCenter :
						DrawMultiLineBottomCenter(result, e);
						break;
					case ContentAlignment.BottomRight :
						DrawMultiLineBottomRight(result, e);
						break;
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineTopLeft(string[] result, PaintEventArgs e)
		{
			RectangleF rect = (RectangleF)this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Near;
					formatString.LineAlignment = StringAlignment.Near;

					// 여러줄을 고려하에 그린
					for (int i = 0; i < result.Length ; i++)
					{
						// 글씨가 위로 올라가 보이므로 한것임
						if (i == 0)
						{
							// The first line is placed at the font height minus 11 rather than at
							// the top, and each later line one font height lower. With a font
							// height of 12, the lines start at y 1, 13 and 25.
							rect.Y = this.Font.Height - 11;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineTopCenter(string[] result, PaintEventArgs e)
		{
			// Uses the same line placement as the top-left routine, with each line centred
			// horizontally.
			RectangleF rect = (RectangleF)this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Center;
					formatString.LineAlignment = StringAlignment.Near;

					for (int i = 0; i < result.Length; i++)
					{
						if (i == 0)
						{
							rect.Y = this.Font.Height - 11;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineTopRight(string[] result, PaintEventArgs e)
		{
			// Uses the same line placement as the top-left routine, with each line aligned to the
			// right edge.
			RectangleF rect = (RectangleF)this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Far;
					formatString.LineAlignment = StringAlignment.Near;

					for (int i = 0; i < result.Length; i++)
					{
						if (i == 0)
						{
							rect.Y = this.Font.Height - 11;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineMiddleLeft(string[] result, PaintEventArgs e)
		{
			RectangleF rect = (RectangleF)this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Near;
					formatString.LineAlignment = StringAlignment.Center;

					for (int i = 0; i < result.Length ; i++)
					{
						if (i == 0)
						{
							// Each line is centred in the whole client box, so the first is lifted
							// by half the height of the remaining lines. Three lines at font
							// height 12 lift it 12 pixels, putting the centres 12 above the
							// middle, at the middle and 12 below. Dividing by 2d keeps a half-line
							// shift for even counts, such as 6 pixels for two lines.
							rect.Y -= (float)((((result.Length - 1) / 2d) * this.Font.Height));
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineMiddleCenter(string[] result, PaintEventArgs e)
		{
			// Uses the same vertical centring as the middle-left routine, with each line centred
			// horizontally.
			RectangleF rect = (RectangleF)this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Center;
					formatString.LineAlignment = StringAlignment.Center;

					for (int i = 0; i < result.Length ; i++)
					{
						if (i == 0)
						{
							rect.Y -= (float)((((result.Length - 1) / 2d) * this.Font.Height));
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineMiddleRight(string[] result, PaintEventArgs e)
		{
			// Uses the same vertical centring as the middle-left routine, with each line aligned
			// to the right edge.
			RectangleF rect = (RectangleF)this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Far;
					formatString.LineAlignment = StringAlignment.Center;

					for (int i = 0; i < result.Length ; i++)
					{
						if (i == 0)
						{
							rect.Y -= (float)((((result.Length - 1) / 2d) * this.Font.Height));
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineBottomLeft(string[] result, PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Near;
					formatString.LineAlignment = StringAlignment.Far;

					for (int i = 0; i < result.Length ; i++)
					{
						if (i == 0)
						{
							// Each line is bottom-aligned in an integer Rectangle, so the first is
							// lifted by the height of all remaining lines. Three lines at font
							// height 12 start 24 pixels up, and the last line ends on the bottom
							// edge.
							rect.Y -= (result.Length - 1) * this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineBottomCenter(string[] result, PaintEventArgs e)
		{
			// Uses the same bottom stacking as the bottom-left routine, with each line centred
			// horizontally.
			Rectangle rect = this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Center;
					formatString.LineAlignment = StringAlignment.Far;

					for (int i = 0; i < result.Length ; i++)
					{
						if (i == 0)
						{
							rect.Y -= (result.Length - 1) * this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}

		/// <summary>
		/// 여러줄일 경우 텍스트를 그린다
		/// </summary>
		/// <param name="result"></param>
		/// <param name="e"></param>
		private void DrawMultiLineBottomRight(string[] result, PaintEventArgs e)
		{
			// Uses the same bottom stacking as the bottom-left routine, with each line aligned to
			// the right edge.
			Rectangle rect = this.ClientRectangle;

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				using (StringFormat formatString = new StringFormat())
				{
					formatString.Alignment = StringAlignment.Far;
					formatString.LineAlignment = StringAlignment.Far;

					for (int i = 0; i < result.Length ; i++)
					{
						if (i == 0)
						{
							rect.Y -= (result.Length - 1) * this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
						else
						{
							rect.Y += this.Font.Height;
							e.Graphics.DrawString(result[i], this.Font, Brush, rect, formatString);
						}
					}
				}
			}
		}
		#endregion 여러줄 그리는 메서드

		#region 대각선 그리기
		/// <summary>
		/// 대각선 그리기
		/// </summary>
		/// <param name="width"></param>
		/// <param name="height"></param>
		/// <param name="nx"></param>
		/// <param name="h"></param>
		/// <param name="nGubun"></param>
		private void GetStringPosition(int width, int height, out int nx, float h, int nGubun)
		{
			// The result is built from base.Width, base.Height, the height argument and h. When
			// height equals base.Height, (c/h)² - (Height/h)² reduces to Width²/h², so the square
			// root is Width/h, and three times the integer font size is added. For example, Width
			// 100, height 20 and h 4 give 25, and a 9 pt font adds 27, so nx is 52.
			double e = Math.Pow(base.Width, 2) + Math.Pow(height, 2);
			double c = Math.Sqrt(e);
			double tWidth = 0;

			tWidth = (Math.Pow((c / h), 2) - Math.Pow((base.Height / h), 2));
			nx = (int)Math.Sqrt(tWidth) + ((int)this.Font.Size * 3);
		}

		/// <summary>
		/// 대각선을 그린다
		/// </summary>
		/// <param name="e"></param>
		private void DrawDiagonal(PaintEventArgs e)
		{
			// Rectangle은 뭐반드시 있어야 한다
			Rectangle rect = this.ClientRectangle;
			//nx=>문자를 찍는데에 있어서 필요한 영역
			// h=>대각선의 기울기. 이 값은 문자가 영역을 침범하지 않도록 조정하는 역할을 한다
			// 값이 작을 수록 기울기가 큰것
			// doubl e => 피타고라스 정리의 결과값
			if (this.m_diagonal == eDiagonal.LeftTop)
			{
				base.OnPaintBackground(e);

				// 대각선 문자색 기본		
				if (this.ForeColor == Color.FromArgb(80, 80, 80))
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

				using (Pen pen = new Pen(this.ForeColor))
				{
					using (SolidBrush Brush = new SolidBrush(this.ForeColor))
					{
						int nx;
						// For LeftTop, h 4 places the upper text about a quarter of the width plus
						// three font sizes from the left. The lower text sits in the bottom-left
						// corner, lifted by its measured height so its bottom meets the edge.
						this.GetStringPosition(rect.Width, rect.Height, out nx, 4, 1);
						e.Graphics.DrawString(this.m_diagonal_RText, this.Font, Brush, rect.X + nx, rect.Y + 2, StringFormat.GenericDefault);
						e.Graphics.DrawString(
							this.m_diagonal_LText,
							this.Font,
							Brush,
							rect.X,
							rect.Y + rect.Height - e.Graphics.MeasureString(this.m_diagonal_LText, this.Font).Height,
							StringFormat.GenericDefault);

						e.Graphics.DrawLine(pen, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);
					}
				}
			}
			else if (this.m_diagonal == eDiagonal.RightTop)
			{
				base.OnPaintBackground(e);

				// 대각선 문자색 기본		
				if (this.ForeColor == Color.FromArgb(80, 80, 80))
					this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

				using (Pen pen = new Pen(this.ForeColor))
				{
					using (SolidBrush Brush = new SolidBrush(this.ForeColor))
					{
						int nx;
						// For RightTop, the upper text sits at the top-left. The lower text is
						// placed about a third of the width plus three font sizes in, lifted by
						// its measured height to rest on the bottom edge.
						this.GetStringPosition(rect.Width, rect.Height, out nx, 3, 2);
						e.Graphics.DrawString(this.m_diagonal_LText, this.Font, Brush, rect.X, rect.Y + 2, StringFormat.GenericDefault); //좌상
						e.Graphics.DrawString(
							this.m_diagonal_RText,
							this.Font,
							Brush,
							rect.X + nx,
							rect.Y + rect.Height - e.Graphics.MeasureString(this.m_diagonal_RText, this.Font).Height,
							StringFormat.GenericDefault);

						e.Graphics.DrawLine(pen, rect.X + rect.Width, rect.Y, rect.X, rect.Y + rect.Height);
					}
				}
			}
		}
		#endregion 대각선 그리기

		/// <summary>
		/// 3D 보드 그림
		/// </summary>
		/// <param name="e"></param>
		private void DrawBoard3D(PaintEventArgs e)
		{
			Rectangle rect = this.ClientRectangle;
			// This checks the base BorderStyle, which the dZBorderStyle setter sets to Fixed3D
			// along with its own field, and draws the edge in the BorderStyle3D style.
			if (this.BorderStyle == BorderStyle.Fixed3D)
			{
				ControlPaint.DrawBorder3D(e.Graphics, rect, this.BorderStyle3D);
			}
		}

		#region 텍스트 공백 그리기
		/// <summary>
		/// 텍스트 공백 그리기
		/// </summary>
		/// <param name="e"></param>
		private void DrawTextSpace(PaintEventArgs e)
		{
			string str = this.Text;

			// Empty text returns here as well, since aWidths[0] and the last entry are read below.
			if (!this.m_IsTextSpace || str.Length <= 0)
				return;

			SizeF size = e.Graphics.MeasureString(str, this.Font);//폰트 크기에 의한 Label Text의 넓이
			// Text at least as wide as the label cannot be spread out, so it falls back to the
			// matching one-line routine. Otherwise plain labels paint their own background here,
			// while badges keep the images already drawn.
			int nWidth = System.Convert.ToInt32(size.Width);

			// 폰트 크기에 의한 문자열의 넓이가 cell보다 크거나 같으면 한줄 출력으로 끝
			if (nWidth >= this.ClientRectangle.Width)
			{
				if (m_LabelType == LabelType.None)
					DrawText(e);
				else
					DrawText(e, m_LabelType);
				return;
			}
			else if (m_LabelType == LabelType.None)
				base.OnPaintBackground(e);

			// 일정간격 띄워서 출력
			// 모든 문자를 String으로 분리하여 길이를 추출하고
			// 가운데에 있는 문자를 추가
			float fWidth = 0;
			float[] aWidths = new float[str.Length];

			// 길이를 가져옴
			for (int i = 0; i < str.Length; i++)
			{
				string s = str.Substring(i, 1);//문자열에서 char로 캐스팅 가능
				aWidths[i] = e.Graphics.MeasureString(s, this.Font).Width;

				// 첫번째나 마지막이 아니면
				if (i != 0 && i != str.Length - 1)
					fWidth += aWidths[i];
			}

			// The first character is pinned to the left edge and the last to the right edge.
			// fSpace is the width left after all character widths and is shared equally among the
			// str.Length - 1 gaps. For example, width 100 and "ABC" at 10 each give fSpace 70 and
			// gap 35, so A sits at 0, B at 45 and C at 90.
			float fBlank = this.ClientRectangle.Width - (aWidths[0] + aWidths[str.Length - 1]);
			float fSpace = fBlank;

			for (int i = 1; i < str.Length - 1; i++)
			{
				fSpace -= aWidths[i];
			}

			float fLoop = 0;
			// With a single character the divisor is zero; float division then yields infinity
			// rather than throwing, and only the first-character branch draws anything.
			if (fSpace != 0) fLoop = fSpace / (str.Length - 1);

			if (this.ForeColor == Color.FromArgb(80, 80, 80))
				this.ForeColor = MelraliaDesigns.GetControlColor(ControlType.Label ,PropertyType.ForeColor);

			using (SolidBrush Brush = new SolidBrush(this.ForeColor))
			{
				RectangleF rect = new RectangleF();
				rect.Height = ClientRectangle.Height;
				rect.Y = ClientRectangle.Y;

				using (StringFormat formatString = new StringFormat())
				{
					formatString.LineAlignment = StringAlignment.Center;
					formatString.Alignment = StringAlignment.Near;
					rect.Y = rect.Y + 1;

					for (int i = 0; i < str.Length ; i++)
					{
						if (i == 0)
						{
							rect.Width = aWidths[i];
							rect.X = (float)ClientRectangle.X;
							e.Graphics.DrawString(str[i].ToString(), this.Font, Brush, rect, formatString);
						}
						else if (i == this.Text.Length - 1)
						{
							rect.Width = aWidths[i];
							rect.X = ClientRectangle.X + ClientRectangle.Width - aWidths[i];
							e.Graphics.DrawString(str[i].ToString(), this.Font, Brush, rect, formatString);
						}
						else
						{
							// Middle characters are placed left to right: the first starts one gap
							// after the first character, and each next one starts a gap after the
							// previous character's measured width.
							if (i == 1) rect.X = ClientRectangle.X + aWidths[0] + fLoop;
							rect.Width = aWidths[i];
							e.Graphics.DrawString(str[i].ToString(), this.Font, Brush, rect, formatString);
							rect.X = rect.X + rect.Width + fLoop;
						}
					}
				}
			}
		}
		#endregion 공백 그리기
		#endregion

		#region 속성

		#region Text수정
		/// <summary>
		/// 화면에 보여지는 문자열
		/// </summary>
		[Description("Resource Key 를 지정하거나 읽습니다.")]
		[Category("_Melralia")]
		public string TextKey
		{
			get { return this.m_TextKey; }
			set { this.m_TextKey = value; }
		}

		/// <summary>
		/// 여러줄 여부
		/// </summary>
		[DefaultValue(false)]
		[Browsable(true)]
		[Description("\"\\n\"을 기준으로 줄바꿈을 합니다.")]
		[Category("_Melralia")]
		public bool MultiLine
		{
			get { return this.m_MultiLine; }
			set
			{
				this.m_MultiLine = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 시스템에서 기본적으로 제공해줌으로 재정의해줌
		/// </summary>
		[DefaultValue(ContentAlignment.MiddleLeft)]
		[Browsable(false)]
		public override ContentAlignment TextAlign
		{
			// Hidden from the property grid. The drawing routines read dZTextAlign, and its setter
			// copies its value into this one.
			get { return base.TextAlign; }
			set { base.TextAlign = value; }
		}

		/// <summary>
		/// 텍스트 정렬 방식
		/// </summary>
		[Category("_Melralia")]
		[Description("문자열의 정렬을 선택합니다.")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment dZTextAlign
		{
			get { return m_dZTextAlign; }
			set
			{
				m_dZTextAlign = value;
				base.TextAlign = m_dZTextAlign;
				this.Invalidate();
			}
		}
		#endregion

		#region AutoSize수정-> display에서 삭제됨
		/// <summary>
		/// 시스템의 AutoSize을 무시하고, 재정의함 
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(false)]
		[Localizable(true)]
		public override bool AutoSize
		{
			get { return base.AutoSize; }
			set
			{
				// A change is ignored when the value is the same or the control has not been
				// created yet. Turning AutoSize on forces centred text, and OnAutoSizeChanged is
				// raised whether it is turned on or off.
				if (this.AutoSize == value) return;
				if (!this.Created)
					return;
				base.AutoSize = value;
				if (this.AutoSize)
				{
					this.m_dZTextAlign = ContentAlignment.MiddleCenter;
					base.TextAlign = m_dZTextAlign;
					this.Invalidate();
				}
				this.OnAutoSizeChanged(EventArgs.Empty);
			}
		}
		#endregion

		#region Text 수정
		/// <summary>
		///  텍스트
		/// </summary>
		public override string Text
		{
			get
			{
				return base.Text;
			}
			set
			{
				// Every non-empty assignment reruns CheckValidation, which may reformat the text
				// through base.Text and recolour the label; empty text skips it.
				base.Text = value;
				if ( this.Text.Length > 0 )
					this.CheckValidation();
			}
		}
		#endregion


		#region 컨트롤 색의 수정
		/// <summary>
		/// 현재 ForeColor를 나타냄
		/// </summary>
		[Browsable( false )]
		public Color CurrentForeColor
		{
			get{ return m_CurrentForeColor; }
			set
			{
				m_CurrentForeColor = value;
			}
		}

		/// <summary>
		/// 현재 BackColor를 나타냄 
		/// </summary>
		[Browsable( false )]
		[DefaultValue(typeof(Color),"Transparent")]
		public Color CurrentBackColor
		{
			get{ return m_CurrentBackColor; }
			set
			{
				m_CurrentBackColor = value;
			}
		}

		/// <summary>
		/// 레이블의 텍스트 색
		/// </summary>
		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}
			set
			{
				// The new colour is always applied, but it is remembered as CurrentForeColor only
				// when it differs from the remembered one and from the validation-fail fore
				// colour, compared by their ToString forms. A failure colour arriving here
				// therefore never replaces the colour CheckValidation restores.
				base.ForeColor = value;
				if ( value.ToString().CompareTo(this.CurrentForeColor.ToString()) == 0
				    || value.ToString().CompareTo(Melralia.Fuzzy.Windows.Drawing.MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.ValidailFailForeColor).ToString()) == 0 )
					return;
				this.CurrentForeColor = value;
			}
		}

		/// <summary>
		/// 레이블의 배경색
		/// </summary>
		[DefaultValue(typeof(Color),"Transparent")]
		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}
			set
			{
				// Follows the same rule as ForeColor, using the validation-fail back colour.
				base.BackColor = value;
				if ( value.ToString().CompareTo(this.CurrentBackColor.ToString()) == 0
				    || value.ToString().CompareTo(Melralia.Fuzzy.Windows.Drawing.MelraliaDesigns.GetControlColor(ControlType.Label,PropertyType.ValidailFailBackColor).ToString()) == 0 )
					return;
				this.CurrentBackColor = value;
			}
		}

		/// <summary>
		/// 배경색,전경색,외곽선색 8가지중 선택
		/// </summary>
		[DefaultValue(eLabelColor.기본)]
		[Description("배경색,전경색,외곽선색을 설정합니다.\n외곽선색은 BorderStyle이 FixedSingle일 경우 적용됩니다.")]
		[Category("_Melralia")]
		public eLabelColor LabelColor
		{
			get { return this.m_eLableColor; }
			set
			{
				// Setting the same value again does not rerun SetLabelColor, so direct colour or
				// font changes made since the last change stay in place.
				if (this.m_eLableColor == value)
					return;
				this.m_eLableColor = value;
				this.SetLabelColor();
				this.Invalidate();
			}
		}
		/// <summary>
		/// 글씨 색 8가지중 선택
		/// </summary>
		[Category("_Melralia")]
		[Description("전경색을 선택합니다. 이 속성은 LabelColor 속성이 \"기본\"으로 선택되어져 있을 경우에만 반영됩니다.")]
		[DefaultValue(eForeColor.기본)]
		public eForeColor dZFontColor
		{
			get
			{
				return m_FontColor;
			}
			set
			{
				// Values are dropped, not deferred, while LabelColor is anything other than 기본,
				// and the getter keeps returning the older value.
				if (this.LabelColor == eLabelColor.기본)
				{
					m_FontColor = value;
					this.SetForeColor(m_FontColor);
					this.Invalidate();
				}
			}
		}
		#endregion	// 글자 색

		#region 컨트롤 타입설정 수정

		/// <summary>
		/// 컨테이너, 콤포짓 컨트롤의 타이틀 여부
		/// </summary>
		[Description("타이틀 속성으로 지정됩니다. container와 composite control에서 사용됩니다.")]
		[Category("_Melralia")]
		[DefaultValue(false)]
		[Browsable(false)]
		public bool TitleLabel
		{
			get
			{
				return m_IsTitle;
			}
			set
			{
				// TitleChange is raised before the field changes, only when the value actually
				// changes, and carries the new value. Turning the flag on sets the height to 25;
				// turning it off leaves the height as it is.
				if ( this.TitleChange != null && m_IsTitle != value )
					this.TitleChange.Invoke(this, 
					                        new SydaZaTitletChangeEventArgs(value));
				m_IsTitle = value;
				if (m_IsTitle)
					base.Height = 25;
				this.Invalidate();
			}
		}

		/// <summary>
		///  타이틀 라벨 그림
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public Image ImgTitle
		{
			get
			{
				return m_ImgTitle;
			}
			set
			{
				m_ImgTitle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 텍스트 공간을 형식에 맞춰서 디스플레이 시킨다
		/// </summary>
		[DefaultValue(false)]
		[Description("글자를 화면에 알맞게 배분해서 보여줍니다.")]
		[Category("_Melralia")]
		public bool TextSpace
		{
			get { return m_IsTextSpace; }
			set
			{
				m_IsTextSpace = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 컨트롤 대각선 속성
		/// </summary>
		[DefaultValue(eDiagonal.None)]
		[Description("대각선을 긋습니다.(none:없음, LeftTop:상단 왼쪽->하단 오른쪽, RightTop: 상단 오른쪽->하단)")]
		[Category("_Melralia")]
		public eDiagonal Diagonal
		{
			get { return m_diagonal; }
			set
			{
				m_diagonal = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Diagonal가 LeftTop OR RightTop 이면 창의 왼쪽에 표시되는 문자
		/// </summary>
		[Description("Diagonal의 값이 LeftTop or RightTop로 설정되어 있어야 합니다. 대각선의 왼쪽에 쓰여질 문자입니다.")]
		[DefaultValue("")]
		[Category("_Melralia")]
		public string Diagonal_LeftText
		{
			get { return m_diagonal_LText; }
			set
			{
				m_diagonal_LText = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// Diagonal가 LeftTop OR RightTop 이면 창의 오른쪽에 표시되는 문자
		/// </summary>
		[DefaultValue("")]
		[Description("Diagonal의 값이 LeftTop or RightTop로 설정되어 있어야 합니다. 대각선의 오른쪽에 쓰여질 문자입니다.")]
		[Category("_Melralia")]
		public string Diagonal_RightText
		{
			get { return m_diagonal_RText; }
			set
			{
				m_diagonal_RText = value;
				this.Invalidate();
			}
		}
		
		/// <summary>
		///  BoarderStyle이 Fixed3D일 경우 선택 가능하다
		/// </summary>
		[Description("BoarderStyle이 Fixed3D일 경우 선택 가능합니다.")]
		[Category("_Melralia")]
		[DefaultValue(Border3DStyle.Flat)]
		public Border3DStyle BorderStyle3D
		{
			get { return m_Style; }
			set
			{
				// Ignored for every label type other than None, since only that type draws the 3D
				// border.
				if (this.m_LabelType != LabelType.None)
					return;

				m_Style = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 유효성검사 : 0-None, 1-주민번호 체크, 2-사업자번호 체크, 3-세자리 구분
		/// </summary>
		[Description("유효성검사 : 0-None, 1-주민번호 체크, 2-사업자번호 체크, 3-세자리 구분")]
		[Category("_Melralia")]
		[DefaultValue(eValidate.None)]
		public eValidate ValidateCheck
		{
			get
			{
				return m_eValidate;
			}
			set
			{
				m_eValidate = value;
				// Validation runs before SetTextSort, so the alignment changes after any
				// reformatting. Switching back to None keeps whatever alignment was set before.
				if ( this.Text.Length > 0 )
					this.CheckValidation();
				SetTextSort();
			}
		}

		/// <summary>
		/// 텍스트 정렬 처리
		/// </summary>
		private void SetTextSort()
		{
			// Goes through dZTextAlign so that the base TextAlign and a repaint follow.
			if (m_eValidate == eValidate.CheckID || m_eValidate == eValidate.CheckBN)
			{
				this.dZTextAlign = ContentAlignment.MiddleCenter;
			}
			else if (m_eValidate == eValidate.Won)
			{
				this.dZTextAlign = ContentAlignment.MiddleRight;
			}
		}

		/// <summary>
		/// 스트링 스타일 : 0-None, 1-(####/##/##), 2-(####.##.##), 3-(####-##-##) 시작월/시작일/종료월/종료일 처리
		/// </summary>
		[DefaultValue(eDspStringStyle.None)]
		[Browsable(false)]
		[Description("String 표시 : 0-None, 1-(####/##/##), 2-(####.##.##), 3-(####-##-##)")]
		[Category("_Melralia")]
		public eDspStringStyle DateStyle
		{
			get { return m_eDspStringStyle; }
			set
			{
				m_eDspStringStyle = value;
				this.Invalidate();
			}
		}

		/// <summary>
		/// 금액 체크시 밑줄 긋기
		/// </summary>
		[DefaultValue(false)]
		[Description("VaidateCheck의 값이 Won일 경우 밑줄을 그릴지 결정합니다.")]
		[Category("_Melralia")]
		public bool WonUderLine
		{
			get
			{
				return m_WonUnderLine;
			}
			set
			{
				m_WonUnderLine = value;
				// The repaint only matters while Won drawing is active, since DrawWon is the only
				// routine that reads this flag.
				if(m_eValidate == eValidate.Won)
					this.Invalidate();
			}
		}

		/// <summary>
		/// 금액 체크 일때 원 붙이기
		/// </summary>
		[DefaultValue(true)]
		[Category("_Melralia")]
		[Description("VaidateCheck의 값이 Won일 경우 \"원\"문자를 오른쪽 가장자리에 붙일지를 결정합니다.")]
		public bool WonLetter
		{
			get
			{
				return m_WonLetter;
			}
			set
			{
				m_WonLetter = value;
				if(m_eValidate == eValidate.Won)
					this.Invalidate();
			}
		}

		/// <summary>
		///  컨트롤의 외곽선 색을 설정/획득(라벨 타입이 Step, Deadline일 경우 반영 안됨)
		/// </summary>
		[Category("_Melralia")]
		[Browsable(false)]
		[DefaultValue(typeof(Color), "Empty")]
		public Color OutterLIneColor
		{
			get { return m_OutterLineColor; }
			set
			{
				// Step, DeadLine 이면 외곽선 그림 없음
				if (this.m_LabelType != LabelType.None)
					return;

				m_OutterLineColor = value;
			}
		}

		/// <summary>
		/// 시스템에서 이 컨트롤을 숨김(이 부분은 시스템의 보더를 쓰지않기 때문에 이 부분을 숨김)
		/// </summary>
		[Browsable(false)]
		public override BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
			set
			{
				// Badge and title labels keep their base border unchanged.
				if (this.m_LabelType != LabelType.None)
					return;

				base.BorderStyle = value;
			}
		}

		/// <summary>
		/// 외곽선 타입을 결정/획득(라벨 타입이 Step, Deadline일 경우 반영 안됨)
		/// </summary>
		[DefaultValue(BorderStyle.None)]
		[Category("_Melralia")]
		[Description("외곽선을 지정합니다.")]
		public BorderStyle dZBorderStyle
		{
			get { return this.m_BorderStyle; }
			set
			{
				if (this.m_LabelType != LabelType.None)
					return;
				this.m_BorderStyle = value;
				// FixedSingle is drawn by DrawOutterLine instead of the base border, so the base
				// is set to None and SetLabelColor supplies the outline colour. That call also
				// resets the font and colours for the current LabelColor. Other styles pass
				// straight to the base.
				if (value == BorderStyle.FixedSingle)
				{
					this.SetLabelColor();
					base.BorderStyle = BorderStyle.None;
				}
				else
				{
					base.BorderStyle = value;
				}

				this.Invalidate();
			}
		}

		/// <summary>
		/// 라벨 타입(None, Step, DeadLine) 설정
		/// </summary>
		[DefaultValue(LabelType.None)]
		[Category("_Melralia")]
		[Description("라벨 타입을 변경합니다.")]
		public LabelType DzLabelType
		{
			get { return this.m_LabelType; }
			set
			{
				// m_IsTitle is cleared before the TitleLabel setter runs, so that setter sees no
				// change, raises no TitleChange and leaves the height alone. The height is then
				// set to 22 for every type. m_LabelType is stored before UpdateImage because
				// UpdateImage switches on it.
				if (value != LabelType.TitleLabel)
				{
					this.m_IsTitle = false;
					this.TitleLabel = false;
				}

				this.Height = 22;			// None 형식이 처음 디자이너에서 디폴트로 지정됨으로 이를 초기화
				this.m_LabelType = value;
				this.UpdateImage();
				this.Invalidate();
			}
		}
		/// <summary>
		/// 단계 라벨 색상 설정
		/// </summary>
		[Category("_Melralia")]
		[Description("단계 라벨 색상을 설정 합니다.")]
		[DefaultValue(LabelDeadLineType.One)]
		public LabelStepType DzLabelStepType
		{
			get { return this.m_LabelStepType; }
			set
			{
				// Setting the step type while the label type is not Step stores it without
				// changing images. The UpdateImage call in DzLabelType picks it up later, so the
				// two may be set in either order.
				this.m_LabelStepType = value;
				this.UpdateImage();
				this.Invalidate();
			}
		}
		/// <summary>
		/// 마감 라벨 색상 설정
		/// </summary>
		[DefaultValue(LabelStepType.One)]
		[Category("_Melralia")]
		[Description("마감 라벨 색상을 설정 합니다.")]
		public LabelDeadLineType DzLabelDeadLineType
		{
			get { return this.m_LabelDeadLineType; }
			set
			{
				// Works like DzLabelStepType: the images change only while the label type is
				// DeadLine.
				this.m_LabelDeadLineType = value;
				this.UpdateImage();
				this.Invalidate();
			}
		}
		/// <summary>
		/// 타이틀 라벨 종류 설정
		/// </summary>
		[DefaultValue(TitleLabelType.Image)]
		[Category("_Melralia")]
		[Description("TitleLabel 종류를 설정 합니다.")]
		public TitleLabelType DzTitleLabelType
		{
			get { return this.m_TitleLabelType; }
			set
			{
				this.m_TitleLabelType = value;
				this.Invalidate();
			}
		}
		#endregion 컨트롤 타입설정 수정
		#region 이벤트 핸들러 선언
		/// <summary>
		///  BindText 값 변경시 이벤트 핸들러
		/// </summary>
		public event DzBindDataChangeEventHandler BindDataChange;
		/// <summary>
		/// BindText 값 변경시 이벤트 핸들러
		/// </summary>
		public event DzBindTextChangeEventHandler BindTextChange;

		/// <summary>
		/// 코드헬프 팝업 이벤트 핸들러
		/// </summary>
		public event DzCodeHelpEventHandler CodeHelp;

		/// <summary>
		/// 코드헬프 검색 이벤트 핸들러
		/// </summary>
		public event DzCodeHelpEventHandler CodeSearch;
		#endregion
		#region 데이터 컨트롤 속성
		/// <summary>
		/// Validating 속성
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public ValidateionField ValidatingField
		{
			get
			{
				return this.m_ValidateField;
			}
			set
			{
				this.m_ValidateField = value;
			}
		}
		/// <summary>
		/// LabelToolTip 속성
		/// </summary>
		[DefaultValue("")]
		[Category("_Melralia")]
		public bool LabelToolTip
		{
			get
			{
				return this.m_bolToolTip;
			}
			set
			{
				// Read in OnPaint, which refreshes the tooltip from Text on each paint while this
				// is true.
				this.m_bolToolTip = value;
			}
		}
		/// <summary>
		/// 바인드 텍스트
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string BindText
		{
			get
			{
				return this.m_strBindText;
			}
			set
			{
				// BindTextChange receives the old and new values before the new one is stored, and
				// it is raised even when the value does not change.
				if ( this.BindTextChange != null )
					this.BindTextChange.Invoke(this, 
					                           new DzBindTextChangeEventArgs(
					                           	this.m_strBindText, value));
				this.m_strBindText = value;
			}
		}
		/// <summary>
		/// 코드헬프ID
		/// </summary>
		[DefaultValue("")]
		[Category("_Melralia")]
		public string CodeHelpID
		{
			get
			{
				return this.m_strCodeHelpID;
			}
			set
			{
				this.m_strCodeHelpID = value;
			}
		}
		/// <summary>
		/// 코드헬프 서비스 Cls ID
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpClsID
		{
			get
			{
				return this.m_strCodeHelpClsID;
			}
			set
			{
				this.m_strCodeHelpClsID = value;
			}
		}
		/// <summary>
		/// 코드헬프 서비스 Assembly Path
		/// </summary>
		[Category("_Melralia")]
		[DefaultValue("")]
		public string CodeHelpAssemblyPath
		{
			get
			{
				return this.m_strCodeHelpAssemblyPath;
			}
			set
			{
				this.m_strCodeHelpAssemblyPath = value;
			}
		}
		/// <summary>
		/// 데이터 바인드
		/// </summary>
		/// <param name="data"></param>
		public void SetBindData(object data)
		{
			//텍스트대입
			this.Text = data.ToString();
		}
		/// <summary>
		/// 텍스트 비우기
		/// </summary>
		public void Clear()
		{
			// Empty text skips validation in the Text setter, so colours set by an earlier check
			// stay as they are.
			this.Text = "";
		}
		/// <summary>
		/// 읽기전용
		/// </summary>
		/// <param name="bReadOnly"></param>
		public void SetReadOnly(bool bReadOnly)
		{
			//읽기전용이 아무런 필요가 없는 기능....
		}
		#endregion

		#region IDzControl : 멤버

		/// <summary>
		/// 탭인덱스
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public new int TabIndex
		{
			get
			{
				return base.TabIndex;
			}
			set
			{
				// Reads and writes pass straight to the base TabIndex; the attributes keep it out
				// of the property grid and designer serialization.
				base.TabIndex = value;
			}
		}
		
		#endregion
		
		#endregion 컨트롤 타입설정 수정
	}
}
