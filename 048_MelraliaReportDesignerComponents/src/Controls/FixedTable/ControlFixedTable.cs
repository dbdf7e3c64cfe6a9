using System;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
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
