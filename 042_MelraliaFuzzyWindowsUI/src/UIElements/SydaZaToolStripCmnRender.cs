/*
 * Renders tool strip backgrounds exactly as the base ToolStripRenderer does.
 */
using System.Windows.Forms;

namespace Melralia.Fuzzy.Windows.UI.UIElements
{
    public sealed class SydaZaToolStripCmnRender : ToolStripRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            base.OnRenderToolStripBackground(e);
        }
    }
}
