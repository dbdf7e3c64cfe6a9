/*
 * Loads the label skin images once, in the static constructor, before the class is first used, and
 * keeps them in internal static arrays shared by all callers. Six single-label arrays cover a
 * disabled look and steps one to five, and three double-label arrays cover steps one to three.
 * Each array holds three Bitmap copies made with new Bitmap from MelraliaGraphics.GetImage, always
 * in the same order, so one index picks the same variant across every array.
 */
using System;

using Melralia.Fuzzy.Windows.Drawing;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	/// <summary>
	/// Label Style Image Configuration 
	/// </summary>
	internal class SydaZaLabelConfig
	{
		/// <summary>
		/// Indexed 0 to 2 in the order Buyergb, Brownsdsd, Copper, like every array here; the
		/// fields are writable, so any code in the assembly can replace them.
		/// </summary>
		internal static System.Drawing.Image[] m_LabelS_Disable;
		/// <summary>
		/// Step one is built from the Bottom images rather than a OneStep image; the double-label
		/// One array does the same.
		/// </summary>
		internal static System.Drawing.Image[] m_LabelS_OneStep;
		internal static System.Drawing.Image[] m_LabelS_TwoStep;
		internal static System.Drawing.Image[] m_LabelS_ThreeStep;
		internal static System.Drawing.Image[] m_LabelS_FourStep;
		internal static System.Drawing.Image[] m_LabelS_FiveStep;

		#region Double Label Step Images
		/// <summary>
		/// Double-label arrays keep the same three-entry order as the single-label ones.
		/// </summary>
		internal static System.Drawing.Image[] m_LabelD_One;
		internal static System.Drawing.Image[] m_LabelD_Two;
		internal static System.Drawing.Image[] m_LabelD_Three;
		#endregion

		/// <summary>
		/// Runs once, before the first member access; if an image load throws, the type fails to
		/// initialize and each later access throws TypeInitializationException. The arrays are
		/// created as Bitmap[] but held in Image[] fields, so storing a non-Bitmap Image into an
		/// element throws ArrayTypeMismatchException.
		/// </summary>
		static SydaZaLabelConfig()
		{
			// single label Disable
			m_LabelS_Disable = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBuyergbBottomdisble)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBrownsdsdBottomdisble)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelCopperBottomdisble))
			};

			// single label OneStep
			m_LabelS_OneStep = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBuyergbBottom)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBrownsdsdBottom)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelCopperBottom))
			};

			// single label TwoStep
			m_LabelS_TwoStep = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBuyergbTwoStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBrownsdsdTwoStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelCopperTwoStep))
			};

			// single label ThreeStep
			m_LabelS_ThreeStep = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBuyergbThreeStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBrownsdsdThreeStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelCopperThreeStep))
			};

			// single label FourStep
			m_LabelS_FourStep = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBuyergbFourStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBrownsdsdFourStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelCopperFourStep))
			};

			// single label FiveStep
			m_LabelS_FiveStep = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBuyergbFiveStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelBrownsdsdFiveStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_LabelCopperFiveStep))
			};

			// Double label One
			m_LabelD_One = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelBuyergbBottom)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelBrownsdsdBottom)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelCopperBottom))
			};

			// Double label Two
			m_LabelD_Two = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelBuyergbTwoStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelBrownsdsdTwoStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelCopperTwoStep))
			};

			// Double label Three
			m_LabelD_Three = new System.Drawing.Bitmap[] {
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelBuyergbThreeStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelBrownsdsdThreeStep)),
				new System.Drawing.Bitmap(MelraliaGraphics.GetImage(ImageEnum.Sp_DoubleLabelCopperThreeStep))
			};
		}
	}
}
