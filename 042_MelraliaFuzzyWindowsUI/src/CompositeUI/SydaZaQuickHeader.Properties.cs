/*
 * Provides the property surface of a composite header control that combines a date range with up
 * to four quick-search condition rows. The date range is held in three text boxes each for start
 * and end, and is exchanged as eight-character yyyyMMdd strings. Most properties keep a backing
 * field and copy the value onto child labels, text editors or buttons. Width setters then call
 * ResetCompositeCtl, and the fourth-row widths and IsShowEndYMD also call OnResize(null) to rerun
 * layout. The constructor applies its defaults through these setters, so the child controls must
 * already exist when they run. FixedYMD classifies whatever range the boxes currently hold.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Business.Impl.View;
using Melralia.Fuzzy.Windows.Interface;


namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    public partial class SydaZaQuickHeader : BusinessUserControlBase
	{
		#region Declare..
		private int m_ConMargin = 0;

		private int m_ConTotalHeight = 0;

		/// <summary>
		/// 연결 컨트롤과의 간격
		/// </summary>
		private int m_LinkCtlMargin = 0; 

		private UIModeEnum m_UIMode = UIModeEnum.DEFAULT;
		#endregion

		#region SinglePlus : Define..

		private Keys m_SCKey_HelpWindow = Keys.F2;

		/// <summary>
		/// QS 첫번째 조회조건을 설정한다.
		/// </summary>
		private Dictionary<string, int> m_QS_FirInput = new Dictionary<string, int>();

		/// <summary>
		/// QS 두번째 조회조건을 설정한다.
		/// </summary>
		private Dictionary<string, int> m_QS_SecInput = new Dictionary<string, int>();

		/// <summary>
		/// QS 세번째 조회조건을 설정한다.
		/// </summary>
		private Dictionary<string, int> m_QS_3rdInput = new Dictionary<string, int>();

		/// <summary>
		/// QS 네번째 조회조건을 설정한다.
		/// </summary>
		private Dictionary<string, int> m_QS_4rdInput = new Dictionary<string, int>();

		#endregion

		private System.ComponentModel.IContainer components = null;

		public SydaZaQuickHeader()
		{
			// Must run before the property assignments below, because those setters write straight
			// into child controls such as dzLabel1, dzTextEditor15 and dzButton1.
			InitializeComponent();

			// Defaults go through the public setters rather than the fields, so each one also
			// updates its label, editor width or button text and triggers any layout reset that
			// setter performs.
			DateTitleText = "일자 : ";
			DateTitleWidth = 40;
			DateYearText = "년";
			DateMonthText = "월";
			DateDayText = "일";
			QS_ButtonText = "빠른검색";
			StartYMDAutoInput = SpAutoInputEnum.StartYMD;
			EndYMDAutoInput = SpAutoInputEnum.CopyFormerYMD;
			// Setting this to false also clears the end-date boxes, so EndPeriodYMD starts out
			// empty and FixedYMD treats the range as a start date only.
			IsShowEndYMD = false;
			IsShowQuickSearchBtn = true;
			IsShowQuickSearch = true;
			IsShowSection = false;
			// Assigned to the field directly, so no setter logic runs for the show type here;
			// m_IsAutoSetPeriodConfig two lines below is set the same way.
			m_QS_ShowType = SpQSShowTypeEnum.DOUBLE;
			UsingProject = 1;
			m_IsAutoSetPeriodConfig = false;
			QS_DefaultText = "전체";

			QS_FirCodeWidth = 40;
			QS_FirCodeRstWidth = 80;
			QS_FirCodeMaxLength = 0;
			QS_FirTitleWidth = 60;
			QS_FirTitleText = "코드유형";

			QS_SecCodeWidth = 40;
			QS_SecCodeRstWidth = 80;
			QS_SecCodeMaxLength = 0;
			QS_SecTitleWidth = 60;
			QS_SecTitleText = "코드유형";

			QS_3rdCodeWidth = 40;
			QS_3rdCodeRstWidth = 80;
			QS_3rdCodeMaxLength = 0;
			QS_3rdTitleWidth = 60;
			QS_3rdTitleText = "코드유형";

			QS_4rdCodeWidth = 40;
			QS_4rdCodeRstWidth = 80;
			QS_4rdCodeMaxLength = 0;
			QS_4rdTitleWidth = 60;
			QS_4rdTitleText = "코드유형";

			// Reads the boxes back through the getters and writes the pieces again. If year "2024"
			// and month "03" are filled but the day is empty, StartPeriodYMD gives "20240300", so
			// the day box becomes "00".
			try
			{
				string startYMD = StartPeriodYMD;
				// A non-empty string shorter than eight characters makes Substring throw. The
				// empty catch then leaves any boxes already written with their new values.
				if (!string.IsNullOrEmpty(startYMD))
				{
					dzTxtSYear.Text = startYMD.Substring(0, 4);
					dzTxtSMth.Text = startYMD.Substring(4, 2);
					dzTxtSDay.Text = startYMD.Substring(6, 2);
				}

				// Unlike the start getter, EndPeriodYMD adds no "00" day. Year and month alone
				// give six characters, which fill year and month and then throw at the day
				// Substring.
				string endYMD = EndPeriodYMD;
				if (!string.IsNullOrEmpty(endYMD))
				{
					dzTxtEYear.Text = endYMD.Substring(0, 4);
					dzTxtEMth.Text = endYMD.Substring(4, 2);
					dzTxtEDay.Text = endYMD.Substring(6, 2);
				}
			}
			catch
			{
			}
		}

        #region SPDz : Define..
        /// <summary>
		/// 공통화를 위해 새로 정의한 부분
		/// 기타 조회 조건 코드 ClsID
		/// </summary>
		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 코드 ClsID를 반환하거나 설정합니다.")]
		public string QS_3rdCodeHelpClsID
		{
			get
			{
				return m_QS_3rdCodeHelpClsID;
			}
			set
			{
				m_QS_3rdCodeHelpClsID = value;
			}
		}

		/// <summary>
		/// 기타 조회 조건 코드 ClsID and AssemblyPath
		/// </summary>
		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 코드ClsID and AssemblyPath를 반환하거나 설정합니다.")]
		public string QS_3rdCodeHelpAssemblyPath
		{
			get
			{
				return m_QS_3rdCodeHelpAssemblyPath;
			}
			set
			{
				m_QS_3rdCodeHelpAssemblyPath = value;
			}
		}

		/// <summary>
		/// 공통화를 위해 새로 정의한 부분
		/// 기타 조회 조건 코드명
		/// </summary>
		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 코드 컬럼명을 반환하거나 설정합니다.")]
		public string QS_3rdCodeColName
		{
			get
			{
				return m_QS_3rdCodeColName;
			}
			set
			{
				m_QS_3rdCodeColName = value;
			}
		}

		/// <summary>
		/// A single value limits both the start-code editor (dzTextEditor15) and the end-code
		/// editor (dzTextEditor17) of the third row.
		/// </summary>
		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 코드 입력 최대문자수를 반환하거나 설정합니다.")]
		public ushort QS_3rdCodeMaxLength
		{
			get
			{
				return m_QS_3rdCodeMaxLength;
			}
			set
			{
				dzTextEditor15.MaxLength = value;
				dzTextEditor17.MaxLength = value;
				m_QS_3rdCodeMaxLength = value;
			}
		}

		[Description("빠른검색 세번째 조회조건 코드 가로크기를 반환하거나 설정합니다.")]
		[Category("빠른검색조회조건3")]
		public int QS_3rdCodeWidth
		{
			get { return m_QS_3rdCodeWidth; }
			// Resizes the start and end code editors together, then calls ResetCompositeCtl so the
			// row is laid out again with the new width.
			set
			{
				dzTextEditor15.Width = value;
				dzTextEditor17.Width = value;
				m_QS_3rdCodeWidth = value;
				ResetCompositeCtl();
			}
		}

		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 코드결과 가로크기를 반환하거나 설정합니다.")]
		public int QS_3rdCodeRstWidth
		{
			get { return m_QS_3rdCodeRstWidth; }
			// Applies to the two result editors, dzTextEditor16 and dzTextEditor18, rather than
			// the code editors.
			set
			{
				dzTextEditor16.Width = value;
				dzTextEditor18.Width = value;
				m_QS_3rdCodeRstWidth = value;
				ResetCompositeCtl();
			}
		}

		/// <summary>
		/// 공통화를 위해 새로 정의한 부분
		/// 기타 조회 조건 코드결과명
		/// </summary>
		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 코드 결과 컬럼명을 반환하거나 설정합니다.")]
		public string QS_3rdCodeRstColName
		{
			get
			{
				return m_QS_3rdCodeRstColName;
			}
			set
			{
				m_QS_3rdCodeRstColName = value;
			}
		}

		/// <summary>
		/// Has no backing field and reads the editor text live, so it returns whatever is currently
		/// typed in dzTextEditor15.
		/// </summary>
		[Description("빠른검색 세번째 조회조건 시작코드를 반환하거나 설정합니다.")]
		[Category("빠른검색조회조건3")]
		public string QS_3rdStartCode
		{
			get { return dzTextEditor15.Text; }
			set { dzTextEditor15.Text = value; }
		}

		[Description("빠른검색 세번째 조회조건 시작코드 결과을 반환하거나 설정합니다.")]
		[Category("빠른검색조회조건3")]
		public string QS_3rdStartCodeRst
		{
			get { return dzTextEditor16.Text; }
			set { dzTextEditor16.Text = value; }
		}

		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 종료코드를 반환하거나 설정합니다.")]
		public string QS_3rdEndCode
		{
			get { return dzTextEditor17.Text; }
			set { dzTextEditor17.Text = value; }
		}

		[Description("빠른검색 세번째 조회조건 종료코드결과를 반환하거나 설정합니다.")]
		[Category("빠른검색조회조건3")]
		public string QS_3rdEndCodeRst
		{
			get { return dzTextEditor18.Text; }
			set { dzTextEditor18.Text = value; }
		}

		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 타이틀 텍스트를 반환하거나 설정합니다.")]
		public string QS_3rdTitleText
		{
			get
			{
				return m_QS_3rdTitleText;
			}
			set
			{
				dzLabel15.Text = value;
				m_QS_3rdTitleText = value;
			}
		}

		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 타이틀의 글자 간격을 조절합니다.(TextSpace)")]
		public bool QS_3rdTitleIsTextSpace
		{
			get
			{
				return m_QS_3rdTitleIsTextSpace;
			}
			set
			{
				// Forwards the flag to the label's TextSpace before storing it, so the label and
				// the field stay in step.
				dzLabel15.TextSpace = value;
				m_QS_3rdTitleIsTextSpace = value;
			}
		}

		[Category("빠른검색조회조건3")]
		[Description("빠른검색 세번째 조회조건 타이틀 가로크기를 반환하거나 설정합니다.")]
		public int QS_3rdTitleWidth
		{
			get { return m_QS_3rdTitleWidth; }
			set
			{
				// Changing the title width moves the editors after it, which is why
				// ResetCompositeCtl follows.
				dzLabel15.Width = value;
				m_QS_3rdTitleWidth = value;
				ResetCompositeCtl();
			}
		}

		[Description("빠른검색 세번째 매개변수를 반환하거나 설정합니다.")]
		[Category("빠른검색조회조건3")]
		public Dictionary<string, int> QS_3rdInput
		{
			// Returns the stored dictionary instance itself, so a caller that adds or removes
			// entries changes the control's third-row conditions directly.
			get
			{
				return m_QS_3rdInput;
			}
			// Stores the given reference as is, null included; the constructor starts each row
			// with an empty dictionary.
			set
			{
				m_QS_3rdInput = value;
			}
		}

		/// <summary>
		/// 공통화를 위해 새로 정의한 부분
		/// 기타 조회 조건 코드 ClsID
		/// </summary>
		[Category("빠른검색조회조건4")]
		[Description("빠른검색 네번째 조회조건 코드ID를 반환하거나 설정합니다.")]
		public string QS_4rdCodeHelpID
		{
			get
			{
				return m_QS_4rdCodeHelpID;
			}
			// Pushes the same ID to both code editors (dzTextEditor19, dzTextEditor21) and both
			// buttons (dzButton10, dzButton11) of the fourth row, so they all use one help
			// definition.
			set
			{
				dzTextEditor19.CodeHelpID = value;
				dzTextEditor21.CodeHelpID = value;
				dzButton10.CodeHelpID = value;
				dzButton11.CodeHelpID = value;
				m_QS_4rdCodeHelpID = value;
			}
		}

        [Description("빠른검색 네번째 조회조건 코드 ClsID를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdCodeHelpClsID
		{
			get
			{
                return m_QS_4rdCodeHelpClsID;
			}
			set
			{
                m_QS_4rdCodeHelpClsID = value;
			}
		}

		[Category("빠른검색조회조건4")]
		[Description("빠른검색 네번째 조회조건 코드 AssemblyPath를 반환하거나 설정합니다.")]
		public string QS_4rdCodeHelpAssemblyPath
		{
			get
			{
				return m_QS_4rdCodeHelpAssemblyPath;
			}
			set
			{
				m_QS_4rdCodeHelpAssemblyPath = value;
			}
		}

		/// <summary>
		/// 공통화를 위해 새로 정의한 부분
		/// 기타 조회 조건 코드명
		/// </summary>
		[Description("빠른검색 네번째 조회조건 코드 컬럼명을 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdCodeColName
		{
			get
			{
                return m_QS_4rdCodeColName;
			}
			set
			{
                m_QS_4rdCodeColName = value;
			}
		}

        [Description("빠른검색 네번째 조회조건 코드 입력 최대문자수를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
        public ushort QS_4rdCodeMaxLength
        {
            get
            {
                return m_QS_4rdCodeMaxLength;
            }
            set
            {
                // The limit covers both the start and end code editors of the fourth row.
                dzTextEditor19.MaxLength = value;
                dzTextEditor21.MaxLength = value;
                m_QS_4rdCodeMaxLength = value;
            }
        }

		[Description("빠른검색 네번째 조회조건 코드 가로크기를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public int QS_4rdCodeWidth
		{
			get { return m_QS_4rdCodeWidth; }
			// Besides ResetCompositeCtl, the fourth-row width setters also call OnResize with null
			// event arguments to rerun the resize path.
			set
			{
				dzTextEditor19.Width = value;
				dzTextEditor21.Width = value;
                m_QS_4rdCodeWidth = value;
				ResetCompositeCtl();
				OnResize(null);
			}
		}

        [Description("빠른검색 네번째 조회조건 코드결과 가로크기를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public int QS_4rdCodeRstWidth
		{
			get { return m_QS_4rdCodeRstWidth; }
			set
			{
				// Sets the two fourth-row result editors, dzTextEditor20 and dzTextEditor22.
				dzTextEditor20.Width = value;
				dzTextEditor22.Width = value;
                m_QS_4rdCodeRstWidth = value;
				ResetCompositeCtl();
				OnResize(null);
			}
		}

		/// <summary>
		/// 공통화를 위해 새로 정의한 부분
		/// 기타 조회 조건 코드결과명
		/// </summary>
		[Description("빠른검색 네번째 조회조건 코드 결과 컬럼명을 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdCodeRstColName
		{
			get
			{
				return m_QS_4rdCodeRstColName;
			}
			set
			{
                m_QS_4rdCodeRstColName = value;
			}
		}

        [Description("빠른검색 네번째 조회조건 시작코드를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdStartCode
		{
			// Reads dzTextEditor19 directly, with no backing field.
			get { return dzTextEditor19.Text; }
			set { dzTextEditor19.Text = value; }
		}

        [Description("빠른검색 네번째 조회조건 시작코드 결과을 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdStartCodeRst
		{
			get { return dzTextEditor20.Text; }
			set { dzTextEditor20.Text = value; }
		}

		[Description("빠른검색 네번째 조회조건 종료코드를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdEndCode
		{
			get { return dzTextEditor21.Text; }
			set { dzTextEditor21.Text = value; }
		}

        [Description("빠른검색 네번째 조회조건 종료코드결과를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdEndCodeRst
		{
			get { return dzTextEditor22.Text; }
			set { dzTextEditor22.Text = value; }
		}

        [Description("빠른검색 네번째 조회조건 타이틀 텍스트를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public string QS_4rdTitleText
		{
			get
			{
				return m_QS_4rdTitleText;
			}
			set
			{
				dzLabel17.Text = value;
				m_QS_4rdTitleText = value;
			}
		}

		[Description("빠른검색 네번째 조회조건 타이틀의 글자 간격을 조절합니다.(TextSpace)")]
        [Category("빠른검색조회조건4")]
		public bool QS_4rdTitleIsTextSpace
		{
			get
			{
				return m_QS_4rdTitleIsTextSpace;
			}
			set
			{
				dzLabel17.TextSpace = value;
				m_QS_4rdTitleIsTextSpace = value;
			}
		}

		[Description("빠른검색 네번째 조회조건 타이틀 가로크기를 반환하거나 설정합니다.")]
        [Category("빠른검색조회조건4")]
		public int QS_4rdTitleWidth
		{
			get { return m_QS_4rdTitleWidth; }
			set
			{
				// Resets the composite layout and then calls OnResize(null), like the other
				// fourth-row width setters.
				dzLabel17.Width = value;
                m_QS_4rdTitleWidth = value;
				ResetCompositeCtl();
				OnResize(null);
			}
		}

        [Category("빠른검색조회조건4")]
        [Description("빠른검색 네번째 매개변수를 반환하거나 설정합니다.")]
        public Dictionary<string, int> QS_4rdInput
        {
            // Hands out the live dictionary instance; mutations affect the control's stored
            // fourth-row input.
            get
            {
                return m_QS_4rdInput;
            }
            set
            {
                m_QS_4rdInput = value;
            }
        }

        [Category("날짜")]
		[DefaultValue(false)]
		[Description("종료기간 표시여부를 반환하거나 설정합니다.")]
		public bool IsShowEndYMD
		{
			get
			{
				return m_IsShowEndYMD;
			}
			set
			{
				// Hiding clears the end boxes first, so a hidden end date can never leave stale
				// text for EndPeriodYMD to return.
				if (value == false)
				{
					dzTxtEYear.Text = string.Empty;
					dzTxtEMth.Text = string.Empty;
					dzTxtEDay.Text = string.Empty;
				}
				// Shows or hides dzCompositeControl2, then OnResize(null) lets the layout react to
				// the space it gained or lost.
				this.dzCompositeControl2.Visible = value;
				m_IsShowEndYMD = value;
				OnResize(null);
			}
		}

        [Browsable(false)]
		public SpFixedYMDEnum FixedYMD
		{
			// Returns ERROR unless isDateCompleteData() is true. With only a start date,
			// "20240300" gives YM and "20240315" gives YMD. With both dates, "20240301"/"20240331"
			// gives YM, "20240101"/"20241231" gives Y, and "20231201"/"20240131" gives NONE.
			get
			{
				if (isDateCompleteData())
				{
					// An empty start paired with a filled end matches neither branch and falls
					// through to ERROR.
					if (!string.IsNullOrEmpty(StartPeriodYMD) && string.IsNullOrEmpty(EndPeriodYMD))
					{
						if (StartPeriodYMD.Substring(6, 2) == "00")
							return SpFixedYMDEnum.YM;
						else
							return SpFixedYMDEnum.YMD;
					}
					else if (!string.IsNullOrEmpty(StartPeriodYMD) && !string.IsNullOrEmpty(EndPeriodYMD))
					{
						// Checks run from the narrowest match to the widest, so identical strings
						// are reported as YMD before the month or year comparisons are tried.
						if (StartPeriodYMD == EndPeriodYMD)
							return SpFixedYMDEnum.YMD;
						else if (StartPeriodYMD.Substring(0, 6) == EndPeriodYMD.Substring(0, 6))
							return SpFixedYMDEnum.YM;
						else if (StartPeriodYMD.Substring(0, 4) == EndPeriodYMD.Substring(0, 4))
							return SpFixedYMDEnum.Y;
						else
							return SydaZaQuickHeader.SpFixedYMDEnum.NONE;
					}
				}
				return SydaZaQuickHeader.SpFixedYMDEnum.ERROR;
			}
		}

        [Description("일자/기간 표시을 자동으로 초기 설정할지의 여부을 반환하거나 설정합니다.")]
        [Category("날짜")]
        public bool IsAutoSetPeriodConfig
        {
            get
            {
                return m_IsAutoSetPeriodConfig;
            }
            set
            {
                m_IsAutoSetPeriodConfig = value;
            }
        }

		[Category("날짜")]
		[Description("날짜 입력에 제한되는 기수 시작 기간을 반환하거나 설정합니다.")]
		public string StartYMD
		{
			get
			{
				return m_StartYMD;
			}
			// A null or empty value is stored as is. A non-empty value is stored only when it is
			// exactly eight characters, so "2024" or "202403" leave the previous m_StartYMD
			// untouched.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					if (value.Length == 8)
					{
						// The year is kept verbatim, and the month and day pieces each pass
						// through JMethod.GetAddZeroText before being joined.
						m_StartYMD = value.Substring(0, 4) + JMethod.GetAddZeroText(value.Substring(4, 2)) + JMethod.GetAddZeroText(value.Substring(6, 2));
					}
				}
				else
				{
					m_StartYMD = value;
				}
			}
		}

        [Category("날짜")]
        [Description("시작 기간의 자동입력되는형태를 반환하거나 설정합니다.")]
		public SpAutoInputEnum StartYMDAutoInput
		{
			get
			{
				return m_StartYMDAutoInput;
			}
			set
			{
				m_StartYMDAutoInput = value;
			}
		}

        [Category("날짜")]
        [Description("종료 기간의 자동입력되는형태를 반환하거나 설정합니다.")]
		public SpAutoInputEnum EndYMDAutoInput
		{
			get
			{
				return m_EndYMDAutoInput;
			}
			set
			{
				m_EndYMDAutoInput = value;
			}
		}

		[Description("날짜 입력에 제한되는 기수 종료 기간을 반환하거나 설정합니다.")]
		[Category("날짜")]
		public string EndYMD
		{
			get
			{
				return m_EndYMD;
			}
			// Uses the same rule as StartYMD: empty or null is stored, and non-empty values are
			// accepted only at length eight.
			set
			{
				if (!string.IsNullOrEmpty(value))
				{
					if(value.Length == 8)
					{
						m_EndYMD = value.Substring(0, 4) + JMethod.GetAddZeroText(value.Substring(4, 2)) + JMethod.GetAddZeroText(value.Substring(6, 2));						
					}
				}
				else
				{
					m_EndYMD = value;
				}
			}
		}

        [Description("조회 시작 기간을 반환하거나 설정합니다.")]
        [Category("날짜")]
		public string StartPeriodYMD
		{
			get
			{
				// A year and month with an empty day produce a "00" day, for example "2024" + "03"
				// → "20240300". FixedYMD reads that "00" as a year-month selection.
				if (!string.IsNullOrEmpty(dzTxtSYear.Text) && !string.IsNullOrEmpty(dzTxtSMth.Text) && string.IsNullOrEmpty(dzTxtSDay.Text))
				{
					return dzTxtSYear.Text + dzTxtSMth.Text + "00";
				}
				else
				{
					// Otherwise the three boxes are joined as they stand, so all-empty boxes give
					// "".
					return dzTxtSYear.Text + dzTxtSMth.Text + dzTxtSDay.Text;
				}
			}
			// Splits a yyyyMMdd string into the three boxes, and an empty value clears all three.
			// Characters past the eighth are ignored. A shorter value throws partway, and the
			// catch keeps the boxes already assigned: "202403" updates year and month but leaves
			// the old day.
			set
			{
				try
				{
					if (!string.IsNullOrEmpty(value))
					{
						dzTxtSYear.Text = value.Substring(0, 4);
						dzTxtSMth.Text = value.Substring(4, 2);
						dzTxtSDay.Text = value.Substring(6, 2);
					}
					else
					{
						dzTxtSYear.Text = string.Empty;
						dzTxtSMth.Text = string.Empty;
						dzTxtSDay.Text = string.Empty;
					}
				}
				catch
				{
				}
			}
		}

        [Category("날짜")]
        [Description("조회 종료 기간을 반환하거나 설정합니다.")]
		public string EndPeriodYMD
		{
			get
			{
				// Plain concatenation with no "00" day substitution, so the result can be six
				// characters when only the day box is empty.
				return dzTxtEYear.Text + dzTxtEMth.Text + dzTxtEDay.Text;
			}
			// Follows the same split rules as StartPeriodYMD, including the partial update on a
			// value shorter than eight characters.
			set
			{
				try
				{
					if (!string.IsNullOrEmpty(value))
					{
						dzTxtEYear.Text = value.Substring(0, 4);
						dzTxtEMth.Text = value.Substring(4, 2);
						dzTxtEDay.Text = value.Substring(6, 2);
					}
					else
					{
						dzTxtEYear.Text = string.Empty;
						dzTxtEMth.Text = string.Empty;
						dzTxtEDay.Text = string.Empty;
					}
				}
				catch
				{
				}
			}
		}

        [Description("연결 컨트롤을 반환하거나 설정합니다.")]
        [Category("컨트롤")]
		public Control LinkControl
		{
			get { return m_LinkControl; }
			set { m_LinkControl = value; }
		}

        [Category("컨트롤")]
        [Description("데이터 입력 완료후 포커스가 이동될 컨트롤을 반환하거나 설정합니다.")]
        public Control FinishNextCtl
        {
            get { return m_FinishNextCtl; }
            set { m_FinishNextCtl = value; }
        }

        [Category("날짜")]
        [Description("날짜부분 타이틀 텍스트를 반환하거나 설정합니다.")]
		public string DateTitleText
		{
			get
			{
				return m_DateTitleText;
			}
			set
			{
				// Shown in dzLabel1, whose width is controlled separately by DateTitleWidth.
				dzLabel1.Text = value;
				m_DateTitleText = value;
			}
		}

        [Description("날짜부분 타이틀 가로크기를 반환하거나 설정합니다.")]
        [Category("날짜")]
		public int DateTitleWidth
		{
			get { return m_DateTitleWidth; }
			set
			{
				// Sets the title label width and then calls ResetCompositeCtl so the date boxes
				// after it are repositioned.
				dzLabel1.Width = value;
				m_DateTitleWidth = value;
				ResetCompositeCtl();
			}
		}

        [Description("날짜부분 년 텍스트를 반환하거나 설정합니다.")]
        [Category("날짜")]
		public string DateYearText
		{
			get
			{
				return m_DateYearText;
			}
			set
			{
				// The same unit text goes to two labels, dzLabel2 and dzLabel6; the month and day
				// text setters below do the same with their own label pairs.
				dzLabel2.Text = value;
				dzLabel6.Text = value;
				m_DateYearText = value;
			}
		}

        [Description("월 텍스트를 반환하거나 설정합니다.")]
        [Category("날짜")]
		public string DateMonthText
		{
			get
			{
				return m_DateMonthText;
			}
			set
			{
				dzLabel3.Text = value;
				dzLabel7.Text = value;
				m_DateMonthText = value;
			}
		}

        [Description("일 텍스트를 반환하거나 설정합니다.")]
        [Category("날짜")]
		public string DateDayText
		{
			get
			{
				return m_DateDayText;
			}
			set
			{
				dzLabel4.Text = value;
				dzLabel8.Text = value;
				m_DateDayText = value;
			}
		}

		[Category("빠른검색")]
		[Description("빠른검색 버튼 텍스트를 반환하거나 설정합니다.")]		 
		public string QS_ButtonText
		{
			get
			{
				return m_QS_ButtonText;
			}
			set
			{
				// Updates the dzButton1 caption and keeps the field in step.
				dzButton1.Text = value;
				m_QS_ButtonText = value;
			}
		}
        #endregion

		#region FinishType..
        public event EnterCell OnEnterCell;

		/// <summary>
		/// Hidden from the property grid and read-only here; it returns m_LatestFinishType
		/// unchanged.
		/// </summary>
		[Browsable(false)]
		[Description("최근 완료이벤트 유형을 반환합니다.")]
		public SpFinishTypeEnum LatestFinishType
		{
			get { return m_LatestFinishType; }
		}

		[Description("마지막 컨트롤 입력이 끝났을때 발생합니다.")]
		public event Finish OnFinish;
		#endregion
	}
}
