using System;
using System.ComponentModel;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// 라디오 버튼 컨트롤
    /// </summary>
		[ToolboxItem(false)]
		public class SpRadioButtonBase : RadioButton,
            IFocusableBase, IKeyboardBase, IControlBase
		{

            /// <summary>
            /// SpRadioButtonBase 생성자
            /// </summary>
            public SpRadioButtonBase() : base()
            { 
            }
			
#region IDzError Member
            /// <summary>
            /// 오류 발생 이벤트
            /// </summary>
            public event DzErrorEventHandler DzError;

            /// <summary>
            /// 오류 발생 이벤트 처리용
            /// </summary>
            /// <param name="e"></param>
            protected virtual void OnDzError(DzErrorEventArgs e)
            {
                if (this.DzError != null) this.DzError(this, e);
            }
#endregion

#region IFocusableBase Member

            /// <summary>
            /// Focus받을수 있는지 나타내는값이다.
            /// </summary>
            /// <returns></returns>
            public bool CanFocusing()
            {
                // Button-style appearance does not count as focusable, even when enabled and
                // visible.
                return (this.Enabled && this.Visible && this.Appearance == Appearance.Normal);
            }

            /// <summary>
            /// Focus를 받을 컨트롤을 반환한다.
            /// </summary>
            /// <param name="pos"></param>
            /// <returns></returns>
            public Control GetFocusControl(FocusPositionEnum pos)
            {
                // The position is ignored, and null means the caller must look elsewhere for a
                // focus target.
                if (this.CanFocusing()) return this;
                else return null;
            }

            /// <summary>
            /// Cell에 진입했을 때 발생한다.
            /// </summary>
            public event DzEventHandler EnterCell;

            /// <summary>
            /// GotFocus 이벤트
            /// </summary>
            /// <param name="e"></param>
            protected override void OnGotFocus(EventArgs e)
            {
                base.OnGotFocus(e);
            }

            /// <summary>
            /// Enter 이벤트
            /// </summary>
            /// <param name="e"></param>
            protected override void OnEnter(EventArgs e)
            {
                // EnterCell is raised before base.OnEnter, so its handlers run ahead of the
                // standard Enter subscribers.
                if (this.EnterCell != null)
                    this.EnterCell(this, new DzEventArgs());

                base.OnEnter(e);
            }

            /// <summary>
            /// Cell에서 벗어났을 때 발생한다.
            /// </summary>
            public event DzEventHandler LeaveCell;

            /// <summary>
            /// LostFocus 이벤트
            /// </summary>
            /// <param name="e"></param>
            protected override void OnLostFocus(EventArgs e)
            {
                // LeaveCell is tied to LostFocus rather than Leave, and it is raised before the
                // base LostFocus handlers.
                if (this.LeaveCell != null)
                    this.LeaveCell(this, new DzEventArgs());
                
                base.OnLostFocus(e);
            }

            /// <summary>
            /// Focus가 이동할때 이벤트
            /// </summary>
            public event DzMoveFocusEventHandler MoveCell;

            /// <summary>
            /// Move이벤트 처리용
            /// </summary>
            /// <param name="e"></param>
            protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
            {
                if (this.MoveCell != null)
                    this.MoveCell(this, e);
            }

            /// <summary>
            /// 다음셀로 갈수 있면 true를 다른셀로 갈수 없으면 false를 리턴한다.
            /// </summary>
            /// <returns></returns>
            public bool CanMoveNext()
            {
                return true;
            }

            /// <summary>
            /// Focus를 설정한다.(Top, Bottom, Left, Rigth를 줄수있다.)
            /// </summary>
            /// <param name="pos"></param>
            public void SetFocus(FocusPositionEnum pos)
            {
                // The position is ignored, and the control is focused the same way from any
                // direction.
                this.Focus();
            }

#endregion

#region IKeyboardBase 멤버

            /// <summary>
            /// ProcessCmdKey
            /// </summary>
            /// <param name="msg"></param>
            /// <param name="keyData"></param>
            /// <returns></returns>
            protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
            {
                // Tab키
                if (keyData == Keys.Tab)
                {
                    // If ControlUtil reports Control or Alt held, Tab is not consumed and falls
                    // through to base handling.
                    if (!(ControlUtil.IsControlPress() || ControlUtil.IsAltPress()))
                    {
                        // This KeyDown is the DzKeyEventHandler event declared below, which hides
                        // Control.KeyDown. Listeners on the base KeyDown will not see Tab here.
                        if (this.KeyDown != null)
                            this.KeyDown(this, new DzKeyEventArgs(keyData));

                        // Returning true consumes Tab even when KeyDown has no subscribers, so the
                        // standard Windows Forms tab order never runs for this control.
                        return true;
                    }
                }
                // 역방향 Tab키
                else if (keyData == (Keys.LButton | Keys.Back | Keys.Shift))
                {
                    // Keys.LButton | Keys.Back has the same value as Keys.Tab, so this is
                    // Shift+Tab. Like plain Tab, it is raised through this class's KeyDown and
                    // consumed.
                    if (!(ControlUtil.IsControlPress() || ControlUtil.IsAltPress()))
                    {
                        if (this.KeyDown != null)
                            this.KeyDown(this, new DzKeyEventArgs(keyData));
                        
                        return true;
                    }
                }
                // 방향키, 엔터키
                else if (keyData == Keys.Left ||
                         keyData == Keys.Up || 
                         keyData == Keys.Right ||
                         keyData == Keys.Down ||
                         keyData == Keys.Enter)
                {
                    // If Control, Shift or Alt is reported held, these keys fall through to base
                    // handling.
                    if (!(ControlUtil.IsControlPress() || ControlUtil.IsShiftPress() || ControlUtil.IsAltPress()))
                    {
                        // 왼쪽키
                        if (keyData == Keys.Left)
                        {
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Left, keyData));
                        }
                        // 위쪽키
                        else if (keyData == Keys.Up)
                        {
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Up, keyData));
                        }
                        // 오른쪽키, 엔터키
                        else if (keyData == Keys.Right || keyData == Keys.Enter)
                        {
                            // Enter moves the same way as the Right arrow.
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
                        }
                        // 아래쪽키
                        else if (keyData == Keys.Down)
                        {
                            OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
                        }

                        // Arrow keys and Enter are consumed even with no MoveCell subscriber, so
                        // RadioButton's own arrow handling never sees them unmodified.
                        return true;
                    }
                }

                // All other keys, including modified Tab, arrows and Enter, take the normal
                // RadioButton path.
                return base.ProcessCmdKey(ref msg, keyData);
            }
            
            /// <summary>
            /// WndProc
            /// </summary>
            /// <param name="m"></param>
            protected override void WndProc(ref Message m)
            {
                base.WndProc(ref m);
            }

            /// <summary>
            /// 키가 눌렸을 때...
            /// </summary>
            public event DzKeyEventHandler KeyDown;

            /// <summary>
            /// 키중 문자를 나타내는 것이 눌렸을 때...
            /// </summary>
            public event DzKeyPressEventHandler KeyPress;

            /// <summary>
            /// 키가 떼어졌을 때...
            /// </summary>
            public event DzKeyEventHandler KeyUp;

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
