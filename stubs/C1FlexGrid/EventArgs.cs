// Stands in for the vendor's C1FlexGrid grid control: event arguments, handler delegates and the embedded-editor interface.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public class RowColEventArgs : EventArgs
    {
        public RowColEventArgs(int row, int col) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void RowColEventHandler(object sender, RowColEventArgs e);

    public class RangeEventArgs : EventArgs
    {
        public RangeEventArgs(CellRange oldRange, CellRange newRange) { OldRange = oldRange; NewRange = newRange; }
        public CellRange OldRange { get; private set; }
        public CellRange NewRange { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void RangeEventHandler(object sender, RangeEventArgs e);

    public class ValidateEditEventArgs : RowColEventArgs
    {
        public ValidateEditEventArgs(int row, int col, CheckEnum check) : base(row, col) { Checkbox = check; }
        public CheckEnum Checkbox { get; private set; }
    }
    public delegate void ValidateEditEventHandler(object sender, ValidateEditEventArgs e);

    public class SortColEventArgs : EventArgs
    {
        public SortColEventArgs(int col, SortFlags order) { Col = col; Order = order; }
        public int Col { get; private set; }
        public SortFlags Order { get; set; }
        public bool Cancel { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void SortColEventHandler(object sender, SortColEventArgs e);

    public class DragRowColEventArgs : EventArgs
    {
        public DragRowColEventArgs(int row, int col, int position) { Row = row; Col = col; Position = position; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public int Position { get; set; }
        public bool Cancel { get; set; }
    }
    public delegate void DragRowColEventHandler(object sender, DragRowColEventArgs e);

    public class KeyEditEventArgs : KeyEventArgs
    {
        public KeyEditEventArgs(int row, int col, KeyEventArgs e) : base(e.KeyData) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }
    public delegate void KeyEditEventHandler(object sender, KeyEditEventArgs e);

    public class KeyPressEditEventArgs : KeyPressEventArgs
    {
        public KeyPressEditEventArgs(int row, int col, KeyPressEventArgs e) : base(e.KeyChar) { Row = row; Col = col; }
        public int Row { get; private set; }
        public int Col { get; private set; }
    }
    public delegate void KeyPressEditEventHandler(object sender, KeyPressEditEventArgs e);

    public class BeforeMouseDownEventArgs : EventArgs
    {
        public BeforeMouseDownEventArgs(MouseButtons button, int clicks, int x, int y, int delta) { Button = button; Clicks = clicks; X = x; Y = y; Delta = delta; }
        public MouseButtons Button { get; private set; }
        public int Clicks { get; private set; }
        public int X { get; private set; }
        public int Y { get; private set; }
        public int Delta { get; private set; }
        public bool Cancel { get; set; }
    }
    public delegate void BeforeMouseDownEventHandler(object sender, BeforeMouseDownEventArgs e);

    public class GridChangedEventArgs : EventArgs
    {
        public GridChangedEventArgs(GridChangedTypeEnum type, int r1, int c1, int r2, int c2) { GridChangedType = type; this.r1 = r1; this.c1 = c1; this.r2 = r2; this.c2 = c2; }
        public GridChangedTypeEnum GridChangedType { get; private set; }
        public int r1 { get; private set; }
        public int c1 { get; private set; }
        public int r2 { get; private set; }
        public int c2 { get; private set; }
    }
    public delegate void GridChangedEventHandler(object sender, GridChangedEventArgs e);

    public class OwnerDrawCellEventArgs : EventArgs
    {
        readonly C1FlexGridBase _grid;
        internal OwnerDrawCellEventArgs(C1FlexGridBase grid, Graphics g, int row, int col, CellStyle style, Rectangle bounds, string text, Image image)
        { _grid = grid; Graphics = g; Row = row; Col = col; Style = style; Bounds = bounds; Text = text; Image = image; }
        public Graphics Graphics { get; private set; }
        public int Row { get; private set; }
        public int Col { get; private set; }
        public CellStyle Style { get; set; }
        public Rectangle Bounds { get; private set; }
        public string Text { get; set; }
        public Image Image { get; set; }
        public bool Handled { get; set; }
        public void DrawCell() { DrawCell(DrawCellFlags.All); }
        public void DrawCell(DrawCellFlags flags) { _grid.PaintCell(Graphics, Row, Col, Style, Bounds, Text, Image, flags); }
    }
    public delegate void OwnerDrawCellEventHandler(object sender, OwnerDrawCellEventArgs e);

    /// <summary>What a control must offer to be used as a cell editor with its own value handling.</summary>
    public interface IC1EmbeddedEditor
    {
        void C1EditorInitialize(object value, IDictionary editorAttributes);
        object C1EditorGetValue();
        bool C1EditorValueIsValid();
        void C1EditorUpdateBounds(Rectangle rc);
        bool C1EditorKeyDownFinishEdit(KeyEventArgs e);
        string C1EditorFormat(object value, string mask);
        UITypeEditorEditStyle C1EditorGetStyle();
    }
}
