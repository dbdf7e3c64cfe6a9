using System;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.DataSchema;
using System.Drawing;
using System.Drawing.Drawing2D;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls.FixedTable
{
    /// <summary>
    /// 행과 열이 고정된 표. 셀은 FixedTableLabel이며 결재란으로도 쓰인다.
    /// </summary>
    public class ControlFixedTable : ControlTable
    {
        private int _columnCount = 3;
        private int _rowCount = 2;
        private bool _isApprovalBox;

        public ControlFixedTable()
            : base()
        {
            this.imageKey = "026.png";
            this.Type = LocalizationResource.CONTROLFIXEDTABLE_TYPE;
        }

        /// <summary>
        /// 인자는 순서대로: 사각형, 열 수, 행 수, (예약), 결재란 여부
        /// </summary>
        public ControlFixedTable(params object[] arguments) : this()
        {
            this.Rectangle = arguments[0] as DzRectangle;
            if (arguments.Length > 1) _columnCount = Math.Max(1, Convert.ToInt32(arguments[1]));
            if (arguments.Length > 2) _rowCount = Math.Max(1, Convert.ToInt32(arguments[2]));
            if (arguments.Length > 4) _isApprovalBox = Convert.ToBoolean(arguments[4]);
            MakeDefaultTableLabels();
        }

        /// <summary>결재란으로 쓰이는 표</summary>
        public bool IsApprovalBox
        {
            get { return _isApprovalBox; }
            set { _isApprovalBox = value; }
        }

        public override void MakeDefaultTableLabels()
        {
            _labels.Clear();
            float w = this._rectangle.Width / _columnCount;
            float h = this._rectangle.Height / _rowCount;
            for (int r = 0; r < _rowCount; r++)
                for (int c = 0; c < _columnCount; c++)
                    _labels.Add(new FixedTableLabel(GetNewLabelName(_labels), new DzRectangle(c * w, r * h, w, h), this));
        }

        public override void Draw(PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            foreach (TableLabel label in this._labels)
                label.Draw(e);
            e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
            base.Draw(e);
        }

        public override void DrawBinding(DzPrintInfo printInfo)
        {
            this.RunScriptOnBind(printInfo);
            printInfo.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            foreach (TableLabel label in this._labels)
                label.DrawBinding(printInfo);
            printInfo.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
        }

        /// <summary>
        /// 붙여 넣은 HTML 표(워드, 한글)의 셀마다 라벨을 만든다. 표의 크기는 이 컨트롤의 사각형에 맞춰 늘인다.
        /// </summary>
        public void MakeHtmlTableLable(HtmlTable table)
        {
            _labels.Clear();
            float sx = table.Width > 0 ? this._rectangle.Width / table.Width : 1f;
            float sy = table.Height > 0 ? this._rectangle.Height / table.Height : 1f;
            foreach (HtmlRow row in table.RowList)
            {
                foreach (HtmlCell cell in row.CellList)
                {
                    FixedTableLabel label = NewCellLabel(cell.X * sx, cell.Y * sy, cell.Width * sx, cell.Height * sy, cell.Data);
                    HtmlStyle st = cell.Style;
                    if (st.Font != null) label.Font = new Font(st.Font, st.Font.Style | cell.fstyle);
                    label.TextColor = st.FontColor;
                    label.BackGroundColor = st.BackColor;
                    label.HorizontalTextAlignment = (HorizontalAlign)(int)st.Alignment.AlignH;
                    label.VerticalTextAlignment = (VerticalAlign)(int)st.Alignment.AlignV;
                    SetCellBorder(label, Direction.Top, st.Borders.TopBorder.LineWeight, st.Borders.TopBorder.LineColor, st.Borders.TopBorder.LineDashStyle);
                    SetCellBorder(label, Direction.Bottom, st.Borders.BottomBorder.LineWeight, st.Borders.BottomBorder.LineColor, st.Borders.BottomBorder.LineDashStyle);
                    SetCellBorder(label, Direction.Left, st.Borders.LeftBorder.LineWeight, st.Borders.LeftBorder.LineColor, st.Borders.LeftBorder.LineDashStyle);
                    SetCellBorder(label, Direction.Right, st.Borders.RightBorder.LineWeight, st.Borders.RightBorder.LineColor, st.Borders.RightBorder.LineDashStyle);
                    _labels.Add(label);
                }
            }
        }

        /// <summary>
        /// 붙여 넣은 엑셀 표(XML Spreadsheet)의 셀마다 라벨을 만든다. 셀 모양은 styles에서 StyleID로 찾는다.
        /// </summary>
        public void MakeXlsTableLable(XlsTable table, XlsStyleList styles)
        {
            _labels.Clear();
            float sx = table.ColumnInfoList.ColumnTotalWidth > 0 ? this._rectangle.Width / table.ColumnInfoList.ColumnTotalWidth : 1f;
            float sy = table.RowList.RowTotalHeight > 0 ? this._rectangle.Height / table.RowList.RowTotalHeight : 1f;
            foreach (XlsRow row in table.RowList)
            {
                foreach (XlsCell cell in row.CellList)
                {
                    FixedTableLabel label = NewCellLabel(cell.X * sx, cell.Y * sy, cell.Width * sx, cell.Height * sy, cell.Data);
                    XlsStyle st = styles == null || cell.StyleID == null ? null : styles.Find(cell.StyleID);
                    if (st != null)
                    {
                        if (st.Font != null) label.Font = st.Font;
                        label.TextColor = st.FontColor;
                        label.BackGroundColor = st.BackColor;
                        label.HorizontalTextAlignment = (HorizontalAlign)(int)st.Alignment.AlignH;
                        label.VerticalTextAlignment = (VerticalAlign)(int)st.Alignment.AlignV;
                        SetCellBorder(label, Direction.Top, st.Borders.TopBorder.LineWeight, st.Borders.TopBorder.LineColor, st.Borders.TopBorder.LineDashStyle);
                        SetCellBorder(label, Direction.Bottom, st.Borders.BottomBorder.LineWeight, st.Borders.BottomBorder.LineColor, st.Borders.BottomBorder.LineDashStyle);
                        SetCellBorder(label, Direction.Left, st.Borders.LeftBorder.LineWeight, st.Borders.LeftBorder.LineColor, st.Borders.LeftBorder.LineDashStyle);
                        SetCellBorder(label, Direction.Right, st.Borders.RightBorder.LineWeight, st.Borders.RightBorder.LineColor, st.Borders.RightBorder.LineDashStyle);
                    }
                    _labels.Add(label);
                }
            }
        }

        private FixedTableLabel NewCellLabel(float x, float y, float width, float height, string text)
        {
            FixedTableLabel label = new FixedTableLabel(GetNewLabelName(_labels), new DzRectangle(x, y, width, height), this);
            label.Id = Guid.NewGuid().ToString();
            label._initialing = true;
            label.Text = text ?? "";
            label._initialing = false;
            return label;
        }

        private static void SetCellBorder(FixedTableLabel label, Direction side, float weight, Color color, DashStyle dash)
        {
            label.SetBorderThickness(side, weight);
            label.SetBorderDashStyle(side, dash);
            switch (side)
            {
                case Direction.Top: label.TopBorderColor = color; break;
                case Direction.Bottom: label.BottomBorderColor = color; break;
                case Direction.Left: label.LeftBorderColor = color; break;
                case Direction.Right: label.RightBorderColor = color; break;
            }
        }

        /// <summary>
        /// 같은 칸 배치의 동적 테이블로 바꾼다: 첫 행은 제목, 나머지는 값 셀이 된다.
        /// </summary>
        public ControlObject ConvertToDynamicTable()
        {
            ControlDynamicTable table = new ControlDynamicTable();
            table.Id = Guid.NewGuid().ToString();
            table.Name = Environment.Common.UxReport != null ? Environment.Common.UxReport.getNextComponentName(typeof(ControlDynamicTable).Name) : this.Name;
            table.Parent = this.Parent;
            table.Rectangle = this.Rectangle.Clone() as DzRectangle;
            float top = float.MaxValue;
            foreach (TableLabel label in this._labels)
                top = Math.Min(top, label.Rectangle.Y);
            foreach (TableLabel label in this._labels)
            {
                TableLabel newLabel = label.Rectangle.Y <= top
                    ? (TableLabel)new DynamicTableTitleLabel(label.Name, label.Rectangle.Clone() as DzRectangle, table)
                    : new DynamicTableValueLabel(label.Name, label.Rectangle.Clone() as DzRectangle, table);
                newLabel.Text = label.Text;
                newLabel.DataType = label.DataType;
                newLabel.DziName = label.DziName;
                newLabel.DataTableName = label.DataTableName;
                newLabel.FieldName = label.FieldName;
                newLabel.Id = Guid.NewGuid().ToString();
                table.Labels.Add(newLabel);
            }
            return table;
        }

        public override ComponentsObject Clone()
        {
            ControlFixedTable clone = new ControlFixedTable();
            clone._initialing = true;
            clone._columnCount = _columnCount;
            clone._rowCount = _rowCount;
            clone._isApprovalBox = _isApprovalBox;
            clone.Labels = this.Labels.Clone() as TableLabelCollection;
            foreach (TableLabel tLabel in clone.Labels)
                tLabel.Parent = clone;
            foreach (string s in this.RelateTableList)
                clone.RelateTableList.Add(s);
            FillControlObjectField(clone);
            clone._initialing = false;
            return clone;
        }
    }
}
