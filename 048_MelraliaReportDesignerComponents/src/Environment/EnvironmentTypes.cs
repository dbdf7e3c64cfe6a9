/*
 * Declares option types for the report environment: where an approval box is placed and how it is
 * shown, chart axis summaries, cross-tab functions, sorting and titles, and label, image and
 * number-format choices. Several enums carry EnumDescriptionTypeConverter and per-member
 * description attributes for display in property editors.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace Melralia.ReportDesigner.Components.Environment
{
	public enum ApprovalBoxParents
	{
		TitleBand = 0,
		GroupBand = 1,
		PageHeaderBand = 2,
	}

	public enum ApprovalBoxPositions
	{
		Up = 0,
		Center = 1,
		Down = 2,
	}

	/// <summary>
	/// As a struct, assignment copies every field, but StringList is a reference, so the copies
	/// share one list. In a default instance StringList is null, and the enum fields are TitleBand
	/// and Up.
	/// </summary>
	public struct ApprovalInfo
	{
		public bool IsSameSizeLastLabel;
		public bool IsShowApprovalString;
		public List<string> StringList;
		public ApprovalBoxParents BoxParent;
		public ApprovalBoxPositions BoxPosition;
		public int DelegateFromNumber;
		public int DelegateToNumber;
		public bool IsShowDelegate;
		public bool IsShowAllPage;
		public string BindComponentName;
		public bool IsShowOnlyGroupFirstPage;
	}

	public enum AxisYDisplayTypes
	{
		None = 0,
		Sum = 1,
		Avg = 2,
		Max = 3,
		Min = 4,
	}

	public enum CloneType
	{
		PreviousObject = 0,
		SelfObject = 1,
		CreateObject = 2,
	}

	public enum CrossTabFieldListType
	{
		Normal = 0,
		Summary = 1,
		None = 2,
	}

	/// <summary>
	/// The TypeConverter attribute attaches EnumDescriptionTypeConverter for TypeDescriptor-based
	/// tools such as the PropertyGrid. Each member names its text through a key passed to
	/// LocalizationDescription.
	/// </summary>
	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum DataTypes
	{
		[Localization.LocalizationDescription("DATATYPES_NOMALLABEL")]
		NomalLabel = 0,
		[Localization.LocalizationDescription("DATATYPES_SUMMARYLABEL")]
		SummaryLabel = 1,
		[Localization.LocalizationDescription("DATATYPES_DATALABEL")]
		DataLabel = 2,
		[Localization.LocalizationDescription("DATATYPES_EXPRESSION")]
		Expression = 3,
		[Localization.LocalizationDescription("DATATYPES_GROUPLABEL")]
		GroupLabel = 4,
		[Localization.LocalizationDescription("DATATYPES_PARAMETERLABEL")]
		ParameterLabel = 5,
		[Localization.LocalizationDescription("DATATYPES_SYSTEMLABEL")]
		SystemLabel = 6,
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EAutoFont
	{
		[Localization.LocalizationDescription("EAUTOFONT_AUTOSMALL")]
		AutoSmall = 0,
		[Localization.LocalizationDescription("EAUTOFONT_NONE")]
		None = 1,
	}

	/// <summary>
	/// None is 10, not 0, so an unset field of this type defaults to Sum. CrossTabFieldListType,
	/// ECrossTabSortType, EAutoFont and EVectorCharacter also keep None away from 0, so they
	/// default to Normal, Asc, AutoSmall and Auto.
	/// </summary>
	public enum ECrossTabFunctions
	{
		Sum = 0,
		Avg = 1,
		Max = 2,
		Min = 3,
		PreviousSum = 4,
		PreviousAvg = 5,
		PreviousMax = 6,
		PreviousMin = 7,
		Invisible = 8,
		Count = 9,
		None = 10,
	}

	public enum ECrossTabSortType
	{
		Asc = 0,
		Desc = 1,
		None = 2,
	}

	public enum ECrossUseTitle
	{
		None = 0,
		RowTitle = 1,
		ColTitle = 2,
	}

	/// <summary>
	/// Unlike its neighbours, this enum uses the standard Description attribute with fixed Korean
	/// text instead of a localization key.
	/// </summary>
	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EImageSizeType
	{
		[Description("이미지 비율")]
		ImageScale = 0,
		[Description("라벨 비율")]
		LabelScale = 1,
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum ELabelShape
	{
		[Localization.LocalizationDescription("ELABELSHAPE_RECTANGLE")]
		Rectangle = 0,
		[Localization.LocalizationDescription("ELABELSHAPE_CIRCLE")]
		Circle = 1,
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EVectorCharacter
	{
		[Localization.LocalizationDescription("EVECTORCHARACTER_AUTO")]
		Auto = 0,
		[Localization.LocalizationDescription("EVECTORCHARACTER_AUTOSMALL")]
		AutoSmall = 1,
		[Localization.LocalizationDescription("EVECTORCHARACTER_MENUAL")]
		Menual = 2,
		[Localization.LocalizationDescription("EVECTORCHARACTER_NONE")]
		None = 3,
		AutoSmallLarge = 4,
	}

	public enum EcrossTabHeaderOption
	{
		RowColOneTitle = 0,
		StandardCol = 1,
		StardardRow = 2,
	}

	/// <summary>
	/// Numbered differently from Controls.Direction, where Right is 2 and Bottom is 3, so casting a
	/// number between the two enums swaps Right and Bottom.
	/// </summary>
	public enum Edirection
	{
		Top = 0,
		Left = 1,
		Bottom = 2,
		Right = 3,
	}

	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EdrawType
	{
		[Localization.LocalizationDescription("EDRAWTYPE_LABEL")]
		Label = 0,
		[Localization.LocalizationDescription("EDRAWTYPE_IMAGE")]
		Image = 1,
		[Localization.LocalizationDescription("EDRAWTYPE_BARCODE")]
		Barcode = 2,
		[Localization.LocalizationDescription("EDRAWTYPE_QRBARCODE")]
		QrBarcode = 3,
	}

	/// <summary>
	/// None is 0 and is therefore the default; each of the other eight formats has its own
	/// localization key.
	/// </summary>
	[TypeConverter(typeof(EnumDescriptionTypeConverter))]
	public enum EformatType
	{
		[Localization.LocalizationDescription("EFORMATTYPE_NONE")]
		None = 0,
		[Localization.LocalizationDescription("EFORMATTYPE_AMOUNTSOSU")]
		AmountSosu = 1,
		[Localization.LocalizationDescription("EFORMATTYPE_WONHWADANGASOSU")]
		WonHwaDangaSosu = 2,
		[Localization.LocalizationDescription("EFORMATTYPE_EXCHANGEDANGASOSU")]
		ExchangeDangaSosu = 3,
		[Localization.LocalizationDescription("EFORMATTYPE_BIYULSOSU")]
		BiyulSosu = 4,
		[Localization.LocalizationDescription("EFORMATTYPE_MONEYSOSU")]
		MoneySosu = 5,
		[Localization.LocalizationDescription("EFORMATTYPE_EXCHANGESOSU")]
		ExchangeSosu = 6,
		[Localization.LocalizationDescription("EFORMATTYPE_EXCHANGERATESOSU")]
		ExchangeRateSosu = 7,
		[Localization.LocalizationDescription("EFORMATTYPE_EXCHANGEAMOUNTSOSU")]
		ExchangeAmountSosu = 8,
	}

	public enum EimageDataType
	{
		Base64 = 0,
		Binary = 1,
	}
}
