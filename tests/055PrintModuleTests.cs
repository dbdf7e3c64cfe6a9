using System;
using System.IO;
using System.Windows.Forms;
using Melralia.Windows.Print.Factory;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class PrintModuleTests
    {
        [Fact]
        public void PrintWindowsCloseOnlyWhileNothingPrints()
        {
            SinglePrintModule module = new SinglePrintModule();
            using (Form dialog = new Form())
            using (Form viewer = new Form())
            {
                dialog.Show();
                viewer.Show();
                module.AddPrintDialog(dialog);
                module.AddPrintViewer(viewer);
                module.ChangePrintBusy();
                Assert.False(module.ClosePrintModule());
                Assert.True(dialog.Visible && viewer.Visible);

                module.ChangePrintWait();
                Assert.True(module.ClosePrintModule());
                Assert.False(dialog.Visible || viewer.Visible);
            }
        }

        /// <summary>
        /// The headline job, in its own process (the controller keeps its settings and batch output
        /// beside the program): a DRF report through the controller and its dialog to a PDF and to
        /// a print file, the dialog's settings saved and read back, and a batch PDF.
        /// </summary>
        [Fact]
        public void ReportPrintsThroughControllerAndDialog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t055_" + Guid.NewGuid().ToString("N"));
            string output = DigitalTests.RunExample("055 \"" + dir + "\"");
            byte[] pdf = File.ReadAllBytes(Path.Combine(dir, "report.pdf"));
            Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(pdf, 0, 4));
            Assert.True(new FileInfo(Path.Combine(dir, "report.dra")).Length > 0, output);
            Assert.Contains("settings read back: left margin 7", output);
            Assert.Matches(@"batch pdf: .*_print.monthly\.PDF \(\d+ bytes\)", output);
        }

        /// <summary>The dialog's preview button shows the report's first page in the dialog's viewer area.</summary>
        [Fact]
        public void DialogPreviewShowsTheReportPage()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t055_" + Guid.NewGuid().ToString("N"));
            string output = DigitalTests.RunExample("055 \"" + dir + "\"");
            Assert.Matches(@"preview: page 1 of \d+, page shown \d\d+x\d\d+", output);
        }
    }
}
