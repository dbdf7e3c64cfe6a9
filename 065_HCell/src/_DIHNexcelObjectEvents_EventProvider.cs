/*
 * Bridges .NET event subscriptions to a COM connection point. Each handler added for LButtonDown
 * or KeyDown gets its own sink helper, which is advised on the connection point; the returned
 * cookie is kept so that exact helper can be unadvised later. The constructor only stores the
 * container. The connection point and helper list are created lazily by Init on the first add, and
 * are torn down when the last helper is removed, so a later add starts over.
 */
namespace HCell
{
    internal sealed partial class _DIHNexcelObjectEvents_EventProvider : _DIHNexcelObjectEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Asks the stored container for the connection point matching the GUID built below and
        /// starts an empty helper list. The add methods call this only while holding the lock, and
        /// only when no connection point is held.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint = null;
            System.Guid guid;
            byte[] array = new byte[16];
            array[0] = 73;
            array[1] = 9;
            array[2] = 2;
            array[3] = 14;
            array[4] = 237;
            array[5] = 235;
            array[6] = 185;
            array[7] = 68;
            array[8] = 129;
            array[9] = 114;
            array[10] = 204;
            array[11] = 41;
            array[12] = 101;
            array[13] = 205;
            array[14] = 80;
            array[15] = 150;
            // Guid(byte[]) reads the first three fields little-endian, so the byte order above
            // matters.
            guid = new System.Guid(array);
            this.m_ConnectionPointContainer.FindConnectionPoint(ref guid, out connectionPoint);
            this.m_ConnectionPoint = connectionPoint;
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public void add_LButtonDown(_DIHNexcelObjectEvents_LButtonDownEventHandler handler)
        {
            // Locking on this serializes adds and removes of both events, because they share one
            // connection point and one helper list.
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                // A fresh helper is made per handler. Subscribing the same delegate twice gives
                // two helpers and two Advise calls, and each needs its own remove.
                _DIHNexcelObjectEvents_SinkHelper _DIHNexcelObjectEvents_SinkHelper = new _DIHNexcelObjectEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DIHNexcelObjectEvents_SinkHelper, out cookie);
                // The cookie identifies this advise and is what remove later passes to Unadvise.
                _DIHNexcelObjectEvents_SinkHelper.m_dwCookie = cookie;
                _DIHNexcelObjectEvents_SinkHelper.m_LButtonDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DIHNexcelObjectEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void remove_LButtonDown(_DIHNexcelObjectEvents_LButtonDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The list is null before any add and after the last helper was removed; in that
                // case the call does nothing.
                if (this.m_aEventSinkHelpers != null)
                {
                    // count is taken before any removal. The loop stops at the first match, so
                    // only one subscription is dropped per call, and a handler that matches
                    // nothing changes nothing.
                    int count = this.m_aEventSinkHelpers.Count;
                    int  i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DIHNexcelObjectEvents_SinkHelper _DIHNexcelObjectEvents_SinkHelper = (_DIHNexcelObjectEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            // Delegate.Equals compares target and method, so an equal delegate
                            // built separately still matches. Helpers holding only a KeyDown
                            // delegate fail the null check and are skipped.
                            if (_DIHNexcelObjectEvents_SinkHelper.m_LButtonDownDelegate != null && _DIHNexcelObjectEvents_SinkHelper.m_LButtonDownDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt( i);
                                this.m_ConnectionPoint.Unadvise(_DIHNexcelObjectEvents_SinkHelper.m_dwCookie);
                                // count is the size before RemoveAt, so a count of 1 means the
                                // list is now empty. For example, one LButtonDown helper plus one
                                // KeyDown helper give count 2, and the connection point stays
                                // alive.
                                if (count > 1)
                                {
                                    break;
                                }
                                // Releasing the connection point's wrapper and nulling both fields
                                // returns the provider to its initial state, so the next add runs
                                // Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors add_LButtonDown but stores the handler as the helper's KeyDown delegate.
        /// </summary>
        public void add_KeyDown(_DIHNexcelObjectEvents_KeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _DIHNexcelObjectEvents_SinkHelper _DIHNexcelObjectEvents_SinkHelper = new _DIHNexcelObjectEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(_DIHNexcelObjectEvents_SinkHelper, out cookie);
                _DIHNexcelObjectEvents_SinkHelper.m_dwCookie = cookie;
                _DIHNexcelObjectEvents_SinkHelper.m_KeyDownDelegate = handler;
                this.m_aEventSinkHelpers.Add(_DIHNexcelObjectEvents_SinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same search and teardown as remove_LButtonDown, matching on the KeyDown delegate
        /// instead.
        /// </summary>
        public void remove_KeyDown(_DIHNexcelObjectEvents_KeyDownEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (this.m_aEventSinkHelpers != null)
                {
                    int count = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _DIHNexcelObjectEvents_SinkHelper _DIHNexcelObjectEvents_SinkHelper = (_DIHNexcelObjectEvents_SinkHelper)this.m_aEventSinkHelpers[i];
                            if (_DIHNexcelObjectEvents_SinkHelper.m_KeyDownDelegate != null && _DIHNexcelObjectEvents_SinkHelper.m_KeyDownDelegate.Equals(handler))
                            {
                                this.m_aEventSinkHelpers.RemoveAt( i);
                                this.m_ConnectionPoint.Unadvise(_DIHNexcelObjectEvents_SinkHelper.m_dwCookie);
                                if (count > 1)
                                {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            i++;
                        }
                        while (i < count);
                    }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// The cast throws if the object is not an IConnectionPointContainer. No connection point
        /// is looked up until the first add.
        /// </summary>
        public _DIHNexcelObjectEvents_EventProvider(object connectionPointContainer)
        {
            this.m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)connectionPointContainer;
        }

        public void Dispose()
        {
            // Invoking Object.Finalize through reflection dispatches to this instance's most
            // derived Finalize. SuppressFinalize afterwards keeps the garbage collector from
            // running it a second time.
            typeof(object).GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            System.GC.SuppressFinalize(this);
        }

        // The interface's events, each reached through its add_/remove_ method above.
        event _DIHNexcelObjectEvents_LButtonDownEventHandler _DIHNexcelObjectEvents_Event.LButtonDown { add { add_LButtonDown(value); } remove { remove_LButtonDown(value); } }
        event _DIHNexcelObjectEvents_KeyDownEventHandler _DIHNexcelObjectEvents_Event.KeyDown { add { add_KeyDown(value); } remove { remove_KeyDown(value); } }
    }
}
