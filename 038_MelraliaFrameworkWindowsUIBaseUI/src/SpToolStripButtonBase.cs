/*
 * Derives a ToolStripButton subclass whose only member is an empty public constructor, so it
 * behaves like the stock button.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    /// <summary>
    /// Spread용 Base Control
    /// </summary>
    public class SpToolStripButtonBase : System.Windows.Forms.ToolStripButton
    {
        public SpToolStripButtonBase()
        {

        }
    }
}
