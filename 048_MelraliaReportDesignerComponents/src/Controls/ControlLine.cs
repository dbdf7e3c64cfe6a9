using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Drawing;
using Localization;

namespace Melralia.ReportDesigner.Components.Controls
{
    /// <summary>
    /// 사각형 안에 긋는 직선: 가로, 세로, 오른쪽 위로 오르는 사선(Slash), 오른쪽 아래로 내리는 사선(BackSlash).
    /// </summary>
    public class ControlLine : ControlShape
    {
        public enum ELineType
        {
            Horizontal,
            Vertical,
            Slash,
            BackSlash
        }

        private ELineType _lineType = ELineType.BackSlash;
        private Color _borderColor = Color.Black;

        [XmlIgnore]
        [LocalizationCategory("CATEGORY_APPEARANCE")]
        [LocalizationDisplayName("DISPLAYNAME_BORDERCOLOR")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; }
        }

        [System.ComponentModel.Browsable(false)]
        [XmlElement("BorderColor")]
        public string BorderColorHtml
        {
            get { return ColorTranslator.ToHtml(_borderColor); }
            set { _borderColor = ColorTranslator.FromHtml(value); }
        }

        public ELineType LineType
        {
            get { return _lineType; }
            set { _lineType = value; }
        }

        public ControlLine()
        {
            Type = LocalizationResource.CONTROLLINE_TYPE;
            this.imageKey = "044.png";
            this.BorderColor = Color.Black;
            this.SetRectangle(0f, 0f, 1f, 1f);
        }

        public ControlLine(DzRectangle rectf)
            : this()
        {
            this.SetRectangle(rectf.X, rectf.Y, rectf.Width, rectf.Height);
        }

        /// <summary>
        /// 도구로 그은 선: 정규화된 사각형, 선 방향, 시작점과 끝점
        /// </summary>
        public ControlLine(DzRectangle rectf, ELineType lineType, PointF start, PointF end)
            : this(rectf)
        {
            _lineType = lineType;
        }

        public override void Draw(PaintEventArgs e)
        {
            if (this.Visible)
            {
                using (Pen pen = new Pen(BorderColor, Thickness))
                {
                    float x1 = _rectangle.X, y1 = _rectangle.Y, x2 = _rectangle.Right, y2 = _rectangle.Bottom;
                    if (_lineType == ELineType.Horizontal) y2 = y1;
                    else if (_lineType == ELineType.Vertical) x2 = x1;
                    else if (_lineType == ELineType.Slash) { y1 = _rectangle.Bottom; y2 = _rectangle.Y; }
                    if (_isPdfPrint && _pdfGraphics != null)
                    {
                        this.DrawlineonePdf(this._pdfGraphics, e.Graphics, pen, x1, y1, x2, y2);
                    }
                    else
                    {
                        e.Graphics.DrawLine(pen, x1, y1, x2, y2);
                    }
                }
            }
            base.Draw(e);
        }

        public override void DrawBinding(DzPrintInfo dzPrintInfo)
        {
            _isViewerDraw = true;
            Draw(new PaintEventArgs(dzPrintInfo.Graphics, new System.Drawing.Rectangle()));
            base.DrawBinding(dzPrintInfo);
            _isViewerDraw = false;
        }

        public override ComponentsObject Clone()
        {
            ControlLine control = new ControlLine();
            control._borderColor = _borderColor;
            control._lineType = _lineType;
            this.FillControlShapeFields(control);
            return control;
        }

        public override void SetLineColor(Color color)
        {
            this.BorderColor = color;
        }
    }
}
