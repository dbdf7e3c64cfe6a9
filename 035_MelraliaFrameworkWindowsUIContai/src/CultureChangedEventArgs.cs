/*
 * Event data for a culture switch: the LCID in effect before, the LCID being applied, and why the
 * change happened.
 */
using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	public class CultureChangedEventArgs : EventArgs
	{
		//========================================================================================
		#region Field

		private int					newLCID;
		private int					currentLCID;
		/// <summary>
		/// The ThreadCulture default is always overwritten, because the class's only constructor
		/// assigns reason.
		/// </summary>
		private CultureChangedReason	reason = CultureChangedReason.ThreadCulture;

		#endregion

		//========================================================================================
		#region Constructor

		public CultureChangedEventArgs(int currentLCID, int newLCID, CultureChangedReason reason)
		{
			this.currentLCID = currentLCID;
			// Values are stored as given, with no check that either LCID names a real culture.
			this.newLCID = newLCID;
			this.reason = reason;
		}

		#endregion

		//========================================================================================
		#region Property

		public int NewLCID
		{
			get { return this.newLCID; }
		}

		public int CurrentLCID
		{
			get { return this.currentLCID; }
		}

		public CultureChangedReason Reason
		{
			get { return this.reason; }
		}

		#endregion
	}
}
