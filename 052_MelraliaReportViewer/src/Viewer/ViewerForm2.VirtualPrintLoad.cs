/*
 * Loads a saved virtual-print file into the viewer and tears the form down when it closes.
 * LoadVirturePrint reads the file into a VirturePrintItems object, wraps a copy of its report
 * template in a new BookMark, and pushes its printer settings, data, format strings, parameters,
 * page decorations and font options into _printDocument, _globalInfo and the shared
 * Environment.Common statics. The steps run in a fixed order and are logged one by one. Any
 * failure is reported in a message box, and the file can be deleted afterwards. SetDefaultPrinter
 * picks a printer name by preference, and Dispose skips disposal while a background worker is
 * busy.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using System.Xml.Serialization;

using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.UI;
using Localization;
using DR = System.Drawing.Rectangle;
using Environment = Melralia.ReportDesigner.Components.Environment;
using Image = System.Drawing.Image;
using Point = System.Drawing.Point;
using Rectangle = System.Drawing.Rectangle;

namespace Melralia.ReportViewer.Viewer
{
    /// <summary>
    /// 뷰어 클래스입니다.
    /// </summary>
    public partial class ViewerForm2 : RDForm
    {
        public void LoadVirturePrint(string fileFullPath, bool isDeleteDrv)
        {
            try
            {
                WriteLog("클라이언트 인쇄 작업 준비");
                // LoadDrv turns the file into print items. A null result skips all setup, but the
                // finally block below still deletes the file when asked.
                VirturePrintItems vItems = Melralia.ReportDesigner.Components.Environment.Common.LoadDrv(fileFullPath);
                WriteLog(string.Format("인쇄 파일 로드 : {0}", fileFullPath));
                if (vItems != null)
                {
                    WriteLog("vItems != null");
                    BookMark preBook = new BookMark();
                    // The clone mode is shared static state. It is switched to SelfObject only for
                    // this one Clone call and then set back to CreateObject, so later clones
                    // elsewhere are not affected. ReportTemplateOrign keeps the loaded instance
                    // and ReportTemplate gets the working copy that the later steps change.
                    Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.SelfObject;
                    preBook.ReportTemplateOrign = vItems.ReportTemplate;
                    preBook.ReportTemplate = preBook.ReportTemplateOrign.Clone() as ReportTemplate;
                    Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.CreateObject;

                    preBook.GlobalInfo = new globalprintinfo();
                    // The new bookmark is both appended to BookMarkList and made current, so the
                    // methods called below that read _BookMark see this load.
                    BookMarkList.Add(preBook);   
                    _BookMark = preBook;

                    WriteLog("북마크 설정");

                    if (vItems.PrintInfo != null)
                    {
                        // GetPrintInfo is given the document's printer and page settings objects,
                        // and the log lines that follow record the values they hold afterwards.
                        vItems.PrintInfo.GetPrintInfo(_printDocument.PrinterSettings, _printDocument.DefaultPageSettings);

                        WriteLog("인쇄 컬러 설정 : PrinterSettings -> " + _printDocument.PrinterSettings.DefaultPageSettings.Color.ToString());
                        WriteLog("인쇄 컬러 설정 : DefaultPageSettings -> " + _printDocument.DefaultPageSettings.Color.ToString());

                        WriteLog(string.Format("PrintName : {0}", _printDocument.PrinterSettings.PrinterName));
                        WriteLog(string.Format("PrintName Is Valid : {0}", _printDocument.PrinterSettings.IsValid));
                        WriteLog(string.Format("PrintRange -> {0}", _printDocument.PrinterSettings.PrintRange));
                        WriteLog(string.Format("PrintCopies -> {0}", _printDocument.PrinterSettings.Copies));
                        WriteLog(string.Format("FromPage -> {0}", _printDocument.PrinterSettings.FromPage));
                        WriteLog(string.Format("ToPage -> {0}", _printDocument.PrinterSettings.ToPage));
                        WriteLog(string.Format("MinimumPage -> {0}", _printDocument.PrinterSettings.MinimumPage));
                        WriteLog(string.Format("MaximumPage -> {0}", _printDocument.PrinterSettings.MaximumPage));
                        WriteLog(string.Format("Landscape -> {0}", _printDocument.DefaultPageSettings.Landscape));
                        WriteLog(string.Format("PaperSize -> {0}", _printDocument.DefaultPageSettings.PaperSize));

                        // Copies the orientation from the document's default page settings into
                        // the printer settings' own default page settings so both objects agree.
                        // The two log lines after it show the pair.
                        _printDocument.PrinterSettings.DefaultPageSettings.Landscape = _printDocument.DefaultPageSettings.Landscape;

                        WriteLog("인쇄방향 -> " + _printDocument.DefaultPageSettings.Landscape.ToString());
                        WriteLog("인쇄방향 -> " + _printDocument.PrinterSettings.DefaultPageSettings.Landscape.ToString());

                        // The stored selection replaces _selectionPageNumber only when it is
                        // non-empty. Otherwise the field keeps whatever value it already had.
                        if (vItems.PrintInfo.SelectionPageNumbers.Count > 0)
                        {
                            _selectionPageNumber = vItems.PrintInfo.SelectionPageNumbers;

                            // Builds one log entry. For selected pages 1 and 3 it holds a count
                            // line of 2 and then "1  3  " on the number line.
                            string log = string.Empty;
                            log += string.Format("\n선택된 페이지 장수 : {0}", _selectionPageNumber.Count);
                            log += "\n선택된 페이지 번호 : ";
                            foreach (int i in _selectionPageNumber)
                            {
                                log += string.Format("{0}  ", i);
                            }
                            log += "\n";
                            WriteLog(log);
                        }


                        WriteLog("PrinterSettings 설정");
                    }

                    // A DataSet with no tables is not added to the print data.
                    if (vItems.DataSet != null && vItems.DataSet.Tables.Count > 0)
                    {
                        _globalInfo.PrintDataSet.Add(vItems.DataSet);

                        WriteLog("데이터 설정");
                    }

                    if (vItems.DataFormatDic != null)
                    {
                        // Each row's key is compared with the name of every EformatType value. A
                        // match overwrites that entry in the shared _formatDic1, and a key that
                        // matches no name is ignored. A non-string value makes the cast throw,
                        // which lands in the catch below and skips the rest of the setup.
                        foreach (DataRow row in vItems.DataFormatDic.Rows)
                        {
                            foreach (Environment.EformatType type in Enum.GetValues(typeof(Environment.EformatType)))
                            {
                                if (type.ToString() == row["key"].ToString())
                                {
                                    Melralia.ReportDesigner.Components.Environment.Common._formatDic1[type] = (string)row["value"];
                                }
                            }
                        }
                        WriteLog("소수점 자리수 설정");
                    }

                    if (vItems.DataParam != null)
                    {
                        foreach (DataRow row in vItems.DataParam.Rows)
                        {
                            // Works as an upsert: a key already in Params is overwritten and a new
                            // key is added, so with duplicate keys the last row wins.
                            if (_globalInfo.PrintDataSet.Params.ContainsKey(row["key"].ToString()))
                                _globalInfo.PrintDataSet.Params[row["key"].ToString()] = row["value"];
                            else
                                _globalInfo.PrintDataSet.Params.Add(row["key"].ToString(), row["value"]);
                        }

                        WriteLog("파라미터 설정");
                    }

                    // The working template is prepared in this order, hidden columns first, then
                    // the band data check, then template initialisation, before any page options
                    // are applied.
                    HideColumn(preBook.ReportTemplate);
                    WriteLog("HideColumn Setting");

                    CheckBandDataContainType(preBook);
                    WriteLog("CheckBandDataContainType Setting");

                    SetReportTemplateInit(preBook.ReportTemplate);
                    WriteLog("SetReportTemplateInit Setting");


                    // Orientation is pushed into the report only when the file asks for it. It
                    // uses the Landscape value synchronised above.
                    if (vItems.IsCallPrintDirection)
                    {
                        SetReportDirection(_printDocument.DefaultPageSettings.Landscape);
                        WriteLog("SetReportDirection Setting");
                    }

                    SetNotApplicable(vItems.IsNotApplicable);
                    WriteLog("SetNotApplicable Setting");

                    SetEmptyReport(vItems.IsEmptyReport);
                    WriteLog("SetEmptyReport Setting");

                    SetIsEletricReport(vItems.IsEletricReport);
                    WriteLog("SetIsEletricReport Setting");

                    // Date, page number, header and footer options come from PrintInfo, so without
                    // it they keep their current state.
                    if (vItems.PrintInfo != null)
                    {
                        SetShowDateTime(vItems.PrintInfo.IsPrintDate);
                        WriteLog("SetShowDateTime Setting");

                        SetShowPageNumber(vItems.PrintInfo.IsPageNum);
                        WriteLog("SetShowPageNumber Setting");

                        SetHeader(vItems.PrintInfo.IsHeadText, vItems.PrintInfo.HeadAlign, vItems.PrintInfo.HeadText);
                        WriteLog("SetHeader Setting");

                        SetFooter(vItems.PrintInfo.IsTailText, vItems.PrintInfo.TailAlign, vItems.PrintInfo.TailText);
                        WriteLog("SetFooter Setting");
                    }

                    SetApprovalInfo(vItems.ApprovalInfo);
                    WriteLog("SetApprovalInfo Setting");

                    SetComponentScale(vItems.printScale);
                    WriteLog("SetComponentScale Setting");

                    // The page index title and index data are set only when the file marks page
                    // indexing as used.
                    if (vItems.PageIndexInfo.isUse)
                    {
                        SetPageIndexTitle(vItems.PageIndexInfo.stringList);
                        SetPageIndex(vItems.PageIndexInfo.name, vItems.PageIndexInfo.dt, vItems.PageIndexInfo.groupArray, vItems.PageIndexInfo.dynamicColumnArray, vItems.PageIndexInfo.fixedColumnArray, vItems.PageIndexInfo.dynamicValueArray, vItems.PageIndexInfo.startColumnIndex, vItems.PageIndexInfo.endColumnIndex);
                    }

                    SetMargin(vItems.Margin.X, vItems.Margin.Y, vItems.Margin.Width, vItems.Margin.Height);
                    WriteLog("SetMargin Setting");

                    // The font options live in the shared _fontStyle, so each load overwrites what
                    // the previous load set.
                    Melralia.ReportDesigner.Components.Environment.Common._fontStyle.IsUseOutSideData = vItems.IsUseOutSideData;
                    WriteLog("IsUseOutSideData Setting");

                    // OutSideData is created only when missing. An existing object is reused and
                    // its italic and font name fields are overwritten.
                    if (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData == null)
                        Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData = new FontValues();
                    (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).IsItalic = vItems.IsItalic;
                    (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).TitleFontName = vItems.TitleFont;
                    (Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData as FontValues).ContentFontName = vItems.ContentFont;
                    WriteLog("_fontStyle Setting");

                    Melralia.ReportDesigner.Components.Environment.Common._emptyReport = vItems.EmptyReport;
                    WriteLog("_emptyReport Setting");

                    Melralia.ReportDesigner.Components.Environment.Common._autoFont = vItems.AutoFont;
                    WriteLog("_autoFont Setting");
                }
            }
            catch (Exception ex)
            {
                // Any exception from loading or setup is shown to the user and is not rethrown, so
                // the viewer stays open with whatever steps had already completed.
                MessageBox.Show(ex.Message, LocalizationResource.ERRORMSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                // Runs on success and on failure alike, and removes the file only when the caller
                // asked for deletion and the file still exists.
                if (isDeleteDrv)
                {
                    if (System.IO.File.Exists(fileFullPath))
                    {
                        System.IO.File.Delete(fileFullPath);
                    }
                }
            }

        }

        /// <summary>
        /// Returns the first installed printer whose name contains one of the three preferred
        /// names. Failing that, it returns the first printer whose name lacks the redirection
        /// marker, and an empty string when none are installed or all are excluded. For example,
        /// with printers "X (리디렉션 1)" and "Y" and no preferred name present, it returns "Y".
        /// </summary>
        private string SetDefaultPrinter()
        {
            foreach (string item in PrinterSettings.InstalledPrinters)
            {
                if (item.Contains("PDF Writer - bioPDF") || item.Contains("D-Cloud VirtualPrinter") || item.Contains("D-Cloud Printer"))
                {
                    return item;
                }

            }

            // Default Printer 설정
            if (PrinterSettings.InstalledPrinters.Count > 0)
            {
                foreach (String item in PrinterSettings.InstalledPrinters)
                {
                    if (!item.Contains("리디렉션"))
                    {
                        return item;
                    }
                }
            }
            else
            {
                return string.Empty;
            }

            return string.Empty;
        }

        /// <summary>
        /// Sets IsPrintDate on every report in _reportTemplate, and does nothing when no template
        /// is loaded. The alignment arguments do not affect the result.
        /// </summary>
        internal void SetShowDateTime(bool visible, System.Windows.Forms.VisualStyles.VerticalAlignment verticalAlignment, HorizontalAlignment horizontalAlignment)
        {
            if (_reportTemplate == null)
                return;

            foreach (Report report in _reportTemplate.ReportList)
            {
                report.IsPrintDate = visible;
            }
        }

        internal void SetShowPageNumber(bool visible, System.Windows.Forms.VisualStyles.VerticalAlignment verticalAlignment, HorizontalAlignment horizontalAlignment)
        {
        }


        /// <summary>
        /// 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing)
        {
            // IsClosing is set before the busy checks, so it stays set even when disposal is
            // skipped.
            IsClosing = true;
            // If any of the three background workers is still running, the method returns before
            // components or the base form are disposed.
            if (testWorker != null && testWorker.IsBusy == true)
            {
                return;
            }

            if (preDrawWorker != null && preDrawWorker.IsBusy == true)
            {
                return;
            }

            if (executeVirtualWorker != null && executeVirtualWorker.IsBusy == true)
            {
                return;
            }

            // Components are disposed only on an explicit dispose call, not during finalisation.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
