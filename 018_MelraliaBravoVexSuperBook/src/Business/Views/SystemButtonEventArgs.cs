/*
 * Event data naming which system button was involved, fixed at construction.
 */
using System;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
	public class SystemButtonEventArgs : EventArgs
	{
		public SystemButtonEventArgs( SystemButtonType type )
		{
			this.ButtonType = type;
		}
		public SystemButtonType ButtonType;
	}
}
