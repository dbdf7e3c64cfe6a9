using System;

namespace Melralia.Windows.Print.IPrintModule
{
    /// <summary>
    /// How Print runs: with the dialog, straight to the preview, or as a silent batch job. TotalSetting,
    /// the full settings dialog the user prints, previews and exports from, is the dialog flag's other name.
    /// </summary>
    [Flags]
    public enum PrintFlags
    {
        NOT_USING_PRINT_DLG = 0x01,
        TotalSetting = NOT_USING_PRINT_DLG,
        NOT_USING_MENU = 0x02,
        NOT_USING_HIDE_PORTAL = 0x04,
        NOT_USING_LOGVIEWER = 0x08,
        NOT_USING_LOG_FILE = 0x10,
        NOT_USING_CURRENTPAGE = 0x20,
        NOT_USING_ALLPAGE = 0x40,
        NO_PORTAL_LOG_FILE = 0x80
    }

    public enum PrintStatus { SELECT_PRINT, PRINT, PRINT_SHOW_SELECT, EXPORT, PDF, TIFF, EXCEL, SEND_TALK }

    public enum PrintDialogType { USE_PRINTDIALOGSUPERPLUS, USE_PRINTDIALOGSMARTA }

    public enum XlsExportType { RCM_ALLCELL, KEEP, FRAG, xls, ALLPAGEEXPORT }

    /// <summary>The numeric value is handed on as the print type; universal print lies outside 101-200.</summary>
    public enum PrintDialogOptionType { NONE = 0, Default = 1, USE_UNIVERSAL_PRINT = 100 }

    public enum ProductType { Default, ERP, ERPiU, iU, I_CUBE, I_PLUS, CUBEBIZ, NEOE, NEOU, NEOU_UTF8, ERP스마트, DZServerFx }

    public enum PlatformType { Default, Desktop, WINDOW, ISOLATION, Isolation, ERP_IU, CrossPlatform }

    public enum ViewerType { RCM_LISTVIEWER }

    /// <summary>The order is the index into the product's number-format list.</summary>
    public enum SysFormatEnum { 수량, 단가, 금액, 소수4째, 일반, 특B, 특C }

    /// <summary>Print is VIEW_FIRST's other name: the viewer asks the screen for its data as it lays the report out.</summary>
    public enum PrintActionEnum { VIEW_FIRST, VIEW, Preview, Export, Email, Print = VIEW_FIRST }

    /// <summary>ChangedContentsSetting is CHANGE's other name: the contents picked in the dialog changed.</summary>
    public enum PrintDialogActionEnum { SHOW, CLOSE, CHANGE, ChangedContentsSetting = CHANGE }

    public enum 좌측기본버튼타입 { 미리보기열기, PRINT }

    public enum ReturnValue { SUCCESS, FAIL, CANCEL }
}

namespace Melralia.Windows.Print.IPrintModule
{
    /// <summary>Which DEVMODE fields are read back from the printer (the dmFields bits).</summary>
    [Flags]
    public enum ConfigGetPrinterFlags
    {
        DM_ORIENTATION = 0x1,
        DM_PAPERSIZE = 0x2,
        DM_COPIES = 0x100,
        DM_DUPLEX = 0x1000
    }
}
