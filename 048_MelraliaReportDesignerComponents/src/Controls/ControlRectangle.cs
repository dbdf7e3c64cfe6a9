/*
 * Draws a report rectangle, either as plain or rounded corners on screen or as four separate edge
 * lines when exporting to PDF. Its appearance is held in five backing fields, each behind a
 * property. The property setters ignore values equal to the current one. Otherwise, unless
 * _initialing is set, each setter wraps the assignment in UxReport.LabelPropertyChangeBefore and
 * LabelpropertyChangeAfter. Colors are stored as Color values and serialized to XML through string
 * properties holding their HTML form. Draw reads these fields, and the shape's Rectangle and
 * Thickness, on every paint.
 */
using System;
using System.Xml.Serialization;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using System.ComponentModel;
using Melralia.ReportDesigner.Components.Environment;
using static Melralia.ReportDesigner.Components.Environment.Common;
using Melralia.ReportDesigner.Components.Drawing;
using Localization;
using DevExpress.XtraPrinting;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// 사각형 영역을 그려주는 클래스
    /// </summary>
    public class ControlRectangle : ControlShape
    {
        /// <summary>
        /// Custom dash pattern assigned to the border pen in Draw; DashStyle is then set from
        /// RecDashStyle after this assignment.
        /// </summary>
        private float[] _dashP = { 1, 1, 1, 1, 1, 3, 1, 1 };

        private Color _backGroundColor;
        private bool _transparent;
        private Color _borderColor;
        private float _roundingValue;
        private DashStyle _recDashStyle;

        /// <summary>
        /// Not serialized directly; XmlSerializer reads and writes this value through
        /// BackGroundColorHtml under the element name BackGroundColor.
        /// </summary>
        [XmlIgnore]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_BACKGROUNDCOLOR")]
        public Color BackGroundColor
        {
            get { return _backGroundColor; }
            set 
            {
                if (!_backGroundColor.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _backGroundColor = value; 
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }
        /// <summary>
        /// serialize 할때 사용되는 필드인다.
        /// </summary>
        [Browsable(false)]
        [XmlElement("BackGroundColor")]
        public string BackGroundColorHtml
        {
            // ColorTranslator writes named colors by name and other colors as #RRGGBB; the setter
            // parses that text back with FromHtml.
            get { return ColorTranslator.ToHtml(_backGroundColor); }
            set 
            {
                if (!_backGroundColor.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _backGroundColor = ColorTranslator.FromHtml(value);
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }

        [TypeConverter(typeof(Melralia.ReportDesigner.Components.Environment.YesNoConverter))]
        [LocalizationDisplayName("DISPLAYNAME_TRANSPARENT")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public bool Transparent
        {
            // Uses the same setter rule as the color properties: an equal value is ignored, and a
            // change is wrapped in UxReport notifications unless _initialing is set.
            get { return _transparent; }
            set 
            {
                if (!_transparent.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _transparent = value; 
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }

        /// <summary>
        /// Color of the border pen in all three Draw branches; serialized through BorderColorHtml.
        /// </summary>
        [XmlIgnore]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_BORDERCOLOR")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set 
            {
                if (!_borderColor.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _borderColor = value; 
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }
        /// <summary>
        /// serialize할때 사용되는 필드이다
        /// </summary>
        [Browsable(false)]
        [XmlElement("BorderColor")]
        public string BorderColorHtml
        {
            // String form of the border color for XML, converted with ColorTranslator in both
            // directions.
            get { return ColorTranslator.ToHtml(_borderColor); }
            set
            {
                if (!_borderColor.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _borderColor = ColorTranslator.FromHtml(value);
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }

        /// <summary>
        /// 0 draws square corners; any other value scales the corner arc size in Draw, with values
        /// above 2 treated as 2.
        /// </summary>
        [LocalizationDisplayName("DISPLAYNAME_ROUNDINGVALUE")]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        public float RoundingValue
        {
            get { return _roundingValue; }
            set 
            {
                if (!_roundingValue.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _roundingValue = value;
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }

        /// <summary>
        /// Applied to the border pen as its DashStyle just before each outline is drawn.
        /// </summary>
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_RECDASHSTYLE")]
        public DashStyle RecDashStyle
        {
            get { return _recDashStyle; }
            set
            {
                if (!_recDashStyle.Equals(value))
                {
                    if (!_initialing)
                        UxReport.LabelPropertyChangeBefore();
                    _recDashStyle = value;
                    if (!_initialing)
                        UxReport.LabelpropertyChangeAfter();
                }
            }
        }
        #region constructor
        /// <summary>
        /// The rectangle, icon key and type text are set before Initialize applies the default
        /// colors.
        /// </summary>
        public ControlRectangle()
        {
            // 시작 Width와 Height를 1로 안하면 문제가 생긴다.
            SetRectangle(0, 0, 1, 1);
            this.imageKey = "044.png";
            this.Type = LocalizationResource.CONTROLRECTANGEL_TYPE;
            Initialize();
        }

        /// <summary>
        /// this() has already set a 1x1 rectangle and the default colors; only the bounds are
        /// replaced here.
        /// </summary>
        public ControlRectangle(float x, float y, float width, float height)
            : this()
        {
            SetRectangle(x, y, width, height);
        }

        /// <summary>
        /// Same as the float constructor, taking its bounds from a DzRectangle.
        /// </summary>
        public ControlRectangle(DzRectangle rectf)
            : this()
        {
            SetRectangle(rectf.X, rectf.Y, rectf.Width, rectf.Height);
        }
        #endregion

        #region method
        /// <summary>
        /// The setters skip equal values, so RoundingValue = 0 on a new instance changes nothing.
        /// The two colors differ from the defaults, so they take the notification path unless
        /// _initialing is set.
        /// </summary>
        private void Initialize()
        {
            RoundingValue = 0;
            BackGroundColor = Color.Transparent;
            BorderColor = Color.Black;
        }

        /// <summary>
        /// Copies the backing fields directly rather than through the setters, so the copy raises
        /// no UxReport notifications. Base shape state is copied by FillControlShapeFields.
        /// </summary>
        public override ComponentsObject Clone()
        {
            ControlRectangle ret = new ControlRectangle();
            ret._backGroundColor = this._backGroundColor;
            ret._transparent = this._transparent;
            ret._borderColor = this._borderColor;
            ret._roundingValue = this._roundingValue;
            ret._recDashStyle = this.RecDashStyle;
            FillControlShapeFields(ret);
            return ret;
        }

        /// <summary>
        /// 배경색을 지정한다
        /// </summary>
        /// <param name="color"></param>
        public override void SetBackColor(Color color)
        {
            // Goes through the property setter, so a changed color is wrapped in the before/after
            // change calls.
            this.BackGroundColor = color;
        }

        public override void SetLineColor(Color color)
        {
            // Goes through the BorderColor setter, with the same change notification as
            // SetBackColor.
            this.BorderColor = color;
        }

        public override void Draw(PaintEventArgs e)
        {
            if (this.Visible)
            {

                // 둥그런 모서리의 원의 반지름을 계산해낸다.
                float cornersize = 1;
                // Starts from half the shorter side. For example, 100 wide by 40 high gives 20.
                if (Rectangle.Width <= Rectangle.Height)
                    cornersize = Rectangle.Width / 2.0f;
                else
                    cornersize = Rectangle.Height / 2.0f;

                // Caps the multiplier at 2. With the 100x40 rectangle, RoundingValue 0.5 gives 10,
                // while 2 or more gives 40, which is the full height and makes a pill shape.
                if (RoundingValue > 2.0f)
                    cornersize *= 2;
                else
                    cornersize *= RoundingValue;

                // The using blocks dispose the pen, brush and path after each paint.
                using (Pen borderPen = new Pen(this.BorderColor, this.Thickness))
                {
                    borderPen.DashPattern = _dashP;

                    using (Brush backBrush = new SolidBrush(this.BackGroundColor))
                    {
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // 만약 라운드 값이 정해졌다면 라운드된 사각형을 그려줌.
                            if (RoundingValue != 0)
                            {
                                // A zero-width or zero-height rectangle would give an empty arc
                                // box; forcing 1 keeps every arc's bounding box non-empty.
                                if (cornersize <= 0)
                                    cornersize = 1;

                                // Each corner box is cornersize square and is the bounding box of
                                // a full ellipse, so cornersize is the arc's diameter, not its
                                // radius.
                                RectangleF left = new RectangleF();

                                RectangleF right = new RectangleF();

                                RectangleF left_down = new RectangleF();

                                RectangleF right_down = new RectangleF();

                                left.X = Rectangle.X;
                                left.Y = Rectangle.Y;
                                left.Width = cornersize;
                                left.Height = cornersize;

                                right.X = Rectangle.X + Rectangle.Width - cornersize;
                                right.Y = Rectangle.Y;
                                right.Width = cornersize;
                                right.Height = cornersize;

                                right_down.X = Rectangle.X + Rectangle.Width - cornersize;
                                right_down.Y = Rectangle.Y + Rectangle.Height - cornersize;
                                right_down.Width = cornersize;
                                right_down.Height = cornersize;

                                left_down.X = Rectangle.X;
                                left_down.Y = Rectangle.Y + Rectangle.Height - cornersize;
                                left_down.Width = cornersize;
                                left_down.Height = cornersize;

                                // The arcs run clockwise from the top-left corner; GraphicsPath
                                // joins consecutive arcs in one figure with straight segments,
                                // which form the edges.
                                path.AddArc(left, 180, 90);
                                path.AddArc(right, 270, 90);
                                path.AddArc(right_down, 0, 90);
                                path.AddArc(left_down, 90, 90);
                                // This one-degree arc on the top-left box makes the path add the
                                // left edge, from the end of the bottom-left arc back up to the
                                // start.
                                path.AddArc(left, 181, 1);

                                borderPen.DashStyle = this.RecDashStyle;

                                e.Graphics.FillPath(backBrush, path);
                                e.Graphics.DrawPath(borderPen, path);
                            }
                            // Pdf로 얻어낸 그래픽스를 가지고 그린다
                            else if (_isPdfPrint)
                            {
                                // A transparent background is not filled. Otherwise the bounds are
                                // mapped through the current transform, using translation
                                // Elements[4] and [5] and scale Elements[0] for both axes,
                                // multiplied by 3, and filled on _pdfGraphics.
                                if (this.BackGroundColor != Color.Transparent)
                                    using (Matrix m = e.Graphics.Transform)
                                    {
                                        _pdfGraphics.FillRectangle(backBrush, (m.Elements[4] + _rectangle.X * m.Elements[0]) * 3,
                                            (m.Elements[5] + _rectangle.Y * m.Elements[0]) * 3, this._rectangle.Width * m.Elements[0] * 3, this._rectangle.Height * m.Elements[0] * 3);
                                    }

                                borderPen.DashStyle = this.RecDashStyle;
                                // The horizontal edges are extended by half the pen width on each
                                // side to cover the corners where the vertical edges meet. For a
                                // 2-wide pen, X 10 and Right 110, the top line runs from 9 to 111.
                                float width = borderPen.Width;
                                DrawlineonePdf(_pdfGraphics, e.Graphics,
                                    borderPen, Rectangle.X - width / 2, Rectangle.Top,
                                    Rectangle.Right + width / 2, Rectangle.Top);
                                DrawlineonePdf(_pdfGraphics, e.Graphics,
                                   borderPen, Rectangle.X - width / 2, Rectangle.Bottom,
                                   Rectangle.Right + width / 2, Rectangle.Bottom);
                                DrawlineonePdf(_pdfGraphics, e.Graphics,
                                   borderPen, Rectangle.X, Rectangle.Top,
                                   Rectangle.X, Rectangle.Bottom);
                                DrawlineonePdf(_pdfGraphics, e.Graphics,
                                   borderPen, Rectangle.Right, Rectangle.Top,
                                   Rectangle.Right, Rectangle.Bottom);

                            }
                            else
                            {
                                // With no rounding and no PDF export, the path is the bounds
                                // rectangle, filled and then outlined.
                                path.AddRectangle(Rectangle);

                                borderPen.DashStyle = this.RecDashStyle;

                                e.Graphics.FillPath(backBrush, path);
                                e.Graphics.DrawPath(borderPen, path);
                            }
                        }
                    }
                }
            }

            // Runs whether or not the rectangle is visible.
            base.Draw(e);
        }
        #endregion
    }
}
