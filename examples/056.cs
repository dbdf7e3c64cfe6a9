using System;
using System.IO;
using Melralia.Windows.Print.Dialog.Data;
using Melralia.Windows.Print.IPrintModule;

namespace Examples
{
    // 056: the print dialog's data. A virtual printer list (Print\Common\VirtualPrinter.ini under the
    // program's folder, beside the print options) gives the printers and papers; one screen's settings (margins, ratio,
    // orientation, printer, paper, approval box) are saved to <app>\Print and read back by a new dialog.
    // Examples.exe 056 [appFolder]
    public static class Example056
    {
        /// <summary>Installs the print options and a virtual printer list with two printers in Print\Common.</summary>
        public static void WriteVirtualPrinters(string appFolder)
        {
            string options = Path.Combine(appFolder, "Print", "Common");
            Directory.CreateDirectory(options);
            File.Copy(Path.Combine(Path.GetDirectoryName(typeof(Example056).Assembly.Location), "Print", "Common", "PrintOption.xml"), Path.Combine(options, "PrintOption.xml"), true);
            File.WriteAllLines(Path.Combine(options, "VirtualPrinter.ini"), new[]
            {
                "[common]", "localcomputername=PC01",
                "[OfficeLaser]", "port=LPT1", "default=true", "paper=A4,,,B5,,,A3", "papernumber=9,13,8",
                "[LabelPrinter]", "port=USB1", "default=false", "paper=A5", "papernumber=11"
            });
        }

        /// <summary>A dialog's data for the screen PAGE01 with two contents, its printers listed.</summary>
        public static CommonPrintData OpenDialog(string appFolder)
        {
            CommonPrintData data = new CommonPrintData();
            data.DynamicPrintSettings = data.ReadPrintOptionXml(Path.Combine(appFolder, "Print", "Common"));
            data.DynamicPrintSettings["ApplicationPath"] = appFolder;
            data.PlatformType = PlatformType.CrossPlatform;
            data.Product = ProductType.DZServerFx.ToString();
            data.SetInit(PrintDialogOptionType.NONE, 1, "PAGE01");
            data.AddContentsString("거래명세서", "SAMPLE1.drf");
            data.AddContentsString("세금계산서", "SAMPLE2.drf");
            data.InitDialog();
            data.ContentsSel = 1;
            return data;
        }

        public static string Describe(CommonPrintData data)
        {
            return string.Format("printer {0}, paper {1}, margin {2}/{3}, ratio {4}%, landscape {5}, approval {6} ({7})",
                data.PrinterSettings.PrinterName, data.PrinterSettings.PrinterPaperSize?.PaperName,
                data.PrinterSettings.PrinterPaperMargin.Left, data.PrinterSettings.PrinterPaperMargin.Top,
                data.PrinterSettings.Ratio, data.PrinterSettings.Landscape, data.DecisionSettings.bDecision, data.DecisionSettings.nDecisionPosition);
        }

        public static int Run(string[] args)
        {
            string app = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "print056-" + Guid.NewGuid().ToString("N"));
            WriteVirtualPrinters(app);
            string current = Environment.CurrentDirectory;
            Environment.CurrentDirectory = app;
            try
            {
                CommonPrintData dialog = OpenDialog(app);
                Console.WriteLine("== printers: " + string.Join(", ", dialog.lsPrinterItems.ConvertAll(p => p.Name + (p.Default ? " (default)" : ""))));
                Console.WriteLine("== papers of " + dialog.PrinterSettings.PrinterName + ": " + string.Join(", ", dialog.lsPrinterPaperSize.ConvertAll(p => p.PaperSize.PaperName + "=" + p.PaperSize.RawKind)));
                dialog.PrinterSettings.PrinterPaperMargin.Left = 25;
                dialog.PrinterSettings.PrinterPaperMargin.Top = 40;
                dialog.PrinterSettings.Ratio = 90;
                dialog.PrinterSettings.Landscape = true;
                dialog.PrinterSettings.PrinterPaperSize = dialog.lsPrinterPaperSize[1].PaperSize;
                dialog.DecisionSettings.bDecision = true;
                dialog.DecisionSettings.nDecisionPosition = DecisionSettings.Position.tail;
                Console.WriteLine("== saved:   " + Describe(dialog));
                dialog.SaveDlgItemAttr();
                foreach (string file in Directory.GetFiles(Path.Combine(app, "Print"), "*", SearchOption.AllDirectories))
                    Console.WriteLine("   " + file.Substring(app.Length + 1));

                CommonPrintData again = OpenDialog(app);
                Console.WriteLine("== loaded:  " + again.LoadDlgItemAttr() + ", " + Describe(again));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            return 0;
        }
    }
}
