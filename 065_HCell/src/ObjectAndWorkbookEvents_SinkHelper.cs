/*
 * Forwards events that arrive as interface calls to one stored delegate per event. Each method
 * checks its own delegate field and, when one is set, calls it with the same arguments, including
 * any by-reference ones, so changes made by a handler flow back to the caller that raised the
 * event. When no delegate is set the call does nothing, and by-reference arguments keep their
 * incoming values. Both constructors start every delegate field as null and m_dwCookie at zero, so
 * no event reaches a handler until a delegate is assigned.
 */
namespace HCell
{


    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class _DIHNexcelObjectEvents_SinkHelper : _DIHNexcelObjectEvents
    {

        /// <summary>
        /// Passes flags and point coordinates through unchanged, with no conversion or range
        /// checks.
        /// </summary>
        public void LButtonDown(uint flags, int ptx, int pty)
        {
            if (m_LButtonDownDelegate != null)
            {
                m_LButtonDownDelegate(flags, ptx, pty);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the key code, repeat count and flags as given; with no delegate stored the key
        /// event is dropped.
        /// </summary>
        public void KeyDown(uint nchar, uint repcnt, uint flags)
        {
            if (m_KeyDownDelegate != null)
            {
                m_KeyDownDelegate(nchar, repcnt, flags);
                return;
            }
        }
        /// <summary>
        /// Internal, so only code in this assembly can create the sink; starting both delegates as
        /// null makes each event a no-op until one is assigned.
        /// </summary>
        internal _DIHNexcelObjectEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_LButtonDownDelegate = null;
            this.m_KeyDownDelegate = null;
        }
    }

    [System.Runtime.InteropServices.TypeLibType(System.Runtime.InteropServices.TypeLibTypeFlags.FHidden)]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed partial class WorkbookEvents_SinkHelper : WorkbookEvents
    {

        /// <summary>
        /// Takes no arguments, so the handler learns only that the event fired.
        /// </summary>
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
        /// cancel goes by reference: if the handler sets it to true, the raiser sees true after the
        /// call; with no handler it keeps the value it came in with.
        /// </summary>
        public void BeforeClose(ref bool cancel)
        {
            if (m_BeforeCloseDelegate != null)
            {
                m_BeforeCloseDelegate(ref cancel);
                return;
            }
        }
        
        /// <summary>
        /// saveAsUI is passed by value for the handler to read, while cancel goes by reference so a
        /// handler that sets it to true is seen by the raiser.
        /// </summary>
        public void BeforeSave(bool saveAsUI, ref bool cancel)
        {
            if (m_BeforeSaveDelegate != null)
            {
                m_BeforeSaveDelegate(saveAsUI, ref cancel);
                return;
            }
        }
        
        public void BeforePrint(ref bool cancel)
        {
            if (m_BeforePrintDelegate != null)
            {
                m_BeforePrintDelegate(ref cancel);
                return;
            }
        }
        
        /// <summary>
        /// The sheet arrives as a plain object, so a handler must cast it to the sheet type it
        /// expects.
        /// </summary>
        public void NewSheet(object sh)
        {
            if (m_NewSheetDelegate != null)
            {
                m_NewSheetDelegate(sh);
                return;
            }
        }
        
        public void WindowResize(Window wn)
        {
            if (m_WindowResizeDelegate != null)
            {
                m_WindowResizeDelegate(wn);
                return;
            }
        }
        
        public void WindowActivate(Window wn)
        {
            if (m_WindowActivateDelegate != null)
            {
                m_WindowActivateDelegate(wn);
                return;
            }
        }
        
        public void WindowDeactivate(Window wn)
        {
            if (m_WindowDeactivateDelegate != null)
            {
                m_WindowDeactivateDelegate(wn);
                return;
            }
        }
        
        public void SheetSelectionChange(object sh, Range target)
        {
            if (m_SheetSelectionChangeDelegate != null)
            {
                m_SheetSelectionChangeDelegate(sh, target);
                return;
            }
        }
        
        /// <summary>
        /// Forwards the sheet, the target range and a by-reference cancel flag, so a handler's
        /// change to cancel reaches the raiser.
        /// </summary>
        public void SheetBeforeDoubleClick(object sh, Range target, ref bool cancel)
        {
            if (m_SheetBeforeDoubleClickDelegate != null)
            {
                m_SheetBeforeDoubleClickDelegate(sh, target, ref cancel);
                return;
            }
        }
        
        public void SheetBeforeRightClick(object sh, Range target, ref bool cancel)
        {
            if (m_SheetBeforeRightClickDelegate != null)
            {
                m_SheetBeforeRightClickDelegate(sh, target, ref cancel);
                return;
            }
        }
        
        public void SheetActivate(object sh)
        {
            if (m_SheetActivateDelegate != null)
            {
                m_SheetActivateDelegate(sh);
                return;
            }
        }
        
        public void SheetDeactivate(object sh)
        {
            if (m_SheetDeactivateDelegate != null)
            {
                m_SheetDeactivateDelegate(sh);
                return;
            }
        }
        
        public void SheetCalculate(object sh)
        {
            if (m_SheetCalculateDelegate != null)
            {
                m_SheetCalculateDelegate(sh);
                return;
            }
        }
        
        public void SheetChange(object sh, Range target)
        {
            if (m_SheetChangeDelegate != null)
            {
                m_SheetChangeDelegate(sh, target);
                return;
            }
        }
        
        /// <summary>
        /// rhs is by reference, so a handler may replace the string and the raiser receives the new
        /// value; with no handler rhs stays unchanged.
        /// </summary>
        public void OnSyncFromXML(ref string rhs)
        {
            if (m_OnSyncFromXMLDelegate != null)
            {
                m_OnSyncFromXMLDelegate(ref rhs);
                return;
            }
        }
        /// <summary>
        /// Clears every delegate field so a new sink forwards nothing; each event method
        /// null-checks its field before calling it.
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
