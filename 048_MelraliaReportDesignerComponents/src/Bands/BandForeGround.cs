/*
 * Defines a band that paints itself as a BlanchedAlmond strip with a silver bottom edge and its
 * localized type caption at design time. At print time it renders a clone of itself and its
 * controls at the top of the page. Whenever the band has a parent, reading its rectangle resizes
 * it to the parent report's real size. The band order 3 and the handle count 6 are fixed values
 * passed to the base BandObject logic.
 */
namespace Melralia.ReportDesigner.Components.Bands
{
    using Melralia.ReportDesigner.Components.Controls;
    using Melralia.ReportDesigner.Components.Drawing;
    using Melralia.ReportDesigner.Components.Environment;
    using Melralia.ReportDesigner.Components.ReportFrame;
    using Localization;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using System.Xml.Serialization;
    using System;

    public class BandForeGround : BandObject
    {
        /// <summary>
        /// Sets only the icon key, the localized type name and the band order. No rectangle values
        /// are set here.
        /// </summary>
        public BandForeGround()
        {
            this.imageKey = "023.png";
            this.Type = LocalizationResource.BANDFOREGROUND_TYPE;
            this.BandYOrder = 3;
        }

        /// <summary>
        /// Keeps Y, width and height from the argument but forces X to 0. Width and height are
        /// replaced by the Rectangle getter as soon as a parent exists.
        /// </summary>
        public BandForeGround(DzRectangle rectanglef) : this()
        {
            this._rectangle.X = 0f;
            this._rectangle.Y = rectanglef.Y;
            this._rectangle.Width = rectanglef.Width;
            this._rectangle.Height = rectanglef.Height;
        }

        public override ComponentsObject Clone()
        {
            // Clones from an empty rectangle. FillBandObjectField then copies this band's
            // remaining state into the result.
            BandForeGround result = new BandForeGround(new DzRectangle());
            this.FillBandObjectField(result);
            return result;
        }

        public override void Draw(PaintEventArgs e)
        {
            GraphicsPath path = new GraphicsPath();
            // Filled one unit inside the top-left corner. For example, a rectangle (0, 20, 300,
            // 40) fills (1, 21, 299, 39).
            e.Graphics.FillRectangle(Brushes.BlanchedAlmond, this.Rectangle.X + 1f, this.Rectangle.Y + 1f, this.Rectangle.Width - 1f, this.Rectangle.Height - 1f);
            path.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
            e.Graphics.DrawPath(Pens.Silver, path);
            // The caption is placed from Location, 2 units in, not from Rectangle.
            e.Graphics.DrawString(LocalizationResource.BANDFOREGROUND_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, (this.Location.X + 2f), (this.Location.Y + 2f));
            path.Dispose();
            base.Draw(e);
        }

        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            // Remembers the running print position, because this band is always drawn at position
            // 0 and must not disturb later bands.
            float printStartPosition = dzPrintInfo.PrintStartPosition;
            dzPrintInfo.PrintStartPosition = 0f;
            // A clone absorbs the Location change and any script side effects, leaving the
            // designed band untouched.
            BandObject bandClone = (BandObject) this.Clone();
            bandClone.Location.Y = dzPrintInfo.PrintStartPosition;
            // Shifts the origin so controls draw relative to the band. The matching negative
            // translation below undoes this.
            dzPrintInfo.Graphics.TranslateTransform(bandClone.Location.X, bandClone.Location.Y);
            bandClone.RunScriptOnBind(dzPrintInfo);
            foreach (ControlObject control in bandClone.ControlList)
            {
                control.DrawBinding(dzPrintInfo);
            }
            dzPrintInfo.Graphics.TranslateTransform(-bandClone.Location.X, -bandClone.Location.Y);
            dzPrintInfo.PrintStartPosition = printStartPosition;
        }

        [Browsable(false)]
        public override DzRectangle Rectangle
        {
            get
            {
                if (base.Parent == null)
                {
                    return this._rectangle;
                }
                // Stores the report size into the field, so the field keeps the last report size
                // even after the parent is removed.
                this._rectangle.Size = ((Report) base.Parent).RealSize.Size;
                return this._rectangle;
            }
        }

        /// <summary>
        /// Fixed at 6. It is not shown in the property grid and not serialized.
        /// </summary>
        [Browsable(false), XmlIgnore]
        public override int HandleCount
        {
            get
            {
                return 6;
            }
        }
    }
}
