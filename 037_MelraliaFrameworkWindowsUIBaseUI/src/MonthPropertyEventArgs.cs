/*
 * Three event data classes each carry one enum value naming what changed on a month view: a
 * property, a color or a border style. Each value is fixed at construction and exposed only
 * through a getter.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	//MonthProperty관련 EventArgs
	public class MonthPropertyEventArgs : EventArgs
	{
		private mcMonthProperty m_property;

		/// <summary>
		/// Without an argument the event reports mcMonthProperty.Transparency.
		/// </summary>
		public MonthPropertyEventArgs()
		{
			m_property = mcMonthProperty.Transparency;
		}

		public MonthPropertyEventArgs( mcMonthProperty property )
		{
			m_property = property;
		}

		public mcMonthProperty Property
		{
			get
			{
				return m_property;
			}
		}
	}

	//Color 관련 EventArgs
	public class MonthColorEventArgs : EventArgs
	{
		private mcMonthColor m_color;

		/// <summary>
		/// Defaults to mcMonthColor.SelectedBackColor when no color is given.
		/// </summary>
		public MonthColorEventArgs()
		{
			m_color = mcMonthColor.SelectedBackColor;
		}

		public MonthColorEventArgs( mcMonthColor color )
		{
			m_color = color;
		}

		public mcMonthColor Color
		{
			get
			{
				return m_color;
			}
		}
	}

	//BorderStyle 관련 EventArgs
	public class MonthBorderStyleEventArgs : EventArgs
	{
		private mcMonthBorderStyle m_borderStyle;

		/// <summary>
		/// Defaults to Normal.
		/// </summary>
		public MonthBorderStyleEventArgs()
		{
			m_borderStyle = mcMonthBorderStyle.Normal;
		}

		public MonthBorderStyleEventArgs( mcMonthBorderStyle style )
		{
			m_borderStyle = style;
		}

		public mcMonthBorderStyle BorderStyle
		{
			get
			{
				return m_borderStyle;
			}
		}
	}

}
