/*
 * Bridges COM connection-point events from a source object to .NET event handlers. The constructor
 * keeps the source as a connection-point container. The first handler added to any event calls
 * Init, which looks up the single connection point for the event interface and creates the list of
 * sink helpers. Each add creates its own sink helper, advises it on that connection point, and
 * records the returned cookie and the delegate. Each remove finds the first matching helper and
 * unadvises it by cookie; when it was the last helper, the connection point is released so the
 * next add starts over. Every add and remove, for every event, takes one shared lock on this
 * instance.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace HCell
{
	internal sealed partial class IWorkbookEvents_EventProvider: IWorkbookEvents_Event, IDisposable
	{

		/// <summary>
		/// Keeps the event source only as a connection-point container and looks up no connection
		/// point yet. The cast throws InvalidCastException when the object does not expose that
		/// interface, so an unsuitable source fails at construction rather than at the first
		/// subscription.
		/// </summary>
		public IWorkbookEvents_EventProvider(object typedObjectToConvert) 
		{
			m_ConnectionPointContainer = (IConnectionPointContainer)typedObjectToConvert;
		}
		/// <summary>
		/// Looks up the connection point lazily. It is called only from an add accessor while the
		/// lock is held and m_ConnectionPoint is null. It also replaces the sink-helper list with a
		/// new empty one, so the list and the connection point are created together here and
		/// cleared together on the last removal.
		/// </summary>
		private void Init()
		{
			IConnectionPoint connectionPoint = null;
			// The sixteen bytes form the identifier of the outgoing event interface whose
			// connection point is requested; the Guid(byte[]) constructor requires an array of
			// exactly 16 bytes.
			Guid guid = new Guid(new byte[]{0x4F, 0x58, 3, 190, 0x38, 0x3A, 0x6D, 0x4E, 0xB7, 0x7E, 0xDB, 0x95, 190, 0x93, 190, 0x9A});
			// The identifier is passed by ref, as the interop signature requires. The connection
			// point comes back through the out local and is stored in the field only after the
			// call returns.
			m_ConnectionPointContainer.FindConnectionPoint( ref guid, out connectionPoint);
			m_ConnectionPoint = connectionPoint;
			// A non-generic list whose elements are IWorkbookEvents_SinkHelper instances; the
			// remove accessors cast each element back to that type before reading its delegate
			// fields and cookie.
			m_aEventSinkHelpers = new System.Collections.ArrayList();
		}

		/// <summary>
		/// Open sets the pattern that every event below repeats. Only the helper's delegate field
		/// that is set on add and compared on remove differs between events.
		/// </summary>
		public event IWorkbookEvents_OpenEventHandler Open 
		{
			add
			{
				// Locks this instance, the same lock that every add and remove in the class takes,
				// so the lazy Init, the Advise call and the list update act as one step for other
				// threads. The finally block releases the lock even when Init or Advise throws.
				System.Threading.Monitor.Enter(this);
				try 
				{
					// This is the first subscription, or the first one after the last handler was
					// removed. Both m_ConnectionPoint and the list are null then, so Init must run
					// before Advise and Add can use them.
					if (m_ConnectionPoint == null)
						Init();
					// A new helper is made for each handler, even when the same delegate is added
					// twice. Each helper has its own connection and cookie, so three adds make
					// three advised sinks.
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					// Advise registers the helper with the source and returns the cookie that
					// identifies this one connection; Unadvise needs that same cookie later. If
					// Advise throws, the helper is never added to the list, so no remove will try
					// to unadvise it.
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					// Only the Open field is set, so during removal this helper matches only an
					// Open handler; its other delegate fields stay null.
					tmpIWorkbookEvents_SinkHelper.m_OpenDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			// Undoes at most one earlier add of the same delegate to Open, under the same lock as
			// the add accessors.
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					// A null list means no handler is subscribed to any event, either because none
					// was ever added or because the last one was removed. Removal then does
					// nothing. Removing a delegate that was never added, or removing null, finds
					// no match and also changes nothing.
					if (this.m_aEventSinkHelpers != null)
					{
						// count is read once before the loop. It stays valid because the loop
						// stops right after the single RemoveAt.
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							// Helpers made for other events have a null Open field and are
							// skipped. Delegate equality compares target and method, so an
							// equivalent delegate instance also matches. The first match wins: if
							// the same handler was added twice, one removal unadvises only one of
							// its two connections.
							if ((tmpIWorkbookEvents_SinkHelper.m_OpenDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_OpenDelegate.Equals(value) == true)))
							{
								// The helper leaves the list before Unadvise runs. If Unadvise
								// throws, the helper is already gone from the list, and finally
								// still releases the lock.
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								// count is the list size before this removal, counted across all
								// events. For example, helpers for Open A, Activate B and Open C
								// give a count of 3. Removing Activate B skips index 0, matches
								// index 1, unadvises B and keeps the connection point. Removing A
								// next (count 2) and then C (count 1) reaches this branch on C.
								if (count == 1)
								{
									// Releases this wrapper's reference to the connection point
									// and clears both fields, so the next add on any event goes
									// through Init again and gets a fresh connection point and
									// list.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								// Stops after one match, so each removal undoes exactly one
								// subscription and the index loop never continues over the
								// shortened list.
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same add and remove steps as Open, keyed on m_ActivateDelegate. A helper created here
		/// matches only an Activate removal, yet removing it can still release the connection point
		/// that every other event shares.
		/// </summary>
		public event IWorkbookEvents_ActivateEventHandler Activate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_ActivateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_ActivateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_ActivateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								// Reached only when this Activate helper was the only one left in
								// the whole list, whatever events the earlier helpers served.
								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_DeactivateDelegate; each add advises a separate sink, so
		/// the source holds one connection for every Deactivate handler added.
		/// </summary>
		public event IWorkbookEvents_DeactivateEventHandler Deactivate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_DeactivateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_DeactivateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_DeactivateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_BeforeCloseDelegate. Removing a BeforeClose handler never
		/// touches helpers added for other events, because their m_BeforeCloseDelegate field is
		/// null.
		/// </summary>
		public event IWorkbookEvents_BeforeCloseEventHandler BeforeClose 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_BeforeCloseDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_BeforeCloseDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_BeforeCloseDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_BeforeSaveDelegate; the lazy Init here runs only when no
		/// handler of any event is currently subscribed.
		/// </summary>
		public event IWorkbookEvents_BeforeSaveEventHandler BeforeSave 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_BeforeSaveDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_BeforeSaveDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_BeforeSaveDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_BeforePrintDelegate; the cookie stored on the helper is
		/// the only key used to unadvise it later.
		/// </summary>
		public event IWorkbookEvents_BeforePrintEventHandler BeforePrint 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_BeforePrintDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_BeforePrintDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_BeforePrintDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_NewSheetDelegate. Adding the same delegate twice creates
		/// two helpers and needs two removals to undo both.
		/// </summary>
		public event IWorkbookEvents_NewSheetEventHandler NewSheet 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_NewSheetDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_NewSheetDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_NewSheetDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_WindowResizeDelegate; both accessors take the shared lock
		/// on this instance before touching the list or the connection point.
		/// </summary>
		public event IWorkbookEvents_WindowResizeEventHandler WindowResize 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_WindowResizeDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_WindowResizeDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_WindowResizeDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_WindowActivateDelegate; a removal that finds no matching
		/// helper leaves the list and connection point unchanged.
		/// </summary>
		public event IWorkbookEvents_WindowActivateEventHandler WindowActivate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_WindowActivateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_WindowActivateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_WindowActivateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_WindowDeactivateDelegate. On removal the helper leaves
		/// the list first and is unadvised second.
		/// </summary>
		public event IWorkbookEvents_WindowDeactivateEventHandler WindowDeactivate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_WindowDeactivateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_WindowDeactivateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_WindowDeactivateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetSelectionChangeDelegate; the connection point used
		/// here is the single one looked up by Init for all events.
		/// </summary>
		public event IWorkbookEvents_SheetSelectionChangeEventHandler SheetSelectionChange 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetSelectionChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetSelectionChangeDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetSelectionChangeDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetBeforeDoubleClickDelegate; if Advise throws on add,
		/// the list is left as it was and the lock is still released.
		/// </summary>
		public event IWorkbookEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetBeforeDoubleClickDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetBeforeDoubleClickDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetBeforeDoubleClickDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetBeforeRightClickDelegate. The list holds helpers of
		/// all events, so a search here scans past helpers of other events.
		/// </summary>
		public event IWorkbookEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetBeforeRightClickDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetBeforeRightClickDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetBeforeRightClickDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetActivateDelegate; the release branch on removal
		/// depends on the total number of helpers, not on how many SheetActivate handlers remain.
		/// </summary>
		public event IWorkbookEvents_SheetActivateEventHandler SheetActivate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetActivateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetActivateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetActivateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetDeactivateDelegate; after the last helper of any
		/// event is removed, the next add here calls Init again.
		/// </summary>
		public event IWorkbookEvents_SheetDeactivateEventHandler SheetDeactivate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetDeactivateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetDeactivateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetDeactivateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetCalculateDelegate; each removal unadvises by the
		/// cookie that the matching helper's own Advise call returned.
		/// </summary>
		public event IWorkbookEvents_SheetCalculateEventHandler SheetCalculate 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetCalculateDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetCalculateDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetCalculateDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_SheetChangeDelegate. Equal delegates match by target and
		/// method, so removing with a newly created but equivalent delegate works.
		/// </summary>
		public event IWorkbookEvents_SheetChangeEventHandler SheetChange 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_SheetChangeDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_SheetChangeDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_SheetChangeDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}
		/// <summary>
		/// Same steps as Open, keyed on m_OnSyncFromXMLDelegate, the last of the events; it shares
		/// the lock, list and connection point with all the others.
		/// </summary>
		public event IWorkbookEvents_OnSyncFromXMLEventHandler OnSyncFromXML 
		{
			add
			{
				System.Threading.Monitor.Enter(this);
				try 
				{
					if (m_ConnectionPoint == null)
						Init();
					IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = new IWorkbookEvents_SinkHelper();
					int cookie = 0;
					this.m_ConnectionPoint.Advise(tmpIWorkbookEvents_SinkHelper, out cookie);
					tmpIWorkbookEvents_SinkHelper.m_dwCookie = cookie;
					tmpIWorkbookEvents_SinkHelper.m_OnSyncFromXMLDelegate = value;
					this.m_aEventSinkHelpers.Add(tmpIWorkbookEvents_SinkHelper);
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
			remove
			{
				System.Threading.Monitor.Enter(this);
				try
				{
					if (this.m_aEventSinkHelpers != null)
					{
						int count = m_aEventSinkHelpers.Count;
						for (int i = 0; i < count; i++)
						{
							IWorkbookEvents_SinkHelper tmpIWorkbookEvents_SinkHelper = (IWorkbookEvents_SinkHelper)this.m_aEventSinkHelpers[i];
							if ((tmpIWorkbookEvents_SinkHelper.m_OnSyncFromXMLDelegate != null) && ((tmpIWorkbookEvents_SinkHelper.m_OnSyncFromXMLDelegate.Equals(value) == true)))
							{
								this.m_aEventSinkHelpers.RemoveAt(i);
								this.m_ConnectionPoint.Unadvise(tmpIWorkbookEvents_SinkHelper.m_dwCookie);

								if (count == 1)
								{
									// Clears the connection point and list together, matching how
									// Init creates them, so the null check in every add accessor
									// stays a reliable sign that no helper exists.
									Marshal.ReleaseComObject(this.m_ConnectionPoint);
									this.m_ConnectionPoint = null;
									this.m_aEventSinkHelpers = null;
								}
								break;
							}
						}
					}
				}
				finally
				{
					System.Threading.Monitor.Exit(this);
				}
			}
		}

		/// <summary>
		/// Runs the instance's non-public Finalize method through reflection while the object is
		/// still reachable, then calls GC.SuppressFinalize so the garbage collector does not run
		/// the finalizer a second time. Dispose does not take the lock that the add and remove
		/// accessors use.
		/// </summary>
		public void	Dispose()
		{
			// GetMethod with Instance and NonPublic finds a protected Finalize in this type's
			// hierarchy; Invoke with null passes no arguments.
			this.GetType().GetMethod("Finalize", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(this, null);
			GC.SuppressFinalize(this);
		}
	}
}
