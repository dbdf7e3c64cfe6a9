/*
 * Abstract editor that opens an SpTextBoxBase as child Controls[0] while editing. It keeps the
 * committed value in m_strCurrentEditText and the displayed form in ViewText. ShowEditor builds
 * the box through CreateInnerControl, copying filters, MaxLength and options and wiring the box's
 * InputEnd to OnEnd. OnEnd takes the box text or a pending paste, zero-pads it, disposes the box,
 * and then either commits through OnDzFinishEdit or restores the previous value. With no box open,
 * Ctrl+C, Ctrl+V and the context menu act on the stored value, and a paste commits through the
 * same OnEnd path.
 */
using System;
using System.Collections.Generic;
using Melralia.Framework.Windows.Interfaces;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Shared.Common;


namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract class SpTextEditorBase : SpEditorBase, IContextMenu
    {
        #region 필드

        /// <summary>
        /// Backing delegate for ContextMenuItemClick, changed only through the compare-exchange
        /// add/remove accessors and set to null on Dispose.
        /// </summary>
        private DzContextMenuItemClickEventHandler m_contextMenuItemClick;    // 메뉴클릭 이벤트 핸들러

        // 문자열 관련
        private string m_strInputChars = "";
        /// <summary>
        /// By default the single quote is rejected, both in typing (through the inner box) and in
        /// Paste.
        /// </summary>
        private string m_strRejectChars = "'";
        /// <summary>
        /// ushort rules out negative limits; 0 means no limit and is handed to the inner box's
        /// MaxLength.
        /// </summary>
        private ushort m_nMaxLength = 0;
        /// <summary>
        /// Set on double-click and cleared by the next CreateInnerControl that prefills the box.
        /// </summary>
        private bool m_bDClick = false;
        private bool m_bFillZero = false;
        private bool m_bUsePlusZeroInput = false;

        /// <summary>
        /// A pending paste: Paste stores the text and sets the flag, and OnEnd consumes both when
        /// no inner box is open.
        /// </summary>
        private bool m_bPaste = false;
        private string m_strPasteEdit = string.Empty;
        #endregion

        #region 생성자
        public SpTextEditorBase()
        {
        }
        #endregion

        #region 이벤트
        protected override void OnDoubleClick(EventArgs e)
        {
            m_bDClick = true;
            base.OnDoubleClick(e);
        }

        private void MS_Copy(object sender, EventArgs e)
        {
            if (this.m_contextMenuItemClick != null)
            {
                // The sender is cast to ToolStripMenuItem, so only menu-item clicks may reach this
                // handler. A subscriber that sets Cancel skips the copy; with no subscribers the
                // copy always runs.
                DzContextMenuEventArgs e1 = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                this.m_contextMenuItemClick(this, e1);
                if (e1.Cancel == false) this.Copy();
            }
            else
            {
                this.Copy();
            }
        }

        private void MS_Paste(object sender, EventArgs e)
        {
            if (this.m_contextMenuItemClick != null)
            {
                DzContextMenuEventArgs e1 = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                this.m_contextMenuItemClick(this, e1);
                if (e1.Cancel == false) this.Paste();
            }
            else
            {
                this.Paste();
            }
        }

        protected override void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction,bool bLostFocusByMouse)
        {
            // Snapshot of both values, used to roll back when the edit is cancelled or rejected.
            string prevText = m_strPrevEditText;
            string currentText = m_strCurrentEditText;
            DzEditEventArgs e;
            // An open box takes precedence over a pending paste; in both cases the old current
            // value becomes the previous one.
            if (Controls.Count > 0)
            {
                m_strPrevEditText = currentText;
				// The new value is zero-padded by FillToZeroFunc before anyone sees it.
				m_strCurrentEditText = FillToZeroFunc(Controls[0].Text);
	
                DetachControl();
            }
            else if (m_bPaste == true)
            {
                m_strPrevEditText = currentText;
				m_strCurrentEditText = FillToZeroFunc(m_strPasteEdit);

                m_bPaste = false;
            }
            m_bLostFocusByMouse = bLostFocusByMouse;

            // Event args carry the (previous, new) pair for OnDzFinishEdit to accept or reject.
            e = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);
            // On cancel, both fields and ViewText are restored to the snapshot and the base is
            // told ok=false.
            if (!bOk)
            {
                string f;

                m_strPrevEditText = prevText;
                m_strCurrentEditText = f = currentText;
                ViewText = f;
                base.OnEnd(false, bUseKeyPress, Direction,bLostFocusByMouse);
            }
            else if (OnDzFinishEdit(e) == false)
            {
                string f;

                m_strPrevEditText = prevText;

                if (e.IsRecover == true)
                {
                    m_strCurrentEditText = f = currentText;
                    ViewText = f;
                }
                else
                {
                    m_strCurrentEditText = f = string.Empty;
                    ViewText = f;
                }

                base.OnEnd(false, bUseKeyPress, Direction,bLostFocusByMouse);
            }
            else
            {
                // On acceptance, the fields keep the new pair set above.
                base.OnEnd(bOk, bUseKeyPress, Direction,bLostFocusByMouse);
            }
        }
        #endregion

        #region Control 관련
        private void DetachControl()
        {
            // The child is disposed; Controls.Clear runs only when AutoFrontCursor is false.
            if (Controls.Count > 0)
            {
                Controls[0].Dispose();
                if (AutoFrontCursor == false) Controls.Clear();
            }
        }

        // MaxLength가 설정되고 IsFillToZero가 설정되었을때..
        // 입력된 MaxLength보다 적으면 '0' 문자를 채운다.
        private string FillToZeroFunc(string strCurText)
        {
            // Left-pads with '0' up to MaxLength when IsFillToZero is on and the text is not
            // empty; MaxLength 5 and "42" give "00042". Empty text, text at or over the limit, and
            // MaxLength 0 are returned unchanged.
            int nFill = 0;
            if (strCurText.Length > 0 && m_bFillZero && MaxLength > strCurText.Length)
            {
                nFill = MaxLength - strCurText.Length;
                for (int i = 0; i < nFill; i++)
                {
                    strCurText = strCurText.Insert(0, "0");
                }
            }
            return strCurText;
        }

        protected string AdmitPropertyText(string strText)
        {
            // This is the form shown in ViewText when Text is set.
            string strPropText = string.Empty;
            strPropText = PasswordText(strText);
            return strPropText;
        }

        /// <summary>
        /// 문자열을 암호문자로 변환(MaxLength만큼)
        /// </summary>
        /// <param name="strPwdText"></param>
        /// <returns></returns>
        private string PasswordText(string strPwdText)
        {
            string strReplace;

            // With no PasswordChar, the text is returned as is; otherwise one mask character per
            // input character, so '*' and "abc" give "***".
            if (PasswordChar == '\0') return strPwdText;

            strReplace = string.Empty;

            for (int i = 0; i < strPwdText.Length; i++)
            {
                strReplace = strReplace.Insert(0, PasswordChar.ToString());
            }
            return strReplace;
        }

        protected override Control CreateInnerControl()
        {
            // Each call builds a new box and subscribes OnEnd and the key relays to it, so
            // property changes here apply from the next session.
            SpTextBoxBase txtBox = new SpTextBoxBase();

            txtBox.InputEnd += new InputEndHandler(OnEnd);
            txtBox.KeyDownEdit += new KeyDownEditHandler(OnKeyDownEdit);
            txtBox.KeyUpEdit += new KeyUpEditHandler(OnKeyUpEdit);
			txtBox.KeyPressEdit += new KeyPressEditHandler(OnKeyPressEdit);
			
			txtBox.MaxLength = m_nMaxLength;
            txtBox.InputChars = m_strInputChars;
            txtBox.RejectChars = m_strRejectChars;
            txtBox.AutoSkip = AutoSkip;
            txtBox.AutoFrontCursor = AutoFrontCursor;
            txtBox.PasswordChar = base.PasswordChar;
            txtBox.UsePlusKeyZeroInput = m_bUsePlusZeroInput;

            // The box starts with the stored value when TextRemain is set, after a double-click
            // with no code-help id, or after a backspace press; otherwise it starts empty.
            if (TextRemain == true || ((m_bDClick == true) && (string.IsNullOrEmpty(m_strCodeHelpID) == true)) || m_bBackSpaceKeyPress == true)
            {
                if (m_bBackSpaceKeyPress == false)
                {
                    txtBox.Text = m_strCurrentEditText;
                }
                else
                {
                    // Backspace opens the box with the stored value minus its last character, so
                    // "1234" becomes "123"; an empty value leaves the box empty.
                    if (m_strCurrentEditText.Length > 0)
                        txtBox.Text = m_strCurrentEditText.Substring(0, m_strCurrentEditText.Length - 1);
                }
                txtBox.SelectionLength = 0;

                txtBox.SelectionStart = txtBox.Text.Length;
                // Posted, not sent, so Home then End are queued to the box and handled after it
                // has been added and focused; reading Handle here creates the box's native handle.
                User32.PostMessage(txtBox.Handle, User32.WM_KEYDOWN, (int)Keys.Home, 0);		// Home
                User32.PostMessage(txtBox.Handle, User32.WM_KEYDOWN, (int)Keys.End, 0);		// End
                m_bDClick = false;
            }
            else
            {
                txtBox.Text = "";
                txtBox.SelectionStart = 0;
            }

            // Center maps to Center and Far maps to Right; Near and any other value map to Left.
            if (this.HAlign == StringAlignment.Center) txtBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            else if (this.HAlign == StringAlignment.Far) txtBox.TextAlign = HorizontalAlignment.Right;
            else txtBox.TextAlign = HorizontalAlignment.Left;

            return txtBox;
        }

        protected override bool ShowEditor()
        {
            // The base decides whether editing may start; only then is the box added and focused.
            if (base.ShowEditor() == true)
            {
                SpTextBoxBase txtBox = CreateInnerControl() as SpTextBoxBase;
                this.Controls.Add(txtBox);

                txtBox.Focus();
                return true;
            }

            return false;
        }
        #endregion

        #region ProcessCmdKey
        /// <summary>
        /// Runs only while Control is held. Copy and paste are handled here only when no box is
        /// open, since an open box handles its own keys. keyData must equal Control+C or Control+V
        /// exactly, so Ctrl+Shift+C does not match.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // 만일 Control키가 눌려 있지 않을 경우에는 PASS
            if (!ControlUtil.IsControlPress()) return base.ProcessCmdKey(ref msg, keyData);

            // 복사 & 붙여 넣기의 기능
            if (keyData == ((ModifierKeys & Keys.Control) | Keys.C) && this.Controls.Count == 0)
            {
                this.Copy();
                return true;
            }
            else if (keyData == ((ModifierKeys & Keys.Control) | Keys.V) && this.Controls.Count == 0)
            {
                this.Paste();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region IDisposable 멤버
        protected override void Dispose(bool disposing)
        {
            if (disposing == true)
            {
                // Handlers are dropped on disposing, so the control no longer holds references to
                // subscribers.
                if (this.m_contextMenuItemClick != null)
                {
                    this.m_contextMenuItemClick = null;
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Copy & Paste


        private void Copy()
        {
            // Text returns the box's live text when one is open, and the stored value otherwise.
            // The copy is masked with PasswordChar the same way as in SpTextBoxBase, and clipboard
            // errors are ignored.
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

        /// <summary>
        /// 붙여넣기
        /// </summary>
        private void Paste()
        {
            // Same truncate-then-filter rule as SpTextBoxBase.MS_Paste, using the ushort
            // MaxLength. Instead of assigning Text, the result is committed through OnEnd, so
            // zero-padding and OnDzFinishEdit apply.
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

                // OnEnd uses these only when no inner box is open, and then clears the flag.
                m_bPaste = true;
                m_strPasteEdit = strPaste;
                this.OnEnd(true, false, DirectionEnum.None, false);
            }
        }
        #endregion

        #region 프로퍼티
        /// <summary>
        /// 텍스트 에디터에서 입력을 허용할 문자열입니다.
        /// </summary>
        [DefaultValue("")]
        [Category("_Melralia")]
        [Description("입력 허용 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
        public string InputChars
        {
            get { return m_strInputChars; }
            // Copied into each new inner box by CreateInnerControl, and read directly by Paste.
            set { m_strInputChars = value; }
        }

        /// <summary>
        /// 텍스트 에디터에서 입력을 허용하지 않을 문자열입니다.
        /// </summary>
        [DefaultValue("'")]
        [Category("_Melralia")]
        [Description("입력 제한 문자를 설정 \n(스페이스바 설정에 유의하십시요)")]
        public string RejectChars
        {
            get { return m_strRejectChars; }
            set { m_strRejectChars = value; }
        }

        

        /// <summary>
        /// 텍스트 에디터에서 입력할 수 있는 최대 문자수입니다. 최대값 설정시 0으로 설정하여야 합니다.
        /// </summary>
        [Category("_Melralia")]
        [Description("최대 입력문자수 0 = 최대")]
        public ushort MaxLength
        {
            get { return m_nMaxLength; }
            // Passed to the inner box and used by FillToZeroFunc and Paste; 0 disables both the
            // limit and the padding.
            set { m_nMaxLength = value; }
        }

        /// <summary>
        /// 텍스트 에디터에 표시되고 있는 텍스트입니다.
        /// </summary>
        
        public override string Text
        {
            get
            {
                // While editing, this is the box's live text; otherwise it is the committed value.
                if(Controls.Count >0)
                    return Controls[0].Text;
                return m_strCurrentEditText;
            }
            set
            {
                // Sets base.Text and the committed value together, and ViewText gets the masked
                // form; the previous value is not touched.
                base.Text = m_strCurrentEditText = value;
                ViewText = AdmitPropertyText(value);
            }
        }

        /// <summary>
        /// MaxLength가 설정되었을때 MaxLength만큼 texteidt값을 채운다.
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(false)]
        [Description("MaxLength가 최대값(0) 이 아닐경우 MaxLength만큼 '0'문자를 채웁니다.")]
        public bool IsFillToZero
        {
            // Read only by FillToZeroFunc when OnEnd commits a value.
            get { return m_bFillZero; }
            set { m_bFillZero = value; }
        }

        /// <summary>
        /// '+' 키 입력시 '000' 입력.
        /// </summary>
        [Category("_Melralia")]
        [DefaultValue(false)]
        [Description("+키 입력시'000'문자를 채웁니다.")]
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

        /// <summary>
        /// 텍스트 에디터에 표시되는 텍스트의 기본 글꼴 색을 가져오거나 설정합니다.
        /// </summary>
        public override Color FontBrush
        {
            get
            {
                return base.FontBrush;
            }
            set
            {
                base.FontBrush = value;
            }
        }
        #endregion

        #region ContextMenu 관련
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick
        {
            add
            {
                // Lock-free add: a new combined delegate is built from the current one and swapped
                // in only if the field still holds it; otherwise the loop retries with the newer
                // value.
                DzContextMenuItemClickEventHandler previousHandler = this.m_contextMenuItemClick;
                DzContextMenuItemClickEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    DzContextMenuItemClickEventHandler combinedHandler = (DzContextMenuItemClickEventHandler)Delegate.Combine(expectedHandler, value);
                    previousHandler = Interlocked.CompareExchange<DzContextMenuItemClickEventHandler>(ref this.m_contextMenuItemClick, combinedHandler, expectedHandler);
                }
                while (previousHandler != expectedHandler);
            }
            remove
            {
                // Same compare-exchange retry as add, with Delegate.Remove; removing a handler
                // that was never added leaves the delegate unchanged.
                DzContextMenuItemClickEventHandler previousHandler = this.m_contextMenuItemClick;
                DzContextMenuItemClickEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    DzContextMenuItemClickEventHandler removedHandler = (DzContextMenuItemClickEventHandler)Delegate.Remove(expectedHandler, value);
                    previousHandler = Interlocked.CompareExchange<DzContextMenuItemClickEventHandler>(ref this.m_contextMenuItemClick, removedHandler, expectedHandler);
                }
                while (previousHandler != expectedHandler);
            }
        }

        public int GetItemCount()
        {
            // Matches the two entries SetMenuItem fills; the items array must hold at least two.
            return 2;
        }

        public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Both items share one ContextUserData; their Click handlers go through MS_Copy and
            // MS_Paste, which raise ContextMenuItemClick first.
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
        #endregion
    }
}
