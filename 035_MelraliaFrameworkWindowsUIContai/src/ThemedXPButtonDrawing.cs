/*
 * Keeps a control and passes a theme class list to ThemedControlDrawing. DrawXPButton has an empty
 * body, so calling it leaves the Graphics untouched.
 */
using System.Drawing;
using System.Windows.Forms;
using Melralia.Framework.UI.Windows.Themes;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// ThemedXPButtonDrawing Summary
	/// </summary>
	public class ThemedXPButtonDrawing : ThemedControlDrawing
	{
		private Control control;
		
		/// <summary>
		/// ThemedXPButtonDrawing
		/// </summary>
		public ThemedXPButtonDrawing(Control control, string classList)
			: base(classList)
		{
			this.control = control;
		}

        public void DrawXPButton(Graphics g, Rectangle rect)
        {
            // DO nothing.
        }
	}
}
