/*
 * Partial form code that loads printable report bundles, saves and exports them, and edits label
 * scripts and page selections for the viewer. LoadDRA and LoadWebDRVPrint turn stored print items
 * into BookMark entries, each holding a cloned report template plus its data, parameters and
 * formats. Export and print paths share _dzPrintState, _printDocument and _BookMark with the rest
 * of the form. Reset and SetPrintSetForm clear the same set of per-page caches before pages are
 * rebuilt. Several public methods rethrow exceptions when the form is hosted inside a parent and
 * show a message box when it runs alone.
 */
using System;
using System.Collections.Generic;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportViewer.UI;
using DevExpress.XtraPrinting;
using System.Diagnostics;
using System.IO;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.FileManager;
using System.ComponentModel;
using System.Drawing;
using Melralia.ReportViewer.Viewer.Dialog;
using Melralia.ReportDesigner.Components.Controls;
using System.Drawing.Printing;
using System.Data;

namespace Melralia.ReportViewer.Viewer
{
	public partial class ViewerForm2 : RDForm
	{
        /// <summary>
        /// ExportDRA
        /// </summary>
        public void savedra()
        {
            // Writes the current report to a fixed path, passing the template's saved file name as
            // the entry name. The replace flag is true only when a file already exists at that
            // path.
            string path = @"c:\test.dra";
            bool isReplace = false;
            if (File.Exists(path))
                isReplace = true;
            ExportDRA(path, Path.GetFileName(_reportTemplate.SavedLocation), isReplace);
        }

		public void OpenDRA(string strFileFullPath)
        {
            {
                // With no path given, the user picks one. Cancelling leaves the path empty, so
                // nothing below runs.
                if (string.IsNullOrEmpty(strFileFullPath))
                {
                    OpenFileDialog dlg = new OpenFileDialog();
                    dlg.Title = "DRA 통합문서 파일열기";
                    dlg.Filter = "DRA File(*.dra,*.DRA)|*.dra;";
                    dlg.Multiselect = false;
                    dlg.RestoreDirectory = true;
                    try
                    {
                        if (dlg.ShowDialog() == DialogResult.OK)
                        {
                            strFileFullPath = dlg.FileName;
                        }
                        else
                        {
                            strFileFullPath = "";
                        }
                    }
                    catch (Exception ex)
                    {
                        // When the form is hosted in another control, the host gets the exception.
                        // Standalone, it is shown to the user.
                        if (Parent != null)
                        {
                            throw;
                        }
                        MessageBox.Show(ex.ToString());
                    }
                }
                if (!string.IsNullOrEmpty(strFileFullPath))
                {
                    // Order matters: bookmarks must be loaded before their visibility is set and
                    // before scripts run against them.
                    LoadDRA(strFileFullPath);
                    SetBookMarkVisiblie();
                    RunScript();
                }
            }
		}

		public string Save()
		{
            // A configured user save path sends the save through the alias dialog in SaveUser,
            // with the target file named after the template. Otherwise the Save(string) overload
            // handles it.
            if (!string.IsNullOrEmpty(_drfUserSavePath))
            {
                return SaveUser(Path.Combine(_drfUserSavePath, _reportTemplate.Name), _drfUserSavePath);
            }
            else
            {
                return Save(string.Empty);
            }
		}

        public string SaveUser(string strFileFullPath, string drfUserSavePath)
        {
            string saveFileName = string.Empty;
            try
            {
                if (_reportTemplate != null)
                {
                    // Bands are put in order before the template is written, so the saved file
                    // keeps that sequence.
                    BandsInSequence();
                    using (AddUserFileAliasDialog addForm = new AddUserFileAliasDialog())
                    {
                        // If the alias dialog is cancelled, nothing is saved, no event fires, and
                        // the method returns an empty string.
                        if (addForm.ShowDialog() == DialogResult.OK)
                        {
                            _reportTemplate.FileInformation.FileAlias = addForm.DocumentName;
                            _reportTemplate.SavedLocation = strFileFullPath;

                            // FileMode.CreateNew is passed through to the shared save routine. The
                            // name it returns is joined to drfUserSavePath for the event.
                            saveFileName = Melralia.ReportDesigner.Components.Environment.Common.SaveUser(_reportTemplate, FileMode.CreateNew);
                            EndSaveFileEventArgs e = new EndSaveFileEventArgs();
                            e.SaveFileName = Path.Combine(drfUserSavePath, saveFileName);
                            e.AliasName = _reportTemplate.FileInformation.FileAlias;
                            e.IsSuccessful = true;
                            OnEndSaveFile(e);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (Parent != null)
                {
                    throw;
                }
                MessageBox.Show(ex.Message + Environment.NewLine + ex.StackTrace);
            }
            return saveFileName;
        }

		public void PageRefresh()
		{
			UpdatePage(true);
		}

        public void SetUxPageFeedBack(bool DisableFeedBack)
        {
            uxPage1.DisableFeedBack = DisableFeedBack;
        }
        public void SetUxDrawEdge(bool isDraw)
        {
            uxPage1.IsDrawEdge = isDraw;
        }

        public void SetPrintSetForm(PrintSetFormInfo printSetInfo)
        {
            // Switching paper orientation invalidates every cached page layout, so the per-page
            // lists and the global print info are dropped here before ViewRefresh rebuilds them.
            _1PageglobalInfo = null;
            glovaldzprintList.Clear();
            delayView.Clear();
            TempListForTest.Clear();
            // The per-page component list is cleared under thisLock, so this does not race other
            // code that locks the same object.
            lock (thisLock)
            {
                uxPage1.CompenontsListPerPage.Clear();
            }
            if (_reportTemplate != null)
            {
                foreach (Report rep in _reportTemplate.ReportList)
                {
                    // PaperDirection is the inverse of IsHorizontal. A horizontal layout sets it
                    // to false, and the printer's Landscape flag is set to true below.
                    rep.PaperDirection = !printSetInfo.IsHorizontal;
                    rep._dzPrintInfoList.Clear();
                }
                _printDocument.DefaultPageSettings.Landscape = printSetInfo.IsHorizontal;
            }

            SetApprovalInfo(printSetInfo.Approvalinfo);
            SetShowDateTime(printSetInfo.IsPrintDate);
            SetShowPageNumber(printSetInfo.IsPageNum);
            SetHeader(printSetInfo.IsHeadText, printSetInfo.HeadAlign, printSetInfo.HeadText);
            SetFooter(printSetInfo.IsTailText, printSetInfo.TailAlign, printSetInfo.TailText);

            ViewRefresh();
        }

        public void SetBackGroudColor(Color color)
        {
            uxPage1.BackColor = color;
        }

        public void AutoFitZoom()
        {
            SetChangeGrid();
        }
        public void Reset()
        {
            // CancelAsync only requests cancellation. A worker may still be finishing when the
            // state below is cleared.
            if (testWorker.IsBusy)
            {
                testWorker.CancelAsync();
            }
            if (preDrawWorker.IsBusy)
            {
                preDrawWorker.CancelAsync();
            }

            _BookMark = null;
            // Each bookmark is disposed before the list is cleared. A null entry is skipped.
            foreach (var book in BookMarkList)
            {
                if (book != null)
                    book.Dispose();
            }
            BookMarkList.Clear();
            BookMarkPageInfo.Clear();
            _1PageglobalInfo = null;
            glovaldzprintList.Clear();
            delayView.Clear();
            TempListForTest.Clear();
            lock (thisLock)
            {
                uxPage1.CompenontsListPerPage.Clear();
            }
            // Marks the page control as preparing so it waits for a fresh layout after the caches
            // above are emptied.
            uxPage1. preparing = true;
            _isCallPrintDirection = false;
        }

        public void SetExportImageScale(int scale)
        {
            _exportScale = scale;
        }

        public void SetChangeFileDateFromCreateDate(string fileFullPath)
        {
            FileControl fileControl = new FileControl();
            fileControl.ChangeFileDate(fileFullPath);
        }

        public void ExportHWP(int fromPage, int toPage)
        {
            // Export only starts from preview state. In any other state the call does nothing.
            if (_dzPrintState == PrintState.preview)
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "HWP(*.hwp)|*.hwp";
                dlg.FileName = Path.GetFileNameWithoutExtension(_reportTemplate.Name);
                dlg.RestoreDirectory = true;
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    try
                    {
                        // The state switches to Hwp before ExportPrint runs, and the page range is
                        // copied into the printer settings that the export reads.
                        _dzPrintState = PrintState.Hwp;
                        _hwpCreator = new HwpCreator(string.Format("{0}", dlg.FileName));
                        _hwpCreator.UserAutoLaunch = this.UserAutoLaunch;
                        _printDocument.PrinterSettings.FromPage = fromPage;
                        _printDocument.PrinterSettings.ToPage = toPage;
                        ReportTemplate template = null;
                        // When columns must be hidden for export, the template is cloned first.
                        // After ExportPrint the clone is put back into the current bookmark and
                        // PreDraw redraws it, so the on-screen view regains its hidden columns.
                        if (_hideColsListToExport.Count > 0)
                        {
                            template = _reportTemplate.Clone() as ReportTemplate;
                            HideColsToExport();
						}
                        ExportPrint();
                        if (template != null)
                        {
                            _BookMark.ReportTemplate = template.Clone() as ReportTemplate;
                            PreDraw();
                            template.Dispose();
						}
                        _hwpCreator.SaveAs();
                        _hwpCreator.Dispose();
                    }
                    catch (Exception ex)
                    {
                        // On failure or cancel, the state returns to preview so later exports and
                        // printing can start again.
                        _dzPrintState = PrintState.preview;
                        MessageBox.Show(ex.Message.ToString());
                    }
                }
                else
                {
                    _dzPrintState = PrintState.preview;
                }
            }
        }

        public void ExportHWP()
        {
            // Exports every page, from 1 to TotalPage.
            ExportHWP(1, TotalPage);
        }

        /// <summary>
        /// 파일의 문서별칭 이름 설정
        /// </summary>
        public void SetFileAlias(string fileFullPath, string aliasName)
        {
            // Reads the file's stored information, replaces only the alias, and writes it back. A
            // missing file raises FileNotFoundException instead.
            if (File.Exists(fileFullPath))
            {
                FileControl fileControl = new FileControl();
                FileInformation fileInformation = fileControl.LoadFileInformation(fileFullPath);
                fileInformation.FileAlias = aliasName;
                fileControl.FileUpdate(fileFullPath, fileInformation);
            }
            else
            {
                throw new FileNotFoundException(Localization.LocalizationResource.ERRORMSG_FILENOTFOUND);
            }
        }
        /// <summary>
        /// 파일의 문서별칭 이름 조회
        /// </summary>
        public string GetFileAlias(string fileFullPath)
        {
            // Returns null when the file exists but its information cannot be loaded, and throws
            // when the file does not exist.
            string aliasName = "";
            if (File.Exists(fileFullPath))
            {
                FileControl fileControl = new FileControl();
                FileInformation fileInformation = fileControl.LoadFileInformation(fileFullPath);
                if (fileInformation == null)
                {
                    return null;
                }
                aliasName = fileInformation.FileAlias;
            }
            else
            {
                throw new FileNotFoundException(Localization.LocalizationResource.ERRORMSG_FILENOTFOUND);
            }
            return aliasName;
        }

        /// <summary>
        /// DRA
        /// </summary>
        public void LoadDRA(string strFilePath)
        {
            // Each name listed in the bundle is resolved under the tmpConfig folder beside the
            // executable and becomes one BookMark and one tree node. The tree, the bookmark list
            // and the XML path map are emptied first, so a load replaces the previous bundle.
            List<string> draList = null;
            try
            {
                _pageNumber = 0;
                _isLoadDRA = true;
                Cursor = Cursors.WaitCursor;
                {
                    draList = Melralia.ReportDesigner.Components.Environment.Common.LoadDraFile(strFilePath);
                    treeView1.Nodes.Clear();
                    foreach (BookMark book in BookMarkList)
                        book.Dispose();
                    BookMarkList.Clear();
                    _loadXmlPath.Clear();
                    GC.Collect();
                    _isFirstPrint = true;
                    int i = 0;
                    {
                        // Resolves every listed entry name against this folder, so the entry files
                        // must already exist there when the loop reads them.
                        var pintTempPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "tmpConfig");

                        string tmp_path = string.Empty;
                        foreach (string draFile in draList)
                        {
                            tmp_path = System.IO.Path.Combine(pintTempPath, draFile);
                            VirturePrintItems virtureTemp = Melralia.ReportDesigner.Components.Environment.Common.LoadDrvFile(tmp_path);
                            if (virtureTemp != null)
                            {
                                var xmlPath = System.IO.Path.Combine(pintTempPath, System.IO.Path.GetFileNameWithoutExtension(virtureTemp.BookMark) + ".xml");
                                // FileMode.Create creates or truncates the XML file even when the
                                // item has no DataSet. The path is recorded only when data is
                                // actually written.
                                using (FileStream fs = new FileStream(xmlPath, System.IO.FileMode.Create, System.IO.FileAccess.Write))
                                {
                                    if (virtureTemp.DataSet != null)
                                    {
                                        _loadXmlPath.Add(virtureTemp.BookMark, xmlPath);
                                        // The data is written with its schema and then disposed
                                        // and nulled, so it survives only as the XML file recorded
                                        // in _loadXmlPath under the bookmark name.
                                        virtureTemp.DataSet.WriteXml(fs, System.Data.XmlWriteMode.WriteSchema);
                                        virtureTemp.DataSet.Dispose();
                                        virtureTemp.DataSet = null;
                                    }
                                }
                                Melralia.ReportDesigner.Components.Environment.Common.SetParent(virtureTemp.ReportTemplate);
                                BookMark book = new BookMark();
                                // Cloning runs with PreviousObject mode and the mode is set back
                                // to CreateObject afterwards, because the setting is static and
                                // affects every later Clone.
                                Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.PreviousObject;
                                book.ReportTemplateOrign = virtureTemp.ReportTemplate;
                                book.ReportTemplate = virtureTemp.ReportTemplate.Clone() as ReportTemplate;
                                foreach (Report rep in book.ReportTemplate.ReportList)
                                { 
                                    //pixel -> mm
                                    if (Math.Abs((rep.Margin.X / 3.8f) - 25) < 0.1f)
                                    {
                                        rep.Margin.X += (-10)*3.8f;
                                    }
                                }
                                Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.CreateObject;

                                book.GlobalInfo = new globalprintinfo();
                                book.AliasName = virtureTemp.BookMark;
                                if (virtureTemp.DataParam != null)
                                {
                                    foreach (DataRow row in virtureTemp.DataParam.Rows)
                                    {
                                        // A key that appears more than once keeps the value from
                                        // its last row.
                                        if (book.GlobalInfo.PrintDataSet.Params.ContainsKey(row["key"].ToString()) == true)
                                        {
                                            book.GlobalInfo.PrintDataSet.Params[row["key"].ToString()] = row["value"];
                                        }
                                        else
                                        {
                                            book.GlobalInfo.PrintDataSet.Params.Add(row["key"].ToString(), row["value"]);
                                        }
                                    }
                                }
                                if ( virtureTemp.DataFormatDic != null)
                                {
                                    book.DataFormatDic = virtureTemp.DataFormatDic.Copy();
                                }
                                // The original template is saved under the alias and then
                                // disposed. Only the clone stays on the bookmark.
                                Melralia.ReportDesigner.Components.Environment.Common.SaveRPTFile(book.AliasName, book.ReportTemplateOrign);
                                book.ReportTemplateOrign.Dispose();
                                book.ReportTemplateOrign = null;
                                BookMarkList.Add(book);
                                TreeNode node = treeView1.Nodes.Add(book.AliasName);
                                node.Tag = book;
                                HideColumn(book.ReportTemplate);
                                CheckBandDataContainType(book);

                                SetReportTemplateInit(book.ReportTemplate);

                                // The first loaded bookmark becomes current only if no bookmark
                                // was already current. The method does not reset _BookMark.
                                if (_BookMark == null)
                                {
                                    _BookMark = book;
                                }

                                // i counts only entries that loaded. So the printer and page
                                // settings come from the last entry only when every listed entry
                                // loaded; if any entry returned null, they are left unchanged.
                                i++;
                                if (i == draList.Count)
                                {
                                    virtureTemp.PrintInfo.GetPrintInfo(_printDocument.PrinterSettings, _printDocument.DefaultPageSettings);
                                }
                            }
                        }
                        // A collection is forced after the DataSets have been written out and
                        // disposed.
                        GC.Collect();
                    }
                }
            }
            catch (Exception ex)
            {
                if (Parent != null)
                {
                    throw;
                }
                MessageBox.Show(ex.ToString());
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads a single print file and appends it as a bookmark that becomes current. Unlike
        /// LoadDRA, it does not clear existing bookmarks, and its data and parameters go into the
        /// form-wide _globalInfo rather than the bookmark's own GlobalInfo.
        /// </summary>
        public void LoadWebDRVPrint(string fileFullPath)
        {
            try
            {
                WriteLog("WebViewer Client Working Start");
                VirturePrintItems virtureTemp = Melralia.ReportDesigner.Components.Environment.Common.LoadDrv(fileFullPath);
                WriteLog(string.Format("Print File Loading : {0}", fileFullPath));
                if (virtureTemp != null)
                {
                    WriteLog("FileContents is Not Null");
                    BookMark book = new BookMark();
                    // Same clone-mode switch as in LoadDRA. The static mode must be restored to
                    // CreateObject after the clone.
                    Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.PreviousObject;
                    book.ReportTemplateOrign = virtureTemp.ReportTemplate;
                    book.ReportTemplate = virtureTemp.ReportTemplate.Clone() as ReportTemplate;
                    Melralia.ReportDesigner.Components.Environment.Common.SourceObjectCloneType = CloneType.CreateObject;

                    book.GlobalInfo = new globalprintinfo();
                    BookMarkList.Add(book);
                    _BookMark = book;
                    WriteLog("Settings BookMark");
                    
                    
                    // Only a DataSet with at least one table is added. An empty one is logged and
                    // skipped.
                    if (virtureTemp.DataSet != null && virtureTemp.DataSet.Tables.Count > 0)
                    {
                        _globalInfo.PrintDataSet.Add(virtureTemp.DataSet);
                        WriteLog("Settings DataSet");
                    }
                    else
                    {
                        WriteLog("DataSet is Null or DataTables Count is 0");
                    }
                    if (virtureTemp.DataParam != null)
                    {
                        foreach (DataRow row in virtureTemp.DataParam.Rows)
                        {
                            // A parameter already present is overwritten, so values from this file
                            // replace earlier ones with the same key.
                            if (_globalInfo.PrintDataSet.Params.ContainsKey(row["key"].ToString()) == true)
                            {
                                _globalInfo.PrintDataSet.Params[row["key"].ToString()] = row["value"];
                            }
                            else
                            {
                                _globalInfo.PrintDataSet.Params.Add(row["key"].ToString(), row["value"]);
                            }
                        }
                        if (virtureTemp.DataParam.Rows.Count > 0)
                        {
                            WriteLog("Settings DataParams");
                        }
                        else
                        {
                            WriteLog("DataParams is 0");
                        }
                    }
                    else
                    {
                        WriteLog("DataParams is Null");                        
                    }
                    HideColumn(book.ReportTemplate);
                    CheckBandDataContainType(book);

                    SetReportTemplateInit(book.ReportTemplate);

                    // The page index is built only when the file marks it as used. The title list
                    // is set before the index data.
                    if (virtureTemp.PageIndexInfo.isUse == true)
                    {
                        SetPageIndexTitle(virtureTemp.PageIndexInfo.stringList);
                        SetPageIndex(virtureTemp.PageIndexInfo.name, virtureTemp.PageIndexInfo.dt, virtureTemp.PageIndexInfo.groupArray, virtureTemp.PageIndexInfo.dynamicColumnArray,
                            virtureTemp.PageIndexInfo.fixedColumnArray, virtureTemp.PageIndexInfo.dynamicValueArray, virtureTemp.PageIndexInfo.startColumnIndex, virtureTemp.PageIndexInfo.endColumnIndex);
                    }
                }
                else
                {
                    WriteLog(string.Format("FileContents is Null : {0}", fileFullPath));
                }
                WriteLog("WebViewer Client Working End");
            }
            catch (Exception ex)
            {
                // This method always reports errors itself and never rethrows, even when the form
                // is hosted.
                MessageBox.Show(ex.Message, Localization.LocalizationResource.ERRORMSG_ERROR, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public string GetDrfFilePath()
        {
            return _drfFilePath;
        }

        public DataTableCollection GetDataSetInfo()
        {
            // Returns the tables of the first DataSet only, or null when there is none.
            if (_tempDzDataSet != null && _tempDzDataSet.Count() > 0)
            {
                return _tempDzDataSet[0].Tables;
            }
            return null;            
        }

        public Dictionary<string, object> GetDataParamInfo()
        {
            if (_tempDzDataSet != null && _tempDzDataSet.Count() > 0)
            {
                // Parameters belong to the whole collection, not to one DataSet. Null is returned
                // when the collection holds no DataSet.
                return _tempDzDataSet.Params;
            }
            return null;
        }

        public void SetSelectionPageNumber(List<int> lstPageNumber)
        {
            // A null or empty list leaves the current selection unchanged. Otherwise the caller's
            // own list becomes the selection and is sorted in place, so the caller sees it
            // reordered.
            if (lstPageNumber != null && lstPageNumber.Count > 0)
            {
                _selectionPageNumber.Clear();
                _selectionPageNumber = lstPageNumber;
                _selectionPageNumber.Sort();
            }
        }

        public bool SetSelectionPageNumber(string pages)
        {            
            // The selection is cleared first, so a rejected input leaves it empty. Example:
            // "1,3-5,8" splits into "1", "3-5" and "8". "3-5" goes to SetRangeSelectionPage, while
            // 1 and 8 are parsed and added, then sorted. pages must not be null.
            _selectionPageNumber.Clear();
            string[] pa = pages.Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            
            foreach (string s in pa)
            {
                string[] str = s.Split(new string[] { "-" }, StringSplitOptions.RemoveEmptyEntries);
                // Only a piece with exactly two parts after splitting on '-' is treated as a
                // range. Inputs such as "5-" or "1-2-3" fall through to Int32.Parse of the whole
                // piece, which fails and ends in the invalid-character message.
                if (str.Length == 2)
                {
                    if (!SetRangeSelectionPage(str))
                    { 
                        return false;
                    }
                    continue;
                }
                    int j = 0;
                    try
                    {
                        j = Int32.Parse(s);
                        if (!_selectionPageNumber.Contains(j))
                        {
                            // Zero or a negative page rejects the whole input. So does a page
                            // number that appears twice: "2,2" stops at the second 2 with an empty
                            // selection.
                            if (j == 0 || j < 0)
                            {
                                MessageBox.Show("0 또는 음수를 입력 할 수 없습니다.");
                                _selectionPageNumber.Clear();
                                return false;
                            }
                            _selectionPageNumber.Add(j);
                        }
                        else
                        {
                            MessageBox.Show(string.Format("{0}은(는) 이미 포함 되어있습니다.", j), "ViewerForm");
                            _selectionPageNumber.Clear();
                            return false;
                        }
                    }
                    catch
                    {
                        MessageBox.Show(string.Format("잘못된 문자가 포함되어있습니다.\n문자 : {0}", s), "ViewerForm");
                        _selectionPageNumber.Clear();
                        return false;
                    }
            }
            if (_selectionPageNumber.Count > 0)
            {
                _selectionPageNumber.Sort();
            }
            return true;
        }

        public void ClearSelectionPageNumber()
        {
            _selectionPageNumber.Clear();
        }

        public DataTable GetScriptFromControl()
        {
            // Builds an editable translation table. The first four columns are read-only, so only
            // ChangeLanguage can be edited. Rows are added with four values, leaving
            // ChangeLanguage empty until the user fills it in.
            DataTable dt = new DataTable();
            dt.Columns.Add("ReportName");
            dt.Columns.Add("ControlName");
            dt.Columns.Add("ControlID");
            dt.Columns.Add("DefaultScript");
            dt.Columns.Add("ChangeLanguage");
            for (int i = 0; i < 4; i ++)
            {
                dt.Columns[i].ReadOnly = true;
            }
            foreach (Report rep in _reportTemplate.ReportList)
            {
                // One row is added per string that GetScriptString returns from a label's
                // start-bind script. Labels with an empty script are skipped.
                foreach (ControlLabel control in rep.GetChildComponent<ControlLabel>(true))
                {
                    if (!string.IsNullOrEmpty(control.StartBindScript))
                    {                        
                        List<string> list = GetScriptString(control.StartBindScript);
                        foreach (string str in list)
                        {
                            dt.Rows.Add(new object[] { rep.Name, control.Name, control.Id, str });                             
                        }
                    }
                }
            }
            return dt;
        }

        public DataTable GetScriptFromControl_DataOrParamLabel()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ReportName");
            dt.Columns.Add("ControlName");
            dt.Columns.Add("ControlID");
            dt.Columns.Add("FieldName");
            dt.Columns.Add("ParameterName");
            foreach (Report rep in _reportTemplate.ReportList)
            {
                foreach (ControlLabel control in rep.GetChildComponent<ControlLabel>(true))
                {
                    // Only data labels and parameter labels produce rows. The column that does not
                    // apply is set to an empty string.
                    if (control.DataType == DataTypes.DataLabel)
                    {
                        dt.Rows.Add(new object[] { rep.Name, control.Name, control.Id, control.FieldName, "" });
                    }
                    else if (control.DataType == DataTypes.ParameterLabel)
                    {
                        dt.Rows.Add(new object[] { rep.Name, control.Name, control.Id, "", control.ParameterName });
                    }
                }
            }
            return dt;
        }

        public void SetScriptToControl(DataTable dt)
        {
            // Rows match a label only when report name, control name and control ID are all equal.
            // Every label is compared with every row.
            foreach (Report rep in _reportTemplate.ReportList)
            {
                foreach (ControlLabel control in rep.GetChildComponent<ControlLabel>(true))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (rep.Name == row["ReportName"].ToString() && control.Name == row["ControlName"].ToString() && control.Id == row["ControlID"].ToString())
                        {
                            // An unfilled ChangeLanguage reads as an empty string, so untranslated
                            // rows leave the script untouched.
                            if (string.IsNullOrEmpty(row["ChangeLanguage"].ToString()))
                            {
                                continue;
                            }
                            List<string> list = GetScriptString(control.StartBindScript);
                            foreach (string str in list)
                            {
                                // Example: DefaultScript "Total" and ChangeLanguage "Sum" turn
                                // every CL("Total") in the script into CL("Sum").
                                string defSrt = string.Format("CL(\"{0}\")", row["DefaultScript"].ToString());
                                string langStr = string.Format("CL(\"{0}\")", row["ChangeLanguage"].ToString());
                                string value = control.StartBindScript.Replace(defSrt, langStr);
                                control.StartBindScript = value;
                            }
                        }
                    }
                }
            }
        }

        public void SetScriptToControl_DataOrParamLabel(DataTable dt)
        {
            foreach (Report rep in _reportTemplate.ReportList)
            {
                foreach (ControlLabel control in rep.GetChildComponent<ControlLabel>(true))
                {
                    foreach (DataRow row in dt.Rows)
                    {
                        if (rep.Name == row["ReportName"].ToString() && control.Name == row["ControlName"].ToString() && control.Id == row["ControlID"].ToString())
                        {
                            // An empty cell leaves that property unchanged. Only filled-in names
                            // overwrite the label's parameter or field binding.
                            if (!string.IsNullOrEmpty(row["ParameterName"].ToString()))
                            {
                                control.ParameterName = row["ParameterName"].ToString();
                            }
                            if (!string.IsNullOrEmpty(row["FieldName"].ToString()))
                            {
                                control.FieldName = row["FieldName"].ToString();
                            }
                        }
                    }
                }
            }
        }

        public int GetSelectionPageCount()
        {
            return _selectionPageNumber.Count;
        }

        public void SetUseBackgroundShadowColor(bool visible)
        {
            if (_reportTemplate == null)
            {
                return;
            }

            // Only a false argument does anything. Labels drawn as Label whose background is
            // neither transparent nor white become transparent. Passing true does not restore the
            // earlier colours.
            if (visible == false)
            {
                foreach (ControlLabel _control in _reportTemplate.GetChildComponent<ControlLabel>(true))
                {
                    if (_control.DrawingType != EdrawType.Label || _control.BackGroundColor == Color.Transparent || _control.BackGroundColor == Color.White)
                    {
                        continue;
                    }
                    _control.BackGroundColor = Color.Transparent;
                }
            }            
        }

        public void TiffMerge(string coverFilePath, string contentFilePath, string saveFilePath, bool isConvertCompress)
        {
            using (TiffCreator creator = new TiffCreator())
            {
                creator.IsUserCoverFile = true;
                // Both images are loaded from disk and combined into saveFilePath, with the cover
                // image first. They are disposed once the combined file is written.
                Image coverImage = Image.FromFile(coverFilePath);
                Image contentImage = Image.FromFile(contentFilePath);
                creator.FilePath = saveFilePath;
                creator.CombineCover(coverImage, contentImage, false);
                
                if (isConvertCompress)
                {
                    // Recompression runs after the combine, on the file just written.
                    creator.ChangeCompressType(false);
                }
                coverImage.Dispose();
                contentImage.Dispose();
                coverImage = null;
                contentImage = null;
            }
        }

        public void TiffMerge(List<string> tiffFiles, string saveFilePath, bool isConvertCompress)
        {
            // Every path is checked before anything is written. The first missing file shows an
            // error and stops the merge, so no output file is created.
            foreach (string file in tiffFiles)
            {
                if (!File.Exists(file))
                {
                    string message = string.Format("다음 경로에 파일이 존재하지 않습니다.\n작업을 중단합니다.\n{0}", file);
                    MessageBox.Show(message, "ViewerForm", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            using (TiffCreator creator = new TiffCreator())
            {
                creator.FilePath = saveFilePath;
                creator.CombineCover(tiffFiles, false);
                if (isConvertCompress)
                {
                    creator.ChangeCompressType(false);
                }
            }            
        }

        private void _printDocument_BeginPrint(object sender, PrintEventArgs e)
        {
            // The page range is captured from the printer settings at the start of each print job.
            ToPage = PrintDocument.PrinterSettings.ToPage;
            FromPage = PrintDocument.PrinterSettings.FromPage;

            _progressForm = new PrintProgress();
            _progressForm.StartPosition = FormStartPosition.Manual;
            // Centres the progress window over the parent form, or over this form when there is
            // none. Example: parent X 100, width 800 and progress width 300 give X = 100 + (800 -
            // 300) / 2 = 350. When this form sits at (0,0), the screen centre is used instead.
            Form parent = this.ParentForm ?? this;

            if (Location.X != 0 || Location.Y != 0)
            {
                _progressForm.Location = new Point(parent.Location.X + (parent.Width - _progressForm.Width) / 2,
                   parent.Location.Y + (parent.Height - _progressForm.Height) / 2);
            }
            else
            {
                _progressForm.StartPosition = FormStartPosition.CenterScreen;
            }
            // The window is shown only when progress display is enabled, but it still receives the
            // print type and page range below.
            if (_isProgressShow)
            {
                _progressForm.Show(this);
            }
            // SetType must run on the progress window's own thread, so it is marshalled with
            // BeginInvoke when called from another thread.
            if (_progressForm.InvokeRequired)
            {
                _progressForm.BeginInvoke(
                    new Action<PrintState, int, int>(_progressForm.SetType),
                    new object[] { _dzPrintState, FromPage, ToPage });
            }
            else
            {
                _progressForm.SetType(_dzPrintState, FromPage, ToPage);
            }
        }
	}
}
