/*
 * Event data carrying a read-only mcItemAlign value, supplied through the constructor and set to
 * Center when the parameterless constructor is used.
 */
using System;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
	public class AlignEventArgs : EventArgs
    {
        private mcItemAlign m_align;

        public AlignEventArgs()
        {
            m_align = mcItemAlign.Center;
        }

        public AlignEventArgs(mcItemAlign align)
        {
            m_align = align;            
        }
    
        public mcItemAlign Align
        {            
            get { return m_align; }
        }
    }    
}
