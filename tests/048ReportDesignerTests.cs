using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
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
        public void PagesAreRenderedFromTheDataSetAndScriptsRun()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();

            List<List<ComponentsObject>> pages = Examples.Example048.BuildPages(template, Examples.Example048.MakeData(45));

            Assert.Equal(2, pages.Count);
            List<ControlLabel> all = pages.SelectMany(p => p).OfType<ControlLabel>().ToList();
            Assert.Equal(45, all.Count(l => l.FieldName == "Code"));
            Assert.Contains(pages[1].OfType<ControlLabel>(), l => l.Text == "C045");
            ControlLabel big = all.Single(l => l.FieldName == "Amount" && l.Text == "45000");
            ControlLabel small = all.Single(l => l.FieldName == "Amount" && l.Text == "1000");
            Assert.Equal(Color.Red.ToArgb(), big.TextColor.ToArgb());           // set by the label's bind script
            Assert.NotEqual(Color.Red.ToArgb(), small.TextColor.ToArgb());
        }

        [Fact]
        public void PdfExportWritesOnePdfPagePerReportPage()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            List<List<ComponentsObject>> pages = Examples.Example048.BuildPages(template, Examples.Example048.MakeData(45));
            string pdf = Path.Combine(_dir, "t.pdf");

            Examples.Example048.WritePdf(template.ReportList[0], pages, pdf);

            string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF-", text);
            Assert.Contains("/Count 2", text);
            Assert.Contains("%%EOF", text);
        }

        [Fact]
        public void ExcelExportWritesTheBoundValuesIntoCells()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            List<List<ComponentsObject>> pages = Examples.Example048.BuildPages(template, Examples.Example048.MakeData(45));
            string xls = Path.Combine(_dir, "t.xls");

            Examples.Example048.WriteExcel(template, pages, xls);

            List<string> texts = new List<string>();
            using (FileStream fs = File.OpenRead(xls))
            {
                NPOI.HSSF.UserModel.HSSFWorkbook book = new NPOI.HSSF.UserModel.HSSFWorkbook(fs);
                for (int i = 0; i < book.NumberOfSheets; i++)
                    foreach (NPOI.SS.UserModel.IRow row in book.GetSheetAt(i))
                        foreach (NPOI.SS.UserModel.ICell cell in row)
                            texts.Add(cell.ToString());
            }
            Assert.Contains("품목 목록", texts);
            Assert.Contains("C001", texts);
            Assert.Contains("품목 45", texts);
            Assert.Contains(texts, t => t.Replace(",", "") == "45000");
        }

        [Fact]
        public void HtmlExportPlacesEachBoundValueWhereThePageHasIt()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            List<List<ComponentsObject>> pages = Examples.Example048.BuildPages(template, Examples.Example048.MakeData(45));
            string path = Path.Combine(_dir, "t.html");

            try
            {
                Examples.Example048.WriteHtml(template, pages, path);
            }
            catch (System.ComponentModel.Win32Exception)
            {
                // written, but no program here opens .html files
            }

            string html = File.ReadAllText(path);
            Assert.Contains("left:438px;top:98px;width:200;height:24", html);    // first amount cell
            Assert.Contains("C045", html);
            Assert.Contains("45000", html);
        }

        [Fact]
        public void ImageExportWritesOnePicturePerPage()
        {
            ReportTemplate template = Examples.Example048.MakeTemplate();
            List<List<ComponentsObject>> pages = Examples.Example048.BuildPages(template, Examples.Example048.MakeData(45));

            List<string> files = Examples.Example048.WriteImages(template.ReportList[0], pages, Path.Combine(_dir, "page.png"));

            Assert.Equal(new[] { Path.Combine(_dir, "page_1.png"), Path.Combine(_dir, "page_2.png") }, files);
            using (Bitmap first = new Bitmap(files[0]))
            {
                Assert.Equal((int)template.ReportList[0].PaperSize.Width, first.Width);
                Assert.NotEqual(Color.White.ToArgb(), first.GetPixel(38, 38 + 60).ToArgb());   // the first data row's top border
            }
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
