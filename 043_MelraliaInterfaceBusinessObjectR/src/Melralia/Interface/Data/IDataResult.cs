using System;
using System.Data;

namespace Melralia.Interface.Data
{
    /// <summary>
    /// 쿼리 실행 결과.
    /// </summary>
    public interface IDataResult
    {
        DataSet ResultDataSet { get; }

        /// <summary>
        /// 실행이 성공했는지.
        /// </summary>
        bool Result { get; }
    }
}
