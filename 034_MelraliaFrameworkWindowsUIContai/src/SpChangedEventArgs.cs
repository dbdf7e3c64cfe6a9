#region 업무 메모
// <pre style="font-size:9pt">
// 1. Table Guide 에서 하나의 교육 레벨 항목 값 변경 이벤트입니다.
// </pre>
#endregion

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System;

    /// <summary>
    /// Table Guide 에서 하나의 교육 레벨 항목 값 변경 이벤트입니다.
    /// </summary>
    public class SpChangedEventArgs : EventArgs
    {
        #region 재정의 변수 들
        private SpListColumn m_Column;
        private SpListItem m_Item;
        private SpListSubItem m_SubItem;
        /// <summary>
        /// The constructor always overwrites this default. ChangedType is read-only after
        /// construction, while Column, Item and SubItem stay settable by handlers.
        /// </summary>
        private SpChangedTypes m_ctType = SpChangedTypes.GeneralInvalidate;
        #endregion

        #region 속성 - Column
        /// <summary>
        /// 업무에 대한 칼럼정보를 설정하거나 읽어옵니다.
        /// </summary>
        public SpListColumn Column
        {
            get
            {
                return m_Column;
            }
            set
            {
                m_Column = value;
            }
        }
        #endregion

        #region 속성 - Item
        /// <summary>
        /// 대한 행 데이타 Item 정보를 설정하거나 읽어옵니다.
        /// </summary>
        public SpListItem Item
        {
            get
            {
                return m_Item;
            }
            set
            {
                m_Item = value;
            }
        }
        #endregion

        #region 속성 - SubItem
        /// <summary>
        /// 대한 행 데이타 서브 Item 정보를 설정하거나 읽어옵니다.
        /// </summary>
        public SpListSubItem SubItem
        {
            get
            {
                return m_SubItem;
            }
            set
            {
                m_SubItem = value;
            }
        }
        #endregion

        #region 속성 - ChangedType
        /// <summary>
        /// 변경 타입 코드를 읽어옵니다.
        /// </summary>
        public SpChangedTypes ChangedType
        {
            get
            {
                return m_ctType;
            }
        }
        #endregion

        #region 생성자 - SpChangedEventArgs(ctType, column, item, subItem)
        /// <summary>
        /// SpChangedEventArgs 인스턴스 파라미타입니다.
        /// </summary>
        /// <param name="ctType">최초 타입</param>
        /// <param name="column">기준 칼럼</param>
        /// <param name="item">행데이터</param>
        /// <param name="subItem">행 서브 데이타</param>
        public SpChangedEventArgs(SpChangedTypes ctType, SpListColumn column, SpListItem item, SpListSubItem subItem)
        {
            // Arguments are stored as passed; any of them may be null.
            m_Column = column;
            m_Item = item;
            m_SubItem = subItem;
            m_ctType = ctType;
        } 
        #endregion
    }
}
