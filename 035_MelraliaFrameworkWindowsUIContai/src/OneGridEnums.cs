using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    // The OneGrid vocabulary: enums and event handlers that the grid, its cells and its callers name.

    public enum CellTypeEnum { NONE, Default, Normal, Static, Header, TextBox, MultiLineTextBox, MaskEditBox, CurrencyEditBox, CheckBox, RadioButton, Button, PushButton, Image }
    public enum CellAttrEnum { NORMAL, JOIN, JOINED }
    [Flags] public enum CellBorderSideEnum { None = 0, Left = 1, Top = 2, Right = 4, Bottom = 8 }
    public enum CellBorderStyleEnum { NotSet, None, Solid, Dotted, DashDot, DashDotDot }
    public enum CellStartEditModeEnum { Select, Clear, Front, Remain, OneClick }
    public enum CheckStateEnum { None, Unchecked, Checked }
    public enum DirectionType { Left, Right, Up, Down, Enter, Return, Tab, PageUp, PageDown, Mouse }
    [Flags] public enum DrawCellFlagEnum { Background = 1, Border = 2, Content = 4 }
    public enum ArrowType { First, Previous, Next, Last }
    public enum ListShowDirection { Auto, Bottom, Top, Left, Right }
    public enum ListValueDisplayEnum { Text, Value }
    public enum HAlignEnum { Left, Center, Right }
    public enum VAlignEnum { Top, Middle, Bottom }
    public enum InputModeEnum { None, Number, Alphabet }
    public enum ClearEnum { Content, Style, DataSource, Memo }
    public enum BindingDataTypeEnum { None, DataTable, DataSet }
    public enum CodeHelpActionEnum { Help, HelpWindow, CodeSearch, FIND }
    public enum EnterKeyActionEnum { Right, Down }
    public enum CultureChangedReason { ThreadCulture }
    public enum MemoEditorStateEnum { None, Add, Modify, Delete }
    public enum GridFontEnum { Normal, Static, Header, HelpButton, CellLabel }
    public enum GridScrollCurrentCellReason { Any, Activate, MoveTo, BeginEdit }
    [Flags] public enum GridSetCurrentCellOptions { None = 0, ScrollInView = 1 }
    [Flags] public enum GridRangeOptions { None = 0, MergeAllSpannedCells = 1 }

    // The same vocabulary under the Sp names the Sp pieces and the screens use.
    public enum SpCellTypeEnum { NONE, Default, Normal, Static, Header, TextBox, MultiLineTextBox, MaskEditBox, CurrencyEditBox, CheckBox, RadioButton, Button, PushButton, Image }
    public enum SpCellAttrEnum { NORMAL, JOIN, JOINED }
    public enum SpCellBorderStyleEnum { NotSet, None, Solid, Dotted, DashDot, DashDotDot }
    public enum SpCellStartEditModeEnum { Select, Clear, Front, Remain, OneClick }
    public enum SpCheckStateEnum { None, Unchecked, Checked }
    public enum SpDirectionType { Left, Right, Up, Down, Enter, Return, Tab, PageUp, PageDown, Mouse }
    [Flags] public enum SpDrawCellFlagEnum { Background = 1, Border = 2, Content = 4 }
    public enum SpArrowType { First, Previous, Next, Last }
    public enum SpListShowDirection { Auto, Bottom, Top, Left, Right }
    public enum SpListValueDisplayEnum { Text, Value }
    public enum SpCodeHelpActionEnum { Help, HelpWindow, CodeSearch, FIND }
    public enum SpMemoEditorStateEnum { None, Add, Modify, Delete }
    public enum SpGridScrollCurrentCellReason { Any, Activate, MoveTo, BeginEdit }
    [Flags] public enum SpGridSetCurrentCellOptions { None = 0, ScrollInView = 1 }
    public enum SpBorderStyleEnum { None, FixedSingle, Fixed3D }
    public enum SpTreeTableNodeColor { Red, Black }
    public enum SpCasingNormalize { none, changeToUpper, changeToLower, changeToBoth }
    public enum SpMaskedUsageMode { Edit, Display }
    // In the order of SpMaskUtil's mask characters: # . , : / \ & > < A a 9 C ? y x X
    public enum SpMaskCharTypes
    {
        maskCharDigitRequired, maskCharDecimal, maskCharThousands, maskCharTimeSep, maskCharDateSep,
        maskCharEscape, maskCharCharacterRequired, maskCharUppercase, maskCharLowercase,
        maskCharAplhaNumericRequired, maskCharAlphaNumericOptional, maskCharDigitOptional,
        maskCharCharacterOptional, maskCharLetterRequired, maskCharLetterOptional,
        maskCharHexaDecimalOptional, maskCharHexaDecimalRequired
    }

    public delegate void MelraliaStartEditEventHandler(object sender, MelraliaStartEditEventArgs e);
    public delegate void MelraliaFinishEditEventHandler(object sender, MelraliaFinishEditEventArgs e);
    public delegate void MelraliaValidateEditEventHandler(object sender, MelraliaValidateEditEventArgs e);
    public delegate void MelraliaKeyEditEventHandler(object sender, MelraliaKeyEditEventArgs e);
    public delegate void MelraliaKeyPressEditEventHandler(object sender, MelraliaKeyPressEditEventArgs e);
    public delegate void MelraliaCellMoveEventHandler(object sender, MelraliaCellMoveEventArgs e);
    public delegate void MelraliaCodeHelpEventHandler(object sender, MelraliaCodeHelpEventArgs e);
    public delegate void MelraliaCellValueChangedEventHandler(object sender, MelraliaCellValueChangedEventArgs e);
    public delegate void MelraliaCellInfoChangedEventHandler(object sender, MelraliaCellInfoChangedEventArgs e);
    public delegate void MelraliaOwnerDrawCellEventHandler(object sender, MelraliaOwnerDrawCellEventArgs e);
    public delegate void BeforeDropDownEventHandler(object sender, BeforeDropDownEventArgs e);
    public delegate void PopUpListCompletedEventHandler(object sender, PopUpListCompletedEventArgs e);
    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CellButtonClickedEventHandler(object sender, CellButtonClickedEventArgs e);
    public delegate void BeforeShowCellLabelEventHandler(object sender, BeforeShowCellLabelEventArgs e);
    public delegate void GridQueryNextCurrentCellPositionEventHandler(object sender, GridQueryNextCurrentCellPositionEventArgs e);
    public delegate void DrawCellEventHandler(object sender, DrawCellEventArgs e);
    public delegate void CellLinkClickedEventHandler(object sender, CellLinkClickedEventArgs e);
    public delegate void BeforeShowContextMenuEventHandler(object sender, ContextMenuEventArgs e);
    public delegate void ShowMemoEditorEventHandler(object sender, ShowMemoEditorEventArgs e);
    public delegate void ContextMenuItemClickHandler(object sender, ContextMenuItemClickEventArgs e);

    public delegate void SpMelraliaFinishEditEventHandler(object sender, SpMelraliaFinishEditEventArgs e);
    public delegate void SpMelraliaCodeHelpEventHandler(object sender, SpMelraliaCodeHelpEventArgs e);
    public delegate void SpMelraliaCellMoveEventHandler(object sender, SpMelraliaCellMoveEventArgs e);
    public delegate void SpMelraliaOwnerDrawCellEventHandler(object sender, SpMelraliaOwnerDrawCellEventArgs e);
}
