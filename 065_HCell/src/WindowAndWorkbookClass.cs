/*
 * Declares the COM interop surface for a spreadsheet host: a Window interface of view settings, a
 * Windows collection that indexes and enumerates Window objects, and a WorkbookClass that maps
 * workbook operations such as saving, closing, printing, protection and script access onto
 * dispatch IDs, along with its workbook events. No member has a managed body, so every piece of
 * state lives in the host object. A caller gets a Windows collection, indexes it or runs foreach
 * over it to reach a Window, then reads or writes that window's properties. The runtime marshals
 * each such call to the COM object.
 */
namespace HCell
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;


    /// <summary>
    /// TypeLibType 4288 combines the FDispatchable, FNonExtensible and FDual flags, so Window is a
    /// dual interface. Calls through it bind by vtable slot in declaration order, so reordering or
    /// inserting members here would send calls to the wrong slot; late-bound callers use the
    /// DispIds instead.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("31000BE5-F5DA-44CF-A42D-3FF824DCD44F")]
    [ComImport()]
    public interface Window
    {
        /// <summary>
        /// Each property repeats its DispId on both getter and setter, and [In] on the setter marks
        /// the value as flowing only into the COM object.
        /// </summary>
        [DispId(1)]
        bool DisplayZeros
        {
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(1)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(2)]
        bool DisplayGridLines
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(3)]
        int View
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Zoom is marshaled as a VARIANT in both directions, so the host may return or accept any
        /// variant type, for example a number. Callers must check the runtime type of the object
        /// they get back before casting it.
        /// </summary>
        [DispId(4)]
        object Zoom
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Struct)]
            get;
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            [param: MarshalAs(UnmanagedType.Struct)]
            set;
        }

        [DispId(5)]
        int WindowState
        {
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(5)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        /// <summary>
        /// Read-only, and returned as a bare IDispatch, so C# only sees an object; a caller must
        /// cast it to a known interface or bind to it late.
        /// </summary>
        [DispId(6)]
        object XHNxlToolbarLayout
        {
            [DispId(6)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(7)]
        bool FreezePanes
        {
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(7)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }

        [DispId(8)]
        bool Visible
        {
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
            [DispId(8)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [param: In()]
            set;
        }
    }

    /// <summary>
    /// Windows has the same dual, non-extensible flags as Window, so the vtable order rule applies
    /// here too; deriving from IEnumerable lets foreach work over it.
    /// </summary>
    [TypeLibType(((short)(4288)))]
    [Guid("30071B1F-0DD6-4762-8630-1AA7523B3EF9")]
    [ComImport()]
    public interface Windows : IEnumerable
    {
        /// <summary>
        /// Parent comes back as a plain IDispatch object, with no typed interface.
        /// </summary>
        [DispId(2)]
        object Parent
        {
            [DispId(2)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }

        [DispId(3)]
        int Count
        {
            [DispId(3)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            get;
        }

        /// <summary>
        /// Both the indexer and get__Default take the index as a VARIANT, so the kind of key
        /// accepted is decided by the host, not by this declaration. They differ only in DispId.
        /// </summary>
        [DispId(4)]
        Window this[[In()][MarshalAs(UnmanagedType.Struct)] object Index]
        {
            [DispId(4)]
            [MethodImpl(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }

        /// <summary>
        /// DispId 0 is DISPID_VALUE, the default member that late-bound callers reach when they
        /// index the collection without naming a member. SpecialName marks the accessor-style name.
        /// </summary>
        [DispId(0)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        [SpecialName()]
        Window get__Default([In()][MarshalAs(UnmanagedType.Struct)] object Index);

        /// <summary>
        /// DispId -4 is DISPID_NEWENUM. The custom marshaler wraps the IEnumVARIANT the host
        /// returns as a .NET IEnumerator, and new hides IEnumerable.GetEnumerator, so foreach over
        /// a Windows binds to this member.
        /// </summary>
        [DispId(-4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new IEnumerator GetEnumerator();
    }

    /// <summary>
    /// TypeLibType 2 is FCanCreate. ClassInterface 0 is ClassInterfaceType.None, so no class
    /// interface is generated and only the listed interfaces are exposed. ComSourceInterfaces takes
    /// the two event source interfaces as one null-separated, double-null-terminated string.
    /// </summary>
    [Guid("BC00C3FE-9A23-4CE5-8C83-3F907AEFB0D6")]
    [ClassInterface(((short)(0)))]
    [ComSourceInterfaces("HCell.WorkbookEvents\0HCell.IWorkbookEvents\0\0")]
    [TypeLibType(((short)(2)))]
    // Not [ComImport]: C# gives a ComImport class no way to declare its explicit interface events
    // (their accessors would have to be extern), so the events below have empty accessors. Nothing
    // here creates this coclass.
    public class WorkbookClass : _Workbook, Workbook, WorkbookEvents_Event, IWorkbookEvents_Event
    {
        /// <summary>
        /// DispIds are not in declaration order: Save is 4 and Activate is 7, while Worksheets,
        /// declared later, holds 6.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Save();

        /// <summary>
        /// The name Activate is also an event on IWorkbookEvents_Event. That event is implemented
        /// explicitly below, which is what lets the method and the event share the name in one
        /// class.
        /// </summary>
        [DispId(7)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Activate();

        /// <summary>
        /// LCIDConversion(12) makes the marshaler insert the caller's locale ID as unmanaged
        /// argument index 12, after all twelve managed parameters. AccessMode is the only one
        /// passed as an enum rather than a VARIANT, and it falls back to xlNoChange when omitted;
        /// the other eleven are VARIANTs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(8)]
        [LCIDConversion(12)]
        public virtual extern void SaveAs([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Filename, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Password, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [ComAliasName("HCell.XlSaveAsAccessMode")] [In()][Optional()][DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object AddToMru, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object TextCodepage, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object TextVisualLayout, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Local);

        /// <summary>
        /// LCIDConversion(3) appends the locale ID after the three optional VARIANT arguments.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        [LCIDConversion(3)]
        public virtual extern void Close([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Filename, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);

        /// <summary>
        /// A read-only property at DispId 6 whose getter returns a typed Worksheets interface
        /// pointer rather than an IDispatch object.
        /// </summary>
        [DispId(6)]
        public virtual extern Worksheets Worksheets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }

        /// <summary>
        /// The locale ID goes after Which, at index 1. Which is an enum that ComAliasName ties back
        /// to the type library's alias, so it is passed as an integer value rather than a VARIANT.
        /// </summary>
        [DispId(11)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [LCIDConversion(1)]
        public virtual extern void RunAutoMacros([In()][ComAliasName("HCell.XlRunAutoMacro")] XlRunAutoMacro Which);

        /// <summary>
        /// PrintOut takes eight optional VARIANTs and, unlike SaveAs and Close, carries no locale
        /// argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void PrintOut([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object From, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object To, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Copies, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Preview, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object ActivePrinter, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object PrintToFile, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Collate, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object PrToFileName);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void PrintPreview([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object EnableChanges);

        /// <summary>
        /// ViewMode and UnViewMode take no arguments and return nothing, so whatever they change is
        /// held in the host object; their DispIds 5000 and 5001 sit outside the low-numbered range.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5000)]
        public virtual extern void ViewMode();

        [DispId(5001)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UnViewMode();

        /// <summary>
        /// The format string is marshaled as a BSTR, and the locale ID is appended after it at
        /// index 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5002)]
        [LCIDConversion(1)]
        public virtual extern void DeleteNumberFormat([In()][MarshalAs(UnmanagedType.BStr)] string NumberFormat);

        /// <summary>
        /// The parameter named Windows is just an optional VARIANT argument, unrelated to the
        /// Windows interface type declared above.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5003)]
        public virtual extern void Protect([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Password, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Structure, [In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Windows);

        /// <summary>
        /// Only Password is passed, followed by the locale ID at index 1; omitting it passes no
        /// password value.
        /// </summary>
        [LCIDConversion(1)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(5004)]
        public virtual extern void Unprotect([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Password);

        /// <summary>
        /// DispIds 100 to 102 group the script calls. The BSTR result is converted to a managed
        /// string, and Module is an optional VARIANT.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(100)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCurrentBookScript([In()][Optional()][MarshalAs(UnmanagedType.Struct)] object Module);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        public virtual extern string GetCurrentBookInfo();

        /// <summary>
        /// pVal is marshaled as a BSTR. bRun is a C# optional parameter, so a caller who passes
        /// only pVal sends true.
        /// </summary>
        [DispId(102)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetCurrentBookScript([In()][MarshalAs(UnmanagedType.BStr)] string pVal, [In()] bool bRun = true);

        // Events
        event IWorkbookEvents_OpenEventHandler IWorkbookEvents_Event.Open
        {
            // Each event is an explicit implementation of IWorkbookEvents_Event, so subscribing
            // needs a cast to that interface. Because the accessors store nothing, no delegate is
            // kept by this class.
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        /// <summary>
        /// With no backing field, none of these events can be raised from inside the class; C# only
        /// allows invoking field-like events.
        /// </summary>
        event IWorkbookEvents_ActivateEventHandler IWorkbookEvents_Event.Activate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_DeactivateEventHandler IWorkbookEvents_Event.Deactivate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_BeforeCloseEventHandler IWorkbookEvents_Event.BeforeClose
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_BeforeSaveEventHandler IWorkbookEvents_Event.BeforeSave
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_BeforePrintEventHandler IWorkbookEvents_Event.BeforePrint
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_NewSheetEventHandler IWorkbookEvents_Event.NewSheet
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_WindowResizeEventHandler IWorkbookEvents_Event.WindowResize
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_WindowActivateEventHandler IWorkbookEvents_Event.WindowActivate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_WindowDeactivateEventHandler IWorkbookEvents_Event.WindowDeactivate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetSelectionChangeEventHandler IWorkbookEvents_Event.SheetSelectionChange
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetBeforeDoubleClickEventHandler IWorkbookEvents_Event.SheetBeforeDoubleClick
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetBeforeRightClickEventHandler IWorkbookEvents_Event.SheetBeforeRightClick
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetActivateEventHandler IWorkbookEvents_Event.SheetActivate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetDeactivateEventHandler IWorkbookEvents_Event.SheetDeactivate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetCalculateEventHandler IWorkbookEvents_Event.SheetCalculate
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        event IWorkbookEvents_SheetChangeEventHandler IWorkbookEvents_Event.SheetChange
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
        /// <summary>
        /// OnSyncFromXML follows the same pattern as the events above: an explicit implementation
        /// whose add and remove keep no handler.
        /// </summary>
        event IWorkbookEvents_OnSyncFromXMLEventHandler IWorkbookEvents_Event.OnSyncFromXML
        {
            [MethodImpl(MethodImplOptions.InternalCall)]
            add { }
            [MethodImpl(MethodImplOptions.InternalCall)]
            remove { }
        }
    }
}
