/*
 * A flat vertical scroll bar kept out of the toolbox. The constructor sizes it one pixel wider
 * than the system vertical scroll bar and marks it vertical, CreateParams asks for a window with a
 * vertical scroll bar, and SetBoundsCore keeps that extra pixel when visual themes are off.
 * Right-to-left layout is fixed at off.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    [ToolboxItem(false)]
    public class SpFlatVScrollBar : SpFlatScrollBar
    {
        public SpFlatVScrollBar()
        {
            this.Size = new Size(SystemInformation.VerticalScrollBarWidth + 1, 80);
            scrollBarType = SpFlatScrollBarType.Vertical;
        }

        protected override CreateParams CreateParams 
        {
            [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, UnmanagedCode = true)]
            get 
            {
                CreateParams parames = base.CreateParams;
                // With ClassName null, WinForms creates the window from its default control class,
                // and the style bit below gives it a native vertical scroll bar.
                parames.ClassName = null;
                // WS_VSCROLL
                parames.Style |= 0x200000;
                return parames;
            }
        }

        protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified)
        {
            int sb = SystemInformation.VerticalScrollBarWidth;
            // When any of the three theme checks fails and the requested width is no more than the
            // system width, the bar moves one pixel left and widens to system width plus one; for
            // example, with a width of 17 and x of 50 it gets x 49 and width 18. Otherwise the
            // bounds pass through unchanged.
            if (!XPThemes.IsThemedOS || !XPThemes.IsThemeActive || !XPThemes.IsAppThemed)
            {
                if (width <= sb)
                {
                    base.SetBoundsCore(x - 1, y, sb + 1, height, specified);
                    return;
                }
            }
            base.SetBoundsCore(x, y, width, height, specified);
        }

        /// <summary>RightToLeft 지원 (사용하지 않음)</summary>
        [Browsable(false)]
        public override RightToLeft RightToLeft
        {
            get { return RightToLeft.No; }
            // The assigned value is discarded, so the getter keeps reporting No.
            set { /* 사용하지 않음*/ }
        }
    }
}
