/*
 * An abstract editor control that shows its value as plain text and creates an inner rich-text box
 * only while the user is editing. When the edit ends, OnEnd reads the box text, left-pads it with
 * zeros when configured, runs the finish-edit validation, and then keeps, restores or clears the
 * value. Copy and paste work through Ctrl+C/Ctrl+V while no box is open, and through the two
 * context menu items at any time. Paste hands its filtered string to OnEnd through m_bPaste and
 * m_strPasteEdit, and OnEnd takes that string only when no inner box exists.
 */
namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Design;


    using Melralia.Framework.Windows.Interfaces;
    using Melralia.Framework.Windows.Shared.Common;
    using Melralia.Framework.Win32;
    /// <summary>
    /// SpRichTextEditorBase에 대한 요약 설명입니다.
    /// </summary>
    [System.ComponentModel.ToolboxItem(false)]
    public abstract class SpRichTextEditorBase : SpEditorBase, IContextMenu
    {
        public SpRichTextEditorBase()
        {
        }

        #region Property

        /// <summary>
        /// The allowed characters are copied into each new inner box and also act as Paste's
        /// allow-list; an empty string turns that filter off.
        /// </summary>
        private string m_strInputChars = "";


        [Description("입력 허용 문자를 설정 \n(스페이스바 설정에 유의하십시요)"),
        DefaultValue(""), Category("_Melralia")]
        public string InputChars
        {
            get { return m_strInputChars; }
            set { m_strInputChars = value; }
        }

        /// <summary>
        /// Paste drops every character listed here, and this check runs before the InputChars
        /// check.
        /// </summary>
        private string m_strRejectChars = "'";

        [Description("입력 제한 문자를 설정 \n(스페이스바 설정에 유의하십시요)"),
            DefaultValue("'"), Category("_Melralia")]
        public string RejectChars
        {
            get { return m_strRejectChars; }
            set { m_strRejectChars = value; }
        }

        /// <summary>
        /// A value of 0 means no limit, which disables both truncation in Paste and zero padding.
        /// The setter only stores the value, so a box that is already open keeps the old limit.
        /// </summary>
        private ushort m_nMaxLength = 0;

        [Description("최대 입력문자수 0 = 최대"), Category("_Melralia")]
        public ushort MaxLength
        {
            get { return m_nMaxLength; }
            set { m_nMaxLength = value; }
        }

        public override string Text
        {
            get
            {
                // While the inner box exists, this returns its live text; otherwise it returns the
                // last committed value.
                if (Controls.Count > 0)
                    return Controls[0].Text;
                else return m_strCurrentEditText;
            }
            set
            {
                //변경된 스트링이 적용되지 않는 현상을 방지하고 에디트에 표시되는 문자열 포맷을 유지하기 위해
                //Text 프로퍼티 값이 변경되는 경우 치환 문자등을 처리한 문자열을 ViewText에 저장한다.
                base.Text = m_strCurrentEditText = value;
                // ViewText gets the masked form of the value, so with PasswordChar '*' a value of
                // "abc" is displayed as "***" while m_strCurrentEditText keeps "abc".
                ViewText = AdmitPropertyText(value);
            }
        }

        private bool m_bFillZero = false;

        [Category("_Melralia")]
        [Description("MaxLength가 최대값(0) 이 아닐경우 MaxLength만큼 '0'문자를 채웁니다.")]
        [DefaultValue(false)]
        public bool IsFillToZero
        {
            get { return m_bFillZero; }
            set { m_bFillZero = value; }
        }
        
        /// <summary>
        /// Set by a double click and read once by CreateInnerControl, which clears it after using
        /// it to keep the existing text in the new box.
        /// </summary>
        private bool m_bDClick = false;
        private bool m_bUsePlusZeroInput = false;

        [DefaultValue(false), Description("+키 입력시'000'문자를 채웁니다."), Category("_Melralia")]
        public bool UsePlusKeyZeroInput
        {
            get { return m_bUsePlusZeroInput; }
            set { m_bUsePlusZeroInput = value; }
        }

        #endregion

        #region Handler
        protected override void OnDoubleClick(EventArgs e)
        {
            m_bDClick = true;
            base.OnDoubleClick(e);
        }

        protected override void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            // Both values are saved before they are overwritten so that the cancel paths below can
            // restore them.
            string strPrevEdit = m_strPrevEditText;
            string strCurEdit = m_strCurrentEditText;

            // With an open box, the previous current value becomes the prior value, the box text
            // (zero-padded) becomes the new value, and the box is detached.
            if (Controls.Count > 0)
            {
                m_strPrevEditText = strCurEdit;
                m_strCurrentEditText = FillToZeroFunc(Controls[0].Text);
                DetachControl();
            }
            //Edit가 없는 상태에서 Paste를 하면 Edit가 추가되지 않고 OnEnd만 실행되는 경우가 있어
            //Edit가 없는 상태에서 붙여넣기를 했을 때는 OnEnd에서 Edit으로부터 값을 가져오지 않고 붙여넣기 했을을 때 저장해둔 Edit에 넣을 문자열로 셋팅한다.
            else if (m_bPaste)
            {
                m_strPrevEditText = strCurEdit;
                m_strCurrentEditText = FillToZeroFunc(m_strPasteEdit);
                m_bPaste = false;
            }

            m_bLostFocusByMouse = bLostFocusByMouse;

            // The event args are built before bOk is checked, so they always carry the old value
            // and the candidate new value.
            DzEditEventArgs editArgs = new DzEditEventArgs(m_strPrevEditText, m_strCurrentEditText);

            // A not-ok end restores both saved values and passes false on to the base.
            if (bOk == false)
            {
                m_strPrevEditText = strPrevEdit;
                ViewText = m_strCurrentEditText = strCurEdit;
                base.OnEnd(false, bUseKeyPress, Direction, bLostFocusByMouse);
                return;
            }

            //Validate의 Cancel여부를 검사함
            if (OnDzFinishEdit(editArgs) == false)
            {
                m_strPrevEditText = strPrevEdit;
                // When validation returns false, IsRecover decides whether the old value comes
                // back or the value is cleared to empty; either way the base receives false.
                if (editArgs.IsRecover)      //OnDzFinishEdit에서 KeybordLayout을 변경한 경우 원래 에디트 값으로 되돌림
                    ViewText = m_strCurrentEditText = strCurEdit;
                else
                    ViewText = m_strCurrentEditText = string.Empty;
                base.OnEnd(false, bUseKeyPress, Direction, bLostFocusByMouse);
                return;
            }
            
            // Only this path keeps the new value and passes bOk through unchanged.
            base.OnEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }

        #endregion

        protected override Control CreateInnerControl()
        {
            // The box's input events route back into this control's handlers, and its settings are
            // copied from this control only at creation time.
            SpRichTextBoxBase rtb = new SpRichTextBoxBase();

            //Handler
            rtb.InputEnd += new InputEndHandler(OnEnd);
            rtb.KeyDownEdit += new KeyDownEditHandler(OnKeyDownEdit);
            rtb.KeyUpEdit += new KeyUpEditHandler(OnKeyUpEdit);
            rtb.KeyPressEdit += new KeyPressEditHandler(OnKeyPressEdit);

            //rtb Prop
            rtb.MaxLength = m_nMaxLength;
            rtb.InputChars = m_strInputChars;
            rtb.RejectChars = m_strRejectChars;
            rtb.AutoSkip = AutoSkip;
            rtb.AutoFrontCursor = AutoFrontCursor;
            rtb.UsePlusKeyZeroInput = m_bUsePlusZeroInput;

            // The existing text is kept when TextRemain is set, after a double click with no code
            // help id, or after a backspace press. With backspace the last character is dropped,
            // so "1234" becomes "123"; an empty value leaves the box text unassigned.
            if (TextRemain == true || (m_bDClick == true && string.IsNullOrEmpty(m_strCodeHelpID) == true) || m_bBackSpaceKeyPress == true)
            {
                if (m_bBackSpaceKeyPress == false) rtb.Text = this.m_strCurrentEditText;
                else
                {
                    if (m_strCurrentEditText.Length > 0)
                        rtb.Text = this.m_strCurrentEditText.Substring(0, m_strCurrentEditText.Length - 1);
                }
                rtb.SelectionLength = 0;
                rtb.SelectionStart = rtb.Text.Length;
                // PostMessage queues Home and then End key-downs, so the box handles them after
                // this method returns and after the caret has been placed at the end.
                User32.PostMessage(rtb.Handle, (uint)Win32.WindowsMessages.WM_KEYDOWN, (IntPtr)VirtualKeyStates.VK_HOME, IntPtr.Zero);
                User32.PostMessage(rtb.Handle, (uint)Win32.WindowsMessages.WM_KEYDOWN, (IntPtr)VirtualKeyStates.VK_END, IntPtr.Zero);
                m_bDClick = false;
            }
            else
            {
                // In every other case editing starts from an empty box with the caret at position
                // 0.
                rtb.Text = "";
                rtb.SelectionStart = 0;
            }
            return rtb;
        }

        protected override bool ShowEditor()
        {
            // The box is created only when the base allows editing, and it becomes Controls[0],
            // which Text, OnEnd and DetachControl read.
            if (base.ShowEditor() == true)
            {
                SpRichTextBoxBase rtb = CreateInnerControl() as SpRichTextBoxBase;
                Controls.Add(rtb);
                rtb.Focus();
                return true;
            }
            return false;
        }


        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (ControlUtil.IsControlPress() == true)
            {
                // Because & binds tighter than |, the right side is Ctrl plus C when Ctrl is held,
                // so keyData must be exactly Ctrl+C; with Shift also held, nothing matches. These
                // keys are handled here only while no box exists, and otherwise go to the base.
                if ((keyData == (Control.ModifierKeys & Keys.Control | Keys.C)) && Controls.Count == 0)
                {
                    Copy();
                    return true;
                }

                else if ((keyData == (Control.ModifierKeys & Keys.Control | Keys.V)) && Controls.Count == 0)
                {
                    Paste();
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Currently the only transformation is password masking.
        /// </summary>
        protected string AdmitPropertyText(string strText)
        {
            string strTemp = string.Empty;
            strTemp = PasswordText(strText);     //password char 설정 

            return strTemp;
        }

        #region ContextMenu 이벤트

        private DzContextMenuItemClickEventHandler m_contextMenuItemClick;
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick
        {
            add
            {
                DzContextMenuItemClickEventHandler expectedHandler;
                // This is a lock-free add: if another thread changed the field between the read
                // and CompareExchange, the loop retries with the newer delegate.
                DzContextMenuItemClickEventHandler previousHandler = this.m_contextMenuItemClick;
                do
                {
                    expectedHandler = previousHandler;
                    DzContextMenuItemClickEventHandler combinedHandler = (DzContextMenuItemClickEventHandler)Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange<DzContextMenuItemClickEventHandler>(ref this.m_contextMenuItemClick, combinedHandler, expectedHandler);
                }
                while (previousHandler != expectedHandler);
            }
            remove
            {
                DzContextMenuItemClickEventHandler expectedHandler;
                // This is the same compare-exchange retry loop, applied to removal.
                DzContextMenuItemClickEventHandler previousHandler = this.m_contextMenuItemClick;
                do
                {
                    expectedHandler = previousHandler;
                    DzContextMenuItemClickEventHandler removedHandler = (DzContextMenuItemClickEventHandler)Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange<DzContextMenuItemClickEventHandler>(ref this.m_contextMenuItemClick, removedHandler, expectedHandler);
                }
                while (previousHandler != expectedHandler);
            }
        }

        #endregion

        #region ContextMenu Util

        private void MS_Copy(object sender, System.EventArgs e)
        {
            /// 사용자가 직접 처리하는 메뉴
            if (this.m_contextMenuItemClick != null)
            {
                DzContextMenuEventArgs args = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                this.m_contextMenuItemClick(this, args);
                if (!args.Cancel)
                    Copy();
            }
                /// 기본으로 제공되는 메뉴
            else
            {
                Copy();
            }
        }

        private void MS_Paste(object sender, System.EventArgs e)
        {
            /// 사용자가 직접 처리하는 메뉴
            if (this.m_contextMenuItemClick != null)
            {
                DzContextMenuEventArgs args = new DzContextMenuEventArgs((ToolStripMenuItem)sender);
                this.m_contextMenuItemClick(this, args);
                if (!args.Cancel)
                    Paste();
            }
                /// 기본으로 제공되는 메뉴
            else
            {
                Paste();
            }
        }

        #endregion


        private void DetachControl()
        {
            // The box is disposed, but Controls is cleared only when AutoFrontCursor is false.
            if (Controls.Count > 0)
            {
                Controls[0].Dispose();
                if (!AutoFrontCursor)
                    Controls.Clear();
            }
        }

        /// <summary>
        /// maxLength가 최대값(0) 이 아니고 IsFillToZero = true 이면 Text 앞에 '0'문자를 채워줌
        /// Text가 null 이거나 Text.Length가 0이면 현상태 Text반환
        /// </summary>
        /// <param name="strCurText"></param>
        /// <returns></returns>
        private string FillToZeroFunc(string strCurText)
        {
            int nFillZero = 0;
            // Padding adds MaxLength minus the length in zeros, so "42" with MaxLength 5 becomes
            // "00042". Empty text, IsFillToZero off, or MaxLength 0 leaves the text unchanged.
            if (strCurText.Length > 0 && m_bFillZero == true && MaxLength > strCurText.Length)
            {
                nFillZero = MaxLength - strCurText.Length;
                for (int i = 0; i < nFillZero; i++)
                    strCurText = strCurText.Insert(0, "0");
            }
            return strCurText;
        }

        /// <summary>
        /// PassWord Char 형식의 문자열을 반환
        /// </summary>
        /// <returns></returns>
        private string PasswordText(string strPwdText)
        {
            string strTemp = string.Empty;
            //PasswordChar가 없으면 인자로 넘어온 정보를 그대로 반환
            if (PasswordChar == char.MinValue) return strPwdText;
            for (int i = 0; i < strPwdText.Length; i++)
                strTemp = strTemp.Insert(0, this.PasswordChar.ToString());
            return strTemp;
        }

        private void Copy()
        {
            // When a mask is set, the clipboard receives the same number of mask characters
            // instead of the real text. Clipboard exceptions are swallowed, so a failed copy is
            // silent.
            if (Text == string.Empty) return;
            if (PasswordChar != '\0')
            {
                string text = string.Empty;
                for (int i = 0; i < Text.Length; i++)
                    text += PasswordChar;
                try { Clipboard.SetText(text); }
                catch {  }
            }
            else
            {
                try { Clipboard.SetText(Text); }
                catch {  }
            }
        }

        private void Paste()
        {
            // Paste runs only for text data on an enabled, writable control.
            if (System.Windows.Forms.Clipboard.GetDataObject().GetDataPresent(System.Windows.Forms.DataFormats.Text) && Enabled && !ReadOnly)
            {
                string clipboardText = System.Windows.Forms.Clipboard.GetText();
                System.Text.StringBuilder sbFiltered = new System.Text.StringBuilder();
                // Reject filtering happens first, then the allow-list. With RejectChars "'" and
                // InputChars "0123456789", the clipboard text "1'2a3" becomes "123".
                foreach (char ch in clipboardText)
                {
                    if (!string.IsNullOrEmpty(m_strRejectChars) && m_strRejectChars.IndexOf(ch) >= 0) continue;
                    if (!string.IsNullOrEmpty(m_strInputChars) && m_strInputChars.IndexOf(ch) < 0) continue;
                    sbFiltered.Append(ch);
                }
                clipboardText = sbFiltered.ToString();
                if (clipboardText.Length > MaxLength && MaxLength>0 ) clipboardText = clipboardText.Substring(0, MaxLength);
                // The result is committed through OnEnd with bOk true, so the finish-edit
                // validation still applies to pasted text.
                m_bPaste = true;
                m_strPasteEdit = clipboardText;
                OnEnd(true, false, DirectionEnum.None, false);
            }
        }

        /// <summary>
        /// This flag is the handoff from Paste to OnEnd, which clears it after reading
        /// m_strPasteEdit.
        /// </summary>
        private bool m_bPaste = false;
        private string m_strPasteEdit = string.Empty;

        public int GetItemCount()
        {
            // This count matches the two entries that SetMenuItem fills, so the items array must
            // hold at least two menu items.
            return 2;
        }

        public void SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Both items share one ContextUserData instance, and each click handler casts its
            // sender back to ToolStripMenuItem.
            ContextUserData data = new ContextUserData(ContextMenuWhere.Date);

            items[0].Text = "복사";
            items[0].Tag = data;
            items[0].Click += new EventHandler(MS_Copy);
            menu.Items.Add(items[0]);

            items[1].Text = "붙여넣기";
            items[1].Tag = data;
            items[1].Click += new EventHandler(MS_Paste);
            menu.Items.Add(items[1]);
        }
    }
}
