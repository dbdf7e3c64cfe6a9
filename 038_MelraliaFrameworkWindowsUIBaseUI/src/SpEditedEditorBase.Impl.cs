/*
 * Ties the editor's focus, keyboard and editing lifecycle to its own event set. Entering the box
 * records the text and arms a one-time StartEdit. Tab and Shift+Tab raise KeyDown and then end the
 * edit through OnEnd, which raises FinishEdit and MoveCell; every other key goes to the Edit
 * variants of the key events. Typed characters are filtered by InputChars and RejectChars. Gaining
 * focus copies the parent form's IME mode, and gaining or losing focus refreshes colours through
 * SetBackColor.
 */
using System;
using System.Windows.Forms;

using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;
namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract partial class SpEditedEditorBase
    {
        #region IControlBase
        public event DzErrorEventHandler DzError;
        protected virtual void OnDzError(DzErrorEventArgs e)
        {
            if(DzError != null)
                DzError(this, e);
        }
        #endregion
        #region IFocusableBase
        /// <summary>
        /// 컨트롤상에서 사용자가 작업할 수 있는 컨트롤이 있는지 확인한다.
        /// </summary>
        /// <returns></returns>
        public bool CanFocusing()
        {
            // True only when the control is both enabled and visible.
            if(this.Enabled && this.Visible)
                return true;

            return false;
        }

        /// <summary>
        /// 사용자작업 가능한 컨트롤을 반환한다.
        /// </summary>
        /// <param name="pos"></param>
        /// <returns></returns>
        public Control GetFocusControl(FocusPositionEnum pos)
        {
            // The position argument is ignored; the editor is its own single focus target.
            if(CanFocusing())
                return this;
            else
                return null;
        }

        /// <summary>
        /// SetCurCell 되었을 때 발생
        /// </summary>
        public event DzEventHandler EnterCell;
        protected override void OnGotFocus(EventArgs e)
        {
            Form parentForm = this.FindForm();

            if(parentForm != null)
            {
                // Adopts the form's IME mode unless the form's mode is Disable; OnImeModeChanged
                // does the reverse direction.
                if(this.ImeMode != parentForm.ImeMode &&
                    parentForm.ImeMode != ImeMode.Disable)
                    this.ImeMode = parentForm.ImeMode;
            }

            SetBackColor(BackColorType.Auto);

            base.OnGotFocus (e);
        }

        /// <summary>
        /// 셀이 포커스를 얻었을 때 발생
        /// </summary>
        /// <param name="e"></param>
        protected override void OnEnter(EventArgs e)
        {
            // 편집모드 설정
            m_bStartEdit = true;

            if(EnterCell != null)
                EnterCell(this, new DzEventArgs());

            // Saved so FinishEdit can report the text as it was when focus arrived, as the old
            // value.
            m_strPrevText = this.Text;

            // Stays true until Enter or Tab ends the edit from the keyboard; while true, OnLeave
            // ends the edit itself without a move request.
            m_bLostFocusByMouse = true;

            // Text is selected in full only when MultiLines is off and no mouse click has been
            // recorded since the last leave.
            if(!m_bMultiLine && !m_bMouseClickEdit)
            {
                // 전체 텍스트 선택
				SelectionStart = 0;
				SelectionLength = Text.Length;
            }

            base.OnEnter (e);
        }

        /// <summary>
        /// ClearCurCell 되었을 때 발생
        /// </summary>
        public event DzEventHandler LeaveCell;
        protected override void OnLostFocus(EventArgs e)
        {
            // LeaveCell fires before the colours are refreshed.
            if(this.LeaveCell != null)
                LeaveCell(this, new DzEventArgs());

            SetBackColor(BackColorType.Auto);

            base.OnLostFocus (e);
        }

        /// <summary>
        /// 포커스 이동시에 발생한다.
        /// </summary>
        public event DzMoveFocusEventHandler MoveCell;
        protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
        {
            if(MoveCell != null)
                MoveCell(this, e);
        }
        #endregion
        #region IEditableBase
        public bool CanMoveNext()
        {
            // Only a required editor with empty text blocks moving on; any text, even a single
            // space, passes.
            if(this.m_bRequireInput && Text.Length == 0)
                return false;

            return true;
        }

        public void SetFocus(FocusPositionEnum pos)
        {
            // The position argument is ignored.
            Focus();
        }
        #endregion
        #region IKeyboardBase
        public event DzKeyEventHandler KeyDown;
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only plain Tab and Shift+Tab count as move keys; with Ctrl or Alt held they are
            // handled as ordinary edit keys.
            bool bMoveKey = (e.KeyData == Keys.Tab || e.KeyData == (Keys.Tab | Keys.Shift)) &&
                !ControlUtil.IsControlPress() && !ControlUtil.IsAltPress();

            if(!bMoveKey)
            {
                // Ordinary keys return before base.OnKeyDown, so the inherited TextBox key-down
                // event is not raised for them; only KeyDownEdit sees them.
                OnKeyDownEdit(e);
                return;
            }

            DzKeyEventArgs arg = new DzKeyEventArgs(e);

            if(KeyDown != null)
                KeyDown(this, arg);

            // A subscriber setting Cancel marks the key handled and stops the edit from ending.
            e.Handled = arg.Cancel;

            if(!arg.Cancel)
            {
                if(e.KeyData == Keys.Tab)
                {
                    // Cleared so the OnLeave that follows a move does not end the edit a second
                    // time.
                    m_bLostFocusByMouse = false;
                    OnEnd(true, true, DirectionEnum.Right);
                }
                else if(e.KeyData == (Keys.Tab | Keys.Shift))
                {
                    m_bLostFocusByMouse = false;
                    OnEnd(true, true, DirectionEnum.Left);
                }
            }

            base.OnKeyDown(e);
        }

        public event DzKeyEventHandler KeyUp;
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // Same move-key test as OnKeyDown, but key-up never ends an edit.
            bool bMoveKey = (e.KeyData == Keys.Tab || e.KeyData == (Keys.Tab | Keys.Shift)) &&
                !ControlUtil.IsControlPress() && !ControlUtil.IsAltPress();

            if(!bMoveKey)
            {
                OnKeyUpEdit(e);
                return;
            }

            DzKeyEventArgs arg = new DzKeyEventArgs(e);

            if(KeyUp != null)
                KeyUp(this, arg);

            e.Handled = arg.Cancel;

            base.OnKeyUp(e);
        }

        public event DzKeyPressEventHandler KeyPress;
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // The filter runs before the base, so a rejected character is already marked handled
            // when TextBox processes it.
            OnKeyPressEdit(e);
            base.OnKeyPress(e);
        }

        public event DzEditEventHandler StartEdit;
        protected virtual bool OnDzStartEdit(DzEditEventArgs e)
        {
            if(StartEdit != null)
                StartEdit(this, e);

            // True means no subscriber cancelled.
            return !e.Cancel;
        }

        public event DzEditEventHandler FinishEdit;
        protected virtual bool OnDzFinishEdit(DzEditEventArgs e)
        {
            if(FinishEdit != null)
                FinishEdit(this, e);

            return !e.Cancel;
        }

        public event DzKeyEventHandler KeyDownEdit;
        protected void OnKeyDownEdit(KeyEventArgs e)
        {
            // StartEdit is raised once per focus entry, on the first ordinary key down, with the
            // current text as the old value and an empty new value.
            if(m_bStartEdit)
            {
                OnDzStartEdit(new DzEditEventArgs(this.Text, ""));
                m_bStartEdit = false;
            }

            DzKeyEventArgs arg = new DzKeyEventArgs(e);

            if(KeyDownEdit != null)
                KeyDownEdit(this, arg);

            e.Handled = arg.Cancel;

        }

        public event DzKeyEventHandler KeyUpEdit;
        protected void OnKeyUpEdit(KeyEventArgs e)
        {
            DzKeyEventArgs arg = new DzKeyEventArgs(e);

            if(KeyUpEdit != null)
                KeyUpEdit(this, arg);

            e.Handled = arg.Cancel;
        }

        public event DzKeyPressEventHandler KeyPressEdit;
        protected void OnKeyPressEdit(KeyPressEventArgs e)
        {
            DzKeyPressEventArgs arg = new DzKeyPressEventArgs(e.KeyChar);

            if(KeyPressEdit != null)
                KeyPressEdit(this, arg);

            e.Handled = arg.Cancel;

            // Backspace, and characters a subscriber already cancelled, skip both filters.
            if(e.KeyChar != '\b' && !e.Handled)
            {
                if(InputChars != string.Empty)
                {
					// Handled ends true unless the character appears in InputChars; for example,
					// with InputChars "abc" the key 'x' stays handled (blocked) and 'b' is let
					// through.
					foreach(char s in InputChars)
                    {						
                        if(s.Equals(e.KeyChar))
                        {
                            e.Handled = false;
                            break;
                        }                        
                        else
                            e.Handled = true;						
                    }
                }

                // Checked after InputChars, so a character listed in both is rejected.
                if(RejectChars != string.Empty)
                {
					foreach(char s in RejectChars)
                    {
                        if(s.Equals(e.KeyChar))
                            e.Handled = true;
                    }
                }
            }
        }
        #endregion
    }
}
