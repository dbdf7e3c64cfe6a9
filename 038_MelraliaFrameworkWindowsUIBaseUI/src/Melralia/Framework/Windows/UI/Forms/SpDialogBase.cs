/*
 * Declares an internal, empty dialog base type with only a default constructor.
 */
using System.Windows.Forms;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.Forms
{
    internal class SpDialogBase
	{
		public SpDialogBase()
		{
		}
	}
}
