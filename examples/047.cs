using System;
using System.IO;
using Melralia.ReportDesigner.ClipboardHtml.Hwp;
using Melralia.ReportDesigner.DataSchema;

namespace Examples
{
    // 047: parses word-processor clipboard HTML into tables and lays out their cells, as the designer's paste does.
    // Examples.exe 047 [file.html]   (default: examples/data/hwp_clip.html)
    public static class Example047
    {
        public static int Run(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine("examples", "data", "hwp_clip.html");
            HtmlCommonList<HtmlTable> tables = Parse(File.ReadAllText(path));
            foreach (HtmlTable table in tables)
            {
                Console.WriteLine("table {0} x {1}", table.Width, table.Height);
                foreach (HtmlRow row in table.RowList)
                    foreach (HtmlCell cell in row.CellList)
                        Console.WriteLine("  cell r{0} c{1} span {2}x{3} at ({4},{5}) size {6}x{7} font {8} {9}pt: {10}",
                            cell.RowIndex, cell.ColumnIndex, cell.RowSpan, cell.ColSpan, cell.X, cell.Y, cell.Width, cell.Height,
                            cell.Style.Font.Name, cell.Style.Font.Size, cell.Data.Replace("\r\n", " | "));
            }
            return tables.Count > 0 ? 0 : 1;
        }

        /// <summary>The designer's HTML paste up to its table model: parse, then compute each cell's place.</summary>
        public static HtmlCommonList<HtmlTable> Parse(string html)
        {
            HtmlCommonList<HtmlTable> tables = new Clipboard_Hwp().GetHtmlCommonList(html);
            if (tables != null && tables.Count > 0)
                CalculatePoint.Calculate(ref tables);
            return tables;
        }
    }
}
