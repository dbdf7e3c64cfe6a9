/*
 * Declares the delegate types that the calendar's events and callbacks use. Most follow the
 * Windows Forms pattern of a sender plus an event-args object whose class name matches the
 * delegate's. The exceptions are DateItemEventHandler, HookProc and WeekCallBack.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	public delegate void AlignEventHandler(object sender, AlignEventArgs e);
	public delegate void BeforeMonthChangedEventHandler(object sender, BeforeMonthChangedEventArgs e);
	public delegate void CalendarBaseEventHandler(object sender, CalendarBaseEventArgs e);
	public delegate void CalendarColorEventHandler(object sender, CalendarColorEventArgs e);
	public delegate void ClickEventHandler(object sender, ClickEventArgs e);
	/// <summary>
	/// Handlers of this type receive only a plain EventArgs, so the sender is the only extra
	/// information they get.
	/// </summary>
	public delegate void DateItemEventHandler(object sender, EventArgs e);
	public delegate void DayClickEventHandler(object sender, DayClickEventArgs e);
	public delegate void DayDragDropEventHandler(object sender, DayDragDropEventArgs e);
	public delegate void DayEventHandler(object sender, DayEventArgs e);
	public delegate void DayMouseMoveEventHandler(object sender, DayMouseMoveEventArgs e);
	public delegate void DayQueryInfoEventHandler(object sender, DayQueryInfoEventArgs e);
	public delegate void DayRenderEventHandler(object sender, DayRenderEventArgs e);
	public delegate void DaySelectedEventHandler(object sender, DaySelectedEventArgs e);
	public delegate void DayStateChangedEventHandler(object sender, DayStateChangedEventArgs e);
	public delegate void FooterPropertyEventHandler(object sender, FooterPropertyEventArgs e);
	public delegate void HeaderPropertyEventHandler(object sender, HeaderPropertyEventArgs e);
	/// <summary>
	/// Unlike the event handlers, this delegate is internal and returns an int. Its nCode, wParam
	/// and lParam parameters carry raw values in the shape of a native hook callback.
	/// </summary>
	internal delegate int HookProc(int nCode, int wParam, IntPtr lParam);
	public delegate void KeyboardChangedEventHandler(object sender, KeyboardChangedEventArgs e);
	public delegate void MonthBorderStyleEventHandler(object sender, MonthBorderStyleEventArgs e);
	public delegate void MonthChangedEventHandler(object sender, MonthChangedEventArgs e);
	public delegate void MonthColorEventHandler(object sender, MonthColorEventArgs e);
	public delegate void MonthPropertyEventHandler(object sender, MonthPropertyEventArgs e);
	/// <summary>
	/// This delegate takes a DateTime and returns an int, with no sender or event args. It is a
	/// per-date lookup callback rather than an event notification.
	/// </summary>
	public delegate int WeekCallBack(DateTime time);
	public delegate void WeekdayClickEventHandler(object sender, WeekdayClickEventArgs e);
	public delegate void WeekdayPropertyEventHandler(object sender, WeekdayPropertyEventArgs e);
	public delegate void WeeknumberClickEventHandler(object sender, WeeknumberClickEventArgs e);
	public delegate void WeeknumberPropertyEventHandler(object sender, WeeknumberPropertyEventArgs e);
}
