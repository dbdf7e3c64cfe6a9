using System.IO;
using System.Linq;
using Melralia.ReportDesigner.DataSchema;
using Xunit;

namespace Tests
{
    public class ClipboardHtmlTests
    {
        private static readonly string Sample = File.ReadAllText(Path.Combine("..", "..", "..", "..", "examples", "data", "hwp_clip.html"));

        [Fact]
        public void HwpClipboardHtmlBecomesPlacedCells()
        {
            HtmlCommonList<HtmlTable> tables = Examples.Example047.Parse(Sample);
            HtmlTable table = Assert.Single(tables);
            Assert.Equal(200f, table.Width);
            Assert.Equal(70f, table.Height);
            HtmlCell[] cells = table.RowList.SelectMany(r => r.CellList).ToArray();
            Assert.Equal(new[] { "Sales & Costs", "Region", "North\r\nEast", "South" }, cells.Select(c => c.Data));
            // the cell after a rowspan column lands in column 1, and is placed below the one above it
            Assert.Equal(1, cells[3].ColumnIndex);
            Assert.Equal(100f, cells[3].X);
            Assert.Equal(50f, cells[3].Y);
            Assert.Equal(12f, cells[0].Style.Font.Size);      // from the style block's p.1 rule
        }

        [Fact]
        public void TextJustBeforeAClosingTagStaysInItsCell()
        {
            HtmlTable table = Assert.Single(Examples.Example047.Parse(
                "<table><tr><td style=\"width:50pt;height:20pt;\">A</td><td style=\"width:60pt;height:20pt;\"><p>B<p>C</td></tr></table>"));
            Assert.Equal(new[] { "A", "B\r\nC" }, table.RowList[0].CellList.Select(c => c.Data));
        }

        [Fact]
        public void StyleBlockWrittenWithSpacesIsRead()
        {
            string html = Sample.Replace("p.1{text-align:center;font-family:\"Batang\";font-size:12pt;line-height:130%;}",
                "p.1 { font-size: 12pt; text-align: center; line-height: 130%; }");
            HtmlCell title = Assert.Single(Examples.Example047.Parse(html)).RowList[0].CellList[0];
            Assert.Equal(HtmlStyle.DataAlignment.Horizontal.Center, title.Style.Alignment.AlignH);
        }

        [Fact]
        public void RowSpanPastTheLastRowIsLaidOut()
        {
            HtmlTable table = Assert.Single(Examples.Example047.Parse(
                "<table><tr><td rowspan=\"2\" style=\"width:50pt;height:20pt;\"><p><span>A</span></p></td><td style=\"width:60pt;height:20pt;\"><p><span>B</span></p></td></tr></table>"));
            Assert.Equal(110f, table.Width);
            Assert.Equal(50f, table.RowList[0].CellList[1].X);
        }

        [Fact]
        public void HtmlOutsideTablesGivesNoTables()
        {
            Assert.Empty(Examples.Example047.Parse("<p>no <b>table</b> here</p>"));
        }
    }
}
