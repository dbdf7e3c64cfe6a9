/*
 * Defines three event-argument classes, each carrying one month setting (a property, a color or a
 * border style) fixed at construction, with parameterless constructors supplying a set default.
 */
using System;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	public class MonthPropertyEventArgs: EventArgs
	{
		private mcMonthProperty m_property;
	
		public MonthPropertyEventArgs() : base()
		{
			m_property = mcMonthProperty.Transparency;
		}
		public MonthPropertyEventArgs(mcMonthProperty property)
		{
			m_property = property;
		}
		/// <summary>
		/// There is no setter, so the value cannot change after construction and every handler of
		/// one raise sees the same value.
		/// </summary>
		public mcMonthProperty Property { get { return m_property; } }
	}

	public class MonthColorEventArgs: EventArgs
	{
		private mcMonthColor m_color;

		public MonthColorEventArgs() : base()
		{
			m_color = mcMonthColor.SelectedBackColor;
		}

		public MonthColorEventArgs(mcMonthColor color)
		{
			m_color = color;
		}

		public mcMonthColor Color { get { return m_color; } }
	}

	public class MonthBorderStyleEventArgs: EventArgs
	{
		private mcMonthBorderStyle m_borderStyle;

		public MonthBorderStyleEventArgs() : base()
		{
			m_borderStyle = mcMonthBorderStyle.Normal;
		}

		public MonthBorderStyleEventArgs(mcMonthBorderStyle style)
		{
			m_borderStyle = style;
		}

		public mcMonthBorderStyle BorderStyle { get { return m_borderStyle; } }
	}
}
