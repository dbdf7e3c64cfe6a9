using System;
using System.Data;

namespace Melralia.Interface.Data
{
    /// <summary>
    /// 조회 결과(DataSet) 또는 바뀐 줄 수를 담는 IDataResult.
    /// </summary>
    [Serializable]
    public class DataResultEx : IDataResult
    {
        private readonly DataSet resultDataSet;
        private readonly int rowsAffected;

        public DataResultEx(DataSet resultDataSet)
        {
            this.resultDataSet = resultDataSet;
            this.rowsAffected = -1;
        }

        public DataResultEx(int rowsAffected)
        {
            this.rowsAffected = rowsAffected;
        }

        public DataSet ResultDataSet
        {
            get { return resultDataSet; }
        }

        /// <summary>
        /// 바뀐 줄 수(조회 결과면 -1).
        /// </summary>
        public int RowsAffected
        {
            get { return rowsAffected; }
        }

        public bool Result
        {
            get { return resultDataSet != null || rowsAffected >= 0; }
        }
    }
}
