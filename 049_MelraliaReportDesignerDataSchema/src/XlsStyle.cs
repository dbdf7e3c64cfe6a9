/*
 * Describes one cell style: font, text and back colors, a vertical-text flag, four border lines
 * and two-axis alignment. A new style starts with a size-11 font, black on white, invisible solid
 * borders and left/middle alignment. XlsStyleList.SetStyle then overrides the parts that the XML
 * supplies. It calls GetAlignmentH and GetAlignmentV to turn attribute text into enum values.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsStyle
    {
        public string ID { get; set; }
        public Font Font { get; set; }
        /// <summary>
        /// SetStyle sets this to true whenever an ss:VerticalText attribute is present, whatever
        /// the attribute's value.
        /// </summary>
        public bool isVerticalText { get; set; }
        public Color FontColor { get; set; }
        public Color BackColor { get; set; }
        /// <summary>
        /// Both objects are created with every style, so SetStyle can write into their members
        /// without null checks.
        /// </summary>
        public LineBorders Borders = new LineBorders();
        public DataAlignment Alignment = new DataAlignment();

        public XlsStyle(string styleId)
        {
            this.ID = styleId;

            Font = new Font("굴림체", 11);
            FontColor = System.Drawing.Color.Black;
            BackColor = System.Drawing.Color.White;
        }

        public class LineBorders
        {
            public LineBorder TopBorder { get; set; }
            public LineBorder BottomBorder { get; set; }
            public LineBorder LeftBorder { get; set; }
            public LineBorder RightBorder { get; set; }

            public LineBorders()
            {
                TopBorder = new LineBorder();
                BottomBorder = new LineBorder();
                LeftBorder = new LineBorder();
                RightBorder = new LineBorder();
            }

            public class LineBorder
            {
                public DashStyle LineDashStyle { get; set; }
                public Color LineColor { get; set; }
                public float LineWeight { get; set; }

                /// <summary>
                /// A default border draws nothing: it is transparent and has zero weight.
                /// </summary>
                public LineBorder()
                {
                    LineColor = Color.Transparent;
                    LineWeight = 0;
                    LineDashStyle = DashStyle.Solid;
                }

                /// <summary>
                /// Chains to the default constructor and then overwrites all three values.
                /// </summary>
                public LineBorder(Color lineColor, float lineWeight, DashStyle lineDash) : this()
                {
                    LineColor = lineColor;
                    LineWeight = lineWeight;
                    LineDashStyle = lineDash; 
                }
            }
        }

        public class DataAlignment
        {
            public enum Horizontal
            {
                Left,
                Center,
                Right
            }

            public enum Vertical
            {
                Top,
                Middle,
                Bottom
            }

            public Horizontal AlignH { get; set; }
            public Vertical AlignV { get; set; }

            /// <summary>
            /// Left and Middle stay in place when the XML has no Alignment element or omits one of
            /// the two attributes.
            /// </summary>
            public DataAlignment()
            {
                AlignH = Horizontal.Left;
                AlignV = Vertical.Middle;
            }
        }  

        /// <summary>
        /// Matching is case-insensitive through ToUpper, so "center" also gives Center. Any unknown
        /// text falls back to Left. A null argument throws from ToUpper.
        /// </summary>
        public DataAlignment.Horizontal GetAlignmentH(string postion)
        {
            DataAlignment.Horizontal alignH = DataAlignment.Horizontal.Left;

            switch(postion.ToUpper())
            {
                case "LEFT":
                    alignH = DataAlignment.Horizontal.Left;
                    break;

                case "CENTER":
                    alignH = DataAlignment.Horizontal.Center;
                    break;

                case "RIGHT":
                    alignH = DataAlignment.Horizontal.Right;
                    break;

                default:
                    break;
            }

            return alignH;
        }

        /// <summary>
        /// Maps the Left/Center/Right keywords to Top/Middle/Bottom and "Bottom" to Bottom; any
        /// other value, including "Top", yields Top.
        /// </summary>
        public DataAlignment.Vertical GetAlignmentV(string postion)
        {
            // Because matching goes through ToUpper, "bottom" and "Bottom" both give Bottom.
            DataAlignment.Vertical alignV = DataAlignment.Vertical.Top;

            switch (postion.ToUpper())
            {
                case "LEFT":
                    alignV = DataAlignment.Vertical.Top;
                    break;

                case "CENTER":
                    alignV = DataAlignment.Vertical.Middle;
                    break;

                case "RIGHT":
                case "BOTTOM":
                    alignV = DataAlignment.Vertical.Bottom;
                    break;

                default:
                    break;
            }

            return alignV;
        }

    }
}
