using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Melralia.Framework.Windows.Interfaces;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using Melralia.Interface.Business;
using Melralia.Interface.Business.Logic;
using Melralia.Interface.Business.View;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;

namespace Examples
{
    // 034: the business data grid SpFlexGrid on a DataTable. Examples.exe 034 [outdir] [holdSeconds]
    // Opens a window (the host form gives the grid its workspace context) and runs each job of the grid:
    // edit/add/remove with row states, a code-help lookup, checked rows, footer sum, average, maximum and
    // minimum, subtotal rows, a header colour, sort and find, CSV and .xlsx export and cell zoom through the
    // grid's own right-click menu (the host answers the file and question dialogs), and a column layout
    // saved on resize and loaded by a new grid.
    public static class Example034
    {
        public static int Run(string[] args)
        {
            string outDir = args.Length > 0 ? args[0] : Path.Combine(Path.GetTempPath(), "example034");
            int hold = args.Length > 1 ? int.Parse(args[1]) : 0;
            Directory.CreateDirectory(outDir);
            HostForm form = new HostForm("BIZ034");
            SpFlexGrid grid = MakeGrid(form, "grid");
            grid.AllowSubTotal = true;
            grid.SetTotal(new[] { "DEPT" }, new[] { "AMT" });
            grid.ShowFooter = true;
            grid.UseContextMenuWithExcelTotal = true;
            grid.SetDataSource(MakeTable());
            form.Shown += delegate
            {
                try { RunJobs(form, grid, outDir); }
                catch (Exception ex) { Console.WriteLine("FAILED: " + ex); }
                if (hold > 0) { Timer t = new Timer { Interval = hold * 1000 }; t.Tick += delegate { t.Stop(); form.Close(); }; t.Start(); }
                else form.Close();
            };
            Application.Run(form);
            return 0;
        }

        public static SpFlexGrid MakeGrid(Form form, string name)
        {
            SpFlexGrid grid = new SpFlexGrid { Name = name, Dock = DockStyle.Fill };
            form.Controls.Add(grid);
            grid.BeginInit();
            grid.SetStart(1, 1, 6, 1);
            grid.SetColHeadName("S", "Dept", "Item", "Amount", "Memo");
            grid.SetColStyle(1, true, "Y;N");
            grid.SetColStyle(2, "DEPT", 80, true, typeof(string));
            grid.SetColStyle(3, "ITEM", 120, true, typeof(string));
            grid.SetColStyle(4, "AMT", 100, true, typeof(decimal));
            grid.SetColStyle(5, "MEMO", 120, true, typeof(string));
            grid.Cols["AMT"].MaskType = SpMaskTypeEnum.Currency;
            grid.SetCodeHelp("ITEM", "ITEM_HELP");
            grid.SetEnd();
            grid.EndInit();
            return grid;
        }

        public static DataTable MakeTable()
        {
            DataTable t = new DataTable("ledger");
            t.Columns.Add("S", typeof(string));
            t.Columns.Add("DEPT", typeof(string));
            t.Columns.Add("ITEM", typeof(string));
            t.Columns.Add("AMT", typeof(decimal));
            t.Columns.Add("MEMO", typeof(string));
            t.Rows.Add("N", "D1", "rent", 100m, "");
            t.Rows.Add("N", "D2", "rent", 70m, "");
            t.Rows.Add("N", "D1", "fee", 30m, "first");
            t.Rows.Add("N", "D2", "tax", 20m, "");
            return t;
        }

        static void Print(SpFlexGrid grid)
        {
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
            {
                if (grid.Rows[r].IsNode)
                    Console.WriteLine("    row {0}: [subtotal level {1}] AMT={2}", r, grid.Rows[r].Node.Level, grid.GetData(r, "AMT"));
                else
                    Console.WriteLine("    row {0}: {1,-3} {2,-6} {3,8} state={4}", r, grid.GetData(r, "DEPT"), grid.GetData(r, "ITEM"), grid.GetData(r, "AMT"), grid.GetDataRowState(r));
            }
        }

        static int FindDataRow(SpFlexGrid grid, string item)
        {
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                if (!grid.Rows[r].IsNode && item.Equals(grid.GetData(r, "ITEM"))) return r;
            return -1;
        }

        /// <summary>Types text into a cell through the grid's own editor, as a user would.</summary>
        public static void EditCell(SpFlexGrid grid, int row, string colName, string text)
        {
            SpFlexGridControlBase inner = grid.InnerGridControl;
            int col = grid.Cols[colName].Index;
            inner.Select(row, col);
            if (!inner.StartEditing(row, col)) throw new InvalidOperationException("editing did not start at " + row + "," + colName);
            inner.Editor.Text = text;
            inner.FinishEditing();
        }

        static void RunJobs(HostForm form, SpFlexGrid grid, string outDir)
        {
            Application.DoEvents();
            Console.WriteLine("[data] bound {0} rows; subtotal rows by DEPT over AMT:", grid.Rows.Count - grid.Rows.Fixed);
            Print(grid);

            // footer sum, average, maximum and minimum (the last three over DEPT D1 only), header colour
            SpFooter footer = grid.SpFooter;
            footer.RowCount = 4;
            string[] labels = { "합계", "평균 D1", "최대 D1", "최소 D1" };
            SpCalcEnum[] calcs = { SpCalcEnum.Sum, SpCalcEnum.AVG, SpCalcEnum.Max, SpCalcEnum.Min };
            for (int i = 0; i < 4; i++)
            {
                footer.SetData(i, grid.Cols["ITEM"].Index, labels[i]);
                footer.SetCompute(i, "AMT", calcs[i], i == 0 ? "" : "DEPT = 'D1'");
                Console.WriteLine("[footer] {0} of AMT = {1}", calcs[i], footer.GetData(i, grid.Cols["AMT"].Index));
            }
            Console.WriteLine("[footer] table sum {0}", ((DataTable)grid.DataSource).Compute("SUM(AMT)", ""));
            grid.SetHeaderColor(Color.SteelBlue);
            DataTable withTotals = grid.GetDataSourceWithSubTotal();
            Console.WriteLine("[subtotal] DataTable with subtotal rows: {0} rows", withTotals.Rows.Count);

            // edit, add, remove
            grid.AllowSubTotal = false;
            grid.SetDataSource(MakeTable());
            int rent = FindDataRow(grid, "rent");
            EditCell(grid, rent, "AMT", "150");
            Console.WriteLine("[edit] row {0} AMT -> {1}, state {2}", rent, grid.GetData(rent, "AMT"), grid.GetDataRowState(rent));
            grid.AddDataRow();
            int added = grid.Rows.Count - 1;
            grid.SetData(added, "DEPT", "D3");
            grid.SetData(added, "ITEM", "ink");
            grid.SetData(added, "AMT", 5m);
            Console.WriteLine("[add] row {0} ({1} {2}), state {3}", added, grid.GetData(added, "DEPT"), grid.GetData(added, "ITEM"), grid.GetDataRowState(added));
            grid.BeforeRemoveRow += delegate (object s, SpAddRowEventArgs e) { Console.WriteLine("[remove] BeforeRemoveRow row {0} ({1})", e.Row, e.NewDataRow["ITEM"]); };
            int tax = FindDataRow(grid, "tax");
            grid.RemoveRow(tax);
            Console.WriteLine("[remove] 'tax' row found after removal: {0}; data rows now {1}", FindDataRow(grid, "tax"), ((DataTable)grid.DataSource).Rows.Count);
            Console.WriteLine("[state] modified rows {0}, added rows {1}", grid.InnerGridControl.GetChanges(SpRowStateEnum.Modified).Rows.Count, grid.InnerGridControl.GetChanges(SpRowStateEnum.Added).Rows.Count);
            Print(grid);

            // lookup (code help)
            grid.CodeHelp += delegate (object s, SpCodeHelpEventArgs e)
            {
                Console.WriteLine("[lookup] CodeHelp raised: action={0} help={1} row={2} input='{3}' old='{4}'", e.Action, e.HelpID, e.Row, e.InputData, e.OldData);
            };
            EditCell(grid, FindDataRow(grid, "fee"), "ITEM", "fee2");

            // checked rows
            grid.SetCellCheck(FindDataRow(grid, "rent"), "S", CheckEnum.Checked);
            grid.SetCellCheck(FindDataRow(grid, "fee2"), "S", CheckEnum.Checked);
            Console.WriteLine("[check] checked rows {0}, checked data rows {1}: {2}", grid.GetCheckedRow("S").Count, grid.GetCheckedDataRow("S").Rows.Count, string.Join(",", Array.ConvertAll(grid.GetCheckedDataRow("S").Select(), r => r["ITEM"].ToString())));

            // sort and find
            grid.Sort(SpSortBehaviorEnum.Descending, "AMT");
            StringBuilder order = new StringBuilder();
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++) if (grid.GetData(r, "AMT") != null && grid.GetData(r, "AMT") != DBNull.Value) order.Append(grid.GetData(r, "AMT")).Append(' ');
            Console.WriteLine("[sort] AMT descending: {0}", order.ToString().Trim());
            Print(grid);
            grid.Select(grid.Rows.Fixed, grid.Cols["ITEM"].Index);
            grid.ShowFindDialog();
            SpFindDlg find = null;
            foreach (Form f in Application.OpenForms) if (f is SpFindDlg) find = (SpFindDlg)f;
            find.SelectedText = "fee2";
            bool found = find.FindNext();
            Console.WriteLine("[find] 'fee2' found={0} at row {1}: {2}", found, grid.Row, grid.GetData(grid.Row, "ITEM"));
            find.Close();

            // CSV and .xlsx through the right-click menu
            string csv = Path.Combine(outDir, "grid.csv");
            string xlsx = Path.Combine(outDir, "grid.xlsx");
            File.Delete(csv); File.Delete(xlsx);
            ClickMenu(grid, "mnuCsv_Total", csv);
            Console.WriteLine("[csv] {0}:", csv);
            foreach (string line in File.ReadAllLines(csv, Encoding.Default)) Console.WriteLine("    " + line);
            ClickMenu(grid, "mnuExcel_Total", xlsx);
            Console.WriteLine("[xlsx] {0}:", xlsx);
            using (FileStream fs = File.OpenRead(xlsx))
            {
                ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                for (int i = 0; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    List<string> cells = new List<string>();
                    if (row != null) foreach (ICell c in row.Cells) cells.Add(c.ToString());
                    Console.WriteLine("    " + string.Join(" | ", cells.ToArray()));
                }
            }
            string before = string.Join(",", Directory.GetFiles(outDir));
            bool asked = ClickMenu(grid, "mnuExcel_Display", null);
            Console.WriteLine("[xlsx] display export (date-gated): asked for a password or folder: {0}; new files: {1}", asked, string.Join(",", Directory.GetFiles(outDir)) == before ? "none" : "written");

            // tooltip: the pointer entering a cell asks ActivateToolTip for the cell's text
            grid.Cols["MEMO"].UseToolTip = true;
            grid.ActivateToolTip += delegate (object s, SpActivateToolTipEventArgs e) { Console.WriteLine("[tooltip] ActivateToolTip row {0} col {1}: '{2}'", e.Row, e.Col, e.Text); };
            Rectangle memoCell = grid.InnerGridControl.GetCellRect(FindDataRow(grid, "fee2"), grid.Cols["MEMO"].Index, false);
            Mouse(grid.InnerGridControl, "OnMouseMove", MouseButtons.None, memoCell.X + 5, memoCell.Y + 5);
            // cell zoom from the right-click menu, on the cell under the pointer
            ClickMenu(grid, "mnuZoom", null);
            foreach (Form f in Application.OpenForms.Cast()) if (f is ZoomCell) Console.WriteLine("[zoom] '{0}' shows '{1}'", f.Text, ((ZoomCell)f).ZoomText);

            // debug window: Ctrl+Alt on the grid opens it (closed again by the host)
            Answering(delegate
            {
                typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid.InnerGridControl, new object[] { new KeyEventArgs(Keys.Control | Keys.Alt | Keys.D) });
            }, f => Console.WriteLine("[debug] window opened: {0}", f.Text));

            // layout: widen a column by dragging its header border, then a new grid loads the width
            int amt = grid.Cols["AMT"].Index;
            SpFlexGridControlBase inner = grid.InnerGridControl;
            Rectangle head = inner.GetCellRect(0, amt, false);
            int x = head.Right - 1, y = head.Top + head.Height / 2;
            Mouse(inner, "OnMouseMove", MouseButtons.None, x, y);
            Mouse(inner, "OnMouseDown", MouseButtons.Left, x, y);
            Mouse(inner, "OnMouseMove", MouseButtons.Left, x + 60, y);
            Mouse(inner, "OnMouseUp", MouseButtons.Left, x + 60, y);
            string styles = Path.Combine(Path.Combine(Application.StartupPath, "flexstyles"), form.Context.Business.BusinessID + ".xml");
            Console.WriteLine("[layout] AMT width after drag {0}; saved {1}: {2}", grid.Cols["AMT"].Width, styles, File.Exists(styles));
            using (HostForm second = new HostForm("BIZ034"))
            {
                SpFlexGrid again = MakeGrid(second, "grid");
                Console.WriteLine("[layout] a new grid loads AMT width {0}", again.Cols["AMT"].Width);
            }
        }

        static void Mouse(Control c, string method, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(c, new object[] { new MouseEventArgs(button, button == MouseButtons.None ? 0 : 1, x, y, 0) });
        }

        /// <summary>
        /// Builds the grid's right-click menu the way the hosting framework does and clicks one item.
        /// A file dialog that opens is answered with fileName, and a yes/no question with No.
        /// </summary>
        public static bool ClickMenu(SpFlexGrid grid, string itemName, string fileName)
        {
            IContextMenu menuSource = grid;
            int count = menuSource.GetItemCount();
            ContextMenuStrip menu = new ContextMenuStrip();
            ToolStripMenuItem[] items = new ToolStripMenuItem[Math.Max(count, 16)];
            for (int i = 0; i < items.Length; i++) items[i] = new ToolStripMenuItem();
            menuSource.SetMenuItem(menu, items);
            ToolStripItem item = FindItem(menu.Items, itemName);
            if (item == null) throw new InvalidOperationException("no menu item " + itemName);
            DialogAnswerer answerer = new DialogAnswerer(fileName);
            try { item.PerformClick(); }
            finally { answerer.Stop(); }
            return answerer.Answered;
        }

        /// <summary>Runs job; a modal window it opens is reported to seen and closed.</summary>
        static void Answering(Action job, Action<Form> seen)
        {
            Timer t = new Timer { Interval = 200 };
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast())
                    if (f.Modal && !(f is HostForm)) { t.Stop(); seen(f); f.DialogResult = DialogResult.Cancel; return; }
            };
            t.Start();
            try { job(); } finally { t.Stop(); t.Dispose(); }
        }

        static ToolStripItem FindItem(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem i in items)
            {
                if (i.Name == name) return i;
                ToolStripMenuItem mi = i as ToolStripMenuItem;
                if (mi != null) { ToolStripItem sub = FindItem(mi.DropDownItems, name); if (sub != null) return sub; }
            }
            return null;
        }

        /// <summary>The user at the keyboard: types a file name into a file dialog and answers No to questions.</summary>
        sealed class DialogAnswerer
        {
            readonly string _fileName;
            readonly Timer _timer = new Timer { Interval = 200 };

            public DialogAnswerer(string fileName)
            {
                _fileName = fileName;
                _timer.Tick += delegate { Answer(); };
                _timer.Start();
            }

            public void Stop() { _timer.Stop(); _timer.Dispose(); }
            /// <summary>Whether any dialog came up.</summary>
            public bool Answered { get; private set; }

            void Answer()
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (!f.Visible) continue;
                    FieldInfo ownerField = f.GetType().GetField("owner", BindingFlags.Instance | BindingFlags.NonPublic);
                    FileDialog dialog = ownerField == null ? null : ownerField.GetValue(f) as FileDialog;
                    if (dialog != null && _fileName != null)
                    {
                        ComboBox name = (ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        Button save = (Button)typeof(FileDialog).GetField("openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                        name.Text = _fileName;
                        Answered = true;
                        save.PerformClick();
                        return;
                    }
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        Answered = true;
                        foreach (Control c in f.Controls)
                        {
                            Button b = c as Button;
                            if (b != null && (b.DialogResult == DialogResult.No || b.DialogResult == DialogResult.OK)) { b.PerformClick(); return; }
                        }
                        f.DialogResult = DialogResult.No;
                        return;
                    }
                    if (f.Modal && !(f is HostForm))
                    {
                        // any other question (message box, password): cancel it
                        Answered = true;
                        f.DialogResult = DialogResult.Cancel;
                        return;
                    }
                }
            }
        }

        static IEnumerable<Form> Cast(this FormCollection forms) { foreach (Form f in forms) yield return f; }

        /// <summary>The hosting screen: a business item with an S+ workspace, so the grid can keep its column layout per business.</summary>
        public sealed class HostForm : Form, IBusinessItem
        {
            public HostForm(string businessId)
            {
                Text = "034 SpFlexGrid";
                ClientSize = new Size(640, 360);
                Context = new Workspace(businessId);
            }
            public Workspace Context { get; private set; }
            public IWorkspaceContext WorkspaceContext { get { return Context; } }
            public IBusinessItem ParentBusinessItem { get { return null; } }
        }

        public sealed class Workspace : IWorkspaceContext, IBusinessInfo
        {
            public Workspace(string businessId) { BusinessID = businessId; BusinessType = BusinessTypeEnum.SPlus; }
            public string ID { get { return "WS-" + BusinessID; } }
            public IBusinessInfo Business { get { return this; } }
            public IWorkspaceConnection Connection { get { return null; } }
            public IBusinessItemContainer Container { get { return null; } }
            public string 제품코드 { get { return "1"; } }
            public string 키락ID { get { return string.Empty; } }
            public string 사용자ID { get { return "user"; } }
            public string 프로그램명 { get { return "Example034"; } }
            public IWorkspaceContext Clone() { return (Workspace)MemberwiseClone(); }
            public string BusinessID { get; set; }
            public string BusinessName { get; set; }
            public string ModuleID { get; set; }
            public string ModuleName { get; set; }
            public BusinessTypeEnum BusinessType { get; set; }
        }
    }
}
