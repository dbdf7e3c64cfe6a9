/*
 * Defines an approval band that the designer paints as a pink strip with a silver bottom line and
 * its localized type name. In printing, DrawBindingSelf works on a clone placed at the current
 * print position. When the clone does not fit, it asks for another page; otherwise it draws the
 * bound controls and advances the shared print position. IsAllPagePrint and
 * IsShowOnlyGroupFirstPage choose on which pages the band appears. Clone copies the base band
 * state through FillBandObjectField and then these two flags.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.DataSchema;
using Localization;

namespace Melralia.ReportDesigner.Components.Bands {
    public class BandApproval : BandObject {
        bool _isAllPagePrint = false;
        public BandApproval() {
            this.imageKey = "023.png";
            this.Type = Localization.LocalizationResource.BANDAPROVAL_TYPE;
            // DataHeader is -3, so this band's order is -4 and Compare sorts it ahead of a data
            // header at the same level.
            this.BandYOrder = (int)BandObject.YOrder.DataHeader - 1;
        }
        public BandApproval(DzRectangle rectanglef)
            : this() {
            // X is pinned to 0 so the band starts at the report's left edge; the width is replaced
            // by the report width anyway whenever Rectangle is read under a Report.
            _rectangle.X = 0;
            _rectangle.Y = rectanglef.Y;
            _rectangle.Width = rectanglef.Width;
            _rectangle.Height = rectanglef.Height;
        }
        public bool IsAllPagePrint {
            get {
                return _isAllPagePrint;
            }
            set {
                _isAllPagePrint = value;
            }
        }

        [DefaultValue(false)]
        public bool IsShowOnlyGroupFirstPage { get; set; }
        /// <summary>
        /// Handle 6 is the bottom-centre handle that BandObject gives a vertical resize cursor, so
        /// Tracker and HitTest expose only height resizing.
        /// </summary>
        public override int HandleCount {
            get {
                return 6;
            }
        }
        public override void Draw(PaintEventArgs e) {
            GraphicsPath lineGraphicsPath = new GraphicsPath();
            // The fill and label are painted before base.Draw, so the child bands and controls
            // drawn there appear on top of them.
            e.Graphics.FillRectangle(Brushes.HotPink, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
            lineGraphicsPath.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
            e.Graphics.DrawPath(Pens.Silver, lineGraphicsPath);
            e.Graphics.DrawString(LocalizationResource.BANDAPROVAL_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);

            lineGraphicsPath.Dispose();

            base.Draw(e);
        }
        public override void DrawBindingSelf(DzPrintInfo dzPrintInfo) {
            // Only the first region of a page prints this band; other regions leave the print
            // position untouched.
            if (!dzPrintInfo.IsFirstRegion) {
                return;
            }
            // The clone is what gets moved to the print position, so the design-time Location is
            // not changed.
            BandObject drawBand = this.Clone() as BandObject;
            drawBand.Location.Y = dzPrintInfo.PrintStartPosition;
            // When the band does not fit in the printable area the page is ended; nothing
            // advances, so the band is tried again on the next page.
            if (!dzPrintInfo.PageEveryBottomMargin.Contains(drawBand.Rectangle)) {
                dzPrintInfo.HasMorePage = true;
                return;
            }
            // With IsAllPagePrint false, the band is skipped on later pages of a group
            // (IsShowOnlyGroupFirstPage) or on every page after the first, except during the
            // FirstPageSizeStep pass; a skipped band uses no height.
            if (!IsAllPagePrint) {
                if (IsShowOnlyGroupFirstPage) {
                    if (dzPrintInfo.GroupPageNumber > 1 && dzPrintInfo.SideStep != SideSteps.FirstPageSizeStep) {
                        return;
                    }
                } else if (!dzPrintInfo.IsFirstPage && dzPrintInfo.SideStep != SideSteps.FirstPageSizeStep) {
                    return;
                }
            }
            dzPrintInfo.Graphics.TranslateTransform(drawBand.Location.X, drawBand.Location.Y);
            drawBand.RunScriptOnBind(dzPrintInfo);
            foreach (ControlObject control in drawBand.ControlList) {
                control.DrawBinding(dzPrintInfo);
            }
            dzPrintInfo.Graphics.TranslateTransform(-drawBand.Location.X, -drawBand.Location.Y);
            // Adding the band height to PrintStartPosition is what places the next band below this
            // one.
            dzPrintInfo.PrintStartPosition += drawBand.Size.Height;
        }
        public override ComponentsObject Clone() {
            // FillBandObjectField gives the new band Clone results of the control list and of the
            // child header and footer lists and re-parents them to it.
            BandApproval band = new BandApproval(new DzRectangle());
            FillBandObjectField(band);
            band.IsAllPagePrint = IsAllPagePrint;
            band.IsShowOnlyGroupFirstPage = IsShowOnlyGroupFirstPage;
            return band;
        }
    }
}
