/*
 * A borderless WinForms text box that filters typed characters, can expand a plus key into zeros,
 * and raises InputEnd when editing finishes. Keys go first through ProcessCmdKey (Escape, F12,
 * Return, plus), then OnKeyPress (accept and reject lists, plus on empty text), while
 * OnTextChanged ends input once the length reaches MaxLength. Each keyboard or auto-skip end path
 * clears m_bLostFocusByMouse before calling OnEnd. OnLeave raises its own end notification only
 * while that flag is still true.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interfaces;
using System.Drawing.Design;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	[ToolboxItem(false)]
	public class SbTextBoxBase : System.Windows.Forms.TextBox
	{
		private const uint EM_CHARFROMPOS = 0x00D7;

		public event Melralia.Framework.Windows.UI.BaseUIElements.InputEndHandler InputEnd;
		public event Melralia.Framework.Windows.UI.BaseUIElements.KeyDownEditHandler KeyDownEdit;
		public event Melralia.Framework.Windows.UI.BaseUIElements.KeyUpEditHandler KeyUpEdit;
		public event Melralia.Framework.Windows.UI.BaseUIElements.KeyPressEditHandler KeyPressEdit;
		private bool m_bUsePlusZeroInput = false;
		private string m_strInputChars = string.Empty;
		private string m_strRejectChars = string.Empty;
		/// <summary>
		/// Starts true and is only ever set to false in this class, so OnLeave raises an end
		/// notification only until the first keyboard or auto-skip end.
		/// </summary>
		private bool m_bLostFocusByMouse = true;
		private bool m_bAutoSkip = true;
		private bool m_bAutoFrontCursor = true;
		private string m_prevText = string.Empty;
		/// <summary>
		/// Becomes true once the window handle exists, so text assigned before that never triggers
		/// auto-skip in OnTextChanged.
		/// </summary>
		private bool m_instance = false;

		public SbTextBoxBase()
		{
			this.BorderStyle = BorderStyle.None;
			this.Margin = new Padding(0);
		}

		protected override void CreateHandle()
		{
			base.CreateHandle();
			this.m_instance = true;
		}

		#region 공용

		#region 표시 오류 수정
		/// <summary>
		/// The attribute gives the designer White as the default BackColor to compare against; the
		/// getter and setter only pass through to the base.
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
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
		#endregion

		#region 입력 문자
		/// <summary>
		/// 입력 문자
		/// </summary>
		public string InputChars
		{
			get { return this.m_strInputChars; }
			set
			{
				if (string.IsNullOrEmpty(value))
					this.m_strInputChars = "";
				else
					this.m_strInputChars = value;
			}
		}
		#endregion

		#region 거부 문자
		/// <summary>
		/// 거부 문자
		/// </summary>
		public string RejectChars
		{
			get { return m_strRejectChars; }
			set
			{
				if (string.IsNullOrEmpty(value))
					m_strRejectChars = "";
				else
					m_strRejectChars = value;
			}
		}
		#endregion

		#region 자동 Cursor 이동
		/// <summary>
		/// 자동 Cursor 이동(↑, ↓, Page↑, Page↓)
		/// </summary>
		public bool AutoFrontCursor
		{
			get { return m_bAutoFrontCursor; }
			set { m_bAutoFrontCursor = value; }
		}
		#endregion

		#region 자동 건너 뛰기
		/// <summary>
		/// 자동 건너뛰기
		/// ****최대 입력 글자 수*****
		/// </summary>
		public bool AutoSkip
		{
			get { return m_bAutoSkip; }
			set { m_bAutoSkip = value; }
		}
		#endregion

		#region 숫자 입력시 '+' Key로 '0' 생성 속성
		/// <summary>
		/// 숫자 입력시 '+' Key로 '0' 생성 속성
		/// </summary>
		public bool UsePlusKeyZeroInput
		{
			get { return m_bUsePlusZeroInput; }
			set { m_bUsePlusZeroInput = value; }
		}
		#endregion



		#endregion

		#region 상속

		/// <summary>
		/// The first two flags and the direction go to subscribers unchanged; nothing is raised
		/// when there are no subscribers.
		/// </summary>
		protected virtual void OnEnd(bool bOk, bool bUseKeyPress, Melralia.Framework.Windows.Interfaces.DirectionEnum Direction, bool bLostFocusByMouse)
		{
			if (InputEnd != null)
				InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
		}

		protected override void OnImeModeChanged(EventArgs e)
		{
			// Copies the IME mode to the parent, unless the mode is Disable.
			if (this.Parent != null && this.ImeMode != ImeMode.Disable)
				this.Parent.ImeMode = this.ImeMode;

			base.OnImeModeChanged(e);
		}

		protected override void OnTextChanged(EventArgs e)
		{
			if (this.Text != string.Empty)
			{
				char[] Buffer = this.Text.ToCharArray();
				char OneChar = Buffer[Buffer.Length - 1];
				// A last character in the OtherLetter category moves the auto-skip threshold to
				// MaxLength + 1; for any other last character it is MaxLength. For example, with
				// MaxLength 4, "1234" ends input at length 4.
				if (System.Char.GetUnicodeCategory(OneChar) == System.Globalization.UnicodeCategory.OtherLetter)
				{
					if (m_bAutoSkip && this.MaxLength != 0 && this.Text.Length == this.MaxLength + 1 && this.m_instance == true)
					{
						m_bLostFocusByMouse = false;
						this.OnEnd(true, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Right, false);
					}
				}
				else
				{
					if (m_bAutoSkip && this.MaxLength != 0 && this.Text.Length == this.MaxLength && this.m_instance == true)
					{
						m_bLostFocusByMouse = false;
						this.OnEnd(true, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Right, false);
					}
				}
			}

			base.OnTextChanged(e);
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			// Backspace (character 8) skips both filters and the plus handling.
			if (e.KeyChar != 8) // Back Space
			{
				if (this.InputChars != string.Empty)
				{
					string strAcceptChars = this.InputChars;
					// Handled ends up true unless the key appears in InputChars. With InputChars
					// "0123456789", typing 'a' sets Handled true on every pass.
					for (int i = 0; i < strAcceptChars.Length; i++)
					{
						char cAcceptOneChar = strAcceptChars[i];
						if (cAcceptOneChar.Equals(e.KeyChar))
						{
							e.Handled = false;
							break;
						}
						else
							e.Handled = true;
					}
				}

				if (this.RejectChars != string.Empty)
				{
					string strRejectChars = this.RejectChars;
					// The reject list runs after the accept list, so a character found in both is
					// still rejected.
					for (int i = 0; i < strRejectChars.Length; i++)
					{
						char cRejectOneChar = strRejectChars[i];
						if (cRejectOneChar.Equals(e.KeyChar))
							e.Handled = true;
					}
				}

				if (e.KeyChar == '+' && this.Text == string.Empty && this.m_bUsePlusZeroInput)  // 숫자 입력시 '+' Key로 '0' 생성 기능
				{
					// MaxLength 0 means no limit, so "000" is inserted at the caret and the plus
					// itself is dropped. A small MaxLength such as 2 fills the box with "00" and
					// ends input instead.
					if (this.MaxLength == 0 || this.MaxLength > 3)
					{
						int current = this.CurrentCaretPos();
						this.Text = this.Text.Insert(current, "000");
						this.SelectionStart = current + 3;
						e.Handled = true;
					}
					else
					{
						string strText = string.Empty;
						for (int i = 0; i < this.MaxLength; i++)
							strText += "0";
						this.Text += strText;

						this.m_bLostFocusByMouse = false;
						this.OnEnd(true, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Right, false);
					}
				}
			}

			if (KeyPressEdit != null)
				KeyPressEdit(e);

			base.OnKeyPress(e);
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (KeyDownEdit != null)
				KeyDownEdit(e);
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			if (KeyUpEdit != null)
				KeyUpEdit(e);
			base.OnKeyUp(e);
		}

		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			// Escape ends input with bOk false but does not return true, so base key processing
			// still runs; F12 and Return consume the key.
			if (keyData == Keys.Escape)
			{
				m_bLostFocusByMouse = false;
				this.OnEnd(false, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Right, false);
			}
			else if (keyData == Keys.F12)
			{
				m_bLostFocusByMouse = false;
				this.OnEnd(false, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Right, false);

				return true;
			}
			else if (keyData == Keys.Return)
			{
				m_bLostFocusByMouse = false;
				this.OnEnd(true, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Right, false);

				return true;
			}
			else if (keyData == Keys.Add || keyData == (Keys.Shift | Keys.Oemplus))
			{
				if (this.m_bUsePlusZeroInput)  // 숫자 입력시 '+' Key로 '0' 생성 기능
				{
					int current = this.CurrentCaretPos();

					// Inserts "000" only if three more digits still leave room below MaxLength:
					// with MaxLength 10 and 5 characters, 10 > 8 holds. With MaxLength 6 and 4
					// characters it fails, and the loop pads only 2 zeros at the caret.
					if (this.MaxLength == 0 || this.MaxLength > Text.Length + 3)
					{
						this.Text = this.Text.Insert(current, "000");
						this.SelectionStart = current + 3;
						return true;
					}
					else
					{
						string strText = string.Empty;
						for (int i = 0; i < this.MaxLength - Text.Length; i++)
							strText += "0";
						this.Text = this.Text.Insert(current, strText);
					}
				}
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}

		/// <summary>
		/// Falls back to Text.Length, the end of the text, when GetCaretPos fails or any step
		/// throws.
		/// </summary>
		private int CurrentCaretPos()
		{
			int iCount = Text.Length;

			try
			{
				Point Coord = new Point(0, 0);
				if (User32.GetCaretPos(ref Coord))
				{
					// EM_CHARFROMPOS takes x in the low word and y in the high word; caret (20, 3)
					// becomes 20 + 3 * 65536 = 196628. The low word of the result is the character
					// index.
					int iRes = User32.SendMessage((int)this.Handle, EM_CHARFROMPOS, 0, Coord.X + Coord.Y * 0x10000);
					iCount = iRes & (0xffff);
				}
			}
			catch
			{
				return iCount;
			}

			return iCount;
		}

		protected override void OnLeave(EventArgs e)
		{
			// Only reached with the flag true, so the end is reported with the Current direction
			// and as caused by the mouse.
			if (m_bLostFocusByMouse)
				this.OnEnd(true, true, Melralia.Framework.Windows.Interfaces.DirectionEnum.Current, true);

			base.OnLeave(e);
		}

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
		}

		protected override void OnLostFocus(EventArgs e)
		{
			base.OnLostFocus(e);
		}

		protected override void OnValidating(CancelEventArgs e)
		{
			base.OnValidating(e);
		}

		protected override void WndProc(ref Message m)
		{
			// 0x010F is WM_IME_COMPOSITION. When bits 16–23 of WParam are nonzero, the low byte
			// moves up to the second byte and those bits move down to the low byte: 0x00AB00CD
			// becomes 0xCDAB.
			if (m.Msg == 0x010F) // TextBox IME 한/영 전환
			{
				int low = (int)m.WParam;
				int newlow = (low & 0x0ff) << 8;
				int newhigh = (low & 0xff0000) >> 16;

				if (newhigh != 0)
				{
					m.WParam = (IntPtr)(newlow + newhigh);
				}
			}

			base.WndProc(ref m);
		}
		#endregion
	}
}
