/*
 * Reports a completed pop-up list for one cell as a value and a text. All three strings are set
 * once by the constructor and read back unchanged, and cancellation is inherited from
 * SpMelraliaCancelEventArgs.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class SpPopUpListCompletedEventArgs : SpMelraliaCancelEventArgs
	{
		private string cellId;
		private string value;
		private string text;

		public SpPopUpListCompletedEventArgs(string cellId, string value, string text)
		{
			this.cellId = cellId;
			this.value = value;
			this.text = text;
		}
		public string CellID
		{
			get
			{
				return cellId;
			}
		}
		public string Value
		{
			get
			{
				return value;
			}
		}
		public string Text
		{
			get
			{
				return text;
			}
		}

	}
}
