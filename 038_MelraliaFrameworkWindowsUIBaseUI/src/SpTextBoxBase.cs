/*
 * Borderless WinForms text box that reports the end of each input session through InputEnd. Its
 * key handlers filter typed characters against InputChars and RejectChars and can expand '+' into
 * zeros. A session ends on Enter, Escape or F12, on auto-skip when the text reaches MaxLength, or
 * on losing focus. m_bLostFocusByMouse is set true on Enter and cleared whenever a keyboard path
 * ends the session, so OnLeave raises a mouse-driven end only when no key already did. Key events
 * are also relayed through KeyDownEdit, KeyUpEdit and KeyPressEdit, and a two-item context menu
 * copies the text (masked by PasswordChar) and pastes filtered clipboard text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// ToolboxItem(false) keeps the class off the designer toolbox; instances are built in code, as
    /// SpTextEditorBase.CreateInnerControl does.
    /// </summary>
    [ToolboxItem(false)]
    public class SpTextBoxBase : TextBox, IContextMenu
    {
        #region InputEnd
        /// <summary>
        /// Raised with (ok, key-driven, direction, lost-by-mouse) when the session ends;
        /// SpTextEditorBase subscribes its OnEnd here to commit or roll back the edit.
        /// </summary>
        public event InputEndHandler InputEnd;
        #endregion

        #region KeyDown
        /// <summary>
        /// The relay events fire before the matching base handler, so subscribers see each key
        /// before the standard KeyDown, KeyUp or KeyPress event.
        /// </summary>
        public event KeyDownEditHandler KeyDownEdit;
        #endregion

        #region KeyUp
        public event KeyUpEditHandler KeyUpEdit;
        #endregion

        #region KeyPress
        /// <summary>
        /// Raised after the InputChars/RejectChars filter has set e.Handled, so subscribers can
        /// read or override that decision.
        /// </summary>
        public event KeyPressEditHandler KeyPressEdit;
        #endregion

        #region 변수선언

        // 문자열 관련
        private string m_strInputChars = string.Empty;
        /// <summary>
        /// Empty means no character is rejected; the property setter turns null into empty.
        /// </summary>
        private string m_strRejectChars = string.Empty;

        // 기타 옵션 관련
        private bool m_bLostFocusByMouse = true;
        /// <summary>
        /// Read by OnTextChanged: when true, reaching MaxLength ends the session moving right.
        /// </summary>
        private bool m_bAutoSkip = true;
        private bool m_bAutoFrontCursor = true;

        // '+' 키입력 관련
        private bool m_bUsePlusZeroInput = false;
        #endregion

        private string m_prevText = string.Empty;
        /// <summary>
        /// Set once CreateHandle has run; auto-skip in OnTextChanged waits for it, so text assigned
        /// before the native handle exists cannot end the session.
        /// </summary>
        private bool m_instance = false;

        #region 생성자
        public SpTextBoxBase()
            : base()
        {
            // No border and zero margin, so the box has no frame or spacing of its own.
            this.BorderStyle = BorderStyle.None;
            this.Margin = new Padding(0);
        }
        #endregion

        protected override void CreateHandle()
        {
            // Native handle creation is skipped after disposal, but the instance is still marked
            // live.
            if (this.IsDisposed == false)
            {
                base.CreateHandle();
            }
            m_instance = true;
        }

        #region EndEditing
        /// <summary>
        /// 텍스트 에디터의 Input을 종료합니다.
        /// </summary>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            if (this.InputEnd != null)
                this.InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }
        #endregion

        #region MouseMode
        protected override void OnImeModeChanged(EventArgs e)
        {
            // The IME mode is copied to the parent unless there is no parent or the mode is
            // Disable.
            if (this.Parent == null || this.ImeMode == ImeMode.Disable)
            {
                base.OnImeModeChanged(e);
                return;
            }

            this.Parent.ImeMode = this.ImeMode;

            base.OnImeModeChanged(e);
        }
        #endregion

        protected override void OnTextChanged(EventArgs e)
        {
            // 가-힣ء-ㅎㅏ-ㅣ => 깨지는 문자
            // 조합될 수없는 문자가 맨 마지막에 입력될 경우 MaxLength 를 무시하도록 수정.
            // char.GetUnicodeCategory 참고.
            // AutoSkip설정 사용하여 자동 스킵 기능.
            if (Text != string.Empty)
            {
                char[] texts = Text.ToCharArray();
                // A trailing OtherLetter character (for example a Hangul syllable) gets one extra
                // character of room. With MaxLength 4, "abcd" ends the session at length 4, while
                // text ending in an OtherLetter needs length 5. MaxLength 0 means no limit, so no
                // auto-skip.
                if (char.GetUnicodeCategory(texts[texts.Length - 1]) == System.Globalization.UnicodeCategory.OtherLetter)
                {
                    if (AutoSkip && this.MaxLength != 0 && Text.Length == (this.MaxLength + 1) && m_instance == true)
                    {
                        // Clearing the flag first stops the Leave that follows from raising a
                        // second, mouse-driven end.
                        m_bLostFocusByMouse = false;
                        OnEnd(true, true, DirectionEnum.Right, false);
                    }

                }
                else
                {
                    if (AutoSkip && this.MaxLength != 0 && Text.Length == this.MaxLength && m_instance == true)
                    {
                        m_bLostFocusByMouse = false;
                        OnEnd(true, true, DirectionEnum.Right, false);
                    }
                }
            }
            base.OnTextChanged(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Each focus entry re-arms the flag, so a later Leave without a keyboard end is
            // reported as lost by mouse.
            m_bLostFocusByMouse = true;
            base.OnEnter(e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            uint vc;
            char[] ci;

            // 허용문자 입력 규칙 정의
            if (e.KeyChar != (char)8)
            {
                // Backspace (char 8) skips all filtering. With InputChars set, Handled ends true
                // unless some character matches; for example InputChars "0123456789" blocks 'a'.
                // An empty InputChars leaves Handled unchanged.
                if (InputChars != string.Empty)
                {
                    ci = InputChars.ToCharArray();

                    for (int i = 0; i < ci.Length; ++i)
                    {
                        if (ci[i].Equals(e.KeyChar) == true)
                        {
                            e.Handled = false;
                            break;
                        }
                        else
                        {
                            e.Handled = true;
                        }
                    }
                }

                // Rejection runs after acceptance, so a character listed in both strings is
                // blocked.
                if (RejectChars != string.Empty)
                {
                    ci = RejectChars.ToCharArray();

                    for (int i = 0; i < ci.Length; ++i)
                    {
                        if (ci[i].Equals(e.KeyChar) == true)
                        {
                            e.Handled = true;
                        }

                    }
                }

                // ProcessCmdKey sees the numpad Add and Shift+Oemplus keys first; when it returns
                // true, no KeyPress arrives for them.
                if (e.KeyChar == '+' && Text == string.Empty && m_bUsePlusZeroInput == true)
                {
                    // With MaxLength 0 or above 3, "000" is inserted at the caret and the '+' is
                    // swallowed. Otherwise exactly MaxLength zeros are appended and the session
                    // ends; MaxLength 2 gives "00".
                    if (this.MaxLength == 0 || (this.MaxLength > 3))
                    {
                        int currentCaret = CurrentCaretPos();
                        Text = Text.Insert(currentCaret, "000");
                        this.SelectionStart = currentCaret + 3;
                        e.Handled = true;
                    }
                    else
                    {
                        string strTempField = string.Empty;
                        for (int i = 0; i < this.MaxLength; i++)
                        {
                            strTempField += "0";
                        }
                        Text += strTempField;
                        m_bLostFocusByMouse = false;
                        OnEnd(true, true, DirectionEnum.Right, false);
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
            // 입력 키를 감지한다.
            if (KeyUpEdit != null)
                KeyUpEdit(e);

            base.OnKeyUp(e);
        }

        /// <summary>
        /// Runs before the text box handles the key. Escape ends the session with ok=false and
        /// still passes the key on to base. F12 ends it with ok=false and Return with ok=true, and
        /// both consume the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 입력 순서 고려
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
            else if ((keyData == Keys.Add || keyData == (Keys.Oemplus | Keys.Shift)) && m_bUsePlusZeroInput == true)
            {
                int currentCaret = CurrentCaretPos();

                // "000" is inserted at the caret and the key consumed when MaxLength is 0 or more
                // than three characters of room remain. Otherwise only enough zeros to reach
                // MaxLength are inserted and the key goes on to base. With MaxLength 6 and Text
                // "1234", 6 > 7 fails, so "00" is inserted; with MaxLength 8, "000" is inserted.
                if (this.MaxLength == 0 || (this.MaxLength > (this.Text.Length + 3)))
                {
                    this.Text = Text.Insert(currentCaret, "000");
                    this.SelectionStart = currentCaret + 3;
                    return true;
                }
                else
                {
                    string strTempField = string.Empty;
                    for (int i = 0; i < this.MaxLength - this.Text.Length; i++)
                    {
                        strTempField += "0";
                    }
                    Text = Text.Insert(currentCaret, strTempField);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        // 캐럿 포지션
        private int CurrentCaretPos()
        {
            // 캐럿 포지션.
            int nCaretPos = Text.Length;
            // Falls back to Text.Length when GetCaretPos fails or any step throws.
            try
            {
                Point pt = new Point(0, 0);
                // The caret's client point is packed with X in the low word and Y in the high word
                // of lParam. The low 16 bits of the reply are kept as the caret index; for X=10,
                // Y=2 the lParam is 131082.
                if (User32.GetCaretPos(ref pt) == true)
                {
                    // 캐럿 포지션부터 읽어들이기...
                    int dwStart = User32.SendMessage((int)this.Handle, 0x00d7, 0, (pt.X + (pt.Y * 65536)));
                    nCaretPos = (dwStart & 0xFFFF);
                }
            }
            catch
            {
                return nCaretPos;
            }
            return nCaretPos;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Raises an ok end with no direction only when no keyboard path has already ended this
            // focus session.
            if (m_bLostFocusByMouse == true)
            {
                OnEnd(true, true, DirectionEnum.None, true);
            }
            base.OnLeave(e);
        }

        #region Unsued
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
        #endregion



        #region 프로퍼티 관련
        public string InputChars
        {
            get
            {
                return m_strInputChars;
            }
            set
            {
                // Null becomes empty, and empty turns the acceptance filter off in OnKeyPress and
                // MS_Paste.
                if (String.IsNullOrEmpty(value) == true)
                    m_strInputChars = "";
                else
                    m_strInputChars = value;
            }
        }

        public string RejectChars
        {
            get
            {
                return m_strRejectChars;
            }
            set
            {
                // Null becomes empty, and empty turns the rejection filter off.
                if (String.IsNullOrEmpty(value) == true)
                    m_strRejectChars = "";
                else
                    m_strRejectChars = value;
            }
        }

        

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

        /// <summary>
        /// Checked by OnTextChanged on every text change.
        /// </summary>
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

        /// <summary>
        /// Read by both OnKeyPress and ProcessCmdKey for the '+' zero expansion.
        /// </summary>
        public bool UsePlusKeyZeroInput
        {
            get
            {
                return m_bUsePlusZeroInput;
            }
            set
            {
                m_bUsePlusZeroInput = value;
            }
        }
        #endregion

        /// <summary>
        /// 텍스트 상자의 배경색을 가져오거나 설정합니다.
        /// </summary>
        [DefaultValue(typeof(Color), "White")]
        public override Color BackColor
        {
            // Overridden to attach DefaultValue White for the designer; get and set pass straight
            // through to the base.
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_IME_COMPOSITION = 0x010F;
            const int WM_RBUTTONUP = 0x0205;

            //IME에서 문자가 넘어 온 경우
            if (m.Msg == WM_IME_COMPOSITION)
            {
                // The low byte moves to the high byte, and byte 2 becomes the new low byte, only
                // when byte 2 is nonzero. For example, 0x00CD00B0 becomes 0xB0CD, while 0x000000B0
                // is left as is.
                int wParam = (int)m.WParam;
                int firstChar = (wParam & 0xFF) << 8;
                int secondChar = (wParam & 0xFF0000) >> 16;
                if (secondChar != 0x00)
                    m.WParam = (System.IntPtr)(firstChar + secondChar);
            }



            //shortcutsEnabled를 Control.ModifierKeys에서 인식되지 못함.
            //그래서 WM_RBUTTONUP 메시지를 받아서 false로 처리해 줌. 
            if (m.Msg == WM_RBUTTONUP)
            {
                // Every right-button release turns ShortcutsEnabled off; nothing in this class
                // turns it back on.
                this.ShortcutsEnabled = false;
            }


            base.WndProc(ref m);
        }

        #region ContextMenu 관련

        /// <summary>
        /// ContextMenu를 클릭했을 때 발생되는 이벤트입니다.
        /// </summary>
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick;

        public int GetItemCount()
        {
            // Matches the two entries SetMenuItem fills, so callers must pass an items array of at
            // least two.
            return 2;
        }

        public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Both items share one ContextUserData tagged as Form.
            ContextUserData userdata = new ContextUserData(ContextMenuWhere.Form);

            #region 복사
            items[0].Text = "복사";
            items[0].Tag = userdata;
            items[0].Click += new EventHandler(MS_Copy);
            menu.Items.Add(items[0]);
            #endregion

            #region 붙여넣기
            items[1].Text = "붙여넣기";
            items[1].Tag = userdata;
            items[1].Click += new EventHandler(MS_Paste);
            menu.Items.Add(items[1]);
            #endregion
        }

        /// <summary>
        /// The clipboard text replaces the whole Text rather than being inserted at the caret. It
        /// is truncated to MaxLength before filtering, so characters past the limit are never
        /// checked. If any kept character fails InputChars or RejectChars, nothing is pasted; with
        /// InputChars "0123456789", "12a" leaves Text unchanged.
        /// </summary>
        private void MS_Paste(object sender, EventArgs e)
        {
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text) == true
                && this.Enabled == true
                && this.ReadOnly == false)
            {
                string strPaste = Clipboard.GetText();

                if (strPaste.Length > this.MaxLength && this.MaxLength > 0)
                {
                    strPaste = strPaste.Substring(0, this.MaxLength);
                }

                foreach (char chPaste in strPaste)
                {
                    if (m_strInputChars != "")
                    {
                        if (m_strInputChars.Contains(chPaste.ToString()) == false)
                        {
                            return;
                        }
                    }

                    if (m_strRejectChars != "")
                    {
                        if (m_strRejectChars.Contains(chPaste.ToString()) == true)
                        {
                            return;
                        }
                    }
                }

                this.Text = strPaste;
            }
        }

        private void MS_Copy(object sender, EventArgs e)
        {
            // Copies the whole text, not the selection; with a PasswordChar set, the clipboard
            // gets one mask character per character. Clipboard errors are swallowed.
            if (this.Text == string.Empty) return;

            if (this.PasswordChar != '\0')
            {
                string strReplace = string.Empty;

                for (int i = 0; i < this.Text.Length; i++)
                {
                    strReplace += this.PasswordChar;
                }

                try
                {
                    Clipboard.SetText(strReplace);
                }
                catch { }
            }
            else
            {
                try
                {
                    Clipboard.SetText(this.Text);
                }
                catch { }
            }
        }
        #endregion


    }
}
