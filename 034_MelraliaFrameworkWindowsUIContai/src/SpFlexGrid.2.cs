using System;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGrid : SpScrollControl, ISupportInitialize, IContextMenu, Melralia.Fuzzy.Windows.Interface.IGuideKey
    {
        #region 폼 디자이너에서 노출될 이벤트 정의

        /// <summary>
        /// Each accessor adds to or removes from its own backing delegate, so subscribing to one
        /// event never affects another. Adding the same handler twice makes it run twice. Removing
        /// a handler that was never added changes nothing.
        /// </summary>
        public event DragRowColEventHandler AfterDragRow
        {
            add { dg += value; }
            remove { dg -= value; }
        }

        public event SpCellClickEventHandler CellClick
        {
            add { dh += value; }
            remove { dh -= value; }
        }

        /// <summary>
        /// The name matches a standard Control event. A subscription made through a base-typed
        /// reference reaches the base event, not these accessors.
        /// </summary>
        public event EventHandler DoubleClick
        {
            add { di += value; }
            remove { di -= value; }
        }

        public event DzContextMenuItemClickEventHandler ContextMenuItemClick
        {
            add { dj += value; }
            remove { dj -= value; }
        }

        public event ValidateEditEventHandler ValidateEdit
        {
            add { dk += value; }
            remove { dk -= value; }
        }

        public event RowColEventHandler LeaveEdit
        {
            add { dl += value; }
            remove { dl -= value; }
        }

        /// <summary>
        /// Paired with AfterSort, and each has a separate handler list. A handler on one is not
        /// called for the other.
        /// </summary>
        public event SortColEventHandler BeforeSort
        {
            add { dm += value; }
            remove { dm -= value; }
        }

        public event SortColEventHandler AfterSort
        {
            add { dn += value; }
            remove { dn -= value; }
        }

        public event System.ComponentModel.ListChangedEventHandler AfterDataRefresh
        {
            add { dp += value; }
            remove { dp -= value; }
        }

        public event RangeEventHandler AfterSelChange
        {
            add { dq += value; }
            remove { dq -= value; }
        }

        /// <summary>
        /// The name matches a standard Control event. A subscription made through a base-typed
        /// reference reaches the base event, not these accessors.
        /// </summary>
        public event EventHandler LostFocus
        {
            add { dr += value; }
            remove { dr -= value; }
        }

        /// <summary>
        /// The name matches a standard Control event. A subscription made through a base-typed
        /// reference reaches the base event, not these accessors.
        /// </summary>
        public event EventHandler GotFocus
        {
            add { du += value; }
            remove { du -= value; }
        }

        public event SpMergedRangeEventHandler BeforeMergedRange
        {
            add { dv += value; }
            remove { dv -= value; }
        }

        public event SpActivateToolTipEventHandler ActivateToolTip
        {
            add { dw += value; }
            remove { dw -= value; }
        }

        public event SpCheckedChangedEventHandler ChangedChecked
        {
            add { eb += value; }
            remove { eb -= value; }
        }

        public event SpBeforeCellCheckEventHandler BeforeCellCheck
        {
            add { ec += value; }
            remove { ec -= value; }
        }

        public event RowColEventHandler CellButtonClick
        {
            add { ed += value; }
            remove { ed -= value; }
        }

        /// <summary>
        /// Paired with AfterRemoveRow. Both share the delegate type but keep separate handler
        /// lists.
        /// </summary>
        public event SpRemoveRowEventHandler BeforeRemoveRow
        {
            add { ee += value; }
            remove { ee -= value; }
        }

        public event SpRemoveRowEventHandler AfterRemoveRow
        {
            add { ef += value; }
            remove { ef -= value; }
        }

        public event SpBeforeDoubleClickEventHandler BeforeDoubleClick
        {
            add { eg += value; }
            remove { eg -= value; }
        }

        public event SpBeforeContextMenuShowEventHandler BeforeContextMenuShow
        {
            add { eh += value; }
            remove { eh -= value; }
        }

        public event SpDataSourceChangeEventHandler DataSourceChange
        {
            add { ei += value; }
            remove { ei -= value; }
        }

        public event SpCustomExcelDisplayTextEventHandler CustomExcelDisplayText
        {
            add { ej += value; }
            remove { ej -= value; }
        }

        public event SpCheckBoxRClickButtonEventHandler checkBoxRClickButton
        {
            add { ek += value; }
            remove { ek -= value; }
        }

        /// <summary>
        /// Paired with MouseLeaveCell, and each keeps its own handler list. Unsubscribing from one
        /// leaves the other attached.
        /// </summary>
        public event RowColEventHandler MouseEnterCell
        {
            add { el += value; }
            remove { el -= value; }
        }

        public event RowColEventHandler MouseLeaveCell
        {
            add { em += value; }
            remove { em -= value; }
        }

        #endregion
    }
}
