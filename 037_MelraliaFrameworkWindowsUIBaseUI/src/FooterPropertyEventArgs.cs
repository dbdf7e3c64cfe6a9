/*
 * Carries which footer property changed as event data; without an argument it reports
 * mcFooterProperty.Align, and the value cannot change after construction.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Design;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	//Footer 관련 EventArgs
	public class FooterPropertyEventArgs : EventArgs
	{
		private mcFooterProperty m_property;
		public FooterPropertyEventArgs()
		{
			m_property = mcFooterProperty.Align;
		}

		public FooterPropertyEventArgs( mcFooterProperty property )
		{
			m_property = property;
		}

		public mcFooterProperty Property
		{
			get
			{
				return m_property;
			}
		}
	}

}
