/*
 * Carries the details of a context-menu item click to handlers: the row, column and cell
 * identifier it applies to, the clicked ToolStripItem, and a user data object. All values except
 * UserData are fixed when the object is constructed.
 */
using System.Windows.Forms;


namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class ContextMenuItemClickEventArgs : MelraliaEventArgs
    {
        #region Fields (5)

        private int m_row;
        private int m_col;
        private string m_cellId;
        private ToolStripItem m_menuItem;
        private object m_userData;

        #endregion Fields

        #region Constructors (1)

        public ContextMenuItemClickEventArgs(int row, int col, string cellId, ToolStripItem menuItem, object userData)
        {
            m_row = row;
            m_col = col;
            m_cellId = cellId;
            m_menuItem = menuItem;
            m_userData = userData;
        }

        #endregion Constructors

        #region Properties (5)

        public int Row
        {
            get { return m_row; }
        }
        public int Col
        {
            get { return m_col; }
        }

        public string CellID
        {
            get { return m_cellId; }
        }

        public ToolStripItem ToolStripItem
        {
            get { return m_menuItem; }
        }

        /// <summary>
        /// This is the only writable member, so a handler can replace the object passed in at
        /// construction; the other values stay read-only.
        /// </summary>
        public object UserData
        {
            get { return m_userData; }
            set { m_userData = value; }
        }

        #endregion Properties
    }
}
