/*
 * An abstract PropertyGrid subclass that adds no members of its own.
 */
using System.Windows.Forms;
using System.Drawing.Design;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract class SpPropertyGridBase : PropertyGrid
    {
        /// <summary>
        /// Protected, so only derived classes can construct it.
        /// </summary>
        protected SpPropertyGridBase()
            : base()
        {
        }
    }
}
