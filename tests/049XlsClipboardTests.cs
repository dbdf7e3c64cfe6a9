using System.IO;
using Melralia.ReportDesigner.DataSchema;
using Xunit;

namespace Tests
{
    public class XlsClipboardTests
    {
        private static readonly string Sample = Path.Combine("..", "..", "..", "..", "examples", "data", "excel_clip.xml");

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

        [Fact]
        public void BottomAlignedStyleStaysAtTheBottom()
        {
            XlsStyleList styles;
            Examples.Example049.Read(File.ReadAllText(Sample).Replace("ss:Horizontal=\"Center\" ss:Vertical=\"Center\"", "ss:Horizontal=\"Center\" ss:Vertical=\"Bottom\""), out styles);
            Assert.Equal(XlsStyle.DataAlignment.Vertical.Bottom, styles["s1"].Alignment.AlignV);
        }

        [Fact]
        public void ColumnWithoutWidthKeepsTheDefaultAndSizesReadAlikeUnderACommaCulture()
        {
            string xml = File.ReadAllText(Sample).Replace("<Column ss:Width=\"80\"/>", "<Column ss:Width=\"80.5\"/>")
                .Replace("ss:Width=\"60\" ss:Span=\"1\"/>", "ss:Width=\"60\"/><Column ss:Index=\"3\" ss:StyleID=\"s1\"/>")
                .Replace("<Row ss:Height=\"20\">", "<Row ss:Height=\"20.5\">").Replace("ss:Size=\"12\"", "ss:Size=\"12.5\"");
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                XlsStyleList styles;
                XlsTable table = Examples.Example049.Read(xml, out styles);
                Assert.Equal(194.5f, table.ColumnInfoList.ColumnTotalWidth);   // 80.5 + 60 + the default 54
                Assert.Equal(47.5f, table.RowList.RowTotalHeight);
                Assert.Equal(12.5f, styles["s1"].Font.Size);
            }
            finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        }
    }
}
