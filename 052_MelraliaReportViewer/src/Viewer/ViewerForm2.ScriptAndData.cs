/*
 * Lets a host program drive the report viewer: load a report template file, feed it parameters and
 * data tables, merge field definitions into the template, move between pages, zoom, switch toolbar
 * and menu items, and start printing. SetScript comes first, because it stores the template path,
 * which SetColumnInfo later rewrites, and picks the default table name that the one-argument
 * SetRecordset uses. SetStringData, SetStringUserData and SetRecordset all write into
 * _globalInfo.PrintDataSet, which GetRecordset hands back. RunScript and RunPrint then call Print.
 * Most public methods share one error rule: when the form has a Parent the exception is rethrown
 * to the caller, otherwise it is shown in a message box and the method returns normally.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Melralia.ReportViewer.UI;

using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using DevExpress.XtraPrinting;
using System.Drawing.Imaging;
using Localization;

namespace Melralia.ReportViewer.Viewer
{
	/// <summary>
	/// ViewerForm2에 대한 요약 설명입니다.
	/// </summary>
	public partial class ViewerForm2 : Melralia.ReportViewer.UI.RDForm
	{
        /// <summary>
        /// Loads the template at fileFullPath into the form, titles the window and print document
        /// after it, and, when _isUseUI is set, adjusts the paper size and picks a default table
        /// name.
        /// </summary>
        public void SetScript(string fileFullPath)
        {
            try
            {
                // The path is stored before the existence check, so _drfFilePath holds the
                // requested path even when the file is missing and the form is then closed.
                _drfFilePath = fileFullPath;
                if (File.Exists(fileFullPath))
                {
                    ReportTemplate reportTemplate = Melralia.ReportDesigner.Components.Environment.Common.LoadDrf(fileFullPath, false);
                    this.rdtitlelabel.Text = "DR Viewer - "+fileFullPath;
                    _printDocument.DocumentName = Path.GetFileNameWithoutExtension(fileFullPath);

                    // The default-table lookup below reads the _reportTemplate field, not the
                    // local reportTemplate, so it relies on what this call leaves in that field.
                    this.SetReportTemplate(reportTemplate);
                    // Without the UI flag, neither paper-size handling nor the default table name
                    // runs, so _defaultTableName keeps whatever value it already had.
                    if (_isUseUI)
                    {
                        SetPaperSizeFromPrinter();
                        // Only paper kinds with RawKind 0 (PaperKind.Custom), 48, 49 or above 118,
                        // the highest value PaperKind defines, go on to the size check; every
                        // named standard size is kept as the printer reports it.
                        if (PrintDocument.DefaultPageSettings.PaperSize.RawKind == 0
                            || PrintDocument.DefaultPageSettings.PaperSize.RawKind == 48
                            || PrintDocument.DefaultPageSettings.PaperSize.RawKind == 49
                            || PrintDocument.DefaultPageSettings.PaperSize.RawKind > 118)
                        {
                            // PaperSize is in hundredths of an inch, so a side of 2 or less is
                            // effectively no size; a custom 0 by 0 entry falls back to the
                            // template's page size, while a custom 827 by 1169 entry is kept.
                            if (PrintDocument.DefaultPageSettings.PaperSize.Height <= 2
                                || PrintDocument.DefaultPageSettings.PaperSize.Width <= 2)
                            {
                                SetPrinterPageSize(reportTemplate);
                            }
                        }
                        
                        // The default table is the first table of the first data schema; an empty
                        // DZIList, or a first schema with no tables, leaves _defaultTableName
                        // unchanged.
                        if (_reportTemplate.DataTree.DZIList != null && _reportTemplate.DataTree.DZIList.Count > 0)
                        {
                            if (_reportTemplate.DataTree.DZIList[0].DZITableList.Count > 0)
                            {
                                _defaultTableName = _reportTemplate.DataTree.DZIList[0].DZITableList[0].Name;
                            }
                        }
                    }
                    
                }
                else
                {
                    // The message is built from a localized format string with the missing path
                    // inserted, and the form is closed rather than left open with no template.
                    MessageBox.Show(string.Format(LocalizationResource.INFOMESSAGE_CANNOTLOADDRF, fileFullPath));
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // A form hosted inside another control lets the caller handle the error; a
                // top-level form reports it to the user and carries on.
                if (this.Parent != null)
                    throw;
                MessageBox.Show(ex.ToString());
            }
        }

        public void SetHeaderText(string text)
        {
            this.rdtitlelabel.Text = text;
        }

        /// <summary>
        /// Moves the named report to position index in the report list by removing it and inserting
        /// it again; nothing happens when there is no template or the name is not found.
        /// </summary>
        public void SetReportIndex(string ReportName, int index)
        {
            if (null != _reportTemplate)
            {
                // ContainsKey returns a position here, not a bool; a negative value means no
                // report has that name.
                int rIndex = _reportTemplate.ReportList.ContainsKey(ReportName);
                if (0 <= rIndex)
                {
                    Report currentReport = _reportTemplate.ReportList[rIndex];
                    // The insert position counts after the removal: with [A, B, C], moving C to 0
                    // gives [C, A, B], and moving A to 2 gives [B, C, A].
                    _reportTemplate.ReportList.ReportObejct.RemoveAt(rIndex);
                    _reportTemplate.ReportList.ReportObejct.Insert(index, currentReport);
                }
            }
        }

        /// <summary>
        /// 표준호자 사용자 화면과 연동 하여 데이타 셋 및 Drf형식 변경.
        /// </summary>
        /// <param name="parameterKey">
        /// 표준호자 사용자 화면: 파라메터 Key
        /// </param>
        /// <param name="parameterValue">
        /// 표준호자 사용자 화면: 파라메터 Value
        /// </param>
        public void SetStringData(string parameterKey, object parameterValue)
        {
            try
            {
                // An empty key or a null value is skipped without any message.
                if (!string.IsNullOrEmpty(parameterKey) && parameterValue != null)
                {
                    // Keys are upper-cased and values stored as strings, so "name" and "NAME"
                    // address the same parameter and a number 5 is kept as "5".
                    this._globalInfo.PrintDataSet.Params.Add(parameterKey.ToUpper(), parameterValue.ToString());
                }
            }
            catch (Exception ex)
            {
                if (this.Parent != null)
                    throw;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 표준 호자 항목을 표현 하기위해 사용.
        /// </summary>
        /// <param name="parameterKey"></param>
        /// <param name="parameterValue"></param>
        public void SetStringUserData(string parameterKey, object parameterValue)
        {
            try
            {
                if (!string.IsNullOrEmpty(parameterKey) && parameterValue != null)
                {
                    // Same rules as SetStringData, but the pair goes into UserParams, a separate
                    // collection from Params.
                    this._globalInfo.PrintDataSet.UserParams.Add(parameterKey.ToUpper(), parameterValue.ToString());
                }
            }
            catch (Exception ex)
            {
                if (this.Parent != null)
                    throw;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// 표준호자 사용자 화면과 연동 하여 데이타 셋 및 Drf형식 변경.
        /// </summary>
        /// <param name="tableName">
        /// 표준호자 사용자 화면: DZITable.Name
        /// </param>
        /// <param name="dataTable">
        /// 표준호자 사용자 화면: DZITable의 DataRow 형식
        /// </param>
        public void SetRecordset(string tableName, DataTable dataTable)
        {
            try
            {
                // Creates the first DataSet on demand; every table from any call is added to
                // DataSet 0 only, never to later ones.
                if (this._globalInfo.PrintDataSet.Count() <= 0)
                {
                    this._globalInfo.PrintDataSet.Add(new DataSet());
                }
            
                // A null table or one with no columns is ignored, though an empty DataSet may
                // already have been created above.
                if (dataTable != null && dataTable.Columns.Count > 0)
                {
                    // The caller's own DataTable object is renamed and added, and every column
                    // change below happens on that same object the caller holds.
                    dataTable.TableName = tableName;                
                    // DataTableCollection rejects a second table with the same name in the same
                    // DataSet, so calling twice with one tableName throws, and the catch then
                    // handles it.
                    this._globalInfo.PrintDataSet[0].Tables.Add(dataTable);

                    //기본키 삭제
                    
                    dataTable.PrimaryKey = null;

                    // Removing and re-adding the temporary column ensures it exists, is typed
                    // decimal and holds no earlier values, whatever the caller supplied.
                    if (dataTable.Columns.Contains(_drdTempDecimalCol))
                    {   //기존컬럼 삭제
                        dataTable.Columns.Remove(_drdTempDecimalCol);
                    }
                    //컬럼 추가
                    dataTable.Columns.Add(_drdTempDecimalCol, typeof(decimal));
                    
                    
                    if (dataTable.Columns.Contains("DRDSEQ"))
                    {   //기존컬럼 삭제
                        dataTable.Columns.Remove("DRDSEQ");
                    }
                    //컬럼 추가
                    dataTable.Columns.Add("DRDSEQ", typeof(decimal));
                    // DRDSEQ numbers the rows from zero in their current order: three rows get 0,
                    // 1 and 2, rebuilt on each call so any supplied values are replaced.
                    for (int i = 0; i < dataTable.Rows.Count; i++)
                        dataTable.Rows[i]["DRDSEQ"] = i;
                    
                    // ROW_STATE is only removed and never added back, so the stored table never
                    // carries that column.
                    if (dataTable.Columns.Contains("ROW_STATE"))
                    {   //기존컬럼 삭제
                        dataTable.Columns.Remove("ROW_STATE");
                    }
                }
            }
            catch (Exception ex)
            {
                if (this.Parent != null)
                    throw;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Uses the table name chosen by SetScript, so SetScript with the UI flag set has to run
        /// first for this name to come from the template.
        /// </summary>
        public void SetRecordset(DataTable dataTable)
        {
            SetRecordset(_defaultTableName, dataTable);
        }

        /// <summary>
        /// Changes PageNumber by the requested step and redraws; if the number did not change, or
        /// UpdatePage reports failure, the page shown stays as before.
        /// </summary>
        public void SetPageMove(PageMovePostion postion)
        {
            int prevPage = this.PageNumber;
            // This local counts pages shown at once in the grid, not pages in the report: with
            // Rows 1 and Cols 2 it is 2 × 3 = 6, so NEXTGROUP from page 3 asks for page 9.
            int totalPage = (uxPage1.Rows + 1) * (uxPage1.Cols + 1);//totalPage
            switch (postion)
            {
                case PageMovePostion.BEFORE:
                    PageNumber--;
                    break;
                case PageMovePostion.FIRST:
                    PageNumber = 1;
                    break;

                case PageMovePostion.LAST:
                    // LAST uses the TotalPage property, the report's page count, not the local
                    // grid size above.
                    PageNumber = TotalPage;
                    break;

                case PageMovePostion.NEXT:
                    PageNumber++;
                    break;

                case PageMovePostion.BEFOREGROUP:
                    PageNumber = PageNumber - totalPage;
                    break;

                case PageMovePostion.NEXTGROUP:
                    PageNumber = PageNumber + totalPage;
                    break;
                case PageMovePostion.NONE:
                    break;
            }
            // Comparing with the saved number also catches a PageNumber setter that refused the
            // change, as well as NONE, so no redraw happens then.
            if (prevPage == PageNumber)
            {

                return;
            }
            if (postion != ViewerForm2.PageMovePostion.NONE)
            {
                if (!UpdatePage())
                {
                    // When the redraw fails the earlier page number is restored, so PageNumber and
                    // the page on screen stay in step.
                    this.PageNumber = prevPage;
                    return;
                }
            }

        }
        
        /// <summary>
        /// Merges field definitions from dtFields (CODE, NAME, optional TABLENAME) into one data
        /// schema of the template and parameter definitions from dtParams (CODE, NAME) into its
        /// ParameterList, then writes the template file back only if something changed.
        /// </summary>
        public void SetColumnInfo(DataTable dtFields,DataTable dtParams)
        {
            bool isAddDataSchema = false; //DataSchema 추가 여부   
            bool isDRFChanged = false; //DRF 변경여부

            DZI dzi = null;
            DZITable dziTable = null;
            DZIField dziField = null;
            string defalutTableName = string.Empty, dziName = string.Empty;

            string strFieldName = string.Empty;
            string strFieldComment = string.Empty;
            string strFileTableName = string.Empty;

            try
            {
                // The flag is set before any work, so it stays set even when the merge fails
                // partway.
                _isColumnSet = true;

                string filePath = this._drfFilePath;

                DataTree dataTree = this._reportTemplate.DataTree;

                // Only the first entry the dictionary enumeration yields is used, giving the
                // schema name and its first table name; an entry with an empty list throws on
                // Value[0] and ends in the catch.
                Dictionary<string, List<string>> dziNames = GetDziNameAtBand(_reportTemplate);
                foreach (KeyValuePair<string, List<string>> item in dziNames)
                {
                    dziName = item.Key;
                    defalutTableName = item.Value[0];
                    break;
                }
                // Without any schema referenced by a band, fields go into a schema named
                // "DataSetName".
                if (string.IsNullOrEmpty(dziName))
                    dziName = "DataSetName";

                foreach (DZI dziValue in dataTree.DZIList)
                {
                    // Schema names match ignoring case under the current culture, so "Sales" finds
                    // an existing "SALES".
                    if (dziValue.Name.Equals(dziName, StringComparison.CurrentCultureIgnoreCase))
                    {
                        dzi = dziValue;
                        break;
                    }
                }

                // A new schema is only built here; it joins the DataTree further down, and only if
                // a field or comment actually changed.
                if (null == dzi)
                {
                    dzi = new DZI();
                    dzi.Name = dziName;
                    isAddDataSchema = true; //DataSchema 추가 여부 설정
                }

                foreach (DataRow drv in dtFields.Rows)
                {
                    strFieldName = string.Empty;
                    strFieldComment = string.Empty;
                    strFileTableName = string.Empty;
                    // A missing value in a DataRow is DBNull rather than null, but DBNull's
                    // ToString gives an empty string, so either way the text ends up empty.
                    strFieldName = drv["CODE"] == null ? "" : drv["CODE"].ToString();
                    strFieldComment = drv["NAME"] == null ? "" : drv["NAME"].ToString();
                    strFileTableName = drv["TABLENAME"] == null ? "" : drv["TABLENAME"].ToString();
                    // A row without a table name goes to the band's first table, or to
                    // "DataTableName" when no band table was found.
                    if (string.IsNullOrEmpty(strFileTableName))
                    {
                        if (!string.IsNullOrEmpty(defalutTableName))
                            strFileTableName = defalutTableName;
                        else
                            strFileTableName = "DataTableName";
                    }

                    // A table missing from the schema is created and attached here; a new table
                    // always gets its first field next, which is what marks the template as
                    // changed.
                    if (null == dzi[strFileTableName])
                    {
                        dziTable = new DZITable();
                        dziTable.Name = strFileTableName;
                        dzi.DZITableList.Add(dziTable);
                    }
                    else
                        dziTable = dzi[strFileTableName];

                    // 테이블에 해당 필드가 없으면 새로 생성해서 추가해준다.
                    if (null == dziTable[strFieldName])
                    {
                        dziField = new DZIField();
                        dziField.Name = strFieldName;
                        dziField.Comment = strFieldComment;
                        dziTable.DZIFieldList.Add(dziField);
                        isDRFChanged = true;
                    }
                    else
                    {
                        // For rows repeating the same CODE in one table, the existing field is
                        // reused and the last row's NAME becomes its comment.
                        dziField = dziTable[strFieldName];
                        if (dziField.Comment != strFieldComment)
                        {
                            dziField.Comment = strFieldComment;
                            isDRFChanged = true;
                        }
                    }
                }

                // Both flags must hold: a schema that existed already is part of the tree, and a
                // new one is only worth adding if it received fields.
                if (isAddDataSchema)
                {
                    if (isDRFChanged)
                        dataTree.DZIList.Add(dzi);
                }

                foreach (DataRow drv in dtParams.Rows)
                {
                    strFieldName = string.Empty;
                    strFieldComment = string.Empty;
                    strFieldName = drv["CODE"] == null ? "" : drv["CODE"].ToString();
                    strFieldComment = drv["NAME"] == null ? "" : drv["NAME"].ToString();

                    // Parameters match by name ignoring case; entries with an empty name never
                    // match, so they are not updated here.
                    DZIField findDziField = dataTree.ParameterList.Find(delegate (DZIField f) { if (!string.IsNullOrEmpty(f.Name)) return f.Name.Equals(strFieldName, StringComparison.CurrentCultureIgnoreCase); else return false; });
                    // A parameter not yet in the template is appended with its comment, and an
                    // existing one only counts as a change when its comment differs.
                    if (null == findDziField)
                    {
                        findDziField = new DZIField();
                        findDziField.Name = strFieldName;
                        findDziField.Comment = strFieldComment;
                        dataTree.ParameterList.Add(findDziField);
                        isDRFChanged = true;
                    }
                    else
                    {
                        if (strFieldComment != findDziField.Comment)
                        {
                            findDziField.Comment = strFieldComment;
                            isDRFChanged = true;
                        }
                    }
                }

                if (isDRFChanged)
                {
                    // The write time is read before Melralia.ReportDesigner.Components.Environment.Common.FileUpdate and written back after it,
                    // so adding field definitions leaves the template's modified date as it was.
                    // When filePath is empty the read is skipped and updatedTime keeps its default
                    // value.
                    DateTime updatedTime = new DateTime();

                    if (!string.IsNullOrEmpty(filePath))
                    {
                        FileInfo oldFileInfo = new FileInfo(filePath);
                        updatedTime = oldFileInfo.LastWriteTime;
                    }
                        

                    // DRF변경
                    Melralia.ReportDesigner.Components.Environment.Common.FileUpdate(filePath, dataTree);
                    // 수정일 원복
                    FileInfo fileInfo = new FileInfo(filePath);
                    fileInfo.LastWriteTime = updatedTime;
                }
            }
            catch (Exception ex)
            {
                if (this.Parent != null)
                    throw;
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Jumps straight to page, accepting 0 up to the number of entries in
        /// CompenontsListPerPage; anything outside is ignored.
        /// </summary>
        public void SetPageMove(int page)
        {
            if (page < 0 || page > this.uxPage1.CompenontsListPerPage.Count)
                return;

            this.PageNumber = page;
            // Unlike the enum overload, UpdatePage's result is not checked, so PageNumber keeps
            // the requested value even if the redraw fails.
            UpdatePage();
        }

        /// <summary>
        /// Takes a percentage from 0 to 500 and passes it on as a factor; values outside that range
        /// are ignored.
        /// </summary>
        public void SetZoom(int scale)
        {
            if (scale < 0 || scale > 500)
                return;

            // The float cast keeps the fraction: 150 becomes 1.5, where integer division would
            // give 1.
            SetZoom((float)scale / 100);
        }

        public int GetZoom()
        {
            // Convert.ToInt32 rounds to the nearest whole number instead of truncating, so a
            // factor of 1.15 whose product lands at 114.99999 still gives 115.
            int returnValue = Convert.ToInt32(Zoom * 100);

            return returnValue;
        }
 
        public int GetTotalPage()
        {
            return this.TotalPage;
        }

        public int GetCurrentPage()
        {
            return this.PageNumber;
        }

        /// <summary>
        /// Returns the same DzDataSet that SetStringData, SetStringUserData and SetRecordset write
        /// into, so changes to it affect the report data.
        /// </summary>
        public DzDataSet GetRecordset()
        {
            return this._globalInfo.PrintDataSet;
        }

        /// <summary>
        /// Sets Enabled for each toolbar button and menu item from the flags: a set flag disables
        /// its controls, a clear flag enables them, so each call fully decides the state of every
        /// control it lists, and a value with no flags enables them all.
        /// </summary>
        public void SetUnableControl(ViewerControl controls)
        {
            //Viewer mode
            if (null == this.mnuBeforePage)
                return;

            //before page
            if ((controls & ViewerControl.BeforePage) != 0)
            {                
                this.mnuBeforePage.Enabled = false;
                this.tsbBeforePage.Enabled = false;
            }
            else
            {
                this.mnuBeforePage.Enabled = true;
                this.tsbBeforePage.Enabled = true;
            }

            //export excel
            if ((controls & ViewerControl.ExportExcel) != 0)
            {
                // The ExportExcel flag covers four controls at once: three menu items and the
                // toolbar button.
                this.mnuExportExcel.Enabled = false;
                this.mnuExportExcel1.Enabled = false;
                this.mnuExportExcel2.Enabled = false;
                this.tstExportExcel.Enabled = false;
            }
            else
            {
                this.mnuExportExcel.Enabled = true;
                this.mnuExportExcel1.Enabled = true;
                this.mnuExportExcel2.Enabled = true;
                this.tstExportExcel.Enabled = true;
            }
            //export image
            if ((controls & ViewerControl.ExportImage) != 0)
            {
                this.mnuExportImage.Enabled = false;
                this.tstExportImage.Enabled = false;
            }
            else
            {
                this.mnuExportImage.Enabled = true;
                this.tstExportImage.Enabled = true;
            }
            //export pdf
            if ((controls & ViewerControl.ExportPDF) != 0)
            {
                this.mnuExportPdf.Enabled = false;
                this.tspExportPdf.Enabled = false;
            }
            else
            {
                this.mnuExportPdf.Enabled = true;
                this.tspExportPdf.Enabled = true;
            }
            //export Html
            if ((controls & ViewerControl.ExportHtml) != 0)
            {
                this.mnuExportHtml.Enabled = false;
                this.tsbExportHtml.Enabled = false;
            }
            else
            {
                this.mnuExportHtml.Enabled = true;
                this.tsbExportHtml.Enabled = true;
            }
            //export hwp
            if ((controls & ViewerControl.ExportHwp) != 0)
            {
                // HWP and HanCell export have only a toolbar button each, with no menu item to
                // change.
                this.tspExportHwp.Enabled = false;
            }
            else
            {
                this.tspExportHwp.Enabled = true;
            }
            //export hancell
            if ((controls & ViewerControl.ExportHCell) != 0)
            {
                this.tsbExportHanCell.Enabled = false;
            }
            else
            {
                this.tsbExportHanCell.Enabled = true;
            }
            //first page
            if ((controls & ViewerControl.FirstPage) != 0)
            {
                this.mnuFirstPage.Enabled = false;
                this.tsbFirstPage.Enabled = false;
            }
            else
            {
                this.mnuFirstPage.Enabled = true;
                this.tsbFirstPage.Enabled = true;
            }
            //last page
            if ((controls & ViewerControl.LastPage) != 0)
            {
                this.mnuLastPage.Enabled = false;
                this.tsbLastPage.Enabled = false;
            }
            else
            {
                this.mnuLastPage.Enabled = true;
                this.tsbLastPage.Enabled = true;
            }
            //next page
            if ((controls & ViewerControl.NextPage) != 0)
            {
                this.mnuNextPage.Enabled = false;
                this.tsbNextPage.Enabled = false;
            }
            else
            {
                this.mnuNextPage.Enabled = true;
                this.tsbNextPage.Enabled = true;
            }

            //page box
            if ((controls & ViewerControl.PageBox) != 0)
            {                
                this.tsbPageBox.Enabled = false;
            }
            else
            {
                this.tsbPageBox.Enabled = true;
            }
            //print
            if ((controls & ViewerControl.Print) != 0)
            {
                // The Print flag switches both print-setting menu items along with the toolbar
                // button.
                this.mnuPrintSet.Enabled = false;
                this.mnuHighPinrtSet.Enabled = false;
                this.tsbPrint.Enabled = false;                
            }
            else
            {
                this.mnuPrintSet.Enabled = true;
                this.mnuHighPinrtSet.Enabled = true;
                this.tsbPrint.Enabled = true;
            }
            //save
            if ((controls & ViewerControl.Save) != 0)
            {
                this.mnuSave.Enabled = false;
                this.tsbSave.Enabled = false;
            }
            else
            {
                this.mnuSave.Enabled = true;
                this.tsbSave.Enabled = true;
            }
            //open
            if ((controls & ViewerControl.Open) != 0)
            {
                this.mnuOpen.Enabled = false;
                this.tsbOpen.Enabled = false;
            }
            else
            {
                this.mnuOpen.Enabled = true;
                this.tsbOpen.Enabled = true;
            }
            //zoom box
            if ((controls & ViewerControl.ZoomBox) != 0)
            {
                this.tsbZoomBox.Enabled = false;
            }
            else
            {
                this.tsbZoomBox.Enabled = true;
            }
            //zoom in
            if ((controls & ViewerControl.ZoomIn) != 0)
            {
                this.tsbZoomIn.Enabled = false;
            }
            else
            {
                this.tsbZoomIn.Enabled = true;
            }
            //zoom out
            if ((controls & ViewerControl.ZoomOut) != 0)
            {
                this.tsbZoomOut.Enabled = false;
            }
            else
            {
                this.tsbZoomOut.Enabled = true;
            }
            //designer excute
            if ((controls & ViewerControl.ExecDRDesigner) != 0)
            {
                this.mnuExcute.Enabled = false;
                this.tsbExcute.Enabled = false;
            }
            else
            {
                this.mnuExcute.Enabled = true;
                this.tsbExcute.Enabled = true;
            }
            //add image
            if ((controls & ViewerControl.AddImage) != 0)
            {
                this.mnuInsertImage.Enabled = false;
                this.tsbInsertImage.Enabled = false;
            }
            else
            {
                this.mnuInsertImage.Enabled = true;
                this.tsbInsertImage.Enabled = true;
            }
            //select field
            if ((controls & ViewerControl.SelectField) != 0)
            {
                this.mnuColumnSelectForm.Enabled = false;
                this.tspColumnSelectForm.Enabled = false;
            }
            else
            {
                this.mnuColumnSelectForm.Enabled = true;
                this.tspColumnSelectForm.Enabled = true;
            }
        }

        /// <summary>
        /// Sets Visible from the same flags: a set flag hides its controls and a clear one shows
        /// them, while separators and whole menus are hidden only when every flag in their group is
        /// set.
        /// </summary>
        public void SetInVisibleControl(ViewerControl controls)
        {
            //Viewer mode
            if (null == this.mnuBeforePage)
                return;

            //Save button
            this.mnuSave.Visible = this.tsbSave.Visible = this.toolStripMenuItem3.Visible = (controls & ViewerControl.Save) == 0;
            //Open button
            this.mnuOpen.Visible = this.tsbOpen.Visible = this.ToolStripMenuItem2.Visible = (controls & ViewerControl.Open) == 0;
            //Print button
            this.mnuPrintSet.Visible = this.mnuHighPinrtSet.Visible = this.tsbPrint.Visible = this.toolStripMenuItem4.Visible = (controls & ViewerControl.Print) == 0;
            //Execute button
            this.mnuExcute.Visible = this.tsbExcute.Visible = this.ToolStripMenuItem1.Visible = (controls & ViewerControl.ExecDRDesigner) == 0;
 
            // The separator is hidden only when Save, Open, Print and ExecDRDesigner are all
            // hidden; these group-level items are never set visible again here, so a later call
            // with fewer flags leaves them hidden.
            if ((controls & ViewerControl.Save) != 0 && (controls & ViewerControl.Open) != 0
                && (controls & ViewerControl.Print) != 0 && (controls & ViewerControl.ExecDRDesigner) != 0)
                this.toolStripSeparator1.Visible = false;

            //FirstPage button
            this.mnuFirstPage.Visible = this.tsbFirstPage.Visible = (controls & ViewerControl.FirstPage) == 0;
            //BeforePage button
            this.mnuBeforePage.Visible = this.tsbBeforePage.Visible = (controls & ViewerControl.BeforePage) == 0;
            //PageBox button
            this.tsbPageBox.Visible = this.toolStripLabel1.Visible = (controls & ViewerControl.PageBox) == 0;
            //NextPage button
            this.mnuNextPage.Visible = this.tsbNextPage.Visible = (controls & ViewerControl.NextPage) == 0;
            //LastPage button
            this.mnuLastPage.Visible = this.tsbLastPage.Visible = (controls & ViewerControl.LastPage) == 0;

            // The page menu and its separator go away only when all five page-navigation flags are
            // set.
            if ((controls & ViewerControl.FirstPage) != 0 && (controls & ViewerControl.BeforePage) != 0
                && (controls & ViewerControl.PageBox) != 0 && (controls & ViewerControl.NextPage) != 0
                && (controls & ViewerControl.LastPage) != 0)
            {
                this.페이지ToolStripMenuItem.Visible = false;
                this.toolStripSeparator2.Visible = false;
            }

            //SinglePage button
            this.tsbSinglePage.Visible = this.mnuSinglePage.Visible = (controls & ViewerControl.SinglePageMode) == 0;
            //MultiPage button
            this.tsbMultiPage.Visible = this.mnuMultiPage.Visible = (controls & ViewerControl.MultiPageMode) == 0;
            //ZoomBox button
            this.tsbZoomBox.Visible = (controls & ViewerControl.ZoomBox) == 0;
            //ZoomIn button
            this.tsbZoomIn.Visible = (controls & ViewerControl.ZoomIn) == 0;
            //ZoomOut button
            this.tsbZoomOut.Visible = (controls & ViewerControl.ZoomOut) == 0;

            // The view group needs all five of the page-mode and zoom flags set before its
            // separator and menu are hidden.
            if ((controls & ViewerControl.SinglePageMode) != 0 && (controls & ViewerControl.MultiPageMode) != 0
                && (controls & ViewerControl.ZoomBox) != 0 && (controls & ViewerControl.ZoomIn) != 0
                && (controls & ViewerControl.ZoomOut) != 0)
            {
                this.toolStripSeparator4.Visible = false;
                this.보기ToolStripMenuItem.Visible = false;
            }

            //ExportPDF button
            this.mnuExportPdf.Visible = this.tspExportPdf.Visible = (controls & ViewerControl.ExportPDF) == 0;
            //ExportExcel button
            this.mnuExportExcel.Visible = this.mnuExportExcel1.Visible = (controls & ViewerControl.ExportExcel) == 0;
            // The ExportExcel flag is applied across two statements so that all four Excel
            // controls follow it.
            this.mnuExportExcel2.Visible = this.tstExportExcel.Visible = (controls & ViewerControl.ExportExcel) == 0;
            //ExportHanCell button
            this.tsbExportHanCell.Visible = (controls & ViewerControl.ExportHCell) == 0;
            //ExportHwp button
            this.tspExportHwp.Visible = (controls & ViewerControl.ExportHwp) == 0;
            //ExportImage button
            this.mnuExportImage.Visible = this.tstExportImage.Visible = (controls & ViewerControl.ExportImage) == 0;
            //ExportHtml button
            this.mnuExportHtml.Visible = this.tsbExportHtml.Visible = (controls & ViewerControl.ExportHtml) == 0;

            if ((controls & ViewerControl.ExportPDF) != 0 && (controls & ViewerControl.ExportExcel) != 0
                && (controls & ViewerControl.ExportHCell) != 0 && (controls & ViewerControl.ExportHwp) != 0
                && (controls & ViewerControl.ExportImage) != 0 && (controls & ViewerControl.ExportHtml) != 0)
            {
                this.toolStripSeparator5.Visible = false;
            }

            //AddImage button
            this.mnuInsertImage.Visible = this.tsbInsertImage.Visible = (controls & ViewerControl.AddImage) == 0;
            //SelectColumn button
            this.mnuColumnSelectForm.Visible = this.tspColumnSelectForm.Visible = (controls & ViewerControl.SelectField) == 0;

            // toolStripMenuItem5 is hidden only when both AddImage and SelectField are hidden.
            if ((controls & ViewerControl.AddImage) != 0 && (controls & ViewerControl.SelectField) != 0)
            {
                this.toolStripMenuItem5.Visible = false;
            }

            // 서식ToolStripMenuItem disappears only when every export flag plus AddImage and
            // SelectField is set, so any one remaining item keeps it.
            if ((controls & ViewerControl.ExportPDF) != 0 && (controls & ViewerControl.ExportExcel) != 0 
                && (controls & ViewerControl.ExportHCell) != 0 && (controls & ViewerControl.ExportHwp) != 0
                && (controls & ViewerControl.ExportImage) != 0 && (controls & ViewerControl.ExportHtml) != 0
                && (controls & ViewerControl.AddImage) != 0 && (controls & ViewerControl.SelectField) != 0)

            {
                this.서식ToolStripMenuItem.Visible = false;
            }

            // This flag works the other way round from the rest: tspFormBankFileCopy is shown only
            // when FormBankFileCopy is set.
            if ((controls & ViewerControl.FormBankFileCopy) == 0)
            {
                
                this.tspFormBankFileCopy.Visible = false;
            }
            else
            {
                
                this.tspFormBankFileCopy.Visible = true;
            }

            
        }

        

        /// <summary>
        /// Starts printing with both Print arguments false; RunScript differs only in passing true
        /// first.
        /// </summary>
        public void RunPrint()
        {
            Print(false, false);
        }

        /// <summary>
        /// Shows the form at the mouse position, optionally starts SetFieldInfo on a separate
        /// thread, then calls Print with its first argument true.
        /// </summary>
        public void RunScript()
        {
            // When hosted inside a parent, the minimum size is cleared so the form can shrink to
            // fit its container.
            if (this.Parent != null)
                this.MinimumSize = new System.Drawing.Size(0, 0);
            this.Location = Cursor.Position;
            this.Show();

            // The extra thread starts only when the page is not fit to width and
            // Common.IsVirtualization is false.
            if (!this.uxPage1.IsFitWidth && !Melralia.ReportDesigner.Components.Environment.Common.IsVirtualization)
            {
                // The thread is not joined, so SetFieldInfo runs alongside the Print call below;
                // as a foreground thread it keeps the process alive until it ends.
                Thread textThread = new Thread(new ThreadStart(SetFieldInfo));
                textThread.Start();
            }

            Print(true, false);
        }

    }
}
