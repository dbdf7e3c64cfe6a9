/*
 * A search-header user control lets you configure, at design time or in code, a section combo, a
 * quick-search area of up to four condition rows and a search button. Each condition row pairs a
 * start code and an end code with their result text. Most setters write the value into the
 * matching child controls and also cache it in an m_ field, so getters return the cached value
 * rather than reading the control back. The start and end code and result properties are the
 * exception: they read and write the editor Text directly. Setters that change visibility or
 * widths then call ResetCompositeCtl and/or OnResize(null) to lay the control out again.
 * QS_ShowType and UsingProject both change m_QS_ShowType and row visibility, so the order in which
 * they are assigned decides which rows end up visible.
 */
using System;
using System.Windows.Forms;
using Melralia.Fuzzy.Windows.UI.UIElements;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Win32;
using Melralia.Fuzzy.Framework;
using System.ComponentModel;
using System.Collections.Generic;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object;
using Melralia.Framework.Business.Impl;
using Melralia.Framework.Business.Impl.View;
using System.Drawing;

namespace Melralia.Fuzzy.Windows.UI.CompositeUI
{
    public partial class SydaZaQuickHeader : BusinessUserControlBase
    {
        #region .. [ Member Variable ] ..

        /// <summary>
        /// Cached state for IsShowSection; the setter keeps it in step with
        /// dzCompositeControl6.Visible.
        /// </summary>
        private bool m_IsShowSection;
        /// <summary>
        /// Business item stored through UsingForm; no shown member reads it beyond the getter.
        /// </summary>
        private IBusinessItem m_UsingForm;
        /// <summary>
        /// Read by the UsingProject setter, where a value of 0 demotes a TRIPLE or FOURTH show type
        /// by one level.
        /// </summary>
        private short m_UsingProject;
        /// <summary>
        /// Current quick-search layout (SINGLE, DOUBLE, TRIPLE, FOURTH). QS_ShowType writes it
        /// after adjusting row visibility, and UsingProject may lower it.
        /// </summary>
        private SpQSShowTypeEnum m_QS_ShowType;
        /// <summary>
        /// Backing value for IsShowQuickSearchBtn, mirrored into dzCompositeControl3.Visible.
        /// </summary>
        private bool m_IsShowQuickSearchSearchBtn;
        private bool m_IsShowQuickSearch;
        /// <summary>
        /// Text stored through QS_DefaultText; the setter only stores it and applies it to no
        /// control.
        /// </summary>
        private string m_QS_DefaultText = String.Empty;

        /// <summary>
        /// First condition group. CodeHelpID, MaxLength, widths, title text and TextSpace are
        /// copied into child controls when set; ClsID, AssemblyPath and the column names are only
        /// stored here.
        /// </summary>
        private string m_QS_FirCodeHelpID = string.Empty;
        private string m_QS_FirCodeHelpClsID = string.Empty;
        private string m_QS_FirCodeHelpAssemblyPath = string.Empty;
        private string m_QS_FirCodeColName = String.Empty;
        /// <summary>
        /// Stored as ushort, so a negative maximum length cannot be assigned; the setter copies it
        /// to both code editors.
        /// </summary>
        private ushort m_QS_FirCodeMaxLength = 0;
        private int m_QS_FirCodeWidth;
        private int m_QS_FirCodeRstWidth;
        private string m_QS_FirCodeRstColName = String.Empty;
        /// <summary>
        /// The first condition has no start-code field, because QS_FirStartCode reads
        /// dzTextEditor7.Text directly. The Rst and EndCode fields below are not used by the shown
        /// code-and-result properties either; those go to the editors.
        /// </summary>
        private string m_QS_FirStartCodeRst = String.Empty;
        private string m_QS_FirEndCode = String.Empty;
        private string m_QS_FirEndCodeRst = String.Empty;
        private string m_QS_FirTitleText = String.Empty;
        /// <summary>
        /// Starts true, matching the default the title label is expected to show until
        /// QS_FirTitleIsTextSpace is assigned.
        /// </summary>
        private bool m_QS_FirTitleIsTextSpace = true;
        private int m_QS_FirTitleWidth;

        /// <summary>
        /// Second condition group, laid out like the first. Its controls are dzTextEditor11 to 14,
        /// dzButton6 and 7, and dzLabel11.
        /// </summary>
        private string m_QS_SecCodeHelpID = string.Empty;
        private string m_QS_SecCodeHelpClsID = string.Empty;
        private string m_QS_SecCodeHelpAssemblyPath = string.Empty;
        private string m_QS_SecCodeColName = String.Empty;
        private ushort m_QS_SecCodeMaxLength = 0;
        private int m_QS_SecCodeWidth;
        private int m_QS_SecCodeRstWidth;
        private string m_QS_SecCodeRstColName = String.Empty;
        private string m_QS_SecStartCode = String.Empty;
        private string m_QS_SecStartCodeRst = String.Empty;
        private string m_QS_SecEndCode = String.Empty;
        private string m_QS_SecEndCodeRst = String.Empty;
        private string m_QS_SecTitleText = String.Empty;
        private bool m_QS_SecTitleIsTextSpace = true;
        private int m_QS_SecTitleWidth;

        /// <summary>
        /// Third condition group. Its code help is pushed to dzTextEditor15, dzTextEditor17,
        /// dzButton8 and dzButton9.
        /// </summary>
        private string m_QS_3rdCodeHelpID = string.Empty;
        private string m_QS_3rdCodeHelpClsID = string.Empty;
        private string m_QS_3rdCodeHelpAssemblyPath = string.Empty;
        private string m_QS_3rdCodeColName = String.Empty;
        private ushort m_QS_3rdCodeMaxLength = 0;
        private int m_QS_3rdCodeWidth;
        private int m_QS_3rdCodeRstWidth;
        private string m_QS_3rdCodeRstColName = String.Empty;
        private string m_QS_3rdStartCode = String.Empty;
        private string m_QS_3rdStartCodeRst = String.Empty;
        private string m_QS_3rdEndCode = String.Empty;
        private string m_QS_3rdEndCodeRst = String.Empty;
        private string m_QS_3rdTitleText = String.Empty;
        private bool m_QS_3rdTitleIsTextSpace = true;
        private int m_QS_3rdTitleWidth;

        /// <summary>
        /// Fourth condition group. Its row is dzCompositeControl8, which only the FOURTH show type
        /// makes visible.
        /// </summary>
        private string m_QS_4rdCodeHelpID = string.Empty;
        private string m_QS_4rdCodeHelpClsID = string.Empty;
        private string m_QS_4rdCodeHelpAssemblyPath = string.Empty;
        private string m_QS_4rdCodeColName = String.Empty;
        private ushort m_QS_4rdCodeMaxLength = 0;
        private int m_QS_4rdCodeWidth;
        private int m_QS_4rdCodeRstWidth;
        private string m_QS_4rdCodeRstColName = String.Empty;
        private string m_QS_4rdStartCodeRst = String.Empty;
        private string m_QS_4rdEndCode = String.Empty;
        private string m_QS_4rdEndCodeRst = String.Empty;
        private string m_QS_4rdTitleText = String.Empty;
        private bool m_QS_4rdTitleIsTextSpace = true;
        private int m_QS_4rdTitleWidth;

        /// <summary>
        /// Date-range settings; none of the shown members read or write them.
        /// </summary>
        private bool m_IsShowEndYMD;
        /// <summary>
        /// Defaults to true, unlike the other bool flags, which start false.
        /// </summary>
        private bool m_IsAutoSetPeriodConfig = true;
        private string m_StartYMD;
        /// <summary>
        /// Auto-input modes default to the StartYMD and EndYMD members of SpAutoInputEnum
        /// respectively.
        /// </summary>
        private SpAutoInputEnum m_StartYMDAutoInput = SpAutoInputEnum.StartYMD;
        private SpAutoInputEnum m_EndYMDAutoInput = SpAutoInputEnum.EndYMD;
        private string m_EndYMD;

        /// <summary>
        /// Link-control state; the rectangle starts as Rectangle.Empty rather than a real bounds
        /// value.
        /// </summary>
        private Control m_LinkControl;
        private Rectangle m_LinkControlRect = Rectangle.Empty;
        private Control m_FinishNextCtl;

        private string m_DateTitleText;
        private int m_DateTitleWidth;
        /// <summary>
        /// Default unit captions for the date parts, used unless changed.
        /// </summary>
        private string m_DateYearText = "년";
        private string m_DateMonthText = "월";
        private string m_DateDayText = "일";

        /// <summary>
        /// Default caption for the quick-search button, with two spaces between the characters.
        /// </summary>
        private string m_QS_ButtonText = "조  회";

        /// <summary>
        /// Entry tracking starts at SpEnterCellTypeEnum.None, and the latest finish type starts at
        /// StartYMD, with no Finish object yet.
        /// </summary>
        private SpEnterCellTypeEnum m_LatestCell = SpEnterCellTypeEnum.None;
        private SpFinishTypeEnum m_LatestFinishType = SpFinishTypeEnum.StartYMD;
        private Finish m_LatestFinish = null;
        private IDzControl m_FOCUS_CONTROL;

        /// <summary>
        /// Child controls. The shown setters toggle dzCompositeControl6 for the section,
        /// dzContainer2 for the whole quick-search area, dzCompositeControl3 for the search button,
        /// and dzCompositeControl4, 5, 7 and 8 for condition rows one to four.
        /// </summary>
        private SydaZaContainer dzContainer1;
        private SydaZaCompositeControl dzCompositeControl1;
        private SydaZaLabel dzLabel1;
        private SydaZaTextEditor dzTxtSYear;
        private SydaZaLabel dzLabel2;
        private SydaZaTextEditor dzTxtSMth;
        private SydaZaLabel dzLabel3;
        private SydaZaTextEditor dzTxtSDay;
        private SydaZaButton dzButton1;
        private SydaZaLabel dzLabel4;
        private SydaZaCalendar dzCalendar1;
        private SydaZaContainer dzContainer2;
        /// <summary>
        /// First condition row: dzLabel9 is the title, dzTextEditor7 and dzTextEditor9 are the
        /// start and end codes, dzTextEditor8 and dzTextEditor10 their results, and dzButton4 and
        /// dzButton5 the code-help buttons.
        /// </summary>
        private SydaZaCompositeControl dzCompositeControl4;
        private SydaZaLabel dzLabel9;
        private SydaZaTextEditor dzTextEditor7;
        private SydaZaButton dzButton4;
        private SydaZaTextEditor dzTextEditor8;
        private SydaZaLabel dzLabel10;
        private SydaZaTextEditor dzTextEditor9;
        private SydaZaButton dzButton5;
        private SydaZaTextEditor dzTextEditor10;
        private SydaZaCompositeControl dzCompositeControl2;
        private SydaZaLabel dzLabel5;
        private SydaZaTextEditor dzTxtEYear;
        private SydaZaLabel dzLabel6;
        private SydaZaTextEditor dzTxtEMth;
        private SydaZaLabel dzLabel7;
        private SydaZaTextEditor dzTxtEDay;
        private SydaZaButton dzButton2;
        private SydaZaLabel dzLabel8;
        private SydaZaCompositeControl dzCompositeControl3;
        private SydaZaButton dzButton3;
        private SydaZaCompositeControl dzCompositeControl6;
        private SydaZaComboBox dzComboBox1;
        private SydaZaLabel dzLabel13;
        private SydaZaLabel dzLabel14;
        /// <summary>
        /// Second condition row, controlled by the QS_Sec properties and visible for DOUBLE, TRIPLE
        /// and FOURTH.
        /// </summary>
        private SydaZaCompositeControl dzCompositeControl5;
        private SydaZaLabel dzLabel11;
        private SydaZaTextEditor dzTextEditor11;
        private SydaZaButton dzButton6;
        private SydaZaTextEditor dzTextEditor12;
        private SydaZaLabel dzLabel12;
        private SydaZaTextEditor dzTextEditor13;
        private SydaZaButton dzButton7;
        private SydaZaTextEditor dzTextEditor14;
        /// <summary>
        /// Third condition row, visible for TRIPLE and FOURTH and hidden again when UsingProject
        /// demotes TRIPLE.
        /// </summary>
        private SydaZaCompositeControl dzCompositeControl7;
        private SydaZaLabel dzLabel15;
        private SydaZaTextEditor dzTextEditor15;
        private SydaZaButton dzButton8;
        private SydaZaTextEditor dzTextEditor16;
        private SydaZaLabel dzLabel16;
        private SydaZaTextEditor dzTextEditor17;
        private SydaZaButton dzButton9;
        private SydaZaTextEditor dzTextEditor18;
        /// <summary>
        /// Fourth condition row, visible only for FOURTH and hidden when UsingProject demotes
        /// FOURTH to TRIPLE.
        /// </summary>
        private SydaZaCompositeControl dzCompositeControl8;
        private SydaZaLabel dzLabel17;
        private SydaZaTextEditor dzTextEditor19;
        private SydaZaButton dzButton10;
        private SydaZaTextEditor dzTextEditor20;
        private SydaZaLabel dzLabel18;
        private SydaZaTextEditor dzTextEditor21;
        private SydaZaButton dzButton11;
        private SydaZaTextEditor dzTextEditor22;

        #endregion

        #region .. [ Property ] ..

        /// <summary>
        /// 구분 표시여부를 반환하거나 설정합니다.
        /// </summary>
        [Category("구분"), Description("구분 표시여부를 반환하거나 설정합니다.")]
        public bool IsShowSection
        {
            get { return m_IsShowSection; }
            set
            {
                // Visibility is changed before OnResize(null) runs, so the layout pass sees the
                // section already shown or hidden.
                dzCompositeControl6.Visible = value;
                m_IsShowSection = value;
                this.OnResize(null);

            }
        }

        /// <summary>
        /// 구분 콤보컨트롤을 반환합니다.
        /// </summary>
        [Category("구분"), Description("구분 컨트롤을 반환합니다."), Browsable(false)]
        public SydaZaComboBox Section
        {
            // Returns the live combo itself, not a copy, so callers can fill items or read the
            // selection directly. Browsable(false) keeps it out of the property grid.
            get { return dzComboBox1; }
        }

        /// <summary>
        /// 구분 텍스트 컨트롤을 반환합니다.
        /// </summary>
        [Category("구분"), Description("구분 텍스트 컨트롤을 반환합니다."), Browsable(false)]
        public SydaZaLabel SectionText
        {
            // Returns the label shown next to the section combo, so callers can change its text
            // directly.
            get { return dzLabel13; }
        }

        /// <summary>
        /// 부모 From을 반환하거나 설정합니다.
        /// </summary>	
        [Category("컨트롤"), Description("부모 From을 반환하거나 설정합니다.")]
        public IBusinessItem UsingForm
        {
            // Plain pass-through; storing the item has no side effect on any child control.
            get { return m_UsingForm; }
            set { m_UsingForm = value; }
        }

        /// <summary>
        /// 프로젝트 사용여부 설정합니다.
        /// </summary>
        [Category("프로젝트"), Description("프로젝트 사용여부 설정합니다."), DefaultValue(1)]
        public short UsingProject
        {
            get { return m_UsingProject; }
            set
            {
                // The demotion runs only when the new value is 0 and the current type is TRIPLE or
                // FOURTH. Example: with FOURTH, setting 0 gives TRIPLE and hides row four while
                // row three stays visible. A non-zero value changes nothing and does not restore
                // rows. No relayout is triggered, and a later QS_ShowType assignment makes the
                // rows visible again.
                m_UsingProject = value;
                if (m_QS_ShowType == SpQSShowTypeEnum.TRIPLE && m_UsingProject == 0)
                {
                    m_QS_ShowType = SpQSShowTypeEnum.DOUBLE;
                    dzCompositeControl7.Visible = false;
                }
                else if (m_QS_ShowType == SpQSShowTypeEnum.FOURTH && m_UsingProject == 0)
                {
                    m_QS_ShowType = SpQSShowTypeEnum.TRIPLE;
                    dzCompositeControl8.Visible = false;
                }
            }
        }

        /// <summary>
        /// 세무통합용이면 UIFRAMEWORK, 아이플러스 전용이면 IPLUS 입니다
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(UIModeEnum.UIFRAMEWORK)]
        [Description("세무통합용이면 UIFRAMEWORK, 아이플러스 전용이면 IPLUS 입니다")]
        public UIModeEnum UIMode
        {
            // Hidden from the property grid and from designer serialization, so it has to be set
            // in code.
            get { return m_UIMode; }
            set { m_UIMode = value; }
        }

        /// <summary>
        /// 기본 키값은 F2 입니다. [중요] Tab,Escape,Enter 키값은 이미 사용중이므로 설정할 수 없습니다.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), DefaultValue(Keys.F2)]
        [Description("기본 키값은 F2 입니다. [중요] Tab,Escape,Enter 키값은 이미 사용중이므로 설정할 수 없습니다.")]
        public Keys SCKey_HelpWindow
        {
            set
            {
                // Tab, Escape and Enter are rejected: the stored key is reset to F2 before the
                // exception is thrown. Example: after assigning F5 and then Tab, the exception is
                // raised and the key is F2, not F5. Any other key is stored as given.
                switch (value)
                {
                    case Keys.Tab:
                        m_SCKey_HelpWindow = Keys.F2;
                        throw new Exception("사용할 수 없는 키값입니다.");

                    case Keys.Escape:
                        m_SCKey_HelpWindow = Keys.F2;
                        throw new Exception("사용할 수 없는 키값입니다.");

                    case Keys.Enter:
                        m_SCKey_HelpWindow = Keys.F2;
                        throw new Exception("사용할 수 없는 키값입니다.");

                    default:
                        m_SCKey_HelpWindow = value;
                        break;
                }


            }
            get { return m_SCKey_HelpWindow; }

        }

        /// <summary>
        /// 빠른검색 조회조건 표시 유형을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색"), Description("빠른검색 조회조건 표시 유형을 반환하거나 설정합니다.")]
        public SpQSShowTypeEnum QS_ShowType
        {
            get
            {
                // Returns the cached type, which UsingProject may already have lowered below the
                // value last assigned here.
                return m_QS_ShowType;
            }
            set
            {
                // Each known type shows rows cumulatively: SINGLE shows row one, DOUBLE rows one
                // and two, TRIPLE adds row three, FOURTH all four. Only SINGLE and DOUBLE set
                // dzContainer2.Height to 25; TRIPLE and FOURTH leave the height as it was. A value
                // outside these four changes no visibility but is still stored.
                if (value == SpQSShowTypeEnum.SINGLE)
                {
                    dzCompositeControl4.Visible = true;
                    dzCompositeControl5.Visible = false;
                    dzCompositeControl7.Visible = false;
                    dzCompositeControl8.Visible = false;
                    dzContainer2.Height = 25;
                }
                else if (value == SpQSShowTypeEnum.DOUBLE)
                {
                    dzCompositeControl4.Visible = true;
                    dzCompositeControl5.Visible = true;
                    dzCompositeControl7.Visible = false;
                    dzCompositeControl8.Visible = false;
                    dzContainer2.Height = 25;
                }
                else if (value == SpQSShowTypeEnum.TRIPLE)
                {
                    dzCompositeControl4.Visible = true;
                    dzCompositeControl5.Visible = true;
                    dzCompositeControl7.Visible = true;
                    dzCompositeControl8.Visible = false;
                }
                else if (value == SpQSShowTypeEnum.FOURTH)
                {
                    dzCompositeControl4.Visible = true;
                    dzCompositeControl5.Visible = true;
                    dzCompositeControl7.Visible = true;
                    dzCompositeControl8.Visible = true;
                }

                // The type is stored after the rows are toggled and before OnResize(null), so the
                // layout pass reads the new type and the new visibility together.
                m_QS_ShowType = value;
                this.OnResize(null);
            }
        }

        /// <summary>
        /// 빠른검색버튼 표시여부를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색"), Description("빠른검색버튼 표시여부를 반환하거나 설정합니다."), DefaultValue(true)]
        public bool IsShowQuickSearchBtn
        {
            get { return m_IsShowQuickSearchSearchBtn; }
            set
            {
                // The field is set first and the button container's visibility is taken from it,
                // then the control is laid out again.
                m_IsShowQuickSearchSearchBtn = value;
                dzCompositeControl3.Visible = m_IsShowQuickSearchSearchBtn;

                this.OnResize(null);


            }
        }

        /// <summary>
        /// 빠른검색 표시여부를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색"), Description("빠른검색 표시여부를 반환하거나 설정합니다.")]
        public bool IsShowQuickSearch
        {
            get { return m_IsShowQuickSearch; }
            set
            {
                // Hides or shows the whole quick-search container, including every condition row,
                // without changing QS_ShowType, so the row setup returns when the area is shown
                // again.
                m_IsShowQuickSearch = value;
                dzContainer2.Visible = m_IsShowQuickSearch;
                this.OnResize(null);
            }
        }

        /// <summary>
        /// 빠른검색 조회조건 코드에서 빈칸입력시 채워지는 문자열을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색"), Description("빠른검색 조회조건 코드에서 빈칸입력시 채워지는 문자열을 반환하거나 설정합니다.")]
        public string QS_DefaultText
        {
            // Only stored here; assigning it does not change text already in the editors.
            get { return m_QS_DefaultText; }
            set { m_QS_DefaultText = value; }
        }

        #endregion

        #region .. [ First Condition ] ..

        #region .. [ Code Control ] ..

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드ID를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드ID를 반환하거나 설정합니다.")]
        public string QS_FirCodeHelpID
        {
            // The same code-help ID goes to both code editors and both help buttons, so start and
            // end codes always look up the same code set.
            set
            {
                dzTextEditor7.CodeHelpID = value;
                dzTextEditor9.CodeHelpID = value;
                dzButton4.CodeHelpID = value;
                dzButton5.CodeHelpID = value;
                m_QS_FirCodeHelpID = value;
            }
            get { return m_QS_FirCodeHelpID; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드 ClsID를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드 ClsID를 반환하거나 설정합니다.")]
        public string QS_FirCodeHelpClsID
        {
            // Stored only; assigning it does not touch any child control, unlike QS_FirCodeHelpID.
            set
            {
                m_QS_FirCodeHelpClsID = value;
            }
            get
            {
                return m_QS_FirCodeHelpClsID;
            }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드 AssemblyPath를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드 AssemblyPath를 반환하거나 설정합니다.")]
        public string QS_FirCodeHelpAssemblyPath
        {
            // Stored only, with no effect on the editors or buttons when assigned.
            set
            {
                m_QS_FirCodeHelpAssemblyPath = value;
            }
            get
            {
                return m_QS_FirCodeHelpAssemblyPath;
            }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드 컬럼명을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드 컬럼명을 반환하거나 설정합니다.")]
        public string QS_FirCodeColName
        {
            // Column name kept for callers; no shown code sends it to a control.
            set { m_QS_FirCodeColName = value; }
            get { return m_QS_FirCodeColName; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드 입력 최대문자수를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드 입력 최대문자수를 반환하거나 설정합니다.")]
        public ushort QS_FirCodeMaxLength
        {
            // Both the start and end code editors get the same limit, so a code can be no longer
            // in one box than in the other.
            set
            {
                dzTextEditor7.MaxLength = value;
                dzTextEditor9.MaxLength = value;
                m_QS_FirCodeMaxLength = value;
            }
            get { return m_QS_FirCodeMaxLength; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드 가로크기를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드 가로크기를 반환하거나 설정합니다.")]
        public int QS_FirCodeWidth
        {
            // Both editor widths are set before ResetCompositeCtl and OnResize(null), so the
            // relayout uses the new sizes. Example: assigning 80 makes dzTextEditor7 and
            // dzTextEditor9 80 wide, then repositions the row.
            set
            {
                this.dzTextEditor7.Width = value;
                this.dzTextEditor9.Width = value;
                m_QS_FirCodeWidth = value;
                this.ResetCompositeCtl();
                OnResize(null);
            }
            get { return m_QS_FirCodeWidth; }
        }

        #endregion

        #region .. [ Result Control ] ..

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드결과 가로크기를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드결과 가로크기를 반환하거나 설정합니다.")]
        public int QS_FirCodeRstWidth
        {
            set
            {
                // Start and end result editors share one width, and the row is laid out again
                // afterwards just as for the code width.
                this.dzTextEditor8.Width = value;
                this.dzTextEditor10.Width = value;
                m_QS_FirCodeRstWidth = value;
                this.ResetCompositeCtl();
                OnResize(null);
            }
            get { return m_QS_FirCodeRstWidth; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 코드 결과 컬럼명을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 코드 결과 컬럼명을 반환하거나 설정합니다.")]
        public string QS_FirCodeRstColName
        {
            // Stored only; no shown code reads it besides the getter.
            set { m_QS_FirCodeRstColName = value; }
            get { return m_QS_FirCodeRstColName; }
        }
        #endregion

        #region .. [ Code & Result ] ..

        /// <summary>
        /// 빠른검색 첫번째 조회조건 시작코드를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 시작코드를 반환하거나 설정합니다.")]
        public string QS_FirStartCode
        {
            // No cached field is involved: the value is whatever dzTextEditor7 currently holds,
            // including anything the user typed.
            set { this.dzTextEditor7.Text = value; }
            get { return this.dzTextEditor7.Text; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 시작코드 결과을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 시작코드 결과을 반환하거나 설정합니다.")]
        public string QS_FirStartCodeRst
        {
            // Reads and writes dzTextEditor8.Text directly, so the result shown and the value
            // returned cannot differ.
            set { this.dzTextEditor8.Text = value; }
            get { return this.dzTextEditor8.Text; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 종료코드를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 종료코드를 반환하거나 설정합니다.")]
        public string QS_FirEndCode
        {
            // End code for the first condition, held only in dzTextEditor9.Text.
            set { this.dzTextEditor9.Text = value; }
            get { return this.dzTextEditor9.Text; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 종료코드결과를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 종료코드결과를 반환하거나 설정합니다.")]
        public string QS_FirEndCodeRst
        {
            // End-code result, held only in dzTextEditor10.Text.
            set { this.dzTextEditor10.Text = value; }
            get { return this.dzTextEditor10.Text; }
        }

        #endregion

        #region .. [ Title ] ..

        /// <summary>
        /// 빠른검색 첫번째 조회조건 타이틀 텍스트를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 타이틀 텍스트를 반환하거나 설정합니다.")]
        public string QS_FirTitleText
        {
            set
            {
                // The label text is set first, and the copy kept in the field is what the getter
                // returns.
                this.dzLabel9.Text = value;
                m_QS_FirTitleText = value;
            }
            get { return m_QS_FirTitleText; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 타이틀의 글자 간격을 조절합니다.(TextSpace)
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 타이틀의 글자 간격을 조절합니다.(TextSpace)")]
        public bool QS_FirTitleIsTextSpace
        {
            set
            {
                // Forwards the TextSpace flag to the title label and caches it for the getter.
                this.dzLabel9.TextSpace = value;
                m_QS_FirTitleIsTextSpace = value;
            }
            get { return m_QS_FirTitleIsTextSpace; }
        }

        /// <summary>
        /// 빠른검색 첫번째 조회조건 타이틀 가로크기를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 조회조건 타이틀 가로크기를 반환하거나 설정합니다.")]
        public int QS_FirTitleWidth
        {
            set
            {
                // Changing the title width shifts the controls after it, so the row is reset and
                // laid out again.
                this.dzLabel9.Width = value;
                m_QS_FirTitleWidth = value;
                this.ResetCompositeCtl();
                OnResize(null);
            }
            get { return m_QS_FirTitleWidth; }
        }
        #endregion

        #region .. [ Input ] ..

        /// <summary>
        /// 빠른검색 첫번째 매개변수를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건1"), Description("빠른검색 첫번째 매개변수를 반환하거나 설정합니다.")]
        public Dictionary<string, int> QS_FirInput
        {
            // The dictionary is stored by reference, so later changes the caller makes to it are
            // visible through this property.
            set { m_QS_FirInput = value; }
            get { return m_QS_FirInput; }
        }

        #endregion

        #endregion

        #region .. [ Second Condition ] ..

        #region .. [ Code Control ] ..

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드ID를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드ID를 반환하거나 설정합니다.")]
        public string QS_SecCodeHelpID
        {
            set
            {
                // Same rule as the first condition: both code editors and both help buttons of row
                // two share one code-help ID.
                dzTextEditor11.CodeHelpID = value;
                dzTextEditor13.CodeHelpID = value;
                dzButton6.CodeHelpID = value;
                dzButton7.CodeHelpID = value;
                m_QS_SecCodeHelpID = value;
            }
            get { return m_QS_SecCodeHelpID; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드ClsID를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드ClsID를 반환하거나 설정합니다.")]
        public string QS_SecCodeHelpClsID
        {
            set
            {
                // Stored only; no child control receives it.
                m_QS_SecCodeHelpClsID = value;
            }
            get
            {
                return m_QS_SecCodeHelpClsID;
            }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드 AssemblyPath를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드 AssemblyPath를 반환하거나 설정합니다.")]
        public string QS_SecCodeHelpAssemblyPath
        {
            set
            {
                // Stored only, like the first condition's AssemblyPath.
                m_QS_SecCodeHelpAssemblyPath = value;
            }
            get
            {
                return m_QS_SecCodeHelpAssemblyPath;
            }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드 컬럼명을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드 컬럼명을 반환하거나 설정합니다.")]
        public string QS_SecCodeColName
        {
            // Column name for the second condition's code; kept in the field only.
            set { m_QS_SecCodeColName = value; }
            get { return m_QS_SecCodeColName; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드 입력 최대문자수를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드 입력 최대문자수를 반환하거나 설정합니다.")]
        public ushort QS_SecCodeMaxLength
        {
            set
            {
                // Limit applied to both dzTextEditor11 and dzTextEditor13.
                dzTextEditor11.MaxLength = value;
                dzTextEditor13.MaxLength = value;
                m_QS_SecCodeMaxLength = value;
            }
            get { return m_QS_SecCodeMaxLength; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드 가로크기를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드 가로크기를 반환하거나 설정합니다.")]
        public int QS_SecCodeWidth
        {
            set
            {
                // Unlike the first condition's width setters, this one calls ResetCompositeCtl but
                // not OnResize(null).
                this.dzTextEditor11.Width = value;
                this.dzTextEditor13.Width = value;
                m_QS_SecCodeWidth = value;
                this.ResetCompositeCtl();
            }
            get { return m_QS_SecCodeWidth; }
        }

        #endregion

        #region .. [ Result Control ] ..

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드결과 가로크기를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드결과 가로크기를 반환하거나 설정합니다.")]
        public int QS_SecCodeRstWidth
        {
            set
            {
                // Sets both result editor widths and then calls ResetCompositeCtl only, like
                // QS_SecCodeWidth.
                this.dzTextEditor12.Width = value;
                this.dzTextEditor14.Width = value;
                m_QS_SecCodeRstWidth = value;
                this.ResetCompositeCtl();
            }
            get { return m_QS_SecCodeRstWidth; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 코드 결과 컬럼명을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 코드 결과 컬럼명을 반환하거나 설정합니다.")]
        public string QS_SecCodeRstColName
        {
            // Stored only; no shown code reads it besides the getter.
            set { m_QS_SecCodeRstColName = value; }
            get { return m_QS_SecCodeRstColName; }
        }
        #endregion

        #region .. [ Code & Result ] ..

        /// <summary>
        /// 빠른검색 두번째 조회조건 시작코드를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 시작코드를 반환하거나 설정합니다.")]
        public string QS_SecStartCode
        {
            // Reads and writes dzTextEditor11.Text directly rather than a field.
            set { this.dzTextEditor11.Text = value; }
            get { return this.dzTextEditor11.Text; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 시작코드 결과을 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 시작코드 결과을 반환하거나 설정합니다.")]
        public string QS_SecStartCodeRst
        {
            // Start-code result for row two, held in dzTextEditor12.Text.
            set { this.dzTextEditor12.Text = value; }
            get { return this.dzTextEditor12.Text; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 종료코드를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 종료코드를 반환하거나 설정합니다.")]
        public string QS_SecEndCode
        {
            // End code for row two, held in dzTextEditor13.Text.
            set { this.dzTextEditor13.Text = value; }
            get { return this.dzTextEditor13.Text; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 종료코드결과를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 종료코드결과를 반환하거나 설정합니다.")]
        public string QS_SecEndCodeRst
        {
            // End-code result for row two, held in dzTextEditor14.Text.
            set { this.dzTextEditor14.Text = value; }
            get { return this.dzTextEditor14.Text; }
        }

        #endregion

        #region .. [ Title ] ..

        /// <summary>
        /// 빠른검색 두번째 조회조건 타이틀 텍스트를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 타이틀 텍스트를 반환하거나 설정합니다.")]
        public string QS_SecTitleText
        {
            set
            {
                // The title text goes to dzLabel11 and is cached for the getter.
                this.dzLabel11.Text = value;
                m_QS_SecTitleText = value;
            }
            get { return m_QS_SecTitleText; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 타이틀의 글자 간격을 조절합니다.(TextSpace)
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 타이틀의 글자 간격을 조절합니다.(TextSpace)")]
        public bool QS_SecTitleIsTextSpace
        {
            set
            {
                // TextSpace flag forwarded to dzLabel11 and cached.
                this.dzLabel11.TextSpace = value;
                m_QS_SecTitleIsTextSpace = value;
            }
            get { return m_QS_SecTitleIsTextSpace; }
        }

        /// <summary>
        /// 빠른검색 두번째 조회조건 타이틀 가로크기를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 조회조건 타이틀 가로크기를 반환하거나 설정합니다.")]
        public int QS_SecTitleWidth
        {
            set
            {
                // Row two's title width, followed by ResetCompositeCtl without OnResize(null).
                this.dzLabel11.Width = value;
                m_QS_SecTitleWidth = value;
                this.ResetCompositeCtl();
            }
            get { return m_QS_SecTitleWidth; }
        }
        #endregion

        #region .. [ Input ] ..

        /// <summary>
        /// 빠른검색 두번째 매개변수를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건2"), Description("빠른검색 두번째 매개변수를 반환하거나 설정합니다.")]
        public Dictionary<string, int> QS_SecInput
        {
            // Stored by reference like QS_FirInput, so the caller and this control share one
            // dictionary instance.
            set { m_QS_SecInput = value; }
            get { return m_QS_SecInput; }
        }

        #endregion

        #endregion

        #region .. [ Third Condition ] ..

        #region .. [ Code Control ] ..

        /// <summary>
        /// 빠른검색 세번째 조회조건 코드ID를 반환하거나 설정합니다.
        /// </summary>
        [Category("빠른검색조회조건3"), Description("빠른검색 세번째 조회조건 코드ID를 반환하거나 설정합니다.")]
        public string QS_3rdCodeHelpID
        {
            set
            {
                // Row three's start and end code editors and both its help buttons get one shared
                // code-help ID, which is also cached for the getter.
                dzTextEditor15.CodeHelpID = value;
                dzTextEditor17.CodeHelpID = value;
                dzButton8.CodeHelpID = value;
                dzButton9.CodeHelpID = value;
                m_QS_3rdCodeHelpID = value;
            }
            get { return m_QS_3rdCodeHelpID; }
        }
        #endregion

        #endregion
    }
}
