/*
 * Public face of the SpFlexGrid container. Most members pass straight through to the inner grid
 * m_gridControl and then keep the footer (m_footerControl) and any registered bind managers
 * (m_binders) in step. Binding goes through SetDataSource: a DataView is copied to a DataTable,
 * the inner grid binds it, subtotal and total rows are rebuilt, the footer is recalculated,
 * columns are auto-sized and a starting cell is selected. Sort builds a sorted copy of the bound
 * table and sends it back through that same binding path. Calls that change data (SetData,
 * RemoveRow, ClearRow, RemoveCheckedRow) then refresh the footer. Bind managers added with
 * AddContainer receive the current row from DisplayContainer, and their edits flag grid rows as
 * Modified.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

using Melralia.Framework.Windows.Interfaces;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public partial class SpFlexGrid : Melralia.Framework.Windows.UI.Containers.FlexGrids.SpScrollControl, System.ComponentModel.ISupportInitialize, Melralia.Framework.Windows.Interfaces.IContextMenu, Melralia.Fuzzy.Windows.Interface.IGuideKey
	{
		/// <summary>
		/// Applies each grid column's rounding settings (rfgScale and rfgMode through
		/// MathFunctions.GetFloorCeilToDecimal) to the matching column of the source data. A
		/// DataView is first copied with ToTable, so the view's own rows stay untouched, while a
		/// DataTable is changed in place. A null, non-table or empty source is returned as given.
		/// Any exception is traced and stops the loop, and the table is returned with whatever
		/// columns were already rounded.
		/// </summary>
		private object SetRfgData(object source)
		{
			System.Data.DataTable sourceDataTable = null;
			if (source is System.Data.DataView)
				sourceDataTable = ((System.Data.DataView)source).ToTable();
			else
				sourceDataTable = source as System.Data.DataTable;
			
			if (sourceDataTable == null || sourceDataTable.Rows.Count <= 0)
				return source;
			
			string cName = "";
			object obj;
			decimal rfgVal = 0;
			try{
				// Columns are matched by name. Columns the grid lacks, columns summed with the
				// Whole option and columns in Default rounding mode are left as they are.
				for(int i = 0; i < sourceDataTable.Columns.Count; i++)
				{
					cName = sourceDataTable.Columns[i].ColumnName;
					
					if (!this.Cols.Contains(cName))
						continue;
					if (this.Cols[cName].sumOpt == SpSumCalcOptionsEnum.Whole)
						continue;
					if (this.Cols[cName].rfgMode == SpRfgEnum.Default)
						continue;
					
					for (int j=0; j<sourceDataTable.Rows.Count;j++)
					{
						obj = sourceDataTable.Rows[j][i];
						
						// Empty cells are skipped. Every other value must convert to decimal, or
						// the exception ends the whole pass.
						if(obj.ToString() != "" && obj != null)
						{
							rfgVal = Convert.ToDecimal(obj);
							
							rfgVal = MathFunctions.GetFloorCeilToDecimal(rfgVal, this.Cols[cName].rfgScale, this.Cols[cName].rfgMode);
							
							sourceDataTable.Rows[j][i] = rfgVal;
						}
					}
				}
			}
			catch(Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
			
			return sourceDataTable;
		}

		/// <summary>
		/// Rebinds the inner grid to source and rebuilds the dependent display. It returns at once
		/// while m_init is set or when the inner grid is missing or disposed. If neither the new
		/// source nor the current binding is a table, it only hides the scroll bars. m_isbinding is
		/// true for the duration of the binding steps. Redraw is switched off during the work and
		/// restored in the finally block, so the grid repaints once at the end.
		/// </summary>
		public void SetDataSource(object source, bool isLastRowSelect, bool isClear)
		{
			if (m_init)
				return;

			System.Data.DataTable preDataTable = null;
			if (m_gridControl != null && !m_gridControl.IsDisposed)
			{
				preDataTable = m_gridControl.DataSource as System.Data.DataTable;
			}
			else
			{
				return;
			}

			if (source == null && preDataTable == null)
			{
				VScroll = false;
				HScroll = false;
				return;
			}

			if (preDataTable != null){
				preDataTable = null;
			}

			System.Data.DataTable sourceDataTable = null;
			bool isRedraw = Redraw;
			try
			{
				m_isbinding = true;

				if (isRedraw)
					this.Redraw = false;

				VScroll = false;
				HScroll = false;

				// A DataView is bound as a DataTable copy. Any other non-table source becomes
				// null, and the finally block below then skips cell selection.
				if (source is System.Data.DataView)
					sourceDataTable = ((System.Data.DataView)source).ToTable();
				else
					sourceDataTable = source as System.Data.DataTable;

				this.m_gridControl.SetDataSource(sourceDataTable, isLastRowSelect, isClear);

				// Subtotal failures are not rethrown. A message box names the grid and which of
				// the AllowSubTotal/AllowAccTotal flags is set, and binding continues.
				try
				{
					if(this.AllowSubTotal || this.AllowAccTotal)
						this.m_gridControl.UpdateSubTotal(false);
				}
				catch (System.Exception)
				{
					string errorTotalLine = string.Empty;
					if (this.AllowSubTotal)
						errorTotalLine = "AllowSubTotal";
					if (this.AllowAccTotal)
						errorTotalLine += "AllowAccTotal";
					MessageBox.Show(string.Format("{0} 그리드에 사용하지 않는 \n {1} 이 설정되어 있습니다. \n삭제해주세요", this.m_gridControl.Name, errorTotalLine));
				}

				// Totals shown above the data are rebuilt by the inner grid. Totals shown below
				// the data are computed by the footer, and only when ShowFooter is on.
				if(this.m_gridControl.TotalPostion == C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData)
					this.m_gridControl.UpdateTotal();

				if(this.ShowFooter && this.m_gridControl.TotalPostion == C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData)
				{
					m_footerControl.UpdateCalculate();
				}


				m_gridControl.Enabled = true;
				this.AdjustmentAutoSizeCol();

				m_isbinding = false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs even when binding throws. It restores Redraw and then picks the starting
				// cell. With isLastRowSelect, the last row is selected at the first editable
				// column, raised to Cols.Fixed if it lies inside the fixed columns. For example,
				// with Rows.Count 3 and Rows.Fixed 1, row 2 is selected.
				this.Redraw = isRedraw;
				if (sourceDataTable != null)
				{
					int col = this.m_gridControl.GetFirstEditCol(true);
					if (isLastRowSelect)
					{
						// When the grid holds exactly one data row, the current row is cleared
						// before that row is selected.
						if(this.Rows.Count - this.Rows.Fixed == 1)
							this.Row = -1;
						this.m_gridControl.SelectCell(this.Rows.Count - 1, col < this.Cols.Fixed ? this.Cols.Fixed : col, true);
					}
					else
					{
						// Without isLastRowSelect, the current row is cleared. The first data row
						// (index Rows.Fixed) is selected only if the table has rows.
						this.Row = -1;
						if (sourceDataTable.Rows.Count > 0)
						{
							this.m_gridControl.SelectCell(this.Rows.Fixed, col, true);
						}
					}
					sourceDataTable = null;
				}
			}
		}

		/// <summary>
		/// Adds up the displayed height of every inner-grid row, fixed rows included.
		/// </summary>
		private int GetRowsHeight()
		{
			int rowHeight = 0;
			for (int i = 0; i < this.m_gridControl.Rows.Count; i++ )
			{
				rowHeight += this.m_gridControl.Rows[i].HeightDisplay;
			}
			
			return rowHeight;
		}

        /// <summary>
        /// SpBindManager를 FlexGrid에 추가합니다.
        /// </summary>
		/// <param name="bm"></param>
        public void AddContainer(IBindManager bm)
        {
            // The handler is attached before the manager is stored. Adding the same manager twice
            // subscribes it twice and lists it twice.
            bm.ModifiedData += new ModifiedEventHandler(bm_ModifiedData);
            if (m_binders == null)
                m_binders = new System.Collections.ArrayList();
            m_binders.Add(bm);
        }

        /// <summary>
        /// Called when a bind manager reports an edit. If the bound table has the reported column,
        /// the row at e.RowIndex changes from UnChanged to Modified. Rows already Added or Modified
        /// keep their state, and nothing happens when the grid is not bound to a DataTable.
        /// </summary>
        void bm_ModifiedData(object sender, ModifiedEventArsg e)
        {
            System.Data.DataTable preTable = this.DataSource as System.Data.DataTable;
            if (preTable == null)
                return;

            if (preTable.Columns.Contains(e.ColumnName))
            {
                try
                {
                    SpRowStateEnum rowState = this.GetDataRowState(e.RowIndex);
                    if (rowState == SpRowStateEnum.UnChanged)
                        this.SetDataRowState(e.RowIndex, SpRowStateEnum.Modified);
                }
                finally
                {
                    if (preTable != null)
                        preTable = null;
                }
            }
        }

        /// <summary>
        /// SpBindManager를 FlexGrid에서 제거합니다.
        /// </summary>
		/// <param name="bm"></param>
        public void RemoveContainer(IBindManager bm)
        {
            // Null or unregistered managers are ignored. Unsubscribing with a newly built delegate
            // works because delegates compare equal by target and method. Each call removes one
            // subscription and one list entry.
            if (bm == null) return;
			if (m_binders == null || !m_binders.Contains(bm)) return;
            bm.ModifiedData -= new ModifiedEventHandler(bm_ModifiedData);
            m_binders.Remove(bm);
        }

        /// <summary>
        /// 현재 포커스된 Cell의 값 편집을 시작합니다.
        /// </summary>
        /// <returns>Access 여부</returns>
        public bool StartEditing()
		{
			return this.m_gridControl.StartEditing();
		}

        /// <summary>
        /// 지정된 Cell의 값 편집을 시작합니다.
        /// </summary>
        /// <param name="row">시작할 Row index</param>
        /// <param name="col">시작될 Cloumn index</param>
        /// <returns></returns>
        public bool StartEditing(int row, int col)
		{
			return this.m_gridControl.StartEditing(row, col);
		}

        /// <summary>
        /// 지정된 Cell의 값 편집을 시작합니다.
        /// </summary>
        /// <param name="row">시작할 Row index</param>
        /// <param name="col">시작될 Cloumn index</param>
        /// <param name="charKey">입력 데이터</param>
        /// <returns></returns>
        public bool StartEditing(int row, int col, char charKey)
		{
			return this.m_gridControl.StartEditing(row, col, charKey);
		}

        /// <summary>
        /// Cell내의 편집이 종료됩니다.
        /// </summary>
        /// <returns></returns>
        public bool FinishEditing()
		{

			return this.m_gridControl.FinishEditing();
		}

        /// <summary>
        /// Cell내의 편집이 종료됩니다.
        /// </summary>
        /// <param name="cancel"></param>
        /// <returns></returns>
        public bool FinishEditing(bool cancel)
		{
			return this.m_gridControl.FinishEditing(cancel);
		}

        /// <summary>
        /// Grid의 Selection Row를 강제 Change 이벤트를 발생시킵니다.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public bool ForceRaiseAfterRowChange(int row, int col)
		{
			return m_gridControl.ForceRaiseAfterRowChange(row, col);
		}

        /// <summary>
        /// Grid의 CellChage Event를 강제 발생 합니다.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        public bool ForceRaiseFinishEditEvent(int row, int col)
		{
			return m_gridControl.ForceRaiseFinishEditEvent(row, col);
		}
		
		/// <summary>
		/// 찾기 다에얼로그를 표시합니다.
		/// </summary>
        public void ShowFindDialog()
        {
            m_gridControl.ShowFindDialog();
        }

		/// <summary>
		/// 찾기 다에얼로그에 표시할 항목 text(최대 10개)
		/// ex) string[] items = { "II.신규도입 기계", "III.중고 기계", "IV.도입 대기" };
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string[] FindItemText
		{
			get { return m_gridControl.FindItemText; }
			set { m_gridControl.FindItemText = value; }
		}

        /// <summary>
        /// 편집모드로 진입하지 않고 선택된 Cell에 Focus를 설정합니다.
        /// </summary>
		/// <param name="row">행 Index</param>
		/// <param name="col">열 Index</param>
		public void Select(int row, int col)
		{
			m_gridControl.Select(row, col);
		}
        
		/// <summary>
        /// 편집모드로 진입하지 않고 선택된 Cell에 Focus를 설정합니다.
        /// </summary>
		/// <param name="row">Row Index</param>
		/// <param name="colname">Column Name</param>
		public void Select(int row, string colname)
		{
			m_gridControl.Select(row, colname);
		}
		/// <summary>
        /// 선택된 Cell에 Focus를 설정합니다.
        /// </summary>
		/// <param name="row">행 Index</param>
		/// <param name="colname">열 Name</param>
		/// <param name="isFocused">편집모드여부</param>
		public void Select(int row, string colname, bool isFocused)
		{
			m_gridControl.Select(row, colname, isFocused);
		}
        
		/// <summary>
        /// 선택된 Cell에 Focus를 설정합니다.
        /// </summary>
		/// <param name="row">행 Index</param>
		/// <param name="col">열 Index</param>
		/// <param name="isFocused">편집모드여부</param>
		public void Select(int row, int col, bool isFocused)
		{
			m_gridControl.Select(row, col, isFocused);
		}
        
		/// <summary>
        /// 선택된 Cell에 Focus를 설정합니다.
        /// </summary>
		/// <param name="row">Row index</param>
		/// <param name="colName">column name</param>
		/// <param name="isFocused">편집모드여부</param>
		/// <param name="isRaiseCellMoveEvent">이벤트를 강제로 발생</param>
		public void Select(int row, string colName, bool isFocused, bool isRaiseCellMoveEvent)
		{
			m_gridControl.Select(row, colName, isFocused, isRaiseCellMoveEvent);
		}
        
		/// <summary>
		/// 선택된 Cell에 Focus를 설정합니다.
        /// </summary>
		/// <param name="row">Row index</param>
		/// <param name="col"></param>
		/// <param name="isFocused">편집모드여부</param>
		/// <param name="isRaiseCellMoveEvent"></param>
		public void Select(int row, int col, bool isFocused, bool isRaiseCellMoveEvent)
		{
			m_gridControl.Select(row, col, isFocused, isRaiseCellMoveEvent);
		}
		
		/// <summary>
		/// Range화 된 Cell에 Focus를 설정합니다.
		/// </summary>
		/// <param name="rg">CellRange</param>
		public void Select(C1.Win.C1FlexGrid.CellRange rg)
		{
			m_gridControl.Select(rg);
		}
		/// <summary>
		/// Range화 된 Cell에 Focus를 설정합니다.
		/// </summary>
		/// <param name="rg">CellRange</param>
		/// <param name="show"></param>
		public void Select(C1.Win.C1FlexGrid.CellRange rg, bool show)
		{
			m_gridControl.Select(rg, show);
		}
		/// <summary>
		/// Cell에 Focus를 설정합니다.
		/// </summary>
		/// <param name="row">row index</param>
		/// <param name="col">col index</param>
		public void ShowCell(int row, int col)
		{
			m_gridControl.ShowCell(row, col);
		}
		/// <summary>
		/// Grid의 선택로우를 변경합니다.
		/// </summary>
		/// <param name="rowIndex">row index</param>
		public void SelectionRow(int rowIndex)
		{
			m_gridControl.Row = rowIndex;
		}
		
		/// <summary>
		/// 지정 Column을 지정된 정렬방향으로 정렬 합니다.
		/// </summary>
		/// <param name="order">정렬방식</param>
		/// <param name="col">컬럼</param>
		public void ShowSortAt(C1.Win.C1FlexGrid.SortFlags order, int col)
		{
			m_gridControl.ShowSortAt(order, col);
		}

        /// <summary>
        /// Grid에 정렬된 Column을 확인합니다.
        /// </summary>
		public C1.Win.C1FlexGrid.Column SortColumn
		{
			get
			{
				return m_gridControl.GetSortColumn;
			}
		}

		/// <summary>
		/// Returns the inner grid's numerically sorted version of table. Sort(…, Number) uses it.
		/// </summary>
		public System.Data.DataTable SortByNumber(System.Data.DataTable table, string colname, C1.Win.C1FlexGrid.SortFlags order)
		{
			return m_gridControl.SortByNumber(table, colname, order);
		}

        #region --SpFlexPanel에서 현재 승계
        /// <summary>
		/// Column의 데이터를 정렬합니다.
		/// </summary>
		/// <param name="sortFlag">오름,내림차순 정보</param>
		/// <param name="colname">정렬할 Column명</param>
		/// <param name="priority">1:일반, 2:숫자</param>
		public void Sort(SpSortBehaviorEnum sortFlag, string colname, SpSortPriorityEnum priority)
		{
			try{
				if (this.Cols[colname].HasCheckBox)
					return;
				if(this.Cols[colname].HasButton)
					return;
				
				int row = this.Row;
				int col = this.Col;


				System.Data.DataTable dt = this.DataSource as System.Data.DataTable;
				if (dt != null)
				{
					if (dt.Columns.Contains(colname))
					{
						System.Data.DataTable addRowData = null;
						// Only the first row of these changes is put back later, in the last grid
						// row.
						if (this.AllowAddRow)
							addRowData = m_gridControl.GetChanges(SpRowStateEnum.Added);
						System.Data.DataTable sortTable = null;
						// Regular priority uses the inner grid's ordinary sort. Number priority
						// compares values as numbers. Both map the ascending/descending choice to
						// C1 SortFlags.
						if (priority == SpSortPriorityEnum.Regular)
							sortTable = m_gridControl.GetSortedDataTable(dt, colname, sortFlag == SpSortBehaviorEnum.Ascending ? SortFlags.Ascending : SortFlags.Descending);
						else if (priority == SpSortPriorityEnum.Number)
							sortTable = this.SortByNumber(dt, colname, sortFlag == SpSortBehaviorEnum.Ascending ? SortFlags.Ascending : SortFlags.Descending);
						this.Redraw = false;
						this.SetDataSource(sortTable, false);

						if (this.AllowAddRow)
						{
							System.Data.DataRow dr = this.GetDataRow(this.Rows.Count - 1);
							if (dr != null && addRowData != null && addRowData.Rows.Count > 0)
							{
								for (int i = 0; i < dr.Table.Columns.Count; i++)
								{
									// Each column value is set inside its own BeginEdit/EndEdit
									// pair. AcceptChanges then commits the row, so it no longer
									// reads as Added in the table.
									dr.BeginEdit();
									dr[i] = addRowData.Rows[0][i];
									dr.EndEdit();
								}
								dr.AcceptChanges(); // add로우 설정 제거
							}
							if (dr != null)
								dr = null;
						}
						this.Redraw = true;
						this.Select(row, col);
						this.m_gridControl.Focus();

						if (addRowData != null)
							addRowData = null;
						if (sortTable != null)
							sortTable = null;
					}
					dt = null;
				}
			}
			catch (Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
		}

		/// <summary>
		/// Column의 데이터를 정렬합니다. (기본정렬)
		/// </summary>
		/// <param name="sortFlag">오름,내림차순 정보</param>
		/// <param name="colname">정렬할 Column명</param>
		public void Sort(SpSortBehaviorEnum sortFlag, string colname)
		{
			Sort(sortFlag, colname, SpSortPriorityEnum.Regular);
		}
		/// <summary>
		/// Column의 데이터를 정렬합니다. (기본정렬)
		/// </summary>
		/// <param name="sortFlag">오름,내림차순 정보</param>
		/// <param name="col">정렬할 Column Index</param>
		public void Sort(SpSortBehaviorEnum sortFlag, int col)
		{
			if (col >= this.m_gridControl.Cols.Fixed && col < this.m_gridControl.Cols.Count )
			{
				string colname = this.m_gridControl.Cols[col].Name;
				Sort(sortFlag, colname);
			}
			else
			{
				throw new IndexOutOfRangeException("컬럼의 인덱스가 범위를 벗어났습니다.");
			}
		}
        #endregion

		/// <summary>
		/// Marked obsolete with error set to true, so any call to this overload fails to compile.
		/// The named overload below stays usable.
		/// </summary>
		[Obsolete("더이상 사용하시면 안되는 메소드 입니다.", true)]
		public CellStyle GetNewEmptyCellStyle()
		{
			return m_gridControl.GetNewEmptyCellStyle();
		}

		public CellStyle GetNewEmptyCellStyle(string stylename)
		{
			return m_gridControl.GetNewEmptyCellStyle(stylename);
		}

		public System.Data.DataRow GetDataRow()
		{
			return m_gridControl.GetDataRow();
		}

		public System.Data.DataRow GetDataRow(int row)
		{
			return m_gridControl.GetDataRow(row);
		}

		public void SetDataRow(int row, string colname, object value)
		{
			m_gridControl.SetDataRow(row, colname, value);
		}

		public void SetDataRow(string colname, object value)
		{
			m_gridControl.SetDataRow(colname, value);
		}

		public SpRowStateEnum GetDataRowState()
		{
			return m_gridControl.GetDataRowState();
		}

		public SpRowStateEnum GetDataRowState(int row)
		{
			return m_gridControl.GetDataRowState(row);
		}

		public void SetDataRowState(SpRowStateEnum state)
		{
			m_gridControl.SetDataRowState(state);
		}

		public void SetDataRowState(int row, SpRowStateEnum state)
		{
			m_gridControl.SetDataRowState(row, state);
		}

		public int GetCheckedRowCount(string colname)
		{
			return m_gridControl.GetCheckedRowCount(colname);
		}

		public System.Collections.ArrayList GetCheckedRow(string colname)
		{
			return m_gridControl.GetCheckedRow(colname);
		}

		public System.Data.DataTable GetCheckedDataRow(string colname)
		{
			return m_gridControl.GetCheckedDataRow(colname);
		}

		public void UpdateCheckBoxColState(int col, bool checkedAll)
		{
			m_gridControl.UpdateCheckBoxColState(col, checkedAll);
		}

		/// <summary>
		/// Resolves the column by name and applies the check-box header state through the index
		/// overload.
		/// </summary>
		public void UpdateCheckBoxColState(string colname, bool checkedAll)
		{
			int col = this.Cols[colname].Index;
			UpdateCheckBoxColState(col, checkedAll);
		}

		/// <summary>
		/// Renumbers rows only after the window handle exists and while m_init is not set. The -1
		/// argument is passed through to the inner grid.
		/// </summary>
		public void UpdateNumberCol()
		{
			if (IsHandleCreated && !m_init)
				m_gridControl.DisplayNumbering(-1);
		}

		public CheckEnum GetCellCheck(int row, int col)
		{
			return m_gridControl.GetCellCheck(row, col);
		}

		public CheckEnum GetCellCheck(int row, string colname)
		{
			int col = this.Cols[colname].Index;
			return GetCellCheck(row, col);
		}

		public void SetCellCheck(int row, int col, CheckEnum check)
		{
			m_gridControl.SetCellCheck(row, col, check);
		}

		public void SetCellCheck(int row, string colname, CheckEnum check)
		{
			m_gridControl.SetCellCheck(row, colname, check);
		}

		public void SetCellCheckAll(int col)
		{
			m_gridControl.SetCellCheckAll(col);
		}

		public void SetCellCheckAll(string colname)
		{
			m_gridControl.SetCellCheckAll(colname);
		}

		public virtual void SetCellCheckAll(int col, CheckEnum check)
		{
			m_gridControl.SetCellCheckAll(col, check);
		}

		/// <summary>
		/// Resolves the name to an index. The check state is applied only when that index is above
		/// 0, so column 0 is never changed through this overload.
		/// </summary>
		public virtual void SetCellCheckAll(string colname, CheckEnum check)
		{
			int col = this.Cols[colname].Index;
			if (col > 0)
				SetCellCheckAll(col, check);
		}

		/// <summary>
		/// Empties the grid completely. m_bPreserveGridChangeEvent stays set while the work runs.
		/// The bound table is first swapped for a Clone, which has its structure but no rows, and
		/// then the source is set to null. The inner grid is cleared, and the footer is removed
		/// from Controls and dropped. The finally block clears the flag and restores Redraw.
		/// </summary>
		public void Clear()
		{
			bool isRedraw = this.Redraw;
			this.Redraw = false;
			m_gridControl.m_bPreserveGridChangeEvent = true;
			System.Data.DataTable dt = m_gridControl.DataSource as System.Data.DataTable;
			if (dt != null)
				m_gridControl.DataSource = dt.Clone();
			m_gridControl.DataSource = null;
			m_gridControl.Clear();
			try
			{
				// After this, m_footerControl is null. Every footer refresh below checks for null
				// before using it.
				this.Controls.Remove(m_footerControl);
				this.ShowFooter = false;
				m_footerControl = null;
			}
			catch (Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
			finally
			{
				m_gridControl.m_bPreserveGridChangeEvent = false;
				if (isRedraw)
					this.Redraw = true;
				if (dt != null)
					dt = null;
			}
		}

		public void Clear(ClearFlags clearFlags)
		{
			m_gridControl.Clear(clearFlags);
		}

		public void Clear(ClearFlags clearFlags, CellRange rg)
		{
			m_gridControl.Clear(clearFlags, rg);
		}

		public void Clear(ClearFlags clearFlags, int row, int col)
		{
			m_gridControl.Clear(clearFlags, row, col);
		}

		public void Clear(ClearFlags clearFlags, int topRow, int leftCol, int bottomRow, int rightCol)
		{
			m_gridControl.Clear(clearFlags, topRow, leftCol, bottomRow, rightCol);
		}

		public void ClearRow()
		{
			ClearRow(false);
		}

		/// <summary>
		/// The footer is recalculated whenever it exists, even if ShowFooter is off.
		/// </summary>
		public void ClearRow(bool append)
		{
			m_gridControl.ClearRow(append);
			if (m_footerControl != null)
				m_footerControl.UpdateCalculate();
		}

		public void ClearMemo()
		{
			m_gridControl.ClearMemo();
		}

		public void ClearMemo(int rowIndex)
		{
			m_gridControl.ClearMemo(rowIndex);
		}

		public int FindRow(object objFind, string colname)
		{
			return m_gridControl.FindRow(objFind, colname);
		}

		public int FindRow(object objFind, int rowStart, int col, bool wrap)
		{
			return m_gridControl.FindRow(objFind, rowStart, col, wrap);
		}

		public int FindRow(string strFind, int rowStart, int col, bool caseSensitive, bool fullMatch, bool wrap)
		{
			return m_gridControl.FindRow(strFind, rowStart, col, caseSensitive, fullMatch, wrap);
		}

		/// <summary>
		/// Writes a cell. Only when the write succeeds and a footer is shown, the footer
		/// recalculates that one column instead of all columns.
		/// </summary>
		public bool SetData(int row, int col, object value)
		{
			bool result = m_gridControl.SetData(row, col, value);
			if (!result)
				return false;

			if (this.ShowFooter && m_footerControl != null)
			{
				m_footerControl.UpdateCalculateColumn(col);
			}
			return result;
		}

		/// <summary>
		/// The column index for the footer is looked up only if the name exists in the inner grid.
		/// A write to an unknown name still returns the inner grid's result.
		/// </summary>
		public bool SetData(int row, string colname, object value)
		{
			bool result = m_gridControl.SetData(row, colname, value);
			if (!result)
				return false;

			if (this.ShowFooter && m_footerControl != null)
			{
				if (m_gridControl.Cols.Contains(colname))
				{
					int col = m_gridControl.Cols[colname].Index;
					m_footerControl.UpdateCalculateColumn(col);
				}
			}
			return result;
		}

		public object GetData(int row, int col)
		{
			return m_gridControl.GetData(row, col);
		}

		public object GetData(int row, string colname)
		{
			return m_gridControl.GetData(row, colname);
		}

		public string GetDataEdit()
		{
			return m_gridControl.GetDataEdit();
		}

		public string GetDataDisplay(int row, int col)
		{
			return m_gridControl.GetDataDisplay(row, col);
		}

		public string GetDataDisplay(int row, string colname)
		{
			return m_gridControl.GetDataDisplay(row, colname);
		}

		public CellStyle GetCellStyle(int row, int col)
		{
			return m_gridControl.GetCellStyle(row, col);
		}

		public void SetCellStyle(int row, int col, string styleName)
		{
			m_gridControl.SetCellStyle(row, col, styleName);
		}

		public void SetCellStyle(int row, int col, CellStyle newStyle)
		{
			m_gridControl.SetCellStyle(row, col, newStyle);
		}

		public CellStyle GetCellStyleDisplay(int row, int col)
		{
			return m_gridControl.GetCellStyleDisplay(row, col);
		}

		public Rectangle GetCellRect(int row, int col)
		{
			return m_gridControl.GetCellRect(row, col);
		}

		public Rectangle GetCellRect(int row, int col, bool show)
		{
			return m_gridControl.GetCellRect(row, col, show);
		}

		public Rectangle GetCellRectDisplay(int row, int col)
		{
			return m_gridControl.GetCellRectDisplay(row, col);
		}

		public CellRange GetCellRange(int topRow, int leftCol, int bottomRow, int rightCol)
		{
			return m_gridControl.GetCellRange(topRow, leftCol, bottomRow, rightCol);
		}

		public CellRange GetCellRange(int row, int col)
		{
			return m_gridControl.GetCellRange(row, col);
		}

		public int GetLastEditColIndex()
		{
			return m_gridControl.GetLastEditCol();
		}

		public int GetFirstEditColIndex(bool includeCheckBox)
		{
			return m_gridControl.GetFirstEditCol(includeCheckBox);
		}

		/// <summary>
		/// Uses the index from GetLastEditColIndex to pick the column from the inner grid's Columns
		/// collection.
		/// </summary>
		public SpGridColumn GetLastEditCol()
		{
			return m_gridControl.Columns[GetLastEditColIndex()];
		}

		public object GetUserData(int row, int col)
		{
			return m_gridControl.GetUserData(row, col);
		}

		public object GetUserData(int row, string colname)
		{
			return m_gridControl.GetUserData(row, colname);
		}

		public Color GetStepColor(SpStepColor color)
		{
			return m_gridControl.GetStepColor(color);
		}

		public bool AddDataRow()
		{
			return m_gridControl.AddDataRow();
		}

		public bool AddDataRow(int index)
		{
			return m_gridControl.AddDataRow(index);
		}

		public void AcceptChanges(int row)
		{
			m_gridControl.AcceptChanges(row);
		}

		/// <summary>
		/// Accepts changes for the current row (this.Row).
		/// </summary>
		public void AcceptChanges()
		{
			m_gridControl.AcceptChanges(this.Row);
		}

		/// <summary>
		/// Every RemoveRow overload recalculates the whole footer after the removal when a footer
		/// is shown.
		/// </summary>
		public Row RemoveRow(int row)
		{
			Row removed = m_gridControl.RemoveRow(row);
			if (this.ShowFooter && m_footerControl != null)
			{
				m_footerControl.UpdateCalculate();
			}
			return removed;
		}

		/// <summary>
		/// Acts only when EsCscapeRequireInput is set. It removes oldIndex, and does nothing if
		/// newIndex equals oldIndex.
		/// </summary>
		public void RemoveRow(int newIndex, int oldIndex, bool clearAddRow)
		{
			if (this.EsCscapeRequireInput)
			{
				if (newIndex == oldIndex)
					return;
				m_gridControl.RemoveRow(oldIndex, clearAddRow);
				if (this.ShowFooter && m_footerControl != null)
				{
					m_footerControl.UpdateCalculate();
				}
			}
		}

		public Row RemoveRow(int rowIndex, bool clearAddRow)
		{
			Row removed = m_gridControl.RemoveRow(rowIndex, clearAddRow);
			if (this.ShowFooter && m_footerControl != null)
			{
				m_footerControl.UpdateCalculate();
			}
			return removed;
		}

		/// <summary>
		/// Closes any open popup first. Checked rows are removed only if the pending cell edit
		/// finishes. Then the scroll bars are updated, the control is invalidated, and Update
		/// forces the repaint before the footer is recalculated. RemoveCheckedRow follows the same
		/// steps but calls RemoveAllCheckedRow instead of RemoveAllCheckedRow2.
		/// </summary>
		public void RemoveCheckedRow2()
		{
			if (m_gridControl.host != null && m_gridControl.host.Showing)
				m_gridControl.host.HidePopup();
			if (this.FinishEditing())
			{
				m_gridControl.RemoveAllCheckedRow2();
				this.UpdateScrollBars();
				base.Invalidate();
				this.Update();
				if (this.ShowFooter && m_footerControl != null)
				{
					m_footerControl.UpdateCalculate();
				}
			}
		}

		public void RemoveCheckedRow()
		{
			if (m_gridControl.host != null && m_gridControl.host.Showing)
				m_gridControl.host.HidePopup();
			if (this.FinishEditing())
			{
				m_gridControl.RemoveAllCheckedRow();
				this.UpdateScrollBars();
				base.Invalidate();
				this.Update();
				if (this.ShowFooter && m_footerControl != null)
				{
					m_footerControl.UpdateCalculate();
				}
			}
		}

		#region -SubTotal 관련

		/// <summary>
		/// 현재 GridControl의 TotalPosition값을 가져오거나 설정합니다.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1.Win.C1FlexGrid.SubtotalPositionEnum TotalPosition
		{
			get
			{
				return m_gridControl.TotalPostion;
			}
			set
			{
				m_gridControl.TotalPostion = value;
			}
		}

		/// <summary>
		/// SubTotal을 지정할 때 SubTotal이 설정된 Column을 
		/// 반환하거나 설정합니다.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string[] TotalCols
		{
			get
			{
				if (this.TotalPosition == SubtotalPositionEnum.AboveData)
					return m_gridControl.TotalCols;
				return null;
			}
			set
			{
				if (this.TotalPosition == SubtotalPositionEnum.AboveData)
					m_gridControl.TotalCols = value;
			}
		}

		/// <summary>
		/// 현재 GridControl의 SubTotalPosition 값을 가져오거나 설정합니다.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public C1.Win.C1FlexGrid.SubtotalPositionEnum SubtotalPosition
		{
			get
			{
				return m_gridControl.SubtotalPosition;
			}
			set
			{
				m_gridControl.SubtotalPosition = value;
			}
		}

		public GridTree Tree
		{
			get
			{
				return m_gridControl.Tree;
			}
		}

		/// <summary>
		/// Passes the grouping columns and the columns to calculate to the inner grid's SetTotal.
		/// </summary>
		public void SetTotal(string[] groupCols, string[] calTargetCols)
		{
			m_gridControl.SetTotal(groupCols, calTargetCols);
		}
		#endregion

		#region --SpFlexGridControl에서 현재 승계
		/// <summary>
		/// Accepts counts from Cols.Fixed up to Cols.Count minus one, and ignores any other value.
		/// For example, with 1 fixed column and 10 columns in all, 1 to 9 are applied and 10 is
		/// ignored.
		/// </summary>
		public void SetColFrozen(int count)
		{
			if (count >= this.m_gridControl.Cols.Fixed && count < this.m_gridControl.Cols.Count)
				this.m_gridControl.Cols.Frozen = count;
		}

		/// <summary>
		/// Uses the column's index as the frozen count, so every column left of the named one is
		/// frozen. For example, index 3 freezes columns 0 to 2.
		/// </summary>
		public void SetColFrozen(string colname)
		{
			this.SetColFrozen(this.m_gridControl.Cols[colname].Index);
		}

		/// <summary>
		/// Row Fixed 속성.
		/// </summary>
		/// <param name="count"></param>
		public void SetRowFrozen(int count)
		{
			// Unlike SetColFrozen, the count is passed on without a range check.
			this.m_gridControl.Rows.Frozen = count;
		}

		/// <summary>
		/// Cell의 배경색을 가져옵니다.
		/// </summary>
		/// <param name="row">Row Index</param>
		/// <param name="col">Col Index</param>
		/// <returns> 셀의 배경색 </returns>
		public System.Drawing.Color GetCellColor(int row, int col)
		{
			// Each cell's colour is stored in a style named after its position, for example
			// "Style_3_5" for row 3, column 5. Color.Empty is returned when SetCellColor never
			// made that style.
			string stylename = "Style_" + row + "_" + col;
			CellStyle cs = this.m_gridControl.Styles[stylename];

			if (cs != null)
			{
				return cs.BackColor;
			}
			return Color.Empty;
		}

		/// <summary>
		/// Cell의 배경색을 설정합니다.
		/// </summary>
		/// <param name="row">Row Index</param>
		/// <param name="col">Col Index</param>
		/// <param name="color">적용 color</param>
		public void SetCellColor(int row, int col, Color color)
		{
			// Creates the per-cell style named after its position, sets its back colour, and
			// assigns it to a range covering just that cell. GetCellColor reads the colour back by
			// the same name.
			string stylename = "Style_" + row + "_" + col;

			CellStyle OwnerDrawFixedCell = this.m_gridControl.Styles.Add(stylename);

			OwnerDrawFixedCell.BackColor = color;

			CellRange AfterRowChange = m_gridControl.GetCellRange(row, col, row, col);
			AfterRowChange.Style = this.m_gridControl.Styles[stylename];
		}

		/// <summary>
		/// Grid의 모든 테두리 색상변경
		/// </summary>
		/// <param name="c"></param>
		public new void SetBorderColor(Color c)
		{
			this.m_gridControl.Styles.Normal.Border.Color = c;
			this.m_gridControl.Styles.Fixed.Border.Color = c;
            this.FrameColor = c;
		}

		public void SetHeaderColor(Color c)
		{
			// Both header colour fields get the same value, giving a flat header, and the theme is
			// then switched to Custom.
			this.m_gridControl.m_customHeaderBackColor1 = c;
			this.m_gridControl.m_customHeaderBackColor2 = c;
			this.m_gridControl.Theme = SpGridThemeEnum.Custom;
		}

		public void DrawCell(int row, int col)
		{
			// Invalidates just that cell, then Update repaints it right away instead of waiting
			// for the next paint cycle.
			this.m_gridControl.Invalidate(row, col);
			this.m_gridControl.Update();
		}

		/// <summary>
		/// Container에 현재 선택한 Row를 표시한다.
		/// </summary>
		public void DisplayContainer(bool includeAddedRow)
		{
			if (m_binders != null)
			{
				if (this.m_gridControl.Row < this.m_gridControl.Rows.Fixed)
					return;
				SpRowStateEnum state;

				foreach (IBindManager bindman in m_binders)
				{
					if (!includeAddedRow)
					{
						state = this.m_gridControl.GetDataRowState(this.Row);
						if (state != SpRowStateEnum.Added)
							bindman.SetDataRow(this.Row, this.GetDataRow(this.Row));
						else
							bindman.SetDataRow(this.Row, null);
					}
					else
					{
						bindman.SetDataRow(this.Row, this.GetDataRow(this.Row));
					}
				}
			}
		}

		/// <summary>
		/// Container에 현재 선택한 Row를 표시한다.
		/// </summary>
		public void DisplayContainer()
		{
			DisplayContainer(false);
		}

		public void SetAutoSizeCol()
		{
			AdjustmentAutoSizeCol();
		}

		/// <summary>
		/// The shorter overloads fill in defaults: ignoreCase true and currentRowInclude false.
		/// </summary>
		public int CheckDuplicateRow(string colname, object value, bool ignoreCase, bool currentRowInclude)
		{
			return m_gridControl.CheckDuplicateRow(colname, value, ignoreCase, currentRowInclude);
		}

		public int CheckDuplicateRow(string colname, object value, bool ignoreCase)
		{
			return this.CheckDuplicateRow(colname, value, ignoreCase, false);
		}

		public int CheckDuplicateRow(string colname, object value)
		{
			return this.CheckDuplicateRow(colname, value, true);
		}

        /// <summary>
        /// 컬럼의 데이터가 중복되는지 체크한다
        /// </summary>
        /// <param name="colname">컬럼명</param>
        /// <param name="value">데이터</param>
        /// <returns></returns>
        public bool CheckDuplicateData(string colname, object value)
		{
			return CheckDuplicateData(colname, value, false);
		}
        /// <summary>
        /// 컬럼의 데이터가 중복되는지 체크한다
        /// </summary>
        /// <param name="colname">컬럼명</param>
        /// <param name="value">데이터</param>
        /// <param name="currentRowInclude">현재 선택된 Row포함</param>
        /// <returns></returns>
        public bool CheckDuplicateData(string colname, object value, bool currentRowInclude)
		{
			return m_gridControl.CheckDuplicateData(colname, value, currentRowInclude);
		}

		public void ShowListDataMap()
        {
            // Uses the current cell.
            int row = this.Row;
            int col = this.Col;
			this.ShowListDataMap(row, col);
        }
	
		public void ShowListDataMap(int row, int col)
		{
			m_gridControl.ShowListDataMap(row, col);
		}


		/// <summary>
		/// 변경 이벤트를 보류한 상태로 내부 Grid를 다시 그립니다.
		/// </summary>
		public void InnerGridRefresh()
		{
			// Sets m_bPreserveGridChangeEvent around Invalidate, then clears it again.
			m_gridControl.m_bPreserveGridChangeEvent = true;
			m_gridControl.Invalidate();
			m_gridControl.m_bPreserveGridChangeEvent = false;
		}
		#endregion
    }
}
