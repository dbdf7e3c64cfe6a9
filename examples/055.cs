using System;
using System.Windows.Forms;
using Melralia.Windows.Print.Factory;

namespace Examples
{
    // 055: one print window at a time. A print dialog and its viewer are registered with the single
    // print module; while printing is busy a new print request is refused (the window in the way is
    // brought forward), once it waits both windows are closed. The controller, its viewer and the
    // factory need the report viewer (052) and are not in the build yet.  Examples.exe 055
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
            return 0;
        }
    }
}
