using System;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>행 상태 (ROW_STATE 열의 값). 추가 행(Added)은 1 이하라서 정렬 결과(ROW_STATE &gt; 1)에서 빠졌다가 다시 붙습니다.</summary>
    public enum SpRowStateEnum { None = 0, Added = 1, UnChanged = 2, Modified = 3, Inserted = 4, NoEditable = 5 }
    /// <summary>행 종류 (ROW_TYPE 열의 값)</summary>
    public enum SpRowTypeEnum { None, SubTotal, AccTotal }
    /// <summary>Enter 키와 셀 이동의 방향</summary>
    public enum SpKeyDirectionEnum { None, Enter, Mouse, Select, Up, Down, Left, Right, RightDown, Home, End, Top, Bottom, Last, PageUp, PageDown, LeftCell, RightCell, TopLeftCell, BottomRightCell }
    public enum SpMaskTypeEnum { None, Currency, ShortDate, MiddleDate, FullDate, ResidentNo, BusinessNo, CorporationNo, Custom, User }
    [Flags]
    public enum SpGridLayoutModeEnum { None = 0, List = 1, Edit = 2, HeadOnly = 4, HeadBody = 8, NotResize = 16, SortFilterUseAndEditable = 32, SortFilterUseAndEditableOnAddNewRow = 64, LAST = 128 }
    public enum SpGridButtonStateEnum { Normal, MouseOver, Pressed }
    public enum SpGridThemeEnum { SPlus, Blue, Gold, Gray, Green, MRI, Custom }
    [Flags]
    public enum SpBorderSideEnum { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum SpEditorTypeEnum { TextBox, TextBoxEx, NumbericTextBox, MaskedEditBox, CheckBox, List, Button }
    public enum SpDataSourceChangeType { None, Initialized, ColumnChanging, ColumnChanged, TableNewRow, RowDeleting, RowDeleted, RowChanging, RowChanged, TableClearing, TableCleared }
    public enum SpStepColor { StepColorOne, StepColorTwo, StepColorThree, StepColorFour, StepColorFive }
    public enum SpArrowType { First, Previous, Next, Last }
    public enum SpCalcEnum { Sum, AVG, Count, Max, Min }
    public enum SpCellStartActionEnum { Key, Mouse }
    public enum SpCellStartEditModeEnum { Clear, Front, Remain, Select, OneClick }
    public enum SpChangedTypes { GeneralInvalidate }
    public enum SpClickArea { Empty, Cell, ColHeader, RowHeader }
    public enum SpCodeHelpActionEnum { CodeSearch, HelpWindow, FIND }
    public enum SpHeaderTypeEnum { ColumnHeader, RowHeader }
    public enum SpCultureChangedReason { ThreadCulture }
    public enum SpHelpWindowActionEnum { None, F2, DbClick }
    public enum SpInputModeEnum { None, Number }
    public enum SpListDisplayModeEnum { All, Text, Value }
    public enum SpNumberingModeEnum { ExcludeNode, IncludeNode }
    public enum SpProductTypeEnum { SPlus, IPlus }
    public enum SpPropertyChangeEffect { None, Invalidate, Layout }
    public enum SpRfgEnum { Default, Round, Floor, Ceiling }
    public enum SpSortBehaviorEnum { None, Ascending, Descending }
    public enum SpSortPriorityEnum { Regular, Number }
    public enum SpSumCalcOptionsEnum { Default, Each, Whole }
    public enum SpToolTipPropertyID { Unspecified, ItemTextChanged, ItemFontChanged, ItemImageChanged, ItemImageScaleChanged, ItemHidden, TextMarginsChanged }
    public enum SpToolTipTextImageRelation { ImageBeforeText, TextBeforeImage }
    public enum SpUIModeEnum { SPLUS, IPLUS }
    [Flags]
    public enum SpFooterBorderSide { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8, All = 15 }
    public enum SpClipModes { IncludeLiterals, ExcludeLiterals }
    [Flags]
    public enum SpButtonAdvState { None = 0, Default = 1, MouseOver = 2, Pressed = 4 }
    public enum SpButtonAdvBorderStyle { Default, None }
    public enum SpFlatScrollBarType { Horizontal, Vertical }
}
