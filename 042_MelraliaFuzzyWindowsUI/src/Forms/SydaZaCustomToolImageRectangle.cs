/*
 * Holds one image for each of four pointer states plus the rectangle to draw in. Setting
 * DisplayType chooses which stored image DisplayImage hands back.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.Forms
{
	internal class SydaZaCustomToolImageRectangle
	{

		public enum ImageType
		{
			Over,
			Click,
			Normal,
			Disable
		}

		public Image Image_Over;
		public Image Image_Click;
		public Image Image_Nomal;
		public Image Image_Disable;

		private Image _displayImage;
		public Image DisplayImage
		{
			get
			{
				// The image is picked on every read, so changing DisplayType or reassigning an
				// image field shows on the next read. An unassigned state image comes back as
				// null.
				if (DisplayType == ImageType.Over)
					return Image_Over;
				else if (DisplayType == ImageType.Click)
					return Image_Click;
				else if (DisplayType == ImageType.Normal)
					return Image_Nomal;
				else if (DisplayType == ImageType.Disable)
					return Image_Disable;
				else
					return null;
			}
		}
		public ImageType DisplayType;
		public Rectangle DrawRectangle;

		public SydaZaCustomToolImageRectangle()
		{

		}
	}
}
