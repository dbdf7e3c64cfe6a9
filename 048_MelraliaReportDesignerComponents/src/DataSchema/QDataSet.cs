/*
 * Holds query-related state: a schema DataSet, a result DataSet, the query text, lists of tables
 * and relations, and a grid-option DataTable. The constructor defines the table's columns.
 * CreateDataSet makes a new named DataSet and adds that option table to it.
 */
using System.Collections.Generic;
using System.Data;
using System.Xml.Serialization;


namespace Melralia.ReportDesigner.Components.DataSchema
{
    /// <summary>
    /// 쿼리한 정보가 담겨 있는 데이터셋<br/>
    /// 외부에서 사용 X (관리목적)
    /// </summary>
    public class QDataSet
    {
        #region field ...

        private DataSet _dataSchema;
        private DataSet _dataSet;

        public string QueryString { get; set; }
        #endregion

        #region property...
        private List<QTable> _qTableList = new List<QTable>();

        private List<QRelation> _qRelation = new List<QRelation>();
       
        /// <summary>
        /// One table per instance, created with the object. CreateDataSet adds this same table, not
        /// a copy.
        /// </summary>
        public DataTable QGridViewOption = new DataTable();
       
        public DataSet DataSchema
        {
            get { return _dataSchema; }
            set { _dataSchema = value; }
        }

        public DataSet DataSet
        {
            get { return _dataSet; }
            set { _dataSet = value; }
        }
        public List<QTable> QTableList
        {
            get { return _qTableList; }
            set { _qTableList = value; }
        }
     
        public List<QRelation> QRelation
        {
            get { return _qRelation; }
            set { _qRelation = value; }
        }

        #endregion

        # region Qdataset 생성자
         /// <summary>
         /// 컬럼 리스트 전송이 가능한  리스트뷰의 컬럼을 정의한다.
         /// </summary>
        public QDataSet()
         {
             QGridViewOption.Columns.Add("GridColumnName", typeof(string));
             QGridViewOption.Columns.Add("GridAlias", typeof(string));
             QGridViewOption.Columns.Add("GridTableName", typeof(string));
             QGridViewOption.Columns.Add("GridOutPut", typeof(bool));
             QGridViewOption.Columns.Add("GridLineUpType", typeof(string));
             QGridViewOption.Columns.Add("GridLineUpOrder", typeof(int));
             QGridViewOption.Columns.Add("GridGroupMethod", typeof(string));
             //data list define..
             QGridViewOption.Columns.Add("FilterList0", typeof(string));
             // The four FilterList columns hold strings, numbered 0 to 3.
             QGridViewOption.Columns.Add("FilterList1", typeof(string));
             QGridViewOption.Columns.Add("FilterList2", typeof(string));
             QGridViewOption.Columns.Add("FilterList3", typeof(string));
             // Index 5 is GridLineUpOrder, the int column, so rows may leave the sort order as
             // DBNull.
             QGridViewOption.Columns[5].AllowDBNull = true;
         }
        #endregion

       #region method....
      

        #region CreateDataSet - method(DataSet 생성 )
        /// <summary>
        /// 컬럼 리스트 조회가 가능한 dataset
        /// </summary>
        /// <param name="setname"></param>
        public void CreateDataSet(string setname)
        {
            _dataSet = new DataSet(setname);
          
            // A DataTable belongs to one DataSet at a time. A second call while the table still
            // belongs to the previous set throws ArgumentException.
            DataSet.Tables.Add(QGridViewOption);
        }

        #endregion

        #endregion
    }

}
