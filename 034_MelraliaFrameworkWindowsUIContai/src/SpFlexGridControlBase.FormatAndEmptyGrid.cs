/*
 * Holds the grid's helper routines for checkbox queries, duplicate checks, local number
 * formatting, the code-help and drop-down popup flow, cell-note markers, row numbering and
 * painting of the blank area below the last row. The popup flow runs in order: DropDown builds or
 * accepts a host, wires host_DropDownCompleted and shows it. On completion the handler writes the
 * new key, finishes editing and raises AfterEdit itself. DrawEmptyGrid paints the empty area by
 * filling the background, then drawing row lines and column lines. These reuse the last row's
 * bottom edge and DefaultRowHeight, so the painted lines continue the real grid's rhythm.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Resources;
using System.Globalization;
using System.Data;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;
using Melralia.Interface.Business;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
	#region def SpFlexGridBase
	public partial class SpFlexGridControlBase : C1FlexGrid
	{
		#region public function
		/// <summary>
		/// Counts checked cells in the data rows only, starting at Rows.Fixed so header rows are
		/// skipped; returns 0 when the column has no checkbox.
		/// </summary>
		public int GetCheckedRowCount(int colIndex)
		{
			int res = 0;
			if( Columns[colIndex].HasCheckBox )
			{
				for( int i = Rows.Fixed; i < Rows.Count; i++ )
				{
					if( GetCellCheck(i, colIndex) == CheckEnum.Checked ) res++;
				}
			}
			return res;
		}

		/// <summary>
		/// Returns the grid Row objects whose cell in the named column is checked; the list is
		/// empty, never null, when the column is missing or has no checkbox.
		/// </summary>
		public System.Collections.ArrayList GetCheckedRow( string colname )
		{
			System.Collections.ArrayList rows1 = new ArrayList();
			if( base.Cols.Contains(colname) && Columns[colname].HasCheckBox )
			{
				int colidx = base.Cols[colname].Index;
				for( int i = Rows.Fixed; i < Rows.Count; i++ )
				{
					if( GetCellCheck(i, colidx) == CheckEnum.Checked )
						rows1.Add( Rows[i] );
				}
			}
			return rows1;
		}

		/// <summary>
		/// Builds a DataTable with the source's schema but no rows (Clone), then imports each
		/// checked row's DataRow. Gives null without a data source and an empty table when the
		/// column is missing or has no checkbox.
		/// </summary>
		public DataTable GetCheckedDataRow( string colname )
		{
			if( DataSource == null ) return null;
			DataTable dt = ((DataTable)DataSource).Clone();
			if( base.Cols.Contains(colname) && Columns[colname].HasCheckBox )
			{
				int colidx = base.Cols[colname].Index;
				for( int i = Rows.Fixed; i < Rows.Count; i++ )
				{
					if( GetCellCheck(i, colidx) == CheckEnum.Checked )
						dt.ImportRow(GetDataRow(i));
				}
			}
			return dt;
		}

		/// <summary>
		/// Returns the grid row index of the first data row whose value in colname matches value by
		/// string form, or -1. A null cell compares as the empty string.
		/// </summary>
		public int CheckDuplicateRow( string colname, object value, bool ignoreCase, bool currentRowInclude )
		{
			int rowresult = -1;
			int currRow = Row;
			DataTable dt = DataSource as DataTable;
			if( dt == null ) return rowresult;

			if( dt.Columns.Contains(colname) )
			{
				object val = null;
				int dataIndex = 0;
				for( int i = Rows.Fixed; i < Rows.Count; i++ )
				{
					// Lets a caller test a value the current row is about to take without matching
					// the row against itself.
					if( !currentRowInclude && i == currRow ) continue;

					dataIndex = Rows[i].DataIndex;
					// Rows with no backing DataRow, such as rows that are not bound to the table,
					// are passed over.
					if( dataIndex == -1 ) continue;

					val = dt.Rows[dataIndex][colname];
					if( string.Compare((val==null)?string.Empty:val.ToString(), value.ToString(), ignoreCase) == 0 )
					{
						rowresult = i;
						break;
					}
				}
			}
			if( dt != null ) dt = null;
			return rowresult;
		}

		/// <summary>
		/// Same search with the current row excluded.
		/// </summary>
		public int CheckDuplicateRow( string colname, object value, bool ignoreCase )
		{
			return CheckDuplicateRow( colname, value, ignoreCase, false );
		}

		/// <summary>
		/// Like CheckDuplicateRow but reads the grid's cell values through GetData instead of the
		/// DataTable, always ignores case, and only reports whether a match exists.
		/// </summary>
		public bool CheckDuplicateData( string colname, object value, bool currentRowInclude )
		{
			bool Result = false;

			int row = -1;
			if (base.Cols.Contains(colname))
			{
				object val = null;
				int currRow = Row;
				if (currentRowInclude)
				{
					for (row = Rows.Fixed; row < Rows.Count; row++)
					{
						val = GetData(row, colname);
						if (string.Compare((val==null)?string.Empty:val.ToString(), value.ToString(), true) == 0)
						{
							Result = true;
							break;
						}
					}
				}
				else
				{
					for (row = Rows.Fixed; row < Rows.Count; row++)
					{
						val = GetData(row, colname);
						if (row != currRow)
						{
							if (string.Compare((val==null)?string.Empty:val.ToString(), value.ToString(), true) == 0)
							{
								Result = true;
								break;
							}
						}
					}
				}
			}
			return Result;
		}

		/// <summary>
		/// Packs the hit-test result with the column in X and the row in Y.
		/// </summary>
		public Point GetRowColWithPoint(int x, int y)
		{
			HitTestInfo hi = this.HitTest(x, y);


			return new Point() { X = hi.Column, Y = hi.Row };
		}
		#endregion

		#region protected function

		#region LocalFormat

		/// <summary>
		/// 포맷설정된 문장열 리턴
		/// </summary>
		protected virtual string ApplyFormattedString(string format, string value)
		{//format - #(or0or0)(0or#1)(0or#2).(0or#3)(0or#4)(0or#5)
		 //value  - 124512                  .123
		 //return - ##124,512(OR 106124,512).123

			if (value.Length == 0)
				return "";

			// MaxNum ends up as the number of digit slots ('#', '0', 'A') in the format; every
			// other character is a literal.
			int MaxNum = format.Length;

			for (int i = 0; i < format.Length; i++)
			{
				if (!format[i].Equals('#') &&
					!format[i].Equals('0') &&
					!format[i].Equals('A'))
					MaxNum--;
			}

			string FormattedValue = "";

			int idxVal = value.Length - 1;
			// Reading starts at the value character with index MaxNum-1 when the value is longer.
			// Format "#,##0" and value "123456" therefore use only "1234".
			idxVal = idxVal > (MaxNum - 1) ? MaxNum - 1 : idxVal;

			//유효숫자 시작 위치 찾기
			int ZeroPoint = -1;
			bool IsFirstZero = format.StartsWith("0");

			// ZeroPoint is the index of the last leading '0' of the value, or -1 if the value does
			// not start with '0'.
			for (int i = 0; i < value.Length; i++)
			{
				if (!value[i].Equals('0'))
					break;
				ZeroPoint = i;
			}

			//채워저정

			for (int i = format.Length - 1; i >= 0; i--)
			{
				// The format is walked right to left, taking value characters right to left; '+'
				// marks that the value has run out. Example: format "#,##0", value "12" gives "2",
				// "12", " 12", ", 12", " , 12".
				char cFormat = format[i];
				char cValue = idxVal >= 0 ? value[idxVal] : '+';
				if (cFormat.Equals('#') || cFormat.Equals('A'))
				{
					if (cValue.Equals('0'))
					{
						// A zero after the leading zeros is a real digit and is always written.
						if (idxVal > ZeroPoint) // 유효숫자 시작 이후
							FormattedValue = cValue + FormattedValue;
						else
						{
							//ZeroPoint 이전
							// 유효숫자 이전에도 '0'을 출력할지 결정
							if (IsFirstZero)
								FormattedValue = cValue + FormattedValue;
							else
								FormattedValue = " " + FormattedValue;
						}
						idxVal--;
					}
					else
					{
						if (!cValue.Equals('+'))
							FormattedValue = cValue + FormattedValue;
						else
							FormattedValue = " " + FormattedValue;

						idxVal--;
					}
				}
				else if (cFormat.Equals('0'))
				{
					// A '0' slot always shows the value character and only pads with a space once
					// the value is exhausted.
					if (!cValue.Equals('+'))
						FormattedValue = cValue + FormattedValue;
					else
						FormattedValue = " " + FormattedValue;

					idxVal--;
				}
				else
				{
					// Literal format characters are copied without consuming a value character.
					FormattedValue = cFormat + FormattedValue;
				}
			}

			// When the value had leading zeros, every padding space becomes '0', so "0012" keeps
			// its zero-filled width.
			if (ZeroPoint != -1)
			{
				FormattedValue = FormattedValue.Replace(' ', '0');
			}
			return FormattedValue;
		}

		//[2011.05.16] 통화식 강제입력 처리
		internal string ApplyFormatting(NumberFormatInfo nfi, string rawValue, bool removeDecimalZeros)
		{
			// The passed NumberFormatInfo is changed in place, so the caller's object loses its
			// currency symbol and, below, may get new decimal digits.
			nfi.CurrencySymbol = string.Empty;
			if (rawValue == null || rawValue == string.Empty)
				return string.Empty;

			string formattedString;
			Decimal ConvertDecimal = 0;

			if (rawValue != null && rawValue != string.Empty)
			{
				// Convert.ToDecimal parses with the current culture.
				ConvertDecimal = Convert.ToDecimal(rawValue);
			}

			//for Removing DecimalZeros
			if (nfi.CurrencyDecimalDigits > 0 && removeDecimalZeros)
			{
				int idx = rawValue.IndexOf(nfi.NumberDecimalSeparator);
				if (idx != -1)
				{
					string sValue = rawValue;
					int posCnt = 0;
					// Counts trailing '0' characters from the end. The first character is never
					// examined, since the loop stops at index 1.
					for (int i = rawValue.Length - 1; i > 0; i--)
					{
						if (rawValue[i] == '0')
							++posCnt;
						else
							break;
					}

					// Keeps only the significant decimals. For "12.500" with '.', idx=2 and
					// posCnt=2, so the result is 6-(2+2+1)=1 digit and "12.5". "12.000" gives 0
					// digits and "12".
					nfi.CurrencyDecimalDigits = rawValue.Length - (idx + posCnt + CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.Length);
				}
				else
					nfi.CurrencyDecimalDigits = 0;
			}


			// The "C" format adds group separators and the negative pattern from nfi, with the
			// symbol already blanked.
			formattedString = string.Format(nfi, "{0:C}", ConvertDecimal);
			return formattedString;
		}
		#endregion

		// ListData 보여주기

		internal void ShowListDataMap(int row, int col)
		{
			// Entry point for others to open the column's list popup at a cell.
			DropDown(row, col);
		}

		protected virtual void DropDown(int row, int col)
		{
			// A popup already on screen blocks a second one.
			if (host != null && host.Showing) return;

			//row의 Rows[row].IsNode속성의 값이 true이면 거래처우편번호 창을 오픈하지 않음.
			//PDA데이터는 ShowPopUp에서 rows의 속성을 읽을 수 없다.
			if (TotalPostion == SubtotalPositionEnum.None)
				if (Rows[row].IsNode) return;

			if (row >= Rows.Fixed && col >= base.Cols.Fixed &&
				 row < Rows.Count && col < base.Cols.Count)
			{
				if (Columns == null)
					return;

				if (!AllowEditing || !Columns[col].AllowEditing)
					return;

				if (!Columns[col].Visible)
					return;

				// List layout mode never opens the data-map popup.
				if (Columns[col].HasDataMap && m_layoutMode != SpGridLayoutModeEnum.List)
				{
					if (Columns[col].AllowEditing)
					{
						string processColumnName = base.Cols[col].Name;

						if (columns[processColumnName].HasDataMap)
						{
							string sourceColumnName = Columns[col].dataMapApplyColumn;
							// dataMapApplyColumn names where the current key lives; without it the
							// edited column itself holds the key.
							if (sourceColumnName == null || sourceColumnName == string.Empty) sourceColumnName = processColumnName;

							object oldValue = null;

							if (base.Cols[col].Name == sourceColumnName)
								oldValue = GetData(row, processColumnName);
							else
							{

								DataTable dt = this.DataSource as DataTable;
								if (dt != null)
								{
									if (dt.Columns.Contains(sourceColumnName))
									{
										// A source column that is not shown in the grid is read
										// from the DataRow behind the grid row through DataIndex.
										DataRow dr = dt.Rows[Rows[row].DataIndex];
										if (dr != null)
											oldValue = dr[sourceColumnName];
									}

									dt = null;
								}
							}

							SpPopupDropDownEventArgs spea = new SpPopupDropDownEventArgs(row, col, oldValue);
							// Subscribers may cancel the default host and supply their own through
							// PopUpHost, and may pass key/value lists, user data or a screen
							// location.
							OnBeforePopupDropDown(spea);

							string[] keyData = spea.KeyData;
							string[] valueData = spea.ValueData;


							if (!spea.Cancel)
							{
								host = Columns[processColumnName].GetDropDownPopHost(this, row, oldValue);
								host.Row = row;
								host.Col = col;
							}
							else
								host = spea.PopUpHost;

							//host가 null이면 DropDown 창을 표시하지 않는다.
							if (host == null)
								return;

							// Removing before adding keeps a reused host from calling the
							// completion handler twice.
							host.DropDownCompleted -= new SpDropDownCompletedEventHandler(host_DropDownCompleted);
							host.DropDownCompleted += new SpDropDownCompletedEventHandler(host_DropDownCompleted);

							if (keyData != null && valueData != null)
								host.SetSource(keyData, valueData);

							host.SetCellRect(this.GetCellRect(row, col));
							host.UserData = spea.UserData;

							// With an explicit location only hosts implementing
							// SpIDropDownPopHost2 are shown; a plain host shows nothing in that
							// case.
							if (spea.Location != Point.Empty)
							{
                SpIDropDownPopHost2 host2 = (host as SpIDropDownPopHost2);
                if (host2 != null)
								{
                  host2.ShowPopup(oldValue, spea.Location);
								}
							}
							else
							{
								host.ShowPopup(oldValue);
							}
							// Keyboard focus goes back to the grid while the popup is open.
							Focus();
						}
					}
				}
			}
		}

		protected virtual void OnDropDownComplete(SpDropDownCompletedEventArgs e)
		{
			if (dropDownComplete != null)
				dropDownComplete(this, e);
		}

		/// <summary>
		/// Applies a popup result: the new key is written into the cell, editing is finished,
		/// AfterEdit is raised by hand and the cursor advances as if Enter was pressed.
		/// </summary>
		void host_DropDownCompleted(object sender, SpDropDownCompletedEventArgs e)
		{
			int row = e.Row;
			int col = e.Col;
			string colname = base.Cols[col].Name;

			if (e.Cancel) return;

			// m_oldData keeps the first old key already recorded for the edit, and is filled from
			// the popup only when empty.
			if (m_oldData == null)
				m_oldData = e.OldKeyData;

			if (e.NewKeyData != null)
			{
				this[e.Row, e.Col] = e.NewKeyData;
			}
			FinishEditing(false);
			// Assigning through the indexer does not pass through the editor, so AfterEdit is
			// raised here for listeners.
			ForceRaiseAfterEdit(row, col);
			MoveCell(SpKeyDirectionEnum.Enter, row, col);
		}

		internal void ForceRaiseAfterEdit(int row, int col)
		{
			RowColEventArgs args = new RowColEventArgs(row, col);
			this.OnAfterEdit(args);
		}
		#endregion

		#region private functions
		/// <summary>
		/// Returns the note for the cell under the mouse in a note column, with text from the
		/// column's NoteSourceCol in the DataTable. DBNull gives empty text.
		/// </summary>
		protected virtual SpCellNote GetNoteAtMouse()
		{
			int row = base.MouseRow, col = base.MouseCol;

			if (row >= Rows.Fixed && col >= base.Cols.Fixed)
			{
				if (!Rows[row].IsNode)
				{
					if (Columns[col].IsNoteCol)
					{
						string datasource = Columns[col].NoteSourceCol;
						if (datasource != null && ((DataTable)this.DataSource).Columns.Contains(datasource))
						{
							string noteText = string.Empty;
							object val = GetDataRow(row)[datasource];
							if (val != null && val != DBNull.Value) noteText = val.ToString();

							// Without a cached m_cellNote a fresh note is returned and not stored,
							// so the next call creates another.
							if (m_cellNote == null) return new SpCellNote(noteText, this);

							m_cellNote.NoteText = noteText;
							return m_cellNote;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Owner-draw step that marks data cells with a non-empty note using a small red triangle
		/// in the top-right corner. It runs only after binding has completed.
		/// </summary>
		protected virtual void DrawNotePart(OwnerDrawCellEventArgs e)
		{
			try
			{
				if (m_bindingComplete && e.Row >= Rows.Fixed && e.Col >= base.Cols.Fixed && e.Col < base.Cols.Count)
				{
					if (!Rows[e.Row].IsNode)
					{
						if (Columns[e.Col].IsNoteCol)
						{
							string datasource = Columns[e.Col].NoteSourceCol;

							if (datasource != null && datasource != string.Empty)
							{
								object val = GetDataRow(e.Row)[datasource];

								if (val != null && val != DBNull.Value)
								{
									string noteText = val.ToString();

									if (noteText != null && noteText != string.Empty)
									{
										System.Drawing.Graphics g = e.Graphics;
										Rectangle r = e.Bounds;
										// The cell is drawn normally first so the triangle lands
										// on top of its content.
										e.DrawCell();

										// The triangle covers 5 pixels left and 5 pixels down from
										// the cell's top-right pixel.
										Point p = new Point(r.Right - 1, r.Y);

										Point[] points =
										{
											new Point( p.X-5, p.Y ),
											p,
											new Point( p.X, p.Y+5 )
										};

										g.FillPolygon(System.Drawing.Brushes.Red, points);
									}
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// Errors while painting are traced and swallowed so one bad cell does not stop the
				// paint.
				TraceUtil.TraceExceptionCatched(ex);
			}
		}

		/// <summary>
		/// Counts DefaultRowHeight steps from posY until height is reached, rounding up. With posY
		/// 0, height 50 and row height 20 it gives 3; with height &lt;= posY it gives 0.
		/// </summary>
		private int GetEmptyAreaRowCount(int posY, int height)
		{
			int EmptyRowCount = 0;
			int TmpPosY = posY;
			while (height > TmpPosY)
			{
				EmptyRowCount++;
				TmpPosY += this.DefaultRowHeight;
			}
			return EmptyRowCount;
		}

		protected virtual void DrawEmptyGridBackground(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			Rectangle clientRectangle = this.ClientRectangle;

			// The empty area starts at the bottom of the last cell and spans to that cell's right
			// edge and the client bottom.
			Rectangle lastRowCell = this.GetCellRectDisplay(this.Rows.Count - 1, this.Cols.Count - 1, false, false);
			Rectangle emptyRectangle = new Rectangle(0, lastRowCell.Bottom, lastRowCell.Right, clientRectangle.Bottom - lastRowCell.Bottom);
			Color bkColor = Color.Empty;

			// EmptyArea's color is used only when the grid is enabled and its table has rows;
			// otherwise the no-data color marks the area.
			if (this.Enabled)
			{
				if (HasDataSource && ((DataTable)this.DataSource).Rows.Count > 0)
					bkColor = this.Styles.EmptyArea.BackColor;
				else
					bkColor = SpGridColors.EmptyAreaNoDataBackColor;
			}
			else
			{
				bkColor = SpGridColors.EmptyAreaNoDataBackColor;
			}

			using (SolidBrush dataBrush = new SolidBrush(bkColor))
			{
				g.FillRectangle(dataBrush, emptyRectangle);
			}
		}


		protected virtual void DrawEmptyGrid(PaintEventArgs e)
		{
			Graphics g = e.Graphics;

			Region originalClip = g.Clip;
			Rectangle clientRect = this.ClientRectangle;
			Rectangle dataRegion = this.GetCellRectDisplay(this.Rows.Count - 1, this.Cols.Count - 1, false, false);
			// Only emptyRegion.Height is used below, to size the number of blank rows.
			Rectangle emptyRegion = new Rectangle(0, dataRegion.Height, dataRegion.Right, clientRect.Bottom - dataRegion.Bottom);

			this.DrawEmptyGridBackground(e);
			int areaEmptyRowCount = this.GetEmptyAreaRowCount(0, emptyRegion.Height);
			// Lines start at index 1; DrawEmptyRow places line i at DefaultRowHeight*i below the
			// last row's bottom.
			for (int i = 1; i < areaEmptyRowCount; i++)
			{
				this.DrawEmptyRow(e, i);
			}
			// The clip saved before painting is put back before the column lines are drawn.
			g.Clip = originalClip;

			if (areaEmptyRowCount > 0)
			{
				if (this.m_colLineVisible)
				{
					int right;
					if (this.LeftCol > -1 && this.RightCol > -1)
					{
						right = this.RightCol;
						if (Theme == SpGridThemeEnum.MRI)
							right -= 1;

						// Scrolled-in columns are drawn first, then fixed and frozen columns,
						// which stay on screen while scrolling.
						for (int j = this.LeftCol; j <= this.RightCol; j++)
						{
							this.DrawEmptyCol(e, j);
						}
					}

					for (int j = 0; j < this.Cols.Fixed + this.Cols.Frozen; j++)
					{
						this.DrawEmptyCol(e, j);
						if (j < this.Cols.Fixed)
						{
							if (this.Cols[j].Visible)
							{
								// Fixed (header) columns are also filled with the Fixed back color
								// for each blank row, so they appear to continue downward.
								int left = Math.Max(0, this.GetCellRectDisplay(this.Rows.Count - 1, j).Left - 1);
								int top = this.Rows[this.Rows.Count - 1].Bottom;
								int width = this.Cols[j].WidthDisplay;
								int height = this.DefaultRowHeight;
								using (SolidBrush brush = new SolidBrush(this.Styles.Fixed.BackColor))
								{
									for (int l = 0; l < areaEmptyRowCount; l++)
									{
										if (this.Styles.Normal.Border.Direction == BorderDirEnum.Vertical)
										{
											// The fill insets differ by border direction so the
											// fill does not cover the horizontal lines drawn by
											// DrawEmptyRow. With vertical-only borders there are
											// no such lines, so the blocks are taller.
											g.FillRectangle(brush, left, (l == 0) ? (top + 1) : (top + 2), width - 1, (l == 0) ? (height + 1) : height);
										}
										else
										{
											g.FillRectangle(brush, left, (l == 0) ? (top + 1) : (top + 2), width - 1, (l == 0) ? (height - 1) : (height - 2));
										}
										top += this.DefaultRowHeight;
									}
								}
							}
						}
					}
				}
				else
				{
					// Without column lines only the closing line on the last visible column is
					// drawn.
					int col = (this.RightCol == -1) ? (this.Cols.Count - 1) : this.RightCol;
					this.DrawEmptyCol(e, col);
				}
			}
		}

		private void DrawEmptyRow(PaintEventArgs e, int index)
		{
			// Vertical-only borders have no horizontal lines to extend.
			if (this.Styles.Normal.Border.Direction == BorderDirEnum.Vertical)
				return;

			Graphics g = e.Graphics;
			int left = 0;
			int top = this.Rows[this.Rows.Count - 1].Bottom + this.DefaultRowHeight * index;
			// The line ends one pixel inside the right edge of the rightmost visible column, or of
			// the last column when RightCol is -1.
			int right = base.Cols[(this.RightCol == -1) ? (base.Cols.Count - 1) : this.RightCol].Right - 1;

			using (Pen pen = new Pen(this.Styles.Normal.Border.Color))
			{
				g.DrawLine(pen, left, top, right, top);
			}
		}

		private void DrawEmptyCol(PaintEventArgs e, int index)
		{
			try
			{
				// Columns whose BorderSide lacks Right, and grids with horizontal-only borders,
				// get no extended line. If Columns[index] is null these checks are skipped.
				SpBorderSideEnum sbe;
				if (Columns[index] != null)
				{
					sbe = Columns[index].BorderSide;
					if (Styles.Normal.Border.Direction == BorderDirEnum.Horizontal) return;
					if ((sbe & SpBorderSideEnum.Right) == 0) return;
				}

				Graphics g = e.Graphics;
				int row;

				int top1 = 0;
				// The x position comes from the first data row, or from the last fixed row when
				// there is no data, so a header-only grid still has a reference cell.
				if (Rows.Fixed > 0)
				{
					if (Rows.Count > Rows.Fixed)
						top1 = Rows.Fixed;
					else
						top1 = Rows.Fixed - 1;
				}

				int left = Math.Max(0, this.GetCellRectDisplay(top1, index).Right - 1);

				// A left of 0 means the column has no visible right edge, so nothing is drawn.
				if (left > 0)
				{
					if (Rows.Count > 0)
						row = Rows[Math.Max(0, Rows.Count - 1)].Bottom;
					else
						row = 0;

					int bottom = this.ClientRectangle.Bottom;
					// The MRI theme uses the fixed border color and skips a line on or past the
					// right edge of RightCol, which would otherwise double the grid's outer
					// border.
					if (Theme == SpGridThemeEnum.MRI)
					{
						using (Pen pen = new Pen(SpGridColors.FixedBorderColor))
						{
							if (left < this.Cols[this.RightCol].Right - 1)
								g.DrawLine(pen, left, row, left, bottom);
						}
					}
					else
					{
						using (Pen pen = new Pen(this.Styles.Normal.Border.Color))
						{
							g.DrawLine(pen, left, row, left, bottom);
						}
					}
				}
			}
			catch (Exception ex)
			{
				TraceUtil.TraceExceptionCatched(ex);
			}
		}
		#endregion private functions

		#region CheckBox
		/// <summary>
		/// Sets each checkbox cell from its value: only text equal to the column's checked string
		/// gives Checked, and anything else, including null, gives Unchecked. A row of -1 refreshes
		/// every data row.
		/// </summary>
		internal virtual void DisplayCheckBoxColumn(int row)
		{//boolean check box 表示
			ArrayList arr = GetCheckBoxColumn();
			string val = null;
			SpGridColumn col = null;
			if (arr != null)
			{
				System.Collections.IEnumerator list = arr.GetEnumerator();
				while (list.MoveNext())
				{
					col = (SpGridColumn)list.Current;
					if (row == -1)
					{
						for (int i = Rows.Fixed; i < this.Rows.Count; i++)
						{
							val = (this.GetData(i, col.Index) == null) ? "" : this.GetData(i, col.Index).ToString();
							if (val == col.GetCheckedString(CheckEnum.Checked))
								SetCellCheck(i, col.Index, CheckEnum.Checked);
							else
								SetCellCheck(i, col.Index, CheckEnum.Unchecked);
						}
					}
					else
					{
						val = (this.GetData(row, col.Index) == null) ? "" : this.GetData(row, col.Index).ToString();
						if (val == col.GetCheckedString(CheckEnum.Checked))
							SetCellCheck(row, col.Index, CheckEnum.Checked);
						else
							SetCellCheck(row, col.Index, CheckEnum.Unchecked);
					}
				}
			}
		}

		/// <summary>
		/// Returns null, not an empty list, when no column has a checkbox; DisplayCheckBoxColumn
		/// relies on that null check.
		/// </summary>
		protected virtual ArrayList GetCheckBoxColumn()
		{
			if (columns == null) return null;

			ArrayList arr = new ArrayList();
			foreach (SpGridColumn col in columns)
			{
				if (col.HasCheckBox)
					arr.Add(col);
			}
			if (arr.Count > 0) return arr;
			return null;
		}
		#endregion

		/// <summary>
		/// Walks up the parent chain and clones the context of the first IBusinessItem that has
		/// one; returns null if none is found.
		/// </summary>
		internal IWorkspaceContext GetWorkSpaceContext()
		{
			IWorkspaceContext workspaceContext = null;
			for (Control parent = this; parent != null; parent = parent.Parent)
			{
				if (parent is IBusinessItem)
				{
					IBusinessItem item = parent as IBusinessItem;
					if ((item != null) && (item.WorkspaceContext != null))
					{
						workspaceContext = item.WorkspaceContext.Clone();
						break;
					}
				}
			}
			return workspaceContext;
		}

	  /// <summary>
	  /// Raises the code-help event for a column with HelpCol and returns whether the action ended
	  /// cancelled. Returns false before the handle exists, after disposal, or when the column has
	  /// no help.
	  /// </summary>
	  protected virtual bool RaiseCodeHelp(SpCodeHelpActionEnum action, int row, int col, object inputData, object oldData, SpHelpWindowActionEnum helpWindowAction)
		{
			if ( !this.IsHandleCreated) return false;
			if (this.IsDisposed) return false;

			SpCodeHelpEventArgs csea = null;
			bool cancel = false;
			object[] beforeItemArray = null;

			try
			{

				HelpColumn helpInfo = Columns[col].HelpCol;
				if (helpInfo == null) return cancel;

				if (UIMode == SpUIModeEnum.IPLUS)
				{
					csea = new SpCodeHelpEventArgs(action, row, col, helpInfo.HelpID, helpInfo.ClsID, helpInfo.AssemblyPath, GetWorkSpaceContext());
				}
				else
					csea = new SpCodeHelpEventArgs(action, row, col, helpInfo.HelpID, helpInfo.ClsID, helpInfo.AssemblyPath);

				csea.InputData = inputData;
				csea.OldData = oldData;
				// A code search never opens the help window, whatever the caller asked for.
				if (action == SpCodeHelpActionEnum.CodeSearch)
					csea.HelpWindowAction = SpHelpWindowActionEnum.None;
				else
					csea.HelpWindowAction = helpWindowAction;


				//[oldData with edit item]
				int dataIndex = Rows[row].DataIndex;
				// Snapshot of the row's values before handlers run, used to roll them back if the
				// finish-edit step cancels.
				beforeItemArray = ((DataTable)this.DataSource).Rows[dataIndex].ItemArray;

				OnCodeHelp(csea);
				cancel = csea.Cancel;


				//[1] WorkUI form return value
				if (action == SpCodeHelpActionEnum.HelpWindow)
				{
					if (!cancel)
					{
						SpRowStateEnum originRowState = GetDataRowState(row);

						// m_isDatasourceModified is set outside this method; only then is the row
						// marked Modified and the finish-edit event raised.
						if (m_isDatasourceModified)
						{
							if (originRowState == SpRowStateEnum.UnChanged)
								SetDataRowState(row, SpRowStateEnum.Modified);


							bool RaiseFinishEditResult = RaiseFinishEditEvent(row, col, m_oldData, this.GetData(row, col));
							cancel = RaiseFinishEditResult;
							// On cancel each changed column is copied back from the snapshot, the
							// previous row state is restored, and AcceptChanges clears the pending
							// edit.
							if (RaiseFinishEditResult)
							{
								DataRow dr = ((DataTable)this.DataSource).Rows[dataIndex];

								dr.BeginEdit();
								for (int i = 0; i < beforeItemArray.Length; i++)
								{
									if (dr[i] != beforeItemArray[i])
										dr[i] = beforeItemArray[i];
								}
								dr.EndEdit();

								SetDataRowState(row, originRowState);
								dr.AcceptChanges();

								if (dr != null)
									dr = null;
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// The flag is cleared on every exit, so it applies to one help call only.
				if (m_isDatasourceModified)
					m_isDatasourceModified = false;

				if (beforeItemArray != null)
					beforeItemArray = null;
			}
			return cancel;
		}
		#region NUMBERING
		//입력 방식 설정
		internal SpNumberingModeEnum NumberingMode
		{
			get { return m_numberingMode; }
			set { m_numberingMode = value; }
		}

		/// <summary>
		/// Writes sequence numbers into column 0 when numbering is on and that column is visible.
		/// </summary>
		internal virtual void DisplayNumbering(int row)
		{
			//setting의 순번큼에 대하여
			if (!m_allowNumbering)
				return;

			if (!base.Cols[0].Visible)
				return;

			if (row == -1)
			{
				if (this.Rows.Count == this.Rows.Fixed)
					return;

				// Full renumbering counts visible rows from 1. ExcludeNode skips subtotal nodes,
				// IncludeNode numbers them, and any other mode writes nothing.
				int Num = 1;
				for (int i = this.Rows.Fixed; i < this.Rows.Count; i++)
				{
					if (this.Rows[i].Visible)
					{
						if (NumberingMode == SpNumberingModeEnum.ExcludeNode)
						{
							if (!this.Rows[i].IsNode)
								this[i, 0] = Num++;
						}
						else if (NumberingMode == SpNumberingModeEnum.IncludeNode)
							this[i, 0] = Num++;
					}
				}
			}
			else
			{
				if (this.Rows[row].IsNode)
					return;

				// A single row takes the previous row's number plus one. If that cell is not an
				// int, the cast fails, is traced, and the row gets 1; a previous 7 gives 8.
				int Num = 0;
				try
				{
					Num = (int)this[row - 1, 0];
				}
				catch (Exception ex)
				{
					TraceUtil.TraceExceptionCatched(ex);
				}

				if (Num == 0)
					this[row, 0] = 1;
				else
					this[row, 0] = Num + 1;
			}
		}
		#endregion
	}
	#endregion
}
