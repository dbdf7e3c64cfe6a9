using System;
using System.IO;
using Examples;
using Melralia.Windows.Print.Dialog.Data;
using Melralia.Windows.Print.IPrintModule;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class PrintDialogDataTests : IDisposable
    {
        readonly string app = Path.Combine(Path.GetTempPath(), "print056-" + Guid.NewGuid().ToString("N"));
        readonly string current = Environment.CurrentDirectory;

        public PrintDialogDataTests()
        {
            Example056.WriteVirtualPrinters(app);
            Environment.CurrentDirectory = app;
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = current;
            Directory.Delete(app, true);
        }

        [Fact]
        public void PrintSettingsAreSavedAndReadBackPerContent()
        {
            CommonPrintData dialog = Example056.OpenDialog(app);
            dialog.PrinterSettings.PrinterPaperMargin.Left = 25;
            dialog.PrinterSettings.Ratio = 90;
            dialog.PrinterSettings.Landscape = true;
            dialog.PrinterSettings.PrinterPaperSize = dialog.lsPrinterPaperSize[1].PaperSize;
            dialog.DecisionSettings.bDecision = true;
            dialog.SaveDlgItemAttr();
            Assert.Equal(25, dialog.PrinterSettings.PrinterPaperMargin.Left);

            CommonPrintData again = Example056.OpenDialog(app);
            Assert.True(again.LoadDlgItemAttr());
            Assert.Equal(35, again.PrinterSettings.PrinterPaperMargin.Left);
            Assert.Equal(90, again.PrinterSettings.Ratio);
            Assert.True(again.PrinterSettings.Landscape);
            Assert.Equal(13, again.PrinterSettings.PrinterPaperSize.RawKind);
            Assert.True(again.DecisionSettings.bDecision);

            again.ContentsSel = 0;
            Assert.False(again.LoadDlgItemAttr());
        }

        [Fact]
        public void VirtualPrintersGiveTheDefaultPrinterAndItsPapers()
        {
            CommonPrintData dialog = Example056.OpenDialog(app);
            Assert.Equal(new[] { "OfficeLaser", "LabelPrinter" }, dialog.lsPrinterItems.ConvertAll(p => p.Name));
            Assert.Equal("OfficeLaser", dialog.PrinterSettings.PrinterName);
            Assert.Equal(new[] { 9, 13, 8 }, dialog.lsPrinterPaperSize.ConvertAll(p => p.PaperSize.RawKind));
            Assert.Equal(827, dialog.lsPrinterPaperSize[0].PaperSize.Width);
            Assert.Equal(0, dialog.PaperSizeSel);
        }

        [Fact]
        public void MissingVirtualPrinterListIsReported()
        {
            File.Delete(Path.Combine(app, "Print", "Common", "VirtualPrinter.ini"));
            Assert.Throws<FileNotFoundException>(() => Example056.OpenDialog(app));
        }
    }
}
