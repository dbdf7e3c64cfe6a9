namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	using System.Drawing;


	/// <summary>
	/// Border colors for Office 2003 styled buttons. Each property fills its static field on first
	/// read and returns the cached value after that.
	/// </summary>
	public class SpButtonOffice2003Colors
	{
		/// <summary>
		/// Gets the default border color.
		/// </summary>
		public static Color DefaultColor
		{
			get
			{
				if( defaultColor != Color.Empty )
				{
					return defaultColor;
				}			

				defaultColor = Color.FromArgb( 219, 218, 228 );
				return defaultColor;
			}
		}

		/// <summary>
		/// Gets the MouseOver border color.
		/// </summary>
		public static Color MouseOverColor
		{
			get
			{
				if( mouseOverColor != Color.Empty )
				{
					return mouseOverColor;
				}			

				mouseOverColor = Color.FromArgb( 255, 238, 194 );
				return mouseOverColor;
			}
		}

		/// <summary>
		/// Gets the pressed border color.
		/// </summary>
		public static Color PressedColor
		{
			get
			{
				if( pressedColor != Color.Empty )
				{
					return pressedColor;
				}

				pressedColor = Color.FromArgb( 254, 128, 62 );
				return pressedColor;
			}
		}

		/// <summary>
		/// Gets the border color.
		/// </summary>
		public static Color BorderColor
		{
			get
			{
				if( borderColor != Color.Empty )
				{
					return borderColor;
				}

				// The system color is read only once, so a later change to Windows colors does not
				// reach this property.
				borderColor = SystemColors.ControlDark;
				return borderColor;
			}
		}

		/// <summary>
		/// Gets the focus border color.
		/// </summary>
		public static Color FocusBorderColor
		{
			get
			{
				if( focusBorderColor != Color.Empty )
				{
					return focusBorderColor;
				}

				focusBorderColor = Color.FromArgb( 0x00, 0x00, 0x80 );
				return focusBorderColor;
			}
		}

		/// <summary>
		/// Color.Empty marks a field as not yet filled.
		/// </summary>
		static private Color defaultColor		= Color.Empty;
		static private Color mouseOverColor		= Color.Empty;
		static private Color pressedColor		= Color.Empty;
		static private Color borderColor		= Color.Empty;
		static private Color focusBorderColor	= Color.Empty;
	}
}
