/*
 * Turns each Page definition into one report inside a shared ReportTemplate, then writes the
 * template out. CreateReport builds a report with a single data band. Its header band carries a
 * centered title, optional image labels hugging the measured title text, a DATE parameter label
 * and two condition parameter labels. The data band carries a dynamic table whose header texts
 * come from the first fixed row and whose value cells bind to the data columns. The properties
 * must be set before CreateReport, because they are read while controls are built. SaveDRF is
 * called once after all pages and saves every report collected so far.
 */
using System;
using System.Collections;
using System.Drawing;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.Table;

namespace Melralia.ReportDesigner.DRFGenerator
{
    /// <summary>
    /// 내부 출력 Report 를 위한 샘플 클래스입니다. 
    /// 출력물 샘플 4개버전에 대응합니다.
    /// </summary>
    public class PrintBase
    { 
        /// <summary>
        /// 내부 리포트 템플릿입니다.
        /// </summary>
        private ReportTemplate _reportTemplate;

        /// <summary>
        /// 샘플베이스를 초기화합니다.
        /// </summary>
        public PrintBase()
        {
            // One template per instance. Every CreateReport appends to its ReportList, and that
            // list's count drives report names and the approval header.
            _reportTemplate = new ReportTemplate();
        }

        /// <summary>
        /// 제목을 연관된 페이지로 출력할지 여부를 지정하거나 가져옵니다.
        /// </summary>
        public bool PageDivide { get; set; }

        /// <summary>
        /// 제목의 양옆의 이미지의 사용여부를 지정하거나 가져옵니다.
        /// </summary>
        public bool IsUseTitleImage { get; set; }

        /// <summary>
        /// 제목의 글자색을 가져오거나 설정합니다.
        /// </summary>
        public string TitleColorRGB { get; set; }
        /// <summary>
        /// 테이블 칼럼의 글자색을 가져오거나 설정합니다.
        /// </summary>
        public string TableHeaderColorRGB { get; set; }
        /// <summary>
        /// 테이블 칼럼의 배경색을 가져오거나 설정합니다.
        /// </summary>
        public string TableHeaderBGColorRGB { get; set; }
        /// <summary>
        /// 테이블 칼럼의 왼쪽 이미지의 경로를 가져오거나 설정합니다.
        /// </summary>
        public string TableLeftImagePath { get; set; }
        /// <summary>
        /// 테이블 칼럼의 오른쪽 이미지의 경로를 가져오거나 설정합니다.
        /// </summary>
        public string TableRightImagePath { get; set; }
        /// <summary>
        /// 문서의 수정 허용 여부를 지정하거나 가져오거나 설정합니다.
        /// </summary>
        public bool EnableViewerEdit { get; set; }

        public string _fileFullPath = "";

        /// <summary>
        /// 지정된경로에 DRF 문서를 생성합니다.
        /// </summary>
        public void SaveDRF(string fileFullPath)
        {
            // PageDivide is inverted here, so a PrintBase left at false saves a linked report.
            _reportTemplate.SavedLocation = fileFullPath;
            _reportTemplate.IsLinkedReport = !this.PageDivide;

            Components.Environment.Common.Save(_reportTemplate, SaveFileType.DRF);
        }

        /// <summary>
        /// 정의된 페이지를 생성합니다.
        /// </summary>
        public void CreateReport(Page page)
        {
            #region 리포트 생성
            Report report = new Report(1);

            // 리포트의 ID 설정
            report.Id = Guid.NewGuid().ToString();
            // Uses the count before this report is added further down, so the first page becomes
            // Report1 and the second Report2.
            report.Name = string.Format("Report{0}", _reportTemplate.ReportList.Count + 1);
            report._initialing = false;
            if (page.Orientation == PrintOrientation.DMORIENT_PORTRAIT)
            {
                report.PaperDirection = true;  // 용지방향 = 세로          
            }
            else
            {
                report.PaperDirection = false;  // 용지방향 = 가로   
            }
            report.Margin = new DzRectangle(45.6f, 38, 38, 38);
            report._initialing = true;
            // 데이타 밴드는 하나만 있습니다.
            BandData bandData = new BandData(new DzRectangle(0, 0, 100, 54));
            bandData.Name = "BandData1";
            // Binds the band to the table named by the page ID; for example, the second page added
            // through DRF binds to "2".
            bandData.DataTableName = page.Complex.ID.ToString();
            bandData.FixTitle = true;

            // The header height is 188 - 61.6 = 126.4. The condition labels below are placed so
            // that their bottoms land exactly on this height.
            BandDataHeader bandHeader = new BandDataHeader(new DzRectangle(0, 0, 100, 188 - 61.6f));
            bandHeader.Name = "BandDataHeader1";
            // Only the first report in the template gets the approval base, because ReportList
            // does not yet include the report being built, so the count is 0 only for the first
            // page.
            if (_reportTemplate.ReportList.Count <= 0)
            {
                bandHeader.IsApprovalBase = true;
            }
            bandData.ChildHeaderBands.Add(bandHeader);


            // 리포트의 가운데에 위치한 타이틀 레이블
            ControlLabel ctrlTitle = new ControlLabel(new DzRectangle(0, 7, 200, 42));
            ctrlTitle.Name = "ControlLable1";
            ctrlTitle.Editable = EnableViewerEdit;
            ctrlTitle.Text = page.Title;
            ctrlTitle.TextColorHtml = TitleColorRGB;

            ctrlTitle.NoBorder = true;            
            ctrlTitle.HorizontalTextAlignment = HorizontalAlign.Center;
            ctrlTitle.VerticalTextAlignment = VerticalAlign.Middle;
            ctrlTitle.Font = new System.Drawing.Font(page.TitleFont.FontName, page.TitleFont.FontSize, System.Drawing.FontStyle.Bold);
            ctrlTitle.BackGroundColor = System.Drawing.Color.Transparent;
            // Centers the 200-wide label. With a real width of 700, for example, X = 350 - 100 =
            // 250.
            ctrlTitle.Location.X = (report.RealSize.Width / 2) - (ctrlTitle.Rectangle.Width / 2);

            ctrlTitle.IndexUnderLine.IsUse = true; //제목아래 밑줄
            bandHeader.ControlList.Add(ctrlTitle);

            // Returns the dimensions of a specified string when drawn with the specified
            //  Font.
            Graphics gp = Graphics.FromImage(
              new Bitmap(1, 1));
            // A 1x1 bitmap supplies a Graphics used only to measure the title text in its bold
            // font. The image labels use this text width rather than the 200-wide label, so they
            // sit right beside the letters.
            SizeF mySizeF;
            try
            {
                mySizeF = gp.MeasureString(ctrlTitle.Text, ctrlTitle.Font);
            }
            finally
            {
                if (gp != null) gp.Dispose();
            }

            // DrawingType.left 가 아니면 이미지 미리보기 안됨
            if (!string.IsNullOrEmpty(this.TableLeftImagePath))
            {
                ControlLabel leftimageLable = new ControlLabel(new DzRectangle(0, 20, 53, 20));
                leftimageLable.Name = "leftimageLable";
                leftimageLable.Editable = EnableViewerEdit;
                leftimageLable.BackGroundColor = System.Drawing.Color.Transparent;
                leftimageLable.NoBorder = true;
                leftimageLable.Location.X = ctrlTitle.Location.X;
                leftimageLable.DrawingType = EdrawType.Image;
                leftimageLable.Text = TableLeftImagePath;
                leftimageLable.HorizontalTextAlignment = HorizontalAlign.Right;
                // Places the image so its right edge sits 6 units left of the text. With a center
                // of 350 and a text width of 120: 350 - 60 - 53 - 6 = 231, the right edge is at
                // 284, and the text starts at 290.
                leftimageLable.Location.X = (report.RealSize.Width / 2) - (mySizeF.Width / 2) - leftimageLable.Size.Width - 6;
                bandHeader.ControlList.Add(leftimageLable);
            }

            // DrawingType.left 가 아니면 이미지 미리보기 안됨
            if (!string.IsNullOrEmpty(this.TableRightImagePath))
            {
                ControlLabel rightimageLable = new ControlLabel(new DzRectangle(0, 20, 53, 20));
                rightimageLable.Name = "rightimagelabel";
                rightimageLable.Editable = EnableViewerEdit;
                rightimageLable.BackGroundColor = System.Drawing.Color.Transparent;
                rightimageLable.NoBorder = true;
                rightimageLable.DrawingType = EdrawType.Image;
                rightimageLable.Text = TableRightImagePath;
                rightimageLable.HorizontalTextAlignment = HorizontalAlign.Left;
                // Starts 6 units after the end of the text; with the same numbers, 350 + 60 + 6 =
                // 416.
                rightimageLable.Location.X = (report.RealSize.Width / 2) + (mySizeF.Width / 2) + 6;
                bandHeader.ControlList.Add(rightimageLable);
            }

            // 리포트의 가운데에 위치한 조건표시 레이블
            ControlLabel ctrlDate = new ControlLabel(new DzRectangle(0, 59.6f, 300, 20));
            ctrlDate.Name = "ControlLable2";
            // Filled at view time from the DATE parameter rather than from fixed text, centered
            // 300 wide below the title.
            ctrlDate.DataType = DataTypes.ParameterLabel;
            ctrlDate.ParameterName = "DATE";
            ctrlDate.Editable = EnableViewerEdit;
            ctrlDate.NoBorder = true;
            
            ctrlDate.HorizontalTextAlignment = HorizontalAlign.Center;
            ctrlDate.VerticalTextAlignment = VerticalAlign.Middle;
            ctrlDate.Font = new System.Drawing.Font(page.Condition.Font.FontName, page.Condition.Font.FontSize, System.Drawing.FontStyle.Regular);
            ctrlDate.BackGroundColor = System.Drawing.Color.Transparent;
            ctrlDate.Location.X = report.RealSize.Width / 2 - ctrlDate.Rectangle.Width / 2;
            bandHeader.ControlList.Add(ctrlDate);


            // Sits at y 188 - 81.6 = 106.4 with height 20, so its bottom meets the header's 126.4
            // height. CONDITION_01 is left-aligned at x 0.
            ControlLabel ctrlLabel_1 = new ControlLabel(new DzRectangle(0, 188 - 81.6f, 150, 20));
            ctrlLabel_1.Name = "ControlLable4";
            ctrlLabel_1.DataType = DataTypes.ParameterLabel;
            ctrlLabel_1.ParameterName = "CONDITION_01";
            ctrlLabel_1.Editable = EnableViewerEdit;
            ctrlLabel_1.NoBorder = true;
            ctrlLabel_1.HorizontalTextAlignment = HorizontalAlign.Left;
            ctrlLabel_1.VerticalTextAlignment = VerticalAlign.Middle;
            ctrlLabel_1.Font = new System.Drawing.Font(page.Condition.Font.FontName, page.Condition.Font.FontSize, System.Drawing.FontStyle.Regular);
            ctrlLabel_1.BackGroundColor = System.Drawing.Color.Transparent;
            ctrlLabel_1.IsSameWidth = true;
            bandHeader.ControlList.Add(ctrlLabel_1);

            // Starting at Right - 150 with width 150 puts its right edge on the report's right
            // edge, mirroring CONDITION_01 on the other side.
            ControlLabel ctrlLabel_2 = new ControlLabel(new DzRectangle(report.Rectangle.Right - 150, 188 - 81.6f, 150, 20));
            ctrlLabel_2.Name = "ControlLable5";
            ctrlLabel_2.DataType = DataTypes.ParameterLabel;
            ctrlLabel_2.ParameterName = "CONDITION_02";
            ctrlLabel_2.Editable = EnableViewerEdit;
            ctrlLabel_2.NoBorder = true;
            ctrlLabel_2.HorizontalTextAlignment = HorizontalAlign.Right;
            ctrlLabel_2.VerticalTextAlignment = VerticalAlign.Middle;
            ctrlLabel_2.Font = new System.Drawing.Font(page.Condition.Font.FontName, page.Condition.Font.FontSize, System.Drawing.FontStyle.Regular);
            ctrlLabel_2.BackGroundColor = System.Drawing.Color.Transparent;
            bandHeader.ControlList.Add(ctrlLabel_2);

            #endregion

            #region 데이터 테이블 생성
            // Header texts come from the first fixed row and field names from DataColumns.
            // fullWidth sums the fixed-row widths and is later used to scale the columns to the
            // report width.
            ArrayList listHeader = new ArrayList();
            ArrayList listColumn = new ArrayList();

            int fullWidth = 0;

            if (page.Complex.FixedRows.Count > 0)
            {
                foreach (Column column in page.Complex.FixedRows[0].Columns)
                {
                    listHeader.Add(column.DisplayData);
                    fullWidth += column.Width;
                }
            }

            if (page.Complex.DataColumns.Count > 0)
            {
                foreach (Column column in page.Complex.DataColumns)
                {
                    listColumn.Add(column.Name);
                }
            }

            // Spans the full report width with height 48. Parent and ParentID are set to the data
            // band before it is added to that band.
            ControlDynamicTable table =
              new ControlDynamicTable(new DzRectangle(bandData.Rectangle.X, 0, report.Rectangle.Width, 48), listHeader, listColumn);
            table.Name = "ControlDynamicTable1";
            table.Parent = bandData;
            table.ParentID = bandData.Id;
            bandData.ControlList.Add(table); // 리포트의 밴드에 추가


            int fieldIndex = 0;
            Column column1 = null;
            // fieldIndex advances only on value labels, so the n-th value label is bound to
            // DataColumns[n]. This relies on value labels appearing in the same order as the data
            // columns.
            foreach (TableLabel label in table.Labels)
            {
                // The family comes from the title font but the size from the condition font.
                // Header labels are then made bold from this font.
                label.Font = new System.Drawing.Font(page.TitleFont.FontName, page.Condition.Font.FontSize, System.Drawing.FontStyle.Regular);
                label.IsVectorCharacter = EVectorCharacter.AutoSmall;
                label.Editable = EnableViewerEdit;
                if (label is DynamicTableTitleLabel)
                {
                    label.BackGroundColorHtml = TableHeaderBGColorRGB;
                    label.TextColorHtml = TableHeaderColorRGB;

                    label.Font = new System.Drawing.Font(label.Font, FontStyle.Bold);
                    label.BorderThickness.Top = 3;
                    label.BorderThickness.Bottom = 2;

                    // A label within 1 unit of the table's left or right edge gets a side border
                    // of 3. With the top border of 3 here and the bottom border of 3 from the
                    // script, this draws a heavy outer frame.
                    if (Math.Abs(label.Rectangle.X - 0) < 1) // 첫 라벨
                    {
                        label.BorderThickness.Left = 3;
                    }
                    if (Math.Abs(label.Rectangle.Right - table.Rectangle.Right) < 1) // 끝 라벨
                    {
                        label.BorderThickness.Right = 3;
                    }

                }
                else if (label is DynamicTableValueLabel)
                {
                    column1 = page.Complex.DataColumns[fieldIndex];
                    label.FieldName = column1.Name;
                    // Left 0, Center 1 and Right 2 are cast straight into HorizontalAlign.
                    label.HorizontalTextAlignment = (HorizontalAlign)column1.TextAlign;
                    label.Format = column1.Format;

                    if (Math.Abs(label.Rectangle.X - 0) < 1) // 첫 라벨
                    {
                        label.BorderThickness.Left = 3;

                    }
                    if (Math.Abs(label.Rectangle.Right - table.Rectangle.Right) < 1) // 끝 라벨
                    {
                        label.BorderThickness.Right = 3;
                    }

                    // Columns of any other type keep the label's default text type.
                    if (column1.Type == typeof(decimal))
                    {
                        label.LabelTextType = ElabelTextType.Number;
                    }
                    else if (column1.Type == typeof(DateTime))
                    {
                        label.LabelTextType = ElabelTextType.Datetime;
                    }
                    // This script runs as each row binds. A row gets a top border of 2, a gray
                    // (237) background and bold text when IS_SUM_ROW is not "0", or when TY_SUM is
                    // non-empty and not "0". The last printed row gets a bottom border of 3. The
                    // data source therefore needs IS_SUM_ROW and TY_SUM columns.
                    label.StartBindScript =
                        "if (    DataSource.GetDataRow()[\"IS_SUM_ROW\"].ToString() != \"0\"\r\n" +
                        "       || (   DataSource.GetDataRow()[\"TY_SUM\"].ToString() !=\"\" \r\n" +
                        "           && DataSource.GetDataRow()[\"TY_SUM\"].ToString() != \"0\")\r\n" +
                        "     )\r\n" +
                        "{\r\n" +
                        "    This.BorderThickness.Top = 2;\r\n" +
                        "    This.BackGroundColor = Color.FromArgb(237, 237, 237);\r\n" +
                        "    This.FontBold = true;\r\n" +
                        "}\r\n" +
                        "\r\n" +
                        "if (DataSource.State == States.LastRowPrinting)\r\n" +
                        "{\r\n" +
                        "    This.BorderThickness.Bottom = 3;\r\n" +
                        "}";

                    // 값 라벨임
                    fieldIndex++;
                }
            }

            #endregion

            // 데이타밴드를 리포트에 추가
            report.Layers[1].Bands.Add(bandData);
            report.Layers[1].Bands.InSequence();   // ****** 출력물을 작성한 후에는 반드시 호출해 주세요. *****


            // 모든 컨트롤의 ID 를 변경 합니다. 위치변경 버튼 숨기기 속성의 의존성 문제입니다.
            foreach (ComponentsObject co in report.GetChildComponent<ComponentsObject>(true))
            {
                // Every nested component gets a new GUID before the report joins the template and
                // before SetParent runs below. SetParent therefore sets parent links from these
                // final IDs.
                co.Id = Guid.NewGuid().ToString();
            }

            _reportTemplate.ReportList.Add(report);

            // 각 페이지에 대해 ParentID 를 설정합니다.
            Components.Environment.Common.SetParent(_reportTemplate);

            // Scales the fixed-row widths to the report width. For example, a width of 700 and
            // columns of 30 + 30 + 40 = 100 give a ratio of 7.
            float widthRatio = report.Rectangle.Width / fullWidth;

            // 컬럼 너비 조정
            if (page.Complex.FixedRows.Count > 0)
            {
                for (int i = 0; i < page.Complex.FixedRows[0].Columns.Count; i++)
                {
                    // diff is the target width minus the label's current width; for example, 40 ×
                    // 7 = 280 against 233.3 gives 46.7. Indexing Labels by i assumes the header
                    // labels come first and in column order.
                    float diff = page.Complex.FixedRows[0].Columns[i].Width * widthRatio - table.Labels[i].Size.Width;
                    table.MoveFromRelation(table.Labels[i], diff, 0f, 4, true);
                }
                table.MoveHandleTo(0f, 0f, 6, true);
            }
        }
    }
}
