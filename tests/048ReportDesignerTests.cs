using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using Melralia.ReportDesigner.Components;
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
                try
                {
                    Examples.Example048.ExportHtml(viewer, path);
                }
                catch (System.ComponentModel.Win32Exception)
                {
                    // written, but no program here opens .html files
                }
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

        [Fact]
        public void CrossTabSumsTheValuesPerRowAndColumn()
        {
            ControlCrossTabTable crossTab = Examples.Example048.MakeCrossTab(Examples.Example048.SalesTable());

            DataTable pivot = crossTab.cr.DataDestination;
            Assert.Equal(new object[] { "서울", 21m, 41m, 62m }, pivot.Select("Region = '서울'")[0].ItemArray);
            Assert.Equal(new object[] { "부산", 61m, 81m, 142m }, pivot.Select("Region = '부산'")[0].ItemArray);
            Assert.Equal(204m, pivot.Rows[pivot.Rows.Count - 1][3]);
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
    }
}
