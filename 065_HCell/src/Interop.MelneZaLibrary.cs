/*
 * Declares the managed COM interop surface for a workbook automation model: event handler
 * delegates, a workbook event source interface, toolbar layout and button interfaces, and the
 * Interior and Name automation interfaces. Each ComImport interface binds to its COM counterpart
 * by Guid, and its members are InternalCall/Runtime stubs, so the runtime forwards every call to
 * the COM object by vtable slot or DispId and no managed bodies exist. The toolbar layout methods
 * return toolbars and buttons as plain IDispatch objects, and a caller casts them to the toolbar
 * interfaces declared here. The delegates fix the signatures that the events of
 * IWorkbookEvents_Event accept.
 */
namespace HCell
{
    using System;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The delegates in this group are ComVisible(false), so they exist only on the managed side.
    /// Their MarshalAs attributes fix how each argument arrives from COM: IDispatch for sheet
    /// objects, BStr for strings, and Interface for Range and Window.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_NewSheetEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_OnSyncFromXMLEventHandler([In, MarshalAs(UnmanagedType.BStr)] ref string RHS);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_OpenEventHandler();

    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetActivateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

    /// <summary>
    /// Cancel is [In, Out] by reference, so the handler sees the incoming value and whatever it
    /// assigns is marshaled back to the event source. With several handlers attached, each one sees
    /// the value left by the handler before it.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetBeforeDoubleClickEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] HCell.Range Target, [In, Out] ref bool Cancel);

    /// <summary>
    /// This has the same shape as the double-click handler, including the by-reference Cancel that
    /// is copied back to the caller.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetBeforeRightClickEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] HCell.Range Target, [In, Out] ref bool Cancel);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetCalculateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

    /// <summary>
    /// Target arrives as a typed Range interface. Sh stays a late-bound IDispatch object because it
    /// is declared as object.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetChangeEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] HCell.Range Target);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetDeactivateEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_SheetSelectionChangeEventHandler([In, MarshalAs(UnmanagedType.IDispatch)] object Sh, [In, MarshalAs(UnmanagedType.Interface)] HCell.Range Target);

    /// <summary>
    /// The window handlers take a typed Window interface rather than IDispatch, so the runtime
    /// wraps the incoming pointer as HCell.Window.
    /// </summary>
    [ComVisible(false)]
    public delegate void IWorkbookEvents_WindowActivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] HCell.Window Wn);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_WindowDeactivateEventHandler([In, MarshalAs(UnmanagedType.Interface)] HCell.Window Wn);

    [ComVisible(false)]
    public delegate void IWorkbookEvents_WindowResizeEventHandler([In, MarshalAs(UnmanagedType.Interface)] HCell.Window Wn);

    /// <summary>
    /// This is a dual interface: a call may go through the vtable in declaration order or through
    /// IDispatch by DispId. Both the member order and the DispIds must therefore match the COM
    /// server's definition.
    /// </summary>
    [ComImport, Guid("D6F74664-3648-456C-B426-DD33D64E2853"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IXHNxlToolbar
    {
        /// <summary>
        /// ToolBarButton is declared as IDispatch, the same type that the layout's
        /// CreateToolbarButton and CreateMenuButton return. pos is a plain 32-bit index.
        /// </summary>
        [DispId(0x3a98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertToolbarButton([In, MarshalAs(UnmanagedType.IDispatch)] object ToolBarButton, [In] int pos);

        /// <summary>
        /// In a COM interface, bool defaults to VARIANT_BOOL marshaling, so the 16-bit COM result
        /// is converted to a managed bool.
        /// </summary>
        [DispId(0x3a99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteToolbarButton([In] int pos);

        /// <summary>
        /// This returns an untyped IDispatch object. Casting it to IXHNxlToolbarButton performs a
        /// QueryInterface on the COM object and throws InvalidCastException if that interface is
        /// not supported.
        /// </summary>
        [DispId(0x3a9a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetToolbarButton([In] int pos);
    }

    /// <summary>
    /// DispIds 0x3a98 through 0x3a9d reuse the same numbers as IXHNxlToolbar. This is allowed
    /// because DispIds only need to be unique within one interface.
    /// </summary>
    [ComImport, Guid("D7FDDC3C-9D07-4F46-AB60-3C35EF337F64"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IXHNxlToolbarButton
    {
        /// <summary>
        /// Struct marshaling returns a VARIANT, so the handle arrives as whatever boxed type the
        /// server stored in it.
        /// </summary>
        [DispId(0x3a98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetHandle();
        [DispId(0x3a99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActionName();
        [DispId(0x3a9a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetText([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x3a9b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetText();
        [DispId(0x3a9c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetStyle();
        /// <summary>
        /// The style is changed through two int arguments, remove and Add, rather than through a
        /// setter. GetStyle reads the style back as an int.
        /// </summary>
        [DispId(0x3a9d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ModifyStyle([In] int remove, [In] int Add);
    }

    /// <summary>
    /// This interface is the factory for toolbars and buttons. Every create or get method returns
    /// an IDispatch object, and toolbars are addressed by their BStr name.
    /// </summary>
    [ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable), Guid("D54A9BED-3291-424C-AB43-16A749A9C3A2")]
    public interface IXHNxlToolbarLayout
    {
        /// <summary>
        /// Application is read-only. DispId 1 appears on both the property and its getter so that
        /// late-bound and vtable calls agree.
        /// </summary>
        [DispId(1)]
        object Application { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(0x3a98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateToolbar([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] int Style);
        [DispId(0x3a99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteToolbar([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x3a9a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetToolbar([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x3a9b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool ShowToolbar([In, MarshalAs(UnmanagedType.BStr)] string Name, [In] bool show);
        /// <summary>
        /// The new button is returned as IDispatch, the type that InsertToolbarButton and
        /// InsertMenuButton accept.
        /// </summary>
        [DispId(0x3a9c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateToolbarButton([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string aid, [In] int Style);
        [DispId(0x3a9d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object CreateMenuButton([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string aid, [In] int Style);
        [DispId(0x3a9e), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ChangeSerializePath([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x3a9f), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool IsNewSerializePath();
        [DispId(0x3aa0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)]
        object GetToolBoxToolBar();
    }

    /// <summary>
    /// Although it inherits IXHNxlToolbarButton in C#, a ComImport interface gets no vtable slots
    /// from its base. The six base methods are therefore redeclared first, in the same order and
    /// with the same DispIds, and the menu-specific members follow from 0x3e80. Removing or
    /// reordering the redeclarations would shift every later slot and send vtable calls to the
    /// wrong method.
    /// </summary>
    [ComImport, Guid("D823624D-6C09-4371-996B-8EC8FD6740FE"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    public interface IXHNxlToolbarMenuButton : IXHNxlToolbarButton
    {
        /// <summary>
        /// These redeclarations hide the inherited members, so calls made through an
        /// IXHNxlToolbarMenuButton reference bind to this interface's own slots.
        /// </summary>
        [DispId(0x3a98), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetHandle();
        [DispId(0x3a99), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetActionName();
        [DispId(0x3a9a), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void SetText([In, MarshalAs(UnmanagedType.BStr)] string Name);
        [DispId(0x3a9b), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetText();
        [DispId(0x3a9c), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        int GetStyle();
        [DispId(0x3a9d), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void ModifyStyle([In] int remove, [In] int Add);
        /// <summary>
        /// Menu buttons take nested buttons using the same IDispatch-plus-position pattern as
        /// IXHNxlToolbar.InsertToolbarButton, under their own DispId range.
        /// </summary>
        [DispId(0x3e80), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void InsertMenuButton([In, MarshalAs(UnmanagedType.IDispatch)] object ToolBarButton, [In] int pos);
        [DispId(0x3e81), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        bool DeleteMenuButton([In] int pos);
        [DispId(0x3e82), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object GetMenuButton([In] int pos);
    }

	/// <summary>
	/// FNonExtensible marks the interface as having a fixed set of members at run time, unlike the
	/// toolbar interfaces, which carry only FDual and FDispatchable.
	/// </summary>
	[ComImport, TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable), Guid("21E15759-B9EA-4006-8995-58A65A41B5ED")]
    public interface Interior
    {
        /// <summary>
        /// Every property here is marshaled as a VARIANT (Struct). Getters return a boxed value of
        /// whatever type the server chooses, and setters accept any boxed value, such as an int or
        /// null.
        /// </summary>
        [DispId(1)]
        object ColorIndex { 
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
			get; 
			[DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set; 
		}
        [DispId(2)]
        object Pattern { 
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
			get; 
			[DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set; 
		}
        /// <summary>
        /// DispId 3 is unused in this interface. The numbers are fixed by the server, so the gap
        /// must be kept rather than closed up.
        /// </summary>
        [DispId(4)]
        object Color { 
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
			get; 
			[DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set; 
		}
        [DispId(5)]
        object PatternColor { 
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
			get; 
			[DispId(5), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set; 
		}
        [DispId(6)]
        object PatternColorIndex { 
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)]
			get; 
			[DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
			[param: In, MarshalAs(UnmanagedType.Struct)]
			set; 
		}
    }

	/// <summary>
	/// DefaultMember("_Default") pairs with DispId 0 on _Default, the COM default member. A
	/// late-bound access to a Name object with no member name therefore resolves to that read-only
	/// string.
	/// </summary>
	[ComImport, DefaultMember("_Default"), Guid("5100D2C6-F953-4BF6-A0D6-A608FA45CCFA"), TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
    public interface Name
    {
        [DispId(1)]
        bool Visible { [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; [DispId(1), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In] set; }
        /// <summary>
        /// RefersTo and RefersToLocal are VARIANTs that accept any boxed value. Name, NameLocal and
        /// Value are marshaled as BStr strings.
        /// </summary>
        [DispId(2)]
        object RefersTo { [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(3)]
        object Parent { [DispId(3), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.IDispatch)] get; }
        [DispId(4)]
        string Name { [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(4), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(6)]
        string Value { [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(6), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(8)]
        int Index { [DispId(8), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)] get; }
        [DispId(9)]
        string NameLocal { [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(10)]
        object RefersToLocal { [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.Struct)] get; [DispId(10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [DispId(0)]
        string _Default { [DispId(0), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)][return: MarshalAs(UnmanagedType.BStr)] get; }
        /// <summary>
        /// Delete sits at DispId 0x2710, apart from the property DispIds, and takes no arguments.
        /// </summary>
        [DispId(0x2710), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        void Delete();
    }

	/// <summary>
	/// This is the workbook event source interface. ComVisible(false) keeps it out of COM, and each
	/// event takes a delegate from this namespace. Handlers receive their arguments marshaled as
	/// declared on those delegates.
	/// </summary>
	[System.Runtime.InteropServices.TypeLibType(0x0010), System.Runtime.InteropServices.ComVisible(false)]
	public interface IWorkbookEvents_Event
	{

		// Events
		event HCell.IWorkbookEvents_OpenEventHandler Open;
		event HCell.IWorkbookEvents_ActivateEventHandler Activate;
		event HCell.IWorkbookEvents_DeactivateEventHandler Deactivate;
		event HCell.IWorkbookEvents_BeforeCloseEventHandler BeforeClose;
		event HCell.IWorkbookEvents_BeforeSaveEventHandler BeforeSave;
		event HCell.IWorkbookEvents_BeforePrintEventHandler BeforePrint;
		/// <summary>
		/// NewSheet and the sheet events pass the sheet as an untyped IDispatch object, so a
		/// handler late-binds to it or casts it to reach sheet members.
		/// </summary>
		event HCell.IWorkbookEvents_NewSheetEventHandler NewSheet;
		event HCell.IWorkbookEvents_WindowResizeEventHandler WindowResize;
		event HCell.IWorkbookEvents_WindowActivateEventHandler WindowActivate;
		event HCell.IWorkbookEvents_WindowDeactivateEventHandler WindowDeactivate;
		/// <summary>
		/// SheetSelectionChange and SheetChange also pass the affected Range as Target.
		/// </summary>
		event HCell.IWorkbookEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
		/// <summary>
		/// SheetBeforeDoubleClick and SheetBeforeRightClick let a handler write Cancel through the
		/// by-reference parameter.
		/// </summary>
		event HCell.IWorkbookEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
		event HCell.IWorkbookEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
		event HCell.IWorkbookEvents_SheetActivateEventHandler SheetActivate;
		event HCell.IWorkbookEvents_SheetDeactivateEventHandler SheetDeactivate;
		event HCell.IWorkbookEvents_SheetCalculateEventHandler SheetCalculate;
		event HCell.IWorkbookEvents_SheetChangeEventHandler SheetChange;
		/// <summary>
		/// OnSyncFromXML hands its BStr argument to the handler by reference.
		/// </summary>
		event HCell.IWorkbookEvents_OnSyncFromXMLEventHandler OnSyncFromXML;
	}
}
