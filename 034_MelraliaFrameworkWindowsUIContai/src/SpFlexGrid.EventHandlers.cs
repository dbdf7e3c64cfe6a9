/*
 * Bridges the grid's internal notifications to the public events of SpFlexGrid and keeps the
 * surrounding layout in step with them. Most handlers ignore the incoming sender, log each
 * argument field through WriteLog only when someone subscribes, and then raise the matching event
 * with this as sender. Some handlers also do layout work. Column drags and resizes recompute the
 * grid size, save column styles and repaint the footer. Finished edits refresh footer totals, push
 * the cell value to each bind manager and sync the drop-down host. The context-menu members rely
 * on call order: GetItemCount must run before SetMenuItem, and the m_callItemCount flag links the
 * two. Export file names are built from the caption of the nearest owning form and a timestamp of
 * the current time.
 */
namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using C1.Win.C1FlexGrid;
    using Melralia.Framework.Windows.Interfaces;
    using Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls;
    using Melralia.Fuzzy.Windows.Interface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public partial class SpFlexGrid : SpScrollControl, ISupportInitialize, IContextMenu, IGuideKey
    {
        #region Events

        /// <summary>
        /// Re-raises AfterDataRefresh with this as sender, whoever called it. The log lines sit
        /// inside the subscriber check, so an event nobody listens to is neither logged nor raised;
        /// most relays below follow this pattern.
        /// </summary>
        protected virtual void OnAfterDataRefresh(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            if (AfterDataRefresh != null)
            {
                this.WriteLog("AfterDataRefresh", "e.ListChangedType", e.ListChangedType);
                this.WriteLog("AfterDataRefresh", "e.NewIndex", e.NewIndex);
                this.WriteLog("AfterDataRefresh", "e.OldIndex", e.OldIndex);
                this.WriteLog("AfterDataRefresh", "e.PropertyDescriptor", e.PropertyDescriptor);
                AfterDataRefresh(this, e);
            }
        }

        /// <summary>
        /// Subscribers receive the same SpAddRowEventArgs instance the caller passed in, so any
        /// change they make to e, such as setting Cancel, is visible to the caller once this
        /// returns.
        /// </summary>
        protected virtual void OnBeforeAddDataRow(object sender, SpAddRowEventArgs e)
        {
            if (BeforeAddDataRow != null)
            {
                this.WriteLog("BeforeAddDataRow", "e.Cancel", e.Cancel);
                this.WriteLog("BeforeAddDataRow", "e.DataIndex", e.DataIndex);
                this.WriteLog("BeforeAddDataRow", "e.NewDataRow", e.NewDataRow);
                this.WriteLog("BeforeAddDataRow", "e.Row", e.Row);
                this.WriteLog("BeforeAddDataRow", "e.Selectable", e.Selectable);
                this.WriteLog("BeforeAddDataRow", "e.SelectableColName", e.SelectableColName);
                BeforeAddDataRow(this, e);
            }
        }

        /// <summary>
        /// 컨트롤이 포커스를 얻었을 때 발생한다. 
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus that lands on the outer container is passed to the inner grid. Re-selecting
            // the grid's current Row and Col before Focus keeps the current cell where it was
            // instead of moving it.
            m_gridControl.Select(m_gridControl.Row, m_gridControl.Col);
            m_gridControl.Focus();
        }

        /// <summary>
        /// 컨트롤이 포커스를 잃었을 때 발생한다.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// 컨트롤의 정렬이 발생하기 전에 발생한다. 
        /// </summary>
        protected void OnBeforeSort(object sender, SortColEventArgs e)
        {
            // BeforeSort and AfterSort pass the caller's SortColEventArgs through unchanged, so
            // values a subscriber sets on e reach whatever raised the sort.
            if (BeforeSort != null)
            {
                this.WriteLog("BeforeSort", "e.Cancel", e.Cancel);
                this.WriteLog("BeforeSort", "e.Col", e.Col);
                this.WriteLog("BeforeSort", "e.Handled", e.Handled);
                this.WriteLog("BeforeSort", "e.Order", e.Order);
                BeforeSort(this, e);
            }
        }

        /// <summary>
        /// 컨트롤의 정렬이 발생한 후에 발생한다. 
        /// </summary>
        protected void OnAfterSort(object sender, SortColEventArgs e)
        {
            if (AfterSort != null)
            {
                this.WriteLog("AfterSort", "e.Cancel", e.Cancel);
                this.WriteLog("AfterSort", "e.Col", e.Col);
                this.WriteLog("AfterSort", "e.Handled", e.Handled);
                this.WriteLog("AfterSort", "e.Order", e.Order);
                AfterSort(this, e);
            }
        }

        /// <summary>
        /// 편집된 값을 검증할 때 발생한다. 
        /// </summary>
        protected virtual void OnValidateEdit(object sender, ValidateEditEventArgs e)
        {
            if (ValidateEdit != null)
            {
                this.WriteLog("ValidateEdit", "e.Cancel", e.Cancel);
                this.WriteLog("ValidateEdit", "e.Checkbox", e.Checkbox);
                this.WriteLog("ValidateEdit", "e.Col", e.Col);
                this.WriteLog("ValidateEdit", "e.Row", e.Row);
                ValidateEdit(this, e);
            }
        }

        /// <summary>
        /// 편집이 종료된 셀(현재셀) 또는 콤보박스 같은 그리드에 포함된 Editer 들이 포커스를 잃었을 때 발생한다. 
        /// </summary>
        protected virtual void OnLeaveEdit(object sender, RowColEventArgs e)
        {
            if (LeaveEdit != null)
            {
                this.WriteLog("LeaveEdit", "e.Cancel", e.Cancel);
                this.WriteLog("LeaveEdit", "e.Col", e.Col);
                this.WriteLog("LeaveEdit", "e.Row", e.Row);
                LeaveEdit(this, e);
            }
        }

        /// <summary>
        /// 컨트롤에 드롭다운 박스가 화면에 보여지기 전에 발생된다. 
        /// </summary>
        protected void OnBeforePopupDropDown(object sender, SpPopupDropDownEventArgs e)
        {
            // Unlike most relays here, this one logs nothing before raising the event.
            if (BeforePopupDropDown != null)
                BeforePopupDropDown(this, e);
        }

        /// <summary>
        /// 컨트롤의 드롭다운 박스에서 선택이 완료되었을 때 발생된다. 
        /// </summary>
        protected void OnDropDownComplete(object sender, SpDropDownCompletedEventArgs e)
        {
            if (DropDownComplete != null)
            {
                this.WriteLog("DropDownComplete", "e.Cancel", e.Cancel);
                this.WriteLog("DropDownComplete", "e.Col", e.Col);
                this.WriteLog("DropDownComplete", "e.NewKeyData", e.NewKeyData);
                this.WriteLog("DropDownComplete", "e.NewValueData", e.NewValueData);
                this.WriteLog("DropDownComplete", "e.OldKeyData", e.OldKeyData);
                this.WriteLog("DropDownComplete", "e.OldValueData", e.OldValueData);
                this.WriteLog("DropDownComplete", "e.Row", e.Row);
                DropDownComplete(this, e);
            }
        }

        /// <summary>
        /// 컨트롤이 컬럼 또는 로우 헤더 셀이 클릭되었을 때 발생된다. 
        /// </summary>
        protected void OnHeaderClick(object sender, SpRowColHeaderClickEventArgs e)
        {
            if (HeaderClick != null)
            {
                this.WriteLog("HeaderClick", "e.Button", e.Button);
                this.WriteLog("HeaderClick", "e.CheckBox", e.CheckBox);
                this.WriteLog("HeaderClick", "e.Cancel", e.Cancel);
                this.WriteLog("HeaderClick", "e.Col", e.Col);
                this.WriteLog("HeaderClick", "e.Clicks", e.Clicks);
                this.WriteLog("HeaderClick", "e.HeaderType", e.HeaderType);
                this.WriteLog("HeaderClick", "e.Row", e.Row);
                this.WriteLog("HeaderClick", "e.X", e.X);
                this.WriteLog("HeaderClick", "e.Y", e.Y);
                HeaderClick(this, e);
            }
        }

        /// <summary>
        /// 컨트롤의 셀이 클릭되었을 때 발생된다.
        /// </summary>
        protected void OnCellClick(object sender, SpCellClickEventArgs e)
        {
            if (CellClick != null)
            {
                this.WriteLog("CellClick", "e.Button", e.Button);
                this.WriteLog("CellClick", "e.CheckBox", e.CheckBox);
                this.WriteLog("CellClick", "e.ClickArea", e.ClickArea);
                this.WriteLog("CellClick", "e.Col", e.Col);
                this.WriteLog("CellClick", "e.Lcacation", e.Lcacation);
                this.WriteLog("CellClick", "e.Row", e.Row);
                this.WriteLog("CellClick", "e.X", e.X);
                this.WriteLog("CellClick", "e.Y", e.Y);
                CellClick(this, e);
            }
        }

        /// <summary>
        /// 셀에서 더블클릭되기 전에 발생된다. 
        /// </summary>
        private void OnBeforeDoubleClick(object sender, SpBeforeDoubleClickEventArgs e)
        {
            // This relay is private, unlike its siblings, so derived classes cannot call it
            // directly.
            if (BeforeDoubleClick != null)
            {
                BeforeDoubleClick(this, e);
            }
        }

        /// <summary>
        /// 셀에서 더블클릭되었을 때 발생된다. 
        /// </summary>
        protected void OnDoubleClick(object sender, EventArgs e)
        {
            if (DoubleClick != null)
            {
                DoubleClick(this, e);
            }
        }

        /// <summary>
        /// 편집된 셀(현재셀)에서 키가 눌러지고 키보드 값이 중간에 전달될 때 발생한다. 
        /// </summary>
        protected void OnKeyPressEdit(object sender, KeyPressEditEventArgs e)
        {
            if (KeyPressEdit != null)
            {
                this.WriteLog("KeyPressEdit", "e.KeyChar", e.KeyChar);
                KeyPressEdit(this, e);
            }
        }

        /// <summary>
        /// 확장된 키보드 이벤트를 통해서 컨트롤의 키가 눌렸을 때 발생된다. 
        /// </summary>
        protected void OnKeyPress(object sender, KeyPressEventArgs e)
        {
            if (KeyPress != null)
            {
                this.WriteLog("KeyPress", "e.KeyChar", e.KeyChar);
                KeyPress(this, e);
            }
        }

        /// <summary>
        /// 편집된 셀(현재셀)에서 키가 눌러졌을 때 발생된다. 
        /// </summary>
        protected void OnKeyDownEdit(object sender, KeyEditEventArgs e)
        {
            if (KeyDownEdit != null)
            {
                this.WriteLog("KeyDownEdit", "e.KeyValue", e.KeyValue);
                KeyDownEdit(this, e);
            }
        }

        /// <summary>
        /// 확장된 키보드 이벤트를 통해서 컨트롤의 키가 눌렸을 때 발생된다. 
        /// </summary>
        protected void OnKeyDown(object sender, KeyEventArgs e)
        {
            // When the handle exists and a DataSource is set, any key pressed with both Ctrl and
            // Alt held opens a modal SpDebugWindow for this grid. It then marks the key handled
            // and returns, so KeyDown subscribers never see that keystroke. On an unbound grid the
            // same keys fall through to KeyDown.
            if (this.IsHandleCreated && this.DataSource != null)
            {
                if (e.Control && e.Alt)
                {
                    SpDebugWindow spDebugWindow = new SpDebugWindow(this);
                    spDebugWindow.ShowDialog();
                    e.Handled = true;
                    return;
                }
            }
            // Reached for every other key combination, and for Ctrl+Alt keys when there is no
            // handle or no DataSource.
            if (KeyDown != null)
            {
                this.WriteLog("KeyDown", "e.KeyValue", e.KeyValue);
                KeyDown(this, e);
            }
        }

        /// <summary>
        /// 편집된 셀(현재셀)에서 키가 눌러졌다가 올라왔을 때 발생된다. 
        /// </summary>
        protected void OnKeyUpEdit(object sender, KeyEditEventArgs e)
        {
            if (KeyUpEdit != null)
            {
                this.WriteLog("KeyUpEdit", "e.KeyValue", e.KeyValue);
                KeyUpEdit(this, e);
            }
        }

        /// <summary>
        /// 확장된 키보드 이벤트를 통해서 컨트롤의 키가 올라왔을 때 발생된다. 
        /// </summary>
        protected void OnKeyUp(object sender, KeyEventArgs e)
        {
            if (KeyUp != null)
            {
                this.WriteLog("KeyUp", "e.KeyValue", e.KeyValue);
                KeyUp(this, e);
            }
        }

        /// <summary>
        /// 사용자가 열이나 행을 끌어서 이동한 이후에 발생된다. 
        /// </summary>
        protected void OnAfterDragRow(object sender, DragRowColEventArgs e)
        {
            if (AfterDragRow != null)
            {
                this.WriteLog("AfterDragRow", "e.Cancel", e.Cancel);
                this.WriteLog("AfterDragRow", "e.Col", e.Col);
                this.WriteLog("AfterDragRow", "e.Position", e.Position);
                this.WriteLog("AfterDragRow", "e.Row", e.Row);
                AfterDragRow(this, e);
            }
        }

        /// <summary>
        /// 사용자가 열이나 행을 끌어서 이동한 이후에 발생된다. 
        /// </summary>
        protected void OnAfterDragColumn(object sender, DragRowColEventArgs e)
        {
            // A column move changes the column order and can change the layout, so the grid size
            // is recomputed, the column styles are saved and the footer is repainted. All of this
            // happens before subscribers are told, and it runs even when nobody subscribes.
            this.AdjustmentGridSize();
            this.SaveColumnStyles();
            m_footerControl.Invalidate();
            if (AfterDragColumn != null)
            {
                this.WriteLog("AfterDragColumn", "e.Cancel", e.Cancel);
                this.WriteLog("AfterDragColumn", "e.Col", e.Col);
                this.WriteLog("AfterDragColumn", "e.Position", e.Position);
                this.WriteLog("AfterDragColumn", "e.Row", e.Row);
                AfterDragColumn(this, e);
            }
        }

        /// <summary>
        /// 사용자가 열의 크기를 조절한 이후에 발생된다. 
        /// </summary>
        private void OnAfterResizeColumn(object sender, RowColEventArgs e)
        {
            // No public event is raised for a resize; this handler only updates the layout. These
            // log lines run unconditionally, under the key "AdjustmentGridSize".
            this.WriteLog("AdjustmentGridSize", "e.Cancel", e.Cancel);
            this.WriteLog("AdjustmentGridSize", "e.Col", e.Col);
            this.WriteLog("AdjustmentGridSize", "e.Row", e.Row);

            // Runs before the loop below, so each OriginWidth captures the column widths as they
            // stand after this adjustment.
            this.AdjustmentGridSize();

            // Once the user resizes a column, auto sizing is turned off for every column so later
            // layout passes do not undo the resize. Each column's OriginWidth is set to its own
            // current width.
            for (int i = 0; i < this.Cols.Count; i++)
            {
                this.Cols[i].AutoSize	= false;
                this.Cols[i].OriginWidth= this.Cols[i].Width;
            }

            // Called after the loop, so whatever it records already sees AutoSize turned off and
            // the new OriginWidth values.
            this.SaveColumnStyles();

            // The footer is null-checked here before it is repainted.
            if(m_footerControl != null)
                m_footerControl.Invalidate();
        }

        /// <summary>
        /// 고정셀이 표시될 때 발생된다. 
        /// </summary>
        protected void OnOwnerDrawFixedCell(object sender, OwnerDrawCellEventArgs e)
        {
            // The owner-draw relays log nothing and pass the caller's OwnerDrawCellEventArgs
            // straight to subscribers.
            if (OwnerDrawFixedCell != null)
                OwnerDrawFixedCell(this, e);
        }

        /// <summary>
        /// 일반셀이 표시될 때 발생된다. 
        /// </summary>
        protected void OnOwnerDrawCell(object sender, OwnerDrawCellEventArgs e)
        {
            if (OwnerDrawCell != null)
                OwnerDrawCell(this, e);
        }

        /// <summary>
        /// 현재 행이 변경되기 전에 발생된다. 
        /// </summary>
        protected void OnBeforeRowChange(object sender, RangeEventArgs e)
        {
            if (BeforeRowChange != null)
            {
                this.WriteLog("BeforeRowChange", "e.Cancel", e.Cancel);
                this.WriteLog("BeforeRowChange", "e.NewRange", e.NewRange);
                this.WriteLog("BeforeRowChange", "e.OldRange", e.OldRange);
                BeforeRowChange(this, e);
            }
        }

        /// <summary>
        /// 현재 행이 변경되고 나서 발생된다. 
        /// </summary>
        protected void OnAfterRowChange(object sender, RangeEventArgs e)
        {
            // AfterRowChange is raised without logging. DisplayContainer then runs after the
            // subscribers, and also when there are none, so it reflects anything a subscriber
            // changed.
            if (AfterRowChange != null)
            {
                AfterRowChange(this, e);
            }
            DisplayContainer();
        }

        /// <summary>
        /// 현재 열이 변경되기 전에 발생된다. 
        /// </summary>
        protected void OnBeforeColChange(object sender, RangeEventArgs e)
        {
            if (BeforeColChange != null)
            {
                this.WriteLog("BeforeColChange", "e.Cancel", e.Cancel);
                this.WriteLog("BeforeColChange", "e.NewRange", e.NewRange);
                this.WriteLog("BeforeColChange", "e.OldRange", e.OldRange);
                BeforeColChange(this, e);
            }
        }

        /// <summary>
        /// 현재 열이 변경되고 나서 발생된다. 
        /// </summary>
        protected void OnAfterColChange(object sender, RangeEventArgs e)
        {
            if (AfterColChange != null)
            {
                this.WriteLog("OnAfterColChange", "e.Cancel", e.Cancel);
                this.WriteLog("OnAfterColChange", "e.NewRange", e.NewRange);
                this.WriteLog("OnAfterColChange", "e.OldRange", e.OldRange);
                AfterColChange(this, e);
            }
        }

        /// <summary>
        /// 행이 그리드에 추가되고 난 후에 발생된다. 
        /// </summary>
        protected void OnAfterAddDataRow(object sender, SpAddRowEventArgs e)
        {
            if (AfterAddDataRow != null)
            {
                this.WriteLog("OnAfterAddDataRow", "e.Cancel", e.Cancel);
                this.WriteLog("OnAfterAddDataRow", "e.DataIndex", e.DataIndex);
                this.WriteLog("OnAfterAddDataRow", "e.NewDataRow", e.NewDataRow);
                this.WriteLog("OnAfterAddDataRow", "e.Row", e.Row);
                this.WriteLog("OnAfterAddDataRow", "e.Selectable", e.Selectable);
                this.WriteLog("OnAfterAddDataRow", "e.SelectableColName", e.SelectableColName);
                AfterAddDataRow(this, e);
            }
        }

        /// <summary>
        /// 코드 도움 창에서 값이 검색이 되면 발생된다. 
        /// </summary>
        protected void OnCodeHelp(object sender, SpCodeHelpEventArgs e)
        {
            if (CodeHelp != null)
            {
                this.WriteLog("CodeHelp", "e.Cancel", e.Cancel);
                this.WriteLog("CodeHelp", "e.CellAutoMoving", e.CellAutoMoving);
                this.WriteLog("CodeHelp", "e.CodeText", e.CodeText);
                this.WriteLog("CodeHelp", "e.Col", e.Col);
                this.WriteLog("CodeHelp", "e.HelpAction", e.HelpAction);
                this.WriteLog("CodeHelp", "e.HelpID", e.HelpID);
                this.WriteLog("CodeHelp", "e.HelpWindowAction", e.HelpWindowAction);
                this.WriteLog("CodeHelp", "e.InputData", e.InputData);
                this.WriteLog("CodeHelp", "e.Instance", e.Instance);
                this.WriteLog("CodeHelp", "e.MoveCol", e.MoveCol);
                this.WriteLog("CodeHelp", "e.MoveRow", e.MoveRow);
                this.WriteLog("CodeHelp", "e.OldData", e.OldData);
                this.WriteLog("CodeHelp", "e.Row", e.Row);
                this.WriteLog("CodeHelp", "e.ValueText", e.ValueText);
                CodeHelp(this, e);
            }
        }

        /// <summary>
        /// 키보드의 방향키를 통해서 셀의 위치가 변경될 때 발생된다. 
        /// </summary>
        protected void OnCellMove(object sender, SpCellMoveEventArgs e)
        {
            if (CellMove != null)
            {
                this.WriteLog("CellMove", "e.Cancel", e.Cancel);
                this.WriteLog("CellMove", "e.KeyDirection", e.KeyDirection);
                this.WriteLog("CellMove", "e.NewRange", e.NewRange);
                this.WriteLog("CellMove", "e.OldRange", e.OldRange);
                CellMove(this, e);
            }
        }

        /// <summary>
        /// 셀에 들어왔을 때 발생된다. 
        /// </summary>
        protected void OnEnterCell(object sender, EventArgs e)
        {
            if (EnterCell != null)
            {
                EnterCell(this, e);
            }
        }

        /// <summary>
        /// 셀에서 나갔을 때 발생된다. 
        /// </summary>
        protected void OnLeaveCell(object sender, EventArgs e)
        {
            if (LeaveCell != null)
            {
                LeaveCell(this, e);
            }
        }

        /// <summary>
        /// 컨트롤에서 편집이 시작되려는 시점에 발생되고 보여지기 전에 발생된다. 
        /// </summary>
        protected void OnStartEdit(object sender, RowColEventArgs e)
        {
            if (StartEdit != null)
            {
                this.WriteLog("StartEdit", "e.Cancel", e.Cancel);
                this.WriteLog("StartEdit", "e.Col", e.Col);
                this.WriteLog("StartEdit", "e.Row", e.Row);
                StartEdit(this, e);
            }
        }

        /// <summary>
        /// 셀에서 편집이 일어날 때 에디터의 위치를 표시할 때 발생된다. 
        /// </summary>
        protected void OnSetupEditor(object sender, RowColEventArgs e)
        {
            if (SetupEditor != null)
            {
                this.WriteLog("SetupEditor", "e.Cancel", e.Cancel);
                this.WriteLog("SetupEditor", "e.Col", e.Col);
                this.WriteLog("SetupEditor", "e.Row", e.Row);
                SetupEditor(this, e);
            }
        }

        /// <summary>
        /// 편집 모드가 끝이 난 경우에 발생되고 셀이나 다른 에디터를 들어가 있는 상태가 종료된 경우에 발생 
        /// </summary>
        protected void OnFinishEdit(object sender, SpFinishEditEventArgs e)
        {
            // With null arguments the method returns at once: no event is raised, and the footer,
            // binders and drop-down host are left untouched.
            if (e == null)
            {
                return;
            }
            // Subscribers run before the two try blocks, and those blocks read e.Cancel
            // afterwards. A subscriber that sets Cancel therefore skips the footer recalculation
            // and binder update, and makes the drop-down host fall back to OldData.
            if (FinishEdit != null)
            {
                this.WriteLog("FinishEdit", "e.Cancel", e.Cancel);
                this.WriteLog("FinishEdit", "e.Col", e.Col);
                this.WriteLog("FinishEdit", "e.NewData", e.NewData);
                this.WriteLog("FinishEdit", "e.OldData", e.OldData);
                this.WriteLog("FinishEdit", "e.Row", e.Row);
                FinishEdit(this, e);
            }
            try
            {
                if (e.Cancel == false)
                {
                    // Footer totals are recalculated only when the footer is both shown and
                    // created.
                    if (this.ShowFooter && m_footerControl != null)
                    {
                        m_footerControl.UpdateCalculate();
                    }
                    if (m_binders != null)
                    {
                        // Each bind manager receives the column's Name and the value now stored in
                        // the cell, read through GetData rather than taken from e.NewData. For
                        // example, an edit in row 3 of column "Qty" sends ("Qty", GetData(3,
                        // col)).
                        foreach (IBindManager bindManager in m_binders)
                        {
                            bindManager.SetModifiedData(this.Cols[e.Col].Name, this.GetData(e.Row, e.Col));
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure while updating the footer or binders is rethrown as a new Exception.
                // Its message adds the column count, Col and Row to the original message, and the
                // original exception is kept as the inner exception.
                string message = String.Format("{0}\r\n(footer관련 오류)\r\nthis.Cols.Count->{1}\r\ne.Col->{2}\r\ne.Row->{3}\r\n", exception.Message, this.Cols.Count, e.Col, e.Row);


                throw new Exception(message, exception);
            }
            try
            {
                // Only for columns with a data map, the drop-down host's SelectedItem follows the
                // outcome: OldData when the edit was cancelled, NewData when it was accepted.
                // Because of the as string cast, a non-string value such as an int 5 sets
                // SelectedItem to null.
                if (e.Cancel == true && this.Cols[e.Col].HasDataMap)
                {
                    SpIDropDownPopHost spIDropDownPopHost = this.Cols[e.Col].DropDownPopHost;
                    if (spIDropDownPopHost != null)
                        spIDropDownPopHost.SelectedItem = e.OldData as string;
                }
                else if (e.Cancel == false && this.Cols[e.Col].HasDataMap)
                {

                    SpIDropDownPopHost spIDropDownPopHost = this.Cols[e.Col].DropDownPopHost;
                    if (spIDropDownPopHost != null)
                        spIDropDownPopHost.SelectedItem = e.NewData as string;
                }
            }
            catch (Exception exception)
            {
                // This message also carries OldData, NewData and Cancel, so a failure on the
                // drop-down path can be traced to the values involved.
                string message = String.Format("{0}\r\n(ListBox관련 오류)\r\nthis.Cols.Count->{1}\r\ne.Col->{2}\r\ne.Row->{3}\r\ne.OldData->{4}\r\ne.NewData->{5}\r\ne.Cancel->{6}\r\n", exception.Message, this.Cols.Count, e.Col, e.Row, e.OldData, e.NewData, e.Cancel);
                throw new Exception(message, exception);
            }
        }



        protected override void OnNotifyMessage(System.Windows.Forms.Message m)
        {
            // Acts only on message number 5, and only when its HWnd equals the parent's handle;
            // that case calls OnParentSizeChanged. Every message, matched or not, still goes on to
            // base.OnNotifyMessage.
            if (m.Msg == 5)
            {
                Control parent = this.Parent;
                if (parent != null)
                {
                    if (parent.Handle == m.HWnd)
                    {
                        this.OnParentSizeChanged(new EventArgs());
                    }
                }
            }
            base.OnNotifyMessage(m);
        }

        /// <summary>
        /// By default this only recomputes the auto-size columns; it is virtual, so derived grids
        /// can add to it.
        /// </summary>
        protected virtual void OnParentSizeChanged(EventArgs e)
        {
            this.AdjustmentAutoSizeCol();
        }


        /// <summary>
        /// Raised from SetMenuItem after the menu items have been built, so subscribers get the
        /// finished ContextMenuStrip in e and can change it before it is shown.
        /// </summary>
        protected virtual void OnBeforeContextMenuStripShow(SpBeforeContextMenuShowEventArgs e)
        {
            if (BeforeContextMenuShow != null)
            {
                this.WriteLog("BeforeContextMenuShow", "e.Col", e.Col);
                this.WriteLog("BeforeContextMenuShow", "e.ContextMenuStrip", e.ContextMenuStrip);
                this.WriteLog("BeforeContextMenuShow", "e.Row", e.Row);
                BeforeContextMenuShow(this, e);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            // Layout is suspended while the grid size, footer and auto-size columns are
            // recomputed, so those size changes do not start nested layout passes.
            // ResumeLayout(true) afterwards runs any layout that was requested in the meantime. In
            // design mode the adjustments are skipped entirely.
            this.SuspendLayout();
            if (!this.DesignMode)
            {
                this.AdjustmentGridSize();
                this.UpdateFooterControl();
                this.AdjustmentAutoSizeCol();
            }
            base.OnLayout(e);
            this.ResumeLayout(true);
            this.Invalidate();
        }

        /// <summary>
        /// 컨트롤의 크기가 변경되었을 때 발생 
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            // In WinForms a size change raises both SizeChanged and Resize, so SetAutoSizeCol can
            // run twice for one change, here and in OnResize.
            base.OnSizeChanged(e);
            SetAutoSizeCol();
        }

        /// <summary>
        /// 컨트롤의 크기가 조절되거나 설정되었을 때 발생 
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            SetAutoSizeCol();
        }

        /// <summary>
        /// 스크롤이 일어나기 전에 발생된다. 
        /// </summary>
        private void OnBeforeScroll(object sender, RangeEventArgs e)
        {
            // Before scrolling, the footer is repainted (only when shown and created) and the
            // scroll bars are updated.
            if (this.ShowFooter && m_footerControl != null)
                m_footerControl.Invalidate();
            this.UpdateScrollBars();
        }

        /// <summary>
        /// 스크롤이 일어나고 나서 발생된다. 
        /// </summary>
        private void OnAfterScroll(object sender, RangeEventArgs e)
        {
        }
        #endregion

        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // For key-down messages, keyData combines the key code in WParam with the current
            // modifier state. The 0xFFFF mask then strips the modifier bits, so only the key code
            // is compared with SCKey_HelpWindow. For example, F2 (0x71) with Ctrl gives 0x20071,
            // which masks back to 0x71.
            if (m.Msg == CommonConst.WM_KEYDOWN)
            {
                int keyData = (int)m.WParam | (int)Control.ModifierKeys;
                if ((keyData & 0xFFFF) == (int)this.SCKey_HelpWindow)
                {
                    // On a match, the same message is sent to the inner grid's handle. Base
                    // processing below still runs afterwards, so the container handles the key as
                    // well.
                    NativeMethods.SendMessage(m_gridControl.Handle, m.Msg, m.WParam, m.LParam);
                }
            }
            else if (m.Msg == 0x7B)
            {
                // While an edit is active and an Editor exists, message 0x7B returns early and
                // never reaches base.WndProc. At any other time it is processed normally.
                if (this.IsEditing && this.Editor != null)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        #region 모두사용

        /// <summary>
        /// Creates the inner grid and footer and adds both to Controls, all between the grid's
        /// BeginInit and EndInit. The grid starts at (1,1) with zero size and no scroll bars. Any
        /// error from setting Tree.Indent is silently ignored, and the footer starts hidden. A
        /// tooltip whose parent is this grid is also created, and its Activ delegate is wired to
        /// OnActivateToolTip. ResumeLayout(false) resumes layout without forcing an immediate pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gridControl = new SpFlexGridControlBase();
            this.m_footerControl = new SpFooter();

            this.SuspendLayout();
            this.m_gridControl.BeginInit();
            // 
            // m_gridControl
            // 
            this.m_gridControl.Location = new System.Drawing.Point(1, 1);
            this.m_gridControl.Size = new System.Drawing.Size(0, 0);
            this.m_gridControl.ScrollBars = System.Windows.Forms.ScrollBars.None;

            try
            {
                this.m_gridControl.Tree.Indent = 0;
            }
            catch { }
            this.m_gridControl.Tree.LineStyle = System.Drawing.Drawing2D.DashStyle.Custom;
            this.m_gridControl.Tree.Style = C1.Win.C1FlexGrid.TreeStyleFlags.None;
            this.m_gridControl.Name = "InnerFlexGrid";
            // 
            // SpFooter
            // 
            this.m_footerControl.Location = new System.Drawing.Point(0, 0);
            this.m_footerControl.Visible = false;
            // 
            // SpFlexGrid
            // 
            this.Controls.Add(this.m_gridControl);
            this.Controls.Add(this.m_footerControl);

            //툴팁 생성
            _tooltip = new Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls.SPlusTooltip();
            _tooltip.Parent = this;
            _tooltip.Activ = new Melralia.Framework.Windows.UI.Containers.FlexGrids.Controls.SPlusTooltip.ActivateTooltip(OnActivateToolTip);
            this.Controls.Add(_tooltip);
            this.m_gridControl.EndInit();

            this.ResumeLayout(false);
        }
        #endregion

        #region ISupportInitialize 멤버

        public void BeginInit()
        {
            // m_init is set before the inner grid enters initialization.
            m_init = true;
            this.m_gridControl.BeginInit();
        }

        public void EndInit()
        {
            // The inner grid finishes first, so m_init stays true for the whole of its EndInit.
            this.m_gridControl.EndInit();
            m_init = false;
        }
        #endregion

        #region Common - IContentMenu Members

        /// <summary>
        /// Returns 0 when the context menu is disabled or the grid has no data source. Otherwise it
        /// creates the ContextMenuItemExt helper on first use and reuses it, and it sets
        /// m_callItemCount so that the next SetMenuItem call goes ahead.
        /// </summary>
        int IContextMenu.GetItemCount()
        {
            //생성된 DataSource가 없으면 컨텍스트 메뉴 x
            if (!this.UseContextMenu || !m_gridControl.HasDataSource) return 0;
            if (this.m_contextMenu == null)
                this.m_contextMenu = new ContextMenuItemExt(this);
            this.m_callItemCount = true;
            return this.m_contextMenu.GetMenuItemCount();
        }

        void IContextMenu.SetMenuItem(ContextMenuStrip menu, ToolStripMenuItem[] items)
        {
            // Without a preceding successful GetItemCount, which is also what creates
            // m_contextMenu, this does nothing. The flag is cleared at the end, so each menu build
            // needs a fresh count.
            if (!m_callItemCount)
                return;
            this.m_contextMenu.CreateContextMenuItem(ref menu, ref items, this.m_gridControl.GetWorkSpaceContext());
            // MouseRow and MouseCol let subscribers see which cell the menu was opened over.
            SpBeforeContextMenuShowEventArgs args = new SpBeforeContextMenuShowEventArgs(this.MouseRow, this.MouseCol, menu);
            this.OnBeforeContextMenuStripShow(args);
            m_callItemCount = false;
        }

        public Form GetTopParentForm()
        {
            // Starts from the immediate parent and returns the nearest ancestor that is a Form,
            // not necessarily the outermost one. It returns null when the chain ends without
            // reaching a Form.
            Control parent = this;
            while (true)
            {
                Control item = parent.Parent;
                if (item == null)
                    break;
                Form result = item as Form;
                if (result != null)
                {
                    return result;
                }
                parent = item;
            }
            return null;
        }

        private string GetTopParentFormName()
        {
            // Same walk as GetTopParentForm, but returns that form's Text, or an empty string when
            // there is no Form ancestor.
            string result = string.Empty;
            Control parent = this;
            while (true)
            {
                Control item = parent.Parent;
                if (item == null)
                    break;
                Form form = item as Form;
                if (form != null)
                {
                    result = form.Text;
                    break;
                }
                parent = item;
            }
            return result;
        }

        private string GetExcelFileName()
        {
            string parentFormName = GetTopParentFormName();
            // Year, then month, day, hour, minute and second, with the 0# format padding each to
            // at least two digits; a month of 3 becomes "03". With a four-digit year the stamp is
            // 14 digits long.
            string format = "{0}{1:0#}{2:0#}{3:0#}{4:0#}{5:0#}";
            string time;

            time = string.Format(format, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            // With no owning form, or an empty caption, the name is just the stamp plus ".xls".
            // Otherwise it is caption, underscore, stamp. The caption is not cleaned of special
            // characters here.
            if (parentFormName == null || parentFormName == string.Empty)
                return string.Format("{0}.xls", time);
            else
                return string.Format("{0}_{1}.xls", parentFormName, time);
        }

        private string GetCsvFileName()
        {
            string parentFormName = GetTopParentFormName();

            string format = "{0}{1:0#}{2:0#}{3:0#}{4:0#}{5:0#}";
            string time;

            time = string.Format(format, DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

            // Same rule as GetExcelFileName, with a ".csv" extension.
            if (parentFormName == null || parentFormName == string.Empty)
                return string.Format("{0}.csv", time);
            else
                return string.Format("{0}_{1}.csv", parentFormName, time);
        }

        private string RemoveSepecialCharOfFileName(string fileName)
        {
            // Removes / : * ? < > | and turns backslashes and double quotes into spaces. The final
            // Replace then drops every space, including those that were already in the name. For
            // example, Sales: A/B "Q1" becomes SalesABQ1.
            string result = fileName.Replace("/", "").Replace('\\', ' ')
                        .Replace(":", "").Replace("*", "")
                        .Replace("?", "").Replace("<", "")
                        .Replace(">", "").Replace("|", "").Replace('"', ' ');
            return result.Replace(" ", "");
        }



        private string GetFixedFileName(string path, string fileName)
        {
            // The name is taken from the excelFileName field, not from the fileName parameter.
            // When that field is null or empty, fileName is returned unchanged.
            if (!string.IsNullOrEmpty(excelFileName))
            {
                string exceptSpecialFileName = RemoveSepecialCharOfFileName(excelFileName);

                DirectoryInfo dirInfo = new DirectoryInfo(path);
                if (dirInfo != null)
                {
                    // Lists only the top level of path. A match is any .xls file whose name
                    // contains the cleaned name anywhere, so both "Report.xls" and
                    // "OldReport(3).xls" match "Report".
                    FileInfo[] fiArr = dirInfo.GetFiles("*" + exceptSpecialFileName + "*.xls", SearchOption.TopDirectoryOnly);

                    // If nothing matches, the cleaned name is used without a number.
                    if (fiArr == null || fiArr.Length < 1)
                        return exceptSpecialFileName + ".xls";

                    // Numbering starts at 1, so once any file matches, the result always carries a
                    // number. Each candidate "name(n)" is checked against every listed file name
                    // by substring. For example, with Report.xls and Report(1).xls present, (1) is
                    // taken and (2) is free, giving Report(2).xls.
                    int fileNumber = 1;
                    bool isHaveFileNumber = true;
                    bool isHaveSameFileName = false;
                    string rtnFileName = exceptSpecialFileName;
                    while (isHaveFileNumber)
                    {
                        isHaveSameFileName = false;
                        rtnFileName = string.Format("{0}({1})", exceptSpecialFileName, fileNumber);

                        foreach (FileInfo fileInfo in fiArr)
                        {
                            if (fileInfo.Name.Contains(rtnFileName))
                            {
                                isHaveSameFileName = true;
                            }
                        }

                        if (isHaveSameFileName == false)
                        {
                            break;
                        }
                        fileNumber++;
                    }
                    return rtnFileName + ".xls";
                }
            }
            return fileName;
        }

        #endregion

        public void Export_Excel()
        {
            // Public entry point that does nothing except call ExportExcel.
            ExportExcel();
        }
    }
}
