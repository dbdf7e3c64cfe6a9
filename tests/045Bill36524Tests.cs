using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    [Collection("WinForms")]
    public class Bill36524Tests
    {
        /// <summary>
        /// The helper's dialog, in its own process (the factory's warm-up and the modal save dialog):
        /// its layouts listed from print/kor, 60 JSON rows printed to a two-page PDF from the dialog,
        /// and the options it switches off by mode and by the picked layout.
        /// </summary>
        [Fact]
        public void TaxInvoiceRowsPrintThroughTheSettingsDialog()
        {
            string dir = Path.Combine(Path.GetTempPath(), "t045_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string rows = Path.Combine(dir, "rows.json");
            File.WriteAllText(rows, "[" + string.Join(",", Enumerable.Range(1, 60).Select(i => "{\"Code\":\"C" + i + "\",\"Name\":\"품목\",\"Amount\":" + i * 1000 + "}")) + "]");
            string output = DigitalTests.RunExample("045 \"" + dir + "\" \"" + rows + "\"");
            Assert.Contains("layouts: 전자세금계산서1, 전자세금계산서2", output);
            string pdf = File.ReadAllText(Path.Combine(dir, "bill36524.pdf"), System.Text.Encoding.ASCII);
            Assert.Equal(2, Regex.Matches(pdf, @"/Type\s*/Page\b(?!s)").Count);
            Assert.Contains("printed: PerPageEnable False", output);
            Assert.Contains("layout 2 picked: SealImpressionEnable False", output);
        }
    }
}
