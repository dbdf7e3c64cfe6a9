/*
 * A borderless rich text box for field-style data entry. It filters typed characters against allow
 * and reject lists, and can expand the '+' key into zeros. It reports the end of input through
 * InputEnd in three cases: Enter, Escape or F12; reaching MaxLength; or leaving the control.
 * m_bLostFocusByMouse makes sure a keyboard-ended field does not raise InputEnd a second time when
 * focus moves away. Key events are also re-raised through the KeyDownEdit, KeyUpEdit and
 * KeyPressEdit delegates before the base handling runs.
 */
namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    using Melralia.Framework.Windows.Interfaces;
    using Melralia.Framework.Win32;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;

    [ToolboxItem(false)]
    public class SbRichTextBoxBase : RichTextBox
    {
        private string m_strInputChars = string.Empty;
        private string m_strRejectChars = string.Empty;
        private bool m_bUsePlusZeroInput = false;
        /// <summary>
        /// Set to true on every Enter and cleared by each path that raises InputEnd itself, so that
        /// OnLeave only reports leaves that no key caused.
        /// </summary>
        private bool m_bLostFocusByMouse = true;
        private bool m_bAutoSkip = true;
        private bool m_bAutoFrontCursor = true;
        private string m_prevText = string.Empty;
        /// <summary>
        /// Stays false until a window handle exists, so text set during setup cannot trigger the
        /// auto-skip InputEnd.
        /// </summary>
        private bool m_instance = false;

        public event InputEndHandler InputEnd;
        public event KeyDownEditHandler KeyDownEdit;
        public event KeyUpEditHandler KeyUpEdit;
        public event KeyPressEditHandler KeyPressEdit;

        public SbRichTextBoxBase()
        {
            BorderStyle = BorderStyle.None;
            Margin = new Padding(0);
        }

        /// <summary>
        /// Tells the designer that White is the default, so that value is not serialized.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public override Color BackColor
        {
            get => base.BackColor;
            set => base.BackColor = value;
        }

        public string InputChars
        {
            get => this.m_strInputChars;
            set
            {
                // Normalizes null to an empty string, so the string.Empty checks in OnKeyPress
                // work.
                if (string.IsNullOrEmpty(value))
                    m_strInputChars = "";
                else
                    this.m_strInputChars = value;
            }
        }

        public string RejectChars
        {
            get => this.m_strRejectChars;
            set
            {
                if (string.IsNullOrEmpty(value))
                    this.m_strRejectChars = "";
                else
                    this.m_strRejectChars = value;
            }
        }

        public bool AutoFrontCursor
        {
            get => this.m_bAutoFrontCursor;
            set => this.m_bAutoFrontCursor = value;
        }

        public bool AutoSkip
        {
            get => this.m_bAutoSkip;
            set => this.m_bAutoSkip = value;
        }

        public bool UsePlusKeyZeroInput
        {
            get => this.m_bUsePlusZeroInput;
            set => this.m_bUsePlusZeroInput = value;
        }

        protected override void CreateHandle()
        {
            base.CreateHandle();
            this.m_instance = true;
        }

        protected override void OnImeModeChanged(EventArgs e)
        {
            // Copies the IME mode to the parent, unless this control's mode is Disable.
            if (Parent != null && ImeMode != ImeMode.Disable)
                Parent.ImeMode = ImeMode;
            base.OnImeModeChanged(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Raises InputEnd (ok, Right) once the text reaches MaxLength. For example, with
            // MaxLength 4, typing the fourth character ends the field. A MaxLength of 0 never
            // auto-skips.
            if (AutoSkip && MaxLength != 0 && Text.Length == MaxLength && m_instance)
            {
                m_bLostFocusByMouse = false;
                OnEnd(true, true, DirectionEnum.Right, false);
            }

            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            m_bLostFocusByMouse = true;
            base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Backspace (char 8) skips all filtering, so deletion always works.
            if (e.KeyChar != 8)
            {
                if (InputChars != string.Empty)
                {
                    // Each non-matching character sets Handled to true and the first match resets
                    // it to false, so a key outside InputChars ends up rejected.
                    foreach (char c in InputChars)
                    {
                        if (c.Equals(e.KeyChar))
                        {
                            e.Handled = false;
                            break;
                        }
                        else
                            e.Handled = true;
                    }
                }
                // Runs after the allow list, so RejectChars wins when a character appears in both
                // lists.
                if (RejectChars != string.Empty)
                {
                    foreach (char c in RejectChars)
                    {
                        if (c.Equals(e.KeyChar))
                            e.Handled = true;
                    }
                }
                //+ Key
                if (e.KeyChar == '+' && this.Text == string.Empty && m_bUsePlusZeroInput)
                {
                    // With room for at least four characters, or no limit, inserts "000" at the
                    // caret and swallows the '+'. Otherwise it fills the empty box with exactly
                    // MaxLength zeros, e.g. "00" for MaxLength 2.
                    if (MaxLength == 0 || MaxLength > 3)
                    {
                        int caretPosition = CurrentCaretPos();
                        Text = Text.Insert(caretPosition, "000");
                        SelectionStart = caretPosition + 3;
                        e.Handled = true;
                    }
                    else
                    {
                        string strZeroInput = string.Empty;
                        for (int i = 0; i < MaxLength; i++)
                        {
                            strZeroInput += "0";
                        }
                        Text += strZeroInput;
                        // With AutoSkip on, OnTextChanged already raised InputEnd when the zeros
                        // filled MaxLength, so the event is raised here only when AutoSkip is off.
                        if (!AutoSkip)
                        {
                            m_bLostFocusByMouse = false;
                            OnEnd(true, true, DirectionEnum.Right, false);
                        }
                    }
                }
            }

            if (KeyPressEdit != null)
            {
                KeyPressEdit(e);
            }
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Alt+Enter inserts a line break at the selection. A plain Enter is handled in
            // ProcessCmdKey as end of input.
            if (e.Alt && e.KeyCode == Keys.Return)
                this.SelectedText += "\r\n";

            if (KeyDownEdit != null)
            {
                KeyDownEdit(e);
            }
            base.OnKeyDown(e);
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (KeyUpEdit != null)
            {
                KeyUpEdit(e);
            }
            base.OnKeyUp(e);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape ends the input with ok false but does not return true, so the base class
            // still processes the key.
            if (keyData == Keys.Escape)
            {
                m_bLostFocusByMouse = false;
                OnEnd(false, true, DirectionEnum.Right, false);
            }
            else if (keyData == Keys.F12)
            {
                m_bLostFocusByMouse = false;
                OnEnd(false, true, DirectionEnum.Right, false);
                return true;
            }
            else if (keyData == Keys.Return)
            {
                m_bLostFocusByMouse = false;
                OnEnd(true, true, DirectionEnum.Right, false);
                return true;
            }
            else if (keyData == Keys.Add || keyData == (Keys.LButton | Keys.RButton | Keys.Back | Keys.ShiftKey | Keys.Space | Keys.F17 | Keys.Shift))
            {
                if (m_bUsePlusZeroInput)
                {
                    int caretPosition = CurrentCaretPos();
                    // When three zeros fit, they are inserted and the key is consumed. For
                    // example, MaxLength 6 with text "12" gives 6 > 5, so "000" goes in. Otherwise
                    // only the remaining room is filled: MaxLength 5 with text "12" inserts 5-2 =
                    // 3 zeros, and the key falls through to the base class.
                    if (MaxLength == 0 || MaxLength > Text.Length + 3)
                    {
                        Text = Text.Insert(caretPosition, "000");
                        SelectionStart = caretPosition + 3;
                        return true;
                    }
                    else
                    {
                        string strZeroInput = string.Empty;
                        for (int i = 0; i < (MaxLength - Text.Length); i++)
                        {
                            strZeroInput += "0";
                        }
                        Text = Text.Insert(caretPosition, strZeroInput);
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Reached only when no key ended the input since the last Enter. It raises InputEnd
            // with direction None and the mouse flag set.
            if (m_bLostFocusByMouse)
                OnEnd(true, true, DirectionEnum.None, true);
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
            if (m.Msg == 0x010F)
            {
                // Moves the low byte of wParam into the second byte and adds the third byte. For
                // example, 0x00410012 becomes 0x1200 + 0x41 = 0x1241. wParam is replaced only when
                // that third byte is non-zero.
                int wParam = (int)m.WParam;
                int shiftKey = (wParam & 0x000000ff) << 8;
                int asciiCode = (wParam & 0x00ff0000) >> 16;

                if (asciiCode != 0)
                    m.WParam = (IntPtr)(shiftKey + asciiCode);
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Protected and virtual, so derived controls can intercept the end-of-input notification
        /// before subscribers see it.
        /// </summary>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            if (InputEnd != null)
            {
                InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
            }
        }

        /// <summary>
        /// Returns the character index under the system caret. It falls back to Text.Length, which
        /// is the end of the text, when the caret position cannot be read or the lookup throws.
        /// </summary>
        private int CurrentCaretPos()
        {
            int bufferLength = Text.Length;

            try
            {
                Point caretPos = new Point(0, 0);
                if (Win32.User32.GetCaretPos(ref caretPos))
                {
                    // Reads the character index at the caret point.
                    bufferLength = GetCharIndexFromPosition(caretPos);
                }
            }
            catch
            {
                return bufferLength;
            }

            return bufferLength;
        }
    }
}
