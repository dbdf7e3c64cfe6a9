using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Melralia.Windows.Print.Dialog.Data.PrintInfo;
using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Dialog.Data
{
	#region Interface
	/// <summary>
	/// The contract a print dialog has to meet: setup, content selection, preview, saving the
	/// dialog state and the events the host subscribes to.
	/// </summary>
	public interface IPrintDialog : IDisposable
	{
		event OnClosePrintDialogEventHandler OnClosePrintDialogProc;
		event OnShownPrintDialogEventHandler OnShownPrintDialogProc;
		event OnSelChangeContentsEventHandler OnSelChangeContentsProc;
		event OnPreparePrintingEventHandler OnPreparePrintingProc;
		event OnSizeChangedViewerParentEventHandler OnSizeChangedViewerParentProc;
		event OnPrintDialogCommandMsgEventHandler OnPrintDialogCommandMsgProc;
        event OnPageNumberChanged OnPageNumberChangedProc;
        event OnBeforeExecuteButton OnBeforeExecuteButtonProc;
		event OnAfterExecuteSaveReport OnAfterExecuteSaveReportProc;
		event OnAfterExecuteUserReport OnAfterExecuteUserReportProc;

		/// <summary>
		/// Reports whether setup succeeded.
		/// </summary>
		bool InitDialog();
		/// <summary>
		/// Sets the dialog option type, group ID and page code that the dialog runs with.
		/// </summary>
		void SetInit(PrintDialogOptionType prnDlgOption, int groupID, string pageCode);
		void AddContentsString(string strContents, string strSrcFileName);
		void SelChangeContents();
		void ShowDialog(int nContentsSel);
		void ShowPreview(int nContentsSel);
		void SetDefaultPrintInfo();
		void GetDefaultPrintInfo();
		void SaveDlgItemAttr();
		/// <summary>
		/// Reports whether saved dialog settings were loaded.
		/// </summary>
		bool LoadDlgItemAttr();
		int GetSelectedContentID();
        void ShowPrinterProperties(IntPtr hwnd, System.Drawing.Printing.PrinterSettings settings);
		void ChangeReportViewer();
		/// <summary>
		/// Returns the print options read from the given directory as name–value pairs.
		/// </summary>
		Dictionary<string, object> ReadPrintOptionXml(string directoryPath);
        string GetFontNameFromIndex( int index);

		#region property definitions...
		Melralia.Windows.Print.Dialog.Data.PrintInfo.SFStyle PrintStyle { get; set; }
		PrintDialogOptionType PrnDlgOption { get; set; }
		int GroupID { get; set; }
		string PageCode { get; set; }
		PrintStatus PrintStatus { get; set; }
		string SrcFileName { get; set; }
		Dictionary<string, object> DynamicPrintSettings { get; set; }
		PrinterSettings PrinterSettings { get; set; }
		DecisionSettings DecisionSettings { get; set; }
		ViewerType ViewerType { get; set; }
		XlsExportType XlsExportType { get; set; }		
		#endregion

		#region internal property definitions...
		bool LoadPrintInfoXML { get; set; }
		List<ContentsPair> lsContentsItems { get; set; }
		List<DrawString> lsPrinterPaperSize { get; set; }
		List<DrawItem> lsPrinterItems { get; set; }
		int PaperSizeSel { get; set; }
		int ContentsSel { get; set; }
		int PrinterSel { get; set; }
		Control ViewerBaseParent { get; set; }
		PrintDialogShowType PrintDialogShowType { get; }
		string Language { get; set; }
		string Product { get; set; }
		PlatformType PlatformType { get; set; }
		bool PrintFontApplyAll { get; set; }
		bool IsUseWrapText { get; set; }
		bool IsUsePageChagneWithRedrawDrfViewer { get; set; }
		/// <summary>
		/// These three flags tell the dialog not to take the lead-text visibility, text and
		/// position from the saved settings file.
		/// </summary>
		bool UsingPrintDlgInfo_LeadTextVisible_불러오지않기 { get; set; }
		bool UsingPrintDlgInfo_LeadText_불러오지않기 { get; set; }
		bool UsingPrintDlgInfo_LeadTextPosition_불러오지않기 { get; set; }
		List<String> HideColsListToExport { get; set; }
		string SetPDFPassword { get; set; }
		Dictionary<String, Object> CustomFaxString { get; set; }
		좌측기본버튼타입 DefaultButtonType { get; set; }
        #endregion
	}
	#endregion

	#region Delegates
	/// <summary>
	/// Called when the dialog closes, with an integer argument.
	/// </summary>
	public delegate void OnClosePrintDialogEventHandler(int nParam);
    public delegate void OnPageNumberChanged(int nPage);
    /// <summary>
    /// Carries a command message from the dialog to the host.
    /// </summary>
    public delegate void OnPrintDialogCommandMsgEventHandler(PrintDialogCommandMsg msg);
	public delegate void OnSelChangeContentsEventHandler(int nSel);
	public delegate void OnShownPrintDialogEventHandler();
	public delegate void OnSizeChangedViewerParentEventHandler(int nWidth, int nHeight);
	/// <summary>
	/// Raised before a dialog button runs, with the arguments for that button.
	/// </summary>
	public delegate void OnBeforeExecuteButton(object sender, BeforeExecuteArgs args);
	public delegate void OnAfterExecuteSaveReport(object sender, AfterSaveReportArgs args);
	public delegate void OnAfterExecuteUserReport(object sender, AfterUserReportArgs args);	
	/// <summary>
	/// Raised just before printing with the print status, the selected content index, the script
	/// file and the printer and dynamic settings to use.
	/// </summary>
	public delegate void OnPreparePrintingEventHandler(PrintStatus nPrintStatus, int nSel, string scriptFile,
			PrinterSettings printerSettings, Dictionary<String, Object> dynamicPrintSettings);
	#endregion

	/// <summary>
	/// Whether the dialog runs modal or modeless; the value is read-only on the interface.
	/// </summary>
	public enum PrintDialogShowType
	{
		MODAL = 0,
		MODALESS = 1
	}

    /// <summary>
    /// PRINTER_DEFAULTS structure
    /// </summary>
    /// <remarks>Refer to MSDN on OpenPrinter() for more information.</remarks>
    public struct PRINTER_DEFAULTS
    {
        /// <summary>
        /// Sequential layout by default, so this struct can be passed to OpenPrinter as its
        /// defaults argument; the pointers are owned by the caller.
        /// </summary>
        public IntPtr pDatatype;
        public IntPtr pDevMode;
        /// <summary>
        /// The access rights to request when the printer is opened.
        /// </summary>
        public int DesiredAccess;
    }

    /// <summary>
    /// Uses short as the underlying type because an int declaration gave errors in
    /// DeviceCapabilities calls; keep it short when marshalling.
    /// </summary>
    public enum DeviceCapabilitiesFlags : short	// DevCaps 호출시 에러 때문에 int형이 아닌 short으로 선언
    {
        /// <summary>
        /// If fwCapability is DC_FIELDS, the return value is the set of device fields wordsthat are valid for use in the DEVMODE structure of the device driver rendering element.
        /// </summary>
        DC_FIELDS = 1,

        /// <summary>
        /// If fwCapability is DC_PAPERS, the return value is an array of word values that indicate the paper sizes the printer supports.
        /// </summary>
        DC_PAPERS = 2,

        /// <summary>
        /// If fwCapability is DC_PAPERSIZE, the return value is an array of POINT structures that represent the dimensions, in tenths of a millimeter, of the paper sizes indicated by the DC_PAPERS capability. This return value is used only if the paper size value returned with DC_PAPERS is DMPAPER_USER.
        /// </summary>
        DC_PAPERSIZE = 3,

        /// <summary>
        /// If fwCapability is DC_MINEXTENT, the return value is the minimum paper size (usually 0,0). This minimum paper size is not related to the minimum imageable area. Any coordinates that your application uses when drawing to the device must be positive. That is, the upper right coordinate that your application uses must be greater than 0,0. The form author is free to contrain physical dimensions of the paper tray by enforcing form dimensional constraints. Refer to FORM_INFO_1 for more information.
        /// </summary>
        DC_MINEXTENT = 4,

        /// <summary>
        /// If fwCapability is DC_MAXEXTENT, the return value is the maximum paper size.
        /// </summary>
        DC_MAXEXTENT = 5,

        /// <summary>
        /// If fwCapability is DC_BINS, the return value is an array of words that indicate the bin locations that are supported by the device. This list can contain both standard and device-specific bin values.
        /// For more information about standard bin values, see  Bin Selection.
        /// </summary>
        /// <remarks>To obtain a list of possible bin values, applications can call DeviceCapabilities twice. The first call (which sets DC_BINNAMES) can return a list of human-readable bin name strings (one name for each bin). The second call (which sets DC_BINS) returns a list of tray numbers in which each number corresponds to a bin name. The name and the tray number that belongs in the same index positions in the buffers. For example, if the fifth tray number is DMBIN_MANUAL, the fifth bin name is the manual-feed bin.</remarks> 
        DC_BINS = 6,

        /// <summary>
        /// If fwCapability is DC_DUPLEX, the return value indicates whether the device supports double-sided printing. The return value is 1 if the device supports double-sided printing and 0 if it does not.
        /// </summary>
        DC_DUPLEX = 7,

        /// <summary>
        /// If fwCapability is DC_SIZE, the return value is the size, in bytes, of a device-specific DEVMODE structure. If this value is equal to the size of the device independent DEVMODE structure (86 bytes), then the driver defaults to supporting only the device independent fields in DEVMODE. This value, however, can be used to set device-specific DEVMODE information.
        /// Note that this value does not necessarily represent the size of a dmDriverExtra field in an instance of a DEVMODE structure that is retrieved from the printer driver.
        /// </summary>
        DC_SIZE = 8,

        /// <summary>
        /// If fwCapability is DC_EXTRA, the return value is the size, in bytes, of a dmDriverExtra field in an instance of a DEVMODE structure that a printer driver retrieves.
        /// </summary>
        DC_EXTRA = 9,

        /// <summary>
        /// If fwCapability is DC_VERSION, the return value is the specification version to which the printer driver is designed. For Windows 3.0, the return value is 0x30a.
        /// </summary>
        DC_VERSION = 10,

        /// <summary>
        /// If fwCapability is DC_DRIVER, the return value is the driver version. The high-order byte is the major version number, and the low-order byte is the minor version number.
        /// </summary>
        /// <remarks>Forms associated with different printer models can contain different values for this capability. You should test the value before implementing device-specific behavior, and also test for model names, driver names, and driver versions as necessary. </remarks> 
        /// <remarks>Applications must not use DC_DRIVER for version checking. Use GetPrinterDriver and check the cVersion member of the returned DRIVER_INFO_1, DRIVER_INFO_2, or DRIVER_INFO_3 structure.</remarks> 
        DC_DRIVER = 11,

        /// <summary>
        /// If fwCapability is DC_BINNAMES, the return value is an array of 24-byte strings that indicate the names of the bins that the driver supports. The number of bins returned with this capability must be identical to the number returned with DC_BINS.
        /// </summary>
        DC_BINNAMES = 12,

        /// <summary>
        /// If fwCapability is DC_ENUMRESOLUTIONS, the return value is an array of LONG integers (pairs representing x and then y resolutions) that indicate the supported resolutions in dots per inch (DPI).
        /// </summary>
        DC_ENUMRESOLUTIONS = 13,

        /// <summary>
        /// If fwCapability is DC_FILEDEPENDENCIES, the return value is the array of 64-character string pairs describing all files the driver needs to have loaded before it can return a valid DEVMODE capabilities structure.
        /// </summary>
        DC_FILEDEPENDENCIES = 14,

        /// <summary>
        /// If fwCapability is DC_TRUETYPE, the return value is a DWORD that indicates whether the device supports TrueType fonts (DCTT_BITMAP, DCTT_DOWNLOAD, DCTT_SUBDEV).
        /// </summary>
        DC_TRUETYPE = 15,

        /// <summary>
        /// If fwCapability is DC_PAPERNAMES, the return value is an array of 64-character strings that represent the names of the paper sizes that the printer supports. This list can contain both standard paper forms and custom forms. The number of paper types returned with this capability must be identical to the number returned with DC_PAPERS.
        /// </summary>
        DC_PAPERNAMES = 16,

        /// <summary>
        /// If fwCapability is DC_ORIENTATION, the return value is the difference in degrees between landscape and portrait orientation. For example, if a device's natural orientation is portrait, the return value is 90; if a device's natural orientation is landscape, the return value is 0, 270 or -90.
        /// </summary>
        DC_ORIENTATION = 17,

        /// <summary>
        /// If fwCapability is DC_COPIES, the return value is the number of copies that the device can print.
        /// </summary>
        DC_COPIES = 18,

        /// <summary>
        /// If fwCapability is DC_BINADJUST, the return value is a flag that indicates whether the device supports the DM_TTBINADJUST setting. This flag must be one of the following values:
        /// 1) DCBA_FACEUPNONE - Face Up faceup, rotation not available
        /// 2) DCBA_FACEUPCENTER - Face Up, center corrected
        /// 3) DCBA_FACEUPLEFT - Face Up, left corrected
        /// 4) DCBA_FACEUPRIGHT - Face Up, right corrected
        /// 5) DCBA_FACEDOWNPNONE - Face Down, rotation not available
        /// 6) DCBA_FACEDOWNCENTER - Face Down, center corrected
        /// 7) DCBA_FACEDOWNLEFT - Face Down, left corrected
        /// 8) DCBA_FACEDOWNRIGHT - Face Down, right corrected
        /// </summary>
        DC_BINADJUST = 19,

        /// <summary>
        /// If fwCapability is DC_EMF_COMPLIANT, the return value is TRUE if the printer driver supports Enhanced Metafiles (EMF). Otherwise the value is FALSE.
        /// </summary>
        DC_EMF_COMPLIANT = 20,

        /// <summary>
        /// If fwCapability is DC_DATATYPE_PRODUCED, the return value is an array of 64-character strings. Each string in the array is the name of a data type that the printer driver supports. A page description language (PDL) data type should be supported by the printer. This information supports the EMF print processor.
        /// </summary>
        DC_DATATYPE_PRODUCED = 21,

        /// <summary>
        /// If fwCapability is DC_COLLATE, the return value is TRUE if the printer driver supports multiple-page collation; otherwise it is FALSE.
        /// In Windows 2000, if this flag is not set but DM_COLLATE is set in the dmFields member of the DEVMODE structure, multiple-page collation is supported by the printer driver.
        /// </summary>
        DC_COLLATE = 22,

        /// <summary>
        /// Asks for the printer maker name.
        /// </summary>
        DC_MANUFACTURER = 23,

        /// <remarks>To provide consistent, localized vendor information for UI presentation to the user, applications must use the IPrintOemUI interface, a COM interface provided to printer driver vendors to customize their printer driver UI. For more information, see the IPrintOemUI member functions.</remarks>
        DC_MODEL = 24,

        /// <summary>
        /// If fwCapability is DC_PERSONALITY, the return value is a list of the languages that the printer can use for printing. The variables in this language list are strings set by OEM printer drivers. A list of languages supported by GDI rasterization can also be retrieved via DC_PRN2LANGID. Example language strings include:
        /// 1) "keyword"
        /// 2) "PCL/HP LaserJet"
        /// 3) "Epson FX-80"
        /// 4) "PostScript"
        /// </summary>
        DC_PERSONALITY = 25,

        /// <summary>
        /// If fwCapability is DC_PRINTRATE, the return value is a measure of the raw speed of the printer. Some technical literature uses pages per minute (PPM) as a rough approximation of the nondevice-specific printer speed.
        /// </summary>
        DC_PRINTRATE = 26,

        /// <summary>
        /// If fwCapability is DC_PRINTRATEUNIT, the return value is the unit of measurement for printer speed. This value has one of the following values:
        /// 1) PRINTRATEUNIT_CPS - Characters per second (CPS)
        /// 2) PRINTRATEUNIT_IPM - Inches per minute (IPM)
        /// 3) PRINTRATEUNIT_LPM - Lines per minute (LPM)
        /// 4) PRINTRATEUNIT_PPM - Pages per minute (PPM)
        /// </summary>
        DC_PRINTRATEUNIT = 27,

        /// <summary>
        /// If fwCapability is DC_PRINTERMEM, the return value is the amount of printer memory in kilobytes.
        /// </summary>
        DC_PRINTERMEM = 28,

        /// <summary>
        /// If fwCapability is DC_MEDIAREADY, the return value is the paper type loaded in each paper tray, an integer value. This value has one of the following values:
        /// 1) DCMR_THICKPAPER
        /// 2) DCMR_THINPAPER
        /// 3) DCMR_NORMALPAPER
        /// </summary>
        DC_MEDIAREADY = 29,

        /// <summary>
        /// If fwCapability is DC_STAPLE, the return value is the printer stapler support capability, an integer value. This value has one of the following values:
        /// 1) DCNUP_ONE
        /// 2) DCNUP_TWO
        /// 3) DCNUP_FOUR
        /// 4) DCNUP_SIX
        /// 5) DCNUP_SIXTEEN
        /// </summary>
        DC_STAPLE = 30,

        /// <summary>
        /// If fwCapability is DC_PRINTRATEPPM, the return value is printer speed in pages per minute. If the printer cannot sustain the speed, then the actual speed will be different; it is generally lower.
        /// </summary>
        DC_PRINTRATEPPM = 31,

        /// <summary>
        /// If fwCapability is DC_COLORDEVICE, the return value is TRUE if the device is a true color device. False otherwise.
        /// </summary>
        DC_COLORDEVICE = 32,

        /// <summary>
        /// If fwCapability is DC_NUP, the return value is the set of page formats supported by the n-up feature. These flags are defined as follows:
        /// 1) DC_NUP_NUP1   Supports 1x (no n-up)
        /// 2) DC_NUP_NUP2   Supports 2x
        /// 3) DC_NUP_NUP4   Supports 4x
        /// 4) DC_NUP_NUP6   Supports 6x
        /// 5) DC_NUP_NUP9   Supports 9x
        /// 6) DC_NUP_NUP16  Supports 16x
        /// 7) DC_NUP_PAMPHLET_LEFT    Supports Pamphlet printing, Left binding
        /// 8) DC_NUP_PAMPHLET_RIGHT   Supports Pamphlet printing, Right binding
        /// </summary>
        DC_NUP = 33,

    }
}
