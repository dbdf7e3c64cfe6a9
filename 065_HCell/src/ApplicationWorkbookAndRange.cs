// The interop types that 065's other files name and do not hold: the application and workbook
// coclass interfaces, the sheet and range interfaces, two option enums, the event interfaces and
// the sink helpers of the document and workbook events. Called members only.
namespace HCell
{
    using System;
    using System.Collections;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("A102A979-1E8E-4EEA-93C0-F78309C01E6A"), CoClass(typeof(ApplicationClass))]
    public interface Application
    {
        [DispId(0x22e)]
        bool Visible { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [DispId(0x23c)]
        Workbooks Workbooks { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x134)]
        Workbook ActiveWorkbook { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        void Quit();
    }

    [ComImport, Guid("B10BFC68-FD68-4FE1-A118-4727362B3E6F"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface _Workbook
    {
        /// <summary>
        /// LCIDConversion(12) inserts the locale ID as the thirteenth argument after the twelve
        /// declared ones, so parameters cannot be added or reordered.
        /// </summary>
        [DispId(8), LCIDConversion(12), MethodImpl(MethodImplOptions.InternalCall)]
        void SaveAs([In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object FileFormat, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Password, [In][Optional][MarshalAs(UnmanagedType.Struct)] object WriteResPassword, [In][Optional][MarshalAs(UnmanagedType.Struct)] object ReadOnlyRecommended, [In][Optional][MarshalAs(UnmanagedType.Struct)] object CreateBackup, [In][Optional, DefaultParameterValue(XlSaveAsAccessMode.xlNoChange)] XlSaveAsAccessMode AccessMode, [Optional, In, MarshalAs(UnmanagedType.Struct)] object ConflictResolution, [Optional, In, MarshalAs(UnmanagedType.Struct)] object AddToMru, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextCodepage, [Optional, MarshalAs(UnmanagedType.Struct), In] object TextVisualLayout, [Optional, In, MarshalAs(UnmanagedType.Struct)] object Local);
        [DispId(9), LCIDConversion(3), MethodImpl(MethodImplOptions.InternalCall)]
        void Close([In][Optional][MarshalAs(UnmanagedType.Struct)] object SaveChanges, [In][Optional][MarshalAs(UnmanagedType.Struct)] object Filename, [In][Optional][MarshalAs(UnmanagedType.Struct)] object RouteWorkbook);
        [DispId(6)]
        Worksheets Worksheets { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    [ComImport, Guid("B10BFC68-FD68-4FE1-A118-4727362B3E6F"), CoClass(typeof(WorkbookClass))]
    public interface Workbook : _Workbook, WorkbookEvents_Event
    {
    }

    [ComImport, Guid("C001508C-C723-4C48-83E5-2521DFEFFD94"), TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual)]
    public interface Worksheets : IEnumerable
    {
        /// <summary>
        /// Index may be a 1-based number or a sheet name; the result is late-bound IDispatch and
        /// must be cast.
        /// </summary>
        [DispId(0), IndexerName("_Default")]
        object this[[In][MarshalAs(UnmanagedType.Struct)] object Index] { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.IDispatch)] get; }
    }

    public interface Worksheet
    {
        [DispId(0xee)]
        Range Cells { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; }
    }

    public interface Range
    {
    }

    /// <summary>
    /// Values are fixed by the type library; do not renumber them.
    /// </summary>
    public enum XlSaveAsAccessMode
    {
        xlExclusive = 3,
        xlNoChange = 1,
        xlShared = 2
    }

    /// <summary>
    /// Only the formats used are declared; the negative values are type library constants and must
    /// match exactly.
    /// </summary>
    public enum XlFileFormat
    {
        xlCSV = 6,
        xlExcel9795 = 0x2b,
        xlHtml = 0x2c,
        xlNexcel1 = -2003,
        xlNormal = -4143,
        xlText = -4158
    }

    public enum XlRunAutoMacro
    {
        xlAutoOpen = 1,
        xlAutoClose = 2,
        xlAutoActivate = 3,
        xlAutoDeactivate = 4
    }

    public enum XlReferenceStyle
    {
        xlA1 = 1,
        xlR1C1 = -4150
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface WorkbookEvents_Event
    {
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface IAppEvents_Event
    {
        event IAppEvents_NewWorkbookEventHandler NewWorkbook;
        event IAppEvents_SheetSelectionChangeEventHandler SheetSelectionChange;
        event IAppEvents_SheetBeforeDoubleClickEventHandler SheetBeforeDoubleClick;
        event IAppEvents_SheetBeforeRightClickEventHandler SheetBeforeRightClick;
        event IAppEvents_SheetActivateEventHandler SheetActivate;
        event IAppEvents_SheetDeactivateEventHandler SheetDeactivate;
        event IAppEvents_SheetCalculateEventHandler SheetCalculate;
        event IAppEvents_SheetChangeEventHandler SheetChange;
        event IAppEvents_WorkbookOpenEventHandler WorkbookOpen;
        event IAppEvents_WorkbookActivateEventHandler WorkbookActivate;
        event IAppEvents_WorkbookDeactivateEventHandler WorkbookDeactivate;
        event IAppEvents_WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        event IAppEvents_WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        event IAppEvents_WorkbookBeforePrintEventHandler WorkbookBeforePrint;
        event IAppEvents_WorkbookNewSheetEventHandler WorkbookNewSheet;
        event IAppEvents_WindowResizeEventHandler WindowResize;
        event IAppEvents_WindowActivateEventHandler WindowActivate;
        event IAppEvents_WindowDeactivateEventHandler WindowDeactivate;
    }

    [ComVisible(false), TypeLibType(TypeLibTypeFlags.FHidden)]
    public interface _DIHNexcelObjectEvents_Event
    {
        event _DIHNexcelObjectEvents_LButtonDownEventHandler LButtonDown;
        event _DIHNexcelObjectEvents_KeyDownEventHandler KeyDown;
    }

    /// <summary>
    /// Helper class that implements the methods of the "IDocEvents" interface by forwarding each call
    /// to the matching public delegate, if one is set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IDocEvents_SinkHelper : IDocEvents
    {
        public IDocEvents_SelectionChangeEventHandler m_SelectionChangeDelegate;
        public IDocEvents_BeforeDoubleClickEventHandler m_BeforeDoubleClickDelegate;
        public IDocEvents_BeforeRightClickEventHandler m_BeforeRightClickDelegate;
        public IDocEvents_ActivateEventHandler m_ActivateDelegate;
        public IDocEvents_DeactivateEventHandler m_DeactivateDelegate;
        public IDocEvents_CalculateEventHandler m_CalculateDelegate;
        public IDocEvents_ChangeEventHandler m_ChangeDelegate;
        public int m_dwCookie;

        public void SelectionChange(Range target)
        {
            if (this.m_SelectionChangeDelegate != null) this.m_SelectionChangeDelegate.Invoke(target);
        }

        public void BeforeDoubleClick(Range target, ref bool cancel)
        {
            if (this.m_BeforeDoubleClickDelegate != null) this.m_BeforeDoubleClickDelegate.Invoke(target, ref cancel);
        }

        public void BeforeRightClick(Range target, ref bool cancel)
        {
            if (this.m_BeforeRightClickDelegate != null) this.m_BeforeRightClickDelegate.Invoke(target, ref cancel);
        }

        public void Activate()
        {
            if (this.m_ActivateDelegate != null) this.m_ActivateDelegate.Invoke();
        }

        public void Deactivate()
        {
            if (this.m_DeactivateDelegate != null) this.m_DeactivateDelegate.Invoke();
        }

        public void Calculate()
        {
            if (this.m_CalculateDelegate != null) this.m_CalculateDelegate.Invoke();
        }

        public void Change(Range target)
        {
            if (this.m_ChangeDelegate != null) this.m_ChangeDelegate.Invoke(target);
        }
    }

    /// <summary>
    /// Helper class that implements the methods of the "IWorkbookEvents" interface by forwarding each call
    /// to the matching public delegate, if one is set.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class IWorkbookEvents_SinkHelper : IWorkbookEvents
    {
        public IWorkbookEvents_OpenEventHandler m_OpenDelegate;
        public IWorkbookEvents_ActivateEventHandler m_ActivateDelegate;
        public IWorkbookEvents_DeactivateEventHandler m_DeactivateDelegate;
        public IWorkbookEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public IWorkbookEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public IWorkbookEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public IWorkbookEvents_NewSheetEventHandler m_NewSheetDelegate;
        public IWorkbookEvents_WindowResizeEventHandler m_WindowResizeDelegate;
        public IWorkbookEvents_WindowActivateEventHandler m_WindowActivateDelegate;
        public IWorkbookEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
        public IWorkbookEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate;
        public IWorkbookEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate;
        public IWorkbookEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate;
        public IWorkbookEvents_SheetActivateEventHandler m_SheetActivateDelegate;
        public IWorkbookEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate;
        public IWorkbookEvents_SheetCalculateEventHandler m_SheetCalculateDelegate;
        public IWorkbookEvents_SheetChangeEventHandler m_SheetChangeDelegate;
        public IWorkbookEvents_OnSyncFromXMLEventHandler m_OnSyncFromXMLDelegate;
        public int m_dwCookie;

        public void Open()
        {
            if (this.m_OpenDelegate != null) this.m_OpenDelegate.Invoke();
        }

        public void Activate()
        {
            if (this.m_ActivateDelegate != null) this.m_ActivateDelegate.Invoke();
        }

        public void Deactivate()
        {
            if (this.m_DeactivateDelegate != null) this.m_DeactivateDelegate.Invoke();
        }

        public void BeforeClose(ref bool cancel)
        {
            if (this.m_BeforeCloseDelegate != null) this.m_BeforeCloseDelegate.Invoke(ref cancel);
        }

        public void BeforeSave(bool saveAsUI, ref bool cancel)
        {
            if (this.m_BeforeSaveDelegate != null) this.m_BeforeSaveDelegate.Invoke(saveAsUI, ref cancel);
        }

        public void BeforePrint(ref bool cancel)
        {
            if (this.m_BeforePrintDelegate != null) this.m_BeforePrintDelegate.Invoke(ref cancel);
        }

        public void NewSheet(object sh)
        {
            if (this.m_NewSheetDelegate != null) this.m_NewSheetDelegate.Invoke(sh);
        }

        public void WindowResize(Window wn)
        {
            if (this.m_WindowResizeDelegate != null) this.m_WindowResizeDelegate.Invoke(wn);
        }

        public void WindowActivate(Window wn)
        {
            if (this.m_WindowActivateDelegate != null) this.m_WindowActivateDelegate.Invoke(wn);
        }

        public void WindowDeactivate(Window wn)
        {
            if (this.m_WindowDeactivateDelegate != null) this.m_WindowDeactivateDelegate.Invoke(wn);
        }

        public void SheetSelectionChange(object sh, Range target)
        {
            if (this.m_SheetSelectionChangeDelegate != null) this.m_SheetSelectionChangeDelegate.Invoke(sh, target);
        }

        public void SheetBeforeDoubleClick(object sh, Range target, ref bool cancel)
        {
            if (this.m_SheetBeforeDoubleClickDelegate != null) this.m_SheetBeforeDoubleClickDelegate.Invoke(sh, target, ref cancel);
        }

        public void SheetBeforeRightClick(object sh, Range target, ref bool cancel)
        {
            if (this.m_SheetBeforeRightClickDelegate != null) this.m_SheetBeforeRightClickDelegate.Invoke(sh, target, ref cancel);
        }

        public void SheetActivate(object sh)
        {
            if (this.m_SheetActivateDelegate != null) this.m_SheetActivateDelegate.Invoke(sh);
        }

        public void SheetDeactivate(object sh)
        {
            if (this.m_SheetDeactivateDelegate != null) this.m_SheetDeactivateDelegate.Invoke(sh);
        }

        public void SheetCalculate(object sh)
        {
            if (this.m_SheetCalculateDelegate != null) this.m_SheetCalculateDelegate.Invoke(sh);
        }

        public void SheetChange(object sh, Range target)
        {
            if (this.m_SheetChangeDelegate != null) this.m_SheetChangeDelegate.Invoke(sh, target);
        }

        public void OnSyncFromXML(ref string rhs)
        {
            if (this.m_OnSyncFromXMLDelegate != null) this.m_OnSyncFromXMLDelegate.Invoke(ref rhs);
        }
    }
}
