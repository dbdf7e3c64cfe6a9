/*
 * Event data for a validation failure: the offending text, its start position and a message, all
 * read-only after construction.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class ValidationErrorArgs : System.EventArgs
	{
		private string invalidText;
		private int startPosition;
		/// <summary>
		/// Kept when the two-argument constructor is used; the three-argument constructor
		/// overwrites it with whatever is passed, null included.
		/// </summary>
		private string errorMessage = "Invalid content.";

		public ValidationErrorArgs(string invalidText, int startPosition)
		{
			this.invalidText = invalidText;
			this.startPosition = startPosition;
		}

		public ValidationErrorArgs(string invalidText, int startPosition, string errorMessage)
		{
			this.invalidText = invalidText;
			this.startPosition = startPosition;
			this.errorMessage = errorMessage;
		}
		public string InvalidText
		{
			get
			{
				return this.invalidText;
			}
		}
		public int StartPosition
		{
			get
			{
				return this.startPosition;
			}
		}
		public string ErrorMessage
		{
			get
			{
				return this.errorMessage;
			}
		}
	}
}
