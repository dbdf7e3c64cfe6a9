/*
 * Groups a table's rows with its overall width and height and a separate list of row heights. The
 * constructor creates both collections empty, and nothing in the class keeps EachRowHeight in step
 * with RowList.
 */
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class HtmlTable 
    {
        public HtmlCommonList<HtmlRow> RowList { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }      
        public List<float> EachRowHeight { get; set; }
               
        public HtmlTable()
        {
            EachRowHeight = new List<float>();
            RowList = new HtmlCommonList<HtmlRow>();
        }
    }
}
