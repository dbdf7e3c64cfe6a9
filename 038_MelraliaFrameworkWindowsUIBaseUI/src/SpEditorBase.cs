/*
 * A base class for grid-style cell editors: it paints its own text with GDI while idle and opens
 * an inner child control for editing when a key, IME input, a double-click or a focus rule asks
 * for one. Every edit start goes through OnDzStartEdit, where StartEdit handlers may cancel;
 * ShowEditor overrides then add the inner control, and OnEnd writes m_strCurrentEditText back to
 * Text and asks the parent to move focus through MoveCell. Whether Controls.Count is zero is the
 * shared state that separates the painted idle mode from the editing mode, and ProcessCmdKey,
 * OnPaint, OnLostFocus and the IME message handling all branch on it. SetBackColor derives font,
 * border and back colors from Enabled, Focused, Alert, ReadOnly, RequireInput and the new-data
 * flag, and nearly every state setter calls it again.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Text;

using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Win32;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    //////////////////////////////////////////////////////////////////////////
    // Sp Editor 의 Base Class

    public abstract class SpEditorBase : Control,
        IControlBase, IEditableBase, IMouseBase, IFocusableBase, IKeyboardBase, IMemoBase
    {
        #region 특정 컨트롤의 배경 및 라인 및 폰트색 변형용 enum 및 변수 ////////////////////////
        /// <summary>
        /// Changing the style recomputes all colors at once, so the new style shows without waiting
        /// for a focus or state change.
        /// </summary>
        [Description("제품에 따른 에디터 스타일을 결정 합니다."), Category("_Melralia")]
        public ProductType EditorStyle
        {
            get { return m_EditorStyle; }
            set { m_EditorStyle = value; SetBackColor(BackColorType.Auto); }
        }

        //폰트 색 정의
        private static Color m_Brush80 = Color.FromArgb(80, 80, 80);
        private static Color m_Brush119 = Color.FromArgb(119, 119, 119);
        private static Color m_Brush255 = Color.FromArgb(255, 255, 255);

        /// <summary>
        /// A value set here lasts only until the next SetBackColor call, because every branch of
        /// SetBackColor assigns m_fontBrush.
        /// </summary>
        [Category("_Melralia")]
        public virtual Color FontBrush
        {
            get { return m_fontBrush; }
            set { m_fontBrush = value; }
        }

        /// <summary>
        /// These numeric values are ORed straight into the DrawText format in DrawText, so they
        /// must stay equal to the horizontal flag values that DrawText expects.
        /// </summary>
        protected enum HAlignEnum
        {
            Near = 0,
            Center = 1,
            Far = 2,
        }

        /// <summary>
        /// Like HAlignEnum, these values go directly into the DrawText format bits, which is why
        /// they are spaced as 0x04 and 0x08 and not 1 and 2.
        /// </summary>
        protected enum VAlignEnum
        {
            Top = 0x0,
            Center = 0x04,
            Bottom = 0x08,
        }

        /// <summary>
        /// Default is an alias with the same value as Splus, so a switch over this enum cannot list
        /// both.
        /// </summary>
        public enum ProductType
        {
            Splus = 0,
            SBook = 1,
            Normal = 2,
            NullValue = 3,
            Default = Splus
        }

        /// <summary>
        /// Auto tells SetBackColor to work out the state from the control's own properties; Default
        /// and Require have no branch of their own there and fall through to the RequireInput test.
        /// </summary>
        protected enum BackColorType
        {
            Default = 0,
            Focus = 1,
            Disable = 2,
            Require = 3,
            ReadOnly = 4,
            Alert = 5,
            Auto = 6
        }

        private ProductType m_EditorStyle = ProductType.Splus;
        /// <summary>
        /// This initial color is replaced in the constructor, because the constructor's
        /// SetBackColor call assigns m_fontBrush.
        /// </summary>
        private Color m_fontBrush = Color.FromArgb(84, 77, 79);

        private bool m_bNotUseDisableColor = false;
        private bool m_bAutoFrontCursor = false;
        private string m_strViewText = string.Empty;
        private bool m_bAlert = false;
        private Color m_AlertColor = Color.FromArgb(255, 85, 52);
        /// <summary>
        /// m_fmt holds the values that the VAlign, HAlign and FormatFlags getters return, but the
        /// GDI paint path in this class builds its own flags and does not read m_fmt.
        /// </summary>
        private StringFormat m_fmt = new StringFormat(StringFormat.GenericDefault);
        private HAlignEnum m_HAlignEnum = HAlignEnum.Near;
        private VAlignEnum m_VAlignEnum = VAlignEnum.Center;
        private bool m_bReadOnly = false;
        private bool m_bRequireInput = false;
        private bool m_bTextRemain = false;
        private bool m_bAutoSkip = true;
        private char m_cPasswordChar = '\0';
        private bool m_bIsMemoCol = false;
        string m_strMemoBindText = string.Empty;
        private BorderStyle m_BorderStyle = BorderStyle.FixedSingle;
        private Border3DStyle m_BorderStyle3D = Border3DStyle.Flat;
        private Color m_FocusBackColorReadOnly = Color.FromArgb(164, 196, 225); //164, 196, 225
        private string m_strMemoText = string.Empty;
        /// <summary>
        /// Holds the committed value of the cell; the Text getter returns this field and OnEnd
        /// writes it back into Text when editing ends.
        /// </summary>
        protected string m_strCurrentEditText = string.Empty;
        /// <summary>
        /// Holds the value from before the last Delete; it is passed to StartEdit as the previous
        /// text, and ProcessCmdKey restores it when FinishEdit is cancelled.
        /// </summary>
        protected string m_strPrevEditText = string.Empty;
        /// <summary>
        /// Set to true only while ProcessCmdKey handles Backspace, so StartEdit handlers and
        /// ShowEditor overrides can tell that edit was started by Backspace.
        /// </summary>
        protected bool m_bBackSpaceKeyPress = false;
        /// <summary>
        /// When this is true, OnEnd skips one focus move after a successful edit and resets the
        /// flag, so it affects only a single commit.
        /// </summary>
        protected bool m_bWrongDate = false;
        private bool m_bEmptyToZero = false;
        /// <summary>
        /// A non-empty value stops a left double-click from starting edit in OnMouseDoubleClick.
        /// </summary>
        protected string m_strCodeHelpID = string.Empty;
        protected string m_strCodeHelpClsID = string.Empty;
        protected string m_strCodeHelpAssemblyPath = string.Empty;

        private Color m_colorDefault = Color.White;
        private Color m_colorBorder = Color.FromArgb(120, 120, 120);
        private Color m_colorDisable = Color.FromArgb(248, 247, 247);
        private Color m_colorFocus = Color.FromArgb(255, 218, 170);
        private Color m_colorReadOnly = Color.FromArgb(234, 234, 234);
        private bool m_bNewLoadedData = false;
        private Color m_crNewDataBackColor = Color.White;
        /// <summary>
        /// Read by OnDzFinishEdit: when true and FinishEdit is not cancelled, OnLostFocus runs so
        /// the leave handling that was put off while the inner control had focus takes place.
        /// </summary>
        protected bool m_bLostFocusByMouse = false;
        private bool m_bReadOnlyWhiteBackColor = false;

        /// <summary>
        /// Set when StartEdit cancels an IME composition start in WndProc.
        /// </summary>
        private bool m_bImeStartEditCancel = false;

        #endregion
        #region 생성

        /// <summary>
        /// The styles make the control paint everything itself in WM_PAINT with double buffering
        /// and redraw on resize, which OnPaint's GDI text drawing depends on.
        /// </summary>
        public SpEditorBase()
        {
            m_fmt.Alignment = StringAlignment.Near;
            m_fmt.LineAlignment = StringAlignment.Center;
            m_HAlignEnum = HAlignEnum.Near;
            m_VAlignEnum = VAlignEnum.Center;
            SetStyle(ControlStyles.Selectable, true);
            SetStyle(ControlStyles.UserMouse, true);
            SetStyle(ControlStyles.ResizeRedraw, true );
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);

            // SetBackColor is virtual, so an override runs here before the derived class's
            // constructor body has run.
            SetBackColor(BackColorType.Auto);

            // TabStop is off by default, so keyboard movement between cells goes through MoveCell
            // and the parent, not the form's tab order.
            this.TabStop = false;
            Size = new Size(75, 21);
        }
        #endregion

        #region 기본 색상 설정
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool NotUseDisableColor
        {
            get
            {
                return m_bNotUseDisableColor;
            }

            // Recomputes colors so that a change shows at once.
            set
            {
                m_bNotUseDisableColor = value;
                SetBackColor(BackColorType.Auto);
            }
        }
        #endregion

        #region 첫번째컨트롤에 Focus
        [Description("첫칸에 커서위치"), DefaultValue(false), Category("_Melralia")]
        public bool AutoFrontCursor
        {
            get
            {
                return m_bAutoFrontCursor;
            }

            set
            {
                m_bAutoFrontCursor = value;
            }
        }

        #endregion

        #region 자동넘김
        [Description("자동넘김 설정"), DefaultValue(true), Category("_Melralia")]
        public bool AutoSkip
        {
            get
            {
                return m_bAutoSkip;
            }

            set
            {
                m_bAutoSkip = value;
            }
        }

        #endregion

        #region 비밀번호인 글자
        /// <summary>
        /// Any value other than '\0' makes OnEnter and OnImeModeChanged force ImeMode to Disable.
        /// </summary>
        [DefaultValue('\0'), Category("_Melralia"),
        Description("암호 입력에 표시할 문자를 나타냅니다.")]
        public virtual char PasswordChar
        {
            set
            {
                m_cPasswordChar = value;
            }

            get
            {
                return m_cPasswordChar;
            }
        }

        #endregion

        #region 테두리그리기 여부
        [DefaultValue(BorderStyle.FixedSingle), Category("_Melralia"),
        Description("테두리그리기 설정")]
        public BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }

            set
            {
                m_BorderStyle = value;
                Invalidate();
            }
        }

        #endregion

        #region 테두리 스타일
        //기본스타일
        [DefaultValue(Border3DStyle.Flat), Category("_Melralia"),
        Description("테두리 3D 그리기 설정, BorderStyle 을 Fixed3D 선택시 유효")]
        public Border3DStyle BorderStyle3D
        {
            get
            {
                return m_BorderStyle3D;
            }

            set
            {
                m_BorderStyle3D = value;
                Invalidate();
            }
        }

        #endregion

        #region 기록 보충
        [DefaultValue(false), Category("_Melralia"),
        Description("입력시 기존 Text 붙여 입력 여부")]
        public virtual bool TextRemain
        {
            get
            {
                return m_bTextRemain;
            }

            set
            {
                m_bTextRemain = value;
            }
        }

        #endregion

        #region 필수입력

        /// <summary>
        /// Besides selecting the require colors, this makes CanMoveNext return false while Text is
        /// empty.
        /// </summary>
        [Description("필수입력을 요하는지 설정"),
        DefaultValue(false), Category("_Melralia")]
        public bool RequireInput
        {
            get
            {
                return m_bRequireInput;
            }

            set
            {
                m_bRequireInput = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        #endregion
        #region 배경색 설정

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color FocusColor
        {
            set
            {
                m_colorFocus = value;
            }

            get
            {
                return m_colorFocus;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color FocusBackColorReadOnly
        {
            set
            {
                m_FocusBackColorReadOnly = value;
            }
            get
            {
                return m_FocusBackColorReadOnly;
            }
        }

        /// <summary>
        /// Also used as the back color that OnControlAdded gives the inner editor control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DefaultColor
        {
            set
            {
                m_colorDefault = value;
                SetBackColor(BackColorType.Auto);
            }

            get
            {
                return m_colorDefault;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DisableColor
        {
            set
            {
                m_colorDisable = value;
                SetBackColor(BackColorType.Auto);
            }

            get
            {
                return m_colorDisable;
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ReadOnlyColor
        {
            set
            {
                m_colorReadOnly = value;
                SetBackColor(BackColorType.Auto);
            }

            get
            {
                return m_colorReadOnly;
            }
        }

        /// <summary>
        /// SetBackColor assigns this property in every branch, so each color update also
        /// invalidates the control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor
        {
            set
            {
                m_colorBorder = value;
                Invalidate();
            }

            get
            {
                return m_colorBorder;
            }
        }
        #endregion

        #region 텍스트 정렬 방법

        /// <summary>
        /// The getter reads m_fmt, while painting reads m_VAlignEnum, so the setter must keep both
        /// in step.
        /// </summary>
        [DefaultValue(StringAlignment.Center), Category("_Melralia"),
        Description("수직기준 텍스트 정렬 방법")]
        public StringAlignment VAlign
        {
            get
            {
                return m_fmt.LineAlignment;
            }

            // For example, Far stores Far in m_fmt and Bottom in m_VAlignEnum, which DrawText then
            // ORs into its format.
            set
            {
                m_fmt.LineAlignment = value;

                switch (value)
                {
                    case StringAlignment.Center:
                        m_VAlignEnum = VAlignEnum.Center;
                        break;
                    case StringAlignment.Far:
                        m_VAlignEnum = VAlignEnum.Bottom;
                        break;
                    case StringAlignment.Near:
                        m_VAlignEnum = VAlignEnum.Top;
                        break;
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Keeps m_fmt.Alignment and m_HAlignEnum in step in the same way as VAlign, so the getter
        /// and the painted position agree.
        /// </summary>
        [Category("_Melralia"),
        Description("수평기준 텍스트 정렬 방법")]
        public StringAlignment HAlign
        {
            get
            {
                return m_fmt.Alignment;
            }

            set
            {
                m_fmt.Alignment = value;

                switch (value)
                {
                    case StringAlignment.Center:
                        m_HAlignEnum = HAlignEnum.Center;
                        break;

                    case StringAlignment.Far:
                        m_HAlignEnum = HAlignEnum.Far;
                        break;

                    case StringAlignment.Near:
                        m_HAlignEnum = HAlignEnum.Near;
                        break;
                }

                Invalidate();
            }
        }

        /// <summary>
        /// Stored in m_fmt only; the DrawText call in OnPaint always uses a single line and ignores
        /// these flags.
        /// </summary>
        [Category("_Melralia"), DefaultValue(StringFormatFlags.LineLimit),
        Description("텍스트를 나타내는 방법")]
        public StringFormatFlags FormatFlags
        {
            get
            {
                return m_fmt.FormatFlags;
            }

            set
            {
                m_fmt.FormatFlags = value;
                Invalidate();
            }
        }

        #endregion

        #region 알림창
        [Browsable(false),DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
        public virtual Color AlertColor
        {
            get
            {
                return m_AlertColor;
            }

            set
            {
                m_AlertColor = value;
            }
        }

        /// <summary>
        /// In Auto mode the alert colors win over read-only and required colors, but not over
        /// disabled or focused.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Alert
        {
            set
            {
                m_bAlert = value;
                SetBackColor(BackColorType.Auto);
            }

            get
            {
                return m_bAlert;
            }
        }

        #endregion

        #region 메모

        /// <summary>
        /// The red corner marker is drawn only when this is true and MemoText is not empty as well.
        /// </summary>
        [DefaultValue(false), Category("_Melralia"),
         Description("이 컨트롤에 메모를 띄울건지 설정하거나 해제합니다.")]
        public bool IsMemoCol
        {
            get
            {
                return m_bIsMemoCol;
            }

            set
            {
                m_bIsMemoCol = value;
                Invalidate();
            }
        }

        [Description("메모에 띄울 컬럼을 바인드 합니다.\n"
     + "이 속성값은 IsMemoCol이 true일 경우에만 적용됩니다.")]
        public virtual string MemoBindText
        {
            get
            {
                return m_strMemoBindText;
            }

            set
            {
                m_strMemoBindText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 메모
        /// </summary>
        [DefaultValue(""), Category("_Melralia"),
        Description("메모를 기록합니다.")]
        public string MemoText
        {
            get
            {
                return m_strMemoText;
            }

            set
            {
                m_strMemoText = value;
                Invalidate();
            }
        }

        #endregion

        #region Text, ViewText

        /// <summary>
        /// The getter returns m_strCurrentEditText and not base.Text, so setting Text updates
        /// base.Text and the view but not the value that the getter returns.
        /// </summary>
        [Category( "_Melralia")]
        public override string Text
        {
            get { return m_strCurrentEditText; }
            set
            {
                // When AutoFrontCursor is on and an inner editor is open, the new value is pushed
                // into that editor too, so both show the same text.
                if (this.AutoFrontCursor && Controls.Count > 0) Controls[0].Text = value;
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// This is the string that OnPaint draws while no inner control exists, so setting it
        /// repaints the cell.
        /// </summary>
        [Browsable( false )]
        protected string ViewText
        {
            get { return m_strViewText; }
            set
            {
                m_strViewText = value;
                Invalidate();
            }
        }

        [Browsable(false),DefaultValue(false)]
        public virtual bool EmptyToZero
        {
            get
            {
                return m_bEmptyToZero;
            }
            set
            {
                m_bEmptyToZero = value;
            }
        }
        #endregion

        #region IsNewDataColor NotUseRemarkColor

        /// <summary>
        /// Hidden from the designer and not serialized; any value set directly is replaced by the
        /// next SetBackColor call.
        /// </summary>
        [Browsable(false),DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }

            set
            {
                base.BackColor = value;
            }
        }

        [Browsable(false), DefaultValue(false)]
        public bool IsNewDataColor
        {
            get
            {
                return m_bNewLoadedData;
            }
            set
            {
                m_bNewLoadedData = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// Setting White clears IsNewDataColor and any other color sets it; for example Color.Red
        /// turns the flag on and SetBackColor then paints red.
        /// </summary>
        [Browsable(false), DefaultValue(typeof(Color), "White")]
        public Color NewDataBackColor
        {
            get
            {
                return m_crNewDataBackColor;
            }
            set
            {
                m_crNewDataBackColor = value;
                if (value == Color.White) m_bNewLoadedData = false;
                else m_bNewLoadedData = true;
                SetBackColor(BackColorType.Auto);
            }
        }

        #endregion

        #region 여백

        /// <summary>
        /// Keeps the base left and right margins and sets top and bottom to zero, so cells stacked
        /// in a column touch.
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                return new Padding(base.DefaultMargin.Left, 0, base.DefaultMargin.Right, 0);
            }
        }

        #endregion

        #region 컴포넌트 외부 상태 변경

        [Category("_Melralia"), DefaultValue(false) , Description("읽기전용 설정")]
        public bool ReadOnly
        {
            get
            {
                return m_bReadOnly;
            }

            set
            {
                m_bReadOnly = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// 읽기 전용일때 포커스의 색깔
        /// </summary>
        public void ReadOnlyWhiteBackColor(bool bCol)
        {
            // Only the unfocused read-only state in Auto mode reads this flag, where it picks the
            // _T colors over the _F colors.
            m_bReadOnlyWhiteBackColor = bCol;
            SetBackColor(BackColorType.Auto);
        }

        #endregion

        #region 상위 클래스 Call Function

        /// <summary>
        /// Copies any text set before creation, for example by the designer, into the edit buffer,
        /// because the Text getter reads only m_strCurrentEditText.
        /// </summary>
        protected override void OnCreateControl()
        {
            m_strCurrentEditText = base.Text;
            base.OnCreateControl();
        }

        #endregion

        #region DzError 이벤트 ////////////////////////////////////////////////

        public event DzErrorEventHandler DzError;

        /// <summary>
        /// Raises DzError only; this class never calls it.
        /// </summary>
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            if (DzError != null) DzError(this, e);
        }

        #endregion

        #region IControlBase 멤버 //////////////////////////////////////////////

        /// <summary>
        /// A control can take focus only when it is both Enabled and Visible.
        /// </summary>
        public bool CanFocusing()
        {
            return Enabled && Visible;
        }

        /// <summary>
        /// The position argument is ignored; the cell returns itself or null.
        /// </summary>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            if (CanFocusing()) return this;
            return null;
        }

        #endregion

        #region IEditableBase 멤버 /////////////////////////////////////////////

        public event DzEditEventHandler StartEdit;

        /// <summary>
        /// Returns true when no handler set Cancel; every edit entry point in this class checks
        /// this result before it calls ShowEditor.
        /// </summary>
        protected virtual bool OnDzStartEdit(DzEditEventArgs e)
        {
            if (StartEdit != null) StartEdit(this, e);
            return !e.Cancel;
        }

        public event DzEditEventHandler FinishEdit;

        /// <summary>
        /// Returns true when FinishEdit was not cancelled.
        /// </summary>
        protected virtual bool OnDzFinishEdit(DzEditEventArgs e)
        {
            if (FinishEdit != null) FinishEdit(this, e);

            // 마우스로 다른 컨트롤로 포커스 된경우(LeaveCell 이벤트발생)
            if (!e.Cancel && m_bLostFocusByMouse) OnLostFocus(new EventArgs());
            return !e.Cancel;
        }

        public event DzKeyEventHandler KeyDownEdit;

        /// <summary>
        /// Wraps the key in DzKeyEventArgs so KeyDownEdit handlers can cancel it, and copies Cancel
        /// back as Handled on the original event.
        /// </summary>
        protected void OnKeyDownEdit(KeyEventArgs e)
        {
            DzKeyEventArgs ue = new DzKeyEventArgs(e);
            if (KeyDownEdit != null) KeyDownEdit(this, ue);
            e.Handled = ue.Cancel;
        }

        public event DzKeyEventHandler KeyUpEdit;

        protected void OnKeyUpEdit(KeyEventArgs e)
        {
            DzKeyEventArgs ue = new DzKeyEventArgs(e);
            if (KeyUpEdit != null) KeyUpEdit(this, ue);
            e.Handled = ue.Cancel;
        }

        public event DzKeyPressEventHandler KeyPressEdit;

        /// <summary>
        /// Handlers may both cancel the key and replace KeyChar, and both results are copied back
        /// to the original event.
        /// </summary>
        protected void OnKeyPressEdit(KeyPressEventArgs e)
        {
            DzKeyPressEventArgs ue = new DzKeyPressEventArgs(e.KeyChar);
            // Seeds Cancel and Handled from the incoming Handled so that a key already handled
            // upstream is already marked as cancelled for the handlers.
            ue.Cancel = ue.Handled = e.Handled;
            if (KeyPressEdit != null) KeyPressEdit(this, ue);
            e.KeyChar = ue.KeyChar;
            e.Handled = ue.Cancel;
        }

        #endregion

        #region IMouseBase 멤버 ////////////////////////////////////////////////

        public event DzMouseEventHandler Click;

        /// <summary>
        /// Raises the class's own Click event with DzMouseEventArgs before the base handling.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if ( Click != null ) Click(this, new DzMouseEventArgs(e));
            base.OnMouseClick(e);
        }

        public new event DzMouseEventHandler DoubleClick;

        // 클래스 내부에서 DoubleClick 이벤트를 trigger시키기 위한 유틸리티 함수
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (DoubleClick != null)
            {
                DzMouseEventArgs ue = new DzMouseEventArgs(e);
                DoubleClick(this, ue);
            }

            // Only a left double-click on a cell without a code-help id starts edit; other buttons
            // just raise DoubleClick.
            if (e.Button == MouseButtons.Left && string.IsNullOrEmpty(m_strCodeHelpID))
            {
                DzEditEventArgs e1 = new DzEditEventArgs(Text, m_strCurrentEditText);
                OnDzStartEdit(e1);
                if (!e1.Cancel)
                {
                    // If an inner editor is already open it only takes focus; otherwise ShowEditor
                    // is asked to create one.
                    if (Controls.Count > 0)
                        Controls[0].Focus();
                    else
                        ShowEditor();
                }
            }
            base.OnMouseDoubleClick(e);
        }

        /// <summary>
        /// This event and GiveFeedback forward the drag event arguments to subscribers before base
        /// handling.
        /// </summary>
        public event QueryContinueDragEventHandler QueryContinueDrag;


        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            if (QueryContinueDrag != null)
            {
                QueryContinueDrag(this, qcdevent);
            }

            base.OnQueryContinueDrag(qcdevent);
        }

        public event GiveFeedbackEventHandler GiveFeedback;

        protected override void OnGiveFeedback(GiveFeedbackEventArgs gfbevent)
        {
            if (GiveFeedback != null)
            {
                GiveFeedback(this, gfbevent);
            }

            base.OnGiveFeedback(gfbevent);
        }

        #endregion

        #region IFocusableBase 멤버 ////////////////////////////////////////////

        public event DzEventHandler EnterCell;

        /// <summary>
        /// The IME is disabled before EnterCell is raised, so a password cell never takes composed
        /// input.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (PasswordChar != '\0') ImeMode = ImeMode.Disable;

            if (EnterCell != null) EnterCell(this, new DzEventArgs());
            base.OnEnter(e);
        }

        public event DzEventHandler LeaveCell;


        /// <summary>
        /// With an inner editor open, focus has moved into the child, so only the colors are
        /// updated; LeaveCell and base handling run only once no inner control exists.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (Controls.Count > 0)
            {
                SetBackColor(BackColorType.Auto);
            }
            else
            {
                if (LeaveCell != null) LeaveCell(this, new DzEventArgs());
                SetBackColor(BackColorType.Auto);
                base.OnLostFocus(e);
            }
        }

        public event DzMoveFocusEventHandler MoveCell;

        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            if (MoveCell != null)
            {
                MoveCell(this, e);
            }
        }

        /// <summary>
        /// Returns false only when input is required and Text is empty, for example RequireInput
        /// true with Text "".
        /// </summary>
        public bool CanMoveNext()
        {
            if (m_bRequireInput && Text.Length == 0) return false;
            return true;
        }

        /// <summary>
        /// Colors are recomputed before Focus() while Focused is still false, so the unfocused
        /// colors apply first and OnGotFocus then switches to the focus colors.
        /// </summary>
        public void SetFocus(FocusPositionEnum pos)
        {
            SetBackColor(BackColorType.Auto);
            Focus();
        }

        #endregion

        #region IKeyboardBase 멤버 /////////////////////////////////////////////

        public event DzKeyEventHandler KeyDown;

        /// <summary>
        /// Lets the parent handle keys through KeyDown; a handler that sets Cancel marks the key as
        /// Handled before base.OnKeyDown runs.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // 부모 컨트롤(SpPlus, SBookControl)에서 키보드 핸들링
            DzKeyEventArgs ue = new DzKeyEventArgs(e);
            if (KeyDown != null) KeyDown(this, ue);

            e.Handled = ue.Cancel;

            base.OnKeyDown(e);
        }

        public event DzKeyEventHandler KeyUp;

        /// <summary>
        /// Unlike OnKeyDown, the Cancel result of KeyUp is not copied back to the original event.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            DzKeyEventArgs ue = new DzKeyEventArgs(e);
            if (KeyUp != null) KeyUp(this, ue);

            base.OnKeyUp(e);
        }

        public event DzKeyPressEventHandler KeyPress;

        /// <summary>
        /// Cancel from KeyPress handlers becomes Handled; a KeyChar changed by a handler is not
        /// copied back here, unlike in OnKeyPressEdit.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            DzKeyPressEventArgs ue = new DzKeyPressEventArgs(e.KeyChar);
            if (KeyPress != null) KeyPress(this, ue);


            e.Handled = ue.Cancel;

            base.OnKeyPress(e);
        }

        // 키보드 이벤트 발생에 따른 유틸리티 함수

        protected void DzCallMoveFocus(bool bUseKeyPress, DirectionEnum Direction, Keys key)
        {
            // Nothing is raised unless bUseKeyPress is true; when it is, the parent is named as
            // the one that moves focus.
            if (bUseKeyPress)
            {
                DzMoveFocusEventArgs e = new DzMoveFocusEventArgs(Direction, FocusActorEnum.Parent, key);
                OnDzMoveFocus(e);
            }
        }

        #endregion

        #region virtual Function 관련

        /// <summary>
        /// 입력 Control생성
        /// </summary>
        protected virtual Control CreateInnerControl()
        {
            // The base version returns a bare Control.
            return new Control();
        }

        #endregion

        #region 각종 이벤트 처리

        // IME 상태 전이와 Disable상태를 관리합니다.
        protected override void OnImeModeChanged(EventArgs e)
        {
            // A password cell always forces the IME off; otherwise the editor's IME mode is pushed
            // up to the form, so the next cell picks it up in OnGotFocus.
            if (PasswordChar != '\0')
            {
                ImeMode = ImeMode.Disable;
                base.OnImeModeChanged(e);
            }
            else
            {
                Form f = FindForm();

                if (f != null)
                {
                    // Disable is never copied to the form, so one disabled cell does not turn the
                    // IME off for the other cells.
                    if (f.ImeMode != ImeMode && ImeMode != ImeMode.Disable)
                        f.ImeMode = ImeMode;
                }
                base.OnImeModeChanged(e);
            }
        }

        /// <summary>
        /// Colors are set first, while Focused is already true, so the focus colors apply.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            SetBackColor(BackColorType.Auto);

            // IME 상태를 부모 Form에 맞게 자동 조정한다
            Form f = FindForm();

            if (f != null)
            {
                // Takes the form's IME mode unless the form's mode is Disable, which works with
                // OnImeModeChanged to carry one IME mode between cells.
                if (ImeMode != f.ImeMode && f.ImeMode != ImeMode.Disable)
                    ImeMode = f.ImeMode;
            }

            // With AutoFrontCursor set, gaining focus opens the editor at once.
            if (AutoFrontCursor)
            {
                if (Controls.Count > 0)
                    Controls[0].Focus();
                else
                    if (ShowEditor())
                {
                    // Controls[0] is read right after ShowEditor returns true, so an override that
                    // returns true must have added the inner control by then; a TextBox gets the
                    // committed text with the caret at position 0.
                    if (Controls[0] is TextBox)
                    {
                        TextBox textBox = Controls[0] as TextBox;
                        textBox.Text = m_strCurrentEditText;
                        textBox.SelectionStart = 0;
                        textBox.SelectionLength = 0;
                    }
                }
            }

            base.OnGotFocus(e);
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            //////////////////////////////////////////////////////////////
            //
            //  RichTextBoxBase 상속한 TextBoxBase, MemoTextBox Control 위치
            //
            //////////////////////////////////////////////////////////////
            if (e.Control.GetType().ToString() == "Melralia.Framework.Windows.UI.BaseUIElements.RichTextBoxBase")
            {
                // The type is compared by its full name string, so only that exact class matches,
                // not its subclasses; in a 75x21 cell it gets location (1,1) and size 73x19.
                e.Control.Location = new Point(ClientRectangle.X + 1, ClientRectangle.Y + 1);
                e.Control.Size = new Size(Size.Width - 2, this.Height - 2);
                e.Control.BackColor = DefaultColor;
            }
            else
            {
                Point p = new Point();
                p.X = 2;

                // Example: a cell 21 high and a child 17 high give p.Y = 10 - 8 = 2, and the width
                // becomes 75 - 5 = 70; a child as tall as the cell or taller stays at (0,0).
                if (e.Control.Size.Height >= Size.Height) p.X = 0;
                else p.Y = (Size.Height / 2) - (e.Control.Size.Height / 2);

                e.Control.Location = p;
                e.Control.Size = new System.Drawing.Size(Size.Width - 5, e.Control.Size.Height);
                e.Control.BackColor = DefaultColor;
                e.Control.ForeColor = m_fontBrush;
            }

            base.OnControlAdded(e);
        }

        /// <summary>
        /// Ends an edit: UserMouse is turned back on, which undoes ShowEditor, and the buffer is
        /// copied into Text before focus moves.
        /// </summary>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            SetStyle(ControlStyles.UserMouse, true);

            Text = m_strCurrentEditText;

            if (bOk)
            {
                // With bOk set and no wrong-date flag, focus moves in the given direction as if
                // Return were pressed; a pending wrong-date flag cancels that one move and is
                // cleared.
                if (!m_bWrongDate)
                    DzCallMoveFocus(bUseKeyPress, Direction, Keys.Return);
                else
                    m_bWrongDate = false;
            }
            else
            {
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// Returns false for read-only or disabled cells; otherwise UserMouse is turned off for the
        /// duration of the edit and OnEnd turns it back on.
        /// </summary>
        protected virtual bool ShowEditor()
        {
            if (ReadOnly || !Enabled) return false;

            SetStyle(ControlStyles.UserMouse, false);

            return true;
        }

        /// <summary>
        /// EditorBaseColorConfig supplies each set of colors; when IsNewDataColor is set it
        /// overrides all other states, and in Auto mode the order is disabled, focused, alert,
        /// read-only, required, then normal.
        /// </summary>
        protected virtual void SetBackColor(BackColorType e)
        {
            EditorBaseColorConfig baseCorConfig = new EditorBaseColorConfig(this);

            // A new-data color of White gets a fixed replacement color; any other color is used as
            // it is, with fixed font and border colors in both cases.
            if (IsNewDataColor)
            {
                m_fontBrush = m_Brush80;
                BorderColor = Color.FromArgb(10, 56, 99);

                if (m_crNewDataBackColor == Color.White) BackColor = Color.FromArgb(208, 226, 250);
                else BackColor = m_crNewDataBackColor;

            }
            else
            {
                // Auto reads the live properties, so the result depends on whether it runs before
                // or after focus changes.
                if (e == BackColorType.Auto)
                {
                    //일단 최상위 조건은 활성화가 되있느냐이다
                    if (!Enabled)
                    {
                        m_fontBrush = baseCorConfig.DisableFontColor;
                        BorderColor = baseCorConfig.DisableBorderColor;
                        BackColor = baseCorConfig.DisableBackColor;
                    }
                    else if (Focused)
                    {
                        // 읽기 전용일 경우
                        if (this.ReadOnly)
                        {
                            m_fontBrush = baseCorConfig.FocusReadOnlyFontColor;
                            BorderColor = baseCorConfig.FocusReadOnlyBorderColor;
                            BackColor = baseCorConfig.FocusReadOnlyBackColor;
                        }
                        // 읽기 전용이 아닐 경우
                        else
                        {
                            m_fontBrush = baseCorConfig.FocusEnalbeFontColor;
                            BorderColor = baseCorConfig.FocusEnableBorderColor;
                            BackColor = baseCorConfig.FocusEnableBackColor;
                        }
                    }
                    else if (Alert)
                    {
                        m_fontBrush = baseCorConfig.AlertFontColor;
                        BorderColor = baseCorConfig.AlertBorderColor;
                        BackColor = baseCorConfig.AlertBackColor;
                    }
                    else if (ReadOnly)
                    {
                        if (!m_bReadOnlyWhiteBackColor)
                        {
                            m_fontBrush = baseCorConfig.ReadOnlyFontColor_F;
                            BorderColor = baseCorConfig.ReadOnlyBorderColor_F;
                            BackColor = baseCorConfig.ReadOnlyBackColor_F;
                        }
                        else
                        {
                            m_fontBrush = baseCorConfig.ReadOnlyFontColor_T;
                            BorderColor = baseCorConfig.ReadOnlyBorderColor_T;
                            BackColor = baseCorConfig.ReadOnlyBackColor_T;
                        }
                    }
                    else if (RequireInput)
                    {
                        m_fontBrush = baseCorConfig.RequireFontColor;
                        BorderColor = baseCorConfig.RequireBorderColor;
                        BackColor = baseCorConfig.RequireBackColor;
                    }
                    else
                    {
                        m_fontBrush = baseCorConfig.EnableFontColor;
                        BorderColor = baseCorConfig.EnableBorderColor;
                        BackColor = baseCorConfig.EnableBackColor;
                    }
                }
                else
                {
                    // An explicit type is applied even when the control's state differs; the
                    // explicit ReadOnly type always uses the _F colors, and Default or Require
                    // fall to the RequireInput test.
                    if (e == BackColorType.Disable)
                    {
                        m_fontBrush = baseCorConfig.DisableFontColor;
                        BorderColor = baseCorConfig.DisableBorderColor;
                        BackColor = baseCorConfig.DisableBackColor;
                    }
                    else if (e == BackColorType.Alert)
                    {
                        m_fontBrush = baseCorConfig.AlertFontColor;
                        BorderColor = baseCorConfig.AlertBorderColor;
                        BackColor = baseCorConfig.AlertBackColor;
                    }
                    else if (e == BackColorType.Focus)
                    {
                        // 읽기 전용일 경우
                        if (this.ReadOnly)
                        {
                            m_fontBrush = baseCorConfig.FocusReadOnlyFontColor;
                            BorderColor = baseCorConfig.FocusReadOnlyBorderColor;
                            BackColor = baseCorConfig.FocusReadOnlyBackColor;
                        }
                        // 읽기 전용이 아닐 경우
                        else
                        {
                            m_fontBrush = baseCorConfig.FocusEnalbeFontColor;
                            BorderColor = baseCorConfig.FocusEnableBorderColor;
                            BackColor = baseCorConfig.FocusEnableBackColor;
                        }
                    }
                    else if (e == BackColorType.ReadOnly)
                    {
                        m_fontBrush = baseCorConfig.ReadOnlyFontColor_F;
                        BorderColor = baseCorConfig.ReadOnlyBorderColor_F;
                        BackColor = baseCorConfig.ReadOnlyBackColor_F;
                    }
                    else if (RequireInput)
                    {
                        m_fontBrush = baseCorConfig.RequireFontColor;
                        BorderColor = baseCorConfig.RequireBorderColor;
                        BackColor = baseCorConfig.RequireBackColor;
                    }
                    else
                    {
                        m_fontBrush = baseCorConfig.EnableFontColor;
                        BorderColor = baseCorConfig.EnableBorderColor;
                        BackColor = baseCorConfig.EnableBackColor;
                    }
                }
            }
        }

        #endregion

        #region 이벤트 오버라이팅 처리

        /// <summary>
        /// Most branches apply only while no inner editor exists; once one is open the keys go to
        /// base processing and so reach the child.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (keyData == Keys.Space && Controls.Count == 0)
            {
                // Space is always consumed; it opens the editor only on an editable cell whose
                // StartEdit is not cancelled.
                if (ReadOnly || !Enabled) return true; ;

                DzEditEventArgs e = new DzEditEventArgs(m_strCurrentEditText, "");

                if (OnDzStartEdit(e)) ShowEditor();

                return true;
            }
            else if (keyData == Keys.Delete && Controls.Count == 0)
            {
                if (ReadOnly || !Enabled) return true;

                // Delete clears the value in one step; for example prev "A" and current "B" become
                // prev "B" and current "", and if FinishEdit is cancelled they return to "A" and
                // "B".
                string strPrev = m_strPrevEditText;

                DzEditEventArgs e = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);

                if (OnDzStartEdit(e))
                {
                    m_strPrevEditText = m_strCurrentEditText;
                    m_strCurrentEditText = "";

                    DzEditEventArgs e2 = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);

                    if (OnDzFinishEdit(e2))
                    {
                        Text = "";
                        DzCallMoveFocus(true, DirectionEnum.Right, Keys.Return);
                    }
                    else
                    {
                        // The saved strPrev is needed because m_strPrevEditText was overwritten
                        // before FinishEdit ran.
                        m_strCurrentEditText = m_strPrevEditText;
                        m_strPrevEditText = strPrev;
                    }
                }

                return true;
            }
            else if (keyData == Keys.Back && Controls.Count == 0)
            {
                if (ReadOnly || !Enabled) return true;

                DzEditEventArgs e = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);

                // The flag stays set only while StartEdit handlers and ShowEditor run, and is
                // reset even when edit was refused.
                m_bBackSpaceKeyPress = true;

                if (OnDzStartEdit(e)) ShowEditor();

                m_bBackSpaceKeyPress = false;

                return true;
            }
            else if (keyData == Keys.Return && Controls.Count == 0)
            {
                // Return with Ctrl or Alt goes to base processing; a plain Return asks the parent
                // to move right and is consumed.
                if (!ControlUtil.IsControlPress() && !ControlUtil.IsAltPress())
                {
                    if (Controls.Count == 0)
                        OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, FocusActorEnum.Parent, keyData));
                    else
                        OnEnd(true, true, DirectionEnum.Right, false);

                    return true;
                }
            }
            else if (keyData == Keys.Tab)
            {
                // Tab is always consumed; a plain Tab with no inner editor is passed to OnKeyDown
                // so KeyDown subscribers can move focus.
                if (!ControlUtil.IsControlPress() && !ControlUtil.IsAltPress())
                {
                    if (Controls.Count == 0)
                    {
                        KeyEventArgs ke = new KeyEventArgs(keyData);
                        OnKeyDown(ke);
                    }
                }

                return true;
            }
            else if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // This combination has the same value as Keys.Tab | Keys.Shift, so Shift+Tab is
                // routed to OnKeyDown like Tab.
                if (!ControlUtil.IsControlPress() && !ControlUtil.IsAltPress())
                {
                    if (Controls.Count == 0)
                    {
                        KeyEventArgs ke = new KeyEventArgs(keyData);
                        OnKeyDown(ke);
                    }
                }

                return true;
            }
            else if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down)
            {
                if (Controls.Count == 0)
                {
                    // Arrows with Ctrl, Shift or Alt held fall through to base processing; plain
                    // arrows ask the parent to move focus that way and are consumed.
                    if (ControlUtil.IsControlPress() || ControlUtil.IsShiftPress() || ControlUtil.IsAltPress())
                    {
                    }
                    else
                    {
                        if (keyData == Keys.Left)
                        {
                            if (Controls.Count == 0)
                                OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Left, keyData));
                            else
                                OnEnd(true, true, DirectionEnum.Left, false);
                        }
                        else if (keyData == Keys.Up)
                        {
                            if (Controls.Count == 0)
                                OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Up, keyData));
                            else
                                OnEnd(true, true, DirectionEnum.Up, false);
                        }
                        else if (keyData == Keys.Right)
                        {
                            if (Controls.Count == 0)
                                OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
                            else
                                OnEnd(true, true, DirectionEnum.Right, false);
                        }
                        else if (keyData == Keys.Down)
                        {
                            if (Controls.Count == 0)
                                OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
                            else
                                OnEnd(true, true, DirectionEnum.Down, false);
                        }
                        return true;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region 에디터 외형 출력

        private const int DT_SINGLELINE = 0x20;
        private const int DT_NOPREFIX = 0x800;

        /// <summary>
        /// The text rectangle is inset by 3 pixels left and right and 1 at the top.
        /// </summary>
        private void DrawText(IntPtr hdc, Rectangle clip, string str)
        {
            RECT rect;
            rect.Top = clip.Top + 1;
            rect.Left = clip.Left + 3;
            rect.Bottom = clip.Bottom;
            rect.Right = clip.Right - 3;
            // Single-line drawing is always on, so FormatFlags set on m_fmt have no effect here.
            int nFormat = DT_SINGLELINE |
                System.Convert.ToInt32(m_VAlignEnum) |
                System.Convert.ToInt32(m_HAlignEnum) |
                DT_NOPREFIX;

            // The length is passed as the byte count under Encoding.Default, not the number of
            // chars in the string.
            User32.DrawText(hdc, str, Encoding.Default.GetByteCount(str), ref rect, nFormat);
        }

        public void SetTextColor(IntPtr hdc, Color color)
        {
            // Packs the color as blue, green, red from high to low; for example (84,77,79) gives
            // 79<<16 | 77<<8 | 84.
            int rgb = (color.B & 0xFF) << 16 | (color.G & 0xFF) << 8 | (int)color.R & 0xFF;
            GDI32.SetTextColor(hdc, rgb);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The text is painted only while no inner editor exists; while one is open the child
            // shows the text.
            if (Controls.Count == 0)
            {
                try
                {
                    Rectangle clip = new Rectangle(ClientRectangle.X, ClientRectangle.Y, Width, Height);

                    IntPtr hdc = e.Graphics.GetHdc();
                    // The text is drawn without filling the background, so the BackColor painted
                    // beforehand stays visible behind it.
                    GDI32.SetBkMode(hdc, 1);

                    // A new HFONT is created on each paint and deleted after the old font is
                    // selected back.
                    IntPtr hfont = this.Font.ToHfont();
                    IntPtr hOldFont = GDI32.SelectObject(hdc, hfont);

                    SetTextColor(hdc, m_fontBrush);

                    DrawText(hdc, clip, m_strViewText);

                    GDI32.SelectObject(hdc, hOldFont);
                    GDI32.DeleteObject(hfont);

                    e.Graphics.ReleaseHdc(hdc);

                    // Example: a cell 75 wide gives the points (69,0), (74,0) and (74,5), a red
                    // triangle in the top-right corner.
                    if (m_bIsMemoCol && MemoText != string.Empty)
                    {
                        //메모 표시
                        Point p = new Point(this.ClientRectangle.Width - 1, this.ClientRectangle.Y);
                        Point[] MemoPoints = { new Point(p.X - 5, p.Y), p, new Point(p.X, p.Y + 5) };
                        e.Graphics.FillPolygon(Brushes.Red, MemoPoints);
                    }
                }
                catch (Exception) { }
            }
        }

        protected override bool IsInputChar(char charCode)
        {
            // The char code is cast to Keys only so it can be compared with Tab, Escape and
            // Return.
            Keys key = (Keys)charCode;
            if ((key == Keys.Tab ||
                key == Keys.Escape ||
                key == Keys.Return))
            {
                return base.IsInputChar(charCode);
            }
            else
            {
                // Any character other than Tab, Escape or Return opens the editor, if StartEdit is
                // not cancelled, and the method returns true so the key counts as input even when
                // editing was refused. Mono asks twice for one key: an open editor already has it.
                if (Controls.Count > 0) return true;
                if (OnDzStartEdit(new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText)))
                {
                    ShowEditor();
                    if (Controls.Count > 0)
                    {
                        OnKeyDownEdit(new KeyEventArgs(key));
                        // The key is sent as a message to the new inner control, so the keystroke
                        // that opened the editor is typed into it.
                        User32.SendMessage(Controls[0].Handle, 0x0102, (int)key, IntPtr.Zero);
                    }
                }
                return true;
            }
        }


        #endregion

        #region WndProc

        // WinProc를 후킹해서 non-client 영역의 Border를 그려주는 부분
        protected override void WndProc(ref Message msg)
        {
            // This message is answered with zero and never reaches base.WndProc.
            if (msg.Msg == 0x0281)
            {
                msg.Result = (IntPtr)0;
            }
            else
            {
                // 즉각적인 입력에 대해 입력창을 띄워서 처리한다
                if (msg.Msg == 0x10D)   // WM_IME_STARTCOMPOSITION
                {
                    // If StartEdit is accepted and an inner editor appears, the composition start
                    // is forwarded to it and swallowed here; if no editor appears, base handling
                    // goes on.
                    if (OnDzStartEdit(new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText)))
                    {
                        ShowEditor();
                        if (Controls.Count > 0)
                        {
                            Keys key = (Keys)(int)msg.WParam;
                            OnKeyDownEdit(new KeyEventArgs(key));
                            User32.SendMessage(Controls[0].Handle, msg.Msg, (int)msg.WParam, msg.LParam);
                            msg.Result = IntPtr.Zero;
                            return;
                        }
                    }
                    else
                    {
                        // A refused composition start is swallowed, so base.WndProc does not see
                        // it.
                        m_bImeStartEditCancel = true;
                        msg.Result = IntPtr.Zero;
                        return;
                    }
                }
                else if (msg.Msg == 0x10F)  // WM_IME_COMPOSITION
                {
                    // While an inner editor exists, composition messages are forwarded to it, so
                    // IME text goes to the child.
                    if (Controls.Count > 0)
                    {
                        User32.SendMessage(Controls[0].Handle, msg.Msg, (int)msg.WParam, msg.LParam);
                        msg.Result = IntPtr.Zero;
                        return;
                    }
                }

                base.WndProc(ref msg);
                // The border is drawn after base handling of 0x000f, and only when BorderStyle is
                // not None.
                if (msg.Msg == 0x000f && BorderStyle != BorderStyle.None)
                {
                    DrawBorder(ref msg, Width, Height);
                }
            }
        }

        #endregion

        #region 이벤트 핸들링
        protected override void OnEnabledChanged( EventArgs e )
        {
            SetBackColor( BackColorType.Auto );
            base.OnEnabledChanged( e );
        }
        #endregion

        #region DrawBorder

        private const int DCX_WINDOW = 0x1;
        private const int DCX_PARENTCLIP = 0x20;

        /// <summary>
        /// The border is drawn through a window DC from GetDCEx; FixedSingle uses BorderColor, and
        /// any other style uses BorderStyle3D.
        /// </summary>
        protected virtual void DrawBorder(ref Message m, int width, int height)
        {
            try
            {
                // non-client area의 DC Handle을 가지고 옴
                IntPtr hdc = User32.GetDCEx(m.HWnd, m.WParam, DCX_WINDOW | DCX_PARENTCLIP);

                // 그래픽 객체 생성
                if (hdc != IntPtr.Zero)
                {
                    // The Graphics works on the DC obtained above, so it is used only inside this
                    // block; m.Result is set to 1 after drawing.
                    Graphics g = Graphics.FromHdc(hdc);

                    // 클라이언트 영역 구함
                    Rectangle rcClient = new Rectangle(0, 0, width, height);

                    // Border 그리기
                    if (this.BorderStyle == BorderStyle.FixedSingle)
                        ControlPaint.DrawBorder(g, this.DisplayRectangle, this.BorderColor, ButtonBorderStyle.Solid);
                    else
                        ControlPaint.DrawBorder3D(g, this.DisplayRectangle, this.BorderStyle3D);

                    // 처리했다는 표시
                    m.Result = (IntPtr)1;

                    // 메모리 해제
                    User32.ReleaseDC(m.HWnd, hdc);
                    g.Dispose();
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Clears every event declared in this class, so subscribers are no longer referenced by a
        /// disposed cell.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (Click != null)
                {
                    Click = null;
                }
                if (DoubleClick != null)
                {
                    DoubleClick = null;
                }
                if (DzError != null)
                {
                    DzError = null;
                }
                if (EnterCell != null)
                {
                    EnterCell = null;
                }
                if (FinishEdit != null)
                {
                    FinishEdit = null;
                }
                if (KeyDown != null)
                {
                    KeyDown = null;
                }
                if (KeyDownEdit != null)
                {
                    KeyDownEdit = null;
                }
                if (KeyPress != null)
                {
                    KeyPress = null;
                }
                if (KeyPressEdit != null)
                {
                    KeyPressEdit = null;
                }
                if (KeyUp != null)
                {
                    KeyUp = null;
                }
                if (KeyUpEdit != null)
                {
                    KeyUpEdit = null;
                }
                if (LeaveCell != null)
                {
                    LeaveCell = null;
                }
                if (MoveCell != null)
                {
                    MoveCell = null;
                }
                if (StartEdit != null)
                {
                    StartEdit = null;
                }

                if (QueryContinueDrag != null)
                {
                    QueryContinueDrag = null;
                }
                if (GiveFeedback != null)
                {
                    GiveFeedback = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

    }
}
