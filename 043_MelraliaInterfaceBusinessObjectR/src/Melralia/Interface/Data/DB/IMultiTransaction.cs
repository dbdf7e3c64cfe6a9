using System;

namespace Melralia.Interface.Data.DB
{
    /// <summary>
    /// 시작, 확정, 취소할 수 있는 트랜잭션.
    /// </summary>
    public interface ITransaction
    {
        void BeginTransaction();
        void CommitTransaction();
        void RollbackTransaction();
    }

    /// <summary>
    /// 여러 업무 로직에 걸친 트랜잭션.
    /// </summary>
    public interface IMultiTransaction : ITransaction
    {
    }

    /// <summary>
    /// 트랜잭션을 만들어 줄 수 있는 업무 로직.
    /// </summary>
    public interface IMultiTransactionSupportable
    {
        IMultiTransaction CreateTransaction();
    }
}
