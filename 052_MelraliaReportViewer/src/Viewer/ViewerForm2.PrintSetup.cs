/*
 * Prepares report templates for viewing and printing, sizes the preview page, and sends pages
 * either to preview or to the printer. A template is set up in several passes: approval-box labels
 * are hidden, crosstabs become pivot tables registered in the data sets, bands get flags for what
 * they contain, and table columns marked not to print are deleted. Paper size comes from the first
 * report's paper type, and the preview page size comes from the print document's paper size times
 * _hardMarginRatio. Printing depends on the shared _dzPrintState field: a preview call sets it to
 * preview, and only then will a later non-preview call print. The remaining helpers show the
 * script and table-parameter forms, centre the report in the preview panel, and find the combined
 * horizontal extent of overlapping table labels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using System.Data;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using Melralia.ReportDesigner.FileManager;

using Localization;

using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.UI;

using System.Drawing.Drawing2D;

namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : RDForm
    {
        #region 탬플릿 초기화

        /// <summary>
        /// Runs three independent passes over the template: hides approval-box labels, clears each
        /// report's _initialing flag, and builds pivot tables for crosstabs so their results can be
        /// used in calculations.
        /// </summary>
        private void SetReportTemplateInit(ReportTemplate tempreportTemplate)
        {
            // Only fixed tables flagged IsApprovalBox are changed; every label in such a table is
            // made invisible, and other fixed tables are left as they are.
            foreach (ControlFixedTable con in tempreportTemplate.GetChildComponent<ControlFixedTable>(true))
            { // 결재Box인 고정표는 표식을 지운다.
                if (con.IsApprovalBox)
                {
                    foreach (TableLabel label in con.Labels)
                    {
                        label.Visible = false;
                    }
                }
            }


            foreach (Report rep in tempreportTemplate.ReportList)
            {
                // Each report in ReportList has _initialing cleared here, whether or not the other
                // passes found anything.
                rep._initialing = false;
            }

            //crosstab은 실행시 피벗으로 만들어서 계산을 위해서 데이터셑에 넣어준다
            foreach (ControlCrossTabTable cicrosstabtable in tempreportTemplate.GetChildComponent<ControlCrossTabTable>(true))
            {               
                // Only crosstabs whose direct parent is a BandData are pivoted; the band's DziName
                // and DataTableName point to the source data.
                if (cicrosstabtable.Parent is BandData)
                {
                    DataSet ds = tempreportTemplate.DataSetList[((BandData)cicrosstabtable.Parent).DziName];
                    
                    // When no data set is registered under the band's DziName, the crosstab is
                    // skipped and no pivot table is added.
                    if (ds != null)
                    {
                        // The source table is read from the parameter's data set list, and the
                        // pivot result is added to the data set of the same DziName in the
                        // _reportTemplate field.
                        DataTable dt = ds.Tables[((BandData)cicrosstabtable.Parent).DataTableName];
                        cicrosstabtable.MakePivotTable(dt);
                        // DataTableCollection.Add throws if a table with the same name is already
                        // in the collection or the table already belongs to a data set, so this
                        // should run once per pivot result.
                        _reportTemplate.DataSetList[((BandData)cicrosstabtable.Parent).DziName].Tables.Add(cicrosstabtable.cr.DataDestination);
                    }
                }
            }
        }

        #endregion 탬플릿 초기화

        #region 출력정보 글로벌에 삽입

        /// <summary>
        /// Scans every BandData of the bookmark's template: it records in GlobalInfo whether bands
        /// refer to different data tables, and sets the chart, crosstab, dynamic-table and region
        /// flags on each band.
        /// </summary>
        private void CheckBandDataContainType(BookMark book)
        {
            string str = string.Empty;
            foreach (BandData band in book.ReportTemplate.GetChildComponent<BandData>(true))
            {
                // The first non-empty DataTableName is latched. Any later band whose name differs,
                // including an empty name, sets IsExactData; for example "A","A","B" sets it at
                // the third band.
                if (string.IsNullOrEmpty(str))
                {
                    str = band.DataTableName;
                }
                else if (str != (band.DataTableName))
                {
                    // The flag is only ever set to true here and is never reset, so a value left
                    // from an earlier run stays.
                    book.GlobalInfo.IsExactData = true;
                }

                foreach (ControlObject ci in band.ControlList)
                {
                    // Each chart overwrites IsContainTypeChart, so with several charts the last
                    // one decides: a chart with no parameters gives true, and a chart with
                    // ParameterSet entries gives false.
                    if (ci is ControlChart)
                    {
                        band.IsContainTypeChart = true;
                        if (((ControlChart)ci).ParameterSet.Count > 0)
                        {
                            band.IsContainTypeChart = false;
                        }
                    }
                }

                // These three flags are recomputed from the band's control list on every call, so
                // they reflect only the controls present now.
                band.IsContainTypeCrossTable = band.ControlList.ContainType(typeof(ControlCrossTabTable));
                band.IsContainTypeDynamicTable = band.ControlList.ContainType(typeof(ControlDynamicTable));
                band.IsContainTypeRegion = band.ControlList.ContainType(typeof(ControlRegion));
            }
        }

        #endregion 출력정보 글로벌에 삽입

        #region 컬럼 인쇄 없음 기능

        /// <summary>
        /// For each ControlTable, removes the columns whose labels have IsPrintColumn false, using
        /// the table's selection-based column delete.
        /// </summary>
        private void HideColumn(ReportTemplate tempReporttemplate)
        {
            // 그리드 보이지 않게 처리
            foreach (ControlTable ctable in tempReporttemplate.GetChildComponent<ControlTable>(true))
            {
                // The selection is cleared first so that labels selected earlier are not deleted
                // along with the non-printing ones.
                ctable.SelectedLabels.Clear();
                foreach (TableLabel tl in ctable.Labels)
                {
                    if (!tl.IsPrintColumn)
                    {
                        ctable.SelectedLabels.Add(tl);
                    }
                }
                // DeleteColumnLabels is called only when at least one label was selected; tables
                // whose columns all print are left untouched.
                if (ctable.SelectedLabels.Count > 0)
                {
                    ctable.DeleteColumnLabels();
                }
            }
        }

        #endregion 컬럼 보이지 않게하기

        #region PageSetting 처리

        /// <summary>
        /// 릴리졋폼에 프린터에 따라서 사이즈 조절하기
        /// </summary>
        private void SetPaperSizeFromPrinter()
        {
            // Without the page control there is nothing to size, so the method does nothing.
            if (uxPage1 == null) return;


            // These trace lines only write the paper name and raw kinds for diagnostics and do not
            // affect the size.
            Trace.WriteLine(PrintDocument.DefaultPageSettings.PaperSize.PaperName);
            Trace.WriteLine(PrintDocument.DefaultPageSettings.PaperSize.RawKind);
            Trace.WriteLine(PrintDocument.PrinterSettings.DefaultPageSettings.PaperSize.RawKind);

            // PaperSize is in hundredths of an inch and given in portrait, so landscape swaps it:
            // A4 (827×1169) becomes 1169×827 before scaling by _hardMarginRatio and rounding.
            if (PrintDocument.DefaultPageSettings.Landscape)
            {
                uxPage1.ReportSize = Size.Round(new SizeF(PrintDocument.DefaultPageSettings.PaperSize.Height * _hardMarginRatio, PrintDocument.DefaultPageSettings.PaperSize.Width * _hardMarginRatio));

            }
            else
            {
                uxPage1.ReportSize = Size.Round(new SizeF(PrintDocument.DefaultPageSettings.PaperSize.Width * _hardMarginRatio, PrintDocument.DefaultPageSettings.PaperSize.Height * _hardMarginRatio));
            }
        }

        #endregion PageSetting 처리


        #region 출력 관련 처리

        #region 출력 관련 코딩
		/// <summary>
		/// With isPriview true, sets the preview state, can move the form to the cursor and show
		/// it, and starts preDrawWorker; RunWorkerAsync throws if that worker is still busy. With
		/// isPriview false, it prints only when the current state is preview, and otherwise does
		/// nothing.
		/// </summary>
		private void Print(bool isPriview, bool bShow)
		{
			if (isPriview)
			{
				_dzPrintState = PrintState.preview;
				if (bShow)
				{
					Location = Cursor.Position;
					base.Show();
				}
				preDrawWorker.RunWorkerAsync();
			}
			else if (_dzPrintState == PrintState.preview)
			{
				// The state is set to print before the range is checked, so a validation return
				// below leaves it at print and later print requests are ignored until a preview
				// call resets it.
				_dzPrintState = PrintState.print;

				// The standard controller prints without showing a progress preview.
				_printDocument.PrintController = _standardPrintController;
				// Sets FromPage and ToPage to match the chosen range; for SomePages the user's own
				// values are only checked.
				switch (_printDocument.PrinterSettings.PrintRange)
				{
					case PrintRange.AllPages: // 전체 출력
						_printDocument.PrinterSettings.FromPage = 1;
						_printDocument.PrinterSettings.ToPage = this.TotalPage;
						break;
					case PrintRange.CurrentPage:  // 현재 페이지 출력
						_printDocument.PrinterSettings.FromPage = this.PageNumber;
						_printDocument.PrinterSettings.ToPage = this.PageNumber;
						break;
					case PrintRange.SomePages:	// 사용자 지정 페이지 출력
						// Rejects ranges past the last page or reversed ranges; for example, with
						// TotalPage 5, pages 3–7 or 4–2 show the message and nothing is printed.
						if (_printDocument.PrinterSettings.FromPage > TotalPage || _printDocument.PrinterSettings.ToPage > TotalPage || _printDocument.PrinterSettings.FromPage > _printDocument.PrinterSettings.ToPage)
						{
							MessageBox.Show("인쇄범위가 페이지 수를 벗어났습니다.\r\n총 페이지수 : " + TotalPage);
							return;
						}
						break;
					// Selection prints the full page range, while the chosen pages are in
					// _selectionPageNumber.
					case PrintRange.Selection:	// 선택된 페이지 출력
						_printDocument.PrinterSettings.FromPage = 1;
						_printDocument.PrinterSettings.ToPage = this.TotalPage;
						if (_selectionPageNumber.Count > 0)
						{
							// Only the first and last entries are checked, which relies on the
							// list being in ascending order: with TotalPage 8, [2,4,9] is
							// rejected. An empty list passes.
							if (_selectionPageNumber[_selectionPageNumber.Count - 1] > this.TotalPage || _selectionPageNumber[0] < 1)
							{
								MessageBox.Show(string.Format("선택된 페이지가 인쇄 범위를 벗어났습니다.\r\n인쇄 가능 범위 : 1 ~ {0}", this.TotalPage), "ViewerFormPrint");
								return;
							}
						}
						break;
				}

				// With virtualization on, redirection off and not running as a web viewer,
				// printing is handed to executeVirtualWorker instead of _printDocument.Print.
				if (Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization && !Melralia.ReportDesigner.Components.Environment.Common.ISRedirection && !_isWebViewer)
				{
					// While isVirtualUpdate is set, no worker is started and only the state reset
					// below happens.
					if (!isVirtualUpdate)
					{
						// Only writes to the log whether the worker exists; the branch is the same
						// either way.
						if (executeVirtualWorker != null)
						{
							WriteLog("executeVirtualWorker != null");
						}
						else
						{
							WriteLog("executeVirtualWorker == null");
						}


						// When IsBlockTsClient is set, waits until any running viewer update ends,
						// with a wait cursor, before starting the worker.
						if (Melralia.ReportDesigner.Components.Environment.Common.IsBlockTsClient)
						{
							WriteLog("Tsclient 접근 차단됨");

							// DoEvents keeps the window responsive during this busy wait, but it
							// also lets other UI events, including another print request, run
							// inside this call.
							while (Melralia.ReportDesigner.Components.Environment.Common.IsRunningViewerUpdate)
							{
								if (this.Cursor != Cursors.WaitCursor)
								{
									this.Cursor = Cursors.WaitCursor;
								}
								System.Windows.Forms.Application.DoEvents();
							}
						}

						// Starts the virtual print and then blocks in the loop below, pumping
						// messages until the worker is no longer busy, so this method returns only
						// after it finishes.
						executeVirtualWorker.RunWorkerAsync();

						while (executeVirtualWorker != null && executeVirtualWorker.IsBusy)
						{
							if (this.Cursor != Cursors.Default)
							{
								this.Cursor = Cursors.WaitCursor;
							}

							System.Windows.Forms.Application.DoEvents();
						}
					}
					// Also while an update is still copying (ExecuteVirturePrint skips this request
					// too), the state goes back to preview so the next print request is accepted.
					_dzPrintState = PrintState.preview;
				}
				else
				{
					// The normal path prints synchronously through the print document's page
					// events, using the FromPage and ToPage set above.
					_printDocument.Print();
				}
			}
		}

		/// <summary>
		/// Always shows the form when previewing; use the two-argument overload to preview without
		/// moving or showing it.
		/// </summary>
		private void Print(bool isPriview)
		{
			Print(isPriview, true);
		}

		#endregion 출력 관련 코딩

        #region 출력 관련 스크립트 진행

        /// <summary>
        /// Fills report._dzPrintInfo with the page size and the usable body height, called
        /// PageEveryBottomMargin, then raises that height so the tallest band, or a non-detail data
        /// band with its fixed headers and footers, still fits on a page.
        /// </summary>
        private void SetReportBottomMargin(Report report)
        {
            float bottomHeight = 0;
            // Layer 1 bands all get WasPrinted reset, and page-footer and tail heights are summed
            // because they take space at the bottom of every page.
            foreach (BandObject bo in report.Layers[1].Bands)
            {
                bo.WasPrinted = false;
                if (bo is BandPageFooter || bo is BandTail)
                {
                    bottomHeight += bo.Size.Height;
                }
            }


            // 하단 마진 계산
            {
                SizeF sz = new SizeF();

                // When PaperDirection is false the paper width is used as the page height, as the
                // existing comment on landscape says. The 1000000 width leaves the width
                // effectively unbounded, and dividing by ComponentScale converts to component
                // units.
                if (!report.PaperDirection)
                {
                    sz = new SizeF(1000000, PrintDocument.DefaultPageSettings.PaperSize.Width * _hardMarginRatio * (1 / uxPage1.ComponentScale));  // 가로형
                }
                else
                {
                    sz = new SizeF(1000000, PrintDocument.DefaultPageSettings.PaperSize.Height * _hardMarginRatio * (1 / uxPage1.ComponentScale));  // 세로형
                }
                report._dzPrintInfo.PaperSize = sz;
                // Example: page height 1000, Margin.Top 50, Margin.Height 50 and footers 100 give
                // a body height of 800.
                report._dzPrintInfo.PageEveryBottomMargin = new RectangleF(0, 0, sz.Width, sz.Height - report.Margin.Top - report.Margin.Height - bottomHeight);

                float maxBottomHeight = 0;

                // Background and foreground bands are left out; if any other band is taller than
                // the body height, the height becomes that band's height + 1.
                foreach (BandObject bo in report.GetChildComponent<BandObject>(true))
                {
                    if ((bo is BandBackGround) || (bo is BandForeGround)) continue;
                    if (maxBottomHeight < bo.Rectangle.Height)
                        maxBottomHeight = bo.Rectangle.Height;

                }

                if (maxBottomHeight > report._dzPrintInfo.PageEveryBottomMargin.Height)
                {
                    report._dzPrintInfo.PageEveryBottomMargin.Height = maxBottomHeight + 1;
                }

                // Page header, dummy and approval band heights are summed once as the base that
                // every data band's requirement starts from.
                float exeptingHeight = 0;
                foreach (BandObject bo in report.GetChildComponent<BandPageHeader>(true))
                {
                    exeptingHeight += bo.Rectangle.Height;
                }
                foreach (BandObject bo in report.GetChildComponent<BandDummy>(true))
                {
                    exeptingHeight += bo.Rectangle.Height;
                }

                foreach (BandObject bo in report.GetChildComponent<BandApproval>(true))
                {
                    exeptingHeight += bo.Rectangle.Height;
                }

                // Each data band starts again from the base. Detail bands add nothing more, while
                // other bands add their own height plus whichever group headers, group footers,
                // title header and dummy headers repeat with them.
                foreach (BandObject bo in report.GetChildComponent<BandData>(true))
                {
                    maxBottomHeight = exeptingHeight;
                    if (bo is BandData && !((bo as BandData).IsDetailBand))
                    {
                        maxBottomHeight += bo.Rectangle.Height;

                        // Fixed group headers add AllBandSize.Height, while the other added bands
                        // use Rectangle.Height; invisible group headers and footers are not
                        // counted.
                        if ((bo as BandData).FixPriorGroupHeader)
                        {
                            foreach (BandObject boChild in bo.ChildHeaderBands)
                            {
                                if (boChild is BandGroupHeader && !(boChild as BandGroupHeader).Invisible)
                                {
                                    maxBottomHeight += boChild.AllBandSize.Height;
                                }
                            }
                        }
                        if ((bo as BandData).FixPriorGroupFooter)
                        {
                            foreach (BandObject boChild in bo.ChildFooterBands)
                            {
                                if (boChild is BandGroupFooter && !(boChild as BandGroupFooter).Invisible)
                                {
                                    maxBottomHeight += boChild.Rectangle.Height;
                                }
                            }
                        }

                        if ((bo as BandData).FixTitle)
                        {
                            foreach (BandObject boChild in bo.ChildHeaderBands)
                            {
                                if (boChild is BandDataHeader)
                                {
                                    maxBottomHeight += boChild.Rectangle.Height;
                                }
                            }
                        }

                        // Dummy headers are always added for non-detail bands. Example: base 120,
                        // band 200 and a fixed title 30 give 350, so a body height of 300 becomes
                        // 351.
                        foreach (BandObject boChild in bo.ChildHeaderBands)
                        {
                            if (boChild is BandDummyHeader)
                            {
                                maxBottomHeight += boChild.Rectangle.Height;
                            }
                        }
                    }
                    // maximum of bandheight
                    if (maxBottomHeight > report._dzPrintInfo.PageEveryBottomMargin.Height)
                    {
                        report._dzPrintInfo.PageEveryBottomMargin.Height = maxBottomHeight + 1;
                    }
                }
            }
        }

        #endregion 출력 관련 스크립트 진행

        #endregion 출력 관련 처리

        #region 탬플릿 세팅 및 뷰어폼 테이블 파라미터 폼 확인

        #region 스크립트 보기

        /// <summary>
        /// Shows the existing sev instance rather than creating one, so it must not have been
        /// disposed or Show throws.
        /// </summary>
        private void ShowScriptForm()
        {
            sev.Show();
        }        

        #endregion 스크립트 보기

        #region 테이블 파라미터 보기

        /// <summary>
        /// Opens a modeless, owned window listing the print parameters in a grid and each data
        /// table of every print data set in its own read-only tab.
        /// </summary>
        private void ShowTableParamForm()
        {
            TableParamView f = new TableParamView();
            // The parameters are copied into a List because a DataGridView can bind to a list but
            // not to an arbitrary enumeration.
            List<KeyValuePair<string, object>> list = new List<KeyValuePair<string, object>>();

            // With no PrintDataSet, the window opens with an empty parameter grid and no table
            // tabs.
            if (_globalInfo.PrintDataSet != null)
            {
                foreach (KeyValuePair<string, object> param in _globalInfo.PrintDataSet.Params)
                {
                    list.Add(param);
                }
            }
            f.dataGridParam.DataSource = list;

            // 테이블 정보
            if (_globalInfo.PrintDataSet != null)
            {
                foreach (DataSet dataSet in _globalInfo.PrintDataSet)
                {
                    foreach (DataTable table in dataSet.Tables)
                    {
                        // 필터 제거
                        var dv = table.Copy();
                        // DataTable.Copy duplicates schema and rows, so clearing the filter on the
                        // copy's view shows every row without changing the live table's view.
                        dv.DefaultView.RowFilter = string.Empty;

                        // The tab title is the table name, so tables with the same name in
                        // different data sets give tabs with the same title.
                        var tp = new TabPage { Text = table.TableName };
                        var dg = new DataGridView { ReadOnly = true };
                        dg.DataSource = dv;

                        tp.Controls.Add(dg);
                        dg.Dock = DockStyle.Fill;

						f.tabControl1.TabPages.Add(tp);
                    }
                }
            }

			// Passing this makes the viewer the owner, so the window stays above it and closes
			// with it.
			f.Show(this);
        }

        #endregion 테이블 파라미터 보기

        #endregion 탬플릿 세팅 및 뷰어폼 테이블 파라미터 폼 확인

        #region 보기 사이즈 설정

        /// <summary>
        /// Positions the report inside the right-hand split panel: fit-width mode pins it to (5,5),
        /// and otherwise it is centred for the current preview mode.
        /// </summary>
        private void SetuxPageReoprtLocation()
        {
            if (uxPage1.IsFitWidth)
            {
                uxPage1.ReportLocation = new PointF(5, 5);
                return;
            }

            // Before the split container exists there is no panel to centre in, so the location
            // stays as it was.
            if (splitContainer1 == null) return;

            float x = 0;
            float y = 0;

            // For any mode other than these two, x and y stay 0 and the report is placed at the
            // top-left corner.
            switch (PreViewMode)
            {
                case PreViewModes.SinglePage:
                    // Example: panel width 1000, report width 800 and Zoom 1 give x = 100.
                    x = (splitContainer1.Panel2.Width - uxPage1.ReportSize.Width * Zoom) / 2;
                    y = (splitContainer1.Panel2.Height - uxPage1.ReportSize.Height * Zoom) / 2;
                    break;
                case PreViewModes.MultiPage:
                    // The multi-page width uses ReportComponentsSize plus a 20-unit gap per page,
                    // multiplied by Cols + 1 pages; the height does the same with ReportSize and
                    // Rows + 1.
                    x = (splitContainer1.Panel2.Width - (uxPage1.ReportComponentsSize.Width + 20) * Zoom * (uxPage1.Cols + 1)) / 2;
                    y = (splitContainer1.Panel2.Height - (uxPage1.ReportSize.Height + 20) * Zoom * (uxPage1.Rows + 1)) / 2;
                    break;
            }

            // When the pages are larger than the panel, the result is negative and becomes 5, so
            // the report is aligned to the top-left instead of being cut off.
            if (x < 0) x = 5;
            if (y < 0) y = 5;

            uxPage1.ReportLocation = new PointF(x, y);
        }

        /// <summary>
        /// Sets the print document's default paper from the first report's paper type, with sizes
        /// in hundredths of an inch, such as A4 at 827×1169, which is 8.27×11.69 in.
        /// </summary>
        private void SetPrinterPageSize(ReportTemplate reportTemplate)
        {
            // Only ReportList[0] is read, so all reports in the template print on that report's
            // paper; an empty ReportList throws here.
            Report.PaperTypes paperType = reportTemplate.ReportList[0].PaperType;
            try
            {
                switch (paperType)
                {
                    case Report.PaperTypes.A3:
                        _printDocument.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A3;
                        _printDocument.DefaultPageSettings.PaperSize.Width = 1169;
                        _printDocument.DefaultPageSettings.PaperSize.Height = 1654;
                        _printDocument.DefaultPageSettings.PaperSize.PaperName = "A3";
                        break;
                    // The default case handles A4 and any paper type without its own case.
                    default:
                        _printDocument.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A4;
                        _printDocument.DefaultPageSettings.PaperSize.Width = 827;
                        _printDocument.DefaultPageSettings.PaperSize.Height = 1169;
                        _printDocument.DefaultPageSettings.PaperSize.PaperName = "A4";
                        break;
                    case Report.PaperTypes.A5:
                        _printDocument.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.A5;
                        _printDocument.DefaultPageSettings.PaperSize.Width = 583;
                        _printDocument.DefaultPageSettings.PaperSize.Height = 827;
                        _printDocument.DefaultPageSettings.PaperSize.PaperName = "A5";
                        break;
                    case Report.PaperTypes.B4:
                        _printDocument.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.B4;
                        _printDocument.DefaultPageSettings.PaperSize.Width = 1012;
                        _printDocument.DefaultPageSettings.PaperSize.Height = 1433;
                        _printDocument.DefaultPageSettings.PaperSize.PaperName = "B4";
                        break;
                    case Report.PaperTypes.B5:
                        _printDocument.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.B5;
                        _printDocument.DefaultPageSettings.PaperSize.Width = 717;
                        _printDocument.DefaultPageSettings.PaperSize.Height = 1012;
                        _printDocument.DefaultPageSettings.PaperSize.PaperName = "B5";
                        break;
                    case Report.PaperTypes.Letter:
                        _printDocument.DefaultPageSettings.PaperSize.RawKind = (int)PaperKind.Letter;
                        _printDocument.DefaultPageSettings.PaperSize.Width = 850;
                        _printDocument.DefaultPageSettings.PaperSize.Height = 1100;
                        _printDocument.DefaultPageSettings.PaperSize.PaperName = "Letter";
                        break;
                }
            }
            catch (Exception) // 페이퍼 사이즈 설정하다가 exception 
            {
                // If setting the size throws, the printer's own sizes are searched for one whose
                // PaperKind name equals the paper type name, such as "A3". The last match wins,
                // and with no match the paper keeps the values already assigned before the
                // exception.
                foreach (PaperSize ps in _printDocument.PrinterSettings.PaperSizes)
                {
                    if (ps.Kind.ToString().Equals(paperType.ToString()))
                    {
                        _printDocument.DefaultPageSettings.PaperSize = ps;
                    }
                }
            }
        }

        #endregion 보기 사이즈 설정

        #region 라인사인 관련 처리
		
		
        /// <summary>
        /// 이전 라인사인에 연결된 Label의 영역을 구한다.
        /// </summary>
        private DzRectangle GetRelatedRect(TableLabel label)
        {
            // The label's parent must be a ControlTable; otherwise parent is null and the loop
            // below throws.
            ControlTable parent = label.Parent as ControlTable;

            // The probe label copies only X and Width from the label, so the relation tests and
            // the returned rectangle describe its horizontal span.
            TableLabel tlabel = new TableLabel();
            tlabel.Rectangle.X = label.Rectangle.X;
            tlabel.Rectangle.Width = label.Rectangle.Width;

            DzRectangle rectangle = tlabel.Rectangle;

            // Widens the span to take in every other label of the table whose relation with the
            // probe matches one of the listed flags, that is, labels that meet, overlap, contain
            // or coincide with it.
            for (int i = 0; i < parent.Labels.Count; i++)
            {
                TableLabel tl = parent.Labels[i];
                if (label.Equals(tl) == false)
                {
                    TableLabel.Relation r = tlabel.GetRelation(tl, false);
                    if ((r & (TableLabel.Relation.TL_Overlap | TableLabel.Relation.TL_Meet_TL | TableLabel.Relation.Inside | TableLabel.Relation.BR_Meet_BR | TableLabel.Relation.BR_Overlap | TableLabel.Relation.Same | TableLabel.Relation.TL_Meet_TL_Bigger | TableLabel.Relation.TLBR_Overap | TableLabel.Relation.BR_Meet_BR_Bigger)) != 0)
                    {
                        float oldX = rectangle.X;
                        float oldW = rectangle.Width;

                        // Horizontal union: span X 100 W 50 with a label at X 80 W 40 gives X 80
                        // and right edge max(150, 120) = 150, so W 70.
                        rectangle.X = rectangle.X < tl.Rectangle.X ? rectangle.X : tl.Rectangle.X;
                        float t = rectangle.Right > tl.Rectangle.Right ? rectangle.Right : tl.Rectangle.Right;
                        rectangle.Width = t - rectangle.X;

                        // 만일 영역이 바뀌었다면, 전체의 크기가 변했을 수 있으니... i == -1 로 하여 다시 for문을 실행함.
                        if (oldX != rectangle.X || oldW != rectangle.Width)
                        {
                            // Setting i to -1 restarts the scan at index 0, because the wider span
                            // can now touch labels already passed. The loop ends because the span
                            // only grows and is bounded by the table's labels.
                            i = -1;
                        }
                    }
                }
            }

            // The same widening is repeated for each related table, looked up by id; ids that do
            // not resolve to a ControlTable are skipped.
            foreach (string relateTable in parent.RelateTableList)
            {
                // A restart here rescans only this related table and not the parent table or
                // earlier related tables.
                ControlTable ctTable = Melralia.ReportDesigner.Components.Environment.Common.GetComponentFromId(parent, relateTable) as ControlTable;
                if (ctTable != null)
                {
                    for (int i = 0; i < ctTable.Labels.Count; i++)
                    {
                        TableLabel tl = ctTable.Labels[i];
                        if (label.Equals(tl) == false)
                        {
                            TableLabel.Relation r = tlabel.GetRelation(tl, false);
                            if ((r & (TableLabel.Relation.TL_Overlap | TableLabel.Relation.TL_Meet_TL | TableLabel.Relation.Inside | TableLabel.Relation.BR_Meet_BR | TableLabel.Relation.BR_Overlap | TableLabel.Relation.Same | TableLabel.Relation.TL_Meet_TL_Bigger | TableLabel.Relation.TLBR_Overap | TableLabel.Relation.BR_Meet_BR_Bigger)) != 0)
                            {
                                float oldX = rectangle.X;
                                float oldW = rectangle.Width;

                                rectangle.X = rectangle.X < tl.Rectangle.X ? rectangle.X : tl.Rectangle.X;
                                float t = rectangle.Right > tl.Rectangle.Right ? rectangle.Right : tl.Rectangle.Right;
                                rectangle.Width = t - rectangle.X;

                                // 만일 영역이 바뀌었다면, 전체의 크기가 변했을 수 있으니... i == -1 로 하여 다시 for문을 실행함.
                                if (oldX != rectangle.X || oldW != rectangle.Width)
                                {
                                    i = -1;
                                }
                            }
                        }
                    }
                }
            }
            // The returned rectangle holds the merged X and Width; its other values are those of a
            // newly created TableLabel.
            return rectangle;
        }

        #endregion 라인사인 관련 처리

    }
}
