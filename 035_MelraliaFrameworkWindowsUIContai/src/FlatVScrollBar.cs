/*
 * Vertical flat scroll bar built on FlatScrollBar. The constructor sizes it one pixel wider than
 * the system vertical scroll bar and 80 high, and marks its type as vertical. CreateParams drops
 * the window class name and adds a style bit. SetBoundsCore stops the bar from going below that
 * width when visual styles are off, and RightToLeft is fixed at No.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    [System.ComponentModel.ToolboxItem(false)]
    public class FlatVScrollBar : FlatScrollBar
    {
        public FlatVScrollBar()
            : base()
        {
            this.Size = new System.Drawing.Size(System.Windows.Forms.SystemInformation.VerticalScrollBarWidth + 1, 80);
            scrollBarType = FlatScrollBarType.Vertical;
        }

        protected override System.Windows.Forms.CreateParams CreateParams
        {
            [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
            get
            {
                System.Windows.Forms.CreateParams cp = base.CreateParams;
                cp.ClassName = null;
                cp.Style = cp.Style | 0x00200000;
                return cp;
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, System.Windows.Forms.BoundsSpecified specified)
        {
            int vWidth = System.Windows.Forms.SystemInformation.VerticalScrollBarWidth;
            if (!XPThemes.IsThemedOS || !XPThemes.IsThemeActive || !XPThemes.IsAppThemed)
            {
                // For example, with a system width of 17, a requested width of 15 becomes 18 at x
                // - 1. Wider bounds, and all bounds under an active theme, pass through unchanged.
                if (width <= vWidth)
                {
                    // replace w from 15(w in Design) to 16(w in Runtime) to avoid strecth of arrow image
                    base.SetBoundsCore(x - 1, y, vWidth + 1, height, specified);
                    return;
                }
            }
            base.SetBoundsCore(x, y, width, height, specified);

        }

        [System.ComponentModel.Browsable(false)]
        public override System.Windows.Forms.RightToLeft RightToLeft
        {
            get { return System.Windows.Forms.RightToLeft.No; }
            set { }
        }
    }
}
