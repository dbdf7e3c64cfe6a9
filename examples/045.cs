using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melralia.PrintHelper.Bill36524;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Interface;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.Windows.Print.Dialog.UI.Quamevel;

namespace Examples
{
    // 045: the tax-invoice print helper. Two invoice layouts (DRFs made with the 048 designer) are put
    // where the helper looks (print/kor in the program's folder), JSON rows are the invoice data; the
    // helper opens the controller's full settings dialog, and the example clicks its PDF button and
    // answers the save dialog as the user would.  Examples.exe 045 [outDir] [rows.json]
    public static class Example045
    {
        public static int Run(string[] args)
        {
            string outDir = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example045"));
            Directory.CreateDirectory(outDir);
            string json = args.Length > 1 ? File.ReadAllText(args[1])
                : "[{\"Code\":\"20261214-01\",\"Name\":\"사무용품 공급가액\",\"Amount\":50000},{\"Code\":\"20261214-02\",\"Name\":\"부가세\",\"Amount\":5000}]";
            // print/kor of the program's folder holds the invoice layouts alone: other examples' layouts are taken out first.
            string layouts = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "print", "kor");
            if (Directory.Exists(layouts)) Directory.Delete(layouts, true);
            Directory.CreateDirectory(layouts);
            for (int i = 1; i <= 2; i++)
            {
                ReportTemplate template = Example048.MakeTemplate();
                // The helper hands its rows over as an unnamed table, which the viewer's data set names Table1.
                foreach (IDataBindContainer item in template.ReportList[0].GetChildComponent<ComponentsObject>(true).OfType<IDataBindContainer>())
                {
                    if (item.DataTableName == "Items") item.DataTableName = "Table1";
                }
                Example048.SaveDrf(template, Path.Combine(layouts, "bill36524_" + i + ".drf"));
            }

            Example055.WarmUpFactory();
            new Bill36524PrintHelper(true, json).ShowPrintDialog(null, null);
            Form dialog = System.Windows.Forms.Application.OpenForms.Cast<Form>().Last();
            System.Windows.Forms.Application.DoEvents();
            ComboBox contents = (ComboBox)dialog.Controls[1];
            Console.WriteLine("== dialog '{0}' open {1}, layouts: {2}", dialog.Text, dialog.Visible, string.Join(", ", contents.Items.Cast<object>()));

            string pdf = Path.Combine(outDir, "bill36524.pdf");
            File.Delete(pdf);
            Timer answer = new Timer { Interval = 200 };
            answer.Tick += (s, e) => AnswerSaveDialog(answer, pdf);
            answer.Start();
            ((Button)dialog.Controls["btnPDF"]).PerformClick();
            answer.Dispose();
            Console.WriteLine("== pdf: {0} ({1})", pdf, File.Exists(pdf) ? new FileInfo(pdf).Length + " bytes" : "missing");
            // The helper switches options off by mode when it prints, and by the layout the user picks.
            PrintDialogSuperPlus settings = (PrintDialogSuperPlus)dialog;
            Console.WriteLine("== printed: PerPageEnable {0}", settings.DynamicPrintSettings["PerPageEnable"]);
            contents.SelectedIndex = 1;
            Console.WriteLine("== layout 2 picked: SealImpressionEnable {0}", settings.DynamicPrintSettings["SealImpressionEnable"]);
            dialog.Close();
            return File.Exists(pdf) ? 0 : 1;
        }

        /// <summary>The user's part in the save dialog: types the file name and presses Save.</summary>
        private static void AnswerSaveDialog(Timer timer, string path)
        {
            Form form = System.Windows.Forms.Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
            if (form == null) return;
            Control[] all = All(form).ToArray();
            ComboBox name = all.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            Button save = all.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Save");
            if (name == null || save == null) return;
            timer.Stop();
            name.Text = path;
            save.PerformClick();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in All(c)) yield return child;
            }
        }
    }
}
