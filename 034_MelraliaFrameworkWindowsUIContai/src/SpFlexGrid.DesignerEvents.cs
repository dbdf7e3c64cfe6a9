/*
 * Declares the grid's public events for the form designer as one part of the partial class. Most
 * are plain field-like events, each stored in its own implicit delegate. The two mouse-cell events
 * instead route subscriptions to the delegate fields m_mouseEnterCell and m_mouseLeaveCell.
 */
using System;
using System.ComponentModel;
using C1.Win.C1FlexGrid;
using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGrid : SpScrollControl, ISupportInitialize, IContextMenu, Melralia.Fuzzy.Windows.Interface.IGuideKey
    {
        #region 폼 디자이너에서 노출될 이벤트 정의

        public event DragRowColEventHandler AfterDragRow;

        public event EventHandler DoubleClick;

        public event RowColEventHandler LeaveEdit;

        public event System.ComponentModel.ListChangedEventHandler AfterDataRefresh;

        public event RangeEventHandler AfterSelChange;

        public event EventHandler LostFocus;

        public event EventHandler GotFocus;

        public event SpMergedRangeEventHandler BeforeMergedRange;

        public event SpCheckedChangedEventHandler ChangedChecked;

        public event RowColEventHandler CellButtonClick;

        public event SpCheckBoxRClickButtonEventHandler checkBoxRClickButton;

        /// <summary>
        /// Adding or removing a handler changes m_mouseEnterCell, so code must invoke that field to
        /// raise this event.
        /// </summary>
        public event RowColEventHandler MouseEnterCell
        {
            add { m_mouseEnterCell += value; }
            remove { m_mouseEnterCell -= value; }
        }

        /// <summary>
        /// Same pattern as MouseEnterCell, backed by m_mouseLeaveCell.
        /// </summary>
        public event RowColEventHandler MouseLeaveCell
        {
            add { m_mouseLeaveCell += value; }
            remove { m_mouseLeaveCell -= value; }
        }

        #endregion
    }
}
