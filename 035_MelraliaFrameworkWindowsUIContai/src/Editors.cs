using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// The in-cell editor of MaskEditBox cells: a text editor that takes only what the cell's
    /// mask (its Format, e.g. "000-00-00000") allows, keeps the mask's literals in place and
    /// gives the value without them.
    /// </summary>
    public class MaskedEditor : TextEditor
    {
        private MaskedTextProvider _provider;
        private readonly MaskedEditDataGroupInfoCollection _dataGroups;

        public MaskedEditor(OneGridControlBase grid) : base(grid)
        {
            _dataGroups = new MaskedEditDataGroupInfoCollection();
            _dataGroups.Owner = this;
        }

        public MaskedEditDataGroupInfoCollection DataGroups { get { return _dataGroups; } }

        public string Mask
        {
            get { return _provider == null ? string.Empty : _provider.Mask; }
            set { _provider = string.IsNullOrEmpty(value) ? null : new MaskedTextProvider(ToProviderMask(value), CultureInfo.CurrentCulture, true, '_', '\0', false); }
        }

        /// <summary>
        /// The grid's mask characters (SpMaskUtil's: # digit, 9 optional digit, ? letter, A/a
        /// letter or digit, &amp;/C any character) and date formats (yyyy-MM-dd) as a
        /// MaskedTextProvider mask.
        /// </summary>
        private static string ToProviderMask(string format)
        {
            StringBuilder mask = new StringBuilder();
            foreach (char c in format)
            {
                switch (c)
                {
                    case '#': case 'y': case 'M': case 'd': mask.Append('0'); break;
                    case '?': mask.Append('L'); break;
                    case '0': case 'L': case '$': mask.Append('\\').Append(c); break;
                    default: mask.Append(c); break;
                }
            }
            return mask.ToString();
        }

        protected override void InitializeEditor(object value, IDictionary attr)
        {
            base.InitializeEditor(value, attr);
            Mask = EmbeddedEditor.GetAttribute(attr, "Format", string.Empty) as string;
            if (_provider != null)
            {
                _provider.Set(value == null ? string.Empty : value.ToString());
                Text = _provider.ToDisplayString();
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (_provider == null || char.IsControl(e.KeyChar)) { base.OnKeyPress(e); return; }
            int pos = _provider.FindEditPositionFrom(SelectionStart, true);
            int tested; MaskedTextResultHint hint;
            if (pos >= 0 && _provider.Replace(e.KeyChar, pos, out tested, out hint))
            {
                Text = _provider.ToDisplayString();
                int next = _provider.FindEditPositionFrom(tested + 1, true);
                SelectionStart = next < 0 ? Text.Length : next;
            }
            e.Handled = true;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (_provider != null && e.KeyCode == Keys.Back && SelectionStart > 0)
            {
                int pos = _provider.FindEditPositionFrom(SelectionStart - 1, false);
                if (pos >= 0) { _provider.RemoveAt(pos); Text = _provider.ToDisplayString(); SelectionStart = pos; }
                e.Handled = true;
                return;
            }
            base.OnKeyDown(e);
        }

        protected override object GetEditorValue()
        {
            return _provider == null ? Text : _provider.ToString(false, false);
        }

        protected override bool GetEditorValueIsValid()
        {
            return _provider == null || _provider.AssignedEditPositionCount == 0 || _provider.MaskCompleted;
        }

        /// <summary>
        /// The value of one data group: the characters between the mask's literals, by position
        /// (for "000-00-00000" group 1 is the middle two digits).
        /// </summary>
        public string GetDataGroupValue(MaskedEditDataGroupInfoCollection groups, int index)
        {
            if (_provider == null) return string.Empty;
            string display = _provider.ToString(true, true);
            StringBuilder part = new StringBuilder();
            int group = 0;
            for (int i = 0; i < _provider.Length; i++)
            {
                if (_provider.IsEditPosition(i)) { if (group == index) part.Append(display[i]); }
                else if (i > 0 && _provider.IsEditPosition(i - 1)) group++;
            }
            return part.ToString().Trim();
        }
    }

    /// <summary>
    /// A named part of a masked value.
    /// </summary>
    public class MaskedEditDataGroupInfo : Component
    {
        internal MaskedEditDataGroupInfoCollection dataGroups;

        public MaskedEditDataGroupInfo() { DataGroupName = string.Empty; }
        public MaskedEditDataGroupInfo(string name) { DataGroupName = name; }

        public string DataGroupName { get; set; }

        public string Value
        {
            get { return dataGroups == null ? string.Empty : dataGroups.GetDataGroupValue(this); }
        }
    }

    /// <summary>
    /// The in-cell editor of CurrencyEditBox cells: digits, one decimal point and a leading
    /// minus, with at most NumberDigits integer and DecimalDigits decimal places; shown with
    /// thousands separators, given without them.
    /// </summary>
    public class NumericEditor : TextEditor
    {
        private int _numberDigits = 15, _decimalDigits;

        public NumericEditor(OneGridControlBase grid) : base(grid) { }

        protected override void InitializeEditor(object value, IDictionary attr)
        {
            base.InitializeEditor(value, attr);
            _numberDigits = Convert.ToInt32(EmbeddedEditor.GetAttribute(attr, "NumberDigits", 15));
            _decimalDigits = Convert.ToInt32(EmbeddedEditor.GetAttribute(attr, "DecimalDigits", 0));
            if (_numberDigits <= 0) _numberDigits = 15;
            TextAlign = HorizontalAlignment.Right;
            InputMode = InputModeEnum.Number;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (char.IsControl(e.KeyChar)) { base.OnKeyPress(e); return; }
            string raw = Text.Replace(",", "");
            int caret = SelectionStart - Text.Substring(0, Math.Min(SelectionStart, Text.Length)).Split(',').Length + 1;
            string next = raw.Remove(Math.Max(0, caret), Math.Min(SelectionLength, raw.Length - Math.Max(0, caret))).Insert(Math.Max(0, caret), e.KeyChar.ToString());
            e.Handled = true;
            if (!Accepts(next)) return;
            SetRaw(next);
        }

        private bool Accepts(string raw)
        {
            string s = raw.StartsWith("-") ? raw.Substring(1) : raw;
            if (s.IndexOf('-') >= 0) return false;
            string[] parts = s.Split('.');
            if (parts.Length > 2 || (parts.Length == 2 && _decimalDigits == 0)) return false;
            foreach (string p in parts) foreach (char c in p) if (!char.IsDigit(c)) return false;
            return parts[0].Length <= _numberDigits && (parts.Length < 2 || parts[1].Length <= _decimalDigits);
        }

        private void SetRaw(string raw)
        {
            string[] parts = raw.Split('.');
            string sign = parts[0].StartsWith("-") ? "-" : "";
            string digits = parts[0].TrimStart('-');
            decimal whole;
            string shown = digits.Length == 0 ? "" : decimal.TryParse(digits, out whole) ? whole.ToString("#,0", CultureInfo.InvariantCulture) : digits;
            Text = sign + shown + (parts.Length > 1 ? "." + parts[1] : "");
            SelectionStart = Text.Length;
        }

        protected override object GetEditorValue()
        {
            return Text.Replace(",", "");
        }
    }

    /// <summary>
    /// The Sp drop-down value list: the grid's PopupList.
    /// </summary>
    public class SpPopupList : PopupList
    {
        public SpPopupList(Control parent, string cellId) : base(parent, cellId) { }
    }

    /// <summary>
    /// Debug window (Ctrl+Shift+A): which grid this is.
    /// </summary>
    internal class frmAbout : Form
    {
        public frmAbout()
        {
            Text = "OneGrid";
            ClientSize = new Size(320, 90);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MaximizeBox = MinimizeBox = false;
            Label label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            label.Text = string.Format("{0}\r\n{1}", typeof(OneGridControlBase).FullName, typeof(OneGridControlBase).Assembly.GetName().Version);
            Controls.Add(label);
        }
    }

    /// <summary>
    /// Debug window (Ctrl+Alt+V): the grid's bound table or data set.
    /// </summary>
    internal class DataView : Form
    {
        private readonly DataGrid _grid = new DataGrid { Dock = DockStyle.Fill, ReadOnly = true };

        public DataView()
        {
            Text = "OneGrid data";
            ClientSize = new Size(640, 400);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(_grid);
        }

        public void SetDataSource(DataTable table) { _grid.DataSource = table; }
        public void SetDataSource(DataSet set) { _grid.DataSource = set; }
    }
}
