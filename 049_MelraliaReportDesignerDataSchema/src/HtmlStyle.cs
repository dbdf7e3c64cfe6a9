/*
 * Holds the visual settings of a cell: font, a vertical-text flag, font and background colours,
 * four border lines and horizontal and vertical alignment. HtmlCell owns one instance and writes
 * into it while reading attributes. The nested DataAlignment and LineBorders classes supply the
 * alignment enums and the per-side border records with their defaults.
 */
using System;

namespace Melralia.ReportDesigner.DataSchema
{
    public partial class HtmlStyle
    {
        public System.Drawing.Font Font { get; set; }
        public bool isVerticalText { get; set; }
              
        public System.Drawing.Color FontColor { get; set; }
        public System.Drawing.Color BackColor { get; set; }
        public LineBorders Borders = new LineBorders();
        public DataAlignment Alignment = new DataAlignment();

        /// <summary>
        /// The defaults are a fixed font family at size 11 and black text on a white background;
        /// borders and alignment take their defaults from their own constructors.
        /// </summary>
        public HtmlStyle()
        {
            Font = new System.Drawing.Font("굴림체", 11);
            FontColor = System.Drawing.Color.Black;
            BackColor = System.Drawing.Color.White;
        }

        /// <summary>
        /// Upper-cases the input, so case does not matter. An unknown word returns Left, and null
        /// throws.
        /// </summary>
        public DataAlignment.Horizontal GetAlignmentH(string postion)
        {
            DataAlignment.Horizontal rtn = DataAlignment.Horizontal.Left;
            switch (postion.ToUpper())
            {
                case "LEFT": rtn = DataAlignment.Horizontal.Left; break;
                case "CENTER": rtn = DataAlignment.Horizontal.Center; break;
                case "RIGHT": rtn = DataAlignment.Horizontal.Right; break;
            }
            return rtn;
        }

        /// <summary>
        /// Accepts both CENTER and MIDDLE for Middle, yet an unknown word returns Top, unlike the
        /// Middle default that DataAlignment's constructor sets.
        /// </summary>
        public DataAlignment.Vertical GetAlignmentV(string postion)
        {
            DataAlignment.Vertical rtn = DataAlignment.Vertical.Top;
            switch (postion.ToUpper())
            {
                case "TOP": rtn = DataAlignment.Vertical.Top; break;
                case "CENTER": rtn = DataAlignment.Vertical.Middle; break;
                case "MIDDLE": rtn = DataAlignment.Vertical.Middle; break;
                case "BOTTOM": rtn = DataAlignment.Vertical.Bottom; break;
            }
            return rtn;
        }
    }

    public partial class HtmlStyle
    { 
        public class DataAlignment
        {
            public enum Horizontal
            {
                Left = 0,
                Center = 1,
                Right = 2
            }
            public enum Vertical
            {
                Top = 0,
                Middle = 1,
                Bottom = 2
            }

            public Horizontal AlignH { get; set; }
            public Vertical AlignV { get; set; }

            /// <summary>
            /// A new alignment starts left-aligned and vertically centred.
            /// </summary>
            public DataAlignment()
            {
                AlignH = Horizontal.Left;
                AlignV = Vertical.Middle;
            }
        }

        public class LineBorders
        {
            public LineBorder TopBorder { get; set; }
            public LineBorder BottomBorder { get; set; }
            public LineBorder LeftBorder { get; set; }
            public LineBorder RightBorder { get; set; }

            /// <summary>
            /// Each side gets its own LineBorder instance, so changing one side never changes
            /// another. HtmlCell's border branch copies the values across rather than sharing one
            /// instance.
            /// </summary>
            public LineBorders()
            {
                TopBorder = new LineBorder();
                BottomBorder = new LineBorder();
                LeftBorder = new LineBorder();
                RightBorder = new LineBorder();
            }

            public class LineBorder
            {
                public System.Drawing.Drawing2D.DashStyle LineDashStyle { get; set; }
                public System.Drawing.Color LineColor { get; set; }
                public float LineWeight { get; set; }

           
                /// <summary>
                /// A default border is transparent, with weight 0 and a solid dash style.
                /// </summary>
                public LineBorder()
                {
                    LineColor = System.Drawing.Color.Transparent;
                    LineWeight = 0;
                    LineDashStyle = System.Drawing.Drawing2D.DashStyle.Solid; 
                }

                /// <summary>
                /// Runs the default constructor first, then overwrites all three values.
                /// </summary>
                public LineBorder(System.Drawing.Color lineColor, float lineWeight, System.Drawing.Drawing2D.DashStyle lineDash):this()
                {
                    LineColor = lineColor;
                    LineWeight = lineWeight;
                    LineDashStyle = lineDash;
                }

                /// <summary>
                /// Maps CSS-style words without regard to case: "dotted" gives Dot and "dot-dash"
                /// gives DashDot. An unrecognised word such as "double" returns Solid, and null
                /// throws.
                /// </summary>
                public System.Drawing.Drawing2D.DashStyle GetLineStyle(string postion)
                {
                    System.Drawing.Drawing2D.DashStyle rtn = System.Drawing.Drawing2D.DashStyle.Solid;
                    switch (postion.ToUpper())
                    {
                        case "SOLID": rtn = System.Drawing.Drawing2D.DashStyle.Solid; break;
                        case "DASHED": rtn = System.Drawing.Drawing2D.DashStyle.Dash; break;
                        case "DOTTED": rtn = System.Drawing.Drawing2D.DashStyle.Dot; break;
                        case "DOT-DASH": rtn = System.Drawing.Drawing2D.DashStyle.DashDot; break;                           
                    }                
                    return rtn;
                }
            }
        }
    }
}
