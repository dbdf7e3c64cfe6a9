using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Forms;
using Melralia.ReportDesigner.Components.Environment;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    public class HCellTests
    {
        static string NewDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t065_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        static void WriteXls(string path, string value)
        {
            IWorkbook wb = new HSSFWorkbook();
            wb.CreateSheet("Sheet1").CreateRow(0).CreateCell(0).SetCellValue(value);
            using (FileStream fs = File.Create(path)) wb.Write(fs);
        }

        static ISheet ReadSheet(string path)
        {
            using (FileStream fs = File.OpenRead(path)) return WorkbookFactory.Create(fs).GetSheetAt(0);
        }

        static object NewExportManager()
        {
            Type t = typeof(Melralia.Framework.Windows.UI.Containers.FlexGrids.SpFlexGrid).Assembly
                .GetType("Melralia.Framework.Windows.UI.Containers.FlexGrids.OfficeExportManager");
            return Activator.CreateInstance(t, true);
        }

        static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);
        }

        [Fact]
        public void GridExportSavesAProtectedCellFileAndDeletesTheXls()
        {
            string dir = NewDir();
            WriteXls(Path.Combine(dir, "grid.xls"), "total");
            Call(NewExportManager(), "SetPassWord", "pw", dir, "grid.xls");
            Assert.False(File.Exists(Path.Combine(dir, "grid.xls")));
            ISheet sheet = ReadSheet(Path.Combine(dir, "grid.cell"));
            Assert.True(sheet.Protect);
            Assert.Equal("total", sheet.GetRow(0).GetCell(0).StringCellValue);
        }

        [Fact]
        public void StartHanCelOpensTheCellNamedFileVisibly()
        {
            string dir = NewDir();
            WriteXls(Path.Combine(dir, "grid.cell"), "opened");
            object oem = NewExportManager();
            Call(oem, "StartHanCel", Path.Combine(dir, "grid.xls"));
            HCell.Application app = (HCell.Application)oem.GetType().GetField("_hancelApp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(oem);
            Assert.True(app.Visible);
            HCell.Worksheet sheet = (HCell.Worksheet)app.ActiveWorkbook.Worksheets[1];
            Assert.NotNull(sheet.Cells);
            Assert.Equal(2, app.Workbooks.Count);
        }

        [Fact]
        public void ReportConversionSavesTheCellFileTheDialogNames()
        {
            string dir = NewDir();
            string xls = Path.Combine(dir, "report.xls"), target = Path.Combine(dir, "out.cell");
            WriteXls(xls, "report");
            HCellCreator creator = new HCellCreator { UserAutoLaunch = false };
            Assert.True(creator.isUseHCell());
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    FieldInfo owner = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    FileDialog dialog = owner == null ? null : owner.GetValue(f) as FileDialog;
                    if (dialog == null || !f.Visible) continue;
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = target;
                    ((Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                    return;
                }
            };
            timer.Start();
            bool result = creator.ConvertXlsToHCell(xls, "secret", "Report");
            timer.Stop();
            Assert.True(result);
            Assert.Equal("report", ReadSheet(target).GetRow(0).GetCell(0).StringCellValue);
        }

        // The document's connection point as the spreadsheet program offers it: it keeps each advised sink.
        // (Removing the last handler releases it as a COM object, which a managed one is not.)
        sealed class ConnectionPoints : IConnectionPointContainer, IConnectionPoint
        {
            public readonly Dictionary<int, object> Sinks = new Dictionary<int, object>();
            int _next;
            public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP) { ppCP = this; }
            public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum) { throw new NotSupportedException(); }
            public void Advise(object pUnkSink, out int pdwCookie) { pdwCookie = ++_next; Sinks[_next] = pUnkSink; }
            public void Unadvise(int dwCookie) { throw new NotSupportedException(); }
            public void GetConnectionInterface(out Guid pIID) { throw new NotSupportedException(); }
            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC) { ppCPC = this; }
            public void EnumConnections(out IEnumConnections ppEnum) { throw new NotSupportedException(); }
        }

        [Fact]
        public void DocumentEventsReachOnlyTheirOwnHandler()
        {
            ConnectionPoints points = new ConnectionPoints();
            Type t = typeof(HCell.IDocEvents).Assembly.GetType("HCell.IDocEvents_EventProvider");
            HCell.IDocEvents_Event events = (HCell.IDocEvents_Event)Activator.CreateInstance(t, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { points }, null);
            int changes = 0;
            HCell.IDocEvents_ChangeEventHandler handler = delegate { changes++; };
            events.Change += handler;
            bool cancel = false;
            foreach (HCell.IDocEvents sink in points.Sinks.Values) { sink.Change(null); sink.BeforeDoubleClick(null, ref cancel); }
            Assert.Equal(1, changes);
        }
    }
}
