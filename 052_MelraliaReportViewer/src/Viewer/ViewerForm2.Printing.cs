/*
 * Lays out report pages, then prints, previews or exports them one page at a time. BeginPrint
 * resets the shared _globalInfo and each report's print state, and links master and detail bands.
 * PrintPage fills one page's component list, and QueryPageSetting appends a clone of the state to
 * glovaldzprintList. The PrintDocument handlers then use PrinterSettings.FromPage as a page
 * cursor: QueryPageSettings (raised before each PrintPage) picks the page and its orientation,
 * PrintPage draws or exports it and advances the cursor, and EndPrint resets the range. Work on
 * the per-page lists and bookmarks is guarded by thisLock, and the file also writes hourly log
 * files and copies updated files listed in a manifest.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.UI;
using Melralia.ReportDesigner.Components;
using DevExpress.XtraPrinting.Export.Pdf;

using Melralia.BravoVex.AppVirtualzation;

namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : RDForm
    {
        #region Private Method

        /// <summary>
        /// Runs before every page. It reports FromPage to the progress form, and under thisLock
        /// selects the page to output, skipping unchecked bookmarks. It then prepares
        /// _1PageglobalInfo and sets the paper orientation from that page's report.
        /// </summary>
        void _printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            if (_progressForm.InvokeRequired)
            {
                // The progress form is updated through BeginInvoke when called from another
                // thread; BeginInvoke is asynchronous, so the page number is captured as an
                // argument at call time.
                _progressForm.BeginInvoke(new Action<int>(_progressForm.SetPrintPage), e.PageSettings.PrinterSettings.FromPage);
            }
            else
            {
                _progressForm.SetPrintPage(e.PageSettings.PrinterSettings.FromPage);
            }
            lock (thisLock)
            {
                // Bookmark skipping applies only when more than one bookmark exists and at least
                // one is checked; otherwise the current page is loaded as is.
                if (BookMarkList.Count > 1)
                {
                    BookMark book = BookMarkList.Find(delegate(BookMark bookmark) { return bookmark.Checked == true; });
                    if (book != null)
                    {
                        // The loop has no upper bound of its own and stops only on a page whose
                        // bookmark is Checked. Example: pages 1 to 3 with only page 3 checked and
                        // FromPage 1: pages 1 and 2 are passed over and FromPage ends at 3.
                        while (true)
                        {
                            BookMark pageBookMark = GetglovalInfo(e.PageSettings.PrinterSettings.FromPage);
                            if (pageBookMark.Checked)
                                break;
                            e.PageSettings.PrinterSettings.FromPage++;
                        }
                    }
                }
                else
                    GetglovalInfo(e.PageSettings.PrinterSettings.FromPage);
                // Debug mode is turned off for real output, whereas BeginPrint turns it on during
                // layout.
                _1PageglobalInfo.GetReport();
                _1PageglobalInfo.SetReportInfo(true);
                _1PageglobalInfo.SetDebugMode(false);
            }

            // PaperDirection true maps to portrait and false to landscape.
            if (_1PageglobalInfo.Report.PaperDirection == true)
            {
                e.PageSettings.Landscape = false;
            }
            else
            {
                e.PageSettings.Landscape = true;
            }


            // A new PDF page is opened with the orientation just chosen, since !PaperDirection
            // matches the Landscape value set above.
            if (_dzPrintState == PrintState.pdf && _pdfCreator != null)
            {
                _pdfCreator.SetPageOrientation(!_1PageglobalInfo.Report.PaperDirection);
                _pdfCreator.NewPage();
            }
        }

        /// <summary>
        /// Outputs the page at FromPage and then moves the cursor on. It skips to the next selected
        /// page when printing a selection, picks the drawing surface, builds the page's components
        /// if needed, and dispatches by _dzPrintState. It then drops the component list, skips
        /// unchecked bookmarks, advances FromPage and sets HasMorePages.
        /// </summary>
        void _printDocument_PrintPage(object sender, PrintPageEventArgs e)
        {
            // Stays 0 unless printing a selection, and it is read only in that case.
            int lastSelectionPage = 0;
            if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.Selection
                && _selectionPageNumber.Count > 0)
            {
                // The last entry of _selectionPageNumber is taken as the final page of the
                // selection, which ends the job below.
                lastSelectionPage = _selectionPageNumber[_selectionPageNumber.Count - 1];
                bool isEnd;
                // Advances FromPage until it is within ToPage and in the selection list. Example:
                // selection {2, 5}, FromPage 3 and ToPage 10 step through 3 and 4 and stop at 5.
                do
                {
                    isEnd = e.PageSettings.PrinterSettings.FromPage <= e.PageSettings.PrinterSettings.ToPage;
                    isEnd = isEnd && _selectionPageNumber.Contains(e.PageSettings.PrinterSettings.FromPage);
                    if (isEnd == false)
                        e.PageSettings.PrinterSettings.FromPage++;
                }
                while (!isEnd);
            }

            Graphics g;
            Size tempSize = new Size(0, 0);
            // Print, pdf and preview draw straight into the event's Graphics; img and TiffForFax
            // draw into bitmaps owned by their creators.
            switch (_dzPrintState)
            {
                case PrintState.print:
                    g = e.Graphics; // 인쇄용지 양식에 대한 기본 정보가 있으므로 따로 가공할 필요 없음.
                    //바탕화면 프린터 설정모드에서 하드웨어 기본적으로 인쇄되는 마진이 실제 솔루션에서 다르게 인쇄되는 문제 수정 2010.05.20
                    if (!((_1PageglobalInfo.Report.Parent as ReportTemplate).IsUsePrinterHardMargin))
                    {
                        // Without printer hard margins, the origin is shifted back by the hard
                        // margin, so report coordinates are measured from the paper edge rather
                        // than the printable area.
                        g.TranslateTransform(-e.PageSettings.HardMarginX, -e.PageSettings.HardMarginY);
                    }
                    break;
                case PrintState.pdf:
                    g = e.Graphics;
                    break;
                case PrintState.img:
                    // The image takes the report's paper size, with any fraction truncated by the
                    // int cast.
                    _imageCreator.Width = (Int32)_1PageglobalInfo.Report.PaperSize.Width;
                    _imageCreator.Height = (Int32)_1PageglobalInfo.Report.PaperSize.Height;
                    _imageCreator.newImage();
                    g = _imageCreator.Graphics;
                    break;
                case PrintState.TiffForFax:
                    // The TIFF canvas has a fixed 1728 by 2292 size, whatever the report's paper
                    // size.
                    _tiffCreator.Width = 1728;
                    _tiffCreator.Height = 2292;
                    _tiffCreator.NewImage();
                    g = _tiffCreator.Graphics;
                    if (e.PageSettings.Landscape == true)
                    {
                        // With prepended transforms, a point is scaled, then rotated 90 degrees,
                        // then shifted right by 1728, so (x, y) lands at (1728 - 2.15y, 2.05x).
                        // For example, report point (0, 100) lands at (1513, 0), so landscape
                        // content fills the portrait canvas.
                        g.TranslateTransform((float)1728, 0);
                        g.RotateTransform(90);
                        g.ScaleTransform((float)2.05, (float)2.15);
                    }
                    else
                    {
                        // Portrait pages are only scaled. Example: a point 800 units across lands
                        // at 1720 pixels, inside the 1728-pixel width.
                        g.ScaleTransform(2.15f, 2f);
                    }
                    break;

                default: // 미리보기
                    g = e.Graphics;
                    break;
            }

            // List indexes are FromPage - 1 because page numbers start at 1. When labels are not
            // all shown, the page's list is cleared. An empty list for the page leads to a call to
            // Test with TempListForTest referencing that same list object.
            lock (thisLock)
            {
                //체크되지 않은 갑지 리포트는 컴퍼넌트리스트 가져오지 않는다.
                if (uxPage1.IsShowAllLabelTextBox == false)
                    uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Clear();

                if (uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Count == 0)
                {
                    TempListForTest = uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1];
                    Test(e.PageSettings.PrinterSettings.FromPage, e);
                }
            }

            // Drawing outputs call drawpage, and the image and TIFF creators then export the
            // bitmap just drawn. The excel, cell and html outputs pass the page's component list
            // to their creators instead of drawing.
            switch (_dzPrintState)
            {
                case PrintState.print:
                case PrintState.preview:
                case PrintState.pdf:
                case PrintState.img:
                case PrintState.TiffForFax:
                    drawpage(e, g);
                    if (_dzPrintState == PrintState.img)
                    {
                        _imageCreator.OnPrintPageExport();
                    }
                    else if (_dzPrintState == PrintState.TiffForFax)
                    {
                        _tiffCreator.OnPrintPageExport();
                    }

                    break;
                case PrintState.excel:
                    {
                        // The end-of-group flag is handed to the Excel creator only when there is
                        // exactly one report and it has a current major group.
                        if (_reportTemplate.ReportList.Count == 1 &&
                            !String.IsNullOrEmpty(_reportTemplate.ReportList[0]._dzPrintInfo.CurrentMajorGroup))
                        {
                            _excelCreator.isLastGroupPage = _reportTemplate.ReportList[0]._dzPrintInfo.IsEndGroupPage;
                        }
                        _excelCreator.ExcelExport(uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1]);
                    }
                    break;

                case PrintState.cell:
                    {
                        _excelCreator.ExcelExport(uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1]);
                    }
                    break;
                case PrintState.html:
                    // For landscape, width and height are swapped. Example: PaperSize 827 by 1169
                    // gives an HTML size 1169 wide and 827 high.
                    if (e.PageSettings.Landscape == false)
                    {
                        tempSize.Height = e.PageSettings.PaperSize.Height;
                        tempSize.Width = e.PageSettings.PaperSize.Width;
                    }
                    else
                    {
                        tempSize.Height = e.PageSettings.PaperSize.Width;
                        tempSize.Width = e.PageSettings.PaperSize.Height;
                    }
                    _htmlCreator.HtmlExport(uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1], tempSize);
                    break;
                case PrintState.Hwp:
                    {
                        // Hwp output draws the page and also passes the page's hard margins and
                        // components to the Hwp writer.
                        drawpage(e, g);
                        _hwpCreator.HardMarginPoint = new PointF(e.PageSettings.HardMarginX,
                                                                 e.PageSettings.HardMarginY);
                        _hwpCreator.WriteHwp(uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1]);
                    } break;

            }

            // After output, the component list is cleared unless FromPage equals PageNumber, so
            // only that page's list stays filled; a cleared list is empty and takes the Test path
            // above the next time the page is output.
            if (PageNumber != e.PageSettings.PrinterSettings.FromPage)
            {
                uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Clear();
            }

            // Looks ahead and moves FromPage past pages with unchecked bookmarks, bounded by
            // ToPage, so the increment below lands on the next checked page. Example: ToPage 5,
            // current page 2, pages 3 and 4 unchecked and 5 checked: FromPage becomes 4, then 5
            // after the increment.
            lock (thisLock)
            {
                if (BookMarkList.Count > 1)
                {
                    BookMark book = BookMarkList.Find(delegate(BookMark bookmark) { return bookmark.Checked == true; });
                    if (book != null)
                    {
                        while (e.PageSettings.PrinterSettings.FromPage + 1 <= e.PageSettings.PrinterSettings.ToPage)
                        {
                            BookMark temp = GetglovalInfo(e.PageSettings.PrinterSettings.FromPage + 1);
                            if (temp.Checked)
                                break;
                            e.PageSettings.PrinterSettings.FromPage++;
                        }
                    }
                }
            }

            // Pending window messages are processed between pages, so the progress display can
            // repaint and its cancel flag can change.
            if (ProgressVisible)
            {
                System.Windows.Forms.Application.DoEvents();
            }
            // Post-increment: the old FromPage is compared with ToPage, then FromPage is advanced.
            // Example: FromPage 3 and ToPage 3 give 3 < 3 false, so FromPage becomes 4 and
            // HasMorePages is left unset. Closing the form or cancelling also ends the job.
            if (e.PageSettings.PrinterSettings.FromPage++ < e.PageSettings.PrinterSettings.ToPage
                && !IsClosing
                && !_progressForm.IsCancel)
            {
                e.HasMorePages = true;
                // For a selection, the job also ends once the advanced cursor passes the last
                // selected page.
                if (e.PageSettings.PrinterSettings.PrintRange == PrintRange.Selection
                    && e.PageSettings.PrinterSettings.FromPage > lastSelectionPage)
                {
                    e.HasMorePages = false;
                }
            }

            // In divided PDF export, DivideExportToPdf is told whether more pages follow.
            if (_dzPrintState == PrintState.pdf && _isDivideExportPdf)
            {
                DivideExportToPdf(e.HasMorePages);
            }
        }

        /// <summary>
        /// Runs after the last page. It zeroes the page range on the default settings, ends preview
        /// mode through ForceOneEndPrint and closes the progress form.
        /// </summary>
        void _printDocument_EndPrint(object sender, PrintEventArgs e)
        {
            //리포트 뷰어 프린트 한번이상 실행하면 계속 실행 안됨.
            _printDocument.DefaultPageSettings.PrinterSettings.FromPage = 0;
            _printDocument.DefaultPageSettings.PrinterSettings.ToPage = 0;

            if (_dzPrintState == PrintState.preview)
            {
                ForceOneEndPrint("");
            }

            _progressForm.Close();
        }


        /// <summary>
        /// Prepares a layout pass. It clears the shared _globalInfo and gives it a measuring
        /// Graphics, then resets each report's print info. Annex reports are set apart, and reports
        /// with no data are dropped when they ask for that. Components switch to printer drawing,
        /// master and detail bands are linked, and bind scripts run for the reports that remain.
        /// </summary>
        private void BeginPrint()
        {
            // A 1 by 1 bitmap gives a Graphics object for measuring, with no printer or screen
            // attached.
            _globalInfo.Graphics = Graphics.FromImage(new Bitmap(1, 1));

            _globalInfo.SetJintParams();

            #region 초기화
            _globalInfo.AnnexReportList.Clear();
            _globalInfo.Components.Clear();
            _globalInfo.NeedPrintReportList.Clear();
            _globalInfo.ReportList.Clear();
            _globalInfo.RegionList.Clear();
            _globalInfo.ReportListPerPage.Clear();
            _globalInfo.PageNumber = 1;
            _globalInfo.hasmoreAnnexReport = false;
            _globalInfo.PrintStartPosition = 0f;
            _globalInfo.ReportIndex = 0;

            // Layout runs in debug mode; page output later switches it off.
            _globalInfo.SetDebugMode(true);

            _globalInfo.GroupPageNumber = 1;
            _globalInfo.IsEndGroupPage = false;
            #endregion

            if (_reportTemplate != null)
            {
                // When CheckData fails, the method returns after the resets, so ReportList stays
                // empty.
                if (CheckData(_reportTemplate) == false)
                    return;

                _globalInfo.printorder = _reportTemplate.PrintOder;

                #region 초기화
                foreach (Report r in _reportTemplate.ReportList)
                {
                    r._dzPrintInfoList.Clear();
                    r._dzPrintInfo = new DzPrintInfo();

                    if (_globalInfo.PrintDataSet.PageIndexTable != null)
                    {
                        // An unnamed page index table is given the name "noName", so it can serve
                        // as the key under which each report starts at row 0.
                        if (string.IsNullOrEmpty(_globalInfo.PrintDataSet.PageIndexTable.TableName))
                        {
                            _globalInfo.PrintDataSet.PageIndexTable.TableName = "noName";
                        }
                        r._dzPrintInfo.PageIndexRowIndex.Add(_globalInfo.PrintDataSet.PageIndexTable.TableName, 0);
                    }
                    r.WasPrinted = false;
                    SetReportBottomMargin(r);
                    r.setprintinfo(_globalInfo);    // ★★★★★★★★★★★★ 리포트의 DisplayRows에 그리려고 하는 대상의 정보를 셋팅함.
                    // Annex reports go to AnnexReportList and are not added to ReportList here.
                    if (r.AnnexPaper)
                        _globalInfo.AnnexReportList.Add(r);
                    else
                    {
                        bool hasData = false;
                        // With NoPrintIfNoData, the report is kept only if at least one of its
                        // BandData bands returns a non-null DataTable. Example: two bands whose
                        // sources both return null leave the report out.
                        if (r.NoPrintIfNoData)
                        {
                            foreach (BandData band in r.GetChildComponent<BandData>(true))
                            {
                                r._dzPrintInfo.globalInfo = _globalInfo;
                                DataTable dt = r._dzPrintInfo.GetDataSource(band.DziName, band.DataTableName);
                                if (dt != null)
                                {
                                    hasData = true;
                                    break;
                                }
                            }
                            if (hasData)
                                _globalInfo.ReportList.Add(r);
                        }
                        else
                            _globalInfo.ReportList.Add(r);
                    }
                    List<BandObject> _BandObjectList = new List<BandObject>();
                    // Every descendant component is switched to printer drawing, and bands are
                    // collected for the linking pass below.
                    foreach (ComponentsObject co in r.GetChildComponent<ComponentsObject>(true))
                    {
                        co.DrawingSources = EDrawingSources.Printer;
                        if (co is BandObject)
                            _BandObjectList.Add(co as BandObject);
                        if (co is ControlRegion)
                        {
                            // Regions are registered in RegionList and each gets a fresh
                            // DzPrintInfo.
                            _globalInfo.RegionList.Add(co as Report);
                            (co as ControlRegion)._dzPrintInfo = new DzPrintInfo();
                        }

                        //영역 컨트롤의 자식 컨트롤로 등록된 테이블 절단정보 등록
                        if (co is ControlTable && co.Parent is BandData &&
                            (co as ControlTable).IsRepeatToPageBottom)
                        {
                            (co.Parent as BandData).RepeatTable = co as ControlTable;
                        }
                    }

                    // Each band's drawing index is reset to 0. A BandData becomes MasterBand for
                    // every other BandData whose MasterBandName equals its Name. The detail is
                    // added to the master's ChildFooterBands when both parents have the same type;
                    // that list is not cleared here, so the Contain check stops repeated runs from
                    // adding a detail twice.
                    foreach (BandObject bo in _BandObjectList)
                    {
                        r._dzPrintInfo.SetdrawingBandIndex(bo.Id, 0); // drawing band 초기화
                        if (bo is BandData)
                        {
                            foreach (BandObject fbo in _BandObjectList)
                            {
                                //같은 밴드가 아니면서 모두 밴드테이터 밴드일때서
                                if (!bo.Equals(fbo) && fbo is BandData &&
                                    bo.Name == (fbo as BandData).MasterBandName)
                                {
                                    (fbo as BandData).MasterBand = bo as BandData;

                                    if (bo.Parent.GetType() == fbo.Parent.GetType() &&
                                        !bo.ChildFooterBands.Contain(fbo))
                                    {
                                        bo.ChildFooterBands.Add(fbo);
                                        _childFooterBandHasMaster.Add(fbo as BandData);
                                    }
                                }
                            }
                        }
                    }
                }
                // Only reports that passed the filtering above get subreport bands, the shared
                // globalInfo and their bind scripts.
                foreach (Report r in _globalInfo.ReportList)
                {
                    SetSubReportBand(r);
                    r._dzPrintInfo.globalInfo = _globalInfo;
                    r.RunScriptOnBind(r._dzPrintInfo);
                }
                #endregion
            }
        }
        /// <summary>
        /// Records one page's print state. It selects the report, adds it to ReportListPerPage,
        /// saves all report print info, and appends a clone of _globalInfo to glovaldzprintList.
        /// </summary>
        private void QueryPageSetting()
        {
            if (_globalInfo == null)
                return;
            _globalInfo.HasMorePage = false;
            _globalInfo.SetReport();
            _globalInfo.SetReportInfo(true);
            _globalInfo.ReportListPerPage.Add(_globalInfo.Report);
            float startx = _globalInfo.Report._dzPrintInfo.StartPostionX,
                    endx = _globalInfo.Report._dzPrintInfo.EndPostionX;
            // A start X above 0 marks a page that continues another horizontally. All report print
            // info is restored from index PageNumber - 2 (index 1 when PageNumber is 3), and the
            // page is flagged IsSpanPage.
            if (startx > 0)
            {
                _globalInfo.getAllReportDzPrintInfo(_globalInfo.PageNumber - 2);
                _globalInfo.Report._dzPrintInfo.IsSpanPage = true;
            }
            else
            {
                _globalInfo.Report._dzPrintInfo.IsSpanPage = false;
            }
            // The X range is captured before the restore and written back after it, so the
            // restored state keeps this page's own range.
            _globalInfo.Report._dzPrintInfo.StartPostionX = startx;
            _globalInfo.Report._dzPrintInfo.EndPostionX = endx;
            SetReportBottomMargin(_globalInfo.Report);
            _globalInfo.saveAllReportDzPrintInfo();

            glovaldzprintList.Add(_globalInfo.Clone());
        }

        /// <summary>
        /// Lays out one page. It adds an empty slot to each of the three per-page lists, then draws
        /// reports into the page until the page is full or nothing is left. If another page
        /// follows, it advances the page counters.
        /// </summary>
        private void PrintPage()
        {
            _hasMorePages = false;
            if (_reportTemplate == null || IsClosing)
                return;

            uxPage1.CompenontsListPerPage.Add(new List<ComponentsObject>());
            uxPage1.RectangleListPerPage.Add(new RectangleF());
            uxPage1.MarginListPerPage.Add(new PointF());

            bool isMainReport = false;
            float prePrintStartPosition = 0;    // 이전에 출력했던 값 출력반복 방지
            int prePageNumber = 0;
            // The loop goes on while no new page is needed yet, or while a report left room to
            // continue on the same page.
            while (_hasMorePages == false || isMainReport == true)
            {
                isMainReport = false;
                _globalInfo.SetReport();
                _globalInfo.SetReportInfo(false);
                // A report is drawn up to MultyFormCount times on one page and stops as soon as it
                // is marked WasPrinted.
                for (int multyFormIndex = 0; multyFormIndex < _globalInfo.Report.MultyFormCount && !_globalInfo.Report.WasPrinted; multyFormIndex++)
                {
                    _globalInfo.Report._dzPrintInfo.HasMorePage = false;
                    if (_globalInfo.Report.Parent != null)
                    {
                        // The bottom margin Y is offset by Height times the copy index only around
                        // Drawgraphics, then restored. Example: Height 500 and index 2 add 1000
                        // during the draw.
                        _globalInfo.Report._dzPrintInfo.PageEveryBottomMargin.Y += _globalInfo.Report.Size.Height * multyFormIndex;
                        _globalInfo.Report.Drawgraphics();
                        _globalInfo.Report._dzPrintInfo.PageEveryBottomMargin.Y -= _globalInfo.Report.Size.Height * multyFormIndex;
                    }

                    // A finished report in a linked template is compared with the next report
                    // while ReportIndex is advanced by one, and the index is restored in both
                    // branches. If the paper directions match, the next report carries on from
                    // this report's PrintStartPosition on the same page.
                    if (_globalInfo.Report.WasPrinted
                        && !_globalInfo.Report._dzPrintInfo.HasMorePage
                        && _globalInfo.Report.Parent != null
                        && (_globalInfo.Report.Parent as ReportTemplate).IsLinkedReport)
                    {
                        //마지막 페이지이지만 리포트가 남아 있을때
                        _globalInfo.ReportIndex++;
                        if (_globalInfo.Report.PaperDirection != _globalInfo.GetTempReport().PaperDirection)
                        {
                            _globalInfo.ReportIndex--;
                        }
                        else
                        {
                            _globalInfo.ReportIndex--;
                            _globalInfo.PrintStartPosition = _globalInfo.Report._dzPrintInfo.PrintStartPosition;
                            isMainReport = true;
                        }

                    }
                    else if (_globalInfo.Report.ForceNewPage)
                    {
                        // For ForceNewPage, the start position moves past the copies drawn so far.
                        // Example: Height 500 after copy index 0 gives 500.
                        _globalInfo.Report._dzPrintInfo.PrintStartPosition = _globalInfo.Report.Size.Height * (multyFormIndex + 1);
                    }
                    else
                    {
                        isMainReport = true;
                        _globalInfo.PrintStartPosition = _globalInfo.Report._dzPrintInfo.PrintStartPosition;
                    }
                }

                // A report that is not finished while more reports are pending moves the index on.
                if (_globalInfo.Report.WasPrinted == false && _globalInfo.Report._dzPrintInfo.HasMoreReport)
                    _globalInfo.ReportIndex++;

                if (_globalInfo.Report.WasPrinted)
                {
                    if (_globalInfo.Report.AnnexPaper)
                    {
                        // A finished annex report is taken off the front of NeedPrintReportList.
                        _globalInfo.NeedPrintReportList.RemoveAt(0);
                    }
                    else
                    {
                        //현재 리포트의 모든 페이지를 출력했으면
                        if (_globalInfo.Report._dzPrintInfo.HasMoreReport)
                        {
                            //다음페이지의 데이터가 있으나 다음 리포트에 바인딩된 밴드의 정보가 없으면 와일 루프에 걸린다
                            if (_globalInfo.ReportList.IndexOf(_globalInfo.Report) == 0)
                            {
                                _globalInfo.ReportList.Remove(_globalInfo.Report);
                            }
                            else
                            {
                                _globalInfo.ReportIndex++;
                            }
                        }
                        else
                        {
                            //출력리포트리스트에서 제거한다
                            _globalInfo.ReportList.Remove(_globalInfo.Report);
                        }

                        //다음 출력 리포트리스트를 출력 되지 않은 상태로 바꾼다
                        for (int i = _globalInfo.ReportIndex; i < _globalInfo.ReportList.Count; i++)
                            _globalInfo.ReportList[i].WasPrinted = false;
                    }
                }
                // Pending annex reports always force another page.
                if (_globalInfo.NeedPrintReportList.Count > 0)
                {
                    _globalInfo.hasmoreAnnexReport = true;
                    _hasMorePages = true;
                }
                else
                    _globalInfo.hasmoreAnnexReport = false;

                #region while문 처리
                //프린트 되지 않은 리포트가 하나도 없으면 리포트리스트가 비었는 지 확인
                //비었으면 프린트 종료, 안빔면 모두 출력되지 않는 오류 나가는 거니 break처리
                bool isInvokePrint = false;
                // Reports marked IsIgnore do not count as waiting to print.
                foreach (Report p in _globalInfo.ReportList)
                {
                    if (p.IsIgnore == false && p.WasPrinted == false)
                    {
                        isInvokePrint = true;
                        break;
                    }
                }
                if (isInvokePrint == false && _globalInfo.NeedPrintReportList.Count == 0)
                {
                    _hasMorePages = false;
                    break;
                }
                else
                {
                    _hasMorePages = true;
                }

                // When not forced and the start position is still inside the report's real height,
                // the page has room left. Example: RealSize height 1000 and start 600 keep filling
                // the same page.
                if (_globalInfo.Report.ForceNewPage == false &&
                        _globalInfo.PrintStartPosition < _globalInfo.Report.RealSize.Height)
                {
                    _hasMorePages = false;
                }

                // Unfinished crosstab output always forces another page.
                if (_globalInfo.Report._dzPrintInfo.HasMoreCrossTab)
                {
                    _hasMorePages = true;
                }

                // If neither the start position nor the page number changed since the last pass, a
                // page break is forced and same-page continuation stops, so the loop exits instead
                // of drawing the same content again.
                if (prePrintStartPosition == _globalInfo.PrintStartPosition
                    && prePageNumber == _globalInfo.PageNumber)
                {
                    isMainReport = false;
                    if (_hasMorePages == false)
                    {
                        _hasMorePages = true;
                    }
                }

                prePrintStartPosition = _globalInfo.PrintStartPosition;
                prePageNumber = _globalInfo.PageNumber; 
                #endregion
            }
            // For a new page, the start position resets to 0 unless the main report continues. The
            // page number increases, and the group page number restarts at 1 after the end of a
            // group or increases otherwise.
            if (_hasMorePages)
            {
                if (isMainReport == false) // 초기화
                    _globalInfo.PrintStartPosition = 0f;
                _globalInfo.PageNumber++;
                if (_globalInfo.Report._dzPrintInfo.IsEndGroupPage)
                {
                    _globalInfo.GroupPageNumber = 1;
                }
                else
                {
                    _globalInfo.GroupPageNumber++;
                }

                _globalInfo.Report._dzPrintInfo.IsFirstPage = false;
            }
        }

        /// <summary>
        /// Finishes layout unless there is no state or the form is closing. It may call
        /// sev.SetText, raises the page, total-page and end-print events (in preview state with
        /// TotalPage), then refreshes the display.
        /// </summary>
        private void EndPrint()
        {
            if (_globalInfo == null)
                return;

            if (IsClosing)
                return;

            if (_globalInfo.PrintDataSet != null)
            {
                // sev.SetText runs only when the print data set has at least one table and sev.str
                // is not empty.
                if(_globalInfo.PrintDataSet.Count() > 0 && _globalInfo.PrintDataSet[0].Tables.Count > 0 && sev.str.Length > 0)
                {
                    sev.SetText() ;
                }
            }

            OnPageChanged(new EventArgs());
            OnTotalPageChanged(new EventArgs());

            EndPrintDRFEvnetArgs endPrintDrfArgs = new EndPrintDRFEvnetArgs();
            endPrintDrfArgs.PrintState = PrintState.preview;
            endPrintDrfArgs.TotalPageCount = TotalPage;
            OnEndPrint(endPrintDrfArgs);

            UpdatePage(true);
        }
        #endregion
        #region 보류
        /// <summary>
        /// Under virtualization, the drive is read from the SystemDrive key in the Common section
        /// of windows\PrinterInfo.ini under MyDocumentsPath. Otherwise it is the root of the
        /// startup path, such as "C:\" for an app installed on drive C.
        /// </summary>
        private static string GetSystemDrive()
        {
            string systemDrive = "";

            if (Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization)
            {
                systemDrive = Melralia.ReportDesigner.Components.Environment.Common.ReadIniValue("Common", "SystemDrive", Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, @"windows\PrinterInfo.ini"));
            }
            else
            {
                systemDrive = Path.GetPathRoot(System.Windows.Forms.Application.StartupPath);
            }
            return systemDrive;
        }
        #endregion

        /// <summary>
        /// 로그파일을 쓰는 메서드
        /// </summary>
        /// <param name="strMessage"></param>
        private void WriteLog(string strMessage)
        {
            // Log files are named with the pattern yyyyMMdd_HH, so messages from the same hour are
            // appended to one file.
            string strLog = "";
            string strDate = String.Format("{0}.txt", DateTime.Now.ToString("yyyyMMdd_HH"));
            string path = "";
            string directory = "";
            try
            {
                if (Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization)
                {
                    //가상화 경로를 가져올 수가없어서 내문서로 잡아줌
                    _vmTempLog = Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, @"downloads\Log");
                    directory = _vmTempLog;
                    path = Path.Combine(_vmTempLog, strDate);
                }
                else
                {
                    directory = Path.Combine(System.Windows.Forms.Application.StartupPath, @"log");
                    path = Path.Combine(directory, strDate);
                }

                // The log directory is never created here; if it does not exist, nothing is
                // written. Any exception is swallowed, so logging never interrupts the caller.
                if (Directory.Exists(directory) == true)
                {
                    using (StreamWriter sw = new StreamWriter(path, true))
                    {
                        strLog = String.Format("[ {0} ]    {1}", DateTime.Now.ToString("HH:mm:ss fff"), strMessage);
                        sw.WriteLine(strLog);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Syncs files using the manifest DRD_VP_UPDATE.txt, whose first line is a date and whose
        /// other lines are file names. The manifest beside the startup path is preferred, then the
        /// one in the drdesigner folder. When its date is later than the client copy's, or the
        /// client copy is missing, each listed file is copied over and the date is written to the
        /// client manifest.
        /// </summary>
        void UpdateVirtualFile()
        {
            bool _isUpdate = false;
            API2 _remoteCall = new API2();
            string file = "DRD_VP_UPDATE.txt";
            string agent = Path.Combine(System.Windows.Forms.Application.StartupPath, file);
            string drdFolder = Path.Combine(System.Windows.Forms.Application.StartupPath, "drdesigner");
            string drd = Path.Combine(drdFolder, file);
            string client = _remoteCall.GetLocalPath(Path.Combine(@_clientUpdatePath, file));
            string updatePath = string.Empty;
            string[] readAgentText = null;
            string[] readClientText = null;

            WriteLog("******StartFileUpdate******");
            try
            {
                string selectPath = string.Empty;
                if (File.Exists(agent) == true)
                {
                    selectPath = agent;
                    updatePath = System.Windows.Forms.Application.StartupPath;
                }
                else if (File.Exists(drd) == true)
                {
                    selectPath = drd;
                    updatePath = drdFolder;
                }

                WriteLog(string.Format("가상화 txt파일 경로->{0}", selectPath));
                WriteLog(string.Format("가상화 drd설치 경로->{0}", updatePath));
                // With neither manifest present, selectPath stays empty, so ReadAllLines throws
                // and control moves to the catch block.
                readAgentText = File.ReadAllLines(selectPath);
                if (readAgentText.Length > 0)
                {
                    DateTime agentDate;
                    // A failed parse leaves DateTime.MinValue, which is never later than the
                    // client date, so an unreadable manifest date triggers an update only when the
                    // client manifest is missing.
                    DateTime.TryParse(readAgentText[0], out agentDate);
                    WriteLog(string.Format("가상화 txt파일 날짜->{0}", agentDate.ToString()));
                    WriteLog(string.Format("클라이언트 txt파일 경로->{0}", client));
                    if (File.Exists(client) == true)
                    {
                        readClientText = File.ReadAllLines(client);
                        if (readClientText.Length > 0)
                        {
                            DateTime cliDate;
                            DateTime.TryParse(readClientText[0], out cliDate);
                            WriteLog(string.Format("클라이언트 txt파일 날짜->{0}", cliDate.ToString()));
                            // Only a strictly later manifest date triggers an update; equal dates
                            // skip it.
                            if (DateTime.Compare(agentDate, cliDate) > 0)
                            {
                                _isUpdate = true;
                            }
                        }
                    }
                    else
                    {
                        WriteLog(string.Format("************************************************\n아래 경로에 파일이 존재하지 않거나 인식 할 수 없습니다.\n경로 : {0}\n업데이트를 진행합니다.\n************************************************", client));
                        _isUpdate = true;
                    }
                }

                WriteLog(string.Format("Update->{0}", _isUpdate));
                if (_isUpdate == true)
                {
                    isVirtualUpdate = true;
                    FileInfo fileinfo = null;
                    WriteLog("StartUpdateFileCopy");
                    // Index 0 is skipped because it holds the date. Listed files missing from the
                    // source folder are passed over.
                    for (int i = 1; i < readAgentText.Length; i++)
                    {
                        string fileName = readAgentText[i];
                        string agentPath = Path.Combine(updatePath, fileName);
                        string clientPath = _remoteCall.GetLocalPath(Path.Combine(@_clientUpdatePath, fileName));
                        if (File.Exists(agentPath))
                        {
                            fileinfo = new FileInfo(agentPath);
                            // The read-only flag is cleared on the source and on an existing
                            // target before File.Copy overwrites the target.
                            if (fileinfo.IsReadOnly)
                            {
                                fileinfo.IsReadOnly = false;
                            }

                            if (File.Exists(clientPath))
                            {
                                fileinfo = new FileInfo(clientPath);
                                if (fileinfo.IsReadOnly)
                                {
                                    fileinfo.IsReadOnly = false;
                                }
                            }

                            File.Copy(agentPath, clientPath, true);
                        }
                    }
                    WriteLog("EndUpdateFileCopy");

                    // The date is written only after all copies succeed, so a failed copy leaves
                    // the old date and the next run tries again.
                    using (StreamWriter sw = File.CreateText(client))
                    {
                        sw.WriteLine(readAgentText[0]);
                    }
                }
            }
            catch (Exception ex)
            {
                // When the form has a parent, the exception is rethrown to the caller; otherwise
                // it is shown in a message box and the method goes on to its end log entry.
                if (this.Parent != null)
                {
                    throw;
                }
                else
                {
                    MessageBox.Show(ex.ToString() + Environment.NewLine + ex.StackTrace);
                }
            }
            finally
            {
                // isVirtualUpdate is reset whether the update succeeds, fails or is skipped.
                isVirtualUpdate = false;
            }
            WriteLog("******EndFileUpdate******");
        }
    }
}
