/*
 * An abstract editor that shows a committed value and, when editing starts, hosts an
 * SbRichTextBoxBase as its child control to collect input. ShowEditor gets that child from
 * CreateInnerControl, which copies the input settings to it and decides whether to preload the old
 * value. The child's InputEnd event routes back to OnEnd. OnEnd commits the child's text, or text
 * staged by Paste, zero-pads it, runs the finish-edit check, and restores earlier values when the
 * edit is cancelled or rejected. Text reads the child while one is attached and the stored value
 * otherwise, and the displayed text is masked when PasswordChar is set. Copy and paste come from
 * Ctrl+C/Ctrl+V and from a two-item context menu whose clicks ContextMenuItemClick subscribers can
 * cancel.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.Shared.Common;
using Melralia.Framework.Win32;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// 일반 Editor Control
    /// </summary>
    public abstract class SbRichTextEditorBase : SbEditorBase, IContextMenu
    {
        #region >> Fields <<

        /// <summary>
        /// Characters the child text box accepts. CreateInnerControl hands this to the child, so a
        /// change takes effect at the next edit, not in an open one.
        /// </summary>
        string m_strInputChars = "";        
        /// <summary>
        /// Rejected characters, by default a single quote, passed to the child the same way as
        /// InputChars.
        /// </summary>
        string m_strRejectChars = "'";
        /// <summary>
        /// 0 means no limit: Paste truncates only when this is above 0, and FillToZeroFunc never
        /// pads at 0 because no length is below it.
        /// </summary>
        ushort m_nMaxLength = 0;
        /// <summary>
        /// Set by a double-click, and read by CreateInnerControl to decide whether to preload the
        /// current value.
        /// </summary>
        bool m_bDClick = false;

        /// <summary>
        /// When true, committed values shorter than MaxLength are left-padded with '0' by
        /// FillToZeroFunc.
        /// </summary>
        bool m_bFillZero = false;
        bool m_bUsePlusZeroInput = false;

        /// <summary>
        /// Paste stages clipboard text in these two fields. OnEnd commits the staged text and
        /// clears the flag, but only on its branch where no child is attached.
        /// </summary>
        bool m_bPaste = false;
        string m_strPasteEdit = string.Empty;
        #endregion

        #region >> Events <<

        #region >> ContextMenuItem Click Event <<

        /// <summary>
        /// Raised before a context-menu copy or paste runs, and a handler can set Cancel to stop
        /// the action.
        /// </summary>
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick;

        #endregion

        #endregion

        #region >> Constructors <<

		public SbRichTextEditorBase()
		{			
		}

		#endregion
        
        #region >> Properties <<

        #region >> InputChars <<

        /// <summary>
        /// 입력 허용 문자를 설정   (스페이스바 설정에 유의하십시요)
        /// </summary>
        [
            DefaultValue(""),
            Description("입력 허용 문자를 설정 \n(스페이스바 설정에 유의하십시요)"),
            Category("_Melralia")
        ]
        public string InputChars
        {            
            get { return m_strInputChars; }
            set { m_strInputChars = value; }
        }

        #endregion

        #region >> RejectChars <<

        /// <summary>
        /// 입력 제한 문자를 설정   (스페이스바 설정에 유의하십시요)
        /// </summary>
        [
            DefaultValue("'"),
            Description("입력 제한 문자를 설정 \n(스페이스바 설정에 유의하십시요)"),
            Category("_Melralia")
        ]
        public string RejectChars
        {
            get { return m_strRejectChars; }
            set { m_strRejectChars = value; }
        }

        #endregion

        #region >> Max Length <<

        /// <summary>
        /// 최대 입력문자수  0 = 최대
        /// </summary>
        [
            Description("최대 입력문자수 0 = 최대"),            
            Category("_Melralia")
        ]
        public ushort MaxLength
        {
            get { return m_nMaxLength; }            
            set { m_nMaxLength = value; }
        }

        #endregion

        #region >> Text  <<
        public override string Text
        {
            get
            {
                // While the child is attached it holds the live input, so reading Text mid-edit
                // returns that input rather than the last committed value.
                if (Controls.Count > 0)
                    return Controls[0].Text;
                else
                    return m_strCurrentEditText;
            }
            set
            {
                // The raw value becomes the committed text and the base text. ViewText receives
                // the masked form from AdmitPropertyText.
                base.Text = m_strCurrentEditText = value;
                ViewText = AdmitPropertyText(value);
            }
        }
        #endregion

        [
            DefaultValue(false),
            Description("MaxLength가 최대값(0) 이 아닐경우 MaxLength만큼 '0'문자를 채웁니다."),
            Category("_Melralia")
        ]
        public bool IsFillToZero
        {
            // Applied in OnEnd to committed values only, through FillToZeroFunc.
            get { return m_bFillZero; }
            set { m_bFillZero = value; }
        }

        [
            DefaultValue(false),
            Description("+키 입력시'000'문자를 채웁니다."),
            Category("_Melralia")
        ]
        public bool UsePlusKeyZeroInput
        {
            // Only passed to the child in CreateInnerControl, which handles the key itself.
            get { return m_bUsePlusZeroInput; }
            set { m_bUsePlusZeroInput = value; }

        }

        #endregion

        #region >> Public Methods <<

        /// <summary>
        /// DoubleClick 체크
        /// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			// The flag is consumed by the next CreateInnerControl.
			m_bDClick = true;
			base.OnDoubleClick(e);
		}

        /// <summary>
        /// Commits or rolls back an edit. It is called by the child's InputEnd event and directly
        /// by Paste.
        /// </summary>
        protected override void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            // 이벤트 이전에 입력값 저장(한글, 회계단위, 사업장에서 각각 사용하기 위함)
            string strOldEditText = m_strPrevEditText;
            // Snapshots of the previous and current committed values, used to restore state if the
            // edit is cancelled or rejected.
            string strOldPureEditText = m_strCurrentEditText;

            // The old current value becomes the previous one and the child's text, zero-padded,
            // becomes current. The child is then detached.
            if (Controls.Count > 0)
            {
                m_strPrevEditText = strOldPureEditText;
                m_strCurrentEditText = FillToZeroFunc(Controls[0].Text);
                DetachControl();
            }
            else if (m_bPaste == true)
            {
                // 이벤트 이전에 입력값 저장(한글, 회계단위, 사업장에서 각각 사용하기 위함)
                m_strPrevEditText = strOldPureEditText;
                m_strCurrentEditText = FillToZeroFunc(m_strPasteEdit);
                m_bPaste = false;
            }
            m_bLostFocusByMouse = bLostFocusByMouse;

            // EventArgs 생성
            DzEditEventArgs e = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);
            
            // Enter가 아닐경우
            if (bOk == false)
            {
            	// When bOk is false, both values go back to their snapshots and the base is told
            	// the edit ended without confirmation.
            	m_strPrevEditText = strOldEditText;
				
                // 이벤트 이전에 입력값 저장(한글, 회계단위, 사업장에서 각각 사용하기 위함)
                ViewText = m_strCurrentEditText = strOldPureEditText;
                base.OnEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
                return;
            }

            // EntFinishEdit - Error 있으면 취소처리
            if (OnDzFinishEdit(e) == false)
            {
                // 이벤트 이전에 입력값 저장(한글, 회계단위, 사업장에서 각각 사용하기 위함)
                m_strPrevEditText = strOldEditText;
                // When a finish-edit handler rejects the value, the previous value is restored.
                // The current value reverts when IsRecover is set and is cleared otherwise.
                if (e.IsRecover == true)
                {
                    ViewText = m_strCurrentEditText = strOldPureEditText;
                }
                else
                {
                    ViewText = m_strCurrentEditText = string.Empty;
                }
                // The base gets bOk false so it treats the edit as not accepted.
                base.OnEnd(false, bUseKeyPress, Direction, bLostFocusByMouse);
                return;
            }

            // base End
            base.OnEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }

        /// <summary>
        /// Activation Control 만들기
        /// </summary>
        protected override Control CreateInnerControl()
        {
            // The child is wired back to this editor, so its end-of-input and key events land in
            // OnEnd and the key handlers here.
            SbRichTextBoxBase textBox = new SbRichTextBoxBase();
            textBox.InputEnd += new InputEndHandler(OnEnd);
            textBox.KeyDownEdit += new KeyDownEditHandler(OnKeyDownEdit);
            textBox.KeyUpEdit += new KeyUpEditHandler(OnKeyUpEdit);
            textBox.KeyPressEdit += new KeyPressEditHandler(OnKeyPressEdit);
            // Settings are handed over once at creation, so later property changes do not reach an
            // open child.
            textBox.MaxLength = m_nMaxLength;
            textBox.InputChars = m_strInputChars;
            textBox.RejectChars = m_strRejectChars;
            textBox.AutoSkip = AutoSkip;
            textBox.AutoFrontCursor = AutoFrontCursor;
            textBox.UsePlusKeyZeroInput = m_bUsePlusZeroInput;

            // 수정 값 유지
            if (TextRemain || (m_bDClick == true && string.IsNullOrEmpty(m_strCodeHelpID) == true || m_bBackSpaceKeyPress == true))
            {                
                //- curtext를 & & 바꾸는 로직이 있었으므로, 저장할때 & 로 바꿈.
                m_strCurrentEditText = m_strCurrentEditText.Replace("&&", "&");

                // MMI 지원 : BackSpace에 한하여 키보드 표시
                if (m_bBackSpaceKeyPress == false)
                {
                    // Reached when TextRemain is on, after a double-click with no code-help ID, or
                    // on Backspace. The replace above also writes the single-ampersand form back
                    // into the committed value.
                    textBox.Text = m_strCurrentEditText;
                }
                else
                {
                    if (m_strCurrentEditText.Length > 0)
                    {
                        // Backspace preloads the value minus its last character, so "abc" becomes
                        // "ab". An empty value leaves the child empty.
                        textBox.Text = m_strCurrentEditText.Substring(0, (m_strCurrentEditText.Length - 1));
                    }
                }
                textBox.SelectionLength = 0;
                // The caret goes to the end with nothing selected.
                textBox.SelectionStart = textBox.Text.Length;
                // Home and End keydowns are posted, not sent, so the child handles them later from
                // its message queue. Reading Handle forces the child's window handle to exist.
                User32.PostMessage(textBox.Handle, User32.WM_KEYDOWN, (int)Keys.Home, 0);
                User32.PostMessage(textBox.Handle, User32.WM_KEYDOWN, (int)Keys.End, 0);
                // The double-click flag is cleared only on this branch.
                m_bDClick = false;
            }
            else
            {
                // 공백도 입력값으로 잡기때문에 공백 처리
                textBox.Text = "";
                // The child starts empty with the caret at the start.
                textBox.SelectionStart = 0;
            }

            return textBox;
        }        

        /// <summary>
        /// TextBox Control 그리기
        /// </summary>
        protected override bool ShowEditor()
        {
            // The base decides whether editing may start, and only then is a child created.
            if (base.ShowEditor() == true)
            {
                SbRichTextBoxBase richTextBox = CreateInnerControl() as SbRichTextBoxBase;
                // Added as Controls[0], the slot that Text, OnEnd and DetachControl all read.
                Controls.Add(richTextBox);
                richTextBox.Focus();
                return true;
            }

            return false;
        }

        /// <summary>
        /// 복사-붙여넣기(Ctrl+C, V)
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (ControlUtil.IsControlPress() == true)
            {
                // keyData must equal exactly Ctrl+C (modifiers masked to Control, then ORed with
                // C), so Ctrl+Shift+C falls through. Both shortcuts apply only while no child is
                // attached.
                if (keyData == (Control.ModifierKeys & Keys.Control | Keys.C) && Controls.Count == 0)
                {
                    // Copy
                    Copy();
                    // Returning true marks the key as handled, so it goes no further.
                    return true;
                }
                else if (keyData == (Control.ModifierKeys & Keys.Control | Keys.V) && Controls.Count == 0)
                {
                    // Paste
                    Paste();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected string AdmitPropertyText(string strText)
        {
            // 비밀번호 설정에 따른 문자 처리
            string strRetText = string.Empty;
            // Produces the displayed form, masked when PasswordChar is set.
            strRetText = PasswordText(strText);

            return strRetText;
        }

        #endregion

        #region >> Private Methods <<

        /// <summary>
        /// 복사 이벤트
        /// </summary>
        private void MS_Copy(object sender, EventArgs e)
        {
            if (ContextMenuItemClick != null)
            {
                // The cast requires sender to be a ToolStripMenuItem, which SetMenuItem supplies.
                DzContextMenuEventArgs ep = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                this.ContextMenuItemClick(this, ep);

                // Copies only if no handler set Cancel.
                if (ep.Cancel == false)
                {
                    Copy();
                }
            }
            else
            {
                // With no subscribers, copying is unconditional.
                Copy();
            }
        }

        /// <summary>
        /// 붙여넣기 이벤트
        /// </summary>
        private void MS_Paste(object sender, EventArgs e)
        {
            if (ContextMenuItemClick != null)
            {
                DzContextMenuEventArgs ep = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                this.ContextMenuItemClick(this, ep);

                if (ep.Cancel == false)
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
        /// InnerControl 연결 제거
        /// </summary>
        private void DetachControl()
        {
            if (Controls.Count > 0)
            {
                // The child is disposed, and the collection is cleared explicitly only when
                // AutoFrontCursor is false.
                Controls[0].Dispose();
                if (AutoFrontCursor == false)
                    Controls.Clear();
            }
        }

        private string FillToZeroFunc(string strCurText)
        {
            // With MaxLength 5 and fill on, "42" becomes "00042". Empty text, fill off, or a value
            // already at length is returned unchanged.
            if(strCurText.Length > 0 && m_bFillZero == true && m_nMaxLength > strCurText.Length)
            {
                int nFillZero = m_nMaxLength - strCurText.Length;  

                for(int index = 0; index < nFillZero; index ++) 
                {
                    strCurText = strCurText.Insert(0, "0");
                }              
            }
            return strCurText;
        }

        /// <summary>
        /// 비밀번호 설정
        /// </summary>
        private string PasswordText(string strPwdText)
        {
            // A PasswordChar of '\0' means no masking.
            if (PasswordChar == '\0')
                return strPwdText;

            // PasswordChar 설정값 만큼 문자 반복
            string strPWDText = string.Empty;
            for (int index = 0; index < strPwdText.Length; index++)
            {
                // The result has one PasswordChar per input character, so "abc" with '*' gives
                // "***". Only the input's length survives.
                strPWDText = strPWDText.Insert(0, PasswordChar.ToString());
            }

            return strPWDText;
        }

        /// <summary>
        /// 복사하기
        /// </summary>
        private void Copy()
        {
            // Empty text copies nothing. Text reads the child when one is attached.
            if (this.Text == string.Empty) return;

            // 비밀번호 설정 문자의 경우
            if (PasswordChar != '\0')
            {
                // The clipboard receives the mask, never the real value.
                string strPWDText = string.Empty;
                for (int index = 0; index < Text.Length; index++)
                {
                    strPWDText += PasswordChar;
                }
                Clipboard.SetText(strPWDText);
            }
            // 일반 문자의 경우
            else
            {
                Clipboard.SetText(this.Text);
            }

        }

        /// <summary>
        /// 붙여넣기 기능
        /// </summary>
        private void Paste()
        {
            // Does nothing unless the clipboard holds text and the editor is enabled and not
            // read-only.
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text) && Enabled == true && ReadOnly == false)
            {
                string strPasteText = Clipboard.GetText();

                // 입력 문자열이 최대 길이보다 클 경우 최대 길이만큼 잘라냄.
                if (strPasteText.Length > MaxLength && MaxLength > 0) strPasteText = strPasteText.Substring(0, MaxLength);

                // The text is truncated first, so MaxLength 3 turns "12345" into "123".
                m_bPaste = true;
                m_strPasteEdit = strPasteText;
                // Commits the staged text as a confirmed edit, so finish-edit handlers can still
                // reject it.
                OnEnd(true, false, DirectionEnum.None, false);
            }

        }

        /// <summary>
        /// ContextMenu 아이템 갯수
        /// </summary>
        public int GetItemCount()
        {
            // 복사하기 / 붙여넣기
            return 2;
        }

        /// <summary>
        /// ContextMenu Item Set
        /// </summary>
        public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Both items share one ContextUserData marked as a cell. items needs at least two
            // entries, matching GetItemCount's 2.
            ContextUserData userData = new ContextUserData(ContextMenuWhere.Cell);

            items[0].Text = "복사";
            items[0].Tag = userData;
            // Each call adds another Click handler, so passing the same items twice attaches
            // duplicate handlers.
            items[0].Click += new EventHandler(MS_Copy);
            menu.Items.Add(items[0]);

            items[1].Text = "붙여넣기";
            items[1].Tag = userData;
            items[1].Click += new EventHandler(MS_Paste);
            menu.Items.Add(items[1]);
        }
        #endregion
    }
}
