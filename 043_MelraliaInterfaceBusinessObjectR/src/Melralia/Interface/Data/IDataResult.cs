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
    }
}
