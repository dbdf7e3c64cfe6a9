using System;
using System.Collections.Generic;
using Melralia.Interface.Business;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// 살아 있는 동안 그 접속으로 실행한 명령문을 차례로 적어 두는 트랜잭션 기록.
    /// </summary>
    public class SDBTransactionLogManager : IDisposable
    {
        [ThreadStatic]
        private static List<SDBTransactionLogManager> open;

        private readonly IWorkspaceConnection connection;
        private readonly List<string> statements = new List<string>();

        public SDBTransactionLogManager(IWorkspaceConnection connection)
        {
            this.connection = connection;
            if (open == null) open = new List<SDBTransactionLogManager>();
            open.Add(this);
        }

        public IList<string> Statements
        {
            get { return statements; }
        }

        internal static void Write(IWorkspaceConnection connection, string statement)
        {
            if (open == null) return;
            foreach (SDBTransactionLogManager log in open)
                if (log.connection == connection) log.statements.Add(statement);
        }

        public void Dispose()
        {
            if (open != null) open.Remove(this);
        }
    }
}
