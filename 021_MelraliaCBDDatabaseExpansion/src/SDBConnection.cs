/*
 * Wraps one connection to a database server reached by IP and port, opened either on an existing
 * database file resolved from the workspace context or on a fresh temporary file that the server
 * creates under its TEMP folder. Each constructor first sets the static Config.CONNECTION_NAME and
 * the helper's server IP and port, because GetConnectionString reads both when it builds the
 * connection string. The constructor that takes a table list copies those tables' table, index and
 * trigger DDL from the real database into the temporary file, so later queries run against a
 * scratch copy of the schema. The query helpers put literal values into SQL text through
 * string.Format and GetNewValues, and they join the current transaction if one is open. Dispose
 * closes the connection and deletes the temporary file and its side files.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Melralia.DBMS.Provider;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;

namespace Melralia.CBD.Database.Expansion
{
    /// <summary>
    /// Owns one open DzDBConnection for its whole lifetime; callers should dispose it so that the
    /// connection is released and any temporary file is removed.
    /// </summary>
    public class SDBConnection : IDisposable
    {
        #region Fields

        /// <summary>
        /// Opened by every constructor and used by all Execute and Fill methods; Dispose sets it to
        /// null, and after that those methods throw when they call CreateCommand.
        /// </summary>
        private DzDBConnection _connection = null;

        /// <summary>
        /// Carries the server IP and port, which are used for file checks and deletions on the
        /// server and, through GetConnectionString, for the connection string itself.
        /// </summary>
        private SDBServerHelper _serverHelper = null;

        /// <summary>
        /// Holds the transaction from BeginTransaction; it stays set after Commit or Rollback, and
        /// GetTransaction decides whether it is still usable by checking its Connection.
        /// </summary>
        private IDbTransaction _trans = null;

        #endregion

        #region Property

        /// <summary>
        /// Path of the temporary file that GetConnection created; empty for instances that were
        /// opened on an existing database file.
        /// </summary>
        public string DATABASE_FILE
        {
            get
            {
                return _databaseFile;
            }
        }
        #endregion

        /// <summary>
        /// 처리에 필요한 쿼리문을 최적화를 위하여 임시파일 생성을 통해 Virtual Table로 생성
        /// </summary>
        /// <param name="context"></param>
        /// <param name="databaseFile"></param>
        public SDBConnection(IWorkspaceContext context, out string databaseFile)
        {
            //GlobalContext 관련 처리
            // 임시파일 생성 시 접속정보를 통해 가상모드 확인 후 Key사용여부를 결정 하도록 변경
            if (Config.IS_VIRTUAL_MODE)
            {
                // 씬클라이언트의 경우 OS의 사용자명으로 SDB에 접속하도록 처리 (SDB가 8bytes ID까지만 사용하는 제한때문)
                Config.CONNECTION_NAME = (Environment.UserName.Length > 8) ? Environment.UserName.Substring(0, 8) : Environment.UserName;
            }
            else
            {
                // Outside virtual mode the name comes from context.키락ID; in both branches the
                // value goes into the static Config.CONNECTION_NAME, so it is shared process-wide,
                // and the most recent constructor's value is the one every later connection string
                // carries.
                Config.CONNECTION_NAME = context.키락ID;
            }

            _serverHelper = new SDBServerHelper();
            string serverIP = context.Connection.서버IP;

            int serverPort = 0;
            // A port that does not parse as an integer, such as "80a" or an empty string, stops
            // construction here, before any call to the server.
            if (!int.TryParse(context.Connection.서버Port, out serverPort))
            {
                throw new Exception("서버 포트가 올바르지 않습니다");
            }

            // Both values must be set before GetConnection runs, because GetConnection asks the
            // helper for the database path and builds the connection string from these fields.
            _serverHelper.SERVER_IP = serverIP;
            _serverHelper.SERVER_PORT = serverPort;

            // GetConnection has the server create an empty temporary database and returns its
            // connection closed, so the connection is opened again here for the life of this
            // object.
            _connection = GetConnection(context, out databaseFile);
            this._connection.Open();

            using (DzDBCommand command = _connection.CreateCommand())
            {
                command.CommandText = "PRAGMA temp_store = 2;";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 처리에 필요한 쿼리문을 최적화를 위하여 임시파일 생성을 통해 Virtual Table로 생성
        /// </summary>
        /// <param name="context"></param>
        /// <param name="tables"></param>
        /// <param name="databaseFile"></param>
        public SDBConnection(IWorkspaceContext context, string[] tables, out string databaseFile)
        {
            //GlobalContext 관련 처리
            // 임시파일 생성 시 접속정보를 통해 가상모드 확인 후 Key사용여부를 결정 하도록 변경
            if (Config.IS_VIRTUAL_MODE)
            {
                // 씬클라이언트의 경우 OS의 사용자명으로 SDB에 접속하도록 처리 (SDB가 8bytes ID까지만 사용하는 제한때문)
                Config.CONNECTION_NAME = (Environment.UserName.Length > 8) ? Environment.UserName.Substring(0, 8) : Environment.UserName;
            }
            else
            {
                Config.CONNECTION_NAME = context.키락ID;
            }

            _serverHelper = new SDBServerHelper();
            string serverIP = context.Connection.서버IP;

            int serverPort = 0;
            if (!int.TryParse(context.Connection.서버Port, out serverPort))
            {
                throw new Exception("서버 포트가 올바르지 않습니다");
            }

            _serverHelper.SERVER_IP = serverIP;
            _serverHelper.SERVER_PORT = serverPort;

            // DDL is collected into three separate buffers so that it can be replayed in
            // dependency order: tables first, then the indexes and triggers that refer to them.
            StringBuilder tableDdl = new StringBuilder();
            StringBuilder indexDdl = new StringBuilder();
            StringBuilder trigerDdl = new StringBuilder();

            // With a null or empty table list no DDL is read, and the result is the same empty
            // temporary database that the first constructor produces.
            if (tables != null && tables.Length > 0)
            {
                // table명 문자열 배열을 다음과 같이 변경
                /*
                 * (stringe[]){"CDV_BADJPART1", "CDV_BADJPART2"}
                 * ->
                 * "'CDV_BADJPART1', 'CDV_BADJPART2'"
                 */
                string tableNameStr = string.Empty;
                foreach (string item in tables)
                {
                    if (!string.IsNullOrEmpty(tableNameStr)) tableNameStr += ",";
                    // Each name is quoted and any single quote inside it is doubled, so {"A",
                    // "B'C"} becomes 'A','B''C'; a null entry becomes '' and matches no table.
                    tableNameStr += "'" + (item ?? string.Empty).Replace("'", "''") + "'";
                }

                //매개변수로 사용된 테이블에 대한 DDL만 뽑아냄
                string databaseFile_forDDL = GetDatabaseFile(context);
                // The schema is read from the context's real database file over a separate
                // connection, which is opened without transaction logging and without CREATE=TRUE.
                using (DzDBConnection ddlConn = new DzDBConnection(GetConnectionString(databaseFile_forDDL, false, false)))
                {
                    ddlConn.Open();
                    try
                    {
                        using (DzDBCommand ddlCommand = ddlConn.CreateCommand())
                        {
                            // Rows whose sql column is null, such as indexes SQLite creates
                            // automatically for constraints, are filtered out because they have no
                            // statement to replay.
                            ddlCommand.CommandText = string.Format(@"
SELECT type, sql
FROM sqlite_master
where tbl_name in ({0}) and type in ('table', 'index', 'trigger') and sql is not null
;", tableNameStr);
                            using (DzDBDataReader ddlReader = ddlCommand.ExecuteReader())
                            {
                                while (ddlReader.Read())
                                {
                                    // Column 0 is the object type and column 1 is its CREATE
                                    // statement text; the type comparisons below ignore case.
                                    string objectType = ddlReader.GetValue(0).ToString();

                                    if (string.Compare("table", objectType, true) == 0)
                                    {
                                        // Each statement gets a terminating semicolon and a blank
                                        // line, so that the whole buffer can run later as one
                                        // multi-statement command.
                                        tableDdl.AppendLine(ddlReader.GetValue(1).ToString() + ";" + Environment.NewLine);
                                    }
                                    else if (string.Compare("index", objectType, true) == 0)
                                    {
                                        indexDdl.AppendLine(ddlReader.GetValue(1).ToString() + ";" + Environment.NewLine);
                                    }
                                    else if (string.Compare("trigger", objectType, true) == 0)
                                    {
                                        trigerDdl.AppendLine(ddlReader.GetValue(1).ToString() + ";" + Environment.NewLine);
                                    }
                                }
                            }
                        }
                    }
                    finally
                    {
                        // Close and DzDBConnection.RealClose both run in finally, so the schema
                        // connection is released even when the query or the read throws.
                        ddlConn.Close();
                        DzDBConnection.RealClose(ddlConn);
                    }
                }
            }

            // The temporary file is created only after the schema has been read, so a failure
            // while reading DDL leaves no temporary file behind.
            _connection = GetConnection(context, out databaseFile);
            this._connection.Open();
            using (DzDBCommand command = _connection.CreateCommand())
            {
                command.CommandText = @"PRAGMA temp_store = 2;";
                command.ExecuteNonQuery();

                if (!string.IsNullOrEmpty(tableDdl.ToString()))
                {
                    // All table statements run as one command; if any statement fails, the
                    // exception propagates out of the constructor.
                    command.CommandText = tableDdl.ToString();
                    command.ExecuteNonQuery();
                }

                if (!string.IsNullOrEmpty(indexDdl.ToString()))
                {
                    // Indexes run only after their tables exist in the temporary file.
                    command.CommandText = indexDdl.ToString();
                    command.ExecuteNonQuery();
                }

                if (!string.IsNullOrEmpty(trigerDdl.ToString()))
                {
                    // Triggers run last, after both the tables and the indexes exist.
                    command.CommandText = trigerDdl.ToString();
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Opens the context's existing database file directly rather than a temporary copy;
        /// useTransactionLog decides whether LOG=FALSE is added. _databaseFile stays empty, so
        /// Dispose deletes nothing for this instance.
        /// </summary>
        public SDBConnection(IWorkspaceContext context, bool useTransactionLog)
        {
            //GlobalContext 관련 처리
            // 임시파일 생성 시 접속정보를 통해 가상모드 확인 후 Key사용여부를 결정 하도록 변경
            if (Config.IS_VIRTUAL_MODE)
            {
                // 씬클라이언트의 경우 OS의 사용자명으로 SDB에 접속하도록 처리 (SDB가 8bytes ID까지만 사용하는 제한때문)
                Config.CONNECTION_NAME = (Environment.UserName.Length > 8) ? Environment.UserName.Substring(0, 8) : Environment.UserName;
            }
            else
            {
                Config.CONNECTION_NAME = context.키락ID;
            }
            _serverHelper = new SDBServerHelper();
            string serverIP = context.Connection.서버IP;

            int serverPort = 0;
            if (!int.TryParse(context.Connection.서버Port, out serverPort))
            {
                throw new Exception("서버 포트가 올바르지 않습니다");
            }

            _serverHelper.SERVER_IP = serverIP;
            _serverHelper.SERVER_PORT = serverPort;

            string databaseFile = GetDatabaseFile(context);

            // The file must already exist on the server, since this connection string has no
            // CREATE=TRUE; the check raises a FileNotFoundException that names the path before any
            // connection is attempted.
            if (!_serverHelper.FileExist(databaseFile))
            {
                throw new FileNotFoundException("서버에서 " + databaseFile + " 파일을 찾을 수 없습니다");
            }

            _connection = new DzDBConnection(GetConnectionString(databaseFile, useTransactionLog, false));
            this._connection.Open();
        }

        /// <summary>
        /// Works like the previous constructor, but the server address and file are given directly,
        /// so no workspace context is needed.
        /// </summary>
        public SDBConnection(string serverIP, string serverPort, string databaseFile, bool useTransactionLog)
        {
            // The OS user name is used here whatever the virtual mode, cut to its first 8
            // characters: "administrator" (13 characters) becomes "administ", while "user1" is
            // kept whole.
            Config.CONNECTION_NAME = (Environment.UserName.Length > 8) ? Environment.UserName.Substring(0, 8) : Environment.UserName;

            _serverHelper = new SDBServerHelper();
            int iPort = 0;
            if (!int.TryParse(serverPort, out iPort))
            {
                throw new Exception("서버 포트가 올바르지 않습니다");
            }

            _serverHelper.SERVER_IP = serverIP;
            _serverHelper.SERVER_PORT = iPort;

            if (!_serverHelper.FileExist(databaseFile))
            {
                throw new FileNotFoundException("서버에서 " + databaseFile + " 파일을 찾을 수 없습니다");
            }

            _connection = new DzDBConnection(GetConnectionString(databaseFile, useTransactionLog, false));
            this._connection.Open();
        }
        /// <summary>
        /// Set only by GetConnection, so it stays empty for the two constructors that open an
        /// existing file; Dispose uses it to decide which file to delete.
        /// </summary>
        private string _databaseFile = string.Empty;
        /// <summary>
        /// Picks an unused temporary file name under the server's database root, has the server
        /// create that file, and returns the connection object together with the chosen path.
        /// </summary>
        private DzDBConnection GetConnection(IWorkspaceContext context, out string databaseFile)
        {
            //databaseFilepath
            databaseFile = _databaseFile;

            // 상위 폴더에 fuzzy.ddf파일이 존재하는 경로를 가져옴
            string databaseFilepath = _serverHelper.GetDatabasePath();

            //file 을 생성할 경로 설정
            #region 수정된 TMP File 경로
            bool isExist = true;

            // The loop keeps drawing names until FileExist reports the path free; _databaseFile is
            // overwritten on each round, so on exit it holds the accepted name.
            while (isExist)
            {
                // 파일 이름 중복을 방지 하기 위하여 DDF파일명에 GUID를 추가
                string guid = Guid.NewGuid().ToString().Replace("-", "").ToUpper();

                // The GUID without dashes and in upper case gives 32 hexadecimal characters, so
                // the path has the form <root>\TEMP\TMP_<32 hex>.DDF.
                _databaseFile = databaseFilepath + @"\TEMP\TMP_" + guid + ".DDF";

                // 파일 이름이 이미 존재하는지 확인
                isExist = _serverHelper.FileExist(_databaseFile);
            }

            // Opening with CREATE=TRUE makes the server create the empty file; the connection is
            // closed at once and the caller opens it again. Logging is off for this scratch file.
            DzDBConnection conn = new DzDBConnection(GetConnectionString(_databaseFile, false, true));
            conn.Open();
            conn.Close();

            databaseFile = _databaseFile;

            return conn;
            #endregion
        }

        /// <summary>
        /// Builds the key=value pairs the provider expects: fixed user and password values, host
        /// and ServerPort from _serverHelper, dbf as the file path, eng as this executable's path,
        /// and CONNECTION NAME from the shared Config value. For a temporary file, LOG=FALSE; and
        /// then CREATE=TRUE; are appended.
        /// </summary>
        private string GetConnectionString(string databaseFile, bool useTransactionLog, bool createNotExist)
        {
            string uid = "DBA";
            string pwd = "<DB_PASSWORD>";
            string host = _serverHelper.SERVER_IP;

            int serverPort = _serverHelper.SERVER_PORT;

            // Process Path
            string processPath = System.Windows.Forms.Application.ExecutablePath;

            string connectionString = string.Format("uid={0};pwd={1};host={2};ServerPort={3};dbf={4};eng={5};CONNECTION NAME={6};", uid, pwd, host, serverPort, databaseFile, processPath, Config.CONNECTION_NAME);
            if (!useTransactionLog)
            {
                connectionString += "LOG=FALSE;";
            }

            if (createNotExist)
            {
                connectionString += "CREATE=TRUE;";
            }

            return connectionString;
        }

        /// <summary>
        /// Maps the context to a bare file name; a DATABASEFILE entry in Connection.Data overrides
        /// the database type, so a value X yields X.DDF. A type with no case here gives an empty
        /// string.
        /// </summary>
        private string GetDatabaseFileName(IWorkspaceContext context)
        {
            if (context.Connection.Data.ContainsKey("DATABASEFILE") == true)
            {
                return context.Connection.Data["DATABASEFILE"] + ".DDF";
            }
            switch (context.Connection.DBType)
            {
                case DatabaseTypeEnum.Common:
                    return "FUZZY.DDF";
                case DatabaseTypeEnum.CommonBackup:
                    return "FUZZYB.DDF";
                case DatabaseTypeEnum.Accounting:
                    return "FUZZY1.DDF";
                case DatabaseTypeEnum.Personnel: //infra와 대체
                    return "FUZZY2.DDF";
                case DatabaseTypeEnum.Logistics:
                    return "FUZZY4.DDF";
                case DatabaseTypeEnum.MenuAuth:
                    return "FUZZY6.DDF";
                case DatabaseTypeEnum.Infra: // personnel과 대체
                    return "FUZZY3.DDF";
            }
            return string.Empty;
        }

        /// <summary>
        /// Joins the file name to the server's database root and the subfolders the type needs:
        /// Common and CommonBackup sit in the root, Accounting under 회사, Personnel, Logistics and
        /// MenuAuth under 회사 and 기수, and Infra under 회사 and 년도. For Logistics with root R, 회사 "C01"
        /// and 기수 "3", the result is R\C01\3\FUZZY4.DDF.
        /// </summary>
        private string GetDatabaseFile(IWorkspaceContext context)
        {
            string databaseFilePath = this._serverHelper.GetDatabasePath();
            string fileName = GetDatabaseFileName(context);

            switch (context.Connection.DBType)
            {
                case DatabaseTypeEnum.Common:
                    return Path.Combine(databaseFilePath, fileName);
                case DatabaseTypeEnum.CommonBackup:
                    return Path.Combine(databaseFilePath, fileName);
                case DatabaseTypeEnum.Accounting:
                    return Path.Combine(databaseFilePath, context.Connection.회사, fileName);
                case DatabaseTypeEnum.Personnel: //infra와 대체
                    return Path.Combine(databaseFilePath, context.Connection.회사, context.Connection.기수, fileName);
                case DatabaseTypeEnum.Logistics:
                    return Path.Combine(databaseFilePath, context.Connection.회사, context.Connection.기수, fileName);
                case DatabaseTypeEnum.MenuAuth:
                    return Path.Combine(databaseFilePath, context.Connection.회사, context.Connection.기수, fileName);
                case DatabaseTypeEnum.Infra: // personnel과 대체
                    return Path.Combine(databaseFilePath, context.Connection.회사, context.Connection.년도, fileName);
            }
            // An unmatched type returns an empty string instead of throwing; a DATABASEFILE
            // override changes only the name, and the folders still follow DBType.
            return string.Empty;
        }

        /// <summary>
        /// Each cleanup step has its own empty catch, so a failure in one step, such as an error on
        /// Close, does not stop the later steps, and no exception from these steps reaches the
        /// caller.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                try
                {
                    if (_connection != null)
                    {
                        _connection.Close();
                    }
                }
                catch
                { }

                // RealClose is called in addition to Close before disposing, and the field is then
                // set to null so that a second Dispose skips the connection steps.
                try
                {
                    if (_connection != null)
                    {
                        DzDBConnection.RealClose(_connection);
                        _connection.Dispose();
                    }
                    _connection = null;
                }
                catch
                { }

                try
                {
                    // Runs only when GetConnection created a temporary file; files opened by the
                    // other two constructors are not deleted here.
                    if (!string.IsNullOrEmpty(_databaseFile) && _serverHelper.FileExist(_databaseFile))
                    {
                        _serverHelper.FileDelete(_databaseFile);
                        // 임시파일 생성 시 lock, csync 파일도 같이 생성되게 되므로 같이 삭제 처리
                        string lockFile = Path.ChangeExtension(_databaseFile, "lock");
                        // ChangeExtension replaces only the extension, so TMP_AB12.DDF pairs with
                        // TMP_AB12.lock and TMP_AB12.csync in the same folder; each side file is
                        // deleted only if it exists.
                        if(_serverHelper.FileExist(lockFile)) _serverHelper.FileDelete(lockFile);
                        string csyncFile = Path.ChangeExtension(_databaseFile, "csync");
                        if (_serverHelper.FileExist(csyncFile)) _serverHelper.FileDelete(csyncFile);
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// The public cleanup entry; it passes true so that all the connection and file steps above
        /// run.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        //** ExecuteNonQuery **//

        public int ExecuteNonQuery(string query)
        {
            // Every query method follows the same pattern: a new command on the shared connection,
            // attached to the current transaction only when GetTransaction returns one, and
            // otherwise run outside any transaction.
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                return com.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(string query, object[] values)
        {
            // All the values overloads share this rule: with null or empty values the query is
            // sent unchanged; otherwise {0}, {1} and so on are replaced by SQL literals from
            // GetNewValues. Because string.Format runs only in the second case, braces need
            // escaping as {{ }} only when values are given.
            if ((values != null && values.Length > 0) == false)
            {
                return this.ExecuteNonQuery(query);
            }
            // Example: "DELETE FROM T WHERE K = {0}" with values {"it's"} becomes DELETE FROM T
            // WHERE K = 'it''s'.
            string newQuery = string.Format(query, GetNewValues(values));
            return this.ExecuteNonQuery(newQuery);
        }

        public int ExecuteNonQuery(string query, string[] userFunctions)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                try
                {
                    com.CommandText = query;
                    // The caller's array is set on the command as given, and a null array is
                    // passed through unchanged.
                    com.UserFunctions = userFunctions;
                    if (GetTransaction() != null)
                    {
                        com.Transaction = GetTransaction();
                    }
                    return com.ExecuteNonQuery();
                }
                catch (Exception)
                {
                    throw;
                }
            }
        }

        public int ExecuteNonQuery(string query, object[] values, string[] userFunctions)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.ExecuteNonQuery(query, userFunctions);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.ExecuteNonQuery(newQuery, userFunctions);
        }
        //**//

        //** ExecuteReader **//

        public IDataReader ExecuteReader(string query)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                // The returned reader outlives this method, so the caller owns it and must close
                // or dispose it.
                return com.ExecuteReader();
            }
        }

        public IDataReader ExecuteReader(string query, object[] values)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.ExecuteReader(query);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.ExecuteReader(newQuery);
        }

        public IDataReader ExecuteReader(string query, string[] userFunctions)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                com.UserFunctions = userFunctions;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                return com.ExecuteReader();
            }
        }

        public IDataReader ExecuteReader(string query, object[] values, string[] userFunctions)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.ExecuteReader(query, userFunctions);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.ExecuteReader(newQuery, userFunctions);
        }
        //**//

        //** ExecuteScalar **//
        public object ExecuteScalar(string query)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                // By the ADO.NET contract, this returns the first column of the first row, or null
                // when the query returns no rows.
                return com.ExecuteScalar();
            }
        }

        public object ExecuteScalar(string query, object[] values)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.ExecuteScalar(query);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.ExecuteScalar(newQuery);
        }

        public object ExecuteScalar(string query, string[] userFunctions)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                com.UserFunctions = userFunctions;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                return com.ExecuteScalar();
            }
        }

        public object ExecuteScalar(string query, object[] values, string[] userFunctions)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.ExecuteScalar(query, userFunctions);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.ExecuteScalar(newQuery, userFunctions);
        }
        //**//

        //** Fill **//
        public int Fill(string query, DataTable dt)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                using (DzDBDataAdapter adapter = new DzDBDataAdapter(com))
                {
                    // DataAdapter.Fill adds rows to dt, creating its columns if needed, and
                    // returns the number of rows added or refreshed.
                    return adapter.Fill(dt);
                }
            }
        }

        public int Fill(string query, object[] values, DataTable dt)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.Fill(query, dt);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.Fill(newQuery, dt);
        }

        public int Fill(string query, DataTable dt, Dictionary<string, Type> userDefColumns)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                // The dictionary, keyed by string with a .NET Type as each value, is set as the
                // command's ColumnAffinity before the adapter reads.
                com.ColumnAffinity = userDefColumns;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }

                using (DzDBDataAdapter adapter = new DzDBDataAdapter(com))
                {
                    return adapter.Fill(dt);
                }
            }
        }

        public int Fill(string query, object[] values, DataTable dt, Dictionary<string, Type> userDefColumns)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.Fill(query, dt, userDefColumns);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.Fill(newQuery, dt, userDefColumns);
        }

        public int Fill(string query, DataTable dt, string[] userFunctions)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                com.UserFunctions = userFunctions;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                using (DzDBDataAdapter adapter = new DzDBDataAdapter(com))
                {
                    return adapter.Fill(dt);
                }
            }
        }

        public int Fill(string query, object[] values, DataTable dt, string[] userFunctions)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.Fill(query, dt, userFunctions);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.Fill(newQuery, dt, userFunctions);
        }

        public int Fill(string query, DataTable dt, string[] userFunctions, Dictionary<string, Type> userDefColumns)
        {
            using (DzDBCommand com = _connection.CreateCommand())
            {
                com.CommandText = query;
                com.UserFunctions = userFunctions;
                // This overload sets both the function list and the column type map on the same
                // command.
                com.ColumnAffinity = userDefColumns;
                if (GetTransaction() != null)
                {
                    com.Transaction = GetTransaction();
                }
                using (DzDBDataAdapter adapter = new DzDBDataAdapter(com))
                {
                    return adapter.Fill(dt);
                }
            }
        }

        public int Fill(string query, object[] values, DataTable dt, string[] userFunctions, Dictionary<string, Type> userDefColumns)
        {
            if ((values != null && values.Length > 0) == false)
            {
                return this.Fill(query, dt, userFunctions, userDefColumns);
            }
            string newQuery = string.Format(query, GetNewValues(values));
            return this.Fill(newQuery, dt, userFunctions, userDefColumns);
        }

        #region Transaction
        /// <summary>
        /// Only one transaction can be active at a time: an existing transaction whose Connection
        /// is still set causes an exception, while one whose Connection has become null is dropped
        /// and replaced.
        /// </summary>
        public void BeginTransaction()
        {
            if (_trans != null)
            {
                if (_trans.Connection != null)
                {
                    throw new Exception("이미 Transaction이 진행중입니다");
                }
                this._trans = null;
            }
            _trans = _connection.BeginTransaction();
        }

        public void Commit()
        {
            // With no transaction started, Commit does nothing; _trans is not cleared, so later
            // commands stop using it only once its Connection reads null.
            if (this._trans != null)
                this._trans.Commit();
        }

        public void Rollback()
        {
            // Follows the same rule as Commit: nothing happens when no transaction was started,
            // and _trans is left in place.
            if (this._trans != null)
                this._trans.Rollback();
        }

        /// <summary>
        /// Every Execute and Fill method calls this, so whether a command joins a transaction is
        /// decided on each call from the current state of _trans.
        /// </summary>
        private DzDBTransaction GetTransaction()
        {
            if (_trans != null && _trans.Connection != null)
            {
                // The cast relies on _trans having been assigned only from
                // _connection.BeginTransaction.
                return (DzDBTransaction)_trans;
            }
            return null;
        }

        #endregion

        /// <summary>
        /// A static version of GetDatabaseFile that needs no instance: it asks the server for its
        /// root folder directly and, when a local server cannot be reached, tries to start it
        /// before giving up.
        /// </summary>
        public static string GetDatabaseFilePath(IWorkspaceContext context)
        {
            string fileName = string.Empty;
            //databasefile path 경로 구하기

            string serverIP = context.Connection.서버IP;

            int serverPort = 0;
            // Unlike the constructors, this does not reject a port that fails to parse; it stays 0
            // and is passed on as it is.
            int.TryParse(context.Connection.서버Port, out serverPort);

            // 서버 DB DDF파일이 위치한 경로가 반환됨.
            string databasePath = string.Empty;
            try
            {
                databasePath = Melralia.DBMS.Provider.DzDBServerInfo.GetServerDbRootDir(serverIP, serverPort);
            }
            catch (Exception exc)
            {
                // 에러유형 : [SDB] 서버에 연결 할 수 없습니다 - 에러발생시, 일단 SDB_ServerSq.exe을 실행하도록 처리해줌.
                if (exc.Message.StartsWith("[SDB] 서버에 연결 할 수 없습니다") && NetInfo.IsLocal(serverIP))
                {
                    // // 서버가 실행되고 있는지 확인
                    if (ProcessHelper.CheckProcessRun("SDB_Server_plus.exe"))
                    {
                        // If the server process is already running, starting another cannot help,
                        // so the original error is rethrown unchanged.
                        throw;
                    }
                    // 또는 서버 실행 파일이 실행되지 않은 경우(예를들어 Release 등), SDB_Starter.exe & SDB_Server_plus.exe이 실행되게 한다.
                    ProcessHelper.KillProcess("SDB_Starter.exe");
                    try
                    {
                        // Any existing starter process is killed first, and then the starter is
                        // launched from the SDB_Starter folder under this application's base
                        // directory.
                        Process.Start(AppDomain.CurrentDomain.BaseDirectory + @"SDB_Starter\SDB_Starter.exe");
                        System.Threading.Thread.Sleep(500);
                        bool isError = false;
                        int limitTryCount = 10;
                        int currentTryCount = 0;
                        // After a 500 ms pause the root lookup is retried up to 10 times, 100 ms
                        // apart, and the flag turns true on the first success. After ten failures
                        // the tenth attempt breaks without sleeping, so the total wait is about
                        // 500 + 9 × 100 = 1400 ms plus the time of the calls.
                        while (!isError)
                        {
                            try
                            {
                                Melralia.DBMS.Provider.DzDBServerInfo.GetServerDbRootDir(serverIP, serverPort);
                                isError = true;
                                break;
                            }
                            catch
                            {
                                currentTryCount++;
                                if (currentTryCount == limitTryCount)
                                {
                                    break;
                                }
                                Thread.Sleep(100);
                            }
                        }
                        if (!isError)
                        {
                            // If the server never answered, the first connection error is thrown
                            // rather than the error from the last retry.
                            throw exc;
                        }
                        // The root is fetched once more after the successful probe, because the
                        // probe's own result was not kept.
                        databasePath = Melralia.DBMS.Provider.DzDBServerInfo.GetServerDbRootDir(serverIP, serverPort);
                    }
                    catch
                    {
                        // Any failure in the recovery block, including the throw just above,
                        // surfaces as the original connection error.
                        throw exc;
                    }
                }
                else
                {
                    // Errors other than this connection failure, or any error from a server that
                    // is not local, are rethrown unchanged.
                    throw;
                }
            }
            // 영업의 경우 FUZZY0.DDF 사용하기 때문에 해당 속성을 이용한다.
            // Workspace 승격 시 DB타입 추가가 어려워서 이런식으로 우회
            if (context.Connection.Data.ContainsKey("DATABASEFILE") == true)
            {
                // These name and folder rules repeat GetDatabaseFileName and GetDatabaseFile, so a
                // change to either mapping has to be made in both places.
                fileName = context.Connection.Data["DATABASEFILE"] + ".DDF";
            }
            else
            {
                switch (context.Connection.DBType)
                {
                    case DatabaseTypeEnum.Common:
                        fileName = "FUZZY.DDF";
                        break;
                    case DatabaseTypeEnum.CommonBackup:
                        fileName = "FUZZYB.DDF";
                        break;
                    case DatabaseTypeEnum.Accounting:
                        fileName = "FUZZY1.DDF";
                        break;
                    case DatabaseTypeEnum.Personnel: //infra와 대체
                        fileName = "FUZZY2.DDF";
                        break;
                    case DatabaseTypeEnum.Logistics:
                        fileName = "FUZZY4.DDF";
                        break;
                    case DatabaseTypeEnum.MenuAuth:
                        fileName = "FUZZY6.DDF";
                        break;
                    case DatabaseTypeEnum.Infra: // personnel과 대체
                        fileName = "FUZZY3.DDF";
                        break;
                }
            }

            switch (context.Connection.DBType)
            {
                case DatabaseTypeEnum.Common:
                    return Path.Combine(databasePath, fileName);
                case DatabaseTypeEnum.CommonBackup:
                    return Path.Combine(databasePath, fileName);
                case DatabaseTypeEnum.Accounting:
                    return Path.Combine(databasePath, context.Connection.회사, fileName);
                case DatabaseTypeEnum.Personnel: //infra와 대체
                // Personnel, Logistics and MenuAuth share the 회사 and 기수 folder layout.
                case DatabaseTypeEnum.Logistics:
                case DatabaseTypeEnum.MenuAuth:
                    return Path.Combine(databasePath, context.Connection.회사, context.Connection.기수, fileName);
                case DatabaseTypeEnum.Infra: // personnel과 대체
                    return Path.Combine(databasePath, context.Connection.회사, context.Connection.년도, fileName);
            }
            // An unmatched DBType returns an empty string, even when DATABASEFILE named a file.
            return string.Empty;
        }

        /// <summary>
        /// Turns each value into SQL literal text for string.Format: null and DBNull become an
        /// unquoted NULL, strings are quoted with inner single quotes doubled, byte arrays become a
        /// quoted Base64 string, and everything else is left for string.Format to render, unquoted.
        /// </summary>
        private static object[] GetNewValues(object[] values)
        {
            if (values == null)
            {
                return null;
            }
            object[] newVal = new object[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (values[i] == null || values[i] == DBNull.Value)
                {
                    // Null is tested first so that GetType is never called on it; the type checks
                    // below are exact matches on GetType.
                    newVal[i] = "NULL";
                }
                else if (values[i].GetType() == typeof(string))
                {
                    // "it's" becomes 'it''s', so the quote inside the value cannot end the literal
                    // early.
                    newVal[i] = "'" + values[i].ToString().Replace("'", "''") + "'";
                }
                else if (values[i].GetType() == typeof(Byte[]))
                {
                    // Example: the bytes {1, 2, 3} are written as 'AQID', so the column receives
                    // that Base64 text as a string literal.
                    string sbinaryValue = Convert.ToBase64String((Byte[])values[i]);
                    newVal[i] = "'" + sbinaryValue.ToString().Replace("'", "''") + "'";
                }
                else
                {
                    // Numbers and other types are inserted as they are, so their text follows
                    // string.Format's current-culture formatting; a DateTime, for example, ends up
                    // unquoted.
                    newVal[i] = values[i];
                }
            }
            return newVal;
        }
    }
}
