using System;
using System.Drawing;
using System.IO;
using System.Text;
using Melralia.ReportViewer.Viewer;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    // The viewer takes its paper size from the print document, so these need a printer queue
    // (CUPS with a PDF queue here).
    public class ViewerTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "t052_" + Path.GetRandomFileName());

        public ViewerTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        private ViewerForm2 Open(int rows)
        {
            string drf = Examples.Example048.SaveDrf(Examples.Example048.MakeTemplate(), Path.Combine(_dir, "r.drf"));
            ViewerForm2 viewer = new ViewerForm2(false);
            viewer.ProgressVisible = false;
            viewer.UserAutoLaunch = false;
            viewer.IsNeedShow = false;
            viewer.SetScript(drf);
            viewer.SetRecordset("Items", Examples.Example052.Items(rows));
            viewer.PreDraw();
            return viewer;
        }

        [Fact]
        public void ReportWithDataIsPaginatedAndPagesCanBeMovedTo()
        {
            using (ViewerForm2 viewer = Open(45))
            {
                Assert.Equal(2, viewer.GetTotalPage());
                viewer.SetPageMove(2);
                Assert.Equal(2, viewer.GetCurrentPage());
                viewer.SetPageMove(3);
                Assert.Equal(2, viewer.GetCurrentPage());
            }
        }

        [Fact]
        public void PdfExportWritesEveryPageWithItsText()
        {
            string pdf = Path.Combine(_dir, "r.pdf");
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportPDF(pdf, 1, viewer.GetTotalPage());
            }
            string text = Encoding.ASCII.GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", text);
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(text, @"/Type\s*/Page\b").Count);
            // The labels' text is on the pages, one string a character, in an embedded font.
            Assert.Contains("/FontFile2", text);
            Assert.True(System.Text.RegularExpressions.Regex.Matches(text, @"> Tj").Count > 45 * 5);
        }

        [Fact]
        public void ExcelExportHoldsTheBoundRows()
        {
            string xls = Path.Combine(_dir, "r.xls");
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportXls(ViewerForm2.XlsExportType.FRAG, 1, viewer.GetTotalPage(), false, xls);
            }
            StringBuilder cells = new StringBuilder();
            using (FileStream fs = File.OpenRead(xls))
            {
                IWorkbook book = WorkbookFactory.Create(fs);
                foreach (IRow row in book.GetSheetAt(0))
                    foreach (ICell cell in row)
                        cells.Append(cell.ToString()).Append('|');
            }
            Assert.Contains("C001", cells.ToString());
            Assert.Contains("C045", cells.ToString());
        }

        [Fact]
        public void ImageExportWritesOnePicturePerPage()
        {
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportImage(ViewerForm2.ImageType.PNG, 1, viewer.GetTotalPage(), Path.Combine(_dir, "r.png"));
            }
            string[] files = Directory.GetFiles(_dir, "r_*.png");
            Assert.Equal(2, files.Length);
            using (Image page = Image.FromFile(files[0]))
            {
                Assert.True(page.Width > 500 && page.Height > page.Width);
            }
        }
    
        [Fact]
        public void FaxTiffExportHoldsEveryPageAsCcitt()
        {
            string tif = Path.Combine(_dir, "r.tif");
            using (ViewerForm2 viewer = Open(45))
            using (System.Windows.Forms.Panel host = new System.Windows.Forms.Panel())
            {
                // With a parent the viewer rethrows an export error instead of showing it in a box.
                viewer.TopLevel = false;
                host.Controls.Add(viewer);
                viewer.ExportTiffForFax(1, viewer.GetTotalPage(), tif, false);
            }
            using (BitMiracle.LibTiff.Classic.Tiff t = BitMiracle.LibTiff.Classic.Tiff.Open(tif, "r"))
            {
                Assert.Equal(2, t.NumberOfDirectories());
                Assert.Equal((int)BitMiracle.LibTiff.Classic.Compression.CCITTFAX4, t.GetField(BitMiracle.LibTiff.Classic.TiffTag.COMPRESSION)[0].ToInt());
            }
        }

        [Fact]
        public void ViewerFileHoldsTheTemplateAndItsData()
        {
            string dra = Path.Combine(_dir, "r.dra");
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportDRA(dra, "r", false);
            }
            var entries = Melralia.ReportDesigner.Components.Environment.Common.LoadDraFile(dra);
            Assert.Single(entries);
        }
    }
}
