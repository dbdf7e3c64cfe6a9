using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using Melralia.Framework.Windows.Interfaces;
using Common = Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// Summary description for SpCheckBoxBase.
	/// </summary>
    [ToolboxItem(false)]
    public class SpCheckBoxBase : System.Windows.Forms.CheckBox, IControlBase, IFocusableBase, IKeyboardBase
    {
        #region DzError... Event-Handler 추가 코드

        /// <summary>
        /// 컨트롤 처리중 에러를 전달할 이벤트를 발생시킵니다.
        /// </summary>
        [Category("IT"), Description("컨트롤 처리중 에러를 전달할 이벤트를 발생시킵니다.")]
        public event DzErrorEventHandler DzError;

        /// <summary>
        /// 컨트롤 처리중 에러를 전달할 이벤트를 발생시킵니다.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            // Raised only when a handler is attached; with no subscribers the error is dropped
            // silently rather than thrown.
            if (DzError != null) DzError(this, e);
        }

        #endregion

        #region IFocusableBase Interface 구현
        /// <summary>
        /// 자신의 위치로 포커스 이동이 가능한지 판단하기 위한 함수 입니다.
        /// </summary>
        /// <returns>자신의 위치로 포커스 이동이 가능하면 true, 그렇지 않으면 false</returns>
        public bool CanFocusing()
        {
            // A checkbox drawn as a button (Appearance.Button) is never offered focus by this
            // check, even when enabled and visible.
            return Enabled && Visible && this.Appearance == Appearance.Normal;
        }

        /// <summary>
        /// 포커스를 가질 수 있는 컨트롤을 반환합니다.
        /// </summary>
        /// <param name="pos">위치</param>
        /// <returns>포커스를 가질 수 있는 컨트롤</returns>
        public System.Windows.Forms.Control GetFocusControl(FocusPositionEnum pos)
        {
            // The requested position is ignored; a checkbox has one focus target, so it returns
            // itself or null when it cannot take focus.
            if (CanFocusing())
                return this;
            else
                return null;
        }
        #endregion

        #region EnterCell, LeaveCell 이벤트 처리
        /// <summary>
        /// SpreadX 스타일의 컨트롤 EnterCell 이벤트 핸들러이다.
        /// </summary>
        [Category("IT"), Description("SpreadX 스타일의 컨트롤 EnterCell 이벤트 핸들러이다.")]
        public event DzEventHandler EnterCell;

        /// <summary>
        /// 포커스를 얻을 때 호출됩니다.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
        }

        /// <summary>
        /// EnterCell 이벤트가 발생할 때 JOD에서 발생시키는 이벤트.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(System.EventArgs e)
        {
            // EnterCell fires before the base Enter handlers, so EnterCell subscribers run ahead
            // of ordinary Enter subscribers.
            if (EnterCell != null) EnterCell(this, new DzEventArgs());
            base.OnEnter(e);
        }



        /// <summary>
        /// SpreadX 스타일의 컨트롤 LeaveCell 이벤트 핸들러이다.
        /// </summary>
        [Category("IT"), Description("SpreadX 스타일의 컨트롤 LeaveCell 이벤트 핸들러이다.")]
        public event DzEventHandler LeaveCell;

        /// <summary>
        /// LeaveCell 이벤트가 발생할 때 발생시키는 이벤트.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLostFocus(System.EventArgs e)
        {
            // LeaveCell is tied to LostFocus rather than Leave, so it fires on every focus loss,
            // including switching to another window.
            if (LeaveCell != null) LeaveCell(this, new DzEventArgs());

            base.OnLostFocus(e);
        }
        #endregion

        #region IMoveFocusable Interface 구현
        #region 이벤트 MoveCell

        /// <summary>
        /// SpreadX 스타일의 컨트롤 MoveCell 이벤트 핸들러이다.
        /// </summary>
        [Category("IT"), Description("SpreadX 스타일의 컨트롤 MoveCell 이벤트 핸들러이다.")]
        public event DzMoveFocusEventHandler MoveCell;

        /// <summary>
        /// MoveCell 이벤트 처리 함수입니다.
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            if (MoveCell != null) MoveCell(this, e);
        }
        #endregion

        #region 함수 CanMoveNext

        /// <summary>
        /// 포커스 이동이 가능한지 판단 (컨트롤이 기본적으로 이동이 불가능하면 포커스 이동과 무관하지만,
        /// 조건에 따라 하나의 컨트롤 내에서 포커스 이동이 가능하다면 이 함수를 체크해야 한다.
        /// e.g) 컨트롤이 실제 Single Line Text Box이면 OnMoveFocus 이벤트를 Up, Down 에 대해 발생시킨다.
        /// Multi Line Text Box이면 OnMoveFocus 이벤트를 Left, Right에 대해 발생시킨다.
        /// </summary>
        /// <returns>포커스 이동이 가능하면 true, 그렇지 않으면 false</returns>
        public bool CanMoveNext()
        {
            // Always true: a checkbox has no internal positions to move through, so every arrow or
            // Enter press leaves the control.
            return true;
        }

        /// <summary>
        /// 포커스를 해당 위치로 이동시킵니다.
        /// </summary>
        /// <param name="pos">위치</param>
        public void SetFocus(FocusPositionEnum pos)
        {
            // The position is ignored because the control has a single focus target.
            this.Focus();
        }

        #endregion

        #endregion

        #region ProcessCmdKey... 항목 추가
        /// <summary>
        /// KeyDown 키를 자동으로 MoveFocus 시키기 때문에 Key 이벤트를 처리한다.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Plain Tab is consumed here so the form's own tab navigation never runs; moving focus
            // is left to KeyDown subscribers.
            if (keyData == Keys.Tab)
            {
                // With Ctrl or Alt held the key falls through to the base handling, so shortcuts
                // such as Ctrl+Tab keep working.
                if (!Common::ControlUtil.IsControlPress() && !Common::ControlUtil.IsAltPress())
                {
                    // Returning true swallows Tab even when nothing subscribes to KeyDown, so
                    // focus then stays on this control.
                    if (this.KeyDown != null)
                        this.KeyDown(this, new DzKeyEventArgs(keyData));

                    return true;
                }
            }
            else if (keyData == (Keys.Shift | Keys.Tab))
            {
                if (!Common::ControlUtil.IsControlPress() && !Common::ControlUtil.IsAltPress())
                {
                    if (this.KeyDown != null)
                        this.KeyDown(this, new DzKeyEventArgs(keyData));

                    return true;
                }
            }

            switch (keyData)
            {
                case Keys.Left:
                case Keys.Right:
                case Keys.Up:
                case Keys.Down:
                case Keys.Return:
                    // Any modifier makes the key fall through to base, so Shift+Arrow and
                    // Ctrl+Enter keep their default behaviour.
                    if (!Common::ControlUtil.IsControlPress() && !Common::ControlUtil.IsShiftPress() && !Common::ControlUtil.IsAltPress())
                    {
                        if (keyData == Keys.Left)
                        {

                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Left, keyData));
                        }
                        else if (keyData == Keys.Up)
                        {
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Up, keyData));
                        }
                        else if (keyData == Keys.Right || keyData == Keys.Return)
                        {
                            // Enter moves focus the same way as Right, so pressing Enter advances
                            // to the next field.
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
                        }
                        else if (keyData == Keys.Down)
                        {
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
                        }

                        // Arrows and Enter are always consumed, even with no MoveCell subscriber,
                        // so the checkbox's own arrow handling never runs.
                        return true;
                    }
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region IKeyboardBase Interface 구현
        #region 이벤트

        /// <summary>
        /// SpreadX 컨트롤 스타일의 PreviewKeyDown 항목
        /// </summary>
        [Category("IT")]
        [Description("SpreadX 컨트롤 스타일의 PreviewKeyDown 항목")]
        public event DzKeyEventHandler KeyDown;

        /// <summary>
        /// SpreadX 컨트롤 스타일의 KeyPress 항목
        /// </summary>
        [Category("IT")]
        [Description("SpreadX 컨트롤 스타일의 KeyPress 항목")]
        public event DzKeyPressEventHandler KeyPress;

        /// <summary>
        /// SpreadX 컨트롤 스타일의 KeyUp 항목
        /// </summary>
        [Category("IT")]
        [Description("SpreadX 컨트롤 스타일의 KeyDown 항목")]
        public event DzKeyEventHandler KeyUp;
        #endregion

        // The keys that ProcessCmdKey does not take (all but Tab, the arrows and Enter) raise the
        // events above, which hide the inherited ones.
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.KeyDown != null) this.KeyDown(this, new DzKeyEventArgs(e));
            base.OnKeyDown(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.KeyPress != null) this.KeyPress(this, new DzKeyPressEventArgs(e.KeyChar));
            base.OnKeyPress(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (this.KeyUp != null) this.KeyUp(this, new DzKeyEventArgs(e));
            base.OnKeyUp(e);
        }
        #endregion
    }

}
