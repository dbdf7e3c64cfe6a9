// Stand-in for the outside chart suite's core: series and their views, the per-view interaction data
// (side by side: each series gets its slot among the series of the same view), the chart control and the
// designer's property filter. Called members only.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Charts.Native
{
    public interface IView
    {
        SeriesInteractionData CreateSeriesInteractionData();
    }

    public interface ISeries
    {
        IView View { get; }
    }

    /// <summary>Where a series stands among the series it is drawn with.</summary>
    public class SeriesInfo
    {
        public int Index { get; set; }
        public int Count { get; set; }
    }

    public class SeriesInfoList : Dictionary<ISeries, SeriesInfo> { }

    /// <summary>The series of one view type; they are drawn side by side in the order they were added.</summary>
    public class SeriesInteractionData : List<ISeries>
    {
        public bool Calculated { get; private set; }

        public virtual void CalculateInteraction() { Calculated = true; }

        public virtual SeriesInfo CalculateSeriesInfo(ISeries series)
        {
            return new SeriesInfo { Index = IndexOf(series), Count = Count };
        }
    }
}

namespace Melralia.XtraCharts
{
    public class ChartControl : Control
    {
        /// <summary>Whether the user may select series or points at run time.</summary>
        public bool RuntimeSelection { get; set; }
    }
}

namespace Melralia.XtraCharts.Design
{
    public class ChartTypeConverter : TypeConverter
    {
        public override bool GetPropertiesSupported(ITypeDescriptorContext context) { return true; }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            return TypeDescriptor.GetProperties(value, attributes);
        }
    }

    public static class FilterPropertiesUtils
    {
        /// <summary>The properties whose names are not in the list.</summary>
        public static PropertyDescriptorCollection FilterProperties(PropertyDescriptorCollection properties, List<string> hidden)
        {
            List<PropertyDescriptor> kept = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor p in properties)
                if (!hidden.Contains(p.Name)) kept.Add(p);
            return new PropertyDescriptorCollection(kept.ToArray());
        }
    }
}
