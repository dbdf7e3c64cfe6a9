/*
 * Defines a fixed-table cell label that reuses TableLabel drawing and fields. It sets its own type
 * text and context menu options. It maps the generic color setters onto its text, background and
 * four border colors. It also draws an extra inset frame when its Name is "delegatelabel".
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Environment;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls.FixedTable
{
    /// <summary>
    /// 고정 테이블에 사용되는 셀 라벨
    /// </summary>
    public class FixedTableLabel : TableLabel
    {
        #region constructor
        public FixedTableLabel()
        {
            DataType = DataTypes.NomalLabel;
            this.Type = LocalizationResource.FIXEDTABLELABEL_TYPE;
            // The flags are combined, so the menu offers script editing, cell editing and property
            // display together.
            this.ContextMenuType = ContextMenuTypes.CanEditScript | ContextMenuTypes.CanEditCell | ContextMenuTypes.CanShowPorperty;
        }

        public FixedTableLabel(string name, DzRectangle rect, ComponentsObject parent)
            : this()
        {
            Name = name;
            Rectangle = rect;
            Parent = parent;
        }
        #endregion

        #region method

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
            // One line color is applied to all four borders, so the borders cannot keep separate
            // colors through this call.
            RightBorderColor = color;
            LeftBorderColor = color;
            TopBorderColor = color;
            BottomBorderColor = color;
        }

        public override ComponentsObject Clone()
        {
            FixedTableLabel ret = new FixedTableLabel();
            // ret._initialing is raised around the copy and lowered after it; in the setters shown
            // for ControlRectangle, this flag suppresses the UxReport change calls.
            ret._initialing = true;
            FillTableLabelField(ret);
            ret.IsPrintColumn = IsPrintColumn;
            ret._initialing = false;
            return ret;
        }

        public override void Draw(PaintEventArgs e)
        {
            // The normal cell is drawn first, so the extra frame is painted on top of it.
            base.Draw(e);

            if (this.Name.Equals("delegatelabel"))
            {
                // 굵은 펜 생성
                using (Pen p = new Pen(Brushes.Black, 2.0f))
                {
                    // The frame is inset 10 on each side. A cell at (0,0) sized 100x50 gets a
                    // frame at (10,10) sized 80x30.
                    e.Graphics.DrawRectangle(p, Rectangle.X + 10, Rectangle.Y + 10, Rectangle.Width - 20, Rectangle.Height-20);
                }
            }
        }
        #endregion
    }
}
