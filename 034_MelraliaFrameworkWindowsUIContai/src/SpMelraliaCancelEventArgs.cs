using System;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	/// <summary>
	/// Represents the method that will handle an event that has an Cancel.
	/// </summary>
	public class SpMelraliaCancelEventArgs : System.ComponentModel.CancelEventArgs
	{
		/// <summary>
		///  Instantiates a new instance of the <see cref="SpMelraliaCancelEventArgs"/> class without cancel.
		/// </summary>
		public SpMelraliaCancelEventArgs() 
		{}

		/// <summary>
		/// Instantiates a new instance of the <see cref="SpMelraliaCancelEventArgs"/> class with cancel.
		/// </summary>
		/// <param name="cancel">Cancel의 Event를 전달하기 위한 값</param>
		public SpMelraliaCancelEventArgs(bool cancel) : base(cancel)
		{}

		/// <summary>
		/// Returns a string that represents the current SpMelraliaCancelEventArgs.
		/// </summary>
		/// <returns>System.String</returns>
		public override string ToString()
		{
			// Only delegates to the base class, so the text is the same as for a plain
			// CancelEventArgs and does not include the Cancel value; change it here if handlers
			// need that value when logged.
			return base.ToString();
		}
	}
}
