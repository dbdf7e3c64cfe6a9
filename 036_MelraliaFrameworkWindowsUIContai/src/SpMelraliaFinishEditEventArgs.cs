namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    /// <summary>
    /// FinishEdit 이벤트 발생시 전달되는 event arg
    /// </summary>
    public class SpMelraliaFinishEditEventArgs : SpMelraliaRowColEventArgs
    {
        /// <summary>
        /// 새로운 값
        /// </summary>
        private object m_newData;

        /// <summary>
        /// 이전 값
        /// </summary>
        private object m_oldData;

        /// <summary>
        /// SpMelraliaFinishEditEventArgs 초기화자, base.Row, base.Col에 row, col을 설정한다.
        /// </summary>
        /// <param name="row">셀의 행</param>
        /// <param name="col">셀의 열</param>
        public SpMelraliaFinishEditEventArgs(string cellId, int row, int col)
            : base(cellId, row, col)
        {
        }

        /// <summary>
        /// SpMelraliaFinishEditEventArgs 초기화자, base.Row, base.Col에 row, col을 설정한다.
        /// m_newData에 newData, m_OldData에 oldData를 설정한다.
        /// </summary>
        /// <param name="row">셀의 행</param>
        /// <param name="col">셀의 열</param>
        /// <param name="newdata">새로운 데이터</param>
        /// <param name="olddata">기존의 데이터</param>
        public SpMelraliaFinishEditEventArgs(string cellId, int row, int col, object newdata, object olddata)
            : this(cellId, row, col)
        {
            // For currency cells, NewData is the value with number formatting removed, not the
            // text as typed.
            this.m_newData = newdata;
            this.m_oldData = olddata;
        }

        /// <summary>
        /// SpMelraliaFinishEditEventArgs의 속성이 NewData인 get,set에 관한 property 이다.
        /// </summary>
        public object NewData
        {
            get
            {
                return this.m_newData;
            }
            internal set
            {
                // The comparison is by reference, so a boxed value equal to the current one is
                // still replaced.
                if (this.m_newData != value)
                {
                    this.m_newData = value;
                }
            }
        }

        /// <summary>
        /// SpMelraliaFinishEditEventArgs의 속성이 OldData인 get,set에 관한 property 이다.
        /// </summary>
        public object OldData
        {
            get
            {
                return this.m_oldData;
            }
            internal set
            {
                if (this.m_oldData != value)
                {
                    this.m_oldData = value;
                }
            }
        }
    }
}
