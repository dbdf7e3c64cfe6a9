/*
 * Lets a designer or property grid show a DateItem as text: CanConvertTo accepts string targets,
 * and ConvertTo returns the item's Date as a short date string.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	public class DateItemTypeConverter: TypeConverter
	{
		public override object ConvertTo(ITypeDescriptorContext context, 
			CultureInfo culture, object value, Type destinationType)
		{
			DateItem item = (DateItem)value;

			return item.Date.ToShortDateString();
		}

		public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			// Other targets fall back to TypeConverter's default rules.
			if(destinationType == typeof(string)) return true;
			else return base.CanConvertTo (context, destinationType);
		}
	}
}
