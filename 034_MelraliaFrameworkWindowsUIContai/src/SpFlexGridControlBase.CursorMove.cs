/*
 * Handles keyboard and mouse cursor movement for a C1FlexGrid-derived grid. Key moves enter the
 * MoveCell overloads, which check required input, ask InternalKeyMove (and InternalMovePageUpDown
 * for paging) for a target cell, raise OnCellMove so a handler can cancel, and then Select the
 * cell. Mouse moves go through the overload that takes base and mouse indexes;
 * InternalMouseKeyMove may redirect the clicked cell to an empty required cell before the same
 * event is raised. The two paths share the fields m_EscapeRequireInput,
 * m_isRaiseRowColChangeEvent, forceIgnoreMoveCell and m_layoutMode. The file also saves and
 * restores header captions through m_HeadDic, toggles the IME conversion mode, sets thread culture
 * formats and tests for numeric types.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using System.Security.Permissions;
using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using System.ComponentModel.Design.Serialization;


namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	public partial class SpFlexGridControlBase : C1.Win.C1FlexGrid.C1FlexGrid
	{
		#region 커서이동 함수
		/// <summary>
		/// Computes the target of a key move and writes it back through rowIndex and colIndex. It
		/// returns false only when the move runs into the first or last edit row or column with
		/// nowhere to go. Hidden rows and hidden or EditSkip columns are passed over by calling
		/// itself again with updated ref values.
		/// </summary>
		protected virtual bool InternalKeyMove(SpKeyDirectionEnum direction, ref int rowIndex, ref int colIndex, bool loop, bool control)
		{
			int tempRow = -1;
			int tempCol = -1;
			// For a merged block, the step starts from the edge that faces the direction of
			// travel, so the move leaves the block instead of landing inside it. Left starts at
			// the top-left corner, Right and Enter at the bottom-right, Down at the bottom row,
			// and every other direction at the top row.
			CellRange mergedRange = this.GetMergedRange(rowIndex, colIndex);
			if (mergedRange.IsSingleCell)
			{
				tempRow = rowIndex;
				tempCol = colIndex;
			}
			else
			{
				if (direction == SpKeyDirectionEnum.Left)
				{
					tempRow = mergedRange.r1;
					tempCol = mergedRange.c1;
				}
				else if (direction == SpKeyDirectionEnum.Right ||
					direction == SpKeyDirectionEnum.Enter)
				{
					tempRow = mergedRange.r2;
					tempCol = mergedRange.c2;
				}
				else if (direction == SpKeyDirectionEnum.Down)
				{
					int tr1 = mergedRange.r2;
					int tc1;
					// Down keeps the current column unless it is EditSkip. In that case it takes
					// the first non-EditSkip column in the merge. The loop stops before c2, so c2
					// is the fallback. Example: a merge over c1=2 and c2=4 where column 2 is
					// EditSkip and column 3 is not gives column 3.
					if (Columns[colIndex].EditSkip == false)
					{
						tc1 = colIndex;
					}
					else
					{
						tc1 = mergedRange.c2;
						for (int i = mergedRange.c1; i < mergedRange.c2; i++)
						{
							if (!Columns[i].EditSkip)
							{
								tc1 = i;
								break;
							}
						}
					}
					tempRow = tr1;
					tempCol = tc1;
				}
				else
				{
					int tr1 = mergedRange.r1;
					int tc1;
					// Same search as for Down, but the fallback is c1, the left edge of the merge.
					if (Columns[colIndex].EditSkip == false)
					{
						tc1 = colIndex;
					}
					else
					{
						tc1 = mergedRange.c1;
						for (int i = mergedRange.c1; i < mergedRange.c2; i++)
						{
							if (!Columns[i].EditSkip)
							{
								tc1 = i;
								break;
							}
						}
					}
					tempRow = tr1;
					tempCol = tc1;
				}
			}

			bool returnResult = true;
			// Row Index에 대한 설정
			int col = 0;
			if (direction == SpKeyDirectionEnum.Right ||
				direction == SpKeyDirectionEnum.Enter)
			{
				// In List layout, Enter moves down one row instead of across the row.
				if (m_layoutMode == SpGridLayoutModeEnum.List
						&& direction == SpKeyDirectionEnum.Enter)
				{
					bool last_row = (tempRow == GetLastEditRow());
					if (!last_row)
					{
						tempRow++;
						// If the next row is hidden, a recursive move in the same direction
						// carries the cursor on to a visible row.
						if (!this.Rows[tempRow].Visible)
						{
							InternalKeyMove(direction, ref tempRow,
								ref tempCol, loop, control);
						}
					}
				}
				else
				{
					// Outside List layout, Right or Enter on the last edit column wraps to the
					// start of the next edit row. On the last edit row it reports the border
					// instead.
					bool lastCol = (tempCol == GetLastEditCol());
					// 리스트 모드가 아니면 현재의 행과 열은 맨 마지막 필드이고,
					if (!(m_layoutMode == SpGridLayoutModeEnum.List))
					{
						if (lastCol)
						{
							bool last_row = (tempRow == GetLastEditRow());
							if (!last_row)
							{
								tempRow++;
								if (!this.Rows[tempRow].Visible)
								{
									InternalKeyMove(direction, ref tempRow,
										ref tempCol, loop, control);
								}
								// After the wrap, the column restarts at Cols.Fixed. If that
								// column is hidden or EditSkip, a Right move from it advances to
								// the next usable column.
								tempCol = this.Cols.Fixed;
								if (tempCol == 0) // 기본 Row Header가 있는 경우 0번 Column에 대한 읽기 전용 유무의 설정
								{
									tempCol = Math.Max(0, GetFirstEditCol());
								}
								if (!this.Cols[tempCol].Visible || Columns[tempCol].EditSkip)
								{
									InternalKeyMove(SpKeyDirectionEnum.Right, ref tempRow, ref tempCol, true, control);
								}
							}
							else
							{
								returnResult = false;
							}
						}
					}
					// In non-List layout after a wrap, lastCol is still true, so this ordinary
					// one-column step does not run twice.
					if (!lastCol)
					{
						tempCol++;
						if (!this.Cols[tempCol].Visible || this.Columns[tempCol].EditSkip)
						{
							// 숨겨졌거나 EditSkip이 설정된 경우에는 다시 Row, Col에 대하여 설정
							InternalKeyMove(SpKeyDirectionEnum.Right, ref tempRow, ref tempCol, true, control);
						}
					}
				}
			}
			else
			{
				// Left mirrors Right. It steps one column back and skips hidden or EditSkip
				// columns recursively, and on the first column it wraps to the last edit column of
				// the previous row.
				if (direction == SpKeyDirectionEnum.Left)
				{
					bool firstCol = (tempCol == GetFirstEditCol());
					if (!firstCol)
					{
						tempCol--;
						if (!this.Cols[tempCol].Visible ||
							this.Columns[tempCol].EditSkip)
						{
							// 숨겨졌거나 EditSkip이 설정된 경우에는 다시 Row, Col에 대하여 설정
							InternalKeyMove(SpKeyDirectionEnum.Left, ref tempRow, ref tempCol, true, control);
						}
					}
					// Reaching column 0 or the last fixed column also counts as the first column.
					// Example: with Cols.Fixed=1, a step onto column 0 sets firstCol so the row
					// wrap below runs.
					if (tempCol == 0 || tempCol == this.Cols.Fixed - 1)
					{
						firstCol = true;
					}
					if (!(m_layoutMode == SpGridLayoutModeEnum.List))
					{
						if (firstCol)
						{
							bool first_row = (tempRow == GetFirstEditRow());
							if (!first_row)
							{
								tempRow--;
								if (!this.Rows[tempRow].Visible)
								{
									InternalKeyMove(direction, ref tempRow,
										ref tempCol, loop, control);
								}
								tempCol = GetLastEditCol();
								if (!this.Cols[tempCol].Visible ||
									this.Columns[tempCol].EditSkip)
								{
									// 숨겨졌거나 EditSkip이 설정된 경우에는 다시 Row, Col에 대하여 설정
									InternalKeyMove(SpKeyDirectionEnum.Left, ref tempRow, ref tempCol, true, control);
								}
							}
							else
							{
								returnResult = false;
							}
						}
					}
				}
				else if (direction == SpKeyDirectionEnum.Up)
				{
					// Up moves one row back and skips hidden rows recursively. On the first edit
					// row it returns false and does not move.
					bool first_row = (tempRow == GetFirstEditRow());
					if (!first_row)
					{
						tempRow--;
						if (!this.Rows[tempRow].Visible)
						{
							InternalKeyMove(direction, ref tempRow,
								ref tempCol, loop, control);
						}
					}
					else
					{
						returnResult = false;
					}
				}
				else if (direction == SpKeyDirectionEnum.Down)
				{
					bool last_row = (tempRow == GetLastEditRow());
					// 수정 모드 - Cell에 값 입력 후 Down 키 누를 시 다음 Row로 이동하지 않고
					//             옆에 필수 입력 필드로 cell 이동 후 Down 키 누를 시
					//             다음 Row로 이동하게 됨(사양 문제)
					if ((this.LayoutMode & SpGridLayoutModeEnum.Edit) == SpGridLayoutModeEnum.Edit)
					{
						if (!last_row)
						{
							// Unless m_EscapeRequireInput is set, the current row is scanned from
							// Cols.Fixed for a required column whose text is empty. If one is
							// found, the cursor stays in the row on that column. Emptiness means
							// GridFunc.ConvertToString of the cell gives an empty string.
							bool 필수입력칸발견 = false;
							for (col = this.Cols.Fixed; col <= this.Cols.Count - 1; col++)
							{
								if (!m_EscapeRequireInput)
								{
									if (Columns[col].RequireInput
										 && (GridFunc.ConvertToString(this.GetData(tempRow, col))).ToString() == String.Empty)
									{
										tempCol = col;
										필수입력칸발견 = true;
										break;
									}
								}
							}

							if (!필수입력칸발견)
							{
								tempRow++;
								if (!this.Rows[tempRow].Visible)
								{
									// 숨겨졌거나 EditSkip이 설정된 경우에는 다시 Row, Col에 대하여 설정
									InternalKeyMove(direction, ref tempRow, ref tempCol, loop, control);
								}

								// After moving down, the new row is scanned from Cols.Fixed up to
								// the current column, and the first empty required cell becomes
								// the target. Example: moving down from column 5 when column 3 of
								// the next row is required and empty lands on column 3. This scan
								// runs whatever m_EscapeRequireInput holds.
								for (col = this.Cols.Fixed; col <= tempCol; col++)
								{
									if (Columns[col].RequireInput
										 && (GridFunc.ConvertToString(this.GetData(tempRow, col))).ToString() == String.Empty)
									{
										tempCol = col;
										break;
									}
								}
							}
						}
						else
						{
							returnResult = false;
						}
					}
					else
					{
						if (last_row)
						{
							returnResult = false;
						}
						else
						{
							tempRow++;
							if (!this.Rows[tempRow].Visible)
							{
								// 숨겨졌거나 EditSkip이 설정된 경우에는 다시 Row, Col에 대하여 설정
								InternalKeyMove(direction, ref tempRow, ref tempCol, loop, control);
							}
						}
					}
				}
				else if (direction == SpKeyDirectionEnum.Home)
				{
					// Home picks the first column from Cols.Fixed up to the current one that is
					// visible, not EditSkip and AllowEditing. It returns false when the cursor is
					// already on the first edit column.
					bool firstCol = (tempCol == GetFirstEditCol());
					if (!firstCol)
					{
						for (col = this.Cols.Fixed; col <= tempCol; col++)
						{
							if (this.Cols[col].Visible && !Columns[col].EditSkip && Columns[col].AllowEditing)
							{
								tempCol = col;
								break;
							}
						}
					}
					else
					{
						returnResult = false;
					}
				}
				else if (direction == SpKeyDirectionEnum.End)
				{
					// End on an UnChanged row goes to the very last column. On other rows it goes
					// to the first empty, editable, required column before the last one. Added
					// rows are then rescanned to include the last column. For other rows, a hidden
					// or EditSkip target is walked back to the rightmost visible non-EditSkip
					// column. If the cursor is already on the last edit column, End leaves it in
					// place and still returns true.
					bool lastCol = (tempCol == GetLastEditCol());
					if (!lastCol)
					{
						if (GetDataRowState(tempRow) == SpRowStateEnum.UnChanged)
						{
							tempCol = this.Cols.Count - 1;
						}
						else
						{
							for (col = this.Cols.Fixed; col < this.Cols.Count - 1; col++)
							{
								if (Columns[col].Visible && !Columns[col].EditSkip && Columns[col].AllowEditing
									&& Columns[col].RequireInput && GridFunc.ConvertToString(this.GetData(tempRow, col)).ToString() == string.Empty)
								{
									tempCol = col;
									break;
								}
							}
						}
						if (GetDataRowState(tempRow) == SpRowStateEnum.Added)
						{
							for (col = this.Cols.Fixed; col < this.Cols.Count; col++)
							{
								if (Columns[col].Visible && !Columns[col].EditSkip && Columns[col].AllowEditing
									&& Columns[col].RequireInput && GridFunc.ConvertToString(this.GetData(tempRow, col)).ToString() == string.Empty)
								{
									tempCol = col;
									break;
								}
							}
						}
						else
						{
							if (!this.Columns[tempCol].Visible ||
								this.Columns[tempCol].EditSkip)
							{
								for (col = this.Cols.Count - 1; col >= this.Cols.Fixed; col--)
								{
									if (this.Columns[col].Visible &&
										!this.Columns[col].EditSkip)
									{
										tempCol = col;
										break;
									}
								}
							}
						}
					}
				}
                else if (direction == SpKeyDirectionEnum.PageDown || direction == SpKeyDirectionEnum.Bottom)
				{
					// PageDown and Bottom share one helper, and the control flag selects the jump
					// to the end. The helper gets the original rowIndex, not the merge-adjusted
					// row.
					tempRow = InternalMovePageUpDown(true, this.Rows, rowIndex, ref tempCol, control);
				}
                else if (direction == SpKeyDirectionEnum.PageUp || direction == SpKeyDirectionEnum.Top)
				{
					tempRow = InternalMovePageUpDown(false, this.Rows, rowIndex, ref tempCol, control);
				}
			}

			// If the final column is EditSkip, the code scans right for the first visible
			// non-EditSkip column. If none exists, colIndex keeps its incoming value.
			rowIndex = tempRow;
            if (Columns[tempCol].EditSkip)
            {
                for (int i = tempCol; i < this.Cols.Count; i++)
                {
                    if (this.Columns[i].Visible == true && !Columns[i].EditSkip)
                    {
                        colIndex = i;
                        break;
                    }
                }
            }
            else
                colIndex = tempCol;
			
			return returnResult;
		}
		
		/// <summary>
		/// Returns the first column in the row that is visible, editable, not EditSkip, required
		/// and empty, or -1 if none. It also returns -1 when m_EscapeRequireInput is set. When
		/// forward is true the scan starts at col, otherwise at Cols.Fixed. Exceptions are traced
		/// and give -1.
		/// </summary>
		private int CheckRequireInputCol(int rowIndex, int col, bool forward)
		{
			int err_col = -1;
			try
			{
				for (int i = forward ? col : this.Cols.Fixed; i < Cols.Count; i++)
				{
					if (((RowCol)Cols[i]).Visible && !Columns[i].EditSkip && ((RowCol)Cols[i]).AllowEditing && !m_EscapeRequireInput
						 && Columns[i].RequireInput && Columns[i].RequireInput
						 && (GridFunc.ConvertToString(this.GetData(rowIndex, i))).ToString() == String.Empty)
					{
						err_col = i;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
			return err_col;
		}

		/// <summary>
		/// Returns the first row after index with a display height above zero. It returns index
		/// unchanged when there is no such row or when index is below -1.
		/// </summary>
		private int NextVisibleRow(int index)
		{
			if (index >= -1)
			{
				for (int i = index + 1; i < this.Rows.Count; i++)
				{
					if (this.Rows[i].HeightDisplay > 0)
						return i;
				}
			}
			return index;
		}

		/// <summary>
		/// Scans backward no further than Rows.Fixed for a row with nonzero display height. It
		/// returns index unchanged if none is found.
		/// </summary>
		private int PreviousVisibleRow(int index)
		{
			for (int i = index - 1; i >= this.Rows.Fixed; i--)
			{
				if (this.Rows[i].HeightDisplay > 0)
					return i;
			}
			return index;
		}

		/// <summary>
		/// Finds a page target by adding row display heights from the current row until the sum
		/// reaches the height of the scrollable area. Example: with a height of 200, 20-pixel rows
		/// and a start at row 5, rows 5 to 14 add up to 200, so the target is row 14. With control
		/// set it jumps straight to the last row, or to Rows.Fixed when paging up.
		/// </summary>
		private int InternalMovePageUpDown(bool pageDown,
			C1.Win.C1FlexGrid.RowCollection rows, int row, ref int col, bool control)
		{
			Rectangle rectScroll = ScrollableRectangle;
			int sum = 0;
			int height = rectScroll.Height;
			int tempRow = -1;
			int tempCol = -1;
			if (pageDown)
			{
				if (row < -1)
					return row;
				if (control)
				{
					tempRow = rows.Count - 1;
					// A jump to the end also picks the first column that is visible, has no check
					// box, allows editing and is not EditSkip. If no column qualifies, the current
					// Col is kept further down.
					for (int i = this.Cols.Fixed; i < this.Cols.Count; i++)
					{
						if (this.Cols[i].Visible && !Columns[i].HasCheckBox
							&& this.Cols[i].AllowEditing && !Columns[i].EditSkip)
						{
							tempCol = i;
							break;
						}
					}
				}
				else
				{
					// The sum stops before the last row. If the rest of the grid is shorter than a
					// page, the move goes to the last row and uses the same column choice.
					for (int i = row; i < rows.Count - 1; i++)
					{
						sum += rows[i].HeightDisplay;
						if (sum >= height)
						{
							tempRow = i;
							break;
						}
					}
					if (tempRow < 0)
					{
						tempRow = rows.Count - 1;
						for (int i = this.Cols.Fixed; i < this.Cols.Count; i++)
						{
							if (this.Cols[i].Visible && !Columns[i].HasCheckBox
								&& this.Cols[i].AllowEditing && !Columns[i].EditSkip)
							{
								tempCol = i;
								break;
							}
						}
					}
					// A target on a hidden row is pushed forward to a visible row, or back if none
					// follows.
					if (rows[tempRow].HeightDisplay == 0)//visible check..
						tempRow = NextVisibleRow(tempRow);
					if (rows[tempRow].HeightDisplay == 0)
						tempRow = PreviousVisibleRow(tempRow);
					// A target equal to the start row, for example because the row is taller than
					// the view, is advanced one visible row. This way PageDown always moves unless
					// it is at the bottom.
					if ((tempRow == row) && (tempRow < rows.Count - 1))
						tempRow = NextVisibleRow(tempRow);
				}
			}
			else
			{
				// PageUp at or above the first data row does not move.
				if (row <= rows.Fixed)
					return row;
				if (control)
					tempRow = this.Rows.Fixed;
				else
				{
					// Adds heights downward from the current row, stopping above Rows.Fixed. If a
					// full page is never reached, the target is the first data row.
					for (int i = row; i > rows.Fixed; i--)
					{
						sum += rows[i].HeightDisplay;
						if (sum >= height)
						{
							tempRow = i;
							break;
						}
					}
					if (tempRow < 0)
						tempRow = rows.Fixed;
					if (rows[tempRow].HeightDisplay == 0)
						tempRow = NextVisibleRow(tempRow);
					if (rows[tempRow].HeightDisplay == 0)
						tempRow = NextVisibleRow(tempRow);
					// As with PageDown, a target equal to the start row is stepped back one
					// visible row so the move always changes row.
					if ((tempRow == row) && (tempRow > rows.Fixed))
						tempRow = PreviousVisibleRow(tempRow);
				}
			}

			// If no column was chosen, the grid's current Col is returned through col.
			col = tempCol == -1 ? this.Col : tempCol;

			return tempRow;
		}

		/// <summary>
		/// Checks a mouse move from the base cell to the clicked cell against required-input rules.
		/// It may redirect the clicked cell through the ref indexes to an empty required cell and
		/// set mousecancel. It returns false to refuse the move outright.
		/// </summary>
		private bool InternalMouseKeyMove(SpKeyDirectionEnum direction, int baseRowIndex, int baseColIndex,
			ref int mouseRowIndex, ref int mouseColIndex, ref bool mousecancel)
		{
			// With an active TextBox editor, the editor's text is the base value and editing is
			// finished first. Otherwise the stored cell value is read, with null read as an empty
			// string.
			TextBox baseBox = Editor as TextBox;
			string baseValue = string.Empty;
			if (baseBox != null)
			{
				baseValue = baseBox.Text;
				this.FinishEditing();
			}
			else
			{
				object o = this.GetData(baseRowIndex, baseColIndex);
				baseValue = o == null ? "" : o.ToString();
			}
			int index = 0;
			object cellValue = null;
			string cellText = string.Empty;
			int start = 0;
			int end = 0;

			if (EsCapeRequireInput)
			{
				m_isRaiseRowColChangeEvent = true;
			}
			// In escape mode, with an empty base cell whose column is not required: within the
			// same row, the first visible empty required cell from the base column up to the
			// clicked column becomes the target. A click in the last row is pulled back to the
			// first empty required cell before the clicked column. This branch returns true
			// without the EditSkip check at the end.
			if (EsCapeRequireInput && !Columns[baseColIndex].RequireInput && baseValue == string.Empty)
			{
				if (baseRowIndex == mouseRowIndex)
				{
					start = baseColIndex;
					end = mouseColIndex;
					for (index = start; index < end; index++)
					{
						cellValue = this.GetData(baseRowIndex, index);
						cellText = cellValue == null ? string.Empty : cellValue.ToString();

						if (columns[index].RequireInput && ((RowCol)this.Cols[index]).Visible && cellText == string.Empty)
						{
							mouseRowIndex = baseRowIndex;
							mouseColIndex = index;
							mousecancel = true;
							return true;
						}
					}
				}
				if (mouseRowIndex == this.Rows.Count - 1)
				{
					start = this.Cols.Fixed; 
					end = this.Cols.Count;
					for (index = this.Cols.Fixed; index < mouseColIndex; index++)
					{
						cellValue = this.GetData(mouseRowIndex, index);
						cellText = cellValue == null ? string.Empty : cellValue.ToString();

						if (Columns[index].RequireInput && ((RowCol)this.Cols[index]).Visible && cellText == string.Empty)
						{
							mouseColIndex = index;
							mousecancel = true;
							break;
						}
					}
				}
				return true;
			}

			// When the base cell is required and empty, a move to a later row is allowed only in
			// escape mode and otherwise refused. A move to the right within the same row is
			// refused. Moves left or upward fall through to the final EditSkip check.
			if (Columns[baseColIndex].RequireInput && baseValue == string.Empty)
			{
				if (baseRowIndex < mouseRowIndex)
				{
					if (EsCapeRequireInput)
					{
						if (mouseRowIndex == this.Rows.Count - 1)
						{
							start = this.Cols.Fixed;
							end = this.Cols.Count;
							for (index = this.Cols.Fixed; index < mouseColIndex; index++)
							{
								cellValue = this.GetData(mouseRowIndex, index);
								cellText = cellValue == null ? string.Empty : cellValue.ToString();

								if (Columns[index].RequireInput && ((RowCol)this.Cols[index]).Visible && cellText == string.Empty)
								{
									mouseColIndex = index;
									mousecancel = true;
									break;
								}
							}
						}
						return true;
					}
					else
					{
						return false;
					}
				}
				else if (baseRowIndex == mouseRowIndex)
				{
					if (baseColIndex < mouseColIndex)
						return false; // 앞에 필수 입력값이 비어 있음
				}
			}
			else
			{
				// When the base cell is filled or not required, a same-row move stops at the first
				// empty required cell between the two columns.
				if (baseRowIndex == mouseRowIndex)
				{
					start = baseColIndex;
					end = mouseColIndex;
					for (index = start; index < end; index++)
					{
						cellValue = this.GetData(baseRowIndex, index);
						cellText = cellValue == null ? string.Empty : cellValue.ToString();

						if (columns[index].RequireInput && ((RowCol)this.Cols[index]).Visible && cellText == string.Empty)
						{
							mouseRowIndex = baseRowIndex;
							mouseColIndex = index;
							mousecancel = true;
							return true;
						}
					}
				}
				else if (baseRowIndex < mouseRowIndex)
				{
					start = this.Cols.Fixed;
					end = this.Cols.Count;
					// 앞쪽에서 비어있는 것이 발견되면 마우스 Cell은 비어 있는 앞의 Cell로 인식하고
					// 현재 Cell의 커서를 지운다
					for (index = start; index < end; index++)
					{
						cellValue = this.GetData(baseRowIndex, index);
						cellText = cellValue == null ? string.Empty : cellValue.ToString();
						if (Columns[index].RequireInput && ((RowCol)this.Cols[index]).Visible && cellText == string.Empty)
						{
							mouseRowIndex = baseRowIndex;
							mouseColIndex = index;
							if (!m_EscapeRequireInput)
								mousecancel = true;
							else
								mousecancel = false;
							return true;
						}
					}

					// If the base row is complete, the target row is scanned before the clicked
					// column, so the cursor lands on the first empty required cell there.
					for (index = this.Cols.Fixed; index < mouseColIndex; index++)
					{
						cellValue = this.GetData(mouseRowIndex, index);
						cellText = cellValue == null ? string.Empty : cellValue.ToString();
						if (Columns[index].RequireInput && ((RowCol)this.Cols[index]).Visible && cellText == string.Empty)
						{
							mouseColIndex = index;
							mousecancel = true;
							break;
						}
					}
				}
			}
			// A click on an EditSkip column is let through only when UseOnlyMouseChecked is set.
			// Otherwise the column falls back to the base column and the move is cancelled.
			if (Columns[mouseColIndex].EditSkip)
			{
				if(Columns[mouseColIndex].UseOnlyMouseChecked)
					mousecancel = false;
				else
				{
					mouseColIndex = baseColIndex;
					mousecancel = true; 
				}
				
			}
			return true;
		}

		/// <summary>
		/// Mouse overload. It validates with InternalMouseKeyMove and then raises OnCellMove with
		/// single-cell ranges for the base cell and the target, which may have been redirected. It
		/// returns true only if validation passed and no handler set Cancel.
		/// </summary>
		protected virtual bool MoveCell(SpKeyDirectionEnum direction,
			int baseRowIndex, int baseColIndex, ref int mouseRowIndex, ref int mouseColIndex, ref bool mouseCancel)
		{
			bool 결과 = false;
			결과 = InternalMouseKeyMove(direction, baseRowIndex, baseColIndex, ref mouseRowIndex, ref mouseColIndex, ref mouseCancel);

			if (결과)
			{
				CellRange bcr = new CellRange();
				bcr.r1 = baseRowIndex;
				bcr.r2 = baseRowIndex;
				bcr.c1 = baseColIndex;
				bcr.c2 = baseColIndex;

				CellRange ecr = new CellRange();
				ecr.r1 = mouseRowIndex;
				ecr.r2 = mouseRowIndex;
				ecr.c1 = mouseColIndex;
				ecr.c2 = mouseColIndex;

				SpCellMoveEventArgs e = new SpCellMoveEventArgs(direction, bcr, ecr);
				this.OnCellMove(e);
				결과 = !e.Cancel;
			}
			return 결과;
		}


		//동적레이아웃에서 쓰임
		protected virtual bool MoveCell(SpKeyDirectionEnum direction,
			int rowIndex, int colIndex)
		{
			// Forwards with startEdit true and control false.
			return MoveCell(direction, rowIndex, colIndex, true, false);
		}

		protected virtual bool MoveCell(SpKeyDirectionEnum direction,
			int rowIndex, int colIndex, bool control)
		{
			return MoveCell(direction, rowIndex, colIndex, true, control);
		}

		/// <summary>
		/// Key overload. The steps run in a fixed order: the one-shot ignore flag, the
		/// required-input guard, the target computation, the subtotal guard, OnCellMove, then
		/// Select. It returns true only when a cell was selected.
		/// </summary>
		protected virtual bool MoveCell(SpKeyDirectionEnum direction,
			int rowIndex, int colIndex, bool startEdit, bool control)
		{
			int 시간1 = Environment.TickCount;
			bool isMoveCell = false;
			bool bordControl = true;

			try
			{
				// The flag is cleared as it is read, so only the next call is swallowed.
				if (forceIgnoreMoveCell == true)
				{
					forceIgnoreMoveCell = false;
					return false;
				}

				int tempRow = rowIndex;
				int tempCol = colIndex;

				// In Edit layout, Enter or Down from an empty required cell is blocked unless
				// m_EscapeRequireInput is set, while Right is blocked regardless of that flag.
				// Editor text or cell data is trimmed, so whitespace counts as empty.
				if ((this.LayoutMode & SpGridLayoutModeEnum.Edit) == SpGridLayoutModeEnum.Edit)
				{
					if (direction == SpKeyDirectionEnum.Enter || direction == SpKeyDirectionEnum.Down)
					{
						if (m_EscapeRequireInput == false && Columns[tempCol].RequireInput == true)
						{
							TextBox editBox = base.Editor as TextBox;
							object value = null;


							if (editBox == null)
							{
								value = base[tempRow, tempCol];
							}
							else
							{
								value = editBox.Text;
							}

							if (value == null || value.ToString().Trim().Equals(""))
							{
								m_isRaiseRowColChangeEvent = false;
								return false;
							}
						}
					}
					else if (direction == SpKeyDirectionEnum.Right)
					{
						if (Columns[tempCol].RequireInput == true)
						{
							TextBox editBox = base.Editor as TextBox;
							object value = null;


							if (editBox == null)
							{
								value = base[tempRow, tempCol];
							}
							else
							{
								value = editBox.Text;
							}

							if (value == null || value.ToString().Trim().Equals(""))
							{
								m_isRaiseRowColChangeEvent = false;
								return false;
							}
						}
					}
				}
				// None and Mouse skip the target computation, so the target stays the start cell.
				if (direction != SpKeyDirectionEnum.None && direction != SpKeyDirectionEnum.Mouse)
				{
					// For Left and Right, the start column is first set to the matching edge of
					// its merge.
					CellRange mergedRange = this.GetMergedRange(tempRow, tempCol);
					if (!mergedRange.IsSingleCell)
					{
						if (direction == SpKeyDirectionEnum.Left)
							tempCol = mergedRange.c1;
						else if (direction == SpKeyDirectionEnum.Right)
							tempCol = mergedRange.c2;
					}

					bordControl = InternalKeyMove(direction, ref tempRow, ref tempCol, false, control);
					// A border result is turned back into a move when the target is a corner of
					// the edit area. This way the event still fires at the end of the data.
					bool firstOrLast = (tempRow == GetFirstEditRow() || tempRow == GetLastEditRow()) &&
									   (tempCol == GetFirstEditCol() || tempCol == GetLastEditCol());

					if (!bordControl && firstOrLast)
					{
						// 자료 끝에 도달
						bordControl = true;
					}
				}
				// When subtotals sit above the data, a target on row Rows.Fixed is not moved to.
				if (this.TotalPostion == C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData)
				{
					if (this.Rows.Fixed == tempRow)
						bordControl = false;
				}

				if (bordControl)
				{
					// The source range is the origin's merge, or the single origin cell.
					CellRange bcr = this.GetMergedRange(rowIndex, colIndex);
					CellRange ecr;
					ecr = new CellRange();

					if (bcr.IsSingleCell)
					{
						ecr.r1 = rowIndex;
						ecr.r2 = rowIndex;
						ecr.c1 = colIndex;
						ecr.c2 = colIndex;
					}
					else
					{
						ecr = bcr;
					}



					CellRange destcr = this.GetMergedRange(tempRow, tempCol);

					CellRange dcr;
					dcr = new CellRange();
					if (destcr.IsSingleCell)
					{
						dcr.r1 = tempRow;
						dcr.r2 = tempRow;
						dcr.c1 = tempCol;
						dcr.c2 = tempCol;
					}
					else
						dcr = destcr;

					SpCellMoveEventArgs e = new SpCellMoveEventArgs(direction, ecr, dcr);
					this.OnCellMove(e);
					// From here bordControl holds the handler's Cancel flag. False means the move
					// proceeds.
					bordControl = e.Cancel;
					if (!bordControl)
					{
						m_isRaiseRowColChangeEvent = true;

						// For a merged destination, the selected column is tempCol, or the first
						// non-EditSkip column of the merge when tempCol is EditSkip. The row is
						// always the top of the merge.
						if (dcr.IsSingleCell == false)
						{
							if (Columns[tempCol].EditSkip)
							{
								for (int i = dcr.c1; i < dcr.c2; i++)
								{
									if (Columns[i].EditSkip == false)
									{
										dcr.c1 = i;
										break;
									}
								}
							}
							else
								dcr.c1 = tempCol;
						}

						this.Select(dcr.r1, dcr.c1);
						isMoveCell = true;
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			return isMoveCell;
		}

		/// <summary>
		/// Returns the number of non-fixed columns, not an index. Example: 10 columns with 1 fixed
		/// gives 9.
		/// </summary>
		protected virtual int GetLastCol()
		{
			return this.Cols.Count - this.Cols.Fixed;
		}

		/// <summary>
		/// Returns the rightmost visible non-EditSkip column at or after Cols.Fixed, or -1 when
		/// none exists.
		/// </summary>
		internal virtual int GetLastEditCol()
		{
			int ret = -1;
			for (int i = this.Cols.Count - 1; i >= this.Cols.Fixed; i--)
			{
				if (this.Cols[i].Visible == true && !this.Columns[i].EditSkip)
				{
					ret = i;
					break;
				}
			}
			return ret;
		}

		internal bool IsLastCol
		{
			get
			{
				return IsLastEditCol(this.Col);
			}
		}

		internal bool IsLastRow
		{
			get
			{
				return IsLastEditRow(this.Row);
			}
		}

		/// <summary>
		/// True only for index Rows.Count-1 and only at or past Rows.Fixed. Hidden rows are not
		/// taken into account, unlike in GetLastEditRow.
		/// </summary>
		private bool IsLastEditRow(int rowIndex)
		{
			if (rowIndex < this.Rows.Fixed)
				return false;
			else if (rowIndex == GetLastRow() - 1)
				return true;
			else
				return false;
		}

		private bool IsLastEditCol(int colIndex)
		{
			if (colIndex < this.Cols.Fixed)
				return false;
			else
			{
				bool retVal = false;
				if (colIndex == GetLastEditCol())
					retVal = true;
				return retVal;
			}
		}

		/// <summary>
		/// Returns the first visible non-EditSkip column. When includeCheckbox is true, columns
		/// with HasCheckBox are also passed over. If nothing qualifies, it returns Cols.Fixed.
		/// </summary>
		internal virtual int GetFirstEditCol(bool includeCheckbox)
		{
			int ret = this.Cols.Fixed;
			for (int i = this.Cols.Fixed; i < this.Cols.Count; i++)
			{
				if (includeCheckbox == true)
				{
					if (this.Cols[i].Visible == true && !this.Columns[i].EditSkip && !this.Columns[i].HasCheckBox)
					{
						ret = i;
						break;
					}
				}
				else
				{
					if (this.Cols[i].Visible == true && !this.Columns[i].EditSkip)
					{
						ret = i;
						break;
					}
				}
			}
			return ret;
		}

		internal virtual int GetFirstEditCol()
		{
			return GetFirstEditCol(false);
		}

		/// <summary>
		/// Returns 0 if column 0 is visible, otherwise 1, without checking column 1.
		/// </summary>
		public int GetVisibleFirstCol()
		{
			if (Cols[0].Visible)
				return 0;
			else
				return 1;
		}

		protected virtual int GetFirstEditRow()
		{
			return this.Rows.Fixed;
		}


		/// <summary>
		/// Counts hidden rows, fixed rows included.
		/// </summary>
		private int GetHiddenRowCount()
		{
			int retVal = 0;
			for (int i = 0; i < this.Rows.Count; i++)
			{
				if (this.Rows[i].Visible == false)
					retVal++;
			}
			return retVal;
		}

		/// <summary>
		/// With no hidden rows this is the last index. Otherwise it is the last visible data row.
		/// </summary>
		protected virtual int GetLastEditRow()
		{
			int hiddenNum = GetHiddenRowCount();
			if (hiddenNum <= 0)
				return this.Rows.Count - 1;
			else
				return GetLastVisibleRow();
		}

		/// <summary>
		/// Returns 0 when no data row is visible.
		/// </summary>
		protected virtual int GetLastVisibleRow()
		{
			for (int i = this.Rows.Count - 1; i >= this.Rows.Fixed; i--)
			{
				if (base.Rows[i].Visible == true)
					return i;
			}
			return 0;
		}


		internal virtual int GetLastRow()
		{
			// This returns Rows.Count, one past the last row index, so IsLastEditRow compares
			// against the index just before it.
			return this.Rows.Count;
		}


		/// <summary>
		/// Each of the three mask types goes to its own checker in Functions.
		/// </summary>
		protected virtual bool ValidateMaskType(string value, SpMaskTypeEnum maskType)
		{
			bool retVal = false;
			switch (maskType)
			{
				case SpMaskTypeEnum.BusinessNo:
					retVal = Functions.HfxCheckBN(value);
					break;
				case SpMaskTypeEnum.ResidentNo:
					retVal = Functions.HfxCheckID(value);
					break;
				case SpMaskTypeEnum.CorporationNo:
					retVal = Functions.HfxCheckCID(value);
					break;
				default:
					retVal = true;//EditMask프로퍼티에 정의한대로 유효성검사를 할수없는 타입은 true로 리턴된다.
					break;
			}
			return retVal;
		}
		#endregion

		#region 컬럼 헤더 텍스트 관련
		/// <summary>
		/// Saves the text of every fixed row for each column into m_HeadDic under the key
		/// "row;columnName", for example "0;X" for row 0 of column X. Clearing first means a repeat
		/// call replaces the earlier snapshot. Nothing happens when there are no non-fixed columns.
		/// </summary>
		private void GetColHeaderCaption()
		{
			if (this.Cols.Count <= this.Cols.Fixed)
				return;

			if (m_HeadDic == null)
				m_HeadDic = new HashTableExt();
			m_HeadDic.Clear();

			for (int RowIdx = 0; RowIdx < Rows.Fixed; RowIdx++)
			{
				foreach (Column Col in Cols)
				{
					string key = string.Format("{0};{1}", RowIdx, Col.Name);
					string ss = this[RowIdx, Col.Name] == null ? "" : this[RowIdx, Col.Name].ToString();
					m_HeadDic.Add(key, ss);
				}
			}
		}

		/// <summary>
		/// Writes the saved captions back by the same keys and also stores each caption in the cell
		/// range's UserData. It does nothing until GetColHeaderCaption has created m_HeadDic.
		/// </summary>
		private void SetColHeaderCaption()
		{
			if (m_HeadDic == null) return;

			string caption = null;
			CellRange crg;
			for (int RowIdx = 0; RowIdx < Rows.Fixed; RowIdx++)
			{
				foreach (Column Col in Cols)
				{
					string key = string.Format("{0};{1}", RowIdx, Col.Name);
					caption = m_HeadDic[key] as string;
					this[RowIdx, Col.Name] = caption;
					crg = GetCellRange(RowIdx, Col.Index);
					crg.UserData = caption;
				}
			}
		}
		#endregion
		#region 한글 영문 Mode 
		// 키보드에 한글/영문 키가 없을때 이미으로 한영전환
		private void ConvertHangulMode(IntPtr hWnd, bool flags)
		{
			IntPtr hImc = IntPtr.Zero;
			int iConversion = 0;
			int iSentence = 0;

			// Reads the window's IME conversion and sentence modes, then sets the conversion mode
			// to 3 or 0 while keeping the sentence mode. The context is released afterward.
			hImc = NativeMethods.ImmGetContext(hWnd);

			NativeMethods.ImmGetConversionStatus(hImc, ref iConversion, ref iSentence);
			if (flags)
				NativeMethods.ImmSetConversionStatus(hImc, 3, iSentence);
			else
				NativeMethods.ImmSetConversionStatus(hImc, 0, iSentence);
			NativeMethods.ImmReleaseContext(hWnd, hImc);
		}
		#endregion

		#region 환경 설정
		/// <summary>
		/// CultureInfo 설정
		/// </summary>
		private void SetCultureInfo()
		{
			CultureInfo ci = CultureInfo.CurrentCulture;
			// Builds a culture from the current culture name with user overrides and changes the
			// formats of that new object. Installing it on the current thread affects all later
			// formatting and parsing on that thread.
			CultureInfo objCultureInfo = new CultureInfo(ci.Name, true);

			DateTimeFormatInfo objDateTimeFormatInfo = objCultureInfo.DateTimeFormat;
			NumberFormatInfo objNumberFormat = objCultureInfo.NumberFormat;

			objDateTimeFormatInfo.DateSeparator = "/";
			objDateTimeFormatInfo.TimeSeparator = ":";
			objNumberFormat.CurrencyDecimalSeparator = ".";
			objNumberFormat.CurrencyGroupSeparator = ",";
			// 통화 표시를 블랭크하여 10~19Byte의 데이터의 ,가 . 으로 바뀌는 것을 방지
			objNumberFormat.CurrencySymbol = string.Empty;
			Thread.CurrentThread.CurrentCulture = objCultureInfo;
		}
		#endregion
		#region public method
		internal bool IsNumberType(Type t)
		{
			// Only these seven types count. Other numeric types such as short, byte and nullable
			// numbers give false.
			if (t == typeof(uint) || t == typeof(int) ||
				t == typeof(ulong) || t == typeof(long) ||
				t == typeof(float) || t == typeof(double) || t == typeof(decimal))
				return true;
			else return false;
		}
		#endregion
	}
}
