/*
 * Connects .NET event handlers to a COM connection point. Each handler added through an
 * IAppEvents_Event event gets its own IAppEvents_SinkHelper, which is advised on the connection
 * point that Init finds. The returned cookie is kept on the helper so that the matching removal
 * can unadvise exactly that connection. The connection point is looked up lazily on the first add.
 * When the last recorded helper of any event is removed, it is released and both it and the helper
 * list go back to null, so a later add starts over through Init. Every add_ and remove_ method
 * locks on the provider instance, and the constructor must receive an object that supports
 * IConnectionPointContainer before any handler is added.
 */
namespace HCell {
    
    
    /// <summary>
    /// EventProvider implementation for IAppEvents
    /// </summary>
    internal sealed partial class IAppEvents_EventProvider : IAppEvents_Event, System.IDisposable
    {

        /// <summary>
        /// Looks up the IAppEvents connection point of the COM object passed into the constructor
        /// and prepares the list of event sink helpers.
        /// </summary>
        private void Init ()     
		{   
			// Receives the connection point from FindConnectionPoint; it is copied into the field
			// only after the call returns.
			System.Runtime.InteropServices.ComTypes.IConnectionPoint tempConnectionPoint = null;
			   			
			// The identifier of the event interface whose connection point is requested. The
			// Guid(byte[]) constructor takes exactly these 16 bytes in order and throws if the
			// array has any other length.
			System.Guid tmpGuid = new System.Guid(new byte[] {			
				0xC9, 0x11, 0x00, 0xAE, 0x18, 			
				0x9A, 0x99, 0x4E, 0xAB, 0xF0, 			
				0x13, 0x19, 0xB7, 0xF8, 0x47, 0x59});						
						
			// FindConnectionPoint takes the identifier by ref, so it needs an assignable local
			// rather than the temporary.
			System.Guid refGuid = tmpGuid;
			// A failing HRESULT here, for example when the container has no connection point for
			// this identifier, surfaces as an exception. In that case m_ConnectionPoint stays null
			// and no list is created, so the next add tries Init again.
			m_ConnectionPointContainer.FindConnectionPoint( ref refGuid, out tempConnectionPoint );			   			
   			// Once this is non-null, later adds skip Init and reuse the same connection point
   			// until the last helper is removed.
   			m_ConnectionPoint = tempConnectionPoint;
   			
			// Init runs only while m_ConnectionPoint is null. Within the add and remove methods,
			// that is before the first add or after the last removal has also set the list to
			// null, so a fresh empty list is made here.
			m_aEventSinkHelpers = new System.Collections.ArrayList();						
			       
        }
        
        /// <summary>
        /// Subscribes one NewWorkbook handler with its own helper and cookie. Adding the same
        /// delegate twice creates two helpers and two advised connections, and each later
        /// remove_NewWorkbook takes out only one of them.
        /// </summary>
        public void add_NewWorkbook( IAppEvents_NewWorkbookEventHandler NewWorkbookDelegate )
        {
        
            // Every add_ and remove_ method locks on this same instance, so the helper list and
            // the connection point are never changed by two callers at once. Init also runs inside
            // this lock.
            System.Threading.Monitor.Enter(this);
            try
            {            
                // A null connection point means nothing is advised yet, either because this is the
                // first add or because the last helper was removed and released.
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                // One helper per delegate rather than one shared sink, so each handler has its own
                // cookie and can be unadvised on its own.
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // Registers the helper with the COM object. If Advise throws, the helper is never
                // added to the list, and the finally block still releases the lock.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                // The cookie identifies this connection; remove_NewWorkbook passes it back to
                // Unadvise.
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Only this event's delegate field is set here. The remove methods tell helpers
                // apart by checking which delegate field holds the delegate being removed.
                tempSinkHelper.m_NewWorkbookDelegate = NewWorkbookDelegate;
                                                                     
                // The helper is recorded only after Advise has succeeded, so every entry in the
                // list holds a valid cookie.
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                // Runs on both normal exit and exceptions from Init or Advise, so the lock is
                // never left held.
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Removes the first helper whose NewWorkbook delegate equals the argument. If there is no
        /// match, or nothing has ever been added, it does nothing.
        /// </summary>
        public void remove_NewWorkbook( IAppEvents_NewWorkbookEventHandler NewWorkbookDelegate )
        {   
            // Takes the same lock as the add methods, so the list is never altered while it is
            // being scanned.
            System.Threading.Monitor.Enter(this);
            try
            {        
                // The list is null before the first add and after the last helper is removed;
                // removing in either state is a no-op.
                if ( m_aEventSinkHelpers != null )
                {
                    // The count is taken before any removal. The loop can use it as its bound
                    // because it breaks right after RemoveAt, so it never reads the shifted
                    // indices.
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					// A linear scan across the helpers of all events, since one list holds all of
					// them.
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						// Every list entry is a sink helper, so this cast holds for anything the
						// add methods put there.
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    // The null check skips helpers that were created for other events.
					    // Delegate Equals matches on the same target and method, so a freshly
					    // built delegate for the same instance method also counts as a match.
					    if ( ( tempSinkHelper.m_NewWorkbookDelegate != null ) && ( tempSinkHelper.m_NewWorkbookDelegate.Equals( NewWorkbookDelegate)))
					    {
					        // The helper leaves the list first, then its cookie ends the COM
					        // connection through the still-held connection point.
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    // Unadvise needs the cookie that Advise returned for this particular
						    // helper.
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // helperCount is the size before removal, so a value of 1 means the
						    // list is now empty. For example, with 3 helpers 2 remain and the
						    // connection point is kept; with 1 helper it is released. Because the
						    // list spans all events, the connection point stays as long as any
						    // event still has a handler.
						    if ( helperCount <= 1 )
						    {
						        // Releases this wrapper's hold on the COM connection point object
						        // obtained in Init.
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        // Resetting to null makes the next add of any event go through
						        // Init again.
						        m_ConnectionPoint = null;
						        // A null list makes later removes return at once until Init
						        // creates a new list.
						        m_aEventSinkHelpers = null;						        
                            }
                            // Stops after the first match, so a delegate added twice needs two
                            // removes to be fully gone.
                            break;
                        }				    
                    }
                }          
            }                              
            finally
            {
                // The lock is released even if Unadvise or ReleaseComObject throws.
                System.Threading.Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Same scheme for SheetSelectionChange: a new helper is advised per delegate, and the
        /// connection point is created on demand.
        /// </summary>
        public void add_SheetSelectionChange( IAppEvents_SheetSelectionChangeEventHandler SheetSelectionChangeDelegate )
        {
        
            // Shares the instance lock with every other add and remove, which keeps Init from
            // running twice at the same time.
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // Each SheetSelectionChange subscription opens its own COM connection. Five
                // handlers mean five cookies on one connection point.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Sets only the SheetSelectionChange field; remove_SheetSelectionChange finds the
                // helper through this field.
                tempSinkHelper.m_SheetSelectionChangeDelegate = SheetSelectionChangeDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one matching SheetSelectionChange handler. Helpers that belong to other
        /// events are skipped because this field is null on them.
        /// </summary>
        public void remove_SheetSelectionChange( IAppEvents_SheetSelectionChangeEventHandler SheetSelectionChangeDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    // Only a helper that was created by add_SheetSelectionChange for an equal
					    // delegate passes this test.
					    if ( ( tempSinkHelper.m_SheetSelectionChangeDelegate != null ) && ( tempSinkHelper.m_SheetSelectionChangeDelegate.Equals( SheetSelectionChangeDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // Releases the shared connection point only if this was the last
						    // helper of any event, not merely the last SheetSelectionChange
						    // handler.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a SheetBeforeDoubleClick handler using the same lazy Init, advise and record
        /// sequence.
        /// </summary>
        public void add_SheetBeforeDoubleClick( IAppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClickDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // The cookie is written to the helper right after Advise returns and before the
                // helper enters the list.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // The SheetBeforeDoubleClick field is the only one assigned on this helper.
                tempSinkHelper.m_SheetBeforeDoubleClickDelegate = SheetBeforeDoubleClickDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Removes one SheetBeforeDoubleClick helper whose delegate is equal to the argument,
        /// unadvises it, and tears down the connection point when the list becomes empty.
        /// </summary>
        public void remove_SheetBeforeDoubleClick( IAppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClickDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    // A helper registered for another event has null here and is passed over
					    // without a call to Equals.
					    if ( ( tempSinkHelper.m_SheetBeforeDoubleClickDelegate != null ) && ( tempSinkHelper.m_SheetBeforeDoubleClickDelegate.Equals( SheetBeforeDoubleClickDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // As in the other removes, the count from before RemoveAt decides the
						    // release: a value of 1 or less means no helpers remain.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a SheetBeforeRightClick handler. The helper is recorded only after the COM
        /// connection is advised.
        /// </summary>
        public void add_SheetBeforeRightClick( IAppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClickDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // Advise is called under the lock, so cookies and list entries are added in the
                // same order as the calls.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                tempSinkHelper.m_SheetBeforeRightClickDelegate = SheetBeforeRightClickDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one SheetBeforeRightClick handler; if no helper matches, nothing changes.
        /// </summary>
        public void remove_SheetBeforeRightClick( IAppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClickDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_SheetBeforeRightClickDelegate != null ) && ( tempSinkHelper.m_SheetBeforeRightClickDelegate.Equals( SheetBeforeRightClickDelegate)))
					    {
					        // RemoveAt comes before Unadvise, as in every remove method, and the
					        // loop breaks right afterwards.
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a SheetActivate handler. The first add of any event creates the connection
        /// point and the helper list.
        /// </summary>
        public void add_SheetActivate( IAppEvents_SheetActivateEventHandler SheetActivateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // Each SheetActivate delegate receives its own cookie, even when the same delegate
                // was added before.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                tempSinkHelper.m_SheetActivateDelegate = SheetActivateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes the first matching SheetActivate handler found in list order.
        /// </summary>
        public void remove_SheetActivate( IAppEvents_SheetActivateEventHandler SheetActivateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_SheetActivateDelegate != null ) && ( tempSinkHelper.m_SheetActivateDelegate.Equals( SheetActivateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // When this was the only helper, the connection point is released and
						    // both shared fields are cleared.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a SheetDeactivate handler with its own advised helper.
        /// </summary>
        public void add_SheetDeactivate( IAppEvents_SheetDeactivateEventHandler SheetDeactivateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Only the SheetDeactivate field is set, which marks this helper as belonging to
                // that event for removal.
                tempSinkHelper.m_SheetDeactivateDelegate = SheetDeactivateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one SheetDeactivate handler, leaving helpers for other events and any
        /// duplicate delegates in place.
        /// </summary>
        public void remove_SheetDeactivate( IAppEvents_SheetDeactivateEventHandler SheetDeactivateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    // Equality is checked only on helpers whose SheetDeactivate field is set.
					    if ( ( tempSinkHelper.m_SheetDeactivateDelegate != null ) && ( tempSinkHelper.m_SheetDeactivateDelegate.Equals( SheetDeactivateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a SheetCalculate handler; Init runs first if the connection point is
        /// currently null.
        /// </summary>
        public void add_SheetCalculate( IAppEvents_SheetCalculateEventHandler SheetCalculateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // If Advise fails, the exception propagates to the caller and nothing is recorded
                // in the list.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                tempSinkHelper.m_SheetCalculateDelegate = SheetCalculateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one SheetCalculate handler matched by delegate equality.
        /// </summary>
        public void remove_SheetCalculate( IAppEvents_SheetCalculateEventHandler SheetCalculateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_SheetCalculateDelegate != null ) && ( tempSinkHelper.m_SheetCalculateDelegate.Equals( SheetCalculateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // With two helpers present, helperCount is 2, so the connection point
						    // survives this removal and one helper remains.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a SheetChange handler by advising a dedicated helper on the shared connection
        /// point.
        /// </summary>
        public void add_SheetChange( IAppEvents_SheetChangeEventHandler SheetChangeDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // The helper carries only the SheetChange delegate, which remove_SheetChange
                // matches against.
                tempSinkHelper.m_SheetChangeDelegate = SheetChangeDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one SheetChange handler; if the list is null, the method returns without
        /// doing anything.
        /// </summary>
        public void remove_SheetChange( IAppEvents_SheetChangeEventHandler SheetChangeDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_SheetChangeDelegate != null ) && ( tempSinkHelper.m_SheetChangeDelegate.Equals( SheetChangeDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // Releases the connection point only after the last helper of any
						    // event has gone.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookOpen handler through the same lock, lazy Init and advise steps.
        /// </summary>
        public void add_WorkbookOpen( IAppEvents_WorkbookOpenEventHandler WorkbookOpenDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // A separate connection is advised for this WorkbookOpen delegate, and its cookie
                // is kept on the helper.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                tempSinkHelper.m_WorkbookOpenDelegate = WorkbookOpenDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes the first WorkbookOpen helper whose delegate equals the argument.
        /// </summary>
        public void remove_WorkbookOpen( IAppEvents_WorkbookOpenEventHandler WorkbookOpenDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WorkbookOpenDelegate != null ) && ( tempSinkHelper.m_WorkbookOpenDelegate.Equals( WorkbookOpenDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // A count of 1 before removal means the list is now empty, so the
						    // connection point is released.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookActivate handler, creating the connection point on first use.
        /// </summary>
        public void add_WorkbookActivate( IAppEvents_WorkbookActivateEventHandler WorkbookActivateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Only the WorkbookActivate delegate is assigned on this helper.
                tempSinkHelper.m_WorkbookActivateDelegate = WorkbookActivateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WorkbookActivate handler and unadvises that helper's cookie.
        /// </summary>
        public void remove_WorkbookActivate( IAppEvents_WorkbookActivateEventHandler WorkbookActivateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    // The null test keeps helpers of other events out of the comparison.
					    if ( ( tempSinkHelper.m_WorkbookActivateDelegate != null ) && ( tempSinkHelper.m_WorkbookActivateDelegate.Equals( WorkbookActivateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookDeactivate handler with its own cookie.
        /// </summary>
        public void add_WorkbookDeactivate( IAppEvents_WorkbookDeactivateEventHandler WorkbookDeactivateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // The Advise result is written into cookie, then copied into the helper for a
                // later Unadvise.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                tempSinkHelper.m_WorkbookDeactivateDelegate = WorkbookDeactivateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WorkbookDeactivate handler; a delegate that was never added changes
        /// nothing.
        /// </summary>
        public void remove_WorkbookDeactivate( IAppEvents_WorkbookDeactivateEventHandler WorkbookDeactivateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WorkbookDeactivateDelegate != null ) && ( tempSinkHelper.m_WorkbookDeactivateDelegate.Equals( WorkbookDeactivateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // Clears the shared state when this removal empties the list.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookBeforeClose handler using a new helper per delegate.
        /// </summary>
        public void add_WorkbookBeforeClose( IAppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeCloseDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Marks the helper as belonging to WorkbookBeforeClose by assigning this field
                // alone.
                tempSinkHelper.m_WorkbookBeforeCloseDelegate = WorkbookBeforeCloseDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WorkbookBeforeClose handler found by delegate equality.
        /// </summary>
        public void remove_WorkbookBeforeClose( IAppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeCloseDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WorkbookBeforeCloseDelegate != null ) && ( tempSinkHelper.m_WorkbookBeforeCloseDelegate.Equals( WorkbookBeforeCloseDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // The release decision counts helpers of every event, not just
						    // WorkbookBeforeClose.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookBeforeSave handler, running Init first if nothing is currently
        /// advised.
        /// </summary>
        public void add_WorkbookBeforeSave( IAppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSaveDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Only this field is assigned; the remove method relies on it to pick out this
                // helper.
                tempSinkHelper.m_WorkbookBeforeSaveDelegate = WorkbookBeforeSaveDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WorkbookBeforeSave handler and stops at the first match.
        /// </summary>
        public void remove_WorkbookBeforeSave( IAppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSaveDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WorkbookBeforeSaveDelegate != null ) && ( tempSinkHelper.m_WorkbookBeforeSaveDelegate.Equals( WorkbookBeforeSaveDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // A count of 1 or less means this was the last helper, so the
						    // connection point is released and set to null.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookBeforePrint handler with a dedicated advised helper.
        /// </summary>
        public void add_WorkbookBeforePrint( IAppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrintDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // Every WorkbookBeforePrint subscription adds one more connection and cookie on
                // the same connection point.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                tempSinkHelper.m_WorkbookBeforePrintDelegate = WorkbookBeforePrintDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WorkbookBeforePrint handler, leaving any other equal delegates
        /// registered.
        /// </summary>
        public void remove_WorkbookBeforePrint( IAppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrintDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WorkbookBeforePrintDelegate != null ) && ( tempSinkHelper.m_WorkbookBeforePrintDelegate.Equals( WorkbookBeforePrintDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // Once the list is empty, the connection point and list reset so that
						    // a later add calls Init.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WorkbookNewSheet handler through the shared lazy connection point.
        /// </summary>
        public void add_WorkbookNewSheet( IAppEvents_WorkbookNewSheetEventHandler WorkbookNewSheetDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Sets the WorkbookNewSheet delegate alone on this helper.
                tempSinkHelper.m_WorkbookNewSheetDelegate = WorkbookNewSheetDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WorkbookNewSheet handler matched by Equals.
        /// </summary>
        public void remove_WorkbookNewSheet( IAppEvents_WorkbookNewSheetEventHandler WorkbookNewSheetDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WorkbookNewSheetDelegate != null ) && ( tempSinkHelper.m_WorkbookNewSheetDelegate.Equals( WorkbookNewSheetDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // Releases the connection point only when no helpers of any event
						    // remain.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WindowResize handler, advising a new helper for this delegate.
        /// </summary>
        public void add_WindowResize( IAppEvents_WindowResizeEventHandler WindowResizeDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Only the WindowResize field is set, which identifies the helper to
                // remove_WindowResize.
                tempSinkHelper.m_WindowResizeDelegate = WindowResizeDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WindowResize handler; helpers of other events keep their connections.
        /// </summary>
        public void remove_WindowResize( IAppEvents_WindowResizeEventHandler WindowResizeDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WindowResizeDelegate != null ) && ( tempSinkHelper.m_WindowResizeDelegate.Equals( WindowResizeDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // The size captured before RemoveAt decides whether this emptied the
						    // list.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WindowActivate handler, creating the connection point on the first add.
        /// </summary>
        public void add_WindowActivate( IAppEvents_WindowActivateEventHandler WindowActivateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // The helper carries only the WindowActivate delegate.
                tempSinkHelper.m_WindowActivateDelegate = WindowActivateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes one WindowActivate handler and ends its COM connection by cookie.
        /// </summary>
        public void remove_WindowActivate( IAppEvents_WindowActivateEventHandler WindowActivateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    if ( ( tempSinkHelper.m_WindowActivateDelegate != null ) && ( tempSinkHelper.m_WindowActivateDelegate.Equals( WindowActivateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // Tears down the shared connection point when the last helper has been
						    // removed.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Subscribes a WindowDeactivate handler under the instance lock, with the same
        /// advise-then-record order.
        /// </summary>
        public void add_WindowDeactivate( IAppEvents_WindowDeactivateEventHandler WindowDeactivateDelegate )
        {
        
            System.Threading.Monitor.Enter(this);
            try
            {            
                if ( m_ConnectionPoint == null )
                {
                    Init();
                }
                
                IAppEvents_SinkHelper tempSinkHelper = new IAppEvents_SinkHelper();   
                    
                System.Int32 cookie;
                // Advise returns the cookie that remove_WindowDeactivate later passes to Unadvise.
                m_ConnectionPoint.Advise( tempSinkHelper, out cookie );
                tempSinkHelper.m_dwCookie = cookie;                                    				                
                // Only the WindowDeactivate field is assigned on this helper.
                tempSinkHelper.m_WindowDeactivateDelegate = WindowDeactivateDelegate;
                                                                     
                m_aEventSinkHelpers.Add( tempSinkHelper );    
			}                              
            finally
            {
                System.Threading.Monitor.Exit(this);                
            }    
        }

        /// <summary>
        /// Unsubscribes the first WindowDeactivate helper whose delegate matches, then stops
        /// scanning.
        /// </summary>
        public void remove_WindowDeactivate( IAppEvents_WindowDeactivateEventHandler WindowDeactivateDelegate )
        {   
            System.Threading.Monitor.Enter(this);
            try
            {        
                if ( m_aEventSinkHelpers != null )
                {
                    System.Int32 helperCount = m_aEventSinkHelpers.Count;
					for (System.Int32 i = 0; i < helperCount; i++)
					{					
						IAppEvents_SinkHelper tempSinkHelper = (IAppEvents_SinkHelper)m_aEventSinkHelpers[i];
                				        			        				    
					    // Helpers from other events have null here and are never compared.
					    if ( ( tempSinkHelper.m_WindowDeactivateDelegate != null ) && ( tempSinkHelper.m_WindowDeactivateDelegate.Equals( WindowDeactivateDelegate)))
					    {
					        m_aEventSinkHelpers.RemoveAt(i);            				    
						    m_ConnectionPoint.Unadvise( tempSinkHelper.m_dwCookie );
						    // After this removal, if the list is empty, the connection point is
						    // released and both fields are set to null.
						    if ( helperCount <= 1 )
						    {
						        System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
						        m_ConnectionPoint = null;
						        m_aEventSinkHelpers = null;						        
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

        /// <summary>
        /// Object is passed to constructor of the event provider helper. This object supports the COM connection-point 
        /// interfaces. These interfaces are used for advising event sinks.
        /// </summary>
        public IAppEvents_EventProvider(System.Object objWithConnectionPoints) 
        {      	                	
			// The cast throws InvalidCastException if the object does not support
			// IConnectionPointContainer. No connection point is looked up here; that waits until
			// the first add calls Init.
			m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)objWithConnectionPoints;
        }

        /// <summary>
        /// Dispose the Event Provider
        /// </summary>
        public void Dispose()
        {        
			// Calls Finalize through reflection. The invoke dispatches virtually, so any finalizer
			// this class defines runs now; if it defines none, the call reaches Object.Finalize
			// and does nothing.
			typeof(System.Object).GetMethod("Finalize", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(this, null);         
			// Stops the garbage collector from running the finalizer again after Dispose has
			// already run it.
			System.GC.SuppressFinalize(this);  
        }						

        // The interface's events, each reached through its add_/remove_ method above.
        event IAppEvents_NewWorkbookEventHandler IAppEvents_Event.NewWorkbook { add { add_NewWorkbook(value); } remove { remove_NewWorkbook(value); } }
        /// <summary>
        /// The events are explicit interface implementations, so they are reachable only through an
        /// IAppEvents_Event reference. Using += on such a reference ends up in
        /// add_SheetSelectionChange under the provider lock.
        /// </summary>
        event IAppEvents_SheetSelectionChangeEventHandler IAppEvents_Event.SheetSelectionChange { add { add_SheetSelectionChange(value); } remove { remove_SheetSelectionChange(value); } }
        event IAppEvents_SheetBeforeDoubleClickEventHandler IAppEvents_Event.SheetBeforeDoubleClick { add { add_SheetBeforeDoubleClick(value); } remove { remove_SheetBeforeDoubleClick(value); } }
        event IAppEvents_SheetBeforeRightClickEventHandler IAppEvents_Event.SheetBeforeRightClick { add { add_SheetBeforeRightClick(value); } remove { remove_SheetBeforeRightClick(value); } }
        event IAppEvents_SheetActivateEventHandler IAppEvents_Event.SheetActivate { add { add_SheetActivate(value); } remove { remove_SheetActivate(value); } }
        event IAppEvents_SheetDeactivateEventHandler IAppEvents_Event.SheetDeactivate { add { add_SheetDeactivate(value); } remove { remove_SheetDeactivate(value); } }
        event IAppEvents_SheetCalculateEventHandler IAppEvents_Event.SheetCalculate { add { add_SheetCalculate(value); } remove { remove_SheetCalculate(value); } }
        event IAppEvents_SheetChangeEventHandler IAppEvents_Event.SheetChange { add { add_SheetChange(value); } remove { remove_SheetChange(value); } }
        event IAppEvents_WorkbookOpenEventHandler IAppEvents_Event.WorkbookOpen { add { add_WorkbookOpen(value); } remove { remove_WorkbookOpen(value); } }
        event IAppEvents_WorkbookActivateEventHandler IAppEvents_Event.WorkbookActivate { add { add_WorkbookActivate(value); } remove { remove_WorkbookActivate(value); } }
        event IAppEvents_WorkbookDeactivateEventHandler IAppEvents_Event.WorkbookDeactivate { add { add_WorkbookDeactivate(value); } remove { remove_WorkbookDeactivate(value); } }
        event IAppEvents_WorkbookBeforeCloseEventHandler IAppEvents_Event.WorkbookBeforeClose { add { add_WorkbookBeforeClose(value); } remove { remove_WorkbookBeforeClose(value); } }
        event IAppEvents_WorkbookBeforeSaveEventHandler IAppEvents_Event.WorkbookBeforeSave { add { add_WorkbookBeforeSave(value); } remove { remove_WorkbookBeforeSave(value); } }
        event IAppEvents_WorkbookBeforePrintEventHandler IAppEvents_Event.WorkbookBeforePrint { add { add_WorkbookBeforePrint(value); } remove { remove_WorkbookBeforePrint(value); } }
        event IAppEvents_WorkbookNewSheetEventHandler IAppEvents_Event.WorkbookNewSheet { add { add_WorkbookNewSheet(value); } remove { remove_WorkbookNewSheet(value); } }
        event IAppEvents_WindowResizeEventHandler IAppEvents_Event.WindowResize { add { add_WindowResize(value); } remove { remove_WindowResize(value); } }
        event IAppEvents_WindowActivateEventHandler IAppEvents_Event.WindowActivate { add { add_WindowActivate(value); } remove { remove_WindowActivate(value); } }
        /// <summary>
        /// All eighteen events share one connection point and one helper list, so removing the last
        /// handler of one event keeps the connection point alive while any other event still has a
        /// handler.
        /// </summary>
        event IAppEvents_WindowDeactivateEventHandler IAppEvents_Event.WindowDeactivate { add { add_WindowDeactivate(value); } remove { remove_WindowDeactivate(value); } }
	}
}
