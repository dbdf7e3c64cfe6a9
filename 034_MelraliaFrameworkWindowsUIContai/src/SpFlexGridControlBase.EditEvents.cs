/*
 * Extends the grid's edit, key, selection and data-refresh hooks to enforce per-column input rules
 * and to raise the control's own events. OnStartEdit picks a numeric, masked or text editor from
 * the column settings and records the old value, and OnSetupEditor then links that editor back to
 * the grid. OnKeyUpEdit finishes the edit once the typed length reaches the column's limit, and
 * OnValidateEdit and OnLeaveEdit reject empty required, wrong-length date, data-map and
 * out-of-range number input. Row and column changes pass from OnBeforeRowColChange and
 * OnAfterRowColChange into column- and row-specific handlers, which can pull the selection back to
 * the first empty required column. The handlers share the flags m_isKeyPending, m_isCellMoving,
 * m_startEditingCancel, preserveFinishEdit and forceIgnoreMoveCell.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using System.Resources;
using System.Collections.Generic;
using C1.Win.C1FlexGrid.Util;
using Application = System.Windows.Forms.Application;


namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	/// <summary>
	/// SpFlexGridControl의 기본 클래스이다.
	/// </summary>
	public partial class SpFlexGridControlBase : C1.Win.C1FlexGrid.C1FlexGrid
	{
		#region Methods

		/// <summary>
		/// Counts the characters entered so far (cur) and compares them with a limit (max) taken
		/// from the column's mask, its currency digits or its MaxLength. When the two are equal,
		/// editing is finished, and the cell moves on as Enter would if cell moving is on and the
		/// column has AutoSkip set.
		/// </summary>
		protected override void OnKeyUpEdit(KeyEditEventArgs e)
		{
			if(null == e) return;

			int row = e.Row;
			int col = e.Col;
			
			try
			{
				// Keys.ProcessKey arrives while an IME is still composing, so the length check is
				// skipped until a real key arrives.
				if(e.KeyCode != Keys.ProcessKey)
				{
					// Row 0 and rows past the end are ignored. The method then returns early, but
					// the finally block still runs.
					if(row >= Rows.Count || row <= 0) return;

					bool autoSkip = this.Columns[col].AutoSkip;
		            
					//	Provide custom input functionality for various types of masked
					//	columns.
		            
					TextBox editor = this.Editor as TextBox;
					string format = string.Empty;
					int cur = 0;
					// MaxLength is the default limit, and the masked and currency branches below
					// replace it.
					int max = this.Columns[col].MaxLength;
					if(editor != null)
					{
						string controlText = editor.Text;

						//	Format mask-specific autoskipping.
						if(this.Columns[col].HasFormatCol)
						{
							//	Strip undisplayed controls for calculation.
							if(this.Columns[col].HasDateCol)
							{
								// Mask literals are stripped so only typed characters count. For
								// example, "12/3_" becomes "123", which gives cur 3.
								controlText = controlText.Replace(@"/", "").Replace(@"_", "").Replace("-", "").Replace(":", "");
								format = this.Columns[e.Col].Format;
							}
							else if(this.Columns[col].MaskType == SpMaskTypeEnum.Custom)
							{
								controlText = controlText.Replace(@"/", "").Replace(@"_", "").Replace("-", "").Replace(":", "");
								if(this.Columns[e.Col].CustomMask != null && this.Columns[e.Col].CustomMask != string.Empty)
									format = this.Columns[e.Col].CustomMask;
								else
									format = this.Columns[e.Col].Format;
							}
							else
							{
								// For other masked columns, spaces and an eight-zero run are also
								// stripped before counting.
								controlText = controlText.Replace(@"/", "").Replace(@"-", "").Replace(":", "").Replace("_", "").Replace(" ", "").Replace("00000000", "");
								format = this.Columns[e.Col].Format;
							}
		                    
							//	The format is going to be the mask count - to multiply
							//	by the number of digits in the mask.

							if(format != null && format != string.Empty)
							{
								// The format is stripped of the same literals, so max equals the
								// number of input positions. For example, "99/99" gives max 4.
								format = format.Replace(@"/", "").Replace(@"_", "").Replace("-", "").Replace(":", "");
								max = format.Length;
							}

							cur = controlText.Length;
						}          
							//	Format currency specific autoskipping.
						else if(this.Columns[e.Col].MaskType == SpMaskTypeEnum.Currency)
						{
							// For currency columns the limit depends on whether the decimal
							// separator has been typed yet.
							int numberDigits = this.Columns[e.Col].NumberDigits;
							int decimalDigits = this.Columns[e.Col].DecimalDigits;

							int decimalSeparatorPosition = 0;
							string decStr = string.Empty;
		                    
							string tempControlText = controlText;
		                    
							NumberFormatInfo numberFormatInfo = this.Columns[e.Col].NumberFormatInfoObject;
		                    
							if(decimalDigits > 0)
							{
								//	Find the position of the decimal separator.
								decimalSeparatorPosition = GetDecimalSeparatorPosition(controlText, numberFormatInfo);


								// Once a separator appears after the first character, only the
								// fraction is measured. For "123.45" the separator is at 3 and the
								// substring is taken from 4 with length 6-3-1=2, giving "45". With
								// decimalDigits 2, max is 2 and cur is 2, so editing finishes.
								if(decimalSeparatorPosition > 0)
								{
									//	Get the decimal sub string.
									decStr = tempControlText = 
										controlText.Substring(
										decimalSeparatorPosition + 1, 
										controlText.Length - 
										decimalSeparatorPosition - 
										GetDecimalSeparator(numberFormatInfo).Length);

									//	소수자리수 초과하는 경우는 잘라낸다.
									if(decStr.Length > GetDecimalDigits(numberFormatInfo))
									{
										// When the fraction is longer than the format's decimal
										// digits, the excess characters are cut from the end of
										// the whole text, and cur is then measured on that trimmed
										// text.
										int diff = decStr.Length - GetDecimalDigits(numberFormatInfo);
										tempControlText = controlText.Remove(controlText.Length - diff, diff);
									}

									max = decimalDigits;
									cur = tempControlText.Length;
								}
								else
								{
									// With no separator yet, the limit counts integer digits,
									// decimal digits and the separator itself. For example, 5 and
									// 2 give max 8, measured against the text with formatting
									// removed.
									string strTemp = RemoveFormatting(controlText, numberFormatInfo, true);

									max = numberDigits + decimalDigits + 1; // with decimal separator
									cur = strTemp.Length;
								}
							}
							else
							{
								string strTemp = RemoveFormatting(controlText, numberFormatInfo, true);

								// For currency without decimals, only the integer digits count.
								max = numberDigits;
								cur = strTemp.Length;
							}
		                    
						}
						else
						{
							cur = controlText.Length;
						}
		                
						// Only exact equality triggers completion, so text that is already longer
						// than max does not.
						if(cur == max)
						{
							// A data-map column must pass host.Validate first. If it fails, the
							// method returns without finishing the edit and without calling
							// base.OnKeyUpEdit.
							if(this.Columns[e.Col].HasDataMap)
							{
								if( host != null )
								{
									if( !host.Validate( editor.Text ) ) return;
								}
							}
		                    
							try
							{
								// The pending-key flag is cleared before FinishEditing, so
								// OnAfterRowChange, which returns early while the flag is set, can
								// run its checks.
								if(m_isKeyPending) m_isKeyPending = false;

								this.FinishEditing();
							}
							catch(Exception exFinishEdit)
							{
								throw exFinishEdit;
							}


			                // The move needs both the m_isCellMoving flag and the column's
			                // AutoSkip setting.
			                if(m_isCellMoving && autoSkip)
							{
								MoveCell(SpKeyDirectionEnum.Enter, e.Row, e.Col);
							}
						}
					}
				}

				// The base handler runs for every key that was not handled by an early return
				// above.
				base.OnKeyUpEdit (e);
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				// m_isCellMoving is set back to true after every key-up, so clearing it only
				// suppresses the move for the current call.
				if(!m_isCellMoving)
				{
					m_isCellMoving = true;
				}
			}
		}

		/// <summary>
		/// Raises beforeColChange. Handlers can set Cancel, and OnBeforeRowColChange reads that
		/// value back.
		/// </summary>
		protected virtual void OnBeforeColChange( RangeEventArgs e )
		{
			if( beforeColChange != null ) beforeColChange( this, e );
		}

		/// <summary>
		/// Raises beforeRowChange, with Cancel read back by OnBeforeRowColChange in the same way.
		/// </summary>
		protected virtual void OnBeforeRowChange( RangeEventArgs e )
		{
			if( beforeRowChange != null ) beforeRowChange( this, e );
		}

		/// <summary>
		/// Finds the first visible RequireInput column, in column order, whose cell in the new row
		/// is empty. If the new column lies to the right of it, the selection is moved back to that
		/// column and the event args are replaced, so DropDown and afterColChange see the
		/// redirected range.
		/// </summary>
		protected virtual void OnAfterColChange( RangeEventArgs e )
		{
			int requireInputCol = -1;

			try
			{
				if(this.Columns.Count > 0 && e.NewRange.r1 >= 0)
				{
					foreach(SpGridColumn col in this.Columns)
					{
						if(col.Visible)
							if(col.RequireInput)
								if(col[e.NewRange.r1].ToString() == "")
								{
									requireInputCol = col.Index;
									break;
								}
					}

					if(requireInputCol != -1)
					{
						if(e.NewRange.c1 > requireInputCol)
						{
							CellRange newRange = e.NewRange;
							newRange.c1 = newRange.c2 = requireInputCol;
							RangeEventArgs newArgs = new RangeEventArgs(e.OldRange, newRange);
							e = newArgs;
							this.Select( newRange );
						}
					}
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			

			// DropDown runs only when FindDataMapCol returns true, and the range check accepts a
			// valid row or a valid column.
			if( this.FindDataMapCol() )
			{
				if( e.NewRange.r1 >= 0 || e.NewRange.c1 >= 0 )
				{
					DropDown( e.NewRange.r1, e.NewRange.c1 );
				}
			}

			if( afterColChange != null ) afterColChange( this, e );
		}

		/// <summary>
		/// Applies the same required-column redirection as OnAfterColChange, then DropDown, then
		/// raises afterRowChange. bPreventCallAfterRowChange blocks re-entry while the handler
		/// runs, and the finally block always clears it.
		/// </summary>
		protected virtual void OnAfterRowChange( RangeEventArgs e )
		{

			try
			{
				if(!bPreventCallAfterRowChange)
				{
					bPreventCallAfterRowChange = true;

					// While a key is pending nothing runs. FireAfterRowColChange clears the flag
					// and replays the dispatch.
					if(m_isKeyPending) return;
					int requireInputCol = -1;

					try
					{
						if((this.Columns.Count > 0) && e.NewRange.r1 >= 0)
						{
							foreach(SpGridColumn col in this.Columns)
							{
								if(col.Visible)
									if(col.RequireInput)
										if(col[e.NewRange.r1].ToString() == "")
									{
										requireInputCol = col.Index;
										break;
									}
							}

							if(requireInputCol != -1)
							{
								if(e.NewRange.c1 > requireInputCol)
								{
									// If the new column is past the empty required column,
									// selection snaps back to it. For example, an empty required
									// column 2 with new column 5 selects column 2 in the new row.
									CellRange newRange = e.NewRange;
									newRange.c1 = newRange.c2 = requireInputCol;
									RangeEventArgs newArgs = new RangeEventArgs(e.OldRange, newRange);
									e = newArgs;
									this.Select( newRange );
								}
							}
						}
					}
					catch(Exception ex)
					{
						throw ex;
					}

					if( this.FindDataMapCol() )
					{
						if( e.NewRange.r1 >= 0 || e.NewRange.c1 >= 0 )
						{
							DropDown( e.NewRange.r1, e.NewRange.c1 );
						}
					}

					if( afterRowChange != null ) afterRowChange( this, e );
				}
			}
			catch(Exception ex)
			{
				throw ex;
			}
			finally
			{
				bPreventCallAfterRowChange = false;
			}
		}

		/// <summary>
		/// Sends the change to the column handler when only the column moved, and to the row
		/// handler when the row moved. Targets in fixed rows or columns are skipped. Exceptions are
		/// traced rather than rethrown, and base.OnBeforeRowColChange always runs from the finally
		/// block, even after the early return.
		/// </summary>
		protected override void OnBeforeRowColChange( RangeEventArgs e )
		{
			try
			{
				int mouseRow = base.MouseRow;
				int mouseCol = base.MouseCol;

				if(!m_isRaiseRowColChangeEvent) return;

				bool bCancel = false;

				// A move that changes both row and column reaches only the row handler.
				if( (e.NewRange.r1 == e.OldRange.r1) && (e.NewRange.c1 != e.OldRange.c1) )
				{
					if( e.NewRange.c1 >= base.Cols.Fixed )
					{
						this.OnBeforeColChange( e );
						bCancel = e.Cancel;
					}
				}
				if(e.NewRange.r1 != e.OldRange.r1)
				{
					if( e.NewRange.r1 >= this.Rows.Fixed )
					{
						this.OnBeforeRowChange( e );
						bCancel = e.Cancel;
					}
				}

				// The Cancel value of the last handler called decides the outcome.
				if(bCancel)
				{
					e.Cancel = true;
					
					return;
				}
			}
			catch(Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
			finally
			{
				base.OnBeforeRowColChange(e);
			}
		}

		/// <summary>
		/// Clears m_isKeyPending so that OnAfterRowChange does not return early, then runs the
		/// normal after-change dispatch.
		/// </summary>
		internal void FireAfterRowColChange(RangeEventArgs args)
		{
			if(m_isKeyPending) m_isKeyPending = false;
			OnAfterRowColChange(args);
		}

		/// <summary>
		/// Uses the same row/column split as OnBeforeRowColChange, but inside lock(this) and with
		/// exceptions rethrown. base.OnAfterRowColChange runs in finally, even when the flag or a
		/// null argument causes an early return.
		/// </summary>
		protected override void OnAfterRowColChange( RangeEventArgs e )
		{
			bool bCancel = false;

			lock(this)
			{
				try
				{
					// 그룹행 이벤트 발생이 불필요함
					if(!m_isRaiseRowColChangeEvent) return;

					if( e == null )
					{
						return;
					}
					if( (e.NewRange.r1 == e.OldRange.r1) && (e.NewRange.c1 != e.OldRange.c1) )
					{
						if( e.NewRange.c1 >= base.Cols.Fixed )
						{
							this.OnAfterColChange( e );
							bCancel = e.Cancel;
						}
					}
					if( e.NewRange.r1 != e.OldRange.r1 )
					{
						if( e.NewRange.r1 >= this.Rows.Fixed )
						{
							this.OnAfterRowChange( e );
							bCancel = e.Cancel;
						}
					}

					if(bCancel)
					{
						e.Cancel = true;

						return;
					}
				}
				catch(Exception ex)
				{
					throw ex;
				}
				finally
				{
					base.OnAfterRowColChange(e);
				}
			}
		}

		protected override void DrawRow(PaintEventArgs e, int row)
		{
			base.DrawRow(e, row);
		}

		protected override int DrawCell(PaintEventArgs e, int row, int col)
		{
			return base.DrawCell(e, row, col);
		}

		protected override void OnRowColChange(EventArgs e)
		{
			base.OnRowColChange(e);
		}

		protected override void OnBeforeDeleteRow(RowColEventArgs e)
		{
			base.OnBeforeDeleteRow(e);
		}

		protected override void OnAfterDeleteRow(RowColEventArgs e)
		{
			base.OnAfterDeleteRow(e);
		}

		/// <summary>
		/// During a batch row removal (m_bBatchRemoveRow) neither the extra work nor
		/// base.OnDataRefresh runs. Otherwise exceptions are only traced, and the base handler
		/// always runs.
		/// </summary>
		protected override void OnDataRefresh(ListChangedEventArgs e)
		{
			if(m_bBatchRemoveRow)
			{
			}
			else
			{
				try
				{
					// Reset의 경우에 CheckColumn의 Cell값 초기화 
					if(e.ListChangedType == ListChangedType.Reset)
					{
						// On Reset, the check-box column is redisplayed with -1, and the numbering
						// column is too when numbering is allowed.
						DisplayCheckBoxColumn(-1);
						if(this.m_allowNumbering) DisplayNumbering(-1);
					}

					// Totals shown above the data are recalculated only when items are added or
					// deleted.
					if(TotalPostion == SubtotalPositionEnum.AboveData)
					{
						if(e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted)
						{
							UpdateTotal();
						}
					}
				}
				catch(Exception ex)
				{
					TraceUtil.TraceExceptionCatched(ex);
				}
				finally
				{
					base.OnDataRefresh(e);
				}
			}
		}

		/// <summary>
		/// Raises beforeAddDataRow when a handler is attached.
		/// </summary>
		protected virtual void OnBeforeAddDataRow( SpAddRowEventArgs e )
		{
			if( beforeAddDataRow != null ) beforeAddDataRow( this, e );
		}

		/// <summary>
		/// Raises afterAddDataRow when a handler is attached.
		/// </summary>
		protected virtual void OnAfterAddDataRow( SpAddRowEventArgs e )
		{
			if( afterAddDataRow != null ) afterAddDataRow( this, e );
		}


		/// <summary>
		/// 선택되어지는 셀이 check 셀인 경우 발생하는 이벤트이다.
		/// </summary>
		public event SpBeforeCellCheckEventHandler BeforeCellCheck;
		/// <summary>
		/// Raises BeforeCellCheck. A handler can veto the check through Cancel.
		/// </summary>
		protected virtual void OnBeforeCellCheck( SpBeforeCellCheckEventArgs e )
		{
			if( BeforeCellCheck != null ) BeforeCellCheck( this, e );
		}

		/// <summary>
		/// Returns the handler's Cancel value, which is false when no handler is attached, so the
		/// caller can stop the check change.
		/// </summary>
		internal bool RaiseBeforeCellCheck( int row, int col, CheckEnum check )
		{
			SpBeforeCellCheckEventArgs e = new SpBeforeCellCheckEventArgs( row, col, check );
			this.OnBeforeCellCheck( e );
			return e.Cancel;
		}

		protected virtual void OnChangedChecked( SpCheckedChangedEventArgs e )
		{
			if( changedChecked != null ) changedChecked( this, e );
		}

		/// <summary>
		/// Raises changedChecked after the check state of a cell has changed.
		/// </summary>
		internal void RaiseChangedChecked( int row, int col, CheckEnum check )
		{
			SpCheckedChangedEventArgs e = new SpCheckedChangedEventArgs( row, col, check );
			this.OnChangedChecked( e );
		}
		protected override void OnChangeEdit(EventArgs e)
		{
			base.OnChangeEdit (e);
		}

		protected override void OnSelChange(EventArgs e)
		{
			base.OnSelChange (e);
		}

		protected override void OnBeforeSelChange(RangeEventArgs e)
		{
			base.OnBeforeSelChange (e);
		}

		/// <summary>
		/// When the row changes to a non-fixed row, that row is repainted from LeftCol to RightCol.
		/// After a single-column sort that leaves row 1 current, afterRowChange is raised once.
		/// m_tempSortedFlag is cleared only when a handler is attached.
		/// </summary>
		protected override void OnAfterSelChange(RangeEventArgs e)
		{
			base.OnAfterSelChange(e);

			/* 전체 행이 선택된 후 새로 추가한 행이 선택된 행에 포함되지 않는다(BUG NO 135117)
			 * ReadOnly 상태에서의 컬럼이 Focus가 보이지 않는 문제점 보완(코드수정시 적용됨)
			 */ 
			if( e.NewRange.r1 != e.OldRange.r1 )
			{    
				if( e.NewRange.r1 >= this.Rows.Fixed )
				{    
					this.Invalidate( e.NewRange.r1, this.LeftCol, 
						e.NewRange.r1, this.RightCol ); 
				}
			}

			if( this.AllowSorting == AllowSortingEnum.SingleColumn
				&& this.Row == 1 && m_tempSortedFlag)
			{
				if(afterRowChange != null)
				{
					afterRowChange( this, e );
					m_tempSortedFlag = false;
				}
			}
		}

		/// <summary>
		/// Decides whether editing of the entered cell may start, and sets the IME mode. Number,
		/// format and password columns get Alpha, Hangul columns get Hangul, and all others follow
		/// the owning form. Fixed cells are ignored.
		/// </summary>
		protected override void OnEnterCell(EventArgs e)
		{
			int row = this.Row;
			int col = this.Col;

			//	Fixed Row 또는 Col 에서 발생하는 경우 메소드 종료
			if(row < Rows.Fixed || col < base.Cols.Fixed) return;

			if(Columns == null) return;

			// This flag is read and then reset by OnStartEdit, which cancels the next edit when it
			// is set.
			if(!Columns[col].AllowEditing || Columns[col].EditSkip) m_startEditingCancel = true;
			else m_startEditingCancel = false;

			if(Columns[col].HasNumberCol || Columns[col].HasFormatCol || Columns[col].UsePasswordChar)
			{
				this.ImeMode = ImeMode.Alpha;
			}
			else if(Columns[col].HasHangulCol)
			{
				this.ImeMode = ImeMode.Hangul;
			}
			else
			{
				//	컨트롤이 속한 폼에 맞춰서 ImeMode를 지정한다
				if(this.FindForm() != null)
					this.ImeMode = this.FindForm().ImeMode;
			}

			base.OnEnterCell (e);

			// DropDown is called here only when FindDataMapCol is false, the opposite of the
			// after-change handlers.
			if( this.FindDataMapCol() ) {}
			else DropDown( row, col );

		}		
        		
		protected override void OnBeforeEdit(RowColEventArgs e)
		{
			base.OnBeforeEdit (e);
		}
		/// <summary>
		/// Re-applies the same IME rules to the current column, setting the mode only when it
		/// differs to avoid extra change events. In the fallback case it copies the grid's mode to
		/// the form instead, unless the grid's mode is Disable.
		/// </summary>
		internal void ImeModeChange()
		{
			int col = this.Col;
			
			if( this.Columns != null && col < this.Columns.Count
				&& col >= 0 && (this.Columns[col].HasNumberCol || this.Columns[col].HasFormatCol
				|| this.Columns[col].UsePasswordChar) )
			{
				if(this.ImeMode != ImeMode.Alpha)
				{
					this.ImeMode = ImeMode.Alpha;
				}
			}
			else if(this.Columns != null && col < this.Columns.Count &&
				col >= 0 && (this.Columns[col].HasHangulCol ))
			{
				if(this.ImeMode != ImeMode.Hangul) this.ImeMode = ImeMode.Hangul;
			}
			else
			{
				//	컨트롤이 속한 폼에 맞춰서 ImeMode를 지정한다
				if(this.FindForm() != null && this.FindForm().ImeMode != this.ImeMode && this.ImeMode != ImeMode.Disable)
				{
					this.FindForm().ImeMode = this.ImeMode;
				}
            }
		}
		/// <summary>
		/// Re-applies the column's IME rule each time the mode changes. Because ImeModeChange sets
		/// the mode only when it differs, this does not loop.
		/// </summary>
		protected override void OnImeModeChanged(EventArgs e)
		{
			base.OnImeModeChanged (e);

			ImeModeChange();
		}

		/// <summary>
		/// Cancels editing for read-only or edit-skip columns, for rows without a data index and
		/// for node rows. Otherwise it records the old value and installs an editor chosen by the
		/// column type. m_startEditingCancel is reset only when it caused the cancel.
		/// </summary>
		protected override void OnStartEdit(RowColEventArgs e)
		{

			string colName = this.Cols[e.Col].Name;
			if( !AllowEditing || m_startEditingCancel || !base.Cols[colName].AllowEditing
				|| Columns[colName].EditSkip )
			{
				e.Cancel = true;
				m_startEditingCancel = false;
			}
			else if(Rows[e.Row].DataIndex < 0 || Rows[e.Row].IsNode)
			{
				e.Cancel = true;
			}
			else
			{
				m_oldData = GetData( e.Row, e.Col );

				if(Columns[colName].MaskType == SpMaskTypeEnum.Currency)
				{
                    // 콤마 제거
                    if(m_oldData != null && m_oldData != DBNull.Value)
                    {
                        // For currency columns the recorded old value loses its commas. For
                        // example, "1,234" becomes "1234".
                        string strNumber = m_oldData.ToString().Replace(",", "");
                        m_oldData = strNumber;
                    }
				}

				base.OnStartEdit( e );

				if(!e.Cancel)
				{
					if(Columns[e.Col].HasNumberCol)
					{
						SpNumericEditor editor = new SpNumericEditor();
						// 따블클릭인 경우는 OnMouseDown에서 AllSelect를 하지 않기 위해서 
						editor.m_bNeedAllSelectOnMouseDown = (startEditAction == SpCellStartActionEnum.Mouse);
						// When MaxLength is set and NumberDigits is 23, MaxLength supplies the
						// digit count. Otherwise NumberDigits is used.
						if(columns[e.Col].MaxLength != -1 && Columns[e.Col].NumberDigits == 23)
							editor.NumberDigits = Columns[e.Col].MaxLength;
						else
							editor.NumberDigits = Columns[e.Col].NumberDigits;
						editor.CurrencyDecimalDigits = Columns[e.Col].DecimalDigits;
						editor.MaxValue = Columns[e.Col].MaxValue;
						editor.MinValue = Columns[e.Col].MinValue;
						editor.ZeroDisplay = Columns[e.Col].ZeroDisplay;
						editor.CellStartEditMode = this.Columns[e.Col].CellStartEditMode;
						this.Editor = editor;
					}
					else if(Columns[e.Col].HasFormatCol)
					{
						string textEditMask = string.Empty;
						// Custom masks prefer CustomMask and then EditMask. Other format columns
						// use EditMask directly.
						if(Columns[e.Col].MaskType == SpMaskTypeEnum.Custom)
						{
							if(this.Columns[e.Col].CustomMask != null && this.Columns[e.Col].CustomMask != string.Empty)
								textEditMask = this.Columns[e.Col].CustomMask;
							else
							{
								if(this.Columns[e.Col].EditMask != null && this.Columns[e.Col].EditMask != string.Empty)
									textEditMask = this.Columns[e.Col].EditMask;
 
							}
						}
						else
							textEditMask = this.Columns[e.Col].EditMask;
						
						// With no usable mask, the column falls back to a text editor whose
						// MaxLength becomes int.MaxValue when the column has -1.
						if(textEditMask != string.Empty)
						{
							SpMaskedEditor meditor = new SpMaskedEditor();
							// 따블클릭인 경우는 OnMouseDown에서 AllSelect를 하지 않기 위해서 
							meditor.m_bNeedAllSelectOnMouseDown = (startEditAction == SpCellStartActionEnum.Mouse);
							
							meditor.Mask = textEditMask;
							// ExcludeLiterals keeps mask literals out of the clipped text.
							meditor.ClipMode = SpClipModes.ExcludeLiterals;
							meditor.AllowPrompt = false;
							meditor.PaddingCharacterInt = 95;
							meditor.PassivePromptCharacterInt = 95;
							meditor.PromptCharacterInt = 95;
							meditor.UseLocaleDefault = false;
							meditor.CellStartEditMode = this.Columns[e.Col].CellStartEditMode;
							meditor.TextAlign = this.GetTextAlignment( this.Columns[e.Col].TextAlign );
							meditor.CellStartEditMode = this.Columns[e.Col].CellStartEditMode;
							meditor.MaskType = this.Columns[e.Col].MaskType;
							this.Editor = meditor;
						}
						else
						{
							SpTextEditor editor = new SpTextEditor();
							// 따블클릭인 경우는 OnMouseDown에서 AllSelect를 하지 않기 위해서
							editor.m_bNeedAllSelectOnMouseDown = (startEditAction == SpCellStartActionEnum.Mouse);
							editor.TextAlign = this.GetTextAlignment(base.Cols[e.Col].TextAlign);
							editor.MaxLength = (this.Columns[e.Col].MaxLength != -1) ? this.Columns[e.Col].MaxLength : int.MaxValue;
							editor.CellStartEditMode = this.Columns[e.Col].CellStartEditMode;
							editor.UsePlusKeyZeroInput = this.Columns[e.Col].UsePlusKeyZeroInput;
							if(Columns[e.Col].UsePasswordChar)
							{
								editor.PasswordChar = Columns[e.Col].PasswordChar;
							}
							this.Editor = editor;
						}
					}
					else
					{
						SpTextEditor editor = new SpTextEditor();
						// 따블클릭인 경우는 OnMouseDown에서 AllSelect를 하지 않기 위해서 
						editor.m_bNeedAllSelectOnMouseDown = (startEditAction == SpCellStartActionEnum.Mouse);
						editor.TextAlign = GetTextAlignment( base.Cols[e.Col].TextAlign );
						editor.CellStartEditMode = this.Columns[e.Col].CellStartEditMode;
						editor.InputMode = this.Columns[e.Col].InputMode;
						editor.UsePlusKeyZeroInput = this.Columns[e.Col].UsePlusKeyZeroInput;

						if(Columns[e.Col].UsePasswordChar)
						{
							editor.PasswordChar = Columns[e.Col].PasswordChar;
						}

						// In this branch only a positive MaxLength is applied, so 0 and -1 keep
						// the editor's own default.
						if(this.Columns[e.Col].MaxLength > 0) editor.MaxLength = this.Columns[e.Col].MaxLength;

						this.Editor = editor;
					}			
					//	1.2.0.1 Beta부터 병행사용 가능으로 변경함에 따라 수정됨
					startEditAction = SpCellStartActionEnum.Key;

					// isEditing is cleared again in OnLeaveEdit.
					this.isEditing = true;
				}
				else
				{
					// If the base handler cancelled, the recorded old value is dropped.
					this.m_oldData = null;
				}
			}
		}

		/// <summary>
		/// Cancels editor setup unless editing is active and the row has a data index.
		/// TextEditorBase editors get a reference back to this grid, and SpTextEditor also gets the
		/// column's allowed input characters.
		/// </summary>
		protected override void OnSetupEditor(RowColEventArgs e)
		{
			if(!IsEditing)
			{
				e.Cancel = true;
			}
			else if(this.Rows[e.Row].DataIndex < 0)
			{
				e.Cancel = true;
			}
			else
			{
				base.OnSetupEditor (e);
				
				if(e.Cancel) return;
				
				//	1.2.0.1 Beta부터 병행사용 가능으로 변경함에 따라 수정됨
				TextEditorBase editor = this.Editor as TextEditorBase;
				if(editor != null)
				{
					editor.Grid = this; //	edit grid를 설정함

					// 허용할 문자열 설정
					if(editor is SpTextEditor) editor.AllowInputChar = Columns[e.Col].InputAllowChar;
				}
			}
		}

		/// <summary>
		/// A-Z 까지의 영문자에 대한 부울식 결과를 반환합니다.
		/// </summary>
		/// <param name="key">영문자</param>
		/// <returns>부울식 결과값</returns>
		private bool IsAlphabet(char key)
		{
			// Lowercases the character and matches only 'a' to 'z', so accented or non-Latin
			// letters return false.
			switch(Char.ToLower(key))
			{
				case 'a':
				case 'b':
				case 'c':
				case 'd':
				case 'e':
				case 'f':
				case 'g':
				case 'h':
				case 'i':
				case 'j':
				case 'k':
				case 'l':
				case 'm':
				case 'n':
				case 'o':
				case 'p':
				case 'q':
				case 'r':
				case 's':
				case 't':
				case 'u':
				case 'v':
				case 'w':
				case 'x':
				case 'y':
				case 'z':
					return true;

				default :
					return false;
			}
		}		

		/// <summary>
		/// preserveFinishEdit is cleared on entry and set again whenever validation rejects the
		/// text. An empty required cell, a failed data-map check, or number-mode text that is out
		/// of range or unparsable ends editing with FinishEditing(true) and returns without calling
		/// base.OnValidateEdit.
		/// </summary>
		protected override void OnValidateEdit(ValidateEditEventArgs e)
		{
			if(preserveFinishEdit) preserveFinishEdit = false;

			string controlText = null;

			string colName = base.Cols[e.Col].Name;

			e.Cancel = false;

			TextBox editor = this.Editor as TextBox;
			if(editor != null)
			{
				controlText = editor.Text;
				if(this.Columns[colName].RequireInput)
					if(controlText == null || controlText.Equals(""))
					{
						preserveFinishEdit = true;
						this.FinishEditing(true);
						return;
					}

				if(Columns[colName].HasDateCol)
				{
					// Date literals are stripped before the length check. For example, "12-34"
					// becomes "1234", the four characters MiddleDate expects.
					controlText = controlText.Replace(@"/", "").Replace(@"_", "").Replace("-", "").Trim();

					if(controlText.Length > 0)
					{
						if(Columns[colName].MaskType == SpMaskTypeEnum.FullDate)
						{
							// A wrong length only clears the editor text. Validation then
							// continues to the base handler without cancelling.
							if(controlText.Length != 8)
							{
								preserveFinishEdit = true;
								editor.Text = string.Empty;
							}
						}
						else if(Columns[colName].MaskType == SpMaskTypeEnum.ShortDate )
						{
							if(controlText.Length != 6)
							{
								preserveFinishEdit = true;
								editor.Text = string.Empty;
							}
						}
						else if(Columns[colName].MaskType == SpMaskTypeEnum.MiddleDate )
						{
							if(controlText.Length != 4)
							{
								preserveFinishEdit = true;
								editor.Text = string.Empty;
							}
						}
					}
				}
				else if(Columns[colName].HasDataMap)
				{
					if( host != null )
						if( !host.Validate( controlText ) )
						{
							// Only the data-map failure also sets e.Cancel.
							preserveFinishEdit = true;
							this.FinishEditing(true);
							e.Cancel = true;
							return;
						}
				}
				else if(Columns[colName].HasNumberCol)
				{

				}
				else if(Columns[colName].InputMode == SpInputModeEnum.Number)
				{
					try
					{
						if(editor.Text.Trim() != string.Empty)
						{
							// MinValue and MaxValue are parsed as decimals. With min 0 and max
							// 100, the input "150" is rejected and forceIgnoreMoveCell stops the
							// cell move that would follow.
							decimal maxValue = decimal.Parse(Columns[colName].MaxValue.ToString());
							decimal minValue = decimal.Parse(Columns[colName].MinValue.ToString());
							decimal inputValue = decimal.Parse(editor.Text.ToString());
							if(inputValue < minValue || inputValue > maxValue)
							{
								preserveFinishEdit = true;
								this.FinishEditing(true);
								forceIgnoreMoveCell = true;
								return;
							}
						}
					}
					catch(Exception)
					{
						preserveFinishEdit = true;
						this.FinishEditing(true);
						forceIgnoreMoveCell = true;
						return;
					}
				}
			}

			base.OnValidateEdit( e );

			// A cancel from the base validation also ends editing and blocks the following cell
			// move.
			if(e.Cancel)
			{
				preserveFinishEdit = true;
				this.FinishEditing(true);
				forceIgnoreMoveCell = true;
			}
		}

		/// <summary>
		/// A required column whose edit text is empty is closed with FinishEditing(true) and the
		/// leave is cancelled. Otherwise the editing flags are reset and m_isCellMoving is turned
		/// back on. The base handler always runs.
		/// </summary>
		protected override void OnLeaveEdit(RowColEventArgs e)
		{
			string colName = Columns[e.Col].Name;
			TextBox editor = this.Editor as TextBox;
			if(editor != null)
			{
				if(this.Columns[e.Col].RequireInput)
				{
					string controlText = GetDataEdit();
					if(controlText.Equals(""))
					{
						this.FinishEditing(true);
						e.Cancel = true;
					}
				}
			}

			if(!e.Cancel)
			{
				this.isEditing = false;
				this.m_startEditingCancel = false;
				//	Cell의 연속적인 이동
				this.m_isCellMoving = true;
			}

			base.OnLeaveEdit (e);
		}
 
		/// <summary>
		/// Change notifications from fixed rows or columns are cancelled and not passed to the base
		/// handler.
		/// </summary>
		protected override void OnCellChanged(RowColEventArgs e)
		{
			// Fixed Cell에서 발생하는 이벤트 무시함
			if(e.Row < this.Rows.Fixed || e.Col < base.Cols.Fixed)
			{
				e.Cancel = true;
			}
			else
				base.OnCellChanged (e);
		}	

		#region Code Help Event
		/// <summary>
		/// Raises codeHelp when a handler is attached.
		/// </summary>
		protected virtual void OnCodeHelp( SpCodeHelpEventArgs e )
		{
			if(this.codeHelp != null)
				this.codeHelp(this, e);
		}
		#endregion

		/// <summary>
		/// Raises finishEdit when a handler is attached.
		/// </summary>
		protected virtual void OnFinishEdit( SpFinishEditEventArgs e )
		{
			if(this.finishEdit != null) this.finishEdit( this, e );
		}

		// 키보드로 입력할 경우 onafterrowcol 발생하지않음
		public bool ForceRaiseFinishEditEvent( int row, int col )
		{
			// The old value is always passed as null. The new value is the cell's current data,
			// and the return value is the handler's Cancel.
			object oldData = null;
			object newData = null;

			newData = GetData( row, col );

			return RaiseFinishEditEvent( row, col, oldData, newData );
		}
		public bool ForceRaiseFinishEditEvent( int row, string colname )
		{
			// Resolves the column name through Cols to an index, then raises the event with it.
			int col = base.Cols[colname].Index;
			return this.ForceRaiseFinishEditEvent( row, col );
		}

		/// <summary>
		/// 강제로 OnAfterRowChange를 호출하고 싶을 때 쓰는 메소드입니다.
		/// </summary>
		/// <param name="row">준비된 데이이터의 row</param>
		/// <param name="col">준비된 데이터의 col</param>
		/// <returns></returns>
		public bool ForceRaiseAfterRowChange(int row, int col)
		{
			// Calls afterRowChange directly with an old row of -1 so handlers see a row change.
			// The required-column redirection and DropDown in OnAfterRowChange are skipped, and
			// the method returns false when no handler is attached.
			if(this.afterRowChange != null)
			{
				CellRange oldRange = new CellRange();
				oldRange.r1 = -1;
				oldRange.c1 = col;
				CellRange newRange = new CellRange();
				newRange.r1 = row;
				newRange.c1 = col;
				RangeEventArgs e = new RangeEventArgs(oldRange, newRange);
				this.afterRowChange(this, e);
				return e.Cancel;
			}
			return false;
		}

		private bool RaiseFinishEditEvent( int row, int col, object olddata, object newdata )
		{
			// Builds the args from the given values and returns the Cancel flag a handler set.
			SpFinishEditEventArgs e = new SpFinishEditEventArgs( row, col, olddata, newdata );
			this.OnFinishEdit( e );
			return e.Cancel;
		}
		#endregion
	}		
}
