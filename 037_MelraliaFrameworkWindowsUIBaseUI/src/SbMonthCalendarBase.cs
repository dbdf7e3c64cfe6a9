using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	/// <summary>
	/// The month calendar that SbCalendarBase wraps: SpMonthCalendarBase, with or without the
	/// header's navigation buttons.
	/// </summary>
	[ToolboxItem(false)]
	public class SbMonthCalendarBase : SpMonthCalendarBase
	{
		public bool IsButtonExist
		{
			get { return Header.MonthSelectors || Header.YearSelectors; }
			set { Header.MonthSelectors = Header.YearSelectors = value; Invalidate(); }
		}
	}
}
