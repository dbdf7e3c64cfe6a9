using System.Xml.Serialization;

namespace Melralia.ReportDesigner.Components.DataSchema
{
    /// <summary>
    /// 컬럼 정보가 담겨 있는 자료구조 <br/>
    /// 외부에서 사용 X (관리목적)
    /// </summary>
    public class QColumn
    {
        #region field 
        private bool _columnCheck;
        private string _columnDataType;
        private int _columnDataSize;
        private bool _columnNull;
        private string _columnName;
        private string _columnLineUp;
        /// <summary>
        /// Paired with KeyType; the code here sets no range for it.
        /// </summary>
        private int _columnPrimeNum;
        private ColumnKeyType _keyType;
        #endregion

        #region property

        /// <summary>
        ///  컬럼 사용 체크여부
        /// </summary>
        public bool ColumnCheck
        {
            get { return _columnCheck; }
            set { _columnCheck = value; }
        }
        /// <summary>
        /// 컬럼 데이터 타입
        /// </summary>
        public string ColumnDataType
        {
            get { return _columnDataType; }
            set { _columnDataType = value; }
        }
        /// <summary>
        /// 컬럼 사이즈
        /// </summary>
        public int ColumnDataSize
        {
            get { return _columnDataSize; }
            set { _columnDataSize = value; }
        }
        /// <summary>
        /// 컬럼의 NULL 할당
        /// </summary>
        public bool ColumnNull
        {
            get { return _columnNull; }
            set { _columnNull = value; }

        }
        /// <summary>
        /// 컬럼의 이름
        /// </summary>
        public string ColumnName
        {
            get { return _columnName; }
            set { _columnName = value; }
        }
        /// <summary>
        /// 컬럼의 테이블별칭
        /// </summary>
        public string ColumnLineUp
        {
            get { return _columnLineUp; }
            set { _columnLineUp = value; }

        }
       
        public int ColumnPrimeNum { get { return _columnPrimeNum; } set { _columnPrimeNum = value; } }
        public ColumnKeyType KeyType { get { return _keyType; } set { _keyType = value; } }
        #endregion
    }

}
