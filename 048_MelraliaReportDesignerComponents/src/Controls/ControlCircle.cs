/*
 * Draws an ellipse with a fill color and an outline color inside the control's rectangle. Each
 * color has a Color property for the property grid, which wraps real changes in UxReport's
 * before/after change calls, and a string twin that XML serialization uses in its place. Draw has
 * two paths. When _isPdfPrint is set, it maps the rectangle through the current graphics transform
 * by hand and paints on _pdfGraphics. Otherwise it paints on the event's Graphics.
 */
using System;
using System.Drawing;
using Melralia.ReportDesigner.Components.Drawing;
using static Melralia.ReportDesigner.Components.Environment.Common;
using System.Drawing.Drawing2D;
using Localization;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls
{
    public class ControlCircle : ControlShape
    {
        #region public member variable
        /// <summary>
        /// 배경 색을 나타낸다.
        /// </summary>
        private Color _backGroundColor;

        #endregion public member variable
      
        #region public property
        /// <summary>
        /// 원의 배경 색을 설정하거나 가져온다.
        /// </summary>
        /// <value>원의 배경 색 입니다.</value>
        [XmlIgnore]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_BACKGROUNDCOLOR")]
        public Color BackGroundColor
        {
            get
            {
                return _backGroundColor;
            }
            set
            {
                // Equals means a change is reported only when the color really differs; during
                // _initialing the value is stored with no change calls.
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
        /// Serialized under the element name BackGroundColor in place of the ignored Color
        /// property. ColorTranslator writes named colors by name and others as #RRGGBB, so an
        /// unnamed color's alpha is not kept. The setter writes the field directly, so loading from
        /// XML makes no change calls.
        /// </summary>
        [XmlElement("BackGroundColor")]
        [System.ComponentModel.Browsable(false)]
        public string BackGroundColorHtml
        {
            get { return ColorTranslator.ToHtml(_backGroundColor); }
            set { _backGroundColor = ColorTranslator.FromHtml(value); }
        }

        private Color _borderColor;
        /// <summary>
        /// 경계선 색을 가져오거나 설정한다.
        /// </summary>
        [XmlIgnore]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_BORDERCOLOR")]
        public Color BorderColor
        {
            get
            {
                return _borderColor;
            }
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
        /// XML twin of BorderColor, working the same way as BackGroundColorHtml.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [XmlElement("BorderColor")]
        public string BorderColorHtml
        {
            get { return ColorTranslator.ToHtml(_borderColor); }
            set { _borderColor = ColorTranslator.FromHtml(value); }
        }
        #endregion public property

        /// <summary>
        /// Goes through the property setters, so the transparent fill and black outline defaults
        /// are subject to the same change calls unless _initialing is set.
        /// </summary>
        private void Initialized()
        {
            this.imageKey = "045.png";
            this.BackGroundColor = Color.Transparent;
            this.BorderColor = Color.Black;
        }
        
        #region public method

        public ControlCircle()
        {
            Type = LocalizationResource.CONTROLCIRCLE_TYPE;
            // A 1×1 rectangle at the origin is the default; the sized constructors replace it
            // after this constructor runs.
            this.SetRectangle(0f, 0f, 1f, 1f);
            this.Initialized();
        }

        public ControlCircle(float x, float y, float width, float height)
            : this()
        {
            this.SetRectangle(x, y, width, height);
        }

        public ControlCircle(DzRectangle rectf)
            : this()
        {
            this.SetRectangle(rectf.X, rectf.Y, rectf.Width, rectf.Height);
        }

        public override ComponentsObject Clone()
        {
            // Copies the colors straight into the fields, skipping the setters, then hands the
            // copy to FillControlShapeFields for the inherited shape state.
            ControlCircle control = new ControlCircle();
            control._backGroundColor = _backGroundColor;
            control._borderColor = _borderColor;
            this.FillControlShapeFields(control);
            return control;
        }

        public override void Draw(PaintEventArgs e)
        {
            if (this.Visible)
            {
                using (Pen pen = new Pen(BorderColor, Thickness))
                {
                    if (_isPdfPrint)
                    {
                        // Graphics.Transform returns a copy, disposed here. Only Elements[0]
                        // (horizontal scale) and Elements[4]/[5] (translation) are read, so one
                        // scale serves both axes and rotation or shear is not applied.
                        using (Matrix graphicsTransform = e.Graphics.Transform)
                        {
                            // The unscaled width is kept for insetting the outline, while the pen
                            // itself is widened by 3 and by the scale.
                            float penwidth = pen.Width;
                            pen.Width *= 3f;
                            pen.Width = pen.Width * graphicsTransform.Elements[0];

                            // Each coordinate is mapped as (value × scale + offset) × 3. With X
                            // 10, scale 2, offset 5 and a 1-unit pen, the fill starts at
                            // (10×2+5)×3 = 75 and the outline at (25+0.5)×3 = 76.5, its width
                            // shrunk by one pen width so the stroke sits inside the fill.
                            using (Brush bkBrush = new SolidBrush(BackGroundColor))
                            {
                                //그리기 배경색
                                this._pdfGraphics.FillEllipse(bkBrush,
                                    (this._rectangle.X * graphicsTransform.Elements[0] + graphicsTransform.Elements[4]) * 3f,
                                    (this._rectangle.Y * graphicsTransform.Elements[0] + graphicsTransform.Elements[5]) * 3f,
                                    this._rectangle.Width * graphicsTransform.Elements[0] * 3f,
                                    this._rectangle.Height * graphicsTransform.Elements[0] * 3f);

                                //그리기 선
                                this._pdfGraphics.DrawEllipse(pen,
                                    (this._rectangle.X * graphicsTransform.Elements[0] + graphicsTransform.Elements[4] + penwidth / 2) * 3f,
                                    (this._rectangle.Y * graphicsTransform.Elements[0] + graphicsTransform.Elements[5] + penwidth / 2) * 3f,
                                    (this._rectangle.Width * graphicsTransform.Elements[0] - penwidth) * 3f,
                                    (this._rectangle.Height * graphicsTransform.Elements[0] - penwidth) * 3f
                                    );
                            }
                        }
                    }
                    else
                    {
                        using (GraphicsPath path = new GraphicsPath())
                        {
                            // Inset alignment keeps the stroke inside the ellipse bounds, like the
                            // manual inset on the PDF path.
                            pen.Alignment = PenAlignment.Inset;
                            using (Brush bkBrush = new SolidBrush(BackGroundColor))
                            {
                                path.AddEllipse(_rectangle);

                                e.Graphics.FillEllipse(bkBrush, Rectangle);
                                e.Graphics.DrawPath(pen, path);
                            }
                        }
                    }
                }
            }           
            // Called whether or not the circle is visible.
            base.Draw(e);
        }

        /// <summary>
        /// Routes through the property so the change calls fire as for a property-grid edit.
        /// </summary>
        public override void SetBackColor(Color color)
        {
            this.BackGroundColor = color;
        }

        public override void SetLineColor(Color color)
        {
            this.BorderColor = color;
        }

        #endregion public method
    }
}
