/*
 * Defines a light-salmon designer band with three flags and script editing enabled in its context
 * menu. Drops from the data tree follow the same path as the other bands: SetDragAndDropItem keeps
 * only DZIField nodes, and AddDragAndDropItem chooses a label type and creates a ControlLabel
 * through Environment.Common. At print time DrawBinding prints the band only when no further page
 * is pending. When IsBottom is set, it first moves the print position so that the band's bottom
 * lines up with the bottom of the margin area.
 */
using System;
using System.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using System.ComponentModel;
using Localization;
using Melralia.ReportDesigner.Components.Drawing;
using System.Drawing.Drawing2D;
using Melralia.ReportDesigner.Components.Controls;
using System.Windows.Forms;

namespace Melralia.ReportDesigner.Components.Bands
{
    public class BandSummary : BandObject
    {
        private bool _ignoreNewPage;
        private bool _topTodownAlign;
        private bool _isBottom;

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_IGNORENEWPAGE")]
        public bool IgnoreNewpage
        {
            get
            {
                return _ignoreNewPage;
            }
            set
            {
                _ignoreNewPage = value;
            }
        }

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_TOPTODOWNALIGN")]
        public bool TopToDownAlign
        {
            get
            {
                return _topTodownAlign;
            }
            set
            {
                _topTodownAlign = value;
            }
        }
        
        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_ISBOTTOM")]
        public bool IsBottom
        {
            get
            {
                return _isBottom;
            }
            set
            {
                _isBottom = value;
            }
        }

        public BandSummary()
        {
            this.imageKey = "022.png";
            this.Type = LocalizationResource.BANDSUMMARY_TYPE;
            this.BandYOrder = 4;
            // The OR keeps any context-menu flags already set by the base and adds script editing.
            ContextMenuType |= ContextMenuTypes.CanEditScript;
        }

        /// <summary>
        /// Runs the default constructor first, then pins X to 0 and takes Y, width and height from
        /// the argument.
        /// </summary>
        public BandSummary(DzRectangle rectanglef)
            : this()
        {
            this._rectangle.X = 0F;
            this._rectangle.Y = rectanglef.Y;
            this._rectangle.Width = rectanglef.Width;
            this._rectangle.Height = rectanglef.Height;

        }
        /// <summary>
        /// 트리의 바인딩 요소를 끌어 놓을 때 처리
        /// </summary>
        /// <param name="dragItem"></param>
        /// <param name="pointf"></param>
        public override void SetDragAndDropItem(TreeNode dragItem, PointF pointf)
        {
            object o = dragItem.Tag;
            // Only an exact DZIField tag is handled; other tags are ignored.
            if (o.GetType() == typeof(Melralia.ReportDesigner.Components.DataSchema.DZIField))
            {
                AddDragAndDropItem(dragItem, pointf);
            }
        }
        /// <summary>
        /// 트리의 바인딩 요소를 끌어 놓을 때 실제로 처리
        /// </summary>
        /// <param name="dragItem"></param>
        /// <param name="pointf"></param>
        public override void AddDragAndDropItem(TreeNode dragItem, PointF pointf)
        {
            // The parent caption is tested before the grandparent caption. A node that matches
            // none of the three captions is dropped without a label.
            DataTypes dt = DataTypes.DataLabel;

            if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_SYSTEMVARIBLE))
            {
                dt = DataTypes.SystemLabel;
            }
            else if (dragItem.Parent.Text.Equals(LocalizationResource.DZITREE_PARAMETER))
            {
                dt = DataTypes.ParameterLabel;
            }
            else if (dragItem.Parent.Parent.Text.Equals(LocalizationResource.DZITREE_PRODUCTVARIBLE))
            {
                dt = DataTypes.ParameterLabel;
            }
            else
            {
                return;
            }
            // The label spans 100 across and 50 down from the drop point.
            PointF pointB = new PointF(pointf.X + 100, pointf.Y + 50);
            Environment.Common.ActiveType = typeof(ControlLabel);
            ControlLabel cl = Environment.Common._tools[Environment.Common.DrawType[Environment.Common.ActiveType]].AddNewContolLabel(Environment.Common.UxReport, pointf, pointB, dt);
            SetLabelDziData(cl, dragItem);
        }
        [Browsable(false)]
        public override int HandleCount//HandleRects Count
        {
            get { return 6; }
        }
        public override void Draw(PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            e.Graphics.FillRectangle(Brushes.LightSalmon, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
            path.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
            e.Graphics.DrawPath(Pens.Silver, path);
            e.Graphics.DrawString(LocalizationResource.BANDSUMMARY_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
            path.Dispose();
            base.Draw(e);
        }
        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            // While HasMorePage is true, a call prints nothing, so the summary waits for the call
            // with no page pending.
            if (!dzPrintInfo.HasMorePage)
            {
                if (IsBottom)
                {
                    // With a margin-area bottom of 1000 and a band height of 80, printing starts
                    // at 920.
                    dzPrintInfo.PrintStartPosition = dzPrintInfo.PageEveryBottomMargin.Bottom - Rectangle.Height;
                }
                // IsBottom only changes PrintStartPosition; base.DrawBinding then does the work.
                base.DrawBinding(dzPrintInfo);
            }
        }
        public override ComponentsObject Clone()
        {
            BandSummary cloneSummary = new BandSummary(new DzRectangle());
            cloneSummary._ignoreNewPage = _ignoreNewPage;
            cloneSummary._topTodownAlign = _topTodownAlign;
            cloneSummary._isBottom = _isBottom;

            // Only the three flags are copied above; everything else comes from
            // FillBandObjectField.
            FillBandObjectField(cloneSummary);
            return cloneSummary;
        }

    }
}
