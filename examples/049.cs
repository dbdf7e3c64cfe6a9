using System;
using System.Globalization;
using System.IO;
using System.Xml;
using Melralia.ReportDesigner.DataSchema;

namespace Examples
{
    // 049: reads spreadsheet "XML Spreadsheet" clipboard data into the table model and computes each cell's rectangle,
    // as the designer's Excel paste does. Examples.exe 049 [file.xml]   (default: examples/data/excel_clip.xml)
    public static class Example049
    {
        public static int Run(string[] args)
        {
            string path = args.Length > 0 ? args[0] : Path.Combine("examples", "data", "excel_clip.xml");
            XlsStyleList styles;
            XlsTable table = Read(File.ReadAllText(path), out styles);
            Console.WriteLine("table {0} x {1}", table.ColumnInfoList.ColumnTotalWidth, table.RowList.RowTotalHeight);
            foreach (XlsRow row in table.RowList)
                foreach (XlsCell cell in row.CellList)
                    Console.WriteLine("  cell r{0} c{1} merge {2}x{3} at ({4},{5}) size {6}x{7} style {8}: {9}",
                        cell.RowIndex, cell.ColumnIndex, cell.MergeDown, cell.MergeAcross, cell.X, cell.Y, cell.Width, cell.Height,
                        cell.StyleID, cell.Data);
            return 0;
        }

        /// <summary>The designer's Excel paste up to its table model (same steps, same order).</summary>
        public static XlsTable Read(string xml, out XlsStyleList styles)
        {
            var document = new XmlDocument { XmlResolver = null };
            document.LoadXml(xml);
            XmlNode tableNode = document.GetElementsByTagName("Table")[0];
            XmlNodeList styleNodes = document.GetElementsByTagName("Styles");
            styles = new XlsStyleList();
            if (styleNodes.Count > 0)
                foreach (XmlNode styleNode in styleNodes[0].ChildNodes)
                    if (styleNode.Name.Equals("Style", StringComparison.CurrentCultureIgnoreCase))
                        styles.SetStyle(styleNode);
            Func<string, string> attr = name => tableNode.Attributes[name] != null ? tableNode.Attributes[name].Value : "0";
            int columns = int.Parse(attr("ss:ExpandedColumnCount")), rows = int.Parse(attr("ss:ExpandedRowCount"));
            var table = new XlsTable(columns, rows, float.Parse(attr("ss:DefaultColumnWidth"), CultureInfo.InvariantCulture), float.Parse(attr("ss:DefaultRowHeight"), CultureInfo.InvariantCulture));
            int columnIndex = 0, rowIndex = 0;
            foreach (XmlNode node in tableNode.ChildNodes)
            {
                if (node.Name.Equals("Column", StringComparison.CurrentCultureIgnoreCase))
                    table.SetColumnInfo(++columnIndex, node);
                else if (node.Name.Equals("Row", StringComparison.CurrentCultureIgnoreCase))
                {
                    rowIndex++;
                    table.SetRowInfo(ref rowIndex, node);
                }
            }
            table.CalcCellRectangle(columns, rows);
            return table;
        }
    }
}
