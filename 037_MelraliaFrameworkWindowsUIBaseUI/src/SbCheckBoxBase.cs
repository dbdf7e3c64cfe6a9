/*
 * A checkbox that raises its own key and focus events instead of the standard ones and turns
 * navigation keys into focus-moving events. ProcessCmdKey intercepts Tab and Shift+Tab when Ctrl
 * and Alt are up, raises KeyDown with the key data and consumes the key. It also intercepts the
 * arrow keys and Enter when no modifier is held and raises MoveCell with a direction. Entering the
 * control raises EnterCell and losing focus raises LeaveCell, each before the base handler.
 */
namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	using System;
	using System.ComponentModel;
	using System.Drawing.Design;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.Windows.Forms.Design;

	using Melralia.Framework.Windows.Interfaces;
	using Melralia.Framework.Windows.Shared.Common;	

	/// <summary>
	/// ToolboxItem(false) keeps this base control out of the designer toolbox.
	/// </summary>
	[ToolboxItem(false)]
	public class SbCheckBoxBase : System.Windows.Forms.CheckBox, IControlBase, IFocusableBase, IKeyboardBase	
    {
        #region Implements IControlBase
        public new event DzErrorEventHandler DzError;
		protected virtual void OnDzError(DzErrorEventArgs e)
		{
			if (this.DzError != null) this.DzError(this, e);
        }
        #endregion Implements IControlBase

        #region Implements IFocusableBase
		/// <summary>
		/// A checkbox with Appearance.Button reports that it cannot take focus, even when it is
		/// enabled and visible.
		/// </summary>
		public bool CanFocusing()
		{
			return (this.Enabled == true && this.Visible == true && this.Appearance == Appearance.Normal);
		}

		/// <summary>
		/// pos is ignored: the result is this control or null, following CanFocusing.
		/// </summary>
		public Control GetFocusControl(FocusPositionEnum pos)
		{
		    if (this.CanFocusing()) return this;
			else return null;
		}
		#endregion Implements IFocusableBase

        #region Implements IKeyboardBase
		public new event DzEventHandler EnterCell;
		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus( e );
		}
		/// <summary>
		/// EnterCell fires before base.OnEnter, so its handlers run ahead of the standard Enter
		/// event.
		/// </summary>
		protected override void OnEnter(EventArgs e)
		{
			if (this.EnterCell != null) this.EnterCell(this, new DzEventArgs());
			base.OnEnter( e );
		}

		public new event DzEventHandler LeaveCell;
		/// <summary>
		/// LeaveCell is raised from OnLostFocus, not OnLeave, and fires before the base handler.
		/// </summary>
		protected override void OnLostFocus(EventArgs e)
		{
			if (this.LeaveCell != null) this.LeaveCell(this, new DzEventArgs());
			base.OnLostFocus( e );
		}

		public new event DzMoveFocusEventHandler MoveCell;
		protected virtual void OnDzMoveFocus(DzMoveFocusEventArgs e)
		{
			if (this.MoveCell != null) this.MoveCell(this, e);
		}


		/// <summary>
		/// These events hide the Control events of the same names; a subscriber holding a Control
		/// reference attaches to the standard events instead.
		/// </summary>
		public new event DzKeyEventHandler KeyDown;
		public new event DzKeyPressEventHandler KeyPress;
		public new event DzKeyEventHandler KeyUp;

		// The keys that ProcessCmdKey does not take (all but Tab, the arrows and Enter) raise the
		// events above.
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if(this.KeyDown!=null) this.KeyDown(this,new DzKeyEventArgs(e));
			base.OnKeyDown(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			if(this.KeyPress!=null) this.KeyPress(this,new DzKeyPressEventArgs(e.KeyChar));
			base.OnKeyPress(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if(this.KeyUp!=null) this.KeyUp(this,new DzKeyEventArgs(e));
			base.OnKeyUp(e);
		}

		public bool CanMoveNext()
		{
			return true;
		}

		/// <summary>
		/// pos is ignored; focus always goes to the checkbox itself.
		/// </summary>
		public void SetFocus(FocusPositionEnum pos)
		{
			this.Focus();
		}

		/// <summary>
		/// Returning true marks the key as handled, so neither the base control nor the form's Tab
		/// navigation acts on it.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// KeyDown Event에서 키 처리 방식을 변경
			// Keys.Tab, Keys.Shift | Keys.Tab 이 들어 왔을경우 처리
			if (keyData == Keys.Tab)
			{
				// With Ctrl or Alt held, Tab falls through to base.ProcessCmdKey.
				if (ControlUtil.IsControlPress() == false&&ControlUtil.IsAltPress()==false)
				{
					if(this.KeyDown!=null) this.KeyDown(this,new DzKeyEventArgs(keyData));
					return true;
				}                  
			}
			else if (keyData == (Keys.Tab | Keys.Shift))
            {                
				if(ControlUtil.IsControlPress()==false && ControlUtil.IsAltPress()==false)
				{
					if(this.KeyDown!=null) this.KeyDown(this,new DzKeyEventArgs(keyData));
					return true;
				}
			}

			// Shift also blocks this branch, so Shift+Up, for example, reaches the base handler.
			if (keyData == Keys.Left || keyData == Keys.Up || keyData == Keys.Right || keyData == Keys.Down || keyData == Keys.Enter)
			{
				if(ControlUtil.IsControlPress()==false && ControlUtil.IsShiftPress() == false && ControlUtil.IsAltPress()==false)
				{                
					// Enter maps to DirectionEnum.Right, the same as the Right arrow.
					if (keyData == Keys.Left)
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Left, keyData));
					else if (keyData == Keys.Up)
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Up, keyData));
					else if (keyData == Keys.Right || keyData == Keys.Enter)
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Right, keyData));
					else if (keyData == Keys.Down)
						OnDzMoveFocus(new DzMoveFocusEventArgs(DirectionEnum.Down, keyData));
					// Consuming the arrow keys stops the base checkbox from acting on them; only
					// MoveCell reacts.
					return true;
				}
			}
			
			// Every key not consumed above takes the standard path.
			return base.ProcessCmdKey (ref msg, keyData);

		}
		#endregion Implements IKeyboardBase
	}

}
