/*
 * A property grid control adding nothing to SpPropertyGridBase beyond a public parameterless
 * constructor.
 */
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Windows.Forms;

using Melralia.Framework.Windows.UI.BaseUIElements;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
	public class SydaZaPropertyGrid : SpPropertyGridBase
	{
		public SydaZaPropertyGrid()
		{
		}
	}
}
