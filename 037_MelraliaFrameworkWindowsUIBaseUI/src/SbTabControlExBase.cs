/*
 * A plain TabControl subclass, hidden from the designer toolbox, adding no behaviour.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    [ToolboxItem(false)]    
    public class SbTabControlExBase : TabControl
    {
        public SbTabControlExBase()
        {
        }
    }
}
