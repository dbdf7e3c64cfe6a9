/*
 * Holds the width of one 1-based spreadsheet column. The constructor leaves Span at 0.
 */
namespace Melralia.ReportDesigner.DataSchema
{
    
    public class XlsColumnInfo
    {
        public int Index { get; set; }
        public int Span { get; set; }
        public float Width { get; set; }

        public XlsColumnInfo(int index, float width)
        {
            this.Index = index;
            this.Width = width;            
        }
    }
}
