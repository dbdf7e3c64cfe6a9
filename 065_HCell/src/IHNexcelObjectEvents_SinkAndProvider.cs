/*
 * Bridges COM connection-point events to .NET delegates. The provider wraps an object that must be
 * a connection point container. On the first subscription it looks up the matching connection
 * point. Each added handler gets its own sink helper, which is advised to that point, and the
 * returned cookie is stored with the delegate in a list. The COM source then calls the sink's
 * LButtonDown or KeyDown, which forwards the call to the stored delegate. Removal unadvises the
 * matching sink, and once the last one is gone it releases the connection point so a later add
 * starts over.
 */
using System;
using System.Runtime.InteropServices;
using System.Threading;

namespace HCell {

[ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
public sealed partial class IHNexcelObjectEvents_SinkHelper : IHNexcelObjectEvents
{
	// Methods
	public void LButtonDown(uint flags, int ptx, int pty)
	{
		// Each sink carries only one delegate kind, so a sink created for KeyDown ignores this
		// call.
		if (this.m_LButtonDownDelegate != null)
		{
			this.m_LButtonDownDelegate(flags, ptx, pty);
		}
	}
	
	public void KeyDown(uint nchar, uint repcnt, uint flags)
	{
		if (this.m_KeyDownDelegate != null)
		{
			this.m_KeyDownDelegate(nchar, repcnt, flags);
		}
	}
	

	// Constructor
	internal IHNexcelObjectEvents_SinkHelper()
	{
		// The cookie stays zero until the provider copies in the value returned by Advise.
		this.m_dwCookie = 0;
		this.m_LButtonDownDelegate = null;
		this.m_KeyDownDelegate = null;
	}
}
internal sealed partial class IHNexcelObjectEvents_EventProvider : IHNexcelObjectEvents_Event, IDisposable
{
	// Methods
	private void Init()
	{
		System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
		// This interface ID selects this event interface's connection point from the container.
		Guid guid = new Guid(new byte[] { 0xc6, 0x38, 1, 14, 0x51, 0xd0, 30, 0x40, 0x98, 0x70, 1, 0xa1, 0xa6, 0xaf, 0xd4, 0x71 });
		this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
		this.m_ConnectionPoint = connectionPoint;
		this.m_aEventSinkHelpers = new System.Collections.ArrayList();
	}
	
	public void add_LButtonDown(IHNexcelObjectEvents_LButtonDownEventHandler value)
	{
		Monitor.Enter(this);
		try
		{
			// The connection point is null both before the first add and after the last remove, so
			// either case re-runs Init.
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IHNexcelObjectEvents_SinkHelper sinkHelper = new IHNexcelObjectEvents_SinkHelper();
			int pdwCookie = 0;
			// The cookie identifies this subscription and is the only handle Unadvise accepts
			// later.
			this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_LButtonDownDelegate = value;
			this.m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}
	
	public void remove_LButtonDown(IHNexcelObjectEvents_LButtonDownEventHandler value)
	{
		Monitor.Enter(this);
		try
		{
			if (this.m_aEventSinkHelpers != null)
			{
				int count = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IHNexcelObjectEvents_SinkHelper sinkHelper = (IHNexcelObjectEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					// Delegate equality compares target and method, and only the first match is
					// removed, so a handler added twice needs two removes.
					if ((sinkHelper.m_LButtonDownDelegate != null) && sinkHelper.m_LButtonDownDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
						// The count was read before RemoveAt, so 1 means the list is now empty.
						if (count == 1)
						{
							Marshal.ReleaseComObject(this.m_ConnectionPoint);
							this.m_ConnectionPoint = null;
							this.m_aEventSinkHelpers = null;
						}
						// Leaving the loop matters because the list has shrunk and the cached
						// count is stale.
						break;
					}
				}
			}
		}
		finally
		{
			Monitor.Exit(this);
		}
	}
	
	public void add_KeyDown(IHNexcelObjectEvents_KeyDownEventHandler value)
	{
		Monitor.Enter(this);
		try
		{
			if (this.m_ConnectionPoint == null)
			{
				this.Init();
			}
			IHNexcelObjectEvents_SinkHelper sinkHelper = new IHNexcelObjectEvents_SinkHelper();
			int pdwCookie = 0;
			this.m_ConnectionPoint.Advise(sinkHelper, out pdwCookie);
			sinkHelper.m_dwCookie = pdwCookie;
			sinkHelper.m_KeyDownDelegate = value;
			this.m_aEventSinkHelpers.Add(sinkHelper);
		}
		finally
		{
			Monitor.Exit(this);
		}
	}
	
	public void remove_KeyDown(IHNexcelObjectEvents_KeyDownEventHandler value)
	{
		Monitor.Enter(this);
		try
		{
			// The list is null when nothing is subscribed, which makes the removal a no-op.
			if (this.m_aEventSinkHelpers != null)
			{
				int count = this.m_aEventSinkHelpers.Count;
				for (int i = 0; i < count; i++)
				{
					IHNexcelObjectEvents_SinkHelper sinkHelper = (IHNexcelObjectEvents_SinkHelper) this.m_aEventSinkHelpers[i];
					if ((sinkHelper.m_KeyDownDelegate != null) && sinkHelper.m_KeyDownDelegate.Equals(value))
					{
						this.m_aEventSinkHelpers.RemoveAt(i);
						this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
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
			Monitor.Exit(this);
		}
	}

	// Constructor
	public IHNexcelObjectEvents_EventProvider(object container)
	{
		// The cast throws InvalidCastException when the object is not a connection point
		// container.
		this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer) container;
	}

	
	public void Dispose()
	{
		// This runs the type's Finalize through reflection, and SuppressFinalize then keeps the
		// garbage collector from running it again.
		GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
		GC.SuppressFinalize(this);
	}

        // The interface's events, each reached through its add_/remove_ method above.
        event IHNexcelObjectEvents_LButtonDownEventHandler IHNexcelObjectEvents_Event.LButtonDown { add { add_LButtonDown(value); } remove { remove_LButtonDown(value); } }
        /// <summary>
        /// Because the implementation is explicit, these events are reachable only through an
        /// IHNexcelObjectEvents_Event reference.
        /// </summary>
        event IHNexcelObjectEvents_KeyDownEventHandler IHNexcelObjectEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
}
}
