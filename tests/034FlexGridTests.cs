using System;
using System.Data;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Examples;
using Melralia.Framework.Windows.UI.Containers.FlexGrids;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class FlexGridTests
    {
        static void WithGrid(Action<Example034.HostForm, SpFlexGrid> job, Action<SpFlexGrid> setUp = null)
        {
            Example034.HostForm form = new Example034.HostForm("T034" + Guid.NewGuid().ToString("N").Substring(0, 6));
            SpFlexGrid grid = Example034.MakeGrid(form, "grid");
            if (setUp != null) setUp(grid);
            grid.SetDataSource(Example034.MakeTable());
            Exception failure = null;
            form.Shown += delegate
            {
                try { job(form, grid); } catch (Exception ex) { failure = ex; }
                form.Close();
            };
            Application.Run(form);
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        static int RowOf(SpFlexGrid grid, string item)
        {
            for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                if (!grid.Rows[r].IsNode && item.Equals(grid.GetData(r, "ITEM"))) return r;
            return -1;
        }

        [Fact]
        public void EditedAddedAndRemovedRowsReadBackTheirState()
        {
            WithGrid((form, grid) =>
            {
                grid.SetDataSource(grid.DataSource);
                Assert.NotEqual(-1, RowOf(grid, "tax"));
                int rent = RowOf(grid, "rent");
                Example034.EditCell(grid, rent, "AMT", "150");
                Assert.Equal(150m, grid.GetData(rent, "AMT"));
                Assert.Equal(SpRowStateEnum.Modified, grid.GetDataRowState(rent));
                Assert.True(grid.AddDataRow());
                Assert.Equal(SpRowStateEnum.Added, grid.GetDataRowState(grid.Rows.Count - 1));
                int removedEvents = 0;
                grid.AfterRemoveRow += (s, e) => removedEvents++;
                grid.RemoveRow(RowOf(grid, "tax"));
                Assert.Equal(-1, RowOf(grid, "tax"));
                Assert.Equal(1, removedEvents);
                Assert.Equal(1, grid.InnerGridControl.GetChanges(SpRowStateEnum.Modified).Rows.Count);
            });
        }

        [Fact]
        public void TypedDigitsAreGroupedByTheNumberEditorAndStoredAsANumber()
        {
            WithGrid((form, grid) =>
            {
                SpFlexGridControlBase inner = grid.InnerGridControl;
                int row = RowOf(grid, "fee"), col = grid.Cols["AMT"].Index;
                inner.Select(row, col);
                Assert.True(inner.StartEditing(row, col, '1'));
                foreach (char c in "234")
                {
                    Message m = Message.Create(inner.Editor.Handle, 0x0102, (IntPtr)c, (IntPtr)1);
                    inner.Editor.WindowTarget.OnMessage(ref m);
                }
                Assert.IsType<SpNumericEditor>(inner.Editor);
                Assert.Equal("1,234", ((SpNumericEditor)inner.Editor).FormattedText);
                inner.FinishEditing();
                Assert.Equal(1234m, grid.GetData(row, "AMT"));
            });
        }

        [Fact]
        public void TypedDateFillsTheMaskAndIsStoredWithoutSeparators()
        {
            WithGrid((form, grid) =>
            {
                grid.Cols["MEMO"].MaskType = SpMaskTypeEnum.FullDate;
                SpFlexGridControlBase inner = grid.InnerGridControl;
                int row = RowOf(grid, "rent"), col = grid.Cols["MEMO"].Index;
                inner.Select(row, col);
                Assert.True(inner.StartEditing(row, col, '2'));
                foreach (char c in "0240105")
                {
                    Message m = Message.Create(inner.Editor.Handle, 0x0102, (IntPtr)c, (IntPtr)1);
                    inner.Editor.WindowTarget.OnMessage(ref m);
                }
                Assert.Equal("2024-01-05", inner.Editor.Text);
                inner.FinishEditing();
                Assert.Equal("20240105", grid.GetData(row, "MEMO"));
                row = RowOf(grid, "fee");
                inner.Select(row, col);
                Assert.True(inner.StartEditing(row, col, '2'));
                foreach (char c in "0250315\r")
                {
                    Message m = Message.Create(inner.Editor.Handle, c == '\r' ? 0x0100 : 0x0102, (IntPtr)c, (IntPtr)1);
                    inner.Editor.WindowTarget.OnMessage(ref m);
                }
                Assert.Equal("20250315", grid.GetData(row, "MEMO"));
            });
        }

        [Fact]
        public void TypedCorporationNumberFillsAllThirteenDigits()
        {
            WithGrid((form, grid) =>
            {
                grid.Cols["MEMO"].MaskType = SpMaskTypeEnum.CorporationNo;
                SpFlexGridControlBase inner = grid.InnerGridControl;
                int row = RowOf(grid, "rent"), col = grid.Cols["MEMO"].Index;
                inner.Select(row, col);
                Assert.True(inner.StartEditing(row, col, '1'));
                foreach (char c in "101111234567")
                {
                    Message m = Message.Create(inner.Editor.Handle, 0x0102, (IntPtr)c, (IntPtr)1);
                    inner.Editor.WindowTarget.OnMessage(ref m);
                }
                Assert.Equal("110111-1234567", inner.Editor.Text);
                inner.FinishEditing();
                Assert.Equal("1101111234567", grid.GetData(row, "MEMO"));
            });
        }

        [Fact]
        public void EditingALookupColumnRaisesCodeHelp()
        {
            WithGrid((form, grid) =>
            {
                SpCodeHelpEventArgs raised = null;
                grid.CodeHelp += (s, e) => raised = e;
                Example034.EditCell(grid, RowOf(grid, "fee"), "ITEM", "fee2");
                Assert.NotNull(raised);
                Assert.Equal("ITEM_HELP", raised.HelpID);
                Assert.Equal("fee2", raised.InputData);
                Assert.Equal("fee", raised.OldData);
            });
        }

        [Fact]
        public void CheckedRowsAreReturnedAsDataRows()
        {
            WithGrid((form, grid) =>
            {
                grid.SetCellCheck(RowOf(grid, "rent"), "S", CheckEnum.Checked);
                grid.SetCellCheck(RowOf(grid, "tax"), "S", CheckEnum.Checked);
                DataTable rows = grid.GetCheckedDataRow("S");
                Assert.Equal(2, rows.Rows.Count);
                Assert.Equal("rent", rows.Rows[0]["ITEM"]);
                Assert.Equal("tax", rows.Rows[1]["ITEM"]);
            });
        }

        [Fact]
        public void RangeCheckTogglesTheColumnItReads()
        {
            WithGrid((form, grid) =>
            {
                foreach (DataRow r in ((DataTable)grid.DataSource).Rows) r["MEMO"] = "N";
                MethodInfo range = typeof(SpFlexGridControlBase).GetMethod("SetCheckRange", BindingFlags.Instance | BindingFlags.NonPublic);
                range.Invoke(grid.InnerGridControl, new object[] { grid.Cols["MEMO"].Index, 1, 3 });
                Assert.Equal(new[] { "Y", "Y", "Y", "N" }, new[] { grid.GetData(1, "MEMO"), grid.GetData(2, "MEMO"), grid.GetData(3, "MEMO"), grid.GetData(4, "MEMO") });
                Assert.Equal(CheckEnum.Unchecked, grid.GetCellCheck(1, grid.Cols["S"].Index));
            }, grid => grid.SetColStyle(5, "MEMO", true, 60, "Y;N", typeof(string)));
        }

        [Fact]
        public void FooterSumAndSubtotalRowsMatchTheData()
        {
            WithGrid((form, grid) =>
            {
                grid.SpFooter.SetCompute(0, "AMT", SpCalcEnum.Sum, "");
                Assert.Equal(220m, Convert.ToDecimal(grid.SpFooter.GetData(0, grid.Cols["AMT"].Index)));
                decimal d1 = -1, d2 = -1;
                for (int r = grid.Rows.Fixed; r < grid.Rows.Count; r++)
                {
                    if (!grid.Rows[r].IsNode) continue;
                    string dept = Convert.ToString(grid.GetData(r - 1, "DEPT"));
                    if (dept == "D1") d1 = Convert.ToDecimal(grid.GetData(r, "AMT"));
                    if (dept == "D2") d2 = Convert.ToDecimal(grid.GetData(r, "AMT"));
                }
                Assert.Equal(130m, d1);
                Assert.Equal(90m, d2);
                DataTable untyped = Example034.MakeTable().Clone();
                untyped.Columns["DEPT"].DataType = typeof(object);
                foreach (DataRow r in Example034.MakeTable().Rows) untyped.ImportRow(r);
                grid.SetDataSource(untyped);
                Assert.Equal(130m, SubTotalOf(grid, "D1"));
                Assert.Equal(90m, SubTotalOf(grid, "D2"));
            }, grid => { grid.AllowSubTotal = true; grid.SetTotal(new[] { "DEPT" }, new[] { "AMT" }); grid.ShowFooter = true; });
        }

        static decimal SubTotalOf(SpFlexGrid grid, string dept)
        {
            for (int r = grid.Rows.Fixed + 1; r < grid.Rows.Count; r++)
                if (grid.Rows[r].IsNode && dept == Convert.ToString(grid.GetData(r - 1, "DEPT"))) return Convert.ToDecimal(grid.GetData(r, "AMT"));
            return -1;
        }

        [Fact]
        public void FooterAverageMaximumAndMinimumFollowTheRowFilter()
        {
            WithGrid((form, grid) =>
            {
                int amt = grid.Cols["AMT"].Index;
                grid.SpFooter.RowCount = 3;
                grid.SpFooter.SetCompute(0, "AMT", SpCalcEnum.AVG, "DEPT = 'D2'");
                grid.SpFooter.SetCompute(1, "AMT", SpCalcEnum.Max, "DEPT = 'D2'");
                grid.SpFooter.SetCompute(2, "AMT", SpCalcEnum.Min, "");
                Assert.Equal(45m, grid.SpFooter.GetData(0, amt));
                Assert.Equal(70m, grid.SpFooter.GetData(1, amt));
                Assert.Equal(20m, grid.SpFooter.GetData(2, amt));
            }, grid => grid.ShowFooter = true);
        }

        [Fact]
        public void FooterSumRoundsEachRowAndLeavesOutDeletedRows()
        {
            WithGrid((form, grid) =>
            {
                DataTable t = (DataTable)grid.DataSource;
                t.Rows[0]["AMT"] = 100.5m;
                t.Rows[2]["AMT"] = 30.7m;
                grid.Cols["AMT"].SetSumRfgMode(SpSumCalcOptionsEnum.Each, SpRfgEnum.Floor, 0);
                grid.SpFooter.SetCompute(0, "AMT", SpCalcEnum.Sum, "DEPT = 'D1'");
                Assert.Equal(130m, Convert.ToDecimal(grid.SpFooter.GetData(0, grid.Cols["AMT"].Index)));
                t.Rows[1].Delete();
                grid.SpFooter.SetCompute(0, "AMT", SpCalcEnum.Sum, "");
                Assert.Equal(150m, Convert.ToDecimal(grid.SpFooter.GetData(0, grid.Cols["AMT"].Index)));
            }, grid => grid.ShowFooter = true);
        }

        [Fact]
        public void SetHeaderColorPaintsTheColumnHeaders()
        {
            WithGrid((form, grid) =>
            {
                grid.SetHeaderColor(System.Drawing.Color.Red);
                SpFlexGridControlBase inner = grid.InnerGridControl;
                System.Drawing.Rectangle head = inner.GetCellRect(0, grid.Cols["AMT"].Index, false);
                using (System.Drawing.Bitmap shot = new System.Drawing.Bitmap(inner.Width, inner.Height))
                {
                    inner.DrawToBitmap(shot, new System.Drawing.Rectangle(0, 0, inner.Width, inner.Height));
                    Assert.Equal(System.Drawing.Color.Red.ToArgb(), shot.GetPixel(head.Left + 3, head.Top + 2).ToArgb());
                }
            });
        }

        [Fact]
        public void SortOrdersRowsAndFindMovesToTheMatch()
        {
            WithGrid((form, grid) =>
            {
                grid.Sort(SpSortBehaviorEnum.Ascending, "AMT");
                Assert.Equal(new object[] { 20m, 30m, 70m, 100m }, new[] { grid.GetData(1, "AMT"), grid.GetData(2, "AMT"), grid.GetData(3, "AMT"), grid.GetData(4, "AMT") });
                grid.ShowFindDialog();
                SpFindDlg find = null;
                foreach (Form f in Application.OpenForms) if (f is SpFindDlg) find = (SpFindDlg)f;
                find.SelectedText = "fee";
                Assert.True(find.FindNext());
                Assert.Equal("fee", grid.GetData(grid.Row, "ITEM"));
                find.Close();
            });
        }

        [Fact]
        public void CsvAndXlsxAreWrittenFromTheMenuAndReadBack()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t034" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            WithGrid((form, grid) =>
            {
                string csv = Path.Combine(dir, "g.csv"), xlsx = Path.Combine(dir, "g.xlsx");
                Example034.ClickMenu(grid, "mnuCsv_Total", csv);
                string[] lines = File.ReadAllLines(csv);
                Assert.Equal(",S,Dept,Item,Amount,Memo", lines[0]);
                Assert.Equal("3,N,D1,fee,30,first", lines[3]);
                Example034.ClickMenu(grid, "mnuExcel_Total", xlsx);
                using (FileStream fs = File.OpenRead(xlsx))
                {
                    ISheet sheet = new XSSFWorkbook(fs).GetSheetAt(0);
                    Assert.Equal("Item", sheet.GetRow(0).GetCell(2).StringCellValue);
                    Assert.Equal("tax", sheet.GetRow(4).GetCell(2).StringCellValue);
                    Assert.Equal(20d, sheet.GetRow(4).GetCell(3).NumericCellValue);
                }
            }, grid => grid.UseContextMenuWithExcelTotal = true);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void DisplayExcelExportStopsAtTheDateGate()
        {
            WithGrid((form, grid) => Assert.False(Example034.ClickMenu(grid, "mnuExcel_Display", null)));
        }

        [Fact]
        public void ClickOnAColumnHeaderIsReportedAsAColumnHeader()
        {
            WithGrid((form, grid) =>
            {
                SpHeaderTypeEnum? type = null;
                grid.HeaderClick += (s, e) => type = e.HeaderType;
                SpFlexGridControlBase inner = grid.InnerGridControl;
                System.Drawing.Rectangle head = inner.GetCellRect(0, grid.Cols["AMT"].Index, false);
                Mouse(inner, "OnMouseDown", MouseButtons.Left, head.Left + head.Width / 2, head.Top + 5);
                Mouse(inner, "OnMouseUp", MouseButtons.Left, head.Left + head.Width / 2, head.Top + 5);
                Assert.Equal(SpHeaderTypeEnum.ColumnHeader, type);
            });
        }

        [Fact]
        public void ColumnWidthSavedOnResizeIsLoadedByANewGrid()
        {
            WithGrid((form, grid) =>
            {
                SpFlexGridControlBase inner = grid.InnerGridControl;
                System.Drawing.Rectangle head = inner.GetCellRect(0, grid.Cols["AMT"].Index, false);
                int x = head.Right - 1, y = head.Top + 5;
                Mouse(inner, "OnMouseDown", MouseButtons.Left, x, y);
                Mouse(inner, "OnMouseUp", MouseButtons.Left, x + 40, y);
                Assert.Equal(140, grid.Cols["AMT"].Width);
                string file = Path.Combine(Path.Combine(Application.StartupPath, "flexstyles"), form.Context.Business.BusinessID + ".xml");
                try
                {
                    using (Example034.HostForm second = new Example034.HostForm(form.Context.Business.BusinessID))
                        Assert.Equal(140, Example034.MakeGrid(second, "grid").Cols["AMT"].Width);
                }
                finally { File.Delete(file); }
            });
        }

        static void Mouse(Control c, string method, MouseButtons button, int x, int y)
        {
            typeof(Control).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(MouseEventArgs) }, null)
                .Invoke(c, new object[] { new MouseEventArgs(button, 1, x, y, 0) });
        }
    }
}
