/*
 * Extends RichTextBox as a single-field editor that ends editing by raising InputEnd: on Enter,
 * Escape or F12, when the text fills MaxLength with AutoSkip on, or when focus leaves without a
 * key having ended input. Typed characters are filtered through InputChars and RejectChars, and
 * '+' can expand into zeros when UsePlusKeyZeroInput is set. m_bLostFocusByMouse is shared by
 * these paths: OnEnter sets it true, each key-driven end clears it, and OnLeave reads it so the
 * same edit is not reported twice. KeyDownEdit, KeyUpEdit and KeyPressEdit are raised after this
 * class's own handling and before the base handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// 화면 키보드 입력 종료 시 발생하는 이벤트 처리기입니다.
    /// </summary>
    /// <param name="bOk">확인 / 취소 유무</param>
    public delegate void InputEndHandler(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse);

    /// <summary>
    /// 키보드 입력(View) 확장을 위한 이벤트 처리기입니다.
    /// </summary>
    /// <param name="e">키보드 이벤트 핸들러</param>
    public delegate void KeyDownEditHandler(KeyEventArgs e);

    /// <summary>
    /// 키보드 입력(View) 확장을 위한 이벤트 처리기입니다.
    /// </summary>
    /// <param name="e">키보드 이벤트 핸들러</param>
    public delegate void KeyUpEditHandler(KeyEventArgs e);

    /// <summary>
    /// 키보드 입력(View) 확장을 위한 이벤트 처리기입니다.
    /// </summary>
    /// <param name="e">키보드 이벤트 핸들러</param>
    public delegate void KeyPressEditHandler(KeyPressEventArgs e);

    /// <summary>
    /// 기본 RichTextBox 컨트롤을 포함하고 있는 UI 컨트롤 클래스
    /// </summary>
    [ToolboxItem(false)]
    public class SpRichTextBoxBase : RichTextBox
    {
        #region ▣ 이벤트 선언부
        /// <summary>
        /// 입력을 종료할 때 발생시킬 이벤트를 나타냅니다.
        /// </summary>
        public event InputEndHandler InputEnd;

        /// <summary>
        /// 뷰에서 Key Down을 확장시키기 위한 이벤트입니다.
        /// </summary>
        public event KeyDownEditHandler KeyDownEdit;

        /// <summary>
        /// 뷰에서 Key Up을 확장시키기 위한 이벤트입니다.
        /// </summary>
        public event KeyUpEditHandler KeyUpEdit;

        /// <summary>
        /// 뷰에서 Key Press를 확장시키기 위한 이벤트입니다.
        /// </summary>
        public event KeyPressEditHandler KeyPressEdit;
        #endregion
        #region ▣ 내부 전용 변수 선언부
        /// <summary>
        /// An empty string here means no allow-list is applied; the same holds for m_strRejectChars
        /// and rejection.
        /// </summary>
        private string m_strInputChars = string.Empty;
        private string m_strRejectChars = string.Empty;
        #endregion
        #region ▣ 사용자 정의 속성
        /// <summary>
        /// 입력 허용 문자
        /// </summary>
        public string InputChars
        {
            get { return m_strInputChars; }
            set
            {
                // Null is stored as string.Empty, so OnKeyPress can test against string.Empty
                // alone.
                if (string.IsNullOrEmpty(value)) m_strInputChars = string.Empty;
                else
                    m_strInputChars = value;
            }
        }
        /// <summary>
        /// 입력 거부 문자
        /// </summary>
        public string RejectChars
        {
            get { return m_strRejectChars; }
            set
            {
                if (string.IsNullOrEmpty(value)) m_strRejectChars = string.Empty;
                else
                    m_strRejectChars = value;
            }
        }

        /// <summary>
        /// True means a later OnLeave should raise InputEnd; any path that has already raised it by
        /// key clears this first.
        /// </summary>
        private bool m_bLostFocusByMouse = true;
        private bool m_bAutoSkip = true;
        private bool m_bAutoFrontCursor = true;
        private bool m_bUsePlusZeroInput = false;
        private string m_prevText = string.Empty;
        /// <summary>
        /// AutoFrontCursor
        /// </summary>
        public bool AutoFrontCursor
        {
            get { return m_bAutoFrontCursor; }
            set { m_bAutoFrontCursor = value; }
        }

        /// <summary>
        /// AutoSkip
        /// </summary>
        public bool AutoSkip
        {
            get { return m_bAutoSkip; }
            set { m_bAutoSkip = value; }
        }

        public bool UsePlusKeyZeroInput
        {
            get { return m_bUsePlusZeroInput; }
            set { m_bUsePlusZeroInput = value; }
        }

        /// <summary>
        /// 배경색을 나타냅니다.
        /// </summary>
        [DefaultValue(typeof(System.Drawing.Color), "White")]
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
        #region ▣ 생성자
        /// <summary>
        /// 생성자
        /// </summary>
        public SpRichTextBoxBase()
        {
            // Borderless with zero margin so the box can sit flush inside a host control.
            this.BorderStyle = BorderStyle.None;
            this.Margin = new Padding(0);
        }
        #endregion
        #region ▣ Create Handle
        private bool m_instance = false;
        protected override void CreateHandle()
        {
            base.CreateHandle();
            // Set only after the native handle exists, so OnTextChanged does not auto-end input
            // while Text is assigned during setup.
            m_instance = true;
        }
        #endregion
        #region ▣ Event Method Overriding
        /// <summary>
        /// OnImeModeChanged
        /// </summary>
        protected override void OnImeModeChanged(EventArgs e)
        {
            // Mirrors the IME mode onto the parent, except Disable, which is kept local to this
            // box.
            if (this.Parent != null && this.ImeMode != ImeMode.Disable)
            {
                this.Parent.ImeMode = this.ImeMode;
            }

            base.OnImeModeChanged(e);
        }

        /// <summary>
        /// OnTextChanged
        /// </summary>
        protected override void OnTextChanged(EventArgs e)
        {
            // A MaxLength of 0 turns auto-skip off; otherwise reaching exactly MaxLength
            // characters, typed or assigned, raises InputEnd with OK.
            if ((
                    m_bAutoSkip 
                    && (this.MaxLength != 0 && this.Text.Length == this.MaxLength)
                ) 
                && m_instance)
            {
                m_bLostFocusByMouse = false;
                OnEnd(true, true, DirectionEnum.None, false);
            }

            base.OnTextChanged(e);
        }

        /// <summary>
        /// OnEnter
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            m_bLostFocusByMouse = true;
            base.OnEnter(e);
        }

        /// <summary>
        /// OnKeyPress
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Backspace skips all filtering and the '+' expansion, so deletion is always allowed
            // through.
            if (e.KeyChar != (char)8)
            {
                //유효 입력 문자 확인
                if (InputChars != string.Empty)
                {
                    // Handled ends true unless a match is found: with InputChars "0123" and key
                    // '2', '0' and '1' set it true, then '2' resets it to false and stops; key 'a'
                    // stays rejected.
                    foreach (char ch in InputChars)
                    {
                        if (ch.Equals(e.KeyChar))
                        {
                            e.Handled = false;
                            break;
                        }

                        e.Handled = true;
                    }
                }

                //비정상 입력 문자 확인
                if (RejectChars != string.Empty)
                {
                    // Runs after the allow-list, so a character listed in both strings is
                    // rejected.
                    foreach (char ch in RejectChars)
                    {
                        if (ch.Equals(e.KeyChar)) e.Handled = true;
                    }
                }

                //'+' 키 입력시 값 000을 '+' 앞에 붙인다.
                if (e.KeyChar == '+' && this.Text == string.Empty && m_bUsePlusZeroInput)
                {
                    // Applies only to an empty box: with no limit or MaxLength above 3, "000" goes
                    // in at the caret, the caret moves past it and the '+' itself is swallowed.
                    if (this.MaxLength == 0 || MaxLength > 3)
                    {
                        int currentcursorpos = CurrentCaretPos();
                        this.Text = this.Text.Insert(currentcursorpos, "000");
                        this.SelectionStart = currentcursorpos + 3;
                        e.Handled = true;
                    }
                    else
                    {
                        // With MaxLength 1 to 3 the box is filled with MaxLength zeros, e.g.
                        // MaxLength 2 gives "00".
                        string strfixtxt = string.Empty;
                        for (int maxlength = 0; maxlength < this.MaxLength; maxlength++)
                        {
                            strfixtxt += "0";
                        }

                        this.Text += strfixtxt;
                        // With AutoSkip on, the Text assignment above already ended input through
                        // OnTextChanged, so InputEnd is raised here only when AutoSkip is off.
                        if (!m_bAutoSkip)
                        {
                            m_bLostFocusByMouse = false;
                            OnEnd(true, true, DirectionEnum.None, false);
                        }
                    }
                }
            }

            if (KeyPressEdit != null) KeyPressEdit(e);

            base.OnKeyPress(e);
        }

        /// <summary>
        /// OnKeyDown
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Alt && e.KeyCode == Keys.Return)
            {
                // SelectedText += keeps the current selection and adds a line break after it, so
                // Alt+Enter gives a new line while plain Enter ends input.
                SelectedText += "\r\n";
            }

            if (KeyDownEdit != null) KeyDownEdit(e);

            base.OnKeyDown(e);
        }

        /// <summary>
        /// OnKeyUp
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (KeyUpEdit != null) KeyUpEdit(e);

            base.OnKeyUp(e);
        }

        /// <summary>
        /// ProcessCmdKey
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Escape ends input as cancelled but still falls through to the base handler, unlike
            // F12 and Return, which return true and consume the key.
            if (keyData == Keys.Escape)
            {
                m_bLostFocusByMouse = false;
                OnEnd(false, true, DirectionEnum.None, false);
            }
            else if (keyData == Keys.F12)
            {
                m_bLostFocusByMouse = false;
                OnEnd(false, true, DirectionEnum.None, false);
                return true;

            }
            else if (keyData == Keys.Return)
            {
                m_bLostFocusByMouse = false;
                OnEnd(true, true, DirectionEnum.None, false);
                return true;
            }
            else if ((keyData == Keys.Add || keyData == (Keys.Shift | Keys.Oemplus)) && m_bUsePlusZeroInput)
            {
                int currentcursorpos = CurrentCaretPos();
                // Inserts "000" at the caret only if it still fits below the limit: MaxLength 10
                // with "12" gives 10 > 5, so it inserts and consumes the key.
                if (this.MaxLength == 0 || this.MaxLength > this.Text.Length + 3)
                {
                    this.Text = this.Text.Insert(currentcursorpos, "000");
                    this.SelectionStart = currentcursorpos + 3;
                    return true;
                }
                else
                {
                    // Otherwise pads with only the remaining room: MaxLength 6 with "1234" gives 6
                    // > 7 false, so two zeros go in and the key goes on to the base handler.
                    string strfixtxt = string.Empty;
                    for (int maxlength = 0; maxlength < this.MaxLength - this.Text.Length; maxlength++)
                    {
                        strfixtxt += "0";
                    }

                    this.Text = this.Text.Insert(currentcursorpos, strfixtxt);
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// OnLeave
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            // Reached only when no key path ended input since OnEnter, and reported as OK,
            // direction Left, lost by mouse.
            if (m_bLostFocusByMouse)
            {
                OnEnd(true, true, DirectionEnum.Left, true);
            }

            base.OnLeave(e);
        }

        /// <summary>
        /// OnGotFocus
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
        }

        /// <summary>
        /// OnLostFocus
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// OnValidating
        /// </summary>
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
        }

        /// <summary>
        /// WndProc
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            //IME 조합 메시지의 WParam 바이트 순서 조정
            if (m.Msg == 0x010F)
            {
                // For IME composition messages, the low byte moves into the second byte and the
                // third byte drops to the lowest: 0x00AB00CD gives 0xCD00 + 0xAB = 0xCDAB.
                int n = (int)m.WParam;
                int wLo = (n & 0x00FF) << 8;
                int wHi = (n & 0xFF0000) >> 16;
                // WParam is rewritten only when the third byte is non-zero; other values reach the
                // base unchanged.
                if (wHi != 0) m.WParam = (IntPtr)(wLo + wHi);
            }
    
            base.WndProc(ref m);
        }
        #endregion
        #region ▣ 이벤트 발생 함수
        /// <summary>
        /// 마스킹 컨트롤의 입력값이 종료되었을 때 발생되는 이벤트 함수입니다.
        /// </summary>
        /// <param name="bOk">키보드 입력 Return 값</param>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            // Every end path (keys, auto-skip, '+' fill and leave) goes through this virtual, so
            // derived controls can override it to add handling before or instead of raising the
            // event.
            if (InputEnd != null) InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
        }
        #endregion
        private int CurrentCaretPos()
        {
            // Falls back to the end of the text when the caret position cannot be read or the
            // lookup throws.
            int currentcarretpos = Text.Length;
            try
            {
                Point pt = new Point(0, 0);
                if (User32.GetCaretPos(ref pt))
                {
                    // The caret point, in client coordinates, is converted to a character index by
                    // the control.
                    int lineindex = GetCharIndexFromPosition(pt);
                    // Only the low 16 bits of the returned index are kept as the caret position.
                    int charindex = lineindex & 0xFFFF;


                    currentcarretpos = charindex;
                }
            }
            catch 
            {
                return currentcarretpos; 
            }

            return currentcarretpos;
        }
    }
}
