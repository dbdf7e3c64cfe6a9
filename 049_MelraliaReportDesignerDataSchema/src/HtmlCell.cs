/*
 * Holds one table cell read from HTML markup: its grid position, its span, its decoded text and an
 * HtmlStyle built from the cell's attributes. A caller creates the cell, optionally sets fstyle,
 * then calls SetAttribute with the tag's attribute list. SetAttribute fills height, width, spans,
 * borders, colours, font and alignment in attribute order, so a later attribute or style key
 * overwrites what an earlier one set. Numeric style values pass through
 * HtmlFunctioncs.StringToNumber before parsing. CompareTo lets a list of cells be sorted by
 * column.
 */
using System;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class HtmlCell : IComparable
    {
        /// <summary>
        /// Font style applied whenever SetAttribute rebuilds Style.Font for a font-size or
        /// font-family key. It is only read at that moment, so it must be set before SetAttribute
        /// runs to take effect; changing it afterwards leaves Style.Font as it was.
        /// </summary>
        public System.Drawing.FontStyle fstyle;

        private string data = "";
        public string Data
        {
            get { return data; }
            // The setter decodes only these four entities; "&amp;" is replaced after "&lt;" and
            // "&gt;", so "&amp;lt;" ends up as "<" rather than "&lt;". A null value throws here.
            set { data = value.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&").Replace("&nbsp;", " "); }
        }
        public int ColumnIndex { get; set; }
        public int RowIndex { get; set; }
        /// <summary>
        /// Spans start at 0 from the parameterless constructor, not 1. Only the constructor
        /// arguments or the rowspan and colspan attributes change them.
        /// </summary>
        public int ColSpan { get; set; }
        public int RowSpan { get; set; }        
        /// <summary>
        /// SetAttribute writes Height and Width from style keys; X and Y are set to 0 by the
        /// constructor and nothing in this class writes them afterwards.
        /// </summary>
        public float X {get;set;}
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }

        /// <summary>
        /// Created per cell, so one cell's borders, font and alignment can change without affecting
        /// another cell.
        /// </summary>
        public HtmlStyle Style = new HtmlStyle();

        /// <summary>
        /// Assigning Data through its property runs the decoding setter on the empty string, which
        /// leaves it empty.
        /// </summary>
        public HtmlCell()
        {
            X = 0; Y = 0; Width = 0; Height = 0;
            ColSpan = 0; RowSpan = 0; Data = "";
            fstyle = System.Drawing.FontStyle.Regular;
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so fstyle, the sizes and Style are
        /// initialised before the arguments overwrite position, span and text. A null data argument
        /// throws in the Data setter.
        /// </summary>
        public HtmlCell(int columnIndex, int rowIndex, int colSpan, int rowSpan, string data)
            : this()
        {
            this.ColumnIndex = columnIndex;
            this.RowIndex = rowIndex;
            this.ColSpan = colSpan;
            this.RowSpan = rowSpan;
            this.Data = data;
        }
            
        /// <summary>
        /// Orders cells by ColumnIndex alone. A cell in column 2 compared with one in column 5
        /// gives -1, and the reverse gives 1. Two cells in the same column give 0, whatever their
        /// rows. Passing null or an object that is not an HtmlCell also gives 0.
        /// </summary>
        public int CompareTo(object obj)
        {
            int rtn = 0;
            HtmlCell cell = obj as HtmlCell;
            if (cell != null)
            {
                if (cell.ColumnIndex == this.ColumnIndex)
                {
                    rtn = 0;
                }
                else if (cell.ColumnIndex > this.ColumnIndex)
                {
                    rtn = -1;
                }
                else
                {
                    rtn = 1;
                }
            }
            return rtn;
        }

        /// <summary>
        /// Applies each attribute in turn and skips unrecognised attribute names and style keys.
        /// Parse failures are not caught: a rowspan like "two", or a style width with no digits,
        /// makes int.Parse or float.Parse throw. That stops processing and leaves the attributes
        /// already handled in place.
        /// </summary>
        public void SetAttribute(HTML.AttributeList tag)
        {
            foreach (HTML.Attribute attr in tag.List)
            {
                //스타일
                if (HtmlFunctioncs.EqualsText(attr.Name, "style"))
                {
                    // The style string becomes a key/value map; for example
                    // "height:20pt;border:solid #000000 1pt" gives two entries, height and border.
                    Dictionary<String, String> stylelist = HtmlFunctioncs.SplitText(attr.Value);
                    foreach (String key in stylelist.Keys)
                    {
                        //높이
                        if (HtmlFunctioncs.EqualsText(key, "height"))
                        {
                            // StringToNumber strips units and converts some of them: "20pt"
                            // becomes 20, "1cm" becomes 28.346 and "50%" becomes 250.
                            this.Height = float.Parse(HtmlFunctioncs.StringToNumber(stylelist["height"].ToString()));
                        }
                        else if (HtmlFunctioncs.EqualsText(key, "border"))
                        {
                            // Splitting on single spaces means repeated spaces produce empty
                            // tokens. So "solid  #000000 1pt" yields four pieces and is ignored by
                            // the length check below.
                            string[] styles = stylelist["border"].ToString().Split(" ".ToCharArray());
                            // Only the three-token form (dash style, colour, width) is applied;
                            // "dashed red 2pt" sets Dash, Red and 2 on every side. Any other token
                            // count leaves all four borders unchanged.
                            if (styles != null && styles.Length == 3)
                            {
                                // TopBorder is filled first because the other three sides copy
                                // their values from it in the lines below.
                                Style.Borders.TopBorder.LineDashStyle = Style.Borders.TopBorder.GetLineStyle(styles[0]);
                                Style.Borders.TopBorder.LineColor = System.Drawing.ColorTranslator.FromHtml(styles[1].ToString());
                                Style.Borders.TopBorder.LineWeight = float.Parse(HtmlFunctioncs.StringToNumber(styles[2].ToString()));

                                Style.Borders.BottomBorder.LineDashStyle = Style.Borders.TopBorder.LineDashStyle;
                                Style.Borders.BottomBorder.LineColor = Style.Borders.TopBorder.LineColor;
                                Style.Borders.BottomBorder.LineWeight = Style.Borders.TopBorder.LineWeight;

                                Style.Borders.LeftBorder.LineDashStyle = Style.Borders.TopBorder.LineDashStyle;
                                Style.Borders.LeftBorder.LineColor = Style.Borders.TopBorder.LineColor;
                                Style.Borders.LeftBorder.LineWeight = Style.Borders.TopBorder.LineWeight;

                                Style.Borders.RightBorder.LineDashStyle = Style.Borders.TopBorder.LineDashStyle;
                                Style.Borders.RightBorder.LineColor = Style.Borders.TopBorder.LineColor;
                                Style.Borders.RightBorder.LineWeight = Style.Borders.TopBorder.LineWeight;
                            }
                        }
                        
                        //테두리 스타일 설정
                        else if (HtmlFunctioncs.EqualsText(key, "mso-border-alt"))
                        {
                            string[] mso_borders = stylelist["mso-border-alt"].ToString().Split(" ".ToCharArray());
                            if (mso_borders != null && mso_borders.Length == 3)
                            {
                               
                            }
                        }

                        //TOP 테두리 스타일 설정
                        else if (HtmlFunctioncs.EqualsText(key, "mso-border-top-alt"))
                        {
                            // Unlike the plain border key, every token count overwrites the top
                            // border. Three tokens give style, colour and width; two give style
                            // and width with a black colour. One token, or four or more, resets
                            // the border to solid black with width 1. Split never returns null, so
                            // this check always passes.
                            string[] mso_borders = stylelist["mso-border-top-alt"].ToString().Split(" ".ToCharArray());
                            if (mso_borders != null)
                            {
                                System.Drawing.Drawing2D.DashStyle dashstyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                System.Drawing.Color color = System.Drawing.Color.Black;
                                float width = 1;
                                if (mso_borders.Length == 3)
                                {
                                    // GetLineStyle reads no border state, so calling it on
                                    // TopBorder gives the same result as on any other side; the
                                    // bottom, left and right branches rely on this.
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    color = System.Drawing.ColorTranslator.FromHtml(mso_borders[1].ToString());
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[2].ToString()));
                                }
                                else if (mso_borders.Length == 2)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[1].ToString()));
                                }
                                Style.Borders.TopBorder.LineDashStyle = dashstyle;
                                Style.Borders.TopBorder.LineColor = color;
                                Style.Borders.TopBorder.LineWeight = width;
                            }
                        }

                        //BOTTOM 테두리 스타일 설정
                        else if (HtmlFunctioncs.EqualsText(key, "mso-border-bottom-alt"))
                        {
                            // Same token handling and defaults as the top-side branch, written to
                            // BottomBorder.
                            string[] mso_borders = stylelist["mso-border-bottom-alt"].ToString().Split(" ".ToCharArray());
                            if (mso_borders != null)
                            {
                                System.Drawing.Drawing2D.DashStyle dashstyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                System.Drawing.Color color = System.Drawing.Color.Black;
                                float width = 1;
                                if (mso_borders.Length == 3)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    color = System.Drawing.ColorTranslator.FromHtml(mso_borders[1].ToString());
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[2].ToString()));
                                }
                                else if (mso_borders.Length == 2)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[1].ToString()));
                                }
                                Style.Borders.BottomBorder.LineDashStyle = dashstyle;
                                Style.Borders.BottomBorder.LineColor = color;
                                Style.Borders.BottomBorder.LineWeight = width;
                            }
                        }

                        //Left 테두리 스타일 설정
                        else if (HtmlFunctioncs.EqualsText(key, "mso-border-left-alt"))
                        {
                            // Same token handling and defaults as the top-side branch, written to
                            // LeftBorder.
                            string[] mso_borders = stylelist["mso-border-left-alt"].ToString().Split(" ".ToCharArray());
                            
                            if (mso_borders != null)
                            {
                                System.Drawing.Drawing2D.DashStyle dashstyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                System.Drawing.Color color = System.Drawing.Color.Black;
                                float width = 1;
                                if (mso_borders.Length == 3)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    color = System.Drawing.ColorTranslator.FromHtml(mso_borders[1].ToString());
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[2].ToString()));                                   
                                }
                                else if (mso_borders.Length == 2)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[1].ToString()));
                                }
                                Style.Borders.LeftBorder.LineDashStyle = dashstyle;
                                Style.Borders.LeftBorder.LineColor = color;
                                Style.Borders.LeftBorder.LineWeight = width;
                            }
                        }

                        //Right 테두리 스타일 설정
                        else if (HtmlFunctioncs.EqualsText(key, "mso-border-right-alt"))
                        {
                            // Same token handling and defaults as the top-side branch, written to
                            // RightBorder.
                            string[] mso_borders = stylelist["mso-border-right-alt"].ToString().Split(" ".ToCharArray());
                            if (mso_borders != null)
                            {
                                System.Drawing.Drawing2D.DashStyle dashstyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                System.Drawing.Color color = System.Drawing.Color.Black;
                                float width = 1;
                                if (mso_borders.Length == 3)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    color = System.Drawing.ColorTranslator.FromHtml(mso_borders[1].ToString());
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[2].ToString()));
                                }
                                else if (mso_borders.Length == 2)
                                {
                                    dashstyle = Style.Borders.TopBorder.GetLineStyle(mso_borders[0]);
                                    width = float.Parse(HtmlFunctioncs.StringToNumber(mso_borders[1].ToString()));
                                }
                                Style.Borders.RightBorder.LineDashStyle = dashstyle;
                                Style.Borders.RightBorder.LineColor = color;
                                Style.Borders.RightBorder.LineWeight = width;
                            }
                        }
                        
                        //넓이
                        else if (HtmlFunctioncs.EqualsText(key, "width"))
                        {
                            // Width goes through the same unit conversion as height, so "100%"
                            // becomes 500.
                            this.Width = float.Parse(HtmlFunctioncs.StringToNumber(stylelist["width"].ToString()));
                        }                       
                        //배경색상
                        else if (HtmlFunctioncs.EqualsText(key, "background"))
                        {
                            // ColorTranslator.FromHtml accepts forms such as "#RRGGBB" or a known
                            // colour name; an unrecognised value throws.
                            this.Style.BackColor = System.Drawing.ColorTranslator.FromHtml(stylelist["background"].ToString());
                        }
                        //폰트사이즈
                        else if (HtmlFunctioncs.EqualsText(key, "font-size"))
                        {
                            float font_size = float.Parse(HtmlFunctioncs.StringToNumber(stylelist["font-size"].ToString()));
                            // A new Font is built that keeps the current family and replaces the
                            // size; its style comes from fstyle, not from the previous font.
                            // Because the font-family branch reads Style.Font.Size, the two keys
                            // combine in either order.
                            Style.Font = new System.Drawing.Font(Style.Font.FontFamily, font_size, fstyle);
                        }
                        //폰트스타일
                        else if (HtmlFunctioncs.EqualsText(key, "font-family"))
                        {
                            string font_name = stylelist["font-family"].ToString();
                            // The value is used verbatim as the family name, so a quoted name or a
                            // comma-separated list reaches the Font constructor as one string.
                            Style.Font = new System.Drawing.Font(font_name, Style.Font.Size, fstyle);
                        }
                        //폰트색상
                        else if (HtmlFunctioncs.EqualsText(key, "color"))
                            Style.FontColor = System.Drawing.ColorTranslator.FromHtml(stylelist["color"].ToString());
                    }
                }
                //SPANNING ROW
                else if (HtmlFunctioncs.EqualsText(attr.Name, "rowspan"))
                {
                    // int.Parse accepts only a plain integer; a value such as "2.0" throws.
                    this.RowSpan = int.Parse(attr.Value);
                }
                //SPANNING COL
                else if (HtmlFunctioncs.EqualsText(attr.Name, "colspan"))
                {
                    this.ColSpan = int.Parse(attr.Value);
                }
                //텍스트 위치
                else if (HtmlFunctioncs.EqualsText(attr.Name, "valign"))
                {
                    // Only TOP, CENTER and BOTTOM are matched after upper-casing. Anything else,
                    // including "middle", falls to Middle.
                    switch (attr.Value.ToUpper())
                    {
                        case "TOP": this.Style.Alignment.AlignV = HtmlStyle.DataAlignment.Vertical.Top; break;
                        case "CENTER": this.Style.Alignment.AlignV = HtmlStyle.DataAlignment.Vertical.Middle; break;
                        case "BOTTOM": this.Style.Alignment.AlignV = HtmlStyle.DataAlignment.Vertical.Bottom; break;
                        default: this.Style.Alignment.AlignV = HtmlStyle.DataAlignment.Vertical.Middle; break;
                    }
                }
                else if (HtmlFunctioncs.EqualsText(attr.Name, "align") || HtmlFunctioncs.EqualsText(attr.Name, "text-align"))
                {
                    // These are matched as attribute names, not as style keys. A value other than
                    // CENTER, LEFT or RIGHT leaves AlignH unchanged, which is Left by default.
                    switch (attr.Value.ToUpper())
                    {
                        case "CENTER": this.Style.Alignment.AlignH = HtmlStyle.DataAlignment.Horizontal.Center; break;
                        case "LEFT": this.Style.Alignment.AlignH = HtmlStyle.DataAlignment.Horizontal.Left; break;
                        case "RIGHT": this.Style.Alignment.AlignH = HtmlStyle.DataAlignment.Horizontal.Right; break;
                    }
                }
            }
        }
    }
}
