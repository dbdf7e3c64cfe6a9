using System;
using System.Drawing;

namespace ColorComboTestApp
{
	/// <summary>
	/// The color that was chosen, handed to ColorChangedHandler.
	/// </summary>
	public class ColorChangeArgs : EventArgs
	{
		public ColorChangeArgs(Color color)
		{
			this.color = color;
		}

		public Color color;
	}
}
