/*
 * Prepares report templates and draws their pages for printing, preview, image and PDF output.
 * Column-print settings from the columnSet tables are applied to the table controls and copied
 * into the printed template, and an approval table is moved to the right edge of the widest
 * data-band table. Before drawing, the methods can load cached XML data sets and attach sub-report
 * bands under their master bands. They can also measure a page to work out its orientation.
 * drawpage wraps every component in a nested set of translate and scale transforms and undoes them
 * in reverse order. The start and end print events report the page count, and may return a
 * password or cancel the job.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;

namespace Melralia.ReportViewer.Viewer {
    public partial class ViewerForm2 : Melralia.ReportViewer.UI.RDForm {

        /// <summary>
        /// Each DataTable in columnSet holds one row per column, with a ColId and an IsCheck
        /// string. The table is matched by a name that contains the control's Id. The row order
        /// becomes the new left-to-right column order, and unchecked columns are removed.
        /// </summary>
        private void SetColumnSelect() {
            foreach (DataTable colTable in columnSet.Tables) {
                ControlTable ct = null;
                // The first table in the original template whose Id appears in the DataTable's
                // name is used; any later matches are ignored.
                foreach (ControlTable it in _reportTemplateOrign.GetChildComponent<ControlTable>(true)) {
                    if (colTable.TableName.Contains(it.Id)) {
                        ct = it;
                        break;
                    }
                }
                //컬럼인쇄로 처리되는 DataGrid객체가 있을경우(bMakeColumnSet이 true),
                //체크된컬럼만 인쇄되도록 등록해준다
                if (ct != null) {
                    foreach (DataRow check in colTable.Rows) {
                        TableLabel label = null;
                        foreach (TableLabel l in ct.Labels) {
                            if (l.Id == check["ColId"] as string) {
                                label = l;
                                break;
                            }
                        }

                        // findCheck is true only when a column that was hidden becomes checked. It
                        // makes every label under that column's header span printable again, and
                        // not just the header label itself.
                        Melralia.ReportDesigner.Components.Drawing.DzRectangle rect = GetRelatedRect(label);
                        bool findCheck = label.IsPrintColumn == false && check["IsCheck"] as string == "True";
                        label.IsPrintColumn = check["IsCheck"] as string == "True" ? true : false;

                        foreach (TableLabel l in ct.Labels) {
                            // Any label lying horizontally within the header's rectangle is tagged
                            // with this row's index in Cols. The repositioning loop below uses
                            // that tag to move every label of the column as one block.
                            if (rect.Left <= l.Rectangle.Left && l.Rectangle.Right <= rect.Right) {
                                l.Cols = colTable.Rows.IndexOf(check);
                                if (findCheck) l.IsPrintColumn = true;
                            }
                        }

                        // Related tables, looked up by Id relative to this table, get the same
                        // Cols tagging, so their columns move and hide together with this one.
                        foreach (string LeftTableId in ct.RelateTableList) {
                            ControlTable LeftTable = Melralia.ReportDesigner.Components.Environment.Common.GetComponentFromId(ct, LeftTableId) as ControlTable;
                            if (LeftTable != null) {
                                foreach (TableLabel l in LeftTable.Labels) {
                                    if (rect.Left <= l.Rectangle.Left && l.Rectangle.Right <= rect.Right) {
                                        l.Cols = colTable.Rows.IndexOf(check);
                                        if (findCheck) l.IsPrintColumn = true;
                                    }
                                }
                            }
                        }
                    }

                    //여기서 위치를 조정해준다
                    DzPoint p = new DzPoint();
                    // Columns are packed left to right in row order. If p.X is 0 and the first
                    // column's header is at X 120 with width 50, every label tagged with Cols 0
                    // moves by -120, and the next column starts at X 50.
                    foreach (DataRow row in colTable.Rows) {
                        TableLabel label = null;
                        foreach (TableLabel l in ct.Labels) {
                            if (l.Id == row["ColId"] as string) {
                                label = l;
                                break;
                            }
                        }

                        float gap = p.X - label.Rectangle.X;
                        foreach (TableLabel l in ct.Labels) {
                            if (l.Cols == colTable.Rows.IndexOf(row)) {
                                l.Rectangle.X += gap;
                            }
                        }

                        foreach (string LeftTableId in ct.RelateTableList) {
                            ControlTable LeftTable = Melralia.ReportDesigner.Components.Environment.Common.GetComponentFromId(ct, LeftTableId) as ControlTable;
                            if (LeftTable != null) {
                                foreach (TableLabel l in LeftTable.Labels) {
                                    if (l.Cols == colTable.Rows.IndexOf(row)) {
                                        l.Rectangle.X += gap;
                                    }
                                }
                            }
                        }
                        p.X += label.Rectangle.Width;
                    }
                    // Sorting follows the new X positions; NomalRizeAllLabel is then applied to
                    // the rearranged labels.
                    ct.Labels.Sort();
                    ct.NomalRizeAllLabel();

                    // Climbs the parent chain to the owning ReportTemplate. When one is found, the
                    // whole template is cloned and ct is re-pointed to the copy with the same Id,
                    // so the column deletion below happens on the clone and not on
                    // _reportTemplateOrign.
                    ComponentsObject comp = ct;
                    while (!(comp is ReportTemplate) && comp != null) {
                        comp = comp.Parent;
                    }
                    if (comp is ReportTemplate) {
                        // Cloning with CloneType.SelfObject is switched back to Copy right after,
                        // because the clone type is shared state read by every later Clone call.
                        Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.SelfObject;
                        comp = comp.Clone();
                        Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.CreateObject;
                        Melralia.ReportDesigner.Components.Environment.Common.SetParent(comp);
                        foreach (ComponentsObject findComp in comp.GetChildComponent<ComponentsObject>(true)) {
                            if (findComp.Id.Equals(ct.Id)) {
                                ct = findComp as ControlTable;
                            }
                        }
                    }

                    //선택된 컬럼만 인쇄해야 하므로 체크되지 않은것을 삭제해준다
                    ct.SelectedLabels.Clear();
                    // Every label left non-printing, including headers unchecked in the first
                    // loop, is selected so that DeleteColumnLabels can remove them.
                    foreach (TableLabel l in ct.Labels) {
                        if (!l.IsPrintColumn) ct.SelectedLabels.Add(l);
                    }

                    //있을경우에만 컬럼 삭제함수 호출
                    if (ct.SelectedLabels.Count > 0) ct.DeleteColumnLabels();

                    //인쇄가 되는 리포트의 경우, 원본리포트에 적용되는
                    //컬럼인쇄 결과가 프린트할때는 컬럼인쇄가 적용되지 않은 상황이 발생하기 때문에
                    //원본리본트에 적용되는 리포트에 인쇄되는 리포트에 컬럼인쇄 결과를 동기화 시켜야 한다.
                    foreach (ComponentsObject co in _reportTemplate.GetChildComponent<ComponentsObject>(true)) {
                        // Components are matched by Id. The printed template's table takes over
                        // the rectangle and the label list from the column-printed table, so both
                        // templates share the same label list.
                        if (co.Id == ct.Id) {
                            co.Rectangle = ct.Rectangle;
                            (co as ControlTable).Labels = ct.Labels;    
                        }
                     }

                    foreach (string LeftTableId in ct.RelateTableList) {
                        foreach (ComponentsObject co in _reportTemplate.GetChildComponent<ComponentsObject>(true)) {
                            if (co.Id == LeftTableId) {
                                // LeftTable is looked up relative to ct, which may be the clone,
                                // so the related table's reduced layout is what gets copied.
                                ControlTable LeftTable = Melralia.ReportDesigner.Components.Environment.Common.GetComponentFromId(ct, LeftTableId) as ControlTable;
                                co.Rectangle = LeftTable.Rectangle;
                                (co as ControlTable).Labels = LeftTable.Labels;
                            }
                        }
                    }
                }   
            }

            //결재영역이 페이지 우측 끝에 나타나도록 처리함.
            {
                // 리포트의 컨트롤 중 최우측 하단 좌표의 X값 거하기
                float maxPos = 0;
                // For each data band, only dynamic tables are measured when the band contains one,
                // and otherwise only fixed tables. maxPos ends as the largest absolute right edge
                // found.
                foreach (BandData ldata in _reportTemplate.GetChildComponent<BandData>(true)) {
                    if (ldata.ControlList.ContainType(typeof(ControlDynamicTable))) {
                        foreach (ControlDynamicTable control in ldata.GetChildComponent<ControlDynamicTable>(true)) 
                            maxPos = control.AbsoluteOffset.X + control.Rectangle.Right > maxPos ? control.AbsoluteOffset.X + control.Rectangle.Right : maxPos;
                    } else {
                        foreach (ControlFixedTable control in ldata.GetChildComponent<ControlFixedTable>(true)) 
                            maxPos = control.AbsoluteOffset.X + control.Rectangle.Right > maxPos ? control.AbsoluteOffset.X + control.Rectangle.Right : maxPos;
                    }
                }
                foreach (ControlTable table in _reportTemplate.GetChildComponent<ControlTable>(true)) {
                    // The X value is relative to the parent, so the parent's absolute offset is
                    // subtracted. With maxPos 800, width 200 and a parent offset of 20, X becomes
                    // 580, and the table's absolute right edge lands at 800.
                    if (table.Name == "autoApprovalTable")
                        table.Rectangle.X = maxPos - table.Rectangle.Width - table.Parent.AbsoluteOffset.X;
                }
            }

            // Each column-set table is stretched to the width of the Report that contains it, and
            // its height is kept. Only the first matching table in the printed template is
            // changed.
            if (_isFitTableWidth) {
                //테이블 넓이 맞추기 (2Depth이하만 가능)
                foreach (DataTable colTable in columnSet.Tables) {
                    foreach (ControlTable ct in _reportTemplate.GetChildComponent<ControlTable>(true)) {
                        if (colTable.TableName.Contains(ct.Id)) {
                            ComponentsObject o = ct;
                            // The loop depends on the table having a Report ancestor somewhere in
                            // its parent chain.
                            while (!(o is Report)) {
                                o = o.Parent;
                            }

                            Report report = o as Report;

                            // Selected is true only while Size is being assigned.
                            ct.Selected = true;
                            ct.Size = new DzSize(report.Size.Width, ct.Size.Height);
                            ct.Selected = false;
                            break;
                        }
                    }
                }
            }
        }

        private void LoadDataSetXml(BookMark bookMark) {
            if (!string.IsNullOrEmpty(bookMark.AliasName)) {
                // The cache key is the alias with every '/' replaced by '_', so the alias "a/b"
                // looks up "a_b".
                string path = bookMark.AliasName.Replace("/", "_");

                if (_loadXmlPath.ContainsKey(path)) {
                    string xmlPath = string.Empty;
                    _loadXmlPath.TryGetValue(path, out xmlPath);
                    using (DataSet ds = new DataSet()) {
                        // ReadSchema reads the schema written inline in the XML file together with
                        // the data.
                        ds.ReadXml(xmlPath, XmlReadMode.ReadSchema);

                        // The data set is added only when PrintDataSet is still empty, so a
                        // bookmark keeps the first data set it receives.
                        if (bookMark.GlobalInfo.PrintDataSet.Count() <= 0) {
                            bookMark.GlobalInfo.PrintDataSet.Add(ds);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like the BookMark overload on BookMarkList[index]. It returns true whenever the
        /// alias maps to a cached file, even when the data set was not added because one was
        /// already present.
        /// </summary>
        private bool LoadDataSetXml(int index) {
            if (!string.IsNullOrEmpty(BookMarkList[index].AliasName)) {
                string path = BookMarkList[index].AliasName.Replace("/", "_");

                if (_loadXmlPath.ContainsKey(path)) {
                    string xmlPath = string.Empty;
                    _loadXmlPath.TryGetValue(path, out xmlPath);
                    using (DataSet ds = new DataSet()) {
                        ds.ReadXml(xmlPath, XmlReadMode.ReadSchema);
                        if (BookMarkList[index].GlobalInfo.PrintDataSet.Count() <= 0) {
                            BookMarkList[index].GlobalInfo.PrintDataSet.Add(ds);
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        private void drawpage(PrintPageEventArgs e, Graphics g) {
            // Fixed margins are stored per page and indexed by FromPage - 1, so the printer
            // settings' FromPage must be the page being drawn. Without fixed margins both values
            // are 0.
            float hardMarginX = this.uxPage1.UseFixedMargin ? this.uxPage1.MarginListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].X : 0f;
            float hardMarginY = this.uxPage1.UseFixedMargin ? this.uxPage1.MarginListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Y : 0f;

            for (int row = 0; row <= uxPage1.Rows; row++) {
                for (int col = 0; col <= uxPage1.Cols; col++) {
                    // delay draw
                    // 유럽에서 emf 가 밀리는 경우가 있기 때문에 따로 모은다.
                    delayView.Clear();
                    // The transforms are stacked in this order: export scale (image mode only),
                    // fixed margin, centering shift, component scale, then the offset on
                    // e.Graphics. They are undone in exactly the reverse order below, so the
                    // graphics transform is back where it started when each pass ends.
                    using (Matrix m = new Matrix()) {

                        if (this._dzPrintState == PrintState.img) {
                            m.Scale(_exportScale, _exportScale);
                            g.MultiplyTransform(m);
                        }

                        if (this.uxPage1.UseFixedMargin)
                            g.TranslateTransform(this.uxPage1.MarginListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].X, this.uxPage1.MarginListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Y);
                        using (Matrix m1 = new Matrix()) {
                            // Offset centers the page's content rectangle inside the report area.
                            // With width 850, hard margin 10, content width 700 and left 50, X =
                            // 420 - 375 = 45.
                            PointF Offset = new PointF((this.uxPage1.ReportSize.Width - hardMarginX) / 2f - (this.uxPage1.RectangleListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Width + this.uxPage1.RectangleListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Left) / 2f, (this.uxPage1.ReportSize.Height - hardMarginY) / 2f - (this.uxPage1.RectangleListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Height + this.uxPage1.RectangleListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Top) / 2f);
                            // The centering shift is half of the space left after scaling. A
                            // report width of 850 at scale 0.8 gives a shift of (850 - 680) / 2 =
                            // 85.
                            g.TranslateTransform(this.uxPage1.HorizontalCenter == true ? (this.uxPage1.ReportSize.Width - this.uxPage1.ReportSize.Width * this.uxPage1.ComponentScale) / 2f : 0f, this.uxPage1.VerticalCenter == true ? (this.uxPage1.ReportSize.Height - this.uxPage1.ReportSize.Height * this.uxPage1.ComponentScale) / 2f : 0f);
                            m1.Scale(this.uxPage1.ComponentScale, this.uxPage1.ComponentScale);
                            g.MultiplyTransform(m1);
                            e.Graphics.TranslateTransform(this.uxPage1.HorizontalCenter == true ? hardMarginX + Offset.X : 0f, this.uxPage1.VerticalCenter == true ? hardMarginY + Offset.Y : 0f);
                            for (int i = 0; i < this.uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Count; i++) {
                                ComponentsObject Component = this.uxPage1.CompenontsListPerPage[e.PageSettings.PrinterSettings.FromPage - 1][i];
                                Component.DrawingSources = EDrawingSources.Printer;

                                // Each component is drawn at its viewer position minus the hard
                                // margin, and the shift is reversed right after drawing, so every
                                // component starts from the same origin.
                                g.TranslateTransform(Component.AbsoluteInViewerOffset.X - hardMarginX, Component.AbsoluteInViewerOffset.Y - hardMarginY);
                                Component._isViewerDraw = true;
                                // In PDF mode every component is drawn at once, Annexmark
                                // included, because this branch is tested before the Annexmark
                                // check.
                                if (this._dzPrintState == PrintState.pdf) {
                                    if (Component is ControlLabel) {
                                        // A label is drawn from a clone, with _initialing set
                                        // while PDFGraphics and _isPdfPrint are assigned, so the
                                        // on-screen label keeps its own state.
                                        ControlLabel label = Component.Clone() as ControlLabel;
                                        label._initialing = true;
                                        label.PDFGraphics = this._pdfCreator.PDFGraphics;
                                        label._isPdfPrint = true;
                                        label._initialing = false;
                                        label.Draw(new PaintEventArgs(g, new Rectangle()));
                                    }
                                    else {
                                        Component._isPdfPrint = true;
                                        Component.PDFGraphics = this._pdfCreator.PDFGraphics;
                                        Component.Draw(new PaintEventArgs(g, new Rectangle()));
                                        // The flag is cleared again so that later screen drawing
                                        // of the same component is not treated as PDF output.
                                        Component._isPdfPrint = false;
                                    }
                                }
                                else if (Component.Name == "Annexmark") {
                                    // Annexmark components are held back and drawn after all
                                    // others, so they are painted on top of the page.
                                    delayView.Add(Component);
                                }
                                else
                                    Component.Draw(new PaintEventArgs(g, new Rectangle()));
                                g.TranslateTransform(-Component.AbsoluteInViewerOffset.X + hardMarginX, -Component.AbsoluteInViewerOffset.Y + hardMarginY);
                            }
                            // 유럽에서 겹쳐지는 경우가 있다.
                            foreach (ComponentsObject o in delayView) {
                                g.TranslateTransform(o.AbsoluteInViewerOffset.X - hardMarginX, o.AbsoluteInViewerOffset.Y - hardMarginY);
                                o.Draw(new PaintEventArgs(g, new Rectangle()));
                                g.TranslateTransform(-o.AbsoluteInViewerOffset.X + hardMarginX, -o.AbsoluteInViewerOffset.Y + hardMarginY);
                            }

                            // These undo steps mirror the setup above in reverse order. Dropping
                            // or reordering any of them leaves the next pass, or the caller, with
                            // a shifted or scaled graphics.
                            e.Graphics.TranslateTransform(this.uxPage1.HorizontalCenter == true ? -(hardMarginX + Offset.X) : 0f, this.uxPage1.VerticalCenter == true ? -(hardMarginY + Offset.Y) : 0f);
                            m1.Invert();
                            g.MultiplyTransform(m1);
                            g.TranslateTransform(this.uxPage1.HorizontalCenter == true ? -(this.uxPage1.ReportSize.Width - this.uxPage1.ReportSize.Width * this.uxPage1.ComponentScale) / 2f : 0f, this.uxPage1.VerticalCenter == true ? -(this.uxPage1.ReportSize.Height - this.uxPage1.ReportSize.Height * this.uxPage1.ComponentScale) / 2f : 0f);
                        }
                        if (this.uxPage1.UseFixedMargin)
                            g.TranslateTransform(-this.uxPage1.MarginListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].X, -this.uxPage1.MarginListPerPage[e.PageSettings.PrinterSettings.FromPage - 1].Y);

                        if (this._dzPrintState == PrintState.img) {
                            m.Invert();
                            g.MultiplyTransform(m);
                        }
                    }
                }
            }
        }

        void ForceOneEndPrint(string FileName) {
            EndPrintDRFEvnetArgs e = new EndPrintDRFEvnetArgs();
            e.PrintState = this._dzPrintState;
            // The page count includes both ends of the range, so FromPage 3 and ToPage 5 give 3.
            e.TotalPageCount = this.ToPage - this.FromPage + 1;
            e.PrinterName = this.PrintDocument.PrinterSettings.PrinterName;
            e.FileName = FileName;

            this.OnEndPrint(e);
            // The print state goes back to preview only after handlers have seen the state that
            // was used for the job.
            this._dzPrintState = PrintState.preview;
        }
        bool ForceOnStartPrint() {
            StartPrintDRFEvnetArgs e = new StartPrintDRFEvnetArgs();
            e.PrintState = this._dzPrintState;
            e.TotalPageCount = this.ToPage - this.FromPage + 1;
            e.PrinterName = this.PrintDocument.PrinterSettings.PrinterName;

            // Handlers may set Password and Cancel on the arguments. A null or empty password is
            // stored as an empty string.
            this.OnStartPrint(e);
            if (string.IsNullOrEmpty(e.Password))
                password = string.Empty;
            else
                password = e.Password;

            // The return value is false when any handler cancelled the print.
            return !e.Cancel;
        }
        private void SetSubReportBand(Report report) {
            BandSubReport subreport;
            // Every sub-report in the report is attached as a child footer of the data band whose
            // Name equals its MasterBandName. Contain prevents it from being attached twice, and
            // SetParent re-links the band's children after each addition.
            foreach (BandData band in report.GetChildComponent<BandData>(true)) {
                foreach (ComponentsObject comp in report.GetChildComponent<BandSubReport>(true)) {
                    subreport = (BandSubReport)comp;
                    if (band.Name == subreport.MasterBandName && !band.ChildFooterBands.Contain(subreport)) {
                        band.ChildFooterBands.Add(subreport);
                        Melralia.ReportDesigner.Components.Environment.Common.SetParent(band);
                    }
                }
            }
            foreach (Report DesignReport in _reportTemplate.GetChildComponent<Report>(true)) {
                for (int i = 0; i < DesignReport.Layers["DesignLayer"].Bands.Count; i++) {
                    if (DesignReport.Layers["DesignLayer"].Bands[i] is BandSubReport) {
                        // The i-- keeps the index on the element that shifted into the removed
                        // slot. With [A, S1, S2, B], both S1 and S2 are removed, and B is still
                        // checked.
                        DesignReport.Layers["DesignLayer"].Bands.RemoveAt(i--);
                    }
                }
            }
        }

        private void TestDirection(int index, PrintPageEventArgs e) {
            //기존 globalpritinfo 를 session 에 의해서 locking 된 경우 빠져 나간다
            //close 시에 Job 이 계속 생기는 것 방지

            if (this.IsClosing) return;
            try {
                // Each report's print info is backed up as a clone before the one-page
                // measurement. The backups are put back at the end, so the measurement leaves the
                // reports' print state as it was.
                foreach (Report report in this._globalInfo.NeedPrintReportList) {
                    report._tempdzPrintInfo = report._dzPrintInfo.Clone();
                }
                foreach (Report report in this._globalInfo.ReportList) {
                    report._tempdzPrintInfo = report._dzPrintInfo.Clone();
                }
                foreach (Report report in this._globalInfo.RegionList) {
                    report._tempdzPrintInfo = report._dzPrintInfo.Clone();
                }

                GetglovalInfo(index);
                this._1PageglobalInfo.TotalPage = TotalPage;
                // A 1x1 bitmap gives a Graphics object for measuring, without drawing to any real
                // device.
                this._1PageglobalInfo.Graphics = Graphics.FromImage(new Bitmap(1, 1));

                if (this.IsClosing) return;

                this._1PageglobalInfo.Components = this.TempListForTest;
                this._1PageglobalInfo.GetReport();
                this._1PageglobalInfo.SetReportInfo(true);

                // When PaperDirection is false, the paper's width and height are swapped. An 827 x
                // 1169 sheet with a ratio of 1 then gives a report size of 1169 x 827.
                if (!this._1PageglobalInfo.Report.PaperDirection) {
                    this.uxPage1.ReportSize = Size.Round(new SizeF(this.PrintDocument.DefaultPageSettings.PaperSize.Height * _hardMarginRatio, this.PrintDocument.DefaultPageSettings.PaperSize.Width * _hardMarginRatio));

                }
                else {
                    this.uxPage1.ReportSize = Size.Round(new SizeF(this.PrintDocument.DefaultPageSettings.PaperSize.Width * _hardMarginRatio, this.PrintDocument.DefaultPageSettings.PaperSize.Height * _hardMarginRatio));
                }

                //리포트 사이즈와 위치를 동일하게 설정
                this.SetuxPageReoprtLocation();

                foreach (Report report in this._globalInfo.NeedPrintReportList) {
                    report._dzPrintInfo = report._tempdzPrintInfo;
                }
                foreach (Report report in this._globalInfo.ReportList) {
                    report._dzPrintInfo = report._tempdzPrintInfo;
                }
                foreach (Report report in this._globalInfo.RegionList) {
                    report._dzPrintInfo = report._tempdzPrintInfo;
                }
            }
            catch (Exception ex) {
                // When the form is hosted inside a parent control, the exception is passed on to
                // the host. When it is standalone, it is shown in a message box.
                if (this.Parent != null) {
                    throw;
                }
                MessageBox.Show(ex.ToString());
            }
        }
    }
}
