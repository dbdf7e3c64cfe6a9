using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;

using Melralia.Data.Utils;
using Melralia.LookAndFeel;
using Melralia.XtraPrintingLinks;

namespace Melralia.XtraPrinting
{
	/// <summary>
	/// Builds a printable component link from a runtime-loaded printing assembly, then prints,
	/// previews or exports it with the chosen page settings and splitting mode.
	/// </summary>
	public class DynamicPrintHelper
	{
		readonly Assembly printingAssembly;
		/// <summary>
		/// Set only through the PrintingSystem property.
		/// </summary>
		PrintingSystemBase ps;
		/// <summary>
		/// Null leaves each link's page defaults unchanged.
		/// </summary>
		PageSettings pageSettings;

		protected Assembly PrintingAssembly
		{
			get { return printingAssembly; }
		}

		public bool IsPrintingAvailable
		{
			get { return PrintingAssembly != null; }
		}

		protected PrintingSystemBase PrintingSystem
		{
			get
			{
				if (!IsPrintingAvailable)
				{
					return null;
				}

				if (ps == null)
				{
					// Created once on first use and shared by every link this helper makes. Each
					// new link rebuilds its document into this same instance.
					ps = (PrintingSystemBase)PrintingAssembly.CreateInstance("Melralia.XtraPrinting.PrintingSystem");
				}

				return ps;
			}
		}

		public PageSettings PageSettings
		{
			get { return pageSettings; }
			set { pageSettings = value; }
		}

		/// <summary>
		/// Smart unless changed. It is copied onto every link this helper creates.
		/// </summary>
		VerticalContentSplitting verticalContentSplitting = VerticalContentSplitting.Smart;
		/// <summary>
		/// 컨텐트를 페이지별로 자를 때의 모드를 구한다
		/// </summary>
		public VerticalContentSplitting VerticalContentSplitting
		{
			get { return verticalContentSplitting; }
			set { verticalContentSplitting = value; }
		}

		public DynamicPrintHelper()
		{
			// When this load yields null, IsPrintingAvailable is false and every member falls back
			// as described above.
			printingAssembly = Helpers.LoadWithPartialName("Melralia.XtraPrinting.v10.2, Version=10.2.4.0");
		}

		protected void ApplyPageSettings(object printableLink)
		{
			// Without page settings, the link keeps its own paper, orientation and margins.
			if (PageSettings == null)
			{
				return;
			}

			Type t = printableLink.GetType();
			// Properties are set by name at run time. A wrong or renamed name fails with a
			// missing-member exception when this runs, not when it compiles.
			t.InvokeMember("PaperKind", BindingFlags.SetProperty, null, printableLink, new object[] { PageSettings.PaperSize.Kind });

			// A custom size is sent only for PaperKind.Custom with both dimensions non-zero.
			// Otherwise the link keeps its own size. PaperKind is set first so the custom size
			// goes with it.
			if (pageSettings.PaperSize.Kind == PaperKind.Custom && PageSettings.PaperSize.Width != 0 && PageSettings.PaperSize.Height != 0)
			{
				t.InvokeMember("CustomPaperSize", BindingFlags.SetProperty, null, printableLink, new object[] { new Size(PageSettings.PaperSize.Width, PageSettings.PaperSize.Height) });
			}

			t.InvokeMember("PaperName", BindingFlags.SetProperty, null, printableLink, new object[] { PageSettings.PaperSize.PaperName });
			t.InvokeMember("Landscape", BindingFlags.SetProperty, null, printableLink, new object[] { PageSettings.Landscape });
			t.InvokeMember("Margins", BindingFlags.SetProperty, null, printableLink, new object[] { PageSettings.Margins });
		}

		/// <summary>
		/// Returns null when the assembly or the link type is unavailable. Otherwise the document
		/// is already built when it returns.
		/// </summary>
		protected PrintableComponentLinkBase CreateLink(IPrintable printable)
		{
			if (!IsPrintingAvailable)
			{
				return null;
			}

			// Assembly.CreateInstance returns null when the type is not found. The caller then
			// gets null, and nothing is printed or exported.
			var link = (PrintableComponentLinkBase)printingAssembly.CreateInstance("Melralia.XtraPrinting.PrintableComponentLink");
			if (link == null)
			{
				return null;
			}

			// Page settings, splitting mode, printing system and component must all be set before
			// CreateDocument, so the document is built with them.
			ApplyPageSettings(link);
			link.VerticalContentSplitting = this.VerticalContentSplitting;
			link.PrintingSystemBase = PrintingSystem;

			link.Component = printable;
			link.CreateDocument();
			return link;
		}

		protected void InvokePrintableLinkMember(string memberName, IPrintable printable, object[] args)
		{
			// CreateLink returns null when printing is unavailable, so print and preview are
			// skipped without an error.
			ILink link = CreateLink(printable);
			if (link != null)
			{
				InvokeMethod(link, memberName, args);
			}
		}

		static object InvokeMethod(object obj, string name, object[] args)
		{
			Type t = obj.GetType();
			// Only public instance methods are searched. The overload is picked from the runtime
			// types of the arguments.
			return t.InvokeMember(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.InvokeMethod, null, obj, args);
		}

		/// <summary>
		/// Builds the document for the printable, then invokes the named member on the shared
		/// printing system.
		/// </summary>
		protected void InvokePSMember(string memberName, IPrintable printable, object[] args)
		{
			// Exports throw when the printing assembly is missing, while print and preview do
			// nothing.
			if (!IsPrintingAvailable)
			{
				throw new Exception("XtraPrinting dll is not available.");
			}

			// The link is created only for its side effect: it builds the document into the shared
			// printing system. The export then works on that system, not on the link.
			object link = CreateLink(printable);
			if (link != null)
			{
				// Uses the field, not the PrintingSystem property. The field is only set because
				// CreateLink just assigned PrintingSystem to the link, which created the instance.
				// Keep that call first.
				ps.GetType().InvokeMember(memberName, BindingFlags.InvokeMethod, null, ps, args);
			}
		}

		///<summary>
		///Xls 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToXls(IPrintable printable, string filePath)
		{
			// Each overload passes its arguments in the order of the printing system's method of
			// the same name. The array's contents decide which overload is invoked.
			InvokePSMember("ExportToXls", printable, new object[] { filePath });
		}

		///<summary>
		///Xls 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Xls 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToXls(IPrintable printable, string filePath, XlsExportOptions options)
		{
			InvokePSMember("ExportToXls", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 Xls를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToXls(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToXls", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 Xls를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToXls(IPrintable printable, Stream stream, XlsExportOptions options)
		{
			InvokePSMember("ExportToXls", printable, new object[] { stream, options });
		}

		///<summary>
		///Xlsx 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToXlsx(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToXlsx", printable, new object[] { filePath });
		}

		///<summary>
		///Xlsx 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Xlsx 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToXlsx(IPrintable printable, string filePath, XlsxExportOptions options)
		{
			InvokePSMember("ExportToXlsx", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 Xlsx를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToXlsx(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToXlsx", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 Xlsx를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToXlsx(IPrintable printable, Stream stream, XlsxExportOptions options)
		{
			InvokePSMember("ExportToXlsx", printable, new object[] { stream, options });
		}

		///<summary>
		///Image 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToImage(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToImage", printable, new object[] { filePath });
		}

		///<summary>
		///스트림으로 Image를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToImage(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToImage", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 Image 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Image 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToImage(IPrintable printable, string filePath, ImageExportOptions options)
		{
			InvokePSMember("ExportToImage", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 Image를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToImage(IPrintable printable, Stream stream, ImageExportOptions options)
		{
			InvokePSMember("ExportToImage", printable, new object[] { stream, options });
		}

		///<summary>
		///Rtf 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToRtf(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToRtf", printable, new object[] { filePath });
		}

		///<summary>
		///스트림으로 Rtf를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToRtf(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToRtf", printable, new object[] { stream });
		}

		///<summary>
		///Html 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToHtml(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToHtml", printable, new object[] { filePath });
		}

		///<summary>
		///지정된 옵션으로 Html 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Html 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToHtml(IPrintable printable, string filePath, HtmlExportOptions options)
		{
			InvokePSMember("ExportToHtml", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 Html을 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToHtml(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToHtml", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 Html을 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToHtml(IPrintable printable, Stream stream, HtmlExportOptions options)
		{
			InvokePSMember("ExportToHtml", printable, new object[] { stream, options });
		}

		///<summary>
		///Mht 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToMht(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToMht", printable, new object[] { filePath });
		}

		///<summary>
		///지정된 옵션으로 Mht 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Mht 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToMht(IPrintable printable, string filePath, MhtExportOptions options)
		{
			InvokePSMember("ExportToMht", printable, new object[] { filePath, options });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 Mht를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToMht(IPrintable printable, Stream stream, MhtExportOptions options)
		{
			InvokePSMember("ExportToMht", printable, new object[] { stream, options });
		}

		///<summary>
		///Pdf 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToPdf(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToPdf", printable, new object[] { filePath });
		}

		///<summary>
		///지정된 옵션으로 Pdf 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Pdf 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToPdf(IPrintable printable, string filePath, PdfExportOptions options)
		{
			InvokePSMember("ExportToPdf", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 Pdf를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToPdf(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToPdf", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 Pdf를 출력한다.
		/// </summary>
		/// <param name="options">Pdf 파일의 속성값을 보유한다.</param>
		/// <param name="stream"></param>
		public void ExportToPdf(IPrintable printable, Stream stream, PdfExportOptions options)
		{
			InvokePSMember("ExportToPdf", printable, new object[] { stream, options });
		}

		///<summary>
		///텍스트 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToText(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToText", printable, new object[] { filePath });
		}

		///<summary>
		///지정된 옵션으로 텍스트 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">텍스트 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToText(IPrintable printable, string filePath, TextExportOptions options)
		{
			InvokePSMember("ExportToText", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 텍스트를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToText(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToText", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 텍스트를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToText(IPrintable printable, Stream stream, TextExportOptions options)
		{
			InvokePSMember("ExportToText", printable, new object[] { stream, options });
		}

		///<summary>
		///Csv 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="filePath"></param>
		public void ExportToCsv(IPrintable printable, string filePath)
		{
			InvokePSMember("ExportToCsv", printable, new object[] { filePath });
		}

		///<summary>
		///지정된 옵션으로 Csv 형식의 파일로 출력한다.
		/// </summary>
		/// <param name="options">Csv 파일의 속성값을 보유한다.</param>
		/// <param name="filePath"></param>
		public void ExportToCsv(IPrintable printable, string filePath, CsvExportOptions options)
		{
			InvokePSMember("ExportToCsv", printable, new object[] { filePath, options });
		}

		///<summary>
		///스트림으로 Csv를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToCsv(IPrintable printable, Stream stream)
		{
			InvokePSMember("ExportToCsv", printable, new object[] { stream });
		}

		///<summary>
		///지정된 옵션으로 스트림으로 Csv를 출력한다.
		/// </summary>
		/// <param name="stream"></param>
		public void ExportToCsv(IPrintable printable, Stream stream, CsvExportOptions options)
		{
			InvokePSMember("ExportToCsv", printable, new object[] { stream, options });
		}

		/// <summary>
		/// 기본 프린터로 출력한다.
		/// </summary>
		public void Print(IPrintable printable)
		{
			// The single string argument selects the Print overload that takes a string.
			InvokePrintableLinkMember("Print", printable, new object[] { "" });
		}

		///<summary>
		///디폴트 look and feel을 이용하여 미리보기 화면을 보여준다.
		///</summary>
		public void ShowPreview(IPrintable printable)
		{
			ShowPreview(printable, false);
		}

		///<summary>
		///디폴트 look and feel을 이용하여 미리보기 화면을 보여준다.
		///</summary>
		public void ShowPreview(IPrintable printable, bool showRibbonPreview)
		{
			UserLookAndFeel lookAndFeel = null;
			// The preview takes its look and feel from the printable when it offers one. Otherwise
			// null is passed on.
			if (printable is ISupportLookAndFeel)
			{
				lookAndFeel = ((ISupportLookAndFeel)printable).LookAndFeel;
			}

			ShowPreview(printable, lookAndFeel, showRibbonPreview);
		}

		///<summary>
		///지정된 look and feel을 이용하여 미리보기 화면을 보여준다.
		///</summary>
		public void ShowPreview(IPrintable printable, UserLookAndFeel lookAndFeel)
		{
			ShowPreview(printable, lookAndFeel, false);
		}

		///<summary>
		///지정된 look and feel을 이용하여 미리보기 화면을 보여준다.
		///</summary>
		public void ShowPreview(IPrintable printable, UserLookAndFeel lookAndFeel, bool showRibbonPreview)
		{
			// The flag only chooses which preview method name is invoked.
			InvokePrintableLinkMember(showRibbonPreview ? "ShowRibbonPreview" : "ShowPreview", printable, new object[] { lookAndFeel });
		}
	}
}
