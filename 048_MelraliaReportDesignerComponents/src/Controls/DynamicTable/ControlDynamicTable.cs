using System;
using System.Collections;
using System.Data;
using Melralia.ReportDesigner.Components.Bands;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls.DynamicTable
{
    /// <summary>
    /// 데이터 행 수만큼 값 셀이 반복되는 표. 윗줄은 제목 셀(DynamicTableTitleLabel), 아랫줄은 값 셀(DynamicTableValueLabel)이다.
    /// </summary>
    public class ControlDynamicTable : ControlTable
    {
        private ArrayList _titles = new ArrayList();
        private ArrayList _fields = new ArrayList();

        public ControlDynamicTable()
            : base()
        {
            this.imageKey = "027.png";
            this.Type = LocalizationResource.CONTROLDYNAMICTABLE_TYPE;
        }

        /// <summary>
        /// 제목 목록과 필드 이름 목록으로 두 줄짜리 표를 만든다.
        /// </summary>
        public ControlDynamicTable(DzRectangle rect, ArrayList titles, ArrayList fields) : this()
        {
            this.Rectangle = rect;
            _titles = titles ?? new ArrayList();
            _fields = fields ?? new ArrayList();
            MakeDefaultTableLabels();
        }

        /// <summary>
        /// 도구로 그린 표: 사각형, 열 수, 행 수(제목 한 줄과 값 줄), (늘이기 방식)
        /// </summary>
        public ControlDynamicTable(params object[] arguments) : this()
        {
            this.Rectangle = arguments[0] as DzRectangle;
            int cols = arguments.Length > 1 ? Math.Max(1, Convert.ToInt32(arguments[1])) : 3;
            for (int i = 0; i < cols; i++)
            {
                _titles.Add("");
                _fields.Add("");
            }
            MakeDefaultTableLabels();
        }

        public override void MakeDefaultTableLabels()
        {
            _labels.Clear();
            int titleCount = _titles.Count;
            int valueCount = Math.Max(1, _fields.Count);
            int rows = titleCount > 0 ? 2 : 1;
            float h = this._rectangle.Height / rows;
            if (titleCount > 0)
            {
                float tw = this._rectangle.Width / titleCount;
                for (int i = 0; i < titleCount; i++)
                {
                    DynamicTableTitleLabel t = new DynamicTableTitleLabel(GetNewLabelName(_labels), new DzRectangle(i * tw, 0, tw, h), this);
                    t.Text = Convert.ToString(_titles[i]);
                    _labels.Add(t);
                }
            }
            float vw = this._rectangle.Width / valueCount;
            for (int i = 0; i < valueCount; i++)
            {
                DynamicTableValueLabel v = new DynamicTableValueLabel(GetNewLabelName(_labels), new DzRectangle(i * vw, (rows - 1) * h, vw, h), this);
                if (i < _fields.Count && Convert.ToString(_fields[i]) != "")
                {
                    v.DataType = DataTypes.DataLabel;
                    v.FieldName = Convert.ToString(_fields[i]);
                }
                _labels.Add(v);
            }
        }

        public override void Draw(PaintEventArgs e)
        {
            e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            foreach (TableLabel label in this._labels)
                label.Draw(e);
            e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
            base.Draw(e);
        }

        /// <summary>
        /// 밴드의 데이터 행을 모두 그린다: 페이지마다 제목 셀을 한 번, 그 아래 행마다 값 셀을 그린다.
        /// 행이 페이지에 들어가지 않으면 HasMorePage를 켜고 그 행(PrintRow)에서 멈춘다.
        /// </summary>
        public override void DrawBinding(DzPrintInfo printInfo)
        {
            this.RunScriptOnBind(printInfo);
            BandData band = this.Parent as BandData;
            DataRow[] rows = band == null ? null : printInfo.GetResultRow(band.DziName, band.DataTableName);

            float titleHeight = 0f;
            float valueTop = float.MaxValue;
            float valueBottom = 0f;
            foreach (TableLabel label in this._labels)
            {
                if (label is DynamicTableTitleLabel)
                {
                    titleHeight = Math.Max(titleHeight, label.Rectangle.Bottom);
                }
                else
                {
                    valueTop = Math.Min(valueTop, label.Rectangle.Y);
                    valueBottom = Math.Max(valueBottom, label.Rectangle.Bottom);
                }
            }
            float rowHeight = valueTop == float.MaxValue ? 0f : valueBottom - valueTop;

            printInfo.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            foreach (TableLabel label in this._labels)
            {
                if (label is DynamicTableTitleLabel)
                {
                    TableLabel title = label.Clone() as TableLabel;
                    title.Parent = this;
                    title.DrawBinding(printInfo);
                }
            }
            printInfo.PrintStartPosition += titleHeight;

            int count = rows == null ? 0 : rows.Length;
            float y = titleHeight;
            for (int row = printInfo.PrintRow; row < count; row++)
            {
                if (!printInfo.PageEveryBottomMargin.Contains(new DzRectangle(0, printInfo.PrintStartPosition, 0, rowHeight)))
                {
                    printInfo.PrintRow = row;
                    printInfo.HasMorePage = true;
                    printInfo.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
                    return;
                }
                printInfo.PrintRow = row;
                printInfo.BandPrintInfoMap[band.Id].PrintDataRow = rows[row];
                if (row == count - 1 || !printInfo.PageEveryBottomMargin.Contains(new DzRectangle(0, printInfo.PrintStartPosition + rowHeight, 0, rowHeight)))
                {
                    printInfo.State = States.LastRowPrinting;
                }
                foreach (TableLabel label in this._labels)
                {
                    if (label is DynamicTableTitleLabel) continue;
                    TableLabel value = label.Clone() as TableLabel;
                    value.Parent = this;
                    value.Location.Y = y + (label.Rectangle.Y - valueTop);
                    value.DrawBinding(printInfo);
                }
                if (printInfo.State == States.FirstRowPrinting)
                {
                    printInfo.State = States.MiddleRowPrinting;
                }
                printInfo.TotalPrintCount++;
                printInfo.PrintStartPosition += rowHeight;
                y += rowHeight;
            }
            printInfo.State = States.FirstRowPrinting;
            printInfo.PrintRow = 0;
            printInfo.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
        }

        /// <summary>선택된 제목 셀을 값 셀로 바꾼다.</summary>
        public void ChangeTitletoValue()
        {
            for (int i = 0; i < _labels.Count; i++)
            {
                TableLabel label = _labels[i];
                if (label is DynamicTableTitleLabel && label.Selected)
                {
                    DynamicTableValueLabel v = new DynamicTableValueLabel(label.Name, label.Rectangle, this);
                    v.Id = label.Id;
                    v.Text = label.Text;
                    _labels[i] = v;
                }
            }
        }

        /// <summary>값 셀만으로 된 고정 테이블로 바꾼다.</summary>
        public ControlTable ConvertToFixedTable()
        {
            return GetNewRelatedTable(false);
        }

        public override ComponentsObject Clone()
        {
            ControlDynamicTable clone = new ControlDynamicTable();
            clone._initialing = true;
            clone._titles = new ArrayList(_titles);
            clone._fields = new ArrayList(_fields);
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
