/*
 * Defines the enumerations that the report designer components use for zero display, alignment,
 * merging, pen alignment, label text, units, summaries, grouping and saving. Most are bound to
 * EnumDescriptionTypeConverter through TypeConverterAttribute, so TypeDescriptor-based tools such
 * as a property grid convert their values through that converter, and each member of those enums
 * carries a LocalizationDescription key. No member has an explicit value, so each member's number
 * is its position counted from zero. Inserting or reordering members changes every number that a
 * stored or cast value depends on.
 */
using System;
using System.ComponentModel;
using Melralia.ReportDesigner.Components;
using Localization;
namespace Melralia.ReportDesigner.Components.Environment
{
	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EshowZeroState
	{
		/// <summary>
		/// 상속
		/// </summary>
		[LocalizationDescription("ESHOWZEROSTATE_AUTO")]
		Auto,
		
		/// <summary>
		/// 강제 표시
		/// </summary>
		[LocalizationDescription("ESHOWZEROSTATE_SHOW")]
		Show,
		
		/// <summary>
		/// 강제 미표시
		/// </summary>
		[LocalizationDescription("ESHOWZEROSTATE_NOSHOW")]
		NoShow
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum VerticalAlign
	{
		[LocalizationDescription("VERTICALALIGN_TOP")]
		Top,		
		[LocalizationDescription("VERTICALALIGN_MIDDLE")]
		Middle,
		[LocalizationDescription("VerticalAlign_Bottom")]
		Bottom,
		[LocalizationDescription("VERTICALALIGN_DISTRIBUTED")]
		Distributed
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum HorizontalAlign
	{
		[LocalizationDescription("HORIZONTALALIGN_LEFT")]
        Left,
		[LocalizationDescription("HORIZONTALALIGN_CENTER")]
		Center,
		[LocalizationDescription("HORIZONTALALIGN_RIGHT")]
		Right,
		[LocalizationDescription("HORIZONTALALIGN_DISTRIBUTED")]
		Distributed
    }

	/// <summary>
	/// Unlike its neighbours, this enum has no converter and no localization keys: START is 0, ING
	/// is 1 and NONE is 2.
	/// </summary>
	public enum 세로병합
	{
		START,
		ING,
		NONE
	}


	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum MyPenAlignment
	{
		[LocalizationDescription("MYPENALIGNMENT_INNER")]
		Inner,
		[LocalizationDescription("MYPENALIGNMENT_MIDDLE")]
		Middle,
		[LocalizationDescription("MYPENALIGNMENT_OUTER")]
		Outer
	}

	/// <summary>
	/// The explicit int is already the default underlying type, so Text is 0, Number is 1 and
	/// Datetime is 2.
	/// </summary>
	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum ElabelTextType : int
	{
		[LocalizationDescription("ELABELTEXTTYPE_TEXT")]
		Text,
		[LocalizationDescription("ELABELTEXTTYPE_NUMBER")]
		Number,
		[LocalizationDescription("ELABELTEXTTYPE_DATETIME")]
		Datetime
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EnumToTextType : int
	{
		[LocalizationDescription("ENUMTOTEXTTYPE_NONE")]
		NONE,		

		[LocalizationDescription("ENUMTOTEXTTYPE_KOR")]
		KOR,		
		[LocalizationDescription("ENUMTOTEXTTYPE_CHN")]
		CHN
	}

	/// <summary>
	/// cm is 0 and point is 4; the trailing comma after point adds no member.
	/// </summary>
	public enum MesureUnit
	{
		cm,
		mm,
		pixel,
		inch,
		point,
	}


	public enum WordWropTypes
	{
		Basic
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum TextDirections
	{
		[LocalizationDescription("TEXTDIRECTIONS_HORIZONTAL")]
		Horizontal,
		[LocalizationDescription("TEXTDIRECTIONS_VERTICAL")]
		Vertical
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum ElabelTypeForSetFont
	{
		[LocalizationDescription("ELABELTYPEFORSETFONT_AUTO")]
		Auto,
		[LocalizationDescription("ELABELTYPEFORSETFONT_TITLE")]
		Title,
		[LocalizationDescription("ELABELTYPEFORSETFONT_CONTENT")]
		Content
	}

	/// <summary>
	/// None is 0, so a field of this type that was never assigned holds None.
	/// </summary>
	public enum SummaryTypes
	{
		None,
		Sum,
		Avg,
		Max,
		Min,
		Cnt
	}

	public enum GroupingRules
	{
		Merge,
		Remove,
		ShowBlank,
		ShowBlank_RunScript
	}

    /// <summary>
    /// If these names are turned into text, they keep their declared case: "Parameter" here differs
    /// from "parameter" in VmFileAdditionList.
    /// </summary>
    public enum VmFileExtension
    {
        drf,
        dataset,
        printer,
        addition,
        Parameter
    }

    public enum VmFileAdditionList
    {
        parameter,
        common,
        formatdic
    }

	/// <summary>
	/// DRF is 0, DRC is 1 and Both is 2.
	/// </summary>
	public enum SaveFileType
	{
		DRF,		
		DRC,
		Both
	}

	public enum SaveType
	{
		Save,
		SaveAs,
		All
	}
}
