/*
 * Declares COM interop types for an application's event source and two of its object interfaces.
 * IAppEvents_SinkHelper is the receiving end for application events. The event source calls one of
 * its 18 methods, and that method passes its arguments to the delegate stored in the matching
 * public field, or does nothing while that field is null. By-ref cancel flags go to the handler
 * and come back, so a handler's assignment reaches the event source once the method returns.
 * AppEvents describes the same 18 events as a dispatch-only interface keyed by DispIds 1 to 18,
 * and the AppEvents_ delegates repeat those signatures with the same marshaling, while Areas and
 * Border are dual interfaces whose members the runtime routes to the COM object.
 */
namespace HCell
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    
    
    /// <summary>
    ///Helper class that implements the methods of the "IAppEvents"
    ///interface by forwarding each call to the matching public delegate,
    ///if one is set.
    ///</summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IAppEvents_SinkHelper : IAppEvents
    {
        
        /// <summary>
        /// One field per event, and each method below reads only its own field. Wiring a handler
        /// means assigning a delegate here or combining one in with +=. Setting the field back to
        /// null silences that event without any other change. The constructor starts all of them at
        /// null.
        /// </summary>
        public IAppEvents_NewWorkbookEventHandler m_NewWorkbookDelegate;
        
        public IAppEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate;
        
        public IAppEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate;
        
        public IAppEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate;
        
        public IAppEvents_SheetActivateEventHandler m_SheetActivateDelegate;
        
        public IAppEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate;
        
        public IAppEvents_SheetCalculateEventHandler m_SheetCalculateDelegate;
        
        public IAppEvents_SheetChangeEventHandler m_SheetChangeDelegate;
        
        public IAppEvents_WorkbookOpenEventHandler m_WorkbookOpenDelegate;
        
        public IAppEvents_WorkbookActivateEventHandler m_WorkbookActivateDelegate;
        
        public IAppEvents_WorkbookDeactivateEventHandler m_WorkbookDeactivateDelegate;
        
        public IAppEvents_WorkbookBeforeCloseEventHandler m_WorkbookBeforeCloseDelegate;
        
        public IAppEvents_WorkbookBeforeSaveEventHandler m_WorkbookBeforeSaveDelegate;
        
        public IAppEvents_WorkbookBeforePrintEventHandler m_WorkbookBeforePrintDelegate;
        
        public IAppEvents_WorkbookNewSheetEventHandler m_WorkbookNewSheetDelegate;
        
        public IAppEvents_WindowResizeEventHandler m_WindowResizeDelegate;
        
        public IAppEvents_WindowActivateEventHandler m_WindowActivateDelegate;
        
        public IAppEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
        
        /// <summary>
        /// Starts at 0 in the constructor, and no method of this class reads or writes it
        /// afterwards, so its value depends on code outside the class.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// Every forwarding method has this shape: test the field, invoke it, return. A null field
        /// means the event is ignored and no exception is raised. A multicast delegate runs its
        /// handlers in the order they were combined, each receiving the same wb reference.
        /// </summary>
        public void NewWorkbook(Workbook wb)
        {
            if ((this.m_NewWorkbookDelegate != null))
            {
                this.m_NewWorkbookDelegate.Invoke(wb);
                // The return ends the method, but it is already the last statement of the block,
                // so the null and non-null paths end at the same point either way.
                return;
            }
        }
        
        /// <summary>
        /// sh is typed as object, matching AppEvents.SheetSelectionChange, where it is marshaled as
        /// a bare IDispatch, so handlers must cast it or use late binding to reach its members.
        /// </summary>
        public void SheetSelectionChange(object sh, Range target)
        {
            if ((this.m_SheetSelectionChangeDelegate != null))
            {
                this.m_SheetSelectionChangeDelegate.Invoke(sh, target);
                return;
            }
        }
        
        /// <summary>
        /// cancel is passed by reference all the way through, so the value the delegate leaves in
        /// it is what the caller sees afterwards. Example: the caller passes false, a handler sets
        /// it to true, and after this method returns the caller's variable holds true. With two
        /// combined handlers, the second sees the true left by the first and may set it back to
        /// false. If the field is null, cancel returns exactly as it arrived.
        /// </summary>
        public void SheetBeforeDoubleClick(object sh, Range target, ref bool cancel)
        {
            if ((this.m_SheetBeforeDoubleClickDelegate != null))
            {
                this.m_SheetBeforeDoubleClickDelegate.Invoke(sh, target, ref cancel);
                return;
            }
        }
        
        /// <summary>
        /// Same by-ref cancel path as SheetBeforeDoubleClick; only the delegate field consulted
        /// differs.
        /// </summary>
        public void SheetBeforeRightClick(object sh, Range target, ref bool cancel)
        {
            if ((this.m_SheetBeforeRightClickDelegate != null))
            {
                this.m_SheetBeforeRightClickDelegate.Invoke(sh, target, ref cancel);
                return;
            }
        }
        
        public void SheetActivate(object sh)
        {
            if ((this.m_SheetActivateDelegate != null))
            {
                this.m_SheetActivateDelegate.Invoke(sh);
                return;
            }
        }
        
        public void SheetDeactivate(object sh)
        {
            if ((this.m_SheetDeactivateDelegate != null))
            {
                this.m_SheetDeactivateDelegate.Invoke(sh);
                return;
            }
        }
        
        /// <summary>
        /// SheetActivate, SheetDeactivate and SheetCalculate all receive just the sheet. Each field
        /// has its own delegate type, so a handler built for one of these events cannot be assigned
        /// to another's field without conversion.
        /// </summary>
        public void SheetCalculate(object sh)
        {
            if ((this.m_SheetCalculateDelegate != null))
            {
                this.m_SheetCalculateDelegate.Invoke(sh);
                return;
            }
        }
        
        /// <summary>
        /// SheetChange and SheetSelectionChange take identical arguments and differ only in which
        /// field is consulted. Swapping the two field names here would route each event to the
        /// other's handler.
        /// </summary>
        public void SheetChange(object sh, Range target)
        {
            if ((this.m_SheetChangeDelegate != null))
            {
                this.m_SheetChangeDelegate.Invoke(sh, target);
                return;
            }
        }
        
        /// <summary>
        /// WorkbookOpen, WorkbookActivate and WorkbookDeactivate share NewWorkbook's
        /// single-workbook signature, and each reads only its own field.
        /// </summary>
        public void WorkbookOpen(Workbook wb)
        {
            if ((this.m_WorkbookOpenDelegate != null))
            {
                this.m_WorkbookOpenDelegate.Invoke(wb);
                return;
            }
        }
        
        public void WorkbookActivate(Workbook wb)
        {
            if ((this.m_WorkbookActivateDelegate != null))
            {
                this.m_WorkbookActivateDelegate.Invoke(wb);
                return;
            }
        }
        
        public void WorkbookDeactivate(Workbook wb)
        {
            if ((this.m_WorkbookDeactivateDelegate != null))
            {
                this.m_WorkbookDeactivateDelegate.Invoke(wb);
                return;
            }
        }
        
        /// <summary>
        /// The close decision travels back through cancel; a handler that leaves it untouched lets
        /// the caller's original value stand.
        /// </summary>
        public void WorkbookBeforeClose(Workbook wb, ref bool cancel)
        {
            if ((this.m_WorkbookBeforeCloseDelegate != null))
            {
                this.m_WorkbookBeforeCloseDelegate.Invoke(wb, ref cancel);
                return;
            }
        }
        
        /// <summary>
        /// saveAsUI is passed by value and is input only, while cancel is by reference, so only
        /// cancel can carry a handler's decision back to the caller.
        /// </summary>
        public void WorkbookBeforeSave(Workbook wb, bool saveAsUI, ref bool cancel)
        {
            if ((this.m_WorkbookBeforeSaveDelegate != null))
            {
                this.m_WorkbookBeforeSaveDelegate.Invoke(wb, saveAsUI, ref cancel);
                return;
            }
        }
        
        public void WorkbookBeforePrint(Workbook wb, ref bool cancel)
        {
            if ((this.m_WorkbookBeforePrintDelegate != null))
            {
                this.m_WorkbookBeforePrintDelegate.Invoke(wb, ref cancel);
                return;
            }
        }
        
        /// <summary>
        /// Arguments arrive workbook first and sheet second, and are forwarded in that same order.
        /// </summary>
        public void WorkbookNewSheet(Workbook wb, object sh)
        {
            if ((this.m_WorkbookNewSheetDelegate != null))
            {
                this.m_WorkbookNewSheetDelegate.Invoke(wb, sh);
                return;
            }
        }
        
        /// <summary>
        /// The three window events share one signature, workbook then window, but each method still
        /// dispatches only to its own field.
        /// </summary>
        public void WindowResize(Workbook wb, Window wn)
        {
            if ((this.m_WindowResizeDelegate != null))
            {
                this.m_WindowResizeDelegate.Invoke(wb, wn);
                return;
            }
        }
        
        public void WindowActivate(Workbook wb, Window wn)
        {
            if ((this.m_WindowActivateDelegate != null))
            {
                this.m_WindowActivateDelegate.Invoke(wb, wn);
                return;
            }
        }
        
        public void WindowDeactivate(Workbook wb, Window wn)
        {
            if ((this.m_WindowDeactivateDelegate != null))
            {
                this.m_WindowDeactivateDelegate.Invoke(wb, wn);
                return;
            }
        }
        
        /// <summary>
        /// Being internal, the constructor can be called only from inside this assembly. The
        /// explicit assignments repeat the default values the fields would get anyway, leaving
        /// every event unwired and the cookie at 0 until outside code sets them.
        /// </summary>
        internal IAppEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_NewWorkbookDelegate = null;
            this.m_SheetSelectionChangeDelegate = null;
            this.m_SheetBeforeDoubleClickDelegate = null;
            this.m_SheetBeforeRightClickDelegate = null;
            this.m_SheetActivateDelegate = null;
            this.m_SheetDeactivateDelegate = null;
            this.m_SheetCalculateDelegate = null;
            this.m_SheetChangeDelegate = null;
            this.m_WorkbookOpenDelegate = null;
            this.m_WorkbookActivateDelegate = null;
            this.m_WorkbookDeactivateDelegate = null;
            this.m_WorkbookBeforeCloseDelegate = null;
            this.m_WorkbookBeforeSaveDelegate = null;
            this.m_WorkbookBeforePrintDelegate = null;
            this.m_WorkbookNewSheetDelegate = null;
            this.m_WindowResizeDelegate = null;
            this.m_WindowActivateDelegate = null;
            this.m_WindowDeactivateDelegate = null;
        }
    }
    
    
    /// <summary>
    /// Because the interface is InterfaceIsIDispatch, calls reach it only through
    /// IDispatch::Invoke, matched by the DispId on each member. Declaration order does not decide
    /// routing here. Each DispId must stay unique and equal to the id the event source fires.
    /// </summary>
    [ComImport()]
    [Guid("AE001B96-A88D-42AF-9CEF-51E8FF53A1CC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    public interface AppEvents
    {
        
        /// <summary>
        /// InternalCall marks each body as supplied by the runtime's COM interop layer rather than
        /// by C# code, which is why the members have no implementation.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewWorkbook([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
        
        /// <summary>
        /// Sh is marshaled as a bare IDispatch pointer and Target as a Range interface pointer, so
        /// on the managed side Sh is only an object.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetSelectionChange([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target);
        
        /// <summary>
        /// [In] [Out] ref bool makes Cancel a two-way argument: the event source's value is copied
        /// in, and whatever the receiver leaves is copied back out.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetBeforeDoubleClick([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target, [In()] [Out()] ref bool Cancel);
        
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetBeforeRightClick([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target, [In()] [Out()] ref bool Cancel);
        
        [DispId(5)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetActivate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
        
        [DispId(6)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetDeactivate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
        
        [DispId(7)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetCalculate([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
        
        [DispId(8)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SheetChange([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target);
        
        [DispId(9)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookOpen([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
        
        [DispId(10)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookActivate([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
        
        [DispId(11)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookDeactivate([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
        
        [DispId(12)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeClose([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [Out()] ref bool Cancel);
        
        /// <summary>
        /// SaveAsUI carries only [In], so a receiver's change to it is never returned, and Cancel
        /// alone flows back.
        /// </summary>
        [DispId(13)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforeSave([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] bool SaveAsUI, [In()] [Out()] ref bool Cancel);
        
        [DispId(14)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookBeforePrint([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [Out()] ref bool Cancel);
        
        [DispId(15)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WorkbookNewSheet([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
        
        [DispId(16)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WindowResize([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.Interface)] Window Wn);
        
        [DispId(17)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WindowActivate([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.Interface)] Window Wn);
        
        [DispId(18)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void WindowDeactivate([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.Interface)] Window Wn);
    }
    
    
    /// <summary>
    /// ComVisible(false) hides these delegate types from COM. Each one's parameter list and
    /// marshaling attributes match the AppEvents member of the same name, so a handler of that type
    /// accepts exactly the arguments the event carries.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_NewWorkbookEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetActivateEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetBeforeDoubleClickEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target, [In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetBeforeRightClickEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target, [In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetCalculateEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetChangeEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetDeactivateEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
    
    [ComVisible(false)]
    public delegate void AppEvents_SheetSelectionChangeEventHandler([In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh, [In()] [MarshalAs(UnmanagedType.Interface)] Range Target);
    
    [ComVisible(false)]
    public delegate void AppEvents_WindowActivateEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.Interface)] Window Wn);
    
    [ComVisible(false)]
    public delegate void AppEvents_WindowDeactivateEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.Interface)] Window Wn);
    
    [ComVisible(false)]
    public delegate void AppEvents_WindowResizeEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.Interface)] Window Wn);
    
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookActivateEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
    
    /// <summary>
    /// As in the interface, Cancel is [In] [Out] by reference, so an assignment made by a handler
    /// is visible to the invoker after Invoke returns.
    /// </summary>
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeCloseEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforePrintEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookBeforeSaveEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] bool SaveAsUI, [In()] [Out()] ref bool Cancel);
    
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookDeactivateEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
    
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookNewSheetEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb, [In()] [MarshalAs(UnmanagedType.IDispatch)] object Sh);
    
    [ComVisible(false)]
    public delegate void AppEvents_WorkbookOpenEventHandler([In()] [MarshalAs(UnmanagedType.Interface)] Workbook Wb);
    
    /// <summary>
    /// FDual means the object can be called both through its vtable and through IDispatch. For
    /// vtable calls, slots follow declaration order, so members of this interface must not be
    /// reordered, inserted in the middle or removed. FNonExtensible states that the object adds no
    /// members at run time beyond these.
    /// </summary>
    [ComImport()]
    [Guid("12093150-385D-46E7-825D-47329C528876")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Areas
    {
        
        /// <summary>
        /// DispId(0) is the standard default-member id, so late-bound callers that index the object
        /// without naming a member reach this getter. Like the indexer below, it takes an int Index
        /// and returns a Range.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Range get__Default([In()] int Index);
        
        /// <summary>
        /// Count is read-only. The getter carries the same DispId as the property, so dispatch and
        /// vtable callers reach the same member.
        /// </summary>
        [DispId(2)]
        int Count
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            get;
        }
        
        /// <summary>
        /// Parent is marshaled as a bare IDispatch, so the caller receives an untyped object and
        /// must cast it or use late binding.
        /// </summary>
        [DispId(3)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(3)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        /// The indexer is a separate dispatch member with its own id. C# code written as areas[i]
        /// calls this one, not get__Default.
        /// </summary>
        [DispId(10000)]
        Range this[[In()] int Index]
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(10000)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }
    
    
    /// <summary>
    /// Border uses the same dual, non-extensible layout as Areas, so its member order is likewise
    /// fixed by the vtable.
    /// </summary>
    [ComImport()]
    [Guid("E31A35DF-3E1C-46F9-A1AE-DD090E19A6DD")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Border
    {
        
        /// <summary>
        /// Color is typed object and marshaled as UnmanagedType.Struct, which means a VARIANT. The
        /// getter may return any variant-compatible value, and the setter accepts one, converted by
        /// the marshaler.
        /// </summary>
        [DispId(1)]
        object Color
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(1)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// ColorIndex, LineStyle and Weight use the same VARIANT getter and setter pair as Color,
        /// so their values are type-checked only by the COM object, not by the compiler.
        /// </summary>
        [DispId(2)]
        object ColorIndex
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(2)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(4)]
        object LineStyle
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(4)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        [DispId(5)]
        object Weight
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(5)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }
        
        /// <summary>
        /// Parent is read-only and marshaled as IDispatch, so callers get an untyped object, as
        /// with Areas.Parent.
        /// </summary>
        [DispId(6)]
        object Parent
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            [DispId(6)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
    }
}
