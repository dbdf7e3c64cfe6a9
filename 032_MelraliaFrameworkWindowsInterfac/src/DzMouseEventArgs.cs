/*
 * Mouse event arguments with an added Cancel flag, which starts false and which handlers can set.
 */
using System.Windows.Forms;

namespace Melralia.Framework.Windows.Interfaces
{
	public class DzMouseEventArgs : MouseEventArgs
	{
		private bool m_bCancel;

		/// <summary>
		/// Copies the button, click count, position and wheel delta from e.
		/// </summary>
		public DzMouseEventArgs(MouseEventArgs e)
			: base(e.Button, e.Clicks, e.X, e.Y, e.Delta)
		{
		}

		public DzMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta)
			: base(button, clicks, x, y, delta)
		{
		}

		public bool Cancel
		{
			get { return this.m_bCancel; }
			set { this.m_bCancel = value; }
		}
	}
}
