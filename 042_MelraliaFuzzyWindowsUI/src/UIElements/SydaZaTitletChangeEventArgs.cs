/*
 * Event data carrying one flag, exposed as TitleLabel. It is set through the constructor or the
 * property, and is false when the parameterless constructor is used.
 */
using System;
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	public class SydaZaTitletChangeEventArgs: EventArgs
	{
		private bool m_IsTitle;		

		public SydaZaTitletChangeEventArgs()
		{

		}

		public SydaZaTitletChangeEventArgs( bool IsTitle)
		{
			m_IsTitle = IsTitle;
		}
		public bool TitleLabel
		{
			get
			{
				return m_IsTitle;
			}
			set
			{
				m_IsTitle = value;
			}
		}		
	}
    
}
