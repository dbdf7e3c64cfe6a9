/*
 * Supplies the drop-down lists and enum display text that a property grid shows for report
 * designer objects. Each StringConverter subclass takes the edited object from the descriptor
 * context, using a single ObjectWrapper or the first element of an ObjectWrapper array. It then
 * climbs the Parent chain to the enclosing ReportTemplate or Report and collects names from that
 * container's report list, active-layer bands or data tree. The table and field lists also read
 * the edited object's IDataBindContainer binding, so their contents follow its DziName and
 * DataTableName. EnumDescriptionTypeConverter maps enum members to their DescriptionAttribute text
 * and back, falling back to member names.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

using Melralia.ReportDesigner.Components;
using Melralia.ReportDesigner.Components.ReportFrame;

using Melralia.ReportDesigner.Components.DataSchema;
using Melralia.ReportDesigner.Components.Interface;
using System.Reflection;
using System.Globalization;

namespace Melralia.ReportDesigner.Components.Environment
{
	/// <summary>
	/// 부록 레포트의 이름을 출력한다.
	/// </summary>
	public class AnnexReportNameConverter : System.ComponentModel.StringConverter
	{
		/// <summary>
		/// Returning true makes the grid call GetStandardValues and show a drop-down;
		/// GetStandardValuesExclusive is left at the TypeConverter default of false, so typed
		/// values outside the list are still accepted.
		/// </summary>
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			// With several objects selected, only the first wrapper decides the list. Instance
			// must be an ObjectWrapper or an ObjectWrapper array, and the wrapped object must be a
			// ComponentsObject, or the steps below dereference null.
			if (context.Instance is ObjectWrapper)
				c = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject;
			else
				c = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject;

			// Climbs until a ReportTemplate is reached, so the edited object must be a template or
			// sit below one. If the object is itself a template, the loop body never runs.
			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> reportNames = new List<string>();

			foreach (Report report in (c as ReportTemplate).ReportList)
			{
				// Keeps only annex-paper reports. For a ReportList of A (annex), B and C this
				// gives [A], while ReportNameConverter gives [B, C].
				if (report.AnnexPaper)
					reportNames.Add(report.Name);
			}			

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(reportNames);
		}
	}

	/// <summary>
	/// 레포트의 이름을 출력한다.
	/// </summary>
	public class ReportNameConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			if (context.Instance is ObjectWrapper)
				c = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject;
			else
				c = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject;

			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> reportNames = new List<string>();

			foreach (Report report in (c as ReportTemplate).ReportList)
			{
				// This is the complement of AnnexReportNameConverter's filter, so each report in
				// the list appears in exactly one of the two drop-downs.
				if (!report.AnnexPaper)
					reportNames.Add(report.Name);
			}

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(reportNames);
		}
	}

	/// <summary>
    /// 마스터 밴드의 이름을 출력한다.
    /// </summary>
    public class MasterBandNameConverter : System.ComponentModel.StringConverter
    {
        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            return true;
        }

        public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            ComponentsObject currObj, lpObj;

            if (context.Instance is ObjectWrapper)
                lpObj = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject;
            else
                lpObj = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject;

            // lpObj is kept unchanged so the edited band can be left out of its own list below,
            // while currObj is used for the climb.
            currObj = lpObj;

            // Stops at the nearest Report ancestor, not the template, so the bands offered come
            // from the report that contains the edited object.
            while (!(currObj is Report))
            {
                currObj = currObj.Parent;
            }

            List<string> bandNames = new List<string>();

            // Only bands of the active layer are scanned; bands on other layers are never offered.
            foreach (Bands.BandObject band in (currObj as ReportFrame.Report).Layers.ActiveLayer.Bands)
            {
                // Skips the edited band and any band that is not a BandData. For example, a report
                // with bands H, D1 and D2, where D1 is being edited and H is not BandData, gives
                // [D2].
                if (!band.Equals(lpObj) && band is Melralia.ReportDesigner.Components.Bands.BandData)
                    bandNames.Add(band.Name);
            }

            return new System.ComponentModel.TypeConverter.StandardValuesCollection(bandNames);
        }
    }

    /// <summary>
	/// 서브 레포트의 이름을 출력한다..
	/// </summary>
	public class SubReportNameConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject currObj, SubReportObj = null;
			ComponentsObject selectObj;

			if (context.Instance is ObjectWrapper)
				selectObj = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject;
			else
				selectObj = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject;

			currObj = selectObj;

			while (!(currObj is ReportTemplate))
			{
				// The assignment repeats on each Report met while climbing. SubReportObj therefore
				// ends as the Report closest to the template on this path, and it stays null when
				// the path holds no Report.
				if (currObj is Report)
					SubReportObj = currObj;

				currObj = currObj.Parent;
			}

			List<string> reportNames = new List<string>();

			foreach (Report report in (currObj as ReportTemplate).ReportList)
			{
				// Every report in the template is offered except the one that contains the edited
				// object, found during the climb above.
				if (!report.Equals(SubReportObj))
					reportNames.Add(report.Name);
			}

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(reportNames);
		}
	}

	/// <summary>
	/// Dzi 객체의 이름을 출력한다.
	/// </summary>
	public class DziNameConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			if (context.Instance is ObjectWrapper)
				c = ((context.Instance as ObjectWrapper).SelectedObject as ComponentsObject);
			else
				c = ((context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject);

			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> dziNames = new List<string>();

			// Every DZI in the data tree is listed, with no filtering by the edited object.
			foreach (DZI dzi in ((ReportTemplate)c).DataTree.DZIList)
			{
				dziNames.Add(dzi.Name);
			}	

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(dziNames);
		}
	}

	/// <summary>
	/// DZI 테이블 이름을 출력한다.
	/// </summary>
	public class DataSetConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			if (context.Instance is ObjectWrapper)
				c = ((context.Instance as ObjectWrapper).SelectedObject as ComponentsObject);
			else
				c = ((context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject);

			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> dzTableNames = new List<string>();

			// The same selected object is read again, this time as IDataBindContainer. It must
			// implement that interface, because idbc.DziName is read without a null check.
			IDataBindContainer idbc;

			if (context.Instance is ObjectWrapper)
				idbc = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject as Melralia.ReportDesigner.Components.Interface.IDataBindContainer;
			else
				idbc = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject as Melralia.ReportDesigner.Components.Interface.IDataBindContainer;

			// DZI에 등록된 Table 명칭을 보여준다.
			foreach (DZI dzi in (c as ReportTemplate).DataTree.DZIList)
			{
				// Names are compared with ordinal string equality. If several DZIs share the bound
				// name, tables from each of them are added. If none matches, the list is empty.
				if (dzi.Name == idbc.DziName)
				{
					foreach (DZITable dt in dzi.DZITableList)
					{
						dzTableNames.Add(dt.Name);
					}
				}
			}

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(dzTableNames);
		}
	}

	/// <summary>
	/// Field 명칭을 출력한다.
	/// </summary>
	public class FieldNameConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			if (context.Instance is ObjectWrapper)
				c = ((context.Instance as ObjectWrapper).SelectedObject as ComponentsObject);
			else
				c = ((context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject);

			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> dzFieldNames = new List<string>();

			IDataBindContainer idbc;

			// IDataBindContainer 인터페이스를 상속한 객체를 가지고 온다.
			if (context.Instance is ObjectWrapper)
				idbc = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject as Melralia.ReportDesigner.Components.Interface.IDataBindContainer;
			else
				idbc = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject as Melralia.ReportDesigner.Components.Interface.IDataBindContainer;

			// DZI에 등록된 Table 명칭 중에서 Binding된 Name값과 일치하면 Field명칭을 보여준다.
			foreach (DZI dzi in (c as ReportTemplate).DataTree.DZIList)
			{
				// DZI 명칭이 같은 DZI를 찾는다.
				if (dzi.Name == idbc.DziName)
				{
					// Both names must match in turn. With DziName "D1" and DataTableName "T1",
					// only the fields of table T1 inside DZI D1 are listed, and a mismatch at
					// either level leaves the list empty.
					foreach (DZITable dt in dzi.DZITableList)
					{
						// DZI가 사용하는 DZITable 명칭이 같은 Dataset을 찾는다.
						if (dt.Name == idbc.DataTableName)
						{
							foreach (DZIField df in dt.DZIFieldList)
							{
								dzFieldNames.Add(df.Name);
							}
						}
					}
				}
			}

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(dzFieldNames);
		}
	}

	/// <summary>
	/// 시스템 Field 명칭을 출력한다.
	/// </summary>
	public class SystemFieldNameConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			if (context.Instance is ObjectWrapper)
				c = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject;
			else
				c = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject;

			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> dzFieldNames = new List<string>();

			// Fields of every system table are flattened into one list, so a field name used in
			// two tables appears twice.
			foreach (DZITable dt in (c as ReportTemplate).DataTree.SystemList)
			{
				foreach (DZIField df in dt.DZIFieldList)
				{
					dzFieldNames.Add(df.Name);
				}
			}

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(dzFieldNames);
		}
	}

	/// <summary>
	/// 파라미터 Field 명칭를 출력한다.
	/// </summary>
	public class ParameterFieldNameConverter : System.ComponentModel.StringConverter
	{
		public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
		{
			return true;
		}

		public override System.ComponentModel.TypeConverter.StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
		{
			ComponentsObject c;

			if (context.Instance is ObjectWrapper)
				c = (context.Instance as ObjectWrapper).SelectedObject as ComponentsObject;
			else
				c = (context.Instance as ObjectWrapper[])[0].SelectedObject as ComponentsObject;

			while (!(c is ReportTemplate))
			{
				c = c.Parent;
			}

			List<string> dzFieldNames = new List<string>();

			// ParameterList holds DZIField entries directly, so no table level is walked here.
			foreach (DZIField df in (c as ReportTemplate).DataTree.ParameterList)
            {
                dzFieldNames.Add(df.Name);
			}

			return new System.ComponentModel.TypeConverter.StandardValuesCollection(dzFieldNames);
		}
	}

	/// <summary>
	/// 프로퍼티 그리드에서 출력하는 형태의 Enum Converter
	/// </summary>
	public class EnumDescriptionTypeConverter : EnumConverter
	{
		public EnumDescriptionTypeConverter(Type type)
			: base(type)
		{
		}

		/// <summary>
		/// Accepts strings, plus any source type that the converter for System.Enum accepts.
		/// </summary>
		public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
		{
			return sourceType == typeof(string) ||
				TypeDescriptor.GetConverter(typeof(Enum)).CanConvertFrom(context, sourceType);
		}

		/// <summary>
		/// 설명이 달려있는 Enum의 경우 설명을 출력한다.
		/// </summary>
		public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
		{
			// A string is matched against descriptions and member names by GetEnumValue. If
			// nothing matches, that method returns the string itself, so this branch does not
			// always return an enum value.
			if( value is string )
				return GetEnumValue(this.EnumType, (string)value);

			// An Enum input is turned into its description text, which gives a string back rather
			// than an enum.
			if (value is Enum)
				return GetEnumLocalizationDescription((Enum)value);

			return base.ConvertFrom(context, culture, value);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			// This is the path the grid uses to display a value: enum to description, or to the
			// member name when there is no description.
			if ((value is Enum) && (destinationType == typeof(string)))
			{
				return GetEnumLocalizationDescription((Enum)value);
			}

			if ((value is string) && (destinationType == typeof(string)))
			{
				// The string is looked up as an exact member name, so it must name a defined
				// member or GetField returns null and the attribute read fails.
				return GetEnumLocalizationDescription(this.EnumType, (string)value);
			}

			return base.ConvertTo(context, culture, value, destinationType);
		}

		public static string GetEnumLocalizationDescription(Enum value)
		{
			// value.ToString() must be a field name, so value must be a single defined member. A
			// combined flags value or an undefined number gives a string with no matching field.
			FieldInfo fi = value.GetType().GetField(value.ToString());
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

			// 설명이 있다면 설명을 반환한다.
			if (attributes.Length > 0)
				return attributes[0].Description;
			else
				return value.ToString();
		}

		public static string GetEnumLocalizationDescription(Type value, string name)
		{
			FieldInfo fi = value.GetField(name);
			DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

			// 설명이 있다면 설명을 반환한다.
			if (attributes.Length > 0)
				return attributes[0].Description;
			else
				return name;
		}

		/// <summary>
		/// 입력한 설명이 Enum의 명칭이나 설명과 같을 경우 Enum 값을 반환한다.
		/// </summary>
		/// <param name="value">Enum</param>
		/// <param name="description">설명</param>
		public static object GetEnumValue(Type value, string description)
		{
			// For an enum, GetFields() returns the public static members and also the instance
			// field value__. That field has no DescriptionAttribute and matches only the literal
			// text "value__".
			FieldInfo[] fis = value.GetFields();
			foreach (FieldInfo fi in fis)
			{
				// 설명을 가지고 있는지 체크한다.
				DescriptionAttribute[] attributes
					= (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

				// Within each field the description is tested before the name, and the first field
				// in declaration order wins. For Left marked [Description("Left side")], both
				// "Left side" and "Left" return Left. GetValue ignores its argument for static
				// fields.
				if (attributes.Length > 0 && attributes[0].Description == description)
					return fi.GetValue(fi.Name);
				else if (fi.Name == description)
					return fi.GetValue(fi.Name);
			}
			// No member matched by description or name, so the input text is returned unchanged.
			// For example, "X" returns "X".
			return description;
		}
	}
}
