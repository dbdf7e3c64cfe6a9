namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class SpValidationErrorArgs : System.EventArgs
	{
		private string invalidText;
		/// <summary>
		/// Not checked against the length of invalidText, so it may fall outside that string.
		/// </summary>
		private int startPosition;
		/// <summary>
		/// The two-argument constructor keeps this default; the three-argument one replaces it,
		/// even with null.
		/// </summary>
		private string errorMessage = "Invalid content.";

		/// <summary>
		/// Initializes a new SpValidationErrorArgs from the specified 
		/// invalidText and index, using the default message.
		/// </summary>
		public SpValidationErrorArgs(string invalidText, int startPosition)
		{
			this.invalidText = invalidText;
			this.startPosition = startPosition;
		}

		/// <summary>
		/// Initializes a new SpValidationErrorArgs from the specified 
		/// invalidText, index, and message.
		/// </summary>
		public SpValidationErrorArgs(
			string invalidText,
			int startPosition,
			string errorMessage)
		{
			this.invalidText = invalidText;
			this.startPosition = startPosition;
			this.errorMessage = errorMessage;
		}

		public string InvalidText
		{
			get { return invalidText; }
		}

		public int StartPosition
		{
			get { return startPosition; }
		}

		public string ErrorMessage
		{
			get { return errorMessage; }
		}
	}
}
