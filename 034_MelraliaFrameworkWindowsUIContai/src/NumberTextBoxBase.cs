using System;
using System.Collections;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// 숫자 입력 편집기의 기반. 글자를 한 자씩 받아 숫자 값(raw: 숫자, 소수점, 앞의 '-')으로 고친 뒤
    /// ApplyFormatting으로 다시 표시하고, 커서를 같은 숫자 자리 뒤에 둡니다. 파생 클래스가 서식과 검사를 바꿉니다.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class NumberTextBoxBase : TextEditorBase, ISupportInitialize
    {
        protected bool ignoreTextChange;
        protected NumberFormatInfo initNumberFormatInfoObject;
        protected bool backspaceKeyPress;
        protected bool deleteKeyPress;
        protected bool deleteNegativeSign;

        CultureInfo _culture = CultureInfo.CurrentCulture;
        NumberFormatInfo _nfi;
        bool _initializing;
        bool _preserveData;

        protected NumberTextBoxBase()
        {
            BorderStyle = BorderStyle.None;
            TextAlign = HorizontalAlignment.Right;
            _nfi = (NumberFormatInfo)_culture.NumberFormat.Clone();
            InitializeNumberTextBox();
        }

        #region 초기화와 서식 정보
        [Browsable(false)] public bool Initializing { get { return _initializing; } }
        public void BeginInit() { _initializing = true; }
        public void EndInit() { _initializing = false; InitializeNumberTextBox(); }

        /// <summary>문화권의 숫자 서식으로 시작합니다.</summary>
        protected virtual void InitializeNumberTextBox()
        {
            _nfi = (NumberFormatInfo)_culture.NumberFormat.Clone();
        }

        public CultureInfo Culture
        {
            get { return _culture; }
            set
            {
                NumberFormatInfo previous = GetCopyOfCurrentNumberFormatInfo();
                _culture = value ?? CultureInfo.CurrentCulture;
                _nfi = (NumberFormatInfo)_culture.NumberFormat.Clone();
                FormatChanged(GetTextBoxText(), previous);
            }
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public NumberFormatInfo NumberFormatInfoObject
        {
            get { return _nfi; }
            set
            {
                if (value == null) return;
                if (_initializing) initNumberFormatInfoObject = value;
                _nfi = value;
            }
        }

        protected NumberFormatInfo GetCopyOfCurrentNumberFormatInfo() { return (NumberFormatInfo)_nfi.Clone(); }

        public string NegativeSign { get { return _nfi.NegativeSign; } }
        /// <summary>0을 보일지 여부</summary>
        [DefaultValue(true)] public bool ZeroDisplay { get; set; } = true;
        [DefaultValue(SpCurrencyClipModes.ExcludeFormatting)] public SpCurrencyClipModes ClipMode { get; set; }
        #endregion

        #region 글자
        /// <summary>화면에 보이는 그대로의 글자</summary>
        protected string GetTextBoxText() { return base.Text; }

        void SetTextBoxText(string text)
        {
            bool old = ignoreTextChange;
            ignoreTextChange = true;
            try { base.Text = text ?? string.Empty; }
            finally { ignoreTextChange = old; }
        }

        [Browsable(false)] public string FormattedText { get { return GetTextBoxText(); } }
        /// <summary>서식을 뺀 숫자 값 (예: "-1234.5")</summary>
        [Browsable(false)] public string ClipText { get { return GetNumberValue(FormattedText, 0); } }

        /// <summary>Text에 값을 넣으면 숫자만 골라 서식을 붙여 보입니다.</summary>
        protected void SetTextProperty(string value)
        {
            string raw = value == null ? string.Empty : RemoveFormatting(value.Trim());
            if (raw.Length == 0 || raw == "-")
            {
                SetTextBoxText(string.Empty);
                SetNullNumberValue();
                return;
            }
            ApplyFormattingAndSetText(raw);
        }

        protected void ApplyFormattingAndSetText(string rawValue)
        {
            SetTextBoxText(rawValue == null || rawValue.Length == 0 ? string.Empty : ApplyFormatting(rawValue));
        }

        /// <summary>값이 비었을 때 원래 값을 그대로 둘지 여부를 정합니다.</summary>
        protected void SetPreserveData(bool preserve) { _preserveData = preserve; }
        protected bool PreserveData { get { return _preserveData; } }
        #endregion

        #region 재정의 지점
        protected virtual void FormatChanged(string currentText, NumberFormatInfo previousFormat)
        {
            decimal value;
            if (decimal.TryParse(currentText, NumberStyles.Any, previousFormat, out value)) ApplyFormattingAndSetText(value.ToString(CultureInfo.CurrentCulture));
        }
        protected virtual string ConcatModifiedText(string startCurrentText, string inputRawText, string endCurrentText) { return startCurrentText + inputRawText + endCurrentText; }
        protected virtual string ApplyFormatting(string rawValue)
        {
            decimal value;
            if (!decimal.TryParse(rawValue, NumberStyles.Any, CultureInfo.CurrentCulture, out value)) return rawValue;
            return value.ToString("N" + GetDecimalDigits(), _nfi);
        }
        protected virtual bool IsAssignable(object val) { return val is decimal || val is double || val is int || val is long; }
        protected virtual void SetNullNumberValue() { }
        protected virtual int CanInsert(string currentText, string inputText, int initialZeroCount) { return int.MaxValue; }
        protected virtual bool CheckIfNegative(string rawValue) { return rawValue != null && rawValue.StartsWith("-"); }
        protected virtual bool CheckForMinMax(string currentTextValue, bool ignoreLength) { return true; }
        protected virtual int GetDecimalSeparatorPosition(string currentText) { return currentText.IndexOf(GetDecimalSeparator()); }
        protected virtual bool IsInDecimalPosition(string currentText, int startPosition)
        {
            int pos = GetDecimalSeparatorPosition(currentText);
            return pos >= 0 && startPosition > pos;
        }
        protected virtual string GetNumberValue(string formattedText, int startPosition)
        {
            string raw = RemoveFormatting(formattedText ?? string.Empty);
            decimal value;
            return decimal.TryParse(raw, NumberStyles.Any, _nfi, out value) ? value.ToString(CultureInfo.CurrentCulture) : string.Empty;
        }
        protected string GetDecimalSeparator() { return GetDecimalSeparator(_nfi); }
        protected virtual string GetDecimalSeparator(NumberFormatInfo info) { return info.NumberDecimalSeparator; }
        protected virtual string GetGroupSeparator(NumberFormatInfo info) { return info.NumberGroupSeparator; }
        protected virtual bool ParseForNegativeFormat(string currentText, NumberFormatInfo info) { return currentText.Contains(info.NegativeSign); }
        protected virtual string RemoveFormatting(string formattedText) { return RemoveFormatting(formattedText, true); }

        /// <summary>숫자, 첫 소수점, (음수이면) 앞의 '-'만 남깁니다.</summary>
        protected virtual string RemoveFormatting(string formattedText, bool padIfEmpty)
        {
            if (string.IsNullOrEmpty(formattedText)) return string.Empty;
            string sep = GetDecimalSeparator();
            bool negative = !deleteNegativeSign && ParseForNegativeFormat(formattedText, _nfi);
            StringBuilder sb = new StringBuilder();
            bool seenSeparator = false;
            for (int i = 0; i < formattedText.Length; i++)
            {
                if (char.IsDigit(formattedText[i])) sb.Append(formattedText[i]);
                else if (!seenSeparator && sep.Length > 0 && string.CompareOrdinal(formattedText, i, sep, 0, sep.Length) == 0)
                {
                    sb.Append(sep);
                    seenSeparator = true;
                    i += sep.Length - 1;
                }
            }
            if (negative && sb.Length > 0) sb.Insert(0, '-');
            return sb.ToString();
        }

        /// <summary>startPosition 앞에 있는 숫자 자리의 개수</summary>
        protected virtual int GetStartPositionJustNumbers(string formattedText, int startPosition)
        {
            int count = 0;
            for (int i = 0; i < startPosition && i < formattedText.Length; i++) if (IsDataPosition(formattedText, i)) count++;
            return count;
        }

        /// <summary>다시 서식을 붙인 글자에서, 숫자 자리 startPositionJustNumbers개 뒤에 커서를 둡니다.</summary>
        protected virtual void PositionCursorAfterEdit(int startPositionJustNumbers, bool inDecimalPosition, bool back, bool delete)
        {
            string text = GetTextBoxText();
            int pos = 0, count = 0;
            while (pos < text.Length && count < startPositionJustNumbers)
            {
                if (IsDataPosition(text, pos)) count++;
                pos++;
            }
            if (inDecimalPosition && pos <= GetDecimalSeparatorPosition(text)) pos = GetDecimalSeparatorPosition(text) + GetDecimalSeparator().Length;
            SelectionStart = Math.Min(pos, text.Length);
            SelectionLength = 0;
        }
        protected virtual int GetDecimalDigits() { return _nfi.NumberDecimalDigits; }
        protected virtual string ToggleNegative(string currentText) { return currentText; }
        protected virtual bool IsDataPosition(string formattedText, int position) { return position < formattedText.Length && char.IsDigit(formattedText[position]); }

        /// <summary>position부터 (backward이면 거꾸로) 처음 나오는 숫자 자리</summary>
        protected int GetNextDataPos(int position, bool backward, bool includeSeparator, bool stopAtEnd)
        {
            string text = GetTextBoxText();
            int step = backward ? -1 : 1;
            for (int p = position; p >= 0 && p < text.Length; p += step)
            {
                if (IsDataPosition(text, p)) return p;
                if (includeSeparator && GetDecimalSeparatorPosition(text) == p) return p;
            }
            return backward ? 0 : text.Length;
        }

        /// <summary>정수부 숫자 개수</summary>
        protected int GetNumberPartLength(string rawValue)
        {
            if (string.IsNullOrEmpty(rawValue)) return 0;
            int sep = rawValue.IndexOf(GetDecimalSeparator());
            string integer = sep < 0 ? rawValue : rawValue.Substring(0, sep);
            int count = 0;
            foreach (char c in integer) if (char.IsDigit(c)) count++;
            return count;
        }
        #endregion

        #region 키 처리
        void Commit(string candidate, int dataBefore, bool inDecimal, bool back, bool delete)
        {
            string raw = RemoveFormatting(candidate);
            if (raw.Length == 0 || raw == "-") { SetTextBoxText(raw == "-" ? NegativeSign : string.Empty); if (raw.Length == 0) SetNullNumberValue(); }
            else ApplyFormattingAndSetText(raw);
            PositionCursorAfterEdit(dataBefore, inDecimal, back, delete);
        }

        protected virtual bool HandleCharacterKey(char charToBeInserted)
        {
            if (!char.IsDigit(charToBeInserted)) return true;
            string text = GetTextBoxText();
            int start = Math.Min(SelectionStart, text.Length), len = Math.Min(SelectionLength, text.Length - start);
            string before = text.Substring(0, start), after = text.Substring(start + len);
            int zeros = 0;
            while (zeros < text.Length && text[zeros] == '0') zeros++;
            if (CanInsert(len > 0 ? before + after : text, charToBeInserted.ToString(), zeros) < 1) return true;
            string candidate = ConcatModifiedText(before, charToBeInserted.ToString(), after);
            if (!CheckForMinMax(candidate, false)) return true;
            bool inDecimal = IsInDecimalPosition(candidate, start + 1);
            Commit(candidate, GetStartPositionJustNumbers(before, before.Length) + 1, inDecimal, false, false);
            return true;
        }

        /// <summary>소수점이 없으면 커서 자리에 넣고, 있으면 소수부로 커서를 옮깁니다.</summary>
        protected virtual bool HandleDecimalKey()
        {
            if (GetDecimalDigits() <= 0) return true;
            string text = GetTextBoxText();
            string sep = GetDecimalSeparator();
            int pos = GetDecimalSeparatorPosition(text);
            if (pos >= 0) { SelectionStart = pos + sep.Length; SelectionLength = 0; return true; }
            int start = Math.Min(SelectionStart, text.Length);
            string integerPart = text.Substring(0, start);
            if (GetStartPositionJustNumbers(integerPart, integerPart.Length) == 0) integerPart = integerPart + "0";
            SetTextBoxText(integerPart + sep);
            SelectionStart = GetTextBoxText().Length;
            SelectionLength = 0;
            return true;
        }

        protected virtual bool HandleBackspaceKey()
        {
            string text = GetTextBoxText();
            int start = Math.Min(SelectionStart, text.Length), len = Math.Min(SelectionLength, text.Length - start);
            string candidate;
            int dataBefore;
            if (len > 0)
            {
                candidate = text.Remove(start, len);
                dataBefore = GetStartPositionJustNumbers(text, start);
            }
            else
            {
                int p = start - 1;
                string sep = GetDecimalSeparator();
                while (p >= 0 && !IsDataPosition(text, p) && GetDecimalSeparatorPosition(text) != p) p--;
                if (p < 0) return true;
                candidate = text.Remove(p, GetDecimalSeparatorPosition(text) == p ? sep.Length : 1);
                dataBefore = GetStartPositionJustNumbers(text, p);
            }
            Commit(candidate, dataBefore, false, true, false);
            deleteNegativeSign = false;
            return true;
        }

        protected virtual bool HandleDeleteKey()
        {
            string text = GetTextBoxText();
            int start = Math.Min(SelectionStart, text.Length), len = Math.Min(SelectionLength, text.Length - start);
            string candidate;
            if (len > 0) candidate = text.Remove(start, len);
            else
            {
                int p = start;
                string sep = GetDecimalSeparator();
                while (p < text.Length && !IsDataPosition(text, p) && GetDecimalSeparatorPosition(text) != p) p++;
                if (p >= text.Length) return true;
                candidate = text.Remove(p, GetDecimalSeparatorPosition(text) == p ? sep.Length : 1);
            }
            Commit(candidate, GetStartPositionJustNumbers(text, start), false, false, true);
            deleteNegativeSign = false;
            return true;
        }

        /// <summary>부호를 바꾼 숫자 값 (범위를 벗어나면 그대로)</summary>
        protected string HandleSubtractKey()
        {
            string raw = RemoveFormatting(GetTextBoxText());
            string toggled = raw.StartsWith("-") ? raw.Substring(1) : "-" + raw;
            if (toggled.Length > 1 && !CheckForMinMax(toggled, true)) return raw;
            return toggled;
        }

        protected void CompleteSubtractKey(string rawValue)
        {
            string text = GetTextBoxText();
            int dataBefore = GetStartPositionJustNumbers(text, Math.Min(SelectionStart, text.Length));
            if (rawValue == "-") SetTextBoxText(NegativeSign);
            else if (rawValue.Length == 0) SetTextBoxText(string.Empty);
            else ApplyFormattingAndSetText(rawValue);
            PositionCursorAfterEdit(dataBefore, false, false, false);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            char c = e.KeyChar;
            if (c == '\b') { HandleBackspaceKey(); e.Handled = true; }
            else if (char.IsDigit(c)) { HandleCharacterKey(c); e.Handled = true; }
            else if (c == '-' || NegativeSign.IndexOf(c) >= 0) { CompleteSubtractKey(HandleSubtractKey()); e.Handled = true; }
            else if (c == '.' || GetDecimalSeparator().IndexOf(c) >= 0) { HandleDecimalKey(); e.Handled = true; }
            else if (!char.IsControl(c)) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete && !e.Control && !e.Shift)
            {
                HandleDeleteKey();
                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }
            base.OnKeyDown(e);
        }
        #endregion

        #region 셀 편집기
        protected override void InitializeEditor(object value, IDictionary attr)
        {
            base.InitializeEditor(value, attr);
            Text = value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value, CultureInfo.CurrentCulture);
        }
        protected override string GetEditorFormat(object value, string mask)
        {
            return value == null ? string.Empty : ApplyFormatting(RemoveFormatting(Convert.ToString(value, CultureInfo.CurrentCulture)));
        }
        protected override object GetEditorValue() { return ClipText; }
        protected override bool GetEditorValueIsValid() { return CheckForMinMax(FormattedText, true); }
        #endregion
    }
}
