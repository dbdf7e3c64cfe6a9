/*
 * Declares the delegate types for the grid's own event signatures and the public events that
 * SpFlexGrid offers to the forms hosting it. Each Sp-prefixed delegate takes the sender plus a
 * dedicated argument object. Many events instead reuse C1FlexGrid delegate types, such as the
 * row/column, range, owner-draw, sort and drag types, so subscribers get the same argument classes
 * as the underlying C1 grid. The class carries ToolboxItem(true) so the designer toolbox lists it,
 * and it implements ISupportInitialize, whose BeginInit/EndInit pair the designer calls around
 * batched property assignments.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;
using Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls;

using Melralia.Common;

using Melralia.Framework.Windows.Interfaces;

using Melralia.Fuzzy.Windows.Interface;

using CellRange = C1.Win.C1FlexGrid.CellRange;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids {
    #region EventHandler 선언
    /// <summary>
    /// Every delegate below follows the standard (sender, args) shape, so each Sp event can be
    /// raised and handled like any Windows Forms event.
    /// </summary>
    public delegate void SpFinishEditEventHandler(object sender, SpFinishEditEventArgs e);
    public delegate void SpCellMoveEventHandler(object sender, SpCellMoveEventArgs e);
    public delegate void SpRowColHeaderClickEventHandler(object sender, SpRowColHeaderClickEventArgs e);
    public delegate void SpAddRowEventHandler(object sender, SpAddRowEventArgs e);
    public delegate void SpCodeHelpEventHandler(object sender, SpCodeHelpEventArgs e);
    public delegate void SpMergedRangeEventHandler(object sender, SpMergedRangeEventArgs e);
    public delegate void SpBeforePopupDropDownEventHandler(object sender, SpPopupDropDownEventArgs e);
    public delegate void SpDropDownCompletedEventHandler(object sender, SpDropDownCompletedEventArgs e);
    public delegate void SpActivateToolTipEventHandler(object sender, SpActivateToolTipEventArgs e);
    public delegate void SpCheckedChangedEventHandler(object sender, SpCheckedChangedEventArgs e);
    public delegate void SpBeforeCellCheckEventHandler(object sender, SpBeforeCellCheckEventArgs e);
    /// <summary>
    /// The removal delegate takes SpAddRowEventArgs, the same argument class as
    /// SpAddRowEventHandler. One handler method can therefore be bound through method-group
    /// conversion to BeforeAddDataRow, AfterAddDataRow, BeforeRemoveRow and AfterRemoveRow alike.
    /// </summary>
    public delegate void SpRemoveRowEventHandler(object sender, SpAddRowEventArgs e);
    public delegate void SpBeforeDoubleClickEventHandler(object sender, SpBeforeDoubleClickEventArgs e);
    public delegate void SpBeforeContextMenuShowEventHandler(object sender, SpBeforeContextMenuShowEventArgs e);
    public delegate void SpDataSourceChangeEventHandler(object sender, SpDataSourceChangeEventArgs e);
    public delegate void SpCustomExcelDisplayTextEventHandler(object sender, SpCustomExcelDisplayTextEventArgs e);
    public delegate void SpCheckBoxRClickButtonEventHandler(object sender, SpCheckBoxRClickButtonEventArgs e);
    #endregion Eventhandler 선언

    [ToolboxItem(true)]
    public partial class SpFlexGrid : SpScrollControl, ISupportInitialize, IContextMenu, IGuideKey {
        #region 기본 Grid이벤트 및 이벤트 핸들러

        // Events
        public event System.EventHandler EnterCell;
        public event System.EventHandler LeaveCell;
        /// <summary>
        /// StartEdit and SetupEditor use C1's RowColEventHandler, so handlers receive row and
        /// column indexes in the C1 argument form rather than an Sp wrapper.
        /// </summary>
        public event C1.Win.C1FlexGrid.RowColEventHandler StartEdit;
        public event C1.Win.C1FlexGrid.RowColEventHandler SetupEditor;
        public event SpFinishEditEventHandler FinishEdit;
        public event SpCellMoveEventHandler CellMove;
        /// <summary>
        /// Add-row notifications come as a Before/After pair sharing one delegate type, so the same
        /// argument class is seen on both sides of the operation.
        /// </summary>
        public event SpAddRowEventHandler BeforeAddDataRow;
        public event SpAddRowEventHandler AfterAddDataRow;
        public event SpCodeHelpEventHandler CodeHelp;
        /// <summary>
        /// The column-change and row-change events all share C1's RangeEventHandler, so each
        /// handler receives a range argument.
        /// </summary>
        public event C1.Win.C1FlexGrid.RangeEventHandler BeforeColChange;
        public event C1.Win.C1FlexGrid.RangeEventHandler AfterColChange;
        public event C1.Win.C1FlexGrid.RangeEventHandler BeforeRowChange;
        public event C1.Win.C1FlexGrid.RangeEventHandler AfterRowChange;
        /// <summary>
        /// These two separate events use the same C1 owner-draw delegate, so a single drawing
        /// routine can serve both.
        /// </summary>
        public event C1.Win.C1FlexGrid.OwnerDrawCellEventHandler OwnerDrawFixedCell;
        public event C1.Win.C1FlexGrid.OwnerDrawCellEventHandler OwnerDrawCell;
        public event SpBeforePopupDropDownEventHandler BeforePopupDropDown;
        public event SpDropDownCompletedEventHandler DropDownComplete;
        public event SpRowColHeaderClickEventHandler HeaderClick;
        
        /// <summary>
        /// The plain key events use the Windows Forms key delegates. The three Edit variants that
        /// follow use C1's edit-key delegates instead.
        /// </summary>
        public event KeyEventHandler KeyDown;       
        public event KeyPressEventHandler KeyPress;
        public event KeyEventHandler KeyUp;
        public event C1.Win.C1FlexGrid.KeyEditEventHandler KeyDownEdit;
        public event C1.Win.C1FlexGrid.KeyPressEditEventHandler KeyPressEdit;
        public event C1.Win.C1FlexGrid.KeyEditEventHandler KeyUpEdit;
        public event C1.Win.C1FlexGrid.DragRowColEventHandler AfterDragColumn;
        /// <summary>
        /// Unlike AfterDragColumn, this is a private field rather than an event, holding a delegate
        /// instance of the same DragRowColEventHandler type.
        /// </summary>
        private C1.Win.C1FlexGrid.DragRowColEventHandler _dragRowColHandler;
        public event SpCellClickEventHandler CellClick;
        public event System.EventHandler BoundDataChanged;
        public event DzContextMenuItemClickEventHandler ContextMenuItemClick;
        public event C1.Win.C1FlexGrid.ValidateEditEventHandler ValidateEdit;
        
        public event C1.Win.C1FlexGrid.RowColEventHandler BeforeEdit;
        /// <summary>
        /// Sorting is reported as a Before/After pair on C1's SortColEventHandler, so both handlers
        /// see the same sort-column argument type.
        /// </summary>
        public event C1.Win.C1FlexGrid.SortColEventHandler BeforeSort;
        public event C1.Win.C1FlexGrid.SortColEventHandler AfterSort;
        /// <summary>
        /// 왼쪽 최상단 고정 Region Click 이벤트
        /// 윈도우폼 컨트롤이 컨트롤 가운데 존재할 경우에 컨트롤이 고정셀 영역을 가림막이 되어 처리 못함
        /// </summary>
        public event EventHandler Frozen00_Click;
        /// <summary>
        /// DataBinding 중에 행이 추가되거나삭제되었을 경우
        /// </summary>
        public event ListChangedEventHandler ListChanged;

        /// <summary>
        /// AfterScroll reuses C1's range delegate, the same type as the row and column change
        /// events.
        /// </summary>
        public event C1.Win.C1FlexGrid.RangeEventHandler AfterScroll;

        // Grid Resize 관련하여 이벤트 발생을 강제하기위한 이벤트
        public event EventHandler AfterGridResize;

        // C1 Excel 변환 시 CellMerge가 일어난 상태에서 Range만 얻어오고 CellMerge가 표시되지 않은
        // 문제가 발생하여 MergedRange가 쓰이는 영역에 대하여 따로 Event 발생
        public event SpMergedRangeEventHandler ComputedMergedRange;

        public event SpActivateToolTipEventHandler ActivateToolTip;
        public event SpCheckedChangedEventHandler ChkBoxCheckedChanged;
        public event SpBeforeCellCheckEventHandler BeforeCellCheck;
        public event C1.Win.C1FlexGrid.RowColEventHandler BeforeSelChange; // 기존에 쓰지 않았던 오버라이딩 된 이벤트를 노출
        /// <summary>
        /// Row removal mirrors the add-row Before/After pair and uses the removal delegate declared
        /// above.
        /// </summary>
        public event SpRemoveRowEventHandler BeforeRemoveRow;
        public event SpRemoveRowEventHandler AfterRemoveRow;
        public event SpBeforeDoubleClickEventHandler BeforeDoubleClick;
        public event SpBeforeContextMenuShowEventHandler BeforeContextMenuShow;
        
        /// <summary>
        /// 데이타 소스에서 내용 변경시 발생하는 이벤트
        /// </summary>
        public event SpDataSourceChangeEventHandler DataSourceChange; // 데이타소스에서 내용 변경시 발생하는 이벤트
        // C1Excel Export시 CellObject 텍스트 재변경 기능
        public event SpCustomExcelDisplayTextEventHandler CustomExcelDisplayText;
        /// <summary>
        /// CheckBoxRDown is the only event typed with SpCheckBoxRClickButtonEventHandler.
        /// </summary>
        public event SpCheckBoxRClickButtonEventHandler CheckBoxRDown;

        /// <summary>
        /// ToolTip 호출시 에러 발생시 사용하기 위함
        /// </summary>
        private SpActivateToolTipEventArgs _tooltipArgs;
        /// <summary>
        /// The grid keeps its own SPlusTooltip instance next to the cached tooltip arguments above
        /// it.
        /// </summary>
        private SPlusTooltip _tooltip;
        #endregion
    }
}
