using System;
using System.ComponentModel;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;

using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// <see cref="System.Windows.Forms.ComboBox"/>를 기본 구현한 ComboBox 컨트롤.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public abstract class SpComboBoxBase : ComboBox, IControlBase, IEditableBase, IMouseBase, IFocusableBase, IKeyboardBase
    {
        /// <summary>
        /// When true, CanMoveNext refuses to move on while Text is empty.
        /// </summary>
        private bool m_bRequireInput = false;        // 필수 입력?

        /// <summary>
        /// SuperPlus 컨트롤의 기본 클래스인 SpComboBoxBase의 새 인스턴스를 초기화 합니다.
        /// </summary>
        public SpComboBoxBase()
        {
        }

        #region IControlBase 멤버

        #region Properities

        /// <summary>
        /// 필수 입력 여부를 나타내는 프로퍼티s. Control이 포커스를 가질때 Focus이동을 막기 위해 이용할 경우가 많음
        /// </summary>
        [Category("_Melralia")]
        [Description("필수입력을 요하는지 설정")]
        [DefaultValue(false)]
        public bool RequireInput
        {
            get
            {
                return m_bRequireInput;
            }
            set
            {
                m_bRequireInput = value;
            }
        }

        #endregion

        #region 이벤트

        /// <summary>
        /// 컨트롤에서 Error가 발생 했을 때 발생시키는 이벤트.
        /// </summary>
        public event DzErrorEventHandler DzError;

        /// <summary>
        /// <see cref="DzError"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="DzErrorEventArgs"/></param>
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            // The event is read twice, so a subscriber removed on another thread between the check
            // and the call is not guarded against.
            if (DzError != null)
                DzError(this, e);
        }

        #endregion

        #endregion

        #region IFocusableBase 멤버

        /// <summary>
        /// 컨트롤이 포커스를 받을 수 있는지 점검한다.
        /// </summary>
        public bool CanFocusing()
        {
            // A control that is hidden or disabled cannot take focus, so callers skip it when
            // moving between cells.
            return (this.Enabled && this.Visible);
        }

        /// <summary>
        /// 매개 변수의 FocusPoistionEnum과 현재 컨트롤의 속성, Index을 참조하여 해당하는 컨트롤을 반환합니다.
        /// </summary>
        /// <param name="pos"><see cref="FocusPositionEnum"/></param>
        /// <returns><see cref="Control"/></returns>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // The position argument is not used. The control returns itself or null depending only
            // on whether it can take focus.
            if (CanFocusing())
                return this;
            else
                return null;
        }

        #endregion

        #region IEditableBase 멤버

        // IEditableBase의 이벤트
        #region IEditableBase의 이벤트
        /// <summary>
        /// 컨트롤에서 편집 상태가 시작됐을 경우에 발생시키는 이벤트.
        /// </summary>
        public event DzEditEventHandler StartEdit;

        /// <summary>
        /// <see cref="StartEdit"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="DzEditEventArgs"/></param>
        /// <returns>처리 결과 반환, 결과가 <see langword="false"/>이면 이벤트를 처리하지 않음.</returns>
        protected virtual bool OnDzStartEdit(DzEditEventArgs e)
        {
            if (StartEdit != null)
                StartEdit(this, e);

            // A handler cancels the edit start by setting Cancel. With no subscribers the result
            // is true.
            return (!e.Cancel);
        }

        /// <summary>
        /// 컨트롤에서 편집 상태가 종료됐을 경우에 발생시키는 이벤트.
        /// </summary>
        public event DzEditEventHandler FinishEdit;

        /// <summary>
        /// <see cref="FinishEdit"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="DzEditEventArgs"/></param>
        /// <returns>처리 결과 반환, 결과가 <see langword="false"/>이면 이벤트를 처리하지 않음.</returns>
        protected virtual bool OnDzFinishEdit(DzEditEventArgs e)
        {
            if (FinishEdit != null)
                FinishEdit(this, e);

            // Same contract as the edit start: a false result means a handler cancelled finishing
            // the edit.
            return (!e.Cancel);
        }

        #endregion

        #endregion

        #region IKeyboardBase 멤버

        #region IKeyboardBase의 이벤트
        /// <summary>
        /// 사용자가 편집 모드로 있는 컨트롤에서 키를 눌렀을 때 발생시키는 이벤트.
        /// </summary>
        public event DzKeyEventHandler KeyDownEdit;

        /// <summary>
        /// <see cref="KeyDownEdit"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="KeyEventArgs"/></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Both KeyDownEdit and the KeyDown declared in this class get the same args object, so
            // a change made by the first is seen by the second.
            DzKeyEventArgs arg = new DzKeyEventArgs(e);

            if (KeyDownEdit != null)
                KeyDownEdit(this, arg);

            // This KeyDown is the event declared in this class, which hides the inherited one of
            // the same name.
            if (KeyDown != null)
                KeyDown(this, arg);

            // The base call still runs after the handlers, so anything hooked on the inherited key
            // events fires after these.
            base.OnKeyDown(e);
        }

        /// <summary>
        /// 사용자가 편집 모드로 있는 컨트롤에서 키을 떼었을 때 발생시키는 이벤트.
        /// </summary>
        public event DzKeyEventHandler KeyUpEdit;

        /// <summary>
        /// <see cref="KeyUpEdit"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="KeyEventArgs"/></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            DzKeyEventArgs arg = new DzKeyEventArgs(e);

            if (KeyUpEdit != null)
                KeyUpEdit(this, arg);

            if (KeyUp != null)
                KeyUp(this, arg);
            
            base.OnKeyUp(e);
        }

        /// <summary>
        /// 사용자가 편집 모드로 있는 컨트롤에서 키을 눌렀다 떼었을 때 발생시키는 이벤트.
        /// </summary>
        public event DzKeyPressEventHandler KeyPressEdit;

        /// <summary>
        /// <see cref="KeyPressEdit"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="KeyPressEventArgs"/></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Only the character is passed on, so handlers cannot change e directly; Cancel is the
            // only way back.
            DzKeyPressEventArgs arg = new DzKeyPressEventArgs(e.KeyChar);

            if (KeyPressEdit != null)
                KeyPressEdit(this, arg);

            if (KeyPress != null)
                KeyPress(this, arg);

            // Setting Cancel on the wrapped args from either handler marks the character handled
            // before the base runs. Without this copy a cancel would have no effect on the text.
            e.Handled = arg.Cancel;
            base.OnKeyPress(e);
        }

        #endregion

        #endregion

        #region IMouseBase 멤버

        #region IMouseBase의 이벤트
        /// <summary>
        /// 사용자가 컨트롤을 클릭했을 때 발생시키는 이벤트.
        /// </summary>
        public event DzMouseEventHandler Click;

        /// <summary>
        /// <see cref="Click"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            // The new Click takes mouse args and only fires from a mouse click, not from a
            // keyboard-made click.
            if (Click != null)
                Click(this, new DzMouseEventArgs(e));
            base.OnMouseClick(e);
        }

        /// <summary>
        /// 사용자가 컨트롤을 더블 클릭했을 때 발생시키는 이벤트.
        /// </summary>
        public event DzMouseEventHandler DoubleClick;

        /// <summary>
        /// <see cref="DoubleClick"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="MouseEventArgs"/></param>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            if (DoubleClick != null)
            {
                // The args object is created only when someone is subscribed.
                DzMouseEventArgs arg = new DzMouseEventArgs(e);
                DoubleClick(this, arg);
            }

            base.OnMouseDoubleClick(e);
        }

        #endregion

        #endregion

        #region IFocusableBase멤버

        /// <summary>
        /// 컨트롤 속성에 설정된 Cell Index로 포커스 이동에 설정됐을 경우에 발생시키는 이벤트.
        /// </summary>
        public event DzEventHandler EnterCell;

        /// <summary>
        /// <see cref="EnterCell"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected override void OnEnter(EventArgs e)
        {
            // Raised before the base handler, so EnterCell subscribers run ahead of the standard
            // Enter event.
            if (EnterCell != null)
                EnterCell(this, new DzEventArgs());
            base.OnEnter(e);
        }

        /// <summary>
        /// 컨트롤 속성에 설정된 Cell Index로 포커스 이동에 설정됐을 경우에 발생시키는 이벤트.
        /// </summary>
        public event DzEventHandler LeaveCell;

        /// <summary>
        /// <see cref="LeaveCell"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="EventArgs"/></param>
        protected override void OnLostFocus(EventArgs e)
        {
            // This is raised from OnLostFocus rather than OnLeave, so it also fires when the whole
            // window loses focus.
            if (LeaveCell != null)
                LeaveCell(this, new DzEventArgs());
            base.OnLostFocus(e);
        }

        // IFocusableBase의 이벤트
        #region IFocusableBase의 이벤트
        /// <summary>
        /// 다른 Cell로 포커스 이동을 알리는 이벤트.
        /// </summary>
        public event DzMoveFocusEventHandler MoveCell;

        /// <summary>
        /// <see cref="MoveCell"/> 이벤트를 발생시킨다.
        /// </summary>
        /// <param name="e"><see cref="DzMoveFocusEventArgs"/></param>
        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            if (MoveCell != null)
                MoveCell(this, e);
        }

        #endregion

        #endregion

        #region IFocusableBase 멤버

        /// <summary>
        /// 다음 Cell로 이동이 가능한지 점검한다.
        /// </summary>
        public bool CanMoveNext()
        {
            // 필수 입력인데 입력하지 않음.
            if (m_bRequireInput && this.Text.Length == 0)
                return false;

            // A non-required control, or one with any text including spaces, always lets focus
            // move on.
            return true;
        }

        /// <summary>
        /// 매개 변수의 FocusPoistionEnum과 현재 컨트롤의 속성, Index을 참조하여 포커스 이동을 시킨다.
        /// </summary>
        /// <param name="pos"><see cref="FocusPositionEnum"/></param>
        /// <remarks>컨트롤 속성 이동 방향 참조 하여 다음 컨트롤로 Index 설정 해야함.</remarks>
        public void SetFocus(FocusPositionEnum pos)
        {
            // The position is ignored here too, and focus always goes to this control.
            this.Focus();
        }

        #endregion

        #region IKeyboardBase 멤버

        // IKeyboardBase의 이벤트
        #region IKeyboardBase의 이벤트
        /// <summary>
        ///  키를 눌렀을 때 발생시키는 이벤트.
        /// </summary>
        public event DzKeyEventHandler KeyDown;

        /// <summary>
        /// 키을 눌렀을 때 발생시키는 이벤트.
        /// </summary>
        public event DzKeyPressEventHandler KeyPress;

        /// <summary>
        /// 키을 떼었을 때 발생시키는 이벤트.
        /// </summary>
        public event DzKeyEventHandler KeyUp;

        #endregion
        #endregion

        /// <summary>
        /// 핸들을 작성하기 전에 항목을 다시 정렬하는 기능을 원하는 경우 이 기능을 재정의합니다.
        /// 컨트롤을 표시하면 이 메서드가 PerformLayout 메서드 대신 호출됩니다.
        /// </summary>
        protected override void OnCreateControl()
        {
            // The override adds nothing yet and only keeps the base order of creation.
            base.OnCreateControl();
        }

        /// <summary>
        /// 명령 키를 처리합니다.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // condition: TAB
            if (keyData == Keys.Tab)
            {
                if (ControlUtil.IsControlPress() || ControlUtil.IsAltPress()) { }
                else
                {
                    // Plain Tab is sent to OnKeyDown so the KeyDownEdit and KeyDown subscribers
                    // decide where focus goes. Returning true keeps Windows Forms from also moving
                    // focus by tab order.
                    this.OnKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
            }
            // condition: Shift + TAB
            else if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
            {
                // Shift+Tab with Ctrl or Alt also held is left to the base handling.
                if (ControlUtil.IsControlPress() || ControlUtil.IsAltPress()) { }
                else
                {
                    // Shift+Tab takes the same path as Tab, so subscribers get Shift in the key
                    // data to tell the direction apart.
                    this.OnKeyDown(new KeyEventArgs(keyData));
                    return true;
                }
            }
            // Tab with Ctrl or Alt, and every other key, falls through to the default command-key
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
