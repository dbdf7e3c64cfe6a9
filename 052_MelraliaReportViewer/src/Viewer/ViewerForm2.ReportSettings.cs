/*
 * Public settings setters that change how the hosted report pages look and print, plus the
 * routines that paginate the report, split PDF export into several files and start the external
 * DRDesigner executable. Most setters return early while _reportTemplate is null, then write the
 * same value to every Report in _reportTemplate.ReportList. Some setters also record it in
 * _printSetFormInfo or in the static Common option objects, so a template must be loaded before
 * those setters are called. Some setters redraw at once through PageRefresh or ViewRefresh.
 * PreDraw builds every page of every bookmark in order. DivideExportToPdf is called once per
 * exported page and rolls the output to a new file every _dividePageNumber pages.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.FileManager;
using Melralia.ReportViewer.UI;
using Localization;
using Microsoft.Win32;
using DevExpress.XtraPrinting;
#endregion

namespace Melralia.ReportViewer.Viewer
{
    public partial class ViewerForm2 : RDForm
    {
        //외부 출력암호 데이터 가져오기
        private string GetOutSidePasswordData()
        {
            // An empty or null field name means no per-record password is configured, so the
            // method returns an empty string and leaves the row index unchanged.
            if (string.IsNullOrEmpty(_outSidePasswordField) == false)
            {
                // Only the first DataSet in PrintDataSet is scanned, and the first table that has
                // the password column wins. That table is copied again on every call.
                foreach (DataTable dt in _globalInfo.PrintDataSet[0].Tables)
                {
                    if (dt.Columns.Contains(_outSidePasswordField))
                    {
                        _outSidePasswordDataTable = dt.Copy();
                        break;
                    }
                }
                // The row index is post-incremented, so successive calls return the password of
                // successive rows. DivideExportToPdf advances the same _outSidePasswordDataIdx
                // counter, so both read from one shared row sequence.
                return _outSidePasswordDataTable.Rows[_outSidePasswordDataIdx++][_outSidePasswordField].ToString();
            }
            return string.Empty;
        }

        //PDF분할 출력
        private void DivideExportToPdf(bool hasMorePage)
        {
            // Splitting only happens when it is enabled and a positive pages-per-file count is
            // set. Otherwise every page goes to the single current PDF.
            if (_isDivideExportPdf && _dividePageNumber > 0)
            {
                // _exportPageNumber counts pages already written to the current file. With
                // _dividePageNumber = 3, the counter goes 1 to 2 to 3 on successive calls, and on
                // the next call it is 3, so the file is rolled and the counter restarts at 1.
                if (_exportPageNumber == _dividePageNumber)
                {
                    _exportPageNumber = 1;

                    // After the final page no next file is opened. The counter is still reset, but
                    // flushing the last file is left to the caller.
                    if (hasMorePage == false)
                    {
                        return;
                    }

                    // The pages of the finished chunk are flushed before FileName and the password
                    // are replaced for the next chunk.
                    _pdfCreator.Flush();

                    string outputfilename = string.Empty;

                    // 파일경로 사용시
                    if (_isUseOutSideFilePath)
                    {
                        // With per-record paths, each new file takes its name from the next row of
                        // the path table. If that table is null, outputfilename stays empty.
                        if (_outSideFilePathDataTable != null)
                        {
                            // 규격에서 외부파일경로 가져오기
                            outputfilename = _outSideFilePathDataTable.Rows[_outSideFilePathDataIdx++][_outSideFilePathField].ToString();
                            // A blank path in the data falls back to the same numbered naming used
                            // when per-record paths are off.
                            if (string.IsNullOrEmpty(outputfilename))
                            {
                                string filepath = Path.GetDirectoryName(_exportPdfFilePath);
                                string filename = Path.GetFileNameWithoutExtension(_exportPdfFilePath);
                                string filext = Path.GetExtension(_exportPdfFilePath);

                                // The {2:00#} format pads the counter to at least three digits.
                                // With _exportPdfFilePath C:\out\report.pdf and _exportIdx 2, the
                                // result is C:\out\report_002.pdf, and _exportIdx then becomes 3.
                                outputfilename = string.Format("{0}\\{1}_{2:00#}{3}", filepath, filename, _exportIdx++, filext);
                            }
                        }
                    }
                    else
                    {
                        string filepath = Path.GetDirectoryName(_exportPdfFilePath);
                        string filename = Path.GetFileNameWithoutExtension(_exportPdfFilePath);
                        string filext = Path.GetExtension(_exportPdfFilePath);

                        outputfilename = string.Format("{0}\\{1}_{2:00#}{3}", filepath, filename, _exportIdx++, filext);
                    }

                    // 규격에서 암호가져오기
                    if (_isUseOutSidePassword && _outSidePasswordDataTable != null)
                    {
                        // Each new file takes the password from the next row of the password
                        // table. This advances the index shared with GetOutSidePasswordData.
                        string outsidePassword = _outSidePasswordDataTable.Rows[_outSidePasswordDataIdx++][_outSidePasswordField].ToString();
                        // A blank per-record password falls back to the form-wide _pdfPassword, so
                        // a file is not left without the default protection.
                        if (string.IsNullOrEmpty(outsidePassword))
                        {
                            _pdfCreator.SetPdfPassword(this._pdfPassword);
                        }
                        else
                        {
                            _pdfCreator.SetPdfPassword(outsidePassword);
                        }
                    }

                    // The new name is assigned first, then SetFileStream is called for the next
                    // chunk.
                    _pdfCreator.FileName = outputfilename;
                    _pdfCreator.SetFileStream();
                }
                else
                {
                    // A page that does not complete a chunk just advances the per-file page
                    // counter.
                    _exportPageNumber++;
                }
            }
        }

        /// <summary>
        /// Parses a two-element start/end pair and appends every page in that inclusive range to
        /// _selectionPageNumber. It returns false after showing a message box. Any failure clears
        /// the whole list, including pages added by earlier ranges.
        /// </summary>
        private bool SetRangeSelectionPage(string[] rangePages)
        {
            
            try
            {
                // int.Parse throws on non-numeric text. A missing second element throws as well,
                // and the catch block below reports both cases.
                int tmpSIdx = int.Parse(rangePages[0]);
                int tmpInt = int.Parse(rangePages[1]);
                // A reversed range such as 5 to 3 is rejected rather than swapped.
                if (tmpSIdx > tmpInt)
                {
                    string errMsg = string.Format("범위가 잘못 지정되었습니다.\n범위 : {0} ~ {1}", tmpSIdx, tmpInt);
                    MessageBox.Show(errMsg, "ViewerForm");
                    this._selectionPageNumber.Clear();
                    return false;
                }
                // The range is inclusive at both ends: "3" and "5" add pages 3, 4 and 5.
                for (int i = tmpSIdx; i <= tmpInt; i++)
                {
                    // Overlapping ranges are an error. If 3 to 5 was already added, a later 5 to 7
                    // fails at page 5 and empties the list.
                    if (_selectionPageNumber.Contains(i) == false)
                    {
                        _selectionPageNumber.Add(i);
                    }
                    else
                    {
                        string errMsg = string.Format("{0}은(는) 이미 포함 되어있습니다.", i);
                        MessageBox.Show(errMsg, "ViewerForm");
                        this._selectionPageNumber.Clear();
                        return false;
                    }
                }
            }
            catch
            {
                // The message echoes the raw strings because parsing may have been what failed.
                string errMsg = string.Format("범위를 설정할 수 없습니다.\n시작 : {0}, 끝 : {1}", rangePages[0], rangePages[1]);
                MessageBox.Show(errMsg, "ViewerForm");
                this._selectionPageNumber.Clear();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Extracts the argument text of every CL(...) call found in a script string and returns
        /// the arguments in order of appearance, or an empty list if there are none.
        /// </summary>
        private List<string> GetScriptString(string script)
        {
            // The pattern is CL, optional whitespace, an opening parenthesis, then a lazy run of
            // at least one character up to the first closing parenthesis. Because the run is lazy,
            // a match never spans two calls.
            string sPattern = @"CL(\s+|)\(.+?(\s+|)\)";
            Regex rExp = new Regex(sPattern, RegexOptions.IgnoreCase | RegexOptions.IgnorePatternWhitespace);

            List<string> strList = new List<string>();

            foreach (Match match1 in rExp.Matches(script))
            {
                // The quote wrappers are removed by plain, case-sensitive string replacement.
                // CL("Name") yields Name, while a match such as cl("Name") keeps its prefix.
                strList.Add(match1.Value.Replace("CL(\"", "").Replace("\")", "")); 
            }

            return strList;
        }

        /// <summary>
        /// Resets the accumulated key-press time and the _keysH flag together with stopping the
        /// timer, so the next key sequence starts from zero.
        /// </summary>
        void StopKeyTimer()
        {
            _complexTime = 0;
            _keyTimer.Stop();
            if (_keysH == true)
				_keysH = false;
        }

        /// <summary>
        /// 왼쪽 밑 key 과 보안장치 출력금지일경우
        /// </summary>
        public void SetKeylockInfo(string customerCode,
                                   string companyName, string companyNo,
                                   string companyAddress1, string companyAddress2,
                                   string userName)
        {
            // Setting _hasKeylockInfo switches RunDRDesigner to the argument form that passes all
            // of these values on the command line.
            this._hasKeylockInfo = true;
            this._customerCode = customerCode;
            this._companyName = companyName;
            this._companyNo = companyNo;
            this._companyAddress1 = companyAddress1;
            this._companyAddress2 = companyAddress2;
            this._userName = userName;
        }

        /// <summary>
        /// custommargin is used as four margins, not as a rectangle: Width holds the right margin
        /// and Height holds the bottom margin.
        /// </summary>
        public void SetCustomMargin(float left, float top, float right, float bottom)
        {
            this.uxPage1.custommargin.X = left;
            this.uxPage1.custommargin.Y = top;
            this.uxPage1.custommargin.Width = right;
            this.uxPage1.custommargin.Height = bottom;
        }

        /// <summary>
        /// Zooms the page so the report width fills the parent control, multiplied by customscale.
        /// A scale of exactly 1 also stores the parent width as the page's custom width.
        /// </summary>
        public void SetWidthFit(float customscale)
        {
            if(customscale == 1f)
            {
                this.uxPage1.customwidth = this.Parent.Width;
            }

            this.uxPage1.IsFitWidth = true;
            int reportsizewidth;
            // In landscape the paper's height becomes the horizontal extent. The wider of that and
            // the laid-out component width is used, so wide content still fits.
            if (this._printDocument.DefaultPageSettings.Landscape)
            {
                var changeheight = PrintDocument.DefaultPageSettings.PaperSize.Width;
                reportsizewidth  = PrintDocument.DefaultPageSettings.PaperSize.Height;
                reportsizewidth = reportsizewidth > this.uxPage1.ReportComponentsSize.Width ? reportsizewidth : this.uxPage1.ReportComponentsSize.Width;
            }
            else
            {
                var changeheight = PrintDocument.DefaultPageSettings.PaperSize.Height;
                // In portrait a fixed 114 units are subtracted from the paper width before
                // fitting.
                reportsizewidth = PrintDocument.DefaultPageSettings.PaperSize.Width - 114;
            }
          
            float wfit = 0;
            // Both operands are integers, so this is integer division, and the percentage is
            // truncated before it is stored as a float. With a parent width of 1000 and a paper
            // width of 827 (713 after subtraction), 100000 / 713 gives 140.
            wfit = (this.Parent.Width * 100) / reportsizewidth;
            this.uxPage1.customSclae = customscale;
            // The percentage is turned into a factor, so 140 becomes a zoom of 1.40 times
            // customscale. No full preview refresh is passed to SetZoom; UpdatePage redraws
            // afterwards.
            SetZoom((wfit * 0.01f)* customscale, false);
            this.UpdatePage();
        }

        /// <summary>
        /// Stores the designer directory and launches the designer with whatever report file path
        /// is already set.
        /// </summary>
        public void RunDRDesigner(string strDRDesignerPath)
        {
            this._drdExePath = strDRDesignerPath;
            RunDRDesigner();
        }

        /// <summary>
        /// Stores both the designer directory and the report file to open, then launches the
        /// designer.
        /// </summary>
        public void RunDRDesigner(string strDRDesignerPath, string strDrfFilePath)
        {
            this._drdExePath = strDRDesignerPath;
            this._drfFilePath = strDrfFilePath;

            RunDRDesigner();
        }

        /// <summary>
        /// Backslash-escapes embedded double quotes, so a value placed inside the quoted /CC:"..."
        /// style arguments does not end the argument early. For example, a"b becomes a\"b. Null
        /// passes through unchanged.
        /// </summary>
        private static string EscapeArgument(string value)
        {
            return value == null ? null : value.Replace("\"", "\\\"");
        }

        /// <summary>
        /// Null or empty input is returned as is, so an unset report path leaves only an empty slot
        /// before the following argument.
        /// </summary>
        private static string QuoteArgument(string value)
        {
            // Non-empty paths are wrapped in double quotes so spaces do not split them.
            return string.IsNullOrEmpty(value) ? value : "\"" + value + "\"";
        }

        /// <summary>
        /// Launches DRDesigner.exe with the report file, a UI language switch and optional
        /// save-path and key-lock arguments. When a designer directory was given, it then closes
        /// this viewer.
        /// </summary>
        public void RunDRDesigner()
        {
            string exePath = "";
            string langString = "";

            // Without a configured directory, the bare file name is checked by File.Exists
            // relative to the current working directory.
            if (!string.IsNullOrEmpty(_drdExePath))
            {
                exePath = System.IO.Path.Combine(_drdExePath, "DRDesigner.exe");
            }
            else
            {
                exePath = "DRDesigner.exe";
            }
            if (System.IO.File.Exists(exePath) == true)
            {
                // Maps the current UI culture to the designer's language switch. For example,
                // en-US maps to /L:ENG, and any culture outside the four listed falls back to
                // /L:KOR.
                switch (System.Threading.Thread.CurrentThread.CurrentUICulture.Name.ToUpper())
                {
                    case "KO-KR":
                        {
                            langString = "/L:KOR";

                            break;
                        }
                    case "EN-US":
                        {
                            langString = "/L:ENG";

                            break;
                        }
                    case "ZH-CN":
                        {
                            langString = "/L:CHN";

                            break;
                        }
                    case "JA-JP":
                        {
                            langString = "/L:JPN";

                            break;
                        }
                    default:
                        {
                            langString = "/L:KOR";

                            break;
                        }
                }

                // The key-lock form always includes the drfUserPath argument and /R:DEPENDENT,
                // even when _drfUserSavePath is empty. The six company and user values are escaped
                // and quoted.
                if (_hasKeylockInfo == true)
                {
                    Process.Start(exePath, string.Format("{0} {1} {2} {3} /Key:T /CC:\"{4}\" /CNA:\"{5}\" /CNO:\"{6}\" /CA1:\"{7}\" /CA2:\"{8}\" /UNA:\"{9}\"",
                                  QuoteArgument(_drfFilePath),
                                  langString,
                                  QuoteArgument(_drfUserSavePath + "\\drfUserPath"),
                                  "/R:DEPENDENT",
                                  EscapeArgument(_customerCode),
                                  EscapeArgument(_companyName),
                                  EscapeArgument(_companyNo),
                                  EscapeArgument(_companyAddress1),
                                  EscapeArgument(_companyAddress2),
                                  EscapeArgument(_userName)));
                }
                else if (!string.IsNullOrEmpty(this._drfUserSavePath))
                {
                    // Without key-lock info, the save path and /R:DEPENDENT are only sent when a
                    // save path was configured.
                    Process.Start(exePath, string.Format("{0} {1} {2} {3}", QuoteArgument(this._drfFilePath), langString, QuoteArgument(this._drfUserSavePath + "\\drfUserPath"), "/R:DEPENDENT"));
                }
                else
                {
                    // The minimal form passes only the report file and the language switch.
                    Process.Start(exePath, string.Format("{0} {1}", QuoteArgument(this._drfFilePath), langString));
                }

                // The viewer closes only when a designer directory is configured. With the bare
                // file name it stays open after launching.
                if (!string.IsNullOrEmpty(_drdExePath))
                {
                    // 단독실행
                    this.Close();
                }
            }
            else
            {
                // The localized message receives the full path that was checked, so the user can
                // see where the executable was expected.
                string strMessage = string.Format(Localization.LocalizationResource.INFOMSG_HAVENODRDESIGNER, exePath);
                MessageBox.Show(strMessage, Localization.LocalizationResource.INFOMSG_INFO, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        #region Print Setting Method

        public void SetUseFixedMargin(bool isUse)
        {
            uxPage1.UseFixedMargin = isUse;
        }
        public void SetComponentHorizontalCenter(bool isCenter)
        {
            this.uxPage1.HorizontalCenter = isCenter;
        }
        public void SetComponentVerticalCenter(bool isCenter)
        {
            this.uxPage1.VerticalCenter = isCenter;
        }
        public void SetShowAllLabelTextBox(bool isshow)
        {
            this.uxPage1.IsShowAllLabelTextBox = isshow;
        }
     
        /// <summary>
        /// 테이블의 해당 컬럼을 숨겨줍니다. 
        /// </summary>
        /// <param name="reportName">컬럼이 있는 리포트 이름</param>
        /// <param name="tableName">컬럼이 있는 테이블 이름</param>
        /// <param name="columnNameList">숨길 컬럼 이름의 List</param>
        public void SetColumnHide(string reportName, string tableName, List<string> columnNameList)
        {
            // Without a loaded template nothing is hidden, and the untouched copy in
            // _reportTemplateOrign is not marked either.
            if (_reportTemplate == null)
                return;

            bool Hide = false;
            // Report, table and column names are compared exactly and case-sensitively. Every
            // report and every table with a matching name is affected, not just the first one.
            foreach (Report report in _reportTemplate.ReportList)
            {
                if (report.Name.Equals(reportName))
                {
                    foreach (ControlTable table in report.GetChildComponent<ControlTable>(true))
                    {
                        if (table.Name.Equals(tableName))
                        {
                            foreach (TableLabel column in table.Labels)
                            {
                                if (columnNameList.Contains(column.Name))
                                {
                                    column.IsPrintColumn = false;
                                    Hide = true;
                                }
                            }
                        }
                    }
                }
            }

            // The same columns are marked in _reportTemplateOrign as well, so both template copies
            // carry the hidden state.
            foreach (Report report in _reportTemplateOrign.ReportList)
            {
                if (report.Name.Equals(reportName))
                {
                    foreach (ControlTable table in report.GetChildComponent<ControlTable>(true))
                    {
                        if (table.Name.Equals(tableName))
                        {
                            foreach (TableLabel column in table.Labels)
                            {
                                if (columnNameList.Contains(column.Name))
                                {
                                    column.IsPrintColumn = false;
                                    Hide = true;
                                }
                            }
                        }
                    }
                }
            }

            // The hiding pass runs only if at least one column matched, and only on the active
            // template.
            if (Hide)
                HideColumn(_reportTemplate);
        }

        /// <summary>
        /// 하단 페이지 인덱스 관련 커스터 마이징 적용
        /// </summary>
        public void SetPageIndexTitle(List<string> stringList)
        {
            // A null list is ignored completely. A non-null empty list still replaces
            // PrintDataSet.StringList but does not switch the page index on.
            if (null != stringList)
            {
                // The list is copied, so later changes to the caller's list do not reach the print
                // data. SetPageIndex reads these strings as column titles, so this method must be
                // called first for the titles to appear.
                _globalInfo.PrintDataSet.StringList = new List<string>(stringList);
                if (null != stringList && 0 < stringList.Count)
                {
                    // Only a non-empty list enables the page index and gives it its own copy of
                    // the titles.
                    this._pageIndex.stringList = new List<string>(stringList);
                    this._pageIndex.isUse = true;
                }
            }
        }

        /// <summary>
        /// Configures the page index from a source table and builds two helper tables in
        /// PrintDataSet. PageIndexTable holds source column names and PageIndexTitleTable holds
        /// title strings, each split into rows of fixed width. A null table leaves everything
        /// unchanged.
        /// </summary>
        public void SetPageIndex(string name, DataTable dt, string[] groupArray, string[] dynamicColumnArray, string[] fixedColumnArray, string[] dynamicValueArray, int startColumnIndex, int endColumnIndex)
        {
            if (dt == null)
                return;

            // A copy is kept so removing ROW_STATE and renaming do not alter the caller's table.
            this._pageIndex.dt = dt.Copy();
            if (this._pageIndex.dt.Columns.Contains("ROW_STATE"))
                this._pageIndex.dt.Columns.Remove("ROW_STATE");
            
            // The copy is renamed to the fixed name pageindexTable, whatever the caller's table
            // was called.
            this._pageIndex.dt.TableName = "pageindexTable";


            this._pageIndex.isUse = true;
            // Each array is copied only when it is non-empty. A null or empty argument keeps any
            // value stored by an earlier call.
            if (groupArray != null && groupArray.Length > 0)
            {
                this._pageIndex.groupArray = new string[groupArray.Length];
                Array.Copy(groupArray, this._pageIndex.groupArray, groupArray.Length);
            }

            if (dynamicColumnArray != null && dynamicColumnArray.Length > 0)
            {
                this._pageIndex.dynamicColumnArray = new string[dynamicColumnArray.Length];
                Array.Copy(dynamicColumnArray, this._pageIndex.dynamicColumnArray, dynamicColumnArray.Length);


            }

            if (fixedColumnArray != null && fixedColumnArray.Length > 0)
            {
                this._pageIndex.fixedColumnArray = new string[fixedColumnArray.Length];
                Array.Copy(fixedColumnArray, this._pageIndex.fixedColumnArray, fixedColumnArray.Length);
            }


            if (dynamicValueArray != null && dynamicValueArray.Length > 0)
            {
                this._pageIndex.dynamicValueArray = new string[dynamicValueArray.Length];
                Array.Copy(dynamicValueArray, this._pageIndex.dynamicValueArray, dynamicValueArray.Length);
            }

            this._pageIndex.startColumnIndex = startColumnIndex;
            this._pageIndex.endColumnIndex = endColumnIndex;


            // Both helper tables are recreated on every call and take the name of the first table
            // of the first print DataSet, which must therefore exist.
            _globalInfo.PrintDataSet.PageIndexTable = new DataTable(_globalInfo.PrintDataSet[0].Tables[0].TableName);
            _globalInfo.PrintDataSet.PageIndexTitleTable = new DataTable(_globalInfo.PrintDataSet[0].Tables[0].TableName);

            // totCount is the number of source columns in the inclusive index range. With start 2
            // and end 8, totCount is 7.
            var totCount = endColumnIndex - startColumnIndex + 1;
            var totPage = 0;

            if (null != dynamicValueArray && 0 < dynamicValueArray.Length)
            {
                foreach (var dyvalue in dynamicValueArray)
                {
                    _globalInfo.PrintDataSet.PageIndexTable.Columns.Add(dyvalue);
                }

                // Each row holds as many column names as there are dynamic value columns. With 7
                // columns and 3 value columns, ceil(7 / 3) gives 3 rows.
                totPage = (int)Math.Ceiling((double)totCount / (double)dynamicValueArray.Length);

                for (int i = 0; i < totPage; ++i)
                {
                    var newRow = _globalInfo.PrintDataSet.PageIndexTable.NewRow();
                    // Row i covers source indexes start + 3*i through start + 3*i + 2, stopping
                    // past endColumnIndex. With start 2 and end 8, the rows hold 2–4, 5–7 and 8
                    // alone, and the remaining cells of the last row stay null.
                    for (int j = 0; j < dynamicValueArray.Length && (startColumnIndex + dynamicValueArray.Length * i + j) <= endColumnIndex; ++j)
                    {
                        // Indexes refer to the caller's table, not the copy without ROW_STATE.
                        // Indexes beyond its column count leave the cell empty.
                        if (dt.Columns.Count > startColumnIndex + dynamicValueArray.Length * i + j)
                        {
                            newRow[j] = dt.Columns[startColumnIndex + dynamicValueArray.Length * i + j].ColumnName;
                        }
                    }
                    _globalInfo.PrintDataSet.PageIndexTable.Rows.Add(newRow);
                }
            }


            int titleTotPage = 0;

            if (null != dynamicColumnArray && 0 < dynamicColumnArray.Length)
            {
                foreach (var dycolumn in dynamicColumnArray)
                {
                    _globalInfo.PrintDataSet.PageIndexTitleTable.Columns.Add(dycolumn);
                }

                // The title table is split the same way, but by the width of the dynamic column
                // array.
                titleTotPage = (int)Math.Ceiling((double)totCount / (double)dynamicColumnArray.Length);

                for (int i = 0; i < titleTotPage; ++i)
                {
                    var newRow = _globalInfo.PrintDataSet.PageIndexTitleTable.NewRow();
                    for (int j = 0; j < dynamicColumnArray.Length && (startColumnIndex + dynamicColumnArray.Length * i + j) <= endColumnIndex; ++j)
                    {
                        // Titles are taken from StringList by offset within the range, not by
                        // source index. Entry k is the title for column startColumnIndex + k, and
                        // missing entries leave cells empty.
                        if (_globalInfo.PrintDataSet.StringList.Count > (dynamicColumnArray.Length * i + j))
                        {
                            newRow[j] = _globalInfo.PrintDataSet.StringList[dynamicColumnArray.Length * i + j];
                        }
                    }
                    _globalInfo.PrintDataSet.PageIndexTitleTable.Rows.Add(newRow);
                }
            }
        }
        /// <summary>
        /// 첨부이미지 저장 여부
        /// </summary>
        public void SetAddImage(bool flag)
        {
            // The flag is ignored when the page control does not exist.
            if (uxPage1 == null)
                return;

            uxPage1.IsAddViewerImage = flag;
        }
        /// <summary>
        /// 글상자와 라벨 폰트를 강제로 줄여서 모두 보여준다.
        /// </summary>
        public void SetAutoFitText(bool value, bool isUseSetData)
        {
            // These are static Common settings, so they are stored even when no page control
            // exists yet and apply to every report that reads them.
            Melralia.ReportDesigner.Components.Environment.Common._autoFont.IsUseOutSideData = isUseSetData;
            Melralia.ReportDesigner.Components.Environment.Common._autoFont.OutSideData = value;

            // A redraw is only possible once the page control exists. Otherwise the stored setting
            // simply takes effect on the next draw.
            if (uxPage1 == null)
                return;

            PageRefresh();
        }

        /// <summary>
        /// 실물출력 혹은 전자결제 발행지시서 지정.
        /// </summary>
        /// <param name="flag">True = 전자결재, False = 실물출력</param>
        public void SetIsEletricReport(bool flag)
        {
            if (_reportTemplate == null)
                return;

            // The form-wide flag and every report are set to the same value.
            _isEletricReport = flag;
            foreach (Report report in this._reportTemplate.ReportList)
            {
                report.IsEletricReport = flag;
            }
        }
        /// <summary>
        /// 실물출력 혹은 전자결제 발행지시서 지정.
        /// </summary>
        /// <param name="flag">True = 전자결재, False = 실물출력</param>
        /// <param name="reportNum">몇번째 보고서인가</param>
        public void SetIsEletricReport(bool flag, int reportNum)
        {
            if (_reportTemplate == null)
                return;

            // The form-wide flag is updated even when reportNum is out of range. Only the
            // per-report flag is skipped silently in that case.
            _isEletricReport = flag;
            if (this._reportTemplate.ReportList.Count > reportNum)
            {
                this._reportTemplate.ReportList[reportNum].IsEletricReport = flag;
            }



        }

        /// <summary>
        /// Header와 Footer의 전체 사용 유무를 설정한다.
        /// </summary>
        /// <param name="flag"> Header와 Footer의 전체 사용 유무</param>
        /// <param name="reportNum"> 프린트 할 보고서 index</param>
        public void SetNotApplicable(bool flag, int reportNum)
        {
            if (_reportTemplate == null)
                return;

            // As with SetIsEletricReport(bool, int), the form-wide flag changes even if no report
            // at that index exists.
            _isNotApplicable = flag;

            if (this._reportTemplate.ReportList.Count > reportNum)
            {
                this._reportTemplate.ReportList[reportNum].IsNotApplicable = flag;
            }
        }
        /// <summary>
        /// Header와 Footer의 전체 사용 유무를 설정한다.
        /// </summary>
        /// <param name="flag"> Header와 Footer의 전체 사용 유무</param>
        public void SetNotApplicable(bool flag)
        {
            if (_reportTemplate == null)
                return;

            _isNotApplicable = flag;
            // Every report in the template receives the same header/footer usage flag.
            foreach (Report report in this._reportTemplate.ReportList)
            {
                report.IsNotApplicable = flag;
            }
        }
        /// <summary>
        /// 각각의 보고서 헤더 설정
        /// </summary>
        public void SetHeader(bool visible, HorizontalAlignment align, string headerString)
        {
            if (_reportTemplate == null)
                return;

            // Recording the values in _printSetFormInfo keeps the form's print settings in step
            // with what the reports draw.
            _printSetFormInfo.IsHeadText = visible;
            _printSetFormInfo.HeadAlign = align;
            _printSetFormInfo.HeadText = headerString;

            foreach (Report report in this._reportTemplate.ReportList)
            {

                report.IsDialogHeader = visible;
                report.DialogHeaderAlign = align;
                report.DialigHeaderString = headerString;
            }
        }

        /// <summary>
        /// 각각의 보고서 하단바 설정
        /// </summary>
        public void SetFooter(bool visible, HorizontalAlignment align, string footerString)
        {
            if (_reportTemplate == null)
                return;

            // Same pattern as SetHeader: the values are stored in _printSetFormInfo and copied to
            // every report.
            _printSetFormInfo.IsTailText = visible;
            _printSetFormInfo.TailAlign = align;
            _printSetFormInfo.TailText = footerString;

            foreach (Report report in this._reportTemplate.ReportList)
            {
                report.IsDialogFooter = visible;
                report.DialogFooterAlign = align;
                report.DialigFooterString = footerString;
            }
        }
        /// <summary>
        /// Defaults to numbering all pages rather than only the current page.
        /// </summary>
        public void SetShowPageNumber(bool visible)
        {
            SetShowPageNumber(visible, false);
        }
        /// <summary>
        /// 각각의 보고서 페이지 번호 설정
        /// </summary>
        public void SetShowPageNumber(bool visible, bool currentOnly)
        {
            if (_reportTemplate == null)
                return;
            // Only visibility is recorded in _printSetFormInfo. The currentOnly choice is held by
            // the reports alone.
            _printSetFormInfo.IsPageNum = visible;
            foreach (Report report in this._reportTemplate.ReportList)
            {
                report.IsPageNumber = visible;
                report.IsCurrentPageNumber = currentOnly;
            }

        }
        /// <summary>
        /// Sets the same user page number on every report. No _printSetFormInfo field is updated
        /// here.
        /// </summary>
        public void SetUserPageNumber(int pageNumber)
        {
            if (_reportTemplate == null)
                return;

            foreach (Report report in this._reportTemplate.ReportList)
            {
                report.UserPageNumber = pageNumber;
            }
        }

        /// <summary>
        /// 각각의 보고서 프린트 일자 설정
        /// </summary>
        public void SetShowDateTime(bool visible)
        {
            if (_reportTemplate == null)
                return;
            // Recorded in _printSetFormInfo and copied to every report, like the header and footer
            // settings.
            _printSetFormInfo.IsPrintDate = visible;
            foreach (Report report in this._reportTemplate.ReportList)
            {
                report.IsPrintDate = visible;
            }
        }

        /// <summary>
        /// Restarts background page preparation from page 0.
        /// </summary>
        public void ViewRefresh()
        {
            // While the worker is busy, the request is dropped rather than queued, so a setting
            // changed during preparation needs another call to show.
            if (this.uxPage1 != null && !preDrawWorker.IsBusy)
            {
                this.PageNumber = 0;
                this.preDrawWorker.RunWorkerAsync();
            }
        }
        /// <summary>
        /// 출력 방향을 지정.
        /// </summary>
        /// <param name="direction">True = 가로, false = 세로</param>
        public void SetReportDirection(bool direction)
        {

            if (_reportTemplate == null)
                return;

            foreach (Report report in this._reportTemplate.ReportList)
            {
                // The report flag is the inverse of the argument: true (landscape) stores
                // PaperDirection false.
                report.PaperDirection = !direction;
                // Per-report layout lists are cleared so pages are laid out again for the new
                // orientation.
                report._dzPrintInfoList.Clear();
            }
            this._printDocument.DefaultPageSettings.Landscape = direction;
            // Refresh only happens if pages were already built. Otherwise the new orientation is
            // used by the next pagination.
            if (this.TotalPage > 0)
            {
                this.ViewRefresh();
            }
            this._isCallPrintDirection = true;
        }

        /// <summary>
        /// 프린터 출력 범위를 조정한다.
        /// </summary>
        public void SetMargin(float leftMargin, float topMargin)
        {
            // Right and bottom margins are passed as 0, which adds nothing to the reports'
            // existing right and bottom margins.
            SetMargin(leftMargin, topMargin, 0, 0);
        }

        /// <summary>
        /// Adds the given margins, scaled by 3.8, to each report's current margins and records the
        /// unscaled values in _vMargin.
        /// </summary>
        public void SetMargin(float leftMargin, float topMargin, float rightMargin, float bottomMargin)
        {
            if (_reportTemplate == null)
                return;

            // _vMargin is overwritten each time, using the same left/top/right/bottom layout as
            // custommargin.
            _vMargin.X = leftMargin;
            _vMargin.Y = topMargin;
            _vMargin.Width = rightMargin;
            _vMargin.Height = bottomMargin;

            foreach (Report report in this._reportTemplate.ReportList)
            {
                
                // Report margins are incremented, not replaced, so repeated calls accumulate. A
                // left margin of 10 adds 38 each time it is called.
                report.Margin.X += leftMargin * 3.8F;
                report.Margin.Y += topMargin * 3.8F;
                report.Margin.Width += rightMargin * 3.8F;
                report.Margin.Height += bottomMargin * 3.8F;
            }
        }

        /// <summary>
        /// Returns each report's left/top margin converted back by dividing by 3.8, one entry per
        /// report. For example, a stored 38 becomes 10.
        /// </summary>
        public List<PointF> GetMargin()
        {
            List<PointF> pl = new List<PointF>();
            PointF p = new PointF(0, 0);
            if (_reportTemplate != null)
            {
                foreach (Report report in this._reportTemplate.ReportList)
                {
                    p = new PointF(report.Margin.X / 3.8F, report.Margin.Y / 3.8F);
                    pl.Add(p);
                }
            }
            // With no template or no reports, a single zero point is returned, so callers always
            // get at least one entry.
            if (pl.Count <= 0)
            {
                pl.Add(p);
            }

            return pl;
        }

        /// <summary>
        /// Like GetMargin but includes right and bottom, each divided by 3.8. A single empty
        /// rectangle is returned when there are no reports.
        /// </summary>
        public List<RectangleF> GetMargins()
        {
            List<RectangleF> mp = new List<RectangleF>();
            RectangleF p = new RectangleF(0, 0, 0, 0);
            if (_reportTemplate != null)
            {
                foreach (Report report in this._reportTemplate.ReportList)
                {
                    p = new RectangleF(report.Margin.X / 3.8F, report.Margin.Y / 3.8F, report.Margin.Width / 3.8F, report.Margin.Height / 3.8F);
                    mp.Add(p);
                }
            }
            if (mp.Count <= 0)
            {
                mp.Add(p);
            }

            return mp;
        }
        /// <summary>
        /// 보고서의 폰트종류를 바꿔준다.
        /// </summary>
        /// <param name="styleText"></param>
        /// <param name="isUseSetData"></param>
        public void SetFontStyle(string styleText, bool isUseSetData)
        {
            if (_reportTemplate == null)
                return;

            // Both the title and content fonts are set to the same name. IsItalic keeps its
            // FontValues default.
            FontValues fonts = new FontValues();
            fonts.ContentFontName = styleText;
            fonts.TitleFontName = styleText;

            // Stored in the static Common font setting, so it affects every report that reads it.
            // PageRefresh then redraws with it.
            Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData = fonts;
            Melralia.ReportDesigner.Components.Environment.Common._fontStyle.IsUseOutSideData = isUseSetData;

            PageRefresh();
        }

        /// <summary>
        /// 보고서의 폰트종류를 바꿔준다.
        /// </summary>
        public void SetFontStyle(string titleFontName, string contentFontName, bool isItalic, bool isUseSetData)
        {
            if (_reportTemplate == null)
                return;

            // Unlike the other overload, title and content fonts can differ and italics are set
            // explicitly.
            FontValues fonts = new FontValues();
            fonts.TitleFontName = titleFontName;
            fonts.ContentFontName = contentFontName;
            fonts.IsItalic = isItalic;

            Melralia.ReportDesigner.Components.Environment.Common._fontStyle.OutSideData = fonts;
            Melralia.ReportDesigner.Components.Environment.Common._fontStyle.IsUseOutSideData = isUseSetData;

            PageRefresh();
        }

        /// <summary>
        /// Switches empty-report output on or off through the static Common setting. Turning it on
        /// also removes all data tables from the print data.
        /// </summary>
        public void SetEmptyReport(bool IsEmpty)
        {

            if (_reportTemplate == null)
                return;
            this._isEmptyReport = IsEmpty;
            // The loop body does not use the report, so the static flags end up the same as
            // setting them once. With an empty ReportList they are not set at all.
            foreach (Report report in this._reportTemplate.ReportList)
            {
                Melralia.ReportDesigner.Components.Environment.Common._emptyReport.IsUseOutSideData = IsEmpty;
                Melralia.ReportDesigner.Components.Environment.Common._emptyReport.OutSideData = IsEmpty;


            }

            // Clearing is one-way: calling again with false does not restore the removed tables.
            if (IsEmpty)
            {
                foreach (DataSet data in this._globalInfo.PrintDataSet)
                {
                    data.Tables.Clear();
                }
            }

        }

        /// <summary>
        /// Paginates the whole document. It resets page caches, then for each bookmark starts
        /// printing and builds pages one at a time until no more remain or the form is closing. It
        /// records where each bookmark starts.
        /// </summary>
        public void PreDraw()
        {
            // This reset runs outside the try block, so a failure here reaches the caller
            // directly.
            this.BookMarkPageInfo.Clear();
            try
            {

                this.sev.str = new StringBuilder();

                this.glovaldzprintList.Clear();

                this.TotalPage = 0;

                if (this.uxPage1 != null)
                {
                    // Page caches are reset under thisLock, the same lock taken around page
                    // building, so nothing built for the previous pass stays visible.
                    lock (this.thisLock)
                    {
                        this.uxPage1.ReportComponentsSize = new Size(0, 0);
                        this.uxPage1.CompenontsListPerPage.Clear();
                        this.uxPage1.RectangleListPerPage.Clear();
                    }
                }

                // In DRA mode every bookmark is paginated in turn, each with its own data loaded
                // from XML.
                if (this._isLoadDRA == true)
                {
                    this._isFirstPrint = true;
                    foreach (BookMark bookmark in this.BookMarkList)
                    {
                        this.LoadDataSetXml(bookmark);

                        this._BookMark = bookmark;

                        // StartPage is the count of pages already built, so the first bookmark
                        // starts at 0.
                        this._BookMark.StartPage = this.TotalPage;


                        


                        // BeginPrint, and later QueryPageSetting with PrintPage, run under
                        // thisLock so members that take the same lock never see a half-built page.
                        lock (this.thisLock)
                        {
                            this.BeginPrint();
                        }

                        do
                        {
                            // TotalPage is raised before the page is built. The page counter text
                            // is updated through BeginInvoke when called off the UI thread.
                            ++this.TotalPage;

                            if (this.InvokeRequired)
                            {
                                this.BeginInvoke(new MethodInvoker(this.UpdateTotalPageText));
                            }
                            else
                            {
                                this.UpdateTotalPageText();
                            }

                            lock (this.thisLock)
                            {
                                this.QueryPageSetting();
                                this.PrintPage();
                            }

                            // The first page is shown as soon as it exists, without waiting for
                            // the rest.
                            if (this.TotalPage == 1)
                            {
                                this.PageNumber = 1;

                                this.uxPage1.preparing = false;
                                this.UpdatePage();
                            }

                            // Every 128 pages, pending UI messages are processed when progress is
                            // visible and TotalPageChanged is raised. This keeps progress
                            // reporting cheap on long reports.
                            if (this.TotalPage % 128 == 0)
                            {
                                if (this.ProgressVisible)
                                {
                                    System.Windows.Forms.Application.DoEvents();
                                }

                                this.OnTotalPageChanged(new EventArgs());
                            }
                        } while (this._hasMorePages && !this.IsClosing);

                        // The bookmark is listed under its alias, or under the template name when
                        // it has no alias.
                        this.BookMarkPageInfo.Add(bookmark.AliasName == null ? bookmark.ReportTemplate.Name : bookmark.AliasName, bookmark.StartPage);


                        // The first bookmark keeps its data. Each later bookmark releases its
                        // dataset and engine state once its pages are built.
                        if (_isFirstPrint == true)
                        {
                            _isFirstPrint = false;
                        }
                        else
                        {
                            BookMark bm = _BookMark;

                            bm.GlobalInfo.PrintDataSet.ClearDataSet();
                            bm.GlobalInfo.ClearJinEngine();

                            // Releases the engine of the last PageNumber entries. With TotalPage
                            // 10 and PageNumber 4, indexes 6 through 9 are cleared.
                            for (int i = TotalPage - bm.GlobalInfo.PageNumber; i < TotalPage; i++)
                            {
                                glovaldzprintList[i].ClearJinEngine();
                            }
                        }
                    }

                    this._LastBookMark = this._BookMark;
                }
                else
                {
                    // Without DRA, only the first bookmark is paginated.
                    this._BookMark = this.BookMarkList[0];
                    this.BookMarkList[0].StartPage = this.TotalPage;
                    lock (this.thisLock)
                    {
                        this.BeginPrint();
                    }

                    do
                    {
                        ++this.TotalPage;
                        if (this.InvokeRequired)
                        {
                            this.BeginInvoke(new MethodInvoker(this.UpdateTotalPageText));
                        }
                        else
                        {
                            this.UpdateTotalPageText();
                        }

                        lock (this.thisLock)
                        {
                            this.QueryPageSetting();
                            this.PrintPage();
                        }

                        if (this.TotalPage == 1)
                        {
                            this.PageNumber = 1;

                            this.uxPage1.preparing = false;

                            // In this path the first page is displayed only when the UI is in use.
                            if (_isUseUI == true)
                            {
                                this.UpdatePage();
                            }
                        }

                        if (this.TotalPage % 128 == 0)
                        {
                            if (this.ProgressVisible)
                            {
                                System.Windows.Forms.Application.DoEvents();
                            }

                            this.OnTotalPageChanged(new EventArgs());
                        }
                    } while (this._hasMorePages && !this.IsClosing);

                    this.BookMarkPageInfo.Add(this.BookMarkList[0].AliasName == null ? this.BookMarkList[0].ReportTemplate.Name : this.BookMarkList[0].AliasName, this.BookMarkList[0].StartPage);
                }

                // A full collection runs before EndPrint, after all pages and released bookmark
                // data are done.
                GC.Collect();
                this.EndPrint();
            }
            catch (Exception Ex)
            {
                // Errors raised while the form is closing are swallowed.
                if (!this.IsClosing)
                {
                    // When the viewer is hosted in a parent control, the error is rethrown to the
                    // host. A standalone viewer shows it in a message box instead.
                    if (this.Parent != null)
                    {
                        throw;
                    }
                    else
                    {
                        MessageBox.Show(Ex.ToString());

                        // Steps back one page and redraws, so the viewer shows the page before the
                        // one that failed.
                        this.PageNumber -= 1;

                        this.UpdatePage();
                    }
                }
            }
         

        }

        /// <summary>
        /// 전자결재상신에서 DRDesigner의 Path를 받아와 변경시켜준다.
        /// </summary>
        public void SetDRDesignerPath(string dirctioryName)
        {

            // Clearing first means a null or empty argument removes any previously set designer
            // directory.
            _drdExePath = "";

            if (!string.IsNullOrEmpty(dirctioryName))
            {
                // A trailing backslash is ensured, so C:\Tools is stored as C:\Tools\.
                if (!dirctioryName.EndsWith(@"\"))
                {
                    dirctioryName += @"\";
                }

                _drdExePath = dirctioryName;
            }
        }

        /// <summary>
        /// Sets both the designer directory and the user save path. Each is cleared first and gets
        /// a trailing backslash when non-empty.
        /// </summary>
        public void SetDRDesignerPath(string dirctioryName, string saveUserPath)
        {

            _drdExePath = string.Empty;
            _drfUserSavePath = string.Empty;

            if (!string.IsNullOrEmpty(dirctioryName))
            {
                if (!dirctioryName.EndsWith(@"\"))
                {
                    dirctioryName += @"\";
                }

                _drdExePath = dirctioryName;
            }

            // A non-empty save path makes RunDRDesigner pass the drfUserPath and /R:DEPENDENT
            // arguments.
            if (!string.IsNullOrEmpty(saveUserPath))
            {
                if (!saveUserPath.EndsWith(@"\"))
                {
                    saveUserPath += @"\";
                }

                _drfUserSavePath = saveUserPath;
            }
        }
        #endregion
    }
}
