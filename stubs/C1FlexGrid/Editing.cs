// Stands in for the vendor's C1FlexGrid grid control: mouse and keyboard handling and cell editing with an editor control.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        Control _editor, _nextEditor;
        bool _editing;
        int _editRow = -1, _editCol = -1;
        TextBox _textEditor;
        int _resizeCol = -1, _resizeStart;

        /// <summary>The control editing the current cell; set during StartEdit to choose the editor for that edit.</summary>
        public Control Editor
        {
            get { return _editing ? _editor : _nextEditor; }
            set { if (_editing) _editor = value; else _nextEditor = value; }
        }

        public bool StartEditing() { return StartEditing(_row, _col, '\0', false); }
        public bool StartEditing(int row, int col) { return StartEditing(row, col, '\0', false); }
        public virtual bool StartEditing(int row, int col, char key) { return StartEditing(row, col, key, false); }
        protected virtual bool StartEditing(int row, int col, Point ptMouse, bool dblClick) { return StartEditing(row, col, '\0', false); }

        protected virtual bool StartEditing(int row, int col, char key, bool force)
        {
            if (row < _rows.Fixed || col < _cols.Fixed || row >= _rows.Count || col >= _cols.Count) return false;
            if (!force && (!AllowEditing || !_cols[col].AllowEditing || !_rows[row].AllowEditing)) return false;
            if (_editing && !FinishEditing(false)) return false;
            if (row != _row || col != _col) { Select(row, col); if (_row != row || _col != col) return false; }
            RowColEventArgs e = new RowColEventArgs(row, col);
            OnBeforeEdit(e);
            if (e.Cancel) return false;
            _nextEditor = null;
            OnStartEdit(e);
            if (e.Cancel) { _nextEditor = null; return false; }
            Control ed = _nextEditor ?? _cols[col].Editor;
            _nextEditor = null;
            if (ed == null)
            {
                if (_textEditor == null || _textEditor.IsDisposed) _textEditor = new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.None };
                ed = _textEditor;
            }
            _editor = ed; _editing = true; _editRow = row; _editCol = col;
            CellStyle s = GetCellStyleDisplay(row, col);
            object value = GetData(row, col);
            IC1EmbeddedEditor emb = ed as IC1EmbeddedEditor;
            if (emb != null)
            {
                Hashtable attrs = new Hashtable();
                attrs["Font"] = s.Font; attrs["BackColor"] = s.BackColor; attrs["ForeColor"] = s.ForeColor;
                attrs["EditMask"] = _cols[col].EditMask; attrs["Format"] = _cols[col].Format;
                emb.C1EditorInitialize(value, attrs);
            }
            else ed.Text = value == null || value == DBNull.Value ? "" : (value is IFormattable && !(value is DateTime) ? value.ToString() : GetDataDisplay(row, col));
            ed.Font = s.Font;
            if (ed is TextBoxBase) ((TextBoxBase)ed).SelectAll();
            OnSetupEditor(e);
            if (e.Cancel) { _editing = false; _editor = null; return false; }
            ed.KeyDown += Editor_KeyDown; ed.KeyPress += Editor_KeyPress; ed.KeyUp += Editor_KeyUp; ed.TextChanged += Editor_TextChanged;
            ed.Leave += Editor_Leave;
            if (ed.Parent != this) Controls.Add(ed);
            PlaceEditor();
            ed.Visible = true;
            ed.BringToFront();
            ed.Focus();
            if (key >= ' ')
            {
                // the key that started editing is typed into the editor
                Message m = Message.Create(ed.Handle, 0x0102, (IntPtr)key, (IntPtr)1); // WM_CHAR
                ed.WindowTarget.OnMessage(ref m);
            }
            return true;
        }

        void PlaceEditor()
        {
            if (!_editing || _editor == null) return;
            Rectangle rc = GetCellRectDisplay(_editRow, _editCol, false, false);
            Rectangle inner = new Rectangle(rc.X + 1, rc.Y + 1, Math.Max(0, rc.Width - 2), Math.Max(0, rc.Height - 2));
            IC1EmbeddedEditor emb = _editor as IC1EmbeddedEditor;
            if (emb != null) emb.C1EditorUpdateBounds(inner); else _editor.Bounds = inner;
        }

        bool _finishing, _cancelRequested;

        public bool FinishEditing() { return FinishEditing(false); }
        /// <summary>
        /// Ends editing: ValidateEdit (editor still active), LeaveEdit, then the editor is put away and the
        /// value is written to the cell (so Editor is null while the data changes), then AfterEdit.
        /// </summary>
        public bool FinishEditing(bool cancel)
        {
            if (!_editing || _editor == null) return true;
            if (_finishing) { if (cancel) _cancelRequested = true; return true; }
            _finishing = true;
            try
            {
                Control ed = _editor;
                int row = _editRow, col = _editCol;
                IC1EmbeddedEditor emb = ed as IC1EmbeddedEditor;
                object value = null;
                if (!cancel)
                {
                    if (emb != null && !emb.C1EditorValueIsValid()) return false;
                    ValidateEditEventArgs v = new ValidateEditEventArgs(row, col, CheckEnum.None);
                    OnValidateEdit(v);
                    if (v.Cancel) return false;
                    if (!_editing || _editor != ed) return true; // the handler finished the edit itself
                    value = emb != null ? emb.C1EditorGetValue() : ed.Text;
                }
                OnLeaveEdit(new RowColEventArgs(row, col));
                if (_cancelRequested) cancel = true;
                _editing = false;
                _editor = null;
                ed.KeyDown -= Editor_KeyDown; ed.KeyPress -= Editor_KeyPress; ed.KeyUp -= Editor_KeyUp; ed.TextChanged -= Editor_TextChanged;
                ed.Leave -= Editor_Leave;
                bool hadFocus = ed.ContainsFocus;
                ed.Visible = false;
                if (ed.Parent == this) Controls.Remove(ed);
                if (hadFocus) Focus();
                if (!cancel)
                {
                    if (row < _rows.Count && col < _cols.Count && !Equals(Str(GetData(row, col)), Str(value))) SetData(row, col, value);
                    OnAfterEdit(new RowColEventArgs(row, col));
                }
                Invalidate();
                return true;
            }
            finally { _finishing = false; _cancelRequested = false; }
        }
        static string Str(object o) { return o == null || o == DBNull.Value ? "" : o.ToString(); }

        void Editor_TextChanged(object sender, EventArgs e) { if (_editing) OnChangeEdit(e); }
        void Editor_Leave(object sender, EventArgs e) { if (_editing && !ContainsFocusOutsideEditor()) FinishEditing(false); }
        bool ContainsFocusOutsideEditor() { return false; }

        void Editor_KeyDown(object sender, KeyEventArgs e)
        {
            if (!_editing) return;
            KeyEditEventArgs ke = new KeyEditEventArgs(_editRow, _editCol, e);
            OnKeyDownEdit(ke);
            if (ke.Handled) { e.Handled = true; return; }
            if (!_editing) return;
            IC1EmbeddedEditor emb = _editor as IC1EmbeddedEditor;
            bool finish;
            if (emb != null) finish = emb.C1EditorKeyDownFinishEdit(e);
            else finish = e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down;
            if (e.KeyCode == Keys.Escape) { FinishEditing(true); e.Handled = true; return; }
            if (!finish) return;
            e.Handled = true; e.SuppressKeyPress = true;
            int row = _editRow, col = _editCol;
            if (!FinishEditing(false)) return;
            Navigate(e.KeyCode, row, col);
        }
        void Editor_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!_editing) return;
            KeyPressEditEventArgs ke = new KeyPressEditEventArgs(_editRow, _editCol, e);
            OnKeyPressEdit(ke);
            if (ke.Handled) e.Handled = true;
            if (e.KeyChar == '\r' || e.KeyChar == '\t' || e.KeyChar == (char)27) e.Handled = true;
        }
        void Editor_KeyUp(object sender, KeyEventArgs e)
        {
            if (!_editing) return;
            KeyEditEventArgs ke = new KeyEditEventArgs(_editRow, _editCol, e);
            OnKeyUpEdit(ke);
            if (ke.Handled) e.Handled = true;
        }

        void Navigate(Keys key, int row, int col)
        {
            switch (key)
            {
                case Keys.Up: MoveTo(row - 1, col, -1, 0); break;
                case Keys.Down: MoveTo(row + 1, col, 1, 0); break;
                case Keys.Left: MoveTo(row, col - 1, 0, -1); break;
                case Keys.Right: MoveTo(row, col + 1, 0, 1); break;
                case Keys.Enter: Act(KeyActionEnter, row, col); break;
                case Keys.Tab: Act(KeyActionTab == KeyActionEnum.None ? KeyActionEnum.MoveAcross : KeyActionTab, row, col); break;
            }
        }
        void Act(KeyActionEnum a, int row, int col)
        {
            switch (a)
            {
                case KeyActionEnum.MoveDown: MoveTo(row + 1, col, 1, 0); break;
                case KeyActionEnum.MoveAcross: case KeyActionEnum.MoveAcrossOut: MoveTo(row, col + 1, 0, 1); break;
                case KeyActionEnum.CycleAcross: case KeyActionEnum.CycleOutside:
                    int c = NextVisibleCol(col + 1, 1);
                    if (c < 0) MoveTo(row + 1, NextVisibleCol(_cols.Fixed, 1), 1, 0); else MoveTo(row, c, 0, 1);
                    break;
            }
        }
        int NextVisibleCol(int c, int step) { while (c >= _cols.Fixed && c < _cols.Count && !_cols[c].Visible) c += step; return c >= _cols.Fixed && c < _cols.Count ? c : -1; }
        void MoveTo(int row, int col, int dr, int dc)
        {
            while (row >= _rows.Fixed && row < _rows.Count && !_rows[row].Visible) row += dr == 0 ? 1 : dr;
            if (dc != 0) col = NextVisibleCol(col, dc);
            if (row < _rows.Fixed || row >= _rows.Count || col < 0) return;
            Select(row, col);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: case Keys.Enter: case Keys.Escape: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End:
                    return true;
                case Keys.Tab: return KeyActionTab != KeyActionEnum.None;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || _editing) return;
            int row = _row, col = _col;
            switch (e.KeyCode)
            {
                case Keys.F2: StartEditing(row, col, '\0', false); e.Handled = true; break;
                case Keys.Enter: if (KeyActionEnter != KeyActionEnum.None) { Act(KeyActionEnter, row, col); e.Handled = true; } break;
                case Keys.Tab: if (KeyActionTab != KeyActionEnum.None) { Act(KeyActionTab, row, col); e.Handled = true; } break;
                case Keys.Up: case Keys.Down: case Keys.Left: case Keys.Right: Navigate(e.KeyCode, row, col); e.Handled = true; break;
                case Keys.Home: MoveTo(row, NextVisibleCol(_cols.Fixed, 1), 0, 0); e.Handled = true; break;
                case Keys.End: MoveTo(row, _cols.Count - 1, 0, -1); e.Handled = true; break;
                case Keys.PageDown: MoveTo(Math.Min(_rows.Count - 1, row + Math.Max(1, BottomRow - TopRow)), col, 1, 0); e.Handled = true; break;
                case Keys.PageUp: MoveTo(Math.Max(_rows.Fixed, row - Math.Max(1, BottomRow - TopRow)), col, -1, 0); e.Handled = true; break;
                case Keys.Space:
                    if (GetCellCheck(row, col) != CheckEnum.None) { ToggleCheck(row, col); e.Handled = true; }
                    break;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || _editing || e.KeyChar < ' ') return;
            if (e.KeyChar == ' ' && GetCellCheck(_row, _col) != CheckEnum.None) return;
            if (StartEditing(_row, _col, e.KeyChar)) e.Handled = true;
        }

        void ToggleCheck(int row, int col)
        {
            if (!AllowEditing || !_cols[col].AllowEditing || !_rows[row].AllowEditing) return;
            CheckEnum cur = GetCellCheck(row, col);
            CheckEnum next = cur == CheckEnum.Checked || cur == CheckEnum.TSChecked ? CheckEnum.Unchecked : CheckEnum.Checked;
            RowColEventArgs e = new RowColEventArgs(row, col);
            OnBeforeEdit(e);
            if (e.Cancel) return;
            ValidateEditEventArgs v = new ValidateEditEventArgs(row, col, next);
            OnValidateEdit(v);
            if (v.Cancel) return;
            SetCellCheck(row, col, next);
            OnAfterEdit(new RowColEventArgs(row, col));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!Focused && !ContainsFocus) Focus();
            BeforeMouseDownEventArgs b = new BeforeMouseDownEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
            OnBeforeMouseDown(b);
            if (b.Cancel) return;
            base.OnMouseDown(e);
            HitTestInfo h = HitTest(e.X, e.Y);
            if (h.Row < 0 || h.Column < 0) return;
            if (_editing && !FinishEditing(false)) return;
            if (e.Button == MouseButtons.Left && h.Type == HitTestTypeEnum.ColumnResize)
            {
                RowColEventArgs re = new RowColEventArgs(-1, h.Column);
                OnBeforeResizeColumn(re);
                if (!re.Cancel) { _resizeCol = h.Column; _resizeStart = e.X - _cols[h.Column].WidthDisplay; Capture = true; }
                return;
            }
            if (h.Row < _rows.Fixed)
            {
                if (e.Button == MouseButtons.Left && AllowSorting != AllowSortingEnum.None && h.Column >= _cols.Fixed && _cols[h.Column].AllowSorting && e.Clicks == 1)
                    HeaderSort(h.Column);
                return;
            }
            int col = h.Column < _cols.Fixed ? Math.Max(_col, _cols.Fixed) : h.Column;
            if ((Control.ModifierKeys & Keys.Shift) != 0 && SelectionMode != SelectionModeEnum.Cell && SelectionMode != SelectionModeEnum.Row)
                Select(_row, _col, h.Row, col);
            else Select(h.Row, col);
            if (e.Button == MouseButtons.Left && h.Type == HitTestTypeEnum.Checkbox && _row == h.Row && _col == h.Column) ToggleCheck(h.Row, h.Column);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            HitTestInfo h = HitTest(e.X, e.Y);
            Cursor = h.Type == HitTestTypeEnum.ColumnResize ? Cursors.VSplit : Cursors.Default;
            SetMouseCell(h.Row, h.Column);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            if (_resizeCol >= 0)
            {
                int c = _resizeCol; _resizeCol = -1; Capture = false;
                _cols[c].Width = Math.Max(Math.Max(_cols.MinSize, 4), e.X - _resizeStart);
                OnAfterResizeColumn(new RowColEventArgs(-1, c));
            }
            base.OnMouseUp(e);
        }

        /// <summary>Column resizing follows the mouse here, below the mouse-move handlers a derived grid may override.</summary>
        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 0x0200 && _resizeCol >= 0) // WM_MOUSEMOVE
            {
                int x = (short)(m.LParam.ToInt64() & 0xFFFF);
                _cols[_resizeCol].Width = Math.Max(Math.Max(_cols.MinSize, 4), x - _resizeStart);
            }
            base.WndProc(ref m);
        }

        protected override void OnMouseLeave(EventArgs e) { base.OnMouseLeave(e); SetMouseCell(-1, -1); }
        protected override void OnMouseHover(EventArgs e) { base.OnMouseHover(e); if (_mouseRow >= 0 && _mouseCol >= 0) OnMouseHoverCell(e); }

        void SetMouseCell(int row, int col)
        {
            if (row == _mouseRow && col == _mouseCol) return;
            int or = _mouseRow, oc = _mouseCol;
            _mouseRow = row; _mouseCol = col;
            if (or >= 0 && oc >= 0) OnMouseLeaveCell(new RowColEventArgs(or, oc));
            if (row >= 0 && col >= 0) OnMouseEnterCell(new RowColEventArgs(row, col));
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            Point p = PointToClient(Control.MousePosition);
            BeforeMouseDownEventArgs b = new BeforeMouseDownEventArgs(MouseButtons.Left, 2, p.X, p.Y, 0);
            OnBeforeDoubleClick(b);
            if (b.Cancel) return;
            base.OnDoubleClick(e);
            HitTestInfo h = HitTest(p);
            if (h.Type == HitTestTypeEnum.Cell && h.Row == _row && h.Column == _col && !_editing) StartEditing(h.Row, h.Column, p, true);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollPosition = new Point(ScrollPosition.X, ScrollPosition.Y + Math.Sign(e.Delta) * 3 * _rows.DefaultSize);
        }
    }
}
