using System;
using System.Drawing;
using System.IO;
using System.Linq;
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
            return Examples.Example048.View(drf, Examples.Example052.Items(rows));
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
        public void FontSizeDialogGivesTheSizeItWasSet()
        {
            using (var dialog = new Melralia.ReportViewer.Viewer.Dialog.FontSizeChangeDialog())
            {
                dialog.Show();
                dialog.FontSize = 2;
                ((System.Windows.Forms.Button)dialog.Controls.Find("button_ok", true)[0]).PerformClick();
                Assert.Equal(System.Windows.Forms.DialogResult.OK, dialog.DialogResult);
                Assert.Equal(2, dialog.FontSize);
            }
        }

        /// <summary>The first report of a template can be moved behind the second, and is then printed after it.</summary>
        [Fact]
        public void FirstReportCanBeMovedBehindTheNext()
        {
            var template = Examples.Example048.MakeTemplate();
            var second = Examples.Example048.MakeTemplate().ReportList[0];
            second.Name = "Report2";
            template.ReportList.Add(second);
            foreach (var r in template.ReportList.ReportObejct.Cast<Melralia.ReportDesigner.Components.ReportFrame.Report>())
                r.GetChildComponent<Melralia.ReportDesigner.Components.Controls.ControlLabel>(true).Cast<Melralia.ReportDesigner.Components.Controls.ControlLabel>().First(l => l.Name == "Title").Text = r.Name + "Title";
            Melralia.ReportDesigner.Components.Environment.Common.SetParent(template);
            string pdf = Path.Combine(_dir, "r.pdf");
            using (ViewerForm2 viewer = new ViewerForm2(false) { ProgressVisible = false, UserAutoLaunch = false, IsNeedShow = false, TopLevel = false })
            {
                new System.Windows.Forms.Panel().Controls.Add(viewer);
                viewer.SetScript(Examples.Example048.SaveDrf(template, Path.Combine(_dir, "r.drf")));
                viewer.SetReportIndex("Report1", 1);
                viewer.SetRecordset("Items", Examples.Example052.Items(3));
                viewer.PreDraw();
                viewer.ExportPDF(pdf, 1, viewer.GetTotalPage());
            }
            string text = PdfText(pdf).Replace(" ", "");
            Assert.True(text.IndexOf("Report2Title") >= 0 && text.IndexOf("Report2Title") < text.IndexOf("Report1Title"), text);
        }

        /// <summary>In the approval dialog a backspace or a 9 in the delegate start box leaves its one digit as it was.</summary>
        [Fact]
        public void DelegateStartBoxKeepsItsDigitOnBackspaceOrNine()
        {
            var info = new Melralia.ReportDesigner.Components.Environment.ApprovalInfo { StringList = new System.Collections.Generic.List<string> { "a", "b", "c" }, DelegateFromNumber = 1, DelegateToNumber = 3 };
            var seen = new System.Collections.Generic.List<string>();
            using (var form = new Melralia.ReportViewer.Viewer.Dialog.RegisterSignForm(info))
            {
                System.Windows.Forms.Control start = form.Controls.Find("textBox_decideStart", true)[0];
                var script = new Examples.Script(form);
                script.Do(() => start.Focus()).Chars("\b").Do(() => seen.Add(start.Text)).Chars("9").Do(() => seen.Add(start.Text));
                Assert.Equal(0, script.Run());
            }
            Assert.Equal(new[] { "1", "1" }, seen);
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
        public void ExcelExportToXlsxIsAnOpenXmlWorkbookWithTheBoundRows()
        {
            string xlsx = Path.Combine(_dir, "r.xlsx");
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportXls(ViewerForm2.XlsExportType.FRAG, 1, viewer.GetTotalPage(), false, xlsx);
            }
            Assert.IsType<NPOI.XSSF.UserModel.XSSFWorkbook>(Cells(xlsx, out string cells));
            Assert.Contains("C001", cells);
            Assert.Contains("C045", cells);
        }

        private static IWorkbook Cells(string path, out string cells)
        {
            StringBuilder text = new StringBuilder();
            using (FileStream fs = File.OpenRead(path))
            {
                IWorkbook book = WorkbookFactory.Create(fs);
                foreach (IRow row in book.GetSheetAt(0))
                    foreach (ICell cell in row)
                        text.Append(cell.ToString()).Append('|');
                cells = text.ToString();
                return book;
            }
        }

        /// <summary>
        /// The HCell export: the spreadsheet goes through a scratch file to the HCell program, which
        /// saves it where the user says in the save dialog.
        /// </summary>
        [Fact]
        public void HCellExportSavesTheWorkbookWhereTheUserSays()
        {
            string cell = Path.Combine(_dir, "r.cell");
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += (s, e) => Examples.Example052.AnswerDialogs(cell);
            using (ViewerForm2 viewer = Open(45))
            {
                answer.Start();
                viewer.ExportHCell(ViewerForm2.XlsExportType.FRAG);
            }
            answer.Dispose();
            Cells(cell, out string cells);
            Assert.Contains("C045", cells);
        }

        /// <summary>An HCell export that the host declines leaves the user's earlier Excel export in place.</summary>
        [Fact]
        public void DeclinedHCellExportKeepsTheEarlierExcelExport()
        {
            string xlsx = Path.Combine(_dir, "r.xlsx");
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportXls(ViewerForm2.XlsExportType.FRAG, 1, viewer.GetTotalPage(), false, xlsx);
                viewer.StartPrintDRF += (s, e) => e.Cancel = e.PrintState == ViewerForm2.PrintState.cell;
                viewer.ExportHCell(ViewerForm2.XlsExportType.FRAG);
            }
            Assert.True(File.Exists(xlsx));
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

        /// <summary>A viewer file (.dra) that the viewer saved opens in the viewer with every page, which export.</summary>
        [Fact]
        public void SavedViewerFileOpensWithEveryPage()
        {
            string dra = Path.Combine(_dir, "r.dra");
            string pdf = Path.Combine(_dir, "r.pdf");
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.ExportDRA(dra, "r", false);
            }
            using (ViewerForm2 viewer = new ViewerForm2())
            using (System.Windows.Forms.Panel host = new System.Windows.Forms.Panel())
            {
                viewer.ProgressVisible = false;
                viewer.UserAutoLaunch = false;
                viewer.TopLevel = false;
                host.Controls.Add(viewer);
                viewer.OpenDRA(dra);
                for (int i = 0; i < 100 && viewer.GetTotalPage() < 2; i++) { System.Windows.Forms.Application.DoEvents(); System.Threading.Thread.Sleep(50); }
                Assert.Equal(2, viewer.GetTotalPage());
                viewer.ExportPDF(pdf, 1, 2);
            }
            string text = PdfText(pdf);
            Assert.Contains("C001", text);
            Assert.Contains("C045", text);
        }

        /// <summary>
        /// Printing to the default queue (PDF): cups-pdf writes the job as a PDF in the user's PDF
        /// folder (or its spool folder), which holds the report's text.
        /// </summary>
        [Fact]
        public void PrintedJobHoldsTheReportText()
        {
            string[] outDirs = { Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF"), Path.Combine("/var/spool/cups-pdf", Environment.UserName) };
            DateTime start = DateTime.Now.AddSeconds(-1);
            using (ViewerForm2 viewer = Open(45))
            {
                viewer.RunPrint();
            }
            string text = string.Empty;
            for (int i = 0; i < 120 && !text.Contains("C045"); i++)
            {
                System.Threading.Thread.Sleep(500);
                text = string.Concat(outDirs.Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf")).Where(f => File.GetLastWriteTime(f) >= start).Select(f => PdfText(f)));
            }
            Assert.Contains("C001", text);
            Assert.Contains("C045", text);
        }

        internal static string PdfText(string pdf, string options = "")
        {
            var info = new System.Diagnostics.ProcessStartInfo("pdftotext", options + "\"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true };
            using (var p = System.Diagnostics.Process.Start(info))
            {
                string text = p.StandardOutput.ReadToEnd();
                p.WaitForExit();
                return text;
            }
        }
    }
}
