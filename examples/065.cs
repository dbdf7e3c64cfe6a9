using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Environment;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Examples
{
    // 065: the spreadsheet program's interop, driven by its two callers against the stand-in program
    // (stubs/HCell). Examples.exe 065 [outdir]
    // A grid's .xls (made here, as the grid's export writes it) is saved as a password-protected .cell by
    // 034's OfficeExportManager.SetPassWord and opened by StartHanCel; a report's .xls is converted by
    // 048's HCellCreator (isUseHCell, ConvertXlsToHCell; the host answers its save dialog). Each .cell
    // written is read back and printed.
    public static class Example065
    {
        public static int Run(string[] args)
        {
            string outDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example065");
            Directory.CreateDirectory(outDir);

            // 034: the grid's export path (OfficeExportManager is internal to the library)
            WriteXls(Path.Combine(outDir, "grid.xls"), new[] { "DEPT", "NAME", "AMT" }, new object[] { "A", "Kim", 1200.0 }, new object[] { "B", "Lee", 800.0 });
            Type oemType = typeof(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid).Assembly
                .GetType("Melralia.Framework.Windows.UI.Containers.FlexGrids.OfficeExportManager");
            object oem = Activator.CreateInstance(oemType, true);
            Call(oem, "SetPassWord", "pw1234", outDir, "grid.xls");
            Console.WriteLine("SetPassWord: grid.xls {0}", File.Exists(Path.Combine(outDir, "grid.xls")) ? "still there" : "deleted");
            Print(Path.Combine(outDir, "grid.cell"));
            Call(oem, "StartHanCel", Path.Combine(outDir, "grid.xls"));
            HCell.Application app = (HCell.Application)oemType.GetField("_hancelApp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oem);
            Console.WriteLine("StartHanCel: visible={0}, workbooks={1}", app.Visible, app.Workbooks.Count);

            // 048: the report viewer's HCell export path
            string reportXls = Path.Combine(outDir, "report.xls");
            WriteXls(reportXls, new[] { "ITEM", "QTY" }, new object[] { "Paper", 3.0 }, new object[] { "Toner", 1.0 });
            HCellCreator creator = new HCellCreator { UserAutoLaunch = false };
            Console.WriteLine("isUseHCell: {0}", creator.isUseHCell());
            string target = Path.Combine(outDir, "report.cell");
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate { AnswerSaveDialog(target); };
            timer.Start();
            bool converted = creator.ConvertXlsToHCell(reportXls, "secret", "Report");
            timer.Stop();
            Console.WriteLine("ConvertXlsToHCell: {0}", converted);
            Print(target);
            return converted ? 0 : 1;
        }

        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        static void WriteXls(string path, string[] header, params object[][] rows)
        {
            IWorkbook wb = new HSSFWorkbook();
            ISheet sheet = wb.CreateSheet("Sheet1");
            IRow head = sheet.CreateRow(0);
            for (int c = 0; c < header.Length; c++) head.CreateCell(c).SetCellValue(header[c]);
            for (int r = 0; r < rows.Length; r++)
            {
                IRow row = sheet.CreateRow(r + 1);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    if (rows[r][c] is double) row.CreateCell(c).SetCellValue((double)rows[r][c]);
                    else row.CreateCell(c).SetCellValue(Convert.ToString(rows[r][c]));
                }
            }
            using (FileStream fs = File.Create(path)) wb.Write(fs);
        }

        static void Print(string path)
        {
            if (!File.Exists(path)) { Console.WriteLine("{0}: not written", path); return; }
            using (FileStream fs = File.OpenRead(path))
            {
                IWorkbook wb = WorkbookFactory.Create(fs);
                ISheet sheet = wb.GetSheetAt(0);
                Console.WriteLine("{0}: sheet {1}, protected={2}", path, sheet.SheetName, sheet.Protect);
                for (int r = 0; r <= sheet.LastRowNum; r++)
                {
                    List<string> cells = new List<string>();
                    foreach (ICell cell in sheet.GetRow(r)) cells.Add(cell.ToString());
                    Console.WriteLine("  " + string.Join(" | ", cells));
                }
            }
        }

        // The host's part: the save dialog gets the target file name and is confirmed.
        static void AnswerSaveDialog(string fileName)
        {
            foreach (Form f in Application.OpenForms)
            {
                FieldInfo ownerField = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                FileDialog dialog = ownerField == null ? null : ownerField.GetValue(f) as FileDialog;
                if (dialog == null || !f.Visible) continue;
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = fileName;
                ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                return;
            }
        }
    }
}
