// Stands in for the vendor's C1FlexGrid grid control: its enumerations (only the values the project names, plus neighbours).
using System;

namespace C1.Win.C1FlexGrid
{
    public enum CheckEnum { None, Checked, Unchecked, TSChecked, TSUnchecked, TSGrayed }
    [Flags]
    public enum StyleElementFlags
    {
        None = 0, Font = 1, BackColor = 2, ForeColor = 4, Margins = 8, Border = 16, TextAlign = 32, TextEffect = 64,
        ImageAlign = 128, ImageSpacing = 256, Trimming = 512, WordWrap = 1024, Display = 2048, Format = 4096,
        EditMask = 8192, ComboList = 16384, ImageMap = 32768, DataType = 65536, DataMap = 131072, TextDirection = 262144,
        All = 524287
    }
    [Flags]
    public enum FileFlags
    {
        None = 0, IncludeFixedCells = 1, ExcludeEmptyRows = 2, SelectedRowsOnly = 4, AsDisplayed = 8, VisibleOnly = 16,
        SaveMergedRanges = 32, NoFreezing = 64, OpenXml = 128, IncludeMergedRanges = 256
    }
    public enum FileFormatEnum { TextComma, TextTab, TextCustom, Excel, Binary }
    public enum TextAlignEnum { LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, GeneralTop, GeneralCenter, GeneralBottom }
    public enum ImageAlignEnum { LeftTop, LeftCenter, LeftBottom, CenterTop, CenterCenter, CenterBottom, RightTop, RightCenter, RightBottom, Scale, Stretch, Tile, Hide }
    public enum SubtotalPositionEnum { AboveData, BelowData, None }
    public enum GridChangedTypeEnum
    {
        GridChanged, LayoutChanged, RepaintGrid, RepaintCell, RepaintRange, EnsureVisible, CellChanged, RowAdded, RowRemoved,
        RowMoved, ColAdded, ColRemoved, ColMoved, RowSelected, ColSelected, Update, StyleChanged
    }
    [Flags]
    public enum SortFlags { None = 0, Ascending = 1, Descending = 2, AsDisplayed = 4, IgnoreCase = 8, UseColSort = 16 }
    public enum BorderStyleEnum { None, Flat, Double, Raised, Inset, Groove, Fillet, Dotted }
    public enum BorderDirEnum { Both, Horizontal, Vertical }
    public enum FocusRectEnum { None, Light, Heavy, Solid, Raised, Inset }
    public enum SelectionModeEnum { Default, Cell, CellRange, Row, Column, RowRange, ColumnRange, ListBox, MultiRange }
    [Flags]
    public enum DrawCellFlags { Background = 1, Border = 2, Content = 4, All = 7 }
    public enum HitTestTypeEnum { None, Cell, ColumnHeader, RowHeader, ColumnResize, RowResize, ColumnFreeze, RowFreeze, Checkbox, OutlineBar, OutlineTree, EditButton, FilterIcon }
    public enum GlyphEnum { Ascending, Descending, Checked, Unchecked, Grayed, Collapsed, Expanded, DBCursor, DBAdd, ErrorInfo }
    public enum KeyActionEnum { None, MoveDown, MoveAcross, CycleAcross, CycleOutside, MoveAcrossOut }
    public enum AggregateEnum { None, Clear, Sum, Percent, Count, Average, Max, Min, Std, Var, StdPop, VarPop }
    public enum AllowSortingEnum { None, Free, SingleColumn, RestrictedColumns, MultiColumn }
    public enum CellStyleEnum
    {
        Normal, Alternate, Fixed, Highlight, Focus, Editor, Search, Frozen, FrozenAlternate, NewRow, EmptyArea,
        SelectedColumnHeader, SelectedRowHeader, GrandTotal, Subtotal0, Subtotal1, Subtotal2, Subtotal3, Subtotal4, Subtotal5
    }
    public enum DisplayEnum { TextOnly, ImageOnly, Overlay, Stack, None }
    public enum AllowDraggingEnum { None, Columns, Rows, Both }
    public enum AllowFreezingEnum { None, Columns, Rows, Both }
    public enum AllowMergingEnum { None, Free, RestrictRows, RestrictCols, RestrictAll, FixedOnly, Spill, Nodes, Custom }
    public enum AllowResizingEnum { None, Columns, Rows, Both, ColumnsUniform, RowsUniform, BothUniform }
    public enum DragModeEnum { Manual, Automatic, AutomaticMove, AutomaticCopy }
    public enum DrawModeEnum { Normal, OwnerDraw }
    public enum DropModeEnum { None, Manual, Automatic }
    public enum HighLightEnum { Never, Always, WithFocus }
    public enum ShowButtonsEnum { WithFocus, Always, WhenEditing }
    public enum ShowThemedHeadersEnum { None, Rows, Columns, Both }
    [Flags]
    public enum TreeStyleFlags { None = 0, Lines = 1, Symbols = 2, Leaf = 4, ButtonBar = 8, Simple = 3, Complete = 7 }
    [Flags]
    public enum ClearFlags { Content = 1, Style = 2, UserData = 4, All = 7 }
    public enum TextDirectionEnum { Normal, Up, Down }
    public enum TextEffectEnum { Flat, Raised, Inset }
}

namespace C1.Win.C1FlexGrid.Util.BaseControls
{
    public enum BorderStyleEnum { None, FixedSingle, Fixed3D, Light3D, XpThemes }
}
