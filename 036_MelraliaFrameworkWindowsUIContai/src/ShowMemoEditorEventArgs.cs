/*
 * Carries the data for a request to show a grid cell's memo editor: the cell's position and ID,
 * the memo's title and content, the editor state and a MemoInitInfo object. All values are set
 * once by the constructor and are read-only afterwards, with no checks, so nulls or negative
 * indices pass through as given.
 */
namespace Melralia.Framework.Windows.UI.Containers.OneGrid
{
    public class ShowMemoEditorEventArgs : SpMelraliaEventArgs
    {
        #region private member

        private int m_row;
        private int m_col;
        private string m_cellId;
        private MemoInitInfo m_memoInfo;
        private string m_title;
        private string m_content;
        private MemoEditorStateEnum m_state;
        #endregion

        /// <summary>
        /// Parameter order is row, column, then cell ID, unlike the key-event arguments in this
        /// namespace, which take the cell ID first; title comes before content, and both are
        /// strings, so swapping them still compiles.
        /// </summary>
        public ShowMemoEditorEventArgs(int row, int col, string cellId, string title, string content, MemoEditorStateEnum state, MemoInitInfo info)            
        {
            this.m_row = row;
            this.m_col = col;
            this.m_cellId = cellId;
            this.m_title = title;
            this.m_content = content;
            this.m_state = state;
            this.m_memoInfo = info;
        }

        #region public property
        /// <summary>
        /// 메모 편집모드
        /// </summary>
        public MemoEditorStateEnum State
        {
            get { return this.m_state; }
        }
        /// <summary>
        /// 메모의 현재 행번호
        /// </summary>
        public int Row
        {
            get { return this.m_row; }
        }
        /// <summary>
        /// 메모의 현재 열번호
        /// </summary>
        public int Col
        {
            get { return this.m_col; }
        }

        /// <summary>
        /// 메모 셀의 ID
        /// </summary>
        public string CellID
        {
            get { return this.m_cellId; }
        }
        /// <summary>
        /// 메모 타이틀
        /// </summary>
        public string Title 
        {
            get { return this.m_title; }
        }
        /// <summary>
        /// 메모 내용
        /// </summary>
        public string Content
        {
            get { return this.m_content; }
        }
        /// <summary>
        /// 메모초기화 정보
        /// </summary>
        public MemoInitInfo Info
        {
            get {return this.m_memoInfo; }
        }
        #endregion
    }
}
