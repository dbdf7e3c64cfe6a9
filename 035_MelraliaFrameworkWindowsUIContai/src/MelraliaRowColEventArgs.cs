/*
 * Cancelable event data that names a grid cell by identifier, row and column. The public getters
 * return the values given to the constructor. The setters are internal, so only code in the same
 * assembly can point the same instance at another cell.
 */
#region Imports
using System.Windows.Forms;
#endregion

namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class MelraliaRowColEventArgs : MelraliaCancelEventArgs
    {
        #region Fields (3) 
		
        private string m_cellId;
        private int m_row = -1;
        private int m_col = -1;

        #endregion Fields 

        #region Constructors (1) 

        public MelraliaRowColEventArgs(string cellId, int row, int col)
        {
            m_cellId = cellId;
            m_row = row;
            m_col = col;
        }

        #endregion Constructors 

        #region Properties (3) 

        public string CellID
        {
            get { return m_cellId; }
            internal set
            {
                if (m_cellId != value)
                {
                    m_cellId = value;
                }
            }
        }

        /// <summary>
        /// Row and Col are plain ints with no range check, so any value passed in, including a
        /// negative one, is stored as is.
        /// </summary>
        public int Row
        {
            get { return m_row; }
            internal set
            {
                if (m_row != value)
                {
                    m_row = value;
                }
            }
        }

        public int Col
        {
            get { return m_col; }
            internal set
            {
                if (m_col != value)
                {
                    m_col = value;
                }
            }
        }

        #endregion Properties 

    }
}
