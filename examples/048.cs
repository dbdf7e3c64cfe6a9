using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportViewer.Viewer;

namespace Examples
{
    /// <summary>
    /// Part 048, the report designer's components: makes a template, opens it on the design surface,
    /// saves it as DRF and loads it again, shows its pages from a DataSet in the report viewer (052) and
    /// exports them (PNG, PDF, Excel, HTML), builds a cross-tab from a DataTable, and draws a barcode and a QR label.
    /// Examples.exe 048 [outDir] [show]  ("show" keeps the design window open until it is closed)
    /// </summary>
    public static class Example048
    {
        public static int Run(string[] args)
        {
            string outDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example048");
            bool show = args.Length > 1 && args[1] == "show";
            Directory.CreateDirectory(outDir);

            // Designer surface with the template.
            ReportTemplate template = MakeTemplate();
            using (Form form = OpenDesigner(template))
            {
                if (show)
                {
                    System.Windows.Forms.Application.Run(form);
                }
                else
                {
                    form.Show();
                    System.Windows.Forms.Application.DoEvents();
                }
            }
            Console.WriteLine("designer: {0} bands, {1} components", template.ReportList[0].Layers[1].Bands.Count,
                new List<ComponentsObject>(template.GetChildComponent<ComponentsObject>(true)).Count);

            // DRF save and load.
            string drf = SaveDrf(template, Path.Combine(outDir, "sample.drf"));
            ReportTemplate loaded = Common.LoadDrf(drf);
            Console.WriteLine("drf: {0} ({1} bytes), loaded {2} report(s), {3} components", drf, new FileInfo(drf).Length,
                loaded.ReportList.Count, new List<ComponentsObject>(loaded.GetChildComponent<ComponentsObject>(true)).Count);

            // A virtual print package (.dra): the print job's template and data, saved and read back.
            string dra = Path.Combine(outDir, "jobs.dra");
            List<VirturePrintItems> jobs = SaveAndLoadPrintJobs(loaded, MakeData(3)[0], dra);
            Console.WriteLine("dra: {0} ({1} bytes), {2} job(s), first: {3} with {4} rows", dra, new FileInfo(dra).Length,
                jobs.Count, jobs[0].ReportTemplate.Name, jobs[0].DataSet.Tables["Items"].Rows.Count);

            // The report's pages from a DataSet, through the report viewer (052) as the print module uses it:
            // one PNG a page, PDF, Excel and HTML (its save dialog answered with the file name).
            using (ViewerForm2 viewer = View(drf, MakeData(45)[0].Tables["Items"]))
            {
                int pages = viewer.GetTotalPage();
                viewer.ExportImage(ViewerForm2.ImageType.PNG, 1, pages, Path.Combine(outDir, "page.png"));
                Console.WriteLine("pages: {0}, images: {1}", pages, string.Join(", ", Directory.GetFiles(outDir, "page_*.png")));
                string pdf = Path.Combine(outDir, "sample.pdf");
                viewer.ExportPDF(pdf, 1, pages);
                Console.WriteLine("pdf: {0} ({1} bytes)", pdf, new FileInfo(pdf).Length);
                string xls = Path.Combine(outDir, "sample.xls");
                viewer.ExportXls(ViewerForm2.XlsExportType.FRAG, 1, pages, false, xls);
                Console.WriteLine("xls: {0} ({1} bytes)", xls, new FileInfo(xls).Length);
                string html = Path.Combine(outDir, "sample.html");
                try
                {
                    ExportHtml(viewer, html);
                }
                catch (System.ComponentModel.Win32Exception e)
                {
                    Console.WriteLine("html: written, not opened ({0})", e.Message);
                }
                Console.WriteLine("html: {0} ({1} bytes)", html, new FileInfo(html).Length);
            }

            // Cross-tab from a DataTable.
            ControlCrossTabTable crossTab = MakeCrossTab(SalesTable());
            Console.WriteLine("crosstab: {0} labels, pivot {1} rows x {2} columns", crossTab.Labels.Count,
                crossTab.cr.DataDestination.Rows.Count, crossTab.cr.DataDestination.Columns.Count);
            foreach (DataRow row in crossTab.cr.DataDestination.Rows)
            {
                Console.WriteLine("  " + string.Join(" | ", Array.ConvertAll(row.ItemArray, o => Convert.ToString(o))));
            }

            // Barcode and QR labels.
            foreach (EdrawType type in new[] { EdrawType.Barcode, EdrawType.QrBarcode })
            {
                ControlLabel label = new ControlLabel(new DzRectangle(10, 10, 240, 120));
                label.Text = "MELRALIA048";
                label.DrawingType = type;
                string png = Path.Combine(outDir, type + ".png");
                using (Bitmap bmp = new Bitmap(260, 140))
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(Color.White);
                    label.Draw(new PaintEventArgs(g, Rectangle.Empty));
                    bmp.Save(png, ImageFormat.Png);
                }
                Console.WriteLine("{0}: {1} image {2}x{3}", type, png, label.InnerImage.Width, label.InnerImage.Height);
            }
            return 0;
        }

        /// <summary>
        /// A list report: a title in the data header, a row of bound labels per record in the data band,
        /// a line under the title.
        /// </summary>
        public static ReportTemplate MakeTemplate()
        {
            ReportTemplate template = new ReportTemplate();
            template.Name = "sample";
            Report report = new Report(1);
            report.Id = Guid.NewGuid().ToString();
            report.Name = "Report1";

            BandData band = new BandData(new DzRectangle(0, 0, 100, 24));
            band.Name = "BandData1";
            band.DziName = "NewDataSet";
            band.DataTableName = "Items";

            BandDataHeader header = new BandDataHeader(new DzRectangle(0, 0, 100, 60));
            header.Name = "BandDataHeader1";
            ControlLabel title = new ControlLabel(new DzRectangle(0, 5, 400, 30));
            title.Name = "Title";
            title.Text = "품목 목록";
            title.Font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold);
            title.HorizontalTextAlignment = HorizontalAlign.Center;
            title.VerticalTextAlignment = VerticalAlign.Middle;
            title.NoBorder = true;
            header.ControlList.Add(title);
            ControlLine line = new ControlLine(new DzRectangle(0, 45, 600, 0), ControlLine.ELineType.Horizontal, new PointF(0, 45), new PointF(600, 45));
            line.Name = "TitleLine";
            header.ControlList.Add(line);
            band.ChildHeaderBands.Add(header);

            string[] fields = { "Code", "Name", "Amount" };
            for (int i = 0; i < fields.Length; i++)
            {
                ControlLabel cell = new ControlLabel(new DzRectangle(i * 200, 0, 200, 24));
                cell.Name = "Field" + fields[i];
                cell.DataType = DataTypes.DataLabel;
                cell.DziName = "NewDataSet";
                cell.DataTableName = "Items";
                cell.FieldName = fields[i];
                cell.Font = new Font(FontFamily.GenericSansSerif, 10);
                cell.VerticalTextAlignment = VerticalAlign.Middle;
                if (fields[i] == "Amount")
                {
                    // A report script: amounts over 40,000 print red and bold.
                    cell.StartBindScript = "if (DataSource.GetDataRow()[\"Amount\"] > 40000) { This.TextColor = Color.Red; This.FontBold = true; }";
                }
                band.ControlList.Add(cell);
            }

            report.Layers[1].Bands.Add(band);
            report.Layers[1].Bands.InSequence();
            foreach (ComponentsObject co in report.GetChildComponent<ComponentsObject>(true))
            {
                co.Id = Guid.NewGuid().ToString();
            }
            template.ReportList.Add(report);
            Common.SetParent(template);
            return template;
        }

        public static Form OpenDesigner(ReportTemplate template)
        {
            Form form = new Form();
            form.Text = "048 designer";
            form.Size = new Size(900, 700);
            uxReport ux = new uxReport();
            Common.UxReport = ux;
            ux.ReportTemplate = template;
            ux.Report = template.ReportList[0];
            ux.Dock = DockStyle.Fill;
            form.Controls.Add(ux);
            return form;
        }

        public static string SaveDrf(ReportTemplate template, string path)
        {
            template.SavedLocation = path;
            // Save answers the name of the file it wrote, next to SavedLocation.
            return Path.Combine(Path.GetDirectoryName(path), Common.Save(template, SaveFileType.DRF));
        }

        public static List<VirturePrintItems> SaveAndLoadPrintJobs(ReportTemplate template, DataSet data, string path)
        {
            VirturePrintItems job = new VirturePrintItems(Path.Combine(Path.GetDirectoryName(path), "job1.drv"));
            job.ReportTemplate = template;
            job.DataSet = data;
            job.PrintInfo.Copies = 2;
            Common.Save(path, new[] { job });
            return Common.LoadDra(path);
        }

        public static DzDataSet MakeData(int rows)
        {
            DataSet ds = new DataSet("NewDataSet");
            DataTable t = ds.Tables.Add("Items");
            t.Columns.Add("Code", typeof(string));
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Amount", typeof(decimal));
            for (int i = 1; i <= rows; i++)
            {
                t.Rows.Add("C" + i.ToString("000"), "품목 " + i, i * 1000m);
            }
            DzDataSet data = new DzDataSet();
            data.Add(ds);
            return data;
        }

        /// <summary>
        /// The report viewer on a DRF and one data table, headless, as the print module and fax callers
        /// open it; hosted in a panel, so an export error is thrown to the caller instead of shown in a box.
        /// </summary>
        public static ViewerForm2 View(string drf, DataTable table)
        {
            ViewerForm2 viewer = new ViewerForm2(false);
            viewer.ProgressVisible = false;
            viewer.UserAutoLaunch = false;
            viewer.IsNeedShow = false;
            viewer.TopLevel = false;
            new Panel().Controls.Add(viewer);
            viewer.SetScript(drf);
            viewer.SetRecordset(table.TableName, table.Copy());
            viewer.PreDraw();
            return viewer;
        }

        /// <summary>The viewer's HTML export, its save dialog answered with path as the user would.</summary>
        public static void ExportHtml(ViewerForm2 viewer, string path)
        {
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) => Example052.AnswerDialogs(path);
            answer.Start();
            try
            {
                viewer.ExportHtml();
            }
            finally
            {
                answer.Dispose();
            }
        }

        public static DataTable SalesTable()
        {
            DataTable t = new DataTable("Sales");
            t.Columns.Add("Region", typeof(string));
            t.Columns.Add("Quarter", typeof(string));
            t.Columns.Add("Amount", typeof(decimal));
            string[] regions = { "서울", "부산" };
            string[] quarters = { "Q1", "Q2" };
            decimal n = 10;
            foreach (string r in regions)
                foreach (string q in quarters)
                {
                    t.Rows.Add(r, q, n);
                    t.Rows.Add(r, q, n + 1);
                    n += 10;
                }
            return t;
        }

        public static ControlCrossTabTable MakeCrossTab(DataTable table)
        {
            List<CrossTabField> rows = new List<CrossTabField> { new CrossTabField("Region", ECrossTabFunctions.Sum) };
            List<CrossTabField> cols = new List<CrossTabField> { new CrossTabField("Quarter", ECrossTabFunctions.Sum) };
            List<CrossTabField> values = new List<CrossTabField> { new CrossTabField("Amount", ECrossTabFunctions.Sum) };
            ControlCrossTabTable crossTab = new ControlCrossTabTable(new DzRectangle(0, 0, 400, 120), rows, cols, values, new CrossTabOption());
            crossTab.Name = "CrossTab1";
            crossTab.MakePivotTable(table);
            return crossTab;
        }
    }
}
