using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>오른쪽 단추 메뉴 항목</summary>
    [ToolboxItem(false)]
    public class SpToolStripMenuItemExt : ToolStripMenuItem
    {
        public SpToolStripMenuItemExt() { ForeColor = Color.Black; }
        public SpToolStripMenuItemExt(string text) : base(text) { }
    }

    internal static class SpValueConvert
    {
        /// <summary>null이거나 공백뿐인 문자열</summary>
        public static bool IsEmpty(string value) { return string.IsNullOrEmpty(value) || value.Trim().Length == 0; }
    }

    /// <summary>찾기 창 (Ctrl+F). 고른 열(또는 전체 열)에서 글자를 포함한 다음 셀로 이동합니다.</summary>
    public class SpFindDlg : Form
    {
        readonly ComboBox _cboCol = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 200 };
        readonly ComboBox _cboText = new ComboBox { Width = 200 };
        readonly Button _btnFind = new Button { Text = "다음 찾기", Width = 90 };
        readonly Button _btnClose = new Button { Text = "닫기", Width = 90 };
        readonly Label _lblResult = new Label { AutoSize = true, ForeColor = Color.DarkRed };
        readonly List<int> _cols = new List<int>();
        string[] _findColItems;
        SpFlexGridControlBase _grid;

        public SpFindDlg()
        {
            Text = "찾기";
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            ClientSize = new Size(320, 110);
            _cboCol.Location = new Point(10, 10); _cboText.Location = new Point(10, 40);
            _btnFind.Location = new Point(220, 9); _btnClose.Location = new Point(220, 39);
            _lblResult.Location = new Point(10, 78);
            Controls.AddRange(new Control[] { _cboCol, _cboText, _btnFind, _btnClose, _lblResult });
            AcceptButton = _btnFind; CancelButton = _btnClose;
            _btnFind.Click += delegate { FindNext(); };
            _btnClose.Click += delegate { Close(); };
        }

        /// <summary>찾을 열 이름 (없으면 보이는 모든 열)</summary>
        public string[] FindColItems { get { return _findColItems; } set { _findColItems = value; FillColumns(); } }

        public SpFlexGridControlBase Grid { get { return _grid; } set { _grid = value; FillColumns(); } }

        /// <summary>고른 열의 순서 (0은 전체)</summary>
        public int SelectedIndex
        {
            get { return _cboCol.SelectedIndex; }
            set { if (value >= 0 && value < _cboCol.Items.Count) _cboCol.SelectedIndex = value; }
        }

        public string SelectedText { get { return _cboText.Text; } set { _cboText.Text = value ?? string.Empty; } }

        /// <summary>찾은 글자 기록</summary>
        public string[] TextItems
        {
            get { string[] items = new string[_cboText.Items.Count]; _cboText.Items.CopyTo(items, 0); return items; }
            set { _cboText.Items.Clear(); if (value != null) foreach (string s in value) _cboText.Items.Add(s); }
        }

        void FillColumns()
        {
            _cboCol.Items.Clear(); _cols.Clear();
            _cboCol.Items.Add("(전체)"); _cols.Add(-1);
            if (_grid != null)
            {
                for (int c = _grid.Cols.Fixed; c < _grid.Cols.Count; c++)
                {
                    Column col = _grid.Cols[c];
                    if (!col.Visible) continue;
                    if (_findColItems != null && Array.IndexOf(_findColItems, col.Name) < 0) continue;
                    _cboCol.Items.Add(string.IsNullOrEmpty(col.Caption) ? col.Name : col.Caption);
                    _cols.Add(c);
                }
            }
            _cboCol.SelectedIndex = 0;
        }

        /// <summary>현재 셀 다음부터 (끝에서 처음으로 돌아) 찾아 그 셀을 고릅니다. 찾으면 true.</summary>
        public bool FindNext()
        {
            string text = SelectedText;
            if (_grid == null || string.IsNullOrEmpty(text)) return false;
            if (!_cboText.Items.Contains(text)) _cboText.Items.Insert(0, text);
            int colFilter = SelectedIndex > 0 && SelectedIndex < _cols.Count ? _cols[SelectedIndex] : -1;
            int fixedRows = _grid.Rows.Fixed, count = _grid.Rows.Count - fixedRows;
            int startRow = Math.Max(_grid.Row, fixedRows - 1);
            int startCol = colFilter >= 0 ? colFilter : _grid.Col;
            for (int n = 0; n <= count; n++)
            {
                int row = fixedRows + ((startRow - fixedRows + n) % Math.Max(1, count) + Math.Max(1, count)) % Math.Max(1, count);
                for (int c = _grid.Cols.Fixed; c < _grid.Cols.Count; c++)
                {
                    if (colFilter >= 0 && c != colFilter) continue;
                    if (colFilter < 0 && !_cols.Contains(c)) continue;
                    if (n == 0 && c <= startCol && row == startRow) continue;
                    if (_grid.Rows[row].IsNode) continue;
                    string cell = _grid.GetDataDisplay(row, c);
                    if (cell.IndexOf(text, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    {
                        _grid.Select(row, c);
                        _lblResult.Text = string.Empty;
                        return true;
                    }
                }
            }
            _lblResult.Text = "찾는 내용이 없습니다.";
            return false;
        }
    }

    /// <summary>셀 메모를 셀 오른쪽 위에 보여 주는 창</summary>
    public class SpCellNote : Form
    {
        readonly TextBox _txt = new TextBox { Multiline = true, ReadOnly = true, BorderStyle = BorderStyle.FixedSingle, BackColor = SystemColors.Info, ForeColor = SystemColors.InfoText, Dock = DockStyle.Fill };
        readonly Control _owner;

        public SpCellNote(string noteText, Control owner)
        {
            _owner = owner;
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(160, 90);
            Controls.Add(_txt);
            NoteText = noteText;
        }

        public string NoteText { get { return _txt.Text; } set { _txt.Text = value ?? string.Empty; } }

        protected override bool ShowWithoutActivation { get { return true; } }

        /// <summary>셀(화면 좌표)의 오른쪽에 메모를 보입니다.</summary>
        public void ShowNote(Rectangle cell)
        {
            Location = new Point(cell.Right + 1, cell.Top);
            if (!Visible) Show(_owner != null ? _owner.FindForm() : null);
        }

        public void HideNote() { Visible = false; }
    }

    /// <summary>셀 내용을 크게 보여 주는 창</summary>
    public class ZoomCell : Form
    {
        readonly SpFlexGrid _grid;
        readonly TextBox _txt = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill, Font = new Font("굴림", 14f) };

        public ZoomCell(SpFlexGrid grid)
        {
            _grid = grid;
            Text = "셀 확대 보기";
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            ClientSize = new Size(360, 160);
            Controls.Add(_txt);
        }

        public string ZoomText { get { return _txt.Text; } }

        public void ShowZoomCell(int row, int col)
        {
            if (row < 0 || col < 0 || row >= _grid.Rows.Count || col >= _grid.Cols.Count) return;
            _txt.Text = _grid.GetDataDisplay(row, col);
            Location = _grid.PointToScreen(new Point(_grid.Width / 4, _grid.Height / 4));
            if (!Visible) Show(_grid.FindForm());
        }
    }

    /// <summary>셀 말풍선 (글자가 셀보다 넓을 때)</summary>
    public class SpSuperToolTip : Component
    {
        readonly Control _owner;
        readonly ToolTip _tip = new ToolTip();

        public SpSuperToolTip(Control owner) { _owner = owner; }

        public int InitialDelay { get { return _tip.InitialDelay; } set { _tip.InitialDelay = value; } }
        public bool Showing { get; private set; }
        public string Text { get; private set; }

        /// <summary>p(그리드 좌표)에 글자를 보입니다. bottom 아래로 넘치면 위로 올립니다.</summary>
        public void Show(int row, int col, string text, Point p, int bottom, int cellWidth, int textWidth)
        {
            if (_owner == null || !_owner.IsHandleCreated) return;
            Text = text;
            int y = p.Y + 20 > bottom ? Math.Max(0, bottom - 20) : p.Y;
            _tip.Show(text, _owner, p.X, y);
            Showing = true;
        }

        public void HideTooltip()
        {
            if (_owner != null && _owner.IsHandleCreated) _tip.Hide(_owner);
            Showing = false;
        }

        public void Hide() { HideTooltip(); }

        protected override void Dispose(bool disposing) { if (disposing) _tip.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>데이터 원본 보기 (디버그)</summary>
    public class SpDataViewWnd : Form
    {
        readonly DataGridView _view = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false };
        public SpDataViewWnd() { Text = "DataSource"; ClientSize = new Size(640, 400); Controls.Add(_view); }
        public void SetDataSource(DataTable table) { _view.DataSource = table; }
    }

    /// <summary>열 정보 보기 (디버그)</summary>
    public class SpColsView : Form
    {
        readonly ListView _list = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true };
        SpGridColumnsCollection _columns;

        public SpColsView()
        {
            Text = "Columns";
            ClientSize = new Size(520, 360);
            foreach (string h in new[] { "Index", "Name", "Caption", "Width", "Visible", "Editor" }) _list.Columns.Add(h, 80);
            Controls.Add(_list);
        }

        public SpGridColumnsCollection Columns
        {
            get { return _columns; }
            set
            {
                _columns = value;
                _list.Items.Clear();
                if (value == null) return;
                foreach (SpGridColumn c in value)
                {
                    Column col = c.Col;
                    ListViewItem item = new ListViewItem(col.Index.ToString());
                    item.SubItems.Add(col.Name); item.SubItems.Add(col.Caption); item.SubItems.Add(col.Width.ToString());
                    item.SubItems.Add(col.Visible.ToString()); item.SubItems.Add(c.EditorType.ToString());
                    _list.Items.Add(item);
                }
            }
        }
    }

    /// <summary>디버그 창: 그리드의 데이터(행 상태 포함)와 열 정보</summary>
    public class SpDebugWindow : Form
    {
        public SpDebugWindow(SpFlexGrid grid)
        {
            Text = "SpFlexGrid Debug - " + grid.Name;
            ClientSize = new Size(700, 460);
            TabControl tabs = new TabControl { Dock = DockStyle.Fill };
            TabPage data = new TabPage("DataSource"), cols = new TabPage("Columns");
            DataGridView view = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, DataSource = grid.DataSource };
            data.Controls.Add(view);
            TextBox info = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Font = new Font(FontFamily.GenericMonospace, 9f) };
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.AppendFormat("Rows {0} (fixed {1}), Cols {2} (fixed {3}), Row {4}, Col {5}\r\n", grid.Rows.Count, grid.Rows.Fixed, grid.Cols.Count, grid.Cols.Fixed, grid.Row, grid.Col);
            foreach (SpGridColumn c in grid.Cols) sb.AppendFormat("{0,3} {1,-20} {2,-20} {3,5} {4}\r\n", c.Col.Index, c.Col.Name, c.Col.Caption, c.Col.Width, c.EditorType);
            info.Text = sb.ToString();
            cols.Controls.Add(info);
            tabs.TabPages.Add(data); tabs.TabPages.Add(cols);
            Controls.Add(tabs);
        }
    }
}
