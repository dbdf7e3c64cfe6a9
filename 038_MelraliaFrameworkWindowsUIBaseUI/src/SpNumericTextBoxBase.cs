#region Using Document

using System;
using System.Windows.Forms;
using System.ComponentModel;
using Melralia.Framework.Windows.Shared;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Win32;
using Melralia.Framework.Windows.UI.BaseUIElements;

#endregion

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    //------------------------ SpNumericTextBoxBase
    // 숫자만 입력할 수 있는 TextBox


    /// <summary>
    /// UI 기본 요소 콤보 텍스트 박스
    /// </summary>
    [ToolboxItem(false)]
    public class SpNumericTextBoxBase : TextBox
    {
        #region Event Handlers

        public event InputEndHandler InputEnd;
        public event KeyDownEditHandler KeyDownEdit;
        public event KeyUpEditHandler KeyUpEdit;
        public event KeyPressEditHandler KeyPressEdit;

        #endregion

        #region Variables

        // 변수 선언
        private int m_nUpDecimalPlaces_Plus = 0; //정수 부분 + 방향 허용 자리 수
        private int m_nUpDecimalPlaces_Minus = 0; //정수 부분 - 방향 허용 자리 수
        private int m_nDownDecimalPlaces = 0; //소수 부분 허용 자리 수

        private int m_nCurUpDecimalPlaces_Plus = 0;//현재 입력된값의 정수 부분 자리수
        private int m_nCurDownDecimalPlaces = 0;//현재 입력된값의 소수 부분 자리수

        private long m_lMinRange = 0; // 입력될 수 있는 최소치
        private long m_lMaxRange = 0; // 입력될 수 있는 최대치

        private ushort m_nBasicUnit = 1; // 기본 단위

        private bool m_bOverrapTextChangeEventDetect = false;
        private bool m_bLostFocusByMouse = true;
        private bool m_bAutoSkip = true; // 자동 넘어가기
        private bool m_bCurrencySymbol = true; // 통화 기호 

        /// <summary>
        /// 음수값 입력 가능여부
        /// </summary>
        private bool m_bUseMinus = false;

        /// <summary>
        /// + 키 입력시 1,000늘려주기 기능을 무시한다. (12345678.121 입력중 + 를 누르면 12345678121 로 됨, 이 기능을 무시함.)
        /// </summary>
        private bool m_AddKeyIsNotInsertThousand = false;

        #endregion

        /// <summary>
        /// 생성자
        /// </summary>
        public SpNumericTextBoxBase()
        {
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            Margin= new Padding(0);
        }


        protected override void OnEnter(EventArgs e)
        {
            // 이 부분에 값이 변경될 경우 조정되는 기능을 설정하지 않는다. 
            // ex) minRange 를 바꾸면 다른값도 바뀌게 되는데... 그것에 대한 처리는 해주지 말자. 

            long absMaxRange = Math.Abs(m_lMaxRange);
            // Math.Abs(long.MinValue) throws OverflowException, so that bound is counted as
            // long.MaxValue, which is 19 digits.
            long absMinRange = m_lMinRange == long.MinValue ? long.MaxValue : Math.Abs(m_lMinRange);

            // This gives the integer digits allowed per sign. For example, MaxRange 99999 allows 5
            // digits and MinRange -999 allows 3.
            m_nUpDecimalPlaces_Plus = absMaxRange.ToString().Length;
            m_nUpDecimalPlaces_Minus = absMinRange.ToString().Length;

            // A bound of 0 means unlimited. The digit limit becomes int.MaxValue, so the digit
            // count never reaches it. Range changes take effect only on the next entry.
            if (m_lMaxRange == 0)
            {
                m_lMaxRange = long.MaxValue;
                m_nUpDecimalPlaces_Plus = int.MaxValue;
            }
            if (m_lMinRange == 0)
            {
                m_lMinRange = long.MinValue;
                m_nUpDecimalPlaces_Minus = int.MaxValue;
            }

            base.OnEnter(e);
        }

        private string CheckDownDecimalPlaces(string strCheckStr)
        {
            int iPoint = strCheckStr.IndexOf('.');
            string sTemp;

            if (iPoint == -1)  // 소수가 없으면 처리하지 않음
                return strCheckStr;

            // This truncates rather than rounds. For example, "12.3456" becomes "12.34" with 2
            // places and "12" with 0.
            sTemp = strCheckStr.Substring(0, iPoint + 1);

            if (DownDecimalPlaces == 0)
                strCheckStr = strCheckStr.Substring(0, iPoint);
            else
                strCheckStr = strCheckStr.Substring(0, Math.Min(strCheckStr.Length, sTemp.Length + DownDecimalPlaces));

            return strCheckStr;
        }

        /// <summary>
        /// OnEnd
        /// </summary>
        /// <param name="bOk"></param>
        /// <param name="bUseKeyPress"></param>
        /// <param name="Direction"></param>
        /// <param name="bLostFocusByMouse"></param>
        protected virtual void OnEnd(bool bOk, bool bUseKeyPress, DirectionEnum Direction, bool bLostFocusByMouse)
        {
            // -값만 있는경우 강제로 없앰
            if (this.Text == "-")
            {
                // The flag swallows the TextChanged raised by this write.
                m_bOverrapTextChangeEventDetect = true;
                this.Text = String.Empty;
            }

            // display(,) -> value 변환
            string value_str = Text;
            value_str = value_str.Replace(",", "");
            string old_value_str = value_str;

            try
            {
                if (value_str == String.Empty)
                {
                    m_bOverrapTextChangeEventDetect = true;

                    if (InputEnd != null)
                        InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);

                    return;
                }

                double value_Convert = double.Parse(value_str);

                // 범위가 넘지 않는지 체크 
                // 반올림 문제로.. +0.9999 를 한다. 
                if (value_Convert <= Convert.ToDouble(m_lMaxRange + 0.999999) && value_Convert >= Convert.ToDouble(m_lMinRange - 0.999999))
                {
                    // This requires BasicUnit of at least 1. Decimal division by 0 throws
                    // DivideByZeroException, and the catch below rethrows it. For example,
                    // "1234567" with unit 10000 becomes 123.4567.
                    value_str = Convert.ToString((decimal.Parse(value_str) / m_nBasicUnit));

                    // 소수 부분 자리수 조정 
                    if (m_nBasicUnit > 1)
                        value_str = CheckDownDecimalPlaces(value_str);

                    // Text is written only when it changed. The flag makes OnTextChanged skip
                    // reformatting and auto-skip for this write.
                    if (value_str.Equals(old_value_str) == false)
                    {
                        m_bOverrapTextChangeEventDetect = true;
                        Text = value_str;
                    }

                    // INPUTEND 이벤트 처리
                    if (InputEnd != null)
                        InputEnd(bOk, bUseKeyPress, Direction, bLostFocusByMouse);
                }
                else
                {
                    // An out-of-range value is kept in the box and reported with bOk false.
                    if (InputEnd != null)
                        InputEnd(false, bUseKeyPress, Direction, bLostFocusByMouse);
                }
            }
            catch
            {
                // Parse failures reach the caller unchanged.
                throw;
            }
        }




        /// <summary>
        /// 현재 입력된 값의 정수, 소수부 자리수 알아내기
        /// </summary>
        private void CalcCurLength()
        {
            // 기호 제거
            string value_str = Text.Replace(",", "");//숫자만 남기고 기호 삭제
            value_str = value_str.Replace("-", "");//숫자만 남기고 기호 삭제

            // Commas and minus are ignored. For example, "-1,234.56" counts 4 integer and 2
            // decimal digits.
            m_nCurUpDecimalPlaces_Plus = value_str.IndexOf('.');

            if (m_nCurUpDecimalPlaces_Plus > -1)
                m_nCurDownDecimalPlaces = value_str.Length - m_nCurUpDecimalPlaces_Plus - 1;
            else
                m_nCurUpDecimalPlaces_Plus = value_str.Length;
        }

        /// <summary>
        /// 화폐값 표시 opject display
        /// </summary>
        /// <returns></returns>
        private string CurrencyDisplay()
        {
            string source = Text;//원본 문자열
            string value_str = String.Empty;//value
            string strMinus = String.Empty;//-기호 설정
            System.Text.StringBuilder strDisplay = new System.Text.StringBuilder();
            int nMove = 0;
            string sAfterPoint = String.Empty;//소수부
            string strWhole = String.Empty;//정수 

            try
            {
                nMove = source.Length;

                if (source == String.Empty)
                    return String.Empty;

                if (Text.IndexOf('-') == 0)
                    strMinus = "-";

                value_str = source.Replace("-", "");
                value_str = value_str.Replace(",", "");//숫자만 남기고 기호 삭제

                if (Text.IndexOf('.') > -1)
                    sAfterPoint = value_str.Substring(value_str.IndexOf('.'));//소수부

                // This depends on CalcCurLength having run first for the integer length. For
                // example, "1234567.8" is shown as "1,234,567.8".
                strWhole = value_str.Substring(0, this.m_nCurUpDecimalPlaces_Plus);//정수부           
                // "{0:#,###}" formats zero as an empty string, so a lone "0" is left as is.
                if (strWhole != String.Empty)
                    if (strWhole != "0")//정수부 존재
                        strWhole = String.Format("{0:#,###}", Convert.ToInt64(strWhole));

                //화폐값으로 리턴하기
                strDisplay.Append(strMinus);
                strDisplay.Append(strWhole);
                strDisplay.Append(sAfterPoint);
            }
            catch
            {
                // Any failure, such as more digits than Int64 holds, returns an empty string,
                // which clears the box.
                return string.Empty;
            }

            return strDisplay.ToString();
        }
        /// <summary>
        /// OnTextChanged
        /// </summary>
        /// <param name="e"></param>
        protected override void OnTextChanged(EventArgs e)
        {
            // Any exception, including one from an InputEnd handler, is discarded here.
            try
            {
                // 무한 루프 방지 
                if (m_bOverrapTextChangeEventDetect)
                {
                    m_bOverrapTextChangeEventDetect = false;
                    return;
                }

                // The lengths must be counted before CurrencyDisplay reads them.
                CalcCurLength();

                if (m_bCurrencySymbol)
                {
                    // The caret keeps its distance from the end while separators come and go;
                    // setting Text moves it to the start.
                    int fromEnd = TextLength - SelectionStart;
                    Text = CurrencyDisplay();
                    //삽입 모드로 들어온 경우 캐럿 위치에 상관없이
                    //화폐값이 표시된 경우 캐럿 위치를 이동
                    SelectionStart = Math.Max(0, TextLength - fromEnd);
                }

                // Reading Handle creates the native window if it does not exist yet.
                IntPtr x = this.Handle;            // 이거 필요하다..뭐지?
                bool bAutoSkipOK = false;

                // 자동 넘어가기 기능 
                // 값이 있고 -기호가 아니고 
                // (AutoSkip이 ON이고 + 정수영역이 최대에 도달했고 + 소수부 자리수가 허용 가능한 소수 영역 길이만큼 나왔지만 0일때.. 
                // 또는 
                // AutoSkip이 ON이고 + 소수부 자리수가 최대허용치만큼 다 채워지고 + 소수부 허용 자리수가 0보다큰 경우.. )          
                if (Text.Length > 0 && Text.Substring(0, 1) != "-")
                {
                    // For example, with MaxRange 99999 and no decimals, the fifth integer digit
                    // ends input. With 2 decimals, the second decimal digit ends it.
                    if ((AutoSkip && m_nCurUpDecimalPlaces_Plus == m_nUpDecimalPlaces_Plus && m_nDownDecimalPlaces == 0) ||
                        (AutoSkip && m_nCurDownDecimalPlaces == m_nDownDecimalPlaces && m_nDownDecimalPlaces > 0 && m_nUpDecimalPlaces_Plus > 0))
                    {
                        bAutoSkipOK = true;
                    }

                    if (bAutoSkipOK)
                    {
                        // Cleared so the OnLeave that follows does not call OnEnd again.
                        m_bLostFocusByMouse = false;
                        OnEnd(true, true, DirectionEnum.Next, false); // 강제저으로 Next 방향으로 
                        return;
                    }
                }
                else if (Text.Length > 0 && Text.Substring(0, 1) == "-")
                {
                    // Negative input is limited by the digit count of MinRange.
                    if ((AutoSkip && m_nCurUpDecimalPlaces_Plus == m_nUpDecimalPlaces_Minus && m_nDownDecimalPlaces == 0) ||
                        (AutoSkip && m_nCurDownDecimalPlaces == m_nDownDecimalPlaces && m_nDownDecimalPlaces > 0 && m_nUpDecimalPlaces_Minus > 0))
                    {
                        bAutoSkipOK = true;
                    }

                    if (bAutoSkipOK)
                    {
                        m_bLostFocusByMouse = false;
                        OnEnd(true, true, DirectionEnum.Next, false); // 강제저으로 Next 방향으로 
                        return;
                    }
                }

                // TextChanged is not raised when a write was swallowed or auto-skip ended the
                // input.
                base.OnTextChanged(e);
            }
            catch
            {

            }
        }

        #region SetAddKeyIsNotInsertThousand(bool value)
        /// <summary>
        /// + 키 입력시 1,000늘려주기 기능을 무시한다. (12345678.121 입력중 + 를 누르면 12345678121 로 됨, 이 기능을 무시함.)
        /// </summary>
        public void SetAddKeyIsNotInsertThousand(bool value)
        {
            m_AddKeyIsNotInsertThousand = value;
        }
        #endregion

        /// <summary>
        /// 키 입력시
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            this.ImeMode = ImeMode.Alpha;

            //BackSpace가 아니고

            double dValue;

            // 백스페이스가 아니고
            if (e.KeyChar != 8)
            {
                // 숫자가 아니면 Key 막기..
                if (!char.IsDigit(e.KeyChar))
                {
                    //숫자도 아니네..
                    e.Handled   = true;
                }

                //키입력값이 .이면서 아직 .이 없는 경우
                if (e.KeyChar.Equals('.') && Text.IndexOf('.') == -1)
                {
                    //현재 입력되어 있는 값이 없으면서 .이 들어왔으니..
                    if (Text.Length == 0)
                    {
                            // With no decimals allowed, the method returns with Handled still
                            // true. KeyPressEdit and the base handler are skipped.
                            if (m_nDownDecimalPlaces == 0) //허용치가 0이면.. 키 입력 막기. .이 들어와서는 안됨.. 
                            return;

                        // Handled stays true, so the typed '.' is not added a second time.
                        Text = "0.";
                    }
                    else
                    {
                        // 그외는 정상적인 정수부만 표시, 자동적으로 소수점 0 처리가 안됨.
                        e.Handled = false;
                    }
                }

                //소수부 체크
                if (m_nDownDecimalPlaces == 0 && e.KeyChar == '.')
                {
                    e.Handled = true;//소수부 불가능인데 '.'을 입력한경우
                }

                if (Text.IndexOf('.') == -1 && e.KeyChar != '.')
                {
                    // 마이너스 체크?
                    if (Text.IndexOf('-') == -1)
                    {
                        // 정수부 체크
                        if ((m_nUpDecimalPlaces_Plus > 0) && (m_nCurUpDecimalPlaces_Plus == m_nUpDecimalPlaces_Plus))
                        {
                            // Once the integer digits reach the limit, only '.' and backspace get
                            // through.
                            e.Handled = true;//소수부 있음으로 체크
                        }
                    }
                    else
                    {
                        // 정수부 체크
                        if (m_nUpDecimalPlaces_Minus > 0 && (m_nCurUpDecimalPlaces_Plus == m_nUpDecimalPlaces_Minus))
                        {
                            e.Handled = true;//소수부 있음으로 체크
                        }
                    }
                }

                //소수부 현재 길이 체크 
                if (Text.IndexOf('.') > -1 && m_nDownDecimalPlaces > 0 && m_nCurDownDecimalPlaces == m_nDownDecimalPlaces)
                {
                    // The else-if chain means the comma and minus checks apply only while decimals
                    // are not yet full.
                    e.Handled = true;//소수부에 최대 자리반큼 이상 입력한경우            
                }
                else if (e.KeyChar == ',' || e.KeyChar == ' ')
                {
                    //',' 와 ' '는 없앰
                    e.Handled = true;
                }
                else if (e.KeyChar == '-' && Text.IndexOf('-') == -1 && CurrentCaretPos() == 0 && UseMinus)
                {
                    // A minus is allowed only as the first character, only once, and only with
                    // UseMinus. The numeric check below cannot parse "-", so it leaves the minus
                    // allowed.
                    e.Handled = false;
                }

                //최대치 체크
                try
                {
                    // The key is tried at the caret. For example, with MaxRange 500, "50" plus '1'
                    // is blocked, but "500." plus '9' is allowed.
                    dValue = Convert.ToDouble(Text.Insert(CurrentCaretPos(), e.KeyChar.ToString()));
                    if (dValue > Convert.ToDouble(MaxRange + 0.999999) == true)
                        e.Handled = true;//입력된 값이 최대치를 초과한경우                        

                    //최소치 체크 
                    if (MinRange < 0 && dValue < Convert.ToDouble(MinRange - 0.999999) == true)
                        e.Handled = true;//입력된 값이 최소치 보다 작은경우
                }
                catch
                {

                }
            }
            // Handlers see Handled after filtering and may change it.
            if (KeyPressEdit != null)
                KeyPressEdit(e);

            base.OnKeyPress(e);
        }

        /// <summary>
        /// 커서 상에 눌려진 키.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (null != KeyDownEdit)
                KeyDownEdit(e);
            base.OnKeyDown(e);
        }
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (null != KeyUpEdit) KeyUpEdit(e);
            base.OnKeyUp(e);
        }

        /// <summary>
        /// 키가 눌러졌을 때
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.ImeMode = ImeMode.Alpha;

            // Escape reports bOk false but does not return, so normal key handling continues.
            if (keyData == Keys.Escape)
            {
                m_bLostFocusByMouse = false;
                OnEnd(false, true, DirectionEnum.Next, false);
            }

            if (!m_AddKeyIsNotInsertThousand)
            {
                //Enter사용하기가 ProcessKey보다 ProcessCmdKey가 빠르다 : 2010.01.27
                if (keyData == Keys.Return)
                {
                    m_bLostFocusByMouse = false;
                    OnEnd(true, true, DirectionEnum.Next, false);
                    // Returning false lets Enter continue to normal key handling after input ends.
                    return false;
                }
            }

            // With the thousands feature off, Enter and '+' get no special handling here.
            if (m_AddKeyIsNotInsertThousand)
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
            
            // "+"키 눌렀을 때, (123.123   12+  -> 12,300 노노  12,123 오케이~ -_- ㅋㅋㅋ)
            if (keyData == Keys.Add && m_nCurUpDecimalPlaces_Plus > 0)
            {
                int iCurrentCaretPos = CurrentCaretPos();

                // 현재 커서 위치 앞 자리가 "-" 라면~ 리턴
                if (iCurrentCaretPos != 0 && Text.Substring(iCurrentCaretPos -1, 1) == "-")
                    return true;

                int iPointPos = Text.IndexOf('.');


                // && binds before ||, so the caret must sit in the integer part. Text times 1000
                // must also stay within range.
                if ( ( iPointPos > -1 && CurrentCaretPos() <= iPointPos || iPointPos == -1 ) &&
                    Convert.ToDecimal(Text) * 1000 <= m_lMaxRange &&
                    Convert.ToDecimal(Text) * 1000 >= m_lMinRange)
                {	
                    System.Drawing.Point pt = new System.Drawing.Point(0, 0);	
                    if (User32.GetCaretPos(ref pt))
                    {
                        Text = Text.Insert(iCurrentCaretPos, "000");//삽입모드
                        // For example, "12" with the caret at 2 becomes "12,000", and the caret
                        // moves to 6, the end of the text.
                        SelectionStart = iCurrentCaretPos + 4;
                    }
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// 캐럿의 위치를 Text 길이에서 계산함다.
        /// </summary>
        /// <returns></returns>
        private int CurrentCaretPos()
        {
            // Without a caret, or on error, the end of the text is used.
            int currentcarot = Text.Length;
            try
            {
                System.Drawing.Point point = new System.Drawing.Point(0, 0);
                if (User32.GetCaretPos(ref point))   // 점영역에 캐럿 위치를 받음 
                {
                    // GetCaretPos gives client pixels. EM_CHARFROMPOS takes x in the low word and
                    // y in the high word, so (40, 2) is sent as 131112. The low word of the result
                    // is the character index.
                    int xx = User32.SendMessage((int)this.Handle, 215 /*EM_CHARFROMPOS*/, 0, point.X + point.Y * 65536);//65536 = 2^16
                    currentcarot = xx & 65535;//65535 = 2^16 -1
                }
            }
            catch
            {
                return currentcarot;
            }

            return currentcarot;
        }

        protected override void OnLeave(EventArgs e)
        {
            // Input already ended by Enter, Escape or auto-skip is not ended again here.
            if (m_bLostFocusByMouse)
            {
                OnEnd(true, false, DirectionEnum.Next, true);
            }
            m_bLostFocusByMouse = true;
            base.OnLeave(e);
        }

        #region Properties


        #region DownDecimalPlaces
        /// <summary>
        /// 소수부 최대 자리수 값을 가져오거나 지정함.
        /// </summary>
        public int DownDecimalPlaces
        {
            get { return m_nDownDecimalPlaces; }
            set { m_nDownDecimalPlaces = value; }
        }

        /// <summary>
        /// 입력할 수 있는 최소 한계치
        /// </summary>
        public long MinRange
        {
            get { return m_lMinRange; }
            set { m_lMinRange = value; }
        }

        /// <summary>
        /// 입력할 수 있는 최대 한계치
        /// </summary>
        public long MaxRange
        {
            get { return m_lMaxRange; }
            set { m_lMaxRange = value; }
        }

        /// <summary>
        /// 예) 1234.1234 , 최대치/최대값
        /// </summary>
        public bool AutoSkip
        {
            get { return m_bAutoSkip; }
            set { m_bAutoSkip = value; }
        }

        /// <summary>
        /// 통화 기호(, )를 화면에 나타냄 - 숫자 표시 형식 적용여부
        /// </summary>
        public bool CurrencySymbol
        {
            get { return m_bCurrencySymbol; }
            set { m_bCurrencySymbol = value; }
        }

        /// <summary>
        /// 기본 단위 (예: 원을 만원으로 환산시 10,000, 건을 20건, 60건으로 했을때 20 )
        /// </summary>
        public ushort BasicUnit
        {
            get { return m_nBasicUnit; }
            set { m_nBasicUnit = value; }
        }

        /// <summary>
        /// 음수 입력 가능?
        /// </summary>
        public bool UseMinus
        {
            get { return m_bUseMinus; }
            set { m_bUseMinus = value; }
        }
        #endregion

        #endregion
    }
}
