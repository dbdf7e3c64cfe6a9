namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// Event arguments when ovrwritting OneGrid (ShowContextMenu)event
    /// </summary>
    public class ContextMenuEventArgs : MelraliaCancelEventArgs
    {

        /// <summary>
        /// Row number (Ordinality)
        /// </summary>
        private int m_row;
        /// <summary>
        /// Column number (Ordinality)
        /// </summary>
        private int m_col;
        /// <summary>
        /// Cell Id
        /// </summary>
        private string m_cellId;
        /// <summary>
        /// Context menu instance currently shwon
        /// </summary>
        private ContextMenuStripExt m_contextMenu;

        /// <summary>
        /// Initialize ContextMenuEventArgs
        /// </summary>
        /// <param name="row">row number(ordinality)</param>
        /// <param name="col">column number(ordinality)</param>
        /// <param name="cellId">cell id</param>
        /// <param name="contextMenu">context menu instance to be shown</param>
        public ContextMenuEventArgs(int row, int col, string cellId, ContextMenuStripExt contextMenu)
            : base()
        {
            // Row and column are kept as given, with no bounds check against the grid.
            m_row = row;
            m_col = col;
            m_cellId = cellId;
            m_contextMenu = contextMenu;
        }

        /// <summary>
        /// Clicked cell row number
        /// </summary>
        public int Row
        {
            get { return m_row; }
        }

        /// <summary>
        /// Clicked cell column number
        /// </summary>
        public int Col
        {
            get { return m_col; }
        }

        /// <summary>
        /// Clicked cell Id
        /// </summary>
        public string CellID
        {
            get { return m_cellId; }
        }

        /// <summary>
        /// Context menu currently shown
        /// </summary>
        public ContextMenuStripExt ContextMenuStrip
        {
            // This is the menu instance the grid is about to show, so a handler can edit its items
            // before Cancel is checked.
            get { return m_contextMenu; }
        }
    }
}
