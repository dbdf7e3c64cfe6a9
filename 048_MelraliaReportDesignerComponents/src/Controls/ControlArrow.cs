/*
 * Draws a report arrow, a straight line across the control's rectangle with an arrowhead at its
 * end point, where both ends come from the line-type setting. On screen the line is drawn as a
 * path that ends in a filled GDI+ arrow cap. For PDF output the head is instead computed by hand
 * in scaled device coordinates and drawn onto the PDF graphics object. Each appearance setter
 * ignores equal values and, unless _initialing is set, wraps its assignment in before and after
 * change calls on the report.
 */
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Localization;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class ControlArrow : ControlShape
    {
        public enum EArrowLineType
        {
            Horizontal,
            Vertical,
            Slash,
            BackSlash
        }
        public enum EArrowType
        {
            Defalu,
            Reverse,
            Both
        };

        public enum EArrowShape
        {
            Triangle,
            ShapeTriangle,
            OpenTriangle,
            Diamond,
            circle,
            SemiCircle
        }

        private float _lineDash = 0;
        private float _lineGap = 0;
        private float _arrowSize = 0;
        private Color _lineColor;
        private EArrowLineType _lineType;

        private EArrowType _arrowType;
        private EArrowShape _arrowShape;
        private DashStyle _arrowDashStyle;

        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_LINEDASH")]
        [Browsable(false)]
        public float LineDash
        {
            get { return _lineDash; }
            set { _lineDash = value; }
        }

        [LocalizationDisplayName("DISPLAYNAME_LINEGAP")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public float LineGap
        {
            get { return _lineGap; }
            // The same pattern holds for the appearance setters below. An unchanged value returns
            // with no notification, and the before and after report calls surround the assignment
            // only when _initialing is false.
            set
            {
                if (!_lineGap.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _lineGap = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [XmlIgnore]
        [LocalizationDisplayName("DISPLAYNAME_LINECOLOR")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public Color LineColor
        {
            get { return _lineColor; }
            set
            {
                if (!_lineColor.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _lineColor = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [XmlElement("LineColor")]
        [Browsable(false)]
        public string BorderColorHtml
        {
            // Converts through ColorTranslator, so the value is serialized as an HTML color
            // string, and the setter accepts whatever FromHtml can parse.
            get { return ColorTranslator.ToHtml(_lineColor); }
            set
            {
                if (!_lineColor.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _lineColor = ColorTranslator.FromHtml(value);
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [LocalizationDisplayName("DISPLAYNAME_LINETYPE")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public EArrowLineType LineType
        {
            get { return _lineType; }
            set
            {
                if (!_lineType.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _lineType = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_ARROWTYPE")]
        public EArrowType ArrowType
        {
            get { return _arrowType; }
            set
            {
                if (!_arrowType.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _arrowType = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [LocalizationDisplayName("DISPLAYNAME_ARROWSIZE")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public float ArrowSize
        {
            get { return _arrowSize; }
            set
            {
                if (!_arrowSize.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _arrowSize = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [LocalizationDisplayName("DISPLAYNAME_ARROWSHAPE")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public EArrowShape ArrowShape
        {
            get { return _arrowShape; }
            set
            {
                if (!_arrowShape.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _arrowShape = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        [LocalizationDisplayName("DISPLAYNAME_ARROWDASHSTYLE")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public DashStyle ArrowDashStyle
        {
            get { return _arrowDashStyle; }
            set
            {
                if (!_arrowDashStyle.Equals(value))
                {
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelPropertyChangeBefore();
                    }
                    _arrowDashStyle = value;
                    if (!_initialing)
                    {
                        Environment.Common.UxReport.LabelpropertyChangeAfter();
                    }
                }
            }
        }

        /// <summary>
        /// One filled arrow cap, 5 by 5 in units of pen width, reused for every screen draw of this
        /// instance; Clone does not copy it, because each instance builds its own.
        /// </summary>
        private CustomLineCap myArrowCap = new AdjustableArrowCap(5, 5, true);

        /// <summary>
        /// Starts with a 1 by 1 rectangle at the origin. Initialize then sets a black colour and
        /// the BackSlash line type through the property setters; the other constructors later
        /// replace the rectangle.
        /// </summary>
        public ControlArrow()
        {
            imageKey = "047.png";
            this.Type = LocalizationResource.CONTROLARROW_TYPE;
            this.SetRectangle(0f, 0f, 1f, 1f);
            this.Initialize();
        }

        public ControlArrow(float x, float y, float width, float height)
            : this()
        {
            this.SetRectangle(x, y, width, height);
        }

        public ControlArrow(DzRectangle dzrec)
            : this()
        {
            this.SetRectangle(dzrec.X, dzrec.Y, dzrec.Width, dzrec.Height);
        }

        /// <summary>
        /// Writes the start point into lp and the end point into rp; the arrowhead goes at rp.
        /// Horizontal runs along the top edge from left to right, Vertical runs down the left edge,
        /// Slash runs from bottom-left to top-right, and BackSlash runs from top-left to
        /// bottom-right. For example, for a rectangle at (10,20) sized 30 by 40, BackSlash gives lp
        /// (10,20) and rp (40,60).
        /// </summary>
        private void SetPoint(DzPoint lp, DzPoint rp)
        {
            switch (LineType)
            {
                case EArrowLineType.Horizontal:
                    lp.X = this.Rectangle.Left;
                    lp.Y = this.Rectangle.Top;
                    rp.X = this.Rectangle.Right;
                    rp.Y = Rectangle.Top;
                    break;
                case EArrowLineType.Vertical:
                    lp.X = this.Rectangle.Left;
                    lp.Y = this.Rectangle.Top;
                    rp.X = this.Rectangle.Left;
                    rp.Y = this.Rectangle.Y + Rectangle.Height;
                    break;
                case EArrowLineType.Slash:
                    lp.X = this.Rectangle.Left;
                    lp.Y = this.Rectangle.Y + Rectangle.Height;
                    rp.X = this.Rectangle.Right;
                    rp.Y = Rectangle.Top;
                    break;
                case EArrowLineType.BackSlash:
                    lp.X = this.Rectangle.Left;
                    lp.Y = this.Rectangle.Top;
                    rp.X = this.Rectangle.Right;
                    rp.Y = Rectangle.Y + Rectangle.Height;
                    break;
            }
        }

        /// <summary>
        /// Builds the arrow by hand instead of with a cap. The parameter g only supplies the
        /// current transform; both the shaft and the head are drawn on _pdfGraphics.
        /// </summary>
        private void DrawArrowToPDF(Graphics g, Pen pen, float sPtX, float sPtY, float ePtX, float ePtY)
        {
            PointF pt1 = new PointF(sPtX, sPtY);
            PointF pt2 = new PointF(ePtX, ePtY);
            float scale = 1f;
            // Maps both points into device space using the transform's X scale (Elements[0]) for
            // both axes plus its offsets (Elements[4] and Elements[5]), then multiplies by 3. With
            // an identity transform, (10,20) becomes (30,60); the X scale is kept to widen the pen
            // later.
            using (System.Drawing.Drawing2D.Matrix pos = g.Transform)
            {
                scale = pos.Elements[0];
                pt1.X = (pos.Elements[4] + pt1.X * pos.Elements[0]) * 3.0f;
                pt1.Y = (pos.Elements[5] + pt1.Y * pos.Elements[0]) * 3.0f;
                pt2.X = (pos.Elements[4] + pt2.X * pos.Elements[0]) * 3.0f;
                pt2.Y = (pos.Elements[5] + pt2.Y * pos.Elements[0]) * 3.0f;
            }
            // 기울기 반전
            float slope = (-pt2.Y - -pt1.Y) / (pt2.X - pt1.X);
            // 라디안 값 계산
            double rad1 = System.Math.Atan(slope);
            // 상수
            float size = 30;

            // 각도의 x축
            double cosx = size * System.Math.Cos(rad1);
            // Negating Y turns the Y-down page into a Y-up system, so cosx and sinx split the
            // 30-unit head length along the line. A vertical line gives an infinite slope, which
            // Atan turns into plus or minus half pi.
            double sinx = size * System.Math.Sin(rad1);

            float posx = 0;
            float posy = 0;

            // Atan only returns angles between minus and plus half pi, so it cannot tell a
            // rightward line from a leftward one; this branch steps back from the tip pt2 toward
            // pt1 in either case. For example, pt1 (0,0) and pt2 (100,0) give cosx 30 and sinx 0,
            // so the base (posx, posy) is (70,0).
            if (pt2.X < pt1.X)
            {
                posx = pt2.X + (float)cosx;
                posy = -pt2.Y + (float)sinx;
            }
            else
            {
                posx = pt2.X - (float)cosx;
                posy = -pt2.Y - (float)sinx;
            }
            // This is the negative reciprocal of the flipped slope, which points perpendicular to
            // the line. In the example dY is 0, so the ratio is minus infinity and rad3 is minus
            // half pi.
            float ray = -((pt2.X - pt1.X) / (-pt2.Y - -pt1.Y));
            double rad3 = System.Math.Atan(ray);

            double cosx2 = (size / 2) * System.Math.Cos(rad3);
            double sinx2 = (size / 2) * System.Math.Sin(rad3);

            // The head's two back corners sit 15 units to either side of the base along that
            // perpendicular. In the example pos1 is (70,-15) and pos2 is (70,15), and they are
            // drawn with Y negated back as (70,15) and (70,-15).
            float pos1x = posx + (float)cosx2;
            float pos1y = posy + (float)sinx2;

            float pos2x = posx - (float)cosx2;
            float pos2y = posy - (float)sinx2;

            // Widens the caller's pen in place to match the 3x and transform scaling. Draw
            // disposes this pen right afterwards, so the change does not outlive the call.
            pen.Width *= 3.0f;
            pen.Width *= scale;
            _pdfGraphics.DrawLine(pen, pt1, new PointF(posx, -posy));
            using (System.Drawing.Drawing2D.GraphicsPath drawpath = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // The polygon runs from the tip through both back corners to the base point. It is
                // filled with the pen's brush, so the head matches the line colour, and the
                // computed Y values are negated back to page coordinates.
                PointF[] points = { new PointF(pt2.X, pt2.Y), 
                                    new PointF(pos1x, -pos1y),
                                    new PointF(pos2x, -pos2y),
                                    new PointF(posx, -posy)
                                  };
                drawpath.AddPolygon(points);
                _pdfGraphics.FillPath(pen.Brush, drawpath);
            }
        }

        /// <summary>
        /// Builds a pen from LineColor and Thickness with a round start, the shared arrow cap at
        /// the end and the chosen dash style. It then draws either the hand-built PDF arrow, which
        /// ignores the cap, or a one-segment path. Base drawing runs last, on top of the line.
        /// </summary>
        public override void Draw(System.Windows.Forms.PaintEventArgs e)
        {
            using (System.Drawing.Pen pen = new System.Drawing.Pen(this.LineColor, this.Thickness))
            {
                DzPoint lp = new DzPoint();
                DzPoint rp = new DzPoint();
                SetPoint(lp, rp);
                pen.StartCap = LineCap.Round;
                pen.CustomEndCap = myArrowCap;
                pen.DashStyle = this.ArrowDashStyle;
                if (_isPdfPrint)
                {
                    DrawArrowToPDF(e.Graphics, pen, lp.X, lp.Y, rp.X, rp.Y);
                }
                else
                {
                    using (GraphicsPath path = new GraphicsPath())
                    {
                        path.AddLine((PointF)lp, (PointF)rp);
                        e.Graphics.DrawPath(pen, path);
                    }
                }
                base.Draw(e);
            }
        }

        /// <summary>
        /// Flags a viewer draw while Draw and the base binding run, passing the print graphics with
        /// an empty clip rectangle. The flag is cleared only after both calls return, so an
        /// exception leaves it set.
        /// </summary>
        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            _isViewerDraw = true;
            Draw(new System.Windows.Forms.PaintEventArgs(dzPrintInfo.Graphics, new System.Drawing.Rectangle()));
            base.DrawBinding(dzPrintInfo);
            _isViewerDraw = false;
        }

        /// <summary>
        /// Copies the arrow fields directly rather than through the setters, so no change
        /// notifications fire. FillControlShapeFields then copies the inherited shape state onto
        /// the new object.
        /// </summary>
        public override ComponentsObject Clone()
        {
            ControlArrow newObj = new ControlArrow();

            newObj._arrowShape = this._arrowShape;
            newObj._arrowSize = this._arrowSize;
            newObj._arrowType = this._arrowType;
            newObj._lineColor = this._lineColor;
            newObj._lineType = this._lineType;
            newObj._lineDash = this._lineDash;
            newObj._lineGap = this._lineGap;
            newObj._arrowDashStyle = this._arrowDashStyle;

            this.FillControlShapeFields(newObj);

            return newObj;
        }

        public override void SetLineColor(Color color)
        {
            this.LineColor = color;
        }

        private void Initialize()
        {
            this.LineColor = Color.Black;
            this.LineType = EArrowLineType.BackSlash;
        }
    }

}
