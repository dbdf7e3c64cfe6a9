/*
 * Holds one table row: its 1-based index, its height, and the cells that start in it. Each row
 * starts with an empty cell list.
 */
namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsRow
    {
        public float Height { get; set; }

        public int RowIndex { get; set; }

        public XlsCellList CellList { get; set; }

        public XlsRow()
        {
            CellList = new XlsCellList();
        }

        public XlsRow(int rowIndex, float height) : this()
        {
            this.RowIndex = rowIndex;
            this.Height = height;
        }         
    }  
}
