/*
 * Converts report designer components into one HTML file in which pages are stacked vertically and
 * every element is absolutely positioned. Each HtmlExport call handles one page: it adds the paper
 * height to a running total, rebuilds table grids from the cell coordinates, appends table markup
 * or label paragraphs to the body buffer, and moves the page offset that all later top values add.
 * SetReportTemplate fills a DataSet of shared CSS rules and stamps class and id names on each
 * label, which GetCssDefault renders as a style block. WriteHtml then wraps the body with head and
 * tail, writes it as UTF-8 and opens it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Controls.Table;

namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// Keeps state across calls: the buffers, the page offset and the naming counters all grow with
    /// each page, so pages are added to the same instance in display order before WriteHtml runs.
    /// </summary>
    public class HtmlCreator
    {
        /// <summary>
        /// Running sum of every paper height passed to HtmlExport and the base for the next page's
        /// start. After a first page 1100 high the total is 1100 and the next page starts at 1110;
        /// after a second 1100-high page the total is 2200 and the third starts at 2210, so the
        /// 10-pixel gap does not accumulate.
        /// </summary>
        private int _totPaperHeight = 0;        

        /// <summary>
        /// paper의 가로 사이즈 중 가장 큰값
        /// </summary>
        private int _MaxPaperWidth = 0;


        // _PageStartPosition = 0 , _PageStartPosition  = 반복되는 _totPaperHeight + 10
        private int _PageStartPosition = 0;  


        /// <summary>
        /// Output path, set by the second constructor or by setFileName; WriteHtml writes to it and
        /// GetImagetoHtml derives the image folder from it, so it must be set before either runs.
        /// </summary>
        private string _fileName = null;
        /// <summary>
        /// Copied from the output path only after WriteHtml has written the file.
        /// </summary>
        public string SaveFileName { get; set; }

        /// <summary>
        /// 스타일 CSS 테이블
        /// </summary>        
        DataSet dsHtmlDefaultCss = new DataSet();

        /// <summary>
        /// HtmlPaper  CSS
        /// </summary>
        private StringBuilder _sbHtmlHead = new StringBuilder();
        
        /// <summary>
        ///  Html body
        /// </summary>
        private StringBuilder _sbHtmlBody = new StringBuilder();
        
        /// <summary>
        /// Html tail
        /// </summary>
        private StringBuilder _sbHtmlTail = new StringBuilder();


        /// <summary>
        /// 구분자 정의
        ///  class, id, img의 구분자 타입 정의.
        /// </summary>
        enum NumberingType { DivBorder = 0, FontSize = 1, Zindex = 2 , ImgIndex = 3};



       /// <summary>
       /// Counters that keep generated names unique. Each is read and then post-incremented:
       /// DivBorder starts at 1 so the first border class is div.b_1, FontSize yields #f_0, #f_1
       /// and so on, ImgIndex numbers the saved JPEG files and Zindex numbers stacked elements.
       /// </summary>
       Dictionary<NumberingType, int> _dicNumber = new Dictionary<NumberingType, int>();


        public HtmlCreator()
        {
            // Builds the five empty style tables before any SetCssInput call looks rows up by
            // table name.
            SetCssTable();
            _dicNumber.Add(NumberingType.DivBorder, 1);
            _dicNumber.Add(NumberingType.FontSize, 0);
            _dicNumber.Add(NumberingType.Zindex, 0);
            _dicNumber.Add(NumberingType.ImgIndex, 0);
        }
       

        
        /// <summary>
        /// Chains to the default constructor so the style tables and counters exist before the file
        /// name is stored.
        /// </summary>
        public HtmlCreator(string strFileName) : this()
        {
            this._fileName = strFileName;            
        }
        

        /// <summary>
        /// reportframe에서 table을 문서 구성하고 문서의 모든 styleclass 수집
        /// </summary>
        /// <param name="reportTemplate"></param>
        public void SetReportTemplate(ReportTemplate reportTemplate)
        {
            List<ComponentsObject> objectControlList = new List<ComponentsObject>();

            // Each component the template returns is checked; only ControlLabel instances,
            // including subclasses, get CSS entries.
            foreach (ComponentsObject si in reportTemplate.GetChildComponent<ComponentsObject>(true))
            {
                if (si is ControlLabel)
                {
                    // Registers or reuses the label's border, font and alignment rules and writes
                    // the resulting names into its HtmlTag, which GetLabletoHtml and 테이블셀태그만들기
                    // read later.
                    SetCssInput(si as ControlLabel);
                }                
            }
        }
        
        /// <summary>
        /// Lets the user choose the output path; returns true and stores the chosen path on OK,
        /// otherwise returns false and keeps the previous name.
        /// </summary>
        public bool setFileName()
        {
            SaveFileDialog dialog = new SaveFileDialog();
            // Seeds the dialog with the current name minus its extension, and the filter lists
            // only .html files.
            dialog.FileName = Path.GetFileNameWithoutExtension(this._fileName);
            dialog.Filter = "HTML(*.html)|*.html";
            // RestoreDirectory puts the process's current directory back after the dialog closes,
            // so relative paths used elsewhere are not moved.
            dialog.RestoreDirectory = true;
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this._fileName = dialog.FileName;
                return true;
            }

            dialog = null;
            return false;
        }

        /// <summary>
        /// Html 파일 WRITE 
        /// </summary>
        public void WriteHtml()
        {


            // 시작


            // ** header
            _sbHtmlHead.Append("<html> \r\n");
            _sbHtmlHead.Append(System.Environment.NewLine);
            // The outer relative div is the containing block for every absolutely positioned table
            // and paragraph, so their left and top values are measured from it.
            _sbHtmlHead.Append("<div style=\"position:relative;\">");
            _sbHtmlHead.Append(System.Environment.NewLine);            

            // Closes the relative div opened in the head; it goes after all HtmlExport output
            // already in the body, so pages must be exported before this call.
            _sbHtmlBody.Append("</div>");

            // ** tail
            _sbHtmlTail.Append("</html> \r\n");

            // ### 파일 만들기
            _sbHtmlBody.Insert(0, _sbHtmlHead.ToString());
            // With the head inserted at index 0 and the tail appended, the body buffer holds the
            // whole document in order: html, div, page content, closing div, closing html.
            _sbHtmlBody.Append(_sbHtmlTail.ToString());
            // The false argument overwrites any existing file rather than appending; the text is
            // encoded as UTF-8.
            using (StreamWriter sw = new StreamWriter(_fileName, false, System.Text.Encoding.UTF8))
            {
                sw.Write(_sbHtmlBody.ToString());
            }
            // ### Open
            SaveFileName = _fileName;
            // Hands the saved path to Process.Start so the system opens the written file.
            Process.Start(_fileName);
        }




        /// <summary>
        /// Appends one page's markup to the body buffer. The objects list is modified in place, and
        /// paperSize adds to the running height that offsets the next page.
        /// </summary>
        public void HtmlExport(List<ComponentsObject> objects, Size paperSize)
        {
            List<ComponentsObject> objectControlList = new List<ComponentsObject>();

            // 전체 paper의 높이 역정산
            this._totPaperHeight += paperSize.Height;

            // 전체 문서중에 가장 큰 paper 가로 사이즈 비교
            if (paperSize.Width > this._MaxPaperWidth)
            {
                // Only the widest paper width seen so far is kept.
                this._MaxPaperWidth = paperSize.Width;
            }

            /**
            * @note
            * 테이블인경우 하위에 table가 삭제 된 상태라서 table의 row,col 정보 및
            * 개체정보를 알기가 어려워 tablelabel의 parent(dynamic, fix)를 보고
            * 넣었다 뺐다해서 개체를 배치한다.
            */
            for (int i = 0; i < objects.Count; i++)
            {
                // A TableLabel whose table control is missing from the list gets its Parent
                // inserted right before it. The label moves to i+1, and when the loop reaches it
                // Contains now finds the parent, so the parent goes in once; later cells of the
                // same table find it too. This puts the table control ahead of its cells, which
                // 모든테이블구조만들기 needs to open a new TableInfo.
                if (objects[i] is TableLabel && !objects.Contains(objects[i].Parent))
                {
                    objects.Insert(i, objects[i].Parent);
                }
            }

            // 계산
            Dictionary<string, TableInfo> tables = 모든테이블구조만들기(objects);
            
            // Walks the list after the insertions, so each table control now precedes its cells.
            foreach (ComponentsObject item in objects)
            {
                if (item is ControlObject)
                {
                    // Fixed and dynamic tables both render through the grid built by 모든테이블구조만들기.
                    if (item is ControlFixedTable || item is Controls.DynamicTable.ControlDynamicTable)
                    {
                        // css 만들기
                        TableInfo info = tables[item.Name];
                        // The lookup key is the control's Name, the same key under which
                        // 모든테이블구조만들기 stored its TableInfo.
                        _sbHtmlBody.Append(테이블태그만들기(info));
                    }
                    else if (item is Controls.Table.TableLabel)
                    {
                        // Cells are already rendered inside their table's markup, so they are not
                        // emitted again.
                        continue;
                    }
                    else //dynamic, fixedtable이 아닌
                    {
                        //ControlLabel 타입만
                        if (item is ControlLabel)
                        {
                            //이미지가 아닌것만..
                            ControlLabel control = item as ControlLabel;
                            // Picture labels are skipped here; only text labels become paragraphs.
                            if (control.DrawingType == PicMod.NOTPICTURE)
                            {
                                _sbHtmlBody.Append(GetLabletoHtmlNewVer(control));
                            }
                        }
                    }
                }
            }

            // 다음 페이지 시작위치
            _PageStartPosition = this._totPaperHeight + 10;

        }

        /// <summary>
        /// Groups components into TableInfo objects keyed by table Name, then builds each grid. It
        /// relies on list order: a table control followed directly by its TableLabel cells, with
        /// the run ending at the first non-cell component or the end of the list.
        /// </summary>
        private Dictionary<string, TableInfo> 모든테이블구조만들기(List<ComponentsObject> components)
        {
            Dictionary<string, TableInfo> tableInfos = new Dictionary<string, TableInfo>();
            // Placeholder target for cells until the first table control replaces it.
            TableInfo info = new TableInfo();

            for (int i = 0; i < components.Count; i++)
            {
                ComponentsObject cmp = components[i];
                // Rounds each component's rectangle in place to one decimal, e.g. 50.26 becomes
                // 50.3, so edges of adjoining cells compare equal in the later lookups; the change
                // stays on the components.
                cmp.Rectangle = new Melralia.ReportDesigner.Components.Drawing.DzRectangle(
                    (float)Math.Round(cmp.Rectangle.X, 1),
                    (float)Math.Round(cmp.Rectangle.Y, 1),
                    (float)Math.Round(cmp.Rectangle.Width, 1),
                    (float)Math.Round(cmp.Rectangle.Height, 1)
                    );

                if (cmp is ControlFixedTable || cmp is Controls.DynamicTable.ControlDynamicTable)
                {
                    // A table control starts a new TableInfo that the following cells fill; its
                    // Height is overwritten by each of those cells.
                    info = new TableInfo()
                    {
                        Name = cmp.Name,
                        Id = cmp.Id,
                        location = new PointF(cmp.AbsoluteOffset.X, cmp.AbsoluteOffset.Y),
                        Height = cmp.Rectangle.Height,
                        Width = cmp.Rectangle.Width
                    };
                }
                else if (cmp is TableLabel)
                {
                    // 셀 구분 정보 만들기
                    if (!info.xpos.Contains(cmp.Rectangle.X))
                    {
                        // xpos and ypos collect each distinct left and top edge, which become the
                        // column and row boundaries; Contains uses exact float equality, which is
                        // why the rounding above matters.
                        info.xpos.Add(cmp.Rectangle.X);
                    }

                    if (!info.ypos.Contains(cmp.Rectangle.Y))
                    {
                        info.ypos.Add(cmp.Rectangle.Y);
                    }

                    // Each cell keeps its own rectangle and markup so 테이블구조만들기 can place it in the
                    // grid later.
                    TableCellInfo cell = new TableCellInfo();
                    cell.x = cmp.Rectangle.X;
                    cell.y = cmp.Rectangle.Y;
                    cell.width = cmp.Rectangle.Width;
                    cell.height = cmp.Rectangle.Height;
                    // Tag holds the cell's style declarations followed by its content; 테이블태그만들기
                    // wraps it into a th or td.
                    cell.Tag = 테이블셀태그만들기((TableLabel)cmp);
                    if (cmp is Melralia.ReportDesigner.Components.Controls.DynamicTable.DynamicTableTitleLabel)
                    {
                        // Title cells of a dynamic table are emitted as th instead of td.
                        cell.TitleCell = true;
                    }


                    // ypos is still unsorted here, so this takes the last distinct top edge added
                    // plus this cell's height; cells at y 0, 20 and 40 with height 20 leave Height
                    // at 60.
                    info.Height = info.ypos[info.ypos.Count - 1] + cmp.Rectangle.Height;
                    info.TableCellInfo.Add(cell);

                    // 테이블정보가 끝이 나면 따로 컨테이너에 담자..
                    if (i < components.Count) //리스트 마지막이 테이블셀이라면??
                    {
                        // The run of cells ends at the list end or when the next component is not
                        // a TableLabel; then the edges are sorted ascending and the table is
                        // stored. Dictionary.Add throws if two tables in one call share a Name.
                        if (i + 1 == components.Count || components[i + 1] is Melralia.ReportDesigner.Components.Controls.Table.TableLabel == false)
                        {
                            info.xpos.Sort();
                            info.ypos.Sort();
                            tableInfos.Add(info.Name, info);
                        }
                    }
                }
            }

            // 테이블 구조 만들기
            foreach (KeyValuePair<string, TableInfo> pair in tableInfos)
            {
                // Grids are built only after every table in the list has been collected.
                테이블구조만들기(pair.Value);
            }

            return tableInfos;
        }
        
        /// <summary>
        /// Fills table.Rows with a RowCount by ColCount grid, places each collected cell at the row
        /// and column of its top-left corner, then records horizontal and vertical spans and flags
        /// the slots a span covers as not drawn.
        /// </summary>
        private void 테이블구조만들기(TableInfo table)
        {
            int colCount = table.ColCount;
            int rowCount = table.RowCount;

            // row, cell 주형만들기
            for (int i = 0; i < rowCount; i++)
            {
                TableRow row = new TableRow();

                // RowHeights must have at least RowCount entries, one per grid row.
                row.Height = table.RowHeights[i];
                for (int j = 0; j < colCount; j++)
                {
                    // Every slot starts as an empty TableCellInfo; slots no cell fills keep an
                    // empty Tag and produce no markup in 테이블태그만들기.
                    row.Cells.Add(new TableCellInfo());
                }
                table.Rows.Add(row);
            }

            // cell 만들기
            for (int i = 0; i < table.TableCellInfo.Count; i++)
            {
                float x = table.TableCellInfo[i].x;
                float y = table.TableCellInfo[i].y;

                // 몇번째 cell인지 잡기
                int colIdx = 좌표인덱스구하기(table.xpos, x);
                int rowIdx = 좌표인덱스구하기(table.ypos, y);

                // cell 넣기
                table.Rows[rowIdx].Cells[colIdx].Tag = table.TableCellInfo[i].Tag;
                table.Rows[rowIdx].Cells[colIdx].Text = table.TableCellInfo[i].Text;
                table.Rows[rowIdx].Cells[colIdx].TitleCell = table.TableCellInfo[i].TitleCell;
                table.Rows[rowIdx].Cells[colIdx].width = table.TableCellInfo[i].width;    //수정 20131115, 20131205 (독립적인 ROW에  width 를 저장하지 않고 셀 TAG에 이미 table이 감싸고있음)


                // 이 셀이 열의 행 또는 columnspan에 걸쳐 있나? 어디까지?
                if (table.TableCellInfo.Count > i)
                {
                    float right = table.TableCellInfo[i].x + table.TableCellInfo[i].width;
                    // The right edge is looked up among the left edges: with xpos [0, 50, 100], a
                    // cell at x 0 with width 100 has right 100, index 2, so its column span is 2.
                    // A last-column cell whose right edge matches no entry gets xpos.Count, e.g.
                    // 150 gives 3, span 3 - 2 = 1.
                    int rightIdx = 좌표인덱스구하기(table.xpos, right);
                    table.Rows[rowIdx].Cells[colIdx].가로병합사이즈 = rightIdx - colIdx;

                    if (rightIdx - colIdx > 1)
                    {
                        // 그 다음 칸에 잘못된 정보를 없앤다.
                        for (int k = colIdx + 1; k < rightIdx; k++)
                        {
                            // Columns inside the span are flagged so they are not treated as
                            // separate cells.
                            table.Rows[rowIdx].Cells[k].isDrawCell = false;
                        }
                    }
                }

                // 이 셀이 행의 행 또는 columnspan에 걸쳐 있나? 어디까지?
                if (table.TableCellInfo.Count > i)
                {
                    float bottom = table.TableCellInfo[i].y + table.TableCellInfo[i].height;
                    // Same idea for the bottom edge after rounding to three decimals: a cell at y
                    // 0 with height 40 and ypos [0, 20, 40] gets bottom index 2, so it starts a
                    // rowspan of 2.
                    int bottomIdx = 좌표인덱스구하기(table.ypos, (float)Math.Round(bottom, 3));    // 반올림 -> rowspan(세로병합)이 제대로 계산 안 되서 추가함 2014-08-14
                    if (bottomIdx - rowIdx > 1)
                    {
                        table.Rows[rowIdx].Cells[colIdx].세로병합 = 세로병합.START;
                        table.Rows[rowIdx].Cells[colIdx].세로병합사이즈 = bottomIdx - rowIdx;
                    }
                    else if (table.Rows[rowIdx].Cells[colIdx].Text != null)
                    {
                        // A cell spanning one row that has Text is marked as not vertically
                        // merged.
                        table.Rows[rowIdx].Cells[colIdx].세로병합 = 세로병합.NONE;
                    }
                }
            }

            // 세로 merge
            for (int i = 0; i < table.TableCellInfo.Count; i++)
            {
                float x = table.TableCellInfo[i].x;
                float y = table.TableCellInfo[i].y;

                // 몇번째 cell인지 잡기
                int colIdx = 좌표인덱스구하기(table.xpos, x);
                int rowIdx = 좌표인덱스구하기(table.ypos, y);
                // ** 상단 테두리 계산
                //merge 체크
                if (table.Rows[rowIdx].Cells[colIdx].세로병합 == 세로병합.NONE && table.Rows[rowIdx].Cells[colIdx].가로병합사이즈 > 1)
                {
                    // For a cell with no vertical merge but a column span, the next row's top edge
                    // is compared with this cell's bottom. If the cell reaches below it, the rows
                    // beneath, counted by 세로병합사이즈 from rowIdx + 1, receive the same column span
                    // and their covered columns are flagged as not drawn.
                    float Nexttop = table.ypos[rowIdx + 1];
                    float Thistop = y + table.TableCellInfo[i].height;

                    // 다음 아래 셀 정보에 merge 내용 넣기
                    if (Nexttop < Thistop)
                    {
                        for (int j = rowIdx + 1; j < rowIdx + 1 + table.Rows[rowIdx].Cells[colIdx].세로병합사이즈; j++)
                        {
                            table.Rows[j].Cells[colIdx].가로병합사이즈 = table.Rows[rowIdx].Cells[colIdx].가로병합사이즈;

                            // k holds the copied span and m walks the columns after colIdx within
                            // it; with colIdx 1 and a span of 3, columns 2 and 3 are flagged.
                            for (int k = table.Rows[j].Cells[colIdx].가로병합사이즈, m = colIdx + 1; m < colIdx + k; m++)
                            {
                                table.Rows[j].Cells[m].isDrawCell = false;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Renders one TableInfo as an absolutely positioned table: size and position, a colgroup
        /// built from the column edges, then one tr per grid row with a th or td for every slot
        /// that has a Tag.
        /// </summary>
        private string 테이블태그만들기(TableInfo table)
        {
            // 실제 col 넓이로 table width 조절하기
            float tableWidth = 0;
            // The table width becomes the larger of its stored Width and the summed widths of the
            // first row's slots.
            for (int j = 0; j < table.Rows[0].Cells.Count; j++)
            {
                tableWidth += table.Rows[0].Cells[j].width;
            }
            if (table.Width < tableWidth)
            {
                table.Width = tableWidth;
            }

            //수동오차 제거..20131112
            PointF locations = new PointF((table.location.X), (table.location.Y));
            
            string tagHtml = string.Empty;
            tagHtml = "<table cellspacing=\"0\" style =\"position:absolute; left:{0}px;top:{1}px;width:{2}px;height:{3}px;\">";
            // Top adds _PageStartPosition so the table lands on its own page in the stacked
            // document.
            tagHtml = string.Format(tagHtml, table.location.X, table.location.Y + _PageStartPosition, table.Width, table.Height);
            
            string colTags = "<colgroup>";

            List<int> colWidth = new List<int>(); //셀 간격
            for (int i = 0; i < table.xpos.Count - 1; i++)
            {
                // Each column width is the gap between consecutive left edges, truncated to an
                // int, e.g. a gap of 50.7 becomes 50.
                int width = (int)(table.xpos[i + 1] - table.xpos[i]);
                colWidth.Add(width);
            }
            // The last column has no following edge, so it runs from xpos[ColCount - 1] to the
            // table width; with edges [0, 50, 100], width 150 and that index pointing at 100, it
            // gets 50.
            int finalwidth = (int)(table.Width - table.xpos[table.ColCount - 1]);
            colWidth.Add(finalwidth);

            foreach (int width in colWidth)
            {
                colTags += string.Format("<col style=\"width:{0}px;\">", width); 
            }
            colTags += "</colgroup>";

            tagHtml += colTags;

            // Each grid row becomes a tr, with its slots visited left to right.
            for (int i = 0; i < table.Rows.Count; i++)
            {
                // 반 row 시작 만들기
                string tempHtml = "<tr>";
                string tdHtml = string.Empty;
                for (int j = 0; j < table.Rows[i].Cells.Count; j++)
                {
                    // 셀 값이 없으면 빈칸으로 표시하기
                    string aTdHtml = string.Empty;
                    // Slots without a Tag, such as those under another cell's span, write nothing,
                    // so the colspan and rowspan of the covering cell line up.
                    if (!string.IsNullOrEmpty(table.Rows[i].Cells[j].Tag))
                    {
                        // 반각칸 만들기
                        if (table.Rows[i].Cells[j].TitleCell)
                        {
                            // The Tag starts with style declarations and ends with `">` plus the
                            // cell content. Prefixing `style="` and appending the closing tag
                            // therefore forms a complete cell. {0} is the slot for the span
                            // attributes, {1} for the Tag.
                            aTdHtml = "<th {0} style=\"{1} </th>";
                        }
                        else
                        {
                            aTdHtml = "<td {0} style=\"{1} </td>";
                        }

                        string colRowMerge = string.Empty;
                        // 가로 merge 처리
                        if (table.Rows[i].Cells[j].가로병합사이즈 > 1)
                        {
                            // colspan and rowspan are written only for spans above 1, and one cell
                            // may carry both.
                            colRowMerge = string.Format("colspan=\"{0}\"", table.Rows[i].Cells[j].가로병합사이즈);
                        }
                        // 세로 merge
                        if (table.Rows[i].Cells[j].세로병합사이즈 > 1)
                        {
                            colRowMerge += string.Format(" rowspan=\"{0}\"", table.Rows[i].Cells[j].세로병합사이즈);
                        }

                        // The Tag is a format argument, so its braces come out as they are.
                        aTdHtml = string.Format(aTdHtml, colRowMerge, table.Rows[i].Cells[j].Tag);
                    }

                    // 반각칸 추가하기
                    tdHtml += aTdHtml;
                }

                // 반 row 마무리
                tempHtml += tdHtml + "</tr>";

                // tag 추가
                tagHtml += tempHtml;
            }

            // 반 table 마무리
            tagHtml += "</table>";

            return tagHtml;
        }

        /// <summary>
        /// Returns the index of the first edge whose ceiling equals the ceiling of pos, or the list
        /// count when none matches. For [0, 50.3, 100] and pos 50.2 both round up to 51, giving 1;
        /// pos 150 gives 3. Values sharing a ceiling, such as 50.1 and 50.9, land on the same
        /// index.
        /// </summary>
        private int 좌표인덱스구하기(List<float> cellList, float pos)
        {
            int idx = 0;
            foreach (float xy in cellList)
            {
                float cellsize = (float)xy;
                // 시작부분 추출하기

                if (Math.Ceiling(pos) == Math.Ceiling(cellsize))
                {
                    break;
                }

                idx++;
            }
            return idx;
        }

        /// <summary>
        /// Returns the cell's inline style declarations, then the quote and bracket that finish the
        /// start tag, then the cell content.
        /// </summary>
        private string 테이블셀태그만들기(TableLabel label)
        {
            string tdTag = string.Empty;

            // align 계산
            switch (label.HorizontalTextAlignment)
            {
                // Alignments other than Left, Center and Right add no text-align.
                case HorizontalAlign.Left:
                    tdTag += "text-align:left;";
                    break;
                case HorizontalAlign.Center:
                    tdTag += "text-align:center;";
                    break;
                case HorizontalAlign.Right:
                    tdTag += "text-align:right;";
                    break;
                default:
                    break;
            }
            //폰트 계산
            string font = "";
            // Black text writes no color rule.
            if (label.TextColor != Color.Black)
            {
                font = string.Format("color:{0};", label.TextColorHtml);
            }

            if (label.Font.Italic)
            {
                font += string.Format("font-style:Italic;", label.TextColorHtml);
            }

            if (label.Font.Bold)
            {
                font += string.Format("font-weight:bold;");
            }
            // The font declarations gathered here are reused inside the font element built below.
            if (label.IsDrawUnderLine)
            {
                font += "text-decoration:underline;";
            }

            tdTag += font;
            // margin 계산
            string padding = string.Format("padding:{0}px {1}px {2}px {3}px;",
                label.InterMargin.Top, label.InterMargin.Right, label.InterMargin.Bottom, label.InterMargin.Left);
            // Padding is written in CSS top, right, bottom, left order from InterMargin.
            tdTag += padding;

            // background 계산
            if (label.BackGroundColor != Color.Transparent)
            {
                // A transparent background writes no background rule.
                string background = string.Format("background:{0};", label.BackGroundColorHtml);
                tdTag += background;
            }

            // border 계산
            string border = string.Format("border-top:{0}px solid {4};border-right:{1}px solid {4};border-bottom:{2}px solid {4};border-left:{3}px solid {4};",
                label.BorderThickness.Top, label.BorderThickness.Right, label.BorderThickness.Bottom, label.BorderThickness.Left, label.BottomBorderColorHtml);
            // Widths come per side from BorderThickness, while one color, format argument {4}, is
            // used for all four sides. The font-size that follows divides points by 0.75, so 12
            // becomes 16.
            tdTag += border;

            // fontsize 계산
            tdTag += string.Format("font-size:{0};", ((float)(label.Font.Size / 0.75)));

            // fontname 계산
            tdTag += string.Format("font-family:'{0}';", label.Font.FontFamily.Name);



            // The quote and bracket end the style attribute and the start tag that the caller
            // opened, so everything appended after this is cell content.
            tdTag += "\">";

            // Unmapped labels show their HTML-encoded Text in a font element carrying the size id
            // and family class set by SetCssInput; labels with a FieldName become a text input
            // whose mapping_key attribute holds the encoded field name.
            if (string.IsNullOrEmpty(label.FieldName))
            {
                // text 계산                    
                string fontTag = "<font id={0} class={1}{2}>{3}{4}</font>";
                //출력을 위해 <nobr/> 추가... 20131120
                fontTag = string.Format(fontTag, label.HtmlTag.Htmlid.FONT_SIZE, label.HtmlTag.Htmlclass.FONT_NAME, font, "<nobr/>", System.Net.WebUtility.HtmlEncode(label.Text));

                tdTag += fontTag;
            }
            else
            {
                tdTag += string.Format("<input type=\"text\" mapping_key=\"{1}\">{0}</input>", System.Net.WebUtility.HtmlEncode(label.Text), System.Net.WebUtility.HtmlEncode(label.FieldName));
            }
            return tdTag;
        }

                
        /// <summary>
        /// 개체유형에 따른 HTML 변환
        /// </summary>
        /// <param name="controlObject"></param>
        /// <returns></returns>
        private string GetControltoHtml(ControlObject controlObject)
        {
            // Text labels go to GetLabletoHtml, picture labels and shapes to GetImagetoHtml; any
            // other control yields an empty string.
            string strHtml = "";
                      
            if (controlObject is ControlLabel)
            {
                ControlLabel controlLabel = controlObject as ControlLabel;
                if (controlLabel.DrawingType == PicMod.NOTPICTURE)
                {
                    strHtml = GetLabletoHtml(controlLabel); ;
                }
                else
                {
                    strHtml = GetImagetoHtml(controlLabel);
                }
            }
            else if (controlObject is ControlShape)
            {
                strHtml = GetImagetoHtml(controlObject);
            }

            return strHtml;
        }

        /// <summary>
        /// 개체들을 이미지 추출하여 개체 Div로 작성함
        /// </summary>
        /// <param name="controlObject"></param>
        /// <returns></returns>
        private string GetImagetoHtml(ControlObject controlObject)
        {
            Image image = null;
            Melralia.ReportDesigner.Components.Drawing.DzRectangle imageDrawRectangle = new Melralia.ReportDesigner.Components.Drawing.DzRectangle();
            var contentHtml = "";

            // 파일 이미지 저장정보
            string path = Path.GetDirectoryName(this._fileName) + @"\" + Path.GetFileNameWithoutExtension(this._fileName);

            string filename = Path.GetFileNameWithoutExtension(this._fileName);
            string filenameFormat = "{0}_{1}.jpg";

            string div = "";
            double left = 0, top = 0, width = 0, height = 0;
            string backColor = "";
            double imageWidth = 0, imageHeight = 0;

            // The image index is taken and advanced even when no image ends up saved, so file
            // numbers can skip.
            var htmlImageIndex = _dicNumber[NumberingType.ImgIndex]++;
            var filenameIndex = string.Format(filenameFormat, filename, htmlImageIndex);

            var imageFileToSave = string.Format(@"{0}\{1}", path, filenameIndex);

            // 이미지 폴더가 없는 경우 폴더 만들기
            if (!Directory.Exists(path))
            {
                // The folder is created the first time it is needed.
                Directory.CreateDirectory(path);
            }

            // 이미지 내용 받아오기
            if (controlObject is ControlLabel)
            {
                ControlLabel control = controlObject as ControlLabel;

                div = string.Format("class={0}", control.HtmlTag.Htmlclass.DIV);
                // Position is the parent offset plus the control location, rounded; the page
                // offset is added to top only.
                left = Math.Round((control.AbsoluteOffset.X + control.Location.X));//20131201라벨을 offset과 합보다 건드림..
                top = Math.Round (control.AbsoluteOffset.Y + _PageStartPosition + control.Location.Y);//20131201라벨을 offset과 합보다 건드림..
                width = Math.Round((double)control.Size.Width );
                height = Math.Round( (double)control.Size.Height);
                backColor = control.BackGroundColorHtml;

                if (control.InnerImage != null)
                {
                    // Saves from a Bitmap copy of InnerImage; the displayed size comes from the
                    // image's Tag rectangle when one is set, otherwise from the full image size.
                    image = new Bitmap(control.InnerImage);
                    if (control.InnerImage.Tag != null)
                        imageDrawRectangle = control.InnerImage.Tag as Melralia.ReportDesigner.Components.Drawing.DzRectangle;
                    else
                        imageDrawRectangle = new Melralia.ReportDesigner.Components.Drawing.DzRectangle(0, 0, control.InnerImage.Size.Width, control.InnerImage.Size.Height);
                }
                imageWidth =imageDrawRectangle.Size.Width ;
                imageHeight = imageDrawRectangle.Size.Height;
            }
            else if (controlObject is ControlShape)
            {                
                div = "";
                left = Math.Round(controlObject.AbsoluteOffset.X + controlObject.Location.X);
                top = Math.Round(controlObject.AbsoluteOffset.Y + _PageStartPosition + controlObject.Location.Y);
                width = Math.Round((double)controlObject.Size.Width);
                height = Math.Round((double)controlObject.Size.Height);
                // Shapes get a white background and an image sized to the control.
                backColor = System.Drawing.ColorTranslator.ToHtml(Color.White);
                imageWidth = Math.Round(width);
                imageHeight = Math.Round(height);

                image =  (controlObject as ControlShape).GetShapeToImage();
            }
            
            if (image != null)
            {
                // Written as JPEG to the indexed path only when an image exists; the img tag below
                // is emitted either way.
                image.Save(imageFileToSave, System.Drawing.Imaging.ImageFormat.Jpeg);
            }

            contentHtml = @"
            <div class=offset style=""z-index:{0}"">
              <div {1} style=""left:{2}px;top:{3}px;width:{4};height:{5};background-color:{6}"">
                 <img src=""./{7}/{8}"" style=""width:{9}px;height:{10}px;"">                                      
              </div>
            </div>";
            // Zindex is post-incremented, so later elements stack above earlier ones.
            contentHtml = string.Format(contentHtml,
                _dicNumber[NumberingType.Zindex]++, div, left, top, width, height, backColor,
                                  filename, filenameIndex, imageWidth, imageHeight);

            return contentHtml;
        }

        /// <summary>
        /// 라벨 개체를 Div로 작성함
        /// </summary>
        /// <param name="controlLable"></param>
        /// <returns></returns>
        private string GetLabletoHtml(ControlLabel controlLable)
        {
            // Renders a label as an offset div with the border class, a one-cell table whose tr
            // and td ids carry text and vertical alignment, and a font element with the size id
            // and family class. These names come from SetCssInput, so it must have run for this
            // label first.
            string contentHtml = "";           

            // 폰트만들기..
            string font = "";
            if (controlLable.TextColor != Color.Black)
            {
                font = string.Format("color:{0};", controlLable.TextColorHtml);
            }

            if (controlLable.Font.Italic)
            {
                font += string.Format("font-style:Italic;", controlLable.TextColorHtml);
            }

            if (controlLable.Font.Bold)
            {
                font += string.Format("font-weight:bold;");
            }
            if (controlLable.IsDrawUnderLine)
            {
                font += "text-decoration:underline";
            }

            // The style attribute is added only when some font declaration exists.
            if (!string.IsNullOrEmpty(font))
                font = string.Format(" style=\"{0}\"", font);

            contentHtml = @"
            <div class=offset style=""z-index:{0}"">
              <div class={1} style="";padding-left:{2};padding-right:{3};left:{4}px;top:{5}px;width:{6};height:{7};overflow:hidden;background-color:{8}"">
                <table class=one cellPadding=0 cellSpacing=0>
                  <tr id={9}>                    
                    <td id={10}><font id={11} class={12}{13}>{14}{15}</font></td>
                  </tr>
                </table>
              </div>
            </div>";
            // Left and top are the parent offset plus the label location, rounded, with the page
            // offset added to top.
            contentHtml = string.Format(contentHtml,
                _dicNumber[NumberingType.Zindex]++, controlLable.HtmlTag.Htmlclass.DIV, controlLable.InterMargin.Left, controlLable.InterMargin.Right, Math.Round( controlLable.AbsoluteOffset.X + controlLable.Location.X), Math.Round(controlLable.AbsoluteOffset.Y + _PageStartPosition + controlLable.Location.Y), Math.Round(controlLable.Size.Width), Math.Round(controlLable.Size.Height), controlLable.BackGroundColorHtml
                , controlLable.HtmlTag.Htmlid.TR, controlLable.HtmlTag.Htmlid.TD, controlLable.HtmlTag.Htmlid.FONT_SIZE, controlLable.HtmlTag.Htmlclass.FONT_NAME, font,
                                  "<nobr/>", System.Net.WebUtility.HtmlEncode(controlLable.Text));

            return contentHtml;
        }

        /// <summary>
        /// Renders a text label as one absolutely positioned p element with inline styles, so it
        /// needs no class names from SetCssInput; this is the form HtmlExport uses.
        /// </summary>
        private string GetLabletoHtmlNewVer(ControlLabel controlLable)
        {
            string contentHtml = "";

            // 폰트만들기..
            string font = "";
            if (controlLable.TextColor != Color.Black)
            {
                font = string.Format("color:{0};", controlLable.TextColorHtml);
            }

            if (controlLable.Font.Italic)
            {
                font += string.Format("font-style:Italic;", controlLable.TextColorHtml);
            }

            if (controlLable.Font.Bold)
            {
                font += string.Format("font-weight:bold;");
            }
            if (controlLable.IsDrawUnderLine)
            {
                font += "text-decoration:underline;";
            }

            font += string.Format("font-family:'{0}';", controlLable.Font.FontFamily.Name);
            // Points divided by 0.75 give pixels: 12pt becomes 16px and 9pt becomes 12px.
            font += string.Format("font-size:{0}px;", ((float)(controlLable.Font.Size / 0.75)));


            contentHtml = @"
              <p style=""position:absolute;padding-left:{2};padding-right:{3};left:{4}px;top:{5}px;width:{6};height:{7};overflow:hidden;background-color:{8};{9}"">
                {10}
            </p>";
            // The p sits inside the relative div opened in WriteHtml, and top adds
            // _PageStartPosition to place it on its page; Text is HTML-encoded.
            contentHtml = string.Format(contentHtml,
                _dicNumber[NumberingType.Zindex]++, controlLable.HtmlTag.Htmlclass.DIV, controlLable.InterMargin.Left, controlLable.InterMargin.Right, Math.Round(controlLable.AbsoluteOffset.X + controlLable.Location.X), Math.Round(controlLable.AbsoluteOffset.Y + _PageStartPosition + controlLable.Location.Y), Math.Round(controlLable.Size.Width), Math.Round(controlLable.Size.Height), controlLable.BackGroundColorHtml,
                                  font, System.Net.WebUtility.HtmlEncode(controlLable.Text));

            return contentHtml;
        }

        /// <summary>
        /// BorderStyle 스타일 변환
        /// </summary>
        /// <param name="style"></param>
        /// <returns></returns>
        private string GetDashStleToHtml(DashStyle style)
        {
            // Solid is the fallback for every style not listed, including Solid itself and Custom.
            string styleHtml = "solid";
            switch (style)
            {
                case DashStyle.Dash:
                case DashStyle.DashDot:
                case DashStyle.DashDotDot:
                    styleHtml = "dashed";
                    break;
                case DashStyle.Dot:
                    styleHtml = "dotted";
                    break;
                default:
                    break;
            }
            return styleHtml;
        }

        /// <summary>
        /// 지정된 Class 및 Id 값을 기본값으로 지정함
        /// </summary>
        public string GetCssDefault()
        {
            // Emits fixed rules for offset divs, plain divs and the one-cell table, then one rule
            // per row of each style table, all wrapped in an HTML comment inside the style
            // element.
            string cssHtml = "<style type=\"text/css\">";

            cssHtml += System.Environment.NewLine;
            cssHtml += "<!-- \r\n";
            cssHtml += "div.offset{ \r\n";
            cssHtml += "position:absolute; \r\n";
            cssHtml += "background-color:transparent; \r\n";
            cssHtml += "left:0px; \r\n";
            cssHtml += "top:0px; \r\n";
            cssHtml += "} \r\n";

            cssHtml +="div{ \r\n";
            cssHtml +="position:relative; \r\n";
            cssHtml +="background-color:#ffffff; \r\n";          
            cssHtml +="} \r\n";

            cssHtml += "	table.one{ \r\n";
            cssHtml += "width:100%; \r\n";
            cssHtml += "height:100%; \r\n";
            cssHtml += "border:0; \r\n";
            cssHtml +="} \r\n";

            foreach (DataTable table in this.dsHtmlDefaultCss.Tables)
            {
                foreach (DataRow row in table.Rows)
                {
                    // The doubled braces yield a literal brace after the row name, e.g. div.b_1 {.
                    cssHtml += string.Format("{0} {{ ", row["name"]);
                    cssHtml += System.Environment.NewLine;
                    foreach (DataColumn column in table.Columns)
                    {
                        // The name column and null or empty values are skipped, so only set
                        // properties are written, each as column:value;.
                        if (column.ColumnName != "name" && row[column.ColumnName] != null && !string.IsNullOrEmpty(row[column.ColumnName].ToString()))
                        {
                            cssHtml += string.Format("{0}:{1};", column.ColumnName, row[column.ColumnName]);
                            cssHtml += System.Environment.NewLine;
                        }
                    }
                    cssHtml += "}";
                    cssHtml += System.Environment.NewLine;
                }
            }

            cssHtml += "--> \r\n";
            cssHtml += "</style> \r\n";

            return cssHtml;
        }

        /// <summary>
        /// Input css 설정
        /// </summary>
        /// <param name="controlObject"></param>
        private void SetCssInput(ControlObject controlObject)
        {
            // Finds or creates the shared style rows a label needs and writes their names, without
            // prefix, into the label's HtmlTag; other control types are ignored.
            string where = "";
            string classname = "";
            DataRow[] drs = null;

            // 개체 분리하기
            if (controlObject is ControlLabel)
            {
                // class setting div
                ControlLabel control = controlObject as ControlLabel;

                where = string.Format(@"    [border-left-width]  ='{0}'
                                           and [border-right-width] ='{1}'
                                           and [border-top-width]   ='{2}'
                                           and [border-bottom-width]='{3}'
                                           and [border-left-color]  ='{4}'
                                           and [border-right-color] ='{5}'
                                           and [border-top-color]   ='{6}'
                                           and [border-bottom-color]='{7}'
                                           and [border-left-style]  ='{8}'
                                           and [border-right-style] ='{9}'
                                           and [border-top-style]   ='{10}'
                                           and [border-bottom-style]='{11}'",
                    (int)Math.Ceiling(control.BorderThickness.Left), (int)Math.Ceiling(control.BorderThickness.Right), (int)Math.Ceiling(control.BorderThickness.Top), (int)Math.Ceiling(control.BorderThickness.Bottom),
                                            control.LeftBorderColorHtml, control.RightBorderColorHtml, control.TopBorderColorHtml, control.BottomBorderColorHtml,
                                            GetDashStleToHtml(control.BorderDottedLines.LeftDashStyle), GetDashStleToHtml(control.BorderDottedLines.RightDashStyle),
                                            GetDashStleToHtml(control.BorderDottedLines.TopDashStyle), GetDashStleToHtml(control.BorderDottedLines.BottomDashStyle));

                // The filter matches all twelve border properties; widths are rounded up first, so
                // thicknesses 0.5 and 1 both store 1 and share a class.
                drs = dsHtmlDefaultCss.Tables["Class_Div"].Select(where);
                if (drs != null && drs.Length > 0)
                {
                    classname = drs[0]["name"].ToString();
                }
                else
                {                    
                    // A new border combination gets the next numbered class, div.b_1, div.b_2 and
                    // so on.
                    classname = string.Format("div.b_{0}", _dicNumber[NumberingType.DivBorder]++);

                    dsHtmlDefaultCss.Tables["Class_Div"].Rows.Add(
                        new object[]{
                            classname, (int)Math.Ceiling(control.BorderThickness.Left), (int)Math.Ceiling(control.BorderThickness.Right), (int)Math.Ceiling(control.BorderThickness.Top), (int)Math.Ceiling(control.BorderThickness.Bottom),
                                            control.LeftBorderColorHtml, control.RightBorderColorHtml, control.TopBorderColorHtml, control.BottomBorderColorHtml,
                                            GetDashStleToHtml(control.BorderDottedLines.LeftDashStyle), GetDashStleToHtml(control.BorderDottedLines.RightDashStyle),
                                            GetDashStleToHtml(control.BorderDottedLines.TopDashStyle), GetDashStleToHtml(control.BorderDottedLines.BottomDashStyle)
                        });
                }

                // The prefix is stripped, so the label stores b_1 for use as class=b_1.
                control.HtmlTag.Htmlclass.DIV = classname.Replace("div.", "");


                // class setting font                
                where = string.Format("[font-family]='{0}'", control.Font.FontFamily.Name.Replace("'", "''"));
                // Single quotes in the family name are doubled because the filter expression
                // quotes string literals with them.
                drs = dsHtmlDefaultCss.Tables["Class_Font"].Select(where);
                if (drs != null && drs.Length > 0)
                {
                    classname = drs[0]["name"].ToString();
                }
                else
                {
                    // A new family class replaces spaces with underscores, e.g. a family named A B
                    // becomes font.A_B.
                    classname = string.Format("font.{0}", control.Font.FontFamily.Name.Replace(" ", "_"));
                    dsHtmlDefaultCss.Tables["Class_Font"].Rows.Add(
                        new object[] { classname, control.Font.FontFamily.Name }
                    );
                }
                control.HtmlTag.Htmlclass.FONT_NAME = classname.Replace("font.", "");

                // id setting tr
                where = string.Format("[text-align]='{0}'", control.HorizontalTextAlignment.ToString());
                // The filter uses the enum name as written, e.g. Center, while rows store it
                // lowercased; DataTable string comparisons ignore case by default, so the lookup
                // still finds the row.
                drs = dsHtmlDefaultCss.Tables["Id_TR"].Select(where);
                if (drs != null && drs.Length > 0)
                {
                    classname = drs[0]["name"].ToString();
                }
                else
                {
                    // New alignment ids are the lowercased enum name, e.g. #center, and the same
                    // scheme applies to vertical alignment below.
                    classname = string.Format("#{0}", control.HorizontalTextAlignment.ToString().ToLower());
                    dsHtmlDefaultCss.Tables["Id_TR"].Rows.Add(
                        new object[]{
                        classname, control.HorizontalTextAlignment.ToString().ToLower()
                    });
                }
                control.HtmlTag.Htmlid.TR = classname.Replace("#", "");

                // id setting td
                where = string.Format("[vertical-align]='{0}'", control.VerticalTextAlignment.ToString());
                drs = dsHtmlDefaultCss.Tables["Id_TD"].Select(where);
                if (drs != null && drs.Length > 0)
                {
                    classname = drs[0]["name"].ToString();
                }
                else
                {
                    classname = string.Format("#{0}", control.VerticalTextAlignment.ToString().ToLower());
                    dsHtmlDefaultCss.Tables["Id_TD"].Rows.Add(
                        new object[]{
                        classname, control.VerticalTextAlignment.ToString().ToLower()
                    });
                }
                control.HtmlTag.Htmlid.TD = classname.Replace("#", "");

                // id setting font
                where = string.Format("[font-size]='{0}pt'", control.Font.Size);
                // Sizes are matched as text with a pt suffix, e.g. 9pt.
                drs = dsHtmlDefaultCss.Tables["Id_Font"].Select(where);
                if (drs != null && drs.Length > 0)
                {
                    classname = drs[0]["name"].ToString();
                }
                else
                {
                    // New sizes get numbered ids #f_0, #f_1 and so on, and line-height is stored
                    // as two points more, e.g. 9pt gets 11pt.
                    classname = string.Format("#f_{0}", _dicNumber[NumberingType.FontSize]++);
                    dsHtmlDefaultCss.Tables["Id_Font"].Rows.Add(
                        new object[]{
                        classname, string.Format("{0}pt",control.Font.Size),string.Format("{0}pt",(control.Font.Size+2)) 
                    });
                }
                // Stored without the #, e.g. f_0.
                control.HtmlTag.Htmlid.FONT_SIZE = classname.Replace("#", "");

            }
        }

        /// <summary>
        /// 스타일시트 Table 생성
        /// </summary>
        private void SetCssTable()
        {
            // Div 클래스
            DataTable styleDiv = new DataTable("Class_Div");

            // Each style table has a name column holding the selector, followed by columns named
            // after the CSS properties that GetCssDefault writes out.
            styleDiv.Columns.Add("name", typeof(string));
            // All values are strings, so numbers are compared as text in Select filters.
            styleDiv.Columns.Add("border-left-width", typeof(string));
            styleDiv.Columns.Add("border-right-width", typeof(string));
            styleDiv.Columns.Add("border-top-width", typeof(string));
            styleDiv.Columns.Add("border-bottom-width", typeof(string));
            styleDiv.Columns.Add("border-left-color", typeof(string));
            styleDiv.Columns.Add("border-right-color", typeof(string));
            styleDiv.Columns.Add("border-top-color", typeof(string));
            styleDiv.Columns.Add("border-bottom-color", typeof(string));
            styleDiv.Columns.Add("border-left-style", typeof(string));
            styleDiv.Columns.Add("border-right-style", typeof(string));
            styleDiv.Columns.Add("border-top-style", typeof(string));
            styleDiv.Columns.Add("border-bottom-style", typeof(string));

            // Font 클래스
            DataTable styleFont = new DataTable("Class_Font");

            styleFont.Columns.Add("name", typeof(string));
            styleFont.Columns.Add("font-family", typeof(string));

            // Tr Id
            DataTable styleTr = new DataTable("Id_TR");

            styleTr.Columns.Add("name", typeof(string));
            styleTr.Columns.Add("text-align", typeof(string));

            // Td Id
            DataTable styleTd = new DataTable("Id_TD");

            styleTd.Columns.Add("name", typeof(string));
            styleTd.Columns.Add("vertical-align", typeof(string));

            // Font Id
            DataTable styleFontSize = new DataTable("Id_Font");

            styleFontSize.Columns.Add("name", typeof(string));
            styleFontSize.Columns.Add("font-size", typeof(string));
            styleFontSize.Columns.Add("line-height", typeof(string));



            // SetCssInput looks these tables up by name, so the names must match the strings used
            // there.
            dsHtmlDefaultCss.Tables.Add(styleDiv);
            dsHtmlDefaultCss.Tables.Add(styleFont);
            dsHtmlDefaultCss.Tables.Add(styleTr);
            dsHtmlDefaultCss.Tables.Add(styleTd);
            dsHtmlDefaultCss.Tables.Add(styleFontSize);

        }
    }
}
