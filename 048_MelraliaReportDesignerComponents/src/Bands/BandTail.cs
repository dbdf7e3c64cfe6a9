/*
 * Defines a light-sky-blue designer band with an Invisible flag and script editing in its context
 * menu; it is drawn like the other bands and accepts the same tree drops. Printing goes through
 * DrawBindingSelf. An invisible tail only runs its bind script. A visible one grows the bottom
 * margin area by its height and prints a clone of itself at the current print start position, with
 * the graphics origin moved to the clone's location and restored afterwards.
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
    public class BandTail : BandObject
    {
        private bool _invisible;

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_INVISIBLE")]
        public bool Invisible
        {
            get
            {
                return _invisible;
            }
            set
            {
                _invisible = value;
            }
        }

        public BandTail()
        {
            this.imageKey = "019.png";
            this.Type = LocalizationResource.BANDTAIL_TYPE;
            this.BandYOrder = 5;
            // Adds script editing to whatever context-menu flags the base already set.
            ContextMenuType |= ContextMenuTypes.CanEditScript;
        }

        public BandTail(DzRectangle rectanglef)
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
            // The exact type is compared, so only DZIField tags reach AddDragAndDropItem.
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
            // Parent captions are checked before the grandparent caption; an unmatched node
            // returns without creating a label.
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
            // The new label is 100 wide and 50 high from the drop point, for example (5, 5) to
            // (105, 55).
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

        public override void DrawBindingSelf(DzPrintInfo dzPrintInfo)
        {
            // An invisible tail still runs its script but reserves no space in the margin area and
            // draws nothing.
            if (Invisible)
            {
                RunScriptOnBind(dzPrintInfo);
                return;
            }
            else
            {
                // Reserves the tail's height in the bottom margin area: a height of 60 with a
                // 40-high tail becomes 100. The addition happens on each call.
                dzPrintInfo.PageEveryBottomMargin.Height += Rectangle.Height;
                // Positioning and the script act on a clone, so the design band's own location is
                // left as it is.
                BandObject band = this.Clone() as BandObject;
                band.Location.Y = dzPrintInfo.PrintStartPosition;
                // Moves the origin so the clone's controls draw relative to its printed position.
                dzPrintInfo.Graphics.TranslateTransform(band.Location.X, band.Location.Y);
                band.RunScriptOnBind(dzPrintInfo);
                // Controls are drawn only on a real draw or under virtualization; otherwise only
                // the script runs, and the origin is still restored.
                if (dzPrintInfo.IsRealDraw || Environment.Common.IsVirtualization)
                {
                    foreach (ControlObject co in band.ControlList)
                    {
                        co.DrawBinding(dzPrintInfo);
                    }
                }
                // Undoing the translation keeps later bands from being drawn shifted by this
                // tail's offset.
                dzPrintInfo.Graphics.TranslateTransform(-band.Location.X, -band.Location.Y);
            }
        }
        public override void Draw(PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            e.Graphics.FillRectangle(Brushes.LightSkyBlue, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
            path.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
            e.Graphics.DrawPath(Pens.Silver, path);
            e.Graphics.DrawString(LocalizationResource.BANDTAIL_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
            path.Dispose();
            base.Draw(e);
        }
        public override ComponentsObject Clone()
        {
            BandTail cloneTail = new BandTail(new DzRectangle());
            cloneTail._invisible = _invisible;
            FillBandObjectField(cloneTail);
            return cloneTail;
        }
    }
}
