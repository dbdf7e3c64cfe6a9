/*
 * Bridges a COM connection point to .NET events: each of seven handler types can be attached and
 * detached, and every attachment becomes its own Advise call on the document's connection point,
 * through its own sink helper object. Init looks up the connection point lazily on the first add,
 * using the container given to the constructor. When the last helper is removed, the connection
 * point is released, so the next add looks it up again. All add and remove methods share the
 * connection point field and the helper list, and they all lock on this instance while they touch
 * them. The explicit event declarations at the end route += and -= to these methods.
 */
using System;
using System.Runtime.InteropServices.ComTypes;

namespace HCell
{
    internal sealed partial class IDocEvents_EventProvider : IDocEvents_Event, IDisposable
    {
        private void Init()
        {
            IConnectionPoint connectionPoint;
            // The Guid(byte[]) constructor requires exactly 16 bytes and throws ArgumentException
            // for any other length.
            System.Guid guid = new System.Guid(new byte[] {  47, 136, 1, 222, 35, 129, 134, 67, 189, 63, 158, 2, 201, 187, 107, 254 });
            m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            // A fresh empty list is created each time a connection point is found, so the list
            // always tracks only helpers advised on the current connection point.
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// Each call creates a new sink helper and advises it separately. Adding the same handler
        /// twice therefore yields two helpers with two cookies, and removing it takes two remove
        /// calls. The cookie from Advise is stored in the helper because remove_SelectionChange
        /// needs it for Unadvise.
        /// </summary>
        public void add_SelectionChange(IDocEvents_SelectionChangeEventHandler handler)
        {
            // Locking on this instance stops a concurrent remove from nulling the connection point
            // or the list between the null check and their use below.
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                // Advise runs before the helper is stored. If it throws, the helper never enters
                // the list. A connection point that Init has just found stays cached for the next
                // attempt.
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_SelectionChangeDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Finds the first helper whose SelectionChange slot holds a delegate equal to handler,
        /// then removes it from the list and unadvises its cookie. Helpers added for other event
        /// types have a null slot here and are skipped. If no helper matches, or the list is null
        /// because nothing was added yet or everything was removed, the call does nothing.
        /// </summary>
        public void remove_SelectionChange(IDocEvents_SelectionChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    // count is read once, before any removal. The loop stops right after RemoveAt,
                    // so the stale bound is never used to index the shortened list.
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_SelectionChangeDelegate != null) 
                                    && tmpSinkHelper.m_SelectionChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            // count is the size of the whole list before removal, counting helpers
                            // of every event type. For example, with one SelectionChange helper
                            // and one Change helper, count is 2, so removing either leaves the
                            // connection advised. With a single helper, count is 1, and the
                            // connection point is released below.
                            if ((count > 1))
                            {
                                break;
                            }
                            // Dropping the last helper releases the runtime wrapper and clears
                            // both fields. The next add_ call of any event type then sees a null
                            // connection point and runs Init again.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same sequence as add_SelectionChange, except that the handler goes into the helper's
        /// BeforeDoubleClick slot, the only slot that remove_BeforeDoubleClick searches.
        /// </summary>
        public void add_BeforeDoubleClick(IDocEvents_BeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeDoubleClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches only on the BeforeDoubleClick slot, using delegate equality, so a different
        /// delegate instance for the same target and method still matches. Removing the last helper
        /// in the list releases the shared connection point, whatever event type that helper
        /// carried.
        /// </summary>
        public void remove_BeforeDoubleClick(IDocEvents_BeforeDoubleClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_BeforeDoubleClickDelegate != null) 
                                    && tmpSinkHelper.m_BeforeDoubleClickDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Adds one advised helper carrying the handler in its BeforeRightClick slot. It lazily
        /// runs Init first if no connection point is held.
        /// </summary>
        public void add_BeforeRightClick(IDocEvents_BeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_BeforeRightClickDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes at most one helper per call, the first whose BeforeRightClick slot equals
        /// handler. It unadvises that helper's cookie and releases the connection point when the
        /// helper was the only one left.
        /// </summary>
        public void remove_BeforeRightClick(IDocEvents_BeforeRightClickEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_BeforeRightClickDelegate != null) 
                                    && tmpSinkHelper.m_BeforeRightClickDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same add sequence, storing the handler in the Activate slot. The helper keeps its own
        /// cookie, so removing this handler leaves other helpers advised.
        /// </summary>
        public void add_Activate(IDocEvents_ActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ActivateDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches only the Activate slot. The first equal delegate found is the one removed, so
        /// with duplicates the earliest-added helper goes first.
        /// </summary>
        public void remove_Activate(IDocEvents_ActivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_ActivateDelegate != null) 
                                    && tmpSinkHelper.m_ActivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same add sequence, storing the handler in the Deactivate slot of a new helper with its
        /// own cookie.
        /// </summary>
        public void add_Deactivate(IDocEvents_DeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_DeactivateDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same removal rules as the other remove methods, applied to the Deactivate slot. A null
        /// handler never matches, because Equals on a stored delegate returns false for null.
        /// </summary>
        public void remove_Deactivate(IDocEvents_DeactivateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_DeactivateDelegate != null) 
                                    && tmpSinkHelper.m_DeactivateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same add sequence, storing the handler in the Calculate slot. Init runs only when no
        /// connection point is currently held.
        /// </summary>
        public void add_Calculate(IDocEvents_CalculateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_CalculateDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes the first helper whose Calculate slot equals handler and releases the connection
        /// point if that helper was the last one in the list.
        /// </summary>
        public void remove_Calculate(IDocEvents_CalculateEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_CalculateDelegate != null) 
                                    && tmpSinkHelper.m_CalculateDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same add sequence, storing the handler in the Change slot. The helper list grows by
        /// exactly one entry per successful call.
        /// </summary>
        public void add_Change(IDocEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_ConnectionPoint == null))
                {
                    Init();
                }
                IDocEvents_SinkHelper tmpSinkHelper = new IDocEvents_SinkHelper();
                int cookie = 0;
                m_ConnectionPoint.Advise(tmpSinkHelper, out cookie);
                tmpSinkHelper.m_dwCookie = cookie;
                tmpSinkHelper.m_ChangeDelegate = handler;
                m_aEventSinkHelpers.Add(tmpSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Searches only the Change slot. An unmatched handler leaves the list and the connection
        /// point untouched.
        /// </summary>
        public void remove_Change(IDocEvents_ChangeEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if ((m_aEventSinkHelpers != null))
                {
                    int helperNumber = 0;
                    int count = m_aEventSinkHelpers.Count;
                    while ((helperNumber < count))
                    {
                        IDocEvents_SinkHelper tmpSinkHelper = ((IDocEvents_SinkHelper)(m_aEventSinkHelpers[helperNumber]));
                        if (((tmpSinkHelper.m_ChangeDelegate != null) 
                                    && tmpSinkHelper.m_ChangeDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(helperNumber);
                            m_ConnectionPoint.Unadvise(tmpSinkHelper.m_dwCookie);
                            if ((count > 1))
                            {
                                break;
                            }
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                            m_ConnectionPoint = null;
                            m_aEventSinkHelpers = null;
                            break;
                        }
                        helperNumber = (helperNumber + 1);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only casts and stores the container; no connection point is looked up until the first
        /// add. A container that does not implement IConnectionPointContainer makes this cast throw
        /// InvalidCastException at construction.
        /// </summary>
        public IDocEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        /// <summary>
        /// Looks up the instance's non-public Finalize method by reflection and invokes it
        /// directly, then suppresses finalization so the garbage collector does not run the same
        /// cleanup a second time. Unlike the add and remove methods, it takes no lock.
        /// </summary>
        public void Dispose()
        {
            GetType().GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        // The interface's events, each reached through its add_/remove_ method above.
        event IDocEvents_SelectionChangeEventHandler IDocEvents_Event.SelectionChange { add { add_SelectionChange(value); } remove { remove_SelectionChange(value); } }
        /// <summary>
        /// Explicit interface implementations are reachable only through an IDocEvents_Event
        /// reference. Code holding this class directly calls the public add_ and remove_ methods
        /// instead.
        /// </summary>
        event IDocEvents_BeforeDoubleClickEventHandler IDocEvents_Event.BeforeDoubleClick { add { add_BeforeDoubleClick(value); } remove { remove_BeforeDoubleClick(value); } }
        event IDocEvents_BeforeRightClickEventHandler IDocEvents_Event.BeforeRightClick { add { add_BeforeRightClick(value); } remove { remove_BeforeRightClick(value); } }
        event IDocEvents_ActivateEventHandler IDocEvents_Event.Activate { add { add_Activate(value); } remove { remove_Activate(value); } }
        event IDocEvents_DeactivateEventHandler IDocEvents_Event.Deactivate { add { add_Deactivate(value); } remove { remove_Deactivate(value); } }
        event IDocEvents_CalculateEventHandler IDocEvents_Event.Calculate { add { add_Calculate(value); } remove { remove_Calculate(value); } }
        event IDocEvents_ChangeEventHandler IDocEvents_Event.Change { add { add_Change(value); } remove { remove_Change(value); } }
    }
}
