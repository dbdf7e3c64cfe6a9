// Stands in for the vendor's C1FlexGrid grid control: the grid's events and the virtual methods that raise them.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace C1.Win.C1FlexGrid
{
    public partial class C1FlexGridBase
    {
        public event RowColEventHandler BeforeEdit, StartEdit, SetupEditor, LeaveEdit, AfterEdit, CellChanged, CellButtonClick;
        public event RowColEventHandler BeforeAddRow, AfterAddRow, CancelAddRow, BeforeDeleteRow, AfterDeleteRow;
        public event RowColEventHandler BeforeResizeColumn, AfterResizeColumn, MouseEnterCell, MouseLeaveCell;
        public event ValidateEditEventHandler ValidateEdit;
        public event RangeEventHandler BeforeRowColChange, AfterRowColChange, BeforeSelChange, AfterSelChange, BeforeScroll, AfterScroll;
        public event SortColEventHandler BeforeSort, AfterSort;
        public event DragRowColEventHandler BeforeDragColumn, AfterDragColumn, BeforeDragRow, AfterDragRow;
        public event KeyEditEventHandler KeyDownEdit, KeyUpEdit;
        public event KeyPressEditEventHandler KeyPressEdit;
        public event BeforeMouseDownEventHandler BeforeMouseDown, BeforeDoubleClick;
        public event OwnerDrawCellEventHandler OwnerDrawCell;
        public event GridChangedEventHandler GridChanged;
        public event ListChangedEventHandler AfterDataRefresh;
        public event EventHandler EnterCell, LeaveCell, RowColChange, SelChange, ChangeEdit, MouseHoverCell;
        public event DragEventHandler StartDrag;

        protected virtual void OnBeforeEdit(RowColEventArgs e) { BeforeEdit?.Invoke(this, e); }
        protected virtual void OnStartEdit(RowColEventArgs e) { StartEdit?.Invoke(this, e); }
        protected virtual void OnSetupEditor(RowColEventArgs e) { SetupEditor?.Invoke(this, e); }
        protected virtual void OnLeaveEdit(RowColEventArgs e) { LeaveEdit?.Invoke(this, e); }
        protected virtual void OnAfterEdit(RowColEventArgs e) { AfterEdit?.Invoke(this, e); }
        protected virtual void OnCellChanged(RowColEventArgs e) { CellChanged?.Invoke(this, e); }
        protected virtual void OnCellButtonClick(RowColEventArgs e) { CellButtonClick?.Invoke(this, e); }
        protected virtual void OnBeforeAddRow(RowColEventArgs e) { BeforeAddRow?.Invoke(this, e); }
        protected virtual void OnAfterAddRow(RowColEventArgs e) { AfterAddRow?.Invoke(this, e); }
        protected virtual void OnCancelAddRow(RowColEventArgs e) { CancelAddRow?.Invoke(this, e); }
        protected virtual void OnBeforeDeleteRow(RowColEventArgs e) { BeforeDeleteRow?.Invoke(this, e); }
        protected virtual void OnAfterDeleteRow(RowColEventArgs e) { AfterDeleteRow?.Invoke(this, e); }
        protected virtual void OnBeforeResizeColumn(RowColEventArgs e) { BeforeResizeColumn?.Invoke(this, e); }
        protected virtual void OnAfterResizeColumn(RowColEventArgs e) { AfterResizeColumn?.Invoke(this, e); }
        protected virtual void OnMouseEnterCell(RowColEventArgs e) { MouseEnterCell?.Invoke(this, e); }
        protected virtual void OnMouseLeaveCell(RowColEventArgs e) { MouseLeaveCell?.Invoke(this, e); }
        protected virtual void OnMouseHoverCell(EventArgs e) { MouseHoverCell?.Invoke(this, e); }
        protected virtual void OnValidateEdit(ValidateEditEventArgs e) { ValidateEdit?.Invoke(this, e); }
        protected virtual void OnBeforeRowColChange(RangeEventArgs e) { BeforeRowColChange?.Invoke(this, e); }
        protected virtual void OnAfterRowColChange(RangeEventArgs e) { AfterRowColChange?.Invoke(this, e); }
        protected virtual void OnBeforeSelChange(RangeEventArgs e) { BeforeSelChange?.Invoke(this, e); }
        protected virtual void OnAfterSelChange(RangeEventArgs e) { AfterSelChange?.Invoke(this, e); }
        protected virtual void OnBeforeScroll(RangeEventArgs e) { BeforeScroll?.Invoke(this, e); }
        protected virtual void OnAfterScroll(RangeEventArgs e) { AfterScroll?.Invoke(this, e); }
        protected virtual void OnBeforeSort(SortColEventArgs e) { BeforeSort?.Invoke(this, e); }
        protected virtual void OnAfterSort(SortColEventArgs e) { AfterSort?.Invoke(this, e); }
        protected virtual void OnBeforeDragColumn(DragRowColEventArgs e) { BeforeDragColumn?.Invoke(this, e); }
        protected virtual void OnAfterDragColumn(DragRowColEventArgs e) { AfterDragColumn?.Invoke(this, e); }
        protected virtual void OnBeforeDragRow(DragRowColEventArgs e) { BeforeDragRow?.Invoke(this, e); }
        protected virtual void OnAfterDragRow(DragRowColEventArgs e) { AfterDragRow?.Invoke(this, e); }
        protected virtual void OnKeyDownEdit(KeyEditEventArgs e) { KeyDownEdit?.Invoke(this, e); }
        protected virtual void OnKeyUpEdit(KeyEditEventArgs e) { KeyUpEdit?.Invoke(this, e); }
        protected virtual void OnKeyPressEdit(KeyPressEditEventArgs e) { KeyPressEdit?.Invoke(this, e); }
        protected virtual void OnBeforeMouseDown(BeforeMouseDownEventArgs e) { BeforeMouseDown?.Invoke(this, e); }
        protected virtual void OnBeforeDoubleClick(BeforeMouseDownEventArgs e) { BeforeDoubleClick?.Invoke(this, e); }
        protected virtual void OnOwnerDrawCell(OwnerDrawCellEventArgs e) { OwnerDrawCell?.Invoke(this, e); }
        protected virtual void OnGridChanged(object sender, GridChangedEventArgs e) { GridChanged?.Invoke(sender, e); }
        protected virtual void OnDataRefresh(ListChangedEventArgs e) { AfterDataRefresh?.Invoke(this, e); }
        protected virtual void OnEnterCell(EventArgs e) { EnterCell?.Invoke(this, e); }
        protected virtual void OnLeaveCell(EventArgs e) { LeaveCell?.Invoke(this, e); }
        protected virtual void OnRowColChange(EventArgs e) { RowColChange?.Invoke(this, e); }
        protected virtual void OnSelChange(EventArgs e) { SelChange?.Invoke(this, e); }
        protected virtual void OnChangeEdit(EventArgs e) { ChangeEdit?.Invoke(this, e); }
        protected virtual void OnStartDrag(DragEventArgs e) { StartDrag?.Invoke(this, e); }
    }

    /// <summary>The grid control as placed on forms.</summary>
    public class C1FlexGrid : C1FlexGridBase
    {
    }
}
