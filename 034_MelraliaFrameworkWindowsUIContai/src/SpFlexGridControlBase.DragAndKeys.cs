/*
 * Extends the grid's drawing, resize, grid-change and keyboard handling. Key presses first pass
 * through OnKeyDown, which records the start cell, runs custom navigation, check-pen, checkbox,
 * backspace, paste, copy and code-help behaviour, and otherwise defers to the base grid. OnKeyUp
 * then raises a single row/column change event from that recorded start cell to wherever the
 * cursor ended up. While a cell editor is open, OnKeyDownEdit and OnKeyPressEdit adjust
 * middle-date text and send keys back to the grid window so OnKeyDown performs the move. Shared
 * flags such as m_isKeyPending, m_bKeydownEditingMsg, m_bPreserveGridChangeEvent and
 * isKeydownEvent link these handlers and guard against re-entry.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;

using System.Diagnostics;
using System.Drawing.Text;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGridControlBase : C1FlexGrid
    {
        #region Grid Events Method Override..

        /// <summary>
        /// Draws the sides chosen by the side flags in the given color, and draws nothing when the
        /// color is one of the two selection back colors. Left and top lines sit one pixel outside
        /// the rectangle, while right and bottom lines sit on its last inner pixel. For example,
        /// for rect (10,20,30,15) the left line is at x=9 from y=20 to 33, the top line at y=19
        /// from x=10 to 38, the right line at x=39 and the bottom line at y=34.
        /// </summary>
        internal void DrawCellBorder(Graphics g, Rectangle rect, SpBorderSideEnum side, Color color)
        {
            if (color == SpGridColors.CellSelectionBackColor) return;
            if (color == SpGridColors.RowSelectionBackColor) return;

            // The pen is disposed when the block ends, so each call creates and releases its own
            // pen.
            using (Pen pen = new Pen(color))
            {
                if ((side & SpBorderSideEnum.Left) != 0) g.DrawLine(pen, rect.X - 1, rect.Y, rect.X - 1, rect.Y + rect.Height - 2);
                if ((side & SpBorderSideEnum.Top) != 0) g.DrawLine(pen, rect.Left, rect.Top - 1, rect.Right - 2, rect.Top - 1);
                if ((side & SpBorderSideEnum.Right) != 0) g.DrawLine(pen, rect.X + rect.Width - 1, rect.Y, rect.X + rect.Width - 1, rect.Y + rect.Height - 2);
                if ((side & SpBorderSideEnum.Bottom) != 0) g.DrawLine(pen, rect.Left, rect.Bottom - 1, rect.Right - 2, rect.Bottom - 1);
            }
        }

        /// <summary>
        /// Cancels resizing of any column that has a checkbox. Because it returns before the base
        /// call, handlers attached to the base event are not notified for those columns.
        /// </summary>
        protected override void OnBeforeResizeColumn(RowColEventArgs e)
        {
            //  CheckBox Column 인 경우에는 사이즈를 조절하지 못하도록 방지
            if (Columns[e.Col].HasCheckBox)
            {
                e.Cancel = true;
                return;
            }

            base.OnBeforeResizeColumn(e);
        }

        /// <summary>
        /// This override and the drag and drop overrides that follow only forward to the base grid,
        /// so behaviour there is the base grid's own.
        /// </summary>
        protected override void OnAfterResizeColumn(RowColEventArgs e)
        {
            base.OnAfterResizeColumn(e);
        }

        protected override void OnBeforeDragRow(DragRowColEventArgs e)
        {
            base.OnBeforeDragRow(e);
        }

        protected override void OnAfterDragRow(DragRowColEventArgs e)
        {
            base.OnAfterDragRow(e);
        }

        protected override void OnBeforeDragColumn(DragRowColEventArgs e)
        {
            base.OnBeforeDragColumn(e);
        }

        protected override void OnAfterDragColumn(DragRowColEventArgs e)
        {
            base.OnAfterDragColumn(e);
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
        }

        protected override void OnDragLeave(EventArgs e)
        {
            base.OnDragLeave(e);
        }

        protected override void OnDragOver(DragEventArgs e)
        {
            base.OnDragOver(e);
        }

        protected override void OnStartDrag(DragEventArgs e)
        {
            base.OnStartDrag(e);
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            base.OnQueryContinueDrag(qcdevent);
        }

        /// <summary>
        /// Refreshes row numbering and checkbox cells after rows are added, removed or the layout
        /// changes. The two early returns above the try leave out the base notification, while a
        /// return inside the try still reaches the base call through the finally block.
        /// </summary>
        protected override void OnGridChanged(object sender, GridChangedEventArgs e)
        {
            // m_bPreserveGridChangeEvent is set below around DisplayNumbering, so change events
            // raised by that renumbering return here instead of recursing.
            if (m_init || m_bPreserveGridChangeEvent) return;

            // A full-grid repaint with every bound at -1 is dropped here without refreshing and
            // without calling the base handler.
            if (e.r1 == -1 && e.r2 == -1 && e.c1 == -1 && e.c2 == -1 && e.GridChangedType == GridChangedTypeEnum.RepaintGrid)
            {
                // 이벤트는 RowInserted, 즉 행추가시 발생함. 성능상 문제가 있기 때문에 강제로 넘김.
                return;
            }

            try
            {
                switch (e.GridChangedType)
                {
                    case GridChangedTypeEnum.RowAdded:
                        {
                            #region Process
                            // Additions inside the fixed header rows need no numbering or checkbox
                            // refresh.
                            if (e.r1 < Rows.Fixed)
                            {
                                return;
                            }

                            // Runs only when at least one scrollable row exists. The flag keeps
                            // DisplayNumbering and DisplayCheckBoxColumn from triggering nested
                            // grid-change handling.
                            if (Rows.Count > Rows.Fixed)
                            {
                                m_bPreserveGridChangeEvent = true;

                                //  이벤트 발생에 의한 간헐적인 오류로 인해 수정함.
                                if (m_allowNumbering)
                                {
                                    DisplayNumbering(-1);
                                }

                                // Only the added row, e.r1, has its checkbox cell refreshed, while
                                // numbering is redone for every row.
                                DisplayCheckBoxColumn(e.r1);

                                m_bPreserveGridChangeEvent = false;
                            }
                            #endregion

                            break;
                        }
                    case GridChangedTypeEnum.RowRemoved:
                        {
                            #region Process
                            // During a batch removal (m_bBatchRemoveRow) the per-row renumbering
                            // and selection notification are skipped.
                            if (!m_bBatchRemoveRow)
                            {
                                m_bPreserveGridChangeEvent = true;

                                //  이벤트 발생에 의한 간헐적인 오류로 인해 수정함.
                                if (m_allowNumbering)
                                {
                                    DisplayNumbering(-1);
                                }

                                m_bPreserveGridChangeEvent = false;

                                // Only checked when at least two scrollable rows remain. For
                                // example, with 1 fixed row, Rows.Count must be 3 or more.
                                if (Rows.Count > Rows.Fixed + 1)
                                {
                                    // When the removed row index equals the current row, a base
                                    // after-change event is raised with the range from
                                    // GetCellRange(-1, -1) and the current cell, but only when
                                    // their top-left row or column differ.
                                    if (e.r1 == this.Row)
                                    {
                                        CellRange beforeSelection = this.GetCellRange(-1, -1);
                                        CellRange afterSelection = this.GetCellRange(this.Row, this.Col);

                                        if (beforeSelection.c1 != afterSelection.c1 || beforeSelection.r1 != afterSelection.r1)
                                            base.OnAfterRowColChange(new RangeEventArgs(beforeSelection, afterSelection));
                                    }
                                }
                            }
                            #endregion

                            break;
                        }
                    // Redraw is switched off while the numbering is rebuilt and switched back on
                    // afterwards.
                    case GridChangedTypeEnum.LayoutChanged:
                        {
                            if (m_allowNumbering)
                            {
                                this.Redraw = false;

                                m_bPreserveGridChangeEvent = true;

                                //  이벤트 발생에 의한 간헐적인 오류로 인해 수정함.
                                DisplayNumbering(-1);

                                m_bPreserveGridChangeEvent = false;

                                this.Redraw = true;
                            }
                            break;
                        }
                }//switch
            }
            catch (System.Exception exception)
            {
                throw exception;
            }
            finally
            {
                base.OnGridChanged(sender, e);
            }
        }
        /// <summary>
        /// DataSource의 상태 정보를 보여주는 Dialog를 Show 합니다.
        /// </summary>
        private void ShowDataSourceView()
        {
            // Only a DataTable source opens the dialog; any other source type, or no source, does
            // nothing.
            DataTable dt = this.DataSource as DataTable;
            if (dt != null)
            {
                // The dialog is modal and is disposed when it closes.
                using (SpDataViewWnd viewWnd = new SpDataViewWnd())
                {
                    viewWnd.SetDataSource(dt);
                    viewWnd.ShowDialog();
                }
            }
            dt = null;
        }

        /// <summary>
        /// 컬럼에 대한 정보를 보여주는 Dialog를 Show 합니다.
        /// </summary>
        private void ShowColumnInfoView()
        {
            // Shows the grid's column collection in a modal dialog.
            SpColsView colWnd = new SpColsView();
            colWnd.Columns = this.Columns;
            colWnd.ShowDialog();
        }

        #endregion

        #region KeyDown/KeyPress/KeyUp/KeyDownEdit/KeyPressEdit Override

        /// <summary>
        /// 키보드를 눌러 Grid를 떠날때, Leave 이벤트를 발생시켜 처리 하도록 처리하였으나 Val_를 사용하지 않는  프로그램에서는 이벤트가 발생 하지 않아 처리 되지 않아
        /// KeyUp에 추가 시킴.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // IME process keys are ignored entirely, including the base handler.
            if (e.KeyCode == Keys.ProcessKey) return;

            base.OnKeyUp(e);

            // m_isKeyPending was set in OnKeyDown with the cell where the key went down. The
            // change event is raised here once per key press, from that start cell to the current
            // cell.
            if (m_isKeyPending)
            {
                m_isKeyPending = false;

                CellRange pKeyDown = new CellRange();
                pKeyDown.c1 = m_nKeydownStartCol;
                pKeyDown.r1 = m_nKeyDownStartRow;
                pKeyDown.c2 = m_nKeydownStartCol;
                pKeyDown.r2 = m_nKeyDownStartRow;

                CellRange after = new CellRange();
                after.c1 = this.Col;
                after.r1 = this.Row;
                after.c2 = this.Col;
                after.r2 = this.Row;

                // The raise flag is forced on only for this call and then put back, so the
                // caller's setting survives the synthetic event.
                bool beforeChangeCellRaiseEvent = m_isRaiseRowColChangeEvent;

                if (!beforeChangeCellRaiseEvent) m_isRaiseRowColChangeEvent = true;

                this.OnAfterRowColChange(new RangeEventArgs(pKeyDown, after));

                m_isRaiseRowColChangeEvent = beforeChangeCellRaiseEvent;
            }
        }

        /// <summary>
        /// Holds the search column items given to each new find dialog; null leaves the dialog's
        /// own items.
        /// </summary>
        internal String[] FindItemText
        {
            get { return findItems; }
            set { findItems = value; }
        }

        /// <summary>
        /// Ctrl+F의 키 입력에 의해 발생되는 SpFindDlg Show 함수입니다.
        /// </summary>
        internal void ShowFindDialog()
        {
            // An already open dialog is detached from FindDlgClosed and disposed. FindDlgClosed
            // therefore does not run for it, and the last saved search state is kept.
            if (findDlg != null && isFindDlgShow)
            {
                findDlg.FormClosed -= FindDlgClosed;
                findDlg.Dispose();
                findDlg = null;
                isFindDlgShow = false;
            }

            // Always true at this point, because the block above clears isFindDlgShow. Each Ctrl+F
            // builds a fresh dialog.
            if (!isFindDlgShow)
            {
                findDlg = new SpFindDlg();
                if (FindItemText != null)
                {
                    // 사용자 설정 검색 키
                    findDlg.FindColItems = FindItemText;
                }
                Form frmTop = this.GetTopLevelForm();
                // Centres the dialog's size within the grid's client area and converts the result
                // to screen coordinates.
                Rectangle rect = this.RectangleToScreen(GridUtil.CenterInRect(this.ClientRectangle, findDlg.Size));
                findDlg.Location = new Point(rect.X, rect.Y); // 검색창은 항상 그리드 정중앙에서 뜸.
                findDlg.Grid = this;
                // Restores the selected index, text and history captured by FindDlgClosed the last
                // time a dialog closed.
                findDlg.SelectedIndex = findDlgSelectedIndex;
                findDlg.SelectedText = findDlgSelectedText;
                findDlg.TextItems = textItems;
                findDlg.FormClosed += new FormClosedEventHandler(FindDlgClosed);
                // Modeless: the grid keeps input while the dialog is open, and its owner is the
                // form found by GetTopLevelForm.
                findDlg.Show(frmTop);
                isFindDlgShow = true;
            }
        }
        /// <summary>
        /// Walks up the parent chain and returns the first ancestor that is a Form, which can be a
        /// nested form and not the outermost one. Returns null when no ancestor is a Form.
        /// </summary>
        private Form GetTopLevelForm()
        {
            Form frm = null;

            for (Control ctrl = this.Parent; ctrl != null; ctrl = ctrl.Parent)
            {
                if (ctrl as Form != null)
                {
                    frm = ctrl as Form;
                    break;
                }
            }

            return frm;
        }

        /// <summary>
        /// SpFindDlg가 종료될때 Text를 저장 시키고 Dialog종료를 알림.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FindDlgClosed(object sender, FormClosedEventArgs e)
        {
            // Saves the dialog's search state into fields so the next ShowFindDialog can restore
            // it.
            findDlgSelectedIndex = findDlg.SelectedIndex;
            findDlgSelectedText = findDlg.SelectedText;
            textItems = findDlg.TextItems;
            isFindDlgShow = false;
        }

        /// <summary>
        /// 키보드에 의해 Grid 이벤트 발생시 실행 됨.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Escape is ignored once the control is disposed; other keys still go through the
            // checks below.
            Keys key = e.KeyCode;
            if (key == Keys.Escape && this.IsDisposed) return;

            bool isShift = (ModifierKeys & Keys.Shift) != 0;
            bool isControl = (ModifierKeys & Keys.Control) != 0;
            bool isAlt = (ModifierKeys & Keys.Alt) != 0;


            int row = this.Row;
            int col = this.Col;

            // Kana, hanja and IME process keys are swallowed so that IME composition does not
            // trigger grid navigation.
            if (key == Keys.ProcessKey || key == Keys.KanaMode || key == Keys.HanjaMode)
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
            else
            {
                try
                {
                    // isKeydownEvent blocks re-entry while a key is being handled, for example
                    // from keys posted back to this window; the finally block always clears it.
                    if (isKeydownEvent) return;

                    // Keys are ignored until binding has completed and while the cursor is on a
                    // fixed row.
                    if (!m_bindingComplete) return;

                    if (row < Rows.Fixed) return;

                    lock (this)
                    {
                        // Ctrl+F opens the find dialog before any other key rule is applied.
                        if (e.Control && key == Keys.F)
                        {
                            ShowFindDialog();
                            e.Handled = true;
                            return;
                        }

                        bool isMove = true;
                        m_startEditingCancel = false;

                        isKeydownEvent = true;

                        #region Check Return..
                        // With PreventModifiedKeyMove set, Ctrl combined with PageUp, PageDown,
                        // Home, End or an arrow key is swallowed, so no jump happens.
                        if (PreventModifiedKeyMove)
                        {
                            if (e.Control)
                            {
                                if (e.KeyCode == Keys.PageUp ||
                                    e.KeyCode == Keys.PageDown ||
                                    e.KeyCode == Keys.End ||
                                    e.KeyCode == Keys.Home ||
                                    e.KeyCode == Keys.Left ||
                                    e.KeyCode == Keys.Up ||
                                    e.KeyCode == Keys.Right ||
                                    e.KeyCode == Keys.Down)
                                {
                                    e.Handled = true;
                                    e.SuppressKeyPress = true;
                                    return;
                                }
                            }
                        }
                        #endregion

                        #region Check Check Pen
                        // Check-pen keys only act on non-node rows. Ctrl+P marks the row with the
                        // last pen color, and Ctrl+Shift+P clears a mark that is already there.
                        if (this.UseCheckPen && !this.Rows[row].IsNode)
                        {
                            bool needToCancel = false;

                            if (e.Control && !e.Shift && !e.Alt && key == Keys.P)
                            {
                                SetCheckPenColor(row, m_lastCheckPenColor);
                                needToCancel = true;
                            }

                            Color color = GetCheckPenColor(row);
                            if (!color.IsEmpty)
                            {
                                if (e.Shift && e.Control && !e.Alt && key == Keys.P)
                                {
                                    SetCheckPenColor(row, Color.Empty);
                                    needToCancel = true;
                                }
                            }

                            if (needToCancel)
                            {
                                e.SuppressKeyPress = true;
                                e.Handled = true;
                                return;
                            }
                        }
                        #endregion

                        // Records the cell where the first key went down; OnKeyUp uses it as the
                        // start of the change event. The help-window key is not recorded.
                        if (!this.m_isKeyPending && key != this.SCKey_HelpWindow)
                        {
                            this.m_isKeyPending = true;
                            this.m_nKeydownStartCol = col;
                            this.m_nKeyDownStartRow = row;
                        }

                        // Tab is not handled here and reaches base.OnKeyDown at the end of the
                        // block.
                        if (key == Keys.Tab)
                        {
                            // Tab 키는 기본 처리에 맡김.
                        }
                        else if (key == Keys.Return || key == Keys.Return || key == Keys.Right)
                        {
                            SpKeyDirectionEnum kDirection = SpKeyDirectionEnum.Right;

                            if (key == Keys.Return || key == Keys.Return) kDirection = SpKeyDirectionEnum.Enter;

                            if (key == Keys.Return || key == Keys.Return)
                            {

                                // On a column with EnterKeyCodeHelp, a user Enter posts an F2
                                // key-down to this window and stops. When m_bKeydownEditingMsg is
                                // set, the Enter was sent by OnKeyDownEdit after an edit, so the
                                // help step is skipped.
                                if (!this.m_bKeydownEditingMsg && this.Columns[col].EnterKeyCodeHelp)
                                {
                                    bool bpost = NativeMethods.PostMessage(this.Handle, CommonConst.WM_KEYDOWN, (int)Keys.F2, 0);
                                    this.m_bKeydownEditingMsg = false;
                                    e.SuppressKeyPress = true;
                                    return;
                                }

                                // In edit layout, Enter on the last editable cell adds a new data
                                // row if AllowAddRow is set and the column is not a required input
                                // left empty.
                                base.OnKeyDown(e);
                                if ((LayoutMode & SpGridLayoutModeEnum.Edit) == SpGridLayoutModeEnum.Edit)
                                {
                                    if (col == this.GetLastEditCol() && row == this.GetLastEditRow())
                                    {
                                        bool ok = true;
                                        object o = this.GetData(row, col);
                                        String data = o == null ? String.Empty : o.ToString();
                                        // 필수 입력 컬럼이 비어 있으면 행을 추가하지 않음.
                                        if (this.Columns[col].RequireInput && data == String.Empty)
                                            ok = false;

                                        // AddRow 설정이 되어있는 경우에만 행 추가 동작 수행함.
                                        if (ok && this.AllowAddRow)
                                            AddDataRow();
                                    }
                                }
                            }

                            // Marks that editing should not start from this key, then moves the
                            // cell unless the base handler already handled the key.
                            m_startEditingCancel = true;

                            if (!e.Handled)
                                isMove = MoveCell(kDirection, row, col);

                            e.Handled = true;
                            e.SuppressKeyPress = true;

                            // When Enter could not move the cell, the row/column change flag is
                            // switched on.
                            if (key == Keys.Return && !isMove)
                            {
                                if (!m_isRaiseRowColChangeEvent)
                                    m_isRaiseRowColChangeEvent = true;
                            }

                            return;
                        }
                        else if (key == Keys.Left)
                        {
                            isMove = MoveCell(SpKeyDirectionEnum.Left, row, col);

                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.Up)
                        {
                            isMove = MoveCell(SpKeyDirectionEnum.Up, row, col);

                            // After a vertical move, the new current row is repainted across the
                            // visible columns from LeftCol to RightCol.
                            if (isMove)
                                base.Invalidate(this.Row, this.LeftCol, this.Row, this.RightCol);

                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.Down)
                        {
                            isMove = MoveCell(SpKeyDirectionEnum.Down, row, col);

                            if (isMove)
                                base.Invalidate(this.Row, this.LeftCol, this.Row, this.RightCol);

                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.Prior || key == Keys.Prior)
                        {
                            // With Ctrl held the key is swallowed without moving, so the isControl
                            // passed to MoveCell is always false here.
                            if (!isControl) isMove = MoveCell(SpKeyDirectionEnum.PageUp, row, col, isControl);
                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.Next || key == Keys.Next)
                        {
                            if (!isControl) isMove = MoveCell(SpKeyDirectionEnum.PageDown, row, col, isControl);
                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.Home)
                        {
                            // Home goes to the first cell of the row, and Ctrl+Home to the
                            // top-left cell. End and Ctrl+End work the same way toward the right
                            // and bottom.
                            isMove = MoveCell(isControl ? SpKeyDirectionEnum.TopLeftCell : SpKeyDirectionEnum.LeftCell, row, col, isControl);
                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.End)
                        {
                            isMove = MoveCell(isControl ? SpKeyDirectionEnum.BottomRightCell : SpKeyDirectionEnum.RightCell, row, col, isControl);
                            e.Handled = true;
                            return;
                        }
                        else if (key == Keys.Space)
                        {
                            // On an editable checkbox column of a non-node row, Space toggles the
                            // check unless the column is EditSkip. The toggle happens after the
                            // before-check event allows it, and the changed event then reports the
                            // new state.
                            if (this.AllowEditing && base.Cols[col].AllowEditing && this.Columns[col].HasCheckBox)
                            {
                                SpRowStateEnum drsTemp = this.GetDataRowState(row);

                                if (!this.Rows[row].IsNode)
                                {
                                    if (!this.Columns[col].EditSkip)
                                    {
                                        CheckEnum eBeforeChecked = GetCellCheck(row, col);

                                        // A cancel from the before-check handler leaves the check
                                        // unchanged and swallows the key.
                                        bool isCancel = RaiseBeforeCellCheck(row, col, eBeforeChecked);

                                        if (isCancel)
                                        {
                                            e.Handled = true;
                                            e.SuppressKeyPress = true;
                                            return;
                                        }

                                        if (col == base.Cols.Fixed && drsTemp != SpRowStateEnum.Added)
                                            this.SetCellCheck(row, col, eBeforeChecked == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);
                                        else
                                            this.SetCellCheck(row, col, eBeforeChecked == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked);

                                        RaiseChangedChecked(row, col, this.GetCellCheck(row, col));
                                    }

                                    base.OnKeyDown(e);
                                    e.SuppressKeyPress = true;
                                    return;
                                }
                            }
                            // In other columns the base grid handles Space first. If it did not,
                            // editing starts on an editable column with empty text, so the space
                            // itself is not left in the editor.
                            base.OnKeyDown(e);
                            if (!e.Handled)
                            {
                                if (base.Cols[col].AllowEditing)
                                {
                                    StartEditing();

                                    if (this.Editor != null)
                                    {
                                        this.Editor.Text = string.Empty;// SpaceKey 입력 시 Editor에 공백이 남지 않도록 Text를 비움.
                                    }
                                }
                            }
                            else
                                this.FinishEditing(true);

                            return;
                        }
                        else if (key == Keys.Back)
                        {
                            // Backspace only takes this path for text, masked and numeric editors.
                            // It opens the editor with the displayed text minus its last
                            // character, for example "1234" becomes "123", and then continues to
                            // base.OnKeyDown below.
                            bool isEditableContents = ((this.Columns[col].EditorType == SpEditorTypeEnum.MaskedEditBox ||
                                                       this.Columns[col].EditorType == SpEditorTypeEnum.NumbericTextBox) ||
                                                        (this.Columns[col].EditorType == SpEditorTypeEnum.TextBox));

                            if (isEditableContents && this.AllowEditing && this.Columns[col].AllowEditing)
                            {
                                String text = this.GetDataDisplay(row, col);
                                this.StartEditing();

                                if (text.Length > 0)
                                {
                                    TextEditorBase te = this.Editor as TextEditorBase;
                                    if (te != null)
                                    {
                                        te.Clear();
                                        te.Text = text.Substring(0, text.Length - 1);

                                        // The caret is placed at the end only for columns without
                                        // a mask type.
                                        if (this.Columns[col].MaskType == SpMaskTypeEnum.None)
                                            te.SelectionStart = te.Text.Length;
                                    }
                                    else
                                    {
                                        TextBox tb = this.Editor as TextBox;
                                        if (tb != null)
                                        {
                                            tb.Clear();
                                            tb.Text = text.Substring(0, text.Length - 1);
                                        }
                                    }
                                }
                            }
                        }
                        else if (this.AllowEditing && base.Cols[col].AllowEditing && (!this.Columns[col].EditSkip && (e.Alt && e.KeyCode == Keys.F1)))
                        {
                            // Alt+F1 starts editing as if by mouse. A caret at position 0 moves to
                            // CHECKBOXCELL_WIDTH on number columns, or to the end of the text
                            // otherwise.
                            this.startEditAction = SpCellStartActionEnum.Mouse;
                            this.StartEditing();

                            TextEditorBase te = this.Editor as TextEditorBase;
                            if (te != null)
                            {
                                if (te.SelectionStart == 0)
                                {
                                    if (this.Columns[col].HasNumberCol)
                                        te.SelectionStart = CHECKBOXCELL_WIDTH;
                                    else te.SelectionStart = te.Text.Length;
                                }

                                te.SelectionLength = 0;
                            }

                            return;
                        }
                        else if (key == SCKey_HelpWindow)
                        {
                            // The help-window key never starts editing. On a code-help column it
                            // raises the code help with the current value, and if no handler
                            // handles it the cursor moves one cell right.
                            this.m_startEditingCancel = true;

                            if (this.AllowEditing && base.Cols[col].AllowEditing && !this.Columns[col].EditSkip && this.Columns[col].HasCodeHelp)
                            {
                                this.m_oldData = this.GetData(row, col);

                                bool handled = this.RaiseCodeHelp(SpCodeHelpActionEnum.HelpWindow, row, col, null, this.m_oldData, SpHelpWindowActionEnum.F2);
                                if (handled) return;

                                if (!handled) this.MoveCell(SpKeyDirectionEnum.Right, row, col, false);
                            }
                            else
                            {
                                e.Handled = true;
                                e.SuppressKeyPress = true;
                            }
                            return;
                        }
                        else if (e.Control && key == Keys.V)
                        {
                            // Ctrl+V reads plain text from the clipboard. Without text, or on a
                            // non-editable column, the key falls through to base.OnKeyDown.
                            string plainText = null;
                            IDataObject data = Clipboard.GetDataObject();
                            if (data != null && data.GetDataPresent(typeof(String)))
                            {
                                plainText = (String)data.GetData(typeof(String));
                            }

                            if (plainText != null)
                            {
                                //  edit가 Locking 되는 Column에도 엔터키에 의해 넘어 갈 수 있기 때문에
                                //  편집이 가능한 컬럼인지 한번 더 체크해 줘야 함.
                                if (this.AllowEditing && this.Columns[col].AllowEditing)
                                {
                                    this.m_startEditingCancel = false;

                                    StartEditing();

                                    System.Windows.Forms.TextBox editor = this.Editor as System.Windows.Forms.TextBox;

                                    // Text longer than MaxLength is cut before tabs and line
                                    // breaks are removed. For example, with MaxLength 5,
                                    // "ab\tcdefg" becomes "ab\tcd" and then "abcd".
                                    if (this.Columns[col].MaxLength > 0)
                                    {
                                        if (this.Columns[col].MaxLength < plainText.Length)
                                            plainText = plainText.Substring(0, this.Columns[col].MaxLength);
                                    }

                                    // The text is written only when the editor is a TextBox;
                                    // FinishEditing then commits it to the cell.
                                    if (editor != null)
                                    {
                                        plainText = plainText.Replace("\t", "");
                                        plainText = plainText.Replace("\r", "");
                                        plainText = plainText.Replace("\n", "");
                                        editor.Text = plainText;
                                    }

                                    this.FinishEditing();

                                    return;
                                }
                            }
                        }
                        else if (e.Control && key == Keys.C)
                        {
                            // Ctrl+C copies the cell value only when no editor is open and the
                            // value is not blank; otherwise the key goes to the base grid.
                            if (this.Editor == null)
                            {
                                object o = this.GetData(row, col);

                                if (o != null)
                                {
                                    String data = o.ToString();

                                    if (data.Trim() != string.Empty)
                                    {
                                        // Password columns copy password characters of the same
                                        // length. For example, "abc" is padded to "abc***" and its
                                        // second half "***" is copied.
                                        if (this.Columns[col].UsePasswordChar)
                                        {
                                            data = data.PadRight(data.Length * 2, this.Columns[col].PasswordChar);
                                            data = data.Substring(data.Length / 2);
                                        }

                                        Clipboard.SetText(data);
                                        return;
                                    }
                                }
                            }
                        }

                        // Keys not consumed above go to the base grid, and Escape also clears the
                        // pending start cell so OnKeyUp raises no change event.
                        base.OnKeyDown(e);
                        if (e.KeyCode == Keys.Escape)
                            this.m_isKeyPending = false;
                    }//lock
                }
                catch (Exception exception)
                {
                    // The exception is traced and offered to the exception manager. If the manager
                    // does not report it as handled, the key is marked handled and the exception
                    // is thrown again; otherwise it is dropped.
                    TraceUtil.TraceExceptionCatched(exception);
                    if (!SpExceptionManager.RaiseExceptionCatched(this, exception))
                    {
                        e.Handled = true;
                        throw exception;
                    }
                }
                finally
                {
                    isKeydownEvent = false;
                }
            }
        }

        /// <summary>
        /// SetCellEditor 을 사용하여 생성된 Editor에서 KeyDown 이벤트가 발생시 사용됨.
        /// SetCellEditor 시스템 컨트롤을 사용하는 경우 동작하지 않음.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnKeyDownEdit(KeyEditEventArgs e)
        {
            // Handles keys pressed inside an open cell editor. Nothing happens for fixed cells,
            // and the base handler is not called for them.
            int row = e.Row;
            int col = e.Col;

            if (row < Rows.Fixed || col < base.Cols.Fixed) return;

            switch (e.KeyCode)
            {
                // Navigation keys close the editor. When FinishEditing succeeds, the same key is
                // sent to the grid window so OnKeyDown performs the move.
                case Keys.Prior:
                case Keys.Next:
                case Keys.End:
                case Keys.Home:
                case Keys.Up:
                case Keys.Down:
                    {
                        if (base.FinishEditing()) NativeMethods.SendMessage(this.Handle, CommonConst.WM_KEYDOWN, (int)e.KeyCode, 0);

                        e.Handled = true;
                        break;
                    }
                default:
                    {
                        TextBox editor = this.Editor as TextBox;
                        // Enter is handled here only when KeyActionEnter is None. It commits the
                        // edit, sometimes after padding a middle date, and then sends Enter back
                        // to the grid.
                        if (KeyActionEnter == KeyActionEnum.None && (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return))
                        {
                            bool isFinish = false;
                            if (editor != null)
                            {
                                if (editor.GetType() == typeof(SpMaskedEditor))
                                {
                                    SpMaskTypeEnum maskType = ((SpMaskedEditor)editor).MaskType;
                                    // For date masks, blank text or any date type other than
                                    // MiddleDate is committed directly. A MiddleDate may first be
                                    // padded, depending on the caret position.
                                    if (maskType == SpMaskTypeEnum.FullDate || maskType == SpMaskTypeEnum.MiddleDate || maskType == SpMaskTypeEnum.ShortDate)
                                    {
                                        string src = ((SpMaskedEditor)editor).Text.Replace("_", " ");

                                        if (src.Trim() == String.Empty)
                                            isFinish = base.FinishEditing(false);
                                        else
                                        {
                                            if (maskType != SpMaskTypeEnum.MiddleDate)
                                                isFinish = base.FinishEditing(false);
                                            else
                                            {
                                                try
                                                {
                                                    //	YYYY.M.D
                                                    int location = editor.SelectionStart;
                                                    int select_length = editor.SelectionLength;
                                                    // Padding applies only when no text is selected. The
                                                    // underscores in the mask have already been turned
                                                    // into spaces in src.
                                                    if (select_length == 0)
                                                    {
                                                        switch (location)
                                                        {
                                                            // With the caret after the first character and
                                                            // non-blank text, the text becomes "0" plus that
                                                            // character and the caret moves to position 3.
                                                            // Editing stays open because isFinish remains false.
                                                            case 1: // "2005. _._"
                                                                if (src.Trim().Length != 0)
                                                                {
                                                                    editor.Text = "0" + src.Substring(0, 1);
                                                                    editor.SelectionStart = location + 2;
                                                                }
                                                                break;
                                                            case 2: // "2005.1_._"
                                                                if (src[0] == ' ')
                                                                {
                                                                    editor.Text = "0" + src.Substring(0, 1);
                                                                    editor.SelectionStart = location + 2;
                                                                }
                                                                break;
                                                            // With the caret at 4, a "0" is inserted before the
                                                            // third character and the edit is counted as
                                                            // finished without calling FinishEditing.
                                                            case 4: // "2005.01._"
                                                                editor.Text = src.Substring(0, 2) + "0" + src[2];
                                                                isFinish = true;
                                                                break;
                                                            // With the caret at 5 and a blank third character, a
                                                            // "0" is inserted before the fourth character and
                                                            // the edit is counted as finished.
                                                            case 5:// "2005.01.1_"
                                                                if (src[2] == ' ')
                                                                {
                                                                    editor.Text = src.Substring(0, 2) + "0" + src.Substring(3, 1);
                                                                    isFinish = true;
                                                                }
                                                                break;
                                                        }//switch
                                                    }
                                                }
                                                catch (Exception ex)
                                                {
                                                    // Errors while padding are only traced; isFinish
                                                    // keeps its value, so Enter is not sent unless it
                                                    // was already set.
                                                    TraceUtil.TraceExceptionCatched(ex);
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        isFinish = base.FinishEditing(false);
                                    }
                                }
                                else
                                {
                                    isFinish = base.FinishEditing(false);
                                }
                            }

                            // m_bKeydownEditingMsg is set around the SendMessage call, which
                            // returns only after OnKeyDown has run. OnKeyDown therefore sees this
                            // Enter as coming from the editor and skips the F2 code-help post.
                            if (isFinish)
                            {
                                m_bKeydownEditingMsg = true;
                                NativeMethods.SendMessage(this.Handle, CommonConst.WM_KEYDOWN, (int)Keys.Return, 0);
                                m_bKeydownEditingMsg = false;
                            }

                            e.Handled = true;
                            return;
                        }
                        else if (e.KeyCode == Keys.Escape)
                        {
                            // Escape closes the editor via FinishEditing(true) and switches the
                            // change-event flag on again before the base handler runs.
                            base.FinishEditing(true);
                            m_isRaiseRowColChangeEvent = true;
                            isEditing = false;
                        }
                        else if (e.KeyCode == Keys.Left)
                        {
                            // Left with the caret at the start is marked handled before the base
                            // call.
                            if (editor != null)
                            {
                                if (editor.SelectionStart == 0)
                                    e.Handled = true;
                            }
                        }
                        else if (e.KeyData == Keys.Right)
                        {
                            if (editor != null)
                            {
                                if (editor.SelectionStart == editor.TextLength)
                                    e.Handled = true;
                            }
                        }

                        base.OnKeyDownEdit(e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Textbox에 Text 프로퍼티 값을 변경할 수 없는 버그가 있다. Xp SP2에서 게시가 되었기는 하나
        /// 디자인방식이 Multi-User를 고려하지 않고 윈도우즈 당 1개의 Textbox 만 사용할 수 있음.
        /// - C1FlexGridControl Text 입력 상태에서 멀티 모니터 일 경우 Text입력을 할 수 없는 버그가 발생함.
        /// - API를 이용하여 Edit control Text를 변경 할 수 있도록 함.
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="text"></param>
        internal void SetTextBoxText(IntPtr handle, string text)
        {
            // Copies the text into unmanaged memory, sends the message with that pointer to the
            // given window, and then frees the memory. SendMessage is synchronous, so the pointer
            // is freed only after the window has processed the message.
            IntPtr ptrString = System.Runtime.InteropServices.Marshal.StringToHGlobalAuto(text);

            NativeMethods.SendMessage(handle, 0x000C, IntPtr.Zero, ptrString);

            System.Runtime.InteropServices.Marshal.FreeHGlobal(ptrString);
        }

        /// <summary>
        /// 비밀번호 컬럼의 값은 로그에 남기지 않도록 가려서 반환합니다.
        /// </summary>
        private object ToLogValue(int col, object value)
        {
            // Values in password-char columns are replaced by "****" whatever their length. A
            // column index outside the grid returns the value unchanged.
            SpGridColumnsCollection columns = this.Columns;
            if (columns != null && col >= 0 && col < base.Cols.Count && columns[col].UsePasswordChar)
                return "****";
            return value;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            TraceUtil.TraceCalledFrom(5);
            TraceUtil.TraceWriteLine("FlexGridControlBase.OnKeyPress -> {0}", ToLogValue(this.Col, e.KeyChar));

            LogWriter.WriteLine(string.Format("OnKeyPress -> Row = {0} Col = {1} KeyChar = {2}", this.Row, this.Col, ToLogValue(this.Col, e.KeyChar)));

            // Enter is marked handled and returns before the base handler, so it does not reach
            // OnKeyPressEdit. Enter handling is done in the key-down handlers instead.
            if (e.KeyChar == '\r')
            {
                //Handled가 True면 OnKeyPressEdit으로 넘어가지 않음.
                // OnKeyPressEdit으로 넘어가면 플래그 등을 사용하여 처리하는 방식이어서
                // 강제로 이쪽이벤트가 발생되는 시점에서 Handled Property를 True로 함.
                // KeyPressEdit 이벤트가 발생되지 않아 처리되지 않는 상황을 해결하기 위함.
                e.Handled = true;
                return;
            }

            // Editor text is logged before and after the base handler to record what the key press
            // changed.
            string editorText = string.Empty;
            if (this.Editor != null)
            {
                editorText = this.Editor.Text;
                LogWriter.WriteLine(string.Format("OnKeyPress -> EditorText_1 = {0}", ToLogValue(this.Col, editorText)));
            }

            base.OnKeyPress(e);

            if (this.Editor != null)
            {
                editorText = this.Editor.Text;
                LogWriter.WriteLine(string.Format("OnKeyPress -> EditorText_2 = {0}", ToLogValue(this.Col, editorText)));
            }
        }

        protected override void OnKeyPressEdit(KeyPressEditEventArgs e)
        {
            LogWriter.WriteLine(string.Format("OnKeyPressEdit -> Row = {0} Col = {1} KeyChar = {2}", e.Row, e.Col, ToLogValue(e.Col, e.KeyChar)));

            // Key presses on fixed cells are marked handled and return without the base handler.
            if (e.Row < Rows.Fixed || e.Col < base.Cols.Fixed)
            {
                e.Handled = true;
                return;
            }

            try
            {
                TextBox editor = this.Editor as TextBox;
                if (editor != null)
                {
                    LogWriter.WriteLine(string.Format("OnKeyPressEdit -> editor.Text = {0}", ToLogValue(e.Col, editor.Text)));
                    //Editing 상태에서 Space Key를 Text시작에 입력하면 에디팅에 스페이스가 입력 되는 현상으로 처리하지 못하도록 처리.
                    if (e.KeyChar == ' ' && editor.Text.Trim() == string.Empty)
                    {
                        editor.Text = string.Empty;
                        e.Handled = true;
                    }

                    // For middle-date columns, any key other than backspace typed with no
                    // selection may pad a single month or day digit with a "0".
                    if (this.Columns[e.Col].MaskType == SpMaskTypeEnum.MiddleDate)
                    {
                        if (e.KeyChar != '\b')
                        {
                            int location = editor.SelectionStart;
                            int select_length = editor.SelectionLength;

                            if (select_length == 0)
                            {
                                string src = editor.Text.Replace("_", " ");

                                switch (location)
                                {
                                    // At caret 3 with a blank first character, the text becomes
                                    // "0" plus the typed character and the caret stays at 3.
                                    case 3: // "2005.1_._"
                                        if (src[0] == ' ')
                                        {
                                            editor.Text = "0" + e.KeyChar.ToString();
                                            editor.SelectionStart = 3;
                                            e.Handled = true;
                                        }
                                        break;
                                    // At caret 5 with a blank third character, a "0" is inserted
                                    // before the fourth character of src.
                                    case 5:// "2005.01.1_"
                                        {
                                            if (src[2] == ' ')
                                            {
                                                editor.Text = src.Substring(0, 2) + "0" + src.Substring(3, 1);
                                                e.Handled = true;
                                            }
                                        }
                                        break;
                                }//switch
                            }//if
                        }//if
                    }//if
                }// if
            }
            finally
            {
                // The base handler runs even after a key was marked handled above, and also if an
                // exception is thrown.
                base.OnKeyPressEdit(e);
            }
        }
        #endregion
    }
}
