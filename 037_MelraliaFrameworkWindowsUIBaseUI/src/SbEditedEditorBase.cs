/*
 * A text-box editor for grid-cell style input. The native control is kept multiline, and
 * single-line behaviour is emulated: Return and Tab are intercepted in ProcessCmdKey, routed
 * through OnKeyDown and OnEnd, and raise FinishEdit and then MoveCell. Focus entry records the
 * starting text and raises EnterCell; the first key down afterwards raises StartEdit once. Leaving
 * focus without a key move still finishes the edit but does not raise MoveCell. Typed and pasted
 * characters pass the same InputChars/RejectChars filter, SetBackColor recomputes colours from
 * Enabled, ReadOnly and RequireInput, and WndProc paints a custom border after the base control
 * draws.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// 문자 입력 에디터 클래스
    /// </summary>
    public abstract class SbEditedEditorBase : TextBox, IControlBase, IFocusableBase, IEditableBase, IKeyboardBase, IContextMenu
    {
        #region 내부 변수

        /// <summary>
        /// Used only when BorderStyle is Fixed3D; DrawBorder passes it to
        /// ControlPaint.DrawBorder3D.
        /// </summary>
        private Border3DStyle m_BorderStyle3D = Border3DStyle.Flat;
        private BorderStyle m_BorderStyle = BorderStyle.FixedSingle;

        /// <summary>
        /// The border colour is overwritten by each SetBackColor call, so this initial value lasts
        /// only until the first state change.
        /// </summary>
        private Color m_colorBorder = Color.FromArgb(120, 120, 120);
        private Color m_colorDisable = Color.FromArgb(234, 234, 234);
        private Color m_colorFocus = Color.FromArgb(10, 56, 99);
        private Color m_colorReadOnly = Color.FromArgb(234, 234, 234);
        private Color m_colorDefault = Color.White;

        /// <summary>
        /// Ranks below Enabled and ReadOnly in SetBackColor's Auto choice, and makes CanMoveNext
        /// return false while Text is empty.
        /// </summary>
        private bool m_bRequireInput = false;
        private bool m_bMultiLine = false;
        /// <summary>
        /// Set to true on Enter and cleared just before a Return or Tab finishes the edit, so
        /// OnLeave only calls OnEnd for exits that key handling has not already finished.
        /// </summary>
        private bool m_bLostFocusByMouse = false;
        /// <summary>
        /// Set by a mouse click and reset in OnLeave; while true, OnEnter does not select all the
        /// text.
        /// </summary>
        private bool m_bMouseClickEdit = false;
        /// <summary>
        /// Armed in OnEnter and cleared by the first OnKeyDownEdit, so StartEdit fires at most once
        /// per focus entry.
        /// </summary>
        private bool m_bStartEdit = false;

        /// <summary>
        /// Text captured at focus entry; OnEnd hands it to FinishEdit as the old value beside the
        /// current Text.
        /// </summary>
        private string m_strPrevText = string.Empty;
        private string m_strInputChars = string.Empty;
        /// <summary>
        /// A single quote is rejected by default, both when typed and when pasted.
        /// </summary>
        private string m_strRejectChars = "'";

        #endregion

        #region Public Constructor

        public SbEditedEditorBase()
        {
            // Goes through the overridden Multiline setter, which forces true anyway; the
            // single-line behaviour is controlled by MultiLines instead.
            this.Multiline = true;
            // Tab is handled by ProcessCmdKey and OnKeyDown as a cell move, so the form's own tab
            // order skips this control.
            this.TabStop = false;
        }

        #endregion

        #region IControlBase 멤버

        /// <summary>
        /// 오류가 발생했을 경우 이벤트 처리
        /// </summary>
        public event DzErrorEventHandler DzError;

        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            if (DzError != null)
            {
                DzError(this, e);
            }
        }

        #endregion

        /// <summary>
        /// IME MODE 변경시 상위 폼에 전파한다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnImeModeChanged(EventArgs e)
        {
            // Pushes the editor's IME mode up to the form unless the editor's mode is Disable;
            // OnGotFocus does the reverse, so the form carries the last-used mode to the next
            // editor that gets focus.
            Form f = this.FindForm();
            if (f != null && f.ImeMode != this.ImeMode
                && this.ImeMode != ImeMode.Disable)
            {
                f.ImeMode = this.ImeMode;
            }

            base.OnImeModeChanged(e);
        }

        /// <summary>
        /// 마우스만 사용해 들어왔는지 체크(ex Tab key의 경우 업무처리를 함/F3등 special key 처리)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            //마우스를 이용해 편집모드로 들어왔을 경우 체크
            this.m_bMouseClickEdit = true;

            base.OnMouseClick(e);
        }

        /// <summary>
        /// 포커스를 잃을 때 호출된다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLeave(EventArgs e)
        {
            // True means no Return or Tab has already finished the edit. OnEnd is called with
            // bUseKeyPress false, so FinishEdit is raised but MoveCell is not.
            if (this.m_bLostFocusByMouse)
            {
                this.OnEnd(true, false, DirectionEnum.Right);
            }

            // Clears the click flag so the next keyboard entry selects all text again.
            this.m_bMouseClickEdit = false;

            base.OnLeave(e);
        }

        protected override void WndProc(ref Message msg)
        {
            // 기본 컨텍스트 메뉴(WM_CONTEXTMENU) 표시 막기.
            if (msg.Msg == 0x7B)
            {
                return;
            }

            // The base control paints first, and the custom border is then drawn over its output
            // for the same message.
            base.WndProc(ref msg);
            this.DrawBorder(ref msg, this.Width, this.Height);
        }

        /// <summary>
        /// 테두리 그리기를 한다.
        /// </summary>
        /// <param name="m"></param>
        /// <param name="width"></param>
        /// <param name="height"></param>
        protected virtual void DrawBorder(ref Message m, int width, int height)
        {
            // Only the two window messages tested here trigger border painting; all other messages
            // pass through untouched.
            if (m.Msg == 0x000F || m.Msg == 0x85)
            {
                try
                {
                    // Takes a device context for the window; drawing is skipped when none is
                    // returned.
                    IntPtr hDC = User32.GetDCEx(m.HWnd, m.WParam, 0x21);
                    if (hDC != IntPtr.Zero)
                    {
                        Graphics g = Graphics.FromHdc(hDC);
                        Rectangle rect = new Rectangle(0, 0, width, height);

                        // Reads the hidden BorderStyle property of this class, not the base
                        // TextBox one, so the native border setting does not decide what is drawn
                        // here.
                        if (this.BorderStyle == BorderStyle.FixedSingle)
                        {
                            ControlPaint.DrawBorder(g, rect, this.BorderColor, ButtonBorderStyle.Solid);
                        }
                        else if (this.BorderStyle == BorderStyle.Fixed3D)
                        {
                            ControlPaint.DrawBorder3D(g, rect, this.BorderStyle3D);
                        }
                        else
                        {
                            // With BorderStyle None, the edge is painted white rather than left
                            // unpainted.
                            ControlPaint.DrawBorder(g, rect, Color.White, ButtonBorderStyle.Solid);
                        }

                        // Marks the message as handled after painting, then returns the device
                        // context to the system.
                        m.Result = (IntPtr)1;
                        User32.ReleaseDC(m.HWnd, hDC);
                        g.Dispose();
                    }
                }
                catch
                {
                    throw;
                }
            }
        }

        /// <summary>
        /// 셀이탈 처리
        /// </summary>
        /// <param name="bUseKeyPress">실제 키입력에 의한 이동인지 여부</param>
        /// <param name="Direction">이동방향</param>
        /// <param name="key">이동 유발 키</param>
        private void DzCallMoveFocus(bool bUseKeyPress, DirectionEnum Direction, Keys key)
        {
            // Only key-driven exits raise MoveCell; a focus loss reported from OnLeave passes
            // false and stops here.
            if (bUseKeyPress == true)
            {
                OnDzMoveFocus(new DzMoveFocusEventArgs(Direction, FocusActorEnum.Editor, key));
            }
        }

        /// <summary>
        /// EnterCell, LeaveCell 경우 구분
        /// </summary>
        /// <param name="bOk"></param>
        /// <param name="bUseKeyPress">실제 키입력에 의해 발생 되었는지 여부</param>
        /// <param name="Direction">이동방향</param>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction)
        {
            // A false bOk ends silently: no FinishEdit and no focus move.
            if (bOk == true)
            {
                DzEditEventArgs e = new DzEditEventArgs(m_strPrevText, this.Text);
                // A FinishEdit handler that sets Cancel keeps MoveCell from firing; the focus then
                // stays on this control.
                if (OnDzFinishEdit(e) == true)
                {
                    DzCallMoveFocus(bUseKeyPress, Direction, Keys.Return);
                }
            }
        }

        /// <summary>
        /// 처리를 대체한다.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Return is intercepted here only for single-line use (MultiLines false) and only
            // without Ctrl or Alt; otherwise it falls through to the base handling, which inserts
            // a line break into the natively multiline box.
            if (keyData == Keys.Return
                && this.MultiLines == false)
            {
                if (ControlUtil.IsControlPress() == false
                    && ControlUtil.IsAltPress() == false)
                {
                    //RichTextBox, TextBox에서 Return key를 잡지 못하는 문제가 있음
                    m_bLostFocusByMouse = false;
                    // The flag is cleared first so that, if a MoveCell handler moves focus during
                    // OnEnd, OnLeave does not finish the same edit a second time.
                    OnEnd(true, true, DirectionEnum.Right);
                    // Re-armed only if focus is still here, e.g. after FinishEdit was cancelled,
                    // so a later mouse exit still finishes the edit.
                    m_bLostFocusByMouse = this.Focused;
                    return true;
                }
            }
            else if (keyData == Keys.Tab || keyData == (Keys.Tab | Keys.Shift))
            {
                // Plain Tab and Shift+Tab, without Ctrl or Alt, are sent straight to OnKeyDown and
                // reported as handled, so no dialog-style tab navigation runs.
                if (ControlUtil.IsControlPress() == false
                    && ControlUtil.IsAltPress() == false)
                {
                    //방향키 Tab키 좌우이동 만들기
                    KeyEventArgs e = new KeyEventArgs(keyData);
                    OnKeyDown(e);
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// EnterCell 이 발생될 수 있음을 알린다. 에디트 비지니스로직이 발생되는 곳
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // Arms the one-time StartEdit raised by the next key down.
            m_bStartEdit = true;
            if (EnterCell != null)
            {
                // EnterCell runs before the starting text is captured, so any Text a handler sets
                // becomes the baseline that FinishEdit later compares against.
                EnterCell(this, new DzEventArgs());
            }

            m_strPrevText = Text;
            // Until Return or Tab clears it, any exit from the control will finish the edit in
            // OnLeave.
            this.m_bLostFocusByMouse = true;
            //멀티라인이거나 마우스로 편집모드 진입일경우 드레그 선택을 막는다.
            if (!m_bMultiLine && !m_bMouseClickEdit)
            {
                this.SelectionStart = 0;
                this.SelectionLength = this.Text.Length;
            }
            base.OnEnter(e);
        }

        /// <summary>
        /// 활성화 상태가 바뀌면 색상을 다시 설정한다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnabledChanged(EventArgs e)
        {
            // With Auto, a disabled control gets the disabled colours, and re-enabling falls back
            // to the read-only, required or default colours.
            SetBackColor(BackColorType.Auto);
            base.OnEnabledChanged(e);
        }

        /// <summary>
        /// 포커스 잃을때 호출된다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (LeaveCell != null)
            {
                // LeaveCell is raised before the colours are recomputed.
                LeaveCell(this, new DzEventArgs());
            }

            this.SetBackColor(BackColorType.Auto);

            base.OnLostFocus(e);
        }
		
        /// <summary>
        /// 포커스 갈때 color 변경
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(EventArgs e)
        {
            // Adopts the form's IME mode on focus unless the form's mode is Disable.
            Form f = this.FindForm();
            if (f != null && this.ImeMode != f.ImeMode
                && f.ImeMode != ImeMode.Disable)
            {
                this.ImeMode = f.ImeMode;
            }

            this.SetBackColor(BackColorType.Auto);

            base.OnGotFocus(e);
        }

        /// <summary>
        /// Sets ForeColor, BorderColor and BackColor together. Auto picks by priority: disabled,
        /// then read-only, then required, then default. The explicit types Disable and ReadOnly
        /// force those looks; every other value falls to the RequireInput or default branch.
        /// </summary>
        protected virtual void SetBackColor(BackColorType e)
        {
            Color sc = this.BackColor;
            // Auto branch: a control that is both disabled and read-only gets the disabled look,
            // since Enabled is tested first.
            if (e == BackColorType.Auto)
            {
                if (!this.Enabled)
                {
                    this.ForeColor = Color.FromArgb(150, 150, 150);
                    this.BorderColor = Color.FromArgb(120, 120, 120);
                    sc = this.m_colorDisable;
                }
                else if (this.ReadOnly == true)
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    this.BorderColor = Color.FromArgb(10, 56, 99);
                    sc = this.m_colorReadOnly;
                }
                else if (m_bRequireInput)
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    this.BorderColor = Color.FromArgb(49, 106, 197);
                    sc = this.DefaultColor;
                }
                else
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    this.BorderColor = Color.FromArgb(120, 120, 120);
                    sc = this.DefaultColor;
                }
            }
            else
            {
                // Explicit requests ignore the control's real Enabled and ReadOnly state.
                if (e == BackColorType.Disable)
                {
                    this.ForeColor = Color.FromArgb(150, 150, 150);
                    this.BorderColor = Color.FromArgb(120, 120, 120);
                    sc = this.m_colorDisable;
                }
                else if (e == BackColorType.ReadOnly)
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    this.BorderColor = Color.FromArgb(10, 56, 99);
                    sc = this.m_colorReadOnly;
                }
                else if (m_bRequireInput)
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    this.BorderColor = Color.FromArgb(49, 106, 197);
                    sc = this.DefaultColor;
                }
                else
                {
                    this.ForeColor = Color.FromArgb(0, 0, 0);
                    this.BorderColor = Color.FromArgb(120, 120, 120);
                    sc = this.DefaultColor;
                }
            }

            // BackColor is assigned only when it changes, which avoids a repaint when the colour
            // is already right.
            if (sc != this.BackColor)
            {
                this.BackColor = sc;
            }
        }

        #region IFocusableBase 멤버

        /// <summary>
        /// 컨트롤에 포커스가 설정되어질 수 있는지 여부를 반환
        /// </summary>
        /// <returns></returns>
        public bool CanFocusing()
        {
            // A hidden or disabled editor cannot take focus; this also drives GetFocusControl.
            return (this.Enabled && this.Visible);
        }

        /// <summary>
        /// 처리할 컨트롤 반환
        /// </summary>
        /// <param name="pos">포커스 이동방향</param>
        /// <returns></returns>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // The direction argument is not used; the result is this control or null.
            if (CanFocusing())
            {
                return this;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region IKeyboardBase 멤버

        /// <summary>
        /// 키가 다운되면 처리합니다.
        /// </summary>
        public event DzKeyEventHandler KeyDown;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Any key other than plain Tab or plain Shift+Tab goes to the edit path and returns
            // early, never reaching base.OnKeyDown. A Tab pressed with Ctrl or Alt also takes the
            // edit path.
            if (e.KeyData != (Keys.Tab) ||
                (ControlUtil.IsControlPress() || ControlUtil.IsAltPress()))
            {
                // Back (8) combined with LButton (1) gives the Tab value (9), so this key data is
                // Shift+Tab.
                if (e.KeyData != (Keys.Back | Keys.LButton | Keys.Shift) ||
                    (ControlUtil.IsControlPress() || ControlUtil.IsAltPress()))
                {
                    OnKeyDownEdit(e);

                    return;
                }
            }
            
            // Only plain Tab and Shift+Tab reach here, including the ones that ProcessCmdKey sends
            // on.
            DzKeyEventArgs de = new DzKeyEventArgs(e);

            if (KeyDown != null)
            {
                KeyDown(this, de);
            }

            // A KeyDown handler that sets Cancel marks the key as handled and also stops the cell
            // move below.
            e.Handled = de.Cancel;

            if (de.Cancel == false)
            {
                // Tab finishes the edit and moves right, Shift+Tab moves left; both clear the flag
                // first so OnLeave does not finish the edit again.
                if (e.KeyData == Keys.Tab)
                {
                    m_bLostFocusByMouse = false;
                    OnEnd(true, true, DirectionEnum.Right);
                }
                else if (e.KeyData == (Keys.Back | Keys.LButton | Keys.Shift))
                {
                    m_bLostFocusByMouse = false;
                    OnEnd(true, true, DirectionEnum.Left);//TabShift키 처리
                }
            }

            base.OnKeyDown(e);
        }

        /// <summary>
        /// 키에서 손이떨어지면 이벤트 처리
        /// </summary>
        public event DzKeyEventHandler KeyUp;

        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Same split as OnKeyDown: ordinary keys go to KeyUpEdit only, while plain Tab and
            // Shift+Tab raise KeyUp.
            if (e.KeyData != (Keys.Tab) ||
                (ControlUtil.IsControlPress() || ControlUtil.IsAltPress()))
            {
                if (e.KeyData != (Keys.Back | Keys.LButton | Keys.Shift) ||
                    (ControlUtil.IsControlPress() || ControlUtil.IsAltPress()))
                {
                    OnKeyUpEdit(e);

                    return;
                }
            }
            
            DzKeyEventArgs de = new DzKeyEventArgs(e);

            if (KeyUp != null)
            {
                KeyUp(this, de);
            }

            // Cancel from a KeyUp handler becomes Handled before the base call.
            e.Handled = de.Cancel;

            base.OnKeyUp(e);
        }

        /// <summary>
        /// 키를 누르면 이벤트 처리
        /// </summary>
        public event DzKeyPressEventHandler KeyPress;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The character filter runs before the base handler, so a Handled set here stops the
            // character from being entered.
            OnKeyPressEdit(e);
            base.OnKeyPress(e);
        }

        #endregion

        #region IEditableBase 멤버

        /// <summary>
        /// 읽기전용 설정
        /// </summary>
        [Category("_Melralia")]
        [Description("읽기전용 설정")]        
        public new bool ReadOnly
        {
            get
            {
                return base.ReadOnly;
            }
            set
            {
                // The hidden ReadOnly property refreshes the colours after each change; setting
                // ReadOnly through a base TextBox reference skips that refresh.
                base.ReadOnly = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// 읽기전용(배경)색 설정
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color ReadOnlyColor
        {
            get
            {
                return m_colorReadOnly;
            }
            set
            {
                // The new colour is applied at once through Auto, and shows only while the control
                // is enabled and read-only.
                m_colorReadOnly = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// 테두리 3D 그리기 설정
        /// </summary>
        [Category("_Melralia")]
        [Description("테두리 3D 그리기 설정, BorderStyle 을 Fixed3D 선택시 유효")]
        [DefaultValue(Border3DStyle.Flat)]
        public Border3DStyle BorderStyle3D
        {
            get
            {
                return m_BorderStyle3D;
            }
            set
            {
                // Takes effect on the next paint, and only when BorderStyle is Fixed3D.
                m_BorderStyle3D = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 테두리 설정
        /// </summary>        
        [Category("_Melralia")]
        [DefaultValue(BorderStyle.FixedSingle)]
        [Description("테두리그리기 설정")]
        public new BorderStyle BorderStyle
        {
            get
            {
                return m_BorderStyle;
            }
            set
            {
                // Stored only in this class's field and never passed to the base TextBox;
                // DrawBorder reads it at paint time.
                m_BorderStyle = value;
                Invalidate();
            }
        }

        /// <summary>
        /// 필수입업 입력 Flag 설정
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(false)]
        [Description("필수입력을 요하는지 설정")]
        public bool RequireInput
        {
            get
            {
                return m_bRequireInput;
            }
            set
            {
                // Recomputes the colours at once, so a control that is enabled and not read-only
                // switches to the required border straight away.
                m_bRequireInput = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// 테두리 색상
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color BorderColor
        {
            get
            {
                return m_colorBorder;
            }
            set
            {
                // SetBackColor writes through this setter, so every colour recalculation also
                // invalidates the control.
                m_colorBorder = value;
                this.Invalidate();
            }
        }
        /// <summary>
        /// 문자를 설정합니다.
        /// </summary>
        [Category("_Melralia")]
        [Description("암호 입력에 표시할 문자를 나타냅니다.")]
        public new char PasswordChar
        {
            get
            {
                return base.PasswordChar;
            }
            set
            {                
                base.PasswordChar = value;
            }
        }

        /// <summary>
        /// 기본색 설정
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DefaultColor
        {
            get
            {
                return m_colorDefault;
            }
            set
            {
                // Used as the background both for required input and for the plain enabled state.
                m_colorDefault = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        ///  비활성화 Color 설정 
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Color DisableColor
        {
            get
            {
                return m_colorDisable;
            }
            set
            {
                m_colorDisable = value;
                SetBackColor(BackColorType.Auto);
            }
        }

        /// <summary>
        /// 입력된 Text 설정
        /// </summary>
        
        [Category("_Melralia")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        /// <summary>
        /// 다중행 설정
        /// </summary>
        [Browsable(false)]
        [DefaultValue(true)]
        public override bool Multiline
        {
            get
            {
                return base.Multiline;
            }
            set
            {
                // The incoming value is ignored: the native control always stays multiline, and
                // MultiLines decides whether Return ends the edit.
                base.Multiline = true;
            }
        }

        /// <summary>
        /// 다중행 TextBox 창 설정
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(false)]
        public bool MultiLines
        {
            get
            {
                return m_bMultiLine;
            }
            set
            {
                // When true, Return inserts line breaks, a vertical scroll bar appears, and
                // OnEnter no longer selects all the text.
                m_bMultiLine = value;

                if (this.m_bMultiLine)
                {
                    this.ScrollBars = ScrollBars.Vertical;
                }
                else
                {
                    this.ScrollBars = ScrollBars.None;
                }
                this.Invalidate();
            }
        }

        /// <summary>
        /// 최대문자입력수 설정
        /// </summary>
        [Category("_Melralia")]
        [Description("최대 입력문자수")]
        public override int MaxLength
        {
            get
            {
                return base.MaxLength;
            }
            set
            {
                base.MaxLength = value;
            }
        }

        /// <summary>
        /// 입력시 허용되는 문자를 설정
        /// </summary>
        [Category("_Melralia")]
        [Description("입력 허용 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
        [DefaultValue("")]
        public string InputChars
        {
            get
            {
                return m_strInputChars;
            }
            set
            {
                m_strInputChars = value;
            }
        }

        /// <summary>
        /// 입력시 입력되지 않아야하는 문자를 설정
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue("'")]
        [Description("입력 제한 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
        public string RejectChars
        {
            get
            {
                return m_strRejectChars;
            }
            set
            {
                m_strRejectChars = value;
            }
        }

        /// <summary>
        /// Editor상하 spancing제거
        /// </summary>
        protected override Padding DefaultMargin
        {
            get
            {
                // Keeps the base left and right margins but sets top and bottom to zero.
                return new Padding(base.DefaultMargin.Left, 0, base.DefaultMargin.Right, 0);
            }
        }

        /// <summary>
        /// 에디트에서 기본편집 모드를 사용할것인지에 대한 이벤트 처리
        /// </summary>
        public event DzEventHandler EnterCell;

        /// <summary>
        /// Focus가 벗어 났을 경우 사용자가 설정한 행위를 실행하기 위한 이벤트 처리
        /// </summary>
        public event DzEventHandler LeaveCell;

        /// <summary>
        /// Focus가 다른 곳으로 이동됬을 경우 이벤트 처리
        /// </summary>
        public event DzMoveFocusEventHandler MoveCell;

        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            if (MoveCell != null)
            {
                // Raised only from DzCallMoveFocus, after FinishEdit was not cancelled and only
                // for key-driven exits.
                MoveCell(this, e);
            }
        }

        /// <summary>
        /// 다음 컬럼으로 이동 가능여부 반환 처리
        /// </summary>
        /// <returns></returns>
        public bool CanMoveNext()
        {
            // Required and empty means the caller should not move to the next cell;
            // whitespace-only text still counts as input.
            if (m_bRequireInput == true)
            {
                if (this.Text.Length == 0)
                {
                    // 필수입력 항목으로 설정 되었으며 데이터가 입력되어 있지 않은 경우 
                    // Next로 넘어갈 수 있는지 유무를 판단 여부로 return false 로 설정
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 해당 설정을 거친 셀로 포커스를 이동 시킨다.
        /// </summary>
        /// <param name="pos">포커스 이동방향</param>
        public void SetFocus (FocusPositionEnum pos)
        {
            // The direction is not used; focus simply goes to this control.
            this.Focus();
        }

        #region 에디트 모드를 사용할 경우 호출 되는 메서드들

        /// <summary>
        /// 에디트가 시작될 때 이벤트 처리
        /// </summary>
        public event DzEditEventHandler StartEdit;

        protected virtual bool OnDzStartEdit(DzEditEventArgs e)
        {
            if (StartEdit != null)
            {
                StartEdit(this, e); 
            }

            // Returns false when a handler cancelled the start.
            return !e.Cancel;
        }

        /// <summary>
        /// 에디트가 끝났을때
        /// </summary>
        public event DzEditEventHandler FinishEdit;

        protected virtual bool OnDzFinishEdit(DzEditEventArgs e)
        {
            if (FinishEdit != null)
            {
                FinishEdit(this, e);
            }

            // OnEnd uses this result to decide whether MoveCell is raised.
            return !e.Cancel;
        }

        /// <summary>
        /// 에디트 모드일 경우 키가 다운되면 처리합니다.
        /// </summary>
        public event DzKeyEventHandler KeyDownEdit;

        protected void OnKeyDownEdit(KeyEventArgs e)
        {
            // First key down after entry: StartEdit gets the current text as the old value and an
            // empty string as the new one, then the flag is cleared.
            if (m_bStartEdit == true)
            {
                OnDzStartEdit(new DzEditEventArgs(this.Text, string.Empty));
                m_bStartEdit = false;
            }

            DzKeyEventArgs de = new DzKeyEventArgs(e);

            if (KeyDownEdit != null)
            {          
                KeyDownEdit(this, de);
            }

            // A KeyDownEdit handler that sets Cancel marks the key as handled.
            e.Handled = de.Cancel;
        }

        /// <summary>
        /// 에디트 모드일 경우 키에서 손이떨어지면 이벤트 처리
        /// </summary>
        public event DzKeyEventHandler KeyUpEdit;

        protected void OnKeyUpEdit(KeyEventArgs e)
        {
            DzKeyEventArgs de = new DzKeyEventArgs(e);

            if (KeyUpEdit != null)
            {
                KeyUpEdit(this, de);
            }

            e.Handled = de.Cancel;
        }

        /// <summary>
        /// 에디트 모드일 경우 키를 누르면 이벤트 처리
        /// </summary>
        public event DzKeyPressEventHandler KeyPressEdit;

        protected void OnKeyPressEdit(KeyPressEventArgs e)
        {
            DzKeyPressEventArgs de = new DzKeyPressEventArgs(e.KeyChar);

            if (KeyPressEdit != null)
            {
                KeyPressEdit(this, de);
            }

            // A KeyPressEdit cancel blocks the character before any list check. Backspace skips
            // both lists, so it always works.
            e.Handled = de.Cancel;
            if (e.KeyChar != '\b' && !e.Handled)
            {
                if (this.InputChars != string.Empty)
                {
                    // Each character that does not match sets Handled, and a match resets it and
                    // stops the loop, so the result is true exactly when the key is not in
                    // InputChars. With InputChars "0123456789", '5' is allowed and 'a' is blocked.
                    foreach (char c in this.InputChars)
                    {
                        if (!c.Equals(e.KeyChar))
                        {
                            e.Handled = true;
                        }
                        else
                        {
                            // 입력 허용 문자(바디)와 비교 후에 같을 경우 처리를 계속 진행하도록 설정
                            e.Handled = false;
                            break;
                        }
                    }
                }
                // The reject list is checked after the allow list, so a character in both lists is
                // blocked.
                if (this.RejectChars != string.Empty)
                {
                    foreach (char c in this.RejectChars)
                    {
                        if (c.Equals(e.KeyChar))
                        {
                            // 입력 비허용 문자(바디)와 비교 후에 같을 경우 입력 처리하지 않도록 설정
                            e.Handled = true;
                        }
                    }
                }
            }
        }

        #endregion

        #region 컨텍스트 메뉴들

        /// <summary>
        /// 컨텍스트 메뉴를 붙이는 방식 구현
        /// </summary>
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick;

        /// <summary>
        /// 메뉴에 다른항목을 더 추가해달라고 할 경우 호출됨
        /// </summary>
        /// <returns></returns>
        public int GetItemCount()
        {
            return 2;
        }

        /// <summary>
        /// 추가 컨텍스트 메뉴 설정
        /// </summary>
        /// <param name="menu"></param>
        /// <param name="items"></param>
        public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Expects items to hold at least GetItemCount() entries; both items share one
            // ContextUserData tag and are added to the menu in order.
            ContextUserData ud = new ContextUserData(ContextMenuWhere.EditBox);
            
            items[0].Text = "복사";
            items[0].Tag = ud as object;
            items[0].Click += new System.EventHandler(MS_Copy);
            menu.Items.Add(items[0]);

            items[1].Text = "붙여넣기";
            items[1].Tag = ud as object;
            items[1].Click += new System.EventHandler(MS_Paste);
            menu.Items.Add(items[1]);
        }

        /// <summary>
        /// 복사명령 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_Copy(object sender, EventArgs e)
        {
            // A ContextMenuItemClick handler can cancel the copy. The sender is cast to
            // ToolStripMenuItem, matching how SetMenuItem wires the handler.
            if (this.ContextMenuItemClick != null)
            {
                DzContextMenuEventArgs ex = new DzContextMenuEventArgs((ToolStripMenuItem)sender);

                this.ContextMenuItemClick(this, ex);

                if (ex.Cancel != true)
                {
                    Copy();
                }
            }
            else
            {
                Copy();
            }
        }

        /// <summary>
        /// 붙여넣기 명령 처리
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MS_Paste(object sender, EventArgs e)
        {
            // Same pattern as copy: a ContextMenuItemClick handler may cancel the paste.
            if (this.ContextMenuItemClick != null)
            {
                DzContextMenuEventArgs ex = new DzContextMenuEventArgs((ToolStripMenuItem)sender);

                this.ContextMenuItemClick(this, ex);

                if (ex.Cancel != true)
                {
                    Paste();
                }
            }
            else
            {
                Paste();
            }
        }

        /// <summary>
        /// 복사
        /// </summary>
        private void Copy()
        {
            // Copies the whole Text, not the selection; with empty text the clipboard is left as
            // it was.
            if (this.Text == String.Empty)
                return;

            Clipboard.SetText(this.Text);
        }

        /// <summary>
        /// 붙여넣기
        /// </summary>
        private void Paste()
        {
            // Pasting happens only when the clipboard holds text and the control is enabled and
            // not read-only.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text)
                   && this.Enabled == true
                   && this.ReadOnly == false)
            {
                string str = Clipboard.GetText();
                string filtered = string.Empty;
                // Applies the same allow and reject rules as typing, character by character. With
                // InputChars "0123456789", pasting "a1b2" yields "12". Backspace gets no special
                // case here.
                foreach (char ch in str)
                {
                    if ((this.InputChars == string.Empty || this.InputChars.IndexOf(ch) >= 0)
                        && (this.RejectChars == string.Empty || this.RejectChars.IndexOf(ch) < 0))
                    {
                        filtered += ch;
                    }
                }
                str = filtered;
                // Room can be negative when Text is already longer than MaxLength; the cut below
                // clamps it to zero, so nothing is inserted.
                int room = this.MaxLength - this.Text.Length;

                // A MaxLength of 0 means no limit here. Otherwise the clipboard text is cut to
                // the room left under MaxLength. For example, with MaxLength 5 and an empty box,
                // "ABCDEFG" inserts "ABCDE" at SelectionStart.
                if (str.Length > room
                    && this.MaxLength > 0)
                {
                    this.Text = this.Text.Insert(this.SelectionStart, str.Substring(0, Math.Max(room, 0)));
                }
                else
                {
                    // The text is inserted at SelectionStart; any selected text is kept, not
                    // replaced.
                    this.Text = this.Text.Insert(this.SelectionStart, str);
                }

                // The caret moves to the end of the whole text, not to the end of the inserted
                // part.
                this.SelectionLength = 0;
                this.SelectionStart = this.Text.Length;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Only Auto, Disable and ReadOnly have dedicated branches in SetBackColor; the other
        /// values are treated like a plain state request.
        /// </summary>
        protected enum BackColorType
        {
            Default,
            Focus,
            Disable,
            Require,
            ReadOnly,
            Alert,
            Auto
        }

    }
}
