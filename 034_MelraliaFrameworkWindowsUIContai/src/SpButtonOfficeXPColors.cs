/*
 * Supplies an XP-style button border color that is built on first read and cached in a static
 * field.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	using System.Drawing;

	public class SpButtonOfficeXPColors
	{	
		/// <summary>
		/// Gets the border color.
		/// </summary>
		public static Color BorderColor
		{
			get
			{
				// Color.Empty marks the color as not yet built.
				if( borderColor != Color.Empty )
				{
					return borderColor;
				}

				borderColor = Color.FromArgb( 178, 180, 191 );
				return borderColor;
			}
		}

		static private Color borderColor = Color.Empty;
	}
}
