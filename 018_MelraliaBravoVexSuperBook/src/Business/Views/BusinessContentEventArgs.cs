/*
 * Carries a button object to handlers of business content events, along with an optional tag,
 * command argument and view type. The constructors set only the button object and, optionally, the
 * argument; callers assign the rest directly.
 */
using Melralia.BravoVex.Win;
using System;
using System.Windows.Forms;

namespace Melralia.BravoVex.SuperBook.Business.Views
{
    public class BusinessContentEventArgs : EventArgs
	{
        public IButtonObject ContentData;
        public object Tag;
        public BusinessCommandArgument Argument;
        public ViewType ViewType { get; set; }

		public BusinessContentEventArgs(IButtonObject data)
		{
            ContentData = data;
        }

        public BusinessContentEventArgs(IButtonObject data, BusinessCommandArgument argument)
        {
            ContentData = data;
            Argument = argument;
        }
    }
}
