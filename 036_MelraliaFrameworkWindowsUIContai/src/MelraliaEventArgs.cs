/*
 * Defines two event-argument classes for grid cells: one carries a keyboard event raised in a
 * cell, the other describes a click on a button inside a cell. Both take all their data through
 * the constructor and expose it through properties. The key class keeps the original KeyEventArgs
 * and reads every key detail from it on demand. The button class copies its values into fields and
 * lets only Checked change later, and only from inside the assembly.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    using System.Windows.Forms;

    #region single Cell event args
    /// <summary>
    /// KeyDown, KeyUp 
    /// </summary>
    public class SpMelraliaKeyEditEventArgs : SpMelraliaEventArgs
    {
        string m_cellId;
        /// <summary>
        /// The wrapped WinForms key arguments; every key property below reads straight from this
        /// object, so constructing with null makes those properties throw NullReferenceException.
        /// </summary>
        KeyEventArgs m_keyArgs;
        /// <summary>
        /// The -1 defaults never show, since the constructor always assigns both fields.
        /// </summary>
        int m_row = -1;
        int m_col = -1;
        
        /// <summary>
        /// Parameter order is cell ID, then row and column, then the key arguments; the
        /// KeyEventArgs reference is stored as is, so it is the same object the caller holds.
        /// </summary>
        public SpMelraliaKeyEditEventArgs(string cellId, int row, int col, KeyEventArgs e)            
        {
            this.m_cellId = cellId;
            this.m_row = row;
            this.m_col = col;
            this.m_keyArgs = e;
        }
        internal KeyEventArgs KeyEventArgs
        {
            get { return this.m_keyArgs; }
        }
        public string CellID
        {
            get { return this.m_cellId; }
        }
        public int Row
        {
            get { return this.m_row; }
        }
        public int Col
        {
            get { return this.m_col; }
        }
        public bool Alt
        {
            get { return m_keyArgs.Alt; }
        }
        public bool Control
        {
            get { return m_keyArgs.Control; }
        }
        public bool Shift
        {
            get { return m_keyArgs.Shift; }
        }
        /// <summary>
        /// 이벤트 처리하면 true,
        /// 처리하지 않으면 false
        /// </summary>
        public bool Handled
        {
            get
            {
                return m_keyArgs.Handled;
            }
            set
            {
                // The write lands on the wrapped KeyEventArgs itself, so the code that raised the
                // event sees the handler's choice on that same object; nothing is written when the
                // value is unchanged.
                if (m_keyArgs.Handled != value)
                {
                    m_keyArgs.Handled = value;
                }
            }
        }
        public Keys KeyCode
        {
            get { return m_keyArgs.KeyCode; }
        }
        public Keys KeyData
        {
            get { return m_keyArgs.KeyData; }
        }
        public int KeyValue
        {
            get { return m_keyArgs.KeyValue; }
        }
        public Keys Modifiers
        {
            get { return m_keyArgs.Modifiers; }
        }
        
    }
    #endregion

    #region Button Event Args
    /// <summary>
    /// 단추 편집이벤트에서 쓰는 Args 클래스!!
    /// </summary>
    public class SpCellButtonClickedEventArgs : SpMelraliaCancelEventArgs
    {

        string cellId;
        int rowIndex;
        int colIndex;
        int buttonIndex;
        SpCellButton button;
        bool _checked;

        #region Constructor
        public SpCellButtonClickedEventArgs(string cellId, int rowIndex, int colIndex, int buttonIndex, SpCellButton button, bool bChecked)
        {       
            this.cellId = cellId;
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.buttonIndex = buttonIndex;
            this.button = button;
            _checked = bChecked;
        }
        #endregion

        #region property

        /// <summary>
        /// 클릭된 단추의 Zero-based 위치
        /// </summary>
        public int ButtonIndex
        {
            get { return this.buttonIndex; }
        }
        /// <summary>
        /// 단추를 가지고 있는 셀의 ID
        /// </summary>
        public string CellID
        {
            get { return this.cellId; }
        }
        /// <summary>
        /// 단추를 가지고 있는 셀의 행 index
        /// </summary>
        public int RowIndex
        {
            get { return this.rowIndex; }
        }
        /// <summary>
        /// 단추를 가지고 있는 셀의 열 index
        /// </summary>
        public int ColIndex
        {
            get { return this.colIndex; }
        }
        /// <summary>
        /// 단추
        /// </summary>
        public SpCellButton Button
        {
            get { return this.button; }
        }
        public bool Checked
        {
            get { return this._checked; }
            // Unlike the other values, Checked can change after construction, but only from code
            // in this assembly; handlers outside it can only read it.
            internal set { this._checked = value; }
        }
        #endregion
    }


    #endregion
}
