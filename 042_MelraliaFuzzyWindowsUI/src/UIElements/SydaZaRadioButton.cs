/*
 * A sealed, owner-drawn radio button for the designer that keeps a visual State and repaints
 * whenever that state changes. Mouse, enable and read-only changes move RadioState between Normal,
 * MouseOver, MouseDown and Disable. Each change invalidates the control, and OnPaint hands the
 * drawing to a SydaZaRadioButtonUtil created in the constructor. In design mode, ButtonStyle
 * controls the size through OnLayout. The class also implements the binding and editing
 * interfaces: BindText notifies subscribers before it stores the value, SetBindData writes into
 * Text, and becoming checked raises FinishEdit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using Melralia.Fuzzy.Windows.Drawing;
using Melralia.Fuzzy.Windows.Interface;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.UI.BaseUIElements;



namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    /// <summary>
    /// These attributes list the control in the designer toolbox with the standard RadioButton
    /// icon.
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(RadioButton))]
    public sealed class SydaZaRadioButton : SpRadioButtonBase, IDzControl, IEditableBase, IText, IGuideKey
    {
        #region Field Area ..............................................................................................

        private DzBindDataChangeEventHandler _bindDataChange;

        private DzBindTextChangeEventHandler _bindTextChange;

        private DzEditEventHandler _finishEdit;

        private DzKeyEventHandler _keyDownEdit;

        private DzKeyPressEventHandler _keyPressEdit;

        private DzKeyEventHandler _keyUpEdit;

        private DzEditEventHandler _startEdit;

        /// <summary>
        /// The current visual state. It is changed only through RadioState so that every change
        /// triggers a repaint.
        /// </summary>
        private State _state = State.Normal;
        /// <summary>
        /// The drawing helper owned by this control. It is created in the constructor and disposed
        /// and nulled in Dispose. OnLayout, OnPaint and the ButtonStyle setter all dereference it.
        /// </summary>
        private SydaZaRadioButtonUtil _util = null;
        private ButtonColor _ButtonColor = ButtonColor.GreenButton;
        private string m_strBindingText = string.Empty;
        private ButtonStyles _ButtonStyle = ButtonStyles.Normal;
        private ValidateionField m_ValidationField = ValidateionField.Undefined;
        private string m_TextKey = string.Empty;

        private ButtonHeight _height = ButtonHeight.Default;

        private object _guideKey = null;

        #endregion

        #region Constructors and Destructor Area .......................................................................

        /// <summary>
        /// SydaZaRadioButton 클래스의 새 인스턴스를 초기화합니다.
        /// </summary>
        public SydaZaRadioButton()
            :
            base()
        {
            // SydaZaRadioButton 멤버 변수 초기화.

            this._util = new SydaZaRadioButtonUtil(this);
            // UserPaint makes the control paint itself, so the helper's drawing is the one shown.
            this.SetStyle(ControlStyles.UserPaint, true);
            // With AllPaintingInWmPaint, background erasing happens inside the paint pass instead
            // of as a separate message.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            // Double buffering composes each frame off-screen. Without it, frequent invalidation
            // from mouse moves would flicker.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

        }

        #endregion

        #region Protected Overrides Area ................................................................................

        protected override void OnCheckedChanged(EventArgs e)
        {
           
           // FinishEdit fires only when the button becomes checked. A sibling radio button that
           // gets unchecked by the same click does not raise it.
           if (this.Checked)
            {
                // This is raised before base.OnCheckedChanged, so FinishEdit handlers run before
                // CheckedChanged subscribers.
                if (this._finishEdit != null)
                {
                    DzEditEventArgs _eventArgs = new DzEditEventArgs();

                    this._finishEdit(this, _eventArgs);
                }
            }
            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.OnCheckedChanged(e);

        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // The size is forced only in the designer. At run time, the size set by the form is
            // kept.
            if (base.DesignMode)
            {
                if (this.ButtonStyle == ButtonStyles.Normal)
                {
                    base.Size = this._util.GetDefalutSize();
                }
                else if (this.ButtonStyle == ButtonStyles.Small)
                {
                    base.Size = this._util.GetSmallSize();
                }
                else if (this.ButtonStyle == ButtonStyles.Iplus)
                {
                    // Iplus uses the same size as Small. CheckBox has no branch, so its size is
                    // left unchanged.
                    base.Size = this._util.GetSmallSize();
                }
            }

            base.OnLayout(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Entering the control switches to hover drawing. The RadioState setter schedules the
            // repaint.
            this.RadioState = State.MouseOver;

            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.RadioState = State.Normal;

            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // A press with any button other than the left returns early. That skips
            // base.OnMouseDown, so MouseDown subscribers never see right or middle presses.
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
                return;

            this.RadioState = State.MouseDown;

            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.OnMouseDown(e);
        }

       

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Release returns to Normal rather than MouseOver, even when the pointer is still over
            // the control.
            this.RadioState = State.Normal;

            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.OnMouseUp(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            // Disabling switches to the Disable look. Re-enabling always goes back to Normal,
            // whatever the earlier state was.
            if (!base.Enabled)
                this.RadioState = State.Disable;
            else
                this.RadioState = State.Normal;

            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// The base paints first, and the helper then draws over the whole client rectangle.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Draw Base(Normal) State
            base.OnPaint(e);

            // Draw RadioButton Back colors & Items
            this._util.DrawRadioButton(e.Graphics, this.ClientRectangle);

        }

        /// <summary>
        /// 관리되는 리소스를 해제하거나 기본 리소스 할당 해제, 관리되지 않는 리소스를 해제하는 <see cref="Control"/> 및
        /// 선택적으로 관리되는 리소스를 해제합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 모두 해제하려면 true이고, 관리되지 않는 리소스만 해제하려면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // Dispose Util
            if (this._util != null)
            {
                // The helper is released before the base control, and the field is nulled so a
                // repeat Dispose call skips it.
                this._util.Dispose();
                this._util = null;
            }

            // 상속(Inheritance)을 위한 기본 Event 핸들러 호출.
            base.Dispose(disposing);
        }

        #endregion

        #region Internal Properties Area ..............................................................................

        /// <summary>
        /// Every assignment invalidates the control, even one that sets the same state again.
        /// </summary>
        internal State RadioState
        {
            get { return this._state; }
            set
            {
                this._state = value;

                // Invalidate only queues a repaint, so several state changes before the next paint
                // produce one redraw.
                base.Invalidate();
            }
        }

        /// <summary>
        /// Internal code can replace the helper. The replacement is then the one that Dispose will
        /// release.
        /// </summary>
        internal SydaZaRadioButtonUtil RadioButtonUtil
        {
            get { return this._util; }
            set { this._util = value; }
        }

        #endregion

        #region Appearance Area

        [Category("_Melralia")]
        [Description("버튼일 경우 버튼의 색을 설정한다. 연두(2Deps) -> 왼족 사용 , 보라(3Deps) -> 오른쪽 사용")]//버튼일 경우 버튼의 색을 설정한다.
        [DefaultValue(typeof(ButtonColor), "GreenButton")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ButtonColor ButtonDepsColor
        {
            get 
            { 
                return this._ButtonColor; 
            }
            // The new color is only stored. This setter does not invalidate or rebuild any images.
            set
            {
                if (this._ButtonColor != value)
                {
                    this._ButtonColor = value;
                }
            }
        }
      
        [Category("_Melralia")]
        public ButtonStyles ButtonStyle
        {
            get { return this._ButtonStyle; }

            set 
            {
                // Setting the same value again skips all the work below.
                if (this._ButtonStyle != value)
                {
                    this._ButtonStyle = value;
                    // The order matters: Invalidate, then OnLayout to apply the design-time size
                    // for the new style, then UpdateImage so the helper loads the images for that
                    // style.
                    base.Invalidate();

                    // A null LayoutEventArgs is passed through to base.OnLayout.
                    OnLayout(null);
                    this.RadioButtonUtil.UpdateImage();
                }
            }
        }

        [Category("모양")]
        public ButtonHeight ApperanceButtonHeight
        {
            get { return this._height; }
            set
            {
               
            }
        }
        #endregion

        #region 기능추가 Area
        #region IDzControl Member

        /// <summary>
        /// The DefaultValue attribute makes the designer treat Black as the default for
        /// serialization and reset. The property itself only passes values to the base.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public override System.Drawing.Color ForeColor
        {
            set
            {
                base.ForeColor = value;
            }

            get
            {
                return base.ForeColor;
            }
        }

        /// <summary>
        /// This keeps a multicast delegate by hand. Delegate.Remove of a handler that was never
        /// added leaves the list unchanged.
        /// </summary>
        public event DzBindDataChangeEventHandler BindDataChange
        {
            add
            {
                this._bindDataChange = (DzBindDataChangeEventHandler)System.Delegate.Combine(this._bindDataChange, value);
            }
            remove
            {
                this._bindDataChange = (DzBindDataChangeEventHandler)System.Delegate.Remove(this._bindDataChange, value);
            }
        }

        public event DzBindTextChangeEventHandler BindTextChange
        {
            add
            {
                this._bindTextChange = (DzBindTextChangeEventHandler)System.Delegate.Combine(this._bindTextChange, value);
            }
            remove
            {
                this._bindTextChange = (DzBindTextChangeEventHandler)System.Delegate.Remove(this._bindTextChange, value);
            }
        }

        public string BindText
        {
            set
            {
                // Subscribers get the old and new values while the field still holds the old one,
                // the same rule as in the picture box.
                if (this._bindTextChange != null)
                    this._bindTextChange(this,
                            new DzBindTextChangeEventArgs(this.m_strBindingText,
                                                          value
                                )
                    );

                this.m_strBindingText = value;
            }
            get { return this.m_strBindingText; }
        }

        public ValidateionField ValidatingField
        {
            get { return this.m_ValidationField; }
            set { this.m_ValidationField = value; }
        }

        /// <summary>
        /// RadioButton의 Text를 초기화 합니다.
        /// </summary>
        public void Clear()
        {
            this.Text = string.Empty;
        }

        /// <summary>
        /// 바인드 값을 세팅합니다.
        /// </summary>
        /// <param name="data"></param>
        public void SetBindData(object data)
        {
            // Bound data is shown as its ToString text. A null argument throws
            // NullReferenceException.
            this.Text = data.ToString();
        }

        /// <summary>
        /// RadioButton의 ReadOnly를 설정합니다.
        /// </summary>
        /// <param name="bReadOnly"></param>
        public void SetReadOnly(bool bReadOnly)
        {
            // Read-only is mapped to Enabled = false. This goes through OnEnabledChanged, which
            // also switches the drawing to the Disable state.
            base.Enabled = !bReadOnly;
        }

        #endregion

        #region IDzEditable Member

        /// <summary>
        /// This stores a multicast delegate that OnCheckedChanged invokes.
        /// </summary>
        public event DzEditEventHandler FinishEdit
        {
            add
            {
                this._finishEdit = (DzEditEventHandler)Delegate.Combine(this._finishEdit, value);
            }
            remove
            {
                this._finishEdit = (DzEditEventHandler)Delegate.Remove(this._finishEdit, value);
            }
        }

        public event DzKeyEventHandler KeyDownEdit
        {
            add
            {
                this._keyDownEdit = (DzKeyEventHandler)Delegate.Combine(this._keyDownEdit, value);
            }
            remove
            {
                this._keyDownEdit = (DzKeyEventHandler)Delegate.Remove(this._keyDownEdit, value);
            }
        }

        public event DzKeyPressEventHandler KeyPressEdit
        {
            add
            {
                this._keyPressEdit = (DzKeyPressEventHandler)Delegate.Combine(this._keyPressEdit, value);
            }
            remove
            {
                this._keyPressEdit = (DzKeyPressEventHandler)Delegate.Remove(this._keyPressEdit, value);
            }
        }

        public event DzKeyEventHandler KeyUpEdit
        {
            add
            {
                this._keyUpEdit = (DzKeyEventHandler)Delegate.Combine(this._keyUpEdit, value);
            }
            remove
            {
                this._keyUpEdit = (DzKeyEventHandler)Delegate.Remove(this._keyUpEdit, value);
            }
        }

        public event DzEditEventHandler StartEdit
        {
            add
            {
                this._startEdit = (DzEditEventHandler)Delegate.Combine(this._startEdit, value);
            }
            remove
            {
                this._startEdit = (DzEditEventHandler)Delegate.Remove(this._startEdit, value);
            }
        }

        #endregion

        #region "Language"

        /// <summary>
        /// Resource Key 를 지정하거나 읽습니다.
        /// </summary>
        [Description("Resource Key 를 지정하거나 읽습니다.")]
        [Category("_Melralia")]
        public string TextKey
        {
            set
            {
                // This only stores the key. Nothing here reads it or changes Text.
                m_TextKey = value;
            }
            get { return m_TextKey; }
        }
        #endregion

        #region GuideKey  가이드 Key 

        /// <summary>
        /// GuideKey를 설정 합니다.
        /// </summary>
        [Description("GuideKey를 설정 합니다.")]
        [Category("_Melralia")]
        public object GuideKey
        {
            set
            {
                // This accepts any object, including null. It is only stored and returned.
                this._guideKey = value;
            }
            get { return _guideKey; }
        }
        #endregion

        #endregion
        


        #region SydaZaRadioButton Members

        public enum ButtonColor
        {
            GreenButton = 0,
            BoraButton = 1,
        }

        /// <summary>
        /// Normal is an alias of Default, so both have the value 0 and compare as equal.
        /// </summary>
        public enum ButtonHeight
        {
            Default = 0,
            Small = 1,
            Normal = Default,
        }

        /// <summary>
        /// OnLayout gives Normal the default size and gives Small and Iplus the small size.
        /// CheckBox gets no forced size.
        /// </summary>
        public enum ButtonStyles
        {
            Normal = 0,
            Small = 1,
            Iplus = 2,
            CheckBox = 3
        }

        /// <summary>
        /// The values start at 1, so the default value of the enum type (0) matches none of these
        /// names. The field is therefore set to Normal explicitly.
        /// </summary>
        internal enum State
        {
            Normal = 1,
            MouseOver = 2,
            MouseDown = 3,
            Disable = 4,
        }

        public enum TextPoint
        {
            Horizontal = 0,
            Vertical = 1
        }

        #endregion
    }
}
