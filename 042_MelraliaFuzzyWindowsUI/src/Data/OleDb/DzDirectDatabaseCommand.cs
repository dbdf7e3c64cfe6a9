using System;
using System.Data;
using System.IO;
using System.Text.RegularExpressions;
using Melralia.Interface.Business;
using Melralia.Interface.Data;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// 이름으로 정한 DB(예: "FUZZYWHG")에 보내는 직접 명령. 접속 종류는 작업공간의 DBType을 따르고,
    /// DB 이름은 접속 정보의 "Database"를 대신한다(SQLite면 DatabaseRoot 아래 "이름.db" 그 파일: 회사·년도의 DB가 아니다).
    /// connKeys의 "이름()" 함수는 클라이언트 값(SDB_CONN_NAME: 사용자, GETDATE: 지금, GETUSERIP: 이 컴퓨터)으로 바뀐다.
    /// </summary>
    public class DzDirectDatabaseCommand
    {
        private readonly IWorkspaceContext context;

        public DzDirectDatabaseCommand(IWorkspaceContext context, string databaseName)
        {
            this.context = context.Clone();
            IWorkspaceConnection conn = this.context.Connection;
            string root;
            if (conn.Data.TryGetValue("DatabaseRoot", out root) && !string.IsNullOrEmpty(root))
                conn.Data["ConnectionString"] = "Data Source=" + Path.Combine(root, databaseName + ".db");
            else
            {
                conn.Data["Database"] = databaseName;
                conn.Data.Remove("ConnectionString");
            }
        }

        public IDataResult ExecuteSelectCommand(string commandText, object[] values)
        {
            return new DataResultEx(DatabaseHelper.Query(context.Connection, context.Connection.DBType, null, commandText, values ?? new object[0]));
        }

        public IDataResult ExecuteNonQueryCommand(string commandText, object[] values, string[] connKeys)
        {
            object[] all = Append(values, connKeys, ref commandText);
            return new DataResultEx(DatabaseHelper.NonQuery(context.Connection, context.Connection.DBType, null, commandText, all));
        }

        public IDataResult ExecuteBatchNonQuery(string commandText, DataTable values, string[] connKeys)
        {
            object[][] rows = DatabaseHelper.Rows(values);
            string text = commandText;
            for (int i = 0; i < rows.Length; i++) { text = commandText; rows[i] = Append(rows[i], connKeys, ref text); }
            int total = 0;
            foreach (int n in DatabaseHelper.Batch(context.Connection, context.Connection.DBType, text, rows, DatabaseHelper.Execute)) total += n;
            return new DataResultEx(total);
        }

        private object[] Append(object[] values, string[] connKeys, ref string commandText)
        {
            return DatabaseHelper.ClientValues(values, connKeys, context.사용자ID ?? context.ID, ref commandText);
        }
    }
}
