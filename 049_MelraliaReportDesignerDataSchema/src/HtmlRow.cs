/*
 * Represents one table row: its index, its height and the cells it contains. SetAttribute reads
 * only the style attribute and takes the row index and height from it. The cell list starts empty
 * and grows through CellList.
 */
using System;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class HtmlRow
    {
        public int RowIndex { get; set; }
        public float Height { get; set; }
        public HtmlCommonList<HtmlCell> CellList { get; set; }

        public HtmlRow()
        {
            CellList = new HtmlCommonList<HtmlCell>();
        }

        /// <summary>
        /// Chains to the parameterless constructor so that CellList exists before the index and
        /// height are set.
        /// </summary>
        public HtmlRow(int rowIndex, float height):this()
        {
            this.RowIndex = rowIndex;
            this.Height = height;
        }

        public void SetAttribute(HTML.AttributeList tag)
        {           
            foreach (HTML.Attribute attr in tag.List)
            {
                //스타일
                if (HtmlFunctioncs.EqualsText(attr.Name, "style"))
                {
                    Dictionary<String, String> stylelist = HtmlFunctioncs.SplitText(attr.Value);
                    foreach (String key in stylelist.Keys)
                    {
                        if (HtmlFunctioncs.EqualsText(key, "mso-yfti-irow")) //행위치
                        {
                            // Overrides any index passed to the constructor; a value that is not
                            // an integer throws.
                            this.RowIndex = int.Parse( stylelist["mso-yfti-irow"]);
                        }
                        else if (HtmlFunctioncs.EqualsText(key, "mso-yfti-firstrow")) //첫번째행
                        {

                        }
                        else if (HtmlFunctioncs.EqualsText(key, "mso-yfti-lastrow")) //마지막행
                        {

                        }
                        else if (HtmlFunctioncs.EqualsText(key, "height")) //높이
                        {
                            // Only 'p' and 't' characters are trimmed from both ends, so "15.75pt"
                            // becomes 15.75. Units are not converted the way HtmlCell converts its
                            // height, and a value like "20px" keeps its 'x' and fails to parse.
                            this.Height = float.Parse(stylelist["height"].ToString().Trim(new char[] { 'p', 't', 'P', 'T' }));
                        }
                    }                   
                }
            }
        }
    }
}
