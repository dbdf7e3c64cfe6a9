/*
 * Connects the viewer form's window, toolbar, menu, mouse and keyboard events to the
 * page-navigation, zoom, print, export and editing routines of the partial class. The lifecycle
 * handlers set IsClosing, cancel the background workers, and release print, bookmark, script and
 * temp-folder state; FormClosing keeps the window open while a worker is busy. The image edit
 * handlers raised by uxPage1 share one path: clone that page's globalprintinfo from
 * glovaldzprintList into _1PageglobalInfo, change the page Report's layer 0 or layer 2, copy the
 * change into _reportTemplateOrign under virtualization, then rebuild with
 * PageComponenctClearAndTest and repaint. Page indexes from uxPage1 are 1-based and reduced by one
 * before use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Windows.Forms;
using Melralia.ReportViewer.UI;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Dialog;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls;
using System.IO;
using System.ComponentModel;

namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : RDForm
    {
        #region Form event
        /// <summary>
        /// Disposed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewerForm2_Disposed(object sender, EventArgs e)
        {
            // IsClosing is set before anything is released, as in FormClosing and FormClosed, so
            // the flag is already true whichever of the three handlers runs first.
            IsClosing = true;
            // CancelAsync only raises a cancellation request that the worker's own loop must
            // notice; it does not wait, so Dispose follows while the worker may still be
            // finishing.
            if (testWorker != null)
            {
                testWorker.CancelAsync();
                testWorker.Dispose();
            }
            if (preDrawWorker != null)
            {
                preDrawWorker.CancelAsync();
                preDrawWorker.Dispose();
            }
            if (executeVirtualWorker != null)
            {
                executeVirtualWorker.CancelAsync();
                executeVirtualWorker.Dispose();
            }
            // Clearing the worker fields after disposal makes the null checks above skip them if
            // this teardown runs again.
            testWorker = null;
            preDrawWorker = null;
            executeVirtualWorker = null;

            // _printDocument is disposed here and in FormClosed without a null check, so the field
            // must be non-null whenever either handler runs.
            _printDocument.Dispose();
            _1PageglobalInfo = null;
            if (_BookMark != null)
            {
                _BookMark.Dispose();
                _BookMark = null;
            }
            // 2016.12.21 권한관리 조회시 북마크 리스트가 생성되어 메모리 차지하는 문제 해결
            if (this.BookMarkList != null)
            {
                // Only the top-level list entries are disposed, and null entries are skipped.
                foreach (BookMark item in this.BookMarkList)
                {
                    // BookMark는 재귀함수 형태 이므로
                    // 최상위 item 만 Dispose 
                    if (item != null)
                    {
                        item.Dispose();
                    }
                }
                // The list is cleared and then dropped, so later null checks in this class treat
                // the bookmarks as gone.
                this.BookMarkList.Clear();
                this.BookMarkList = null;
            }

            _standardPrintController = null;
            _previewPrintController = null;
            if (glovaldzprintList != null)
            {
                glovaldzprintList.Clear();
                glovaldzprintList = null;
            }
            // Closing the print settings dialog and clearing the field makes the menu handlers
            // below build a new dialog if they are reached again.
            if (prForm != null)
            {
                prForm.Close();
                prForm = null;
            }
            if (glovaldzprintList != null)
            {
                glovaldzprintList.Clear();
                glovaldzprintList = null;
            }
            if (delayView != null)
            {
                delayView.Clear();
                delayView = null;
            }
            // Each test component is disposed before the list is emptied. Elements are not
            // null-checked, so a null entry would throw here.
            if (TempListForTest != null)
            {
                foreach (ComponentsObject item in TempListForTest)
                {
                    item.Dispose();
                }
                TempListForTest.Clear();
                TempListForTest = null;
            }
            // The script handler is unregistered from sev before sev itself is disposed.
            sev.Common_OnAddScriptUnRegister();
            sev.Dispose();
            picker.Dispose();
            globalprintinfo.ReleaserJint();
            // The tmpConfig folder under the application's startup path is deleted with everything
            // inside it. Directory.Delete with recursive true throws if a file there is still
            // open, and nothing here catches that.
            string workingDir = System.Windows.Forms.Application.StartupPath + @"\tmpConfig";
            if (Directory.Exists(workingDir))
            {
                Directory.Delete(workingDir, true);
            }

            if (_loadXmlPath != null)
            {
                _loadXmlPath.Clear();
            }

            // _entries is reached through the Common class name, so clearing it empties a
            // collection shared across the process, not one owned by this form.
            if (Melralia.ReportDesigner.Components.Environment.Common._entries != null)
            {
                Melralia.ReportDesigner.Components.Environment.Common._entries.Clear();
            }

            if (_hideColsListToExport != null)
            {
                _hideColsListToExport.Clear();
                _hideColsListToExport = null;
            }
        }

        /// <summary>
        /// Closed
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewerForm2_FormClosed(object sender, FormClosedEventArgs e)
        {
            // FormClosed runs before Disposed and releases part of the same state. prForm is
            // closed but the field stays set, so the Disposed handler still sees it as non-null.
            IsClosing = true;
            _printDocument.Dispose();
            _1PageglobalInfo = null;
            _BookMark = null;
            _standardPrintController = null;
            _previewPrintController = null;
            if (prForm != null)
            {
                prForm.Close();
            }

            Melralia.ReportDesigner.FileManager.FileControl fc = new Melralia.ReportDesigner.FileManager.FileControl();
            // Removes pdf temp files from downloads\temp under Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath.
            fc.DeleteVirtualTempFile("pdf", Path.Combine(Melralia.ReportDesigner.Components.Environment.Common.MyDocumentsPath, @"downloads\temp"));
        }

        /// <summary>
        /// Closing
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewerForm2_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Setting e.Cancel keeps the form open while any worker is busy. testWorker and
            // preDrawWorker also get a cancellation request. executeVirtualWorker is only waited
            // on. All three fields must be non-null here, since IsBusy is read without a check.
            IsClosing = true;
            if (this.testWorker.IsBusy)
            {
                this.testWorker.CancelAsync();
                e.Cancel = true;
            }
            if (this.preDrawWorker.IsBusy)
            {
                this.preDrawWorker.CancelAsync();
                e.Cancel = true;
            }
            if (this.executeVirtualWorker.IsBusy)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ViewerForm2_Load(object sender, EventArgs e)
        {
            // When the form is hosted inside another control, the header is hidden and the body
            // fills the whole area. A standalone window instead gets an initial SetZoom call.
            // Either way, bookmark visibility is set last.
            if (this.Parent != null)
            {
                this.uxHeader.Visible = false;
                this.Padding = new Padding(0);
                this.uxBody.Dock = DockStyle.Fill;
            }
            else
            {
                SetZoom(75);
            }
            SetBookMarkVisiblie();
        }

        /// <summary>
        /// Scans the selection from the end of the list toward the start. It takes the font size of
        /// the first ControlLabel whose DrawingType is Label, truncated to int, so 10.5 becomes 10,
        /// and passes it to FontSizeChange. If no such label is selected, nothing changes.
        /// </summary>
        private void uxPage1_fontSizeChange()
        {
            int ocount = uxPage1.SelectedObjectList.Count;
            bool isFontChange = false;
            int fontSize = 0;
            for (int i = ocount - 1; i >= 0; i--)
            {
                if (uxPage1.SelectedObjectList[i] is ControlLabel && (uxPage1.SelectedObjectList[i] as ControlLabel).DrawingType == EdrawType.Label)
                {
                    fontSize = (int)(uxPage1.SelectedObjectList[i] as ControlLabel).Font.Size;
                    isFontChange = true;
                    break;
                }
            }
            if (isFontChange)
            {
                FontSizeChange(fontSize);
            }
        }

        /// <summary>
        /// picker.Tag must hold a boxed Point, or the cast throws. The grid is set on uxPage1
        /// before SetChangeGrid recalculates the layout for multi-page mode.
        /// </summary>
        private void picker_OnApplyXbyX(object sender, EventArgs e)
        {
            tsbMultiPage.Checked = true;
            tsbSinglePage.Checked = false;
            uxPage1.SetGrid((Point)picker.Tag);
            PreViewMode = PreViewModes.MultiPage;
            SetChangeGrid();
        }

        /// <summary>
        /// Wheel scrolling moves the page's vertical scrollbar. Only when a wheel event finds the
        /// bar already at the edge it reached on the previous event, or the bar hidden, does it
        /// move to the previous or next page group.
        /// </summary>
        private void Panel2_MouseWheel(object sender, MouseEventArgs e)
        {
            int nCnt = 0;
            if (e.Delta > 0)
            {
                // Wheel up: new value is Value minus Delta, floored at 0. Example: Value 100,
                // Delta 120 gives 0. The bar moves to 0 but _lastPointValue is still 100, so no
                // page change yet. The next notch finds 0 equal to 0 and moves back a group.
                nCnt = uxPage1.vScrollBar1.Value - e.Delta < 0 ? 0 : uxPage1.vScrollBar1.Value - e.Delta;
                if (this.uxPage1.vScrollBar1.Visible && _lastPointValue != nCnt)
                {
                    this.uxPage1.vScrollBar1.Value = nCnt;
                }
                if (!this.uxPage1.vScrollBar1.Visible || this._lastPointValue == this.uxPage1.vScrollBar1.Value)
                {
                    this.uxPage1.vScrollBar1.Value = 0;
                    SetPageMove(PageMovePostion.BEFOREGROUP);
                    OnPageChanged(new EventArgs());
                }
            }
            else
            {
                // Wheel down (Delta is negative, e.g. -120): new value is Value+120, clamped to
                // Maximum-LargeChange. Example: Maximum 1000, LargeChange 200. From 500 the value
                // becomes 620. From 700, 700+200+120 exceeds 1000, so the value becomes 800.
                nCnt = uxPage1.vScrollBar1.Value + uxPage1.vScrollBar1.LargeChange - e.Delta > uxPage1.vScrollBar1.Maximum ? uxPage1.vScrollBar1.Maximum - uxPage1.vScrollBar1.LargeChange : uxPage1.vScrollBar1.Value - e.Delta;
                if (uxPage1.vScrollBar1.Visible && _lastPointValue != nCnt)
                {
                    uxPage1.vScrollBar1.Value = nCnt;
                }
                if (!uxPage1.vScrollBar1.Visible || _lastPointValue == uxPage1.vScrollBar1.Value)
                {
                    // 다음페이지로 이동후 페이지 수가 변하지 않으면 스크롤 초기화
                    // 페이지 수가 변하는 경우 : 이동페이지의 이미지 마감으로 인한 페이지 수 증가
                    int prevPageNum = PageNumber;
                    // PageNumber is compared before and after the move. The scrollbar is reset and
                    // the page-changed event raised only when the move actually changed the page.
                    SetPageMove(PageMovePostion.NEXTGROUP);
                    if (prevPageNum != PageNumber)
                    {
                        uxPage1.vScrollBar1.Value = 0;
                        OnPageChanged(new EventArgs());
                    }
                }
            }
            // Stores the value this event ended on. Edge detection above depends on it, so
            // scrolling by other means leaves it at the last wheel value.
            _lastPointValue = uxPage1.vScrollBar1.Value;
        }

        
        /// <summary>
        /// toolstripTextBox Validating
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripTextBox1_Validating(object sender, CancelEventArgs e)
        {
            // Cancelling keeps focus in the page box while its text is not a whole number.
            int val = 0;
            if (!Int32.TryParse(((ToolStripTextBox)sender).Text, out val))
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// toolstripTextBox_KeyDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripTextBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Validate() returns false when a Validating handler cancels, so Enter only jumps when
            // the text parses. SetPageMove receives the typed number as is.
            if (e.KeyCode == Keys.Return && Validate())
            {
                int val = 0;
                Int32.TryParse(((ToolStripTextBox)sender).Text, out val);
                SetPageMove(val);
            }
        }
        /// <summary>
        /// 확대
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbZoomIn_Click(object sender, EventArgs e)
        {
            ZoomIn();
        }

        /// <summary>
        /// 축소
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbZoomOut_Click(object sender, EventArgs e)
        {
            ZoomOut();
        }

        /// <summary>
        /// 첫페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbFirstPage_Click(object sender, EventArgs e)
        {
            SetPageMove(PageMovePostion.FIRST);
        }

        /// <summary>
        /// 이전페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbBeforePage_Click(object sender, EventArgs e)
        {
            SetPageMove(PageMovePostion.BEFORE);
        }

        /// <summary>
        /// 다음페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbNextPage_Click(object sender, EventArgs e)
        {
            SetPageMove(PageMovePostion.NEXT);
        }

        /// <summary>
        /// 마지막페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbLastPage_Click(object sender, EventArgs e)
        {
            SetPageMove(PageMovePostion.LAST);
        }        

        /// <summary>
        /// UxPage MouseUp
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxPage1_MouseUp(object sender, MouseEventArgs e)
        {
            // Raises the form's own MouseUp with the page control's event args, so the coordinates
            // are relative to uxPage1.
            base.OnMouseUp(e);
             
            // A first-to-end edit forces a full UpdatePage(true) and clears its flag. If IsEdit is
            // also set, UpdatePage() runs a second time.
            if (uxPage1.IsEditFirstToEnd)
            {
                UpdatePage(true);
                uxPage1.IsEditFirstToEnd = false;
            }
            if (uxPage1.IsEdit)
            {
                UpdatePage();
            }
        }

        /// <summary>
        /// 디자이너 실행
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExcute_Click(object sender, EventArgs e)
        {
            RunDRDesigner();
        }

        /// <summary>
        /// panel1 resize(창크기 변경)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void panel1_SizeChanged(object sender, EventArgs e)
        {
            // Until a bookmark object exists, resizing the panel does not recompute the page grid.
            if (_BookMark != null)
            {
                SetChangeGrid();
            }
        }

        /// <summary>
        /// Replaces the image path of the label with the given Id on one page. isBandForGound
        /// selects layer 2, otherwise layer 0. The label's text becomes the path, and its cached
        /// Base64 image is cleared and regenerated from it.
        /// </summary>
        private void uxPage1_GetPathEvent(int pageindex, bool isBandForGound, string Id, string Path)
        {
            // The edit is skipped entirely when uxPage1 reports that its component list cannot be
            // used.
            if (!uxPage1.CheckComponentListPossible())
                return;
            // pageindex is 1-based. A clone of that page's print info is taken and filled for the
            // 0-based page before its Report is read.
            _1PageglobalInfo = glovaldzprintList[pageindex - 1].Clone() as globalprintinfo;
            _1PageglobalInfo.getAllReportDzPrintInfo(pageindex - 1);

            int index = isBandForGound ? 2 : 0;
            Report report = _1PageglobalInfo.GetReportFromPage(pageindex - 1);

            foreach (ControlLabel label in report.Layers[index].Bands[0].GetChildComponent<ControlLabel>(true))
            {
                if (label.Id == Id)
                {
                    label.Text = Path;
                    label.Base64ImageFromViewer = string.Empty;
                    label.ImageToBase64();
                    // Under virtualization, the integer returned by ContainsKey is used as the
                    // position in ReportList. The edited label is then added to layer 2 of that
                    // template report unless it is already there.
                    if (Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization)
                    {
                        int loc;
                        Report r2;
                        loc = _reportTemplateOrign.ReportList.ContainsKey(report.Name);
                        r2 = _reportTemplateOrign.ReportList[loc] as Report;
                        if (!r2.Layers[2].Bands[0].ControlList.Controls.Contains(label))
                        {
                            r2.Layers[2].Bands[0].ControlList.Add(label);
                        }
                    }
                }
            }
            PageComponenctClearAndTest(true);
            // The rebuilt components of the current page are searched by Id so the edited image
            // stays selected. If none matches, the selection is left untouched.
            ComponentsObject sel = uxPage1.CompenontsListPerPage[PageNumber - 1].Find(element => element.Id == Id);
            if (sel != null)
            {
                sel.Selected = true;
                uxPage1.UnselectAll();
                uxPage1.SelectedObjectList.Add(sel);
            }
            uxPage1.RefreshUxReport();
        }

        /// <summary>
        /// Moves an image label between layers. isBack moves it from layer 2 to layer 0, otherwise
        /// from layer 0 to layer 2. The label passed in is inserted into the target band with its
        /// Parent and SourceObject updated, and the match found by Id is removed from the source
        /// band.
        /// </summary>
        private void uxPage1_SetZOrderImageEvent(int pageIndex, ControlLabel label, bool isBack)
        {
            if (!uxPage1.CheckComponentListPossible())
                return;
            _1PageglobalInfo = glovaldzprintList[pageIndex - 1].Clone() as globalprintinfo;
            _1PageglobalInfo.getAllReportDzPrintInfo(pageIndex - 1);

            Report report = _1PageglobalInfo.GetReportFromPage(pageIndex - 1);

            ControlObject conObject = null;
            if (isBack)
            {
                foreach (ControlObject item in report.Layers[2].Bands[0].ControlList.Controls)
                {
                    if (item.Id == label.Id)
                    {
                        report.Layers[0].Bands[0].ControlList.Add(label);
                        label.Parent = report.Layers[0].Bands[0];
                        label.SourceObject = label;
                        conObject = item;
                        break;
                    }
                }
                // Removal happens after the foreach so the collection being enumerated is not
                // changed mid-loop. If no control has the label's Id, both layers stay unchanged.
                if (conObject != null)
                {
                    report.Layers[2].Bands[0].ControlList.Controls.Remove(conObject);
                }
            }
            else
            {
                foreach (ControlObject item in report.Layers[0].Bands[0].ControlList.Controls)
                {
                    if (item.Id == label.Id)
                    {
                        report.Layers[2].Bands[0].ControlList.Add(label);
                        label.Parent = report.Layers[2].Bands[0];
                        label.SourceObject = label;
                        conObject = item;
                        break;
                    }
                }
                if (conObject != null)
                {
                    report.Layers[0].Bands[0].ControlList.Controls.Remove(conObject);
                }
            }
            PageComponenctClearAndTest(true);
            ComponentsObject sel = uxPage1.CompenontsListPerPage[PageNumber - 1].Find(element => element.Id == label.Id);
            if (sel != null)
            {
                sel.Selected = true;
                uxPage1.UnselectAll();
                uxPage1.SelectedObjectList.Add(sel);
            }
            uxPage1.RefreshUxReport();
        }

        /// <summary>
        /// Deletes the image label with the given Id. Layer 2 is searched first. Only if no match
        /// is found there is layer 0 searched.
        /// </summary>
        private void uxPage1_DelImageEvent(int pageIndex, ControlLabel label)
        {
            if (!uxPage1.CheckComponentListPossible())
                return;
            _1PageglobalInfo = glovaldzprintList[pageIndex - 1].Clone() as globalprintinfo;
            _1PageglobalInfo.getAllReportDzPrintInfo(pageIndex - 1);

            int index = -1;
            Report report = _1PageglobalInfo.GetReportFromPage(pageIndex - 1);
            bool isFind = false;
            // Layer2 제거
            foreach (ComponentsObject comobj in report.Layers[2].Bands[0].ControlList)
            {
                index++;
                if (comobj is ControlLabel && comobj.Id.Equals(label.Id))
                {
                    isFind = true;
                    break;
                }
            }
            // index counts every element visited, so it alone does not mean a match. Example:
            // three controls in layer 2 with none matching leave index 2 and isFind false, which
            // sends control to the layer 0 branch.
            if (index > -1 && isFind != false)
            {
                report.Layers[2].Bands[0].ControlList.RemoveAt(index);

                if (Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization)
                {
                    isFind = false;
                    // The template report's list is searched on its own, because the label's
                    // position there can differ from its position in the page clone.
                    int loc = _reportTemplateOrign.ReportList.ContainsKey(report.Name);
                    int index2 = -1;
                    foreach (ComponentsObject comobj in _reportTemplateOrign.ReportList[loc].Layers[2].Bands[0].ControlList)
                    {
                        index2++;
                        if (comobj is ControlLabel && comobj.Id.Equals(label.Id))
                        {
                            isFind = true;
                            break;
                        }
                    }
                    if (index2 > -1)
                    {
                        if (isFind)
                        {
                            _reportTemplateOrign.ReportList[loc].Layers[2].Bands[0].ControlList.RemoveAt(index2);
                        }
                    }
                }
            }
            // Layer0 제거
            else
            {
                isFind = false;
                index = -1;
                foreach (ComponentsObject comobj in report.Layers[0].Bands[0].ControlList)
                {
                    index++;
                    if (comobj is ControlLabel && comobj.Id.Equals(label.Id))
                    {
                        isFind = true;
                        break;
                    }
                }
                if (index > -1)
                {
                    if (isFind)
                    {
                        report.Layers[0].Bands[0].ControlList.RemoveAt(index);

                        if (Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization)
                        {
                            isFind = false;
                            int loc = _reportTemplateOrign.ReportList.ContainsKey(report.Name);
                            int index2 = -1;
                            foreach (ComponentsObject comobj in _reportTemplateOrign.ReportList[loc].Layers[0].Bands[0].ControlList)
                            {
                                index2++;
                                if (comobj is ControlLabel && comobj.Id.Equals(label.Id))
                                {
                                    isFind = true;
                                    break;
                                }
                            }
                            if (index2 > -1)
                            {
                                if (isFind)
                                {
                                    _reportTemplateOrign.ReportList[loc].Layers[0].Bands[0].ControlList.RemoveAt(index2);
                                }
                            }
                        }
                    }
                }
            }

            // After removal the page is rebuilt and repainted. No component is reselected.
            PageComponenctClearAndTest(true);
            uxPage1.RefreshUxReport();
        }
        /// <summary>
        /// Adds a new image at the rectangle chosen on uxPage1 to the page's report, then rebuilds
        /// and repaints the page.
        /// </summary>
        private void uxPage1_AddImageEvent(int pageIndex, RectangleF rec)
        {
            _1PageglobalInfo = glovaldzprintList[pageIndex - 1].Clone() as globalprintinfo;
            _1PageglobalInfo.getAllReportDzPrintInfo(pageIndex - 1);
            Report report = _1PageglobalInfo.GetReportFromPage(pageIndex - 1);

            report.AddImage(rec);

            PageComponenctClearAndTest(true);
            uxPage1.RefreshUxReport();
        }

        /// <summary>
        /// Same update sequence as uxPage1_MouseUp, without forwarding a mouse event.
        /// </summary>
        private void uxPage1_RefreshViewer()
        {
            if (uxPage1.IsEditFirstToEnd)
            {
                UpdatePage(true);
                uxPage1.IsEditFirstToEnd = false;
            }
            if (uxPage1.IsEdit)
            {
                UpdatePage();
            }
        }
        /// <summary>
        /// 인쇄설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_printSet_Click(object sender, EventArgs e)
        {
            SetPrint();
        }

        /// <summary>
        /// 고급인쇄설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolStripMenuItem_highPinrtSet_Click(object sender, EventArgs e)
        {
            // The dialog is reused while it is alive. Once closed and disposed, a new one is
            // built. It is shown modelessly with this form passed to its constructor.
            if (prForm == null)
            {
                prForm = new Dialog.PrintPropertySetForm(this);
            }
            else if (prForm.IsDisposed)
            {
                prForm = null;
                prForm = new Dialog.PrintPropertySetForm(this);
            }
            prForm.Show();
        }

        private void tsbPrint_Click_1(object sender, EventArgs e)
        {
            // The print routine runs only when the button part of the split button is pressed.
            // Otherwise its drop-down opens.
            if (tsbPrint.ButtonPressed)
            {
                SetPrint();
            }
            else
            {
                ((ToolStripSplitButton)sender).ShowDropDown();
            }
        }

        /// <summary>
        /// 엑셀내보내기-형태단편화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExportExcel1_Click(object sender, EventArgs e)
        {
            ExportXls(XlsExportType.FRAG);
        }

        /// <summary>
        /// 엑셀내보내기-형태유지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExportExcel2_Click(object sender, EventArgs e)
        {
            ExportXls(XlsExportType.KEEP);
        }

        /// <summary>
        /// 한셀내보내기-형태단편화
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExportHanCell1_Click(object sender, EventArgs e)
        {
            ExportHCell(XlsExportType.FRAG);
        }

        /// <summary>
        /// 한셀내보내기-형태유지
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbExportHanCell2_Click(object sender, EventArgs e)
        {
            ExportHCell(XlsExportType.KEEP);
        }

        /// <summary>
        /// PDF 내보내기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspExportPdf_Click(object sender, EventArgs e)
        {
            ExportPDF(String.Empty);
        }

        /// <summary>
        /// Html 내보내기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbInserHtml_Click(object sender, EventArgs e)
        {
            ExportHtml();
        }

        /// <summary>
        /// Hwp 내보내기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspExportHwp_Click(object sender, EventArgs e)
        {
            ExportHWP();
        }

        private void pNGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.PNG);
        }

        private void jPGToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.JPG);
        }

        private void bMPToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.BMP);
        }

        private void tIFFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.TIFF);
        }

        private void gIFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.GIF);
        }
        /// <summary>
        /// Exports an image as JPG, passing 1 and 1 as the extra arguments.
        /// </summary>
        private void 첫페이지인쇄ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.JPG, 1, 1);
        }

        private void tstExportExcel_ButtonClick(object sender, EventArgs e)
        {
            ((ToolStripSplitButton)sender).ShowDropDown();
        }

        private void tsbExportHanCell_ButtonClick(object sender, EventArgs e)
        {
            ((ToolStripSplitButton)sender).ShowDropDown();
        }

        /// <summary>
        /// Ctrl+Shift shortcuts: V, M, S/A/B and Z act immediately. H, E and F arm a second key: H
        /// then C, and E or F then I. Each press of H, E or F toggles only its own flag. The same
        /// press starts _keyTimer if it is stopped, or stops it if it is running.
        /// </summary>
        private void uxPage1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Shift && e.Control && e.KeyCode == Keys.V)
            {  //Parameter Table
                ShowTableParamForm();
            }
            if (e.Shift && e.Control && e.KeyCode == Keys.M)
            {
                ChangePDFMode();
            }
            if ((e.Shift && e.Control && e.KeyCode == Keys.S) || (e.Shift && e.Control && e.KeyCode == Keys.A) || (e.Shift && e.Control && e.KeyCode == Keys.B))
            {
                ShowScriptForm();
            }

            if (e.Shift && e.Control && e.KeyCode == Keys.Z)
            {
                // Both centering flags are flipped together, then the page is redrawn without the
                // full update.
                uxPage1.HorizontalCenter = !uxPage1.HorizontalCenter;
                uxPage1.VerticalCenter = !uxPage1.VerticalCenter;
                UpdatePage(false);
            }

            if (e.Control && e.Shift && e.KeyCode == Keys.H)
            {
                _keysH = !_keysH;
                if (_keyTimer.Enabled) { StopKeyTimer(); }
                else { _keyTimer.Start(); }

            }
            if (e.Control && e.Shift && e.KeyCode == Keys.C)
            {
                if (_keysH)
                {
                    StopKeyTimer();
                    var msg = string.Empty;
                    // Lists each hidden column name on its own line. When the list is empty, a
                    // single notice is shown instead.
                    if (_hideColsListToExport.Count > 0)
                    {
                        msg = "**숨김 설정 컬럼명**\n";
                        foreach (var item in _hideColsListToExport)
                        {
                            msg += string.Format("{0}\n", item);
                        }
                    }
                    else
                        msg = "숨김 설정 컬럼이 없습니다.";
                    MessageBox.Show(msg, "ViewerForm");
                }
            }


            // E and F are tested with else-if, so one key event toggles at most one of the two
            // flags.
            if (e.Control && e.Shift && e.KeyCode == Keys.E)
            {
                _keysE = !_keysE;
                if (_keyTimer.Enabled) { StopKeyTimer(); }
                else { _keyTimer.Start(); }

            }
            else if (e.Control && e.Shift && e.KeyCode == Keys.F)
            {
                _keysF = !_keysF;
                if (_keyTimer.Enabled) { StopKeyTimer(); }
                else { _keyTimer.Start(); }

            }
            if (e.Control && e.Shift && e.KeyCode == Keys.I)
            {
                // When both flags are set, E takes precedence over F and only the export image
                // labels are shown.
                if (_keysE)
                {
                    StopKeyTimer();
                    uxPage1.ShowExportImageLabel();
                }
                else if (_keysF)
                {
                    StopKeyTimer();
                    MessageBox.Show(string.Format("파일명 : {0}\r\n최초 생성자 : {1}\r\n최초 생성일 : {2}\r\n마지막수정자 : {3}\r\n마지막수정일 : {4}", _reportTemplate.FileInformation.Title, _reportTemplate.FileInformation.Creator
                        , _reportTemplate.FileInformation.CreatedDate, _reportTemplate.FileInformation.LastModifiedBy, _reportTemplate.FileInformation.ModifiedDate));
                }
            }
        }

        /// <summary>
        /// 배율변경
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripZoomCombo_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Strips trailing percent signs and converts to a scale. Example: "150%" becomes 150,
            // then 1.5. float.Parse uses the current culture and throws on text it cannot read.
            string selectedZoom = ((ToolStripComboBox)sender).Text;
            selectedZoom = selectedZoom.TrimEnd(new char[] { '%' });
            SetZoom(float.Parse(selectedZoom) / 100);
        }

        private void toolStripZoomCombo_Validating(object sender, CancelEventArgs e)
        {
            // Accepts whole numbers 1 to 1000 with no percent sign or leading zero. "250" gives
            // 2.5. "0", "075" and "1001" fail, and SetZoom(this.Zoom) reapplies the current zoom
            // instead. e.Cancel is never set, so focus is free to leave either way.
            Regex regex = new Regex(@"^([1-9]|[1-9][0-9]|[1-9][0-9][0-9]|1000)$");
            if (regex.IsMatch(((ToolStripComboBox)sender).Text))
            {
                SetZoom(float.Parse(((ToolStripComboBox)sender).Text) / 100);
                tsbZoomBox.SelectAll();
            }
            else
            {
                SetZoom(this.Zoom);
                tsbZoomBox.SelectAll();
            }
        }

        private void toolStripZoomCombo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter runs the same check at once with a throwaway CancelEventArgs, so the typed
            // zoom applies without leaving the box.
            if (e.KeyChar == (char)13)
            {
                this.toolStripZoomCombo_Validating(sender, new CancelEventArgs());
            }
        }
        /// <summary>
        /// 컬럼설정
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tspColumnSelectForm_Click(object sender, EventArgs e)
        {
            ShowSelectColumnForm();
        }

        /// <summary>
        /// 저장
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbSave_Click(object sender, EventArgs e)
        {
            Save();
        }
        /// <summary>
        /// 열기
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsbOpen_Click(object sender, EventArgs e)
        {
            OpenDRA(string.Empty);
        }
        /// <summary>
        /// SetAddImage(true) is called from the toolbar insert-image button.
        /// </summary>
        private void tsbInsertImage_Click(object sender, EventArgs e)
        {
            SetAddImage(true);
        }

        private void toolStripTest_Click(object sender, EventArgs e)
        {
            savedra();
        }

        private void toolStripButton1_Click_1(object sender, EventArgs e)
        {
            // The grid picker is placed at screen coordinates derived from the multi-page button's
            // x offset and the top of Panel2, and shown with this form as its owner.
            picker.Location = this.PointToScreen(new Point(tsbMultiPage.Bounds.X, splitContainer1.Panel2.Location.Y));
            picker.Show(this);
        }
        /// <summary>
        /// 페이지 이동
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uxPage1_MouseDown(object sender, MouseEventArgs e)
        {
            // Maps a click in multi-page mode to a page in the grid. The click point is made
            // relative to the report origin and shifted by any visible scroll offset. The point is
            // then divided by the zoomed cell size.
            if (PreViewMode == PreViewModes.SinglePage) return;
            float pageWidth = (uxPage1.ReportComponentsSize.Width + 20f) * this.Zoom;
            float pageHeight = (uxPage1.ReportSize.Height + 20f) * this.Zoom;
            PointF p = new PointF();
            p.X = e.X - uxPage1.ReportLocation.X;
            p.Y = e.Y - uxPage1.ReportLocation.Y;
            p.X = uxPage1.hScrollBar1.Visible ? p.X + uxPage1.hScrollBar1.Value : p.X;
            p.Y = uxPage1.vScrollBar1.Visible ? p.Y + uxPage1.vScrollBar1.Value : p.Y;
            // Example: width 800 at zoom 0.5 gives cells of (800+20)*0.5 = 410, so x 900 is column
            // 2. Casting truncates toward zero, so points between -10 and 0 still count as column
            // or row 0.
            int i = (int)(p.X / pageWidth);
            int j = (int)(p.Y / pageHeight);
            if (p.X < -10f || i > uxPage1.Cols)
            {
                return;
            }
            if (p.Y < -10f || j > uxPage1.Rows)
            {
                return;
            }
            // Cols and Rows are highest indexes, so each row holds Cols+1 pages. Example: Cols 2,
            // row 1, column 2 gives page 5, offset from StartPageNumber.
            int page = j * (uxPage1.Cols + 1) + i;
            SetPageMove(uxPage1.StartPageNumber + page);
        }
        private void tsbSinglePage_Click(object sender, EventArgs e)
        {
            tsbMultiPage.Checked = false;
            tsbSinglePage.Checked = true;
            PreViewMode = PreViewModes.SinglePage;
            // A grid of (0,0) is a single cell, matching the zero-based Cols and Rows used by
            // uxPage1_MouseDown.
            uxPage1.SetGrid(new Point(0,0));
            SetChangeGrid();

        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null || e.Node.Tag == null) return;
            // The bookmark's StartPage is zero-based, so 1 is added for SetPageMove. Nodes without
            // a Tag are ignored.
            SetPageMove((e.Node.Tag as BookMark).StartPage + 1);
        }

        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            // Mirrors the tree checkbox into the bookmark's Checked state.
            if (e.Node == null || e.Node.Tag == null) return;
            (e.Node.Tag as BookMark).Checked = e.Node.Checked;
        }
        /// <summary>
        /// 조회버튼
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cmdSearch_Click(object sender, EventArgs e)
        {
            // Search runs only when title text has been entered.
            if (!string.IsNullOrEmpty(this.txtTitleSearch.Text))
            {
                Search();
            }
        }

        private void txtTitleSearch_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData must be exactly Enter, so Enter with a modifier key does not start a search.
            if (e.KeyData == Keys.Enter && !string.IsNullOrEmpty(this.txtTitleSearch.Text))
            {
                Search();
            }
        }
        #endregion

        #region menu event
        private void 디자이너실행ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RunDRDesigner();
        }

        private void 열기ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            OpenDRA(String.Empty);
        }

        private void 저장ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Save();
        }

        private void 인쇄ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetPrint();
        }

        /// <summary>
        /// Creates the dialog if it is missing or disposed. Before every Show it copies the form's
        /// twelve IsUse* options into it, so the dialog reflects the current settings.
        /// </summary>
        private void 고급인쇄설정ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (prForm == null || prForm.IsDisposed)
            {
                prForm = new Dialog.PrintPropertySetForm(this);
            }
            prForm.IsUseApprovalBox = this.IsUseApprovalBox;
            prForm.IsUseApprovalLocation = this.IsUseApprovalLocation;
            prForm.IsUseFontAutoFit = this.IsUseFontAutoFit;
            prForm.IsUseFontChange = this.IsUseFontChange;
            prForm.IsUseHeaderTitle = this.IsUseHeaderTitle;
            prForm.IsUseMoneyItalic = this.IsUseMoneyItalic;
            prForm.IsUsePageCount = this.IsUsePageCount;
            prForm.IsUsePaperLandscape = this.IsUsePaperLandscape;
            prForm.IsUsePrintDate = this.IsUsePrintDate;
            prForm.IsUsePrintScale = this.IsUsePrintScale;
            prForm.IsUseSelectPaper = this.IsUseSelectPaper;
            prForm.IsUseTailTitle = this.IsUseTailTitle;
            prForm.Show();
        }

        private void 닫기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, which may keep the form open while a background worker is
            // busy.
            Close();
        }

        private void 형태단편화ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportXls(XlsExportType.FRAG);
        }

        private void 형태유지ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportXls(XlsExportType.KEEP);
        }

        private void pNGToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.PNG);
        }

        private void jPGToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.JPG);
        }

        private void bMPToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.BMP);
        }

        private void tIFFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.TIFF);
        }

        private void gIFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            ExportImage(ImageType.GIF);
        }

        private void pDF내보내기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportPDF(String.Empty);
        }

        private void hTML내보내기ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ExportHtml();
        }
        #endregion
    }
}
