using System;

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
	//
	// MelraliaSheet Event	
	//

	/// <summary>
	/// Provides data for the StartEdit event.
	/// </summary>
	public class SpMelraliaStartEditEventArgs: SpMelraliaRowColEventArgs
	{
		/// <summary>
		/// Creates a new instance of the SpMelraliaStartEditEventArgs class.
		/// </summary>
		/// <param name="cellId">Identify of the target cell.</param>
		/// <param name="row">Index of the target cell's row.</param>
		/// <param name="col">Index of the target cell's column.</param>
		public SpMelraliaStartEditEventArgs(string cellId, int row, int col):base(cellId, row, col)
		{
		}
	}
    /// <summary>
    /// Provides a base for cell event argument classes.
    /// </summary>
    public class SpCellEventArgs : SpMelraliaEventArgs
    {
        /// <summary>
        /// An immutable record of a cell's position and ID. The setters are set only by the
        /// constructor.
        /// </summary>
        private int rowIndex;
        private int colIndex;
        private string cellId;

        /// <summary>
        /// Creates a new instance of the CellEventArgs class.
        /// </summary>
        /// <param name="rowIndex">Index of the target cell's row.</param>
        /// <param name="colIndex">Index of the target cell's column.</param>
        /// <param name="cellId">Identify of the target cell.</param>
        public SpCellEventArgs(int rowIndex, int colIndex, string cellId)
        {
            
            this.rowIndex = rowIndex;
            this.colIndex = colIndex;
            this.cellId = cellId;
        }

        /// <summary>
        /// Gets the index of the target cell's row.
        /// </summary>
        public int RowIndex
        {
            get { return rowIndex; }
        }

        /// <summary>
        /// Gets the index of the target cell's column.
        /// </summary>
        public int ColIndex
        {
            get { return colIndex; }
        }

        /// <summary>
        /// Gets the Identify of the target cell.
        /// </summary>
        public string CellID
        {
            get { return cellId; }
        }
    }

    /// <summary>
    /// BeforeShowCellLabelEventArgs
    /// </summary>
    public class BeforeShowCellLabelEventArgs : SpMelraliaCancelEventArgs
    {
        /// <summary>
        /// BeforeShowCellLabelEventArgs
        /// </summary>
        /// <param name="cellId"></param>
        /// <param name="row"></param>
        /// <param name="col"></param>
        /// <param name="text"></param>
        public BeforeShowCellLabelEventArgs(string cellId, int row, int col, string text)
        {
            // Text is the only settable member, so a handler may change the label shown for the
            // cell or cancel it through the base class.
            m_cellId = cellId;
            m_row = row;
            m_col = col;
            m_text = text;
        }

        private string m_text;
        private string m_cellId;
        private int m_row;
        private int m_col;

        /// <summary>
        /// CellID
        /// </summary>
        public string CellID
        {
            get { return m_cellId; }
        }

        /// <summary>
        /// Row
        /// </summary>
        public int Row
        {
            get { return m_row; }
        }

        /// <summary>
        /// Col
        /// </summary>
        public int Col
        {
            get { return m_col; }
        }

        /// <summary>
        /// Text
        /// </summary>
        public string Text
        {
            get { return m_text; }
            set { m_text = value; }
        }
    }
}
