using System.ComponentModel;
using System.Linq;
using Examples;
using Melralia.XtraCharts.Design;
using Xunit;

namespace Tests
{
    public class ChartConverterTests
    {
        [Fact]
        public void SelectionModeIsShownOnlyWhileRunTimeSelectionIsOn()
        {
            Example024.Chart chart = new Example024.Chart();
            ChartControlTypeConverter converter = new ChartControlTypeConverter();
            foreach (bool selection in new[] { false, true })
            {
                chart.RuntimeSelection = selection;
                PropertyDescriptorCollection props = converter.GetProperties(null, chart, null);
                Assert.Equal(selection, props.Cast<PropertyDescriptor>().Any(p => p.Name == "RuntimeSeriesSelectionMode"));
                Assert.Contains(props.Cast<PropertyDescriptor>(), p => p.Name == "RuntimeSelection");
            }
        }
    }
}
