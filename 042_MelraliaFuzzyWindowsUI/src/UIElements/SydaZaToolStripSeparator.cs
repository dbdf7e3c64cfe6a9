/*
 * Defines a ToolStripSeparator subclass whose constructor adds nothing to the base.
 */
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public class SydaZaToolStripSeparator : ToolStripSeparator
    {
        public SydaZaToolStripSeparator()
        {
        }
    }
}
