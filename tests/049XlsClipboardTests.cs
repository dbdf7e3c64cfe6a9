using System.IO;
using Melralia.ReportDesigner.DataSchema;
using Xunit;

namespace Tests
{
    public class XlsClipboardTests
    {
        [Fact]
        public void SpreadsheetXmlBecomesStyledCellRectangles()
        {
            XlsStyleList styles;
            XlsTable table = Examples.Example049.Read(File.ReadAllText(Path.Combine("..", "..", "..", "..", "examples", "data", "excel_clip.xml")), out styles);
            Assert.Equal(200f, table.ColumnInfoList.ColumnTotalWidth);   // 80 + 60 spanned over two columns
            Assert.Equal(47f, table.RowList.RowTotalHeight);

            XlsCell title = table.RowList[0].CellList[0];
            Assert.Equal("Quarterly sales", title.Data);
            Assert.Equal(200f, title.Width);                             // merged across three columns
            Assert.True(styles["s1"].Font.Bold);

            XlsCell indexed = table.RowList[2].CellList[2];              // written with ss:Index="3"
            Assert.Equal("150", indexed.Data);
            Assert.Equal(140f, indexed.X);
            Assert.Equal(33.5f, indexed.Y);
        }
    }
}
