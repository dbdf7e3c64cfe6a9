/*
 * Defines a region control that sits inside a parent band, holds its own layers of bands, and
 * prints them repeatedly into cells laid out across that parent. At design time Draw paints a
 * crimson frame. While the region is selected it also paints dashed guide rectangles for the cells
 * a repeat would fill, and then draws the active layer's bands moved to the region's location. At
 * print time DrawBinding builds a private print info from the caller's and clones the region once
 * per cell. It draws each clone's layers at the cell origin, and IsCanRepeat moves the region's
 * rectangle to the next cell by PrintDirection and OffsetBetweenResion. Page-level Report settings
 * are hidden from the property grid and left out of XML for a region.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraPrinting;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.Components.Layers;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;

using System.ComponentModel;
using System.ComponentModel.Design;



using Localization;




namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// 영역(틀) 컨트롤
    /// </summary>
    [Serializable()]
    public class ControlRegion : Report
    {     
        /// <summary>
        /// Set once by Dispose so its body runs only on the first call.
        /// </summary>
        private bool _disposed;
        //..12.12.08 양식ㆍ인쇄 출력방향
        private PrintDirections _printDirection;
        //..12.12.08 반복함
        private bool _regionRepeatFill = false;
        //..13.03.21 영역 간간격
        private DzSize _offSetBeetweenRegion = new DzSize();


        /// <summary>
        /// Once prints a single cell. Horizontal and Vertical step in one direction only. The
        /// Limited values wrap to the start of the next row or column when a step leaves the
        /// parent.
        /// </summary>
        [TypeConverter(typeof(EnumDescriptionTypeConverter))]
        public enum PrintDirections
        {            
            [LocalizationDescription("DESCRIPTION_ONCE")]
            Once,
            [LocalizationDescription("DESCRIPTION_HORIZONTAL")]
            Horizontal,
            [LocalizationDescription("DESCRIPTION_VERTICAL")]
            Vertical,
            [LocalizationDescription("DESCRIPTION_LIMITEDHORIZONTAL")]
            LimitedHorizontal,
            [LocalizationDescription("DESCRIPTION_LIMITEDVERTICAL")]
            LimitedVertical
        }
        /// <summary>
        /// Sets the designer image key, the type text and the allowed context menu actions. Lock is
        /// false, so HitTest reports resize handles whenever the region is selected.
        /// </summary>
        public ControlRegion()
        {
            // 컨트롤 이미지 
            imageKey = "033.png";

            // 타입
            Type = LocalizationResource.CONTROLREGION_TYPE;

            // 컨텍스트 메뉴 타입
            ContextMenuType = ContextMenuTypes.CanEditScript | ContextMenuTypes.CanCutPaste |
                ContextMenuTypes.CanEditZorder | ContextMenuTypes.CanShowPorperty;

            Lock = false;        
            
        }

        /// <summary>
        /// Places the rectangle and gives the region a new layer set holding one layer named
        /// DesignLayer. Clone instead assigns layers copied from its source.
        /// </summary>
        public ControlRegion(float x, float y, float width, float height)
            : this()
        {
            // Rectangle 
            this.SetRectangle(x, y, width, height);

            // Layers
            this._layers = new Layers.Layers();
            this._layers.CreateNewLayer("DesignLayer", true);
        }

        /// <summary>
        /// Same as the sized constructor, taking the bounds from a DzRectangle.
        /// </summary>
        public ControlRegion(Drawing.DzRectangle dzrec)
            : this()
        {
            this.SetRectangle(dzrec.X, dzrec.Y, dzrec.Width, dzrec.Height);

            this._layers = new Layers.Layers();
            this._layers.CreateNewLayer("DesignLayer", true);
        }
        /// <summary>
        /// This and the following page-level overrides pass straight through to Report. Their
        /// attributes only hide them from the property grid and from XML for a region.
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override bool AnnexPaper
        {
            get { return base.AnnexPaper; }
            set { base.AnnexPaper = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override bool GutterPosition
        {
            get
            {
                return base.GutterPosition;
            }
            set
            {
                base.GutterPosition = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override DzRectangle Margin
        {
            get { return base.Margin; }
            set { base.Margin = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override bool MorrirMargins
        {
            get { return base.MorrirMargins; }
            set { base.MorrirMargins = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override bool PaperDirection
        {
            get { return base.PaperDirection; }
            set { base.PaperDirection = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override DzSize PaperSize
        {
            get { return base.PaperSize; }
            set { base.PaperSize = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        [Browsable(false)]
        public override Report.PaperTypes PaperType
        {
            get { return base.PaperType; }
            set { base.PaperType = value; }
        }

        /// <summary>
        /// Read-only and returns the region's own Rectangle, so a region's real size is simply its
        /// placed bounds.
        /// </summary>
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override DzRectangle RealSize
        {
            get { return this.Rectangle; }
        }

        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override int MultyFormCount
        {
            get { return base.MultyFormCount; }
            set { base.MultyFormCount = value; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override int Gutter
        {
            get { return base.Gutter; }
            set { base.Gutter = value; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override bool ForceNextReport
        {
            get { return base.ForceNextReport; }
            set { base.ForceNextReport = value; }
        }
        [Browsable(false)]
        [System.Xml.Serialization.XmlIgnore]
        public override bool ForceNewPage
        {
            get { return base.ForceNewPage; }
            set { base.ForceNewPage = value; }
        }
        /// <summary>
        /// Skipped by XML but still shown in the property grid.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public override DzPoint AbsoluteOffset
        {
            get
            {
                // Recomputed from the parent on every read, overwriting whatever the setter
                // stored, so Parent must be assigned. Example: parent AbsoluteOffset (5,5) and
                // parent Location (10,20) give (15,25).
                _absoluteOffset.X = Parent.AbsoluteOffset.X + Parent.Location.X;
                _absoluteOffset.Y = Parent.AbsoluteOffset.Y + Parent.Location.Y;
                return _absoluteOffset;
            }
            set
            {
                // Assigns only on a real change, and raises the before and after notifications
                // only while _initialing is false, as it is outside Clone.
                if (this._absoluteOffset != value)
                {
                    if (!_initialing) OnlavelPropertyChangeBefore();

                    this._absoluteOffset = value;

                    if (!_initialing) OnlavelPropertyChangeAfter();
                }
            }
        }
        /// <summary>
        /// 출력 방향
        /// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_PRINTDIRECTION")]
        public PrintDirections PrintDirection
        {
            get { return _printDirection; }
            set { _printDirection = value; }
        }
       
        /// <summary>
        /// 반복함
        /// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_REGIONREPEATFILL")]
        [TypeConverter(typeof(YesNoConverter))]
        public bool RegionRepeatFill
        {
            get { return this._regionRepeatFill; }
            set { this._regionRepeatFill = value; }
        }
        /// <summary>
        /// Gap added between repeated cells. Width is added for horizontal steps and Height for
        /// vertical ones, both in ShowGuideLine and IsCanRepeat.
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_OFFSETBETWEENRESION")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public DzSize OffsetBetweenResion
        {
            get { return this._offSetBeetweenRegion; }
            set { this._offSetBeetweenRegion = value; }
        }
        /// <summary>
        /// Copied by Clone; nothing else in this class reads it.
        /// </summary>
        [LocalizationCategory("CATEGORY_DYNAMIC")]
        [LocalizationDisplayName("DISPLAYNAME_FORCENEWPAGE")]
        public bool Forcepage
        { get; set; }

        /// <summary>
        /// 가이드 라인 그려주기( 영역 반복 출력시 반복하는 영역을 점선으로 미리 표시함 )
        /// </summary>
        private void ShowGuideLine(PaintEventArgs e)
        {
            // Guides are computed only when the parent is a BandObject, and drawn only while the
            // region is selected.
            BandObject parentBand = this.Parent as BandObject;
            // Steps a clone so that moving drawRect never moves the region itself.
            DzRectangle drawRect = this.Rectangle.Clone() as DzRectangle;
            List<RectangleF> drawList = new List<RectangleF>();
            if (parentBand != null && this.Selected)
            {
                switch (this.PrintDirection)
                {
                    //가로 - drawList의 개수는 최소 1개
                    case PrintDirections.Horizontal:
                        // Example: region X=10, Width=30, offset Width=5, band spanning X 0..100.
                        // The first candidate starts at 45 and fits (45..75), so it is added. The
                        // next starts at 80, and 80..110 does not fit, so exactly one guide is
                        // drawn.
                        drawRect.X = drawRect.X + drawRect.Width + this.OffsetBetweenResion.Width;
                        while (parentBand.Rectangle.Contains(drawRect))
                        {
                            RectangleF rectangleF = new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                            drawList.Add(rectangleF);
                            drawRect.X = drawRect.X + drawRect.Width + this.OffsetBetweenResion.Width;
                        }
                        break;
                    case PrintDirections.Vertical:
                        drawRect.Y = drawRect.Y + drawRect.Height + this.OffsetBetweenResion.Height;
                        while (parentBand.Rectangle.Contains(drawRect))
                        {
                            RectangleF rectangleF = new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                            drawList.Add(rectangleF);
                            drawRect.Y = drawRect.Y + drawRect.Height + this.OffsetBetweenResion.Height;
                        }
                        break;
                    case PrintDirections.LimitedHorizontal:
                        drawRect.X = drawRect.X + drawRect.Width + this.OffsetBetweenResion.Width;

                        // The wrap check runs before the loop too, because the very first step
                        // right may already leave the band. In that case the guides start on the
                        // next row.
                        if (!parentBand.Rectangle.Contains(drawRect))
                        {
                            drawRect.X = this.Rectangle.X;
                            drawRect.Y = drawRect.Y + drawRect.Height + this.OffsetBetweenResion.Height;
                        }

                        // Each fitting cell is added. When the next step right leaves the band, X
                        // returns to the region's own X one row lower. The loop ends when even
                        // that wrapped cell does not fit.
                        while (parentBand.Rectangle.Contains(drawRect))
                        {
                            RectangleF rectangleF = new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                            drawList.Add(rectangleF);
                            drawRect.X = drawRect.X + drawRect.Width + this.OffsetBetweenResion.Width;

                            if (!parentBand.Rectangle.Contains(drawRect))
                            {
                                drawRect.X = this.Rectangle.X;
                                drawRect.Y = drawRect.Y + drawRect.Height + this.OffsetBetweenResion.Height;
                            }
                        }
                        break;
                    case PrintDirections.LimitedVertical:
                        drawRect.Y = drawRect.Y + drawRect.Height + this.OffsetBetweenResion.Height;

                        // Column-first mirror of the horizontal wrap: on leaving the band, Y
                        // returns to the region's own Y and X moves one column right.
                        if (!parentBand.Rectangle.Contains(drawRect))
                        {
                            drawRect.Y = this.Rectangle.Y;
                            drawRect.X = drawRect.X + drawRect.Width + this.OffsetBetweenResion.Width;
                        }


                        while (parentBand.Rectangle.Contains(drawRect))
                        {
                            RectangleF rectangleF = new RectangleF(drawRect.X, drawRect.Y, drawRect.Width, drawRect.Height);
                            drawList.Add(rectangleF);
                            drawRect.Y = drawRect.Y + drawRect.Height + this.OffsetBetweenResion.Height;

                            if (!parentBand.Rectangle.Contains(drawRect))
                            {
                                drawRect.Y = this.Rectangle.Y;
                                drawRect.X = drawRect.X + drawRect.Width + this.OffsetBetweenResion.Width;
                            }
                        }
                        break;
                    case PrintDirections.Once:
                        break;
                    default:
                        break;
                }

                // The pen is disposed by the using block. Gray dash-dot-dot lines set the guides
                // apart from the crimson frame drawn afterwards.
                if (drawList.Count > 0)
                {
                    Pen customPen = new Pen(System.Drawing.Brushes.Gray);
                    using (customPen)
                    {
                        customPen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                        e.Graphics.DrawRectangles(customPen, drawList.ToArray());
                    }
                }


            }
        }

        public override void Draw(PaintEventArgs e)
        {
            // Guides are drawn first, so the region's frame and bands paint over them.
            ShowGuideLine(e);
            e.Graphics.DrawRectangle(System.Drawing.Pens.Crimson, this.Rectangle.X, this.Rectangle.Y, this.Rectangle.Width, this.Rectangle.Height);
            // Shifting the origin lets the child bands draw in region-local coordinates. The
            // reverse shift below restores the parent's coordinates for whatever draws next.
            e.Graphics.TranslateTransform(this.Location.X, this.Location.Y);
            this.Layers.ActiveLayer.Bands.Draw(e);
            e.Graphics.TranslateTransform(-this.Location.X, -this.Location.Y);
        }
        /// <summary>
        /// Builds a copy with the same direction, repeat flag, layers and spacing. It then points
        /// the copied bands back at the copy.
        /// </summary>
        public override ComponentsObject Clone()
        {
            ControlRegion c = new ControlRegion();
            // Both objects are flagged while copying so property setters skip their change
            // notifications. Both flags are cleared before returning.
            this._initialing = true;
            c._initialing = true;
            c._printDirection = this.PrintDirection;
            c._regionRepeatFill = this.RegionRepeatFill;
            c.Forcepage = this.Forcepage;
            // Layers are copied through Layers.Clone. The print info and spacing are assigned
            // directly, not cloned here.
            c._layers = this._layers.Clone();
            c._dzPrintInfo = this._dzPrintInfo;
            c._offSetBeetweenRegion = this._offSetBeetweenRegion;

            
            // Copies the fields common to all components after the region-specific ones.
            FillComponentObjectFields(c);

            // Only the bands of layer 0 are re-parented to the copy.
            foreach (BandObject band in c.Layers[0].Bands)
            {
                band.Parent = c;
            }
            this._initialing = false;
            c._initialing = false;
            
            return c;
        }

        /// <summary>
        /// The tree shows the active layer's nodes, not a node for the region itself.
        /// </summary>
        public override TreeNode SetTreeNode(TreeNode node)
        {
            return this.Layers.ActiveLayer.SetTreeNode(node);
        }

        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            //영역이 페이지 하단마진을 넘어가는 경우 그리지 않음.
            if(!dzPrintInfo.PageEveryBottomMargin.Contains(new RectangleF(this.Rectangle.X,dzPrintInfo.PrintStartPosition, this.Rectangle.Width, this.Rectangle.Height)))
            {
                // Returns before drawing or changing any other state, leaving HasMorePage set for
                // the caller.
                dzPrintInfo.HasMorePage = true;
                return;
            }

            float footerHeight = 0;
            float summaryHeight = 0;
            // Clears WasPrinted on every band of layer 0 and totals the heights of page footer and
            // tail bands.
            foreach (BandObject band in this.Layers[0].Bands)
            {
                band.WasPrinted = false;
                if (band is BandPageFooter || band is BandTail)
                    footerHeight += band.Size.Height;
                if (band is BandSummary)
                    summaryHeight += band.Size.Height;
            }

            summaryHeight += footerHeight;

            System.Drawing.SizeF size = this.Size;
         
            // Example: region height 200 with footer bands totalling 30 gives a bottom limit
            // rectangle of 0,0,width,170. Body bands therefore stop above the footers.
            this._dzPrintInfo.PageEveryBottomMargin = new DzRectangle(0, 0, size.Width, size.Height - footerHeight);
            // The band maps, components, data set, graphics and page state are taken from the
            // caller's print info, so inner bands read and update the same maps.
            this._dzPrintInfo.BandPrintInfoMap = dzPrintInfo.BandPrintInfoMap;
            this._dzPrintInfo.BandPrintInfoMapPageStart = dzPrintInfo.BandPrintInfoMapPageStart;
            this._dzPrintInfo.Components = dzPrintInfo.Components;
            this._dzPrintInfo.globalInfo = dzPrintInfo.globalInfo;
            this._dzPrintInfo.Graphics = dzPrintInfo.Graphics;
            this._dzPrintInfo.IsRealDraw = dzPrintInfo.IsRealDraw;
            this._dzPrintInfo.PrintDataSet = dzPrintInfo.PrintDataSet;
            this._dzPrintInfo.IsFirstPage = dzPrintInfo.IsFirstPage;
            this._dzPrintInfo.PageNumber = dzPrintInfo.PageNumber;
            
            //영역이 콘트롤 배열일 경우 하단에 column을 출력하기 위해서 테이블 이름과 칼럼 이름을 맞춰줌.
            bool sign = false;
            // sign ends true only if every BandData in the active layer has the parent's table
            // name and DziName. The first mismatch sets it false and stops the scan, and a layer
            // with no BandData also leaves it false.
            foreach (BandObject bandObject in this.Layers.ActiveLayer.Bands)
            {
                if (bandObject is BandData)
                {
                    if ((this.Parent as BandData).DataTableName == (bandObject as BandData).DataTableName && (this.Parent as BandData).DziName == (bandObject as BandData).DziName)
                    {
                        sign = true;
                        if (this._dzPrintInfo.BandPrintInfoMap[this.Parent.Id].filterList != null)
                        {
                            // The parent's filter list is copied into a new list for the inner
                            // band. This gives the inner band its own list object, and the filter
                            // value is shared as well.
                            this._dzPrintInfo.BandPrintInfoMap[bandObject.Id].filterList = new List<string>(dzPrintInfo.BandPrintInfoMap[this.Parent.Id].filterList);
                            _dzPrintInfo.filter = dzPrintInfo.filter;
                        }
                    }
                    else
                    {
                        sign = false;
                        break;
                    }
                }
            }
            foreach (BandObject bandObject in this.Layers[0].Bands)
            {
                // Resets any index that has run past the band's child header and footer bands plus
                // itself. Example: one header and one footer give 3, so an index of 3 or more
                // returns to 0.
                if ((bandObject.ChildHeaderBands.Count + bandObject.ChildFooterBands.Count + 1) <= this._dzPrintInfo.drawingBandIndex(bandObject.Id))
                    this._dzPrintInfo.SetdrawingBandIndex(bandObject.Id, 0);
            }
            //해당 영역에 데이터 밴드가 없을 경우 레이블의 데이터셋 이름을 컬럼 이름으로 교체 한다.
            bool columnName = false;
            _dzPrintInfo.IsFirstRegion = true;
            bool exactData = _dzPrintInfo.globalInfo.IsExactData;
            //이 영역의 모든 하위 컨트롤들의 인덱스를 몰아 놨었다.
            foreach (BandObject bo in this.GetChildComponent<BandObject>(true))
            {
                // Every descendant band, not just those of layer 0, starts this print with index 0
                // and not yet printed.
                _dzPrintInfo.BandPrintInfoMap[bo.Id].drawingBandIndex = 0;
                _dzPrintInfo.BandPrintInfoMap[bo.Id].WasPrinted = false;
            }
            // The starting Location is captured here and written back after the repeat loop.
            float printRow = Location.X;
            float printPage = Location.Y;
            {
                float refPoint = Location.Y;
                {
                    ControlRegion region;
                    bool hit = false;
                    do
                    {
                        // Each pass draws a fresh clone taken at the region's current rectangle.
                        // IsCanRepeat moves that rectangle to the next cell between passes.
                        region = this.Clone() as ControlRegion;

                        // 반복 영역 관련 테스트
                        if (Math.Abs(refPoint - this.Rectangle.Y) > 1)
                        {
                            refPoint = this.Location.Y;
                        }

                        // Bands of the clone start at the top of the cell, with the graphics
                        // origin moved to the cell's corner. The origin is moved back after the
                        // layers draw.
                        _dzPrintInfo.PrintStartPosition = 0;
                        _dzPrintInfo.Graphics.TranslateTransform(region.Rectangle.X, region.Rectangle.Y);
                        // Cleared so that only this pass's layers decide whether data remains.
                        _dzPrintInfo.HasMorePage = false;
                        if (hit)
                        {
                            // Once hit is set, every following pass sets IsExactData and resets
                            // PrintRow. It also resets each band's index and printed flag and
                            // overwrites data table and group field names with the same fixed
                            // literal before drawing.
                            _dzPrintInfo.globalInfo.IsExactData = true;
                            _dzPrintInfo.PrintRow = 0;
                            foreach (BandObject bandObject in region.GetChildComponent<BandObject>(true))
                            {
                                _dzPrintInfo.BandPrintInfoMap[bandObject.Id].drawingBandIndex = 0;
                                _dzPrintInfo.BandPrintInfoMap[bandObject.Id].WasPrinted = false;
                                if (bandObject is BandData)
                                {
                                    (bandObject as BandData).DataTableName = "qwert";
                                }
                                if (bandObject is BandGroupFooter)
                                {
                                    (bandObject as BandGroupFooter).GroupFiledName = "qwert";
                                }
                                if (bandObject is BandGroupHeader)
                                {
                                    (bandObject as BandGroupHeader).GroupFiledName = "qwert";
                                }
                            }
                            // Label bindings are replaced on every filler pass, since each pass
                            // prints from a fresh clone. Label notifications
                            // are suppressed while this happens.
                            foreach (ControlLabel label in region.GetChildComponent<ControlLabel>(true))
                            {
                                label._initialing = true;
                                label.DataTableName = "qwert";
                                label._initialing = false;
                            }
                            // Records that at least one such pass ran, so the counters are passed
                            // back to the caller at the end.
                            columnName = true;

                        }
                        foreach (Layer layer in region.Layers)
                        {
                            layer.DrawBinding(_dzPrintInfo);
                        }
                        _dzPrintInfo.Graphics.TranslateTransform(-region.Rectangle.X, -region.Rectangle.Y);

                        // Example: with RegionRepeatFill on, the first pass that leaves
                        // HasMorePage false sets hit. Later cells are then drawn as the passes
                        // above.
                        if (!_dzPrintInfo.HasMorePage && RegionRepeatFill)
                            hit = true;            //정확한 데이터가 모두 출력된 경우

                        _dzPrintInfo.IsFirstRegion = false;
                    }
                    while ((IsCanRepeat(_dzPrintInfo) && (_dzPrintInfo.HasMorePage || RegionRepeatFill)));
                    // Restores the caller's IsExactData, which filler passes may have changed.
                    _dzPrintInfo.globalInfo.IsExactData = exactData;
                    Location.X = printRow;
                    Location.Y = printPage;

                    if (sign || columnName)
                    {
                        // Row counters and HasMorePage are copied back to the caller only when the
                        // region shares the parent's data or filler passes ran.
                        dzPrintInfo.PrintRow = _dzPrintInfo.PrintRow;
                        dzPrintInfo.StartRowInPage = _dzPrintInfo.StartRowInPage;
                        dzPrintInfo.TotalPrintCount = _dzPrintInfo.TotalPrintCount;
                        dzPrintInfo.HasMorePage = _dzPrintInfo.HasMorePage;
                    }
                }
            }
        }
        /// <summary>
        /// Advances this.Rectangle to the next cell by PrintDirection and returns true if the new
        /// cell fits within 0,0 and the parent's size. Otherwise it restores the previous rectangle
        /// and returns false. Example: parent height 300, region height 100 at Y=0, Vertical, gap
        /// 0: moves give 100 and 200, and the move to 300 fails, so three cells print.
        /// </summary>
        private bool IsCanRepeat(DzPrintInfo dzPrintInfo)
        {
            // The snapshot copies the four values into a new object, so changing this.Rectangle
            // below cannot alter it.
            DzRectangle oldRect = new DzRectangle();
            oldRect.X = this.Rectangle.X;
            oldRect.Y = this.Rectangle.Y;
            oldRect.Width = this.Rectangle.Width;
            oldRect.Height = this.Rectangle.Height;

            switch (this.PrintDirection)
            {
                // Once returns before moving anything, so the loop in DrawBinding makes exactly
                // one pass.
                case PrintDirections.Once: return false;

                case PrintDirections.Horizontal: this.Rectangle.X = this.Rectangle.X + this.Rectangle.Width + this.OffsetBetweenResion.Width;
                    break;
                case PrintDirections.Vertical: this.Rectangle.Y = this.Rectangle.Y + this.Rectangle.Height + this.OffsetBetweenResion.Height;
                    break;
                case PrintDirections.LimitedVertical:
                    this.Rectangle.Y = this.Rectangle.Y + this.Rectangle.Height + this.OffsetBetweenResion.Height;
                    // When a downward step leaves the parent, the cell goes back to the top of the
                    // next column to the right.
                    if (!new System.Drawing.RectangleF(0, 0, this.Parent.Rectangle.Width, this.Parent.Rectangle.Height).Contains(this.Rectangle))
                    {
                        this.Rectangle.Y = 0;
                        this.Rectangle.X = this.Rectangle.X + this.Rectangle.Width + this.OffsetBetweenResion.Width;
                    }
                    break;
                case PrintDirections.LimitedHorizontal:
                    this.Rectangle.X = this.Rectangle.X + this.Rectangle.Width + this.OffsetBetweenResion.Width;
                    // When a rightward step leaves the parent, the cell goes back to the left edge
                    // of the next row down.
                    if (!new System.Drawing.RectangleF(0, 0, this.Parent.Rectangle.Width, this.Parent.Rectangle.Height).Contains(this.Rectangle))
                    {
                        this.Rectangle.X = 0;
                        this.Rectangle.Y = this.Rectangle.Y + this.Rectangle.Height + this.OffsetBetweenResion.Height;
                    }
                    break;
            }

            // Applies to both direct and wrapped moves: a cell that still does not fit is
            // rejected, and the rectangle returns to the snapshot.
            if (new System.Drawing.RectangleF(0, 0, this.Parent.Rectangle.Width, this.Parent.Rectangle.Height).Contains(this.Rectangle))
            {
                return true;
            }
            else
            {
                this.Rectangle = oldRect;
                return false;
            }
        }

        /// <summary>
        /// Returns a handle number from 1 to HandleCount when the point lies on a resize handle, 0
        /// when it lies inside the region, and -1 otherwise. Handles are checked first and only
        /// while the region is selected and unlocked.
        /// </summary>
        public override int HitTest(System.Drawing.PointF point)
        {
            PointF p = this.GetAbsolutePoint(point);
            if (Selected && !Lock)
            {
                for (int i = 1; i <= HandleCount; i++)
                {
                    if (GetHandleRectangle(i).Contains(p))
                        return i;
                }
            }
            if (PointInObject(p))
                return 0;

            return -1;
        }

        /// <summary>
        /// Acts only for components whose ParentID is this region's Id, passing them to the active
        /// layer. It returns false for any other component.
        /// </summary>
        public override bool AddDeletedComponent(ComponentsObject com)
        {
            if (this.Id.Equals(com.ParentID))
            {
                return this.Layers.ActiveLayer.AddDeletedCom(com);
            }
            return false;
        }

        /// <summary>
        /// Same ParentID check as AddDeletedComponent, delegating the removal to the active layer.
        /// </summary>
        public override bool DeleteAddedComponent(ComponentsObject com)
        {
            if (this.Id.Equals(com.ParentID))
            {
                return this.Layers.ActiveLayer.DelAddedCom(com);
            }
            return false;
        }

        /// <summary>
        /// The guarded body runs once; base.Dispose is called on every call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing)
                {
                    if (this._offSetBeetweenRegion != null)
                        this._offSetBeetweenRegion = null;
                }
                this._disposed = true;
            }
            base.Dispose(disposing);
        }
    }
}
