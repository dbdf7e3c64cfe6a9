/*
 * Shows a control's window as topmost without activating it, using SetWindowPos with HWND_TOPMOST
 * and the no-activate and show flags, followed by ShowWindow, or hides it with SW_HIDE. A null
 * control is ignored.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	public class SpUtilFuncs
	{
		public static void ShowWindowTopMost(IntPtr handle, Point location, Size size)
		{
			NativeMethods.SetWindowPos(handle, (IntPtr)NativeMethods.HWND.HWND_TOPMOST,
				location.X, location.Y, size.Width, size.Height,
				(int)NativeMethods.SWPFlags.SWP_NOACTIVATE | (int)NativeMethods.SWPFlags.SWP_SHOWWINDOW);
		}

		public static void SetVisibleNoActivate(Control control, bool visible)
		{
			if (control != null)
			{
				if (visible)
				{
					// The window is placed at the control's current Location and Size, so callers
					// set these before showing it.
					ShowWindowTopMost(control.Handle, control.Location, control.Size);
					NativeMethods.ShowWindow(control.Handle, (int)NativeMethods.ShowWindowFlags.SW_SHOW);
				}
				else
				{
					NativeMethods.ShowWindow(control.Handle, (int)NativeMethods.ShowWindowFlags.SW_HIDE);
				}
			}
		}
	}
}
