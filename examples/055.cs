using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Melralia.ReportViewer.Viewer;
using Melralia.Windows.Print.Common;
using Melralia.Windows.Print.Factory;
using Melralia.Windows.Print.IPrintModule;

namespace Examples
{
    // 055: one print window at a time. A print dialog and its viewer are registered with the single
    // print module; while printing is busy a new print request is refused (the window in the way is
    // brought forward), once it waits both windows are closed. Then a report (a DRF made by the 048
    // designer) goes through the print controller and its dialog: PDF, preview, print to file (.dra), the
    // dialog's settings saved and read back, and a batch PDF.  Examples.exe 055 [outDir]
    public static class Example055
    {
        public static int Run(string[] args)
        {
            SinglePrintModule module = new SinglePrintModule();
            using (Form dialog = new Form { Text = "인쇄" })
            using (Form viewer = new Form { Text = "미리보기" })
            {
                dialog.Show();
                viewer.Show();
                module.AddPrintDialog(dialog);
                module.AddPrintViewer(viewer);
                module.ChangePrintBusy();
                Console.WriteLine("== busy: close allowed " + module.ClosePrintModule() + ", dialog open " + dialog.Visible + ", viewer open " + viewer.Visible);
                module.ChangePrintWait();
                Console.WriteLine("== waiting: close allowed " + module.ClosePrintModule() + ", dialog open " + dialog.Visible + ", viewer open " + viewer.Visible);
            }
            DraSettings dra = new DraSettings { PrintToDRA = true, SaveFileFullName = "월별집계.dra", BookMarkName = "1월" };
            dra.Reset();
            Console.WriteLine("== print-to-file settings after reset: " + dra.PrintToDRA + " '" + dra.SaveFileFullName + "'");
            return PrintThroughController(Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example055")));
        }

        /// <summary>
        /// The factory's first call warms up by building a controller and its dialog on a thread of its own.
        /// The program calls it at start, long before a screen prints. Mono's libgdiplus measures text unsafely
        /// from two threads (a dialog built on both at once crashed in pango or hung), so the host waits for
        /// the warm-up's closing trace line.
        /// </summary>
        public static IFactory WarmUpFactory()
        {
            using (WarmUpListener listener = new WarmUpListener())
            {
                Trace.Listeners.Add(listener);
                IFactory factory = StaticCreateFactory.CreateFactory();
                listener.Ended.Wait(60000);
                Trace.Listeners.Remove(listener);
                return factory;
            }
        }

        private class WarmUpListener : TraceListener
        {
            public readonly ManualResetEventSlim Ended = new ManualResetEventSlim();
            public override void Write(string message) { }
            public override void WriteLine(string message) { if (message.Contains("jitter end")) Ended.Set(); }
        }

        /// <summary>The calling screen's part: a controller, its data on request, and the dialog's buttons.</summary>
        public static int PrintThroughController(string outDir)
        {
            Directory.CreateDirectory(outDir);
            WarmUpFactory();
            string drf = Example048.SaveDrf(Example048.MakeTemplate(), Path.Combine(outDir, "monthly.drf"));
            DataTable items = Example048.MakeData(30)[0].Tables["Items"];

            IController ctl = StaticCreateFactory.CreateFactory().CreateControllerQUAMEVEL();
            ctl.OnPrintEventProc += (s, e) => { ctl.SetDataTable("Items", items.Copy()); return true; };
            ctl.SetInit(PrintDialogOptionType.Default, 0, "EX055");
            ctl.AddContentsString("월별집계", drf);
            ctl.PdfPathAndName = Path.Combine(outDir, "report.pdf");
            ctl.Print(PrintFlags.NOT_USING_PRINT_DLG, 0);
            Form dialog = ctl.SmartAOnlinePrintDialogForm;
            System.Windows.Forms.Application.DoEvents();
            Console.WriteLine("== dialog '" + dialog.Text + "' open " + dialog.Visible + ", printer '" + ctl.PrinterSettings.PrinterName + "'");

            ((Button)dialog.Controls["btnPDF"]).PerformClick();
            Report("pdf", ctl.PdfPathAndName);

            // The preview lays the report out in the dialog's own viewer area.
            ((Button)dialog.Controls["btn미리보기"]).PerformClick();
            System.Windows.Forms.Application.DoEvents();
            ViewerForm2 preview = All(dialog).OfType<ViewerForm2>().First();
            Control page = All(preview).FirstOrDefault(c => c is uxPage && c.Visible);
            Console.WriteLine("== preview: page {0} of {1}, page {2}", preview.GetCurrentPage(), preview.GetTotalPage(), page == null ? "not shown" : "shown " + page.Width + "x" + page.Height);

            DraSettings dra = StaticCreateFactory.CreateFactory().DraPrintSetting;
            dra.PrintToDRA = true;
            dra.SaveFileFullName = Path.Combine(outDir, "report.dra");
            dra.BookMarkName = "1월";
            ((Button)dialog.Controls["btn인쇄"]).PerformClick();
            dra.Reset();
            Report("print to file", Path.Combine(outDir, "report.dra"));

            // The dialog keeps its settings per page code: a margin saved here is read back by the next controller.
            ((NumericUpDown)dialog.Controls[9]).Value = 7;
            ((Button)dialog.Controls["btn설정 저장"]).PerformClick();
            dialog.Close();
            ctl.Dispose();
            using (IController again = StaticCreateFactory.CreateFactory().CreateControllerQUAMEVEL())
            {
                again.SetInit(PrintDialogOptionType.Default, 0, "EX055");
                again.AddContentsString("월별집계", drf);
                again.Print(PrintFlags.NOT_USING_PRINT_DLG, 0);
                Console.WriteLine("== settings read back: left margin " + again.PrinterSettings.PrinterPaperMargin.Left);
                again.SmartAOnlinePrintDialogForm.Close();
            }

            // Batch print without a dialog: the PDF goes to <exe>/_print/<design name>.PDF.
            using (IController batch = StaticCreateFactory.CreateFactory().CreateControllerQUAMEVEL())
            {
                batch.OnPrintEventProc += (s, e) => { batch.SetDataTable("Items", items.Copy()); return true; };
                batch.SetInit(PrintDialogOptionType.Default, 0, "EX055");
                batch.AddContentsString("월별집계", drf);
                batch.Print_일괄출력(PrintFlags.NOT_USING_HIDE_PORTAL, 0);
                Report("batch pdf", batch.PdfPathAndName);
            }
            return 0;
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }

        private static void Report(string job, string path)
        {
            Console.WriteLine("== {0}: {1} ({2})", job, path, File.Exists(path) ? new FileInfo(path).Length + " bytes" : "missing");
        }
    }
}
