/*
 * Turns report pages made of positioned labels into an .xls or .xlsx workbook through NPOI, by
 * treating the distinct left/right and top/bottom edges of labels as column and row boundaries and
 * placing each label in the cell or merged range those edges cover. setFileName picks the format
 * and output path and creates the workbook with its first sheet. SetReportTemplate then collects
 * the template's labels and seeds the shared column boundary list, and each ExcelExport call lays
 * out one page below the rows already written, opening a new sheet near the row or page-break
 * limits or for each major group. Cell styles are cached by each label's style hash, so labels
 * that look alike share one workbook style. WriteXLS saves the file, retrying under a timestamped
 * name if the first write throws, and Autolaunch may open it.
 */
namespace Melralia.ReportDesigner.Components.Environment
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Melralia.ReportDesigner.Components.Bands;
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.Controls.DynamicTable;
    using Melralia.ReportDesigner.Components.Controls.FixedTable;
    using Melralia.ReportDesigner.Components.Controls.Table;
    using Melralia.ReportDesigner.Components.Drawing;
    using Melralia.ReportDesigner.Components.ReportFrame;
    using NPOI.HPSF;
    using NPOI.HSSF.UserModel;
    using NPOI.HSSF.Util;
    using NPOI.SS.UserModel;
    using NPOI.SS.Util;
    using NPOI.XSSF.UserModel;
    using DrawingColor = System.Drawing.Color;

    public class ExcelCreator
    {
        #region Private Field
        /// <summary>
        /// HSSFWorkBook
        /// </summary>
        private HSSFWorkbook _hssfWorkBook = null;

        /// <summary>
        /// HSSFPatriarch
        /// </summary>
        private HSSFPatriarch _patriarch = null;

        /// <summary>
        /// XSSFWorkBook
        /// </summary>
        private XSSFWorkbook _xssfWorkBook = null;

        /// <summary>
        /// XSSFPatriarch
        /// </summary>
        private XSSFDrawing _drawing = null;

        /// <summary>
        /// DataFormat
        /// </summary>
        private IDataFormat _idataFormat = null;

        /// <summary>
        /// Sheet
        /// </summary>
        private ISheet _isheet1 = null;

        /// <summary>
        /// Counts ExcelExport calls, so the first page is 1; it is compared with LastPageNumber to
        /// decide whether the last data row keeps its bottom border.
        /// </summary>
        private int _currentPageNumber = 0;
        /// <summary>
        /// When set, pages are written as one continuous run: header labels are taken only while
        /// the sheet has no rows yet, no gap or page break follows a page, and blank filler
        /// controls get no row positions.
        /// </summary>
        public bool IsNoRowBreak { get; set; }
        /// <summary>
        /// When set, ExcelExport sorts labels into one bucket per major group and writes each group
        /// on its own sheet named after the group; MakeBlankColumnY then adds no filler rows.
        /// </summary>
        public bool IsSheetChangeFromGroup { get; set; }
        /// <summary>
        /// Path actually written, which differs from fileName when the first write failed or the
        /// file went through the temporary folder; Autolaunch opens this path.
        /// </summary>
        public string SaveFileName { get; set; }
        public int LastPageNumber { get; set; }
        /// <summary>
        /// Used instead of the page-number test once a group header band has been seen: only when
        /// it is true does the last data row of a continuous page keep its bottom border.
        /// </summary>
        public bool isLastGroupPage { get; set; }
        /// <summary>
        /// Maps a label's GetStyleHashCode to the index of the workbook style made for it.
        /// setFileName clears it because indexes belong to one workbook. A reused style is the
        /// workbook's own, so setting WrapText or DataFormat on it later changes every cell that
        /// shares it.
        /// </summary>
        public Dictionary<int, short> styleDictionary = new Dictionary<int, short>();
        /// <summary>
        /// Set as soon as, in continuous mode, a label whose direct parent is a group header is
        /// seen; nothing resets it afterwards.
        /// </summary>
        private bool HasGroupBand = false;
        /// <summary>
        /// Target path: the constructor's name until setFileName replaces it with the chosen, given
        /// or temporary path.
        /// </summary>
        private string fileName = null;
        /// <summary>
        /// Empty report whose margins the Initialize methods zero; it only serves as the Parent of
        /// the blank filler controls made below.
        /// </summary>
        private Report blackReport = new Report();
        private bool _isnomalize = false;
        /// <summary>
        /// Becomes true when the template holds any ControlTable; from then on only TableLabels
        /// contribute column edges and get exact column spans.
        /// </summary>
        private bool iscontaintable = false;
        /// <summary>
        /// Next free row index on the current sheet. Each page adds its rows (plus two in paged
        /// mode), and a new sheet resets it to 0.
        /// </summary>
        private int rowcount = 0;
        /// <summary>
        /// Numbers the generated sheets "Sheet1", "Sheet2" and so on; it is never reset, so names
        /// stay distinct within the workbook.
        /// </summary>
        private int SheetCount = 0;
        private bool _isUseWrapText = false;
        /// <summary>
        /// Page breaks placed on the current sheet; above 999 the next page opens a new sheet.
        /// </summary>
        private int rowbreakcount = 0;
        /// <summary>
        /// BandYOrder of the first data band found on a page in continuous mode; a page without a
        /// data band keeps the value from an earlier page.
        /// </summary>
        private int BandYorDer = 0;

        /// <summary>
        /// Left (X) and top (Y) margins in inches, set by SetReportTemplate and applied to every
        /// sheet created afterwards.
        /// </summary>
        private PointF margin = new PointF();

        /// <summary>
        /// Column boundaries in x, shared by every page and sheet; its count minus one is the
        /// number of columns. Boundaries are added by SetReportTemplate and MakeBlankColumnX and
        /// removed only by normalizing; nothing here empties the list.
        /// </summary>
        private List<float> xList = new List<float>();

        /// <summary>
        /// Clones of the template's labels, kept so each page can re-clone them and let the
        /// template's columns shape the column boundaries; only SetReportTemplate adds to it.
        /// </summary>
        private List<ComponentsObject> defalutList = new List<ComponentsObject>();
        private String _virtualTempPath = string.Empty;

        #region 그룹페이지
        /// <summary>
        /// One list of labels per major group in the order the groups arrive, filled and written by
        /// ExcelExport in group mode.
        /// </summary>
        private List<List<ComponentsObject>> listperpage = new List<List<ComponentsObject>>();
        /// <summary>
        /// Major group key of the last grouped label seen; when a label carries a different key, a
        /// new bucket starts. It survives between calls, so a group running over several pages
        /// keeps one bucket.
        /// </summary>
        private String currentGroup;
        #endregion

        private string password = string.Empty;
        /// <summary>
        /// Next palette slot that findcolorindex overwrites when the palette has no exact match; it
        /// starts at 10 and grows by one each time.
        /// </summary>
        private short customcolorindex = 10;
        private bool _isXlsx = false;

        /// <summary>
        /// Set to true by the constructor; Autolaunch starts a program only when both this and its
        /// argument are true.
        /// </summary>
        public bool UserAutoLaunch { get; set; }

        #endregion

        /// <summary>
        /// When true, labels whose text contains a line feed get wrapping: Title labels always,
        /// Auto labels only for NomalLabel or SystemLabel data.
        /// </summary>
        public bool IsUseWrapText
        {
            get { return _isUseWrapText; }
            set { _isUseWrapText = value; }
        }

        #region New
        /// <summary>
        /// Only stores the default file name, which the save dialog offers without its extension.
        /// No workbook or sheet exists yet, so setFileName has to run before SetReportTemplate or
        /// any export.
        /// </summary>
        public ExcelCreator(string name)
        {
            fileName = name;
            UserAutoLaunch = true;
        }

        /// <summary>
        /// Opens the next numbered sheet in whichever format setFileName chose; the first call
        /// creates "Sheet1".
        /// </summary>
        private void CreateSheet()
        {
            SheetCount++;
            if (_isXlsx)
                this.CreateXlsxSheet(string.Concat("Sheet", this.SheetCount));
            else
                this.CreateSheet(string.Concat("Sheet", this.SheetCount));
        }

        /// <summary>
        /// Makes a new .xlsx sheet current, together with its own drawing layer, and applies the
        /// stored margins.
        /// </summary>
        private void CreateXlsxSheet(string sheetname)
        {
            // Both counters belong to one sheet; resetting them makes the next page start at row 0
            // and lets the new sheet take up to 999 page breaks again.
            this.rowbreakcount = 0;
            this.rowcount = 0;
            this._isheet1 = this._xssfWorkBook.CreateSheet(sheetname);
            // Pictures can only be placed on the drawing of the sheet they belong to, so every new
            // sheet needs its own.
            this._drawing = this._isheet1.CreateDrawingPatriarch() as XSSFDrawing;
            // SetMargin takes inches, which is why margin holds values already divided by 96;
            // right and bottom are forced to 0.
            this._isheet1.SetMargin(MarginType.LeftMargin, this.margin.X);
            this._isheet1.SetMargin(MarginType.TopMargin, this.margin.Y);
            this._isheet1.SetMargin(MarginType.RightMargin, 0);
            this._isheet1.SetMargin(MarginType.BottomMargin, 0);
        }

        /// <summary>
        /// Same as CreateXlsxSheet but for the binary workbook; the drawing layer is cast to
        /// HSSFPatriarch so pictures can be added to it.
        /// </summary>
        private void CreateSheet(string sheetname)
        {
            this.rowbreakcount = 0;
            this.rowcount = 0;
            this._isheet1 = this._hssfWorkBook.CreateSheet(sheetname);
            this._patriarch = (HSSFPatriarch)this._isheet1.CreateDrawingPatriarch();
            this._isheet1.SetMargin(MarginType.LeftMargin, this.margin.X);
            this._isheet1.SetMargin(MarginType.TopMargin, this.margin.Y);
            this._isheet1.SetMargin(MarginType.RightMargin, 0);
            this._isheet1.SetMargin(MarginType.BottomMargin, 0);
        }

        /// <summary>
        /// Creates an empty .xlsx workbook and its format table; the sheet comes from a later
        /// CreateSheet call.
        /// </summary>
        private void InitializeXlsxWorkbook()
        {
            // Filler controls take their parent from blackReport, and zero margins keep the parent
            // from shifting their positions.
            blackReport.Margin = new DzRectangle(0f, 0f, 0f, 0f);
            this._xssfWorkBook = new XSSFWorkbook();
            this._idataFormat = this._xssfWorkBook.CreateDataFormat();
        }

        /// <summary>
        /// Creates an empty .xls workbook, its format table and the document property sets.
        /// </summary>
        private void InitializeWorkbook()
        {
            blackReport.Margin = new DzRectangle(0f, 0f, 0f, 0f);
            this._hssfWorkBook = new HSSFWorkbook();
            this._idataFormat = this._hssfWorkBook.CreateDataFormat();
            // Replaces the format record at position 5 of the workbook's format list with one that
            // keeps the same index code but uses the pattern "#,##0", so cells using that index
            // show thousands separators and no decimals.
            this._hssfWorkBook.Workbook.Formats[5] = new NPOI.HSSF.Record.FormatRecord(this._hssfWorkBook.Workbook.Formats[5].IndexCode, "#,##0");

            // Attaches a document summary that sets the company property, plus an empty summary
            // information set.
            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = "LorraBex";
            _hssfWorkBook.DocumentSummaryInformation = dsi;
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            _hssfWorkBook.SummaryInformation = si;
        }

        /// <summary>
        /// Used by the parameterless WriteXLS; it skips the virtualization check that
        /// WriteXLS(bool) makes.
        /// </summary>
        private void WriteToFile()
        {
            if (_isXlsx)
                this.WriteToXlsxFile(true);
            else
                this.WriteToFile(true);
        }

        /// <summary>
        /// Writes the .xlsx workbook to fileName. If opening or writing throws, it writes again
        /// under the same name with a timestamp, formatted by the localization resource, inserted
        /// before the extension. A failure of the second write is not caught.
        /// </summary>
        private void WriteToXlsxFile(bool isExecute)
        {
            FileStream stream = null;
            string fullpath = "";
            try
            {
                stream = new FileStream(this.fileName, FileMode.Create);
                fullpath = this.fileName;
                this._xssfWorkBook.Write(stream);
            }
            catch (Exception e)
            {
                string extension = System.IO.Path.GetExtension(this.fileName);
                // The name is cut at the first occurrence of the extension text: "C:\out\a.xlsx"
                // becomes "C:\out\a" + timestamp + ".xlsx".
                fullpath = this.fileName.Substring(0, this.fileName.IndexOf(extension))
                           + DateTime.Now.ToString(Localization.LocalizationResource.EXCELCREATOR_TIME)
                           + extension;
                stream = new FileStream(fullpath, FileMode.Create);
                this._xssfWorkBook.Write(stream);
            }
            finally
            {
                // Runs even when the retry throws, so SaveFileName then holds the timestamped path
                // that failed.
                SaveFileName = fullpath;
                stream.Close();
            }
        }

        /// <summary>
        /// Same two-step write as WriteToXlsxFile for the binary workbook, but each stream is
        /// closed by its using block even when writing throws.
        /// </summary>
        private void WriteToFile(bool isExecute)
        {
            string fullpath = string.Empty;
            try
            {
                using (FileStream stream = new FileStream(fileName, FileMode.Create))
                {
                    fullpath = fileName;
                    _hssfWorkBook.Write(stream);
                }
            }
            catch (Exception e)
            {
                string extension = System.IO.Path.GetExtension(fileName);
                fullpath = fileName.Substring(0, fileName.IndexOf(extension))
                           + DateTime.Now.ToString(Localization.LocalizationResource.EXCELCREATOR_TIME)
                           + extension;
                using (FileStream stream = new FileStream(fullpath, FileMode.Create))
                {
                    _hssfWorkBook.Write(stream);
                }
            }
            finally
            {
                // Holds fileName after a first success, or the timestamped name once the first
                // attempt failed.
                SaveFileName = fullpath;
            }
        }

        /// <summary>
        /// Used under virtualization. It first empties (or creates) the temporary folder below the
        /// documents path, ignoring files it cannot delete. A target on a "\tsclient" path is
        /// written into that folder under the same file name and then copied to the target; any
        /// other target is written directly.
        /// </summary>
        private void VirtualWriteToFile(bool isExecute)
        {
            // Path.Combine appends the relative folder "downloads\temp\excel" to
            // Common.MyDocumentsPath.
            _virtualTempPath = Path.Combine(Common.MyDocumentsPath, "downloads\\temp\\excel");

            if (Directory.Exists(_virtualTempPath))
            {
                string[] files = Directory.GetFiles(_virtualTempPath);

                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch (Exception e)
                    { }
                }
            }
            else
            {
                Directory.CreateDirectory(_virtualTempPath);
            }

            // The match ignores case, so "\TSCLIENT\..." also takes the temporary-folder route.
            if (fileName.IndexOf("\\tsclient", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                string filenamePath = Path.GetFileName(fileName);
                // Only the file name is kept, so the temporary copy sits directly in the temporary
                // folder.
                string fullpath = Path.Combine(_virtualTempPath, filenamePath);

                try
                {
                    using (FileStream stream = new FileStream(fullpath, FileMode.Create))
                    {
                        if (this._isXlsx)
                            this._xssfWorkBook.Write(stream);
                        else
                            _hssfWorkBook.Write(stream);
                    }
                }
                catch (Exception e)
                {
                    // On failure the temporary name gets the same timestamp suffix as in the
                    // direct write methods.
                    string extension = System.IO.Path.GetExtension(fullpath);
                    fullpath = fullpath.Substring(0, fullpath.IndexOf(extension))
                               + DateTime.Now.ToString(Localization.LocalizationResource.EXCELCREATOR_TIME)
                               + extension;
                    using (FileStream stream = new FileStream(fullpath, FileMode.Create))
                    {
                        if (this._isXlsx)
                            this._xssfWorkBook.Write(stream);
                        else
                            _hssfWorkBook.Write(stream);
                    }
                }
                finally
                {
                    SaveFileName = fullpath;
                    // The copy runs in finally, after either the first write or the retry, and
                    // points SaveFileName back to the target if it succeeds.
                    CopyFileVirtualToClient();
                }
            }
            else
                if (this._isXlsx)
                    WriteToXlsxFile(isExecute);
                else
                    WriteToFile(isExecute);
        }



        /// <summary>
        /// AutoLaunch
        /// </summary>
        /// <param name="launch">AL Bool</param>
        public void Autolaunch(bool launch)
        {
            // Launching needs both the caller's flag and UserAutoLaunch.
            if (launch && this.UserAutoLaunch)
            {
                System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo();
                // The program name "excel" is left for the shell to resolve; the saved file is
                // passed as the argument.
                processStartInfo.FileName = "excel";
                // On OS major version 6 and above the "runas" verb asks for elevation.
                if (System.Environment.OSVersion.Version.Major >= 6)
                {
                    processStartInfo.Verb = "runas";
                }

                // Quotes keep a path with spaces as one argument.
                processStartInfo.Arguments = "\"" + this.SaveFileName + "\"";
                try
                {
                    // Nothing is launched while Common.IsVirtualization is true, in either branch.
                    if (Common.IsVirtualization == false)
                        System.Diagnostics.Process.Start(processStartInfo);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // If the program cannot be started, the quoted saved path itself is started
                    // instead, leaving the shell to open it by its file type.
                    if (Common.IsVirtualization == false)
                        System.Diagnostics.Process.Start(processStartInfo.Arguments);
                }
            }
        }

        /// <summary>
        /// X 정규화
        /// </summary>
        /// <param name="components">ComponentObject List</param>
        /// <param name="xList">xlist</param>
        /// <param name="isdelete">컬럼 삭제 여부</param>
        private void NormalizeX(List<ComponentsObject> components, List<float> xList, bool isdelete)
        {
            // For each boundary i it merges the boundaries after it into i, until some label spans
            // exactly from xList[i] to the next remaining boundary. Example: xList [0, 3, 50] with
            // labels 0–50 and 3–50: no label spans 0–3, so the second label moves to X 0 and
            // widens by 3, 3 is removed, and the 0–50 label then stops the merge, leaving [0, 50].
            for (int i = 0; i < xList.Count - 1; i++)
            {
                for (int j = i + 1; j < xList.Count; j++)
                {
                    bool isbreak = false;
                    foreach (ComponentsObject componentsObject in components)
                    {
                        // Only TableLabels (or any ControlLabel when the template has no table)
                        // count, the same filter used when building the columns.
                        if (componentsObject is TableLabel || (!iscontaintable && componentsObject is ControlLabel))
                            if (DzDrawing.IsRoundedDoubleEquals(GetAbsoluteLeft(componentsObject), xList[i]) && DzDrawing.IsRoundedDoubleEquals(GetAbsoluteRight(componentsObject), xList[j]))
                            {
                                isbreak = true;
                                break;
                            }
                    }
                    // A label already spans xList[i]..xList[j] exactly, so that boundary stays and
                    // merging for i ends.
                    if (isbreak)
                        break;
                    foreach (ComponentsObject componentsObject in components)
                    {
                        if (componentsObject is TableLabel || (!iscontaintable && componentsObject is ControlLabel))
                            if (DzDrawing.IsRoundedDoubleEquals(GetAbsoluteLeft(componentsObject), xList[j]))
                            {
                                // Moves the left edge back to xList[i] and widens by the same
                                // amount, so the right edge does not move.
                                componentsObject.Rectangle.X -= xList[j] - xList[i];
                                componentsObject.Rectangle.Width += xList[j] - xList[i];
                            }
                    }
                    foreach (ComponentsObject componentsObject in components)
                    {
                        if (componentsObject is TableLabel || (!iscontaintable && componentsObject is ControlLabel))
                            if (DzDrawing.IsRoundedDoubleEquals(GetAbsoluteRight(componentsObject), xList[j]))
                            {
                                // A label ending at the merged boundary loses that width, so its
                                // right edge lands on xList[i].
                                componentsObject.Rectangle.Width -= xList[j] - xList[i];
                            }
                    }
                    // Without removal the labels are still shifted but the boundary stays and j
                    // moves on to the next one.
                    if (isdelete)
                    {
                        xList.RemoveAt(j);
                        // Compensates for the removal so the loop looks again at the boundary that
                        // moved into index j.
                        j--;
                    }

                }
            }
        }

        /// <summary>
        /// Y 정규화
        /// </summary>
        /// <param name="components"></param>
        /// <param name="yList"></param>
        private void NormalizeY(List<ComponentsObject> components, List<float> yList)
        {
            // Merges row boundaries the way NormalizeX merges column boundaries, but for every
            // component and with the boundary always removed. Example: yList [10, 12, 40] with
            // components 10–40 and 12–40: nothing spans 10–12, so the second moves up to 10 and
            // grows by 2, 12 is removed, and 10–40 then ends the merge.
            for (int i = 0; i < yList.Count - 1; i++)
            {
                for (int j = i + 1; j < yList.Count; j--, j++)
                {
                    bool isbreak = false;
                    foreach (ComponentsObject componentsObject in components)
                    {
                        // Positions are compared after rounding to
                        // DzDrawing.DECIMAL_FRACTION_LIMIT digits, so tiny float differences still
                        // match.
                        if (Math.Round(GetAbsoluteTop(componentsObject), DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(yList[i], DzDrawing.DECIMAL_FRACTION_LIMIT) && Math.Round(GetAbsoluteBottom(componentsObject), DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(yList[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            isbreak = true;
                        }
                    }
                    if (isbreak)
                        break;
                    foreach (ComponentsObject componentsObject in components)
                    {
                        if (Math.Round(GetAbsoluteTop(componentsObject), DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(yList[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            // The top moves up to yList[i] and the height grows by the same
                            // amount, so the bottom stays put.
                            componentsObject.Rectangle.Y -= yList[j] - yList[i];
                            componentsObject.Rectangle.Height += yList[j] - yList[i];
                        }
                    }
                    foreach (ComponentsObject componentsObject in components)
                    {
                        if (Math.Round(GetAbsoluteBottom(componentsObject), DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(yList[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            componentsObject.Rectangle.Height -= yList[j] - yList[i];
                        }
                    }
                    // The boundary just merged is dropped, so index j now holds the next remaining
                    // boundary.
                    yList.RemoveAt(j);
                }
            }
        }

        /// <summary>
        /// XList에 컬럼이 없을경우 공백 컬럼 넉기 
        /// </summary>
        /// <param name="components">옵젝 리스트</param>
        /// <param name="xList">xlist</param>
        private void MakeBlankColumnX(List<ComponentsObject> components, List<float> xList)
        {
            #region 보정화
            foreach (ComponentsObject componentsObject in components)
            {
                if (componentsObject is TableLabel || (!iscontaintable && componentsObject is ControlLabel))
                {
                    // Contains compares exact floats; the rounding inside GetAbsoluteLeft and
                    // GetAbsoluteRight is what lets equal edges from different labels match.
                    if (!xList.Contains(GetAbsoluteLeft(componentsObject)))
                        xList.Add(GetAbsoluteLeft(componentsObject));
                    if (!xList.Contains(GetAbsoluteRight(componentsObject)))
                        xList.Add(GetAbsoluteRight(componentsObject));
                }
            }
            #endregion
            // Column indexes are positions in this list, so it has to be sorted ascending before
            // any gap is examined.
            xList.Sort();
            for (int i = 0; i < xList.Count - 1; i++)
            {
                bool isexist = true;
                foreach (ComponentsObject componentsObject in components)
                {
                    // Any component type counts here, including blanks inserted earlier in this
                    // loop.
                    if (DzDrawing.IsRoundedDoubleEquals(GetAbsoluteLeft(componentsObject), xList[i]) || DzDrawing.IsRoundedDoubleEquals(GetAbsoluteRight(componentsObject), xList[i + 1]))
                    {
                        isexist = false;
                    }

                }
                if (isexist)
                {
                    // The blank's width is rounded like the edges, so its right edge matches
                    // xList[i + 1] in later comparisons.
                    ControlBlank controlBlank = new ControlBlank(xList[i], 0, (float)Math.Round(xList[i + 1] - xList[i], DzDrawing.DECIMAL_FRACTION_LIMIT), 0); ;
                    controlBlank.Parent = blackReport;
                    // Inserting at the front keeps the blank ahead of the page's labels in the
                    // list.
                    components.Insert(0, controlBlank);
                }
            }
        }

        /// <summary>
        /// YList에 컬럼이 없을 경우 공백컬럼 넣기
        /// </summary>
        /// <param name="components">옵젝 리스트</param>
        /// <param name="yList">yList</param>
        private void MakeBlankColumnY(List<ComponentsObject> components, List<float> yList)
        {
            foreach (ComponentsObject componentsObject in components)
            {
                float top = GetAbsoluteTop(componentsObject);
                float bot = GetAbsoluteBottom(componentsObject);
                // Unlike MakeBlankColumnX, every component adds edges here, whatever its type.
                if (!yList.Contains(top))
                    yList.Add(top);
                if (!yList.Contains(bot))
                    yList.Add(bot);
            }
            yList.Sort();

            // In group mode the sorted edges are kept but no filler is added.
            if (this.IsSheetChangeFromGroup)
                return;

            for (int i = 0; i < yList.Count - 1; i++)
            {
                bool isexist = true;
                foreach (ComponentsObject componentsObject in components)
                {
                    if (Math.Round(GetAbsoluteTop(componentsObject), DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(yList[i], DzDrawing.DECIMAL_FRACTION_LIMIT) || Math.Round(GetAbsoluteBottom(componentsObject), DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(yList[i + 1], DzDrawing.DECIMAL_FRACTION_LIMIT))
                    {
                        isexist = false;
                    }
                }
                if (isexist)
                {
                    float width = 0;
                    // With fewer than two column boundaries there is no first column, so the
                    // filler gets zero width.
                    if (xList.Count > 1)
                    {
                        width = xList[1] - xList[0];
                    }
                    else
                    {
                        width = 0;
                    }
                    // The filler sits at the first column boundary and covers exactly the gap
                    // between yList[i] and yList[i + 1].
                    ControlBlank controlBlank = new ControlBlank(xList[0], yList[i], width, yList[i + 1] - yList[i]);
                    controlBlank.Parent = blackReport;
                    components.Insert(0, controlBlank);
                }
            }
        }

        /// <summary>
        /// 이미지 carete
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="wb">HSSFWorkbook</param>
        /// <returns>이미지</returns>
        private int LoadImage(System.Drawing.Image image, HSSFWorkbook wb)
        {
            using (Bitmap bmp = new Bitmap(image))
            {
                MemoryStream stream = new MemoryStream();
                bmp.Save(stream, ImageFormat.Png);
                byte[] bytes = stream.ToArray();
                stream.Close();
                return wb.AddPicture(bytes, PictureType.PNG);
            }
        }

        /// <summary>
        /// 이미지 carete
        /// </summary>
        /// <param name="image">Image</param>
        /// <param name="wb">XSSFWorkbook</param>
        /// <returns>이미지</returns>
        private int LoadImageXlsx(System.Drawing.Image image, XSSFWorkbook wb)
        {
            using (Bitmap bmp = new Bitmap(image))
            {
                using (MemoryStream stream = new MemoryStream())
                {
                    bmp.Save(stream, ImageFormat.Png);
                    byte[] bytes = stream.ToArray();
                    stream.Close();
                    return wb.AddPicture(bytes, PictureType.PNG);
                }
            }
        }

        /// <summary>
        /// 컨트롤의 가로기준 왼쪽좌표 구하기
        /// </summary>
        /// <param name="obj">ComponentsObject</param>
        /// <returns>좌표</returns>
        private float GetAbsoluteLeft(ComponentsObject obj)
        {
            // AbsoluteInViewerOffset adds the position of the containers; for template clones
            // SetReportTemplate copies it from AbsoluteOffset.
            return (float)Math.Round(obj.Rectangle.X + obj.AbsoluteInViewerOffset.X, DzDrawing.DECIMAL_FRACTION_LIMIT);
        }

        /// <summary>
        /// 컨트롤의 가로기준 오른쪽 좌표 구하기
        /// </summary>
        /// <param name="obj">ComponentsObject</param>
        /// <returns>좌표</returns>
        private float GetAbsoluteRight(ComponentsObject obj)
        {
            return (float)Math.Round(obj.Rectangle.Right + obj.AbsoluteInViewerOffset.X, DzDrawing.DECIMAL_FRACTION_LIMIT);
        }

        /// <summary>
        /// 컨트롤의 세로기준 위쪽 좌표 구하기 
        /// </summary>
        /// <param name="obj">ComponentsObject</param>
        /// <returns>좌표</returns>
        private float GetAbsoluteTop(ComponentsObject obj)
        {
            return (float)Math.Round(obj.Rectangle.Top + obj.AbsoluteInViewerOffset.Y, DzDrawing.DECIMAL_FRACTION_LIMIT);
        }

        /// <summary>
        /// 컨트롤의 세로기준 아래쪽 좌표 구하기
        /// </summary>
        /// <param name="obj">ComponentsObject</param>
        /// <returns>좌표</returns>
        private float GetAbsoluteBottom(ComponentsObject obj)
        {
            return (float)Math.Round(obj.Rectangle.Bottom + obj.AbsoluteInViewerOffset.Y, DzDrawing.DECIMAL_FRACTION_LIMIT);
        }

        #region 출력처리를 위한 메서드
        /// <summary>
        /// 리포트탬플릿 셋팅
        /// </summary>
        /// <param name="reportTemplate">ReportTemplate</param>
        public void SetReportTemplate(ReportTemplate reportTemplate)
        {
            List<ComponentsObject> components = new List<ComponentsObject>();

            // The loop body only sets a flag, so any ControlTable anywhere below the template
            // switches the whole export into table mode.
            foreach (ControlTable item in reportTemplate.GetChildComponent<ControlTable>(true))
                this.iscontaintable = true;

            // Margins are divided by 96 to get inches: a margin of 48 gives 0.5. Only the first
            // report in ReportList is used.
            this.margin.X = reportTemplate.ReportList[0].Margin.X / 96;
            this.margin.Y = reportTemplate.ReportList[0].Margin.Y / 96;

            // The first sheet was created before these margins were known, so it gets them here;
            // later sheets take them from the field in CreateSheet.
            this._isheet1.SetMargin(MarginType.LeftMargin, this.margin.X);
            this._isheet1.SetMargin(MarginType.TopMargin, this.margin.Y);
            this._isheet1.SetMargin(MarginType.RightMargin, 0);
            this._isheet1.SetMargin(MarginType.BottomMargin, 0);

            foreach (ComponentsObject item in reportTemplate.GetChildComponent<ComponentsObject>(true))
            {
                // Labels whose direct parent is a ControlFixedTable marked as an approval box are
                // left out.
                if (item.Parent == null || !(item.Parent is ControlFixedTable) || !(item.Parent as ControlFixedTable).IsApprovalBox)
                {
                    // With a table, only TableLabels from the template are kept; otherwise every
                    // ControlLabel is.
                    if (iscontaintable)
                    {
                        if (item is TableLabel)
                            components.Add(item.Clone());
                    }
                    //별지 자체 서식여부 확인
                    else if (item is ControlLabel)
                        components.Add(item.Clone());
                }
            }



            // Viewer offsets are copied from the absolute offsets, so the GetAbsolute* helpers
            // give template positions for these clones.
            foreach (ComponentsObject comp in components)
            {
                comp.AbsoluteInViewerOffset.X = comp.AbsoluteOffset.X;
                comp.AbsoluteInViewerOffset.Y = comp.AbsoluteOffset.Y;
            }

            // xList is not cleared here and stays unsorted until MakeBlankColumnX sorts it, so a
            // second call adds to the boundaries already present.
            foreach (ComponentsObject componentsObject in components)
            {
                if (!xList.Contains(GetAbsoluteLeft(componentsObject)))
                    xList.Add(GetAbsoluteLeft(componentsObject));
                if (!xList.Contains(GetAbsoluteRight(componentsObject)))
                    xList.Add(GetAbsoluteRight(componentsObject));
                // Blanks are kept out of defalutList; the other clones are cloned again for every
                // page.
                if (!(componentsObject is ControlBlank))
                    this.defalutList.Add(componentsObject);
            }
        }

        /// <summary>
        /// 문서파일경로 셋팅
        /// </summary>
        /// <param name="filePath">문서파일경로</param>
        public bool setFileName(bool isnomalize, bool isHanCellConvert, string filePath)
        {
            this._isnomalize = isnomalize;
            if (!isHanCellConvert)
            {
                if (string.IsNullOrEmpty(filePath) == true)
                {
                    SaveFileDialog sf = new SaveFileDialog();
                    sf.FileName = System.IO.Path.GetFileNameWithoutExtension(this.fileName);
                    // The .xls entry comes first in the filter list.
                    sf.Filter = "xls(*.xls)|*.xls|xlsx(*.xlsx)|*.xlsx";
                    sf.RestoreDirectory = true;
                    if (sf.ShowDialog() == DialogResult.OK)
                    {
                        // The extension is compared case-insensitively, so "A.XLSX" counts as
                        // .xlsx.
                        if (string.Compare(System.IO.Path.GetExtension(sf.FileName), ".xlsx", true) == 0)
                        {
                            this._isXlsx = true;
                            this.InitializeXlsxWorkbook();
                        }
                        else if (string.Compare(System.IO.Path.GetExtension(sf.FileName), ".xls", true) == 0)
                        {
                            this.InitializeWorkbook();
                        }

                        // The first sheet is created before SetReportTemplate runs, so it gets its
                        // margins from that method.
                        this.CreateSheet();
                        // Cached style indexes point into the previous workbook, so the cache has
                        // to be emptied for the new one.
                        this.styleDictionary.Clear();
                        // 파일명
                        fileName = sf.FileName;
                        return true;
                    }
                }
                else
                {
                    // As in the dialog, the extension decides the format.
                    this._isXlsx = string.Compare(System.IO.Path.GetExtension(filePath), ".xlsx", true) == 0;
                    // Any extension other than .xlsx, or none at all, gives the binary workbook
                    // here.
                    if (this._isXlsx) this.InitializeXlsxWorkbook(); else this.InitializeWorkbook();
                    this.CreateSheet();
                    this.styleDictionary.Clear();
                    fileName = filePath;
                    return true;
                }
            }
            else
            {
                // This branch never shows the dialog and always builds the binary workbook.
                this.InitializeWorkbook();
                this.CreateSheet();
                this.styleDictionary.Clear();
                // For conversion, the file always goes to the temporary folder as .xls, with a new
                // GUID as its name.
                fileName = System.IO.Path.Combine(System.IO.Path.GetTempPath(), string.Format("{0}.xls", Guid.NewGuid().ToString()));
                return true;
            }
            return false;
        }

        /// <summary>
        /// Passing an empty path means the save dialog is shown unless the call is for conversion.
        /// </summary>
        public bool setFileName(bool isnomalize, bool isHanCellConvert)
        {
            return setFileName(isnomalize, isHanCellConvert, string.Empty);
        }

        /// <summary>
        /// 출력하기
        /// </summary>
        /// <param name="objects">Components List</param>
        public void ExcelExport(List<ComponentsObject> objects)
        {
            // Counted for every call, group mode included, so it matches page numbers given to
            // LastPageNumber.
            this._currentPageNumber++;

            #region 그룹처리
            if (this.IsSheetChangeFromGroup)
            {
                foreach (var item in objects)
                {

                    #region 현재컨트롤의 소속밴드 찾기
                    // Climbs from the parent until a data band, group header or group footer is
                    // found; objects outside such bands end with null and are dropped.
                    var componentscobject = item.Parent;
                    while (!(componentscobject is BandData) && !(componentscobject is BandGroupFooter) && !(componentscobject is BandGroupHeader) && componentscobject != null)
                    {
                        componentscobject = componentscobject.Parent;
                    }
                    #endregion

                    #region 밴드별로 분류
                    if (componentscobject != null)
                    {
                        // A change of major group key starts a new bucket; the first object always
                        // does, since currentGroup starts empty.
                        if (item.CurrentMajorGroup != currentGroup)
                        {
                            currentGroup = item.CurrentMajorGroup;
                            listperpage.Add(new List<ComponentsObject>());
                        }
                        if (componentscobject is BandGroupHeader)
                        {
                            // From group headers, and likewise footers, only objects with RowIndex
                            // 0 are kept.
                            if (item.RowIndex == 0 && listperpage.Count > 0)
                                listperpage[listperpage.Count - 1].Add(item);
                        }
                        else if (componentscobject is BandGroupFooter)
                        {
                            if (item.RowIndex == 0 && listperpage.Count > 0)
                                listperpage[listperpage.Count - 1].Add(item);
                        }
                        else if (componentscobject is BandData)
                        {
                            // In the data band every object is kept except DynamicTableTitleLabels
                            // after row 0, so the column titles come once per bucket.
                            if (!(item is DynamicTableTitleLabel) || item.RowIndex == 0)
                            {
                                if (listperpage.Count > 0)
                                    listperpage[listperpage.Count - 1].Add(item);
                            }
                        }
                    }
                    #endregion
                }



                #region 페이지당 출력시작
                for (int i = 0; i < listperpage.Count; i++)
                {
                    // Each group after the first opens a new sheet before it is written. The first
                    // group is written to the sheet already created by setFileName.
                    if (i > 0)
                        this.CreateSheet();
                    // A sheet opened for an empty bucket stays empty, because only non-empty
                    // buckets are written.
                    if (listperpage[i].Count != 0)
                    {
                        if (_isXlsx)
                            this.ExcelXlsxExportPerPage(listperpage[i]);
                        else
                            this.ExcelExportPerPage(listperpage[i]);
                        // A written bucket is emptied so a later call cannot write its labels
                        // again.
                        listperpage[i].Clear();
                    }
                }

                #region 
                // Removes buckets from the front until one is left; that last, already emptied
                // bucket stays so that a following page of the same group keeps filling it on the
                // same sheet.
                for (int i = 0; i < listperpage.Count - 1; i--, i++)
                {
                    listperpage.RemoveAt(i);
                }
                return;
                #endregion
                #endregion
            }
            #endregion

            if (_isXlsx)
                this.ExcelXlsxExportPerPage(objects);
            else
                this.ExcelExportPerPage(objects);
        }

        /// <summary>
        /// 페이지당 출력하기
        /// </summary>
        /// <param name="objects">Components List</param>
        private void ExcelExportPerPage(List<ComponentsObject> objects)
        {

            #region 그룹시트체인지
            if (this.IsSheetChangeFromGroup)
            {
                // In group mode the sheet is renamed from its index, CurrentMajorGroupKorean and
                // CurrentMajorGroup of the first object, for example "2_name(key)".
                int sheetindex = _hssfWorkBook.GetSheetIndex(_isheet1);
                if (objects.Count > 0)
                {
                    string sheetName = sheetindex + "_" + objects[0].CurrentMajorGroupKorean + "(" + objects[0].CurrentMajorGroup + ")";

                    // Sheet names may hold at most 31 characters; a longer name is cut to 30, and
                    // CreateSafeSheetName then replaces characters sheet names cannot contain.
                    if (sheetName.Length > 31)
                    {
                        sheetName = sheetName.Substring(0, 30);
                    }
                    _hssfWorkBook.SetSheetName(sheetindex, WorkbookUtil.CreateSafeSheetName(sheetName));
                }
            }
            #endregion
            /// Componenst객체의 밴드분류 담는 리스트
            List<ComponentsObject> components = new List<ComponentsObject>();

            // Highest RowIndex among DynamicTableValueLabels taken on this page; -1 when there is
            // none, so no label matches it.
            int LastrowIndex = -1;

            #region 행나누기 사용할때 페이지당 컨트롤처리
            if (IsNoRowBreak)
            {
                #region 밴드야오더 구하기
                // 데이타밴드 yorder구하기
                foreach (ComponentsObject item in objects)
                {
                    ComponentsObject ob = item.Parent;
                    while (!(ob is BandObject) && ob != null)
                    {
                        ob = ob.Parent;
                    }

                    if (ob is BandData)
                    {
                        BandYorDer = (ob as BandObject).BandYOrder;
                        break;
                    }
                }
                #endregion
                #region 지우기
                // rowcount is 0 only for the first page on a sheet opened before this call, such
                // as the first sheet or a new group sheet, so header labels are taken only there.
                if (rowcount == 0)
                {
                    foreach (ComponentsObject item in objects)
                    {
                        if (item.Parent == null || !(item.Parent is ControlFixedTable) || !(item.Parent as ControlFixedTable).IsApprovalBox)
                        {
                            if (item.Parent != null && item.Parent.GetType() != typeof(Report))
                            {
                                ComponentsObject ob = item.Parent;
                                while (!(ob is BandObject) && ob != null)
                                {
                                    ob = ob.Parent;
                                }

                                // A label is kept when its band comes before the data band, when
                                // it is a ControlLabel in a dummy band at the same order, or when
                                // it is a column title at that order; labels outside every band
                                // are skipped.
                                if (item.Parent is Report || ob != null && ((ob as BandObject).BandYOrder < BandYorDer || ((ob as BandObject).BandYOrder == BandYorDer && ob is BandDummy) && item is ControlLabel || (ob as BandObject).BandYOrder == BandYorDer && item is Controls.DynamicTable.DynamicTableTitleLabel))
                                {
                                    components.Add(item.Clone());
                                }
                            }
                        }
                    }

                }
                #endregion
                #region 데이타에 담기
                foreach (ComponentsObject item in objects)
                {
                    // Column titles were handled above; here they are skipped so they are not
                    // repeated on every page.
                    if (!(item is DynamicTableTitleLabel))
                    {
                        ComponentsObject ob = item.Parent;

                        // Only the direct parent is tested, so labels nested deeper inside a group
                        // header do not set the flag.
                        if (ob is BandGroupHeader)
                            HasGroupBand = true;
                        while (!(ob is BandObject) && ob != null)
                        {
                            ob = ob.Parent;
                        }

                        // Labels in bands from the data band's order onward, or in no band at all,
                        // are candidates.
                        if (ob == null || ((ob as BandObject).BandYOrder >= BandYorDer))
                        {
                            if (item is ControlLabel)
                            {
                                #region 서식제어
                                ComponentsObject o = item.Parent;
                                while (!(o is BandData) && o != null)
                                {
                                    o = o.Parent;
                                }
                                // Kept only when some ancestor is a data band or the band found is
                                // a tail or summary band.
                                if (o is BandData || ob is BandTail || ob is BandSummary)
                                {
                                    components.Add(item.Clone());
                                }

                                // Checked for every candidate value label, even one not added
                                // above.
                                if (item is DynamicTableValueLabel && item.RowIndex > LastrowIndex)
                                    LastrowIndex = item.RowIndex;
                                #endregion
                            }
                        }
                    }
                }

                #endregion
            }
            #endregion
            #region 그외
            else
            {
                // Outside continuous mode every ControlLabel is taken, again without approval-box
                // children.
                foreach (ComponentsObject item in objects)
                {
                    if (item.Parent == null || !(item.Parent is ControlFixedTable) || !(item.Parent as ControlFixedTable).IsApprovalBox)
                    {
                        if (item is ControlLabel)
                        {
                            components.Add(item.Clone());
                        }
                    }
                }
            }
            #endregion

            #region 문서핸들링
            // Row boundaries for this page only; unlike xList they start empty on every call.
            List<float> ylist = new List<float>();
            /**
             * 공백 컬럼넉기(Y)
             */
            MakeBlankColumnY(components, ylist);
            // Fresh clones of the template labels plus this page's labels, so column gaps are
            // judged on both and normalizing can move the clones without touching defalutList.
            List<ComponentsObject> componentsObject = new List<ComponentsObject>();

            foreach (var item in this.defalutList)
            {
                componentsObject.Add(item.Clone());
            }
            foreach (var item in components)
            {
                componentsObject.Add(item);
            }
            /**
             * 공백 컬럼넉기(X)
             */
            MakeBlankColumnX(componentsObject, this.xList);


            ///Y리스트 정규화, X리스트 정규화*컬럼 삭제
            if (_isnomalize)
            {
                // Rows are normalized on the page's labels only, while columns are normalized on
                // the combined list, with merged boundaries removed.
                this.NormalizeY(components, ylist);
                this.NormalizeX(componentsObject, this.xList, true);
            }

            /**
             *행 리스트 만들기 
             *(Label Top Bottom 추출)
             */
            foreach (ComponentsObject componentsObject2 in components)
            {
                // In continuous mode fillers add no edges, but their edges are already in ylist
                // from MakeBlankColumnY, so the gap still gets a row.
                if (!(IsNoRowBreak && componentsObject2 is ControlBlank))
                {
                    float top = GetAbsoluteTop(componentsObject2);
                    float bottom = GetAbsoluteBottom(componentsObject2);
                    if (!ylist.Contains(top))
                        ylist.Add(top);
                    if (!ylist.Contains(bottom))
                        ylist.Add(bottom);
                }
            }

            ylist.Sort();
            // A new sheet is opened before row positions are assigned; it resets rowcount, so this
            // page starts at row 0 there.
            if (rowcount + ylist.Count > 65500 || rowbreakcount > 999)
            {
                this.CreateSheet();
            }


            // Rows becomes the index of the label's top boundary plus rowcount, and RowSpan counts
            // the boundaries strictly inside it. Example: ylist [0, 20, 40, 60], a label from 20
            // to 60 and rowcount 10 give Rows 11 and RowSpan 1, covering rows 11 and 12.
            foreach (ComponentsObject componentsObject2 in components)
            {
                if (!(IsNoRowBreak && componentsObject2 is ControlBlank))
                {
                    //RowSpan초기화
                    componentsObject2.RowSpan = 0;
                    float top = GetAbsoluteTop(componentsObject2);
                    float bottom = GetAbsoluteBottom(componentsObject2);
                    for (int j = 0; j < ylist.Count; j++)
                    {
                        if (Math.Round(top, DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(ylist[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            componentsObject2.Rows = j + rowcount;
                        }
                        if (Math.Round(top, DzDrawing.DECIMAL_FRACTION_LIMIT) < Math.Round(ylist[j], DzDrawing.DECIMAL_FRACTION_LIMIT) && Math.Round(bottom, DzDrawing.DECIMAL_FRACTION_LIMIT) > Math.Round(ylist[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            componentsObject2.RowSpan = componentsObject2.RowSpan + 1;
                        }
                    }
                }
            }

            /**
             *Column 리스트 만들기 
             *(Label Left Right 추출)
             */
            foreach (ComponentsObject co in components)
            {
                if (!(IsNoRowBreak && co is ControlBlank))
                {
                    co.ColSpan = 0;
                    for (int j = 0; j < xList.Count; j++)
                    {
                        // Exact columns: Cols is the boundary equal to the left edge, and ColSpan
                        // counts boundaries more than 1 unit inside both edges. Example: xList [0,
                        // 100, 200, 300] and a label 100–300 give Cols 1 and ColSpan 1.
                        if (co is TableLabel || (!iscontaintable && co is ControlLabel))
                        {
                            if (DzDrawing.IsRoundedDoubleEquals(GetAbsoluteLeft(co), xList[j]))
                            {
                                co.Cols = j;
                            }
                            if (Math.Round(xList[j], DzDrawing.DECIMAL_FRACTION_LIMIT) - Math.Round(GetAbsoluteLeft(co), DzDrawing.DECIMAL_FRACTION_LIMIT) > 1 && Math.Round(GetAbsoluteRight(co), DzDrawing.DECIMAL_FRACTION_LIMIT) - Math.Round(xList[j], DzDrawing.DECIMAL_FRACTION_LIMIT) > 1)
                            {
                                co.ColSpan = co.ColSpan + 1;
                            }
                        }
                        else
                        {
                            // Other labels are placed by one anchor point: the left edge, the
                            // centre for centred or distributed text, or the right edge for
                            // right-aligned text.
                            double check = Math.Round(GetAbsoluteLeft(co), DzDrawing.DECIMAL_FRACTION_LIMIT);
                            if (co is ControlLabel)
                            {
                                switch ((co as ControlLabel).HorizontalTextAlignment)
                                {
                                    case HorizontalAlign.Center:
                                    case HorizontalAlign.Distributed:
                                        check = Math.Round(GetAbsoluteLeft(co) + (co.Rectangle.Width / 2.0f), DzDrawing.DECIMAL_FRACTION_LIMIT);
                                        break;
                                    case HorizontalAlign.Right:
                                        check = Math.Round(GetAbsoluteRight(co), DzDrawing.DECIMAL_FRACTION_LIMIT);
                                        break;
                                }
                            }
                            // Cols ends on the last boundary at or left of the anchor; if that is
                            // the final boundary the column before it is used. Example: xList [0,
                            // 100, 200] and a right-aligned label ending at 200 give Cols 1.
                            if (Math.Round(xList[j], DzDrawing.DECIMAL_FRACTION_LIMIT) <= check)
                            {
                                co.Cols = j;
                                if (xList.Count == j + 1)
                                {
                                    co.Cols = j - 1;
                                }
                            }
                        }
                    }
                    // A label named "Annexmark" goes to the middle column by boundary count: 7
                    // boundaries give column 3.
                    if (co.Name.Equals("Annexmark"))
                    {
                        co.Cols = xList.Count / 2;
                    }

                    ComponentsObject o = co.Parent;
                    // 밴드객체까지 올라감
                    while (!(o is BandObject) && o != null)
                    {
                        o = o.Parent;
                    }

                    if (o is BandObject)
                    {
                        // The band keeps the largest row and column of any of its labels.
                        o.Rows = (o.Rows > co.Rows) ? o.Rows : co.Rows;
                        o.Cols = (o.Cols > co.Cols) ? o.Cols : co.Cols;
                    }

                }
            }


            #region 엑셀문서생성
            // Sets the sheet's paper size code and turns off fit-to-page printing for every page
            // written.
            this._isheet1.PrintSetup.PaperSize = 9;
            this._isheet1.FitToPage = false;
            for (int i = 0; i < ylist.Count - 1; i++)
            {
                // One row per gap between boundaries, shifted by rowcount so the page lands under
                // the rows already on the sheet.
                IRow row = _isheet1.CreateRow(i + rowcount);
                // Pixels at 96 per inch are turned into points and then into twentieths of a
                // point: a 24-pixel gap gives 18 points, so height 360.
                row.Height = (short)((((float)ylist[i + 1] - (float)ylist[i]) / 96 * 72) * 20);
                for (int j = 0; j < this.xList.Count - 1; j++)
                {
                    // Every row gets a cell in every column, so later lookups for styles and
                    // values find cells across the whole grid.
                    row.CreateCell(j);
                    if (j < xList.Count - 1)
                    {
                        // Gaps wider than 12 pixels give (gap − 12) / 7 + 1 characters, otherwise
                        // (gap + 5) / 7, truncated. A 75-pixel gap gives 10 characters (2560 units
                        // of 1/256), a 10-pixel gap gives 2.
                        int col_width = (xList[j + 1] - xList[j]) > 12f ? (int)((xList[j + 1] - xList[j] - 12f) / 7d) + 1 : (int)((xList[j + 1] - xList[j] + 5f) / 7f);
                        this._isheet1.SetColumnWidth(j, col_width * 256);
                    }
                }
            }



            #region ###
            foreach (ComponentsObject item in components)
            {
                // Filler controls only shape rows and columns; they get no content.
                if (!(item is ControlBlank))
                {
                    #region 이미지가 아닌 TableLabel에 대해서만 MergedRegion 설정
                    if (item is TableLabel && (item as ControlLabel).DrawingType != EdrawType.Image)
                    {
                        if (item.ColSpan != 0 || item.RowSpan != 0)
                        {
                            // Ranges are inclusive: Rows 11, RowSpan 1, Cols 1, ColSpan 1 merge
                            // rows 11–12 and columns 1–2.
                            this._isheet1.AddMergedRegion(new CellRangeAddress(item.Rows, item.Rows + item.RowSpan, item.Cols, item.Cols + item.ColSpan));
                        }
                    }
                    #endregion
                    {
                        if (item is ControlLabel)
                        {
                            ControlLabel cl = item as ControlLabel;

                            switch (cl.DrawingType)
                            {
                                case EdrawType.Image:
                                case EdrawType.Barcode:
                                case EdrawType.QrBarcode:
                                    // The picture runs from the top-left of its first cell to the
                                    // top-left of the cell after its last, so Cols 2 with ColSpan
                                    // 0 fills exactly column 2.
                                    HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 0, item.Cols, item.Rows, item.Cols + item.ColSpan + 1, item.Rows + item.RowSpan + 1);
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    /*재창조*/
                                    cl.setinnerimage();
                                    /*재창조 끝*/
                                    if (cl.InnerImage != null)
                                    {
                                        // setinnerimage rebuilds the image first; a label without
                                        // an image gets the no_image resource.
                                        HSSFPicture picture = (HSSFPicture)this._patriarch.CreatePicture(anchor, this.LoadImage(cl.InnerImage, this._hssfWorkBook));
                                    }
                                    else
                                    {
                                        HSSFPicture picture = (HSSFPicture)this._patriarch.CreatePicture(anchor, this.LoadImage(ControlResource.no_image, this._hssfWorkBook));
                                    }
                                    // Pictures get no cell value or style, so processing moves on
                                    // to the next label.
                                    continue;
                                case EdrawType.Label:
                                    {
                                        #region 글꼴서식
                                        // In continuous mode the last value row of a page loses
                                        // its bottom border unless this is the last page, or the
                                        // last group page once group bands are present, so rows
                                        // join up across pages. This happens before hashing, so
                                        // the borderless look gets its own cached style.
                                        if (IsNoRowBreak && item is DynamicTableValueLabel)
                                        {
                                            if (HasGroupBand)
                                            {
                                                if (!isLastGroupPage && cl.RowIndex == LastrowIndex)
                                                    cl.BorderThickness.Bottom = 0;
                                            }
                                            else
                                            {
                                                if (_currentPageNumber != LastPageNumber && cl.RowIndex == LastrowIndex)
                                                    cl.BorderThickness.Bottom = 0;
                                            }
                                        }
                                        // Labels with equal hashes share the style created for the
                                        // first of them.
                                        int hashcode = cl.GetStyleHashCode();
                                        ICellStyle style;
                                        if (styleDictionary.ContainsKey(hashcode))
                                            style = this._hssfWorkBook.GetCellStyleAt(styleDictionary[hashcode]);
                                        else
                                        {
                                            style = this._hssfWorkBook.CreateCellStyle();
                                            styleDictionary.Add(hashcode, style.Index);

                                            // 팔레트에서 가장 가까운 색상 찾기
                                            HSSFPalette palette = this._hssfWorkBook.GetCustomPalette();
                                            HSSFColor backColor = palette.FindSimilarColor(cl.BackGroundColor.R, cl.BackGroundColor.G, cl.BackGroundColor.B);
                                            HSSFColor leftBorderColor = palette.FindSimilarColor(cl.LeftBorderColor.R, cl.LeftBorderColor.G, cl.LeftBorderColor.B);
                                            HSSFColor rightBorderColor = palette.FindSimilarColor(cl.RightBorderColor.R, cl.RightBorderColor.G, cl.RightBorderColor.B);
                                            HSSFColor topBorderColor = palette.FindSimilarColor(cl.TopBorderColor.R, cl.TopBorderColor.G, cl.TopBorderColor.B);
                                            HSSFColor bottomBorderColor = palette.FindSimilarColor(cl.BottomBorderColor.R, cl.BottomBorderColor.G, cl.BottomBorderColor.B);
                                            HSSFColor foreColor = palette.FindSimilarColor(cl.TextColor.R, cl.TextColor.G, cl.TextColor.B);

                                            // Background is filled only for colors that are not
                                            // equal to DrawingColor.White.
                                            if (cl.BackGroundColor != DrawingColor.White)
                                            {
                                                style.FillPattern = FillPattern.SolidForeground;
                                                style.FillForegroundColor = backColor.Indexed;
                                            }

                                            #region 라인
                                            if (!cl.NoBorder)
                                            {
                                                // Thickness 0 draws no border, 1 a thin line and
                                                // anything above 1 a medium line, so a thickness of
                                                // 2 gives Medium.
                                                if (cl.BorderThickness.Bottom != 0)
                                                {
                                                    style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Bottom > 1)
                                                    {
                                                        style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    style.BottomBorderColor = bottomBorderColor.Indexed;
                                                }
                                                if (cl.BorderThickness.Left != 0)
                                                {
                                                    style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Left > 1)
                                                    {
                                                        style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    style.LeftBorderColor = leftBorderColor.Indexed;
                                                }
                                                if (cl.BorderThickness.Top != 0)
                                                {
                                                    style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Top > 1)
                                                    {
                                                        style.BorderTop = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    style.TopBorderColor = topBorderColor.Indexed;
                                                }
                                                if (cl.BorderThickness.Right != 0)
                                                {
                                                    style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Right > 1)
                                                    {
                                                        style.BorderRight = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    style.RightBorderColor = rightBorderColor.Indexed;
                                                }
                                            }
                                            #endregion

                                            // Distributed text is shown centred; other alignments
                                            // leave the style's default.
                                            switch (cl.HorizontalTextAlignment)
                                            {
                                                case HorizontalAlign.Center:
                                                case HorizontalAlign.Distributed:
                                                    style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                                                    break;
                                                case HorizontalAlign.Left:
                                                    style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                                                    break;
                                                case HorizontalAlign.Right:
                                                    style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
                                                    break;
                                            }

                                            switch (cl.VerticalTextAlignment)
                                            {
                                                case VerticalAlign.Bottom:
                                                    style.VerticalAlignment = VerticalAlignment.Bottom;
                                                    break;
                                                case VerticalAlign.Middle:
                                                case VerticalAlign.Distributed:
                                                    style.VerticalAlignment = VerticalAlignment.Center;
                                                    break;
                                                case VerticalAlign.Top:
                                                    style.VerticalAlignment = VerticalAlignment.Top;
                                                    break;
                                            }
                                            // Each new style gets its own font; the size is
                                            // truncated to whole points, so 10.5 becomes 10.
                                            IFont font = this._hssfWorkBook.CreateFont();
                                            if (cl.Font.Bold)
                                            {
                                                font.Boldweight = (short)FontBoldWeight.Bold;
                                            }
                                            font.FontName = cl.Font.Name;
                                            font.IsItalic = cl.Font.Italic;
                                            font.Color = foreColor.Indexed;
                                            font.FontHeightInPoints = (short)cl.Font.SizeInPoints;
                                            style.SetFont(font);
                                        }
                                        #endregion
                                        #region 3037_수정
                                        // The style goes on every cell of the span, so a merged
                                        // area shows its borders on all sides.
                                        for (int rowGap = 0; rowGap <= item.RowSpan; rowGap++)
                                        {
                                            for (int colGap = 0; colGap <= item.ColSpan; colGap++)
                                            {
                                                if (this._isheet1.GetRow(item.Rows + rowGap).GetCell(item.Cols + colGap) != null)
                                                {
                                                    this._isheet1.GetRow(item.Rows + rowGap).GetCell(item.Cols + colGap).CellStyle = style;
                                                }
                                            }
                                        }
                                        #endregion
                                        /// 셀값넣기 
                                        if ((this._isheet1.GetRow(item.Rows) != null) && (this._isheet1.GetRow(item.Rows).GetCell(item.Cols) != null))
                                        {
                                            // Carriage returns are removed, so a CR LF line end
                                            // becomes a single line feed in the cell.
                                            string str = cl.Text.Replace("\r", "");
                                            if (this._isUseWrapText && cl.Text.Contains("\n"))
                                            {
                                                switch (cl.LabelTypeForSetFont)
                                                {
                                                    case ElabelTypeForSetFont.Title:
                                                        style.WrapText = true;
                                                        break;
                                                    case ElabelTypeForSetFont.Auto:
                                                        if (cl.DataType == DataTypes.NomalLabel || cl.DataType == DataTypes.SystemLabel)
                                                            style.WrapText = true;
                                                        break;
                                                }
                                            }
                                            // A blank cell gets the label's value; a cell already
                                            // written by another label gets this text appended.
                                            if (this._isheet1.GetRow(item.Rows).GetCell(item.Cols).CellType == CellType.Blank)
                                            {
                                                if (string.IsNullOrEmpty(this._isheet1.GetRow(item.Rows).GetCell(item.Cols).StringCellValue))
                                                {
                                                    string numString = str.Trim();
                                                    if (cl.LabelTextType == ElabelTextType.Number)
                                                    {
                                                        double d;
                                                        // Number labels parse with the current culture,
                                                        // allowing a sign, a decimal point and thousands
                                                        // separators; non-empty text that fails stays text.
                                                        if (!string.IsNullOrEmpty(numString) && !double.TryParse(numString, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d))
                                                        {
                                                            this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(str);
                                                        }
                                                        else
                                                        {
                                                            // An empty number label leaves the cell empty and
                                                            // skips the rest of this label.
                                                            if (string.IsNullOrEmpty(numString))
                                                                continue;
                                                            this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellType(CellType.Numeric);
                                                            // Without a format, "###,###" is used: 1234.5 shows
                                                            // as "1,235" and 0 shows as an empty cell.
                                                            if (string.IsNullOrEmpty(cl.Format))
                                                                style.DataFormat = this._idataFormat.GetFormat("###,###");
                                                            else
                                                                style.DataFormat = this._idataFormat.GetFormat(cl.Format);

                                                            this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(double.Parse(numString));
                                                        }
                                                        continue;
                                                    }
                                                    // Labels that are not numbers are written as text.
                                                    this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(str);
                                                }
                                                else
                                                {
                                                    this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(this._isheet1.GetRow(item.Rows).GetCell(item.Cols).StringCellValue + str);
                                                }
                                            }
                                            else
                                            {
                                                // A second label in the same cell extends its text:
                                                // "A" followed by "B" gives "AB".
                                                this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellType(CellType.String);
                                                this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(this._isheet1.GetRow(item.Rows).GetCell(item.Cols).StringCellValue + str);
                                            }
                                        }
                                    }
                                    continue;
                                default:
                                    continue;
                            }
                        }


                    }
                }
            }
            // rowcount moves past the rows just created: five boundaries mean four rows.
            if (ylist.Count > 0)
                this.rowcount += ylist.Count - 1;
            // In paged mode two empty rows follow each page and a page break is set after the
            // second. If rowcount was 10, it becomes 12, the break comes after row 11, and the
            // next page starts printing at row 12.
            if (!this.IsNoRowBreak)
            {
                this.rowcount += 2;
                this.rowbreakcount++;
                this._isheet1.SetRowBreak(this.rowcount - 1);
            }
            #endregion

            #endregion
            #endregion
        }

        /// <summary>
        /// 페이지당 출력하기
        /// </summary>
        /// <param name="objects">Components List</param>
        private void ExcelXlsxExportPerPage(List<ComponentsObject> objects)
        {
            #region 그룹시트체인지
            if (this.IsSheetChangeFromGroup)
            {
                // The group sheet is renamed from its index and the group names of the first
                // object, as for the binary format.
                int sheetindex = this._xssfWorkBook.GetSheetIndex(_isheet1);
                if (objects.Count > 0)
                {
                    string sheetName = sheetindex + "_" + objects[0].CurrentMajorGroupKorean + "(" + objects[0].CurrentMajorGroup + ")";

                    // Names longer than the 31-character limit are cut to 30 before invalid
                    // characters are replaced.
                    if (sheetName.Length > 31)
                    {
                        sheetName = sheetName.Substring(0, 30);
                    }
                    _xssfWorkBook.SetSheetName(sheetindex, WorkbookUtil.CreateSafeSheetName(sheetName));
                }
            }
            #endregion
            /// Componenst객체의 밴드분류 담는 리스트
            List<ComponentsObject> components = new List<ComponentsObject>();

            // Starts at -1 so that no value label matches it until one is seen on this page.
            int LastrowIndex = -1;

            #region 행나누기 사용할때 페이지당 컨트롤처리
            if (IsNoRowBreak)
            {
                #region 밴드야오더 구하기
                // 데이타밴드 yorder구하기
                foreach (ComponentsObject item in objects)
                {
                    ComponentsObject ob = item.Parent;
                    while (!(ob is BandObject) && ob != null)
                    {
                        ob = ob.Parent;
                    }

                    if (ob is BandData)
                    {
                        // BandYorDer comes from the first object found inside a data band.
                        BandYorDer = (ob as BandObject).BandYOrder;
                        break;
                    }
                }
                #endregion
                #region 지우기
                // Header labels are taken only while the current sheet has no rows.
                if (rowcount == 0)
                {
                    foreach (ComponentsObject item in objects)
                    {
                        if (item.Parent == null || !(item.Parent is ControlFixedTable) || !(item.Parent as ControlFixedTable).IsApprovalBox)
                        {
                            if (item.Parent != null && item.Parent.GetType() != typeof(Report))
                            {
                                ComponentsObject ob = item.Parent;
                                while (!(ob is BandObject) && ob != null)
                                {
                                    ob = ob.Parent;
                                }

                                // Same precedence as in the binary version: an earlier band, a
                                // dummy band label at the data band's order, or a column title at
                                // that order.
                                if (item.Parent is Report || ob != null && ((ob as BandObject).BandYOrder < BandYorDer || ((ob as BandObject).BandYOrder == BandYorDer && ob is BandDummy) && item is ControlLabel || (ob as BandObject).BandYOrder == BandYorDer && item is Controls.DynamicTable.DynamicTableTitleLabel))
                                {
                                    components.Add(item.Clone());
                                }
                            }
                        }
                    }

                }
                #endregion
                #region 데이타에 담기
                foreach (ComponentsObject item in objects)
                {
                    if (!(item is DynamicTableTitleLabel))
                    {
                        ComponentsObject ob = item.Parent;

                        if (ob is BandGroupHeader)
                            HasGroupBand = true;
                        while (!(ob is BandObject) && ob != null)
                        {
                            ob = ob.Parent;
                        }

                        if (ob == null || ((ob as BandObject).BandYOrder >= BandYorDer))
                        {
                            if (item is ControlLabel)
                            {
                                #region 서식제어
                                ComponentsObject o = item.Parent;
                                while (!(o is BandData) && o != null)
                                {
                                    o = o.Parent;
                                }
                                // Data-band descendants and labels in tail or summary bands are
                                // kept.
                                if (o is BandData || ob is BandTail || ob is BandSummary)
                                {
                                    components.Add(item.Clone());
                                }

                                if (item is DynamicTableValueLabel && item.RowIndex > LastrowIndex)
                                    LastrowIndex = item.RowIndex;
                                #endregion
                            }
                        }
                    }
                }

                #endregion
            }
            #endregion
            #region 그외
            else
            {
                // Outside continuous mode every ControlLabel except approval-box children is
                // taken.
                foreach (ComponentsObject item in objects)
                {
                    if (item.Parent == null || !(item.Parent is ControlFixedTable) || !(item.Parent as ControlFixedTable).IsApprovalBox)
                    {
                        if (item is ControlLabel)
                        {
                            components.Add(item.Clone());
                        }
                    }
                }
            }
            #endregion

            #region 문서핸들링
            List<float> ylist = new List<float>();
            /**
             * 공백 컬럼넉기(Y)
             */
            MakeBlankColumnY(components, ylist);
            // Template clones plus page labels, used only for column gaps and normalizing.
            List<ComponentsObject> componentsObject = new List<ComponentsObject>();

            foreach (var item in this.defalutList)
            {
                componentsObject.Add(item.Clone());
            }
            foreach (var item in components)
            {
                componentsObject.Add(item);
            }
            /**
             * 공백 컬럼넉기(X)
             */
            MakeBlankColumnX(componentsObject, this.xList);


            ///Y리스트 정규화, X리스트 정규화*컬럼 삭제
            if (_isnomalize)
            {
                this.NormalizeY(components, ylist);
                this.NormalizeX(componentsObject, this.xList, true);
            }

            /**
             *행 리스트 만들기 
             *(Label Top Bottom 추출)
             */
            foreach (ComponentsObject componentsObject2 in components)
            {
                if (!(IsNoRowBreak && componentsObject2 is ControlBlank))
                {
                    float top = GetAbsoluteTop(componentsObject2);
                    float bottom = GetAbsoluteBottom(componentsObject2);
                    if (!ylist.Contains(top))
                        ylist.Add(top);
                    if (!ylist.Contains(bottom))
                        ylist.Add(bottom);
                }
            }

            ylist.Sort();
            // CreateSheet picks the .xlsx path here because _isXlsx is set.
            if (rowcount + ylist.Count > 65500 || rowbreakcount > 999)
            {
                this.CreateSheet();
            }


            foreach (ComponentsObject componentsObject2 in components)
            {
                if (!(IsNoRowBreak && componentsObject2 is ControlBlank))
                {
                    //RowSpan초기화
                    componentsObject2.RowSpan = 0;
                    float top = GetAbsoluteTop(componentsObject2);
                    float bottom = GetAbsoluteBottom(componentsObject2);
                    for (int j = 0; j < ylist.Count; j++)
                    {
                        if (Math.Round(top, DzDrawing.DECIMAL_FRACTION_LIMIT) == Math.Round(ylist[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            // Row index is the top boundary's position plus the rows already
                            // written on the sheet.
                            componentsObject2.Rows = j + rowcount;
                        }
                        if (Math.Round(top, DzDrawing.DECIMAL_FRACTION_LIMIT) < Math.Round(ylist[j], DzDrawing.DECIMAL_FRACTION_LIMIT) && Math.Round(bottom, DzDrawing.DECIMAL_FRACTION_LIMIT) > Math.Round(ylist[j], DzDrawing.DECIMAL_FRACTION_LIMIT))
                        {
                            componentsObject2.RowSpan = componentsObject2.RowSpan + 1;
                        }
                    }
                }
            }

            /**
             *Column 리스트 만들기 
             *(Label Left Right 추출)
             */
            foreach (ComponentsObject co in components)
            {
                if (!(IsNoRowBreak && co is ControlBlank))
                {
                    co.ColSpan = 0;
                    for (int j = 0; j < xList.Count; j++)
                    {
                        if (co is TableLabel || (!iscontaintable && co is ControlLabel))
                        {
                            if (DzDrawing.IsRoundedDoubleEquals(GetAbsoluteLeft(co), xList[j]))
                            {
                                co.Cols = j;
                            }
                            // Boundaries within 1 unit of either edge do not add to ColSpan, so
                            // near-equal edges do not create one-pixel columns.
                            if (Math.Round(xList[j], DzDrawing.DECIMAL_FRACTION_LIMIT) - Math.Round(GetAbsoluteLeft(co), DzDrawing.DECIMAL_FRACTION_LIMIT) > 1 && Math.Round(GetAbsoluteRight(co), DzDrawing.DECIMAL_FRACTION_LIMIT) - Math.Round(xList[j], DzDrawing.DECIMAL_FRACTION_LIMIT) > 1)
                            {
                                co.ColSpan = co.ColSpan + 1;
                            }
                        }
                        else
                        {
                            double check = Math.Round(GetAbsoluteLeft(co), DzDrawing.DECIMAL_FRACTION_LIMIT);
                            if (co is ControlLabel)
                            {
                                switch ((co as ControlLabel).HorizontalTextAlignment)
                                {
                                    case HorizontalAlign.Center:
                                    case HorizontalAlign.Distributed:
                                        check = Math.Round(GetAbsoluteLeft(co) + (co.Rectangle.Width / 2.0f), DzDrawing.DECIMAL_FRACTION_LIMIT);
                                        break;
                                    case HorizontalAlign.Right:
                                        check = Math.Round(GetAbsoluteRight(co), DzDrawing.DECIMAL_FRACTION_LIMIT);
                                        break;
                                }
                            }
                            // Anchor-based placement for labels without exact columns, kept off
                            // the last boundary.
                            if (Math.Round(xList[j], DzDrawing.DECIMAL_FRACTION_LIMIT) <= check)
                            {
                                co.Cols = j;
                                if (xList.Count == j + 1)
                                {
                                    co.Cols = j - 1;
                                }
                            }
                        }
                    }
                    if (co.Name.Equals("Annexmark"))
                    {
                        // "Annexmark" is centred by boundary count, as in the binary version.
                        co.Cols = xList.Count / 2;
                    }

                    ComponentsObject o = co.Parent;
                    // 밴드객체까지 올라감
                    while (!(o is BandObject) && o != null)
                    {
                        o = o.Parent;
                    }

                    if (o is BandObject)
                    {
                        o.Rows = (o.Rows > co.Rows) ? o.Rows : co.Rows;
                        o.Cols = (o.Cols > co.Cols) ? o.Cols : co.Cols;
                    }

                }
            }


            #region 엑셀문서생성
            this._isheet1.PrintSetup.PaperSize = 9;
            this._isheet1.FitToPage = false;
            for (int i = 0; i < ylist.Count - 1; i++)
            {
                IRow row = _isheet1.CreateRow(i + rowcount);
                // Heights use the same pixel-to-twentieth-of-a-point conversion as the binary
                // version.
                row.Height = (short)((((float)ylist[i + 1] - (float)ylist[i]) / 96 * 72) * 20);
                for (int j = 0; j < this.xList.Count - 1; j++)
                {
                    row.CreateCell(j);
                    if (j < xList.Count - 1)
                    {
                        // Column widths use the same formula, in units of 1/256 of a character.
                        int col_width = (xList[j + 1] - xList[j]) > 12f ? (int)((xList[j + 1] - xList[j] - 12f) / 7d) + 1 : (int)((xList[j + 1] - xList[j] + 5f) / 7f);
                        this._isheet1.SetColumnWidth(j, col_width * 256);
                    }
                }
            }

            #region ###
            foreach (ComponentsObject item in components)
            {
                if (!(item is ControlBlank))
                {
                    #region 이미지가 아닌 TableLabel에 대해서만 MergedRegion 설정
                    if (item is TableLabel && (item as ControlLabel).DrawingType != EdrawType.Image)
                    {
                        if (item.ColSpan != 0 || item.RowSpan != 0)
                        {
                            // Merged ranges are inclusive on both ends.
                            this._isheet1.AddMergedRegion(new CellRangeAddress(item.Rows, item.Rows + item.RowSpan, item.Cols, item.Cols + item.ColSpan));
                        }
                    }
                    #endregion
                    {
                        if (item is ControlLabel)
                        {
                            ControlLabel cl = item as ControlLabel;

                            switch (cl.DrawingType)
                            {
                                case EdrawType.Image:
                                case EdrawType.Barcode:
                                case EdrawType.QrBarcode:
                                    // The anchor runs from the top-left of the first covered cell
                                    // to the top-left of the cell after the last one.
                                    XSSFClientAnchor anchor = new XSSFClientAnchor(0, 0, 0, 0, item.Cols, item.Rows, item.Cols + item.ColSpan + 1, item.Rows + item.RowSpan + 1);
                                    anchor.AnchorType = AnchorType.MoveDontResize;
                                    /*재창조*/
                                    cl.setinnerimage();
                                    /*재창조 끝*/
                                    if (cl.InnerImage != null)
                                    {
                                        // A label without an image after setinnerimage gets the
                                        // no_image picture.
                                        XSSFPicture picture = (XSSFPicture)this._drawing.CreatePicture(anchor, this.LoadImageXlsx(cl.InnerImage, this._xssfWorkBook));
                                    }
                                    else
                                    {
                                        XSSFPicture picture = (XSSFPicture)this._drawing.CreatePicture(anchor, this.LoadImageXlsx(ControlResource.no_image, this._xssfWorkBook));
                                    }
                                    continue;
                                case EdrawType.Label:
                                    {
                                        #region 글꼴서식
                                        if (IsNoRowBreak && item is DynamicTableValueLabel)
                                        {
                                            if (HasGroupBand)
                                            {
                                                // The last value row keeps its bottom border only on
                                                // the last group page or, without group bands, on
                                                // the last page.
                                                if (!isLastGroupPage && cl.RowIndex == LastrowIndex)
                                                    cl.BorderThickness.Bottom = 0;
                                            }
                                            else
                                            {
                                                if (_currentPageNumber != LastPageNumber && cl.RowIndex == LastrowIndex)
                                                    cl.BorderThickness.Bottom = 0;
                                            }
                                        }
                                        int hashcode = cl.GetStyleHashCode();
                                        ICellStyle style;
                                        if (styleDictionary.ContainsKey(hashcode))
                                            style = this._xssfWorkBook.GetCellStyleAt(styleDictionary[hashcode]);
                                        else
                                        {
                                            style = this._xssfWorkBook.CreateCellStyle();
                                            styleDictionary.Add(hashcode, style.Index);

                                            // .xlsx styles take RGB bytes directly, so colors are
                                            // kept exactly.
                                            XSSFColor backColor = new XSSFColor(new byte[] { cl.BackGroundColor.R, cl.BackGroundColor.G, cl.BackGroundColor.B });
                                            XSSFColor leftBorderColor = new XSSFColor(new byte[] { cl.LeftBorderColor.R, cl.LeftBorderColor.G, cl.LeftBorderColor.B });
                                            XSSFColor rightBorderColor = new XSSFColor(new byte[] { cl.RightBorderColor.R, cl.RightBorderColor.G, cl.RightBorderColor.B });
                                            XSSFColor topBorderColor = new XSSFColor(new byte[] { cl.TopBorderColor.R, cl.TopBorderColor.G, cl.TopBorderColor.B });
                                            XSSFColor bottomBorderColor = new XSSFColor(new byte[] { cl.BottomBorderColor.R, cl.BottomBorderColor.G, cl.BottomBorderColor.B });
                                            XSSFColor foreColor = new XSSFColor(new byte[] { cl.TextColor.R, cl.TextColor.G, cl.TextColor.B });

                                            // As in the binary version, only non-white backgrounds
                                            // get a solid fill.
                                            if (cl.BackGroundColor != DrawingColor.White)
                                            {
                                                style.FillPattern = FillPattern.SolidForeground;
                                                (style as XSSFCellStyle).SetFillForegroundColor(backColor);
                                            }

                                            #region 라인
                                            if (!cl.NoBorder)
                                            {
                                                if (cl.BorderThickness.Bottom != 0)
                                                {
                                                    // Thin for thickness 1, medium above 1, no border
                                                    // for 0.
                                                    style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Bottom > 1)
                                                    {
                                                        style.BorderBottom = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    (style as XSSFCellStyle).SetBottomBorderColor(bottomBorderColor);
                                                }
                                                if (cl.BorderThickness.Left != 0)
                                                {
                                                    style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Left > 1)
                                                    {
                                                        style.BorderLeft = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    (style as XSSFCellStyle).SetLeftBorderColor(leftBorderColor);
                                                }
                                                if (cl.BorderThickness.Top != 0)
                                                {
                                                    style.BorderTop = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Top > 1)
                                                    {
                                                        style.BorderTop = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    (style as XSSFCellStyle).SetTopBorderColor(topBorderColor);
                                                }
                                                if (cl.BorderThickness.Right != 0)
                                                {
                                                    style.BorderRight = NPOI.SS.UserModel.BorderStyle.Thin;
                                                    if (cl.BorderThickness.Right > 1)
                                                    {
                                                        style.BorderRight = NPOI.SS.UserModel.BorderStyle.Medium;
                                                    }
                                                    (style as XSSFCellStyle).SetRightBorderColor(rightBorderColor);
                                                }
                                            }
                                            #endregion

                                            switch (cl.HorizontalTextAlignment)
                                            {
                                                case HorizontalAlign.Center:
                                                case HorizontalAlign.Distributed:
                                                    style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Center;
                                                    break;
                                                case HorizontalAlign.Left:
                                                    style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Left;
                                                    break;
                                                case HorizontalAlign.Right:
                                                    style.Alignment = NPOI.SS.UserModel.HorizontalAlignment.Right;
                                                    break;
                                            }

                                            switch (cl.VerticalTextAlignment)
                                            {
                                                case VerticalAlign.Bottom:
                                                    style.VerticalAlignment = VerticalAlignment.Bottom;
                                                    break;
                                                case VerticalAlign.Middle:
                                                case VerticalAlign.Distributed:
                                                    style.VerticalAlignment = VerticalAlignment.Center;
                                                    break;
                                                case VerticalAlign.Top:
                                                    style.VerticalAlignment = VerticalAlignment.Top;
                                                    break;
                                            }
                                            // A new font per new style, with the size truncated to
                                            // whole points.
                                            IFont font = this._xssfWorkBook.CreateFont();
                                            if (cl.Font.Bold)
                                            {
                                                font.Boldweight = (short)FontBoldWeight.Bold;
                                            }
                                            font.FontName = cl.Font.Name;
                                            font.IsItalic = cl.Font.Italic;
                                            (font as XSSFFont).SetColor(foreColor);
                                            // The truncation means a label at 9.5 points is shown
                                            // at 9.
                                            font.FontHeightInPoints = (short)cl.Font.SizeInPoints;
                                            style.SetFont(font);
                                        }
                                        #endregion
                                        #region 3037_수정
                                        for (int rowGap = 0; rowGap <= item.RowSpan; rowGap++)
                                        {
                                            for (int colGap = 0; colGap <= item.ColSpan; colGap++)
                                            {
                                                // Each existing cell in the span gets the style so
                                                // the merged area is bordered all around.
                                                if (this._isheet1.GetRow(item.Rows + rowGap).GetCell(item.Cols + colGap) != null)
                                                {
                                                    this._isheet1.GetRow(item.Rows + rowGap).GetCell(item.Cols + colGap).CellStyle = style;
                                                }
                                            }
                                        }
                                        #endregion
                                        /// 셀값넣기 
                                        if ((this._isheet1.GetRow(item.Rows) != null) && (this._isheet1.GetRow(item.Rows).GetCell(item.Cols) != null))
                                        {
                                            string str = cl.Text.Replace("\r", "");
                                            if (this._isUseWrapText && cl.Text.Contains("\n"))
                                            {
                                                switch (cl.LabelTypeForSetFont)
                                                {
                                                    case ElabelTypeForSetFont.Title:
                                                        style.WrapText = true;
                                                        break;
                                                    case ElabelTypeForSetFont.Auto:
                                                        if (cl.DataType == DataTypes.NomalLabel || cl.DataType == DataTypes.SystemLabel)
                                                            style.WrapText = true;
                                                        break;
                                                }
                                            }
                                            if (this._isheet1.GetRow(item.Rows).GetCell(item.Cols).CellType == CellType.Blank)
                                            {
                                                if (string.IsNullOrEmpty(this._isheet1.GetRow(item.Rows).GetCell(item.Cols).StringCellValue))
                                                {
                                                    // Surrounding spaces are trimmed before the text is
                                                    // tested as a number.
                                                    string numString = str.Trim();
                                                    if (cl.LabelTextType == ElabelTextType.Number)
                                                    {
                                                        double d;
                                                        if (!string.IsNullOrEmpty(numString) && !double.TryParse(numString, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands, System.Globalization.CultureInfo.CurrentCulture.NumberFormat, out d))
                                                        {
                                                            this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(str);
                                                        }
                                                        else
                                                        {
                                                            if (string.IsNullOrEmpty(numString))
                                                                continue;
                                                            this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellType(CellType.Numeric);
                                                            // Without a format string the cell gets "###,###";
                                                            // otherwise the label's own format string.
                                                            if (string.IsNullOrEmpty(cl.Format))
                                                                style.DataFormat = this._idataFormat.GetFormat("###,###");
                                                            else
                                                                style.DataFormat = this._idataFormat.GetFormat(cl.Format);

                                                            this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(double.Parse(numString));
                                                        }
                                                        continue;
                                                    }
                                                    this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(str);
                                                }
                                                else
                                                {
                                                    this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(this._isheet1.GetRow(item.Rows).GetCell(item.Cols).StringCellValue + str);
                                                }
                                            }
                                            else
                                            {
                                                // Text written by another label stays in front of
                                                // this label's text.
                                                this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellType(CellType.String);
                                                this._isheet1.GetRow(item.Rows).GetCell(item.Cols).SetCellValue(this._isheet1.GetRow(item.Rows).GetCell(item.Cols).StringCellValue + str);
                                            }
                                        }
                                    }
                                    continue;
                                default:
                                    continue;
                            }
                        }


                    }
                }
            }
            // Moves rowcount past the rows this page created.
            if (ylist.Count > 0)
                this.rowcount += ylist.Count - 1;
            if (!this.IsNoRowBreak)
            {
                // Two empty rows and a page break separate pages in paged mode; the break count is
                // checked against 999 on the next page.
                this.rowcount += 2;
                this.rowbreakcount++;
                this._isheet1.SetRowBreak(this.rowcount - 1);
            }
            #endregion

            #endregion
            #endregion
        }

        /// <summary>
        /// NPOI Color에대한 펠레트 체크
        /// </summary>
        /// <param name="color">System.Drawing Color</param>
        /// <returns>NPOI Color</returns>
        private HSSFColor findcolorindex(DrawingColor color)
        {
            HSSFPalette palette = _hssfWorkBook.GetCustomPalette();
            HSSFColor hssfColor = palette.FindColor(color.R, color.G, color.B);
            if (hssfColor == null)
            {
                palette.SetColorAtIndex(customcolorindex, color.R, color.G, color.B);
                hssfColor = palette.GetColor(customcolorindex);
                customcolorindex++;
            }
            return hssfColor;
        }
        #endregion
        #endregion

        #region EXCEL
        /// <summary>
        /// Writes without the virtualization check, in the chosen format.
        /// </summary>
        public void WriteXLS()
        {
            this.WriteToFile();
        }

        /// <summary>
        /// Under virtualization with a documents path on drive "h:\" (checked in lower case) the
        /// temporary-folder route is used; otherwise the file is written directly in the chosen
        /// format.
        /// </summary>
        public void WriteXLS(bool isExecute)
        {
            if (Common.IsVirtualization == true && Common.MyDocumentsPath.ToLower().Contains(@"h:\"))
                VirtualWriteToFile(isExecute);
            else if (this._isXlsx)
                WriteToXlsxFile(isExecute);
            else
                WriteToFile(isExecute);
        }

        #endregion

        /// <summary>
        /// A target on a "\tsclient" path gets the temporary file copied over it, and SaveFileName
        /// then points to the target. If the copy throws, SaveFileName keeps the temporary path.
        /// </summary>
        private void CopyFileVirtualToClient()
        {
            if (fileName.IndexOf("\\tsclient", StringComparison.CurrentCultureIgnoreCase) > -1)
            {
                File.Copy(SaveFileName, fileName, true);
                SaveFileName = fileName;
            }
        }
    }
}
