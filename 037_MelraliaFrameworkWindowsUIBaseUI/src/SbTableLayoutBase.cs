/*
 * An abstract table layout panel that can't take focus or tab stops, paints itself double-buffered
 * in WM_PAINT, and repaints whenever it is resized.
 */
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.BaseUIElements
{
    public abstract class SbTableLayoutBase : TableLayoutPanel
    {        
        public SbTableLayoutBase()
        {
            this.TabStop = false;
            this.SetStyle(ControlStyles.Selectable, false);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }
    }
}
