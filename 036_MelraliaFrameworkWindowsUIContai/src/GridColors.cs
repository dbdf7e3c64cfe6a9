/*
 * Holds the grid's shared palette as public static fields, each built with three-argument FromArgb
 * and so fully opaque. The fields are not readonly, so assigning one anywhere changes the colour
 * that every later reader gets. Instances carry no state, and every colour is read through the
 * type itself.
 */
using System.Drawing;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public sealed class GridColors
	{
		public GridColors()
		{
		}

		public static Color BorderColor = Color.FromArgb(169, 177, 194);
		public static Color StaticBackColor = Color.FromArgb(234, 234, 231);
		public static Color StaticForeColor = Color.FromArgb(0, 0, 0);

		/// <summary>
		/// The leading zero in 093 changes nothing, because C# has no octal literals, so this is
		/// red 93.
		/// </summary>
		public static Color FocusBackColor = Color.FromArgb(093, 122, 182);
		public static Color FocusForeColor = Color.FromArgb(255, 255, 255);

		public static Color HeaderBackColor = Color.FromArgb(255, 255, 255);
		public static Color HeaderBackColor2 = Color.FromArgb(111, 125, 159);
		public static Color HeaderForeColor = Color.FromArgb(255, 255, 255);

		public static Color EditorBackColor = Color.FromArgb(255, 255, 255);
		public static Color EditorForeColor = Color.FromArgb(0, 0, 0);

		public static Color NormalForeColor = Color.FromArgb(0, 0, 0);
		public static Color NormalBackColor = Color.White;

		public static Color DisableCellBackColor = Color.FromArgb(234, 234, 234);
		public static Color DisableCellForeColor = Color.FromArgb(111, 111, 111);

		public static Color ValidationFailBackColor = Color.FromArgb(194, 90, 63);
		public static Color ValidationFailForeColor = Color.FromArgb(255, 255, 255);

		public static Color FixedTitleBackColor = Color.FromArgb(220, 227, 232);
		/// <summary>
		/// Level one is the lightest of five green steps. Each step takes 20 from red and blue and
		/// about 10 from green, as in 220,247,220 to 200,238,200.
		/// </summary>
		public static Color StepColor_One = Color.FromArgb(220, 247, 220);
		// The deeper steps of the same green, for the 2nd to 5th level.
		public static Color StepColor_Two = Color.FromArgb(200, 238, 200);
		public static Color StepColor_Three = Color.FromArgb(180, 228, 180);
		public static Color StepColor_Four = Color.FromArgb(160, 218, 160);
		public static Color StepColor_Five = Color.FromArgb(140, 208, 140);
	}
}
