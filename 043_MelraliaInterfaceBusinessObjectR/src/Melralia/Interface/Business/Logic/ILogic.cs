using System;
using System.Data;
using Melralia.Interface.Data;

namespace Melralia.Interface.Business.Logic
{
    /// <summary>
    /// 업무 로직(저장 프로시저 등) 하나. 인수 형태마다 Execute가 있다.
    /// </summary>
    public interface ILogic
    {
        IDataResult Execute();
        IDataResult Execute(DataRow row);
        IDataResult Execute(DataTable table);
        IDataResult Execute(params object[] parameters);
        IDataResult Execute(params IDataParameter[] parameters);
    }
}
