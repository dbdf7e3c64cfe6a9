/*
 * Defines the title band. It can own sub-bands in ChildHeaderBands and ChildFooterBands, and its
 * context menu offers script editing and adding sub-bands. DrawBinding works only before anything
 * has been printed and walks a cursor that DzPrintInfo keeps under this band's Id, printing the
 * band found at each cursor position. It stops when the cursor reaches the combined count of
 * header bands, footer bands and this band, or when a page is pending. Draw paints header
 * sub-bands, then this band, then footer sub-bands, skipping any that fall outside the clip area.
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
using Melralia.ReportDesigner.Components.Interface;

namespace Melralia.ReportDesigner.Components.Bands
{
    /// <summary>
    /// IApprovalBase is met through IsApprovalBase, as in BandDataHeader.
    /// </summary>
    public class BandTitle : BandObject, Melralia.ReportDesigner.Components.Interface.IApprovalBase
    {
        private int _dummyHeaderCount;
        private int _dummyFooterCount;
        private bool _forceNewPage;
        private bool _autoSize;
        private bool _isApprovalBase;

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_ISAPPROVALBASE")]
        public bool IsApprovalBase
        {
            get { return _isApprovalBase; }
            set { _isApprovalBase = value; }
        }
        [LocalizationCategory("CATEGORY_DESIGN"), LocalizationDisplayName("DISPLAYNAME_DUMMYHEADERCOUNT")]
        public int DummyHeaderCount
        {
            get
            {
                return _dummyHeaderCount;
            }
            set
            {
                _dummyHeaderCount = value;
            }
        }

        [LocalizationCategory("CATEGORY_DESIGN"), LocalizationDisplayName("DISPLAYNAME_DUMMYFOOTERCOUNT")]
        public int DummyFooterCount
        {
            get
            {
                return _dummyFooterCount;
            }
            set
            {
                _dummyFooterCount = value;
            }
        }

        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
        public bool ForceNewPage
        {
            get
            {
                return _forceNewPage;
            }
            set
            {
                _forceNewPage = value;
            }
        }

        /// <summary>
        /// 보고서 제목 밴드의 자동 사이즈 조정 여부를 선택합니다.
        /// </summary>
        [TypeConverter(typeof(YesNoConverter)), LocalizationCategory("CATEGORY_DYNAMIC"), LocalizationDisplayName("DISPLAYNAME_AUTOSIZE"), ReadOnly(true)]
        public bool AutoSize
        {
            get
            {
                return _autoSize;
            }
            set
            {
                _autoSize = value;
            }
        }

        public BandTitle()
        {
            this.imageKey = "017.png";
            this.Type = LocalizationResource.BANDTITLE_TYPE;
            this.BandYOrder = 2;
            // Adds both script editing and sub-band adding to the flags the base already set.
            ContextMenuType |= ContextMenuTypes.CanEditScript | ContextMenuTypes.CanAddSubBand;
        }
        /// <summary>
        /// Runs the default constructor, then pins X to 0 and copies Y, width and height from the
        /// argument.
        /// </summary>
        public BandTitle(DzRectangle rectanglef)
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
            // Only a tag whose exact type is DZIField is passed on.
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
            // The parent caption decides first and then the grandparent; any other node returns
            // before a label is created.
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
            // The label's far corner is 100 across and 50 down from the drop point.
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
        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            // Title printing happens only while TotalPrintCount is 0; if 3 items have already been
            // printed, the call does nothing.
            if (dzPrintInfo.TotalPrintCount == 0)
            {
                // With one header band and two footer bands the bound is 4, so cursor values 0 to
                // 3 are printed in turn.
                while (ChildHeaderBands.Count + ChildFooterBands.Count + 1 > dzPrintInfo.drawingBandIndex(Id))
                {
                    // A negative cursor ends the loop at once.
                    if (dzPrintInfo.drawingBandIndex(Id) < 0)
                    {
                        break;
                    }
                    // GetBand maps the cursor value to a sub-band or to this band.
                    BandObject band = GetBand(dzPrintInfo.drawingBandIndex(Id));

                    // For itself the band uses DrawBindingSelf, because calling DrawBinding would
                    // re-enter this same loop.
                    if (band.Equals(this))
                    {
                        band.DrawBindingSelf(dzPrintInfo);
                    }
                    else
                    {
                        band.DrawBinding(dzPrintInfo);
                    }
                    // The loop breaks without advancing, so the cursor stays on the band that hit
                    // the page break.
                    if (dzPrintInfo.HasMorePage)
                    {
                        break;
                    }
                    // The cursor moves on only after a band finishes with no page pending.
                    dzPrintInfo.drawingBandIndexMoveNext(Id);
                }
            }
        }
        public override void Draw(PaintEventArgs e)
        {
            // For each header band, the clip area is converted and then shifted by the band's
            // negative AbsoluteOffset, so it can be compared with the band's own AllBandLocation
            // and AllBandSize.
            foreach (BandObject band in this.ChildHeaderBands)
            {
                RectangleF rect = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
                rect.Offset(-band.AbsoluteOffset.X, -band.AbsoluteOffset.Y);
                if (rect.IntersectsWith(new RectangleF(band.AllBandLocation, band.AllBandSize)))
                {
                    band.Draw(e);
                }
            }
            {
                RectangleF rect1 = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
                rect1.Offset(-AbsoluteOffset.X,-AbsoluteOffset.Y);
                // The title itself is painted only when its Rectangle meets the clip area. Footer
                // bands are tested separately, so they can still paint when the title is outside
                // the clip.
                if (rect1.IntersectsWith(Rectangle))
                {
                    GraphicsPath path = new GraphicsPath();
                    e.Graphics.FillRectangle(Brushes.SkyBlue, this.Rectangle.X + 1, this.Rectangle.Y + 1, this.Rectangle.Width - 1, this.Rectangle.Height - 1);
                    path.AddLine(this.Rectangle.X, this.Rectangle.Y + this.Rectangle.Height, this.Rectangle.X + this.Rectangle.Width, this.Rectangle.Y + this.Rectangle.Height);
                    e.Graphics.DrawPath(Pens.Silver, path);
                    e.Graphics.DrawString(LocalizationResource.BANDTITLE_TYPE, SystemFonts.DefaultFont, Brushes.DimGray, this.Location.X + 2, this.Location.Y + 2);
                    path.Dispose();
                    // base.Draw runs only inside the visibility check, together with the fill and
                    // caption.
                    base.Draw(e);
                }
                foreach (BandObject band in this.ChildFooterBands)
                {
                    RectangleF rect = Environment.Common.GetGlovalReverseRectangleF(e.ClipRectangle);
                    rect.Offset(-band.AbsoluteOffset.X, -band.AbsoluteOffset.Y);
                    if (rect.IntersectsWith(new RectangleF(band.AllBandLocation, band.AllBandSize)))
                    {
                        band.Draw(e);
                    }
                }
            }
        }
        public override ComponentsObject Clone()
        {
            BandTitle cloneTitle = new BandTitle(new DzRectangle());
            cloneTitle._autoSize = _autoSize;
            cloneTitle._dummyFooterCount = _dummyFooterCount;
            cloneTitle._dummyHeaderCount = _dummyHeaderCount;
            cloneTitle._forceNewPage = _forceNewPage;
            // Reads through the property getter, which returns the same field.
            cloneTitle._isApprovalBase = IsApprovalBase;
            FillBandObjectField(cloneTitle);
            return cloneTitle;
        }
    }
}
