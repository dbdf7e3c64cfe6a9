using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Security.Permissions;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Flat horizontal scroll bar
    /// </summary>
	[ToolboxItem(false)]
	public class SpFlatHScrollBar : SpFlatScrollBar
	{
		///<summary>
		///Constructor.  Sets the default <see cref="SpFlatHScrollBar.Size"/> of the control.
		///</summary>
		public SpFlatHScrollBar()
		{
			// The height is one pixel more than the system scroll bar. SetBoundsCore keeps that
			// extra pixel by moving the bar up one.
			this.Size = new Size(75,SystemInformation.HorizontalScrollBarHeight+1);
		}
		///<summary>
		///Gets the custom creation parameters for the <see cref="SpFlatHScrollBar"/> control.
		///</summary>
		protected override CreateParams CreateParams
		{
			[SecurityPermissionAttribute(SecurityAction.LinkDemand,UnmanagedCode=true)]
			get
			{
				CreateParams createParams = base.CreateParams;
				createParams.ClassName = null;	// don't use OS classname
				// WS_HSCROLL
				createParams.Style  |= 0x100000;  // we don't want WM_VSCROLL
				return createParams;
			}
		}
		///<summary>
		///Overrides the default SetBoundsCore that keeps the horizontal scroll bar at a
		///fixed size.
		///</summary>
		///<remarks>Prevents the horizontal scroll bar from being resized to something that won't look good.</remarks>
		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) 
		{
			// Does not allow auto-scaling
			int origDim = SystemInformation.HorizontalScrollBarHeight;

			// Only allow resize up to the size of a regular-sized h-scrollbar
			if(height <= origDim)
				base.SetBoundsCore(x,y-1,width,origDim+1,specified);
			else
				base.SetBoundsCore(x,y,width,height,specified);
		}
	}
}
