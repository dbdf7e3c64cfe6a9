/*
 * Declares the enumerations used by the calendar code: button and day states, regions, selection
 * and click modes, keys, alignments, formats, and the names of changed properties. Every member
 * takes its default value, counting up from zero in declaration order.
 */
using System;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// This enum is internal, as are mcCalendarRegion and mcHeaderButtons.
	/// </summary>
	internal enum mcButtonState
	{
		Normal,
		Hot,
		Pushed,
		Inactive
	}

	public enum mcCalendarColor
	{
		Border,
		Today
	}

	/// <summary>
	/// None comes first, so it has value zero, which means a default-initialized variable of this
	/// type reads as no region.
	/// </summary>
	internal enum mcCalendarRegion
	{
		None,
		Day,
		Header,
		Footer,
		Weekdays,
		Weeknumbers,
		Month
	}

	public enum mcClickMode
	{
		Single,
		Double
	}

	public enum mcDayFormat
	{
		Short,
		Long
	}

	public enum mcDayInfoRecurrence
	{
		None,
		Daily,
		Weekly,
		Monthly,
		Yearly
	}

	public enum mcDayState
	{
		Normal,
		Focus,
		Selected
	}

	public enum mcExtendedSelectionKey
	{
		None,
		Ctrl,
		Shift,
		Alt
	}

	public enum mcFooterProperty
	{
		Align,
		Text,
		ShowToday,
		Format,
		BackColor1,
		BackColor2,
		GradientMode,
		Font,
		TextColor
	}

	public enum mcGradientMode
	{
		None,
		Vertical,
		Horizontal,
		BackwardDiagonal,
		ForwardDiagonal
	}

	internal enum mcHeaderButtons
	{
		PreviousMonth,
		PreviousYear,
		NextMonth,
		NextYear
	}

	/// <summary>
	/// BackColor2 and GradientMode come after MonthContextMenu, so their values (9 and 10) do not
	/// sit next to BackColor1's value of 5.
	/// </summary>
	public enum mcHeaderProperty
	{
		Align,
		MonthSelectors,
		YearSelectors,
		ShowMonth,
		Text,
		BackColor1,
		Font,
		TextColor,
		MonthContextMenu,
		BackColor2,
		GradientMode
	}

	/// <summary>
	/// The nine positions are not listed in grid order: Center is 2, and the edge-center positions
	/// come last.
	/// </summary>
	public enum mcItemAlign
	{
		TopLeft,
		TopRight,
		Center,
		BottomLeft,
		BottomRight,
		LeftCenter,
		RightCenter,
		TopCenter,
		BottomCenter
	}

	public enum mcKeyboard
	{
		Up,
		Down,
		Left,
		Right,
		Select,
		NextMonth,
		PreviousMonth,
		NextYear,
		PreviousYear
	}

	public enum mcMonthBorderStyle
	{
		Normal,
		Selected,
		Focus
	}

	public enum mcMonthProperty
	{
		Transparency,
		FormatTrailing,
		Padding,
		DateAlign,
		ShowMonthInDay,
		TextAlign,
		ImageAlign,
		DateFont,
		TextFont,
		BackgroundImage,
		ImageClick
	}

	/// <summary>
	/// None is value zero, so a default mcSelectionMode means no selection.
	/// </summary>
	public enum mcSelectionMode
	{
		None,
		One,
		MultiSimple,
		MultiExtended
	}

	public enum mcTextAlign
	{
		Left,
		Center,
		Right
	}

	public enum mcTodayFormat
	{
		Short,
		Long
	}

	public enum mcWeekdayProperty
	{
		BorderColor,
		BackColor1,
		BackColor2,
		GradientMode,
		Font,
		TextColor,
		Format,
		Align
	}

	public enum mcWeeknumberAlign
	{
		Top,
		Center,
		Bottom
	}

	public enum mcWeeknumberProperty
	{
		BorderColor,
		BackColor1,
		BackColor2,
		GradientMode,
		Font,
		TextColor,
		Align
	}
}
