/*
 * Declares the managed COM interop contract for a spreadsheet host's workbooks, with no managed
 * code behind any member. WorkbookEvents is a dispatch-only event sink: the host invokes its
 * methods by DispId (101 to 117, and 150), so those numbers must match the host's, while the
 * method names and order do not matter for dispatch. Each by-ref Boolean marked In and Out is
 * marshaled both ways, so a value a handler assigns goes back to the host that raised the event.
 * The delegates are hidden from COM and copy each sink method's parameter list and marshaling, so
 * handlers can be written against them. Workbooks is a dual interface, so C# calls reach the COM
 * object through vtable slots in declaration order; reordering, inserting or removing members
 * shifts those slots and routes calls to the wrong methods. Its object parameters are marshaled as
 * VARIANTs, and those marked Optional may be left out by callers.
 */
namespace HCell
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Collections;
    
    
    /// <summary>
    ///WorkbookEvents Interface
    ///</summary>
    [ComImport()]
    [InterfaceTypeAttribute(ComInterfaceType.InterfaceIsIDispatch)]
    [GuidAttribute("BE0207CD-EC07-47D2-9787-1A5A08F28A35")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable)]
    public interface WorkbookEvents
    {
        /// <summary>
        ///Open Method
        ///</summary>
        [DispIdAttribute(101)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Open();
        
        /// <summary>
        ///Activate Method
        ///</summary>
        [DispIdAttribute(102)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Activate();
        
        /// <summary>
        ///Deactivate Method
        ///</summary>
        [DispIdAttribute(103)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Deactivate();
        
        /// <summary>
        ///BeforeClose Method
        ///</summary>
        /// <param name="Cancel">Cancel Parameter
        ///</param>
        [DispIdAttribute(104)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeforeClose(
            [InAttribute()] [Out()] 
            ref System.Boolean Cancel);
        
        /// <summary>
        ///BeforeSave Method
        ///</summary>
        /// <param name="SaveAsUI">SaveAsUI Parameter
        ///</param>
        /// <param name="Cancel">Cancel Parameter
        ///</param>
        [DispIdAttribute(105)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeforeSave(
            [InAttribute()] 
            System.Boolean SaveAsUI, 
            [InAttribute()] [Out()] 
            ref System.Boolean Cancel);
        
        /// <summary>
        ///BeforePrint Method
        ///</summary>
        /// <param name="Cancel">Cancel Parameter
        ///</param>
        [DispIdAttribute(106)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void BeforePrint(
            [InAttribute()] [Out()] 
            ref System.Boolean Cancel);
        
        /// <summary>
        ///NewSheet Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        [DispIdAttribute(107)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void NewSheet(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh);
        
        /// <summary>
        ///WindowResize Method
        ///</summary>
        /// <param name="Wn">Wn Parameter
        ///</param>
        [DispIdAttribute(108)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void WindowResize(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Window Wn);
        
        /// <summary>
        ///WindowActivate Method
        ///</summary>
        /// <param name="Wn">Wn Parameter
        ///</param>
        [DispIdAttribute(109)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void WindowActivate(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Window Wn);
        
        /// <summary>
        ///WindowDeactivate Method
        ///</summary>
        /// <param name="Wn">Wn Parameter
        ///</param>
        [DispIdAttribute(110)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void WindowDeactivate(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Window Wn);
        
        /// <summary>
        ///SheetSelectionChange Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        /// <param name="Target">Target Parameter
        ///</param>
        [DispIdAttribute(111)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetSelectionChange(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh, 
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Range Target);
        
        /// <summary>
        ///SheetBeforeDoubleClick Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        /// <param name="Target">Target Parameter
        ///</param>
        /// <param name="Cancel">Cancel Parameter
        ///</param>
        [DispIdAttribute(112)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetBeforeDoubleClick(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh, 
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Range Target, 
            [InAttribute()] [Out()] 
            ref System.Boolean Cancel);
        
        /// <summary>
        ///SheetBeforeRightClick Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        /// <param name="Target">Target Parameter
        ///</param>
        /// <param name="Cancel">Cancel Parameter
        ///</param>
        [DispIdAttribute(113)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetBeforeRightClick(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh, 
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Range Target, 
            [InAttribute()] [Out()] 
            ref System.Boolean Cancel);
        
        /// <summary>
        ///SheetActivate Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        [DispIdAttribute(114)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetActivate(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh);
        
        /// <summary>
        ///SheetDeactivate Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        [DispIdAttribute(115)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetDeactivate(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh);
        
        /// <summary>
        ///SheetCalculate Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        [DispIdAttribute(116)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetCalculate(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh);
        
        /// <summary>
        ///SheetChange Method
        ///</summary>
        /// <param name="Sh">Sh Parameter
        ///</param>
        /// <param name="Target">Target Parameter
        ///</param>
        [DispIdAttribute(117)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void SheetChange(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.IDispatch)] 
            System.Object Sh, 
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Interface)] 
            Range Target);
        
        /// <summary>
        ///OnSyncFromXML Method
        ///</summary>
        /// <param name="RHS">RHS Parameter
        ///</param>
        [DispIdAttribute(150)]
        [PreserveSig()]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OnSyncFromXML(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.BStr)] 
            ref System.String RHS);
    }
    
    /// <summary>
    ///WorkbookEvents_ActivateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_ActivateEventHandler();
    
    /// <summary>
    ///WorkbookEvents_BeforeCloseEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_BeforeCloseEventHandler(
        [InAttribute()] [Out()] 
        ref System.Boolean Cancel);
    
    /// <summary>
    ///WorkbookEvents_BeforePrintEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_BeforePrintEventHandler(
        [InAttribute()] [Out()] 
        ref System.Boolean Cancel);
    
    /// <summary>
    ///WorkbookEvents_BeforeSaveEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_BeforeSaveEventHandler(
        [InAttribute()] 
        System.Boolean SaveAsUI, 
        [InAttribute()] [Out()] 
        ref System.Boolean Cancel);
    
    /// <summary>
    ///WorkbookEvents_DeactivateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_DeactivateEventHandler();
    
    /// <summary>
    ///WorkbookEvents_NewSheetEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_NewSheetEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh);
    
    /// <summary>
    ///WorkbookEvents_OnSyncFromXMLEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_OnSyncFromXMLEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.BStr)] 
        ref System.String RHS);
    
    /// <summary>
    ///WorkbookEvents_OpenEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_OpenEventHandler();
    
    /// <summary>
    ///WorkbookEvents_SheetActivateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetActivateEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh);
    
    /// <summary>
    ///WorkbookEvents_SheetBeforeDoubleClickEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetBeforeDoubleClickEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh, 
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Range Target, 
        [InAttribute()] [Out()] 
        ref System.Boolean Cancel);
    
    /// <summary>
    ///WorkbookEvents_SheetBeforeRightClickEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetBeforeRightClickEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh, 
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Range Target, 
        [InAttribute()] [Out()] 
        ref System.Boolean Cancel);
    
    /// <summary>
    ///WorkbookEvents_SheetCalculateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetCalculateEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh);
    
    /// <summary>
    ///WorkbookEvents_SheetChangeEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetChangeEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh, 
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Range Target);
    
    /// <summary>
    ///WorkbookEvents_SheetDeactivateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetDeactivateEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh);
    
    /// <summary>
    ///WorkbookEvents_SheetSelectionChangeEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_SheetSelectionChangeEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.IDispatch)] 
        System.Object Sh, 
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Range Target);
    
    /// <summary>
    ///WorkbookEvents_WindowActivateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_WindowActivateEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Window Wn);
    
    /// <summary>
    ///WorkbookEvents_WindowDeactivateEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_WindowDeactivateEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Window Wn);
    
    /// <summary>
    ///WorkbookEvents_WindowResizeEventHandler Delegate
    ///</summary>
    [ComVisibleAttribute(false)]
    public delegate void WorkbookEvents_WindowResizeEventHandler(
        [InAttribute()] 
        [MarshalAs(UnmanagedType.Interface)] 
        Window Wn);
    
    
    /// <summary>
    ///Workbooks Interface
    ///</summary>
    [ComImport()]
    [Guid("B0043474-C8F7-416C-B163-D39FF10CE3D9")]
    [TypeLibTypeAttribute(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDual)]
    public interface Workbooks : IEnumerable
    {
        
        /// <summary>
        ///Item Property
        ///</summary>
        [IndexerName("_Default")]
        [DispIdAttribute(0)]
        Workbook this[
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Index] {
            // The getter has no managed body, so each read crosses into the COM object and does
            // the lookup there, with nothing cached on the managed side. DispId 0 makes this the
            // default member for late-bound callers. IndexerName keeps the compiled accessor named
            // get__Default, so it cannot clash with the separate get_Item declared below under
            // DispId 3. The index travels as a VARIANT, so an integer position or a string name
            // both marshal. The result comes back as an interface pointer wrapped as Workbook.
            [DispIdAttribute(0)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
        
        /// <summary>
        ///Item Property
        ///</summary>
        [SpecialName()]
        [DispIdAttribute(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook get_Item(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Index);
        
        /// <summary>
        ///Int32 Count (read-only property)
        ///</summary>
        [DispIdAttribute(2)]
        int Count
        {
            // Count has no managed storage, so every read is a fresh call into the COM object. A
            // loop bound taken from Count can go stale if the collection changes during iteration,
            // for example after Add, Open or Close. Its slot lies between get_Item and Parent, and
            // the vtable order fixes it there, so it must not be moved.
            [DispIdAttribute(2)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            get;
        }
        
        /// <summary>
        ///Object Parent (read-only property)
        ///</summary>
        [DispIdAttribute(4)]
        object Parent
        {
            // The parent comes back marshaled as IDispatch and is typed only as object. Callers
            // must cast it to a known interface or use late binding to reach its members. Like the
            // other accessors, it has no managed body and keeps its place in the dual interface's
            // vtable order.
            [DispIdAttribute(4)]
            [MethodImplAttribute(MethodImplOptions.InternalCall)]
            [return: MarshalAs(UnmanagedType.IDispatch)]
            get;
        }
        
        /// <summary>
        ///GetEnumerator Method
        ///</summary>
        [DispIdAttribute(-4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        new System.Collections.IEnumerator GetEnumerator();
        
        /// <summary>
        ///Open Method
        ///</summary>
        /// <param name="Filename">Filename Parameter
        ///</param>
        /// <param name="UpdateLinks">UpdateLinks Parameter
        ///</param>
        /// <param name="ReadOnly">ReadOnly Parameter
        ///</param>
        /// <param name="Format">Format Parameter
        ///</param>
        /// <param name="Password">Password Parameter
        ///</param>
        /// <param name="WriteResPassword">WriteResPassword Parameter
        ///</param>
        /// <param name="IgnoreReadOnlyRecommended">IgnoreReadOnlyRecommended Parameter
        ///</param>
        /// <param name="Origin">Origin Parameter
        ///</param>
        /// <param name="Delimiter">Delimiter Parameter
        ///</param>
        /// <param name="Editable">Editable Parameter
        ///</param>
        /// <param name="Notify">Notify Parameter
        ///</param>
        /// <param name="Converter">Converter Parameter
        ///</param>
        /// <param name="AddToMru">AddToMru Parameter
        ///</param>
        /// <param name="Local">Local Parameter
        ///</param>
        /// <param name="CorruptLoad">CorruptLoad Parameter
        ///</param>
        /// <returns>Returns Workbook
        ///</returns>
        [DispIdAttribute(10000)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Open(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Filename, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object UpdateLinks, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object ReadOnly, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Format, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Password, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object WriteResPassword, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object IgnoreReadOnlyRecommended, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Origin, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Delimiter, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Editable, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Notify, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Converter, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object AddToMru, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Local, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object CorruptLoad);
        
        /// <summary>
        ///Close Method
        ///</summary>
        [DispIdAttribute(10001)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void Close();
        
        /// <summary>
        ///Add Method
        ///</summary>
        /// <param name="Template">Template Parameter
        ///</param>
        /// <returns>Returns Workbook
        ///</returns>
        [DispIdAttribute(10002)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook Add(
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Template);
        
        /// <summary>
        ///OpenText Method
        ///</summary>
        [DispIdAttribute(10005)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        void OpenText(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.BStr)] 
            string Filename, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Origin, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object StartRow, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object DataType, 
            [InAttribute()] [Optional()] 
            [ComAliasName("HCell.XlTextQualifier")] 
            [DefaultParameterValueAttribute(XlTextQualifier.xlTextQualifierDoubleQuote)] 
            XlTextQualifier TextQualifier, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object ConsecutiveDelimiter, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Tab, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Semicolon, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Comma, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Space, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Other, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object OtherChar, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object FieldInfo, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object TextVisualLayout, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object DecimalSeparator, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object ThousandsSeparator, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object TrailingMinusNumbers, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Local);
        
        /// <summary>
        ///AddEx Method
        ///</summary>
        /// <param name="Visible">Visible Parameter
        ///</param>
        /// <returns>Returns Workbook
        ///</returns>
        [DispIdAttribute(10010)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook AddEx(
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Visible);
        
        /// <summary>
        ///OpenEx Method
        ///</summary>
        /// <param name="Filename">Filename Parameter
        ///</param>
        /// <param name="UpdateLinks">UpdateLinks Parameter
        ///</param>
        /// <param name="ReadOnly">ReadOnly Parameter
        ///</param>
        /// <param name="Format">Format Parameter
        ///</param>
        /// <param name="Password">Password Parameter
        ///</param>
        /// <param name="WriteResPassword">WriteResPassword Parameter
        ///</param>
        /// <param name="IgnoreReadOnlyRecommended">IgnoreReadOnlyRecommended Parameter
        ///</param>
        /// <param name="Origin">Origin Parameter
        ///</param>
        /// <param name="Delimiter">Delimiter Parameter
        ///</param>
        /// <param name="Editable">Editable Parameter
        ///</param>
        /// <param name="Notify">Notify Parameter
        ///</param>
        /// <param name="Converter">Converter Parameter
        ///</param>
        /// <param name="AddToMru">AddToMru Parameter
        ///</param>
        /// <param name="Local">Local Parameter
        ///</param>
        /// <param name="CorruptLoad">CorruptLoad Parameter
        ///</param>
        /// <param name="Visible">Visible Parameter
        ///</param>
        /// <returns>Returns Workbook
        ///</returns>
        [DispIdAttribute(10011)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Workbook OpenEx(
            [InAttribute()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Filename, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object UpdateLinks, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object ReadOnly, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Format, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Password, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object WriteResPassword, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object IgnoreReadOnlyRecommended, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Origin, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Delimiter, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Editable, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Notify, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Converter, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object AddToMru, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Local, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object CorruptLoad, 
            [InAttribute()] [Optional()] 
            [MarshalAs(UnmanagedType.Struct)] 
            object Visible);
    }
}
