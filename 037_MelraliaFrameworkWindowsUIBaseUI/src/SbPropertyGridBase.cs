/*
 * Declares an abstract PropertyGrid base whose only member is an empty protected constructor, so
 * only derived classes can create it.
 */
using System.ComponentModel.Design.Serialization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;

using Microsoft.Win32;

using Melralia.Framework.Windows.Shared.Common;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract class SbPropertyGridBase : PropertyGrid
    {
        #region Constructor
        protected SbPropertyGridBase()
        {
        }
        #endregion Constructor
    }
}
