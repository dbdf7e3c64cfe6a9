using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Melralia.ReportViewer.Viewer;

namespace Examples
{
    /// <summary>
    /// Part 052, the report viewer: opens a DRF report (made with the designer's save, e.g. by
    /// "Examples.exe 048 outDir") on ViewerForm2 with a data table, shows it, and exports it to PDF,
    /// Excel, PNG image, the .dra viewer file, HTML (answering its save dialog) and fax TIFF, then prints it to the default
    /// printer.
    /// Examples.exe 052 [report.drf|make] [outDir] [show]  ("show" keeps the viewer window open)
    /// </summary>
    public static class Example052
    {
        public static int Run(string[] args)
        {
            string outDir = Path.GetFullPath(args.Length > 1 ? args[1] : Path.Combine(Path.GetTempPath(), "example052"));
            bool show = args.Length > 2 && args[2] == "show";
            Directory.CreateDirectory(outDir);
            // "make" (or no argument) saves the designer's sample template as the report file.
            string drf = args.Length == 0 || args[0] == "make"
                ? Example048.SaveDrf(Example048.MakeTemplate(), Path.Combine(outDir, "report.drf"))
                : Path.GetFullPath(args[0]);
            Console.WriteLine("report: {0}", drf);

            // The viewer window on the report.
            using (ViewerForm2 viewer = new ViewerForm2())
            {
                viewer.ProgressVisible = false;
                viewer.UserAutoLaunch = false;
                viewer.SetScript(drf);
                viewer.SetRecordset("Items", Items(45));
                viewer.PreDraw();
                if (show)
                {
                    viewer.Show();
                    viewer.SetPageMove(1);
                    System.Windows.Forms.Application.Run(viewer);
                }
                else
                {
                    viewer.Show();
                    viewer.SetPageMove(1);
                    for (int i = 0; i < 20; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                    using (Bitmap bmp = new Bitmap(viewer.Width, viewer.Height))
                    {
                        viewer.DrawToBitmap(bmp, new Rectangle(0, 0, viewer.Width, viewer.Height));
                        bmp.Save(Path.Combine(outDir, "viewer.png"), ImageFormat.Png);
                    }
                }
                Console.WriteLine("view: {0} pages, page {1}, zoom {2}%", viewer.GetTotalPage(), viewer.GetCurrentPage(), viewer.GetZoom());
            }

            // Exports, headless as the print and fax callers use it.
            using (ViewerForm2 viewer = new ViewerForm2(false))
            {
                viewer.ProgressVisible = false;
                viewer.IsNeedShow = false;
                viewer.UserAutoLaunch = false;
                viewer.SetScript(drf);
                viewer.SetRecordset("Items", Items(45));
                viewer.PreDraw();
                int pages = viewer.GetTotalPage();

                string pdf = Path.Combine(outDir, "report.pdf");
                viewer.ExportPDF(pdf, 1, pages);
                Report("pdf", pdf);

                string xlsx = Path.Combine(outDir, "report.xlsx");
                viewer.ExportXls(ViewerForm2.XlsExportType.FRAG, 1, pages, false, xlsx);
                Report("excel", xlsx);

                string png = Path.Combine(outDir, "report.png");
                viewer.ExportImage(ViewerForm2.ImageType.PNG, 1, pages, png);
                foreach (string f in Directory.GetFiles(outDir, "report*.png")) Report("image", f);

                // The viewer file (.dra): the template with its data.
                string dra = Path.Combine(outDir, "report.dra");
                viewer.ExportDRA(dra, "report", false);
                Report("dra", dra);

                // HTML asks for its file name in a save dialog, then hands the file to the system to
                // open; with no program for it here a message box says so. The user answers both.
                string html = Path.Combine(outDir, "report.html");
                Timer answer = new Timer { Interval = 200 };
                answer.Tick += (s, e) => AnswerDialogs(html);
                answer.Start();
                viewer.ExportHtml(1, pages);
                answer.Dispose();
                Report("html", html);

                string tif = Path.Combine(outDir, "report.tif");
                viewer.ExportTiffForFax(1, pages, tif, false);
                Report("tiff", tif);

                // Print to the default printer (last: the viewer stays in print state afterwards).
                viewer.RunPrint();
                Console.WriteLine("print: sent to {0}", new System.Drawing.Printing.PrinterSettings().PrinterName);
            }
            return 0;
        }

        /// <summary>The user's part: types the file name into a save dialog and presses Save, and presses OK in a message box.</summary>
        public static void AnswerDialogs(string path)
        {
            foreach (Form form in System.Windows.Forms.Application.OpenForms)
            {
                if (!form.Modal) continue;
                ComboBox name = Find<ComboBox>(form, c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button button = Find<Button>(form, b => b.Text.Replace("&", "") == (name != null ? "Save" : "OK"));
                if (name != null) name.Text = path;
                if (button != null) button.PerformClick();
                return;
            }
        }

        private static T Find<T>(Control parent, Func<T, bool> match) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c is T t && match(t) ? t : Find(c, match);
                if (found != null) return found;
            }
            return null;
        }

        private static void Report(string job, string path)
        {
            Console.WriteLine("{0}: {1} ({2})", job, path, File.Exists(path) ? new FileInfo(path).Length + " bytes" : "missing");
        }

        public static DataTable Items(int rows)
        {
            DataTable t = new DataTable("Items");
            t.Columns.Add("Code", typeof(string));
            t.Columns.Add("Name", typeof(string));
            t.Columns.Add("Amount", typeof(decimal));
            for (int i = 1; i <= rows; i++)
            {
                t.Rows.Add("C" + i.ToString("000"), "품목 " + i, i * 1000m);
            }
            return t;
        }
    }
}
