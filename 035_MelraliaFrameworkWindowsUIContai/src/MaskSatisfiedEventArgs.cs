/*
 * Event data holding a text and its start position, both fixed by the constructor and exposed
 * through read-only properties.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// MaskSatisfiedEventArgs
	/// </summary>
	public class MaskSatisfiedEventArgs : System.EventArgs
	{
		private string invalidText;
		private int startPosition;

		/// <summary>
		/// MaskSatisfiedEventArgs
		/// </summary>
		public MaskSatisfiedEventArgs(string invalidText, int startPosition)
		{
			// Neither value is checked, so null text and negative positions are stored as given.
			this.invalidText = invalidText;
			this.startPosition = startPosition;
		}
		public string InvalidText
		{
			get { return this.invalidText; }
		}
		public int StartPosition
		{
			get { return this.startPosition; }
		}
	}
}
