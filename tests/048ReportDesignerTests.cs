using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Bands;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.Components.ReportFrame;
using Melralia.ReportDesigner.DataSchema;
using Xunit;
using ZXing;

namespace Tests
{
    public class ReportDesignerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "t048_" + Guid.NewGuid().ToString("N"));

        public ReportDesignerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void DesignSurfacePaintsTheTemplatesBands()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            using (System.Windows.Forms.Form form = Examples.Example048.OpenDesigner(template))
            using (Bitmap bmp = new Bitmap(900, 700))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                form.Show();
                uxReport ux = (uxReport)form.Controls[0];
                typeof(System.Windows.Forms.Control).GetMethod("OnPaint", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                    .Invoke(ux, new object[] { new System.Windows.Forms.PaintEventArgs(g, new Rectangle(0, 0, 900, 700)) });

                // The data header band is painted misty rose right of its title label, and the data band pale turquoise.
                Assert.Equal(Color.MistyRose.ToArgb(), bmp.GetPixel(700, 70).ToArgb());
                Assert.Equal(Color.PaleTurquoise.ToArgb(), bmp.GetPixel(700, 110).ToArgb());
                form.Close();
            }
        }

        [Fact]
        public void DesignerUndoesMoreThanAHundredMoves()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            using (System.Windows.Forms.Form form = Examples.Example048.OpenDesigner(template))
            {
                uxReport ux = (uxReport)form.Controls[0];
                ux.AfterLoad();
                ControlLabel amount = template.GetChildComponent<ControlLabel>(true).Cast<ControlLabel>().Single(l => l.Name == "FieldAmount");
                amount.Selected = true;
                template.SelectedObjectList.Add(amount);
                try
                {
                    // The 101st move puts the first hundred in a history file, which the 101st undo reads back.
                    for (int i = 0; i < 101; i++)
                    {
                        ux.MoveControl(-1, 0, false);
                    }
                    for (int i = 0; i < 101; i++)
                    {
                        ux.Undo();
                    }
                }
                finally
                {
                    ux.UndoManager.DeleteHistoryFolder();
                }

                amount = template.GetChildComponent<ControlLabel>(true).Cast<ControlLabel>().Single(l => l.Name == "FieldAmount");
                Assert.Equal(400f, amount.Rectangle.X);
            }
        }

        [Fact]
        public void TableAndFileDroppedOnAZoomedDesignerGoToTheBandUnderThePointer()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            using (System.Windows.Forms.Form form = Examples.Example048.OpenDesigner(template))
            {
                form.Show();
                uxReport ux = (uxReport)form.Controls[0];
                ux.Report.Scale = 2;
                System.Windows.Forms.TreeNode table = new System.Windows.Forms.TreeNode("NewDataSet").Nodes.Add("Orders");
                table.Tag = new Melralia.ReportDesigner.Components.DataSchema.DZITable();
                // At zoom 2 the data band, right of its labels, is under client point (1400, 220): page point (700, 110).
                Point screen = ux.PointToScreen(new Point(1400, 220));
                ux.DoDragAndDrop(new System.Windows.Forms.DragEventArgs(new System.Windows.Forms.DataObject(table), 0, screen.X, screen.Y,
                    System.Windows.Forms.DragDropEffects.All, System.Windows.Forms.DragDropEffects.All));

                Assert.Equal("Orders", template.GetChildComponent<BandData>(true).Cast<BandData>().Single().DataTableName);
                // A picture file dropped at the same point becomes an image label at page point (700, 110).
                System.Windows.Forms.DataObject file = new System.Windows.Forms.DataObject();
                file.SetData(System.Windows.Forms.DataFormats.FileDrop, new[] { "pic.png" });
                ux.DoDragAndDrop(new System.Windows.Forms.DragEventArgs(file, 0, screen.X, screen.Y,
                    System.Windows.Forms.DragDropEffects.All, System.Windows.Forms.DragDropEffects.All));
                ControlLabel picture = template.GetChildComponent<ControlLabel>(true).Cast<ControlLabel>().Single(l => l.Text == "pic.png");
                Assert.IsType<BandData>(picture.Parent);
                form.Close();
            }
        }

        [Fact]
        public void TemplateSavedAsDrfLoadsWithItsBindings()
        {
            string drf = Examples.Example048.SaveDrf(Examples.Example048.MakeTemplate(), Path.Combine(_dir, "t.drf"));

            ReportTemplate loaded = Common.LoadDrf(drf);

            List<ControlLabel> labels = loaded.GetChildComponent<ControlLabel>(true).Cast<ControlLabel>().ToList();
            Assert.Equal("품목 목록", labels.Single(l => l.Name == "Title").Text);
            ControlLabel amount = labels.Single(l => l.Name == "FieldAmount");
            Assert.Equal("Amount", amount.FieldName);
            Assert.Equal(DataTypes.DataLabel, amount.DataType);
            Assert.Equal(new RectangleF(400, 0, 200, 24), (RectangleF)amount.Rectangle);
            Assert.Single(loaded.GetChildComponent<ControlLine>(true));
        }

        [Fact]
        public void PrintJobPackageKeepsTemplateDataAndPrinterSettings()
        {
            List<VirturePrintItems> jobs = Examples.Example048.SaveAndLoadPrintJobs(
                Examples.Example048.MakeTemplate(), Examples.Example048.MakeData(3)[0], Path.Combine(_dir, "jobs.dra"));

            VirturePrintItems job = Assert.Single(jobs);
            Assert.Equal(2, job.PrintInfo.Copies);
            Assert.Equal("C003", job.DataSet.Tables["Items"].Rows[2]["Code"]);
            Assert.Contains(job.ReportTemplate.GetChildComponent<ControlLabel>(true).Cast<ControlLabel>(), l => l.FieldName == "Amount");
        }

        [Fact]
        public void ViewerLaysTheRowsOutFromTheDataSetAndRunsTheBindScripts()
        {
            string drf = Examples.Example048.SaveDrf(Examples.Example048.MakeTemplate(), Path.Combine(_dir, "t.drf"));
            string path = Path.Combine(_dir, "t.html");
            using (Melralia.ReportViewer.Viewer.ViewerForm2 viewer = Examples.Example048.View(drf, Examples.Example048.MakeData(45)[0].Tables["Items"]))
            {
                Assert.Equal(2, viewer.GetTotalPage());
                ExportHtml(viewer, path);
            }

            // Each label as the HTML export places it: its style and its text.
            var cells = System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(path), "style=\"([^\"]*top:(\\d+)px[^\"]*)\">\\s*([^<]*?)\\s*</p>")
                .Cast<System.Text.RegularExpressions.Match>()
                .Select(m => new { Style = m.Groups[1].Value, Top = int.Parse(m.Groups[2].Value), Text = System.Net.WebUtility.HtmlDecode(m.Groups[3].Value) }).ToList();
            Assert.Single(cells, c => c.Text == "품목 목록");
            var codes = cells.Where(c => c.Text.StartsWith("C0")).ToList();
            Assert.Equal(Enumerable.Range(1, 45).Select(i => "C" + i.ToString("000")), codes.Select(c => c.Text));
            Assert.True(codes.Zip(codes.Skip(1), (a, b) => b.Top > a.Top).All(x => x));    // each row under the last
            Assert.Contains("left:438px;top:98px;width:200;height:24;", cells.First(c => c.Text == "1000").Style);
            Assert.Contains("color:Red;font-weight:bold", cells.Single(c => c.Text == "45000").Style);    // set by the label's bind script
            Assert.DoesNotContain("color:Red", cells.Single(c => c.Text == "40000").Style);
        }

        private static void ExportHtml(Melralia.ReportViewer.Viewer.ViewerForm2 viewer, string path)
        {
            try
            {
                Examples.Example048.ExportHtml(viewer, path);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // written, but no program here opens .html files
            }
        }

        [Fact]
        public void ForegroundBandsBindScriptSetsTheTextOfEachPage()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            Melralia.ReportDesigner.Components.Bands.BandForeGround foreground = (Melralia.ReportDesigner.Components.Bands.BandForeGround)template.ReportList[0].Layers[2].Bands[0];
            ControlLabel stamp = new ControlLabel(new DzRectangle(600, 0, 120, 24));
            stamp.Id = Guid.NewGuid().ToString();
            stamp.Text = "stamp";
            foreground.ControlList.Add(stamp);
            foreground.StartBindScript = "This.ControlList.ToArray()[0].Text = 'P' + DataSource.PageNumber;";
            Common.SetParent(template);
            string drf = Examples.Example048.SaveDrf(template, Path.Combine(_dir, "t.drf"));
            string path = Path.Combine(_dir, "t.html");
            using (Melralia.ReportViewer.Viewer.ViewerForm2 viewer = Examples.Example048.View(drf, Examples.Example048.MakeData(45)[0].Tables["Items"]))
            {
                ExportHtml(viewer, path);
            }

            var stamps = System.Text.RegularExpressions.Regex.Matches(File.ReadAllText(path), ">\\s*(P\\d+|stamp)\\s*<").Cast<System.Text.RegularExpressions.Match>();
            Assert.Equal(new[] { "P1", "P2" }, stamps.Select(m => m.Groups[1].Value));
        }

        [Fact]
        public void CrossTabSumsTheValuesPerRowAndColumn()
        {
            ControlCrossTabTable crossTab = Examples.Example048.MakeCrossTab(Examples.Example048.SalesTable());

            DataTable pivot = crossTab.cr.DataDestination;
            Assert.Equal(new object[] { "서울", 21m, 41m, 62m }, pivot.Select("Region = '서울'")[0].ItemArray);
            Assert.Equal(new object[] { "부산", 61m, 81m, 142m }, pivot.Select("Region = '부산'")[0].ItemArray);
            Assert.Equal(204m, pivot.Rows[pivot.Rows.Count - 1][3]);
        }

        [Fact]
        public void CrossTabAverageLeavesEmptyCellsOut()
        {
            DataTable sales = Examples.Example048.SalesTable();
            sales.Rows.Add("서울", "Q1", DBNull.Value);
            ControlCrossTabTable crossTab = new ControlCrossTabTable(new DzRectangle(0, 0, 400, 120),
                new List<CrossTabField> { new CrossTabField("Region", ECrossTabFunctions.None) }, new List<CrossTabField> { new CrossTabField("Quarter", ECrossTabFunctions.None) },
                new List<CrossTabField> { new CrossTabField("Amount", ECrossTabFunctions.Avg) }, new CrossTabOption());

            crossTab.MakePivotTable(sales);

            Assert.Equal(new object[] { "서울", 10.5m, 20.5m }, crossTab.cr.DataDestination.Select("Region = '서울'")[0].ItemArray);
        }

        [Fact]
        public void CrossTabSubtotalsCountEachGroupOnce()
        {
            DataTable sales = new DataTable();
            foreach (string column in new[] { "A", "B", "C", "D" })
            {
                sales.Columns.Add(column, typeof(string));
            }
            sales.Columns.Add("Amount", typeof(decimal));
            decimal n = 1;
            foreach (string a in new[] { "a1", "a2" })
                foreach (string b in new[] { "b1", "b2" })
                    foreach (string c in new[] { "c1", "c2" })
                    {
                        sales.Rows.Add(a, b, c, "d", n);
                        n *= 2;
                    }
            Func<string[], ECrossTabFunctions[], string[], ECrossTabFunctions[], DataTable> pivot = (rows, rowFunctions, cols, colFunctions) =>
            {
                ControlCrossTabTable crossTab = new ControlCrossTabTable(new DzRectangle(0, 0, 800, 400),
                    rows.Select((f, i) => new CrossTabField(f, rowFunctions[i])).ToList(), cols.Select((f, i) => new CrossTabField(f, colFunctions[i])).ToList(),
                    new List<CrossTabField> { new CrossTabField("Amount", ECrossTabFunctions.Sum) }, new CrossTabOption());
                crossTab.MakePivotTable(sales);
                return crossTab.cr.DataDestination;
            };
            ECrossTabFunctions sum = ECrossTabFunctions.Sum, none = ECrossTabFunctions.None;

            // Three levels across: c1, c2, b-subtotal, ..., a-subtotal, ..., grand total.
            Assert.Equal(new object[] { "d", 1m, 2m, 3m, 4m, 8m, 12m, 15m, 16m, 32m, 48m, 64m, 128m, 192m, 240m, 255m },
                pivot(new[] { "D" }, new[] { none }, new[] { "A", "B", "C" }, new[] { sum, sum, sum }).Rows[0].ItemArray);
            // Three levels down: the a2 subtotal and the grand total.
            DataTable down = pivot(new[] { "A", "B", "C" }, new[] { sum, sum, sum }, new[] { "D" }, new[] { none });
            Assert.Equal(240m, down.Rows[13][3]);
            Assert.Equal(255m, down.Rows[14][3]);
            // Subtotals placed before their group, with the grand total last and two row headers.
            Assert.Equal(new object[] { "c1", "d", 5m, 1m, 4m, 80m, 16m, 64m, 85m },
                pivot(new[] { "C", "D" }, new[] { none, none }, new[] { "A", "B" }, new[] { sum, ECrossTabFunctions.PreviousSum }).Rows[0].ItemArray);
        }

        /// <summary>
        /// A cross tab too low on the page to start its header there: the page breaks, and the band is bound to
        /// its own table again with the drawing offset undone, whether or not the pivot is among the print data.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CrossTabBreakingBeforeItsHeaderLeavesTheBandAsItWas(bool pivotInPrintData)
        {
            BandData band = Examples.Example048.MakeTemplate().GetChildComponent<BandData>(true).Cast<BandData>().Single();
            band.DataTableName = "Sales";
            ControlCrossTabTable crossTab = Examples.Example048.MakeCrossTab(Examples.Example048.SalesTable());
            crossTab.Parent = band;
            crossTab.Rectangle.X = 10;
            DataSet data = new DataSet("NewDataSet");
            data.Tables.Add(Examples.Example048.SalesTable());
            if (pivotInPrintData)
            {
                data.Tables.Add(crossTab.cr.DataDestination);
            }
            using (Bitmap bmp = new Bitmap(800, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                DzPrintInfo printInfo = new DzPrintInfo { globalInfo = new globalprintinfo { IsExactData = true }, PrintDataSet = new DzDataSet(), Graphics = g,
                    PageEveryBottomMargin = new DzRectangle(0, 0, 800, 100), PrintStartPosition = 90 };
                printInfo.PrintDataSet.Add(data);
                printInfo.SetdrawingBandIndex(band.Id, 0);

                crossTab.DrawBinding(printInfo);

                Assert.Equal("Sales", band.DataTableName);
                Assert.True(g.Transform.IsIdentity);
            }
        }

        [Fact]
        public void CrossTabWizardOpensOnADataSetWithoutTables()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            template.DataTree.DZIList.Add(new Melralia.ReportDesigner.Components.DataSchema.DZI { Name = "Empty" });
            using (System.Windows.Forms.Form form = Examples.Example048.OpenDesigner(template))
            using (Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab dlg = new Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab { Tag = form.Controls[0] })
            {
                dlg.Show();

                Assert.True(dlg.Visible);
                Assert.Empty(Find<System.Windows.Forms.ComboBox>(dlg, "uxDataSetCombo").Items);
            }
        }

        /// <summary>
        /// The wizard on an existing cross tab: a function picked for a field, or a confirm refused for an empty
        /// value list, and then Cancel, leave the cross tab's fields, option and labels as they were.
        /// </summary>
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void CrossTabWizardCancelledLeavesTheCrossTabAsItWas(bool confirmWithoutValues)
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            ControlCrossTabTable crossTab = Examples.Example048.MakeCrossTab(Examples.Example048.SalesTable());
            crossTab.CrossTabOption.ValueTitle = ECrossUseTitle.RowTitle;
            TableLabel firstLabel = crossTab.Labels[0];
            using (System.Windows.Forms.Form form = Examples.Example048.OpenDesigner(template))
            using (Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab dlg = new Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab(ref crossTab) { Tag = form.Controls[0] })
            {
                form.Show();
                dlg.Show();
                System.Windows.Forms.ListView rows = Find<System.Windows.Forms.ListView>(dlg, "uxRowListView");
                Rectangle item = rows.Items[0].Bounds;
                Examples.Example002.Press(rows, "OnMouseClick", new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, item.X + 2, item.Y + item.Height / 2, 0));
                System.Windows.Forms.ListBox functions = Find<System.Windows.Forms.ListBox>(dlg, "uxFunctionListBox");
                functions.SelectedItem = "Avg";
                Examples.Example002.Press(functions, "OnMouseClick", new System.Windows.Forms.MouseEventArgs(System.Windows.Forms.MouseButtons.Left, 1, 2, 2, 0));
                if (confirmWithoutValues)
                {
                    Find<System.Windows.Forms.ListView>(dlg, "uxValueListView").Items.Clear();
                    System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
                    answer.Tick += (s, e) => Examples.Example052.AnswerDialogs(null);
                    answer.Start();
                    Find<System.Windows.Forms.Button>(dlg, "uxYes").PerformClick();
                    answer.Dispose();
                }
                Find<System.Windows.Forms.Button>(dlg, "uxCancel").PerformClick();
                ((uxReport)form.Controls[0]).UndoManager.DeleteHistoryFolder();
            }

            Assert.Equal(ECrossTabFunctions.Sum, crossTab.RowFields[0].Function);
            Assert.Equal("Amount", crossTab.ValueFields.Single().FieldName);
            Assert.Equal(ECrossUseTitle.RowTitle, crossTab.CrossTabOption.ValueTitle);
            Assert.Same(firstLabel, crossTab.Labels[0]);
        }

        /// <summary>
        /// The wizard on an existing cross tab: row and column fields swapped in the lists, then Option sorts the
        /// row field it lists descending, and OK keeps that sort on the cross tab's row field.
        /// </summary>
        [Fact]
        public void CrossTabWizardOptionSortsTheRowFieldShown()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            ControlCrossTabTable crossTab = Examples.Example048.MakeCrossTab(Examples.Example048.SalesTable());
            string listed = null;
            using (System.Windows.Forms.Form form = Examples.Example048.OpenDesigner(template))
            using (Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab dlg = new Melralia.ReportDesigner.Components.Dialog.dlgCreateCrossTab(ref crossTab) { Tag = form.Controls[0] })
            using (System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                form.Show();
                dlg.Show();
                System.Windows.Forms.ListView rows = Find<System.Windows.Forms.ListView>(dlg, "uxRowListView"), cols = Find<System.Windows.Forms.ListView>(dlg, "uxColumnlistView");
                rows.Items.Clear();
                cols.Items.Clear();
                rows.Items.Add("Quarter").SubItems.Add("Sum");
                cols.Items.Add("Region").SubItems.Add("Sum");
                answer.Tick += (s, e) =>
                {
                    System.Windows.Forms.Form option = System.Windows.Forms.Application.OpenForms.OfType<Melralia.ReportDesigner.Components.Dialog.dlgCrossTabOption>().FirstOrDefault();
                    if (option == null) return;
                    answer.Stop();
                    Find<System.Windows.Forms.TabControl>(option, "tabControl1").SelectedIndex = 1;
                    System.Windows.Forms.ListView sorts = Find<System.Windows.Forms.ListView>(option, "listView1_array");
                    listed = string.Join(",", sorts.Items.Cast<System.Windows.Forms.ListViewItem>().Select(i => i.Text));
                    sorts.Items[0].Selected = true;
                    Find<System.Windows.Forms.ComboBox>(option, "comboBox1_rowArray").SelectedIndex = 1;
                    Find<System.Windows.Forms.Button>(option, "button1_ok").PerformClick();
                };
                answer.Start();
                Find<System.Windows.Forms.Button>(dlg, "uxOption").PerformClick();
                Find<System.Windows.Forms.Button>(dlg, "uxYes").PerformClick();
                ((uxReport)form.Controls[0]).UndoManager.DeleteHistoryFolder();
            }

            Assert.Equal("Quarter", listed);
            Assert.Equal("Quarter", crossTab.RowFields.Single().FieldName);
            Assert.Equal(ECrossTabSortType.Desc, crossTab.RowFields.Single().Sort);
        }

        private static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        [Theory]
        [InlineData(EdrawType.Barcode, BarcodeFormat.CODE_39)]
        [InlineData(EdrawType.QrBarcode, BarcodeFormat.QR_CODE)]
        public void BarcodeLabelsDrawTheirTextAsACode(EdrawType type, BarcodeFormat format)
        {
            ControlLabel label = new ControlLabel(new DzRectangle(0, 0, 300, 120));
            label.Text = "MELRALIA048";
            label.DrawingType = type;

            BarcodeReader reader = new BarcodeReader();
            reader.Options.PossibleFormats = new List<BarcodeFormat> { format };
            reader.Options.TryHarder = true;
            Result result = reader.Decode((Bitmap)label.InnerImage);
            Assert.NotNull(result);
            Assert.Equal("MELRALIA048", result.Text);
        }

        [Fact]
        public void PastedSpreadsheetBecomesAFixedTableOfStyledCells()
        {
            XlsStyleList styles;
            XlsTable xls = Examples.Example049.Read(File.ReadAllText(Path.Combine("..", "..", "..", "..", "examples", "data", "excel_clip.xml")), out styles);
            ControlFixedTable table = new ControlFixedTable();
            table.Rectangle = new DzRectangle(0, 0, xls.ColumnInfoList.ColumnTotalWidth * 2, xls.RowList.RowTotalHeight * 2);

            table.MakeXlsTableLable(xls, styles);

            TableLabel title = table.Labels.Single(l => l.Text == "Quarterly sales");
            Assert.Equal(new RectangleF(0, 0, 400, title.Rectangle.Height), (RectangleF)title.Rectangle);
            Assert.True(title.Font.Bold);
            TableLabel indexed = table.Labels.Single(l => l.Text == "150");
            Assert.Equal(280f, indexed.Rectangle.X);
        }

        [Fact]
        public void PdfRowsAfterARotatedLabelStayUpright()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            template.GetChildComponent<ControlLabel>(true).Cast<ControlLabel>().Single(l => l.Name == "Title").StartBindScript = "This.RotatedAngle = 10;";
            string drf = Examples.Example048.SaveDrf(template, Path.Combine(_dir, "r.drf"));
            string pdf = Path.Combine(_dir, "r.pdf");
            using (Melralia.ReportViewer.Viewer.ViewerForm2 viewer = Examples.Example048.View(drf, Examples.Example048.MakeData(45)[0].Tables["Items"]))
            {
                viewer.ExportPDF(pdf, 1, viewer.GetTotalPage());
            }

            string text = ViewerTests.PdfText(pdf, "-bbox ");
            // Every code is one upright word, all in one column: the title's rotation is undone after it.
            var codes = System.Text.RegularExpressions.Regex.Matches(text, "xMin=\"([0-9]+\\.[0-9])[^>]*>(C0\\d\\d)<").Cast<System.Text.RegularExpressions.Match>().ToList();
            Assert.Equal(Enumerable.Range(1, 45).Select(i => "C" + i.ToString("000")), codes.Select(m => m.Groups[2].Value));
            Assert.Single(codes.Select(m => m.Groups[1].Value).Distinct());
        }

        /// <summary>
        /// The report scripts' helpers: an amount with cents in words, a round-up past a zero digit,
        /// a span ending at 24:00, and a break outside the work span.
        /// </summary>
        [Fact]
        public void ScriptHelpersTakeCentsHour24AndBreaksOutsideTheWorkSpan()
        {
            CheckUtil util = new CheckUtil();
            Assert.Equal("구십일만", util.ConvertMoneyNumToHangle(910000.50m));
            Assert.Equal(3.13m, util.HfxFloorCeilToDecimal(3.1203m, 2, CheckUtilEnum.Rfg.rfgRoundUp));
            Assert.Equal("2:00", util.GetTimeSpan("2200", "2400", ":"));
            Assert.Equal("3.5", util.GetWorkTime("18002130", "12001300", ""));
        }

        /// <summary>
        /// Excel export with a sheet a group, over two pages: group B runs on from page 1 to page 2.
        /// </summary>
        [Fact]
        public void ExcelSheetPerGroupPutsEachGroupOnItsOwnSheet()
        {
            BandData band = Examples.Example048.MakeTemplate().GetChildComponent<BandData>(true).Cast<BandData>().Single();
            string path = Path.Combine(_dir, "groups.xls");
            ExcelCreator excel = new ExcelCreator("groups");
            excel.IsSheetChangeFromGroup = true;
            excel.setFileName(false, false, path);

            excel.ExcelExport(GroupRows(band, "A", "A", "B"));
            excel.ExcelExport(GroupRows(band, "B", "C"));
            excel.WriteXLS(false);

            using (FileStream fs = File.OpenRead(path))
            {
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                List<string> sheets = Enumerable.Range(0, book.NumberOfSheets)
                    .Select(i => string.Join("|", book.GetSheetAt(i).Cast<NPOI.SS.UserModel.IRow>().SelectMany(r => r.Cells).Select(c => c.ToString()).Where(c => c != ""))).ToList();
                Assert.Equal(new[] { "A|A", "B|B", "C" }, sheets);
            }
        }

        private static List<ComponentsObject> GroupRows(BandData band, params string[] groups)
        {
            return groups.Select((g, i) => (ComponentsObject)new ControlLabel(new DzRectangle(0, i * 24, 200, 24)) { Parent = band, Text = g, CurrentMajorGroup = g }).ToList();
        }

        [Fact]
        public void DisposingAClonedTemplateLeavesTheOriginalsData()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            template.DataSetList = Examples.Example048.MakeData(3);

            template.Clone().Dispose();

            Assert.Equal(3, template.DataSetList[0].Tables["Items"].Rows.Count);
        }

        [Fact]
        public void DisposingAClonedTemplateLeavesTheOriginalsMasterBand()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            BandData master = template.GetChildComponent<BandData>(true).Cast<BandData>().Single();
            BandData detail = new BandData(new DzRectangle(0, 0, 100, 24));
            detail.Name = "BandData2";
            detail.MasterBandName = master.Name;
            detail.MasterBand = master;    // linked as the viewer links a detail band to its master
            template.ReportList[0].Layers[1].Bands.Add(detail);

            template.Clone().Dispose();

            Assert.NotNull(master.Rectangle);
        }
    }
}
