using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.Controls;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;
using Melralia.ReportDesigner.Components.ReportFrame;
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
        public void GeneratedListReportPrintsRowsAcrossPagesWithAMarkedTotal()
        {
            string drf = Examples.Example050.Make(Path.Combine(_dir, "list.drf"));
            ReportTemplate template = Melralia.ReportDesigner.Components.Environment.Common.LoadDrf(drf);

            List<List<ComponentsObject>> pages = Examples.Example048.BuildPages(template, Examples.Example050.Data(80));

            Assert.Equal(3, pages.Count);
            Assert.All(pages, p => Assert.Contains(p.OfType<DynamicTableTitleLabel>(), l => l.Text == "금액"));
            List<ControlLabel> amounts = pages.SelectMany(p => p).OfType<DynamicTableValueLabel>().Where(l => l.FieldName == "AMOUNT").Cast<ControlLabel>().ToList();
            Assert.Equal(81, amounts.Count);
            ControlLabel total = amounts.Last();
            Assert.Equal("4860000", total.Text);
            Assert.True(total.Font.Bold);                                        // the generator's bind script marks total rows
            Assert.Equal(Color.FromArgb(237, 237, 237).ToArgb(), total.BackGroundColor.ToArgb());
            Assert.False(amounts[0].Font.Bold);
        }
    }
}
