/*
 * Tracks the grid's current cell position and runs the edit session for it. BeginEdit checks the
 * grid, the cell and its type, picks a cached editor control for that type and wraps it in an
 * embedded editor. It fills the editor from the cell's data and style, shows and focuses it, and
 * may replay the key or mouse click that started the edit. While the edit is open, the editor's
 * key events go back to the grid, and a finishing key calls EndEdit, which validates, reads the
 * value, hides the editor and stores the value through code help or SetDataEdit, rolling it back
 * if FinishEdit is cancelled. Activate and the InternalCellMove overloads compute and move the
 * position and raise cell-move and enter-cell events, while Lock/Unlock and the inActivate and
 * inDeactivate flags turn calls away during nested work. A hidden flag makes the cell count as
 * inactive, which also masks the editing and modified states.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	/// <summary>
	/// Summary description for CurrentCell.
	/// </summary>
	/// 
	internal sealed class CurrentCell
	{
		/// <summary>
		/// Cleared by CancelEdit, whether or not an edit was open.
		/// </summary>
		internal bool notifyChangingCalled;

		/// <summary>
		/// Stays -1 until BeginEdit, Activate or SetFocus assigns a position; SetFocus treats any
		/// value of 0 or less as having no position.
		/// </summary>
		private int rowIndex = -1;
		private int colIndex = -1;

		// 강제 Focus를 주었던 Renderer를 EditControl로 복귀시키기 위한 요인
		bool focusRendererOnBeginEdit = true;

		/// <summary>
		/// When true, Initialize forces a grid Update after activation, unless the grid reports
		/// that it is already updating.
		/// </summary>
		internal bool updateInInitialize = true;

		public bool defaultUpdateFlag = true;

		/// <summary>
		/// 현재 셀이 Host 에서 숨겨져 있는가?
		/// </summary>
		bool hidden;


		internal bool FocusRendererOnBeginEdit
		{
			get
			{
				return this.focusRendererOnBeginEdit;
			}
			set
			{
				this.focusRendererOnBeginEdit = value;
			}
		}

		/// <summary>
		/// Nesting counter for Lock/Unlock; any positive value makes IsLocked true.
		/// </summary>
		int locked;

		private OneGridControlBase grid;

		public OneGridControlBase Grid
		{
			get
			{
				return this.grid;
			}
		}

		/// <summary>
		/// Reused table of values handed to the embedded editor; BeginEdit clears and refills it
		/// for each edit.
		/// </summary>
		Hashtable attributes = new Hashtable();

		public CurrentCell(OneGridControlBase grid)
		{
			this.grid = grid;
		}

		/// <summary>
		/// Internal Only
		/// </summary>
		public bool InternalHide
		{
			get
			{
				return this.hidden;
			}
			set
			{
				this.hidden = value;
			}
		}

		public int RowIndex
		{
			get
			{
				return this.rowIndex;
			}
		}

		public int ColIndex
		{
			get
			{
				return this.colIndex;
			}
		}

		public bool IsLocked
		{
			get
			{
				// Also reports locked once the grid is disposed, so every guarded operation stops
				// before it touches the disposed control.
				return this.locked > 0 || this.Grid.IsDisposed;
			}
		}

		public bool IsVisible
		{
			get
			{
				int row, col;
				// True only when the cell is not hidden, has a position, and the grid reports that
				// cell as visible.
				return (!this.InternalHide)
					&& this.GetCurrentCell(out row, out col)
					&& this.Grid.IsVisibleCell(row, col);
			}
		}

		public bool HasCurrentCell
		{
			get
			{
				// Depends only on the hidden flag, so it reports true even while rowIndex and
				// colIndex are still -1.
				return !this.InternalHide;
			}
		}

		public SpCellRange RangeInfo
		{
			get
			{
				int row, col;
				// Gives a one-cell range at the stored position, or Empty when the cell is hidden.
				if (this.GetCurrentCell(out row, out col))
					return SpCellRange.Cell(row, col);
				else
					return SpCellRange.Empty;
			}
			// Assignments are ignored; the range is always derived from the stored position.
			set
			{ }
		}

		/// <summary>
		/// Cleared by Activate each time a cell is activated.
		/// </summary>
		bool activateOnGotFocus;

		public bool ActivateOnGotFocus
		{
			get
			{
				return this.activateOnGotFocus;
			}
			set
			{
				this.activateOnGotFocus = value;
			}
		}

		// Active 상태
		//
		public bool IsActive
		{
			get
			{
				return !hidden;
			}
		}

		// Editing 상태
		//
		bool isEditing;

		public bool IsEditing
		{
			get
			{
				// The raw flag stays set while the cell is hidden, but callers see false until it
				// is shown again.
				return this.isEditing && this.IsActive;
			}
		}

		public bool IsModified
		{
			get
			{
				// Masked by IsActive in the same way as IsEditing; the setter stores the given
				// value in every case.
				return this.isModified && this.IsActive;
			}
			set
			{
				if (this.IsModified == false)
				{
					if (value)
					{
						this.isModified = value;
					}
				}
					
				this.isModified = value;
			}
		}

		/// <summary>
		/// Snapshot of isModified taken when Deactivate starts and reset to false in its finally
		/// block.
		/// </summary>
		bool savedModified;

		public void Lock()
		{
			// Calls nest: after two Lock calls, two Unlock calls are needed before edits,
			// activation and deactivation run again.
			this.locked++;
		}

		public void Unlock()
		{
			// Extra Unlock calls are ignored, so the counter never goes below zero.
			if (this.locked > 0)
				this.locked--;
		}

		// Modified 상태
		//
		bool isModified;

		// 이벤트
		bool inDeactivate;
		/// <summary>
		/// Re-entrancy guards: while either flag is set, Activate and Deactivate return false at
		/// once.
		/// </summary>
		bool inActivate;
		bool inActivated;

		public bool IsInActivate
		{
			get
			{
				return this.inActivate;
			}
		}

		public bool IsInActivated
		{
			get
			{
				return this.inActivated;
			}
		}

		internal bool noScrollInView;

		internal bool inEndEdit;
		internal bool inBeginEdit;

		public bool IsInBeginEdit
		{
			get
			{
				return this.inBeginEdit;
			}
		}

		internal bool m_bIgnoreFocus;

		/// <summary>
		/// Read by the next BeginEdit as the SelectAllOnMouseDown attribute and cleared there, so
		/// it applies to one edit only.
		/// </summary>
		internal bool cellStartActionMouse;

		#region EditorControl(Cell Editor Control)
		// Either textEditor, maskedEditor, or multiLineEditor
		private Control editor;

		public Control Editor
		{
			get
			{
				return this.editor;
			}
			set
			{
				this.editor = value;
			}
		}

		/// <summary>
		/// Adds or removes the same seven handlers on the current editor. Removal works with new
		/// delegate instances because delegates compare by target and method. It must run with
		/// wired false before Editor is replaced or set to null, or the old control keeps calling
		/// into this object.
		/// </summary>
		private void AssignEvent(bool wired)
		{
			if (this.editor != null)
			{
				if (wired)
				{
					this.editor.Leave += new EventHandler(this.OnEditorLeave);
					this.editor.KeyDown += new KeyEventHandler(this.OnEditorKeyDown);
					this.editor.KeyPress += new KeyPressEventHandler(this.OnEditorKeyPress);
					this.editor.KeyUp += new KeyEventHandler(this.OnEditorKeyUp);
					this.editor.TextChanged += new EventHandler(this.OnEditorTextChanged);
					this.editor.GotFocus += new EventHandler(OnEditorGotFocus);
					this.editor.LostFocus += new EventHandler(OnEditorLostFocus);
				}
				else
				{
					this.editor.Leave -= new EventHandler(this.OnEditorLeave);
					this.editor.KeyDown -= new KeyEventHandler(this.OnEditorKeyDown);
					this.editor.KeyPress -= new KeyPressEventHandler(this.OnEditorKeyPress);
					this.editor.KeyUp -= new KeyEventHandler(this.OnEditorKeyUp);
					this.editor.TextChanged -= new EventHandler(this.OnEditorTextChanged);
					this.editor.GotFocus -= new EventHandler(OnEditorGotFocus);
					this.editor.LostFocus -= new EventHandler(OnEditorLostFocus);
				}
			}
		}

		private void OnEditorGotFocus(object sender, EventArgs e)
		{
			// Focus changes on the editor are forwarded to the grid.
			Grid.OnEditorGotFocus();
		}
		private void OnEditorLostFocus(object sender, EventArgs e)
		{
			Grid.OnEditorLostFocus();
		}

		private void OnEditorLeave(object sender, System.EventArgs e)
		{
		}

		void OnEditorKeyDown(object sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				// Grid handlers see the key first, with the cell's ID and position; if they mark
				// it handled, the editor's own finish-edit test is skipped.
				bool ret = this.Grid.RaiseKeyDownEdit(
					this.Grid.GetCell(this.rowIndex, this.colIndex).CellID, 
					this.rowIndex, 
					this.colIndex, 
					e);
				e.Handled = ret;

				if (ret == false)
				{
					if (this.m_embeddedEditor != null
						&& this.m_embeddedEditor.EditorKeyDownFinishEdit(e))
					{
						// Escape ends the edit without storing the value; other finishing keys
						// store it.
						bool cancel = e.Handled || e.KeyCode == Keys.Escape;
						// If EndEdit returns false, for example after a ValidateEdit veto, the key
						// is left unhandled for the editor.
						if (this.EndEdit(cancel))
						{	
							// A finishing key that nobody handled, such as a navigation key, is
							// passed on to the grid so it acts after the editor closes.
							if (!e.Handled)
							{
								this.Grid.RaiseOnKeyDown(e);
							}

							// Marked handled even after forwarding, so the editor control does not
							// process the key as well.
							e.Handled = true;
						}
					}
				}
			}
		}

		void OnEditorKeyPress(object sender, KeyPressEventArgs e)
		{
			// A zero character is dropped here, before any grid handler sees it.
			if (e.KeyChar == 0)
			{
				e.Handled = true;
			}

			if (!e.Handled)
			{
				// FindCell may return null, and then the key goes to the editor unchanged.
				SpCell cell = this.Grid.FindCell(this.rowIndex, this.colIndex);
				if (cell != null)
				{
					e.Handled = this.Grid.RaiseKeyPressEdit(cell.CellID, this.rowIndex, this.colIndex, e.KeyChar);
				}
			}
		}

		void OnEditorKeyUp(object sender, KeyEventArgs e)
		{
			if (!e.Handled)
			{
				string cellId = this.Grid.GetCell(this.rowIndex, this.colIndex).CellID;
				bool ret = this.Grid.RaiseKeyUpEdit(cellId, this.rowIndex, this.colIndex, e);
				e.Handled = ret;
			}
		}

		void OnEditorTextChanged(object sender, System.EventArgs e)
		{
		}
		#endregion

		/// <summary>
		/// Current셀을 실제로 비활성화 시킨다.
		/// </summary>
		/// <param name="discardChanges">무시할 변경사항 유무</param>
		/// <returns>비활성화 성공 여부</returns>
		public bool Deactivate(bool discardChanges)
		{
			// Refuses while locked, or while an Activate or Deactivate is already running.
			if (this.IsLocked)
				return false;

			// 이벤트 처리중 
			//
			if (this.inActivate || this.inDeactivate)
			{
				return false;
			}

			bool ret = false;

			// Current셀 모드 상태 저장 
			//
			this.savedModified = this.isModified;

			// Set before the try, so the finally block clears it even when a step throws.
			this.inDeactivate = true;
			try
			{
				Rectangle cellRect = Rectangle.Empty;

				if (this.Grid.IsVisibleCell(this.rowIndex, 0))
				{
					this.Grid.RangeInfoToRectangle(
						SpCellRange.Row(this.rowIndex), 
						SpGridRangeOptions.MergeAllSpannedCells);
				}
				else if (this.Grid.IsVisibleCell(this.rowIndex, colIndex))
				{
					this.Grid.RangeInfoToRectangle(
						SpCellRange.Cell(rowIndex, colIndex), 
						SpGridRangeOptions.MergeAllSpannedCells);
				}

				ret = true;

				// editing 모드 취소 체크 
				//
				if (this.IsEditing)
				{
					// An open edit is cancelled rather than finished, so the editor's value is
					// never stored on deactivation.
					this.CancelEdit();
				}

				this.inDeactivate = false;
				return true;
			}
			catch (Exception)
			{
				// Any exception is swallowed and reported as false.
				ret = false;
				return false;
			}
			finally
			{
				this.inDeactivate = false;

				// Current셀 모드 상태 저장 정리 
				//
				this.savedModified = false;
			}
		}

		/// <summary>
		/// Creates one editor per cell type, keeps it in the fields below and reuses it for later
		/// edits. For example, the first TextBox edit creates an SpTextEditor, and later TextBox
		/// edits reuse that same control. For a type with no case here, Editor keeps its previous
		/// value, which BeginEdit requires to be null, so the result is false.
		/// </summary>
		bool CreateEditorControl()
		{
			Control editControl = null;

			switch (this.Grid.GetCell(this.rowIndex, this.colIndex).CellType)
			{
				case SpCellTypeEnum.TextBox:

					if (textEditor == null)
					{
						editControl = new SpTextEditor(this.Grid);
						textEditor = editControl;
					}
		
					this.Editor = textEditor;
					break;

				case SpCellTypeEnum.MultiLineTextBox:
					
					if (multiLineEditor == null)
					{
						editControl = new MultiLineTextEditor(this.Grid);
						multiLineEditor = editControl;
					}
		
					this.Editor = multiLineEditor;
					break;

				case SpCellTypeEnum.MaskEditBox:

					if (maskedEditor == null)
					{
						editControl = new SpMaskedEditor(this.Grid);
						maskedEditor = editControl;
					}

					this.Editor = maskedEditor;
					break;

				case SpCellTypeEnum.CurrencyEditBox:

					if (currencyEditor == null)
					{
						editControl = new SpNumericEditor(this.Grid);
						currencyEditor = editControl;
					}

					this.Editor = currencyEditor;
					break;
			}

			return this.Editor != null;
		}

		/// <summary>
		/// Returns whether the low-order toggle bit of the state reported for that virtual key is
		/// set; BeginEdit flips the case of a replayed character when it is.
		/// </summary>
		internal static bool GetKeyState()
		{
			return (NativeMethods.GetKeyState(0x14) & 0x1) != 0;
		}
		
		/// <summary>
		/// Editor cache with one control per editable cell type, filled by CreateEditorControl.
		/// </summary>
		Control textEditor;
		Control maskedEditor;
		Control currencyEditor;
		Control multiLineEditor;
		
		/// <summary>
		/// Posts the message to the control's window queue with the key code as wParam and a zero
		/// lParam, and returns without waiting for the message to be handled.
		/// </summary>
		internal static bool PostMessage(Control control, int msg, int keycode)
		{
			return NativeMethods.PostMessage(control.Handle, msg, new IntPtr(keycode), IntPtr.Zero);
		}

		/// <summary>
		/// Packs X into the low 16 bits and Y into the high 16 bits, the layout mouse messages use;
		/// for example, X=10 and Y=5 give (5&lt;&lt;16) | 10 = 327690.
		/// </summary>
		internal static IntPtr MakeLParam(Point p)
		{
			return new IntPtr(p.X | (p.Y << 16));
		}

		internal static bool PostMessage(Control control, int msg, int wParam, Point p)
		{
			return NativeMethods.PostMessage(control.Handle, msg, new IntPtr(wParam), MakeLParam(p));
		}

		/// <summary>
		/// BeginEdit
		/// DataModelManager를 이용한 기본적인 EdiBox에 대한 Edit를 수행하는 부분.
		/// </summary>
		/// <param name="row">Row of cell to edit.</param>
		/// <param name="col">Column of cell to edit.</param>
		/// <param name="keycode">X> 0이면 edit할때 key press 로 간주함.
		/// </param>
		/// <param name="force">X</param>
		/// <param name="mousePosition">점(0,0)이 아니면 mouse event를 강제로 보냄. down, up 을 보냄.</param>
		/// <param name="dbClick">true 이면 double click 으로 인식</param>
		/// <returns>the Boolean value whether EndEdit operation is successful or not.</returns>
		public bool BeginEdit(int row, int col, char keycode, bool force, Point mousePosition, bool dbClick)
		{
			// A disabled grid, editing turned off, a lock, or an editor still attached from an
			// open edit each stops the call before any state changes.
			if (!this.Grid.Enabled)
				return false;

			// Cell Editing enabled
			if (!this.Grid.AllowEditing)
			{
				return false;
			}

			// IsLocked
			if (this.IsLocked)
			{
				return false;
			}
			
			// Check Edit Control exists ?
			if (this.Editor != null)
			{
				return false;
			}

			// Assign cell position
			this.rowIndex = row;
			this.colIndex = col;

			// The position is already stored at this point, so a call that fails on the cell
			// checks below still moves the current position.
			SpCell cell = this.Grid.GetCell(row, col);

			if (cell == null || !cell.Enabled)
				return false;

			// Cell Editing enabled
			if (!cell.AllowEditing)
			{
				return false;
			}

			// cell 형식

			// edit 가능한 형식만
			//
			SpCellTypeEnum cellType = cell.CellType;
			// Only the four types that CreateEditorControl can supply pass this check; no other
			// type can be edited.
			if (cellType != SpCellTypeEnum.TextBox
				&& cellType != SpCellTypeEnum.MaskEditBox
				&& cellType != SpCellTypeEnum.CurrencyEditBox
				&& cellType != SpCellTypeEnum.MultiLineTextBox)
				return false;


			// Edit 제외
			if (cell.Style.EditSkip)
				return false;

			

			this.inBeginEdit = true;

			// check current cell position
			//
			if (IsValidCellPosition(row, col))
			{
				bool cancel;

				// Begin Edit Event
				//
				cancel = this.Grid.RaiseStartEdit(
					cell.CellID,
					cell.Row,
					cell.Col);
				// If a handler cancels StartEdit, the cell is left without an editor and false is
				// returned.
				if (cancel)
				{
					// Deactivated된채 종료하는 경우
					if (Editor != null)
					{
						AssignEvent(false);
						Editor = null;
					}
					return false;
				}
	
				// Edit 수행 여부
				if (!cancel)
				{
					if (!CreateEditorControl())
						return false;

					// Only TextBox-derived editors are embedded and shown; for any other editor no
					// edit is opened.
					if (Editor != null && this.Editor is TextBox)
					{
						this.m_embeddedEditor = new EmbeddedEditor(this.Editor);

						// The editor is hidden and parented to the grid before data is loaded, so
						// it does not appear until its value and bounds are set.
						Editor.Visible = false;
						Editor.Parent = this.Grid;
						Editor.Text = string.Empty;
					
						object editData = this.Grid.GetData(row, col);

						//  !+! edit Attribute set !+!

						attributes.Clear();

						// 주소코드도움창의 Mask Edit 부분에서 우편번호가 짤리는 문제 수정
						if(cell.HelpID.Contains("우편번호코드도움") && cell.Style.Format == "###-###")
						{
							// For cells whose HelpID contains this marker, the dashed six-digit
							// mask is swapped for plain digits while editing. EndEdit swaps it
							// back when six non-space characters were entered: "###-###" becomes
							// "######" here, and entering 123456 restores "###-###".
							cell.Style.Format = "######";
						}
						// The style is fetched after that change, so the editor receives the
						// adjusted Format.
						SpCellStyle style = this.Grid.GetCellStyleDisplay(row, col);

						SetEditorProperty(style, "Format");
						SetEditorProperty(style, "BackColor");
						SetEditorProperty(style, "ForeColor");
						SetEditorProperty(style, "WordWrap");
						SetEditorProperty(style, "TextHAlign");
						SetEditorProperty(style, "TextVAlign");
						SetEditorProperty(style, "MaxLength");
						SetEditorProperty(style, "NumberDigits");
						SetEditorProperty(style, "DecimalDigits");

						// 폰트 다른 곳에서 넘어오는 문제 해결
						attributes["Font"] = this.Grid.GetCellFont(cell.CellType);
						attributes["HasCodeHelp"] = cell.HasCodeHelp;
						
						attributes["IsNumberInputOnly"] = cell.IsNumberInputOnly;

						attributes["CellStartEditMode"] = cell.CellStartEditMode;

						attributes["IsHangulInput"] = cell.IsHangulInput;

						attributes["SelectAllOnMouseDown"] = this.cellStartActionMouse;
						cellStartActionMouse = false;

						// Every attribute must be in the table before this call, because the
						// embedded editor reads them while it initializes.
						this.m_embeddedEditor.EditorInitialize(editData, attributes);

						Rectangle bounds = this.Grid.GetCellRectEditor(row, col);

						this.m_embeddedEditor.EditorUpdateBounds(bounds);

						// Raised after the value and bounds are set, so setup code on the grid
						// side sees a fully prepared editor.
						this.Grid.OnSetupEditor(new SpCellEventArgs(row, col, cell.CellID));

						if (Editor != null)
						{
							// Attach Editor Event
							AssignEvent(true);

							// Releasing the grid's mouse capture lets the editor receive mouse
							// input from here on.
							if (this.Grid.Capture)
								this.Grid.Capture = false;
					
							// isEditing is set before Focus, so focus events raised by Focus
							// already see an open edit.
							this.isEditing = true;

							Editor.Visible = true;
							Editor.Focus();

							// force update
							this.Grid.Invalidate(row, col);
							
							// With no starting key, or on a double click, the caret is placed
							// after the last character with nothing selected.
							if (keycode == 0 || dbClick)
							{
								TextBoxBase textBx = Editor as TextBoxBase;
								if (textBx != null)
								{
									textBx.Select(textBx.Text.Length, 0);
								}
							}

							// Backspace as the starting key opens the editor with the stored text
							// minus its last character: "1234" becomes "123", with the caret after
							// it.
							if (keycode == (char)Keys.Back)
							{
								var orgEditor = Editor as SpTextEditorBase;
								if (editData != null && editData.ToString().Length > 0)
								{
									if (orgEditor != null)
									{
										orgEditor.Text = editData.ToString().Substring(0, editData.ToString().Length - 1);
										object editValue = orgEditor.EditorGetValue();
										if (editValue != null)
										{
											orgEditor.SelectionStart = editValue.ToString().Length;
											orgEditor.SelectionLength = 0;
										}
									}
									else
									{
										TextBoxBase textBx = Editor as TextBoxBase;
										if (textBx != null && editData.ToString().Length > 0)
										{
											textBx.Text = editData.ToString().Substring(0, editData.ToString().Length - 1);
											if (textBx.Text.Length > 0 && textBx.SelectionStart == 0)
											{
												textBx.SelectionStart = textBx.Text.Length;
											}
										}
									}
								}
							}

							if (Editor != null && keycode != 0 && Editor.ContainsFocus)
							{
								// Characters above Space are replayed into the editor, so the key
								// that started the edit becomes its first input.
								if (keycode > (char)Keys.Space)
								{
									if (keycode <= 255 && Editor.Focused)
									{
										// A posted WM_CHAR is used for character codes up to 255
										// while the editor itself has focus; otherwise the
										// character is typed through SendKeys.
										PostMessage(Editor, NativeMethods.WM_CHAR, keycode);
									}
									else
									{
										// The case is flipped when the toggle bit is set, so 'a'
										// is sent as "{A}"; the braces make SendKeys treat the
										// character literally.
										if (GetKeyState())
											keycode = char.IsUpper(keycode) ? char.ToLower(keycode) : char.ToUpper(keycode);

										SendKeys.SendWait(
											String.Format(CultureInfo.CurrentCulture, "{{{0}}}", keycode));
									}
								}

								if (keycode == (char)Keys.LineFeed)
								{
									// In SendKeys notation this sends Alt+Down to the focused
									// control.
									SendKeys.SendWait("%{down}");
								}
							}

							// MOUSE
							if (Editor != null && keycode == 0 && mousePosition != System.Drawing.Point.Empty)
							{
								// Converts the point from grid client coordinates to editor client
								// coordinates, then posts a button down and up there so the click
								// lands inside the editor.
								Point pt = Editor.PointToClient(Grid.PointToScreen(mousePosition));
								if (this.grid.Bounds.Contains(mousePosition))
								{
									PostMessage(Editor, NativeMethods.WM_LBUTTONDOWN, 0, pt);
									PostMessage(Editor, NativeMethods.WM_LBUTTONUP, 0, pt);
								}
							}
						}//if (editor != null)
					}
				}// if Cancel == false

				// Scrolls the cell into view only when the grid has focus and a mouse button is
				// held, using the BeginEdit reason.
				if (grid.HasControlFocus && grid.IsMousePressed)
				{
					grid.ScrollCellInView(this.rowIndex, this.colIndex, SpGridScrollCurrentCellReason.BeginEdit);
				}

				return true;
			}

			inBeginEdit = false;
			// Reached only when the position is out of range; returns whether an editor is
			// attached.
			return this.Editor != null;
		}

		/// <summary>
		/// SpCurrenctCell에서의 EndEdit Method
		/// Editing을 종료시킨다.
		/// 데이타 변경이 일어나고, ModelManager로 변경된 데이타 정보를 넘겨준다.
		/// </summary>
		/// <param name="cancel">Editing의 취소 여부</param>
		/// <returns>the Boolean value whether EndEdit operation is successful or not.</returns>
		public bool EndEdit(bool cancel)
		{
			// locked
			//
			if (this.IsLocked)
			{
				// A lock, no open edit, or no editor are all reported as success, so callers can
				// end an edit without checking first.
				return true;
			}

			if (!this.IsEditing)
			{
				return true;
			}

			// Cleared early, so re-entrant calls triggered by the focus changes below return at
			// once.
			this.isEditing = false;

			if (this.Editor == null)
			{
				return true;
			}

			if (this.Grid.IsValidRowCol(this.rowIndex, this.colIndex))
			{
				// When the grid accepts the stored position through IsValidRowCol, cancel is
				// forced, so the value is neither validated nor stored.
				cancel = true;
			}

			// 취소 된 경우 newValue 받을 필요 없음
			//
			bool isValid;
			if (!cancel)
			{
				// Without an embedded editor, the value counts as valid.
				isValid = (this.m_embeddedEditor != null) ? this.m_embeddedEditor.EditorValueIsValid() : true;

				// ValidateEdit 이벤트 발생, 취소	
				//
				if (this.Grid.RaiseValidateEdit(this.rowIndex, this.colIndex, isValid))
				{
					// If a ValidateEdit handler returns true, the edit stays open: isEditing is
					// restored and false is returned.
					this.isEditing = true;

					return false;
				}				
			}

			if (this.Editor == null)	// <Code Help 처럼 팝업시에 Lost Focus 되지 않고 사라진 경우 에러 처리>
			{
				return true;
			}

			// editor control 취소 과정
			//
			object newValue = null;
			// Without an embedded editor there is no value to read, so the edit ends as cancelled.
			if (this.m_embeddedEditor == null)
			{
				cancel = true;
			}
			else
			{
				// The value is read before the events are unhooked, because the editor references
				// are dropped below.
				newValue = this.m_embeddedEditor.EditorGetValue();
			}
			
			// Deattach editor event 
			//
			AssignEvent(false);
			
			// Release Capture 
			//
			this.Editor.Capture = false;

			// Focus moves to the grid; if the editor still holds focus afterwards, the handlers
			// are rewired and the edit stays open with a false result.
			if (this.Editor.ContainsFocus)
			{
				this.Grid.Focus();
			}

			// Hide editor...
			//
			if (Editor != null && this.Editor.ContainsFocus)
			{
				AssignEvent(true);
				this.isEditing = true;

				return false;
			}
			else
			{
				if (this.Editor != null)
				{
					this.Editor.Visible = false;
				}

				// 참조 끊기 
				//
				this.Editor = null;
				// Dropping both references lets the next BeginEdit pass its Editor == null check.
				this.m_embeddedEditor = null;
			}

			bool finishEditCancelled = false;

			// editor control 취소가 아닌 경우, 종료 이벤트 처리
			//
			if (!cancel)
			{
				SpCell cell = this.Grid.GetCell(this.rowIndex, this.colIndex);
				if (cell != null)
				{
					
					// 데이터 값 설정 
					object oldValue = cell.CellValue;

					// Number formatting is stripped from currency text before it is stored or
					// passed to FinishEdit.
					if (cell.CellType == SpCellTypeEnum.CurrencyEditBox && newValue != null)
					{
						newValue = cell.RemoveNumberFormatting(newValue.ToString(), true);
					}
	
					// 코드도움 여부
					bool codeHelpHandled = false;
					if (cell.HasCodeHelp)
					{
						string codeValue = null;

						if (newValue != null)
							codeValue = newValue.ToString();

						// 주소코드도움창의 Mask Edit 부분에서 우편번호가 짤리는 문제 수정
						if(cell.HelpID.Contains("우편번호코드도움") && codeValue != null && codeValue.Replace(" ","").Length == 6 && cell.Style.Format == "######")
						{
							cell.Style.Format = "###-###";
						}

						// When the code-help handler reports that it handled the value,
						// SetDataEdit and FinishEdit are skipped, and the handler takes over
						// writing the value.
						codeHelpHandled = this.Grid.RaiseCodeHelp(
							SpCodeHelpActionEnum.CodeSearch,
							cell.CellID,
							this.rowIndex,
							this.colIndex,
							cell.HelpID,
							codeValue);
					}

					// 코드 도움에서 이미 처리가 끝나지 않는 경우
					if (!codeHelpHandled)
					{
						// 입력 받은 값 설정
						// 코드도움명 셋팅 할때 값이 변경되면서 코드변경 이벤트도 2번 발생되어 현재코드 판단할 수 없음
						this.Grid.SetDataEdit(this.rowIndex, this.colIndex, newValue);

						// last chance to cancel
						finishEditCancelled = this.Grid.RaiseFinishEdit(
							cell.CellID,
							this.rowIndex,
							this.colIndex,
							newValue,
							oldValue);

						// SetDataEdit has already written the value, so a cancelled FinishEdit
						// puts back the old value with ignoreCellValueChanged set, which keeps
						// change handlers from firing for the rollback.
						if (finishEditCancelled)
						{
							// grid의 Cell isn't updated...
							// rollback

							// 기존에 사용자가 등록한 이벤트를 호출하지 않고 취소해 준다.
							//
							this.Grid.ignoreCellValueChanged = true;
							cell.CellValue = oldValue;
							this.Grid.ignoreCellValueChanged = false;
						}
					}
				}
			}

			this.isEditing = false;

			// False only when FinishEdit was cancelled; an edit that ended as cancelled still
			// returns true.
			return !finishEditCancelled;
		}

		/// <summary>
		/// Editing에 대하여 강제로 취소하여 Editing을 종료시킨다.
		/// </summary>
		public void CancelEdit()
		{
			// locked
			//
			if (this.IsLocked)
			{
				return;
			}

			// Closes the editor without reading or storing its value, using the same unhook,
			// release and hide steps as EndEdit.
			if (this.isEditing)
			{
				this.isEditing = false;

				if (this.Editor != null)
				{
					AssignEvent(false);
					this.Editor.Capture = false;
					this.Editor.Visible = false;
					this.Editor = null;
					this.m_embeddedEditor = null;
				}
			}

			this.notifyChangingCalled = false;
		}

		/// <summary>
		/// 전제 Grid를 스크롤 시키고 Current셀이 보일때까지 위치를 잡아준다.
		/// </summary>
		public bool ScrollInView()
		{
			return this.ScrollInView(SpGridScrollCurrentCellReason.Any);
		}

		/// <summary>
		/// Current셀이 보일때까지 스크롤 시킨다.
		/// </summary>
		/// <param name="reason">스크롤 사유</param>
		public bool ScrollInView(SpGridScrollCurrentCellReason reason)
		{
			// Returns false without scrolling when the stored position is out of range.
			return (this.IsValidCellPosition(this.rowIndex, this.colIndex))
				&& this.grid.ScrollCellInView(this.rowIndex, this.colIndex, reason);
		}

		/// <summary>
		/// 주어진 행과 열의 위치가 Row가 -1이 아니고 Row가 GridRowCount+1보다 작으면서
		/// Column이 -1이 아니고 Column이 GridColCount+1보다 작은지 체크하여 유효여부를 반환
		/// </summary>
		/// <param name="rowIndex">체크대상 셀의 행</param>
		/// <param name="colIndex">체크대상 셀의 열</param>
		/// <returns>유효여부</returns>
		private bool IsValidCellPosition(int rowIndex, int colIndex)
		{
			// Both upper bounds are inclusive: with RowCount 10, rows 0 through 10 pass, while -1
			// and 11 fail.
			return (rowIndex >= 0 && colIndex >= 0 && rowIndex <= this.grid.RowCount
				&& colIndex <= this.grid.ColCount);
		}

		/// <summary>
		/// SpSetCurrentCell 안에서 Grid에 포커스를 주고, IsModified를 true로 주며,
		/// grid.UpDateing이 false이고, grid.UpDateInInitialize일 때  grid.Update()를 수행시킴
		/// 
		/// <수정>
		/// SpGridSetCurrentCellOptions.ScrollInView가 On일떄는 ScrollInView를 시키지 않음
		/// </summary>
		/// <param name="options">options</param>
		private void Initialize(SpGridSetCurrentCellOptions options)
		{
			if (this.IsLocked)
			{
				return;
			}

			// Scrolls with the MoveTo reason only when the caller did not pass ScrollInView,
			// because Activate has already scrolled in that case.
			if (this.HasCurrentCell
				&& (options & SpGridSetCurrentCellOptions.ScrollInView) != SpGridSetCurrentCellOptions.ScrollInView)
			{
				this.ScrollInView(SpGridScrollCurrentCellReason.MoveTo);
			}

			if (!this.grid.Updating && updateInInitialize)
			{
				this.grid.Update();
			}

			// Every completed activation marks the current cell as modified.
			this.IsModified = true;
		}

		/// <summary>
		/// 셀을 Activate or Deactivate 하며, 새위치를 지정할것인지 결정
		/// </summary>
		/// <param name="rowIndex">지정될 Cell의 Row번호</param>
		/// <param name="colIndex">지정될 Cell의 Column 번호</param>
		/// <returns>Activate의 성공여부</returns>
		public bool Activate(int rowIndex, int colIndex)
		{
			return this.Activate(rowIndex, colIndex, SpGridSetCurrentCellOptions.None);
		}

		/// <summary>
		/// 셀을 Activate or Deactivate 하며, 새위치를 지정할것인지 세밀하게 결정
		/// </summary>
		/// <param name="rowIndex">지정될 Cell의 Row번호</param>
		/// <param name="colIndex">지정될 Cell의 Column 번호</param>
		/// <returns>Activate의 성공여부</returns>
		public bool Activate(int rowIndex, int colIndex, SpGridSetCurrentCellOptions options)
		{
			// Focus is given to the grid before any guard, so this happens even when activation is
			// then refused.
			if (!this.Grid.Focused)
				this.Grid.Focus();

			// Kept so the position can be restored if any step below throws.
			int oldRowIndex = RowIndex;
			int oldColIndex = ColIndex;

			// locked 
			//
			if (this.IsLocked)
			{
				return false;
			}

			// Activate / Deactivate 이벤트 처리중
			//
			if (this.inActivate || this.inDeactivate)
			{
				return false;
			}

			// 범위 내 점인지 체크
			//
			if (rowIndex < this.Grid.GetFirstRow()
				|| colIndex < this.Grid.GetFirstCol()
				|| rowIndex > this.Grid.GetLastRow()
				|| colIndex > this.Grid.GetLastCol())
			{
				// Targets outside the grid's first and last row and column are rejected without
				// changing the position.
				return false;
			}

			bool ret = false;

			inActivate = true;
			try
			{
				try
				{
					// 지정된 셀 위치
					this.rowIndex = rowIndex;
					this.colIndex = colIndex;

					SpCell c = this.Grid.GetCell(rowIndex, colIndex);

					// current 셀 위치에 버튼이 있는 경우
					if (c != null)
					{
						// When the cell hosts buttons, the first button is marked selected; the
						// Buttons collection must hold at least one entry.
						if (c.HasButtonCell)
						{
							ButtonCellRenderer render = c.ButtonRenderer;
							if (render != null)
							{
								SpCellButton b = render.Buttons[0] as SpCellButton;
								if (b != null)
								{
									b.Selected = true;
								}
							}
						}
					}
					
					// scroll in view
					//

					bool doScrollInView = false;
					// With the ScrollInView option the grid scrolls, and if it actually scrolled,
					// it updates and scrolls a second time with the other flag value.
					if ((options & SpGridSetCurrentCellOptions.ScrollInView) != 0)
					{
						doScrollInView = this.Grid.ScrollCellInViewInt(rowIndex, colIndex, false, true, SpGridScrollCurrentCellReason.Activate);
					}

					// 스크롤바 사라지는 문제 수정
					if (doScrollInView)
					{
						this.Grid.Update();
						this.Grid.ScrollCellInViewInt(rowIndex, colIndex, false, false, SpGridScrollCurrentCellReason.Activate);
					}

					this.activateOnGotFocus = false;
					Initialize(options);

					// Cleared before Invalidate and EnterCell, so handlers of that event may call
					// Activate again; the finally block clears it again on failure.
					inActivate = false;

					ret = true;

					Invalidate();

					// enter cell 이벤트 처리
					//
					if (!this.Grid.ignoreEnterCell)
						this.Grid.RaiseEnterCell();
				}
				catch (Exception)
				{
					// An exception anywhere above, including in event handlers, restores the
					// previous position and returns false.
					this.rowIndex = oldRowIndex;
					this.colIndex = oldColIndex;
					ret = false;
				}
			}
			finally
			{
				inActivate = false;
			}

			return ret;
		}

		/// <summary>
		/// 셀을 그리는 메소드
		/// </summary>
		public void Invalidate()
		{
			// Repaints the whole grid, and only when the current cell is shown and visible.
			int row, col;
			if (!this.InternalHide
				&& this.GetCurrentCell(out row, out col)
				&& this.Grid.Visible
				&& this.Grid.IsVisibleCell(row, col))
			{
				this.Grid.Invalidate();
			}
		}

		private bool IsValidFocusCell(int row, int col)
		{
			return this.Grid.IsValidFocusCell(row, col);
		}

		#region Next cell move

		/// <summary>
		/// Maps a grid point to a cell, snapping to the top-left cell of a merged range; clicking
		/// the current cell returns false without raising events. Otherwise the target goes through
		/// the ref overload, CellMove may cancel the move, and Activate moves the position.
		/// </summary>
		internal bool InternalCellMove(SpDirectionType direction, Point pt)
		{
			int orgRow = this.RowIndex;
			int orgCol = this.ColIndex;

			int row = orgRow;
			int col = orgCol;

			this.Grid.PointToRowCol(pt, out row, out col);

			SpCellRange rangeInfo = this.Grid.GetCellRange(row, col);
			if (!rangeInfo.IsSingleCell)
			{
				row = rangeInfo.Top;
				col = rangeInfo.Left;
			}

			if (row == this.rowIndex && col == this.colIndex)
				return false;

			bool ret = this.InternalCellMove(direction, ref row, ref col);
			if (ret)
			{
				SpCell oldCell = this.Grid.GetCell(orgRow, orgCol);
				SpCell newCell = this.Grid.GetCell(row, col);

				bool cancel = grid.RaiseCellMove(
					direction, 
					SpCellRange.Cell(orgRow, orgCol),
					SpCellRange.Cell(row, col),
					oldCell.CellID, newCell.CellID);

				if (cancel)
				{
					return false;
				}

				// Activate can still refuse, for example while locked, even though CellMove has
				// already fired.
				if (!this.Activate(row, col))
					return false;
				
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Steps from the current position in the given direction. The target cell is looked up
		/// only when both row and column are above 0; otherwise no CellMove event is raised and
		/// false is returned.
		/// </summary>
		internal bool InternalCellMove(SpDirectionType direction)
		{
			int orgRow = this.RowIndex;
			int orgCol = this.ColIndex;

			int row = orgRow;
			int col = orgCol;

			bool ret = this.InternalCellMove(direction, ref row, ref col);
			if (ret)
			{
				SpCell oldCell = this.Grid.GetCell(orgRow, orgCol);
				SpCell newCell = null;
				if (row > 0 && col > 0)
				{
					newCell = this.Grid.GetCell(row, col);
				}
			
				// BeforeCellMove event
				if (newCell != null)
				{
					bool cancel = grid.RaiseCellMove(
						direction, 
						SpCellRange.Cell(orgRow, orgCol), 
						SpCellRange.Cell(row, col),
						oldCell.CellID, newCell != null ? newCell.CellID : null);
					
					if (cancel)
					{
						return false;
					}

					// Activate Current cell
					if (!this.Activate(row, col))
						return false;

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Computes the next position in place in row and col, without touching the current cell. A
		/// step that lands on a cell IsValidFocusCell rejects recurses in the same direction, and
		/// merged ranges are skipped by snapping to their edges.
		/// </summary>
		internal bool InternalCellMove(SpDirectionType dirType, ref int row, ref int col)
		{
			SpCellRange rangeInfo = null;

			SpDirectionType smpType = dirType;

			// Enter 키 동작 설정에 의한 방향 설정
			if (dirType == SpDirectionType.Enter)
			{
				// Enter maps to Down, or to Right for the enum's default value; any other
				// EnterKeyAction leaves the direction as Enter, which matches no branch below, so
				// row and col come back unchanged with true.
				if (this.Grid.EnterKeyAction == SpEnterKeyActionEnum.Down)
				{
					smpType = SpDirectionType.Down;
				}
				else if (this.Grid.EnterKeyAction == default(SpEnterKeyActionEnum))
				{
					smpType = SpDirectionType.Right;
				}
			}					
						
			bool result = true;

			if (smpType == SpDirectionType.Mouse)
			{
				if (IsValidFocusCell(row, col))
				{
					rangeInfo = grid.GetCellRange(row, col);
					if (rangeInfo.IsCells)
					{
						row = rangeInfo.Top;
						col = rangeInfo.Left;
					}
				}
				else
				{
					result = false;
				}
			}
			else if (smpType == SpDirectionType.Right)
			{ 
				// Point Current cell position
				rangeInfo = this.Grid.GetCellRange(row, col);

				// Right 
				col = rangeInfo.Right;

				// 마지막 Column
				//
				bool endCol = (col == this.Grid.GetLastCol(row));

				// 유효한 셀이면 셀로 이동 
				//
				if (!endCol)
				{
					// Moving right starts from the right edge of the current range, so a cell
					// merged over columns 2 to 3 moves to column 4.
					col++;

					if (!IsValidFocusCell(row, col))
					{
						InternalCellMove(smpType, ref row, ref col);
					}
				}

				// 유효하지 않은 셀이면 다음셀로 이동
				//
				else
				{
					// 마지막 Row 
					bool endRow = (row == this.Grid.GetLastRow());

				// 마지막 Column 이면서 마지막 Row이면 처음 셀 Row 1, Col 1로 이동 
					//
					if (endRow)
					{
						if (endCol)
						{
							// From the last column of the last row, the move wraps to the first
							// row and that row's first column.
							row = this.Grid.GetFirstRow();
							col = this.Grid.GetFirstCol(row);
						}
						else
						{
							result = false;
						}
					}
					else
					{
						// From the last column of any other row, the move goes to the first column
						// of the next row.
						row++;
						col = this.Grid.GetFirstCol(row);
				// 첫 우효한 셀 이면 두번에 걸쳐 이동 
						//
						if (!IsValidFocusCell(row, col))
						{
							InternalCellMove(smpType, ref row, ref col);
						}
					
						rangeInfo = Grid.GetCellRange(row, col);
						if (!rangeInfo.IsSingleCell)
						{
							col = rangeInfo.Left;
						}
					}
				}
			}
			else if (smpType == SpDirectionType.Left)
			{					
		// 만약 위치하는 셀이 첫 Column이면 이전 행에 마지막 셀로 이동함 
				//
				bool firstCol = (col == this.Grid.GetFirstCol(row));
				if (!firstCol)
				{
					col--;

				// 현재 Col이 유효한 셀이 아니면 셀을 이동 
					//
					if (!IsValidFocusCell(row,col))
					{
						InternalCellMove(smpType, ref row, ref col);
					}

				// CellRange확인 
					//
					rangeInfo = this.Grid.GetCellRange(row, col);
					if (!rangeInfo.IsSingleCell)
					{
						col = rangeInfo.Left;
					}
				}
				else	// Current position is first column
				{
					bool firstRow = (row == this.Grid.GetFirstRow());
					if (firstRow)
					{
						// 첫 셀이면 마지막 셀로 이동한다.
						if (col == this.Grid.GetFirstCol(row))
						{
							// Moving left from the first column of the first row wraps to the last
							// column of the last row.
							row = this.Grid.GetLastRow();
							col = this.Grid.GetLastCol(row);
						}
						else
						{
							return false;
						}
					}
					else
					{
						// From the first column of any other row, the move goes to the last column
						// of the previous row.
						row--;
						col = this.Grid.GetLastCol(row);

						if (!IsValidFocusCell(row,col))
						{
							InternalCellMove(smpType, ref row, ref col);
						}

						// CellRange확인 
						//
						rangeInfo = this.Grid.GetCellRange(row, col);
						if (!rangeInfo.IsSingleCell)
						{
							col = rangeInfo.Left;
						}
					}
				}
			}
			else if (smpType == SpDirectionType.Down)
			{	
		// 현재 Column의 마지막 Row일 경우 처음 Row이동
				//
				if (row != this.Grid.GetLastRow(col))
				{
					// Down and Up use the first and last rows of the current column and wrap to
					// the other end of the column.
					row++;
					if (!IsValidFocusCell(row,col))
					{
						InternalCellMove(smpType, ref row, ref col);
					}
					
					// CellRange확인 
					//
					rangeInfo = this.Grid.GetCellRange(row, col);
					if (!rangeInfo.IsSingleCell)
					{
						// Down continues from the bottom of a merged range, and Up continues from
						// its top.
						row = rangeInfo.Bottom;
					}
				}
				else
				{
					row = this.Grid.GetFirstRow(col);
				}
			}
			else if (smpType == SpDirectionType.Up)
			{
			// 현재 Column의 첫 Row일 경우 마지막 Row이동 
				//
				if (row != this.Grid.GetFirstRow(col))
				{
					row--;
					if (!IsValidFocusCell(row,col))
					{
						InternalCellMove(smpType, ref row, ref col);
					}

					// CellRange확인 
					//
					rangeInfo = this.Grid.GetCellRange(row, col);
					if (!rangeInfo.IsSingleCell)
					{
						row = rangeInfo.Top;
					}
				}
				else
				{
					row = this.Grid.GetLastRow(col);
				}
			}

			return result;
		}

		#endregion

		#region 코드를 위한 기능
		internal void SetFocus()
		{
			// With no position set, the first cell in Grid.Cells whose type is neither the default
			// nor Static and which is not EditSkip becomes the position; if no cell qualifies, the
			// position stays as it was.
			if (this.rowIndex <= 0 || this.colIndex <= 0)
			{
				for (int i = 0; i < this.Grid.Cells.Count; i++)
				{
					SpCell cell = this.Grid.Cells[i];
					if (cell.CellType != default(SpCellTypeEnum)
						&& !cell.CellType.Equals(SpCellTypeEnum.Static)
						&& !cell.Style.EditSkip)
					{
						this.rowIndex = cell.Row;
						this.colIndex = cell.Col;
						break;
					}
				}
			}

			// Activation happens only for an in-range position.
			if (IsValidCellPosition(this.rowIndex, this.colIndex))
				Activate(this.rowIndex, this.colIndex);
		}
		#endregion

		internal bool GetCurrentCell(out int rowIndex, out int colIndex)
		{
			// The out values are written even when false is returned because the cell is hidden.
			rowIndex = this.rowIndex;
			colIndex = this.colIndex;

			return (this.HasCurrentCell);
		}

		void SetEditorProperty(SpCellStyle style, string name)
		{
			// The style item name also serves as the attribute key.
			SetEditorProperty(style, name, name);
		}

		void SetEditorProperty(SpCellStyle style, string name, string key)
		{
			attributes[key] = style.GetItemValue(name);
		}

		#region ==== [Edit 처리를 위한 기능]
		/// <summary>
		/// Created in BeginEdit to wrap Editor for one edit, and set to null when the edit ends or
		/// is cancelled.
		/// </summary>
		private IEmbeddedEditor m_embeddedEditor;
		#endregion
	}
}
