/*
 * Declares managed COM definitions for four callback interfaces, along with delegate types and two
 * event-style interfaces. The delegates and event interfaces let .NET code subscribe to those
 * callbacks as ordinary events. Each ComImport interface is identified by its GUID, and each
 * method by its DispId. A caller can therefore reach a sink either by dispatch number through
 * IDispatch::Invoke or by vtable slot. Every delegate repeats the In, Out and MarshalAs settings
 * of the sink method it mirrors, so arguments convert the same way in either form. No state is
 * held anywhere: the file contains only type declarations, and the attributes and declaration
 * order form its whole contract.
 */
namespace HCell {
    using System;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// TypeLibType 4160 is 4096 (FDispatchable) plus 64 (FDual), so this interface is reachable
    /// both through IDispatch::Invoke with the DispIds below and through vtable slots. Because the
    /// interface is ComImport, declaration order fixes those slots. Reordering, inserting or
    /// removing a method shifts every later slot out of step with the COM side. The GUID is the
    /// interface ID a connection point is looked up by, so changing it stops the sink from being
    /// matched.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("DE01882F-8123-4386-BD3F-9E02C9BB6BFE")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IDocEvents {
        
        /// <summary>
        /// DispId 201 is the number the source passes to Invoke. The IDs 201 to 207 in this
        /// interface must stay unique and unchanged, or dispatch calls land on the wrong method.
        /// Target is marshaled as a typed interface pointer, so the sink receives a Range wrapper
        /// rather than an untyped object.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(201)]
        void SelectionChange(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target);

        /// <summary>
        /// Cancel is passed by reference and marked both In and Out. The sink sees the caller's
        /// current value, and whatever it assigns is copied back to the caller when the method
        /// returns. If the sink leaves it untouched, the incoming value goes back unchanged.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(202)]
        void BeforeDoubleClick(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        /// <summary>
        /// Same shape and direction rules as BeforeDoubleClick, told apart only by DispId 203. A
        /// sink that sets Cancel to true here hands true back to its caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(203)]
        void BeforeRightClick(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        /// <summary>
        /// Activate, Deactivate and Calculate take no arguments, so on the dispatch path only
        /// DispIds 204, 205 and 206 tell them apart. Their relative order still decides their
        /// vtable slots.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(204)]
        void Activate();

        [System.Runtime.InteropServices.DispIdAttribute(205)]
        void Deactivate();

        [System.Runtime.InteropServices.DispIdAttribute(206)]
        void Calculate();

        /// <summary>
        /// Change has exactly the same signature as SelectionChange, and only DispId 207 versus 201
        /// separates them. Swapping the two numbers would silently route each notification to the
        /// other method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(207)]
        void Change(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target);
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of any type library exported from this
    /// assembly; they serve .NET subscribers only. The In and MarshalAs settings match the sink
    /// method one to one, so Target arrives as the same typed Range wrapper a sink implementation
    /// would get.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDocEvents_SelectionChangeEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target);

    /// <summary>
    /// Cancel is a ref parameter, so when several handlers are attached, the multicast delegate
    /// passes the same reference down its invocation list. Each handler therefore sees the value
    /// the previous one left, and the last writer decides what goes back.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDocEvents_BeforeDoubleClickEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    /// <summary>
    /// Identical to the double-click delegate in shape, so one method with this signature can be
    /// attached to both events if it does not need to know which one fired.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDocEvents_BeforeRightClickEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    /// <summary>
    /// The three argument-free sink methods get parameterless void delegates; any void method with
    /// no parameters can be attached.
    /// </summary>
    [ComVisible(false)]
    public delegate void IDocEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void IDocEvents_DeactivateEventHandler();

    [ComVisible(false)]
    public delegate void IDocEvents_CalculateEventHandler();

    [ComVisible(false)]
    public delegate void IDocEvents_ChangeEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target);

    /// <summary>
    /// TypeLibType 16 is FHidden, and together with ComVisible(false) this interface stays out of
    /// exported type information. It offers one event per IDocEvents method, named identically and
    /// typed with the matching delegate. Code can attach handlers with += instead of implementing
    /// the sink interface and its seven methods directly.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [ComVisible(false)]
    public interface IDocEvents_Event {
        
        /// <summary>
        /// Event names equal the sink method names, so SelectionChange here corresponds to DispId
        /// 201 and Change to 207. Renaming an event would break that one-to-one pairing.
        /// </summary>
        event IDocEvents_SelectionChangeEventHandler SelectionChange;
        
        event IDocEvents_BeforeDoubleClickEventHandler BeforeDoubleClick;
        
        event IDocEvents_BeforeRightClickEventHandler BeforeRightClick;
        
        event IDocEvents_ActivateEventHandler Activate;
        
        event IDocEvents_DeactivateEventHandler Deactivate;
        
        event IDocEvents_CalculateEventHandler Calculate;
        
        event IDocEvents_ChangeEventHandler Change;
    }
    
    /// <summary>
    /// Dual and dispatchable like IDocEvents (4160 = 4096 + 64). DispIds run from 101 to 117 in
    /// declaration order and then jump to 150 for the last method. A dispatch caller can reach
    /// OnSyncFromXML only with 150, and the numbers between 117 and 150 map to nothing here.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("BE03584F-3A38-4E6D-B77E-DB95BE93BE9A")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IWorkbookEvents {
        
        /// <summary>
        /// Open, Activate and Deactivate take no arguments, so 101, 102 and 103 are the only data
        /// separating them on the dispatch path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(101)]
        void Open();

        [System.Runtime.InteropServices.DispIdAttribute(102)]
        void Activate();

        [System.Runtime.InteropServices.DispIdAttribute(103)]
        void Deactivate();

        /// <summary>
        /// A single by-reference Cancel, marshaled both in and out. A value the sink assigns is
        /// returned to the caller after the call.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(104)]
        void BeforeClose(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        /// <summary>
        /// SaveAsUI is In only and passed by value, so changing it inside the sink has no effect
        /// outside; only Cancel flows back to the caller. The order is SaveAsUI first, then Cancel.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(105)]
        void BeforeSave(
                    [System.Runtime.InteropServices.InAttribute()]
                    bool SaveAsUI, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        [System.Runtime.InteropServices.DispIdAttribute(106)]
        void BeforePrint(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        /// <summary>
        /// Sh is marshaled as IDispatch into a plain object rather than a typed interface. The sink
        /// must cast it or use late binding to reach its members, and the same holds for every Sh
        /// parameter in this file.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(107)]
        void NewSheet(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        /// <summary>
        /// The three window callbacks share one signature, a typed Window pointer, and differ only
        /// by DispIds 108, 109 and 110.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(108)]
        void WindowResize(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Window Wn);

        [System.Runtime.InteropServices.DispIdAttribute(109)]
        void WindowActivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Window Wn);

        [System.Runtime.InteropServices.DispIdAttribute(110)]
        void WindowDeactivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Window Wn);

        /// <summary>
        /// The sheet callbacks, 111 to 117, always put the IDispatch sheet first and, where
        /// present, the typed Range second. This argument order must match the order in which the
        /// source supplies them.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(111)]
        void SheetSelectionChange(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target);

        /// <summary>
        /// Three arguments with three marshaling modes: sheet as IDispatch, Range as a typed
        /// interface, and Cancel by reference both ways. Only Cancel carries a value back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(112)]
        void SheetBeforeDoubleClick(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        [System.Runtime.InteropServices.DispIdAttribute(113)]
        void SheetBeforeRightClick(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        [System.Runtime.InteropServices.DispIdAttribute(114)]
        void SheetActivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        [System.Runtime.InteropServices.DispIdAttribute(115)]
        void SheetDeactivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        [System.Runtime.InteropServices.DispIdAttribute(116)]
        void SheetCalculate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        /// <summary>
        /// Same parameters as SheetSelectionChange, so only DispId 117 versus 111 distinguishes a
        /// content change from a selection change.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(117)]
        void SheetChange(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target);

        /// <summary>
        /// RHS is a BSTR passed by reference but marked In only. The marshaler copies the string
        /// into the call and does not copy a reassigned value back to the caller. A null BSTR from
        /// the caller arrives as a null string.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(150)]
        void OnSyncFromXML(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)]
                    ref string RHS);
    }
    
    /// <summary>
    /// These workbook delegates mirror BeforeClose, BeforePrint and BeforeSave with identical
    /// direction attributes. Cancel written by a handler is therefore carried back exactly as it
    /// would be from the sink method.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_BeforeCloseEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_BeforePrintEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    /// <summary>
    /// Parameter order follows BeforeSave: SaveAsUI by value first, then Cancel by reference. A
    /// handler written for this delegate has exactly the sink method's signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_BeforeSaveEventHandler([
                           System.Runtime.InteropServices.In()]
                           bool SaveAsUI, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_ActivateEventHandler();

    [ComVisible(false)]
    public delegate void IWorkbookEvents_DeactivateEventHandler();

    /// <summary>
    /// Dual and dispatchable (4160 = 4096 + 64), with DispIds running 1 to 18 in declaration order
    /// and no gaps. Several callbacks repeat ones from IWorkbookEvents but carry an extra leading
    /// Workbook argument, so their signatures and numbers differ from the workbook versions.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("AE0011C9-9A18-4E99-ABF0-1319B7F84759")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IAppEvents {
        
        /// <summary>
        /// NewWorkbook, WorkbookOpen, WorkbookActivate and WorkbookDeactivate each take only a
        /// typed Workbook pointer. DispIds 1, 9, 10 and 11 are all that separates them for a
        /// dispatch caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void NewWorkbook(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb);

        /// <summary>
        /// Sheet callbacks 2 to 8 match the parameters of IWorkbookEvents 111 to 117 exactly but
        /// use different DispIds. A class implementing both interfaces receives these calls under
        /// separate numbers, one set per interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void SheetSelectionChange(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target);

        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void SheetBeforeDoubleClick(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void SheetBeforeRightClick(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void SheetActivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void SheetDeactivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void SheetCalculate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        [System.Runtime.InteropServices.DispIdAttribute(8)]
        void SheetChange(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Range Target);

        [System.Runtime.InteropServices.DispIdAttribute(9)]
        void WorkbookOpen(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb);

        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void WorkbookActivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb);

        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void WorkbookDeactivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb);

        /// <summary>
        /// Workbook comes first and Cancel last. Cancel is marshaled both ways, so the sink's
        /// assignment is copied back to the caller.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void WorkbookBeforeClose(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        /// <summary>
        /// Three arguments: the Workbook, SaveAsUI by value and In only, then Cancel In and Out.
        /// Only Cancel's new value leaves the method.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void WorkbookBeforeSave(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    bool SaveAsUI, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void WorkbookBeforePrint(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.OutAttribute()]
                    ref bool Cancel);

        /// <summary>
        /// Mixes marshaling kinds: the workbook as a typed interface and the new sheet as
        /// IDispatch, so only the second needs casting.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        void WorkbookNewSheet(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                    object Sh);

        /// <summary>
        /// Window callbacks 16 to 18 take the workbook first and the window second. In
        /// IWorkbookEvents the window is the only argument, so the two sets of signatures are not
        /// interchangeable.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        void WindowResize(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Window Wn);

        [System.Runtime.InteropServices.DispIdAttribute(17)]
        void WindowActivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Window Wn);

        [System.Runtime.InteropServices.DispIdAttribute(18)]
        void WindowDeactivate(
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Workbook Wb, 
                    [System.Runtime.InteropServices.InAttribute()]
                    [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
                    Window Wn);
    }
    
    /// <summary>
    /// One delegate per IAppEvents method, eighteen in all. Each is named after its method and
    /// keeps the same argument order and marshaling. The order of these declarations does not
    /// matter, since each is an independent type.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAppEvents_NewWorkbookEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb);

    /// <summary>
    /// The sheet arrives as an IDispatch-backed object, so a handler attached through this delegate
    /// must cast or late-bind it just as a sink method would.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAppEvents_SheetActivateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh);

    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookOpenEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb);

    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookActivateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb);

    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookDeactivateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb);

    /// <summary>
    /// Because Cancel is by reference, every handler on the invocation list writes through the same
    /// variable, and the value left by the last handler is what goes back to the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookBeforeCloseEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    /// <summary>
    /// Argument order matches WorkbookBeforeSave: Workbook, SaveAsUI by value, then Cancel by
    /// reference. Only Cancel travels back.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookBeforeSaveEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           bool SaveAsUI, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookBeforePrintEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    [ComVisible(false)]
    public delegate void IAppEvents_WorkbookNewSheetEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh);

    [ComVisible(false)]
    public delegate void IAppEvents_WindowResizeEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Window Wn);

    [ComVisible(false)]
    public delegate void IAppEvents_WindowActivateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Window Wn);

    [ComVisible(false)]
    public delegate void IAppEvents_WindowDeactivateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Workbook Wb, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Window Wn);

    /// <summary>
    /// The sheet delegates keep the sheet-first, Range-second order of the sink methods. A handler
    /// with the parameters swapped would not bind to this delegate type.
    /// </summary>
    [ComVisible(false)]
    public delegate void IAppEvents_SheetSelectionChangeEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target);

    [ComVisible(false)]
    public delegate void IAppEvents_SheetBeforeDoubleClickEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    [ComVisible(false)]
    public delegate void IAppEvents_SheetBeforeRightClickEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.Out()]
                           ref bool Cancel);

    [ComVisible(false)]
    public delegate void IAppEvents_SheetDeactivateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh);

    [ComVisible(false)]
    public delegate void IAppEvents_SheetCalculateEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh);

    [ComVisible(false)]
    public delegate void IAppEvents_SheetChangeEventHandler([
                           System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)]
                           object Sh, 
                           [System.Runtime.InteropServices.In()]
                           [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
                           Range Target);

    /// <summary>
    /// Dual and dispatchable (4160), with DispIds 1 and 2. IAppEvents uses the same numbers, which
    /// is allowed because DispIds are scoped to the interface whose Invoke receives them. Every
    /// parameter is a plain integer passed by value and In only, so nothing flows back to the
    /// caller.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("0E0138C6-D051-401E-9870-01A1A6AFD471")]
    [System.Runtime.InteropServices.ComImportAttribute()]
    public interface IHNexcelObjectEvents {
        
        /// <summary>
        /// flags is unsigned, while ptx and pty are signed 32-bit integers. The latter two can
        /// carry negative values, so a handler should not assume they are non-negative.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void LButtonDown(
                    [System.Runtime.InteropServices.InAttribute()]
                    uint flags, 
                    [System.Runtime.InteropServices.InAttribute()]
                    int ptx, 
                    [System.Runtime.InteropServices.InAttribute()]
                    int pty);

        /// <summary>
        /// All three arguments are unsigned 32-bit integers passed by value. DispId 2 is the only
        /// thing separating this callback from LButtonDown on the dispatch path.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void KeyDown(
                    [System.Runtime.InteropServices.InAttribute()]
                    uint nchar, 
                    [System.Runtime.InteropServices.InAttribute()]
                    uint repcnt, 
                    [System.Runtime.InteropServices.InAttribute()]
                    uint flags);
    }
    
    /// <summary>
    /// Mirrors LButtonDown's argument types and order exactly (uint, int, int), so a method written
    /// for the sink signature can be attached here unchanged.
    /// </summary>
    [ComVisible(false)]
    public delegate void IHNexcelObjectEvents_LButtonDownEventHandler([
                           System.Runtime.InteropServices.In()]
                           uint flags, 
                           [System.Runtime.InteropServices.In()]
                           int ptx, 
                           [System.Runtime.InteropServices.In()]
                           int pty);

    /// <summary>
    /// Mirrors KeyDown's three unsigned arguments in the same order.
    /// </summary>
    [ComVisible(false)]
    public delegate void IHNexcelObjectEvents_KeyDownEventHandler([
                           System.Runtime.InteropServices.In()]
                           uint nchar, 
                           [System.Runtime.InteropServices.In()]
                           uint repcnt, 
                           [System.Runtime.InteropServices.In()]
                           uint flags);

    /// <summary>
    /// Hidden (flag 16) event view of IHNexcelObjectEvents with one event per sink method, letting
    /// .NET code attach handlers with += instead of implementing the interface.
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(16)))]
    [ComVisible(false)]
    public interface IHNexcelObjectEvents_Event {
        
        /// <summary>
        /// Named after the sink method with DispId 1, so the event corresponds to that callback.
        /// </summary>
        event IHNexcelObjectEvents_LButtonDownEventHandler LButtonDown;
        
        /// <summary>
        /// Named after the sink method with DispId 2, so the event corresponds to that callback.
        /// </summary>
        event IHNexcelObjectEvents_KeyDownEventHandler KeyDown;
    }
}
