using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Melralia.ReportViewer.Viewer;
using Xunit;

namespace Tests
{
    public class DrfGeneratorTests : IDisposable
    {
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "t050_" + Guid.NewGuid().ToString("N"));

        public DrfGeneratorTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        [Fact]
        public void GeneratedListReportShowsItsHeaderOnceAPageAndEachRowUnderTheLast()
        {
            string drf = Examples.Example050.Make(Path.Combine(_dir, "list.drf"));
            string pdf = Path.Combine(_dir, "list.pdf");
            using (ViewerForm2 viewer = Examples.Example048.View(drf, Examples.Example050.Data(80)[0].Tables["1"]))
            {
                Assert.Equal(3, viewer.GetTotalPage());
                viewer.ExportPDF(pdf, 1, 3);
            }

            // The PDF's text pieces with their page and place, as poppler reads them.
            Process p = Process.Start(new ProcessStartInfo("pdftohtml", "-xml -i -stdout \"" + pdf + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            XDocument xml = XDocument.Parse(p.StandardOutput.ReadToEnd());
            p.WaitForExit();
            var texts = xml.Descendants("text").Select(t => new { Page = (int)t.Parent.Attribute("number"), Top = (int)t.Attribute("top"), Text = t.Value, Bold = t.Element("b") != null }).ToList();
            Assert.Equal(new[] { 1, 2, 3 }, texts.Where(t => t.Text == "금액").Select(t => t.Page));   // the header row once a page
            var names = texts.Where(t => t.Text.StartsWith("거래처 ") || t.Text == "합계").ToList();
            Assert.Equal(Enumerable.Range(1, 80).Select(i => "거래처 " + i).Concat(new[] { "합계" }), names.Select(t => t.Text));
            Assert.True(names.Zip(names.Skip(1), (a, b) => b.Page > a.Page || b.Top > a.Top).All(x => x));    // each row under the last
            Assert.True(texts.Single(t => t.Text == "4860000").Bold);             // the generator's bind script marks total rows
            Assert.False(texts.Single(t => t.Text == "1500").Bold);
        }
    }
}
