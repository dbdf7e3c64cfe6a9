using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public enum SpCurrencyClipModes { ExcludeFormatting, IncludeFormatting }

    internal static class DrawUtility
    {
        public static SizeF MeasureString(Graphics g, string text, Font font) { return g.MeasureString(text ?? string.Empty, font); }
    }

    /// <summary>셀 글자 편집기. 허용 문자, 숫자 전용 입력, '+' 키로 "000" 입력을 지원합니다.</summary>
    [ToolboxItem(false)]
    public class SpTextEditor : TextEditorBase
    {
        public SpTextEditor() { BorderStyle = BorderStyle.None; }

        public SpInputModeEnum InputMode { get; set; }
        /// <summary>'+' 키를 누르면 "000"이 들어갑니다.</summary>
        public bool UsePlusKeyZeroInput { get; set; }

        protected override void InitializeEditor(object value, IDictionary attr)
        {
            base.InitializeEditor(value, attr);
            Text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar))
            {
                if (UsePlusKeyZeroInput && e.KeyChar == '+')
                {
                    SelectedText = "000";
                    e.Handled = true;
                }
                else if (InputMode == SpInputModeEnum.Number && !char.IsDigit(e.KeyChar)) e.Handled = true;
                else if (AllowInputChar != null && Array.IndexOf(AllowInputChar, e.KeyChar) < 0) e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override string GetEditorFormat(object value, string mask) { return value == null ? string.Empty : value.ToString(); }
        protected override object GetEditorValue() { return Text; }
        protected override bool GetEditorValueIsValid() { return true; }
    }

    /// <summary>틀(mask) 편집기. '#'은 숫자 자리, 그 밖의 글자는 그대로 찍히는 글자입니다.</summary>
    [ToolboxItem(false)]
    public class SpMaskedEditor : TextEditorBase
    {
        MaskedTextProvider _provider;
        string _mask = string.Empty;
        char _prompt = '_';
        bool _setting;

        public SpMaskedEditor() { BorderStyle = BorderStyle.None; }

        public SpMaskTypeEnum MaskType { get; set; }
        public SpClipModes ClipMode { get; set; }
        public bool AllowPrompt { get; set; }
        public bool UseLocaleDefault { get; set; }
        public int PaddingCharacterInt { get; set; } = 95;
        public int PassivePromptCharacterInt { get; set; } = 95;
        public int PromptCharacterInt { get { return _prompt; } set { _prompt = (char)value; Rebuild(); } }

        public string Mask { get { return _mask; } set { _mask = value ?? string.Empty; Rebuild(); } }

        void Rebuild()
        {
            string old = _provider == null ? null : _provider.ToString(false, false);
            _provider = _mask.Length == 0 ? null : new MaskedTextProvider(_mask, CultureInfo.CurrentCulture, AllowPrompt, _prompt, '\0', false);
            if (_provider != null) { if (old != null) _provider.Set(old); Show(); }
        }

        void Show()
        {
            _setting = true;
            try { base.Text = _provider.ToDisplayString(); }
            finally { _setting = false; }
        }

        /// <summary>표시 글자. 값을 넣으면 틀의 빈 자리에 차례로 채웁니다.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (_provider == null || _setting) { base.Text = value; return; }
                _provider.Clear();
                if (!string.IsNullOrEmpty(value))
                {
                    int pos = 0;
                    foreach (char c in value)
                    {
                        if (_provider.IsEditPosition(pos) == false && pos < _provider.Length && _provider[pos] == c) { pos++; continue; }
                        int tested; MaskedTextResultHint hint;
                        int next = _provider.FindEditPositionFrom(pos, true);
                        if (next < 0) break;
                        if (_provider.InsertAt(c, next, out tested, out hint)) pos = tested + 1;
                    }
                }
                Show();
            }
        }

        /// <summary>ClipMode가 ExcludeLiterals이면 찍힌 글자를 뺀 입력 값만.</summary>
        public string ClipText { get { return _provider == null ? base.Text : _provider.ToString(false, ClipMode == SpClipModes.IncludeLiterals); } }

        protected override void InitializeEditor(object value, IDictionary attr)
        {
            base.InitializeEditor(value, attr);
            Text = value == null || value == DBNull.Value ? string.Empty : value.ToString();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_provider != null && !char.IsControl(e.KeyChar))
            {
                int start = SelectionStart;
                if (SelectionLength > 0) _provider.RemoveAt(start, start + SelectionLength - 1);
                int pos = _provider.FindEditPositionFrom(start, true);
                int tested; MaskedTextResultHint hint;
                if (pos >= 0 && _provider.Replace(e.KeyChar, pos, out tested, out hint))
                {
                    Show();
                    int after = _provider.FindEditPositionFrom(tested + 1, true);
                    SelectionStart = after < 0 ? base.Text.Length : after;
                }
                e.Handled = true;
                return;
            }
            if (_provider != null && e.KeyChar == '\b')
            {
                int start = SelectionStart;
                if (SelectionLength > 0) _provider.RemoveAt(start, start + SelectionLength - 1);
                else
                {
                    int pos = _provider.FindEditPositionFrom(Math.Max(0, start - 1), false);
                    if (pos >= 0) { _provider.Replace(_prompt, pos); _provider.RemoveAt(pos); start = pos + 1; }
                }
                Show();
                SelectionStart = Math.Max(0, start - (SelectionLength > 0 ? 0 : 1));
                e.Handled = true;
                return;
            }
            base.OnKeyPress(e);
        }

        protected override string GetEditorFormat(object value, string mask) { return value == null ? string.Empty : value.ToString(); }
        protected override object GetEditorValue() { return ClipText; }
        protected override bool GetEditorValueIsValid() { return true; }
    }
}
