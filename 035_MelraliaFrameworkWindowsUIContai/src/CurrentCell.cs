/*
 * Tracks the grid's current cell and runs in-place editing for text-like cells. Activate moves the
 * row and column within the grid's first and last bounds, scrolls, and raises the enter-cell
 * event. InternalCellMove computes the next cell for arrow, Enter or mouse moves, wrapping at the
 * edges, and lets a cell-move handler veto it. BeginEdit reuses one cached editor control per cell
 * type, wraps it in an EmbeddedEditor, fills it from the cell style and data, and wires key and
 * focus events that forward to the grid. EndEdit validates, reads back and stores the value, while
 * CancelEdit drops it. A lock counter and the inActivate/inDeactivate flags make these calls
 * refuse to run while locked or re-entered.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    internal sealed class CurrentCell {
		internal bool notifyChangingCalled;
		private bool hidden;
		/// <summary>
		/// -1 means no cell has been chosen yet; SetFocus treats any value of 0 or below as "no
		/// current cell".
		/// </summary>
		private int rowIndex = -1;
		private int colIndex = -1;
		/// <summary>
		/// Nesting counter: every Lock adds one, and IsLocked stays true until the matching Unlock
		/// calls bring it back to zero. Unlock never goes below zero.
		/// </summary>
		private int locked;
		private OneGridControlBase grid;
		private bool savedModified;
		private bool isModified;
		private bool isEditing;
		private bool inDeactivate;
		private bool inActivate;
		private bool inActivated;
		internal bool noScrollInView;
		internal bool inEndEdit;
		internal bool inBeginEdit;
		/// <summary>
		/// When true, Initialize repaints the grid with Update, unless the grid reports it is
		/// already updating.
		/// </summary>
		internal bool updateInInitialize = true;
		private bool activateOnGotFocus;
		internal bool m_bIgnoreFocus;
		public bool defaultUpdateFlag = true;
		private bool focusRendererOnBeginEdit = true;
		/// <summary>
		/// The four editor fields are created lazily by CreateEditorControl and kept for reuse, so
		/// each cell type has at most one editor instance across edits.
		/// </summary>
		private Control textEditor;
		private Control maskedEditor;
		private Control currencyEditor;
		private Control multiLineEditor;
		/// <summary>
		/// Wrapper around Editor for the edit in progress; set in BeginEdit and cleared by EndEdit
		/// and CancelEdit.
		/// </summary>
		private IEmbeddedEditor m_embeddedEditor;
		private Control editor;
		internal bool cellStartActionMouse;
		/// <summary>
		/// Reused for every BeginEdit and cleared first. It holds the style items and cell flags
		/// handed to EditorInitialize.
		/// </summary>
		Hashtable attributes = new Hashtable();
		
		public CurrentCell(OneGridControlBase grid) {
			this.grid = grid;
		}
		
		/// <summary>
		/// Renderer를 선택상태로 그릴 때 editcontrol이 Focused상태일 경우 무조건 선택상태로 그림
		/// True일 경우 : 선택 상태로 그림
		/// </summary>
		internal bool FocusRendererOnBeginEdit
		{
			get
			{
				return focusRendererOnBeginEdit ;
			}
			set
			{
				focusRendererOnBeginEdit = value;
			}
		}

		public OneGridControlBase Grid {
			get {return grid;}
		}
		
		public bool IsInActivate {
			get {return inActivate;}
		}

		public bool IsInActivated {
			get {return inActivated;}
		}

		public bool InternalHide {
			get {return hidden;}
			set {hidden = value;}
		}

		public int RowIndex{ 
			get { return rowIndex; }
		}

		public int ColIndex { 
			get { return colIndex; }
		}

		public bool IsLocked {
			// A disposed grid also counts as locked, so Activate, BeginEdit, EndEdit and the other
			// guarded operations stop doing anything once the grid is disposed.
			get {return locked > 0 || Grid.IsDisposed;}
		}

		public bool IsVisible {
			get {
				int row;
				int col;
				return !InternalHide && GetCurrentCell(out row, out col) && Grid.IsVisibleCell(row, col);
			}
		}

		public bool HasCurrentCell {
			get {return !InternalHide;}
		}

		public CellRange RangeInfo {
			get {
				int row;
				int col;
				if (GetCurrentCell(out row, out col))
					return CellRange.Cell(row, col);
				return CellRange.Empty;
			}
			set {
			}
		}

		public bool ActivateOnGotFocus {
			get {return activateOnGotFocus;}
			set {activateOnGotFocus = value;}
		}

		public bool IsActive {
			get {return !InternalHide;}
		}

		public bool IsEditing {
			// Hiding the current cell makes this false even while the editing flag is still set.
			get {return isEditing && IsActive;}
		}

		public bool IsModified {
			get {return isModified && IsActive;}
			set {
				if (!IsModified) {
					if (value)
						this.isModified = value;
				}
				this.isModified = value;
			}
		}

		public bool IsInBeginEdit {
			get {return inBeginEdit;}
		}

		public void Lock() {
			locked++;
		}

		public void Unlock() {
			if (locked > 0)
				locked--;
		}

		public Control Editor {
			get {
				return editor;
			}
			set {
				editor = value;
			}
		}
		
		#region CellTypeEditor AssignEvent 
		/// <summary>
		/// True adds the handlers and false removes them. Calls must alternate, because wiring
		/// twice would make each handler run twice per event.
		/// </summary>
		private void AssignEvent(bool wired) {
			if (editor != null) {
				if (wired) {
					editor.Leave += new EventHandler(this.OnEditorLeave);
					editor.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
					editor.KeyPress += new KeyPressEventHandler(this.OnEditorKeyPress);
					editor.KeyUp += new KeyEventHandler(this.OnEditorKeyUp);
					editor.TextChanged += new EventHandler(this.OnEditorTextChanged);
					editor.GotFocus += new EventHandler(this.OnEditorGotFocus);
					editor.LostFocus += new EventHandler(this.OnEditorLostFocus);
				} else {
					editor.Leave -= new EventHandler(this.OnEditorLeave);
					editor.KeyDown -= new KeyEventHandler(this.OnEditorKeyDown);
					editor.KeyPress -= new KeyPressEventHandler(this.OnEditorKeyPress);
					editor.KeyUp -= new KeyEventHandler(this.OnEditorKeyUp);
					editor.TextChanged -= new EventHandler(this.OnEditorTextChanged);
					editor.GotFocus -= new EventHandler(this.OnEditorGotFocus);
					editor.LostFocus -= new EventHandler(this.OnEditorLostFocus);
				}
			}
		}

		private void OnEditorGotFocus(object sender, EventArgs e) {
			this.Grid.OnEditorGotFocus();
		}

		private void OnEditorLostFocus(object sender, EventArgs e) {
			this.Grid.OnEditorLostFocus();
		}

		private void OnEditorLeave(object sender, EventArgs e) {
		}
		
		/// <summary>
		/// The grid's key-down-edit event gets first chance. If it does not handle the key, the
		/// embedded editor decides whether the key finishes the edit, with Escape meaning cancel.
		/// When EndEdit succeeds, the key is re-raised as a grid KeyDown unless it was already
		/// handled, then marked handled so the editor ignores it.
		/// </summary>
		private void OnEditorKeyDown(object sender, KeyEventArgs e) {
			if (e.Handled == false) {
				bool handled = this.Grid.RaiseKeyDownEdit(this.Grid.GetCell(this.rowIndex, this.colIndex).CellID, this.rowIndex, this.colIndex, e);	
				e.Handled = handled;
				if (!handled) {
					if (m_embeddedEditor != null && m_embeddedEditor.EditorKeyDownFinishEdit(e)) {
						bool cancel = e.Handled || e.KeyCode == Keys.Escape;
						if (this.EndEdit(cancel))
						{
							if( ! e.Handled )
								this.Grid.RaiseOnKeyDown(e);
							e.Handled = true;
						}
					}
				}
			}
		}
		
		private void OnEditorKeyPress(object sender, KeyPressEventArgs e) {
			// A null character is swallowed so it never reaches the editor or the grid event.
			if (e.KeyChar == (char)0)
				e.Handled = true;

			if (e.Handled == false) {
				// FindCell may return null; in that case the key passes to the editor unhandled.
				Cell c = this.Grid.FindCell(this.rowIndex, this.colIndex);
				if (c != null)
					e.Handled = this.Grid.RaiseKeyPressEdit(c.CellID, this.rowIndex, this.colIndex, e.KeyChar);
			}
		}

		private void OnEditorKeyUp(object sender, KeyEventArgs e) {
			if (e.Handled == false) {
				string id = this.Grid.GetCell(this.rowIndex, this.colIndex).CellID;
				bool handled = this.Grid.RaiseKeyUpEdit(id, this.rowIndex, this.colIndex, e);
				e.Handled = handled;
			}
		}

		private void OnEditorTextChanged(object sender, EventArgs e) {
		}
		#endregion
		
		#region CurrentCell Deactivate 
		/// <summary>
		/// Returns false while locked or while an activation or deactivation is already running.
		/// Otherwise it cancels any edit without storing it and returns true. An exception while
		/// computing the row or cell rectangle makes it return false.
		/// </summary>
		public bool Deactivate(bool discardChanges) {
			if (IsLocked)
				return false;
			if (inActivate || inDeactivate)
				return false;
			
			bool result = false;
			// Snapshot of the modified flag for the duration of the call; the finally block resets
			// it.
			savedModified = isModified;
			inDeactivate = true;
			try
			{
				Rectangle deactivatedRect = Rectangle.Empty;
				if( Grid.IsVisibleCell( rowIndex, 0 ) )
					Grid.RangeInfoToRectangle( CellRange.Row( rowIndex ), GridRangeOptions.MergeAllSpannedCells );
				else
				if( Grid.IsVisibleCell( rowIndex, colIndex ) )
					Grid.RangeInfoToRectangle( CellRange.Cell( rowIndex, colIndex ), GridRangeOptions.MergeAllSpannedCells );

				result = true;
				if (IsEditing)
					CancelEdit();
				inDeactivate = false;
				return true;
			}
			catch (Exception)
			{
				result = false;
				return false;
			}
			finally {
				inDeactivate = false;
				savedModified = false;
			}
		}

		/// <summary>
		/// Maps the current cell's type to its cached editor and creates the editor on first use.
		/// BeginEdit has already limited the type to these four cases, so the result is true
		/// whenever one of them matched.
		/// </summary>
		private bool CreateEditorControl() {
			Control c = null;

			CellTypeEnum ct = Grid.GetCell(this.rowIndex, this.colIndex).CellType;
			switch (ct)
			{
				case CellTypeEnum.TextBox:
					if (textEditor == null) {
						c = new TextEditor(Grid);
						textEditor = c;
					}
					this.Editor = textEditor;
					break;
				case CellTypeEnum.MultiLineTextBox:
					if (multiLineEditor == null) {
						c = new MultiLineTextEditor(Grid);
						multiLineEditor = c;
					}
					this.Editor = multiLineEditor;
					break;
				case CellTypeEnum.MaskEditBox:
					if (maskedEditor == null) {
						c = new MaskedEditor(Grid);
						maskedEditor = c;
					}
					this.Editor = maskedEditor;
					break;
				case CellTypeEnum.CurrencyEditBox:
					if (currencyEditor == null) {
						c = new NumericEditor(Grid);
						currencyEditor = c;
					}
					this.Editor = currencyEditor;
					break;
			}

			return this.Editor != null;
		}

		/// <summary>
		/// The low bit of GetKeyState for Caps Lock is its toggle state, so this is true while Caps
		/// Lock is on.
		/// </summary>
		internal static bool GetKeyState() {
			return (NativeMethods.GetKeyState ((int)Keys.CapsLock) & 0x0001) != 0;
		}

		internal static bool PostMessage(Control control, int msg, int keycode) {
			return NativeMethods.PostMessage(control.Handle, msg, (IntPtr)keycode, IntPtr.Zero);
		}

		/// <summary>
		/// Packs X into the low 16 bits and Y into the high bits, as mouse messages expect; for
		/// example (10, 20) gives 10 | (20 &lt;&lt; 16) = 1310730.
		/// </summary>
		internal static IntPtr MakeLParam(Point p) {
			return (IntPtr)((p.X | p.Y << 16));		
		}

		internal static bool PostMessage(Control control, int msg, int wParam, Point p) {
			return NativeMethods.PostMessage(control.Handle, msg, (IntPtr)wParam, MakeLParam(p));		
		}
		#endregion
		
		#region CurrentCell BeginEdit
		/// <param name="keycode">입력된 Character</param>
		/// <returns>Editor를 생성할 수 없을 경우 false 반환</returns>
		public bool BeginEdit(int row, int col, char keycode, bool force, Point mousePosition, bool dbClick) {
			if (!Grid.Enabled) return false;
			if (!Grid.AllowEditing) return false;
			if (IsLocked)
				return false;
			
			if (Editor != null)
				return false;
			
			this.rowIndex = row;
			this.colIndex = col;
			
			Cell cell = Grid.GetCell(row, col);
			if (cell == null || !cell.Enabled) return false;
			if (cell.AllowEditing == false) return false;
			
			CellTypeEnum c =cell.CellType;
			if (!(c==CellTypeEnum.TextBox||c==CellTypeEnum.MaskEditBox||c==CellTypeEnum.CurrencyEditBox || c==CellTypeEnum.MultiLineTextBox ))
				return false;
			
			if(cell.Style.EditSkip)
				return false;

			inBeginEdit = true;
			if (IsValidCellPosition(row, col)) {
				// A start-edit handler returning true vetoes the edit; any editor left over is
				// unwired and dropped before returning false.
				bool handle = this.Grid.RaiseStartEdit(cell.CellID, cell.Row, cell.Col);
				// 이벤트가 처리됬을 경우에 Editor는 null이 넘어온다.
				if (handle) {
					if (this.Editor != null) {
						// 이벤트 핸들러 제거
						AssignEvent(false);
						this.Editor = null;
					}
					return false;
                }
				if (!handle) {
					if (!CreateEditorControl())
						return false;
					// Only TextBox-based editors are embedded. The editor is hidden and parented
					// to the grid before it is filled, so the user never sees it half set up.
					if (Editor != null && Editor is TextBox) {
						this.m_embeddedEditor = new EmbeddedEditor(Editor);
						Editor.Visible = false;
						Editor.Parent = Grid;
						Editor.Text = string.Empty;
						object editValue = Grid.GetData(row, col);
						
						attributes.Clear();
						CellStyle style = Grid.GetCellStyleDisplay(row, col);							// 실제 셀 스타일을 아무곳이나 밀어 넣지 않음
						SetEditorProperty(style, "Format");
						SetEditorProperty(style, "BackColor");
						SetEditorProperty(style, "ForeColor");
						SetEditorProperty(style, "WordWrap");
						SetEditorProperty(style, "TextHAlign");
						SetEditorProperty(style, "TextVAlign");
						SetEditorProperty(style, "MaxLength");
						SetEditorProperty(style, "NumberDigits");
						SetEditorProperty(style, "DecimalDigits");
						attributes["Font"] = Grid.GetCellFont(cell.CellType);
						
						attributes["HasCodeHelp"]        = cell.HasCodeHelp;
						attributes["IsNumberInputOnly"]  = cell.IsNumberInputOnly;
						attributes["CellStartEditMode"]  = cell.CellStartEditMode;
						attributes["IsHangulInput"]      = cell.IsHangulInput;
						// The mouse-start flag is used by one edit only and is reset at once so
						// the next edit does not inherit it.
						attributes["SelectAllOnMouseDown"] = cellStartActionMouse;
						cellStartActionMouse = false;
						
						m_embeddedEditor.EditorInitialize(editValue, attributes);
						Rectangle rect = Grid.GetCellRectEditor(row, col);
						m_embeddedEditor.EditorUpdateBounds(rect);
						Grid.OnSetupEditor(new CellEventArgs(row, col, cell.CellID));
						
						if (Editor != null) {
							AssignEvent(true);
							// The grid gives up mouse capture so the editor receives the following
							// mouse input.
							if (Grid.Capture)
								Grid.Capture = false;
							isEditing = true;
							Editor.Visible = true;
							Editor.Focus();
							Grid.Invalidate(row, col);
							// No typed key, or a double click: put the caret after the existing
							// text rather than selecting it.
							if (keycode == 0 || dbClick) {
								TextBoxBase textBox = Editor as TextBoxBase;
								if (textBox != null) {
									textBox.Select(textBox.Text.Length, 0);
								}
							}
							// Backspace (8) starting an edit removes the last character of the
							// stored value, e.g. "1234" becomes "123", and places the caret at the
							// end.
							if (keycode == 8) {
								TextEditorBase te = Editor as TextEditorBase;
								if (editValue!=null && editValue.ToString().Length>0) {
									if (te != null) {
										te.Text = editValue.ToString().Substring(0, editValue.ToString().Length -1);
										object value = te.EditorGetValue();
										if (value!=null) {
											te.SelectionStart = value.ToString().Length;
											te.SelectionLength = 0;
										}
									}
									else {
										TextBoxBase texteditor = Editor as TextBoxBase;
										if ((texteditor != null) && (editValue.ToString().Length > 0)) {
											texteditor.Text = editValue.ToString().Substring(0, editValue.ToString().Length - 1);
											if (texteditor.Text.Length > 0 && texteditor.SelectionStart == 0) {
												texteditor.SelectionStart = texteditor.Text.Length;
											}
										}
									}
								}
							}
							// Replays the key that started the edit into the editor. Characters
							// above 255, or an editor that is not itself focused, go through
							// SendKeys. All others are posted as WM_CHAR.
							if (Editor != null && keycode != 0 && Editor.ContainsFocus) {
								if (keycode > ' ') {
									if (keycode > 255 || !Editor.Focused) {
										// SendKeys simulates keystrokes that Caps Lock would
										// change, so the case is swapped first to produce the
										// original character.
										if (GetKeyState()) {
											if (Char.IsUpper(keycode))
												keycode = Char.ToLower(keycode);
											else
												keycode = Char.ToUpper(keycode);
										}
										// Braces make SendKeys type the character literally
										// instead of reading it as a special key code.
										System.Windows.Forms.SendKeys.SendWait(string.Format("{{{0}}}", keycode));
									}
									else
										PostMessage(Editor, importModule.Win32API.Win32API_User32.WM_CHAR, keycode);
								}
								// A newline sends Alt+Down to the editor.
								if (keycode == '\n') {
									System.Windows.Forms.SendKeys.SendWait("%{down}");
								}
							}
							// For an edit started by a click, the point is converted from grid
							// client to screen to editor client coordinates. A posted button
							// down/up pair then places the caret where the user clicked.
							if (Editor != null && keycode == 0 && mousePosition != Point.Empty) {
								Point pt = Editor.PointToClient(Grid.PointToScreen(mousePosition));
								if(grid.Bounds.Contains(mousePosition)){
									PostMessage(Editor, (int) importModule.Win32API.Win32API_User32.WM_LBUTTONDOWN, 0, pt);
									PostMessage(Editor, (int) importModule.Win32API.Win32API_User32.WM_LBUTTONUP, 0, pt);
								}
							}
						}
					}
				}
				// Keeps the edited cell visible while the user is still pressing the mouse in the
				// focused grid.
				if (grid.HasControlFocus && grid.IsMousePressed) {
					grid.ScrollCellInView(this.rowIndex, this.colIndex, GridScrollCurrentCellReason.BeginEdit);
				}
				return true;
			}
			// Reached only for an invalid position; Editor was null on entry and is not set on
			// this path, so this returns false.
			inBeginEdit = false;
			return Editor != null;
		}

		/// <summary>
		/// Returns true when there is nothing to end or the edit closed normally. It returns false
		/// when validation rejects the value or the editor keeps focus, and the edit then stays
		/// open. It also returns false when the finish-edit handler returns true, in which case the
		/// editor is already closed and the cell is put back to its old value.
		/// </summary>
		public bool EndEdit(bool cancel) {
			if (IsLocked)
				return true;
			if (!IsEditing)
				return true;
			// Cleared before the checks below; every path that keeps the edit open sets it back to
			// true.
			isEditing = false;
			if (Editor == null)
				return true;
			// IsValidRowCol is true for a position outside the editable rows and columns; that
			// forces cancel here; validation runs only in the other branch.
			if (Grid.IsValidRowCol(this.rowIndex, this.colIndex)) {
				cancel = true;
			}
			else {
				if (!cancel) {
					bool valid = m_embeddedEditor == null ? true : m_embeddedEditor.EditorValueIsValid();
					// A validate handler returning true rejects the value; the edit stays open.
					if (Grid.RaiseValidateEdit(this.rowIndex, this.colIndex, valid)) {
						isEditing = true;
						return false;
					}
				}
			}
			if (Editor == null)
				return true;
			
			object currentEditValue = null;
			// Without an embedded editor no value can be read, so the edit is treated as
			// cancelled.
			if (m_embeddedEditor == null)
				cancel = true;
			else
				currentEditValue = m_embeddedEditor.EditorGetValue();
			
			// Handlers are removed before focus moves to the grid, so the editor's focus events do
			// not reach the grid during the switch.
			AssignEvent(false);
			Editor.Capture = false;
			if (Editor.ContainsFocus)
				Grid.Focus();

			// Request that the edit control remains focused
			if (Editor != null && Editor.ContainsFocus) {
				AssignEvent(true);
				isEditing = true;
				return false;
			}

			if (Editor != null)
				Editor.Visible = false;
			Editor = null;
			m_embeddedEditor = null;
			
			bool result = false;
			if (!cancel) {
				Cell cell = Grid.GetCell(this.rowIndex, this.colIndex);
				
				if (cell != null) {
					object oldValue = cell.CellValue;
					// Currency input is stored without its number formatting, so separators typed
					// or displayed are not saved as part of the value.
					if (cell.CellType == CellTypeEnum.CurrencyEditBox && currentEditValue != null) {
						currentEditValue = cell.RemoveNumberFormatting(currentEditValue.ToString(), true);
					}
					bool codeHelpHandled = false;
					// For code-help cells the typed text is raised as a code search; if a handler
					// takes it, no data is written and no finish-edit event is raised.
					if (cell.HasCodeHelp) {
						string typedValue = null;
						if (currentEditValue != null) {
							typedValue = currentEditValue.ToString();
						}
						
						// Code Help Search Event
						codeHelpHandled = Grid.RaiseCodeHelp(CodeHelpActionEnum.CodeSearch, cell.CellID, this.rowIndex, this.colIndex, cell.HelpID, typedValue);
					}

					if (!codeHelpHandled) {
						Grid.SetDataEdit(this.rowIndex, this.colIndex, currentEditValue);
						
						// Finish Edit Event
						result = Grid.RaiseFinishEdit(cell.CellID, this.rowIndex, this.colIndex, currentEditValue, oldValue);
						
						// A true finish-edit result puts the old value back, with
						// ignoreCellValueChanged set so the revert raises no cell-value-changed
						// handling.
						if (result) {
							Grid.ignoreCellValueChanged = true;
							cell.CellValue = oldValue;
							Grid.ignoreCellValueChanged = false;
						}
					}
				}
			}
			isEditing = false;
			return !result;
		}

		/// <summary>
		/// Hides and drops the editor without reading or storing its value. notifyChangingCalled is
		/// reset even when no edit was open.
		/// </summary>
		public void CancelEdit() {
			if (IsLocked) return;
			if (isEditing) {
				isEditing = false;
				AssignEvent(false);
				if (Editor != null)
					Editor.Visible = false;
				Editor = null;
				m_embeddedEditor = null;
			}
			notifyChangingCalled = false;
		}
		#endregion
		
		#region CurrentCell Scroll 
		public bool ScrollInView() {
			return ScrollInView(GridScrollCurrentCellReason.Any);
		}

		/// <summary>
		/// Col,Row가 사용가능한 위치에 있는지 확인하여 셀을 화면에 표시
		/// </summary>
		public bool ScrollInView(GridScrollCurrentCellReason reason) {
			// Scrolls only when the stored position passes IsValidCellPosition; otherwise returns
			// false without asking the grid.
			return IsValidCellPosition(rowIndex, colIndex) && grid.ScrollCellInView(rowIndex, colIndex, reason);
		}
		#endregion
		
		#region Activate
		/// <summary>
		/// 사용가능한 col,row인지 확인
		/// </summary>
		private bool IsValidCellPosition(int rowIndex, int colIndex) {
			// Upper bounds are inclusive: with RowCount 10, rows 0 through 10 pass.
			return rowIndex >= 0 && colIndex >= 0 && rowIndex <= this.grid.RowCount && ! (colIndex > grid.ColCount);
		}

		/// <summary>
		/// 현재 셀에 대한 S / R 상태를 설정하고 주어진 옵션에 따라 현재 셀을 스크롤합니다.
		/// </summary>
		private void Initialize(GridSetCurrentCellOptions options) {
			if (IsLocked)
				return;

			// Scrolls here only when the ScrollInView option is absent, because Activate has
			// already scrolled when it is present.
			if (this.HasCurrentCell && (options & GridSetCurrentCellOptions.ScrollInView) != GridSetCurrentCellOptions.ScrollInView)
				this.ScrollInView(GridScrollCurrentCellReason.MoveTo);

			if (!grid.Updating && this.updateInInitialize)
				grid.Update();

			this.IsModified = true;
		}

		public bool Activate(int rowIndex, int colIndex) {
			return Activate(rowIndex, colIndex, GridSetCurrentCellOptions.None);
		}

		public bool Activate(int rowIndex, int colIndex, GridSetCurrentCellOptions options) {
			// Focus moves to the grid even when the activation is then rejected.
			if (!this.Grid.Focused)
				this.Grid.Focus();

			int oldRowIndex = this.RowIndex;
			int oldColIndex = this.ColIndex;

			if (IsLocked)
				return false;
			if (inActivate || inDeactivate)
				return false;
			// Targets outside the grid's first and last rows and columns are rejected before any
			// state changes.
			if (rowIndex < Grid.GetFirstRow() || colIndex < Grid.GetFirstCol() || rowIndex > Grid.GetLastRow() || colIndex > Grid.GetLastCol())
				return false;
			
			bool result = false;
			inActivate = true;
			try {
				this.rowIndex = rowIndex;
				this.colIndex = colIndex;

				Cell cell = Grid.GetCell(rowIndex, colIndex);
				// For a button cell, its first button is shown as selected.
				if (cell != null && cell.HasButtonCell) {
					ButtonCellRenderer bitem = cell.ButtonRenderer;
					if (bitem != null) {
						CellButton ibutton = bitem.Buttons[0];
						if (ibutton != null)
							ibutton.Selected = true;
					}
				}

				bool scrollInViewResult = false;
				if ((options & GridSetCurrentCellOptions.ScrollInView) != 0) {
					scrollInViewResult = this.Grid.ScrollCellInViewInt(this.rowIndex, this.colIndex, false, true, GridScrollCurrentCellReason.Activate);
				}
				// When the first ScrollCellInViewInt call reports a scroll, the grid is repainted
				// with Update and the call is repeated with its last flag false.
				if (scrollInViewResult) {
					Grid.Update();
					Grid.ScrollCellInViewInt(this.rowIndex, this.colIndex, false, false, GridScrollCurrentCellReason.Activate);
				}
				ActivateOnGotFocus = false;
				Initialize(options);
				inActivate = false;
				result = true;
				Invalidate();
				// ignoreEnterCell lets the grid suppress the enter-cell event for this move.
				if (!this.Grid.ignoreEnterCell)
					Grid.RaiseEnterCell();
			} catch (System.Exception) {
				// Any exception restores the previous position and makes Activate return false.
				this.rowIndex = oldRowIndex;
				this.colIndex = oldColIndex;
				result = false;
			}
			finally {
				inActivate = false;
			}
			return result;
		}
		#endregion
		
		#region Invalidate
		/// <summary>
		/// Repaints the whole grid, not just the cell, but only when the current cell is shown and
		/// visible.
		/// </summary>
		public void Invalidate() {
			int row, col;
			if (!InternalHide && GetCurrentCell(out row, out col)) {
				if (Grid.Visible && Grid.IsVisibleCell(row, col))
					Grid.Invalidate();
			}
		}
		#endregion
		
		#region IsValidFocusCell / CellMove
		private bool IsValidFocusCell(int row, int col) {
			return Grid.IsValidFocusCell(row, col);
		}

		/// <summary>
		/// Hit-tests the point and, for a merged range, uses its top-left cell. Clicking the
		/// current cell again returns false. A cell-move handler returning true vetoes the move.
		/// </summary>
		internal bool InternalCellMove(DirectionType direction, Point pt) {
			int oldRow = this.RowIndex;
			int oldCol = this.ColIndex;
			
			int row = oldRow;
			int col = oldCol;
			Grid.PointToRowCol(pt, out row, out col);
			CellRange range = Grid.GetCellRange(row, col);
			if (!range.IsSingleCell) {
				row = range.Top;
				col = range.Left;
			}
			if (row == rowIndex && col == colIndex) {
				// 같은 셀을 선택했음.
				return false;
			}
			if (this.InternalCellMove(direction, ref row, ref col)) {
				Cell ipriorCell = Grid.GetCell(oldRow, oldCol);
				Cell icell = Grid.GetCell(row, col);
				
				if (grid.RaiseCellMove(direction, CellRange.Cell(oldRow, oldCol), CellRange.Cell(row, col), ipriorCell.CellID, icell.CellID))
					return false;
				if (!this.Activate(row, col))
					return false;

				return true;
			}
			return false;
		}

		/// <summary>
		/// Keyboard variant. The target must have row and col above zero, and a cell-move handler
		/// returning true cancels the move.
		/// </summary>
		internal bool InternalCellMove(DirectionType direction) {
			int oldRow = this.RowIndex;
			int oldCol = this.ColIndex;
			
			int row = oldRow;
			int col = oldCol;
			if (this.InternalCellMove(direction, ref row, ref col)) {
				Cell ipriorCell = Grid.GetCell(oldRow, oldCol);
				Cell icell = null;
				if (row > 0 && col > 0)
					icell = Grid.GetCell(row, col);

				if (icell != null) {
					bool retVal = grid.RaiseCellMove(direction, CellRange.Cell(oldRow, oldCol), CellRange.Cell(row, col),
						ipriorCell.CellID, icell != null ? icell.CellID : null);
					if (retVal)
						return false;
					if (!Activate(row, col))
						return false;

					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Direction 방향에 따라 감지된 Col,Row로 변경
		/// </summary>
		internal bool InternalCellMove(DirectionType dirType, ref int row, ref int col) {
			CellRange range = null;
			
			DirectionType direction = dirType;

			// Enter becomes Down or Right according to EnterKeyAction. Any other setting leaves it
			// as Enter, which matches no branch below, so the position stays unchanged and true is
			// returned.
			if (dirType == DirectionType.Enter) {
				if (Grid.EnterKeyAction == EnterKeyActionEnum.Down)
					direction = DirectionType.Down;
				else if (Grid.EnterKeyAction == EnterKeyActionEnum.Right)
					direction = DirectionType.Right;
			}

			bool valid = true;
			// Mouse moves only check that the cell can take focus; a merged range is reduced to
			// its top-left cell, and an unfocusable cell makes the result false.
			if (direction == DirectionType.Mouse) {
				if (IsValidFocusCell(row, col)) {
					range = Grid.GetCellRange(row, col);
					// range는 여러영역을 포함할 경우 행과 열 시작 위치 반환
					if (range.IsCells) {
						row = range.Top;
						col = range.Left;
					}
				}
				else
					valid = false;
			} else if (direction == DirectionType.Right) {
				// Starts from the right edge of a merged range so the whole span is skipped.
				// Recursion then steps past cells that cannot take focus. From the last column it
				// wraps to the next row's first column, e.g. (3, last) goes to (4, first), and
				// from the last row it wraps to the grid's first cell.
				range = Grid.GetCellRange(row, col);
				col = range.Right;
				bool isLastCol = col == Grid.GetLastCol(row);
				if (!isLastCol) {
					col++;
					if (!IsValidFocusCell(row, col)) {
						InternalCellMove(direction, ref row, ref col);
					}
				} else {
					bool isLastRow = row == Grid.GetLastRow();
					if (!isLastRow) {
						row++;
						col = Grid.GetFirstCol(row);
						if (!IsValidFocusCell(row, col)) {
							InternalCellMove(direction, ref row, ref col);
						}
						range = Grid.GetCellRange(row, col);
						if (!range.IsSingleCell)
							col = range.Left;
					} else {
						if (isLastCol) {
							row = Grid.GetFirstRow();
							col = Grid.GetFirstCol(row);
						}
						else
							valid = false;
					}
				}
			} else if (direction == DirectionType.Left) {
				// Mirror of Right: it steps to the previous column, wraps from the first column to
				// the previous row's last column, and wraps from the top-left cell to the
				// bottom-right cell. A merged target is reduced to its left column.
				bool isFirstCol = col == Grid.GetFirstCol(row);
				if (!isFirstCol) {
					col--;
					if (!IsValidFocusCell(row, col)) {
						InternalCellMove(direction, ref row, ref col);
					}
					range = Grid.GetCellRange(row, col);
					if (!range.IsSingleCell)
						col = range.Left;
				} else {
					bool isFirstRow = row == Grid.GetFirstRow();
					if (!isFirstRow) {
						row--;
						col = Grid.GetLastCol(row);
						if (!IsValidFocusCell(row, col)) {
							InternalCellMove(direction, ref row, ref col);
						}
						range = Grid.GetCellRange(row, col);
						if (!range.IsSingleCell)
							col = range.Left;

					} else {
						if (col == Grid.GetFirstCol(row)) {
							row = Grid.GetLastRow();
							col = Grid.GetLastCol(row);
						} else
							return false;
					}
				}
			} else if (direction == DirectionType.Down) {
				// Last row is per column. A merged target moves to the range's bottom row, and the
				// last row wraps to the column's first row.
				bool isLastRow = row == Grid.GetLastRow(col);
				if (!isLastRow) {
					row++;
					if (!IsValidFocusCell(row, col)) {
						InternalCellMove(direction, ref row, ref col);
					}
					range = Grid.GetCellRange(row, col);
					if (!range.IsSingleCell)
						row = range.Bottom;
				} else {
					row = Grid.GetFirstRow(col);
				}
			} else if (direction == DirectionType.Up) {
				// Mirror of Down: a merged target moves to the range's top row, and the first row
				// wraps to the column's last row.
				bool isFirstRow = row == Grid.GetFirstRow(col);
				if (!isFirstRow) {
					row--;
					if (!IsValidFocusCell(row, col)) {
						InternalCellMove(direction, ref row, ref col);
					}
					range = Grid.GetCellRange(row, col);
					if (!range.IsSingleCell)
						row = range.Top;

				} else {
					row = Grid.GetLastRow(col);
				}
			}
			
			return valid;
		}
		#endregion

		/// <summary>
		/// 현재 셀, 할당된 셀이 없으면 가장 첫 번째로 나타나는 편집 가능한 셀을 활성화
		/// </summary>
		internal void SetFocus() {
			if (this.rowIndex <= 0 || this.colIndex <= 0) {
				
				for( int i = 0 ; i < this.Grid.Cells.Count ; i++ ) {
					Cell cell = this.Grid.Cells[i];

					if((cell.CellType != CellTypeEnum.Default) && (cell.CellType != CellTypeEnum.Static)) 
					{
						if(cell.Style.EditSkip) continue;
						this.rowIndex = cell.Row;
						this.colIndex = cell.Col;
						break;
					}
				}
			}
			if (this.IsValidCellPosition(this.rowIndex, this.colIndex)) {
				this.Activate(this.rowIndex, this.colIndex);
			}
		}
        
		/// <summary>
		/// 해당 row, col에 현재 셀 여부 반환
		/// </summary>
		internal bool GetCurrentCell(out int rowIndex, out int colIndex) {
			rowIndex = this.rowIndex;
			colIndex = this.colIndex;
			return HasCurrentCell;
		}

		private void SetEditorProperty(CellStyle style, string name) {
			SetEditorProperty(style, name, name);
		}

		/// <summary>
		/// Copies one style item into the attributes table under the given key; the two-argument
		/// overload uses the item name as the key.
		/// </summary>
		private void SetEditorProperty(CellStyle style, string name, string key) {
			attributes[key] = style.GetItemValue(name);
		}
	}
}
