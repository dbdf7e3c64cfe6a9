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

namespace Examples
{
    /// <summary>
    /// Part 048, the report designer's components: makes a template, opens it on the design surface,
    /// saves it as DRF and loads it again, renders its pages from a DataSet (PNG), writes them to a
    /// PDF, builds a cross-tab from a DataTable, and draws a barcode and a QR label.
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

            // Pages from a DataSet.
            DzDataSet data = MakeData(45);
            List<List<ComponentsObject>> pages = BuildPages(loaded, data);
            for (int i = 0; i < pages.Count; i++)
            {
                using (Bitmap page = DrawPage(loaded.ReportList[0], pages[i]))
                {
                    page.Save(Path.Combine(outDir, string.Format("page{0}.png", i + 1)), ImageFormat.Png);
                }
            }
            Console.WriteLine("pages: {0}", pages.Count);

            // PDF export of the same pages.
            string pdf = Path.Combine(outDir, "sample.pdf");
            WritePdf(loaded.ReportList[0], pages, pdf);
            Console.WriteLine("pdf: {0} ({1} bytes)", pdf, new FileInfo(pdf).Length);

            // Excel export of the same pages.
            string xls = Path.Combine(outDir, "sample.xls");
            WriteExcel(loaded, pages, xls);
            Console.WriteLine("xls: {0} ({1} bytes)", xls, new FileInfo(xls).Length);

            // Image export: one PNG per page.
            List<string> images = WriteImages(loaded.ReportList[0], pages, Path.Combine(outDir, "export.png"));
            Console.WriteLine("images: {0}", string.Join(", ", images));

            // HTML export: written, then handed to the system to open.
            string html = Path.Combine(outDir, "sample.html");
            try
            {
                WriteHtml(loaded, pages, html);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Console.WriteLine("html: written, not opened ({0})", e.Message);
            }
            Console.WriteLine("html: {0} ({1} bytes)", html, new FileInfo(html).Length);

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
        /// The host's page loop for one report: each page's components, as the report's bands bind
        /// them to the data.
        /// </summary>
        public static List<List<ComponentsObject>> BuildPages(ReportTemplate template, DzDataSet data)
        {
            globalprintinfo info = new globalprintinfo();
            info.PrintDataSet = data;
            info.Graphics = Graphics.FromImage(new Bitmap(1, 1));
            info.SetJintParams();
            info.PageNumber = 1;
            Report report = template.ReportList[0];
            report._dzPrintInfo = new DzPrintInfo();
            report.WasPrinted = false;
            report.setprintinfo(info);
            info.ReportList.Add(report);
            foreach (ComponentsObject co in report.GetChildComponent<ComponentsObject>(true))
            {
                co.DrawingSources = EDrawingSources.Printer;
                BandData dataBand = co as BandData;
                if (dataBand != null)
                {
                    // Bands with a table or chart print as one block.
                    dataBand.IsContainTypeDynamicTable = dataBand.ControlList.ContainType(typeof(Melralia.ReportDesigner.Components.Controls.DynamicTable.ControlDynamicTable));
                    dataBand.IsContainTypeCrossTable = dataBand.ControlList.ContainType(typeof(ControlCrossTabTable));
                    dataBand.IsContainTypeChart = dataBand.ControlList.ContainType(typeof(ControlChart));
                }
                if (co is BandObject)
                    report._dzPrintInfo.SetdrawingBandIndex(co.Id, 0);
            }
            report._dzPrintInfo.globalInfo = info;
            report.RunScriptOnBind(report._dzPrintInfo);

            List<List<ComponentsObject>> pages = new List<List<ComponentsObject>>();
            do
            {
                info.Components = new List<ComponentsObject>();
                info.PrintStartPosition = 0;
                info.SetReport();
                info.SetReportInfo(true);
                // Usable height of a page: the paper less the top and bottom margins.
                report._dzPrintInfo.PaperSize = new SizeF(1000000, report.PaperSize.Height);
                report._dzPrintInfo.PageEveryBottomMargin = new DzRectangle(0, 0, 1000000, report.PaperSize.Height - report.Margin.Top - report.Margin.Height);
                report._dzPrintInfo.HasMorePage = false;
                report.Drawgraphics();
                pages.Add(info.Components);
                info.PageNumber++;
            } while (report._dzPrintInfo.HasMorePage && pages.Count < 100);
            return pages;
        }

        public static Bitmap DrawPage(Report report, List<ComponentsObject> components)
        {
            Bitmap page = new Bitmap((int)report.PaperSize.Width, (int)report.PaperSize.Height);
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                foreach (ComponentsObject c in components)
                {
                    g.TranslateTransform(c.AbsoluteInViewerOffset.X, c.AbsoluteInViewerOffset.Y);
                    c._isViewerDraw = true;
                    c.Draw(new PaintEventArgs(g, Rectangle.Empty));
                    g.TranslateTransform(-c.AbsoluteInViewerOffset.X, -c.AbsoluteInViewerOffset.Y);
                }
            }
            return page;
        }

        public static void WritePdf(Report report, List<List<ComponentsObject>> pages, string path)
        {
            using (PdfCreator pdf = new PdfCreator())
            {
                pdf.UserAutoLaunch = false;
                pdf.FileName = path;
                pdf.SetFileStream();
                foreach (List<ComponentsObject> components in pages)
                {
                    pdf.SetPageOrientation(!report.PaperDirection);
                    pdf.NewPage();
                    using (Bitmap scratch = new Bitmap(1, 1))
                    using (Graphics g = Graphics.FromImage(scratch))
                    {
                        foreach (ComponentsObject c in components)
                        {
                            g.TranslateTransform(c.AbsoluteInViewerOffset.X, c.AbsoluteInViewerOffset.Y);
                            ComponentsObject item = c is ControlLabel ? c.Clone() : c;
                            item._isPdfPrint = true;
                            item.PDFGraphics = pdf.PDFGraphics;
                            item.Draw(new PaintEventArgs(g, Rectangle.Empty));
                            item._isPdfPrint = false;
                            g.TranslateTransform(-c.AbsoluteInViewerOffset.X, -c.AbsoluteInViewerOffset.Y);
                        }
                    }
                }
                pdf.WritePDF();
            }
        }

        public static void WriteExcel(ReportTemplate template, List<List<ComponentsObject>> pages, string path)
        {
            ExcelCreator excel = new ExcelCreator(template.Name);
            excel.setFileName(false, false, path);
            excel.SetReportTemplate(template);
            foreach (List<ComponentsObject> components in pages)
            {
                excel.ExcelExport(components);
            }
            excel.WriteXLS(false);
        }

        public static void WriteHtml(ReportTemplate template, List<List<ComponentsObject>> pages, string path)
        {
            HtmlCreator html = new HtmlCreator(path);
            html.SetReportTemplate(template);
            Report report = template.ReportList[0];
            foreach (List<ComponentsObject> components in pages)
            {
                html.HtmlExport(new List<ComponentsObject>(components), Size.Round(report.PaperSize));
            }
            html.WriteHtml();
        }

        public static List<string> WriteImages(Report report, List<List<ComponentsObject>> pages, string path)
        {
            List<string> written = new List<string>();
            ImageCreator images = new ImageCreator(Path.GetFileNameWithoutExtension(path));
            images.UserAutoLaunch = false;
            images.ImageFormat = ImageFormat.Png;
            images.ExportScale = 1;
            images.Width = (int)report.PaperSize.Width;
            images.Height = (int)report.PaperSize.Height;
            images.SetFileName(path);
            foreach (List<ComponentsObject> components in pages)
            {
                images.newImage();
                Graphics g = images.Graphics;
                foreach (ComponentsObject c in components)
                {
                    g.TranslateTransform(c.AbsoluteInViewerOffset.X, c.AbsoluteInViewerOffset.Y);
                    c._isViewerDraw = true;
                    c.Draw(new PaintEventArgs(g, Rectangle.Empty));
                    g.TranslateTransform(-c.AbsoluteInViewerOffset.X, -c.AbsoluteInViewerOffset.Y);
                }
                images.OnPrintPageExport();
                written.Add(images.SaveFileName);
            }
            images.WriteToFile(false);
            return written;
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
