/*
 * Handles editing, scrolling and mouse input for a C1FlexGrid-based grid that is usually bound to
 * a DataTable, and turns raw grid events into the grid's own events: code help, drop-down
 * completed, finish edit, cell move, header click, cell click and double click. The handlers share
 * state through fields. OnMouseDown records the pressed button and sets m_ignoreMouseEvent, which
 * OnBeforeMouseDown, OnMouseClick, OnClick, OnMouseDoubleClick and OnMouseCaptureChanged then read
 * to skip their work. OnDoubleClick sets m_oldData and m_startEditingCancel, and OnAfterEdit reads
 * them and clears them in its finally block. ignoreScrollEvent makes OnBeforeScroll cancel
 * scrolling while subtotals are recomputed.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using C1.Win.C1FlexGrid;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	/// <summary>
	/// SpFlexGridBase
	/// </summary>
	public partial class SpFlexGridControlBase : C1FlexGrid
	{
		#region ▣ OnXXXX(이벤트 재정의)
		/// <summary>
		/// Runs after a cell edit ends. It normalises the new value (zero padding, currency commas,
		/// data-map target column), raises code-help, drop-down-completed and finish-edit events,
		/// and restores the old cell value and row state when a handler rejects the edit.
		/// </summary>
		protected override void OnAfterEdit(C1.Win.C1FlexGrid.RowColEventArgs e)
		{
			// A pending preserveFinishEdit cancels exactly one after-edit and clears itself. This
			// return comes before the try, so the finally block does not run and m_oldData and
			// isEditing keep their values.
			if (this.preserveFinishEdit)
			{
				e.Cancel = true;
				this.preserveFinishEdit = false;
				return;
			}
			if (e == null)
				return;
			string colName = base.Cols[e.Col].Name;
			object[] oldValues = null;
			try
			{
				// DataIndex is the row's position in the bound data source. It differs from e.Row
				// whenever fixed rows or subtotal rows come before it.
				int rowIndex = this.Rows[e.Row].DataIndex;
				SpRowStateEnum rowState = this.GetDataRowState(e.Row);

				if (this.DataSource == null)
					return;
				// Snapshot of the whole DataRow, taken before any handler below can change it. If
				// finish edit is rejected on a code-help column, the row is restored field by
				// field from this array.
				oldValues = ((DataTable)this.DataSource).Rows[rowIndex].ItemArray;
				// Only an UnChanged row is promoted to Modified, and Added or other states are
				// kept. The flag is cleared here and again in finally, so it affects one edit at
				// most.
				if (this.m_isDatasourceModified)
				{
					if (rowState == SpRowStateEnum.UnChanged) this.SetDataRowState(e.Row, SpRowStateEnum.Modified);
					this.m_isDatasourceModified = false;
				}

				// Checkbox columns skip all value handling and the code-help and finish-edit
				// events, and go straight to base.OnAfterEdit.
				if (!Columns[e.Col].HasCheckBox)
				{
					if (Columns[e.Col].HasCodeHelp)
					{
						object newCellValue = base[e.Row, colName];
						bool cancleFlag = false;
						// A true result from the code-help search rejects the new value. The cell
						// is reset to m_oldData, or to an empty string when there was none, and
						// the row state read before the edit is put back so the revert does not
						// leave the row marked Modified.
						cancleFlag = RaiseCodeHelp(SpCodeHelpActionEnum.CodeSearch, e.Row, e.Col, newCellValue, m_oldData, SpHelpWindowActionEnum.None);
						if (cancleFlag)
						{
							e.Cancel = cancleFlag;
							// Revert to the old value
							if (m_oldData == null)
							{
								base.SetData(e.Row, e.Col, "");
							}
							else
							{
								base.SetData(e.Row, e.Col, m_oldData.ToString());
							}
							SetDataRowState(e.Row, rowState);
							this.m_isCellMoving = false;
							// Returns without calling base.OnAfterEdit, but the finally block
							// still resets the edit flags.
							return;
						}
					}
					string sData = null;
					// 0이 채워지는 속성이 true일때 채워지도록 처리
					if (Columns[e.Col].EditorType == SpEditorTypeEnum.TextBoxEx && Columns[e.Col].FulFillData)
					{
						sData = base.GetData(e.Row, colName).ToString();
						int maxlength = Columns[e.Col].MaxLength;
						if (maxlength != -1)
						{
							if (sData.Length > 0)
							{
								sData = sData.PadLeft(maxlength, '0');
								base.SetData(e.Row, colName, sData);
							}
						}
					}
					object newValue = null;
					// For TextBox editors the value is read from the editor text rather than the
					// cell. On currency columns, "1,234,500" is stored back as the string
					// "1234500".
					if (this.Editor is System.Windows.Forms.TextBox)
					{
						// 텍스트 박스(통화 형식의 금액 입력 박스 등등)의 경우 editor를 통해 처리해 주어야 한다.
						newValue = ((System.Windows.Forms.TextBox)Editor).Text;
						if (Columns[colName].MaskType == SpMaskTypeEnum.Currency)
						{
							// 금액 처리시 NULL 처리하기
							if (newValue != null && newValue != DBNull.Value)
							{
								sData = newValue.ToString().Replace(",", "");
								newValue = sData;
								base.SetData(e.Row, colName, newValue); // 수정된 값으로 셋팅								
							}
						}
					}
					else
					{
						// dataMapApplyColumn names the column that receives the chosen value, and
						// blank means the edited column itself. There are three cases: same
						// column, where only DropDownComplete is raised; another grid column,
						// where the value is moved there and the edited cell is cleared; or a
						// column that exists only in the DataTable, where the DataRow is written
						// directly.
						if (Columns[e.Col].HasDataMap)
						{
							string oldIdValue = null;
							string oldNameValue = null;
							string newIdValue = null;
							string newNameValue = null;
							SpDropDownCompletedEventArgs ecc = null;
							string applycolumn = Columns[e.Col].dataMapApplyColumn;
							if (applycolumn == null || applycolumn == string.Empty) applycolumn = this.Cols[e.Col].Name;
							if (this.Cols[e.Col].Name == applycolumn)
							{
								newValue = base.GetData(e.Row, colName);
								if (this.host != null)
								{
									// host translates a code into its display name. Without a
									// host, both name arguments stay null and only the id values
									// are passed.
									if (m_oldData != null) oldNameValue = this.host.GetData(m_oldData.ToString());
									if (newValue != null) newNameValue = this.host.GetData(newValue.ToString());
								}
								if (m_oldData != null) oldIdValue = m_oldData.ToString();
								if (newValue != null) newIdValue = newValue.ToString();
								ecc = new SpDropDownCompletedEventArgs(e.Row, e.Col, oldIdValue, oldNameValue, newIdValue, newNameValue);
								OnDropDownComplete(ecc);
								// A canceled drop-down completion calls base.OnAfterEdit with
								// Cancel set and returns. The cell is not reverted, and finish
								// edit is not raised.
								if (ecc.Cancel)
								{
									e.Cancel = true;
									base.OnAfterEdit(e);
									return;
								}
							}
							else
							{
								if (base.Cols.Contains(applycolumn))
								{
									newValue = base.GetData(e.Row, colName);
									if (this.host != null)
									{
										if (m_oldData != null) oldNameValue = this.host.GetData(m_oldData.ToString());
										if (newValue != null) newNameValue = this.host.GetData(newValue.ToString());
									}
									if (m_oldData != null) oldIdValue = m_oldData.ToString();
									if (newValue != null) newIdValue = newValue.ToString();
									ecc = new SpDropDownCompletedEventArgs(e.Row, e.Col, oldIdValue, oldNameValue, newIdValue, newNameValue);
									OnDropDownComplete(ecc);
									// Cancel is checked before the value is moved, so a rejected
									// choice leaves both the edited column and the apply column as
									// they were.
									if (ecc.Cancel)
									{
										e.Cancel = true;
										base.OnAfterEdit(e);
										return;
									}

									// 설정한 딴 컬럼으로 Name을 Set 해준다...
									base.SetData(e.Row, applycolumn, newValue);

									// Name을 Set 해준 컬럼은 기존 컬럼 Empty 해준다...
									base.SetData(e.Row, colName, null);
								}
								else
								{
									if (this.DataSource is System.Data.DataTable)
									{
										DataTable dt = this.DataSource as System.Data.DataTable;
										if (dt.Columns.Contains(applycolumn))
										{
											// The DataRow is found through DataIndex, because the
											// apply column has no grid column to write through.
											DataRow row = dt.Rows[this.Rows[e.Row].DataIndex];
											if (row != null)
											{
												newValue = base.GetData(e.Row, colName);
												if (this.host != null)
												{
													if (m_oldData != null) oldNameValue = this.host.GetData(m_oldData.ToString());
													if (newValue != null) newNameValue = this.host.GetData(newValue.ToString());
												}
												if (m_oldData != null) oldIdValue = m_oldData.ToString();
												if (newValue != null) newIdValue = newValue.ToString();
												ecc = new SpDropDownCompletedEventArgs(e.Row, e.Col, oldIdValue, oldNameValue, newIdValue, newNameValue);
												OnDropDownComplete(ecc);
												if (ecc.Cancel)
												{
													e.Cancel = true;
													base.OnAfterEdit(e);
													return;
												}
												// AcceptChanges sets this DataRow's own RowState to
												// Unchanged after the write, which also applies to
												// an Added row. The grid-level row state kept by
												// GetDataRowState is not touched here.
												row.BeginEdit();
												row[applycolumn] = newValue;
												base.SetData(e.Row, e.Col, null); // 셀은 Empty
												row.EndEdit();
												row.AcceptChanges();
											}
										}
										if (dt != null) dt = null;
									}    // 원본이 DataTable인 경우에 Name을 Set할 ID컬럼이 있는지 체크한다..
								}
							}
						}
						else
						{
							// Non-TextBox editors without a data map read the value from the cell
							// and apply the same comma stripping for currency columns.
							newValue = base.GetData(e.Row, colName);
							if (Columns[colName].MaskType == SpMaskTypeEnum.Currency)
							{
								// 금액 처리시 NULL 처리하기
								if (newValue != null && newValue != DBNull.Value)
								{
									sData = newValue.ToString().Replace(",", "");
									newValue = sData;
									base.SetData(e.Row, colName, newValue); // 수정된 값으로 셋팅								
								}
							}
						}
					}

					bool cancleFlag2 = false;
					// RaiseFinishEditEvent receives the value before editing and the processed new
					// value. A true result rejects the edit.
					cancleFlag2 = RaiseFinishEditEvent(e.Row, e.Col, m_oldData, newValue);

					if (cancleFlag2)
					{
						e.Cancel = true;
						// A code-help handler may have filled other fields of the same row, so
						// every field is compared with the snapshot from before the edit and
						// written back.
						if (Columns[e.Col].HasCodeHelp)
						{
							DataRow row = ((DataTable)this.DataSource).Rows[rowIndex];
							row.BeginEdit();
							for (int i = 0; i < oldValues.Length; i++)
							{
								if (row[i] != oldValues[i]) // 실제 값이 변경된 부분만 다시 셋팅해 줌
								{
									row[i] = oldValues[i];
								}
							}
							row.EndEdit();
							if (row != null) row = null;
						}
						// The edited cell and the grid row state are restored, and
						// forceIgnoreMoveCell is raised after a rejected edit.
						this.SetData(e.Row, e.Col, m_oldData);
						SetDataRowState(e.Row, rowState);
						this.m_isCellMoving = false;
						forceIgnoreMoveCell = true;
					}
					else
					{
						// On an accepted edit, subtotals are recomputed, and so is the grand total
						// when it sits above the data. ignoreScrollEvent makes OnBeforeScroll
						// cancel any scroll this recompute triggers.
						this.ignoreScrollEvent = true;
						UpdateSubTotal(true);
						if (TotalPostion == SubtotalPositionEnum.AboveData) UpdateTotal();
						this.ignoreScrollEvent = false;
					}
				}

				base.OnAfterEdit(e);
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Runs on every path that entered the try, including the early returns, so the
				// next edit starts with no old value and with editing allowed.
				m_oldData = null;
				this.m_startEditingCancel = false;
				this.isEditing = false;
				this.IsRaiseRowColChange = true;
				if (this.m_isDatasourceModified) this.m_isDatasourceModified = false;
				if (oldValues != null) oldValues = null;
			}
		}

		/// <summary>
		/// Raises the cellMove event. A handler that sets Cancel also drops any pending key
		/// movement.
		/// </summary>
		protected virtual void OnCellMove(SpCellMoveEventArgs e)
		{
			try
			{
				if (cellMove != null)
					cellMove.Invoke(this, e);
				if (e.Cancel)
					m_isKeyPending = false;
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}
		
		/// <summary>
		/// Wraps the direction and the old and new ranges into event args for OnCellMove.
		/// </summary>
		internal void RaiseCellMove(SpKeyDirectionEnum keyDirection, C1.Win.C1FlexGrid.CellRange oldRange, C1.Win.C1FlexGrid.CellRange newRange)
		{
			SpCellMoveEventArgs e = new SpCellMoveEventArgs(keyDirection, oldRange, newRange);
			OnCellMove(e);
		}

		/// <summary>
		/// 셀의 포커스가 다른 컨트롤로 변경될 때 발생하는 메서드
		/// </summary>
		/// <param name="e"></param>
		protected override void OnLeaveCell(System.EventArgs e)
		{
			// Row and Col still point at the cell being left, so its column decides whether an
			// open data-map popup is hidden before base processing.
			int row = this.Row;
			int col = this.Col; // Column index
			if (Columns == null || col < 0) return;
			if (!(row < this.Rows.Fixed)) // Normal Line
			{
				if (Columns[col].HasDataMap)
				{
					if (host != null && host.Showing) host.HidePopup();
				}
			}
			base.OnLeaveCell(e);
		}

		protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
		{
			base.OnValidating(e);
		}

		protected override void OnValidated(EventArgs e)
		{
			base.OnValidated(e);
		}

		protected override void OnScroll(ScrollBars sb)
		{
			base.OnScroll(sb);
		}

		protected override void OnBeforeScroll(RangeEventArgs e)
		{
			// Set only around subtotal and total recomputation, so scrolling caused by that
			// recompute is suppressed.
			if (this.ignoreScrollEvent)
			{
				e.Cancel = true;
			}
			else
				base.OnBeforeScroll(e);
		}

		protected override void OnAfterScroll(RangeEventArgs e)
		{
			base.OnAfterScroll(e);
			// The latest scroll ranges are kept in m_rgOld and m_rgNew after base handlers have
			// run.
			m_rgOld = e.OldRange;
			m_rgNew = e.NewRange;
		}

		protected override int OnChangeScrollBarPosition(int cmd, bool verticalBar, int curPos, int trackPos)
		{
			return base.OnChangeScrollBarPosition(cmd, verticalBar, curPos, trackPos);
		}

		protected override void OnBeforeAddRow(RowColEventArgs e)
		{
			base.OnBeforeAddRow(e);
		}

		protected override void OnAfterAddRow(RowColEventArgs e)
		{
			base.OnAfterAddRow(e);
		}

		protected override void OnCancelAddRow(RowColEventArgs e)
		{
			base.OnCancelAddRow(e);
		}
		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			// Rebinding recomputes subtotals and the total the same way an accepted edit does, but
			// only when data is bound.
			if (DataSource != null)
			{
				this.ignoreScrollEvent = true;
				UpdateSubTotal(true);
				if (TotalPostion == SubtotalPositionEnum.AboveData) UpdateTotal();
				this.ignoreScrollEvent = false;
			}
		}

		protected override void OnMouseCaptureChanged(EventArgs e)
		{
			// Consumes the ignore flag set by OnMouseDown: base is skipped once and the flag is
			// reset, so a suppressed mouse-down does not affect later capture changes.
			if (!this.Enabled || m_ignoreMouseEvent)
			{
				m_ignoreMouseEvent = false;
				return;
			}
			base.OnMouseCaptureChanged(e);
		}
		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			if (!this.Enabled) return;
			// m_mouseButtons is None after OnDoubleClick handles a canceled before-double-click,
			// which blocks the following MouseDoubleClick.
			if (this.m_mouseButtons == MouseButtons.None) return;
			if (m_ignoreMouseEvent) return;

			base.OnMouseDoubleClick(e);
		}
		protected virtual void OnHeaderClick(SpRowColHeaderClickEventArgs e)
		{
			if (headerClick != null)
				headerClick.Invoke(this, e);
		}

		/// <summary>
		/// Central mouse-down handler. It decides whether base processing runs, and sets
		/// m_ignoreMouseEvent whenever it handles the click itself so the later click events skip.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			lock (this)
			{
				this.m_mouseButtons = e.Button; // Right Click Button Check
				C1.Win.C1FlexGrid.HitTestInfo info = this.HitTest(e.X, e.Y);
				int row = info.Row;
				int col = info.Column;
				startDragRow = row;
				startDragCol = col;
				int currentRow = this.Row;
				int currentCol = this.Col;
				m_ignoreMouseEvent = false;

				#region 컨트롤이 비활성화 되있으면...
				// Clicks while disabled or unbound, or outside any cell, are flagged and never
				// reach base.
				if (!this.Enabled ||
							   this.DataSource == null ||
								row < 0 || col < 0)
				{
					m_ignoreMouseEvent = true;
					return;
				}
				#endregion

				#region 휠마우스면
				if (e.Button == MouseButtons.Middle)
				{
					m_ignoreMouseEvent = true;
					return;
				}
				#endregion

				if (m_isKeyPending) m_isKeyPending = false;

				#region 열 수정
				bool isCheckBox = false;

				if (e.Button == MouseButtons.Left || e.Button == System.Windows.Forms.MouseButtons.Right)
				{
					// Clicking a different data cell goes through MoveCell, which may adjust the
					// target. A true result with IsOppositeChecked, which the right button forces,
					// selects the adjusted cell and stops. A false result stops without base
					// processing. A true result otherwise continues below.
					if (currentRow != row || currentCol != col)
					{

						int newRow = row;
						int newCol = col;
						bool IsOppositeChecked = false;
						bool cancel = false;
						if (newRow >= this.Rows.Fixed && newCol >= base.Cols.Fixed)
						{
							cancel = MoveCell(SpKeyDirectionEnum.Mouse, currentRow, currentCol, ref newRow, ref newCol, ref IsOppositeChecked);
							if (cancel)
							{
								if (e.Button == System.Windows.Forms.MouseButtons.Right) IsOppositeChecked = true;
								if (IsOppositeChecked)
								{
									lastCheckBoxRow = row;
									m_isRaiseRowColChangeEvent = true;
									Select(newRow, newCol);
									m_ignoreMouseEvent = true;
									return;
								}
							}
							else
							{
								lastCheckBoxRow = row;
								m_ignoreMouseEvent = true;
								return;
							}
						}
					}

					if (this.AllowEditing && base.Cols[col].AllowEditing)
					{
						if (this.Columns[col].HasCheckBox)// CheckBox Column
						{
							// On Added rows, the first scrollable column's checkbox returns with
							// the ignore flag still false, so later click events still run.
							if (this.Cols.Fixed == col && GetDataRowState(row) == SpRowStateEnum.Added) return;

							if (info.Type == HitTestTypeEnum.Checkbox)// Checkbox Area
							{
								C1.Win.C1FlexGrid.CheckEnum checkValue = GetCellCheck(row, col);
								
								// A true result from the before-check event stops handling before
								// any toggle.
								bool canceled = RaiseBeforeCellCheck(row, col, checkValue);
								if (canceled)
									return;

								bool IsOppositeChecked2 = false;

								if (e.Button == MouseButtons.Right) IsOppositeChecked2 = true;

								// A right click on a checkbox only focuses and selects the cell,
								// and never changes the check.
								if (!IsOppositeChecked2)
								{
									// Example: Shift alone gives the text "SHIFT", but Ctrl+Shift
									// gives "SHIFT, CONTROL" and falls to the single toggle. The
									// checked range is remembered for a later Alt-click.
									if (System.Windows.Forms.Control.ModifierKeys.ToString().ToUpper() == "SHIFT"
										&& lastCheckBoxRow >= this.Rows.Fixed)
									{
										SetCheckRange(col, lastCheckBoxRow, row);
										m_shiftRangeCheckBoxRowStart = lastCheckBoxRow;
										m_shiftRangeCheckBoxRowEnd = row;
									}
									else
									{
										SetCellCheck(row, col, (checkValue == CheckEnum.Checked ? CheckEnum.Unchecked : CheckEnum.Checked));
									}

									lastCheckBoxRow = row;
								}

								this.Focus(); // Input Focus

								// EditSkip columns toggle without moving the selection to the
								// clicked cell.
								if (!this.Columns[col].EditSkip) base.Select(row, col);

								return;
							}
							else
							{
								// A click in a checkbox column outside the box makes that row the
								// anchor for the next Shift-click.
								lastCheckBoxRow = row;
								if (row >= this.Rows.Fixed) { return; }
							}
						}
					}
				}
				#endregion

				// Alt-click inside the last Shift range unchecks that range in every checkbox
				// column. Example: a range recorded as 10 to 4 is swapped to 4..10, and clicking
				// row 7 unchecks rows 4 to 10.
				if (System.Windows.Forms.Control.ModifierKeys.ToString().ToUpper() == "ALT")
				{
					if (m_shiftRangeCheckBoxRowStart > m_shiftRangeCheckBoxRowEnd)
					{
						int temp = m_shiftRangeCheckBoxRowStart;
						m_shiftRangeCheckBoxRowStart = m_shiftRangeCheckBoxRowEnd;
						m_shiftRangeCheckBoxRowEnd = temp;
					}

					if (row >= m_shiftRangeCheckBoxRowStart && row <= m_shiftRangeCheckBoxRowEnd)
					{
						for (int _col = 0; _col < this.Cols.Count; _col++)
						{
							if (this.Columns[_col].HasCheckBox)
								SetUnCheckRangeOnly(_col, m_shiftRangeCheckBoxRowStart, m_shiftRangeCheckBoxRowEnd);
						}
					}
				}

				// Any open note popup is closed and disposed on each mouse-down that gets this
				// far.
				if (m_cellNote != null)
				{
					m_cellNote.HideNote();
					m_cellNote.Dispose();
					m_cellNote = null;
				}
				if (col < this.Cols.Fixed || row < this.Rows.Fixed) // Fixed 영역 선택
				{
					#region 그리드 컨트롤 클릭시 Edit모드 전환되는 부분 수정
					// Row-header hits, and right clicks on a checkbox column's header, go straight
					// to base processing.
					if (info.Type == HitTestTypeEnum.RowHeader ||
						(e.Button == MouseButtons.Right && this.columns[col].HasCheckBox)
						)
					{
						m_ignoreMouseEvent = false;
						base.OnMouseDown(e);
					}
					else
					{
						#region 컬럼 체크 박스 선택
						// 컬럼 헤더 체크 박스 선택했을 때 처리 부분..
						if (this.AllowEditing && base.Cols[col].AllowEditing)
						{
							// Fixed rows take precedence: a fixed-row, fixed-column corner counts
							// as a column header.
							SpHeaderTypeEnum colType = SpHeaderTypeEnum.ColumnHeader;
							if (row < this.Rows.Fixed)
								colType = SpHeaderTypeEnum.ColumnHeader;
							else if (col < this.Cols.Fixed)
								colType = SpHeaderTypeEnum.RowHeader;

							// The handler may change CheckBox and Cancel. When CheckBox ends up
							// false, base runs with the ignore flag set.
							SpRowColHeaderClickEventArgs args = new SpRowColHeaderClickEventArgs(colType, row, col, e.Button, e.Clicks, e.X, e.Y);
							isCheckBox = args.Cancel;
							args.CheckBox = this.Columns[col].HasCheckBox;
							OnHeaderClick(args);
							isCheckBox = args.Cancel;
							if (!args.CheckBox)
							{
								m_ignoreMouseEvent = true;
								base.OnMouseDown(e);
							}
							else
							{
								if (args.CheckBox && !isCheckBox)
								{
									// Check-all happens only for a column-header click that no
									// handler canceled, on an editable checkbox column with
									// HeaderClickable and UseHeaderClickCheckAll.
									if (row < this.Rows.Fixed && this.Columns[col].HeaderClickable)
									{
										if (this.Columns[col].HasCheckBox && this.Cols[col].AllowEditing)
										{
											if (this.Columns[col].UseHeaderClickCheckAll) SetCellCheckAll(col);//헤더클릭에 의한 체크 사용여부							
										}
									}
								}
							}
						}
						else
						{
							SpHeaderTypeEnum colType = SpHeaderTypeEnum.ColumnHeader;
							if (row < this.Rows.Fixed)
								colType = SpHeaderTypeEnum.ColumnHeader;
							else if (col < this.Cols.Fixed)
								colType = SpHeaderTypeEnum.RowHeader;

							// On non-editable grids or columns, the same header event is raised,
							// but check-all is never attempted.
							SpRowColHeaderClickEventArgs args = new SpRowColHeaderClickEventArgs(colType, row, col, e.Button, e.Clicks, e.X, e.Y);
							isCheckBox = args.Cancel;
							args.CheckBox = this.Columns[col].HasCheckBox;
							OnHeaderClick(args);
							isCheckBox = args.Cancel;
							if (!args.CheckBox)
							{
								m_ignoreMouseEvent = true;
								base.OnMouseDown(e);
							}
						}
						#endregion
					}
					#endregion
				}
				else
				{
					if (Columns[col].HasButton)
					{
						// The pressed look is reset to Normal by OnMouseUp or OnMouseLeaveCell.
						buttonState = SpGridButtonStateEnum.Pressed;
						this.Invalidate(row, col); //버튼을 누른 셀을 다시 그림.
					}
					base.OnMouseDown(e);
				}
			}
		}

		/// <summary>
		/// Blocks clicks on the grand-total node row when totals sit above the data. It also
		/// cancels left clicks on row-header hits in fixed columns after column 0, unless that
		/// column is AutoSize.
		/// </summary>
		protected override void OnBeforeMouseDown(BeforeMouseDownEventArgs e)
		{
			if (!this.Enabled) return;
			if (m_ignoreMouseEvent) return;

			int currentRow = this.Row;
			int currentCol = this.Col;
			C1.Win.C1FlexGrid.HitTestInfo info = this.HitTest(e.X, e.Y);
			int row = info.Row;
			int col = info.Column;

			if (TotalPostion == SubtotalPositionEnum.AboveData)
			{
				// With totals above the data, the first non-fixed row is the total node.
				if (row == this.Rows.Fixed && this.Rows[row].IsNode) // 총계라인은 리턴
				{
					e.Cancel = true;
					return;
				}
			}
			if (e.Button == MouseButtons.Left)
			{
				if (row < 0 || col < 0) return;
				string colName = base.Cols[col].Name;
				if (info.Type == HitTestTypeEnum.RowHeader)
				{
					// Fixed Area 인 경우 OnBeforeMouseDown 이벤트를 제어
					if (col > 0 && col < base.Cols.Fixed)
					{
						if (!Columns[colName].AutoSize)
						{
							e.Cancel = true; return;
						}
					}
				}
			}

			base.OnBeforeMouseDown(e);
		}

		/// <summary>
		/// Single left clicks build the cell-click args with the area clicked: cell, column header
		/// or row header. Base runs for every click that passes the early returns.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (!this.Enabled || m_ignoreMouseEvent) return;

			C1.Win.C1FlexGrid.HitTestInfo info = this.HitTest(e.X, e.Y);
			int row = info.Row;
			int col = info.Column;
			if (row < 0 || col < 0) return;

			if (e.Button == MouseButtons.Left && e.Clicks == 1) //OnClick and CellClick
			{
				SpCellClickEventArgs e1 = new SpCellClickEventArgs(row, col, e.X, e.Y, e.Button, e.Location);
				bool isCheckBoxColumn = columns[col].HasCheckBox;
				e1.CheckBox = isCheckBoxColumn;

				if (row >= this.Rows.Fixed && col >= base.Cols.Fixed)
					e1.ClickArea = SpClickArea.Cell;
				else
				{
					if (row < this.Rows.Fixed)
						e1.ClickArea = SpClickArea.ColHeader;
					else if (col < base.Cols.Fixed)
						e1.ClickArea = SpClickArea.RowHeader;
				}

				if (col >= base.Cols.Fixed && isCheckBoxColumn)
				{
					#region 체크박스 set
					DataTable dt = this.DataSource as DataTable;
					if (dt != null)
					{
						if (dt.Columns.Contains(base.Cols[col].Name))
						{
							// The cell text is synced to the column's checked or unchecked string
							// so the DataTable holds that string. A Grayed state writes nothing.
							String checkValue = Columns[col].GetCheckedString(CheckEnum.Checked);
							String uncheckValue = Columns[col].GetCheckedString(CheckEnum.Unchecked);
							if (base.GetCellCheck(row, col) == CheckEnum.Checked)
								SetData(row, col, checkValue);
							else if (base.GetCellCheck(row, col) == CheckEnum.Unchecked)
								SetData(row, col, uncheckValue);
						}
					}

					// The changed-check event is raised only when the hit was on the box itself.
					if (info.Type == HitTestTypeEnum.Checkbox) RaiseChangedChecked(row, col, GetCellCheck(row, col));
					if (dt != null) dt = null;
					#endregion
				}

				OnCellClick(e1);
			}

			base.OnMouseClick(e);
		}

		protected virtual void OnCellClick(SpCellClickEventArgs e)
		{
			if (cellClick != null) cellClick.Invoke(this, e);
		}


		protected override void OnBeforeDoubleClick(BeforeMouseDownEventArgs e)
		{
			base.OnBeforeDoubleClick(e);
		}

		protected virtual void OnBeforeDoubleClick2(SpBeforeDoubleClickEventArgs e)
		{
			if (beforeDoubleClick2 != null) beforeDoubleClick2.Invoke(this, e);
		}

		/// <summary>
		/// Uses the cell under the mouse, not the current cell. m_startEditingCancel blocks the
		/// edit a double click would start, and OnAfterEdit clears it.
		/// </summary>
		protected override void OnDoubleClick(EventArgs e)
		{
			if (!this.Enabled) return;
			int mouseCol = base.MouseCol;
			int mouseRow = base.MouseRow;

			if (mouseCol < 0 || mouseRow < 0) return;

			int curRow = this.Row;
			int curCol = this.Col;

			if (m_mouseButtons == System.Windows.Forms.MouseButtons.Left)
			{
				SpBeforeDoubleClickEventArgs args = new SpBeforeDoubleClickEventArgs(this, mouseRow, mouseCol, m_mouseButtons);
				OnBeforeDoubleClick2(args);
				// A canceled before-double-click also clears m_mouseButtons, which blocks
				// OnMouseDoubleClick.
				if (args.Cancel)
				{
					m_mouseButtons = System.Windows.Forms.MouseButtons.None;
					m_startEditingCancel = true;//에디팅을 방지함
					return;
				}
			}
			#region 코드헬프
			// This test uses the current column, base.Col, rather than the clicked column.
			if (Columns[base.Col].HasCodeHelp)
			{
				m_startEditingCancel = true;//에디팅을 방지함
			}
			#endregion
			#region CheckRequired
			int requiredCol = CheckRequireInputCol(mouseRow, mouseCol, false);
			// Any column other than -1 that lies left of the clicked column blocks editing, and
			// base double-click processing is skipped.
			if (requiredCol < mouseCol && requiredCol != -1)
			{
				m_startEditingCancel = true;//에디팅을 방지함
			}
			else
			{
				base.OnDoubleClick(e);
				if (mouseCol >= base.Cols.Fixed && mouseRow >= this.Rows.Fixed) //Cell 영역
				{
					try
					{
						string colName = base.Cols[mouseCol].Name;
						// m_oldData is captured before the help window opens so OnAfterEdit can
						// revert to it. If the help returns false, the caret moves right.
						if (Columns[colName].UseCodeHelpDoubleClick && Columns[colName].HasCodeHelp)
						{
							if (this.AllowEditing && Columns[colName].AllowEditing)
							{
								m_startEditingCancel = true;//에디팅을 방지함
								// 수정시 원데이터 셋팅
								m_oldData = base.GetData(mouseRow, mouseCol);
								if (RaiseCodeHelp(SpCodeHelpActionEnum.HelpWindow, mouseRow, mouseCol, null, m_oldData, SpHelpWindowActionEnum.DbClick)) return;
								if (this.MoveCell(SpKeyDirectionEnum.Right, mouseRow, mouseCol, false)) m_startEditingCancel = true;//에디팅을 방지함
							}
							return;
						}
					}
					catch (Exception ex)
					{
						// Exceptions here are logged and swallowed, so a failing help window does
						// not end the double click with an error.
						TraceUtil.TraceExceptionCatched(ex);
					}
				}
			}
			#endregion
		}


		protected override void OnClick(EventArgs e)
		{
			if (!this.Enabled || m_ignoreMouseEvent) return;

			base.OnClick(e);
		}

		protected override void OnCellButtonClick(RowColEventArgs e)
		{
			base.OnCellButtonClick(e);
		}

		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter(e);
		}

		protected override void OnMouseHover(EventArgs e)
		{
			base.OnMouseHover(e);
		}

		protected override void OnMouseLeaveCell(RowColEventArgs e)
		{
			// Leaving a cell disposes any note popup and returns a hovered or pressed button to
			// its normal look.
			base.OnMouseLeaveCell(e);
			try
			{
				if (m_cellNote != null)
				{
					m_cellNote.HideNote();
					m_cellNote.Dispose();
					m_cellNote = null;
					bShowNote = false;
				}
				if (m_useButton)
				{
					if (Columns[e.Col].HasButton)
					{
						buttonState = SpGridButtonStateEnum.Normal;
						Invalidate(e.Row, e.Col); //버튼을 누른 셀을 다시 그림.
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
		}

		protected override void OnMouseEnterCell(RowColEventArgs e)
		{
			base.OnMouseEnterCell(e);
		}

		protected override void OnMouseHoverCell(EventArgs e)
		{
			// Hover coordinates are reset first, so only a button cell under the pointer is drawn
			// as hovered. The cell is invalidated so it repaints in that state.
			mouseHoverCol = -1;
			mouseHoverRow = -1;
			Point mPoint = this.PointToClient(MousePosition);
			C1.Win.C1FlexGrid.HitTestInfo hitInfo = this.HitTest(mPoint.X, mPoint.Y);
			int givenRow = hitInfo.Row;
			int givenCol = hitInfo.Column;
			if (hitInfo.Type == HitTestTypeEnum.Cell) //Cell
			{
				if (Columns != null && Columns[hitInfo.Column] != null)
				{
					if (Columns[hitInfo.Column].HasButton)
					{
						mouseHoverCol = hitInfo.Column;
						mouseHoverRow = hitInfo.Row;
						Invalidate(mouseHoverRow, mouseHoverCol);
					}
				}
			}
			// While editing, an open note stays visible. Otherwise a shown note is closed on
			// hover.
			if (isEditing) return;

			if (m_cellNote != null)
			{
				if (bShowNote)
				{
					m_cellNote.HideNote();
					m_cellNote.Dispose();
					m_cellNote = null;
					bShowNote = false;
				}
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			// Drags and captured moves return before base processing.
			if (this.Capture || e.Button == MouseButtons.Left) return;
			Point mPoint = this.PointToClient(MousePosition);
			C1.Win.C1FlexGrid.HitTestInfo hitInfo = this.HitTest(mPoint.X, mPoint.Y);
			int row = hitInfo.Row;
			int col = hitInfo.Column;
			base.OnMouseMove(e);
			if (isEditing)
			{
				return;
			}

			#region 노트 그림
			try
			{
				if (Columns == null) return;
				if (col >= this.Cols.Fixed && row >= this.Rows.Fixed && Columns[col].IsNoteCol)//FixedColumn이 아니고 FixedRoews가 아니면서 NoteCol이면
				{
					if (!this.Rows[row].IsNode)
					{
						string NoteSourceCol = Columns[col].NoteSourceCol;

						if (NoteSourceCol != null && NoteSourceCol != string.Empty)
						{
							// The note text comes from NoteSourceCol of the bound row, and a note
							// is built only when that value is non-empty.
							object cellValue = GetDataRow(row)[NoteSourceCol];
							if (cellValue != null && cellValue.ToString() != string.Empty)
							{
								m_cellNote = GetNoteAtMouse();

								Rectangle rc = base.GetCellRect(base.MouseRow, base.MouseCol);

								if (m_cellNote != null)
								{
									Point p = PointToClient(Control.MousePosition);
									// The note hot spot is a 5-pixel square in the cell's
									// top-right corner. Example: with Right 200 and Top 40, points
									// x 195–199 and y 40–44 show it.
									Rectangle r1 = new Rectangle(rc.Right - 5, rc.Top, 5, 5);
									if (r1.Contains(p))
									{
										// bShowNote keeps the popup from being shown again on
										// every move inside the hot spot.
										if (!bShowNote)
										{
											rc = this.RectangleToScreen(rc);
											m_cellNote.ShowNote(rc);
											bShowNote = true;
										}
									}
									else
									{
										m_cellNote.HideNote();
										bShowNote = false;
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
			#endregion
		}

		/// <summary>
		/// Button cells fire the cell-button click on left release over the cell under the mouse,
		/// except on Added rows. Errors are logged, not thrown.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs e)
		{
			try
			{
				base.OnMouseUp(e);
				int row = this.MouseRow;
				int col = this.MouseCol;

				if (row < 0 || col < 0) return;

				#region 지정 버튼이 Left일때
				if (e.Button == MouseButtons.Left)
				{
					if (row >= this.Rows.Fixed && row < this.Rows.Count) // Normal Line
					{
						if (Columns != null && Columns[col] != null)
						{

							if (Columns[col].HasButton)
							{
								if (!(GetDataRowState(row) == SpRowStateEnum.Added))
								{
									buttonState = SpGridButtonStateEnum.Normal;
									Invalidate(row, col); //버튼을 누른 셀을 다시 그림.
									C1.Win.C1FlexGrid.RowColEventArgs eve = new C1.Win.C1FlexGrid.RowColEventArgs(row, col);
									this.OnCellButtonClick(eve);
								}
							}
						}
					}
				}
				#endregion
			}
			catch (Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
			finally
			{

			}
		}
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave(e);
		}


		/// <summary>
		/// Wheel input is handed to the parent SpFlexGrid, and base is not called, so the grid does
		/// not scroll itself.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			SpFlexGrid grid = this.Parent as SpFlexGrid;
			grid.ExcuteOnMouseWheelEvent(e);
		}
		#endregion

		/// <summary>
		/// Exposes the m_sorted field.
		/// </summary>
		internal bool IsSorted
		{
			get { return m_sorted; }
		}
	}
}
