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
    }
}
