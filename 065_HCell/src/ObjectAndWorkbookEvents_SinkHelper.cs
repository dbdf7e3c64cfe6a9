namespace HCell
{


    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class _DIHNexcelObjectEvents_SinkHelper : _DIHNexcelObjectEvents
    {

        /// <summary>
        /// Each method is an interface method that COM calls when the event fires. With no delegate
        /// set, the call returns and the event is dropped without error.
        /// </summary>
        public void LButtonDown(uint a, int b, int c)
        {
            // A null check is needed because the constructor leaves every delegate null. Without
            // it, an event the caller never subscribed to would throw NullReferenceException back
            // into the COM caller.
            if (m_LButtonDownDelegate != null)
            {
                m_LButtonDownDelegate(a, b, c);
                return;
            }
        }
        
        public void KeyDown(uint a, uint b, uint c)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(a, b, c);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create a sink. The cookie starts at zero and
        /// the fields are reset before any delegate is attached.
        /// </summary>
        internal _DIHNexcelObjectEvents_SinkHelper()
        {
            // The cookie holds the value handed back when the sink is connected. Zero here means
            // the sink is not connected yet.
            this.m_dwCookie = 0;
            this.m_LButtonDownDelegate = null;
            this.m_KeyDownDelegate = null;
        }
    }

    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class WorkbookEvents_SinkHelper : WorkbookEvents
    {

        public void Open()
        {
            if (m_OpenDelegate != null)
            {
                m_OpenDelegate();
                return;
            }
        }
        
        public void Activate()
        {
            if (m_ActivateDelegate != null)
            {
                m_ActivateDelegate();
                return;
            }
        }
        
        public void Deactivate()
        {
            if (m_DeactivateDelegate != null)
            {
                m_DeactivateDelegate();
                return;
            }
        }
        
        /// <summary>
        /// The flag is passed by ref so the handler's change to it reaches the COM caller. If no
        /// handler is set, the flag goes back unchanged.
        /// </summary>
        public void BeforeClose(ref bool a)
        {
            if (m_BeforeCloseDelegate != null)
            {
                m_BeforeCloseDelegate(ref a);
                return;
            }
        }
        
        /// <summary>
        /// Only the second argument is by ref. Changes a handler makes to the first are not seen by
        /// the caller.
        /// </summary>
        public void BeforeSave(bool a, ref bool b)
        {
            if (m_BeforeSaveDelegate != null)
            {
                m_BeforeSaveDelegate(a, ref b);
                return;
            }
        }
        
        public void BeforePrint(ref bool a)
        {
            if (m_BeforePrintDelegate != null)
            {
                m_BeforePrintDelegate(ref a);
                return;
            }
        }
        
        public void NewSheet(object a)
        {
            if (m_NewSheetDelegate != null)
            {
                m_NewSheetDelegate(a);
                return;
            }
        }
        
        public void WindowResize(Window a)
        {
            if (m_WindowResizeDelegate != null)
            {
                m_WindowResizeDelegate(a);
                return;
            }
        }
        
        public void WindowActivate(Window a)
        {
            if (m_WindowActivateDelegate != null)
            {
                m_WindowActivateDelegate(a);
                return;
            }
        }
        
        public void WindowDeactivate(Window a)
        {
            if (m_WindowDeactivateDelegate != null)
            {
                m_WindowDeactivateDelegate(a);
                return;
            }
        }
        
        public void SheetSelectionChange(object a, Range b)
        {
            if (m_SheetSelectionChangeDelegate != null)
            {
                m_SheetSelectionChangeDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// The flag is by ref, so a handler can set it and the caller sees the new value once this
        /// method returns.
        /// </summary>
        public void SheetBeforeDoubleClick(object a, Range b, ref bool c)
        {
            if (m_SheetBeforeDoubleClickDelegate != null)
            {
                m_SheetBeforeDoubleClickDelegate(a, b, ref c);
                return;
            }
        }
        
        public void SheetBeforeRightClick(object a, Range b, ref bool c)
        {
            if (m_SheetBeforeRightClickDelegate != null)
            {
                m_SheetBeforeRightClickDelegate(a, b, ref c);
                return;
            }
        }
        
        public void SheetActivate(object a)
        {
            if (m_SheetActivateDelegate != null)
            {
                m_SheetActivateDelegate(a);
                return;
            }
        }
        
        public void SheetDeactivate(object a)
        {
            if (m_SheetDeactivateDelegate != null)
            {
                m_SheetDeactivateDelegate(a);
                return;
            }
        }
        
        public void SheetCalculate(object a)
        {
            if (m_SheetCalculateDelegate != null)
            {
                m_SheetCalculateDelegate(a);
                return;
            }
        }
        
        public void SheetChange(object a, Range b)
        {
            if (m_SheetChangeDelegate != null)
            {
                m_SheetChangeDelegate(a, b);
                return;
            }
        }
        
        /// <summary>
        /// The string is passed by ref, so a handler can swap it for another value and the caller
        /// receives whatever the handler leaves in it.
        /// </summary>
        public void OnSyncFromXML(ref string a)
        {
            if (m_OnSyncFromXMLDelegate != null)
            {
                m_OnSyncFromXMLDelegate(ref a);
                return;
            }
        }
        /// <summary>
        /// All eighteen delegate fields are set to null. Every workbook event is then ignored until
        /// a handler is assigned to its field.
        /// </summary>
        internal WorkbookEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_OpenDelegate = null;
            this.m_ActivateDelegate = null;
            this.m_DeactivateDelegate = null;
            this.m_BeforeCloseDelegate = null;
            this.m_BeforeSaveDelegate = null;
            this.m_BeforePrintDelegate = null;
            this.m_NewSheetDelegate = null;
            this.m_WindowResizeDelegate = null;
            this.m_WindowActivateDelegate = null;
            this.m_WindowDeactivateDelegate = null;
            this.m_SheetSelectionChangeDelegate = null;
            this.m_SheetBeforeDoubleClickDelegate = null;
            this.m_SheetBeforeRightClickDelegate = null;
            this.m_SheetActivateDelegate = null;
            this.m_SheetDeactivateDelegate = null;
            this.m_SheetCalculateDelegate = null;
            this.m_SheetChangeDelegate = null;
            this.m_OnSyncFromXMLDelegate = null;
        }
    }
}
