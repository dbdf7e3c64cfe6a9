using System;
using System.Data;
using System.IO;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.DRFGenerator;
using Melralia.ReportViewer.Viewer;

namespace Examples
{
    /// <summary>
    /// Part 050, the list-report generator: builds a DRF from code (title, header row, data and
    /// total columns), loads it with 048 and shows its pages in the report viewer (052) from a DataSet
    /// whose table "1" holds the rows (total rows marked by IS_SUM_ROW), exported as PNG and PDF.
    /// Examples.exe 050 [outDir] [rows]
    /// </summary>
    public static class Example050
    {
        public static int Run(string[] args)
        {
            string outDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example050");
            Directory.CreateDirectory(outDir);

            string drf = Make(Path.Combine(outDir, "list.drf"));
            ReportTemplate template = Melralia.ReportDesigner.Components.Environment.Common.LoadDrf(drf);
            Console.WriteLine("drf: {0} ({1} bytes), {2} report(s)", drf, new FileInfo(drf).Length, template.ReportList.Count);

            Melralia.ReportDesigner.Components.Environment.Common.OnAddScript += (o, e) => Console.WriteLine("script: " + o);
            using (ViewerForm2 viewer = Example048.View(drf, Data(args.Length > 1 ? int.Parse(args[1]) : 10)[0].Tables["1"]))
            {
                int pages = viewer.GetTotalPage();
                viewer.ExportImage(ViewerForm2.ImageType.PNG, 1, pages, Path.Combine(outDir, "list.png"));
                string pdf = Path.Combine(outDir, "list.pdf");
                viewer.ExportPDF(pdf, 1, pages);
                Console.WriteLine("pages: {0}, pdf: {1} ({2} bytes)", pages, pdf, new FileInfo(pdf).Length);
            }
            return 0;
        }

        public static string Make(string path)
        {
            DRF generator = new DRF();
            generator.FileName = path;
            Page page = generator.AddPage();
            page.Title = "거래처별 매출";
            Column[] headers = { Col("거래처", null, 40, TextAlign.Left), Col("금액", null, 30, TextAlign.Right) };
            FixedRow row = new FixedRow();
            row.Columns.AddRange(headers);
            page.Complex.FixedRows.Add(row);
            page.Complex.DataColumns.Add(Col(null, "NAME", 40, TextAlign.Left));
            Column amount = Col(null, "AMOUNT", 30, TextAlign.Right);
            amount.Type = typeof(decimal);
            page.Complex.DataColumns.Add(amount);
            generator.Make();
            return path;
        }

        private static Column Col(string display, string name, int width, TextAlign align)
        {
            Column c = new Column();
            c.DisplayData = display;
            c.Name = name;
            c.Width = width;
            c.TextAlign = align;
            c.Type = typeof(string);
            return c;
        }

        /// <summary>Table "1" (page 1's data): count customers and a total row.</summary>
        public static DzDataSet Data(int count)
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable t = ds.Tables.Add("1");
            t.Columns.Add("NAME", typeof(string));
            t.Columns.Add("AMOUNT", typeof(decimal));
            t.Columns.Add("IS_SUM_ROW", typeof(string));
            t.Columns.Add("TY_SUM", typeof(string));
            decimal total = 0;
            for (int i = 1; i <= count; i++)
            {
                t.Rows.Add("거래처 " + i, i * 1500m, "0", "");
                total += i * 1500m;
            }
            t.Rows.Add("합계", total, "1", "");
            DzDataSet data = new DzDataSet();
            data.Add(ds);
            return data;
        }
    }
}
