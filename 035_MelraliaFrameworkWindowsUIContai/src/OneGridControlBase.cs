/*
 * Implements an abstract grid control whose layout comes from the CellInfo string: RDImp parses it
 * and GeneratorCellInfo builds rows, columns, cells and merged ranges. GridPaint draws, GridScroll
 * and GridViewLayout convert between indices, scroll positions and pixels, and CurrentCell holds
 * the current position and its editor. Bound DataTable or DataSet values reach cells through IDs
 * shaped key:column or table:key:column, and RaiseCellValueChanged writes edited values back
 * through SetDataSource(cellId, value). Input overrides drive moves, button cells, drop-downs,
 * code help, hover labels, memos and the context menu. Grid painting, layout and scrollbar work
 * wait until CellInfo has parsed.
 */
using System;

using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Resources;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

using Melralia.Interface.Business;


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Abstract base for concrete grids, which may override the protected virtual On* methods; an
    /// override must call its base version, or the public event behind it never fires.
    /// </summary>
    public abstract class OneGridControlBase : ScrollControl, System.ComponentModel.ISupportInitialize
    {
         #region Members

        /// <summary>
        /// Row 0 and column 0 are zero-size placeholders that GeneratorCellInfo inserts, so the
        /// first real row and column are index 1. The mouse and key handlers treat any index below
        /// these values as outside the grid.
        /// </summary>
        private const int FixedRow = 1;
        private const int FixedCol = 1;
        private const int DefaultRowHeight = 22;
        private const int DefaultColWidth = 65;


        //Memo 데이터 바인딩
        internal const string MEMO_CELL_ID = "ID_CELL";
        /// <summary>
        /// Default memo column names for the cell ID, title and content. GetMemoDataSource adds
        /// whichever of the three the memo table lacks before filling it.
        /// </summary>
        internal const string MEMO_TITLE = "NM_MEMO_TITLE";
        internal const string MEMO_CONTENT = "NM_MEMO";
        
        
        /// <summary>
        /// Set by GeneratorCellInfo to the layout's count plus one, so the placeholder at index 0
        /// is included. SetTopRow, SetLeftCol, OnBeforePaint and the scroll code clamp indices
        /// against these values.
        /// </summary>
        private int colCount; // 컬럼의 개수
        private int rowCount; // 로우의 개수
        /// <summary>
        /// Last layout string accepted by CellInfo. The setter compares against it, so assigning
        /// the same string again does not rebuild the grid.
        /// </summary>
        private string cellInfo; // Control Attribute

        /// <summary>
        /// Renderer bound to this control in the constructor; every DrawGrid and DrawClippedGrid
        /// path, and OnPaint itself, delegate to it.
        /// </summary>
        private GridPaint gridPaint;
        /// <summary>
        /// Layout-string parser, created on the first CellInfo assignment and reused for later
        /// ones; _rdInfo keeps the most recent parse result.
        /// </summary>
        private RDImp _rdImp;
        private RDImp.RDInfo _rdInfo;
        /// <summary>
        /// Set by other grid code to request a scrollbar refresh. EndUpdate calls UpdateScrollBars
        /// when the value is not None and then resets it.
        /// </summary>
        protected internal ScrollBars recalcScrollBars = ScrollBars.None;
        /// <summary>
        /// Written by NotifyLeftColChanging and NotifyTopRowChanging before the view layout is
        /// reset.
        /// </summary>
        private int savedLeftColIndex;
        private int savedTopRowIndex;
        /// <summary>
        /// Set by Initialize, so InitLayout runs Initialize only once per control.
        /// </summary>
        private bool initialized;
        /// <summary>
        /// True once a CellInfo string parsed to a non-null result. OnPaint, OnLayout,
        /// OnSizeChanged and UpdateScrollBars skip their grid work while it is false.
        /// </summary>
        private bool hasCellInfo;
        /// <summary>
        /// Separator that splits a cell ID into binding parts: two parts mean key and column in the
        /// first table, three mean table, key and column.
        /// </summary>
        private const char KeyToken = ':';
        /// <summary>
        /// Pixels by which the view is scrolled past the top edge of TopRowIndex when vertical
        /// pixel scrolling is on. The current pixel position is the height of the rows above
        /// TopRowIndex plus this value.
        /// </summary>
        private int _vScrollPixelDelta;
        internal bool vPixelScroll;

        /// <summary>
        /// Horizontal counterpart: pixels scrolled into LeftColIndex when horizontal pixel
        /// scrolling is on.
        /// </summary>
        private int _hScrollPixelDelta;
        internal bool hPixelScroll; 

        private EnterKeyActionEnum enterKeyAction;

        /// <summary>
        /// Hover label that shows a cell's full text when it does not fit. CreateCellLabel creates
        /// it on the first mouse move over a cell.
        /// </summary>
        private CellLabel cellLabel;
        /// <summary>
        /// Memo note popup. CreateCellNote creates it only when UseMemo is on.
        /// </summary>
        private CellNote m_cellNote;

        private GridFont gridFont;
        /// <summary>
        /// True between BeginInit and EndInit.
        /// </summary>
        internal bool initing;

        /// <summary>
        /// Held true only across the EndEdit call in the auto-skip path of OnKeyUpEdit.
        /// </summary>
        internal bool ignoreEnterCell;
        /// <summary>
        /// Held true while a vetoed change is rolled back to the old value. RaiseCellValueChanged
        /// still writes the bound table during that time but raises no CellValueChanged for the
        /// restore.
        /// </summary>
        internal bool ignoreCellValueChanged;
        /// <summary>
        /// Drop-down list currently attached to the grid. DropDown moves the completion handler
        /// from the previous list to the new one. Scrolling, focus loss and entering a cell hide
        /// it.
        /// </summary>
        private IPopUpList popupList;
        /// <summary>
        /// True while the CellInfo setter rebuilds the grid; OnCellInfoChanged does nothing during
        /// that time.
        /// </summary>
        private bool cellInit;
        private GridViewLayout gridViewLayout;
        private GridScroll scrollGrid;
        /// <summary>
        /// Created lazily, like gridViewLayout and scrollGrid. Read the CurrentCell, ViewLayout and
        /// ScrollGrid properties rather than these fields, which stay null until first use.
        /// </summary>
        private CurrentCell currentCell;
        private bool m_useMemo;
        /// <summary>
        /// Drawing-area override; empty means the client rectangle. DrawGrid sets it temporarily to
        /// render into another rectangle and restores it afterwards.
        /// </summary>
        private Rectangle bounds;
        /// <summary>
        /// Union of the areas invalidated since the last paint pass, accumulated in OnInvalidated.
        /// OnBeforePaint consumes it, and BeginUpdate clears it when no paint is pending.
        /// </summary>
        private Rectangle invalidRect;
        private CellCollection cells;
        private RowCollection rows;
        private ColumnCollection cols;
        /// <summary>
        /// Reentrancy guard for OnBeforePaint, which itself calls BeginUpdate, EndUpdate and the
        /// index setters that can invalidate again.
        /// </summary>
        private bool inBeforePaint;
        private bool optimizeInsertRemoveCells;
        /// <summary>
        /// True for the duration of OnPaint. SetTopRow and SetLeftCol then assign the index
        /// directly instead of scrolling, and OnDeactivated returns early.
        /// </summary>
        private bool inOnPaint;
        /// <summary>
        /// Set when the in-place editor gains focus. Cleared when it loses focus, or when
        /// OnKeyPress swallows Tab, Enter or Escape.
        /// </summary>
        private bool hasChildControlFocus;
        /// <summary>
        /// Merged ranges built from JOIN cells. GetCellRange scans this list linearly, so each
        /// lookup costs one comparison per merged range.
        /// </summary>
        private List<CellRange> mergedCell;
        /// <summary>
        /// True from a mouse press on a cell's code-help button until the next mouse down or up;
        /// IsPushed exposes it.
        /// </summary>
        private bool isMousePushed;
        /// <summary>
        /// True while the memo note is displayed, so repeated mouse moves over the memo mark do not
        /// show it again.
        /// </summary>
        private bool bShowNote;
        /// <summary>
        /// Count of repeated key presses; ArrowKeyLineCount divides it by 25 to lengthen the
        /// arrow-key step.
        /// </summary>
        private int m_nRepeatKeyCounter;
        private bool cancelMode;
        internal bool inImeComposition;
        /// <summary>
        /// Cell under the last code-help press, reset to -1 on mouse up. IsMouseDown compares
        /// against these so the help button can be drawn pressed.
        /// </summary>
        private int mouseDownRowIndex;
        private int mouseDownColIndex;
        /// <summary>
        /// Name of the data column whose value is matched against the key part of a cell ID.
        /// SetDataSource sets it, and it defaults to CODE.
        /// </summary>
        private string stdColName;

        private bool m_showCellLabel = true;
        /// <summary>
        /// Key that opens code help. IsInputKey claims it, and OnKeyUp raises CodeHelp with
        /// HelpWindow when it is released.
        /// </summary>
        private Keys scKey_HelpWindow = Keys.F2;
        private Keys m_oldKeyDirection = Keys.Left;
        private bool m_allowEditing = true;
        /// <summary>
        /// Input-key switches read by IsInputKey and IsInputChar. With wantKeys true the grid also
        /// takes every character, and OnKeyDown marks every key it reaches as handled.
        /// </summary>
        private bool wantKeys = true;
        private bool wantsTabKey = true;
        private bool wantsEnterKey = true;
        private bool wantsEscapeKey = true;
        /// <summary>
        /// Cell under the pointer on the previous mouse move, -1 after the pointer leaves.
        /// OnMouseMove compares against it to hide the label and repaint when the hovered cell
        /// changes.
        /// </summary>
        private int m_mouseRow = -1;
        private int m_mouseCol = -1;
        #endregion

        #region Public Properties - Context Font

        /// <summary>
        /// Read-only reference to the grid's font set; SetUserFonts changes fonts inside it from
        /// outside.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public GridFont UserFont
        {
            get
            {
                return gridFont;
            }
        }

        #endregion

        #region HoverCellToopTip

        /// <summary>
        /// Creates the label once and gives it the default label font. Later calls keep the
        /// existing label, so a font change made after creation is not applied here.
        /// </summary>
        internal void CreateCellLabel()
        {
            if (cellLabel == null)
            {
                cellLabel = new CellLabel();
                cellLabel.Font = this.gridFont.DefaultCellLabelFont;
            }
        }

        /// <summary>
        /// Creates the memo note bound to this grid once; OnMouseMove calls it only when UseMemo is
        /// on.
        /// </summary>
        internal void CreateCellNote()
        {
            if (m_cellNote == null)
            {
                m_cellNote = new CellNote(this, false);
            }
        }

        #endregion

        #region ISupportInitialize Interface

        /// <summary>
        /// Design-time initialization bracket that only toggles initing.
        /// </summary>
        public void BeginInit()
        {
            this.initing = true;
        }

        public void EndInit()
        {
            this.initing = false;
        }
        #endregion

        #region StartEdit Event

        private MelraliaStartEditEventHandler m_StartEdit;
        /// <summary>
        /// Public events in this class keep their handler list in a private field and add or remove
        /// handlers with a lock-free retry loop.
        /// </summary>
        public event MelraliaStartEditEventHandler StartEdit
        {
            add
            {
                MelraliaStartEditEventHandler previousHandler = this.m_StartEdit;
                MelraliaStartEditEventHandler expectedHandler;
                // Combines into a new delegate and publishes it only if the field still holds the
                // snapshot. If another thread changed the field meanwhile, CompareExchange returns
                // the newer value and the loop retries with it, so concurrent subscriptions are
                // not lost.
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaStartEditEventHandler combinedHandler = (MelraliaStartEditEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_StartEdit, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaStartEditEventHandler previousHandler = this.m_StartEdit;
                MelraliaStartEditEventHandler expectedHandler;
                // Removal uses the same retry and publishes Delegate.Remove's result. Removing a
                // handler that was never added leaves the list unchanged.
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaStartEditEventHandler removedHandler = (MelraliaStartEditEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_StartEdit, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        /// <summary>
        /// An override that does not call this base method stops StartEdit subscribers from being
        /// invoked.
        /// </summary>
        protected virtual void OnStartEdit(MelraliaStartEditEventArgs args)
        {
            if (m_StartEdit != null)
            {
                m_StartEdit(this, args);
            }
        }

        /// <summary>
        /// Builds the event data and returns its Cancel flag, which a handler sets to stop the edit
        /// from starting.
        /// </summary>
        internal bool RaiseStartEdit(string cellId, int row, int col)
        {
            MelraliaStartEditEventArgs args = new MelraliaStartEditEventArgs(cellId, row, col);
            OnStartEdit(args);

            return args.Cancel;
        }
        #endregion

        #region SetupEditor Event

        private CellEventHandler m_SetupEditor;
        /// <summary>
        /// Raised through the public OnSetupEditor with arguments the caller supplies; there is no
        /// Raise helper for it here.
        /// </summary>
        public event CellEventHandler SetupEditor
        {
            add
            {
                CellEventHandler previousHandler = this.m_SetupEditor;
                CellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellEventHandler combinedHandler = (CellEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_SetupEditor, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                CellEventHandler previousHandler = this.m_SetupEditor;
                CellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellEventHandler removedHandler = (CellEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_SetupEditor, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        public void OnSetupEditor(CellEventArgs e)
        {
            if (m_SetupEditor != null)
            {
                m_SetupEditor(this, e);
            }
        }
        #endregion

        #region FinishEdit Event

        private MelraliaFinishEditEventHandler m_FinishEdit;
        /// <summary>
        /// Raised after a new value has already been written; see RaiseFinishEdit for the rollback
        /// contract.
        /// </summary>
        public event MelraliaFinishEditEventHandler FinishEdit
        {
            add
            {
                MelraliaFinishEditEventHandler previousHandler = this.m_FinishEdit;
                MelraliaFinishEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaFinishEditEventHandler combinedHandler = (MelraliaFinishEditEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_FinishEdit, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaFinishEditEventHandler previousHandler = this.m_FinishEdit;
                MelraliaFinishEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaFinishEditEventHandler removedHandler = (MelraliaFinishEditEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_FinishEdit, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnFinishEdit(MelraliaFinishEditEventArgs args)
        {
            if (m_FinishEdit != null)
            {
                m_FinishEdit(this, args);
            }
        }

        /// <summary>
        /// Returns Cancel. The list-completion, mouse-up and Space-key paths write the new value
        /// before calling this. When it returns true, they write the old value back with
        /// ignoreCellValueChanged set.
        /// </summary>
        internal bool RaiseFinishEdit(string cellId, int row, int col, object newData, object oldData)
        {
            MelraliaFinishEditEventArgs args = new MelraliaFinishEditEventArgs(cellId, row, col);
            args.NewData = newData;
            args.OldData = oldData;
            OnFinishEdit(args);
            return args.Cancel;
        }
        #endregion

        #region KeyDownEdit Event

        private MelraliaKeyEditEventHandler m_KeyDownEdit;
        /// <summary>
        /// KeyDownEdit handlers report through Handled rather than Cancel.
        /// </summary>
        public event MelraliaKeyEditEventHandler KeyDownEdit
        {
            add
            {
                MelraliaKeyEditEventHandler previousHandler = this.m_KeyDownEdit;
                MelraliaKeyEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaKeyEditEventHandler combinedHandler = (MelraliaKeyEditEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_KeyDownEdit, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaKeyEditEventHandler previousHandler = this.m_KeyDownEdit;
                MelraliaKeyEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaKeyEditEventHandler removedHandler = (MelraliaKeyEditEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_KeyDownEdit, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnKeyDownEdit(MelraliaKeyEditEventArgs args)
        {
            if (m_KeyDownEdit != null)
            {
                m_KeyDownEdit(this, args);
            }
        }

        /// <summary>
        /// Returns Handled, so the caller can skip its own processing of the key.
        /// </summary>
        internal bool RaiseKeyDownEdit(string cellId, int row, int col, KeyEventArgs e)
        {
            MelraliaKeyEditEventArgs args = new MelraliaKeyEditEventArgs(cellId, row, col, e);
            OnKeyDownEdit(args);

            return args.Handled;
        }
        #endregion

        #region KeyPressEdit Event

        private MelraliaKeyPressEditEventHandler m_KeyPressEdit;
        public event MelraliaKeyPressEditEventHandler KeyPressEdit
        {
            add
            {
                MelraliaKeyPressEditEventHandler previousHandler = this.m_KeyPressEdit;
                MelraliaKeyPressEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaKeyPressEditEventHandler combinedHandler = (MelraliaKeyPressEditEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_KeyPressEdit, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaKeyPressEditEventHandler previousHandler = this.m_KeyPressEdit;
                MelraliaKeyPressEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaKeyPressEditEventHandler removedHandler = (MelraliaKeyPressEditEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_KeyPressEdit, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnKeyPressEdit(MelraliaKeyPressEditEventArgs args)
        {
            if (m_KeyPressEdit != null)
            {
                m_KeyPressEdit(this, args);
            }
        }

        /// <summary>
        /// Same as RaiseKeyDownEdit for a typed character; returns Handled.
        /// </summary>
        internal bool RaiseKeyPressEdit(string cellId, int row, int col, Char key)
        {
            MelraliaKeyPressEditEventArgs args = new MelraliaKeyPressEditEventArgs(cellId, row, col, key);
            OnKeyPressEdit(args);
            return args.Handled;
        }
        #endregion

        #region KeyUpEdit Event

        private MelraliaKeyEditEventHandler m_KeyUpEdit;
        /// <summary>
        /// KeyUpEdit subscribers run first inside OnKeyUpEdit, before the auto-skip check.
        /// </summary>
        public event MelraliaKeyEditEventHandler KeyUpEdit
        {
            add
            {
                MelraliaKeyEditEventHandler previousHandler = this.m_KeyUpEdit;
                MelraliaKeyEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaKeyEditEventHandler combinedHandler = (MelraliaKeyEditEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_KeyUpEdit, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaKeyEditEventHandler previousHandler = this.m_KeyUpEdit;
                MelraliaKeyEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaKeyEditEventHandler removedHandler = (MelraliaKeyEditEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_KeyUpEdit, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        #region Locale 관련 메소드
        /// <summary>
        /// Index of the culture's decimal separator in the text, or -1 when it is absent; for
        /// "12.50" with "." this is 2.
        /// </summary>
        private int GetDecimalSeparatorPosition(string currentText, NumberFormatInfo info)
        {
            int position = 0;
            position = currentText.IndexOf(GetDecimalSeparator(info));
            return position;
        }

        /// <summary>
        /// Thin wrappers over the matching NumberFormatInfo properties.
        /// </summary>
        private string GetDecimalSeparator(NumberFormatInfo info)
        {
            return info.NumberDecimalSeparator;
        }

        private int GetDecimalDigits(NumberFormatInfo info)
        {
            return info.NumberDecimalDigits;
        }

        private string GetGroupSeparator(NumberFormatInfo info)
        {
            return info.NumberGroupSeparator;
        }

        /// <summary>
        /// Length of the integer part: the separator index when there is one, else the whole
        /// length; "1234.5" and "1234" both give 4.
        /// </summary>
        private int GetNumberPartLength(string numberText, NumberFormatInfo info)
        {
            int position = 0;

            int foundPosition = numberText.IndexOf(GetDecimalSeparator(info));

            if (foundPosition != -1)
            {
                position = foundPosition;
            }
            else
            {
                position = numberText.Length;
            }
            return position;

        }

        /// <summary>
        /// Keeps a leading negative sign when the first character equals the culture's
        /// NegativeSign, then appends every digit, dropping group and decimal separators alike.
        /// "-1,234.50" under an invariant culture becomes "-123450". Empty or blank input returns
        /// an empty string.
        /// </summary>
        private string RemoveFormatting(string formattedText, NumberFormatInfo info, bool padIfEmpty)
        {
            string Text = string.Empty;
            string diecimalPart = string.Empty;

            formattedText = formattedText.Trim();

            if (formattedText != string.Empty)
            {
                if (formattedText[0].ToString() == info.NegativeSign)
                    Text = info.NegativeSign;

                for (int i = 0; i < formattedText.Length; i++)
                {

                    if (Char.IsDigit(formattedText[i]))
                        diecimalPart = diecimalPart + formattedText[i];
                }

                if (diecimalPart == null || diecimalPart == string.Empty)
                {
                    if (padIfEmpty)
                    {
                        diecimalPart = string.Empty;
                    }
                }
                Text = Text + diecimalPart;
            }

            return Text;
        }
        #endregion

        /// <summary>
        /// After notifying subscribers, performs auto-skip. When the current cell has AutoSkip and
        /// its editor is a TextBox, the typed length is compared with the cell's limit. On an exact
        /// match the edit is committed, and an Enter key-down is sent to the grid so it moves on.
        /// </summary>
        protected virtual void OnKeyUpEdit(MelraliaKeyEditEventArgs args)
        {
            if (m_KeyUpEdit != null)
            {
                m_KeyUpEdit(this, args);
            }

            // GetCell resolves the current position to its merged-range anchor, whose style and
            // AutoSkip flag apply.
            Cell cell = GetCell(CurrentCell.RowIndex, CurrentCell.ColIndex);

            bool bRet = false;

            if (cell != null)
            {
                int nRealDataLen = 0;
                int nMaxLen = cell.Style.MaxLength;
                TextBox txtBox = this.CurrentCell.Editor as TextBox;

                if (txtBox != null && cell.AutoSkip)
                {
                    string currentText = txtBox.Text.Trim();

                    // Mask edits drop the punctuation a mask inserts and count what remains, so
                    // "123-45-678" counts 8 against MaxLength.
                    if (cell.CellType == CellTypeEnum.MaskEditBox)
                    {
                        currentText = currentText.Replace("-", "").Replace("/", "").Replace("_", "").Replace(":", "").Replace(",", "").Replace(".", "");
                        nRealDataLen = System.Text.Encoding.ASCII.GetByteCount(currentText);
                    }
                    else if (cell.CellType == CellTypeEnum.CurrencyEditBox)
                    {
                        // Currency cells use their own limits: NumberDigits for whole digits and
                        // DecimalDigits for the fraction, both filled from the layout in
                        // GeneratorCellInfo.
                        int numDigits = cell.Style.NumberDigits;
                        int decDigits = cell.Style.DecimalDigits;
                        int decPos = 0;
                        string decimalPart = string.Empty;
                        string numPart = currentText;
                        NumberFormatInfo numFormatInfo = cell.NumberFormatInfo;

                        if (decDigits > 0)
                        {
                            decPos = GetDecimalSeparatorPosition(currentText, numFormatInfo);

                            // A separator past the first character means the fraction is being
                            // typed, so the limit becomes DecimalDigits. When the fraction fits
                            // the culture's digit count, the count is its length: for "12.34" the
                            // substring starts after index 2 and has length 5-2-1 = 2.
                            if (decPos > 0)
                            {
                                decimalPart = numPart = currentText.Substring(decPos + 1, currentText.Length - decPos - GetDecimalSeparator(numFormatInfo).Length);

                                if (decimalPart.Length > GetDecimalDigits(numFormatInfo))
                                {
                                    int removeDigits = decimalPart.Length - GetDecimalDigits(numFormatInfo);
                                    numPart = currentText.Remove(currentText.Length - removeDigits, removeDigits);

                                }

                                nMaxLen = decDigits;
                                nRealDataLen = numPart.Length;

                            }
                            else
                            {
                                // With no usable separator, the unformatted text is measured
                                // against the whole digits plus the fraction digits plus one;
                                // NumberDigits 5 and DecimalDigits 2 give a limit of 8.
                                string text = RemoveFormatting(currentText, numFormatInfo, true);
                                nMaxLen = numDigits + decDigits + 1;
                                nRealDataLen = text.Length;
                            }

                        }
                        else
                        {
                            // With no decimals allowed, group separators drop out and a leading
                            // minus still counts, so "12,345" counts 5 against NumberDigits 5.
                            string text = RemoveFormatting(currentText, numFormatInfo, true);
                            nMaxLen = numDigits;
                            nRealDataLen = text.Length;
                        }
                    }
                    else if (cell.CellType == CellTypeEnum.TextBox)
                    {
                        // Plain text boxes count ASCII bytes, which is one per character under
                        // ASCII encoding, so non-ASCII characters also count one each.
                        currentText = currentText.Trim();
                        nRealDataLen = System.Text.Encoding.ASCII.GetByteCount(currentText);
                    }

                    // Only an exact match triggers the skip; text already longer than the limit
                    // does not move on.
                    if (nRealDataLen == nMaxLen)
                    {
                        // A cell with a data map must hold a value its list accepts. An invalid
                        // entry returns here and leaves the editor open; a valid one closes the
                        // list.
                        if (cell.HasDataMap && popupList != null)
                        {
                            if (!popupList.Validate(currentText))
                            {
                                return;
                            }
                            else
                            {
                                popupList.Hide();
                            }
                        }

                        // ignoreEnterCell is set only around this EndEdit call and restored right
                        // after.
                        if (CurrentCell.IsEditing)
                        {
                            ignoreEnterCell = true;
                            bRet = CurrentCell.EndEdit(false);
                            ignoreEnterCell = false;
                        }
                        // The Enter is sent only when EndEdit reports success. SendMessage
                        // delivers it synchronously to this control, so OnKeyDown moves the
                        // current cell in the Enter direction before this method returns.
                        if (bRet)
                        {
                            NativeMethods.SendMessage(this.Handle, NativeMethods.WM_KEYDOWN, (int)Keys.Enter, 0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns Handled after OnKeyUpEdit has run, including any auto-skip it performed.
        /// </summary>
        internal bool RaiseKeyUpEdit(string cellId, int row, int col, KeyEventArgs e)
        {
            MelraliaKeyEditEventArgs args = new MelraliaKeyEditEventArgs(cellId, row, col, e);
            OnKeyUpEdit(args);
            return args.Handled;
        }
        #endregion

        #region ValidateEdit Event

        private MelraliaValidateEditEventHandler m_ValidateEdit;
        /// <summary>
        /// ValidateEdit subscribers decide through Cancel on the supplied arguments.
        /// </summary>
        public event MelraliaValidateEditEventHandler ValidateEdit
        {
            add
            {
                MelraliaValidateEditEventHandler previousHandler = this.m_ValidateEdit;
                MelraliaValidateEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaValidateEditEventHandler combinedHandler = (MelraliaValidateEditEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_ValidateEdit, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaValidateEditEventHandler previousHandler = this.m_ValidateEdit;
                MelraliaValidateEditEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaValidateEditEventHandler removedHandler = (MelraliaValidateEditEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_ValidateEdit, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        public virtual void OnValidateEdit(MelraliaValidateEditEventArgs args)
        {
            if (m_ValidateEdit != null)
            {
                m_ValidateEdit(this, args);
            }
        }

        /// <summary>
        /// The incoming flag is inverted into Cancel before handlers run, so passing true starts
        /// with Cancel false; whatever value handlers leave is returned.
        /// </summary>
        internal bool RaiseValidateEdit(int row, int col, bool cancel)
        {
            MelraliaValidateEditEventArgs args = new MelraliaValidateEditEventArgs(row, col);
            args.Cancel = !cancel;
            OnValidateEdit(args);

            return args.Cancel;
        }
        #endregion

        #region CellMove Event

        private MelraliaCellMoveEventHandler m_CellMove;
        /// <summary>
        /// CellMove subscribers see the move direction, both ranges and both cell IDs.
        /// </summary>
        public event MelraliaCellMoveEventHandler CellMove
        {
            add
            {
                MelraliaCellMoveEventHandler previousHandler = this.m_CellMove;
                MelraliaCellMoveEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCellMoveEventHandler combinedHandler = (MelraliaCellMoveEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellMove, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaCellMoveEventHandler previousHandler = this.m_CellMove;
                MelraliaCellMoveEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCellMoveEventHandler removedHandler = (MelraliaCellMoveEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellMove, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnCellMove(MelraliaCellMoveEventArgs args)
        {
            if (m_CellMove != null)
            {
                m_CellMove(this, args);
            }
        }
        /// <summary>
        /// Returns Cancel, so a handler can veto a move from oldRg to newRg.
        /// </summary>
        internal bool RaiseCellMove(DirectionType direction, CellRange oldRg, CellRange newRg,
            string oldCellId, string newCellId)
        {
            MelraliaCellMoveEventArgs args = new MelraliaCellMoveEventArgs(direction, oldRg, newRg, oldCellId, newCellId);
            OnCellMove(args);

            return args.Cancel;
        }
        #endregion

        #region CodeHelp Event

        private MelraliaCodeHelpEventHandler m_CodeHelp;
        /// <summary>
        /// CodeHelp carries the action, the help ID and any typed input.
        /// </summary>
        public event MelraliaCodeHelpEventHandler CodeHelp
        {
            add
            {
                MelraliaCodeHelpEventHandler previousHandler = this.m_CodeHelp;
                MelraliaCodeHelpEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCodeHelpEventHandler combinedHandler = (MelraliaCodeHelpEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CodeHelp, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaCodeHelpEventHandler previousHandler = this.m_CodeHelp;
                MelraliaCodeHelpEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCodeHelpEventHandler removedHandler = (MelraliaCodeHelpEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CodeHelp, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnCodeHelp(MelraliaCodeHelpEventArgs args)
        {
            if (m_CodeHelp != null)
            {
                m_CodeHelp(this, args);
            }
        }

        /// <summary>
        /// Returns Cancel; OnKeyUp skips repainting the cell when it is true.
        /// </summary>
        internal bool RaiseCodeHelp(CodeHelpActionEnum action, string cellId, int row, int col, string helpId, string inputData)
        {
            MelraliaCodeHelpEventArgs args = new MelraliaCodeHelpEventArgs(action, cellId, row, col, helpId, inputData);
            OnCodeHelp(args);

            return args.Cancel;
        }
        #endregion

        #region OwnerDrawCell Event

        private MelraliaOwnerDrawCellEventHandler m_OwnerDrawCell;
        /// <summary>
        /// OwnerDrawCell lets subscribers draw a cell themselves.
        /// </summary>
        public event MelraliaOwnerDrawCellEventHandler OwnerDrawCell
        {
            add
            {
                MelraliaOwnerDrawCellEventHandler previousHandler = this.m_OwnerDrawCell;
                MelraliaOwnerDrawCellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaOwnerDrawCellEventHandler combinedHandler = (MelraliaOwnerDrawCellEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_OwnerDrawCell, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaOwnerDrawCellEventHandler previousHandler = this.m_OwnerDrawCell;
                MelraliaOwnerDrawCellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaOwnerDrawCellEventHandler removedHandler = (MelraliaOwnerDrawCellEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_OwnerDrawCell, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        public virtual void OnOwnerDrawCell(MelraliaOwnerDrawCellEventArgs args)
        {
            if (m_OwnerDrawCell != null)
            {
                m_OwnerDrawCell(this, args);
            }
        }

        /// <summary>
        /// Returns Handled, so a handler can take over drawing one cell with the supplied Graphics,
        /// bounds, text and style.
        /// </summary>
        internal bool RaiseOwnerDrawCell(string cellId, int row, int col,
            Graphics g, Rectangle bounds, string text, CellStyle style)
        {
            MelraliaOwnerDrawCellEventArgs args = new MelraliaOwnerDrawCellEventArgs(cellId, row, col, g, bounds, text, style);
            OnOwnerDrawCell(args);

            return args.Handled;
        }
        #endregion

        #region CellValueChanged Event

        private MelraliaCellValueChangedEventHandler m_CellValueChanged;
        /// <summary>
        /// CellValueChanged is suppressed during rollbacks; see ignoreCellValueChanged.
        /// </summary>
        public event MelraliaCellValueChangedEventHandler CellValueChanged
        {
            add
            {
                MelraliaCellValueChangedEventHandler previousHandler = this.m_CellValueChanged;
                MelraliaCellValueChangedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCellValueChangedEventHandler combinedHandler = (MelraliaCellValueChangedEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellValueChanged, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaCellValueChangedEventHandler previousHandler = this.m_CellValueChanged;
                MelraliaCellValueChangedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCellValueChangedEventHandler removedHandler = (MelraliaCellValueChangedEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellValueChanged, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnCellValueChanged(MelraliaCellValueChangedEventArgs args)
        {
            if (m_CellValueChanged != null)
            {
                m_CellValueChanged(this, args);
            }
        }

        /// <summary>
        /// Writes the new value into the bound table first, even while ignoreCellValueChanged is
        /// set, so a rollback also restores the table. The event itself is skipped during a
        /// rollback, and the cell rectangle is repainted in every case.
        /// </summary>
        internal void RaiseCellValueChanged(string cellId, int row, int col, object oldData, object newData)
        {
            SetDataSource(cellId, newData);

            if (!ignoreCellValueChanged)
            {
                MelraliaCellValueChangedEventArgs args = new MelraliaCellValueChangedEventArgs(cellId, row, col, oldData, newData);
                OnCellValueChanged(args);
            }
            this.Invalidate(this.GetCellRect(row, col));

        }
        #endregion

        #region BeforeDropDown Event

        private BeforeDropDownEventHandler m_BeforeDropDown;
        /// <summary>
        /// BeforeDropDown subscribers can tune the list's appearance or cancel it.
        /// </summary>
        public event BeforeDropDownEventHandler BeforeDropDown
        {
            add
            {
                BeforeDropDownEventHandler previousHandler = this.m_BeforeDropDown;
                BeforeDropDownEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    BeforeDropDownEventHandler combinedHandler = (BeforeDropDownEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_BeforeDropDown, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                BeforeDropDownEventHandler previousHandler = this.m_BeforeDropDown;
                BeforeDropDownEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    BeforeDropDownEventHandler removedHandler = (BeforeDropDownEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_BeforeDropDown, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnBeforeDropDown(BeforeDropDownEventArgs e)
        {
            if (m_BeforeDropDown != null)
            {
                this.m_BeforeDropDown(this, e);
            }
        }

        /// <summary>
        /// DropDown does not use this helper; it builds its own arguments so it can read back the
        /// font, height and direction a handler chose.
        /// </summary>
        internal bool RaiseBeforeDropDown(int row, int col, string cellId, Font itemFont, int itemHeight)
        {
            BeforeDropDownEventArgs args = new BeforeDropDownEventArgs(row, col, cellId, itemFont, itemHeight);
            OnBeforeDropDown(args);
            return args.Cancel;
        }
        #endregion

        #region PopUpListCompleted Event

        private PopUpListCompletedEventHandler m_PopUpListCompleted;
        /// <summary>
        /// PopUpListCompleted runs before the chosen value is written, so cancelling it keeps the
        /// old value.
        /// </summary>
        public event PopUpListCompletedEventHandler PopUpListCompleted
        {
            add
            {
                PopUpListCompletedEventHandler previousHandler = this.m_PopUpListCompleted;
                PopUpListCompletedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    PopUpListCompletedEventHandler combinedHandler = (PopUpListCompletedEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_PopUpListCompleted, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                PopUpListCompletedEventHandler previousHandler = this.m_PopUpListCompleted;
                PopUpListCompletedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    PopUpListCompletedEventHandler removedHandler = (PopUpListCompletedEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_PopUpListCompleted, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnPopUpListCompleted(PopUpListCompletedEventArgs args)
        {
            if (m_PopUpListCompleted != null)
            {
                this.m_PopUpListCompleted(this, args);
            }
        }

        /// <summary>
        /// The second overload forwards existing arguments, as List_PopUpListCompleted receives
        /// them from the list.
        /// </summary>
        internal bool RaisePopUpListCompleted(string cellId, string value, string text)
        {
            PopUpListCompletedEventArgs args = new PopUpListCompletedEventArgs(cellId, value, text);
            OnPopUpListCompleted(args);
            return args.Cancel;
        }

        internal bool RaisePopUpListCompleted(PopUpListCompletedEventArgs args)
        {
            OnPopUpListCompleted(args);

            return args.Cancel;
        }
        #endregion

        #region CellClick Event

        private CellEventHandler m_CellClick;
        /// <summary>
        /// CellClick has no cancel.
        /// </summary>
        public event CellEventHandler CellClick
        {
            add
            {
                CellEventHandler previousHandler = this.m_CellClick;
                CellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellEventHandler combinedHandler = (CellEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellClick, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                CellEventHandler previousHandler = this.m_CellClick;
                CellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellEventHandler removedHandler = (CellEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellClick, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnCellClick(CellEventArgs e)
        {
            if (m_CellClick != null)
            {
                m_CellClick(this, e);
            }
        }

        /// <summary>
        /// Raised from OnMouseUp for every accepted click that is not on a link's text.
        /// </summary>
        internal void RaiseCellClick(string cellId, int rowIndex, int colIndex)
        {
            CellEventArgs e = new CellEventArgs(rowIndex, colIndex, cellId);
            OnCellClick(e);
        }
         #endregion

        #region CellButtonClicked Event

        private CellButtonClickedEventHandler m_CellButtonClicked;
        /// <summary>
        /// CellButtonClicked is cancellable.
        /// </summary>
        public event CellButtonClickedEventHandler CellButtonClicked
        {
            add
            {
                CellButtonClickedEventHandler previousHandler = this.m_CellButtonClicked;
                CellButtonClickedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellButtonClickedEventHandler combinedHandler = (CellButtonClickedEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellButtonClicked, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                CellButtonClickedEventHandler previousHandler = this.m_CellButtonClicked;
                CellButtonClickedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellButtonClickedEventHandler removedHandler = (CellButtonClickedEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellButtonClicked, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnCellButtonClicked(CellButtonClickedEventArgs e)
        {
            if (m_CellButtonClicked != null)
            {
                m_CellButtonClicked(this, e);
            }
        }

        /// <summary>
        /// Returns Cancel. OnMouseUp skips writing the button value when it is true; OnKeyUp
        /// ignores it for push buttons.
        /// </summary>
        internal bool RaiseCellButtonClicked(string cellId, int rowIndex, int colIndex, int buttonIndex, CellButton button, bool bChecked)
        {
            CellButtonClickedEventArgs e = new CellButtonClickedEventArgs(cellId, rowIndex, colIndex, buttonIndex, button, bChecked);
            OnCellButtonClicked(e);
            return e.Cancel;
        }
        #endregion

        #region CellInfoChanged Event

        private MelraliaCellInfoChangedEventHandler m_CellInfoChanged;
        /// <summary>
        /// CellInfoChanged is raised through RaiseCellInfoChanged.
        /// </summary>
        public event MelraliaCellInfoChangedEventHandler CellInfoChanged
        {
            add
            {
                MelraliaCellInfoChangedEventHandler previousHandler = this.m_CellInfoChanged;
                MelraliaCellInfoChangedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCellInfoChangedEventHandler combinedHandler = (MelraliaCellInfoChangedEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellInfoChanged, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                MelraliaCellInfoChangedEventHandler previousHandler = this.m_CellInfoChanged;
                MelraliaCellInfoChangedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    MelraliaCellInfoChangedEventHandler removedHandler = (MelraliaCellInfoChangedEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellInfoChanged, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        /// <summary>
        /// Ignored while the CellInfo setter is rebuilding cells. Otherwise subscribers run, any
        /// edit in progress is ended with cancel set, and the affected cell is repainted.
        /// </summary>
        protected virtual void OnCellInfoChanged(MelraliaCellInfoChangedEventArgs e)
        {
            if (!cellInit)
            {
                if (m_CellInfoChanged != null)
                {
                    this.m_CellInfoChanged(this, e);
                }
                CurrentCell.EndEdit(true);
                Invalidate(e.Row, e.Col);
            }
        }

        internal void RaiseCellInfoChanged(string cellId, int row, int col)
        {
            MelraliaCellInfoChangedEventArgs e = new MelraliaCellInfoChangedEventArgs(cellId, row, col);
            OnCellInfoChanged(e);
        }
        #endregion
        
        #region EnterCell Event

        private EventHandler m_EnterCell;
        /// <summary>
        /// EnterCell uses the plain EventHandler signature.
        /// </summary>
        public event EventHandler EnterCell
        {
            add
            {
                EventHandler previousHandler = this.m_EnterCell;
                EventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    EventHandler combinedHandler = (EventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_EnterCell, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                EventHandler previousHandler = this.m_EnterCell;
                EventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    EventHandler removedHandler = (EventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_EnterCell, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        /// <summary>
        /// Disabled grids raise nothing. Otherwise subscribers run, any open list is hidden, and
        /// DropDown opens the list for the new cell when it has a data map, so entering such a cell
        /// shows its choices at once.
        /// </summary>
        protected virtual void OnEnterCell(EventArgs e)
        {
            if (!Enabled)
            {
                return;
            }
            if (m_EnterCell != null)
            {
                this.m_EnterCell(this, e);
            }
            if (popupList != null && popupList.IsVisible)
            {
                popupList.Hide();
            }
            DropDown();
        }

        /// <summary>
        /// Opens the drop-down list for the current cell. Nothing happens when the grid or cell
        /// disallows editing, the cell has no data map, BeforeDropDown cancels, or the cell
        /// supplies no list. Any exception is swallowed.
        /// </summary>
        internal void DropDown()
        {
            try
            {
                if (!this.AllowEditing)
                {
                    return;
                }

                int row = this.CurrentCell.RowIndex;
                int col = this.CurrentCell.ColIndex;
                Cell cell = GetCell(row, col);

                if (!cell.Enabled || !cell.AllowEditing)
                {
                    return;
                }

                if (cell != null && cell.HasDataMap)
                {
                    Font font = this.gridFont.GetDefaultDropDownListItemFont();
                    int itemHeight = GridConstants.DefaultDropDownListItemHeight;

                    // Starts from the grid font and the default item height. Handlers may replace
                    // the item font, height, show direction and size restriction before the list
                    // is configured.
                    BeforeDropDownEventArgs args = new BeforeDropDownEventArgs(cell.Row, cell.Col,
                        cell.CellID, font, itemHeight);

                    OnBeforeDropDown(args);
                    if (!args.Cancel)
                    {
                        Rectangle cellRect = GetCellRect(row, col);

                        // Detaches from the previous list before replacing it, so that list no
                        // longer reports completions to this grid.
                        if (popupList != null)
                        {
                            popupList.PopUpListCompleted -= new PopUpListCompletedEventHandler(List_PopUpListCompleted);
                        }

                        popupList = cell.PopupList;

                        if (popupList != null)
                        {
                            // Configuration order: cell bounds for positioning, the value and text
                            // pairs from the cell's data map, item metrics, the currently selected
                            // value, the source, and only then Show.
                            popupList.PopUpListCompleted += new PopUpListCompletedEventHandler(List_PopUpListCompleted);

                            popupList.SetCellBounds(cellRect);
                            string[] valueData = null;
                            string[] textData = null;
                            cell.GetDataMap(out valueData, out textData);
                            popupList.ItemFont = args.ItemFont;
                            popupList.ItemHeight = args.ItemHeight;
                            popupList.SetSeletedData(cell.CellValue);
                            popupList.SetSource(valueData, textData);
                            popupList.ShowDirection = args.ShowDirection;
                            popupList.IsRestrictSize = args.IsRestrictSize;
                            popupList.Show();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Handles a choice from the list. PopUpListCompleted subscribers may cancel. Otherwise the
        /// value is written to the current cell, and FinishEdit may veto it, which restores the old
        /// value without a CellValueChanged. An AutoSkip cell then moves on by a synthetic Enter
        /// key-down.
        /// </summary>
        private void List_PopUpListCompleted(object sender, PopUpListCompletedEventArgs e)
        {
            OnPopUpListCompleted(e);

            if (!e.Cancel)
            {
                // The old value is read by the cell ID the list reports; the new value is written
                // at the current cell position.
                object oldData = this.GetData(e.CellID);
                object newData = e.Value;

                SetDataEdit(CurrentCell.RowIndex, CurrentCell.ColIndex, newData);
                bool bCancel = RaiseFinishEdit(e.CellID, CurrentCell.RowIndex, CurrentCell.ColIndex, newData, oldData);

                if (bCancel)
                {
                    ignoreCellValueChanged = true;
                    SetDataEdit(CurrentCell.RowIndex, CurrentCell.ColIndex, oldData);
                    ignoreCellValueChanged = false;

                    return;
                }
                else
                {
                    Cell cell = Cells[e.CellID];

                    if (cell != null)
                    {
                        if (cell.AutoSkip)
                        {
                            NativeMethods.SendMessage(this.Handle, NativeMethods.WM_KEYDOWN, (int)Keys.Enter, 0);

                            return;
                        }

                        // Without auto-skip, the cell is repainted to show the chosen value.
                        Invalidate(cell.Row, cell.Col);
                    }
                }
            }
        }

        internal void RaiseEnterCell()
        {
            // EventArgs.Empty carries no position; handlers read Row and Col.
            OnEnterCell(EventArgs.Empty);
        }
        #endregion

        #region BeforeShowCellLabel Event

        private BeforeShowCellLabelEventHandler m_BeforeShowCellLabel;
        /// <summary>
        /// BeforeShowCellLabel lets subscribers change or cancel the hover text.
        /// </summary>
        public event BeforeShowCellLabelEventHandler BeforeShowCellLabel
        {
            add
            {
                BeforeShowCellLabelEventHandler previousHandler = this.m_BeforeShowCellLabel;
                BeforeShowCellLabelEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    BeforeShowCellLabelEventHandler combinedHandler = (BeforeShowCellLabelEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_BeforeShowCellLabel, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                BeforeShowCellLabelEventHandler previousHandler = this.m_BeforeShowCellLabel;
                BeforeShowCellLabelEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    BeforeShowCellLabelEventHandler removedHandler = (BeforeShowCellLabelEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_BeforeShowCellLabel, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnBeforeShowCellLabel(BeforeShowCellLabelEventArgs e)
        {
            if (m_BeforeShowCellLabel != null)
            {
                this.m_BeforeShowCellLabel(this, e);
            }
        }
        #endregion

        #region protected Events

        /// <summary>
        /// Width and height of the layout rectangle from the last parse.
        /// </summary>
        private System.Drawing.Size realSize = System.Drawing.Size.Empty;
        internal bool m_bInitDone = true;
        /// <summary>
        /// Disposable helpers released in Dispose; ViewLayout registers itself here when it is
        /// first created.
        /// </summary>
        ArrayList subComponents = new ArrayList();
        /// <summary>
        /// Pixel caches where -1 means not yet computed. The two current positions are cleared
        /// after each Set*ScrollPixelPos call; the total height and width are filled on first
        /// request.
        /// </summary>
        internal int currentVScrollPixelPosSaved = -1;
        internal int vScrollPixelHeightSaved = -1;
        internal int currentHScrollPixelPosSaved = -1;
        internal int hScrollPixelWidthSaved = -1;

        #endregion

        /// <summary>
        /// Configures a user-painted, double-buffered control that may have a transparent
        /// background and is skipped by Tab.
        /// </summary>
        public OneGridControlBase()
        {
            this.SetStyle(ControlStyles.Selectable, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // Must be set before BackColor is assigned below. The overridden setter always stores
            // Color.Transparent, and Control rejects a transparent back colour unless this style
            // is on.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);

            this.TabStop = false;

            gridPaint = new GridPaint(this);

            this.BackColor = System.Drawing.SystemColors.Window;

            gridFont = new GridFont();
        }

        #region BackgroundColor

        /// <summary>
        /// Reads return the base colour, but any assignment stores Color.Transparent, so the colour
        /// passed in has no effect.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = Color.Transparent;
            }
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Releases, in order: registered subcomponents, the bound DataSet after detaching its
        /// table events, the scroll helper, the merged list, the drop-down list, the hover label
        /// and the memo note.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.SuspendLayout();

                foreach (object subComponent in subComponents)
                {
                    IDisposable dispose = subComponent as IDisposable;
                    if (dispose != null)
                    {
                        dispose.Dispose();
                    }
                }

                if (m_dataSet != null)
                {
                    for (int i = 0; i < m_dataSet.Tables.Count; i++)
                    {
                        this.WireDataTableEvent(m_dataSet.Tables[i], false);
                    }
                    
                    m_dataSet.Dispose();
                    m_dataSet = null;
                }

                if (scrollGrid != null)
                {
                    scrollGrid.Dispose();
                }

                mergedCell = null;

                if (popupList != null)
                {
                    popupList.Dispose();
                    popupList = null;
                }
                if (cellLabel != null)
                {
                    cellLabel.Dispose();
                    cellLabel = null;
                }

                if (m_cellNote != null)
                {
                    m_cellNote.Dispose();
                    m_cellNote = null;
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region DataSource/DataBinding

        /// <summary>
        /// Reports the source according to how it was bound: the first table for DataTable binding,
        /// the DataSet for DataSet binding, otherwise null.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get
            {
                if (m_dataSet != null)
                {
                    if (this.bindingDataType == BindingDataTypeEnum.DataTable)
                    {
                        return this.m_dataSet.Tables[0];
                    }
                    else if (this.bindingDataType == BindingDataTypeEnum.DataSet)
                    {
                        return this.m_dataSet;
                    }
                }

                return null;
            }
            // Values that are neither DataTable nor DataSet, including null, are ignored; Clear
            // with ClearEnum.DataSource unbinds.
            set
            {
                if (value is DataTable)
                {
                    SetDataSource((DataTable)value);
                    return;
                }

                if (value is DataSet)
                {
                    this.SetDataSource((DataSet)value);
                    return;
                }
            }
        }
        #endregion

        #region User Keyboard Action

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public EnterKeyActionEnum EnterKeyAction
        {
            get
            {
                return enterKeyAction;
            }
            set
            {
                if (enterKeyAction != value)
                {
                    enterKeyAction = value;
                }
            }
        }
        #endregion

        #region Context Row

        /// <summary>
        /// Position of the current cell as CurrentCell reports it, which may lie inside a merged
        /// range; GetCurrentCell gives the anchor instead.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int Row
        {
            get
            {
                return this.CurrentCell.RowIndex;
            }

        }
        #endregion

        #region Context Col

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int Col
        {
            get
            {
                return this.CurrentCell.ColIndex;
            }
        }
        #endregion

        #region DefaultSize

        protected override Size DefaultSize
        {
            get
            {
                return new System.Drawing.Size(240, 150);
            }
        }
        #endregion

        #region Control attribute

        /// <summary>
        /// Assigning a new, non-null string rebuilds the grid. Layout is suspended, cellInit
        /// suppresses CellInfoChanged, and the string is parsed. If parsing yields a result,
        /// GeneratorCellInfo replaces rows, columns, cells and merges. A null result leaves the old
        /// grid in place and hasCellInfo unchanged.
        /// </summary>
        [Browsable(true)]
        [Editor(typeof(RDTypeEditor), typeof(UITypeEditor))]
        [Category("OneGrid")]
        [Description("OneGrid 레포트디자이너")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public string CellInfo
        {
            get
            {
                return this.cellInfo;
            }
            set
            {
                if (value != null && this.cellInfo != value)
                {
                    this.SuspendLayout();

                    this.cellInit = true;

                    this.cellInfo = value;

                    if (this._rdImp == null)
                    {
                        this._rdImp = new RDImp();
                    }

                    this._rdInfo = this._rdImp.GetRDCellInfos(this.cellInfo);

                    if (this._rdInfo != null)
                    {
                        GeneratorCellInfo(this._rdInfo);
                        hasCellInfo = true;
                    }

                    this.cellInit = false;

                    // ResumeLayout(false) does not force a layout pass here.
                    this.ResumeLayout(false);
                }
            }
        }
        #endregion
        
        #region Column Count

        [Browsable(false)]
        [Category("OneGrid")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal int ColCount
        {
            get { return this.colCount; }
            set { this.colCount = value; }
        }
        #endregion

        #region Row Count

        [Browsable(false)]
        [Category("OneGrid")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal int RowCount
        {
            get { return this.rowCount; }
            set { this.rowCount = value; }
        }
        #endregion

        #region Vertical/Horizontal scroll bar

        /// <summary>
        /// Hide the base scrollbar flags from the designer and property grid while passing reads
        /// and writes straight through.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal new bool VScroll
        {
            get
            {
                return base.VScroll;
            }
            set
            {
                base.VScroll = value;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal new bool HScroll
        {
            get
            {
                return base.HScroll;
            }
            set
            {
                base.HScroll = value;
            }
        }
        #endregion

        #region Scrolling 및 크기조정에 대한 Classes

        /// <summary>
        /// Created on first use and registered in subComponents, so Dispose releases it.
        /// </summary>
        internal GridViewLayout ViewLayout
        {
            get
            {
                if (gridViewLayout == null)
                {
                    gridViewLayout = new GridViewLayout(this);
                    subComponents.Add(gridViewLayout);
                }
                return gridViewLayout;
            }
        }

        /// <summary>
        /// Created on first use; Dispose releases it directly.
        /// </summary>
        internal GridScroll ScrollGrid
        {
            get
            {
                if (scrollGrid == null)
                {
                    scrollGrid = new GridScroll(this);
                }
                return scrollGrid;
            }
        }

        /// <summary>
        /// Created on first use and never null afterwards, so callers may dereference it freely.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal CurrentCell CurrentCell
        {
            get
            {
                if (currentCell == null)
                {
                    currentCell = new CurrentCell(this);
                }
                return currentCell;
            }
        }
        #endregion

        #region UseMemo
        /// <summary>
        /// Enables memo features: the corner mark and note in OnMouseMove, and the memo items in
        /// the right-click menu, which also require the cell's own UseMemo.
        /// </summary>
        public bool UseMemo
        {
            get { return m_useMemo; }
            set
            {
                m_useMemo = value;
            }
        }
        #endregion

        #region AllowEditing

        /// <summary>
        /// Grid-wide switch. Editing, drop-downs, button toggles and code help also require the
        /// cell's own AllowEditing.
        /// </summary>
        public bool AllowEditing
        {
            get
            {
                return m_allowEditing;
            }
            set
            {
                m_allowEditing = value;
            }
        }
        #endregion

        #region ShowCellLabel

        [Browsable(false)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool ShowCellLabel
        {
            get
            {
                return m_showCellLabel;
            }
            set
            {
                m_showCellLabel = value;
            }
        }
        #endregion

        #region Context IsEditing

        /// <summary>
        /// True only while the current cell reports an edit in progress.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsEditing
        {
            get
            {
                if (this.CurrentCell != null && this.CurrentCell.IsEditing)
                {
                    return true;
                }

                return false;
            }
        }
        #endregion

        #region Context TopRowIndex

        /// <summary>
        /// Reads return the scroll helper's top row; writes go through SetTopRow, which clamps and
        /// scrolls.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int TopRowIndex
        {
            get { return ScrollGrid.m_nTopRow; }
            set { SetTopRow(value); }
        }
        #endregion

        #region Context LeftColIndex

        /// <summary>
        /// Same as TopRowIndex for the leftmost scrollable column.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int LeftColIndex
        {
            get { return ScrollGrid.m_nLeftCol; }
            set { SetLeftCol(value); }
        }
        #endregion

        #region Context RightColIndex

        /// <summary>
        /// Last column or row the view layout computes as visible.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int RightColIndex
        {
            get
            {
                return ViewLayout.LastVisibleCol;
            }
        }
        #endregion

        #region Context BottomRowIndex

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public int BottomRowIndex
        {
            get
            {
                return ViewLayout.LastVisibleRow;
            }
        }
        #endregion

        #region GridBounds

        /// <summary>
        /// Returns the override when one is set, otherwise the client rectangle. Changing it resets
        /// the view layout and raises GridBoundChanged, whose handler resets the layout again.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal Rectangle GridBounds
        {
            get
            {
                if (bounds.IsEmpty)
                {
                    return ClientRectangle;
                }
                else
                {
                    return bounds;
                }
            }
            set
            {
                if (bounds != value)
                {
                    bounds = value;
                    ViewLayout.Reset();
                    int r = ViewLayout.LastVisibleRow;
                    OnGridBoundChanged(EventArgs.Empty);
                }
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        internal bool HasGridBounds
        {
            get
            {
                return !bounds.IsEmpty;
            }
        }

        /// <summary>
        /// Meaningful only between BeginUpdate and EndUpdate; outside an update it reads as empty.
        /// </summary>
        internal Rectangle InvalidBounds
        {
            get
            {
                if (!Updating)
                {
                    return Rectangle.Empty;
                }
                return invalidRect;
            }
            set
            {
                invalidRect = value;
            }
        }
        #endregion

        #region Cell

        /// <summary>
        /// Created on first access, so the property itself never returns null.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public CellCollection Cells
        {
            get
            {
                if (cells == null)
                {
                    cells = new CellCollection();
                }
                return cells;
            }
        }
        #endregion

        #region Rows

        internal RowCollection Rows
        {
            get
            {
                if (rows == null)
                {
                    rows = new RowCollection();
                }
                return rows;
            }
        }
        #endregion

        #region Cols

        internal ColumnCollection Cols
        {
            get
            {
                if (cols == null)
                {
                    cols = new ColumnCollection();
                }
                return cols;
            }
        }
        #endregion

        #region OptimizeInsertRemoveCells

        /// <summary>
        /// When true, OnBeforePaint widens the invalid rectangle to whole-cell bounds before
        /// repainting.
        /// </summary>
        [DefaultValue(false)]
        internal virtual bool OptimizeInsertRemoveCells
        {
            get
            {
                return this.optimizeInsertRemoveCells;
            }
            set
            {
                this.optimizeInsertRemoveCells = value;
            }
        }
        #endregion

        #region ScrollableGridRangeInfo

        /// <summary>
        /// Range from the first scrollable row and column to RowCount and ColCount.
        /// </summary>
        [Browsable(false)]
        internal CellRange ScrollableGridRangeInfo
        {
            get
            {
                return CellRange.Cells(GetFirstScrollableRow(), GetFirstScrollableCol(),
                    this.RowCount, this.ColCount);
            }
        }
        #endregion

        /// <summary>
        /// Default is F2; changing it changes both IsInputKey and OnKeyUp.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public Keys SCKey_HelpWindow
        {
            get { return scKey_HelpWindow; }
            set { scKey_HelpWindow = value; }
        }

        #region GetCurrentCell
        /// <summary>
        /// Return row, col index of current cell.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        internal void GetCurrentCell(out int row, out int col)
        {
            int _row = this.Row;
            int _col = this.Col;

            // Positions at or beyond the first real row and column map to their merged-range
            // anchor. Current (3,4), inside a range covering rows 2 to 3 and columns 3 to 5, gives
            // (2,3). Placeholder indices are returned unchanged.
            if (_row >= FixedRow && _col >= FixedCol)
            {
                CellRange rg = GetCellRange(_row, _col);

                if (!rg.IsSingleCell)
                {
                    row = rg.Top;
                    col = rg.Left;
                }
                else
                {
                    row = this.Row;
                    col = this.Col;
                }
            }
            else
            {
                row = this.Row;
                col = this.Col;
            }
        }

        internal CellRange GetCurrentCellRange(out int row, out int col)
        {
            int _row = this.Row;
            int _col = this.Col;

            if (_row >= FixedRow && _col >= FixedCol)
            {
                CellRange rg = GetCellRange(_row, _col);

                if (!rg.IsSingleCell)
                {
                    row = rg.Top;
                    col = rg.Left;
                }
                else
                {
                    row = this.Row;
                    col = this.Col;
                }
            }
            else
            {
                row = this.Row;
                col = this.Col;
            }

            // Returns the range of the anchor, which is either the whole merged range or the
            // single cell.
            return GetCellRange(row, col);
        }
        #endregion

        #region GetCell by Row, Col

        /// <summary>
        /// Negative indices return null. Positions inside a merged range return the anchor cell, so
        /// every covered position shares one Cell object.
        /// </summary>
        public Cell GetCell(int row, int col)
        {
            if (this.Cells == null)
            {
                return null;
            }

            if (row < 0 || col < 0)
            {
                return null;
            }

            CellRange rg = GetCellRange(row, col);

            if (!rg.IsSingleCell)
            {
                row = rg.Top;
                col = rg.Left;
            }

            return this.Cells[row, col];
        }

        /// <summary>
        /// 병합 여부와 관계없이 지정한 row, col에 저장된 Cell을 반환함.
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <returns></returns>
        internal Cell GetOrginCell(int row, int col)
        {
            return this.Cells[row, col];
        }
        #endregion

        #region GetCell by cellId

        public Cell GetCell(string cellId)
        {
            return this.FindCell(cellId);
        }
        #endregion

        #region Locator

        /// <summary>
        /// Always 1, the first column after the placeholder.
        /// </summary>
        internal int GetFirstCol()
        {
            return 1;
        }

        /// <summary>
        /// First column in the row whose cell can take focus, scanning from 1; -1 when the row has
        /// none.
        /// </summary>
        internal int GetFirstCol(int rowIndex)
        {
            for (int j = 1; j < this.Cols.Count; j++)
            {
                if (IsValidFocusCell(rowIndex, j))
                {
                    return j;
                }
            }

            return -1;
        }

        /// <summary>
        /// Top-most row holding any focusable cell, scanning row by row, left to right; -1 if the
        /// grid has none.
        /// </summary>
        internal int GetFirstRow()
        {
            for (int i = 1; i < this.Rows.Count; i++)
            {
                for (int j = 1; j < this.Cols.Count; j++)
                {
                    if (IsValidFocusCell(i, j))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        internal int GetFirstRow(int colIndex)
        {
            for (int i = 1; i < this.Rows.Count; i++)
            {
                if (IsValidFocusCell(i, colIndex))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Highest column index, whether or not its cells can take focus.
        /// </summary>
        internal int GetLastCol()
        {
            return this.Cols.Count - 1;
        }

        /// <summary>
        /// Scans right to left and stops before the placeholder column; -1 when no cell in the row
        /// can take focus.
        /// </summary>
        internal int GetLastCol(int rowIndex)
        {
            for (int j = this.Cols.Count - 1; j > 0; j--)
            {
                if (IsValidFocusCell(rowIndex, j))
                {
                    return j;
                }
            }

            return -1;
        }

        /// <summary>
        /// Bottom-most row holding a focusable cell; -1 when there is none.
        /// </summary>
        internal int GetLastRow()
        {
            for (int i = this.Rows.Count - 1; i > 0; i--)
            {
                for (int j = 0; j < this.Cols.Count; j++)
                {
                    if (IsValidFocusCell(i, j))
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        internal int GetLastRow(int colIndex)
        {
            for (int i = this.Rows.Count; i > 0; i--)
            {
                if (IsValidFocusCell(i, colIndex))
                {
                    return i;
                }
            }

            return -1;
        }

        /// <summary>
        /// Compares the anchor of the last focusable cell in the last focusable row with the
        /// current position. With no focusable row, GetLastRow gives -1, GetLastCol(-1) also gives
        /// -1, and the result is false unless the current cell sits at (-1,-1).
        /// </summary>
        public bool IsLastCell
        {
            get
            {
                int lastRow = GetLastRow();
                int lastCol = GetLastCol(lastRow);

                CellRange rg = GetCellRange(lastRow, lastCol);
                if (!rg.IsSingleCell)
                {
                    lastRow = rg.Top;
                    lastCol = rg.Left;
                }

                if (lastRow == this.CurrentCell.RowIndex
                    && lastCol == this.CurrentCell.ColIndex)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// True when the current row is the bottom-most row holding a focusable cell.
        /// </summary>
        public bool IsLastRow
        {
            get
            {
                int lastRow = GetLastRow();

                return lastRow == this.CurrentCell.RowIndex;
            }
        }
        #endregion

        #region QueryNextCurrentCellPosition Event

        private GridQueryNextCurrentCellPositionEventHandler m_QueryNextCurrentCellPosition;
        /// <summary>
        /// Internal hook that lets other grid code override navigation: a handler sets Handled and
        /// supplies the target indices and Result.
        /// </summary>
        internal event GridQueryNextCurrentCellPositionEventHandler QueryNextCurrentCellPosition
        {
            add
            {
                GridQueryNextCurrentCellPositionEventHandler previousHandler = this.m_QueryNextCurrentCellPosition;
                GridQueryNextCurrentCellPositionEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    GridQueryNextCurrentCellPositionEventHandler combinedHandler = (GridQueryNextCurrentCellPositionEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_QueryNextCurrentCellPosition, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                GridQueryNextCurrentCellPositionEventHandler previousHandler = this.m_QueryNextCurrentCellPosition;
                GridQueryNextCurrentCellPositionEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    GridQueryNextCurrentCellPositionEventHandler removedHandler = (GridQueryNextCurrentCellPositionEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_QueryNextCurrentCellPosition, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnQueryNextCurrentCellPosition(GridQueryNextCurrentCellPositionEventArgs e)
        {
            if (m_QueryNextCurrentCellPosition != null)
            {
                this.m_QueryNextCurrentCellPosition(this, e);
            }
        }

        /// <summary>
        /// When a handler marked the arguments handled, it decides the target and the return value;
        /// otherwise QueryNextEnabledCell applies the built-in rules.
        /// </summary>
        internal bool GetNextCurrentCellPosition(DirectionType direction, ref int rowIndex, ref int colIndex)
        {
            GridQueryNextCurrentCellPositionEventArgs e = new GridQueryNextCurrentCellPositionEventArgs(direction, rowIndex, colIndex);
            OnQueryNextCurrentCellPosition(e);

            if (e.Handled)
            {
                rowIndex = e.RowIndex;
                colIndex = e.ColIndex;

                return e.Result;
            }
            else
            {
                return QueryNextEnabledCell(direction, ref rowIndex, ref colIndex);
            }
        }

        /// <summary>
        /// Returns true and writes the indices back when the move is allowed. Down, Left and Right
        /// only check the passed index against RowCount, FixedCol or ColCount and return it
        /// unchanged: Down from row 5 with RowCount 11 returns true with row 5. Up may step the row
        /// index first and succeeds only if the index ends greater than FixedRow.
        /// </summary>
        internal bool QueryNextEnabledCell(DirectionType direction, ref int rowIndex, ref int colIndex)
        {
            bool finishLoop = false;

            //Row 및 Col Index 백업
            int tempRowIndex = rowIndex;
            int tempColIndex = colIndex;

            CellRange rg = GetCellRange(rowIndex, colIndex);
            switch (direction)
            {
                case DirectionType.Up:
                    if (tempRowIndex > FixedRow)
                    {
                        // && binds tighter than ||, so the loop runs while the row is above the
                        // first real row and has zero height, or while it differs from the top of
                        // the starting range.
                        while (tempRowIndex > FixedRow && GetRowHeight(tempRowIndex) == 0 || rg.Top != tempRowIndex)
                        {
                            tempRowIndex--;
                        }
                        if (tempRowIndex > FixedRow)
                        {
                            finishLoop = true;
                        }
                    }
                    break;

                case DirectionType.Down:
                    int rowCount = this.RowCount;
                    if (tempRowIndex <= rowCount)
                    {
                        finishLoop = true;
                    }
                    break;

                case DirectionType.Left:
                    if (tempColIndex >= FixedCol)
                    {
                        finishLoop = true;
                    }
                    break;

                case DirectionType.Right:
                    int colCount = this.ColCount;
                    if (tempColIndex <= colCount)
                    {
                        finishLoop = true;
                    }
                    break;
            }

            if (finishLoop)
            {
                rowIndex = tempRowIndex;
                colIndex = tempColIndex;
            }
            return finishLoop;
        }
        #endregion

        /// <summary>
        /// Clamps the stored top row and left column to the first scrollable indices, rebuilds the
        /// view layout, records that initialization ran and recomputes the scrollbars. InitLayout
        /// calls it once; derived grids may call it again.
        /// </summary>
        public virtual void Initialize()
        {
            int firstCol = GetFirstScrollableCol();
            int firstRow = GetFirstScrollableRow();

            ScrollGrid.m_nLeftCol = Math.Max(firstCol, ScrollGrid.m_nLeftCol);
            ScrollGrid.m_nTopRow = Math.Max(firstRow, ScrollGrid.m_nTopRow);

            ViewLayout.Reset();
            this.initialized = true;

            UpdateScrollBars();
        }

        protected override void InitLayout()
        {
            if (!initialized)
            {
                Initialize();
            }
            base.InitLayout();
        }

        /// <summary>
        /// Exposes the protected Control.UpdateStyles to other grid code.
        /// </summary>
        internal void UpdateStyles()
        {
            base.UpdateStyles();
        }

        #region Horizontal Pixel based Scrolling

        /// <summary>
        /// Switching the mode discards any partial-column offset and recomputes the scrollbars.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal bool HScrollPixel
        {
            get
            {
                return hPixelScroll;
            }
            set
            {
                if (hPixelScroll != value)
                {
                    hPixelScroll = value;
                    hScrollPixelDelta = 0;
                    UpdateScrollBars();
                }
            }
        }

        internal int hScrollPixelDelta
        {
            get
            {
                return _hScrollPixelDelta;
            }
            set
            {
                _hScrollPixelDelta = value;
            }
        }

        internal int GetCurrentHScrollPixelDelta()
        {
            return hScrollPixelDelta;
        }

        /// <summary>
        /// Cached value: the width of columns 0 to LeftColIndex-1 plus the partial offset. With
        /// widths 0, 80 and 60 for columns 0 to 2, LeftColIndex 3 and a 10-pixel offset, the
        /// position is 150.
        /// </summary>
        internal int GetCurrentHScrollPixelPos()
        {
            if (currentHScrollPixelPosSaved != -1)
            {
                return currentHScrollPixelPosSaved;
            }

            currentHScrollPixelPosSaved = ColIndexToHScrollPixelPos(this.LeftColIndex) + hScrollPixelDelta;
            return currentHScrollPixelPosSaved;
        }

        /// <summary>
        /// Clamps the request between the first non-frozen column's position and the total width
        /// minus one page, then scrolls by the difference in the needed direction. With total width
        /// 1000 and LargeChange 300, a request of 900 becomes 700. The cached position is cleared
        /// afterwards.
        /// </summary>
        internal void SetCurrentHScrollPixelPos(int pixelPos)
        {
            int minimum = GetHScrollPixelMinimum();
            pixelPos = Math.Max(Math.Min(pixelPos, GetHScrollPixelWidth() - HScrollBar.LargeChange), minimum);

            int currentPixelPos = GetCurrentHScrollPixelPos();

            if (pixelPos < currentPixelPos)
            {
                ScrollGrid.DoPixelScroll(DirectionType.Left, currentPixelPos - pixelPos);
            }
            else if (pixelPos > currentPixelPos)
            {
                ScrollGrid.DoPixelScroll(DirectionType.Right, pixelPos - currentPixelPos);
            }

            currentHScrollPixelPosSaved = -1;
        }

        /// <summary>
        /// With no frozen columns this is the position of column 1, which is the width of the
        /// zero-width placeholder, so 0.
        /// </summary>
        internal int GetHScrollPixelMinimum()
        {
            return ColIndexToHScrollPixelPos(InternalGetFrozenCols() + 1);
        }

        /// <summary>
        /// Uses actual column widths, while the vertical counterpart sums visible row heights.
        /// </summary>
        internal virtual int ColIndexToHScrollPixelPos(int colIndex)
        {
            return ViewLayout.GetColRangeWidth(0, colIndex - 1, CellSizeKind.ActualSize);
        }

        /// <summary>
        /// Internal notifications raised through RaiseHScrollPixelPosChanged and
        /// RaiseVScrollPixelPosChanged.
        /// </summary>
        internal event ScrollPositionChangedEventHandler HScrollPixelPosChanged;
        internal event ScrollPositionChangedEventHandler VScrollPixelPosChanged;

        protected virtual void OnHScrollPixelPosChanged(ScrollPositionChangedEventArgs e)
        {
            if (HScrollPixelPosChanged != null)
            {
                HScrollPixelPosChanged(this, e);
            }
        }

        internal void RaiseHScrollPixelPosChanged(bool success)
        {
            ScrollPositionChangedEventArgs e = new ScrollPositionChangedEventArgs(success);
            OnHScrollPixelPosChanged(e);
        }

        protected virtual void OnVScrollPixelPosChanged(ScrollPositionChangedEventArgs e)
        {
            if (VScrollPixelPosChanged != null)
            {
                VScrollPixelPosChanged(this, e);
            }
        }

        internal void RaiseVScrollPixelPosChanged(bool success)
        {
            ScrollPositionChangedEventArgs e = new ScrollPositionChangedEventArgs(success);
            OnVScrollPixelPosChanged(e);
        }


        /// <summary>
        /// Hides an open drop-down list before scrolling, because the list was positioned from the
        /// cell's bounds when it opened.
        /// </summary>
        protected override void OnVerticalScroll(ScrollEventArgs e)
        {
            if (popupList != null && popupList.IsVisible)
            {
                popupList.Hide();
            }

            base.OnVerticalScroll(e);
        }

        /// <summary>
        /// Same for horizontal scrolling.
        /// </summary>
        protected override void OnHorizontalScroll(ScrollEventArgs e)
        {
            if (popupList != null && popupList.IsVisible)
            {
                popupList.Hide();
            }
            
            base.OnHorizontalScroll(e);
        }

        #region VertScrollPixelPosChanging event

        private ScrollPositionChangingEventHandler m_VScrollPixelPosChanging;
        /// <summary>
        /// Cancellable notice before a vertical pixel move; RaiseVScrollPixelPosChanging reports
        /// whether to proceed.
        /// </summary>
        internal event ScrollPositionChangingEventHandler VScrollPixelPosChanging
        {
            add
            {
                ScrollPositionChangingEventHandler previousHandler = this.m_VScrollPixelPosChanging;
                ScrollPositionChangingEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    ScrollPositionChangingEventHandler combinedHandler = (ScrollPositionChangingEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_VScrollPixelPosChanging, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                ScrollPositionChangingEventHandler previousHandler = this.m_VScrollPixelPosChanging;
                ScrollPositionChangingEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    ScrollPositionChangingEventHandler removedHandler = (ScrollPositionChangingEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_VScrollPixelPosChanging, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }
        #endregion

        #region HScrollPixelPosChanging event
        private ScrollPositionChangingEventHandler m_HScrollPixelPosChanging;
        /// <summary>
        /// Horizontal counterpart of VScrollPixelPosChanging.
        /// </summary>
        internal event ScrollPositionChangingEventHandler HScrollPixelPosChanging
        {
            add
            {
                ScrollPositionChangingEventHandler previousHandler = this.m_HScrollPixelPosChanging;
                ScrollPositionChangingEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    ScrollPositionChangingEventHandler combinedHandler = (ScrollPositionChangingEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_HScrollPixelPosChanging, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                ScrollPositionChangingEventHandler previousHandler = this.m_HScrollPixelPosChanging;
                ScrollPositionChangingEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    ScrollPositionChangingEventHandler removedHandler = (ScrollPositionChangingEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_HScrollPixelPosChanging, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnVScrollPixelPosChanging(ScrollPositionChangingEventArgs e)
        {
            if (m_VScrollPixelPosChanging != null)
            {
                this.m_VScrollPixelPosChanging(this, e);
            }
        }

        /// <summary>
        /// Returns the inverse of Cancel, so true means go ahead, unlike the other Raise methods,
        /// which return Cancel itself.
        /// </summary>
        internal bool RaiseVScrollPixelPosChanging(int pos)
        {
            ScrollPositionChangingEventArgs e = new ScrollPositionChangingEventArgs(pos);
            OnVScrollPixelPosChanging(e);
            return !e.Cancel;
        }

        protected virtual void OnHScrollPixelPosChanging(ScrollPositionChangingEventArgs e)
        {
            if (m_HScrollPixelPosChanging != null)
            {
                this.m_HScrollPixelPosChanging(this, e);
            }
        }
        /// <summary>
        /// Horizontal version with the same polarity.
        /// </summary>
        internal bool RaiseHScrollPixelPosChanging(int pos)
        {
            ScrollPositionChangingEventArgs e = new ScrollPositionChangingEventArgs(pos);
            OnHScrollPixelPosChanging(e);
            return !e.Cancel;
        }
        #endregion

        /// <summary>
        /// Total width of all columns reached from index 0 through GetNextColIndex, computed once
        /// and then kept in hScrollPixelWidthSaved.
        /// </summary>
        internal virtual int GetHScrollPixelWidth()
        {
            if (this.hScrollPixelWidthSaved == -1)
            {
                int pixelWidth = 0;

                int i = 0;
                do
                {
                    pixelWidth += GetColWidth(i);
                }
                while (ScrollGrid.GetNextColIndex(ref i));

                this.hScrollPixelWidthSaved = pixelWidth;
            }

            return this.hScrollPixelWidthSaved;
        }

        /// <summary>
        /// Walks columns from 0, recording the offset into each before adding its width, and stops
        /// at the first non-frozen column whose right edge passes pixelPos. Widths 0, 80, 60 and
        /// position 100 give column 2 with delta 20. A negative result resets to the first
        /// non-frozen column with delta 0.
        /// </summary>
        internal virtual void HScrollPixelPosToColIndex(int pixelPos, out int colIndex, out int pixelDelta)
        {
            int frozenCols = InternalGetFrozenCols();

            int pixelPosWalk = 0;

            colIndex = 0;
            pixelDelta = 0;

            int i = 0;
            do
            {
                pixelDelta = pixelPos - pixelPosWalk;
                pixelPosWalk += GetColWidth(i);

                if (pixelPosWalk > pixelPos && i > frozenCols)
                {
                    colIndex = i;
                    break;
                }
            }
            while (ScrollGrid.GetNextColIndex(ref i));

            if (pixelDelta < 0)
            {
                pixelDelta = 0;
                colIndex = frozenCols + 1;
            }
        }

        /// <summary>
        /// Scrolls a cell rectangle into the horizontal scroll area and reports whether anything
        /// applied. A cell cut off on the left is aligned to the area's left edge. One cut off on
        /// the right and narrower than the area is aligned to its right edge. A cell fully inside
        /// returns false.
        /// </summary>
        internal virtual bool HScrollPixelScrollInView(Rectangle r)
        {
            int currentPos = this.GetCurrentHScrollPixelPos();

            //if covering left partial
            if (r.Left < ViewLayout.ScrollAreaBounds.Left)
            {
                //scroll in the negative direction
                SetCurrentHScrollPixelPos(currentPos + r.Left - ViewLayout.ScrollAreaBounds.Left);

                return true;
            }
            else
            {
                //if covering right partial
                if (r.Right > ViewLayout.ScrollAreaBounds.Right)
                {
                    //if overall width of range is less than the scroll area, bring it all into view
                    if (r.Width < ViewLayout.ScrollAreaBounds.Width)
                    {
                        //scroll in the positive direction
                        SetCurrentHScrollPixelPos(currentPos + r.Right - ViewLayout.ScrollAreaBounds.Right);
                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Reached only for a cell at least as wide as the area that overflows on the right. It
            // is left-aligned when it starts past the area's right edge, and true is returned
            // either way.
            if (r.Right > ViewLayout.ScrollAreaBounds.Right)
            {
                if (r.Width < ViewLayout.ScrollAreaBounds.Width || r.Left > ViewLayout.ScrollAreaBounds.Right)
                {
                    SetCurrentHScrollPixelPos(currentPos + r.Left - ViewLayout.ScrollAreaBounds.Left);
                }
                return true;
            }
            return false;
        }
        #endregion

        #region Vertical Pixel based Scrolling

        /// <summary>
        /// Switching the mode discards the partial-row offset and recomputes the scrollbars.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal bool VScrollPixel
        {
            get
            {
                return vPixelScroll;
            }
            set
            {
                if (vPixelScroll != value)
                {
                    vPixelScroll = value;
                    vScrollPixelDelta = 0;
                    UpdateScrollBars();
                }
            }
        }

        /// <summary>
        /// Sets the mode flag only, without resetting the offset or touching the scrollbars.
        /// </summary>
        protected void InternalSetVScrollPixel(bool value)
        {
            vPixelScroll = value;
        }

        internal int vScrollPixelDelta
        {
            get
            {
                return _vScrollPixelDelta;
            }
            set
            {
                _vScrollPixelDelta = value;
            }
        }

        internal int GetCurrentVScrollPixelDelta()
        {
            return vScrollPixelDelta;
        }

        /// <summary>
        /// Cached value: the visible height of rows 0 to TopRowIndex-1 plus the partial offset.
        /// </summary>
        internal int GetCurrentVScrollPixelPos()
        {
            if (currentVScrollPixelPosSaved != -1)
            {
                return currentVScrollPixelPosSaved;
            }

            currentVScrollPixelPosSaved = RowIndexToVScrollPixelPos(this.TopRowIndex) + vScrollPixelDelta;
            return currentVScrollPixelPosSaved;
        }

        /// <summary>
        /// Jumps straight to a pixel position by converting it into a top row and offset, without
        /// scrolling the window. The local variable shadows the property, so the property is
        /// written through this.
        /// </summary>
        internal void InternalSetCurrentVScrollPixelPos(int pixelPos)
        {
            int rowIndex, vScrollPixelDelta;
            VScrollPixelPosToRowIndex(pixelPos, out rowIndex, out vScrollPixelDelta);
            InternalSetTopRow(rowIndex);
            this.vScrollPixelDelta = vScrollPixelDelta;
        }

        /// <summary>
        /// Horizontal counterpart.
        /// </summary>
        internal void InternalSetCurrentHScrollPixelPos(int pixelPos)
        {
            int colIndex, hScrollPixelDelta;
            HScrollPixelPosToColIndex(pixelPos, out colIndex, out hScrollPixelDelta);
            InternalSetLeftCol(colIndex);
            this.hScrollPixelDelta = hScrollPixelDelta;
        }

        /// <summary>
        /// Clamps as the horizontal version does. An equal position goes to the Down branch with
        /// distance 0, and any exception from the scroll is swallowed before the cache is cleared.
        /// </summary>
        internal void SetCurrentVScrollPixelPos(int pixelPos)
        {
            int minimum = GetVScrollPixelMinimum();
            pixelPos = Math.Max(Math.Min(pixelPos, GetVScrollPixelHeight() - VScrollBar.LargeChange), minimum);

            try
            {
                int currentPixelPos = GetCurrentVScrollPixelPos();
                if (pixelPos < currentPixelPos)
                {
                    ScrollGrid.DoPixelScroll(DirectionType.Up, currentPixelPos - pixelPos);
                }
                else
                {
                    ScrollGrid.DoPixelScroll(DirectionType.Down, pixelPos - currentPixelPos);
                }
            }
            catch (System.Exception)
            {
            }

            currentVScrollPixelPosSaved = -1;
        }

        internal int GetVScrollPixelMinimum()
        {
            return RowIndexToVScrollPixelPos(InternalGetFrozenRows() + 1);
        }

        /// <summary>
        /// Sums the visible heights of rows 0 to rowIndex-1, so row 1 maps to 0 because row 0 is
        /// the zero-height placeholder.
        /// </summary>
        public virtual int RowIndexToVScrollPixelPos(int rowIndex)
        {
            return ViewLayout.GetRowRangeHeight(0, rowIndex - 1, CellSizeKind.VisibleSize);
        }

        /// <summary>
        /// Total height, computed once by walking rows through GetNextRowIndex and then cached.
        /// </summary>
        internal virtual int GetVScrollPixelHeight()
        {
            if (this.vScrollPixelHeightSaved == -1)
            {
                int pixelHeight = 0;

                int i = 0;
                do
                {
                    pixelHeight += GetRowHeight(i);
                }
                while (ScrollGrid.GetNextRowIndex(ref i));

                this.vScrollPixelHeightSaved = pixelHeight;
            }

            return this.vScrollPixelHeightSaved;
        }

        /// <summary>
        /// Row counterpart of HScrollPixelPosToColIndex, but it returns as soon as the row is
        /// found, so the fallback after the loop runs only when the walk reaches the end. Heights
        /// 0, 22, 22 and position 30 give row 2 with delta 8.
        /// </summary>
        internal virtual void VScrollPixelPosToRowIndex(int pixelPos, out int rowIndex, out int pixelDelta)
        {
            int frozenRows = InternalGetFrozenRows();
            int pixelPosWalk = 0;

            rowIndex = 0;
            pixelDelta = 0;

            int i = 0;
            do
            {
                pixelDelta = pixelPos - pixelPosWalk;
                pixelPosWalk += GetRowHeight(i);
                if (pixelPosWalk > pixelPos && i > frozenRows)
                {
                    rowIndex = i;
                    return;
                }
            }
            while (ScrollGrid.GetNextRowIndex(ref i));


            if (pixelDelta < 0)
            {
                pixelDelta = 0;
                rowIndex = frozenRows + 1;
            }
        }

        /// <summary>
        /// Vertical counterpart of HScrollPixelScrollInView. Bottom alignment adds one pixel, so
        /// with the area's bottom at 300, a cell bottom at 340 and the current position 500, it
        /// requests 541 before clamping.
        /// </summary>
        internal virtual bool VScrollPixelScrollInView(Rectangle r)
        {
            int currentPos = this.GetCurrentVScrollPixelPos();

            if (r.Top < ViewLayout.ScrollAreaBounds.Top)
            {
                //if covering top partial

                //scroll in the negative direction...
                SetCurrentVScrollPixelPos(currentPos + r.Top - ViewLayout.ScrollAreaBounds.Top);
                return true;
            }
            else
            {
                if (r.Bottom > ViewLayout.ScrollAreaBounds.Bottom)
                {
                    //bottom partial visible...

                    //if overall height of range is less than the scroll area, bring it all into view...
                    if (r.Height < ViewLayout.ScrollAreaBounds.Height)
                    {
                        //scroll in the positive direction...
                        SetCurrentVScrollPixelPos(currentPos + r.Bottom - ViewLayout.ScrollAreaBounds.Bottom + 1);

                        return true;
                    }
                }
                else
                {
                    return false;
                }
            }

            // Reached for a cell at least as tall as the area that overflows at the bottom; its
            // top is aligned to the area's top.
            if (r.Bottom > ViewLayout.ScrollAreaBounds.Bottom)
            {
                SetCurrentVScrollPixelPos(currentPos + r.Top - ViewLayout.ScrollAreaBounds.Top);
                return true;
            }

            return false;
        }
        #endregion

        #region Logical and Client Coordinate Conversion

        /// <summary>
        /// Clamps the requested row between the first scrollable row and RowCount. During painting,
        /// before the first paint, or while the stored top row is still above the scrollable range,
        /// the index is assigned directly between the Notify calls. Otherwise the grid scrolls by
        /// the difference in scroll positions and then paints synchronously with Update.
        /// </summary>
        internal virtual void SetTopRow(int rowIndex)
        {
            int firstRow = GetFirstScrollableRow();

            rowIndex = Math.Max(firstRow, Math.Min(rowIndex, this.RowCount));

            if (inOnPaint || firstPaint || ScrollGrid.m_nTopRow < firstRow)
            {
                bool success = false;
                if (NotifyTopRowChanging(rowIndex))
                {
                    ScrollGrid.m_nTopRow = rowIndex;
                    vScrollPixelDelta = 0;
                }
                NotifyTopRowChanged(success);
            }
            else
            {
                rowIndex = Math.Min(this.RowCount, Math.Max(rowIndex, firstRow));

                if (rowIndex < ScrollGrid.m_nTopRow)
                {
                    ScrollGrid.DoScroll(DirectionType.Up, ScrollGrid.VScrollPos - ScrollGrid.RowIndexToScrollPosition(rowIndex));
                }
                else if (rowIndex > ScrollGrid.m_nTopRow)
                {
                    ScrollGrid.DoScroll(DirectionType.Down, ScrollGrid.RowIndexToScrollPosition(rowIndex) - ScrollGrid.VScrollPos);
                }
                else
                {
                    // Same row but a partial offset: a one-unit upward scroll is requested.
                    if (vScrollPixelDelta != 0)
                    {
                        ScrollGrid.DoScroll(DirectionType.Up, 1);
                    }
                }

                Update();
            }
        }

        /// <summary>
        /// Direct assignment without scrolling; the one-argument overload also clears the
        /// partial-row offset.
        /// </summary>
        internal virtual void InternalSetTopRow(int rowIndex, bool resetVScrollPixelDelta)
        {
            ScrollGrid.m_nTopRow = rowIndex;

            if (resetVScrollPixelDelta)
            {
                vScrollPixelDelta = 0;
            }
        }

        internal void InternalSetTopRow(int rowIndex)
        {
            InternalSetTopRow(rowIndex, true);
        }

        /// <summary>
        /// Column counterpart of SetTopRow, with the same clamping and the same choice between
        /// direct assignment and scrolling.
        /// </summary>
        internal virtual void SetLeftCol(int colIndex)
        {
            int firstCol = GetFirstScrollableCol();

            colIndex = Math.Max(firstCol, Math.Min(colIndex, this.ColCount));


            if (inOnPaint || firstPaint || ScrollGrid.m_nLeftCol < firstCol)
            {
                bool success = false;
                if (NotifyLeftColChanging(colIndex))
                {
                    ScrollGrid.m_nLeftCol = colIndex;
                    hScrollPixelDelta = 0;
                }
                NotifyTopRowChanged(success);
            }
            else
            {
                colIndex = Math.Min(this.ColCount, Math.Max(colIndex, firstCol));

                if (colIndex < ScrollGrid.m_nLeftCol)
                {
                    ScrollGrid.DoScroll(DirectionType.Left, ScrollGrid.HScrollPos - ScrollGrid.ColIndexToScrollPosition(colIndex));
                }
                else if (colIndex > ScrollGrid.m_nLeftCol)
                {
                    ScrollGrid.DoScroll(DirectionType.Right, ScrollGrid.ColIndexToScrollPosition(colIndex) - ScrollGrid.HScrollPos);
                }
                else
                {
                    if (hScrollPixelDelta != 0)
                    {
                        ScrollGrid.DoScroll(DirectionType.Left, 1);
                    }
                }

                Update();
            }
        }

        /// <summary>
        /// Direct assignment; the one-argument overload clears the partial-column offset.
        /// </summary>
        internal virtual void InternalSetLeftCol(int colIndex, bool resetHScrollPixelDelta)
        {
            ScrollGrid.m_nLeftCol = colIndex;
            if (resetHScrollPixelDelta)
            {
                hScrollPixelDelta = 0;
            }
        }

        internal void InternalSetLeftCol(int colIndex)
        {
            InternalSetLeftCol(colIndex, true);
        }

        /// <summary>
        /// The Changing notifications always allow the change and reset the view layout; the
        /// Changed notifications only reset it again.
        /// </summary>
        internal bool NotifyTopRowChanging(int rowIndex)
        {
            savedTopRowIndex = this.TopRowIndex;
            ViewLayout.Reset();
            return true;
        }

        //Called after an attempt has been made to change the "top" row
        internal void NotifyTopRowChanged(bool success)
        {
            ViewLayout.Reset();
        }

        //Cancellable notification that the left column is about to change
        internal bool NotifyLeftColChanging(int colIndex)
        {
            savedLeftColIndex = colIndex;
            ViewLayout.Reset();
            return true;
        }

        //Called after an attempt has been made to change the left col
        internal void NotifyLeftColChanged(bool success)
        {
            ViewLayout.Reset();
        }

        /// <summary>
        /// Index of the first row after the frozen rows, as GridScroll's GetNextRowIndex computes
        /// it.
        /// </summary>
        internal int GetFirstScrollableRow()
        {
            return ScrollGrid.GetNextRowIndex(InternalGetFrozenRows(), false);
        }

        internal int GetFirstScrollableCol()
        {
            return ScrollGrid.GetNextColIndex(InternalGetFrozenCols(), false);
        }

        /// <summary>
        /// Count of client row positions taken by frozen rows: the scroll position of the last
        /// frozen row, plus one when that row is not hidden. With no frozen or hidden rows, this is
        /// the scroll position of row 0 plus one.
        /// </summary>
        internal int GetVisibleFrozenRows()
        {
            int rowIndex = InternalGetFrozenRows();
            int scrollPos = ScrollGrid.RowIndexToScrollPosition(rowIndex);
            if (!GetRowHidden(rowIndex))
            {
                scrollPos++;
            }
            return scrollPos;
        }

        internal int GetVisibleFrozenCols()
        {
            int colIndex = InternalGetFrozenCols();
            int scrollPos = ScrollGrid.ColIndexToScrollPosition(colIndex);
            if (!GetColHidden(colIndex))
            {
                scrollPos++;
            }
            return scrollPos;
        }

        /// <summary>
        /// Header and frozen counts are fixed at 0 and the hidden checks always report false, so
        /// every index above 0 is scrollable and nothing is hidden.
        /// </summary>
        internal virtual int InternalGetHeaderRows()
        {
            return 0;
        }

        internal virtual int InternalGetHeaderCols()
        {
            return 0;
        }

        internal bool InternalIsFrozenRow(int rowIndex)
        {
            return false;
        }

        internal bool InternalIsFrozenCol(int colIndex)
        {
            return false;
        }

        internal int InternalGetFrozenRows()
        {
            return 0;
        }

        internal int InternalGetFrozenCols()
        {
            return 0;
        }

        #region Row Hidden attribute

        internal bool GetRowHidden(int rowIndex)
        {
            return false;
        }
        #endregion

        #region Col Hidden attribute

        internal bool GetColHidden(int colIndex)
        {
            return false;
        }
        #endregion

        //내부적으로 사용하는 메소드이므로 public으로 전환할 수 없도록 한다.
        #region Get Col Width

        /// <summary>
        /// 특정 컬럼의 넓이를 반환한다.
        /// </summary>
        /// <param name="colIndex">컬럼 식별자</param>
        /// <returns>넓이를 반환한다.</returns>
        internal int GetColWidth(int colIndex)
        {
            // Negative indices give 0, so range walks may start before the grid; other indices
            // read the column's stored width.
            if (colIndex < 0)
            {
                return 0;
            }

            int width = 0;

            width = this.Cols[colIndex].Width;

            return width;
        }
        #endregion

        /// <summary>
        /// Returns the first merged range that contains the position, else a single-cell range;
        /// callers test IsSingleCell and use Top and Left as the anchor.
        /// </summary>
        public CellRange GetCellRange(int row, int col)
        {
            CellRange curRange = new CellRange(row, col);

            if (this.MergedCell != null)
            {
                foreach (CellRange _range in this.MergedCell)
                {
                    if (_range.ContainsRow(row) && _range.ContainsCol(col))
                    {
                        return _range;
                    }
                }
            }

            return curRange;
        }
 
        #region Get Row Height

        /// <summary>
        /// 특정 로우의 높이를 반환한다.
        /// </summary>
        /// <param name="rowIndex">로우 식별자</param>
        /// <returns>높이를 반환한다.</returns>
        internal int GetRowHeight(int rowIndex)
        {
            // Negative indices give 0; others read the row's stored height.
            if (rowIndex < 0)
            {
                return 0;
            }

            int height = 0;

            height = this.Rows[rowIndex].Height;

            return height;
        }
        #endregion

        internal int GetRowRangeHeight(int rowIndex1, int rowIndex2)
        {
            return GetRowRangeHeight(rowIndex1, rowIndex2, 0);
        }

        /// <summary>
        /// Sums heights from the first index to the second, following GetNextRowIndex. A maxSize of
        /// 0 means no limit. Otherwise the limit is checked before each addition, so the total can
        /// pass it by one row: 20-pixel rows with maxSize 30 add twice and return 40.
        /// </summary>
        internal virtual int GetRowRangeHeight(int fromRowIndex, int toRowIndex, int maxSize)
        {
            int width = 0;

            int tempRow = fromRowIndex;
            while (tempRow <= toRowIndex && (maxSize == 0 || width <= maxSize))
            {
                width += GetRowHeight(tempRow);
                if (!ScrollGrid.GetNextRowIndex(ref tempRow))
                {
                    break;
                }
            }

            return width;
        }

        /// <summary>
        /// Finds the largest top row that still fills the view. It starts at index RowCount-1,
        /// steps back over zero-height rows, adds heights upward until the view height is reached,
        /// and steps one row forward if that overshot. With consecutive 22-pixel rows, a 100-pixel
        /// area and RowCount 20, rows 19 to 15 total 110, so the result is 16.
        /// </summary>
        internal virtual int GetMaximumPossibleTopRow(out Rectangle rectMove)
        {
            int topRow = this.TopRowIndex;
            rectMove = this.ViewLayout.RectangleBottomOfRow(GetFirstScrollableRow(), CellSizeKind.VisibleSize);
            if (rectMove.IsEmpty)
            {
                return this.RowCount;
            }

            int currentRow = this.RowCount - 1;
            int heightSoFar = GetRowHeight(currentRow);

            //마지막 로우 높이가 숨기기 상태인 경우
            while (heightSoFar == 0)
            {
                heightSoFar = GetRowHeight(currentRow);
                if (heightSoFar == 0)
                {
                    if (currentRow > 1)
                    {
                        currentRow--;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            while (heightSoFar < rectMove.Height && currentRow > topRow)
            {
                if (!ScrollGrid.GetPrevRowIndex(ref currentRow))
                {
                    break;
                }

                if (currentRow > 0)
                {
                    heightSoFar += GetRowHeight(currentRow);
                }
            }

            if (heightSoFar >= rectMove.Height && currentRow < this.RowCount)
            {
                ScrollGrid.GetNextRowIndex(ref currentRow);
            }

            return currentRow;
        }

        /// <summary>
        /// Column counterpart of GetMaximumPossibleTopRow, using widths and the area right of the
        /// first scrollable column; an empty area returns ColCount.
        /// </summary>
        internal virtual int GetMaximumPossibleLeftCol(out Rectangle rectMove)
        {
            int leftCol = this.LeftColIndex;

            rectMove = this.ViewLayout.RectangleRightOfCol(GetFirstScrollableCol(), CellSizeKind.VisibleSize);

            if (rectMove.IsEmpty)
            {
                return this.ColCount;
            }

            int currentCol = this.ColCount - 1;
            int widthSoFar = GetColWidth(currentCol);

            while (widthSoFar == 0)
            {
                widthSoFar = GetColWidth(currentCol);

                if (widthSoFar == 0)
                {
                    if (currentCol > 1)
                    {
                        currentCol--;
                    }
                    else
                    {
                        break;
                    }
                }
            }

            while (widthSoFar < rectMove.Width && currentCol > leftCol)
            {
                if (!ScrollGrid.GetPrevColIndex(ref currentCol))
                {
                    break;
                }

                if (currentCol > 0)
                {
                    widthSoFar += GetColWidth(currentCol);
                }
            }

            if (widthSoFar >= rectMove.Width && currentCol < this.ColCount)
            {
                ScrollGrid.GetNextColIndex(ref currentCol);
            }

            return currentCol;
        }
        #endregion

        #region ScrollInfoChanged event

        /// <summary>
        /// Raised through RaiseScrollInfoChanged for grid code that tracks scroll state.
        /// </summary>
        internal event EventHandler ScrollInfoChanged;
        // raise event
        internal void RaiseScrollInfoChanged()
        {
            OnScrollInfoChanged(System.EventArgs.Empty);
        }

        /// <summary>
        /// Raises the <see cref="OneGridControlBase.ScrollInfoChanged"/> event.
        /// </summary>
        /// <param name="e">An <see cref="System.EventArgs"/> that contains the event data.</param>
        protected virtual void OnScrollInfoChanged(EventArgs e)
        {
            if (this.ScrollInfoChanged != null)
            {
                this.ScrollInfoChanged(this, e);
            }
        }
        #endregion

        /// <summary>
        /// Maps a row index to its client row position through its scroll position; indices past
        /// RowCount move one further so they land after the last row.
        /// </summary>
        internal int GetClientRow(int rowIndex)
        {
            ViewLayout.DemandInitialize();
            int scrollRowIndex = ScrollGrid.RowIndexToScrollPosition(rowIndex);

            if (rowIndex > this.RowCount)
            {
                scrollRowIndex++;
            }

            return _GetClientRow(scrollRowIndex, ScrollGrid.VScrollPos);
        }

        /// <summary>
        /// Rows scrolled out above the view give 0, frozen rows keep their position, and the others
        /// shift back by the number of rows scrolled. With one frozen position and vScrollPos 5,
        /// scroll row 7 maps to 3 and scroll row 3 maps to 0.
        /// </summary>
        private int _GetClientRow(int rowIndex, int vScrollPos)
        {
            int visibleFrozenRows = GetVisibleFrozenRows();
            if (rowIndex >= visibleFrozenRows && rowIndex < vScrollPos)
            {
                return 0;
            }
            if (rowIndex == short.MaxValue || rowIndex <= visibleFrozenRows)
            {
                return rowIndex;
            }

            return rowIndex - Math.Max(vScrollPos - visibleFrozenRows, 0);
        }

        /// <summary>
        /// Column counterpart of GetClientRow.
        /// </summary>
        internal int GetClientCol(int colIndex)
        {
            ViewLayout.DemandInitialize();

            int scrollColIndex = ScrollGrid.ColIndexToScrollPosition(colIndex);

            if (colIndex > this.ColCount)
            {
                scrollColIndex++;
            }

            return _GetClientCol(scrollColIndex, ScrollGrid.HScrollPos);
        }

        private int _GetClientCol(int colIndex, int hScrollPos)
        {
            int visibleFrozenCols = GetVisibleFrozenCols();
            if (colIndex >= visibleFrozenCols && colIndex < hScrollPos)
            {
                return 0;
            }

            if (colIndex == int.MaxValue || colIndex <= visibleFrozenCols)
            {
                return colIndex;
            }

            return colIndex - Math.Max(hScrollPos - visibleFrozenCols, 0);
        }

        /// <summary>
        /// Inverse of GetClientRow: client row 3 with one frozen position and vScrollPos 5 becomes
        /// scroll position 7, which GridScroll turns back into a row index.
        /// </summary>
        internal int GetRow(int nClientRow)
        {
            ViewLayout.DemandInitialize();
            int scrollRowIndex = _GetRow(nClientRow, ScrollGrid.VScrollPos);
            return ScrollGrid.ScrollPositionToRowIndex(scrollRowIndex);
        }

        private int _GetRow(int nClientRow, int vScrollPos)
        {
            int visibleFrozenRows = GetVisibleFrozenRows();
            if (nClientRow == int.MaxValue || nClientRow < visibleFrozenRows)
            {
                return nClientRow;
            }

            return nClientRow + Math.Max(vScrollPos - visibleFrozenRows, 0);
        }

        /// <summary>
        /// Column counterpart of GetRow.
        /// </summary>
        internal int GetCol(int nClientCol)
        {
            return ScrollGrid.ScrollPositionToColIndex(_GetCol(nClientCol, ScrollGrid.HScrollPos));
        }

        private int _GetCol(int nClientCol, int hScrollPos)
        {
            int visibleFrozenCols = GetVisibleFrozenCols();
            if (nClientCol == int.MaxValue || nClientCol < visibleFrozenCols)
            {
                return nClientCol;
            }

            return nClientCol + Math.Max(hScrollPos - visibleFrozenCols, 0);
        }

        /// <summary>
        /// Sets both through the scrolling setters, row first.
        /// </summary>
        private void SetTopRowLeftCol(int rowIndex, int colIndex)
        {
            this.TopRowIndex = rowIndex;
            this.LeftColIndex = colIndex;
        }

        #region GridBoundChanged event
        internal event EventHandler GridBoundChanged;

        /// <summary>
        /// Resets the view layout before notifying, so handlers see the new bounds.
        /// </summary>
        protected virtual void OnGridBoundChanged(EventArgs e)
        {
            ViewLayout.Reset();
            if (GridBoundChanged != null)
            {
                this.GridBoundChanged(this, e);
            }
        }
        #endregion

        #region HScrollBehavior
        /// <summary>
        /// Forwarded to the scroll helper's scrollbar mode settings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal ScrollbarMode HScrollBehavior
        {
            get
            {
                return this.ScrollGrid.hScrollSetting;
            }
            set
            {
                this.ScrollGrid.hScrollSetting = value;
            }
        }
        #endregion

        #region VScrollBehavior

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal ScrollbarMode VScrollBehavior
        {
            get
            {
                return this.ScrollGrid.vScrollSetting;
            }
            set
            {
                this.ScrollGrid.vScrollSetting = value;
            }
        }

        /// <summary>
        /// Restore the DetectIfShared mode.
        /// </summary>
        void ResetHScrollBehavior()
        {
            this.HScrollBehavior = ScrollbarMode.DetectIfShared;
        }

        void ResetVScrollBehavior()
        {
            this.VScrollBehavior = ScrollbarMode.DetectIfShared;
        }
        #endregion

        #region Overridden Methods

        /// <summary>
        /// Without a double-buffer surface, the base scrolls the window. Otherwise the off-screen
        /// surface is scrolled and the render origin shifted. If updates are allowed, the exposed
        /// strip and any pending invalid area are repainted into the surface before it is rendered.
        /// Scroll events are raised before and after.
        /// </summary>
        public override Rectangle ScrollWindow(int xAmount, int yAmount, Rectangle rect, Rectangle clipRect, bool allowUpdate)
        {
            if (!HasDoubleBufferSurface)
            {
                return base.ScrollWindow(xAmount, yAmount, rect, clipRect, allowUpdate);
            }

            OnWindowScrolling(new ScrollWindowEventArgs(xAmount, yAmount, rect, clipRect, Rectangle.Empty));
            OffsetRenderOriginPoint(xAmount, yAmount);
            Rectangle rcScroll = this.DoubleBufferSurface.ScrollWindow(xAmount, yAmount, rect, clipRect);

            if (allowUpdate)
            {
                Graphics g = this.DoubleBufferSurface.Graphics;
                Rectangle invalidRef = InvalidBounds;
                // A pending invalid area touched by the scroll has moved with the content, so it
                // is offset by the scroll amounts and united with its old position; an area at y
                // 100 scrolled by -20 becomes the union of its copies at y 80 and y 100.
                if (invalidRef.IntersectsWith(rect))
                {
                    invalidRef.Offset(xAmount, yAmount);
                    invalidRef = Rectangle.Union(InvalidBounds, invalidRef);
                    InvalidBounds = invalidRef;
                }

                // Overlapping strip and invalid area are drawn as one union; otherwise each is
                // drawn on its own, so the space between them is not repainted.
                Rectangle paintBounds = rcScroll;
                if (rcScroll.IntersectsWith(invalidRef))
                {
                    paintBounds = Rectangle.Union(rcScroll, invalidRef);
                    DrawClippedGrid(g, paintBounds, true);
                }
                else
                {
                    DrawClippedGrid(g, paintBounds, true);
                    if (!invalidRef.IsEmpty)
                    {
                        DrawClippedGrid(g, invalidRef, true);
                    }
                }

                // The pending area is now painted into the buffer, so it is cleared before the
                // buffer is marked dirty and rendered.
                InvalidBounds = Rectangle.Empty;

                this.DoubleBufferSurface.Dirty = true;
                this.DoubleBufferSurface.Render();
            }
            OnWindowScrolled(new ScrollWindowEventArgs(xAmount, yAmount, rect, clipRect, rcScroll));
            return rcScroll;
        }

        #region UpdateScrollBars
        public override void UpdateScrollBars()
        {
            //내부적으로 같은 로직을 두 번 수행한다.
            //1차 로직에서 최종 스크롤 위치를 잡지 못하고 2차에서 제대로된 값을 얻기 때문

            if (hasCellInfo)
            {
                // Runs only once a layout is loaded; the base update runs regardless.
                this.ScrollGrid.UpdateScrollbars();
                this.ScrollGrid.UpdateScrollbars();
            }

            base.UpdateScrollBars();
        }
        #endregion

        /// <summary>
        /// Draws the whole grid once into a 2 by 2 bitmap and disposes both the Graphics and the
        /// bitmap, so the painting paths have run before the first real paint.
        /// </summary>
        protected override void OnEnsurePaintCodeJitted()
        {
            Bitmap bitmap = new Bitmap(2, 2);
            Graphics g = Graphics.FromImage(bitmap);
            this.DrawGrid(g, new Rectangle(Point.Empty, bitmap.Size), false, false);
            g.Dispose();
            bitmap.Dispose();
        }
        #endregion

        #region InvalidateRanage
        /// <summary>
        /// Same logic as InvalidateRange; the options argument does not change the result.
        /// </summary>
        public void InvalidateRanage(CellRange rg, GridRangeOptions options)
        {
            if (!this.Visible)
            {
                return;
            }

            if (IsVisibleCell(rg.Top, rg.Left))
            {
                InternalInvalidate(RangeInfoToRectangle(rg));
            }
        }
        #endregion

        #region InvalidateRange

        /// <summary>
        /// Skips hidden controls and ranges whose top-left cell is outside the view, then
        /// invalidates the range's visible rectangle.
        /// </summary>
        public void InvalidateRange(CellRange range)
        {
            if (!this.Visible)
            {
                return;
            }

            if (IsVisibleCell(range.Top, range.Left))
            {
                InternalInvalidate(RangeInfoToRectangle(range));
            }
        }
        #endregion

        #region protected Invalidate Method

        /// <summary>
        /// Empty rectangles are skipped.
        /// </summary>
        public void InternalInvalidate(Rectangle bounds)
        {
            if (!bounds.IsEmpty)
            {
                Invalidate(bounds);
            }
        }

        #region Invalidate(Rectangle)
        /// <summary>
        /// Rectangle overloads pass areas to the base; each invalidation then reaches
        /// OnInvalidated, which accumulates invalidRect.
        /// </summary>
        public virtual void Invalidate(Rectangle rc, bool invalidateChildren)
        {
            base.Invalidate(rc, invalidateChildren);
        }
        public virtual void Invalidate(Rectangle rc)
        {
            if (!rc.IsEmpty)
            {
                base.Invalidate(rc);
            }
        }
        #endregion

        #region Invalidate(CellRange)
        /// <summary>
        /// Invalidates a range's rectangle without the visibility check InvalidateRange performs.
        /// </summary>
        public virtual void Invalidate(CellRange rg)
        {
            Rectangle bounds = this.ViewLayout.RangeInfoToRectangle(rg);
            Invalidate(bounds);
        }
        #endregion

        #region Invalidate(row, col)
        /// <summary>
        /// Goes through InvalidateRange, so cells outside the view are not invalidated.
        /// </summary>
        public virtual void Invalidate(int row, int col)
        {
            this.InvalidateRange(CellRange.Cell(row, col));
        }
        #endregion
        #endregion

        #region DrawCell Event

        private DrawCellEventHandler m_DrawCell;
        /// <summary>
        /// DrawCell subscribers are invoked through OnDrawCell.
        /// </summary>
        public event DrawCellEventHandler DrawCell
        {
            add
            {
                DrawCellEventHandler previousHandler = this.m_DrawCell;
                DrawCellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    DrawCellEventHandler combinedHandler = (DrawCellEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_DrawCell, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                DrawCellEventHandler previousHandler = this.m_DrawCell;
                DrawCellEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    DrawCellEventHandler removedHandler = (DrawCellEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_DrawCell, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnDrawCell(DrawCellEventArgs e)
        {
            if (m_DrawCell != null)
            {
                m_DrawCell(this, e);
            }
        }
        #endregion

        #region Draw Grid

        /// <summary>
        /// Every overload ends in GridPaint.DrawGrid; the bool tells it whether to clip.
        /// </summary>
        internal void DrawGrid(Graphics g)
        {
            this.gridPaint.DrawGrid(g, true);
        }

        internal void DrawGrid(Graphics g, bool shouldClip)
        {
            this.gridPaint.DrawGrid(g, shouldClip);
        }

        internal void DrawGrid(Graphics g, Rectangle bounds, bool drawCurrentCell)
        {
            DrawGrid(g, bounds, drawCurrentCell, true);
        }

        /// <summary>
        /// Draws into an arbitrary rectangle by making it the grid bounds for the duration, which
        /// resets the layout and raises GridBoundChanged. Afterwards it restores the Graphics clip
        /// when clipping, then the previous bounds.
        /// </summary>
        internal void DrawGrid(Graphics g, Rectangle bounds, bool drawCurrentCell, bool shouldClip)
        {
            Rectangle savedBounds = HasGridBounds ? GridBounds : Rectangle.Empty;
            GridBounds = bounds;
            Region savedClip = null;
            if (shouldClip)
            {
                savedClip = g.Clip;
            }

            int lastVisibleRow = ViewLayout.LastVisibleRow;

            DrawGrid(g);

            if (shouldClip)
            {
                g.Clip = savedClip;
            }

            GridBounds = savedBounds;
        }
        #endregion

        #region Draw Clipped Grid
        /// <summary>
        /// Locks the view layout while a clip region is painted; the flag passed to the painter is
        /// true when either axis is scrolled partway into a cell.
        /// </summary>
        internal void DrawClippedGrid(Graphics g, Rectangle clipBounds)
        {
            this.ViewLayout.Lock();
            int lastVisibleRow = ViewLayout.LastVisibleRow;

            bool hasPartial = false;

            if (hScrollPixelDelta > 0 || vScrollPixelDelta > 0)
            {
                hasPartial = true;
            }

            gridPaint.DrawGrid(g, hasPartial, clipBounds);
            this.ViewLayout.Unlock();
        }

        /// <summary>
        /// Same as above, but the caller chooses the flag.
        /// </summary>
        internal void DrawClippedGrid(Graphics g, Rectangle clipBounds, bool shouldClip)
        {
            this.ViewLayout.Lock();
            int lastVisibleRow = ViewLayout.LastVisibleRow;
            gridPaint.DrawGrid(g, shouldClip, clipBounds);
            this.ViewLayout.Unlock();
        }
        #endregion

        #region OnDrawBorders
        internal void OnDrawBorders(Graphics g, Rectangle rectItem, CellStyle style)
        {
        }
        #endregion

        #region InvertRect / Draw Selection Rect
        internal void InvertRect(Graphics g, Rectangle r)
        {
        }
        #endregion

        #region BeginUpdate/EndUpdate
        /// <summary>
        /// Clears the accumulated invalid area only when no paint is pending, so areas invalidated
        /// before a nested update are kept.
        /// </summary>
        public override void BeginUpdate(BeginUpdateOptions options)
        {
            if (!PaintPending)
            {
                this.invalidRect = Rectangle.Empty;
            }

            base.BeginUpdate(options);
        }

        /// <summary>
        /// Records whether anything needs painting before leaving the update. Once the outermost
        /// update ends, it re-enables window scrolling, pulls the top row and left column back into
        /// the scrollable range, runs OnBeforePaint, paints immediately when asked, and recomputes
        /// scrollbars if requested.
        /// </summary>
        public override void EndUpdate(bool update)
        {
            bool paintPending = this.PaintPending;
            paintPending |= !invalidRect.IsEmpty;

            base.EndUpdate(false);

            if (!this.Updating)
            {
                if (paintPending)
                {
                    this.DisableScrollWindow = false;

                    int firstRowIndex = GetFirstScrollableRow();
                    if (this.TopRowIndex < firstRowIndex)
                    {
                        ScrollGrid.m_nTopRow = firstRowIndex;
                        ViewLayout.Reset();
                    }

                    int firstColIndex = GetFirstScrollableCol();
                    if (this.LeftColIndex < firstColIndex)
                    {
                        ScrollGrid.m_nLeftCol = firstColIndex;
                        ViewLayout.Reset();
                    }

                    this.OnBeforePaint(EventArgs.Empty);

                    if (update)
                    {
                        this.Update();
                    }

                    if (this.recalcScrollBars != ScrollBars.None)
                    {
                        this.UpdateScrollBars();
                    }
                    this.recalcScrollBars = ScrollBars.None;
                }
            }
        }
        #endregion

        #region RangeInfoToRectangle

        /// <summary>
        /// Visible-size rectangle of a range.
        /// </summary>
        internal Rectangle RangeInfoToRectangle(CellRange rg)
        {
            return ViewLayout.RangeInfoToRectangle(rg, CellSizeKind.VisibleSize);
        }

        /// <summary>
        /// Empty ranges give an empty rectangle.
        /// </summary>
        internal Rectangle RangeInfoToRectangle(CellRange range, GridRangeOptions options)
        {
            if (range.IsEmpty)
            {
                return Rectangle.Empty;
            }
            return ViewLayout.RangeInfoToRectangle(range, true, CellSizeKind.VisibleSize);
        }
        #endregion

        #region RectangleToRangeInfo
        /// <summary>
        /// Combines the ranges under the rectangle's top-left point and its last pixel; for
        /// (0,0,100,50) those points are (0,0) and (99,49). An empty first range is returned as it
        /// is.
        /// </summary>
        internal CellRange RectangleToRangeInfo(Rectangle rect)
        {
            return RectangleToRangeInfo(rect, 0);
        }

        internal CellRange RectangleToRangeInfo(Rectangle rect, int fixOutOfRange)
        {
            CellRange rg = PointToRangeInfo(rect.Location, fixOutOfRange);
            if (rg.IsEmpty)
            {
                return rg;
            }
            CellRange rg2 = PointToRangeInfo(
                new Point(rect.Right - 1, rect.Bottom - 1), Math.Max(0, fixOutOfRange));
            return CellRange.UnionRange(rg, rg2);
        }
        #endregion

        #region PointToRangeInfo
        internal CellRange PointToRangeInfo(Point point)
        {
            return PointToRangeInfo(point, 0);
        }

        /// <summary>
        /// Passing -1 leaves points outside the visible cells unclamped. Their indices stay 0 and
        /// the lookup is of position (0,0), so either way the mouse handlers reject such points
        /// through their FixedRow and FixedCol checks.
        /// </summary>
        internal bool PointToRowCol(Point point, out int rowIndex, out int colIndex)
        {
            return PointToRowCol(point, out rowIndex, out colIndex, -1);
        }

        internal bool PointToRowCol(Point point, out int rowIndex, out int colIndex, int fixOutOfRange)
        {
            CellRange range = PointToRangeInfo(point, fixOutOfRange);

            if (range.IsEmpty)
            {
                rowIndex = colIndex = -1;
                return false;
            }
            else
            {
                rowIndex = range.Top;
                colIndex = range.Left;

                return true;
            }
        }


        /// <summary>
        /// With fixOutOfRange at 0 or above, negative coordinates clamp to 0, and points past the
        /// last visible row or column map to that last index plus fixOutOfRange. With -1, such
        /// points leave the indices at 0. The result is the merged range holding the cell.
        /// </summary>
        internal CellRange PointToRangeInfo(Point point, int fixOutOfRange)
        {
            CellRange rg = CellRange.Empty;

            if (fixOutOfRange >= 0)
            {
                point.X = Math.Max(0, point.X);
                point.Y = Math.Max(0, point.Y);
            }

            int screenCol = ViewLayout.PointToClientCol(point, CellSizeKind.VisibleSize);
            int screenRow = ViewLayout.PointToClientRow(point, CellSizeKind.VisibleSize);

            int visibleRows = ViewLayout.VisibleRows;
            int visibleCols = ViewLayout.VisibleCols;

            int lastVisibleRow = ViewLayout.LastVisibleRow;
            int lastVisibleCol = ViewLayout.LastVisibleCol;

            int rowIndex = 0;
            int colIndex = 0;
            if (fixOutOfRange >= 0)
            {
                screenRow = Math.Max(0, screenRow);

                screenCol = Math.Max(0, screenCol);

                rowIndex = (screenRow >= visibleRows) ? lastVisibleRow + fixOutOfRange
                    : this.GetRow(screenRow);
                colIndex = (screenCol >= visibleCols) ? lastVisibleCol + fixOutOfRange
                    : this.GetCol(screenCol);
            }
            else
            {
                if (screenRow < visibleRows && screenRow >= 0
                    && screenCol < visibleCols && screenCol >= 0)
                {
                    rowIndex = GetRow(screenRow);
                    colIndex = GetCol(screenCol);
                }
            }

            rg = GetCellRange(rowIndex, colIndex);

            return rg;
        }
        #endregion

        #region OnBeferePaint

        /// <summary>
        /// Does nothing unless an invalid area is pending and the method is not already running. It
        /// clips the area to the client rectangle, corrects the top row and left column, widens the
        /// area by anything invalidated meanwhile, optionally snaps it to whole cells, and finally
        /// clears the pending area.
        /// </summary>
        protected virtual void OnBeforePaint(EventArgs e)
        {
            if (!invalidRect.IsEmpty && !inBeforePaint)
            {
                Rectangle originalRectangle = this.invalidRect;

                this.invalidRect.Intersect(ClientRectangle);

                inBeforePaint = true;

                // The index corrections below run inside a base BeginUpdate and EndUpdate pair.
                base.BeginUpdate(BeginUpdateOptions.None);

                #region TopRow, LeftCol 유효성 검사
                int firstColIndex, rowCount, colCount;
                try
                {
                    if (ScrollGrid.m_nTopRow < InternalGetFrozenRows() + 1)
                    {
                        ScrollGrid.m_nTopRow = InternalGetFrozenRows() + 1;
                        ViewLayout.Reset();
                    }

                    firstColIndex = GetFirstScrollableCol();
                    if (this.LeftColIndex < firstColIndex)
                    {
                        ScrollGrid.m_nLeftCol = firstColIndex;
                        ViewLayout.Reset();
                    }

                    rowCount = this.RowCount;
                    colCount = this.ColCount;

                    if (this.TopRowIndex > rowCount)
                    {
                        this.TopRowIndex = rowCount;
                    }

                    if (this.LeftColIndex > colCount)
                    {
                        this.LeftColIndex = colCount;
                    }
                }
                catch (System.Exception ex)
                {
                    throw ex;
                }
                #endregion
                base.EndUpdate(false);

                if (!invalidRect.IsEmpty)
                {
                    originalRectangle = Rectangle.Union(this.invalidRect, originalRectangle);
                }
                CellRange newRg = RectangleToRangeInfo(originalRectangle, 0);

                if (OptimizeInsertRemoveCells)
                {
                    originalRectangle = this.ViewLayout.RangeInfoToRectangle(newRg, true, CellSizeKind.VisibleSize);
                }

                CellRange rg2 = CellRange.Empty;
                Rectangle targetRangeRectAlt = ViewLayout.RangeInfoToRectangle(rg2, true, CellSizeKind.VisibleSize);

                if (!rg2.IsEmpty && targetRangeRectAlt != originalRectangle)
                {
                    Invalidate(targetRangeRectAlt);
                }

                invalidRect = Rectangle.Empty;

                inBeforePaint = false;
            }
        }
        #endregion

        #region Refresh

        /// <summary>
        /// Resets the layout and scrollbars before the base refresh repaints.
        /// </summary>
        protected virtual void Refresh(bool fromModel)
        {
            ViewLayout.Reset();
            this.UpdateScrollBars();

            base.Refresh();
        }

        public override void Refresh()
        {
            this.Refresh(false);
        }

        #endregion

        #region Scroll Cell In View

        /// <summary>
        /// A range of whole columns keeps the current top row, and a range of whole rows keeps the
        /// current left column, so only the other axis scrolls.
        /// </summary>
        internal bool ScrollCellInView(CellRange rg)
        {
            int rowIndex = rg.IsCols ? this.TopRowIndex : rg.Top;
            int colIndex = rg.IsRows ? this.LeftColIndex : rg.Left;

            return ScrollCellInViewInt(rowIndex, colIndex, false, GridScrollCurrentCellReason.Any);
        }

        internal bool ScrollCellInView(CellRange range, GridScrollCurrentCellReason reason)
        {
            int rowIndex = range.IsCols ? this.TopRowIndex : range.Top;
            int colIndex = range.IsRows ? this.LeftColIndex : range.Left;

            return ScrollCellInViewInt(rowIndex, colIndex, false, reason);
        }

        internal bool ScrollCellInViewInt(CellRange range, bool scrollFloatingCell, GridScrollCurrentCellReason reason)
        {
            int rowIndex = range.IsCols ? this.TopRowIndex : range.Top;
            int colIndex = range.IsRows ? this.LeftColIndex : range.Left;

            return ScrollCellInViewInt(rowIndex, colIndex, scrollFloatingCell, reason);
        }

        internal bool ScrollCellInView(int rowIndex, int colIndex)
        {
            return ScrollCellInViewInt(rowIndex, colIndex, false, GridScrollCurrentCellReason.Any);
        }

        internal bool ScrollCellInView(int rowIndex, int colIndex, GridScrollCurrentCellReason reason)
        {
            return ScrollCellInViewInt(rowIndex, colIndex, false, reason);
        }

        internal bool ScrollCellInViewInt(int rowIndex, int colIndex, bool scrollFloatingCell, GridScrollCurrentCellReason reason)
        {
            return ScrollCellInViewInt(rowIndex, colIndex, scrollFloatingCell, false, reason);
        }

        internal bool ScrollCellInViewInt(int rowIndex, int colIndex, bool scrollFloatingCell, bool dontScroll, GridScrollCurrentCellReason reason)
        {
            return ProcessScrollCellInView(rowIndex, colIndex, dontScroll, reason);
        }

        /// <summary>
        /// Scrolls so the cell at rowIndex, colIndex becomes visible and returns whether a scroll
        /// was needed; with dontScroll it only reports. Axes with pixel scrolling use the pixel
        /// helpers on the cell's rectangle; the other axes work in whole rows and columns.
        /// </summary>
        internal virtual bool ProcessScrollCellInView(int rowIndex, int colIndex, bool dontScroll, GridScrollCurrentCellReason reason)
        {
            Rectangle rectGridBounds = this.GridBounds;

            int lastVisibleRow; int lastVisibleCol;

            bool scrolled = false;

            int rowCount = this.RowCount;
            int colCount = this.ColCount;

            lastVisibleRow = ViewLayout.LastVisibleRow;
            lastVisibleCol = ViewLayout.LastVisibleCol;

            Rectangle cellRangeBounds = Rectangle.Empty;
            if (colIndex > 0 && rowIndex > 0)
            {
                cellRangeBounds = ViewLayout.RangeInfoToRectangle(CellRange.Cell(rowIndex, colIndex), false, CellSizeKind.ActualSize);
            }

            if (this.hPixelScroll && !cellRangeBounds.IsEmpty && colIndex > InternalGetFrozenCols())
            {
                scrolled |= HScrollPixelScrollInView(cellRangeBounds);
            }

            if (this.vPixelScroll && !cellRangeBounds.IsEmpty && rowIndex > InternalGetFrozenRows())
            {
                scrolled |= VScrollPixelScrollInView(cellRangeBounds);
            }

            if (cellRangeBounds.IsEmpty || !this.hPixelScroll)
            {
                int cfr = InternalGetFrozenCols();
                // A column left of the leftmost scrollable one, or the leftmost one scrolled
                // partway, becomes the new left column.
                if (colIndex > cfr
                    && (colIndex < ScrollGrid.m_nLeftCol || (colIndex == ScrollGrid.m_nLeftCol && hScrollPixelDelta > 0)))
                {
                    if (!dontScroll)
                    {
                        this.LeftColIndex = colIndex;
                    }

                    scrolled = true;
                }
                else if (colIndex >= lastVisibleCol && this.ViewLayout.HasPartialVisibleCols)
                {
                    // For a column at or past the last visible one, walks left from it adding
                    // widths, frozen positions included, until the grid width is exceeded, then
                    // steps one column back. With 300 pixels and consecutive 100-pixel columns,
                    // target 8 adds 7 and 6 to reach 300, then 5 to reach 400, so the left column
                    // becomes 6.
                    if (!dontScroll)
                    {
                        int tmpCol = colIndex, visibleFrozenCols = GetVisibleFrozenCols();
                        int tmpWidth = GetColWidth(tmpCol);

                        //선택된 영역이 컨트롤 크기보다 크게
                        //Left 칼럼이 조정되는 문제를 해결함.
                        for (int i = 0; i < visibleFrozenCols; i++)
                        {
                            tmpWidth += GetColWidth(GetCol(i));
                        }

                        while (tmpWidth <= rectGridBounds.Width && tmpCol > 1)
                        {
                            if (!ScrollGrid.GetPrevColIndex(ref tmpCol))
                                break;
                            if (tmpCol > 0)
                            {
                                tmpWidth += GetColWidth(tmpCol);
                            }
                        }

                        if ((tmpWidth > rectGridBounds.Width) && (tmpCol < colIndex))
                        {
                            tmpCol = ScrollGrid.GetNextColIndex(tmpCol, false);
                        }

                        this.LeftColIndex = Math.Min(tmpCol, colCount);
                    }

                    scrolled = true;
                }
            }

            if (cellRangeBounds.IsEmpty || !this.vPixelScroll)
            {
                // Rows follow the same rules as columns; this branch also paints immediately after
                // moving the top row.
                if (rowIndex > InternalGetFrozenRows()
                    && (rowIndex < ScrollGrid.m_nTopRow || (rowIndex == ScrollGrid.m_nTopRow && vScrollPixelDelta > 0)))
                {
                    if (!dontScroll)
                    {
                        this.TopRowIndex = rowIndex;
                    }

                    scrolled = true;
                }
                else if (rowIndex >= lastVisibleRow && this.ViewLayout.HasPartialVisibleRows)
                {
                    if (!dontScroll)
                    {
                        int tmpRow = rowIndex, visibleFrozenRows = GetVisibleFrozenRows();
                        int tmpHeight = GetRowHeight(tmpRow);

                        //선택된 영역이 컨트롤 크기보다 크게
                        //Top 칼럼이 조정되는 문제를 해결함.
                        for (int i = 0; i < visibleFrozenRows; i++)
                        {
                            tmpHeight += GetRowHeight(GetRow(i));
                        }
                        while (tmpHeight <= rectGridBounds.Height && tmpRow > 1)
                        {
                            if (!ScrollGrid.GetPrevRowIndex(ref tmpRow))
                                break;

                            if (tmpRow > 0)
                            {
                                tmpHeight += GetRowHeight(tmpRow);
                            }
                        }

                        if ((tmpHeight > rectGridBounds.Height) && (tmpRow < rowIndex))
                        {
                            tmpRow = ScrollGrid.GetNextRowIndex(tmpRow, false);
                        }

                        this.TopRowIndex = Math.Min(tmpRow, rowCount);
                        this.Update();
                    }

                    scrolled = true;
                }
            }

            // A real scroll ends with a layout reset and a synchronous paint.
            if (!dontScroll)
            {
                if (scrolled)
                {
                    ViewLayout.Reset();
                    this.Update();
                }
            }

            return scrolled;
        }
        #endregion

        /// <summary>
        /// Always white.
        /// </summary>
        internal Color GetCellBackColor(int row, int col)
        {
            return Color.White;
        }

        /// <summary>
        /// Uses the double-buffer surface's Graphics when there is one, otherwise creates a
        /// Graphics for the window.
        /// </summary>
        public virtual Graphics CreateGridGraphics()
        {
            Graphics g;

            if (this.HasDoubleBufferSurface)
            {
                g = this.DoubleBufferSurface.Graphics;
            }
            else
            {
                g = CreateGraphics();
            }

            return g;
        }

        public virtual Graphics GetCachedGraphics()
        {
            if (this.HasDoubleBufferSurface)
            {
                return this.DoubleBufferSurface.Graphics;
            }

            return GetCachedGraphics(this);
        }

        /// <summary>
        /// Reuses one Graphics while the scroll values and bounds match the snapshot in tc_yPos,
        /// tc_xPos and tc_bounds, and recreates it otherwise. The Disposed handler is removed
        /// before disposal and added after creation, so exactly one stays attached.
        /// </summary>
        internal virtual Graphics GetCachedGraphics(OneGridControlBase t_grid)
        {
            if (m_cachedGraphics != null)
            {
                if (t_grid.VScrollBar.Value != tc_yPos
                    || t_grid.HScrollBar.Value != tc_xPos
                    || t_grid.Bounds != tc_bounds)
                {
                    m_cachedGraphics.Dispose();
                    t_grid.Disposed -= new EventHandler(GridControlBase_Disposed);
                    m_cachedGraphics = null;
                }
            }

            if (m_cachedGraphics == null)
            {
                m_cachedGraphics = t_grid.CreateGridGraphics();
                t_grid.Disposed += new EventHandler(GridControlBase_Disposed);
            }

            tc_yPos = t_grid.VScrollBar.Value;
            tc_xPos = t_grid.HScrollBar.Value;
            tc_bounds = t_grid.Bounds;

            return m_cachedGraphics;
        }

        /// <summary>
        /// Releases the cached Graphics together with the grid and detaches itself.
        /// </summary>
        private void GridControlBase_Disposed(object sender, EventArgs e)
        {
            if (m_cachedGraphics != null)
            {
                m_cachedGraphics.Dispose();
                m_cachedGraphics = null;
                OneGridControlBase t_grid = (OneGridControlBase)sender;
                t_grid.Disposed -= new EventHandler(GridControlBase_Disposed);
            }
        }

        private int tc_yPos, tc_xPos;
        private Rectangle tc_bounds;
        private Graphics m_cachedGraphics;

        /// <summary>
        /// Accumulates every invalidated area into invalidRect before the base raises Invalidated.
        /// </summary>
        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            if (invalidRect.IsEmpty)
            {
                invalidRect = e.InvalidRect;
            }
            else
            {
                invalidRect = Rectangle.Union(invalidRect, e.InvalidRect);
            }

            base.OnInvalidated(e);
        }

        /// <summary>
        /// With a layout loaded and a non-empty client area, every layout pass resets the view
        /// layout. Passes whose affected control is not this grid stop there, skipping the
        /// scrollbar update and the base layout. Other passes recompute scrollbars and then run the
        /// base.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (hasCellInfo)
            {
                if (!ClientRectangle.IsEmpty)
                {
                    ViewLayout.Reset();
                    if (!object.ReferenceEquals(levent.AffectedControl, this))
                    {
                        return;
                    }
                }

                this.UpdateScrollBars();
            }

            base.OnLayout(levent);
        }

        /// <summary>
        /// Recomputes scrollbars on resize once a layout is loaded.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e)
        {
            if (!ClientRectangle.IsEmpty && hasCellInfo)
            {
                this.UpdateScrollBars();
            }

            base.OnSizeChanged(e);
        }

        #region Drawingparameter - Redraw

        /// <summary>
        /// When false, OnPaint draws nothing and the base paints the background. Setting true
        /// invalidates the whole control. The binding and clearing methods turn it off while they
        /// change many cells.
        /// </summary>
        bool _redraw = true;
        public bool Redraw
        {
            get { return _redraw; }
            set
            {
                _redraw = value;
                if (_redraw)
                {
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Drawingparameter - DoubleBuffer

        /// <summary>
        /// Maps to the OptimizedDoubleBuffer style.
        /// </summary>
        public bool DoubleBuffer
        {
            get { return this.GetStyle(ControlStyles.OptimizedDoubleBuffer); }
            set { this.SetStyle(ControlStyles.OptimizedDoubleBuffer, value); }
        }
        #endregion

        #region OnPaint

        /// <summary>
        /// True until the first OnPaint with a layout. That paint recomputes the scrollbars; until
        /// then SetTopRow and SetLeftCol assign indices directly.
        /// </summary>
        bool firstPaint = true;
        /// <summary>
        /// Draws only when Redraw is on. Without a layout the base paints; inside an update nothing
        /// is drawn. Otherwise keyboard cues are suppressed, the render origin is fixed, and layout
        /// is suspended while the grid paints clipped to the client area. The finally block always
        /// raises the base Paint, resumes layout and restores the saved state, even on the early
        /// return for an empty client area.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (Redraw)
            {
                if (!hasCellInfo)
                {
                    base.OnPaint(e);
                    return;
                }

                //Check if Updating
                if (Updating)
                {
                    return;
                }

                inOnPaint = true;

                bool ignoreUICuesSaved = this.IgnoreUICues;
                this.IgnoreUICues = true;

                if (firstPaint)
                {
                    this.UpdateScrollBars();
                    firstPaint = false;
                }

                Graphics g = e.Graphics;

                this.FixRenderOrigin(g);

                this.SuspendLayout();

                try
                {
                    Rectangle clipBounds = this.ClientRectangle;
                    if (clipBounds.IsEmpty)
                    {
                        return;
                    }

                    gridPaint.DrawGrid(g, HasGridBounds, clipBounds);
                }
                finally
                {
                    base.OnPaint(e);

                    this.ResumeLayout(false);
                    this.IgnoreUICues = ignoreUICuesSaved;

                    inOnPaint = false;
                }
            }
        }

        /// <summary>
        /// The base background is painted when drawing is off or double buffering is on; otherwise
        /// it is skipped.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs pevent)
        {
            if (!this.Redraw || this.DoubleBuffer)
            {
                base.OnPaintBackground(pevent);
            }
        }

        #endregion

        #region SetFocus

        /// <summary>
        /// Hides Control.Focus. It sets Win32 focus to the window, then calls Focus through
        /// GetWindow, whose return type is Control, so the call binds to Control.Focus rather than
        /// recursing into this method.
        /// </summary>
        public bool Focus()
        {
            NativeMethods.SetFocus(Handle);
            return GetWindow().Focus();
        }

        internal Control GetWindow()
        {
            return this;
        }
        #endregion

        #region On{Editor|Container}GotFocus
        //This is the event that capture the editor's focus.
        protected internal virtual void OnEditorGotFocus()
        {
            // Lets OnKeyPress know the editor has focus.
            this.hasChildControlFocus = true;
        }

        //This is the event that capture the editor's focus lost.
        protected internal virtual void OnEditorLostFocus()
        {
            // Routes the editor's focus loss through this control's OnLostFocus, so the drop-down
            // and label are hidden as they are for the grid itself.
            this.OnLostFocus(EventArgs.Empty);
            this.hasChildControlFocus = false;
        }

        /// <summary>
        /// Adopts the form's IME mode and hands focus to the current cell.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null)
            {
                this.ImeMode = form.ImeMode;
            }

            this.CurrentCell.SetFocus();
            base.OnGotFocus(e);
        }

        /// <summary>
        /// Pushes a changed IME mode up to the form unless the grid's own mode is Disable.
        /// </summary>
        protected override void OnImeModeChanged(EventArgs e)
        {
            base.OnImeModeChanged(e);
            Form form = FindForm();
            if (form != null && form.ImeMode != this.ImeMode && this.ImeMode != ImeMode.Disable)
                form.ImeMode = this.ImeMode;
        }

        protected override void OnControlGotFocus()
        {
            this.CurrentCell.SetFocus();

            base.OnControlGotFocus();
        }

        /// <summary>
        /// Commits any edit in progress when focus leaves a child control.
        /// </summary>
        protected override void OnControlLostFocus()
        {
            if (this.CurrentCell.Editor != null)
            {
                if (this.CurrentCell.IsEditing || this.CurrentCell.Editor.Focused)
                {
                    this.CurrentCell.EndEdit(false);
                }
            }

            base.OnControlLostFocus();
        }

        //Called when the focus outside of ActiveGrid.
        protected override void OnLostFocus(EventArgs e)
        {
            // Outside design mode, releases mouse capture, hides the drop-down and the hover
            // label, and repaints the whole control.
            if (this.DesignMode)
            {
                base.OnLostFocus(e);
                return;
            }

            if (this.Capture)
            {
                this.Capture = false;
            }

            if (popupList != null && popupList.IsVisible)
            {
                popupList.Hide();
            }

            if (cellLabel != null)
            {
                cellLabel.Hide();
            }

            base.Invalidate();

            base.OnLostFocus(e);
        }
        #endregion

        #region DrawGrid

        /// <summary>
        /// Delegates drawing of a block of client rows and columns to the painter.
        /// </summary>
        public virtual void OnDrawClientRowCol(int topRow, int leftCol, int bottomRow, int rightCol, Graphics g,
            Rectangle rectClip)
        {
            gridPaint.DrawClientRowCol(topRow, leftCol, bottomRow, rightCol, g, rectClip);
        }
        #endregion

        #region MergedCell
        /// <summary>
        /// Created on first use.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        internal List<CellRange> MergedCell
        {
            get
            {
                if ((this.mergedCell == null))
                {
                    this.mergedCell = new List<CellRange>();
                }

                return this.mergedCell;
            }
        }
        #endregion

        #region GeneratorCellInfo
        /// <summary>
        /// Rebuilds the grid from a parsed layout. Collections are cleared, zero-size placeholders
        /// go in at index 0, and each layout cell is shifted by one on both axes, with its row and
        /// column created on first sight. After all cells exist, a second pass turns each JOIN cell
        /// into a merged range.
        /// </summary>
        protected virtual void GeneratorCellInfo(RDImp.RDInfo rdInfo)
        {
            if (this.Cols != null)
            {
                this.Cols.Clear();
            }
            if (this.Rows != null)
            {
                this.Rows.Clear();
            }
            if (this.Cells != null)
            {
                this.Cells.Clear();
            }
            if (this.MergedCell != null)
            {
                this.MergedCell.Clear();
            }

            this.RowCount = 0;
            this.ColCount = 0;

            // Counts include the placeholder, so a 10-row layout gives RowCount 11.
            this.RowCount = rdInfo.rowCount + 1;
            this.ColCount = rdInfo.colCount + 1;

            Row row = new Row(0);
            row.Height = 0;
            this.Rows.Add(row);
            Column col = new Column(0);
            col.Width = 0;
            this.Cols.Add(col);

            this.realSize = new Size(rdInfo.rdRect.width, rdInfo.rdRect.height);

            string cellId = null;
            bool bEditSkip = false;
            if (rdInfo.cellInfoList != null)
            {
                for (int i = 0; i < rdInfo.cellInfoList.Count; i++)
                {
                    bEditSkip = false;
                    RDImp.RDCellInfo rdCell = rdInfo.cellInfoList[i];
                    // Only IDs starting with '@' are kept, without that character: "@A1:AMT"
                    // becomes "A1:AMT". Any other ID becomes null, so the cell takes no part in
                    // binding.
                    if (rdCell.cellID != null && rdCell.cellID[0] == '@')
                    {
                        cellId = rdCell.cellID.Substring(1);
                    }
                    else
                    {
                        cellId = null;
                    }

                    // A row or column takes its size from the first cell seen in it; later cells
                    // do not change that size.
                    if (!this.Rows.ContainsRow(rdCell.row + 1))
                    {
                        row = new Row(rdCell.row + 1);
                        row.Height = rdCell.rect.realCellHeight;

                        this.Rows.Add(row);
                    }

                    if (!this.Cols.ContainsCol(rdCell.col + 1))
                    {
                        col = new Column(rdCell.col + 1);
                        col.Width = rdCell.rect.realCellWidth;

                        this.Cols.Add(col);
                    }

                    Cell cell = new Cell(this, cellId, rdCell.row + 1, rdCell.col + 1);
                    cell.CellValue = rdCell.text;
                    cell.Linkable = false;
                    // DisplayRect keeps layout coordinates, while Rectangle is relative to the
                    // layout's own left and top; a cell at x 50 in a layout starting at x 10 gets
                    // 50 and 40.
                    cell.DisplayRect = this.ConvertToRectangle(rdCell.rect, 0, 0);
                    cell.Rectangle = this.ConvertToRectangle(rdCell.rect, rdInfo.rdRect.left, rdInfo.rdRect.top);

                    // JOIN is tested before JOINED, so a cell carrying both flags becomes an
                    // anchor.
                    if ((rdCell.cellAttr & RDImp.CellAttr.P_JOIN_ATTR) == RDImp.CellAttr.P_JOIN_ATTR)
                    {
                        cell.CellAttr = CellAttrEnum.JOIN;
                    }
                    else if ((rdCell.cellAttr & RDImp.CellAttr.P_JOINED_ATTR) == RDImp.CellAttr.P_JOINED_ATTR)
                    {
                        cell.CellAttr = CellAttrEnum.JOINED;
                    }
                    else
                    {
                        cell.CellAttr = CellAttrEnum.NORMAL;
                    }

                    // Type flags are tested in sequence, and later matches overwrite earlier ones.
                    // Numeric gives a currency box, alphanumeric a text, multi-line or mask box,
                    // and static or title then overrides either.
                    if ((rdCell.cellType & RDImp.CellType.NUMERIC_EIDT) == RDImp.CellType.NUMERIC_EIDT)
                    {
                        cell.CellType = CellTypeEnum.CurrencyEditBox;
                    }

                    if ((rdCell.cellType & RDImp.CellType.ALPAH_EDIT) == RDImp.CellType.ALPAH_EDIT)
                    {
                        // A number-only field drops its format, so unless it is multi-line it
                        // becomes a plain text box limited to digits.
                        if (rdCell.isNumberOnly)
                        {
                            rdCell.format = null;
                        }
                        if ((rdCell.cellType & RDImp.CellType.MULTILINE) == RDImp.CellType.MULTILINE)
                        {
                            cell.CellType = CellTypeEnum.MultiLineTextBox;
                        }
                        else if (rdCell.format == null || rdCell.format == string.Empty)
                        {
                            cell.CellType = CellTypeEnum.TextBox;
                            cell.IsNumberInputOnly = rdCell.isNumberOnly;
                            cell.IsHangulInput = rdCell.hangul;
                        }
                        else
                        {
                            cell.CellType = CellTypeEnum.MaskEditBox;
                        }
                    }

                    if ((rdCell.cellType & RDImp.CellType.STATIC) == RDImp.CellType.STATIC)
                    {
                        cell.CellType = CellTypeEnum.Static;
                        bEditSkip = true;
                        if (rdCell.isFixed)
                        {
                            cell.IsFixed = true;
                        }
                    }

                    if ((rdCell.cellType & RDImp.CellType.TITLE) == RDImp.CellType.TITLE)
                    {
                        cell.CellType = CellTypeEnum.Header;
                        bEditSkip = true;
                        if (rdCell.isFixed)
                        {
                            cell.IsFixed = true;
                        }
                    }

                    // Only static or untyped cells can be links.
                    if (cell.CellType == CellTypeEnum.Static || cell.CellType == CellTypeEnum.NONE)
                    {
                        if (rdCell.isLinkable)
                        {
                            cell.Linkable = true;
                        }
                    }

                    cell.Transparent = rdCell.isTransparent;

                    // The layout's maximum length fills both MaxLength and the currency digit
                    // limit, and its decimal length fills DecimalDigits; OnKeyUpEdit uses these
                    // for auto-skip.
                    cell.Style.MaxLength = rdCell.maxLength;
                    cell.Style.Format = rdCell.format;
                    cell.Style.NumberDigits = rdCell.maxLength;
                    cell.Style.DecimalDigits = rdCell.maxDecimalLength;
                    cell.AutoSkip = rdCell.autoSkip;

                    // Static and title cells are always marked edit-skip, and IsValidFocusCell
                    // excludes edit-skip cells, so navigation passes over them.
                    if ((rdCell.cellType & RDImp.CellType.EDIT_SKIP) == RDImp.CellType.EDIT_SKIP || bEditSkip)
                    {
                        cell.Style.EditSkip = true;
                    }

                    // Alignment and colours come from the layout; CusColorNum stores the hash of
                    // the custom colour value.
                    cell.Style.TextHAlign = this.GetTextHAlign(rdCell.align);
                    cell.Style.TextVAlign = this.GetTextVAlign(rdCell.align);

                    cell.Style.ForeColor = rdCell.textColor;
                    cell.CusColorNum = rdCell.cusCellColor.GetHashCode();
                    cell.Style.BackColor = rdCell.bkColor;


                    cell.Style.Font = GetCellFont(cell.CellType, rdCell.font);

                    // Each side present in the line flags gets the grid border colour, the
                    // layout's weight and a converted pen style, and is added to CellBorderSide.
                    cell.Style.Borders = new CellBorders();
                    if ((rdCell.lineAttr & RDImp.LineAttr.TOP_LINE) == RDImp.LineAttr.TOP_LINE)
                    {
                        cell.Style.Borders.Top.Color = GridColors.BorderColor;
                        cell.Style.Borders.Top.Weight = rdCell.lineWidth.top;
                        cell.Style.Borders.Top.Style = this.ConvertCellBorderStyle(rdCell.lineStyle.top);

                        cell.Style.Borders.CellBorderSide |= CellBorderSideEnum.Top;
                    }
                    if ((rdCell.lineAttr & RDImp.LineAttr.LEFT_LINE) == RDImp.LineAttr.LEFT_LINE)
                    {
                        cell.Style.Borders.Left.Color = GridColors.BorderColor;
                        cell.Style.Borders.Left.Weight = rdCell.lineWidth.left;
                        cell.Style.Borders.Left.Style = this.ConvertCellBorderStyle(rdCell.lineStyle.left);

                        cell.Style.Borders.CellBorderSide |= CellBorderSideEnum.Left;
                    }
                    if ((rdCell.lineAttr & RDImp.LineAttr.BOTTOM_LINE) == RDImp.LineAttr.BOTTOM_LINE)
                    {
                        cell.Style.Borders.Bottom.Color = GridColors.BorderColor;
                        cell.Style.Borders.Bottom.Weight = rdCell.lineWidth.bottom;
                        cell.Style.Borders.Bottom.Style = this.ConvertCellBorderStyle(rdCell.lineStyle.bottom);

                        cell.Style.Borders.CellBorderSide |= CellBorderSideEnum.Bottom;
                    }
                    if ((rdCell.lineAttr & RDImp.LineAttr.RIGHT_LINE) == RDImp.LineAttr.RIGHT_LINE)
                    {
                        cell.Style.Borders.Right.Color = GridColors.BorderColor;
                        cell.Style.Borders.Right.Weight = rdCell.lineWidth.right;
                        cell.Style.Borders.Right.Style = this.ConvertCellBorderStyle(rdCell.lineStyle.right);

                        cell.Style.Borders.CellBorderSide |= CellBorderSideEnum.Right;
                    }

                    // Vertical text also suppresses the hover label in OnMouseMove.
                    if ((rdCell.align & RDImp.DrawTextAlign.DT_VERTICAL) == RDImp.DrawTextAlign.DT_VERTICAL)
                    {
                        cell.Style.VerticalDirection = true;
                    }

                    this.Cells.Add(cell);

                }// for END

                // Merged Cell 처리
                Cell cell2 = null;
                // Merges are resolved only after every cell exists, because the search looks at
                // cells to the right of and below each anchor.
                for (int i = 1; i < this.Rows.Count; i++)
                {
                    for (int j = 1; j < this.Cols.Count; j++)
                    {
                        cell2 = this.Cells[i, j];
                        if (cell2 != null && cell2.CellAttr == CellAttrEnum.JOIN)
                        {
                            AddMergedCell2(cell2);
                        }
                    }
                }
            } // if END
        }

        //웹에서 넘어온 보고서의 병합 셀 문제로 인해 추가함
        //(기존에 사용하던 AddMergedCell 메소드에서는 제대 로 병합셀이 체크가 되지 않음)
        internal void AddMergedCell2(Cell cell)
        {
            // Searches the anchor's row for the first JOINED cell with the same right edge, and
            // its column for the first with the same bottom edge. An anchor at (2,3) reaching the
            // right of column 5 and the bottom of row 4 yields rows 2 to 4 and columns 3 to 5. If
            // only one direction matches, the other stays one cell wide, and a range already
            // listed is not added again.
            int top = cell.Row;
            int bottom;
            int left = cell.Col;
            int right;

            bottom = top;
            right = left;

            int row = 0;
            Cell matchCell = null;
            bool isMatchRight = false;
            bool isMatchBottom = false;
            if (cell != null && cell.CellAttr == CellAttrEnum.JOIN)
            {
                for (int col = cell.Col; col < this.Cols.Count; col++)
                {
                    if (col != cell.Col)
                    {
                        matchCell = this.Cells[cell.Row, col];
                        if (matchCell != null && matchCell.CellAttr == CellAttrEnum.JOINED
                            && cell.DisplayRect.Right == matchCell.DisplayRect.Right)
                        {//발견!!
                            right = matchCell.Col;
                            isMatchRight = true;
                            break;
                        }
                    }
                }

                for (row = cell.Row; row < this.Rows.Count; row++)
                {
                    if (row != cell.Row)
                    {
                        matchCell = this.Cells[row, cell.Col];
                        if (matchCell != null && matchCell.CellAttr == CellAttrEnum.JOINED
                            && cell.DisplayRect.Bottom == matchCell.DisplayRect.Bottom)
                        {//발견!!
                            bottom = matchCell.Row;
                            isMatchBottom = true;
                            break;
                        }
                    }
                }

                if (isMatchRight || isMatchBottom)
                {
                    CellRange range = CellRange.Cells(top, left, bottom, right);
                    if (!this.MergedCell.Contains(range))
                    {
                        this.MergedCell.Add(range);
                    }
                }
            }
        }

        /// <summary>
        /// Searches the block right of and below the position for JOINED cells matching the
        /// anchor's right and bottom edges. It returns the range once both have matched by the end
        /// of a column, and null otherwise. It does not add to MergedCell.
        /// </summary>
        internal CellRange AddMergedCell(int row, int col)
        {
            Cell cell = this.GetCell(row, col);
            int top = row;
            int bottom;
            int left = col;
            int right;

            bottom = top;
            right = left;

            int tempRow = 0;
            Cell matchCell = null;
            bool isMatchRight = false;
            bool isMatchBottom = false;
            if (cell != null && cell.CellAttr == CellAttrEnum.JOIN)
            {
                for (int tempCol = col; tempCol < this.Cols.Count; tempCol++)
                {
                    for (tempRow = row; tempRow < this.Rows.Count; tempRow++)
                    {
                        if (tempCol != col || tempRow != row)
                        {
                            matchCell = this.GetOrginCell(tempRow, tempCol);
                            if (matchCell.CellAttr == CellAttrEnum.JOINED
                                && cell.DisplayRect.Right == matchCell.DisplayRect.Right)
                            {//발견!!
                                right = matchCell.Col;
                                isMatchRight = true;
                            }

                            if (matchCell.CellAttr == CellAttrEnum.JOINED
                                && cell.DisplayRect.Bottom == matchCell.DisplayRect.Bottom)
                            {//발견!!
                                bottom = matchCell.Row;
                                isMatchBottom = true;
                            }
                        }
                    }

                    if (isMatchRight)
                    {
                        if (isMatchBottom)
                        {
                            return CellRange.Cells(top, left, bottom, right);
                        }
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Exposes DesignMode to other grid code.
        /// </summary>
        internal bool GetDesignMode()
        {
            return this.DesignMode;
        }

        #region GetCellRowColIndex
        /// <summary>
        /// Replaces the position with its merged-range anchor when it lies inside one, the same
        /// result as GetCellRange's Top and Left.
        /// </summary>
        internal void GetCellRowColIndex(ref int rowIndex, ref int colIndex)
        {
            int row = rowIndex;
            int col = colIndex;

            if (this.MergedCell != null)
            {
                foreach (CellRange _range in this.MergedCell)
                {
                    if (_range.ContainsRow(row) && _range.ContainsCol(col))
                    {
                        row = _range.Top;
                        col = _range.Left;
                        break;
                    }
                }
            }

            rowIndex = row;
            colIndex = col;
        }
        #endregion

        #region GetCellFont

        /// <summary>
        /// Picks the grid font by cell type: static cells, header cells, and everything else.
        /// </summary>
        internal Font GetCellFont(CellTypeEnum cellType, RDImp.LogFont logFont)
        {
            Font font = null;

            switch (cellType)
            {
                case CellTypeEnum.Static:
                    font = gridFont.StaticCellFont;
                    break;
                case CellTypeEnum.Header:
                    font = gridFont.HeaderCellFont;
                    break;
                default:
                    font = gridFont.NormalCellFont;
                    break;
            }

            return font;
        }

        internal Font GetCellFont(CellTypeEnum cellType)
        {
            Font font = null;

            switch (cellType)
            {
                case CellTypeEnum.Static:
                    font = gridFont.HeaderCellFont;
                    break;
                case CellTypeEnum.Header:
                    font = gridFont.StaticCellFont;
                    break;
                default:
                    font = gridFont.NormalCellFont;
                    break;
            }

            return font;
        }
        #endregion

        #region ConvertCellBorderStyle

        /// <summary>
        /// Maps layout pen styles to border styles; any style not listed falls back to Solid.
        /// </summary>
        private CellBorderStyleEnum ConvertCellBorderStyle(RDImp.PenStyle penStyle)
        {
            CellBorderStyleEnum cellStyle = CellBorderStyleEnum.Solid;

            switch (penStyle)
            {
                case RDImp.PenStyle.PS_SOLID:
                    cellStyle = CellBorderStyleEnum.Solid;
                    break;
                case RDImp.PenStyle.PS_DASH:
                    cellStyle = CellBorderStyleEnum.DashDot;
                    break;
                case RDImp.PenStyle.PS_DASHDOT:
                    cellStyle = CellBorderStyleEnum.DashDotDot;
                    break;
                case RDImp.PenStyle.PS_DOT:
                    cellStyle = CellBorderStyleEnum.Dotted;
                    break;
                case RDImp.PenStyle.PS_NULL:
                    cellStyle = CellBorderStyleEnum.None;
                    break;
            }

            return cellStyle;
        }
        #endregion

        #region GetTextVAlign

        /// <summary>
        /// Only vertical centring is recognised; everything else becomes Top.
        /// </summary>
        private VAlignEnum GetTextVAlign(RDImp.DrawTextAlign align)
        {
            VAlignEnum vAlign = VAlignEnum.Middle;

            if ((align & RDImp.DrawTextAlign.DT_VCENTER) == RDImp.DrawTextAlign.DT_VCENTER)
            {
                vAlign = VAlignEnum.Middle;
            }
            else
            {
                vAlign = VAlignEnum.Top;
            }

            return vAlign;
        }
        #endregion

        #region GetTextHAlign

        /// <summary>
        /// Right is tested after Center, so a value carrying both ends up right-aligned; neither
        /// flag gives Left.
        /// </summary>
        private HAlignEnum GetTextHAlign(RDImp.DrawTextAlign align)
        {
            HAlignEnum hAlign = HAlignEnum.Left;
            hAlign = HAlignEnum.Left;

            if ((align & RDImp.DrawTextAlign.DT_CENTER) == RDImp.DrawTextAlign.DT_CENTER)
            {
                hAlign = HAlignEnum.Center;
            }
            if ((align & RDImp.DrawTextAlign.DT_RIGHT) == RDImp.DrawTextAlign.DT_RIGHT)
            {
                hAlign = HAlignEnum.Right;
            }

            return hAlign;
        }
        #endregion

        #region ConvertToRectangle

        /// <summary>
        /// Subtracts the offset from the position and keeps the size.
        /// </summary>
        private Rectangle ConvertToRectangle(RDImp.rect r, int xOffset, int yOffset)
        {
            return new Rectangle(r.left - xOffset, r.top - yOffset, r.width, r.height);
        }
        #endregion

        #region IsVisibleCell

        /// <summary>
        /// Rejects positions past the last visible row or column cheaply, then asks the view layout
        /// whether the cell's spanned range is visible.
        /// </summary>
        internal bool IsVisibleCell(int rowIndex, int colIndex)
        {
            if (rowIndex > this.ViewLayout.LastVisibleRow || colIndex > this.ViewLayout.LastVisibleCol)
            {
                return false;
            }

            CellRange range = this.ViewLayout.CombineSpannedRanges(CellRange.Cell(rowIndex, colIndex));
            return this.ViewLayout.IsRangeVisible(range);
        }
        #endregion

        #region NativeMethods.IsInputKey/IsInputChar
        /// <summary>
        /// 지정된 키가 컨트롤의 입력 키인지 아닌지를 지정합니다.
        /// 입력 키를 폼의 키보드 처리 메커니즘에서 처리하기 전에 컨트롤에 의해서 처리되게 하려면
        /// 이 메서드를 오버라이드하며, 입력 키를 모르는 단어로 남겨 두려며 base 클래스에서 처리하게 합니다.
        /// </summary>
        /// <param name="keyData">처리할 키요. Keys는 키 코드 값 또는 키보드 수식자와 다음 키의 조합 값입니다.</param>
        /// <returns>키가 입력 키이면 true 이고, 그렇지 않으면 false</returns>
        protected override bool IsInputKey(Keys keyData)
        {
            // The help key is claimed first. Tab counts only without Ctrl or Alt, Backspace only
            // without Ctrl, Escape and Enter by their switches, and navigation, Insert and Delete
            // always. Keys not listed fall through to the base.
            if (wantKeys)
            {
                if ((keyData & Keys.KeyCode) == this.SCKey_HelpWindow)
                {
					return true;
                }

                switch (keyData & Keys.KeyCode)
        		{
                    case Keys.Tab:
                        if (wantsTabKey)
                        {
                            return ((Control.ModifierKeys & (Keys.Control | Keys.Alt)) == 0);
                        }
                        break;
                    case Keys.Escape:
                        return wantsEscapeKey;
                    case Keys.Return:
                        return wantsEnterKey;
                    case Keys.Prior:
                    case Keys.Next:
                    case Keys.End:
                    case Keys.Home:
                    case Keys.Left:
                    case Keys.Up:
                    case Keys.Right:
                    case Keys.Down:
                    case Keys.Insert:
                    case Keys.Delete:
                        return true;
                    case Keys.Back:
                        return ((Control.ModifierKeys & Keys.Control) == 0);
                    
        		}
            }
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// With wantKeys on, every character reaches the grid.
        /// </summary>
        protected override bool IsInputChar(char charCode)
        {
            if (wantKeys)
            {
                return true;
            }
            return base.IsInputChar(charCode);
        }
		#endregion

        #region OnMouseDown
        /// <summary>
        /// Reports whether the code-help button is currently pressed, for drawing.
        /// </summary>
        internal bool IsPushed()
        {
            return isMousePushed;
        }

        /// <summary>
        /// Focuses the grid, maps the point to a cell, and ignores placeholders and disabled cells.
        /// It then commits any edit, moves the current cell to the click, updates button-cell
        /// selection, and records a press on the code-help button.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            isMousePushed = false;

            if (!Focused)
            {
                Focus();
            }

            int row = -1;
            int col = -1;
            Point pt = new Point(e.X, e.Y);
            this.PointToRowCol(pt, out row, out col);
            Cell cell = GetCell(row, col);

            if (row < FixedRow || col < FixedCol)
            {
                return;
            }

            if (!this.Enabled || cell == null || !cell.Enabled)
            {
                return;
            }

            base.OnMouseDown(e);

            // Hide Editor for clicking on Static Value
            if (this.CurrentCell.Editor != null && this.CurrentCell.IsEditing)
            {
                this.CurrentCell.EndEdit(false);
            }

            this.CurrentCell.InternalCellMove(DirectionType.Mouse, pt);

            if (cell != null)
            {
                Rectangle cellRect = this.GetCellRect(row, col);

                if (cell.HasButtonCell)
                {
                    if (this.AllowEditing && cell.AllowEditing)
                    {
                        ButtonCellRenderer renderer = cell.ButtonRenderer;
                        if (renderer != null)
                        {
                            CellButton btn = null;
                            int selectedIndex = -1;
                            // Pressed state follows the pointer, and the button under it becomes
                            // the selected one.
                            for (int i = 0; i < renderer.Buttons.Count; i++)
                            {
                                btn = renderer.Buttons[i];

                                if (btn != null)
                                {
                                    btn.Selected = false;
                                    Rectangle rc = btn.Bounds;
                                    if (rc.Contains(pt))
                                    {
                                        btn.Pushed = true;
                                        btn.Selected = true;
                                        selectedIndex = i;
                                    }
                                    else
                                    {
                                        btn.Pushed = false;
                                    }
                                }
                            }

                            // With no button hit, the first button becomes selected, which relies
                            // on the renderer holding at least one button.
                            if (selectedIndex == -1)
                            {
                                renderer.Buttons[0].Selected = true;
                            }
                        }
                    }

                    this.Invalidate(row, col);
                }

                if (cell.HasCodeHelp && cell.Style.HelpButton.Visible
                    && this.AllowEditing && cell.AllowEditing)
                {
                    // The help button occupies the part of the cell rectangle outside the editor
                    // rectangle, which GetCellRectEditor narrows by the button width.
                    Rectangle editRect = GetCellRectEditor(row, col);
                    if (GridUtil.GetDifferenceRect(cellRect, editRect).Contains(pt))
                    {
                        mouseDownRowIndex = row;
                        mouseDownColIndex = col;
                        isMousePushed = true;
                        this.Invalidate(row, col);
                    }
                }
            }
        }

        #region CellLinkClicked event
        private CellLinkClickedEventHandler m_CellLinkClicked;
        /// <summary>
        /// CellLinkClicked fires from OnMouseUp for clicks on a link's text.
        /// </summary>
        public event CellLinkClickedEventHandler CellLinkClicked
        {
            add
            {
                CellLinkClickedEventHandler previousHandler = this.m_CellLinkClicked;
                CellLinkClickedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellLinkClickedEventHandler combinedHandler = (CellLinkClickedEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellLinkClicked, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                CellLinkClickedEventHandler previousHandler = this.m_CellLinkClicked;
                CellLinkClickedEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    CellLinkClickedEventHandler removedHandler = (CellLinkClickedEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_CellLinkClicked, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnCellLinkClicked(CellLinkClickedEventArgs e)
        {
            if (m_CellLinkClicked != null)
            {
                this.m_CellLinkClicked(this, e);
            }
        }
        #endregion
        #endregion

        #region OnMouseUp

        /// <summary>
        /// Clears press state first, then ignores clicks outside real, enabled cells. Accepted
        /// clicks repaint the cell and raise CellLinkClicked on a link's text, CellClick otherwise.
        /// Button cells then toggle or select the button under the pointer and commit the value;
        /// code-help cells raise CodeHelp for a click on the help button.
        /// </summary>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.isMousePushed = false;
            mouseDownRowIndex = -1;
            mouseDownColIndex = -1;

            int row = -1;
            int col = -1;
            Point pt = new Point(e.X, e.Y);
            this.PointToRowCol(pt, out row, out col);
            Cell cell = GetCell(row, col);

            if (cell == null)
            {
                return;
            }

            if (row < FixedRow || col < FixedCol)
            {
                return;
            }

            if (!this.Enabled || !cell.Enabled)
            {
                return;
            }

            base.OnMouseUp(e);

            this.Invalidate(row, col);

            if (cell != null)
            {
                CellButton btn = null;
                bool isChanged = false;

                Rectangle cellRect = this.GetCellRect(row, col);
                string drwText = ((cell.CellValue == null) ? "" : cell.CellValue.ToString());
                Rectangle drawRect = DrawUtility.GetTextRenderRect(cellRect, cell.Style, drwText);

                #region CellLinkClicked event trigger
                if (drawRect.Contains(pt) && cell.Linkable)
                {
                    string cellValue = (cell.CellValue == null) ? "" : cell.CellValue.ToString();
                    CellLinkClickedEventArgs clickEventArgs = new CellLinkClickedEventArgs(cell.Row, cell.Col, 
                        cell.CellID, cellValue);
                    OnCellLinkClicked(clickEventArgs);
                }
                else
                {
                    this.RaiseCellClick(cell.CellID, cell.Row, cell.Col);
                }
                #endregion

                object oldData = null;
                object newData = null;
                if (cell.HasButtonCell)
                {
                    if (this.AllowEditing && cell.AllowEditing)
                    {
                        oldData = cell.Style.SelectedButtonIndex;
                        ButtonCellRenderer renderer = cell.ButtonRenderer;
                        if (renderer != null)
                        {
                            for (int i = 0; i < renderer.Buttons.Count; i++)
                            {
                                btn = renderer.Buttons[i];

                                btn.Pushed = false;

                                if (btn != null)
                                {
                                    Rectangle rc = btn.Bounds;
                                    if (rc.Contains(pt))
                                    {
                                        // A radio button becomes the selected index; a check box
                                        // flips its checked state.
                                        if (cell.CellType == CellTypeEnum.RadioButton)
                                        {
                                            cell.Style.SelectedButtonIndex = i;
                                        }
                                        else if (cell.CellType == CellTypeEnum.CheckBox)
                                        {
                                            btn.Checked = !btn.Checked;
                                        }
                                        isChanged = true;
                                        break;
                                    }
                                }
                            }

                            if (isChanged && cell.Style.SelectedButtonIndex >= 0)
                            {
                                // The check box has already flipped, so the old value is the
                                // opposite of its new state: now checked means it was unchecked.
                                if (cell.CellType == CellTypeEnum.CheckBox)
                                {
                                    if (btn.Checked)
                                    {
                                        oldData = cell.Style.UncheckedValue;
                                    }
                                    else
                                    {
                                        oldData = cell.Style.CheckedValue;
                                    }
                                }
                                CellButton button = renderer.GetSelectedButton();
                                bool bCancel = this.RaiseCellButtonClicked(cell.CellID, cell.Row, cell.Col,
                                    button.Index, button, button.Checked);

                                // The value is written before FinishEdit, and a veto writes the
                                // old value back with CellValueChanged suppressed.
                                if (!bCancel)
                                {
                                    if (cell.CellType == CellTypeEnum.CheckBox || cell.CellType == CellTypeEnum.RadioButton)
                                    {
                                        if (cell.CellType == CellTypeEnum.CheckBox)
                                        {
                                            if (btn.Checked)
                                            {
                                                newData = cell.Style.CheckedValue;
                                            }
                                            else
                                            {
                                                newData = cell.Style.UncheckedValue;
                                            }
                                        }
                                        else
                                        {
                                            newData = cell.Style.SelectedButtonIndex;
                                        }

                                        SetDataEdit(CurrentCell.RowIndex, CurrentCell.ColIndex, newData);
                                        bool bCancel2 = RaiseFinishEdit(cell.CellID, cell.Row, cell.Col, newData, oldData);

                                        if (bCancel2)
                                        {
                                            ignoreCellValueChanged = true;
                                            SetDataEdit(CurrentCell.RowIndex, CurrentCell.ColIndex, oldData);
                                            ignoreCellValueChanged = false;

                                            return;
                                        }
                                    }
                                }

                            }
                        }
                    }
                }
                else if (cell != null
                    && cell.HasCodeHelp
                    && cell.Style.HelpButton.Visible
                    && this.AllowEditing
                    && cell.AllowEditing)
                {
                    Rectangle editRect = GetCellRectEditor(row, col);
                    if (GridUtil.GetDifferenceRect(cellRect, editRect).Contains(new Point(e.X, e.Y)))
                    {
                        RaiseCodeHelp(CodeHelpActionEnum.HelpWindow, cell.CellID, cell.Row, cell.Col, cell.HelpID, null);
                    }
                }
            }
        }
        #endregion

        #region OnMouseDoubleClick
        /// <summary>
        /// Starts a mouse-driven edit on a focusable cell, except when the double click lands on
        /// the code-help button.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            int row = -1;
            int col = -1;
            Point pt = new Point(e.X, e.Y);
            this.PointToRowCol(pt, out row, out col);
            Cell cell = GetCell(row, col);

            if (cell == null)
            {
                return;
            }

            if (!this.Enabled || !cell.Enabled)
            {
                return;
            }

            if (row < FixedRow || col < FixedCol)
            {
                return;
            }

            base.OnMouseDoubleClick(e);

            if (IsValidFocusCell(row, col))
            {
                if (cell.HasCodeHelp)
                {
                    Rectangle cellRect = GetCellRect(row, col);
                    Rectangle editRect = GetCellRectEditor(row, col);

                    if (GridUtil.GetDifferenceRect(cellRect, editRect).Contains(pt))
                    {
                        return;
                    }
                }
                StartEditing(row, col, pt, true);
            }
        }
        #endregion

        #region OnMouseWheel

        /// <summary>
        /// Commits any edit before the wheel scrolls, then hides the hover label.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (this.CurrentCell.IsEditing)
            {
                this.FinishEditing(false);
            }
            base.OnMouseWheel(e);

            if (cellLabel != null)
            {
                cellLabel.Hide();
            }
        }
        #endregion

        #region OnMouseLeave

        /// <summary>
        /// Clears the hover state of every link cell, so only the one under the pointer ends up
        /// marked.
        /// </summary>
        private void InitIsMouseHover()
        {
            if (this.Cells != null)
            {
                foreach (Cell cell in this.Cells)
                {
                    if (cell.Linkable && cell.IsMouseHover)
                    {
                        cell.IsMouseHover = false;
                    }
                }
            }
        }

        /// <summary>
        /// Forgets the hovered cell, hides the label, clears link hover, then repaints everything.
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            this.m_mouseCol = -1;
            this.m_mouseRow = -1;

            if (cellLabel != null)
            {
                cellLabel.Hide();
            }

            InitIsMouseHover();
            base.Invalidate();
        }
        #endregion

        #region OnMouseMove

        /// <summary>
        /// Hover handling: over a cell's memo mark it shows the memo note, otherwise a label with
        /// the full text when that text is wider than the cell, and the cursor becomes a hand over
        /// link text. The hovered cell is recorded at the end, even when no cell was found.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            Point pt = new Point(e.X, e.Y);

            int row = 0;
            int col = 0;
            this.PointToRowCol(pt, out row, out col);
            if (row < 0 || col < FixedCol)
            {
                return;
            }

            this.CreateCellLabel();
            if (this.UseMemo)
                this.CreateCellNote();

            if (row != m_mouseRow || col != m_mouseCol)
            {
                cellLabel.Hide();
            }

            InitIsMouseHover();
            base.OnMouseMove(e);

            Cell cell = GetCell(row, col);
            if (cell != null)
            {
                cell.IsMouseHover = false;
                Cursor.Current = Cursors.Default;

                CellStyle style = this.GetCellStyleDisplay(cell);
                Rectangle cellRect = this.GetCellRect(row, col);
                string text = cell.CellValue == null ? "" : cell.CellValue.ToString();
                text = cell.ApplyFormatting(text);
                // The label appears when the formatted text is at least as wide as the cell less 2
                // pixels: an 80-pixel cell shows it for text measuring 78 or more.
                int cw = cellRect.Width - 2;
                int tw = this.GetTextWidth(text, style);

                Point p = this.PointToClient(Control.MousePosition);

                bool isShow = true;

                #region HoverCellToolTip
                if (this.UseMemo)
                {
                    // The memo mark is the 5 by 5 square in the cell's top-right corner.
                    Rectangle mark = new Rectangle(cellRect.Right - 5, cellRect.Top, 5, 5);

                    if (mark.Contains(p))
                    {
                        if (!bShowNote)
                        {
                            //메모설명이 보인다면 메모설명을 숨기고 메모툴팁을 보여준다.
                            if (cellLabel.Showed)
                            {
                                cellLabel.Hide();
                            }

                            if (cell.DrawMemoMark)
                            {
                                mark = this.RectangleToScreen(mark);
                                m_cellNote.NoteText = cell.MemoContent != null && cell.MemoContent.Length > 0 ? cell.MemoContent : "";
                                m_cellNote.ShowNote(mark);
                                this.bShowNote = true;
                            }
                        }
                        // Over the mark, the text label is suppressed.
                        isShow = false;
                    }
                    else
                    {
                        m_cellNote.HideNote();
                        this.bShowNote = false;
                    }
                }
                #endregion

                if (isShow && cw <= tw && !style.VerticalDirection)
                {
                    Size mouseCursorSize = SystemInformation.CursorSize;
                    cellLabel.Location = this.PointToScreen(new Point(pt.X + mouseCursorSize.Width / 2, pt.Y + mouseCursorSize.Height / 2));
                    cellLabel.Size = cellLabel.GetPreferredSize(text, style.Font);
                    cellLabel.ShowInTaskbar = false;

                    //Cell label 표시 시 수정
                    BeforeShowCellLabelEventArgs args = new BeforeShowCellLabelEventArgs(cell.CellID, cell.Row, cell.Col, text);
                    // BeforeShowCellLabel subscribers may cancel the label or change the text
                    // shown.
                    this.OnBeforeShowCellLabel(args);
                    if (!args.Cancel)
                    {
                        cellLabel.Text = args.Text;
                        cellLabel.Show();
                    }
                }

                #region Linkable Condition
                Rectangle drawRect = DrawUtility.GetTextRenderRect(cellRect, cell.Style, text);
                bool bInvalidate = false;

                if (cell.Linkable)
                {
                    if (drawRect.Contains(pt))
                    {
                        cell.IsMouseHover = true;
                        Cursor.Current = Cursors.Hand;
                    }

                    // Link cells repaint on every move; other cells repaint only when the hovered
                    // cell changes.
                    bInvalidate = true;
                }

                if (row != m_mouseRow || col != m_mouseCol)
                {
                    bInvalidate = true;
                }

                if (bInvalidate)
                {
                    base.Invalidate();
                }
                #endregion
            }

            this.m_mouseCol = col;
            this.m_mouseRow = row;
        }

        /// <summary>
        /// Creates and disposes a Graphics on every call; ToSize truncates the measured width.
        /// </summary>
        private int GetTextWidth(string s, CellStyle style)
        {
            int result = 0;

            Graphics g = this.CreateGraphics();
            result = g.MeasureString(s, style.Font).ToSize().Width;
            g.Dispose();

            return result;
        }
        #endregion

        /// <summary>
        /// True for indices inside the grid, excluding the placeholders.
        /// </summary>
        internal bool IsValidCell(int row, int col)
        {
            if (row >= FixedRow && col >= FixedCol && row < this.Rows.Count && col < this.Cols.Count)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// A position can take focus when it resolves to a cell that is not static, untyped, a
        /// JOINED follower, edit-skip or disabled. Positions inside a merge report the anchor's
        /// status.
        /// </summary>
        internal bool IsValidFocusCell(int row, int col)
        {
            Cell cell = this.GetCell(row, col);

            if (cell == null)
            {
                return false;
            }

            if (cell.CellType == CellTypeEnum.Static || cell.CellType == CellTypeEnum.NONE)
            {
                return false;
            }

            if (cell.CellAttr == CellAttrEnum.JOINED)
            {
                return false;
            }

            if (cell.Style.EditSkip || !cell.Enabled)
            {
                return false;
            }

            return true;
        }

        private void ResetRepeatKeyCounter()
        {
            this.m_nRepeatKeyCounter = 0;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private int RepeatKeyCounter
        {
            get
            {
                return this.m_nRepeatKeyCounter;
            }
            set
            {
                this.m_nRepeatKeyCounter = value;
            }
        }

        /// <summary>
        /// Arrow-key step: 1 when small-change acceleration is off or a double buffer exists,
        /// otherwise the repeat count divided by 25, kept between 1 and 4. A count of 60 gives 2,
        /// and 200 gives 4.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        private int ArrowKeyLineCount
        {
            get
            {
                if (!this.AllowIncreaseSmallChange || this.HasDoubleBufferSurface)
                {
                    return 1;
                }

                return Math.Max(1, Math.Min(4, m_nRepeatKeyCounter / 25));
            }
        }

        #region FinishEditing
        /// <summary>
        /// Commits any edit before the window handle goes away.
        /// </summary>
        protected override void OnHandleDestroyed(EventArgs e)
        {
            this.FinishEditing(false);
            base.OnHandleDestroyed(e);
        }
        #endregion

        #region OnKeyPress
        /// <summary>
        /// The base handler runs only when no editor exists. Tab, Enter and Escape are consumed
        /// here and clear the editor-focus flag; other characters may start an edit.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (this.CurrentCell.Editor == null)
            {
                base.OnKeyPress(e);
                if (e.Handled)
                {
                    return;
                }
            }

            switch (e.KeyChar)
            {
                case '\t': case '\r': case '\x1b':
                    if (hasChildControlFocus)
                        hasChildControlFocus = false;

                    e.Handled = true;
                    return;
            }

            this.InternalKeyPress(e);
        }

        /// <summary>
        /// Escape is reported handled without editing. Control characters other than Enter, line
        /// feed and Backspace are ignored. Any other character starts editing the current cell with
        /// that character.
        /// </summary>
        internal bool InternalKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\x1b')
            {
                return true;
            }

            if (e.KeyChar < 32 && e.KeyChar != '\r' && e.KeyChar != '\n' && e.KeyChar != '\b')
            {
                return false;
            }

            int curRow = this.Row;
            int curCol = this.Col;
            if (curRow < 0 || curCol < 0)
            {
                return false;
            }

            this.StartEditing(curRow, curCol, e.KeyChar, false);

            return true;
        }
        #endregion

        #region Support RaiseOnKeyDown
        /// <summary>
        /// Lets other grid code feed key-down events through OnKeyDown.
        /// </summary>
        internal void RaiseOnKeyDown(KeyEventArgs e)
        {
            OnKeyDown(e);
        }
        #endregion

        #region OnKeyDown
        /// <summary>
        /// Key dispatch: Ctrl+Shift+A opens the about dialog, and disabled grids or cells ignore
        /// keys. With input keys wanted, button cells handle Space and Left or Right among their
        /// buttons, and other keys move the current cell. Every key reaching the end is marked
        /// handled.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Control && e.Shift && e.KeyCode == Keys.A)
            {
                frmAbout frm = new frmAbout();
                frm.ShowDialog();

                e.Handled = true;
                e.SuppressKeyPress = true;
                return;
            }

            int curRow = this.CurrentCell.RowIndex;
            int curCol = this.CurrentCell.ColIndex;

            Cell cell = GetCell(curRow, curCol);
            
            if (cell == null)
            {
                return;
            }

            if (!this.Enabled || !cell.Enabled)
            {
                return;
            }

            base.OnKeyDown(e);
            if (e.Handled)
            {
                return;
            }

            bool hasWantKeys = false;
            ButtonCellRenderer renderer = null;
            lock (this)
            {

                if (wantKeys && !e.Handled && !this.IsDisposed)
                {
                    Keys keyCode = e.KeyCode & Keys.KeyCode;

                    if (e.Alt && e.Control && e.KeyCode == Keys.V)
                    {
                        //디버깅용 코드
                        this.ShowDataSourceView();
                        e.Handled = true;
                        return;
                    }

                    hasWantKeys = true;

                    // While the mouse is captured, Escape cancels the capture mode and all keys
                    // are swallowed.
                    if (this.Capture)
                    {
                        if (keyCode == Keys.Escape)
                        {
                            this.NotifyCancelMode();
                        }
                        e.Handled = true;
                        return;
                    }

                    int newIndex = 0;
                    // Enter is excluded, so it always moves the current cell, even on a button
                    // cell.
                    if (cell != null && keyCode != Keys.Return && keyCode != Keys.Enter)
                    {
                        if (cell.HasButtonCell)
                        {
                            object oldData = null;
                            object newData = null;
                            {
                                oldData = cell.Style.SelectedButtonIndex;
                                #region ButtonCell
                                renderer = cell.ButtonRenderer;

                                if (renderer != null)
                                {
                                    // A button cell with a renderer consumes the key, unless a
                                    // later step hands it back for cell movement.
                                    hasWantKeys = false;

                                    CellButton selectedButton = renderer.GetSelectedButton();

                                    if (selectedButton != null)
                                    {
                                        if (cell.CellType == CellTypeEnum.CheckBox)
                                        {
                                            if (selectedButton.Checked)
                                            {
                                                oldData = cell.Style.UncheckedValue;
                                            }
                                            else
                                            {
                                                oldData = cell.Style.CheckedValue;
                                            }
                                        }
                                        // With editing allowed, Space toggles a check box or
                                        // selects a radio button, writes the value and raises
                                        // FinishEdit, restoring the old value on a veto; the key
                                        // is consumed either way.
                                        if (cell.AllowEditing && this.AllowEditing && (keyCode == Keys.Space))
                                        {
                                            if (selectedButton.ClassName == "CheckBox")
                                            {
                                                renderer.GetButton(selectedButton.Index).Checked = !renderer.GetButton(selectedButton.Index).Checked;
                                            }
                                            else if (selectedButton.ClassName == "RadioButton")
                                            {
                                                cell.Style.SelectedButtonIndex = selectedButton.Index;
                                            }
                                            if (cell.CellType == CellTypeEnum.CheckBox || cell.CellType == CellTypeEnum.RadioButton)
                                            {
                                                if (cell.CellType == CellTypeEnum.CheckBox)
                                                {
                                                    if (selectedButton.Checked)
                                                    {
                                                        newData = cell.Style.CheckedValue;
                                                    }
                                                    else
                                                    {
                                                        newData = cell.Style.UncheckedValue;
                                                    }
                                                }
                                                else
                                                {
                                                    newData = cell.Style.SelectedButtonIndex;
                                                }
                                                SetDataEdit(CurrentCell.RowIndex, CurrentCell.ColIndex, newData);
                                                bool bCancel = RaiseFinishEdit(cell.CellID, cell.Row, cell.Col, newData, oldData);

                                                if (bCancel)
                                                {
                                                    ignoreCellValueChanged = true;
                                                    SetDataEdit(CurrentCell.RowIndex, CurrentCell.ColIndex, oldData);
                                                    ignoreCellValueChanged = false;
                                                }
                                            }
                                            e.Handled = true;
                                            e.SuppressKeyPress = true;
                                            this.Invalidate();
                                            return;
                                        }

                                        // Left from the first button or Right from the last hands
                                        // the key back, so the current cell moves instead.
                                        if (keyCode == Keys.Left)
                                        {
                                            if (selectedButton.Index == 0)
                                            {
                                                hasWantKeys = true;
                                            }
                                            else
                                            {
                                                newIndex = selectedButton.Index - 1;
                                            }
                                        }
                                        else if (keyCode == Keys.Right)
                                        {
                                            if (selectedButton.Index == renderer.Buttons.Count - 1)
                                            {
                                                hasWantKeys = true;
                                            }
                                            else
                                            {
                                                newIndex = selectedButton.Index + 1;
                                            }
                                        }

                                        if (hasWantKeys == false)
                                        {
                                            for (int i = 0; i < renderer.Buttons.Count; i++)
                                            {
                                                if (i == newIndex)
                                                {
                                                    renderer.GetButton(i).Selected = true;
                                                }
                                                else
                                                {
                                                    renderer.GetButton(i).Selected = false;
                                                }

                                            }
                                            this.Invalidate();
                                        }
                                    }
                                }
                                #endregion
                            }
                        }
                    }

                    if (hasWantKeys)
                    {
                        bool bMove = false;
                        switch (keyCode)
                        {
                            case Keys.Up:
                                bMove = this.CurrentCell.InternalCellMove(DirectionType.Up);
                                break;

                            case Keys.Down:
                                bMove = this.CurrentCell.InternalCellMove(DirectionType.Down);
                                break;

                            case Keys.Left:
                                bMove = this.CurrentCell.InternalCellMove(DirectionType.Left);
                                break;

                            case Keys.Return:
                                bMove = currentCell.InternalCellMove(DirectionType.Enter);
                                e.SuppressKeyPress = true;
                                break;

                            case Keys.Right:
                                bMove = this.CurrentCell.InternalCellMove(DirectionType.Right);
                                break;

                            case Keys.Prior:
                                bMove = this.CurrentCell.InternalCellMove(DirectionType.PageUp);
                                break;

                            case Keys.Next:
                                bMove = this.CurrentCell.InternalCellMove(DirectionType.PageDown);
                                break;
                        }

                        // After a move into a button cell the first button is selected. The last
                        // button is selected instead after a move to a lower column in the same
                        // row, or to an earlier row and later column, as a leftward wrap produces.
                        if (bMove)
                        {
                            cell = this.GetCell(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                            if (cell != null && cell.HasButtonCell)
                            {
                                renderer = cell.ButtonRenderer;
                                if (curRow == this.CurrentCell.RowIndex && curCol > this.CurrentCell.ColIndex)
                                {
                                    newIndex = renderer.Buttons.Count - 1;
                                }
                                else if (curRow > this.CurrentCell.RowIndex && curCol < this.CurrentCell.ColIndex)
                                {
                                    newIndex = renderer.Buttons.Count - 1;
                                }

                                if (renderer != null)
                                {
                                    for (int i = 0; i < renderer.Buttons.Count; i++)
                                    {
                                        if (i == newIndex)
                                        {
                                            renderer.GetButton(i).Selected = true;
                                        }
                                        else
                                        {
                                            renderer.GetButton(i).Selected = false;
                                        }
                                    }
                                    this.Invalidate();
                                }
                            }
                        }
                    }

                    e.Handled = true;
                }
            }
        }
        #endregion

        #region OnKeyUp

        /// <summary>
        /// IME process keys are ignored. Releasing the help key on a code-help cell raises
        /// CodeHelp, and Space on a push-button cell raises CellButtonClicked for the selected
        /// button.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.ProcessKey)
            {
                return;
            }

            int curRow = this.CurrentCell.RowIndex;
            int curCol = this.CurrentCell.ColIndex;

            Cell cell = GetCell(curRow, curCol);
            
            if (cell == null)
            {
                return;
            }

            if (!this.Enabled || !cell.Enabled)
            {
                return;
            }
            base.OnKeyUp(e);

            if (e.Handled)
            {
                return;
            }

            if (cell != null)
            {
                if (e.KeyCode == SCKey_HelpWindow)
                {
                    if (cell.HasCodeHelp && this.AllowEditing && cell.AllowEditing)
                    {
                        bool isCancel = RaiseCodeHelp(CodeHelpActionEnum.HelpWindow, cell.CellID,
                            CurrentCell.RowIndex, CurrentCell.ColIndex, cell.HelpID, null);

                        if(!isCancel)
                            Invalidate(CurrentCell.RowIndex, CurrentCell.ColIndex);

                        return;
                    }
                }
                else if(e.KeyCode == Keys.Space && cell.HasButtonCell && cell.CellType == CellTypeEnum.PushButton)
                {
                    ButtonCellRenderer renderer = cell.ButtonRenderer;
                    if (renderer != null)
                    {
                        CellButton button = renderer.GetSelectedButton();
                        this.RaiseCellButtonClicked(cell.CellID, cell.Row, cell.Col,
                            button.Index, button, false);
                    }
                }
            }
        }
        #endregion

        #region OnDeactivated
        /// <summary>
        /// Skipped while painting; otherwise the current cell is deactivated.
        /// </summary>
        protected override void OnDeactivated(EventArgs e)
        {
            if (inOnPaint)
            {
                return;
            }

            base.OnDeactivated(e);
            this.CurrentCell.Deactivate(true);
        }
        #endregion

        #region InImeComposition
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool InImeComposition
        {
            get
            {
                return inImeComposition;
            }
        }
        #endregion

        #region WndProc
        /// <summary>
        /// Message-level handling: the grid asks for characters and arrows, and handles right
        /// button down with its context menu without passing the message on. IME composition goes
        /// to the editor for text cells, while currency and mask cells have the IME closed.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            Cell cell = null;
            switch (m.Msg)
            {
                case NativeMethods.WM_GETDLGCODE:
                    m.Result = (IntPtr)(
                        NativeMethods.DLGC_WANTCHARS
                        | NativeMethods.DLGC_WANTARROWS
                        );
                    break;

                case NativeMethods.WM_RBUTTONDOWN:
                    this.WmRButtonUp(ref m);
                    return;

                case NativeMethods.WM_IME_STARTCOMPOSITION:
                    cell = GetCell(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                    // Composition starting begins an edit, so the editor exists to receive it.
                    StartEditing();

                    if (this.CurrentCell.Editor != null && this.CurrentCell.Editor.IsHandleCreated && cell != null
                        && cell.CellType != CellTypeEnum.CurrencyEditBox && cell.CellType != CellTypeEnum.MaskEditBox)
                    {
                        NativeMethods.SendMessage(this.CurrentCell.Editor.Handle, m.Msg, m.WParam, m.LParam);
                        m.Result = IntPtr.Zero;
                        return;
                    }
                    break;

                case NativeMethods.WM_IME_COMPOSITION:
                    cell = GetCell(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);

                    if (this.CurrentCell.Editor == null || this.CurrentCell.Editor.IsHandleCreated == false)
                        break;

                    if (cell != null && cell.CellType != CellTypeEnum.CurrencyEditBox && cell.CellType != CellTypeEnum.MaskEditBox)
                    {
                        NativeMethods.SendMessage(this.CurrentCell.Editor.Handle, m.Msg, m.WParam, m.LParam);
                        m.Result = IntPtr.Zero;
                        return;
                    }
                    else
                    {
                        //여기서 기본 IME window set
                        IntPtr hIMC = NativeMethods.ImmGetContext(this.Handle);
                        // Currency and mask cells get their input context closed instead of
                        // receiving composed text.
                        NativeMethods.ImmSetOpenStatus(hIMC, false);
                    }
                    break;
            }

            base.WndProc(ref m);
        }
        #endregion

        #region BeforeShowContextMenu event

        /// <summary>
        /// Walks up the parent chain and returns a clone of the first non-null workspace context
        /// found on an IBusinessItem; null if there is none.
        /// </summary>
        internal IWorkspaceContext GetWorkSpaceContext()
        {
            IWorkspaceContext ic = null;

            Control parent = this as Control;
            while (parent != null)
            {
                if (parent is IBusinessItem)
                {
                    IBusinessItem ibit = parent as IBusinessItem;
                    if (ibit != null && ibit.WorkspaceContext != null)
                    {
                        ic = ibit.WorkspaceContext.Clone();
                        break;
                    }
                }

                parent = parent.Parent;
            }

            return ic;
        }

        /// <summary>
        /// Runs on right button down. It commits any edit, reads the signed client coordinates from
        /// lParam, and selects and focuses the clicked cell unless it is static or untyped. It then
        /// rebuilds the menu, adding memo items when memos are enabled.
        /// </summary>
        private void WmRButtonUp(ref Message m)
        {
            if (this.CurrentCell != null && this.CurrentCell.Editor != null && this.CurrentCell.IsEditing)
            {
                this.CurrentCell.EndEdit(false);
            }

            int x = NativeMethods.Util.SignedLOWORD(m.LParam);
            int y = NativeMethods.Util.SignedHIWORD(m.LParam);
            Point pt = new Point(x, y);

            if (this.Enabled)
            {
                int row = 0;
                int col = 0;
                this.PointToRowCol(pt, out row, out col);
                Cell cell = GetCell(row, col);

                if (cell != null)
                {
                    if (cell.CellType != CellTypeEnum.Static && cell.CellType != CellTypeEnum.NONE)
                    {
                        bool moved = false;
                        if (this.Row != row || this.Col != col)
                        {
                            Select(row, col);
                            moved = true;
                        }

                        if (moved && !Focused)
                        {
                            Focus();
                        }
                    }

                    pt = this.PointToScreen(pt);

                    ContextMenuStripExt contextMenu = ContextMenuStripFactory.CreateInstance(this);
                    contextMenu.Items.Clear();
                    ToolStripMenuItemExt menuItem = null;

                    GetWorkSpaceContext();

                    // Memo items appear only for text, mask and currency cells: edit and delete
                    // when the cell already has memo content, insert otherwise. All share one
                    // click handler that tells them apart by Name.
                    if (this.UseMemo && cell.UseMemo)
                    {
                        if (contextMenu.Items.Count > 0)
                        {
                            contextMenu.Items.Add(new ToolStripSeparator());
                        }

                        if (cell.CellType == CellTypeEnum.CurrencyEditBox
                            || cell.CellType == CellTypeEnum.MaskEditBox
                            || cell.CellType == CellTypeEnum.TextBox)
                        {
                            if (cell.MemoContent != null)
                            {
                                menuItem = new ToolStripMenuItemExt("메모편집");
                                menuItem.Name = "TSM_MEMO_MODIFY";
                                menuItem.Click += new EventHandler(ToolStripMemoItem_Click);
                                contextMenu.Items.Add(menuItem);

                                menuItem = new ToolStripMenuItemExt("메모삭제");
                                menuItem.Name = "TSM_MEMO_DELETE";
                                menuItem.Click += new EventHandler(ToolStripMemoItem_Click);
                                contextMenu.Items.Add(menuItem);
                            }
                            else
                            {
                                menuItem = new ToolStripMenuItemExt("메모삽입");
                                menuItem.Name = "TSM_MEMO_INSERT";
                                menuItem.Click += new EventHandler(ToolStripMemoItem_Click);
                                contextMenu.Items.Add(menuItem);
                            }
                        }
                    }

                    // BeforeShowContextMenu subscribers may add items, replace the strip or
                    // cancel; whatever strip the arguments hold is shown.
                    ContextMenuEventArgs args = new ContextMenuEventArgs(cell.Row, cell.Col, cell.CellID, contextMenu);
                    this.OnBeforeShowContextMenu(args);
                    if (!args.Cancel)
                    {
                        args.ContextMenuStrip.Show(pt);
                    }
                }
            }
        }

        /// <summary>
        /// Key for the ContextMenuItemClick handler in the control's Events list.
        /// </summary>
        internal static readonly object EventContextMenuItemClick = new object();

        public event ContextMenuItemClickHandler ContextMenuItemClick
        {
            add { Events.AddHandler(EventContextMenuItemClick, value); }
            remove { Events.RemoveHandler(EventContextMenuItemClick, value); }
        }

        /// <summary>
        /// True when any ContextMenuItemClick handler is registered.
        /// </summary>
        internal bool IsRegisterEvent(object key)
        {
            ContextMenuItemClickHandler e =
                            Events[EventContextMenuItemClick] as ContextMenuItemClickHandler;
            if (e == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Raises ContextMenuItemClick for the current cell; nothing happens without a handler or
        /// without a cell there.
        /// </summary>
        internal void RaiseContextMenuItemClick(ToolStripItem item, object userData)
        {
            ContextMenuItemClickHandler handler =
                Events[EventContextMenuItemClick] as ContextMenuItemClickHandler;

            if (handler != null)
            {
                Cell cell = this.GetCell(this.Row, this.Col);
                if (cell != null)
                {
                    ContextMenuItemClickEventArgs args = new ContextMenuItemClickEventArgs(cell.Row, cell.Col, cell.CellID, item, userData);
                    handler(this, args);
                }
            }
        }

        /// <summary>
        /// Backing field for BeforeShowContextMenu.
        /// </summary>
        private BeforeShowContextMenuEventHandler m_BeforeShowContextMenu;
        /// <summary>
        /// ContextMenuStrip 표시전 이벤트
        /// </summary>
        public event BeforeShowContextMenuEventHandler BeforeShowContextMenu
        {
            add
            {
                BeforeShowContextMenuEventHandler previousHandler = this.m_BeforeShowContextMenu;
                BeforeShowContextMenuEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    BeforeShowContextMenuEventHandler combinedHandler = (BeforeShowContextMenuEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_BeforeShowContextMenu, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                BeforeShowContextMenuEventHandler previousHandler = this.m_BeforeShowContextMenu;
                BeforeShowContextMenuEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    BeforeShowContextMenuEventHandler removedHandler = (BeforeShowContextMenuEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_BeforeShowContextMenu, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnBeforeShowContextMenu(ContextMenuEventArgs e)
        {
            if (m_BeforeShowContextMenu != null)
            {
                this.m_BeforeShowContextMenu(this, e);
            }
        }
        #endregion

        #region ShowMemoEditor event

        /// <summary>
        /// The grid does not edit memos itself; ShowMemoEditor subscribers receive the cell, its
        /// memo and the requested action.
        /// </summary>
        private ShowMemoEditorEventHandler m_ShowMemoEditor;
        public event ShowMemoEditorEventHandler ShowMemoEditor
        {
            add
            {
                ShowMemoEditorEventHandler previousHandler = this.m_ShowMemoEditor;
                ShowMemoEditorEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    ShowMemoEditorEventHandler combinedHandler = (ShowMemoEditorEventHandler)System.Delegate.Combine(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_ShowMemoEditor, combinedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
            remove
            {
                ShowMemoEditorEventHandler previousHandler = this.m_ShowMemoEditor;
                ShowMemoEditorEventHandler expectedHandler;
                do
                {
                    expectedHandler = previousHandler;
                    ShowMemoEditorEventHandler removedHandler = (ShowMemoEditorEventHandler)System.Delegate.Remove(expectedHandler, value);
                    previousHandler = System.Threading.Interlocked.CompareExchange(ref this.m_ShowMemoEditor, removedHandler, expectedHandler);
                } while ((object)previousHandler != (object)expectedHandler);
            }
        }

        protected virtual void OnShowMemoEditor(ShowMemoEditorEventArgs e)
        {
            if (m_ShowMemoEditor != null)
            {
                this.m_ShowMemoEditor(this, e);
            }
        }


        private void ToolStripEditingItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tSM = sender as ToolStripItem;
            if (tSM != null)
            {
                Cell cell2 = tSM.Tag as Cell;
                if (cell2 != null)
                {
                	switch (tSM.Name)
                	{
                		case "TSM_EDIT_CUT":
                            break;
                		case "TSM_EDIT_COPY":
                            break;
                		case "TSM_EDIT_PASTE":
                            break;
                	}
                }
            }
        }

        /// <summary>
        /// Runs on a memo menu item. The right click already selected the cell, so the current cell
        /// is the target. The item's name picks add, modify or delete, and ShowMemoEditor receives
        /// the current memo and m_memoInitInfo.
        /// </summary>
        private void ToolStripMemoItem_Click(object sender, EventArgs e)
        {
            ToolStripItem tSM = sender as ToolStripItem;

            int row = this.Row;
            int col = this.Col;
            Cell cell = GetCell(row, col);

            string memoTitle = cell.MemoTitle;
            string memoContent = cell.MemoContent;

            MemoEditorStateEnum memoMode = MemoEditorStateEnum.None;

            if (tSM != null)
            {
                switch (tSM.Name.ToUpper())
                {
                    case "TSM_MEMO_INSERT":
                        memoMode = MemoEditorStateEnum.Add;
                        break;
                    case "TSM_MEMO_MODIFY":
                        memoMode = MemoEditorStateEnum.Modify;
                        break;
                    case "TSM_MEMO_DELETE":
                        memoMode = MemoEditorStateEnum.Delete;
                        break;
                }

                ShowMemoEditorEventArgs ent = new ShowMemoEditorEventArgs(cell.Row, cell.Col,
                    cell.CellID, memoTitle, memoContent, memoMode, m_memoInitInfo);
                this.OnShowMemoEditor(ent);
            }
        }
        #endregion

        #region OnImeStartComposition
        protected virtual void OnImeStartComposition()
        {
        }
        #endregion

        #region Overridden Methods

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
        }
        #endregion

        #region Find Cell
        /// <summary>
        /// Like GetCell without the negative-index check; merged positions resolve to the anchor.
        /// </summary>
        internal Cell FindCell(int row, int col)
        {
            if (this.Cells != null)
            {
                CellRange rg = GetCellRange(row, col);
                if (!rg.IsSingleCell)
                {
                    row = rg.Top;
                    col = rg.Left;
                }

                return this.Cells[row, col];
            }

            return null;
        }

        /// <summary>
        /// Looks the cell up by ID through the collection's string indexer.
        /// </summary>
        internal Cell FindCell(string cellId)
        {
            if (this.Cells != null)
            {
                return this.Cells[cellId];
            }

            return null;
        }
        #endregion

        #region SetData

        /// <summary>
        /// Returns false when no cell exists at the position; otherwise writes the value and
        /// repaints.
        /// </summary>
        public bool SetData(int row, int col, object value)
        {
            Cell cell = FindCell(row, col);
            if (cell != null)
            {
                this.SetData(cell, value, true);
                return true;
            }

            return false;
        }

        public void SetData(string cellId, object value)
        {
            Cell cell = FindCell(cellId);
            if (cell != null)
            {
                this.SetData(cell, value, true);
            }
        }

        /// <summary>
        /// Repainting is optional, so bulk binding can write many cells without invalidating each
        /// one.
        /// </summary>
        internal void SetData(Cell cell, object value, bool bInvalidate)
        {
            if (cell != null)
            {
                cell.CellValue = value;
                if (bInvalidate)
                {
                    this.Invalidate(cell.Row, cell.Col);
                }
            }
        }
        #endregion

        #region GetData

        public object GetData(int row, int col)
        {
            Cell cell = FindCell(row, col);
            if (cell != null)
            {
                return cell.CellValue;
            }

            return null;
        }

        public object GetData(string cellId)
        {
            Cell cell = FindCell(cellId);
            if (cell != null)
            {
                return cell.CellValue;
            }

            return null;
        }
        #endregion

        #region Clear
        /// <summary>
        /// Flags are independent and applied in the order content, memo, style, data source.
        /// </summary>
        public void Clear(ClearEnum flags)
        {
            if ((flags & ClearEnum.Content) != 0)
            {
                InternalClearContent();
            }

            if ((flags & ClearEnum.Memo) != 0)
            {
                InternalClearMemo();
            }

            if ((flags & ClearEnum.Style) != 0)
            {
                InternalClearStyle();
            }

            if ((flags & ClearEnum.DataSource) != 0)
            {
                InternalClearDataSource();
            }
        }

        /// <summary>
        /// With drawing off, sets every editable cell's value to null, then redraws and forgets the
        /// bound DataSet.
        /// </summary>
        internal void InternalClearDataSource()
        {
            if (this.Cells == null)
            {
                return;
            }

            this.Redraw = false;
            foreach (Cell cell in this.Cells)
            {
                if (cell != null
                    && cell.CellType != CellTypeEnum.Static
                    && cell.CellType != CellTypeEnum.NONE)
                {
                    cell.CellValue = null;
                }
            }
            this.Redraw = true;
            m_dataSet = null;
        }

        internal void InternalClearStyle()
        {
        }

        /// <summary>
        /// Removes memo title and content from editable cells and restores the previous Redraw
        /// state; exceptions are swallowed.
        /// </summary>
        internal void InternalClearMemo()
        {
            try
            {
                bool suspendSaved = false;
                if (this.Cells != null)
                {
                    suspendSaved = this.Redraw;
                    this.Redraw = false;
                    foreach (Cell cell in this.Cells)
                    {
                        if (cell != null
                            && cell.CellType != CellTypeEnum.Static
                            && cell.CellType != CellTypeEnum.NONE)
                        {
                            cell.MemoTitle = null;
                            cell.MemoContent = null;
                        }
                    }
                    this.Redraw = suspendSaved;
                }
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Sets editable cells to DBNull.Value and restores the previous Redraw state; exceptions
        /// are swallowed.
        /// </summary>
        internal void InternalClearContent()
        {
            try
            {
                bool suspendSaved = false;
                if (this.Cells != null)
                {
                    suspendSaved = this.Redraw;
                    this.Redraw = false;
                    foreach (Cell cell in this.Cells)
                    {
                        if (cell != null
                            && cell.CellType != CellTypeEnum.Static
                            && cell.CellType != CellTypeEnum.NONE)
                        {
                            cell.CellValue = DBNull.Value;
                        }
                    }
                    this.Redraw = suspendSaved;
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region GetCellStyleDisplay
        /// <summary>
        /// Returns a clone of the cell's style, or null without a cell, so changes to the result do
        /// not reach the cell.
        /// </summary>
        public CellStyle GetCellStyleDisplay(int row, int col)
        {
            CellStyle style = null;

            Cell cell = FindCell(row, col);
            if (cell != null)
            {
                style = (CellStyle)cell.Style.Clone();
            }

            return style;
        }

        public CellStyle GetCellStyleDisplay(Cell cell)
        {
            CellStyle style = null;

            if (cell != null)
            {
                style = cell.Style.Clone() as CellStyle;
            }

            return style;
        }
        #endregion

        #region CodeHelp
        /// <summary>
        /// The cell rectangle narrowed by the help-button width when the button is visible; callers
        /// hit-test the difference between the two rectangles.
        /// </summary>
        public virtual Rectangle GetCellRectEditor(int row, int col)
        {
            Rectangle foundRect = GetCellRect(row, col);
            Cell cell = GetCell(row, col);

            if (cell.HasCodeHelp && cell.Style.HelpButton.Visible)
            {
                foundRect.Width -= cell.Style.HelpButton.Width;
            }
            return foundRect;
        }

        /// <summary>
        /// The merged range's visible rectangle, moved 2 pixels right and 1 down and made 2 smaller
        /// each way: (100,40,80,22) becomes (102,41,78,20).
        /// </summary>
        public virtual Rectangle GetCellRect(int row, int col)
        {
            CellRange rg = GetCellRange(row, col);
            Rectangle rect = ViewLayout.RangeInfoToRectangle(rg, CellSizeKind.VisibleSize);
            rect.X += 2;
            rect.Y += 1;
            rect.Width -= 2;
            rect.Height -= 2;
            return rect;
        }
        #endregion

        #region Set Data
        /// <summary>
        /// For numeric cells an empty string becomes null before writing; every other value passes
        /// to SetData unchanged.
        /// </summary>
        protected internal virtual bool SetDataEdit(int row, int col, object value)
        {
            if (Utilities.IsNumberType(this.GetCell(row, col).DataType))
            {
                if (value is string)
                {
                    if ((string)value == string.Empty)
                    {
                        value = null;
                    }
                }
            }

            return SetData(row, col, value);
        }
        #endregion

        #region IsValidRow/Col

        internal bool IsValidRow(int rowIndex)
        {
            if (rowIndex >= FixedRow && rowIndex < this.Rows.Count)
            {
                return false;
            }

            return true;
        }

        internal bool IsValidCol(int colIndex)
        {
            if (colIndex >= FixedCol && colIndex < this.Cols.Count)
            {
                return false;
            }

            return true;
        }

        internal bool IsValidRowCol(int rowIndex, int colIndex)
        {
            if (this.IsValidRow(rowIndex) || this.IsValidCol(colIndex))
            {
                return true;
            }

            return false;
        }
        #endregion

        /// <summary>
        /// Indexers forward to GetData and SetData, by ID or by position.
        /// </summary>
        public object this[string cellId]
        {
            get
            {
                return this.GetData(cellId);
            }
            set
            {
                this.SetData(cellId, value);
            }
        }
        public object this[int row, int col]
        {
            get
            {
                return this.GetData(row, col);
            }
            set
            {
                this.SetData(row, col, value);
            }
        }

        /// <summary>
        /// Moves the current cell through CurrentCell.Activate.
        /// </summary>
        public void Select(int row, int col)
        {
            this.CurrentCell.Activate(row, col);
        }

        /// <summary>
        /// Static and untyped cells cannot be selected by ID.
        /// </summary>
        public void Select(string cellId)
        {
            Cell cell = FindCell(cellId);
            if (cell != null
                && cell.CellType != CellTypeEnum.Static
                && cell.CellType != CellTypeEnum.NONE)
            {
                Select(cell.Row, cell.Col);
            }
        }

        /// <summary>
        /// True for the cell under the last code-help press.
        /// </summary>
        internal bool IsMouseDown(int row, int col)
        {
            return (row == mouseDownRowIndex && col == mouseDownColIndex);
        }

        #region DataSource/DataBinding

        #region member

        /// <summary>
        /// Values copied into the PRD, FORM, PAGE, GRP and CODE columns of every exported memo row.
        /// </summary>
        internal MemoInitInfo m_memoInitInfo = null;

        /// <summary>
        /// Schema copy of the last memo table, refilled by GetMemoDataSource.
        /// </summary>
        private DataTable m_tblMemo;

        /// <summary>
        /// How the current source was bound; None makes InternalDataBind and the per-cell
        /// write-back do nothing.
        /// </summary>
        internal BindingDataTypeEnum bindingDataType = BindingDataTypeEnum.None;

        /// <summary>
        /// The bound DataSet; a bound DataTable is reached through its DataSet.
        /// </summary>
        private DataSet m_dataSet;

        #endregion

        #region WireDataTableEvent
        /// <summary>
        /// Adds or removes the same seven table handlers. Removal with a new delegate works because
        /// delegates to the same method on the same target compare equal.
        /// </summary>
        private void WireDataTableEvent(DataTable dt, bool wire)
        {
            if (dt == null)
            {
                return;
            }

            if (wire)
            {
                dt.TableNewRow += new DataTableNewRowEventHandler(dt_TableNewRow);
                dt.ColumnChanging += new DataColumnChangeEventHandler(dt_ColumnChanging);
                dt.ColumnChanged += new DataColumnChangeEventHandler(dt_ColumnChanged);
                dt.RowChanging += new DataRowChangeEventHandler(dt_RowChanging);
                dt.RowChanged += new DataRowChangeEventHandler(dt_RowChanged);
                dt.RowDeleted += new DataRowChangeEventHandler(dt_RowDeleted);
                dt.RowDeleting += new DataRowChangeEventHandler(dt_RowDeleting);
            }
            else
            {
                dt.TableNewRow -= new DataTableNewRowEventHandler(dt_TableNewRow);
                dt.ColumnChanging -= new DataColumnChangeEventHandler(dt_ColumnChanging);
                dt.ColumnChanged -= new DataColumnChangeEventHandler(dt_ColumnChanged);
                dt.RowChanging -= new DataRowChangeEventHandler(dt_RowChanging);
                dt.RowChanged -= new DataRowChangeEventHandler(dt_RowChanged);
                dt.RowDeleted -= new DataRowChangeEventHandler(dt_RowDeleted);
                dt.RowDeleting -= new DataRowChangeEventHandler(dt_RowDeleting);
            }
        }

        protected virtual void OnDataRefresh()
        {
        }
        #endregion

        #region Event WireDataTableEvent

        private void dt_TableNewRow(object sender, DataTableNewRowEventArgs e)
        {
        }

        private void dt_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
        }

        private void dt_RowDeleted(object sender, DataRowChangeEventArgs e)
        {
        }

        private void dt_RowChanged(object sender, DataRowChangeEventArgs e)
        {
        }

        private void dt_RowChanging(object sender, DataRowChangeEventArgs e)
        {
        }

        private void dt_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
        }

        private void dt_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
        }
        #endregion

        #region GetMemoDataSource

        /// <summary>
        /// Uses the default memo column names.
        /// </summary>
        public DataTable GetMemoDataSource()
        {
            return GetMemoDataSource(MEMO_TITLE, MEMO_CONTENT);
        }

        /// <summary>
        /// Returns null until SetMemoDataSource has supplied both a table and init info. Otherwise
        /// it ensures the memo columns and replaces all rows with one per cell ID carrying a memo
        /// title or content. With no such cell it adds a single row with null memo fields. Changes
        /// are accepted, so every row reads as unchanged.
        /// </summary>
        public DataTable GetMemoDataSource(string titleColName, string contentColName)
        {
            if (m_tblMemo == null || m_memoInitInfo == null)
            {
                return null;
            }

            if (!m_tblMemo.Columns.Contains(MEMO_CELL_ID))
            {
                m_tblMemo.Columns.Add(MEMO_CELL_ID, typeof(string));
            }

            if (!m_tblMemo.Columns.Contains(MEMO_TITLE))
            {
                m_tblMemo.Columns.Add(MEMO_TITLE, typeof(string));
            }

            if (!m_tblMemo.Columns.Contains(MEMO_CONTENT))
            {
                m_tblMemo.Columns.Add(MEMO_CONTENT, typeof(string));
            }
            m_tblMemo.Rows.Clear();
            m_tblMemo.AcceptChanges();

            DataRow changeRow = null;
            foreach (Cell cell in this.Cells)
            {
                if (cell != null && cell.CellID != null && cell.CellID != string.Empty)
                {
                    if (cell.MemoTitle != null || cell.MemoContent != null)
                    {
                        changeRow = m_tblMemo.NewRow();
                        // The memo table schema must include these five columns; the DataRow
                        // indexer throws ArgumentException for a missing one.
                        changeRow["PRD"] = m_memoInitInfo.Period;
                        changeRow["FORM"] = m_memoInitInfo.Form;
                        changeRow["PAGE"] = m_memoInitInfo.Page;
                        changeRow["GRP"] = m_memoInitInfo.Grp;
                        changeRow["CODE"] = m_memoInitInfo.Code;
                        changeRow[MEMO_CELL_ID] = cell.CellID;
                        changeRow[MEMO_TITLE] = (cell.MemoTitle != null) ? (object)cell.MemoTitle : DBNull.Value;
                        changeRow[MEMO_CONTENT] = (cell.MemoContent != null) ? (object)cell.MemoContent : DBNull.Value;

                        m_tblMemo.Rows.Add(changeRow);
                    }
                }
            }

            if (m_tblMemo != null && m_tblMemo.Rows.Count <= 0)
            {
                changeRow = m_tblMemo.NewRow();
                changeRow["PRD"] = m_memoInitInfo.Period;
                changeRow["FORM"] = m_memoInitInfo.Form;
                changeRow["PAGE"] = m_memoInitInfo.Page;
                changeRow["GRP"] = m_memoInitInfo.Grp;
                changeRow["CODE"] = m_memoInitInfo.Code;
                changeRow[MEMO_CELL_ID] = DBNull.Value;
                changeRow[MEMO_TITLE] = DBNull.Value;
                changeRow[MEMO_CONTENT] = DBNull.Value;
                m_tblMemo.Rows.Add(changeRow);
            }
            m_tblMemo.AcceptChanges();

            return m_tblMemo;
        }
        #endregion

        #region SetMemoDataSource

        /// <summary>
        /// Uses the default memo column names.
        /// </summary>
        public void SetMemoDataSource(DataTable table, MemoInitInfo info)
        {
            SetMemoDataSource(table, MEMO_CELL_ID, MEMO_TITLE, MEMO_CONTENT, info);
        }

        public void SetMemoDataSource(DataTable table, string cellIdColName, string titleColName,
            string contentColName, MemoInitInfo info)
        {
            // Memo values are applied to cells before the info and schema copy are stored; Clone
            // copies the structure only, not the rows.
            this.InternalMemoDataBind(table, cellIdColName, titleColName, contentColName);
            m_memoInitInfo = info;

            if (table != null)
                m_tblMemo = table.Clone();
        }
        #endregion

        /// <summary>
        /// Read only Public Property인 UserFont(GridFont Type)의 필드를 수정합니다.
        /// </summary>
        /// <param name="font">지정한 폰트</param>
        /// <param name="e">GridFontEnum</param>
        public void SetUserFonts(Font font, GridFontEnum e)
        {
            // The only way to change fonts held by the read-only UserFont.
            this.gridFont.SetUserFonts(font, e);
        }

        /// <summary>
        /// For each row whose cell ID names an existing cell, copies title and content; null and
        /// DBNull become empty strings. Rows with no ID or no matching cell are skipped.
        /// </summary>
        internal void InternalMemoDataBind(DataTable dt, string cellIdColName, string titleColName, string contentColName)
        {
            if (dt == null) return;
            string cellID;
            Cell cell;
            string title, content;
            foreach (DataRow row in dt.Rows)
            {
                if (row != null)
                {
                    cellID = IsEmptyOrNull(row[cellIdColName]);
                    if (cellID != string.Empty)
                    {
                        cell = FindCell(cellID); //그리드에서 셀 찾기
                        if (cell != null)
                        {
                            title = IsEmptyOrNull(row[titleColName]);
                            content = IsEmptyOrNull(row[contentColName]);
                            cell.MemoTitle = title;
                            cell.MemoContent = content;
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Object에 대한 값이 null이거나 표현식 DBNull에 해당하면
        /// String.Empty을 리턴하고 그 외에는 ToString으로 리턴한다.
        /// </summary>
        /// <param name="obj">오브젝트</param>
        /// <returns></returns>
        private string IsEmptyOrNull(object obj)
        {
            if (obj == null || obj == DBNull.Value) return string.Empty;
            return obj.ToString();
        }

        /// <summary>
        /// DataSet 데이터 전송
        /// </summary>
        /// <param name="source"></param>
        public void SetDataSource(DataSet source)
        {
            // Binds with CODE as the key column.
            SetDataSource(source, "CODE");
        }

        /// <summary>
        /// DataSet 데이터 전송
        /// </summary>
        /// <param name="source"></param>
        /// <param name="colName"></param>
        public void SetDataSource(DataSet source,string colName)
        {
            // A null source clears values and unbinds. Otherwise content is cleared and the old
            // DataSet disposed, the source itself is adopted, all its tables are wired, and every
            // cell is filled with drawing off.
            if (source == null)
            {
                Clear(ClearEnum.Content | ClearEnum.DataSource);
                return;
            }

            // 이전 데이터셋을 폐기
            if (m_dataSet != null)
            {
                this.Clear(ClearEnum.Content);
                m_dataSet.Dispose();
                m_dataSet = null;
            }

            // 새로운 데이터셋 생성
            if (m_dataSet == null)
            {
                m_dataSet = new DataSet();
            }


            if (source != null)
            {
                // 데이터를 넘겨 바인딩에
                m_dataSet = source;
                stdColName = colName;

                this.Redraw = false;
                for (int i = 0; i < m_dataSet.Tables.Count; i++)
                {
                    this.WireDataTableEvent(m_dataSet.Tables[i], true); 
                }
                this.bindingDataType = BindingDataTypeEnum.DataSet;
                this.InternalDataBind();
                this.Redraw = true;
            }
        }

        /// <summary>
        /// DataTable 데이터 전송
        /// </summary>
        /// <param name="source"></param>
        /// <param name="colName"></param>
        public void SetDataSource(DataTable source,string colName)
        {
            // A null table clears editable values and unbinds. Otherwise the table's own DataSet
            // is adopted when it has one, or the table is added to a new DataSet, since a
            // DataTable can belong to only one DataSet. The first table is wired and cells are
            // filled with drawing off.
            if (source == null)
            {
                Clear(ClearEnum.DataSource);
                return;
            }

            // 이전 데이터셋을 폐기
            if (m_dataSet != null)
            {
                this.Clear(ClearEnum.Content);
                m_dataSet.Dispose();
                m_dataSet = null;
            }

            // 새로운 데이터셋 생성
            if (m_dataSet == null)
            {
                m_dataSet = new DataSet();
            }

            // 자신이 반드시 부모 DataSet을 가지도록 함
            if (source.DataSet != null)
            {
                m_dataSet = source.DataSet;
            }
            else
            {
                // source를 데이터세트에 등록함
                m_dataSet.Tables.Add(source);
            }

            // 넘겨 받을 Colkey를 설정
            stdColName = colName;

            this.WireDataTableEvent(m_dataSet.Tables[0], true);
            this.bindingDataType = BindingDataTypeEnum.DataTable;

            this.Redraw = false;
            this.InternalDataBind();

            this.Redraw = true;
        }

        /// <summary>
        /// DataTable 데이터 전송
        /// </summary>
        /// <param name="source"></param>
        public void SetDataSource(DataTable source)
        {
            // Binds with CODE as the key column.
            SetDataSource(source, "CODE");
        }
        #region InternalDataBind

        /// <summary>
        /// Fills each cell with an ID from the bound data. "1001:AMT" reads column AMT in the first
        /// table's row whose key column equals 1001; "T2:1001:AMT" looks in table T2, matched
        /// ignoring case. Cells whose lookup finds nothing keep their value. Any exception ends the
        /// pass silently, and the result is true whenever something is bound.
        /// </summary>
        internal bool InternalDataBind()
        {
            if (this.bindingDataType == BindingDataTypeEnum.None)
            {//바인딩할 데이터가 없으면 빠져나감
                return false;
            }

            string tableName, keyColumnName, columnName;
            object dataValue;

            try
            {
                foreach (Cell cell in this.Cells)
                {
                    tableName = string.Empty;
                    keyColumnName = null;
                    columnName = string.Empty;
                    dataValue = null;

                    string cellId = cell.CellID;

                    if (cellId != null && cellId != string.Empty)
                    {
                        string[] dataBindRules = cellId.Split(KeyToken);
                        if (dataBindRules != null)
                        {
                            if (dataBindRules.Length == 2)
                            {//DataTable Binding
                                keyColumnName = dataBindRules[0];
                                columnName = dataBindRules[1];

                                DataTable dt = m_dataSet.Tables[0];
                                dataValue = FindData(dt, keyColumnName, columnName);
                                if (dataValue != null)
                                {
                                    SetData(cell, dataValue, false);
                                }
                            }
                            else if (dataBindRules.Length == 3)
                            {
                                tableName = dataBindRules[0];
                                keyColumnName = dataBindRules[1];
                                columnName = dataBindRules[2];

                                DataTable dt = GetDataTableByName(tableName);
                                if (dt != null)
                                {
                                    dataValue = FindData(dt, keyColumnName, columnName);
                                    if (dataValue != null)
                                    {
                                        SetData(cell, dataValue, false);
                                    }
                                }
                            }
                        }// if END
                    }//if END

                } // foreach END

            }
            catch (Exception)
            {
            }

            return true;
        }

        #region GetDataTableByName
        /// <summary>
        /// First table whose name matches ignoring case; null when none does.
        /// </summary>
        private DataTable GetDataTableByName(string tableName)
        {
            if (this.m_dataSet != null)
            {
                foreach (DataTable dt in this.m_dataSet.Tables)
                {
                    if (String.Compare(dt.TableName, tableName, true) == 0)
                    {
                        return dt;
                    }
                }
            }

            return null;
        }
        #endregion

        /// <summary>
        /// Write-back for one cell: finds the row by the key part and writes the value to the named
        /// column, then accepts changes, so the table keeps no modified state for it. For numeric
        /// columns an empty string is stored as 0.
        /// </summary>
        internal void SetDataSource(string cellId, object value)
        {
            if (this.bindingDataType == BindingDataTypeEnum.None)
            {//바인딩할 데이터가 없으면 빠져나감
                return;
            }

            if (cellId != null && cellId != string.Empty)
            {
                DataTable dt = null;
                string[] dataBindRules = cellId.Split(KeyToken);

                if (dataBindRules != null)
                {
                    if (dataBindRules.Length == 2)
                    {//DataTable Binding
                        dt = m_dataSet.Tables[0];

                        string keyColumnName = dataBindRules[0];
                        string columnName = dataBindRules[1];

                        int row = GetDataRowIndex(dt, keyColumnName);
                        if (row >= 0 && dt.Rows.Count > row)
                        {
                            columnName = dataBindRules[1];
                            if (dt.Columns.Contains(columnName))
                            {
                                if (Utilities.IsNumberType(dt.Columns[columnName].DataType))
                                {
                                    if (value is string)
                                    {
                                        if (value.ToString() == string.Empty)
                                        {
                                            value = 0;
                                        }
                                    }
                                }

                                m_dataSet.Tables[0].Rows[row][columnName] = value;
                                m_dataSet.Tables[0].AcceptChanges();
                            }
                        }
                    }
                    else if (dataBindRules.Length == 3)
                    {
                        string tableName = dataBindRules[0];
                        string keyColumnName = dataBindRules[1];
                        string columnName = dataBindRules[2];

                        dt = GetDataTableByName(tableName);
                        int row = GetDataRowIndex(dt, keyColumnName);

                        if (row >= 0 && dt.Rows.Count > row)
                        {
                            if (dt.Columns.Contains(columnName))
                            {
                                if (Utilities.IsNumberType(dt.Columns[columnName].DataType))
                                {
                                    if (value is string)
                                    {
                                        if (value.ToString() == string.Empty)
                                        {
                                            value = 0;
                                        }
                                    }
                                }

                                dt.Rows[row][columnName] = value;
                                dt.AcceptChanges();
                            }
                        }
                    }//if END
                }
            }
        }

        /// <summary>
        /// Compares the key column's text with the key ignoring case and returns the first matching
        /// row index; -1 for no table, an empty key or no match.
        /// </summary>
        private int GetDataRowIndex(DataTable dt, string key)
        {
            int nRet = -1;
            if (dt != null && key != null && key != string.Empty)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    //수기셀은 이미 한번 바인딩(str형변환)된 상태이므로
                    //문자열 비교를 사용해야한다(Convert.ToString(key) -> key)
                    if (String.Compare(dt.Rows[i][stdColName].ToString(), key, true) == 0)
                    {
                        nRet = i;
                        break;
                    }
                }
            }

            return nRet;
        }

        /// <summary>
        /// 지정된 열과 키 정보에 해당하는 단일값을 반환하는 함수
        /// 컬럼 이름의 컬럼 형식과 대상이 되는 keyData의 형식이 반드시 일치해야한다.
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="keyData"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        internal object FindData(DataTable dt, string keyData, string columnName)
        {
            // Numeric key columns need a key that parses as an invariant decimal with optional
            // sign and point, so "12.5" works and "1,000" yields null. Text keys are quoted with
            // single quotes doubled, so A'B becomes 'A''B'. Exactly one matching row is required,
            // and exceptions give null.
            object dataValue = null;
            try
            {
                if (dt != null && dt.Columns.Contains(stdColName) && dt.Columns.Contains(columnName))
                {
                    DataRow[] rows = null;

                    if (Utilities.IsNumberType(dt.Columns[stdColName].DataType))
                    {
                        decimal number;
                        if (keyData != null && keyData != string.Empty
                            && decimal.TryParse(keyData, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                                CultureInfo.InvariantCulture, out number))
                        {
                            rows = dt.Select(string.Format("{0} = {1}", stdColName, keyData));
                        }
                    }
                    else
                    {
                        string escapedKey = (keyData == null) ? null : keyData.Replace("'", "''");
                        rows = dt.Select(string.Format("{0} = '{1}'", stdColName, escapedKey));
                    }

                    if (rows != null && rows.Length == 1)
                    {
                        dataValue = rows[0][columnName];
                    }
                }
            }
            catch (Exception)
            {
            }

            return dataValue;
        }
        #endregion
        #endregion

        #region SetDataMap

        /// <summary>
        /// 해당 셀에 대한 Drop Down List가 사용되도록 도메인값과 데이터값을 설정
        /// </summary>
        /// <param name="cellId"></param>
        /// <param name="valueData"></param>
        /// <param name="textData"></param>
        /// <param name="displayEnum"></param>
        public void SetDataMap(string cellId, string[] valueData, string[] textData, 
            ListValueDisplayEnum displayEnum)
        {
            // Throws ArgumentException naming the ID when no cell has it.
            Cell cell = FindCell(cellId);
            if (cell != null)
            {
                cell.SetDataMap(valueData, textData, displayEnum);
                return;
            }

            throw new System.ArgumentException(string.Format("'{0}'의 Cell ID가 존재하지 않습니다", cellId));
        }

        /// <summary>
        /// 해당 셀에 대한 Drop Down List가 사용되도록 도메인값과 데이터값을 설정
        /// ListValueDisplayEnum은 Both가 기본
        /// </summary>
        /// <param name="cellId"></param>
        /// <param name="valueData"></param>
        /// <param name="textData"></param>
        public void SetDataMap(string cellId, string[] valueData, string[] textData)
        {
            // Same as above, using the cell's default display mode.
            Cell cell = FindCell(cellId);
            if (cell != null)
            {
                cell.SetDataMap(valueData, textData);
                return;
            }

            throw new System.ArgumentException(string.Format("'{0}'의 Cell ID가 존재하지 않습니다", cellId));
        }
        #endregion

        #region SetCodeHelp

        /// <summary>
        /// Shows the help button by default.
        /// </summary>
        public void SetCodeHelp(string cellId, string helpId)
        {
            this.SetCodeHelp(cellId, helpId, true);
        }

        /// <summary>
        /// Assigns the help ID and button visibility; unknown IDs throw ArgumentException.
        /// </summary>
        public void SetCodeHelp(string cellId, string helpId, bool visibleButton)
        {
            Cell cell = FindCell(cellId);
            if (cell != null)
            {
                cell.HelpID = helpId;
                cell.Style.HelpButton.Visible = visibleButton;
                return;
            }

            throw new System.ArgumentException(string.Format("'{0}'의 Cell ID가 존재하지 않습니다", cellId));
        }
        #endregion

        /// <summary>
        /// Check-state helpers; the position overloads resolve the cell, then delegate by its ID.
        /// </summary>
        public void SetCellCheck(string cellId, int index, CheckStateEnum state)
        {
            Cell cell = GetCell(cellId);
            if (cell != null)
            {
                cell.SetCellCheck(index, state);
            }
        }

        public void SetCellCheck(int row, int col, int index, CheckStateEnum state)
        {
            Cell cell = GetCell(row, col);
            if (cell != null)
            {
                SetCellCheck(cell.CellID, index, state);
            }
        }

        public CheckStateEnum GetCellCheck(string cellId, int index)
        {
            Cell cell = GetCell(cellId);
            if (cell != null)
            {
                return cell.GetCellCheck(index);
            }

            // None when no cell has the ID.
            return CheckStateEnum.None;
        }

        public CheckStateEnum GetCellCheck(int row, int col, int index)
        {
            Cell cell = GetCell(row, col);
            if (cell != null)
            {
                return GetCellCheck(cell.CellID, index);
            }
            return CheckStateEnum.None;
        }

        #region Editing
        /// <summary>
        /// Ends an edit in progress, committing it unless cancel is true.
        /// </summary>
        public void FinishEditing(bool cancel)
        {
            if (this.CurrentCell.Editor != null && this.CurrentCell.IsEditing)
            {
                this.CurrentCell.EndEdit(cancel);
            }
        }

        /// <summary>
        /// Keyboard-style start as if Enter had been pressed, with force on.
        /// </summary>
        public bool StartEditing()
        {
            return StartEditing(this.Row, this.Col, '\r', true);
        }

        public bool StartEditing(int row, int col)
        {
            return StartEditing(row, col, '\r', true);
        }

        public virtual bool StartEditing(int row, int col, char keyCode)
        {
            return StartEditing(row, col, keyCode, true);
        }

        /// <summary>
        /// Passes no mouse point and no double click to BeginEdit.
        /// </summary>
        protected internal virtual bool StartEditing(int row, int col, char keyCode, bool force)
        {
            return this.CurrentCell.BeginEdit(row, col, keyCode, force, Point.Empty, false);
        }

        /// <summary>
        /// Only a double click starts a mouse edit; the CurrentCell flag records that the edit
        /// began from the mouse.
        /// </summary>
        protected internal virtual bool StartEditing(int row, int col, Point ptMouse, bool dblClick)
        {
            if (!dblClick)
            {
                return false;
            }
            this.CurrentCell.cellStartActionMouse = true;
            return this.CurrentCell.BeginEdit(row, col, (char)0, false, ptMouse, dblClick);
        }
        #endregion

        /// <summary>
        /// Opens the bound table or DataSet in a modal viewer; nothing happens when nothing is
        /// bound.
        /// </summary>
        private void ShowDataSourceView()
        {
            if (this.m_dataSet != null)
            {
                DataView dataViewer = new DataView();
                if (bindingDataType == BindingDataTypeEnum.DataTable)
                {
                    dataViewer.SetDataSource(m_dataSet.Tables[0]);
                }
                else if (bindingDataType == BindingDataTypeEnum.DataSet)
                {
                    dataViewer.SetDataSource(m_dataSet);
                }
                dataViewer.ShowDialog();
            }
        }
        #region SetButtonInfo
        /// <summary>
        /// Defaults: first button checked, no check-box values.
        /// </summary>
        public void SetButtonInfo(string cellId, CellTypeEnum type, string[] text)
        {
            SetButtonInfo(cellId, type, text, 0);
        }

        public void SetButtonInfo(string cellId, CellTypeEnum type, string[] text, int checkedIndex)
        {
            SetButtonInfo(cellId, type, text, checkedIndex, string.Empty);
        }

        /// <summary>
        /// Sets the cell type and selected index, then for each label appends a choice and a button
        /// of the matching kind to any already present. For check boxes, a format such as "Y;N"
        /// sets the checked and unchecked values; formats without exactly two parts are ignored.
        /// </summary>
        public void SetButtonInfo(string cellId, CellTypeEnum type, string[] text, int checkedIndex, string format)
        {
            Cell cell = this.Cells[cellId];

            if (cell != null)
            {
                cell.CellType = type;
                cell.Style.SelectedButtonIndex = checkedIndex;
                for (int i = 0; i < text.Length; i++)
                {
                    cell.Style.ChoiceList.Add(text[i]);

                    if (type == CellTypeEnum.RadioButton)
                    {
                        cell.ButtonRenderer.Buttons.Add(new CellRadioButton(this, i));
                    }
                    else if (type == CellTypeEnum.CheckBox)
                    {
                        string[] s = format.Split(new string[] { ";" }, StringSplitOptions.RemoveEmptyEntries);
                        if (s != null && s.Length == 2)
                        {
                            cell.Style.CheckedValue = s[0];
                            cell.Style.UncheckedValue = s[1];
                        }

                        cell.ButtonRenderer.Buttons.Add(new CellCheckBoxButton(this, i));
                    }
                    else if (type == CellTypeEnum.PushButton)
                    {
                        cell.ButtonRenderer.Buttons.Add(new CellPushButton(this, i));
                    }
                }
            }
        }
        #endregion
    }
}
