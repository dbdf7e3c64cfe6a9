/*
 * Builds and prints a cross-tab (pivot) table on top of ControlTable. At design time
 * MakeDefaultTableLabels lays out header, title and value labels sized to the control's rectangle,
 * and tags each with a string key ("h", "r", "c", "Sum" and "v" parts) that records its grid role.
 * MakePivotTable indexes those labels by key, runs CrossTabProc to fill cr, and then builds the
 * printed column header and one label template per row kind, in that order, because each step
 * reads what the one before it filled. DrawBinding recomputes cr and prints the rows of
 * cr.DataDestination page by page and in horizontal slices, using the templates MakePivotTable
 * left behind. Its position and state are kept in DzPrintInfo between calls.
 */
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Interface;
using Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    /// <summary>
    /// PivotTable
    /// </summary>
    [XmlIncludeAttribute(typeof(CrossTabOption))]
    public class ControlCrossTabTable : ControlTable
    {
        /// <summary>
        /// Field definitions for the three pivot axes. List positions matter, because
        /// IndexOf(field) becomes the digit in label keys such as "r0", "c1Sum", and the
        /// value-title suffix "v" + index.
        /// </summary>
        private List<CrossTabField> _rowFields = new List<CrossTabField>();
        private List<CrossTabField> _columnFields = new List<CrossTabField>();
        private List<CrossTabField> _valueFields = new List<CrossTabField>();
        
        /// <summary>
        /// Design labels indexed by Key, rebuilt by MakeDictionary. The label builders and
        /// getPivotTable read it with the indexer, which throws KeyNotFoundException when a
        /// composed key has no matching label.
        /// </summary>
        private Dictionary<string, TableLabel> dictionary = new Dictionary<string, TableLabel>();
        
        /// <summary>
        /// newValueColle, oldValueName
        /// </summary>
        private Dictionary<string, TableLabelCollection> _valueRowList = new Dictionary<string, TableLabelCollection>();
        
        // <newCloumnname, label>, <newValuename, label>
        private TableLabelCollection _columnLabels = new TableLabelCollection();

        /// <summary>
        /// Decides whether value titles sit in the column header (ColTitle) or row header
        /// (RowTitle) and whether they are shown. Almost every layout count and key below branches
        /// on it.
        /// </summary>
        private CrossTabOption _crossTabOption = new CrossTabOption();

        /// <summary>
        /// Result of the last CrossTabProc run. It is not written to XML, so getPivotTable must set
        /// it before MakeColumnLabel, MakeValueLabel or DrawBinding read it.
        /// </summary>
        [XmlIgnore]
        public CrossTabResult cr;

        //교차표 실제 전체 Row수
        private int printRow;

        /// <summary>
        /// Assigning a different list instance (List.Equals compares references) wraps the change
        /// in OnlavelPropertyChangeBefore/After, unless _initialing is set as in ReMakeTableLabels
        /// and Clone. Assigning the same list does nothing, and the labels are not rebuilt here.
        /// </summary>
        public List<CrossTabField> RowFields
        {
            get { return this._rowFields; }
            set
            {
                if (!this._rowFields.Equals(value) == true)
                {
                    if (_initialing == false)
                    {
                        OnlavelPropertyChangeBefore();
                    }

                    this._rowFields = value;

                    if (_initialing == false)
                    {
                        OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Same notification rule as RowFields: it runs only for a different list instance, and not
        /// while _initialing is set.
        /// </summary>
        public List<CrossTabField> ColumnFields
        {
            get { return this._columnFields; }
            set
            {
                if (!this._columnFields.Equals(value) == true)
                {
                    if (_initialing == false)
                    {
                        OnlavelPropertyChangeBefore();
                    }

                    this._columnFields = value;

                    if (_initialing == false)
                    {
                        OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Same notification rule as RowFields. The value-field count sets how many "v" suffixes
        /// and repeated value columns or rows the layout creates.
        /// </summary>
        public List<CrossTabField> ValueFields
        {
            get { return this._valueFields; }
            set
            {
                if (!this._valueFields.Equals(value) == true)
                {
                    if (_initialing == false)
                    {
                        OnlavelPropertyChangeBefore();
                    }

                    this._valueFields = value;

                    if (_initialing == false)
                    {
                        OnlavelPropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// Unlike the field-list setters, this one raises no change notifications. It skips the
        /// assignment when Equals reports the new option equal to the current one.
        /// </summary>
        public CrossTabOption CrossTabOption
        {
            get { return this._crossTabOption; }
            set
            {
                if (!this._crossTabOption.Equals(value) == true)
                {
                    this._crossTabOption = value;
                }
            }
        }

        /// <summary>
        /// Parameterless constructor, also used by Clone. The CanCrossTab flag is OR-ed into
        /// ContextMenuType so flags set by the base constructor are kept.
        /// </summary>
        public ControlCrossTabTable()
            : base()
        {
            this.imageKey = "029.png";
            this.Type = LocalizationResource.CONTROLCROSSTABTABLE_TYPE;
            this.ContextMenuType |= ContextMenuTypes.CanCrossTab;
        }

        /// <summary>
        /// Arguments are read by position: rectangle, row fields, column fields, value fields,
        /// option. Each is cast with `as`, so a value of the wrong type becomes null instead of
        /// throwing here.
        /// </summary>
        public ControlCrossTabTable(params object[] arguments) : this()
        {
            this.Rectangle = arguments[0] as DzRectangle;            
            _rowFields = arguments[1] as List<CrossTabField>;
            _columnFields = arguments[2] as List<CrossTabField>;
            _valueFields = arguments[3] as List<CrossTabField>;            
            _crossTabOption = arguments[4] as CrossTabOption;

            // Runs last because the grid size depends on the rectangle, all three field lists and
            // the option set just above.
            MakeDefaultTableLabels();
        }

        /// <summary>
        /// MakeDictionary must come first, because getPivotTable reads summary texts from the
        /// dictionary. getPivotTable then sets cr, which MakeColumnLabel and MakeValueLabel both
        /// read.
        /// </summary>
        public void MakePivotTable(DataTable dt)
        {
            //피벗테이블 컨트롤을 그리기위한 데이터 테이블 ->is에서 만든 데이터
            this.MakeDictionary();
            this.getPivotTable(dt);  
            this.MakeColumnLabel();
            this.MakeValueLabel();

            //TableName 설정
            this.cr.DataDestination.TableName = "CrossT" + this.Name;
        }

        private void MakeDictionary()
        {
            // Dictionary.Add throws ArgumentException on a repeated key, so every label in Labels
            // needs a distinct Key when this runs.
            this.dictionary.Clear();
            foreach (TableLabel tlb in this.Labels)
            {
                this.dictionary.Add(tlb.Key, tlb);
            }

            this._valueRowList.Clear();
            // The largest right edge among header labels marks the boundary between the row-header
            // area and the data area.
            float maxRight = 0f;

            //Row Field StartWidth Max Point 조회
            foreach (TableLabel tlb in this._labels)
            {
                if (tlb is CrossTabHeaderLabel && tlb.Rectangle.Right > maxRight)
                {
                    maxRight = tlb.Rectangle.Right;
                }
            }

            // Only title labels whose right edge lies within 1 unit of that boundary are the
            // innermost row titles, their summary labels, or their value titles. Each such label
            // becomes the key of one row template.
            foreach (TableLabel titlelb in this._labels)
            {
                if (titlelb is CrossTabTitleLabel)
                {
                    if (System.Math.Abs(titlelb.Rectangle.Right - maxRight) < 1)
                    {
                        // Row , is not show title
                        if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle && this._crossTabOption.IsShowTitle == false)
                        {
                            // With RowTitle and hidden titles no value-title labels exist, so one
                            // template per value field is keyed key + "v" + i. For example, with
                            // two value fields, "r1" gives "r1v0" and "r1v1", matching the keys
                            // GetCurrentRowTableCollection composes.
                            for (int i = 0; i < this._valueFields.Count; i++)
                            {
                                this._valueRowList.Add(titlelb.Key + "v" + i, new TableLabelCollection());
                            }
                        }
                        else
                        {
                            this._valueRowList.Add(titlelb.Key, new TableLabelCollection());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the column header actually printed. It starts from the design header labels, then
        /// adds, for each result column k, one title per column field stacked downward, plus an
        /// optional value-title cell. X positions here are provisional, in steps of 50, and
        /// MakeValueLabel later matches and replaces them with real value-column positions and
        /// widths.
        /// </summary>
        private void MakeColumnLabel()
        {
            this._columnLabels.Clear();

            float nextLocationX = 0;
            float nextLocationY = 0;

            //데이터 계산전 라벨정리
            foreach (TableLabel labl in Labels)
            {
                //Column Label 찾음
                if (labl is CrossTabHeaderLabel)
                {
                    _columnLabels.Add(labl);
                }
            }

            // The first data column's provisional X is 50 per row field, plus 50 more for
            // RowTitle. MakeValueLabel starts its matching counter at the same offset. For
            // example, two row fields with RowTitle give 150.
            nextLocationX = 50 * this._rowFields.Count;

            //Row, IsShow Title
            if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
            {
                nextLocationX = nextLocationX + 50;
            }

            #region Colfield
            for (int k = 0; k < cr.DataTitleFunctionIncludeX.Rows.Count; k++)
            {
                nextLocationY = 0;
                string prestr = string.Empty;

                for (int j = 0; j < this._columnFields.Count; j++)
                {
                    CrossTabTitleLabel tlb = new CrossTabTitleLabel("col" + k, new DzRectangle(), this);
                    // When result column k is a summary at column-field level j, the "c{j}Sum"
                    // template is used. For example, with two column fields and a level-0 summary
                    // column, j=0 takes "c0Sum", while j=1 takes "c1" but is not added at 251
                    // because 0 < 1.
                    if (cr.CrossTableX[k].ListType == CrossTabFieldListType.Summary && cr.CrossTableX[k].ListTypeTargetNumber == j)
                    {
                        prestr = "c" + j + "Sum";
                        this.dictionary[prestr].FillTableLabelField(tlb);
                    }
                    else
                    {
                        prestr = "c" + j;
                        if (this.dictionary.ContainsKey(prestr))
                        {
                            this.dictionary[prestr].FillTableLabelField(tlb);
                        }
                    }

                    tlb.Rectangle.X = nextLocationX;
                    tlb.Rectangle.Y = nextLocationY;

                    //표기하고자 하는 컬럼아래로 Y값 이동
                    float tempHeight = this.dictionary["c" + j].Rectangle.Height;

                    tlb.Rectangle.Width = 50;

                    if (cr.CrossTableX[k].ListType != CrossTabFieldListType.Summary || cr.CrossTableX[k].ListTypeTargetNumber >= j)
                    {
                        this._columnLabels.Add(tlb);
                    }

                    // Text is set while _initialing is true, the same flag this class uses to
                    // suppress its change notifications. A DBNull cell keeps the text copied from
                    // the template.
                    tlb._initialing = true;

                    if (cr.DataTitleFunctionIncludeX.Rows[k][j] != DBNull.Value)
                    {
                        tlb.Text = cr.DataTitleFunctionIncludeX.Rows[k][j].ToString();
                    }

                    tlb._initialing = false;

                    nextLocationY += tempHeight;
                }

                // Adds the value-title cell under the stacked titles, keyed by the last prestr +
                // "v" + (k mod value count). With two value fields, columns 0 to 3 get v0, v1, v0,
                // v1.
                if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle && this._crossTabOption.IsShowTitle == true)
                {
                    prestr = prestr + "v" + k % this._valueFields.Count;
                    CrossTabTitleLabel tlb = new CrossTabTitleLabel(prestr, new DzRectangle(), this);

                    this.dictionary[prestr].FillTableLabelField(tlb);

                    tlb.Rectangle.X = nextLocationX;
                    tlb.Rectangle.Y = nextLocationY;

                    tlb.Rectangle.Width = 50;
                    this._columnLabels.Add(tlb);
                }

                nextLocationX += 50;
            }

            // DrawBinding merges equal adjacent header texts by comparing each label with its list
            // neighbour, so the order produced by this sort decides which cells merge.
            this._columnLabels.Sort();

            #endregion
        }

        /// <summary>
        /// For each template key, rebuilds the labels of one printed row. It copies every non-value
        /// design label whose vertical span covers the reference rectangle, then adds one value
        /// label per result column. Along the way it moves the provisional column header labels
        /// onto the real value-column X and width.
        /// </summary>
        private void MakeValueLabel()
        {
            foreach (string key in this._valueRowList.Keys)
            {
                this._valueRowList[key].Clear();

                float beginWidth = 0;
                float beginHegiht = 0;
                float nextLocation_Y = 0;
                string cforKey = string.Empty;

                //해당 Row Title Location
                DzRectangle rt = null;

                //Row, and is not show title
                if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle && this._crossTabOption.IsShowTitle == false)
                {
                    // With RowTitle and hidden titles the key is like "r1v0". Adding "c" + the
                    // last column index gives a value-cell key built by SetColName and SetRowName;
                    // for example, "v0" becomes "v0c1" and then "r1v0c1".
                    rt = this.dictionary[key + "c" + (this._columnFields.Count - 1)].Rectangle;
                }
                else
                {
                     rt = this.dictionary[key].Rectangle;
                }

                int indexer = 0;

                //같은 Row에서 Title을 그려준다.
                foreach (TableLabel tlb in this.Labels)
                {
                    // Labels spanning at least the reference rectangle vertically are the row
                    // titles on that line, including taller outer-field titles. Their copies are
                    // laid out left to right, and beginWidth accumulates their widths.
                    if (!(tlb is CrossTabValueLabel) && tlb.Rectangle.Top <= rt.Top && tlb.Rectangle.Bottom >= rt.Bottom)
                    {
                        CrossTabTitleLabel title = new CrossTabTitleLabel("title" + indexer, new DzRectangle(), this);

                        this.dictionary[tlb.Key].FillTableLabelField(title);
                        this._valueRowList[key].Add(title);

                        title._initialing = true;

                        title.Rectangle.Y = 0;

                        // With RowTitle, the label whose left edge lines up with the reference
                        // rectangle becomes NomalLabel, and every other title becomes GroupLabel.
                        if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle && System.Math.Abs(tlb.Rectangle.Left - rt.Left) < 1)
                        {
                            title.DataType = DataTypes.NomalLabel;
                        }
                        else
                        {
                            title.DataType = DataTypes.GroupLabel;
                        }

                        // Titles bind to the leading columns of the result table in Labels order,
                        // one column per matched title.
                        title.FieldName = this.cr.DataDestination.Columns[indexer].ToString();

                        title.Rectangle.Height = rt.Height;

                        title._initialing = false;

                        beginWidth += title.Rectangle.Width;
                        indexer++;
                    }
                }

                //RowTitle로 시작했을 때

                if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    // Despite its name, beginHegiht holds the provisional X that MakeColumnLabel
                    // gave the first data column. It uses the same 50-per-row-field offset plus 50
                    // for RowTitle, and advances by 50 per result column so each step finds that
                    // column's header labels.
                    beginHegiht = (this._rowFields.Count + 1) * 50;
                }
                else
                {
                    beginHegiht = this._rowFields.Count * 50;
                }
                
                for (int i = 0; i < this.cr.CrossTableX.Count; i++)
                {
                    nextLocation_Y = 0;   //Colume FieldSize 찾기위한
                    cforKey = string.Empty;
                    int count = 0;

                    CrossTabValueLabel val = null;

                    val = new CrossTabValueLabel("value" + i, new DzRectangle(), this);
                    
                    if (this._columnFields.Count > 0)
                    {
                        // Template choice for value cell i is "c{target}Sum" for summary columns
                        // and "c{last}" otherwise. ColTitle then adds "v" + (i mod value count),
                        // so key "r1" looks up "r1c1v0", the key SetRowName and SetColName gave
                        // the matching design value label.
                        if (this.cr.CrossTableX[i].ListType == CrossTabFieldListType.Summary && this.cr.CrossTableX[i].ListTypeTargetNumber != -1)
                        {
                            cforKey = "c" + this.cr.CrossTableX[i].ListTypeTargetNumber + "Sum";
                        }
                        else
                        {
                            cforKey = "c" + (this._columnFields.Count - 1);
                        }
                    }

                    
                    if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                    {
                        cforKey = cforKey + "v" + i % this._valueFields.Count;
                    }

                    this.dictionary[key + cforKey].FillTableLabelField(val);

                    val._initialing = true;

                    // The printed label keeps only the column part of the key, without the
                    // row-template prefix.
                    val.Key = cforKey;

                    val.Rectangle.X = beginWidth;
                    val.Rectangle.Y = nextLocation_Y;
                    float tempWidthReplace = val.Rectangle.Height;

                    
                    if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                    {
                        // Value columns in the result come after one column per row field, plus
                        // one more column for RowTitle.
                        val.FieldName = this.cr.DataDestination.Columns[i + this._rowFields.Count + 1].ToString();
                    }
                    else
                    {
                        val.FieldName = this.cr.DataDestination.Columns[i + this._rowFields.Count].ToString();
                    }

                    val.DataType = DataTypes.DataLabel;

                    val._initialing = false;

                    this._valueRowList[key].Add(val);

                    nextLocation_Y = nextLocation_Y + tempWidthReplace;
                    count++;
            

                    // IsodifyLocation ensures each provisional header label is moved only once,
                    // although this runs again for every template key. A matched label takes this
                    // value column's X and width.
                    foreach (TableLabel colLavel in this._columnLabels)
                    {
                        if (!colLavel.IsodifyLocation && System.Math.Abs(colLavel.Rectangle.X - beginHegiht) < 1)
                        {
                            colLavel.IsodifyLocation = true;

                            colLavel.Rectangle.X = beginWidth;
                            colLavel.Rectangle.Width = val.Rectangle.Width;

                        }
                    }

                    beginWidth += val.Rectangle.Width;
                    beginHegiht += 50;
                }
            }
        }

        /// <summary>
        /// 데이터 베이스를 만든다.
        /// </summary>
        /// <param name="dt"></param>
        private void getPivotTable(DataTable dt)
        {
            // Copies the field definitions into CrossTabFieldList objects for CrossTabProc. Each
            // field with a function first gets SummaryText from its design summary label
            // ("c{i}Sum" or "r{i}Sum"), so the dictionary must already hold those labels.
            // SummaryText is written onto the shared field objects.
            CrossTabFieldList col1 = new CrossTabFieldList();
            CrossTabFieldList row1 = new CrossTabFieldList();
            CrossTabFieldList value1 = new CrossTabFieldList();

            foreach (CrossTabField cft in this._columnFields)
            {                
                if (cft.Function != ECrossTabFunctions.None)
                {
                    cft.SummaryText = this.dictionary["c" + this._columnFields.IndexOf(cft) + "Sum"].Text;
                }

                col1.Add(cft);
            }

            foreach (CrossTabField cft in this._rowFields)
            {
                if (cft.Function != ECrossTabFunctions.None)
                {
                    cft.SummaryText = this.dictionary["r" + this._rowFields.IndexOf(cft) + "Sum"].Text;
                }

                row1.Add(cft);
            }

            foreach (CrossTabField cft in this._valueFields)
            {
                value1.Add(cft);
            }

            CrossTabProc proc = new CrossTabProc(dt, col1, row1, value1, this._crossTabOption);
            

            // Replaces cr. The column and row templates built from an earlier cr are not rebuilt
            // here.
            this.cr = proc.GetPivotDataTable();
        }

        /// <summary>
        /// 해당 좌표에 피벗테이블 Draw
        /// </summary>
        /// <param name="e"></param>
        public override void Draw(System.Windows.Forms.PaintEventArgs e)
        {
            // PivotTableBand Position
            e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            // Only the three cross-tab label kinds are drawn, in Labels order, while the graphics
            // are translated to the control's location. The translation is undone before base.Draw
            // so the base class draws in its own coordinates.
            foreach (TableLabel tableLabel in this._labels)
            {
                if (tableLabel is CrossTabHeaderLabel)
                {
                    tableLabel.Draw(e);
                }

                if (tableLabel is CrossTabTitleLabel)
                {
                    tableLabel.Draw(e);
                }

                if (tableLabel is CrossTabValueLabel)
                {
                    tableLabel.Draw(e);
                }
            }
           
            // Position Restore
            e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);

            base.Draw(e);
        }

        /// <summary>
        /// Root에서 출력을 시작하여 Bind정보를 통해 연결되는 컨트롤까지 침투하여 
        /// 자식컨트롤(DataBindContainer가 아닌 컨트롤)의 Draw*(현재 DrawData로만 구현됨)를 호출하여 실제 그림을 그림.
        /// 최대한 자식을 구현할 클래스에서 그림그리는 처리를 하고, 부모인 Band등에서는 자료를 전달만 하는 형태로 구현함.
        /// Recursive 방식으로 자식 Class에 접근하여 출력.
        /// </summary>
        /// <param name="printInfo"></param>
        public override void DrawBinding(DzPrintInfo printInfo)
        {
            // Tallest bottom of the column header labels drawn in this call. It becomes the Y
            // offset of the first data row.
            float maxcloumHigh = 0;
            IDataBindContainer dataBindParent = this.Parent as IDataBindContainer;
            // Reset on every call, so the RowIndex given to labels counts rows printed by this
            // call only.
            printRow = 0;

            this.RunScriptOnBind(printInfo);

            printInfo.filter = printInfo.BandPrintInfoMap[Parent.Id].Filter;

            // The pivot is recomputed only when no earlier page started mid-table. Continuation
            // calls for later pages or horizontal slices reuse the current cr.
            if (printInfo.StartRowInPage == 0)
            {
                this.getPivotTable(printInfo.GetDataTable(dataBindParent.DziName, dataBindParent.DataTableName));
            }
            
            printInfo.PrintingData = this.cr.DataDestination.Select();

            // The parent's DataTableName is switched to the pivot result, "CrossT" + Name, while
            // labels bind. Every return path below restores the cached name and undoes the
            // graphics translation.
            string cachingDataTableName = dataBindParent.DataTableName;
            
            // DataSource Set
            dataBindParent.DataTableName = ("CrossT" + this.Name);
            int tempMaxRow = this.cr.DataDestination == null ? 0 : this.cr.DataDestination.Rows.Count;
            int count = 0;
            bool isEndCrossPrint = false;
            float beforeMaxRowHigh = 0;
            
            // On a continued page or slice the table is placed at the top or left edge of the
            // printable area.
            if (printInfo.PrintRow != 0)
            {
                this.Rectangle.Y = 0;
            }

            if (printInfo.StartPostionX != 0)
            {
                this.Rectangle.X = 0;
            }

            printInfo.Graphics.TranslateTransform(this.Location.X, this.Location.Y);

            // Prints result rows from the saved PrintRow. A return from inside the loop leaves
            // PrintRow, StartRowInPage and the slice bounds set, so the next call resumes there.
            for (int y = printInfo.PrintRow; y < tempMaxRow; y++)
            {
                printInfo.PrintRow = y;

                if (y < tempMaxRow)
                {
                    printInfo.BandPrintInfoMap[((this.Parent) as BandObject).Id].PrintDataRow = this.cr.DataDestination.Rows[printInfo.PrintRow];
                }

                // FirstRowPrinting marks the first row on a page. If the header height from
                // PrintStartPosition does not fit in the page area, the method saves where to
                // resume and returns so the caller can start a new page.
                if (printInfo.State == States.FirstRowPrinting)    //Column
                {
                    //다시 그려야함
                    if (!printInfo.PageEveryBottomMargin.Contains(new DzRectangle(0, printInfo.PrintStartPosition, 0, this.Rectangle.Height)))
                    {                        
                        if (printInfo.GetDataSource((base.Parent as BandData).DziName, (base.Parent as BandData).DataTableName) == null)
                        {
                          printInfo.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
                          dataBindParent.DataTableName = cachingDataTableName;
                          return;
                        }

                        if (y < printInfo.GetDataSource((base.Parent as BandData).DziName, (base.Parent as BandData).DataTableName).Rows.Count)
                        {
                            printInfo.HasMorePage = true;
                        }

                        // If no column overflowed to the right yet, the slice bounds are cleared.
                        // Otherwise the next slice starts where the last one ended. A slice
                        // starting at 0 resumes at row y, and a later slice restarts from
                        // StartRowInPage.
                        if (isEndCrossPrint == false)
                        {
                            printInfo.StartPostionX = 0;
                            printInfo.EndPostionX = 0;
                        }
                        else
                        {
                            printInfo.StartPostionX = printInfo.EndPostionX;
                        }

                        if (printInfo.StartPostionX < 1)
                        {
                            printInfo.PrintRow = y;
                            printInfo.StartRowInPage = y;
                        }
                        else
                        {
                            printInfo.PrintStartPosition = printInfo.PrintStartPosition;
                            printInfo.StartPostionX = printInfo.EndPostionX;
                            printInfo.PrintRow = printInfo.StartRowInPage;
                        }

                        printInfo.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
                        dataBindParent.DataTableName = cachingDataTableName;

                        return;  // 추가분 출력
                    }

                    float nextValue = -1;

                    if (y == printInfo.PrintRow)
                    {
                        // Each header label is cloned so the shared label is not moved. Labels
                        // left of StartPostionX belong to an earlier slice. A label that fits
                        // extends EndPostionX to its right edge, and one that does not sets
                        // HasMoreCrossTab and isEndCrossPrint so another horizontal pass follows.
                        foreach (TableLabel colLabel in this._columnLabels)
                        {
                            TableLabel collbl = colLabel.Clone() as TableLabel;
                            collbl.Parent = this;
                            count++;

                            if (collbl.Rectangle.X < printInfo.StartPostionX)
                            {
                                nextValue = -1;

                                continue;
                            }

                            if (printInfo.PageEveryBottomMargin.Contains(new System.Drawing.RectangleF(this.Location.X + collbl.Rectangle.X - printInfo.StartPostionX, printInfo.PrintStartPosition, colLabel.Rectangle.Width, 0)))
                            {
                                printInfo.EndPostionX = (printInfo.EndPostionX > collbl.Rectangle.Right) ? printInfo.EndPostionX : collbl.Rectangle.Right;
                            }
                            else
                            {
                                printInfo.HasMoreCrossTab = true;
                                isEndCrossPrint = true;
                            }

                            if (printInfo.EndPostionX < collbl.Rectangle.Right)
                            {
                                nextValue = -1;
                                continue;
                            }

                            collbl.Rectangle.X = collbl.Rectangle.X - printInfo.StartPostionX;

                            // Header cells are drawn only for result row 0. Equal texts are
                            // merged: nextValue keeps the X where a run of equal neighbours began,
                            // and the run is drawn once, widened leftward, when it ends. For
                            // example, "A" at 0, "A" at 50 and "B" at 100, each 50 wide, draw one
                            // "A" from 0 to 100 and then "B".
                            if (y == 0)
                            {
                                int labelIndex = this._columnLabels.IndexOf(colLabel);

                                if (this._columnLabels.Count == labelIndex + 1 || (this._columnLabels[labelIndex + 1].Text != colLabel.Text)||((this._columnLabels[labelIndex + 1].Text == colLabel.Text)&&(!printInfo.PageEveryBottomMargin.Contains(new System.Drawing.RectangleF(this.Location.X + this._columnLabels[labelIndex + 1].Rectangle.X - printInfo.StartPostionX, printInfo.PrintStartPosition, this._columnLabels[labelIndex + 1].Rectangle.Width, 0)))))
                                {
                                    nextValue = (nextValue == -1) ? collbl.Rectangle.X : nextValue;
                                    collbl.Rectangle.Width = collbl.Rectangle.Right - nextValue;
                                    collbl.Rectangle.X = nextValue;
                                    collbl.DrawBinding(printInfo);
                                    nextValue = -1;                              
                                }
                                else
                                {
                                    nextValue = (nextValue > -1) ? nextValue : collbl.Rectangle.X;
                                }

                                if (maxcloumHigh < collbl.Rectangle.Bottom)
                                {
                                    maxcloumHigh = collbl.Rectangle.Bottom;
                                }
                            }
                        }

                        if (y == 0)
                        {
                            // Moves the page cursor below the header, including the table's own Y
                            // offset.
                            printInfo.PrintStartPosition += (this.Location.Y + maxcloumHigh);
                        }
                    }

                    beforeMaxRowHigh = maxcloumHigh;
                }                

                float rowMax = 0;
                TableLabel label;

                TableLabelCollection currentRow = null;

                // Picks the row template for result row y from CrossTableY.
                currentRow = this.GetCurrentRowTableCollection(y, currentRow);

                foreach (TableLabel item in currentRow)
                {
                    label = item;

                    // Look-ahead: if the next row's first label would not fit together with this
                    // one below PrintStartPosition, the state becomes LastRowPrinting. After this
                    // row the state turns back to FirstRowPrinting, and the header fit test on the
                    // next iteration returns so a new page begins.
                    if (y + 1 < this.cr.DataDestination.Rows.Count)
                    {
                        TableLabelCollection tempTable = this.GetCurrentRowTableCollection(y + 1, currentRow);
                        TableLabel templbl = tempTable[0];

                        if (!printInfo.PageEveryBottomMargin.Contains(new System.Drawing.RectangleF(0, printInfo.PrintStartPosition, 0, templbl.Rectangle.Height + item.Rectangle.Height)))
                        {
                            printInfo.State = States.LastRowPrinting;
                        }
                    }

                    // Value and title labels are cloned before their location is changed, so the
                    // templates in _valueRowList stay untouched.
                    if (item is CrossTabValueLabel)
                    {
                        label = item.Clone() as CrossTabValueLabel;
                    }
                    else if (item is CrossTabTitleLabel)
                    {
                        label = item.Clone() as CrossTabTitleLabel;
                    }

                    label.Parent = this;

                    // rowMax includes labels skipped by the slice tests below, so a row has the
                    // same height in every horizontal slice.
                    if (rowMax < label.Rectangle.Height)
                    {
                        rowMax = label.Rectangle.Height;
                    }

                    // A label is drawn only if it lies fully between StartPostionX and
                    // EndPostionX. It is then shifted left by StartPostionX so the slice begins at
                    // the table's left edge.
                    if (label.Rectangle.X < printInfo.StartPostionX)
                    {
                        continue;
                    }

                    label.RowIndex = this.printRow;
                    label.Location.Y = beforeMaxRowHigh;

                    if (printInfo.EndPostionX < label.Rectangle.Right)
                    {
                        continue;
                    }

                    label.Location.X = label.Location.X - printInfo.StartPostionX;

                    // A label that does not fit vertically is not drawn; only labels inside the
                    // page area are drawn here.
                    if (!printInfo.PageEveryBottomMargin.Contains(new DzRectangle(0, printInfo.PrintStartPosition, label.Rectangle.Width, label.Rectangle.Height)))
                    {
                        printInfo.HasMorePage = true;
                    }
                    else
                    { 
                        label.DrawBinding(printInfo);//해당 페이지에서 출력해야할 위치에 출력
                    }
                }

                if (printInfo.State == States.FirstRowPrinting)
                {
                    printInfo.State = States.MiddleRowPrinting;
                }

                printInfo.HasMorePage = false;

                // Advances the row counters and moves both the page cursor and the local row
                // offset down by the tallest label in the row.
                this.printRow++;
                printInfo.TotalPrintCount++;               
                printInfo.PrintStartPosition += rowMax;
                beforeMaxRowHigh += rowMax;

                // At a page end the header is printed again for the next row. StartRowInPage is
                // cleared only when no horizontal slice is still pending, so a pending slice can
                // restart from the page's first row.
                if (printInfo.State == States.LastRowPrinting)
                {
                    printInfo.State = States.FirstRowPrinting;
                    if (isEndCrossPrint == false)
                    {
                        printInfo.StartRowInPage = 0;
                    }
                }
            }

            // A pending horizontal slice makes the next call reprint the same rows, starting from
            // StartRowInPage, with StartPostionX moved to where this slice ended.
            if (isEndCrossPrint)
            {
                printInfo.PrintStartPosition = printInfo.PrintStartPosition;
                printInfo.StartPostionX = printInfo.EndPostionX;
                printInfo.PrintRow = printInfo.StartRowInPage;
            }

            // With no horizontal overflow the table is finished, and all cross-tab paging state is
            // reset for the next print.
            if (isEndCrossPrint == false)
            {
                printInfo.State = States.FirstRowPrinting;
                printInfo.PrintRow = 0;
                printInfo.StartRowInPage = 0;
                printInfo.StartPostionX = 0;
                printInfo.EndPostionX = 0;
                printInfo.HasMoreCrossTab = false;
            }

            printInfo.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);

            dataBindParent.DataTableName = cachingDataTableName;
        }

        /// <summary>
        /// Normal rows use the innermost row field template "r{last}", and summary rows use
        /// "r{target}Sum". RowTitle adds "v" + (row mod value count) because each group prints one
        /// row per value field; for example, two row fields, three value fields and row 4 give
        /// "r1v1". Any other ListType returns the passed collection unchanged.
        /// </summary>
        private TableLabelCollection GetCurrentRowTableCollection(int currentRow, TableLabelCollection currentRowCollection)
        {
            //RowField Summary
            if (this.cr.CrossTableY[currentRow].ListType == CrossTabFieldListType.Normal)
            {
                if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    currentRowCollection = this._valueRowList["r" + (this._rowFields.Count - 1) + "v" + currentRow % _valueFields.Count];
                }
                else
                {
                    currentRowCollection = this._valueRowList["r" + (this._rowFields.Count - 1)];
                }
            }
            else if (this.cr.CrossTableY[currentRow].ListType == CrossTabFieldListType.Summary)
            {
                if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    currentRowCollection = this._valueRowList["r" + this.cr.CrossTableY[currentRow].ListTypeTargetNumber + "Sum" + "v" + currentRow % _valueFields.Count];
                }
                else
                {
                    currentRowCollection = this._valueRowList["r" + this.cr.CrossTableY[currentRow].ListTypeTargetNumber + "Sum"];
                } 
            }

            return currentRowCollection;
        }

        /// <summary>
        /// 복사
        /// </summary>
        /// <returns></returns>
        public override ComponentsObject Clone()
        {
            // The new instance is built with _initialing set, so its field and list changes raise
            // no notifications.
            ControlCrossTabTable clone = new ControlCrossTabTable();

            clone._initialing = true;

            clone._crossTabOption = this._crossTabOption;
            // The copied dictionaries are new containers holding the same TableLabel and
            // TableLabelCollection objects as this instance. Field definitions and the option are
            // cloned one by one.
            clone.dictionary = new Dictionary<string, TableLabel>(this.dictionary);
            clone._valueRowList = new Dictionary<string, TableLabelCollection>(this._valueRowList);
            clone._crossTabOption = this._crossTabOption.Clone();

            foreach (CrossTabField cft in _columnFields)
            {
                clone._columnFields.Add(cft.Clone());
            }

            foreach (CrossTabField cft in _rowFields)
            {
                
                clone._rowFields.Add(cft.Clone());
            }

            foreach (CrossTabField cft in _valueFields)
            {
                clone._valueFields.Add(cft.Clone());
            }

            clone.cr = this.cr;
            // Labels are cloned and re-parented to the copy so later drawing and binding use the
            // clone as their parent.
            clone.Labels = this.Labels.Clone() as TableLabelCollection;
            clone._columnLabels = this._columnLabels.Clone() as TableLabelCollection;

            foreach (TableLabel tLabel in clone.Labels)
            {
                tLabel.Parent = clone;
            }

            foreach (string s in this.RelateTableList)
            {
                clone.RelateTableList.Add(s);
            }

            FillControlObjectField(clone);

            clone._initialing = false;

            return clone;
        }

        /// <summary>
        /// CrossTabOption 값에 따라 Row와 Column의 갯수들 구함
        /// </summary>
        public override void MakeDefaultTableLabels()
        {
            // rowCount and colCount are the design grid's cell counts from GetRowColumnCount. Each
            // cell is the rectangle divided by them and rounded to
            // DzDrawing.DECIMAL_FRACTION_LIMIT decimals. For example, 400x200 with 4 columns and 4
            // rows gives 100x50.
            int rowCount = GetRowColumnCount(true, this._rowFields, this._columnFields, this._valueFields);
            int colCount = GetRowColumnCount(false, this._rowFields, this._columnFields, this._valueFields);

            //RowHigh,ColWidth Set
            float valueWidth = (float)System.Math.Round((float)(this._rectangle.Width / colCount), DzDrawing.DECIMAL_FRACTION_LIMIT);
            float valueHeihgt = (float)System.Math.Round((float)(this._rectangle.Height / rowCount), DzDrawing.DECIMAL_FRACTION_LIMIT);

            bool leftisOne = false;
            bool upisOne = false;

            //Top Left 화면 출력을 위함
            CrossTabHeaderLabel headerLabel = null;

            // headerLabel is not added to Labels. It only measures the top-left corner: row fields
            // times cell width across, and column fields times cell height down. ColTitle with
            // shown titles adds one row, and RowTitle with shown titles adds one column.
            if (this._crossTabOption.IsShowTitle == true)
            {
                //Column, ValueTitle
                if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                {   
                    headerLabel = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(0, 0, this._rowFields.Count * valueWidth, (this._columnFields.Count + 1) * valueHeihgt), this);
                }
                else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    headerLabel = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(0, 0, (this._rowFields.Count + 1) * valueWidth, this._columnFields.Count * valueHeihgt), this);
                }
                else
                {
                    headerLabel = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(0, 0, this._rowFields.Count * valueWidth, this._columnFields.Count * valueHeihgt), this);
                }
            }
            else
            { 
                headerLabel = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(0, 0, this._rowFields.Count * valueWidth, this._columnFields.Count * valueHeihgt), this);
            }

            // StardardRow splits the corner into horizontal strips, one per column field plus a
            // value-title strip when ColTitle titles are shown, keyed "h0", "h1", and so on. The
            // last strip gets the value-title text. With columnCount 0 the loop adds no header
            // label.
            if (this._crossTabOption.RowColHeaderTitle == EcrossTabHeaderOption.StardardRow)
            {
                int columnCount = 0;
                float headerWidth = 0;
                float headerHeihgt = 0;

                if (this._crossTabOption.IsShowTitle == true && this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                {
                    columnCount = this._columnFields.Count + 1;
                }
                else 
                {
                    columnCount = this._columnFields.Count;

                }
                
                headerWidth = headerLabel.Rectangle.Width;
                headerHeihgt = headerLabel.Rectangle.Height / columnCount;

                for (int colindex = 0; colindex < columnCount; colindex++)
                {
                    CrossTabHeaderLabel headerLabel2 = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(0, colindex * headerHeihgt, headerWidth, headerHeihgt), this);

                    headerLabel2._initialing = true;
                    headerLabel2.Id = Guid.NewGuid().ToString();
                    headerLabel2.Key = "h" + colindex;

                    this.Labels.Add(headerLabel2);

                    if ((colindex + 1) == columnCount && this._crossTabOption.IsShowTitle == true && this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                    {
                        headerLabel2.Text = LocalizationResource.CONTROLCROSSTABTABLE_VALUETITLE;
                    }
                    else
                    {
                        headerLabel2.Text = LocalizationResource.CONTROLCROSSTABTABLE_HEADERTITLE;
                    }

                    headerLabel2._initialing = false;
                }
            }
            else if (this._crossTabOption.RowColHeaderTitle == EcrossTabHeaderOption.StandardCol)
            {
                // StandardCol splits the corner into vertical strips, one per row field plus a
                // value-title strip when RowTitle titles are shown. The last strip gets the
                // value-title text.
                int rowCount2 = 0;
                float headerWidth2 = 0;
                float headerHeihgt2 = 0;

                if (this._crossTabOption.IsShowTitle == true && this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    rowCount2 = this._rowFields.Count + 1;
                }
                else
                {
                    rowCount2 = this._rowFields.Count;

                }

                headerWidth2 = headerLabel.Rectangle.Width / rowCount2;
                headerHeihgt2 = headerLabel.Rectangle.Height;

                for (int rowindex = 0; rowindex < rowCount2; rowindex++)
                {
                    CrossTabHeaderLabel headerLabel2 = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(rowindex * headerWidth2, 0, headerWidth2, headerHeihgt2), this);

                    headerLabel2._initialing = true;
                    headerLabel2.Id = Guid.NewGuid().ToString();
                    headerLabel2.Key = "h" + rowindex;
                    
                    this.Labels.Add(headerLabel2);

                    if ((rowindex + 1) == rowCount2 && this._crossTabOption.IsShowTitle == true && this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                    {
                        headerLabel2.Text = LocalizationResource.CONTROLCROSSTABTABLE_VALUETITLE;
                    }
                    else
                    {
                        headerLabel2.Text = LocalizationResource.CONTROLCROSSTABTABLE_HEADERTITLE;
                    }

                    headerLabel2._initialing = false;
                }
            }
            else
            {
                // Any other header option adds a single corner label, keyed "h0", covering the
                // whole measured corner.
                CrossTabHeaderLabel headerLabel2 = new CrossTabHeaderLabel(this.GetNewHeaderLabelName(), new DzRectangle(0, 0, headerLabel.Rectangle.Width, headerLabel.Rectangle.Height), this);

                headerLabel2._initialing = true;
                headerLabel2.Id = Guid.NewGuid().ToString();
                headerLabel2.Text = LocalizationResource.CONTROLCROSSTABTABLE_HEADERTITLE;
                headerLabel2._initialing = false;
                headerLabel2.Key = "h" + 0;

                this.Labels.Add(headerLabel2);
            }

            float colWidth = 0f;
            float rowHeihgt = headerLabel.Rectangle.Bottom;

            // Row field titles are placed side by side below the corner, one cell wide each. A
            // Previous* summary is placed above its field and pushes later labels down, while Sum,
            // Avg, Count, Max and Min summaries are placed below it. Summary labels span this
            // field and every later field, so with fields A, B, C, A's summary is 3 cells wide.
            foreach (CrossTabField ctf in this._rowFields)
            {
                if (ctf.Function == ECrossTabFunctions.PreviousAvg ||
                    ctf.Function == ECrossTabFunctions.PreviousSum ||
                    ctf.Function == ECrossTabFunctions.PreviousMax ||
                    ctf.Function == ECrossTabFunctions.PreviousMin)
                {
                    CrossTabTitleLabel fieldLabel2 = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(colWidth, rowHeihgt, GetRowSumTitleWidth(this._rowFields, ctf.FieldName, valueWidth), GetRowSumTitleHeight(valueHeihgt)), this);

                    fieldLabel2._initialing = true;
                    fieldLabel2.Id = Guid.NewGuid().ToString();
                    fieldLabel2.Text = ctf.Function.ToString();
                    fieldLabel2.BackGroundColor = System.Drawing.Color.LightGray;
                    fieldLabel2._initialing = false;
                    fieldLabel2.Key = "r" + this._rowFields.IndexOf(ctf) + "Sum";
                    this.Labels.Add(fieldLabel2);

                    rowHeihgt += fieldLabel2.Rectangle.Height;
                }

                CrossTabTitleLabel fieldLabel = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(colWidth, rowHeihgt, valueWidth, GetRowTitleHeight(this._rowFields, ctf.FieldName, valueHeihgt)), this);

                fieldLabel._initialing = true;
                fieldLabel.Id = Guid.NewGuid().ToString();
                fieldLabel.Text = ctf.FieldName;
                fieldLabel.BackGroundColor = System.Drawing.Color.Azure;
                fieldLabel._initialing = false;
                fieldLabel.Key = "r" + this._rowFields.IndexOf(ctf);

                this.Labels.Add(fieldLabel);

                colWidth += valueWidth;

                // For Sum, Avg, Count, Max and Min, the summary label is placed below the field
                // label instead.
                if (ctf.Function == ECrossTabFunctions.Sum ||
                    ctf.Function == ECrossTabFunctions.Avg ||
                    ctf.Function == ECrossTabFunctions.Count ||
                    ctf.Function == ECrossTabFunctions.Max ||
                    ctf.Function == ECrossTabFunctions.Min)
                {
                    CrossTabTitleLabel fieldLabel2 = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(fieldLabel.Rectangle.X, fieldLabel.Rectangle.Bottom, GetRowSumTitleWidth(this._rowFields, ctf.FieldName, valueWidth), GetRowSumTitleHeight(valueHeihgt)), this);
                    fieldLabel2._initialing = true;
                    fieldLabel2.Id = Guid.NewGuid().ToString();
                    fieldLabel2.Text = ctf.Function.ToString();
                    fieldLabel2.BackGroundColor = System.Drawing.Color.LightGray;
                    fieldLabel2._initialing = false;
                    fieldLabel2.Key = "r" + this._rowFields.IndexOf(ctf) + "Sum";
                    this.Labels.Add(fieldLabel2);

                    //DisPaly end col
                    if (leftisOne == false)
                    {
                        // The first below-field summary label is stretched so its bottom reaches
                        // the control's bottom, and leftisOne then stops further stretching. Field
                        // labels without such a summary are stretched the same way until that
                        // happens.
                        fieldLabel2.Rectangle.Height = fieldLabel2.Rectangle.Height + (float)System.Math.Round((double)(this._rectangle.Height - fieldLabel2.Rectangle.Bottom), DzDrawing.DECIMAL_FRACTION_LIMIT);
                        leftisOne = true;
                    }
                }
                else
                {
                    //DisPaly end col
                    if (leftisOne == false)
                    {
                        fieldLabel.Rectangle.Height = fieldLabel.Rectangle.Height + (float)System.Math.Round((double)(this._rectangle.Height - fieldLabel.Rectangle.Bottom), DzDrawing.DECIMAL_FRACTION_LIMIT);
                    }
                }
            }

            // Column field titles start right of the corner at Y 0 and stack downward one cell per
            // field. A Previous* summary goes to the left and shifts later labels right, while
            // post summaries go to the right of the field title with a height covering this and
            // all later fields.
            colWidth = headerLabel.Rectangle.Right;
            rowHeihgt = 0;
         
            //RowField Field Label Make
            foreach (CrossTabField ctf in this._columnFields)
            {   
                if (ctf.Function == ECrossTabFunctions.PreviousAvg ||
                    ctf.Function == ECrossTabFunctions.PreviousSum ||
                    ctf.Function == ECrossTabFunctions.PreviousMax ||
                    ctf.Function == ECrossTabFunctions.PreviousMin)
                {
                    CrossTabTitleLabel fieldLabel2 = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(colWidth, rowHeihgt, GetColSumTitleWidth(valueWidth), GetColSumTitleHeight(this._columnFields, ctf.FieldName, valueHeihgt)), this);
                    fieldLabel2._initialing = true;
                    fieldLabel2.Id = Guid.NewGuid().ToString();
                    fieldLabel2.Text = ctf.Function.ToString();
                    fieldLabel2.BackGroundColor = System.Drawing.Color.SkyBlue;
                    fieldLabel2._initialing = false;
                    fieldLabel2.Key = "c" + this._columnFields.IndexOf(ctf) + "Sum";
                    this.Labels.Add(fieldLabel2);

                    colWidth += fieldLabel2.Rectangle.Width;
                }

                CrossTabTitleLabel fieldLabel = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(colWidth, rowHeihgt, GetColTitleWidth(this._columnFields, ctf.FieldName, valueWidth), valueHeihgt), this);

                fieldLabel._initialing = true;
                fieldLabel.Id = Guid.NewGuid().ToString();
                fieldLabel.Text = ctf.FieldName;
                fieldLabel.BackGroundColor = System.Drawing.Color.SkyBlue;
                fieldLabel._initialing = false;
                fieldLabel.Key = "c" + this._columnFields.IndexOf(ctf);
                this.Labels.Add(fieldLabel);

                rowHeihgt += valueHeihgt ;

                if (ctf.Function == ECrossTabFunctions.Sum ||
                    ctf.Function == ECrossTabFunctions.Avg ||
                    ctf.Function == ECrossTabFunctions.Count ||
                    ctf.Function == ECrossTabFunctions.Max ||
                    ctf.Function == ECrossTabFunctions.Min)
                {
                    CrossTabTitleLabel fieldLabel2 = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(fieldLabel.Rectangle.Right, fieldLabel.Rectangle.Y, GetColSumTitleWidth(valueWidth), GetColSumTitleHeight(this._columnFields, ctf.FieldName, valueHeihgt)), this);
                    fieldLabel2._initialing = true;
                    fieldLabel2.Id = Guid.NewGuid().ToString();
                    fieldLabel2.Text = ctf.Function.ToString();
                    fieldLabel2.BackGroundColor = System.Drawing.Color.SkyBlue;
                    fieldLabel2._initialing = false;
                    fieldLabel2.Key = "c" + this._columnFields.IndexOf(ctf) + "Sum";

                    this.Labels.Add(fieldLabel2);

                    //DisPaly end col
                    if (upisOne == false)
                    {
                        // Mirrors the row case: the first right-side summary is widened to the
                        // control's right edge, and until then plain field titles are widened the
                        // same way.
                        fieldLabel2.Rectangle.Width = fieldLabel2.Rectangle.Width + (float)System.Math.Round((double)(this._rectangle.Width - fieldLabel2.Rectangle.Right), DzDrawing.DECIMAL_FRACTION_LIMIT);
                        upisOne = true;
                    }
                }
                else
                {
                    //DisPaly end col
                    if (upisOne == false)
                    {
                        fieldLabel.Rectangle.Width = fieldLabel.Rectangle.Width + (float)System.Math.Round((double)(this._rectangle.Width - fieldLabel.Rectangle.Right), DzDrawing.DECIMAL_FRACTION_LIMIT);
                    }
                }
            }

            NomalRizeAllLabel();

            //컬럼화면에 값을 출력하기위해서 추가 만들어주기
            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle && this._crossTabOption.IsShowTitle == true)
            {
                // With ColTitle titles shown, adds one value-title cell per value column below the
                // column field rows. Each takes the key of the label directly above it plus "v" +
                // (i mod value count), for example "c1v0", or just "v" + n when no label above
                // matched. The last cell is widened to the right edge.
                float nextPoint = headerLabel.Rectangle.Right;

                //Show Data
                int reLength = GetRowColumnCount(false, this._rowFields, this._columnFields, this._valueFields);

                reLength = reLength - this._rowFields.Count;

                for (int i = 0; i < reLength; i++)
                {
                    CrossTabTitleLabel fieldLabel = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(nextPoint + i * valueWidth, rowHeihgt, valueWidth, valueHeihgt), this);
                    fieldLabel._initialing = true;
                    fieldLabel.Id = Guid.NewGuid().ToString();
                    fieldLabel.Text = this._valueFields[i % this._valueFields.Count].FieldName;
                    fieldLabel.BackGroundColor = System.Drawing.Color.SkyBlue;
                    fieldLabel._initialing = false;

                    foreach (TableLabel tl in this.Labels)
                    {
                        if (tl.Rectangle.Left <= fieldLabel.Rectangle.Left && ((tl.Rectangle.Right + 1) >= fieldLabel.Rectangle.Right) && (System.Math.Abs(tl.Rectangle.Bottom - fieldLabel.Rectangle.Top) < 1))
                        {
                            fieldLabel.Key = tl.Key + "v" + i % this._valueFields.Count;
                            break;
                        }
                    }

                    if (fieldLabel.Key == "")
                    {
                        fieldLabel.Key = "v" + i % this._valueFields.Count;
                    }

                    this.Labels.Add(fieldLabel);

                    //DisPaly end col
                    if (reLength == i + 1)
                    {
                        fieldLabel.Rectangle.Width = fieldLabel.Rectangle.Width + (float)System.Math.Round((double)(this._rectangle.Width - fieldLabel.Rectangle.Right), DzDrawing.DECIMAL_FRACTION_LIMIT);
                    }
                }
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle && this._crossTabOption.IsShowTitle == true)
            {
                // With RowTitle titles shown, the value-title column is the extra cell reserved at
                // the corner's right. Each cell takes the key of the label touching its left edge
                // plus the value suffix, for example "r1v0", and the last is lengthened to the
                // bottom edge.
                float nextPoint = headerLabel.Rectangle.Right - valueWidth;

                //Show Data
                int reLength = GetRowColumnCount(true, this._rowFields, this._columnFields, this._valueFields);

                reLength = reLength - this._columnFields.Count;

                for (int i = 0; i < reLength; i++)
                {
                    CrossTabTitleLabel fieldLabel = new CrossTabTitleLabel(this.GetNewTitleLabelName(), new DzRectangle(nextPoint, rowHeihgt + i * valueHeihgt, valueWidth, valueHeihgt), this);
                    fieldLabel._initialing = true;
                    fieldLabel.Id = Guid.NewGuid().ToString();
                    fieldLabel.Text = this._valueFields[i % this._valueFields.Count].FieldName;
                    fieldLabel.BackGroundColor = System.Drawing.Color.SkyBlue;
                    fieldLabel._initialing = false;

                    foreach (TableLabel tl in this.Labels)
                    {
                        if ((tl.Rectangle.Top <= fieldLabel.Rectangle.Top) && ((tl.Rectangle.Bottom + 1) >= fieldLabel.Rectangle.Bottom) && ((System.Math.Abs(tl.Rectangle.Right - fieldLabel.Rectangle.Left)) < 1))
                        {
                            fieldLabel.Key = tl.Key + "v" + i % this._valueFields.Count;
                            break;
                        }
                    }

                    if (fieldLabel.Key == "")
                    {
                        fieldLabel.Key = "v" + i % this._valueFields.Count;
                    }

                    this.Labels.Add(fieldLabel);

                    //DisPaly end col
                    if (reLength == i + 1)
                    {
                        fieldLabel.Rectangle.Height = fieldLabel.Rectangle.Height + (float)System.Math.Round((double)(this._rectangle.Height - fieldLabel.Rectangle.Bottom), DzDrawing.DECIMAL_FRACTION_LIMIT);
                    }
                }
            }
       
            //마지막 결과 데이터 출력및 관련작업
            colWidth = headerLabel.Rectangle.Right;
            rowHeihgt = headerLabel.Rectangle.Bottom;

            // The row count becomes the number of value cells down and the column count the number
            // across, after removing header rows and columns. A shown value-title row or column
            // was already placed, so one more is removed.
            int myColumn = GetRowColumnCount(true, this._rowFields, this._columnFields, this._valueFields);
            int myRow = GetRowColumnCount(false, this._rowFields, this._columnFields, this._valueFields);

            myColumn = myColumn - this._columnFields.Count;
            myRow = myRow - this._rowFields.Count;

            //column을 타이틀로
            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle && this._crossTabOption.IsShowTitle == true)
            {
                myColumn = myColumn - 1;
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle && this._crossTabOption.IsShowTitle == true)
            {
                myRow = myRow - 1;
            }

            // Here `row` steps across in X and `col` steps down in Y. Each value label starts with
            // key "v" + n, by X position for ColTitle or by Y position for RowTitle, and the last
            // cells are stretched to the right and bottom edges.
            for (int row = 0; row < myRow; row++)
            {
                for (int col = 0; col < myColumn; col++)
                {
                    CrossTabValueLabel fieldLabel = new CrossTabValueLabel(this.GetNewValueLabelName(), new DzRectangle(colWidth + row * valueWidth, rowHeihgt + col * valueHeihgt, valueWidth, valueHeihgt), this);
                    fieldLabel._initialing = true;
                    fieldLabel.Id = Guid.NewGuid().ToString();

                    if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                    {
                        fieldLabel.Key = "v" + row % this._valueFields.Count;
                    }
                    else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                    {
                        fieldLabel.Key = "v" + col % this._valueFields.Count;
                    }

                    fieldLabel.HorizontalTextAlignment = HorizontalAlign.Right;
                    fieldLabel.LabelTextType = ElabelTextType.Number;
                    // The format uses three sections, for positive, negative and zero values.
                    fieldLabel.Format = "###,### ; -###,### ; 0";

                    fieldLabel._initialing = false;
                    this.Labels.Add(fieldLabel);

                    //DisPaly end col
                    if (myRow == row + 1)
                    {
                        fieldLabel.Rectangle.Width = fieldLabel.Rectangle.Width + (float)System.Math.Round((double)(this._rectangle.Width - fieldLabel.Rectangle.Right), DzDrawing.DECIMAL_FRACTION_LIMIT);
                    }

                    if (myColumn == col + 1)
                    {
                        fieldLabel.Rectangle.Height = fieldLabel.Rectangle.Height + (float)System.Math.Round((double)(this._rectangle.Height - fieldLabel.Rectangle.Bottom), DzDrawing.DECIMAL_FRACTION_LIMIT);
                    }
                }
            }
            
            // Offsets let the key matching look past a shown value-title row or column. SetColName
            // then matches the column field row above it, and SetRowName the row field column left
            // of it.
            float beforeWidth = 0;
            float beforeHeihgt = 0;

            //아래 상단 값보다 left For문 전체가 크다. 값이 1이면 for문 한번돈다
            //DrawingBinding하기 위해서 Key값을 새로 할당한다.
            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle && this._crossTabOption.IsShowTitle == true)
            {
                beforeHeihgt = valueHeihgt;
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle && this._crossTabOption.IsShowTitle == true)
            {
                beforeWidth = valueWidth;
            }

            // SetColName runs before SetRowName, so the row key ends up in front. For ColTitle,
            // "v0" becomes "c1v0" and then "r1c1v0".
            SetColName(rowHeihgt, beforeHeihgt);
            SetRowName(colWidth, beforeWidth);            
        }

        /// <summary>
        /// 값시작포인트 지정
        /// </summary>
        /// <param name="startWidthPoint"></param>
        /// <param name="width2"></param>
        private void SetRowName(float startWidthPoint, float width2)
        {
            // Prepends to each value label the key of every label whose right edge sits at
            // startWidthPoint - width2, within 1 unit, and whose vertical span covers the value
            // label.
            foreach (TableLabel rlbl in this._labels)
            {
                foreach (TableLabel vll in this._labels)
                {
                    if (vll is CrossTabValueLabel)
                    {
                        if ((rlbl.Rectangle.Y <= vll.Rectangle.Y) && (vll.Rectangle.Bottom <= rlbl.Rectangle.Bottom) && System.Math.Abs((startWidthPoint - width2) - rlbl.Rectangle.Right) < 1)
                        {
                            vll.Key = rlbl.Key + vll.Key;
                        }

                        vll._initialing = true;
                        vll._initialing = false;
                    }
                }

                rlbl._initialing = true;
                rlbl._initialing = false;
            }
        }

        /// <summary>
        ///  값시작포인트 지정
        /// </summary>
        /// <param name="startHeightPoint"></param>
        /// <param name="height2"></param>
        private void SetColName(float startHeightPoint, float height2)
        {
            // For each title label whose bottom sits at startHeightPoint - height2, within 1 unit,
            // and whose horizontal span covers a value label, joins the two keys. ColTitle puts
            // the title key first, as in "c1" + "v0"; RowTitle puts it last, as in "v0" + "c1".
            foreach (TableLabel clbl in this._labels)
            {   
                if (clbl is CrossTabTitleLabel)
                {
                    foreach (TableLabel vlbl in this._labels)
                    {
                        if (vlbl is CrossTabValueLabel)
                        {                            
                            if ((clbl.Rectangle.X <= vlbl.Rectangle.X) && (vlbl.Rectangle.Right <= clbl.Rectangle.Right) && System.Math.Abs((startHeightPoint - height2) - clbl.Rectangle.Bottom) < 1)
                            {
                                //TitleLavel Is is
                                if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                                {
                                    vlbl.Key = clbl.Key + vlbl.Key;
                                }
                                else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                                {
                                    vlbl.Key = vlbl.Key + clbl.Key;
                                }
                            }

                            vlbl._initialing = true;
                            vlbl._initialing = false;
                        }
                    }
                }
            }
        }

        public void ReMakeTableLabels()
        {
            // Rebuilds the design grid from the current field lists and option, with _initialing
            // set to suppress change notifications. cr, _valueRowList and _columnLabels are left
            // unchanged here.
            this.Labels.Clear();
            this.dictionary.Clear();
            _initialing = true;
            this.MakeDefaultTableLabels();
            _initialing = false;
        }

        /// <summary>
        /// Counts grid rows (rowOrCol true) or columns (false). temp counts fields without a
        /// function, so Count - temp is the number of summary fields. Rows = column fields + row
        /// summaries + 1, with one more for shown ColTitle, or the summary part times the value
        /// count for RowTitle. Columns = row fields + column summaries + 1, times the value count
        /// for ColTitle, or plus one for shown RowTitle.
        /// </summary>
        private int GetRowColumnCount(bool rowOrCol, List<CrossTabField> rowFields, List<CrossTabField> columnFields, List<CrossTabField> valueField)
        {            
            int iCount = 0;

            if (rowOrCol)//row
            {
                //RowFields에서 Summary 계산
                int temp = 0;

                foreach (CrossTabField ctf in rowFields)
                {
                    if (ctf.Function == ECrossTabFunctions.None)
                    {
                        temp++;
                    }
                }

                //Top에서 행열이 바뀌어 표시되어 질 때
                if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle && this._crossTabOption.IsShowTitle == true)
                {
                    iCount = columnFields.Count + rowFields.Count - temp + 1;
                    iCount++;
                }
                else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    iCount = columnFields.Count + (rowFields.Count - temp + 1) * valueField.Count;
                }
                else
                {
                    iCount = columnFields.Count + rowFields.Count - temp + 1;
                }
            }
            else//column
            {
                int temp = 0;

                //컬럼필드에서 Summary 계산
                foreach (CrossTabField ctf in columnFields)
                {
                    if (ctf.Function == ECrossTabFunctions.None)
                    {
                        temp++;
                    }
                }

                if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
                {
                    iCount = columnFields.Count - temp + 1;

                    iCount = iCount * valueField.Count + rowFields.Count;
                }
                else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
                {
                    if (this._crossTabOption.IsShowTitle == true)
                    {
                        iCount = columnFields.Count - temp + 1;
                        iCount = iCount + rowFields.Count + 1;
                    }
                    else
                    {
                        iCount = columnFields.Count - temp + 1;
                        iCount = iCount + rowFields.Count;
                    }
                }
                else
                {
                    iCount = columnFields.Count - temp + 1;
                    iCount += rowFields.Count;
                }
            }

            return iCount;
        }

        /// <summary>
        /// Rowheight, ColValue
        /// </summary>
        /// <param name="rowfield"></param>
        /// <param name="comkey"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private float GetRowTitleHeight(List<CrossTabField> rowfield, string comkey, float height)
        {
            // Counts fields after the matched name that have a function, via the ++ then -- for
            // None. For fields A(None), B(Sum), C(None), key A gives 1, so the height is 2 cells,
            // times the value count for RowTitle. Any other ValueTitle returns 0.
            float returnvalue = 0f;
            bool isget = false;
            int keyCount = 0;

            foreach (CrossTabField cf in rowfield)
            {
                if (cf.FieldName.Equals(comkey))
                {
                    isget = true;
                }
                else if(isget== true)
                {
                    keyCount++;

                    if (cf.Function == ECrossTabFunctions.None)
                    {
                        keyCount--;
                    }
                }
            }

            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
            {
                returnvalue = height * (keyCount + 1);
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
            {
                returnvalue = height * ((keyCount +1) * this._valueFields.Count);
            }

            return returnvalue;
        }

        /// <summary>
        /// Rowheight, ColValue
        /// </summary>
        /// <param name="rowfield"></param>
        /// <param name="key"></param>
        /// <param name="width"></param>
        /// <returns></returns>
        private float GetRowSumTitleWidth(List<CrossTabField> rowfield, string key, float width)
        {
            // Counts the matched field plus every field after it, whatever their functions. For
            // example, key B in A, B, C gives 2 cells.
            int keyCount = 1;
            bool isget = false;

            foreach (CrossTabField cf in rowfield)
            {
                if (cf.FieldName.Equals(key))
                {
                    isget = true;
                }
                else if (isget == true)
                {
                    keyCount++;
                }
            }

            return keyCount * width;
        }

        /// <summary>
        /// Rowheight, ColValue
        /// </summary>
        /// <param name="height"></param>
        /// <returns></returns>
        private float GetRowSumTitleHeight(float height)
        {
            // One cell high for ColTitle and one per value field for RowTitle. Any other
            // ValueTitle returns 0.
            float returnvalue = 0f;

            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
            {
                returnvalue = height;
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
            {
                returnvalue = height * this._valueFields.Count;
            }

            return returnvalue;
        }
        
        /// <summary>
        /// The height parameter receives the cell width. It gives 1 plus the later fields with a
        /// function, multiplied by the value count for ColTitle, and 0 for any other ValueTitle.
        /// </summary>
        private float GetColTitleWidth(List<CrossTabField> columnfield, string comkey, float height)
        {
            bool isget = false;

            int keyCount = 0;

            float returnvalue = 0;

            foreach (CrossTabField cf in columnfield)
            {
                if (cf.FieldName.Equals(comkey))
                {
                    isget = true;
                }
                else if (isget == true)
                {
                    keyCount++;

                    if (cf.Function == ECrossTabFunctions.None)
                    {
                        keyCount--;
                    }
                }
            }

            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
            {
                returnvalue = height * ((keyCount + 1) * this._valueFields.Count);
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
            {
                returnvalue = height * (keyCount + 1);
            }

            return returnvalue;
        }

        /// <summary>
        /// Rowheight, ColValue
        /// </summary>
        /// <param name="width"></param>
        /// <returns></returns>
        private float GetColSumTitleWidth(float width)
        {
            // One cell per value field for ColTitle and a single cell for RowTitle, so a summary
            // column spans its value columns. Any other ValueTitle returns 0.
            float returnvalue = 0f;

            if (this._crossTabOption.ValueTitle == ECrossUseTitle.ColTitle)
            {
                returnvalue = width * this._valueFields.Count;
            }
            else if (this._crossTabOption.ValueTitle == ECrossUseTitle.RowTitle)
            {
                returnvalue = width;
            }

            return returnvalue;
        }

        /// <summary>
        /// Rowheight, ColValue
        /// </summary>
        /// <param name="colfield"></param>
        /// <param name="key"></param>
        /// <param name="height"></param>
        /// <returns></returns>
        private float GetColSumTitleHeight(List<CrossTabField> colfield, string key, float height)
        {
            // Spans the matched column field's row and every row below it. For example, key A in
            // A, B, C gives 3 cells.
            int keyCount = 1;
            bool isget = false;

            foreach (CrossTabField cf in colfield)
            {
                if (cf.FieldName.Equals(key))
                {
                    isget = true;
                }
                else if (isget == true)
                {
                    keyCount++;
                }
            }

            return keyCount * height;
        }

        #region NewLabelKeyMake

        /// <summary>
        /// Collects the names in _labels that contain the prefix, then tries prefix + 1, 2, and so
        /// on, returning the first one not in use. Names 1 and 3 in use give 2. After Count tries,
        /// Count + 1 is free, because Count names cannot fill Count + 1 numbers. Only labels
        /// already added count, so a label not yet added can share a name.
        /// </summary>
        private string GetNewHeaderLabelName()
        {
            List<string> alreayUserNames = new List<string>();

            foreach (TableLabel tlb in this._labels)
            {
                if (tlb.Name.Contains("CrossTabHeader"))
                {
                    alreayUserNames.Add(tlb.Name);
                }
            }

            string newKeyname = "CrossTabHeader" + 1;

            for (int i = 1; i <= alreayUserNames.Count; i++)
            {
                if (alreayUserNames.Contains(newKeyname))
                {
                    newKeyname = "CrossTabHeader" + (i + 1);
                }
                else
                {
                    break;
                }
            }

            return newKeyname;
        }

        /// <summary>
        /// Same free-name search as the header method, for names containing "CrossTabTitleLabel".
        /// </summary>
        private string GetNewTitleLabelName()
        {
            List<string> alreayUserNames = new List<string>();

            foreach (TableLabel tlb in this._labels)
            {
                if (tlb.Name.Contains("CrossTabTitleLabel"))
                {
                    alreayUserNames.Add(tlb.Name);
                }
            }

            string newKeyname = "CrossTabTitleLabel" + 1;

            for (int i = 1; i <= alreayUserNames.Count; i++)
            {
                if (alreayUserNames.Contains(newKeyname))
                {
                    newKeyname = "CrossTabTitleLabel" + (i + 1);
                }
                else
                {
                    break;
                }
            }

            return newKeyname;
        }

        /// <summary>
        /// Same free-name search, for names containing "CrossTabValueLabel". It scans every label
        /// on each call, so naming many value labels costs time that grows with the square of the
        /// label count.
        /// </summary>
        private string GetNewValueLabelName()
        {
            List<string> alreayUserNames = new List<string>();

            foreach (TableLabel tlb in this._labels)
            {
                if (tlb.Name.Contains("CrossTabValueLabel"))
                {
                    alreayUserNames.Add(tlb.Name);
                }
            }

            string newKeyname = "CrossTabValueLabel" + 1;

            for (int i = 1; i <= alreayUserNames.Count; i++)
            {
                if (alreayUserNames.Contains(newKeyname))
                {
                    newKeyname = "CrossTabValueLabel" + (i + 1);
                }
                else
                {
                    break;
                }
            }

            return newKeyname;
        }

        #endregion
    }


}
