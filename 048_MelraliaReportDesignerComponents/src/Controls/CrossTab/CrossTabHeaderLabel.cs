/*
 * Defines the header cell of a cross tab. It is a TableLabel that starts as a normal label with
 * the cross-tab type name and a context menu for script editing, cross-tab actions and the
 * property view. When IsDivideLine is on, it draws a diagonal line from the top-left to the
 * bottom-right corner of its rectangle, on top of the normal label drawing.
 */
using System;
using System.Drawing;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Environment;
using System.ComponentModel;
using Melralia.ReportDesigner.Components.Drawing;

using Localization;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    public class CrossTabHeaderLabel : TableLabel
    {

        public CrossTabHeaderLabel()
        {
            this.DataType = DataTypes.NomalLabel;
            this.Type = LocalizationResource.CROSSTABHEADERLABEL_TYPE;
            this.ContextMenuType = ContextMenuTypes.CanEditScript
                | ContextMenuTypes.CanCrossTab| ContextMenuTypes.CanShowPorperty;
            
        }

        /// <summary>
        /// Runs the parameterless constructor first, so the defaults are set before the name,
        /// rectangle and parent.
        /// </summary>
        public CrossTabHeaderLabel(string name, DzRectangle rect, ComponentsObject parent)
            : this()
        {
            this.Name = name;
            this.Rectangle = rect;
            this.Parent = parent;
        }

        private bool _isDivideLine;

        /// <summary>
        /// 是否有左上分割线
        /// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_ISDIVIDELINE")]
        [LocalizationDescription("DESCRIPTION_ISDIVIDELINE")]
        [TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
        public bool IsDivideLine
        {
            get { return _isDivideLine; }
            // Assigning the current value does nothing. Otherwise the before- and after-change
            // notifications bracket the change, except while _initialing is set.
            set
            {
                if (value != _isDivideLine)
                {
                    if (!_initialing)
                        OnlavelPropertyChangeBefore();
                    _isDivideLine = value;
                    if (!_initialing)
                        OnlavelPropertyChangeAfter();
                }
            }
        }
        /// <summary>
        /// 画左上分割线
        /// </summary>
        private void DrawDivedeLine(Graphics g)
        {
            // The line is black and one unit wide, the width the Pen(Brush) constructor gives. It
            // is drawn in the same coordinates as Rectangle.
            if (IsDivideLine)
            {
                using (Pen linePen = new Pen(Brushes.Black))
                {
                    g.DrawLine(linePen, this.Rectangle.X, this.Rectangle.Y, this.Rectangle.Right, this.Rectangle.Bottom);
                }
            }
        }

        public override void Draw(System.Windows.Forms.PaintEventArgs e)
        {
            // The base label is drawn first, so the dividing line is painted over it.
            base.Draw(e);
            DrawDivedeLine(e.Graphics);
        }
        /// <summary>
        /// Copies the TableLabel state through FillTableLabelField, then IsPrintColumn. The
        /// divide-line flag is copied through its field, so the copy raises no change notification
        /// for it. _initialing is raised on this source label, not on the copy, while the copy is
        /// made.
        /// </summary>
        public override ComponentsObject Clone()
        {
            CrossTabHeaderLabel newInstance = new CrossTabHeaderLabel();
            this._initialing = true;
            this.FillTableLabelField(newInstance);
            newInstance.IsPrintColumn = this.IsPrintColumn;
            newInstance._isDivideLine = this._isDivideLine;
            this._initialing = false;
            return newInstance;
        }
    }


}
