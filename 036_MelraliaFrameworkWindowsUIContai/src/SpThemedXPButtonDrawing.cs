/*
 * Keeps a WinForms control alongside the class list handed to the SpThemedControlDrawing base
 * constructor.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class SpThemedXPButtonDrawing : SpThemedControlDrawing
	{
		private Control control;

		public SpThemedXPButtonDrawing(Control control, string classList) : base(classList)
		{
			this.control = control;
		}

		public void DrawXPButton(System.Drawing.Graphics g, System.Drawing.Rectangle rect)
		{
		}
	}
}
