using System.Drawing;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls.DynamicTable
{
    /// <summary>
    /// 동적 테이블의 값 셀: 데이터 행마다 반복된다
    /// </summary>
    public class DynamicTableValueLabel : TableLabel
    {
        public DynamicTableValueLabel()
        {
            DataType = DataTypes.DataLabel;
            this.Type = LocalizationResource.DYNAMICTABLEVALUELABLE_TYPE;
            this.ContextMenuType = ContextMenuTypes.CanEditScript | ContextMenuTypes.CanEditCell | ContextMenuTypes.CanShowPorperty;
        }

        public DynamicTableValueLabel(string name, DzRectangle rect, ComponentsObject parent)
            : this()
        {
            Name = name;
            Rectangle = rect;
            Parent = parent;
        }

        public override void SetBackColor(Color color)
        {
            BackGroundColor = color;
        }

        public override void SetTextColor(Color color)
        {
            TextColor = color;
        }

        public override void SetLineColor(Color color)
        {
            RightBorderColor = color;
            LeftBorderColor = color;
            TopBorderColor = color;
            BottomBorderColor = color;
        }

        public override ComponentsObject Clone()
        {
            DynamicTableValueLabel ret = new DynamicTableValueLabel();
            ret._initialing = true;
            FillTableLabelField(ret);
            ret.IsPrintColumn = IsPrintColumn;
            ret._initialing = false;
            return ret;
        }
    }
}
