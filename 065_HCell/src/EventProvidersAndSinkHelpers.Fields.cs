// The fields of 065's partial event providers and sink helpers, which their other halves use:
// the connection point container and point, the list of live sinks, each sink's delegates and
// its cookie.
namespace HCell
{
    using System.Collections;
    using System.Runtime.InteropServices.ComTypes;

    internal sealed partial class IAppEvents_EventProvider
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private IConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;
    }

    internal sealed partial class IDocEvents_EventProvider
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private IConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;
    }

    internal sealed partial class IWorkbookEvents_EventProvider
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private IConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;
    }

    internal sealed partial class _DIHNexcelObjectEvents_EventProvider
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private IConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;
    }

    internal sealed partial class IHNexcelObjectEvents_EventProvider
    {
        private IConnectionPointContainer m_ConnectionPointContainer;
        private IConnectionPoint m_ConnectionPoint;
        private ArrayList m_aEventSinkHelpers;
    }

    public sealed partial class WorkbookEvents_SinkHelper
    {
        public WorkbookEvents_OpenEventHandler m_OpenDelegate;
        public WorkbookEvents_ActivateEventHandler m_ActivateDelegate;
        public WorkbookEvents_DeactivateEventHandler m_DeactivateDelegate;
        public WorkbookEvents_BeforeCloseEventHandler m_BeforeCloseDelegate;
        public WorkbookEvents_BeforeSaveEventHandler m_BeforeSaveDelegate;
        public WorkbookEvents_BeforePrintEventHandler m_BeforePrintDelegate;
        public WorkbookEvents_NewSheetEventHandler m_NewSheetDelegate;
        public WorkbookEvents_WindowResizeEventHandler m_WindowResizeDelegate;
        public WorkbookEvents_WindowActivateEventHandler m_WindowActivateDelegate;
        public WorkbookEvents_WindowDeactivateEventHandler m_WindowDeactivateDelegate;
        public WorkbookEvents_SheetSelectionChangeEventHandler m_SheetSelectionChangeDelegate;
        public WorkbookEvents_SheetBeforeDoubleClickEventHandler m_SheetBeforeDoubleClickDelegate;
        public WorkbookEvents_SheetBeforeRightClickEventHandler m_SheetBeforeRightClickDelegate;
        public WorkbookEvents_SheetActivateEventHandler m_SheetActivateDelegate;
        public WorkbookEvents_SheetDeactivateEventHandler m_SheetDeactivateDelegate;
        public WorkbookEvents_SheetCalculateEventHandler m_SheetCalculateDelegate;
        public WorkbookEvents_SheetChangeEventHandler m_SheetChangeDelegate;
        public WorkbookEvents_OnSyncFromXMLEventHandler m_OnSyncFromXMLDelegate;
        public int m_dwCookie;
    }

    public sealed partial class _DIHNexcelObjectEvents_SinkHelper
    {
        public _DIHNexcelObjectEvents_LButtonDownEventHandler m_LButtonDownDelegate;
        public _DIHNexcelObjectEvents_KeyDownEventHandler m_KeyDownDelegate;
        public int m_dwCookie;
    }

    public sealed partial class IHNexcelObjectEvents_SinkHelper
    {
        public IHNexcelObjectEvents_LButtonDownEventHandler m_LButtonDownDelegate;
        public IHNexcelObjectEvents_KeyDownEventHandler m_KeyDownDelegate;
        public int m_dwCookie;
    }

}
