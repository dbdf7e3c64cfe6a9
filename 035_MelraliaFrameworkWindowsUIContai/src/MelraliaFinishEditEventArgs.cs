/*
 * Event data for a finished cell edit. The base class carries the cell id, row and column, and
 * this class adds the value after and before the edit. Both values are untyped objects, and their
 * setters are internal, so only this assembly can replace them after construction.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// 셀에 대한 편집이 종료되었을 때 발생한 이벤트
    /// </summary>
    public class MelraliaFinishEditEventArgs : Melralia.Framework.Windows.UI.Containers.OneGrid.MelraliaRowColEventArgs
    {
        #region fields and constructor
        
        private object m_newData;
        private object m_oldData;

        #region constructor
        /// <summary>
        /// Leaves NewData and OldData null for callers that fill them in later through the internal
        /// setters.
        /// </summary>
        public MelraliaFinishEditEventArgs(string cellId, int row, int col)
            : base(cellId, row, col)
        { }

        public MelraliaFinishEditEventArgs(string cellId, int row, int col, object newdata, object olddata)
            : this(cellId, row, col)
        {
            m_newData = newdata;
            m_oldData = olddata;
        }
        #endregion
        #endregion

        #region properties
        public object NewData
        {
            get { return m_newData; }
            internal set
            {
                // `!=` on object compares references. Two separately boxed 5s differ and are
                // assigned anyway, so the check only skips storing the very same reference.
                if (m_newData != value)
                {
                    m_newData = value;
                }
            }
        }

        public object OldData
        {
            get { return m_oldData; }
            internal set
            {
                if (m_oldData != value)
                {
                    m_oldData = value;
                }
            }
        }
        #endregion
    }
}
