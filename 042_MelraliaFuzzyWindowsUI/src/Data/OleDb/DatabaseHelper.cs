using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// 작업공간의 접속 정보로 쿼리를 실행한다. OleDbCommand와 "{0}", "?" 자리표시는 그대로 받고,
    /// DB 종류(DatabaseTypeEnum)에 맞는 ADO.NET 공급자(SQLite, MySQL/MariaDB, SQL Server)로 보낸다.
    /// 접속 정보의 Data: "Provider"(Sqlite/MySQL/SQLServer, 업무 DB 종류일 때), "Database"(DB 이름 또는 SQLite 파일; 회사·년도의
    /// 년도 DB 파일이 DatabaseRoot 아래 있으면 SQLite는 그 파일),
    /// "User", "Password", "ConnectionString"(있으면 그대로), "DatabaseRoot"(회사 DB 파일 폴더).
    /// </summary>
    public static class DatabaseHelper
    {
        private enum Provider { Sqlite, MySql, SqlServer, Oracle }

        private class Session
        {
            public DbConnection Connection;
            public DbTransaction Transaction;
            public Provider Provider;
        }

        /// <summary>
        /// OleDbCommand와 OleDbParameter의 내용. Mono의 OleDb 클래스는 CommandText와 값 쓰기 말고는
        /// NotImplementedException을 던지므로, 명령의 종류와 매개변수를 여기 따로 적어 둔다.
        /// </summary>
        internal class CommandShadow
        {
            public CommandType Type = CommandType.Text;
            public string Text;
            public readonly List<ParameterShadow> Parameters = new List<ParameterShadow>();
        }

        internal class ParameterShadow
        {
            public OleDbParameter Parameter;
            public string Name;
            public object Value;
            public ParameterDirection Direction = ParameterDirection.Input;
            public int Size;
        }

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<OleDbCommand, CommandShadow> commandShadows = new System.Runtime.CompilerServices.ConditionalWeakTable<OleDbCommand, CommandShadow>();
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<OleDbParameter, ParameterShadow> parameterShadows = new System.Runtime.CompilerServices.ConditionalWeakTable<OleDbParameter, ParameterShadow>();

        internal static OleDbParameter NewParameter(string name, object value, ParameterDirection direction, int size, OleDbType type, byte scale)
        {
            OleDbParameter p = new OleDbParameter();
            parameterShadows.Add(p, new ParameterShadow { Parameter = p, Name = name, Value = value ?? DBNull.Value, Direction = direction, Size = size });
            p.ParameterName = name;
            p.OleDbType = type;
            p.Direction = direction;
            if (size > 0) p.Size = size;
            p.Scale = scale;
            p.Value = value ?? DBNull.Value;
            return p;
        }

        internal static void AddParameter(OleDbCommand cmd, OleDbParameter p)
        {
            ParameterShadow shadow;
            if (!parameterShadows.TryGetValue(p, out shadow))
                shadow = new ParameterShadow { Parameter = p, Name = p.ParameterName, Value = p.Value, Direction = p.Direction, Size = p.Size };
            commandShadows.GetOrCreateValue(cmd).Parameters.Add(shadow);
        }

        private static readonly Dictionary<string, Session> transactions = new Dictionary<string, Session>();
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<IWorkspaceConnection, string> keys = new System.Runtime.CompilerServices.ConditionalWeakTable<IWorkspaceConnection, string>();

        #region 접속
        private static Provider GetProvider(IWorkspaceConnection conn, DatabaseTypeEnum eType)
        {
            switch (eType)
            {
                case DatabaseTypeEnum.Sqlite: case DatabaseTypeEnum.SQLite: return Provider.Sqlite;
                case DatabaseTypeEnum.MySQL: return Provider.MySql;
                case DatabaseTypeEnum.SQLServer: case DatabaseTypeEnum.SQLServe: case DatabaseTypeEnum.SQLSERVER:
                case DatabaseTypeEnum.SQLSERVER_MSSQL: case DatabaseTypeEnum.MSSQL: case DatabaseTypeEnum.LocalMSSQLDB:
                    return Provider.SqlServer;
                case DatabaseTypeEnum.Oracle: case DatabaseTypeEnum.ORACLE: case DatabaseTypeEnum.ORACLE8x: case DatabaseTypeEnum.BScrossOracle:
                    return Provider.Oracle;
                case DatabaseTypeEnum.DB2:
                    throw new NotSupportedException("DB2");
            }
            // 업무 DB(마스터, ADMIN, ...)는 접속 정보의 DB 종류, 그것도 업무 DB면 "Provider" 설정을 따른다.
            if (conn.DBType != eType && (int)conn.DBType >= (int)DatabaseTypeEnum.LocalMSSQLDB) return GetProvider(conn, conn.DBType);
            string name = Setting(conn, "Provider");
            DatabaseTypeEnum t;
            if (!string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out t) && (int)t >= (int)DatabaseTypeEnum.LocalMSSQLDB) return GetProvider(conn, t);
            return Provider.Sqlite;
        }

        private static string Setting(IWorkspaceConnection conn, string key)
        {
            string value;
            return conn.Data != null && conn.Data.TryGetValue(key, out value) ? value : null;
        }

        private static DbConnection CreateConnection(IWorkspaceConnection conn, Provider provider)
        {
            string cs = Setting(conn, "ConnectionString");
            string database = Setting(conn, "Database");
            switch (provider)
            {
                case Provider.Sqlite:
                    if (cs == null)
                    {
                        // 회사와 년도를 가진 접속은 데이터 서버에 있는 그 해의 DB(DatabaseRoot\회사\년도\FUZZY3.db)를 연다.
                        string year = string.IsNullOrEmpty(conn.회사) || string.IsNullOrEmpty(conn.년도) ? null : CommonProcedure.DatabaseFile(conn, conn.회사, conn.년도, 3, "db");
                        string file = year != null && File.Exists(year) ? year : string.IsNullOrEmpty(database) ? "FUZZY.db" : database;
                        if (file != ":memory:" && !Path.IsPathRooted(file)) file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
                        cs = "Data Source=" + file;
                    }
                    return new Microsoft.Data.Sqlite.SqliteConnection(cs);
                case Provider.MySql:
                    if (cs == null)
                        cs = string.Format("Server={0};Port={1};Database={2};Uid={3};Pwd={4};SslMode=None;AllowPublicKeyRetrieval=true;CharSet=utf8",
                            conn.서버IP, string.IsNullOrEmpty(conn.서버Port) ? "3306" : conn.서버Port, database, Setting(conn, "User"), Setting(conn, "Password"));
                    return new MySql.Data.MySqlClient.MySqlConnection(cs);
                case Provider.SqlServer:
                    if (cs == null)
                        cs = string.Format("Data Source={0}{1};Initial Catalog={2};User ID={3};Password={4};Connect Timeout=5",
                            conn.서버IP, string.IsNullOrEmpty(conn.서버Port) ? "" : "," + conn.서버Port, database, Setting(conn, "User"), Setting(conn, "Password"));
                    return new System.Data.SqlClient.SqlConnection(cs);
                default:
                    if (cs == null)
                        cs = string.Format("Data Source={0}:{1}/{2};User Id={3};Password={4}",
                            conn.서버IP, string.IsNullOrEmpty(conn.서버Port) ? "1521" : conn.서버Port, database, Setting(conn, "User"), Setting(conn, "Password"));
                    return new Oracle.DataAccess.Client.OracleConnection(cs);
            }
        }

        private static string Key(IWorkspaceConnection conn, Provider provider)
        {
            string id = keys.GetValue(conn, c => Guid.NewGuid().ToString());
            return id + "/" + provider;
        }

        /// <summary>
        /// 트랜잭션 중이면 그 접속을, 아니면 새로 연 접속을 돌려준다(own = true면 다 쓰고 닫는다).
        /// </summary>
        private static Session Open(IWorkspaceConnection conn, DatabaseTypeEnum eType, out bool own)
        {
            Provider provider = GetProvider(conn, eType);
            Session s;
            lock (transactions)
            {
                if (transactions.TryGetValue(Key(conn, provider), out s)) { own = false; return s; }
            }
            s = new Session { Provider = provider, Connection = CreateConnection(conn, provider) };
            s.Connection.Open();
            own = true;
            return s;
        }
        #endregion

        #region 명령 만들기
        private static readonly Regex formatMark = new Regex(@"\{(\d+)\}");

        /// <summary>
        /// "{n}"는 n번째 값의 매개변수로, 따옴표 밖의 "?"는 차례로 매개변수로 바꾼다.
        /// </summary>
        private static DbCommand Prepare(Session s, string text, CommandType type, IList<ParameterShadow> parameters, object[] values)
        {
            // MySQL은 프로시저의 매개변수를 이름으로 찾는다: 이름 없는 값(OleDb처럼 차례로)은 CALL 문의 자리에 차례로 넣는다.
            if (s.Provider == Provider.MySql && type == CommandType.StoredProcedure && parameters != null && parameters.Count > 0 && string.IsNullOrEmpty(parameters[0].Name))
            {
                text = "CALL " + text + "(" + string.Join(", ", new string('?', parameters.Count).ToCharArray()) + ")";
                type = CommandType.Text;
            }
            DbCommand cmd = s.Connection.CreateCommand();
            cmd.Transaction = s.Transaction;
            cmd.CommandType = type;
            List<DbParameter> list = new List<DbParameter>();
            if (values != null)
            {
                text = formatMark.Replace(text, m => int.Parse(m.Groups[1].Value) < values.Length ? "@p" + m.Groups[1].Value : m.Value);
                for (int i = 0; i < values.Length; i++) list.Add(NewParameter(cmd, "@p" + i, values[i], ParameterDirection.Input, 0));
            }
            if (parameters != null)
            {
                int n = 0;
                if (type == CommandType.Text) text = ReplaceMarks(text, () => "@q" + n++);
                for (int i = 0; i < parameters.Count; i++)
                {
                    ParameterShadow p = parameters[i];
                    string name = (type == CommandType.Text && n > 0) ? "@q" + i : p.Name;
                    if (!string.IsNullOrEmpty(name) && name[0] != '@' && s.Provider != Provider.Oracle) name = "@" + name;
                    list.Add(NewParameter(cmd, name, p.Value, p.Direction, p.Size));
                }
            }
            cmd.CommandText = text;
            foreach (DbParameter p in list) cmd.Parameters.Add(p);
            return cmd;
        }

        private static DbParameter NewParameter(DbCommand cmd, string name, object value, ParameterDirection direction, int size)
        {
            DbParameter p = cmd.CreateParameter();
            p.ParameterName = name;
            p.Value = value ?? DBNull.Value;
            p.Direction = direction;
            if (size > 0) p.Size = size;
            return p;
        }

        private static string ReplaceMarks(string text, Func<string> next)
        {
            StringBuilder sb = new StringBuilder(text.Length);
            char quote = '\0';
            foreach (char c in text)
            {
                if (quote != '\0') { if (c == quote) quote = '\0'; sb.Append(c); }
                else if (c == '\'' || c == '"') { quote = c; sb.Append(c); }
                else if (c == '?') sb.Append(next());
                else sb.Append(c);
            }
            return sb.ToString();
        }

        private static void CopyOutputs(DbCommand cmd, OleDbCommand source)
        {
            if (source == null) return;
            IList<ParameterShadow> list = Params(source);
            for (int i = 0; i < list.Count && i < cmd.Parameters.Count; i++)
                if (list[i].Direction != ParameterDirection.Input) list[i].Parameter.Value = list[i].Value = cmd.Parameters[i].Value;
        }

        private static DataSet Fill(DbCommand cmd)
        {
            DataSet ds = new DataSet();
            using (DbDataReader reader = cmd.ExecuteReader())
            {
                do
                {
                    if (reader.FieldCount == 0) continue;
                    DataTable table = new DataTable(ds.Tables.Count == 0 ? "Table" : "Table" + ds.Tables.Count);
                    for (int i = 0; i < reader.FieldCount; i++)
                    {
                        string name = reader.GetName(i);
                        while (table.Columns.Contains(name)) name += "1";
                        Type t = reader.GetFieldType(i);
                        table.Columns.Add(name, t == null || t == typeof(DBNull) ? typeof(object) : t);
                    }
                    object[] row = new object[reader.FieldCount];
                    table.BeginLoadData();
                    while (reader.Read())
                    {
                        for (int i = 0; i < row.Length; i++)
                        {
                            object v = reader.IsDBNull(i) ? DBNull.Value : reader.GetValue(i);
                            Type ct = table.Columns[i].DataType;
                            if (v != DBNull.Value && ct != typeof(object) && !ct.IsInstanceOfType(v))
                            {
                                // SQLite의 열 형식은 값마다 다를 수 있다: 그 열은 object로 둔다.
                                if (table.Rows.Count == 0) table.Columns[i].DataType = typeof(object);
                                else v = Convert.ChangeType(v, ct);
                            }
                            row[i] = v;
                        }
                        table.LoadDataRow(row, true);
                    }
                    table.EndLoadData();
                    ds.Tables.Add(table);
                } while (reader.NextResult());
            }
            return ds;
        }
        #endregion

        #region 실행(공통)
        private static T Run<T>(IWorkspaceConnection conn, DatabaseTypeEnum eType, Func<Session, T> action)
        {
            bool own;
            Session s = Open(conn, eType, out own);
            try
            {
                return action(s);
            }
            finally
            {
                if (own) s.Connection.Dispose();
            }
        }

        internal static DataSet Query(IWorkspaceConnection conn, DatabaseTypeEnum eType, OleDbCommand cmd, string text, object[] values)
        {
            return Run(conn, eType, s =>
            {
                using (DbCommand c = Prepare(s, cmd != null ? TextOf(cmd) : text, cmd != null ? TypeOf(cmd) : CommandType.Text, Params(cmd), values))
                {
                    Trace(conn, c.CommandText);
                    DataSet ds = Fill(c);
                    CopyOutputs(c, cmd);
                    return ds;
                }
            });
        }

        internal static int NonQuery(IWorkspaceConnection conn, DatabaseTypeEnum eType, OleDbCommand cmd, string text, object[] values)
        {
            return Run(conn, eType, s =>
            {
                using (DbCommand c = Prepare(s, cmd != null ? TextOf(cmd) : text, cmd != null ? TypeOf(cmd) : CommandType.Text, Params(cmd), values))
                {
                    Trace(conn, c.CommandText);
                    int n = c.ExecuteNonQuery();
                    CopyOutputs(c, cmd);
                    return n;
                }
            });
        }

        internal static object Scalar(IWorkspaceConnection conn, DatabaseTypeEnum eType, OleDbCommand cmd, string text, object[] values)
        {
            return Run(conn, eType, s =>
            {
                using (DbCommand c = Prepare(s, cmd != null ? TextOf(cmd) : text, cmd != null ? TypeOf(cmd) : CommandType.Text, Params(cmd), values))
                {
                    Trace(conn, c.CommandText);
                    object v = c.ExecuteScalar();
                    CopyOutputs(c, cmd);
                    return v;
                }
            });
        }

        /// <summary>
        /// 값의 줄마다 한 번씩 실행한다. 트랜잭션 밖이면 한 트랜잭션으로 묶는다.
        /// </summary>
        internal static T[] Batch<T>(IWorkspaceConnection conn, DatabaseTypeEnum eType, string text, object[][] rows, Func<DbCommand, T> action)
        {
            return Run(conn, eType, s =>
            {
                bool local = s.Transaction == null;
                if (local) s.Transaction = s.Connection.BeginTransaction();
                try
                {
                    T[] results = new T[rows.Length];
                    for (int i = 0; i < rows.Length; i++)
                        using (DbCommand c = Prepare(s, text, CommandType.Text, null, rows[i]))
                        {
                            Trace(conn, c.CommandText);
                            results[i] = action(c);
                        }
                    if (local) s.Transaction.Commit();
                    return results;
                }
                catch
                {
                    if (local) s.Transaction.Rollback();
                    throw;
                }
                finally
                {
                    if (local) s.Transaction = null;
                }
            });
        }

        internal static object[][] Rows(DataTable table)
        {
            List<object[]> rows = new List<object[]>();
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted) rows.Add(r.ItemArray);
            return rows.ToArray();
        }

        private static IList<ParameterShadow> Params(OleDbCommand cmd)
        {
            if (cmd == null) return null;
            CommandShadow shadow;
            if (commandShadows.TryGetValue(cmd, out shadow)) return shadow.Parameters;
            List<ParameterShadow> list = new List<ParameterShadow>();
            foreach (OleDbParameter p in cmd.Parameters)
                list.Add(new ParameterShadow { Parameter = p, Name = p.ParameterName, Value = p.Value, Direction = p.Direction, Size = p.Size });
            return list;
        }

        private static string TextOf(OleDbCommand cmd)
        {
            CommandShadow shadow;
            return commandShadows.TryGetValue(cmd, out shadow) && shadow.Text != null ? shadow.Text : cmd.CommandText;
        }

        private static CommandType TypeOf(OleDbCommand cmd)
        {
            CommandShadow shadow;
            return commandShadows.TryGetValue(cmd, out shadow) ? shadow.Type : cmd.CommandType;
        }

        /// <summary>
        /// connKeys의 "이름()" 함수를 값 뒤에 붙인 매개변수로 바꾼다: GETDATE는 지금, GETUSERIP는 이 컴퓨터, 그 밖(SDB_CONN_NAME)은 user.
        /// </summary>
        internal static object[] ClientValues(object[] values, string[] connKeys, string user, ref string commandText)
        {
            values = values ?? new object[0];
            if (connKeys == null) return values;
            object[] all = new object[values.Length + connKeys.Length];
            values.CopyTo(all, 0);
            for (int i = 0; i < connKeys.Length; i++)
            {
                int n = values.Length + i;
                commandText = Regex.Replace(commandText, @"\b" + Regex.Escape(connKeys[i]) + @"\(\s*\)", "{" + n + "}");
                switch (connKeys[i].ToUpperInvariant())
                {
                    case "GETDATE": all[n] = DateTime.Now; break;
                    case "GETUSERIP": all[n] = "127.0.0.1"; break;
                    default: all[n] = user; break;
                }
            }
            return all;
        }

        internal static int Execute(DbCommand c) { return c.ExecuteNonQuery(); }
        internal static DataSet Select(DbCommand c) { return Fill(c); }

        private static void Trace(IWorkspaceConnection conn, string text)
        {
            SDBTransactionLogManager.Write(conn, text);
        }
        #endregion

        #region 트랜잭션
        public static void BeginTransaction(IWorkspaceConnection conn)
        {
            BeginTransaction(conn, conn.DBType);
        }

        public static void BeginTransaction(IWorkspaceConnection conn, DatabaseTypeEnum eType)
        {
            Provider provider = GetProvider(conn, eType);
            string key = Key(conn, provider);
            lock (transactions)
            {
                if (transactions.ContainsKey(key)) return;
            }
            Session s = new Session { Provider = provider, Connection = CreateConnection(conn, provider) };
            s.Connection.Open();
            s.Transaction = s.Connection.BeginTransaction();
            lock (transactions) transactions[key] = s;
        }

        public static void Commit(IWorkspaceConnection conn)
        {
            End(conn, conn.DBType, true);
        }

        public static void Commit(IWorkspaceConnection conn, DatabaseTypeEnum eType)
        {
            End(conn, eType, true);
        }

        public static void Rollback(IWorkspaceConnection conn)
        {
            End(conn, conn.DBType, false);
        }

        public static void Rollback(IWorkspaceConnection conn, DatabaseTypeEnum eType)
        {
            End(conn, eType, false);
        }

        private static void End(IWorkspaceConnection conn, DatabaseTypeEnum eType, bool commit)
        {
            string key = Key(conn, GetProvider(conn, eType));
            Session s;
            lock (transactions)
            {
                if (!transactions.TryGetValue(key, out s)) return;
                transactions.Remove(key);
            }
            try
            {
                if (commit) s.Transaction.Commit(); else s.Transaction.Rollback();
            }
            finally
            {
                s.Connection.Dispose();
            }
        }
        #endregion

        #region 접속 정보로 실행
        public static IDataResult ExecuteQueryCollection(IWorkspaceConnection conn, DzQueryCollection queries)
        {
            return ExecuteQueryCollection(conn, conn.DBType, queries);
        }

        public static IDataResult ExecuteQueryCollection(IWorkspaceContext context, DatabaseTypeEnum eType, DzQueryCollection queries)
        {
            return ExecuteQueryCollection(context.Connection, eType, queries);
        }

        /// <summary>
        /// 모음의 쿼리를 넣은 차례로 한 접속에서 실행한다. 조회는 결과 표마다 DataSet에 표 하나를 더하고,
        /// NonQuery는 바뀐 줄 수만 센다.
        /// </summary>
        public static IDataResult ExecuteQueryCollection(IWorkspaceConnection conn, DatabaseTypeEnum eType, DzQueryCollection queries)
        {
            DataSet result = new DataSet();
            int rows = 0;
            Run(conn, eType, s =>
            {
                foreach (DzQueryCollection.DzQuery q in queries)
                {
                    string text = q.CommandText;
                    object[] values = ClientValues(q.Values, q.ConnKeys, Setting(conn, "User") ?? Environment.UserName, ref text);
                    using (DbCommand c = Prepare(s, text, CommandType.Text, null, values))
                    {
                        Trace(conn, c.CommandText);
                        if (q.CommandType == DzQueryCollection.DzCommandType.NonQuery) { rows += c.ExecuteNonQuery(); continue; }
                        DataSet ds = Fill(c);
                        while (ds.Tables.Count > 0)
                        {
                            DataTable t = ds.Tables[0];
                            ds.Tables.RemoveAt(0);
                            t.TableName = result.Tables.Count == 0 ? "Table" : "Table" + result.Tables.Count;
                            result.Tables.Add(t);
                        }
                    }
                }
                return 0;
            });
            return result.Tables.Count > 0 ? new DataResultEx(result) : new DataResultEx(rows);
        }

        public static IDataResult ExecuteNonQueryCommand(IWorkspaceConnection conn, string commandText, params object[] values)
        {
            return new DataResultEx(NonQuery(conn, conn.DBType, null, commandText, values ?? new object[0]));
        }

        public static IDataResult ExecuteSelectCommand(IWorkspaceConnection conn, string commandText, params object[] values)
        {
            return new DataResultEx(Query(conn, conn.DBType, null, commandText, values ?? new object[0]));
        }

        public static IDataResult ExecuteSelectCommand(IWorkspaceConnection conn, IDbCommand cmd)
        {
            return new DataResultEx(Query(conn, conn.DBType, (OleDbCommand)cmd, null, null));
        }

        public static IDataResult ExecuteBatchNonQuery(IWorkspaceConnection conn, string commandText, DataTable values)
        {
            int total = 0;
            foreach (int n in Batch(conn, conn.DBType, commandText, Rows(values), Execute)) total += n;
            return new DataResultEx(total);
        }

        public static OleDbCommand CreateOleDbCommand()
        {
            return CreateOleDbCommand(CommandType.Text, string.Empty);
        }

        /// <summary>
        /// 명령 종류와 매개변수는 이 계층이 따로 기억한다(Mono의 OleDbCommand는 그것을 담지 못한다).
        /// </summary>
        public static OleDbCommand CreateOleDbCommand(CommandType cmdType, string cmdText)
        {
            OleDbCommand cmd = new OleDbCommand();
            GC.SuppressFinalize(cmd);
            cmd.CommandText = cmdText;
            CommandShadow shadow = commandShadows.GetOrCreateValue(cmd);
            shadow.Type = cmdType;
            shadow.Text = cmdText;
            return cmd;
        }

        /// <summary>
        /// 회사 DB 파일의 확장자(SQLite면 "db", 그 밖은 "mdf").
        /// </summary>
        public static string GetDatabaseFileExtension(IWorkspaceContext context)
        {
            return GetProvider(context.Connection, context.Connection.DBType) == Provider.Sqlite ? "db" : "mdf";
        }
        #endregion
    }
}
