using System;
using System.ComponentModel;
using System.Linq;
using Melralia.XtraCharts;
using Melralia.XtraCharts.Design;

namespace Examples
{
    // 024: the chart control's designer converter hides the selection mode while run-time selection
    // is off.  Examples.exe 024
    public static class Example024
    {
        public class Chart : ChartControl
        {
            public SeriesSelectionMode RuntimeSeriesSelectionMode { get; set; }
        }

        public static int Run(string[] args)
        {
            Chart chart = new Chart();
            ChartControlTypeConverter converter = new ChartControlTypeConverter();
            foreach (bool selection in new[] { false, true })
            {
                chart.RuntimeSelection = selection;
                PropertyDescriptorCollection props = converter.GetProperties(null, chart, null);
                Console.WriteLine("== RuntimeSelection " + selection + ": RuntimeSeriesSelectionMode shown " + props.Cast<PropertyDescriptor>().Any(p => p.Name == "RuntimeSeriesSelectionMode") + " (" + props.Count + " properties)");
            }
            return 0;
        }
    }
}
