/*
 * Builds a chart control's design-time property list from the base converter, hiding
 * RuntimeSeriesSelectionMode while the control's RuntimeSelection is false.
 */
namespace Melralia.XtraCharts.Design {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    public class ChartControlTypeConverter : ChartTypeConverter {
        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes) {
            PropertyDescriptorCollection props = base.GetProperties(context, value, attributes);
            ChartControl chartControl = value as ChartControl;
            // Values that are not a ChartControl get the base list without filtering.
            if (chartControl == null) {
                return props;
            }
            List<string> list = new List<string>();
            if (!chartControl.RuntimeSelection) {
                list.Add("RuntimeSeriesSelectionMode");
            }
            // An empty list returns the base collection as is, so the filter runs only when there
            // is a name to remove.
            return list.Count == 0 ? props : FilterPropertiesUtils.FilterProperties(props, list);
        }
    }
}
