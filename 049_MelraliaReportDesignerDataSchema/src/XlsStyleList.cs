/*
 * Collects the cell styles of a workbook and builds them from XML Style elements with ss:-prefixed
 * attributes. SetStyle reads one Style node and starts from a fresh XlsStyle named by ss:ID. It
 * applies the Alignment, Borders, Font and Interior children in document order and then appends
 * the result. Lookup by name goes through Find, which compares IDs exactly and case-sensitively.
 * IndexOf and the string indexer both build on Find.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsStyleList
    {
        private List<XlsStyle> _styleList;

        public XlsStyleList()
        {
            _styleList = new List<XlsStyle>();
        }

        /// <summary>
        /// Starts the list with the given style already at index 0.
        /// </summary>
        public XlsStyleList(XlsStyle xlsStyle) : this()
        {
            _styleList.Add(xlsStyle); 
        }

        /// <summary>
        /// An out-of-range index returns null instead of throwing.
        /// </summary>
        public XlsStyle this[int index]
        {
            get
            {
                if (index < 0 || index >= _styleList.Count)
                {
                    return null;
                }

                return _styleList[index];
            }
        }

        /// <summary>
        /// The getter returns null when no style has that ID. The setter replaces the matching
        /// entry in place. With no match, IndexOf gives -1 and the List indexer throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public XlsStyle this[string styleName]
        {
            get
            {
                return Find(styleName);
            }

            set
            {
                _styleList[IndexOf(styleName)] = value;
            }
        }

        /// <summary>
        /// Returns the first style whose ID is ordinally equal to styleName, or null if there is
        /// none. SetStyle appends without checking for duplicates, so a later style with the same
        /// ID is never returned here.
        /// </summary>
        public XlsStyle Find(string styleName)
        {
            return _styleList.Find((XlsStyle style) => { return style.ID.Equals(styleName); } );
        }

        /// <summary>
        /// Looks the style up with Find and then asks the List for its position. When Find returns
        /// null, the result is -1 as long as the list holds no null entries.
        /// </summary>
        public int IndexOf(string styleName)
        {
            return _styleList.IndexOf(this.Find( styleName));
        }

        /// <summary>
        /// Parses one Style element into a new XlsStyle and always appends it, so parsing the same
        /// ID twice leaves two entries. Child elements other than Alignment, Borders, Font and
        /// Interior are ignored. NumberFormat is matched but changes nothing.
        /// </summary>
        public void SetStyle(XmlNode styleNode)
        {   
            XmlAttribute styleAttr = null;
            System.Drawing.FontStyle fStyle;

            // These fallbacks apply when an attribute is missing: a 10-point font, black text and
            // black solid border lines. A Style with no Font child keeps XlsStyle's own 11-point
            // font instead.
            string id = "";
            string fontName = "굴림체";
            float fontSize = 10;
            System.Drawing.Color fontColor = System.Drawing.Color.Black;
            string position = "";
            System.Drawing.Drawing2D.DashStyle dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            System.Drawing.Color lineColor = System.Drawing.Color.Black;
            float lineWeight = 0;

            styleAttr = styleNode.Attributes["ss:ID"];
            if (styleAttr != null)
            {
                id = styleAttr.Value;
            }

            XlsStyle style = new XlsStyle(id);

            // 각 서브태그별로 처리한다.
            foreach (XmlNode childNode in styleNode.ChildNodes)
            {
                // Cleared for each child, so no check below can see an attribute left over from
                // the previous child.
                styleAttr = null;
                if (childNode.Name.Equals("Alignment", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // Unknown ss:Vertical text gives Top, and unknown ss:Horizontal text gives
                    // Left, through XlsStyle's helpers.
                    styleAttr = childNode.Attributes["ss:Vertical"];                  
                    if (styleAttr != null)
                    {
                        style.Alignment.AlignV = style.GetAlignmentV(styleAttr.Value);
                    }

                    styleAttr = childNode.Attributes["ss:Horizontal"];
                    if (styleAttr != null)
                    {
                        style.Alignment.AlignH = style.GetAlignmentH(styleAttr.Value);
                    }

                    // Only the presence of this attribute is checked; its value is never read.
                    styleAttr = childNode.Attributes["ss:VerticalText"];
                    if (styleAttr != null)
                    {
                        style.isVerticalText = true;
                    } 
                }
                else  if (childNode.Name.Equals("Borders", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // A Border child that has no ss:Position attribute is skipped entirely,
                    // including its style, weight and color.
                    foreach (XmlNode borderNode in childNode.ChildNodes)
                    {
                        styleAttr = borderNode.Attributes["ss:Position"];
                        if (styleAttr != null)
                        {
                            position = styleAttr.Value;

                            styleAttr = borderNode.Attributes["ss:LineStyle"];
                            if (styleAttr != null)
                            {
                                // The match is case-sensitive. Any value other than Dash,
                                // DashDotDot or Dot, such as Continuous, gives Solid.
                                switch (styleAttr.Value)
                                {
                                    case "Dash":
                                        dashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                                        break;
                                    case "DashDotDot":
                                        dashStyle = System.Drawing.Drawing2D.DashStyle.DashDotDot;
                                        break;
                                    case "Dot":
                                        dashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
                                        break;
                                    default:
                                        dashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
                                        break;
                                }                                
                            }

                            // Int32.Parse requires a whole number and throws FormatException on
                            // text like "1.5". A missing weight gives 0.125.
                            styleAttr = borderNode.Attributes["ss:Weight"];
                            if (styleAttr != null)
                            {
                                lineWeight = Int32.Parse(borderNode.Attributes["ss:Weight"].Value);
                            }
                            else
                            {
                                lineWeight = 0.125f;
                            }

                            styleAttr = borderNode.Attributes["ss:Color"];
                            if (styleAttr != null)
                            {
                                // ColorTranslator.FromHtml reads text such as "#FF0000" as red.
                                lineColor = System.Drawing.ColorTranslator.FromHtml(borderNode.Attributes["ss:Color"].Value);                                   
                            }                           

                            // Position matching is case-sensitive. Any other value applies the
                            // parsed line to none of the four borders.
                            switch (position)
                            {
                                case "Bottom":
                                    style.Borders.BottomBorder.LineDashStyle = dashStyle;
                                    style.Borders.BottomBorder.LineWeight = lineWeight;
                                    style.Borders.BottomBorder.LineColor = lineColor;
                                    break;
                                case "Left":
                                    style.Borders.LeftBorder.LineDashStyle = dashStyle;
                                    style.Borders.LeftBorder.LineWeight = lineWeight;
                                    style.Borders.LeftBorder.LineColor = lineColor;                                    
                                    break;
                                case "Right":
                                    style.Borders.RightBorder.LineDashStyle = dashStyle;
                                    style.Borders.RightBorder.LineWeight = lineWeight;
                                    style.Borders.RightBorder.LineColor = lineColor;                                    
                                    break;
                                case "Top":
                                    style.Borders.TopBorder.LineDashStyle = dashStyle;
                                    style.Borders.TopBorder.LineWeight = lineWeight;
                                    style.Borders.TopBorder.LineColor = lineColor;
                                   
                                    break;

                                default:
                                    break;
                            }
                            
                        }
                    }
                }
                else if (childNode.Name.Equals("Font", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // Reset for each Font element so that flags from an earlier Font element don't
                    // carry over.
                    fStyle = System.Drawing.FontStyle.Regular;

                    styleAttr = childNode.Attributes["ss:FontName"];
                    if (styleAttr != null)
                    {
                        fontName = styleAttr.Value;
                    }

                    styleAttr = childNode.Attributes["ss:Size"];
                    if (styleAttr != null)
                    {
                        // Parsed with the invariant culture, so "10.5" reads as 10.5 points even
                        // on systems that use a comma as the decimal separator.
                        fontSize = float.Parse(styleAttr.Value, System.Globalization.CultureInfo.InvariantCulture);
                    }

                    styleAttr = childNode.Attributes["ss:Color"];
                    if (styleAttr != null)
                    {
                        fontColor = System.Drawing.ColorTranslator.FromHtml(styleAttr.Value);
                    }

                    // For Bold, Italic, Underline and StrikeThrough, only the attribute's presence
                    // adds the flag; its value is not read.
                    styleAttr = childNode.Attributes["ss:Bold"];
                    if (styleAttr != null)
                    {
                        fStyle = fStyle | System.Drawing.FontStyle.Bold;
                    }

                    styleAttr = childNode.Attributes["ss:Italic"];
                    if (styleAttr != null)
                    {
                        fStyle = fStyle | System.Drawing.FontStyle.Italic;
                    }

                    styleAttr = childNode.Attributes["ss:Underline"];
                    if (styleAttr != null)
                    {
                        fStyle = fStyle | System.Drawing.FontStyle.Underline;
                    }

                    styleAttr = childNode.Attributes["ss:StrikeThrough"];
                    if (styleAttr != null)
                    {
                        fStyle = fStyle | System.Drawing.FontStyle.Strikeout;
                    }

                    // Builds a new Font from the collected name, size and flags, replacing the
                    // font the style was created with.
                    style.Font = new System.Drawing.Font( fontName, fontSize , fStyle);                     
                    style.FontColor = fontColor;

                }
                else if (childNode.Name.Equals("Interior", System.StringComparison.CurrentCultureIgnoreCase))
                {
                    // Only ss:Color is read from Interior; other Interior attributes leave
                    // BackColor unchanged.
                    styleAttr = childNode.Attributes["ss:Color"];
                    if (styleAttr != null)
                    {
                        style.BackColor = System.Drawing.ColorTranslator.FromHtml(styleAttr.Value); ;
                    }
                }
                else if (childNode.Name.Equals("NumberFormat", System.StringComparison.CurrentCultureIgnoreCase))
                {

                }
            }

            this._styleList.Add(style);
        }
    }
}
