/*
 * Declares the delegate types for print events and the IController contract used to set up and run
 * printing. Its members fall into several groups. There are two SetInit overloads. Data goes in as
 * string values and DataTables stored under names, which can be read back through GetStringData
 * and GetDataTable. Settings and flag properties adjust output, the Print and Print_일괄출력 calls do
 * the printing, and events are raised around the dialog, printing, page changes, button execution
 * and saved or user reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Common
{
    /// <summary>
    /// Handlers receive only the new page number and return nothing, so they cannot block the
    /// change.
    /// </summary>
    public delegate void PrintPageChangeEventHandler(int nPage);
    /// <summary>
    /// Unlike the dialog and after-execute handlers, this one returns bool, so a subscriber can
    /// pass a yes or no outcome back to whoever raises the event.
    /// </summary>
    public delegate bool PrintEventHandler(object sender, Melralia.Windows.Print.IPrintModule.PrintArgs args);
    public delegate bool PrintViewEventHandler(object sender, Melralia.Windows.Print.IPrintModule.PrintArgs args);
    public delegate void PrintDialogEventHandler(object sender, Melralia.Windows.Print.IPrintModule.PrintDialogArgs args);
    public delegate void PrintBeforeExecuteButtonEventHandler(object sender, BeforeExecuteArgs args);
    public delegate void PrintAfterExecuteSaveReportEventHandler(object sender, AfterSaveReportArgs args);
    public delegate void PrintAfterExecuteUserReportEventHandler(object sender, AfterUserReportArgs args);

    /// <summary>
    /// Inherits IDisposable, so whoever holds a controller must call Dispose when finished with it.
    /// </summary>
    public interface IController : IDisposable
	{
		Melralia.Windows.Print.IPrintModule.좌측기본버튼타입 DefaultButtonType { get; set; }

        void SetInit(List<string> quamevelInfo, int groupID, string pageCode);

        /// <summary>
        /// Same group ID and page code as the list-based overload, but the first argument is a
        /// print dialog option instead of a list of strings.
        /// </summary>
        void SetInit(PrintDialogOptionType prnDlgOption, int groupID, string pageCode);

        void Print(Melralia.Windows.Print.IPrintModule.PrintFlags PrintFlags, int nContentsSel);

		void Print_일괄출력(PrintFlags PrintFlags, int nContentsSel);

		/// <summary>
		/// Same batch print as the two-argument overload, plus left and top margin offsets given as
		/// relative integers.
		/// </summary>
		void Print_일괄출력(PrintFlags PrintFlags, int nContentsSel, int relativeLeftMargin, int relativeTopMargin);

        event PrintDialogEventHandler OnPrintDialogEventProc;
        event PrintEventHandler OnPrintEventProc;

        Dictionary<string, object> DynamicPrintSettings { get; set; }
        /// <summary>
        /// With no System.Drawing.Printing using in this file, PrinterSettings here resolves to a
        /// type from the imported Melralia namespaces, not the framework class.
        /// </summary>
        PrinterSettings PrinterSettings { get; set; }
        DecisionSettings DecisionSettings { get; set; }
        /// <summary>
        /// Values set here are what GetStringData later returns as an IDictionary keyed by the same
        /// strings.
        /// </summary>
        void SetStringData(string key, string value);
        void SetDataTable(string dtName, DataTable dt);

        void AddContentsString(string contents, string fileName);
        void SetPageIndex(string name, DataTable dt, string[] groupArray, string[] dynamicColumnArray,
                          string[] fixedColumnArray, string[] dynamicValueArray, int startColumnIndex,
                          int endColumnIndex);

        void SetPageIndexTitle(List<string> title);

        void SetColumnHide(string ReportName, string TableName, List<string> ColumnNameList);

        string PdfPathAndName { get; set; }
        string ImagePathAndName { get; set; }

        XlsExportType XlsExportType { get; set; }

		bool LoadPrintInfoXML { get; set; }

		bool ProgressVisible { get; set; }		

		bool IsUseFontStyle { get; set; }

		/// <summary>
		/// The false flag makes use of this overload a compiler warning, not an error; the
		/// four-argument overload adds bShowDotZero.
		/// </summary>
		[Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 오버로드된 다른 메소드를 사용하십시오.", false)]
		void SetSysFormat(SysFormatEnum formatType, int numberPointLength, bool bShowZero);
		void SetSysFormat(SysFormatEnum formatType, int numberPointLength, bool bShowZero, bool bShowDotZero);

		bool IsUseWrapText { get; set; }

		event PrintPageChangeEventHandler OnPrintPageChangeProc;

        event PrintBeforeExecuteButtonEventHandler OnPrintBeforeExecuteButtonProc;

        bool IsUsePageChagneWithRedrawDrfViewer { get; set; }
        bool UsingPrintDlgInfo_LeadTextVisible_불러오지않기 { get; set; }
        bool UsingPrintDlgInfo_LeadText_불러오지않기 { get; set; }
        bool UsingPrintDlgInfo_LeadTextPosition_불러오지않기 { get; set; }

        IDictionary<string, string> GetStringData();

        IDictionary<string, DataTable> GetDataTable();

        List<string> HIdeColsListToExport { get; set; }

        /// <summary>
        /// Write-only, so a password set through the interface can never be read back from it.
        /// </summary>
        string SetPDFPassword { set; }

		int GetTotalPage();
        
        PrintDialogType PrintDialogType { get; set; }

        event PrintAfterExecuteSaveReportEventHandler OnPrintAfterExecuteSaveReportProc;
        event PrintAfterExecuteUserReportEventHandler OnPrintAfterExecuteUserReportProc;

        Dictionary<string, object> CustomFaxString { get; set; }

        /// <summary>
        /// Get-only, so callers can read the dialog form but cannot replace it.
        /// </summary>
        Form SmartAOnlinePrintDialogForm { get; }

        void ShowLoadingBar();
    }
}
