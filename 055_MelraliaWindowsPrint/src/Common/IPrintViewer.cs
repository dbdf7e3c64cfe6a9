/*
 * Declares the viewer contract a controller can drive. It covers attaching to a parent control,
 * loading a script file, binding data and running or resetting the viewer. It also covers applying
 * layout, font, number format, header, footer and approval settings, and exporting page ranges to
 * PDF or TIFF.
 */
namespace Melralia.Windows.Print.Common
{
	using System;
	using System.Collections.Generic;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Printing;
	using Melralia.ReportViewer.Viewer;
	using Melralia.Windows.Print.Dialog.Data;
	
	public interface IPrintViewer : IDisposable
	{
        void SetUseBackgroundShadowColor(bool value);
        event PrintViewEventHandler OnPrintViewEventProc;
		event OnAfterExecuteSaveReport OnAfterExecuteSaveReportProc;
		
		event BeforeStartPrintDRF BeforeStartPrintDRFProc;

		void SetFormParent(Control parent);
		void SetScript(string szFileName);
		void SetData();
		void RunDrfViewer();
        void SetDRDesignerPath(string directoryPath, string userPath);
		void Reset();
		void Close();
		void SetUnableControl(Dictionary<string, object> dynamicSettings);
		void SetVisibleControl(Dictionary<string, object> dynamicSettings);
        void SetApprovalInfo(Melralia.Windows.Print.IPrintModule.DecisionSettings decisionSettings);
		/// <summary>
		/// The position type is nested inside ViewerForm2, so callers depend on that viewer class
		/// to name a target page.
		/// </summary>
		void SetPageMove(Melralia.ReportViewer.Viewer.ViewerForm2.PageMovePostion position);       

        void SetMargin(float leftMargin, float topMargin);
        /// <summary>
        /// Returns both margins as one PointF, the counterpart of the two floats passed to
        /// SetMargin.
        /// </summary>
        System.Drawing.PointF GetMargin();

        void SetRatio(float nRatio);
        void AutoTextWidth(bool value, bool IsUseSetData);
        void SetFontStyle(string styleTitleFontName, string styleContentFontName, bool isItalic, bool IsUseSetData);
		void SetSysFormat();
        void SetHideColumn();
        /// <summary>
        /// Fully qualified to the framework class, unlike the PrinterSettings property on
        /// IController.
        /// </summary>
        System.Drawing.Printing.PrinterSettings PrinterSettings { get; set; }

        void SetReportForm(Dictionary<string, object> dynamicSettings);
        void SetHeader(bool visible, int nAlign, string headerString);
        void SetFooter(bool visible, int nAlign, string footerString);
        void SetShowPageNumber(bool visible);
        void SetShowDateTime(bool visible);
        /// <summary>
        /// Write-only, so orientation can be set but not queried through this interface.
        /// </summary>
        bool Landscape { set; }
        void ExportPDF(string pdfPathAndName, int fromPage, int toPage);
        void ExportTIFF(string filePath, int fromPage, int toPage);
        /// <summary>
        /// Extends ExportTIFF with a cover page built from a separate report file, its own TIFF
        /// output path and string data for that cover.
        /// </summary>
        void ExportTIFFWithCover(string filePath, int fromPage, int toPage, string coverDrfPath, string coverTIFFPath, Dictionary<string, string> stringData);

        void SetIsUseWrapText();

        bool IsDynamicBinding { get; set; }
        void SetPDFPassword(string password);

        int GetTotalPage();
        int GetSelectionPageCount();

        /// <summary>
        /// Write-only, so the hidden-column list can be supplied but not read back.
        /// </summary>
        List<string> HideColListToExport { set; }
    }
}
