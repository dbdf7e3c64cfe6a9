/*
 * Runs common window operations on a Form from any thread. Each method checks InvokeRequired; off
 * the UI thread it calls itself again through form.Invoke with a delegate of its own signature. On
 * the UI thread it does the work directly, through Form members or native calls on form.Handle.
 * Invoke waits for the UI thread, so callers block until the operation finishes. A disposed form
 * or an invalid operation ends the call quietly instead of throwing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Digital.Diagnostics
{
	public static class SafeThreadMethods
	{
		/// <summary>
		/// There is one delegate per method, matching its parameters, so Invoke can route the call
		/// back into that same method.
		/// </summary>
		private delegate void ActivateCallback(Form form, Boolean bActivate);
		
		private delegate void BringWindowToBottomCallback(Form form, IntPtr hWndInsertAfter);
		
		private delegate void BringWindowToTopCallback(Form form);
		
		private delegate void ForegroundWindowCallback(Form form);
		
		private delegate IntPtr GetHandleCallback(Form form);

		private delegate void SetWindowStateCallback(Form form, FormWindowState state);
		
		private delegate void ShakeCallback(Form form);
		
		private delegate void TopMostCallback(Form form, Boolean bTopMost);
		
		private delegate void VisibleCallback(Form form, Boolean bVisible);
		
		
		public static IntPtr GetHandle(Form form)
		{
			try
			{
				if (form.InvokeRequired)
				{
					// Re-entered on the UI thread, GetHandle returns form.Handle, which Invoke
					// hands back as a boxed object.
					GetHandleCallback method = GetHandle;
					
					try
					{
						return (IntPtr)(form.Invoke(method, new Object[] { form }));
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					return form.Handle;
				}
			}
			catch (InvalidOperationException)
			{
			}
			
			// Zero is returned when the form was disposed or the handle could not be obtained.
			return IntPtr.Zero;
		}
		
		#region Public Method
		
		public static void Shake(Form form)
		{
			try
			{
				if (form.InvokeRequired)
				{
					ShakeCallback method = Shake;
					
					try
					{
						form.Invoke(method, new Object[] { form });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
	                // Runs four rounds of five 20 ms steps, about 400 ms spent on the UI thread.
	                // From (100,100), one round moves the form to (102,100), (98,100), (98,102),
	                // (98,98) and back to (100,100); x keeps its last offset while y changes.
	                Point bp = form.Location;
	                Point np = form.Location;
	                for (int i = 0; i < 4; i++)
	                {
	                    for (int j = 0; j <= 4; j++)
	                    {
		                    switch (j)
		                    {
								case 0:
									np.X = bp.X + 2;
									break;
								case 1:
									np.X = bp.X - 2;
									break;
								case 2:
									np.Y = bp.Y + 2;
									break;
								case 3:
									np.Y = bp.Y - 2;
									break;
								case 4:
									np = bp;
									break;
							}

	                        // Joining the current thread with a timeout can never complete, so
	                        // this simply waits 20 ms.
	                        System.Threading.Thread.CurrentThread.Join(20);
	                        form.Location = np;
	                    }
	                }
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void Activate(Form form, Boolean bActivate)
		{
			try
			{
				if (form.InvokeRequired)
				{
					ActivateCallback method = Activate;
					
					try
					{
						form.Invoke(method, new Object[] { form, bActivate });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					if (bActivate)
					{
						// A minimized form is only restored to Normal; Activate is called only
						// when the form is not minimized.
						if (form.WindowState == FormWindowState.Minimized)
						{
							form.WindowState = FormWindowState.Normal;
						}
						else
						{
							form.Activate();
						}
					}
					else
					{
					    IntPtr handle = form.Handle;
                        // SW_SHOWNA shows the window in its current state without activating it.
                        SafeNativeMethods.ShowWindow(handle, NativeConstants.SW_SHOWNA);
					}
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void BringWindowToTop(Form form)
		{
			try
			{
				if (form.InvokeRequired)
				{
					BringWindowToTopCallback method = BringWindowToTop;
					
					try
					{
						form.Invoke(method, new Object[] { form });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					IntPtr handle = form.Handle;
					
					SafeNativeMethods.BringWindowToTop(handle);
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void BringWindowToBottom(Form form, IntPtr hWndInsertAfter)
		{
			try
			{
				if (form.InvokeRequired)
				{
					BringWindowToBottomCallback method = BringWindowToBottom;
					
					try
					{
						form.Invoke(method, new Object[] { form, hWndInsertAfter });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					IntPtr handle = form.Handle;

					// NOMOVE and NOSIZE make SetWindowPos ignore the zero position and size, so
					// only the z-order changes. The form is placed right behind hWndInsertAfter
					// and shown.
					const uint uFlags = NativeConstants.SWP_NOMOVE |
					                          NativeConstants.SWP_NOSIZE |
					                          NativeConstants.SWP_SHOWWINDOW;
					
					SafeNativeMethods.SetWindowPos(handle, hWndInsertAfter, 0, 0, 0, 0, uFlags);
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void SetForegroundWindow(Form form)
		{
			try
			{
				if (form.InvokeRequired)
				{
					ForegroundWindowCallback method = SetForegroundWindow;
					
					try
					{
						form.Invoke(method, new Object[] { form });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					IntPtr handle = form.Handle;
					
					SafeNativeMethods.SetForegroundWindow(handle);
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void SetVisible(Form form, Boolean bVisible)
		{
			try
			{
				// The current value is read before any marshalling, and a matching value returns
				// without calling the UI thread. SetTopMost and SetWindowState use the same check.
				if (form.Visible == bVisible)
				{
					return;
				}
				
				if (form.InvokeRequired)
				{
					VisibleCallback method = SetVisible;
					
					try
					{
						form.Invoke(method, new Object[] { form, bVisible });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					form.Visible = bVisible;
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void SetTopMost(Form form, Boolean bTopMost)
		{
			try
			{
				if (form.TopMost == bTopMost)
				{
					return;
				}
				
				if (form.InvokeRequired)
				{
					TopMostCallback method = SetTopMost;
					
					try
					{
						form.Invoke(method, new Object[] { form, bTopMost });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					form.TopMost = bTopMost;
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		public static void SetWindowState(Form form, FormWindowState state)
		{
			try
			{
				if (form.WindowState == state)
				{
					return;
				}
				
				if (form.InvokeRequired)
				{
					SetWindowStateCallback method = SetWindowState;
					
					try
					{
						form.Invoke(method, new Object[] { form, state });
					}
					catch (ObjectDisposedException)
					{
					}
				}
				else
				{
					form.WindowState = state;
				}
			}
			catch (InvalidOperationException)
			{
			}
		}
		
		#endregion Public Method
	}
}
