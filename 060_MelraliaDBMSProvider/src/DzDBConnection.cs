/*
 * Implements an ADO.NET DbConnection for the DzDB engine on top of a DzDBInnerConnection. That
 * inner connection is either taken from the process-wide DzDBConnectionPool or created fresh. Open
 * parses the connection string into host, port, credentials, file path and option bits, and builds
 * a normalized key for the pool. It then opens the database through the inner connection and
 * retries by recursion when that fails. Inner error code 100 drops the pool and server info for
 * the host and port and marks the connection Closed, a pattern shared by Open, Close and Import.
 * Transactions, CSV import and export, and pool clearing all go through the same inner connection
 * and shared pool manager.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;

using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using DzDB_ClientClassLib;

namespace Melralia.DBMS.Provider
{
    #region DzDBConnection

    /// <summary>
    /// DzDB Connection Object
    /// </summary>
    public class DzDBConnection : DbConnection
    {
        #region field
        /// <summary>
        /// Bit flags built from the boolean keys of the connection string and passed to DbOpen: 1
        /// for UDF, 2 for ONLY, 4 for CREATE and 16 for CONINFO when the value is TRUE, and 8 when
        /// LOG is FALSE; for example "UDF=TRUE;LOG=FALSE" gives 1 | 8 = 9.
        /// </summary>
        private int _option;
        private int _remotePort;
        private int _defaultTimeout;

        private string _connStr;
        /// <summary>
        /// Normalized form of the parsed connection string, written by ParseConnectionstring and
        /// used to find this connection's pool in the pool manager and by RealClose.
        /// </summary>
        private string _connKey;
        private string _serverName;

        private string _dbPath;
        private string _ID;
        private string _PWD;
        private string _engName;
        private string _conName;

        private string _remoteIP;

        private IsolationLevel _defaultIsolation;

        private ConnectionState _connectionState;
        /// <summary>
        /// One pool manager shared by every DzDBConnection in the process, so the static clear and
        /// close methods affect all instances at once.
        /// </summary>
        internal static DzDBConnectionPool _poolManager = new DzDBConnectionPool();

        /// <summary>
        /// Inner connection that does the real work; with pooling it stays with the pool manager,
        /// so Close and Dispose end or dispose it only when _isPool is false.
        /// </summary>
        private DzDBInnerConnection _inner;
		private static Monitor _monitor;

		private static void DoWork()
		{
			_monitor.Show();
		}

        /// <summary>
        /// Pooling is on unless UsePool is set to false before Open; the value decides how
        /// GetConnection obtains the inner connection.
        /// </summary>
        private bool _isPool = true;
        /// <summary>
        /// Limit for the recursive retries in Open; see SetMaxRetryCount for how it counts.
        /// </summary>
        private int _maxRetryCount = 20;
        /// <summary>
        /// Failed attempts so far in the current Open; reset to 0 after a successful DbOpen or when
        /// the limit is reached.
        /// </summary>
        private int _retryCount = 0;

        /// <summary>
        /// Set in the finally block of Dispose; CheckDisposed reads it only in builds where
        /// CHECK_STATE is defined.
        /// </summary>
        private bool disposed;

		#endregion



        #region Construct
        /// <summary>
        /// DzDBConnection 생성자(SmartDB)
        /// </summary>
        public DzDBConnection()
        {
			_option = 0;
            _defaultTimeout = 5;
            _defaultIsolation = IsolationLevel.ReadCommitted;
            _serverName = string.Empty;
            _dbPath = string.Empty;
            _ID = string.Empty;
            _PWD = string.Empty;
            _engName = string.Empty;
            _conName = string.Empty;
            _remoteIP = string.Empty;
            _connStr = string.Empty;
            _connKey = string.Empty;
            _retryCount = 0;
        }

        /// <summary>
        /// DzDBConnection 생성자(SmartDB)
        /// </summary>
        /// <param name="connectionString">Connection String</param>
        public DzDBConnection(string connectionString)
        {
            _defaultTimeout = 5;
            _defaultIsolation = IsolationLevel.ReadCommitted;
            _serverName = string.Empty;
            _dbPath = string.Empty;
            _ID = string.Empty;
            _PWD = string.Empty;
            _engName = string.Empty;
            _conName = string.Empty;
            _remoteIP = string.Empty;
            _connKey = string.Empty;
            // The string is only stored here and parsed on each call to Open, so a malformed
            // string is reported by Open, not by the constructor.
            this.ConnectionString = connectionString;
            _retryCount = 0;
        }

        #endregion Construct


        #region Property

        public string UserID
        {
            get { return _ID; }
        }

        public string ConnectionName
        {
            get { return _conName; }
        }

        public DzDBInnerConnection InnerConnection
        {
            get { return _inner; }
        }

        internal string RemoteIP
        {
            get { return _remoteIP; }
        }

        internal int RemotePort
        {
            get { return _remotePort; }
        }

        internal string ConnectionKey
        {
            get { return _connKey; }
            set { _connKey = value; }
        }

        public bool UsePool
        {
            get { return _isPool; }
            set { _isPool = value; }
        }

        public string ServerName
        {
            get { return _serverName; }
        }

        public bool Marks
        {
            // Asks the pool manager about the pool for this connection's key, which stays empty
            // until Open has parsed the string.
            get { return _poolManager.IsFirst(_connKey); }
        }

        public override string ConnectionString
        {
            // The setter stores the text without parsing; the derived fields keep the values from
            // the last Open until Open runs again.
            get { return _connStr; }
            set { _connStr = value; }
        }

        public override string ServerVersion
        {
            // Always an empty string.
            get { return string.Empty; }
        }

        public override int ConnectionTimeout
        {
            get { return _defaultTimeout; }
        }

        public override string Database
        {
            // Returns the ENG value and DataSource below returns the DBF path, both filled only
            // once Open has parsed the string.
            get { return _engName; }
        }

        public override string DataSource
        {
            get { return _dbPath; }
        }

        public override ConnectionState State
        {
            get { return _connectionState; }
        }

        /// <summary>
        /// Raised by OnStateChange; Dispose sets it to null.
        /// </summary>
        public override event StateChangeEventHandler StateChange;

        #endregion


        #region ConnectionString 파싱
        /// <summary>
        /// Connection String 파싱
        /// </summary>
        /// <param name="connStr"></param>
        /// <returns></returns>
        private bool ParseConnectionstring(string connStr)
        {
			StringBuilder sb = new StringBuilder();
            // Each ';'-separated segment is uppercased for matching, and the text before the first
            // '=' is its key. Empty segments, such as the one after a trailing ';', match no key
            // word and are skipped. A segment without '=' that matches a key word makes
            // Substring(0, -1) throw ArgumentOutOfRangeException, which Open reports as an invalid
            // string.
            string[] conStr = connStr.Split(';');
			// Keys are compared case-insensitively and kept sorted, which makes ConnectionKey
			// independent of the order of segments in the input.
			SortedList<string, string> ls = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);

            if (conStr.Length > 0)
            {
                for (int i = 0; i < conStr.Length; i++)
                {
					string tmp = conStr[i].ToUpper();
					string key = tmp.Split('=')[0];

                    int sIdx;
                    // Keys are matched by substring with Contains on the text before '=', not by
                    // exact name, so a value such as a path never matches a key word. The checks
                    // are not exclusive: a key that holds several key words is handled by every
                    // branch that matches it, and the second ls.Add of the same key throws
                    // ArgumentException.
                    if (key.Contains("HOST"))
                    {
                        sIdx = tmp.IndexOf('=');
                        _remoteIP = tmp.Substring(sIdx + 1).Trim();
                        ls.Add(tmp.Substring(0, sIdx).Trim(), _remoteIP);
                    }
					if (key.Contains("SERVERPORT") || key.Contains("SERVER PORT"))
					{
						sIdx = tmp.IndexOf('=');
						try
						{
							// The port must parse as an int; a parse failure is rethrown as a
							// plain Exception carrying the message, which Open wraps in a
							// DzDBException.
							_remotePort = int.Parse(tmp.Substring(sIdx + 1).Trim());
						}
						catch (Exception ex)
						{
							throw new Exception("Fault SERVER PORT : " + ex.Message);
						}
						ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
					}
                    if (key.Contains("UID"))
                    {
                        sIdx = tmp.IndexOf('=');
                        _ID = tmp.Substring(sIdx + 1).Trim();
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
                    if (key.Contains("PWD"))
                    {
                        sIdx = tmp.IndexOf('=');
                        // The PWD value is cut from the original segment, so its case and
                        // surrounding spaces are kept; most other values come from the uppercased
                        // text and are trimmed.
                        _PWD = conStr[i].Substring(sIdx + 1);
                        ls.Add(tmp.Substring(0, sIdx).Trim(), conStr[i].Substring(sIdx + 1));
                    }
                    if (key.Contains("ENG"))
                    {
                        sIdx = tmp.IndexOf('=');
                        _engName = tmp.Substring(sIdx + 1).Trim();
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
                    if (key.Contains("DBF"))
                    {
                        sIdx = tmp.IndexOf('=');
                        // The DBF path also keeps its original case, but unlike PWD it is trimmed.
                        _dbPath = conStr[i].Substring(sIdx + 1).Trim();
                        ls.Add(tmp.Substring(0, sIdx).Trim(), _dbPath);
                    }
                    if (key.Contains("CONNECTIONNAME") || key.Contains("CONNECTION NAME"))
                    {
                        sIdx = tmp.IndexOf('=');
                        _conName = tmp.Substring(sIdx + 1).Trim();
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
                    if (key.Contains("UDF"))
                    {
                        sIdx = tmp.IndexOf('=');
                        string value = tmp.Substring(sIdx + 1).Trim();
                        // Only the exact text TRUE sets the bit, and since the segment was
                        // uppercased "true" counts too; any other value, including an empty one,
                        // clears it.
                        _option = (value == "TRUE") ? _option | 1 : _option & ~1;
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
                    if (key.Contains("ONLY"))
                    {
                        sIdx = tmp.IndexOf('=');
                        string value = tmp.Substring(sIdx + 1).Trim();
                        _option = (value == "TRUE") ? _option | 2 : _option & ~2;
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
                    if (key.Contains("CREATE"))
                    {
                        sIdx = tmp.IndexOf('=');
                        string value = tmp.Substring(sIdx + 1).Trim();
                        _option = (value == "TRUE") ? _option | 4 : _option & ~4;
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
                    if (key.Contains("LOG"))
                    {
                        sIdx = tmp.IndexOf('=');
                        string value = tmp.Substring(sIdx + 1).Trim();
                        // LOG works the other way round: bit 8 is set only when the value is
                        // FALSE, and TRUE or anything else clears it.
                        _option = (value == "FALSE") ? _option | 8 : _option & ~8;
                        ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
                    }
					if (key.Contains("CONINFO"))
					{
						sIdx = tmp.IndexOf('=');
						string value = tmp.Substring(sIdx + 1).Trim();
						_option = (value == "TRUE") ? _option | 16 : _option & ~16;
						ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
					}
                }

				// Example: "uid=u1; host=h1" gives the keys HOST and UID; they are sorted
				// ascending and printed from the end, so the key is "UID=U1;HOST=H1;".
				ConnectionKey = PrintConnectionString(ls);
				return true;
            }
            else return false;
        }

		/// <summary>
		/// Connection String 파싱
		/// </summary>
		/// <param name="connStr"></param>
		/// <returns></returns>
		private static string StaticParseConnectionstring(string connStr)
		{
			// Applies the same matching rules as ParseConnectionstring but keeps the results in
			// locals, so a key can be built without a DzDBConnection instance. Any exception or an
			// unparsable port yields an empty string instead of a throw. RealClose(string) relies
			// on this key matching the ConnectionKey that Open stored for the same string.
			string remoteIP = string.Empty;
			int remotePort = 0;
			int option = 0;

			string ID = string.Empty;
			string PWD = string.Empty;
			string engName = string.Empty;

			string dbPath = string.Empty;
			string conName = string.Empty;

			StringBuilder sb = new StringBuilder();
			string[] conStr = connStr.Split(';');
			SortedList<string, string> ls = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);

			if (conStr.Length > 0)
			{
				try
				{
					for (int i = 0; i < conStr.Length; i++)
					{
						string tmp = conStr[i].ToUpper();
						string key = tmp.Split('=')[0];

						int sIdx;
						if (key.Contains("HOST"))
						{
							sIdx = tmp.IndexOf('=');
							remoteIP = tmp.Substring(sIdx + 1).Trim();
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("SERVERPORT") || key.Contains("SERVER PORT"))
						{
							sIdx = tmp.IndexOf('=');
							// An invalid port returns an empty string, which RealClose turns into
							// an invalid-connection-string error.
							if (!int.TryParse(tmp.Substring(sIdx + 1).Trim(), out remotePort))
								return string.Empty;
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("UID"))
						{
							sIdx = tmp.IndexOf('=');
							ID = tmp.Substring(sIdx + 1).Trim();
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("PWD"))
						{
							sIdx = tmp.IndexOf('=');
							PWD = tmp.Substring(sIdx + 1);
							ls.Add(tmp.Substring(0, sIdx).Trim(), conStr[i].Substring(sIdx + 1));
						}
						if (key.Contains("ENG"))
						{
							sIdx = tmp.IndexOf('=');
							engName = tmp.Substring(sIdx + 1).Trim();
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("DBF"))
						{
							sIdx = tmp.IndexOf('=');
							dbPath = conStr[i].Substring(sIdx + 1).Trim();
							ls.Add(tmp.Substring(0, sIdx).Trim(), dbPath);
						}
						if (key.Contains("CONNECTIONNAME") || key.Contains("CONNECTION NAME"))
						{
							sIdx = tmp.IndexOf('=');
							conName = tmp.Substring(sIdx + 1).Trim();
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("UDF"))
						{
							sIdx = tmp.IndexOf('=');
							string value = tmp.Substring(sIdx + 1).Trim();
							option = (value == "TRUE") ? option | 1 : option & ~1;
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("ONLY"))
						{
							sIdx = tmp.IndexOf('=');
							string value = tmp.Substring(sIdx + 1).Trim();
							option = (value == "TRUE") ? option | 2 : option & ~2;
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("CREATE"))
						{
							sIdx = tmp.IndexOf('=');
							string value = tmp.Substring(sIdx + 1).Trim();
							option = (value == "TRUE") ? option | 4 : option & ~4;
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("LOG"))
						{
							sIdx = tmp.IndexOf('=');
							string value = tmp.Substring(sIdx + 1).Trim();
							option = (value == "FALSE") ? option | 8 : option & ~8;
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
						if (key.Contains("CONINFO"))
						{
							sIdx = tmp.IndexOf('=');
							string value = tmp.Substring(sIdx + 1).Trim();
							option = (value == "TRUE") ? option | 16 : option & ~16;
							ls.Add(tmp.Substring(0, sIdx).Trim(), tmp.Substring(sIdx + 1).Trim());
						}
					}
				}
				catch
				{
					return string.Empty;
				}

				return StaticPrintConnectionString(ls);
			}
			else return string.Empty;
		}

		/// <summary>
		/// Writes each entry as KEY=VALUE; walking from the last index down, so entries come out in
		/// descending key order; an empty list gives an empty string.
		/// </summary>
		private string PrintConnectionString(SortedList<string, string> ls)
		{
			StringBuilder sb = new StringBuilder();

			for (int i = ls.Count - 1; i >= 0; i--)
			{
				sb.Append(ls.Keys[i]);
				sb.Append("=");
				sb.Append(ls.Values[i]);
				sb.Append(";");
			}

			return sb.ToString();
		}

		/// <summary>
		/// Produces the same output as PrintConnectionString, but any exception returns an empty
		/// string, which callers treat as an invalid string.
		/// </summary>
		private static string StaticPrintConnectionString(SortedList<string, string> ls)
		{
			StringBuilder sb = new StringBuilder();
			try
			{
				for (int i = ls.Count - 1; i >= 0; i--)
				{
					sb.Append(ls.Keys[i]);
					sb.Append("=");
					sb.Append(ls.Values[i]);
					sb.Append(";");
				}
			}
			catch
			{
				return string.Empty;
			}

			return sb.ToString();
		}

        #endregion


        #region public Virtual Override

        /// <summary>
        /// Records the new state on this object and on the inner connection, then raises
        /// StateChange only when a handler is attached and the state really changed, so setting
        /// Closed twice raises one event.
        /// </summary>
        internal void OnStateChange(ConnectionState newState)
        {
            ConnectionState _orig = _connectionState;
            _connectionState = newState;
            if (_inner != null)
                _inner.ConnectionState = newState;
            if(StateChange != null&&_orig != newState) {

                StateChangeEventArgs evt = new StateChangeEventArgs(_orig, newState);
                StateChange(this, evt);
            }
        }

        /// <summary>
        /// 연결 상태 확인
        /// </summary>
        [System.Diagnostics.Conditional("CHECK_STATE")]
        internal static void Check(DzDBConnection connection)
        {
            // Because of Conditional("CHECK_STATE"), calls to Check are compiled in only where
            // that symbol is defined; the checks run from the outer object inward, so the first
            // one that fails supplies the message.
            if (connection == null)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The connection is null");
            if(connection.State != ConnectionState.Open)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The connection is not Open");
            if (connection.InnerConnection == null)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Innerconnection is null");
            if (!connection.InnerConnection.InnerConnected)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Innerconnection is not connect");
            if(connection.InnerConnection.ConnectionState != ConnectionState.Open)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Innerconnection is not Open");

        }


        [Conditional("CHECK_STATE")]
        private void CheckDisposed()
        {
            // As with Check, calls are dropped unless CHECK_STATE is defined, so without it a
            // disposed connection is not detected here.
            if (this.disposed)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The connection is disposed");
        }


        /// <summary>
        /// 레코드 레이아웃
        /// </summary>
        /// <param name="tableName"></param>
        /// <returns>컬럼 리스트</returns>
        private DataTable GetSchemaInfo(string tableName)
        {
            DataTable retTable = new DataTable();

            string commandText = string.Format(@"PRAGMA TABLE_INFO({0})", tableName);
            DzDBDataAdapter merger = new DzDBDataAdapter(commandText, this);
            merger.Fill(retTable);
            return retTable;
        }

        private string[] GetSchemaArray(string tableName)
        {
            // Returns null, not an empty array, when the query yields no result string; exceptions
            // reach the caller unchanged.
            string[] retTable = null;

            string commandText = string.Format(@"PRAGMA TABLE_INFO({0})", tableName);
            try
            {
                using (DzDBCommand cmd = new DzDBCommand(commandText, this))
                {
                    cmd.ExecuteQuery();
                    if (!string.IsNullOrEmpty(cmd.ResultString))
                    {
                        retTable = DzDBTokenizer.RowSplit(cmd.ResultString);
                    }
                }
                return retTable;
            }
            catch
            {
                throw;
            }
        }
        #endregion

        #region public Method
        /// <summary>
        /// CSV 파일 내용을 지정된 테이블로 이전(기존 테이블에 append함)
        /// </summary>
        /// <param name="filePath">대상 파일 경로(*.CSV)</param>
        /// <param name="tableName">데이타를 넣을 테이블 이름</param>
		/// <param name="encode">데이타 인코딩 형태</param>
		/// <param name="isMem">메모리 테이블에 이전할 경우 true, 일반 테이블에 이전할 경우 false</param>
		public void Import(string filePath, string tableName, DzDBEncoding encode, bool isMem)
		{
			// The four-argument overload always runs the import inside a transaction when the
			// target is not a memory table.
			Import(filePath, tableName, encode, isMem, true);	// 트랜젝션 적용
		}


		/// <summary>
		/// CSV 파일 내용을 지정된 테이블로 이전(기존 테이블에 append함)
		/// </summary>
		/// <param name="filePath">대상 파일 경로(*.CSV)</param>
		/// <param name="tableName">데이타를 넣을 테이블 이름</param>
		/// <param name="encode">데이타 인코딩 형태</param>
		/// <param name="isMem">메모리 테이블에 이전할 경우 true, 일반 테이블에 이전할 경우 false</param>
		/// <param name="isTran">트랜잭션 적용 여부</param>
		public void Import(string filePath, string tableName, DzDBEncoding encode, bool isMem, bool isTran)
		{
			// For memory tables, a temp table with the same columns is created and then CsvImport
			// runs with no transaction. For other tables with isTran set, CsvImport is wrapped in
			// a transaction that is rolled back on any failure and committed on success.
			int errCode = 0;
			int errInnerCode = 0;
			string errMsg = string.Empty;
			IDbTransaction tran = null;
			StringBuilder strQuery = new StringBuilder();

			if (isMem)
			{
				DataTable schemaTable = GetSchemaInfo(tableName);

				if (schemaTable.Rows.Count == 0) throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, string.Format("[SDB] 존재하지 않는 테이블 : {0}", tableName));

				// OPTION : MULTI ( appendBinary 실행을 위한 임시 메모리 테이블 생성)
				strQuery.Append(string.Format(@"CREATE TEMP TABLE {0}_TMP (", tableName));
				// Example: table T with columns A INTEGER and B TEXT gives "CREATE TEMP TABLE
				// T_TMP (A INTEGER,B TEXT);".
				for (int i = 0; i < schemaTable.Rows.Count; i++)
				{
					if (i > 0) strQuery.Append(",");

					strQuery.Append(schemaTable.Rows[i]["NAME"]);
					strQuery.Append(" ");
					strQuery.Append(schemaTable.Rows[i]["TYPE"]);
				}
				strQuery.Append(");");
				errCode = this._inner.ExecuteNonQuery(_dbPath, strQuery.ToString(), ref errInnerCode, ref errMsg);

				if (errCode == -1)
				{
					// Inner code 100 is reported as CONNECTION_FAIL; the pool and server info for
					// this host and port are dropped and the state set to Closed first, so the
					// next Open starts over.
					if (errInnerCode == 100)
					{
						ClearPool(this, true);
						OnStateChange(ConnectionState.Closed);
						throw new DzDBException(DzDBErrMsgType.CONNECTION_FAIL, _remoteIP, _remotePort);
					}
					else
					{
						throw new DzDBException(errInnerCode, errMsg);
					}
				}
			}
			// The transaction starts after the temp table step, and BeginDbTransaction throws
			// unless the connection is Open.
			if (!isMem && isTran)
				tran = BeginTransaction();

			try
			{
				// The last number tells CsvImport whether the target is a memory table: 1 for
				// true, 0 for false.
				errCode = this._inner.CsvImport(_dbPath, tableName, filePath, (int)encode, (isMem ? 1 : 0), ref errInnerCode, ref errMsg);

				if (errCode == -1)
				{
					if (errInnerCode == 100)
					{
						ClearPool(this, true);
						OnStateChange(ConnectionState.Closed);
						// tran is cleared before throwing so the catch block below does not roll
						// back on a connection that was just dropped.
						tran = null;
						throw new DzDBException(DzDBErrMsgType.CONNECTION_FAIL, _remoteIP, _remotePort);
					}
					if (!isMem && isTran)
						tran.Rollback();

					// After the explicit rollback, tran is cleared so the catch block does not
					// roll back a second time.
					tran = null;
					throw new DzDBException(errInnerCode, errMsg);
				}
			}
			catch
			{
				// Catches the exceptions thrown above as well as those from CsvImport itself; tran
				// is non-null only while its transaction has not yet been rolled back.
				if (tran != null)
				{
					if (!isMem && isTran)
						tran.Rollback();
				}
				throw;
			}

			// Commit happens only on the path where nothing was thrown.
			if (!isMem && isTran)
				tran.Commit();
		}


        /// <summary>
        /// 지정된 테이블의 내용을 CSV 파일로 저장(기존 파일이 존재하면 덮어씀)
        /// </summary>
        /// <param name="filePath">저장할 파일 경로(*.CSV)</param>
        /// <param name="tableName">export할 테이블</param>
        /// <param name="encode">데이타 인코딩 형태</param>
        public void Export(string filePath, string tableName, DzDBEncoding encode)
        {
            // Reads the whole table and passes the split rows to the CSV writer; when the query
            // returns no result string, the writer is never created and no file is written.
            string commandText = @"SELECT * FROM {0}";
            commandText = string.Format(commandText, tableName);
            try
            {
                using (DzDBCommand cmd = new DzDBCommand(commandText, this))
                {
                    cmd.ExecuteQuery();
                    if (!string.IsNullOrEmpty(cmd.ResultString))
                    {
                        string[] row = DzDBTokenizer.RowSplit(cmd.ResultString);
                        using (DzDBCSVWriter csv = new DzDBCSVWriter(filePath, ","))
                        {
                            csv.SaveCSV(row, filePath, encode);
                        }
                    }

                }
            }
            catch
            {
                throw;
            }

        }

        /// <summary>
        /// DataTable의 내용을 CSV 파일로 저장(기존 파일이 존재하면 덮어씀)
        /// </summary>
        /// <param name="filePath">저장할 파일 경로(*.CSV)</param>
        /// <param name="dt">저장할 데이타 테이블(DataTable 타입)</param>
        /// <param name="encode">데이타 인코딩 형태</param>
        public static void Export(string filePath, DataTable dt, DzDBEncoding encode)
        {
            // Writes a DataTable already held in memory, so no connection is needed and the method
            // is static.
            using (DzDBCSVWriter csv = new DzDBCSVWriter(filePath, ","))
            {
                csv.SaveCSV(dt, filePath, encode);
            }

        }


        /// <summary>
        /// Works like Export but runs the caller's command text instead of SELECT * on a table.
        /// </summary>
        public void ExcuteExport(string filePath, string commandText, DzDBEncoding encode)
        {
            try
            {
                using (DzDBCommand cmd = new DzDBCommand(commandText, this))
                {
                    cmd.ExecuteQuery();
                    if (!string.IsNullOrEmpty(cmd.ResultString))
                    {
                        string[] row = DzDBTokenizer.RowSplit(cmd.ResultString);
                        using (DzDBCSVWriter csv = new DzDBCSVWriter(filePath, ","))
                        {
                            csv.SaveCSV(row, filePath, encode);
                        }
                    }

                }
            }
            catch
            {
                throw;
            }

        }

        public void ExcuteExport(string filePath, string commandText, DzDBEncoding encode,string[] udfList)
        {
            try
            {
                // Passes udfList to the command; otherwise identical to the overload above.
                using (DzDBCommand cmd = new DzDBCommand(commandText, this, udfList))
                {
                    cmd.ExecuteQuery();
                    if (!string.IsNullOrEmpty(cmd.ResultString))
                    {
                        string[] row = DzDBTokenizer.RowSplit(cmd.ResultString);
                        using (DzDBCSVWriter csv = new DzDBCSVWriter(filePath, ","))
                        {
                            csv.SaveCSV(row, filePath, encode);
                        }
                    }

                }
            }
            catch
            {
                throw;
            }

        }
        #endregion


        #region Connection Pool
        /// <summary>
        /// inner connetion 가져오기
        /// </summary>
        /// <param name="isPool"></param>
        /// <returns></returns>
        private bool GetConnection(bool isPool)
        {
			// With pooling, the pool manager hands back an inner connection for this connection,
			// or null, which Open treats as a failed attempt and retries.
			if (isPool) // 기존 Connection 을 받아옴
			{
				_inner = _poolManager.Add(this);
				if (_inner != null) 
				{
					// The state is copied from the pooled inner connection, so this object
					// reflects the state that connection already had.
					_connectionState = _inner.ConnectionState;	// 커넥션 풀에서 가져왔을 때 상태를 확인해 본다.
					return _inner.InnerConnected;
				}
				else 
				{					
					return false;
				}
			}
			else	// 새로 만들어 줌
			{
				// Without pooling, a new inner connection is made on each call and connected to
				// the parsed host and port.
				_inner = new DzDBInnerConnection();
				return _inner.Connect(_remoteIP, _remotePort);
			}
        }



        /// <summary>
        ///  모든 연결 풀과 연결을 닫는다.
        /// </summary>
        public static void RealAllClose()
        {
            _poolManager.RealAllClose();
        }

        /// <summary>
        ///  지정된 Connection에 연결을 닫는다
        /// </summary>
        public static void RealClose(string ConnectionString) // Pool 내부 메서드
        {
			// The string is normalized the same way Open does it, so any string producing the same
			// key closes the same pool, whatever the order of its segments.
			string tmp = StaticParseConnectionstring(ConnectionString);
			if (tmp != string.Empty)
				_poolManager.RealClose(tmp);
            else
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Connection String is Invalid!");
        }

        /// <summary>
        ///  지정된 Connection에 연결을 닫는다
        /// </summary>
        public static void RealClose(IDbConnection connection) // Pool 내부 메서드
        {
            // Uses the key stored by the last Open, so it throws for a connection that was never
            // opened; any other connection type fails the cast with InvalidCastException.
            string tmp = ((DzDBConnection)connection).ConnectionKey;
            if (tmp != string.Empty)
                _poolManager.RealClose(tmp);
            else
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Connection String is Invalid!");
        }
        

        /// <summary>
        /// 모든 연결 풀을 비우고 호출 된 시점에 사용중인 연결도 각각의 연결 풀에서 비워지도록 표시한다.
        /// </summary>
        public static void ClearAllPools()
        {
            // Clears the pools, then really closes every connection and drops all cached server
            // info.
            _poolManager.ClearAllPools();
			DzDBConnection.RealAllClose();
			DzDBServerInfo.ClearAllServerInfo();
        }

        /// <summary>
        /// 모든 연결 풀을 비우고 호출 된 시점에 사용중인 연결도 각각의 연결 풀에서 비워지도록 표시한다.
        /// </summary>
        /// <param name="isAll">시스템 종료시 pool clear</param>
        internal static void ClearAllPools(bool isAll)
        {
            //  모든 연결풀 비우기
            if (isAll)
            {
                // true removes every pool outright; false goes through the public ClearAllPools,
                // which clears, closes all connections and drops server info.
                _poolManager.RemoveAllPools();
                DzDBServerInfo.ClearAllServerInfo();
            }
			// pool 중에서 timeout 된것만 비우기
			else
			{
				DzDBConnection.ClearAllPools();
			}
        }

        /// <summary>
        /// 지정된 연결 개체와 관련된 연결 풀을 비우고 호출 된 시점에 사용 중인 연결도 만료되도록 표시한다.
        /// </summary>
        public static void ClearPool(IDbConnection connection)
        {
            // Clears the pool for this connection and drops the cached server info for its host
            // and port.
            _poolManager.ClearPool((DzDBConnection)connection);
            DzDBServerInfo.ClearServerInfo(((DzDBConnection)connection).RemoteIP, ((DzDBConnection)connection).RemotePort);
        }

        /// <summary>
        /// 지정된 연결 개체와 관련된 연결 풀을 비우고 호출 된 시점에 사용 중인 연결도 만료되도록 표시한다.
        /// </summary>
        /// <param name="isAll">IP, Port 매칭되는 Pool 전체 삭제 flag</param>
        internal static void ClearPool(IDbConnection connection, bool isAll)
        {
            if (isAll)
            {
                // RemovePool is the path taken on inner code 100 in Open, Close and Import; the
                // false path uses the public ClearPool instead.
                _poolManager.RemovePool((DzDBConnection)connection);
                DzDBServerInfo.ClearServerInfo(((DzDBConnection)connection).RemoteIP, ((DzDBConnection)connection).RemotePort);
            }
			// pool 중에서 timeout 된것만 비우기
			else
			{
				DzDBConnection.ClearPool(connection);
			}
        }


        /// <summary>
        /// retry횟수 조정
        /// </summary>
        /// <param name="count">재시도횟수</param>
        public void SetMaxRetryCount(int count)
        {
            // Open gives up once the retry count equals this value: with the default 20 it makes
            // up to 21 attempts with 200 ms between them (about 4 s of waiting), and with 0 the
            // first failed attempt throws.
            _maxRetryCount = count;
        }
        #endregion


        #region Transaction
        /// <summary>
        /// Transaction 시작
        /// Default 옵션
        /// </summary>
        public IDbTransaction BeginTransaction()
        {
            // Uses _defaultIsolation, which the constructors set to ReadCommitted.
            return BeginDbTransaction(_defaultIsolation);
        }


        /// <summary>
        /// Transaction 처리를 시작합니다. 트랜잭션 상태에서 명령객체는 Execute이 끝나기 전에 Commit 이나  Rollback에 의해 종료되어야 합니다.
        /// </summary>
        /// <param name="isolationLevel">트랜잭션 잠금 옵션</param>
        /// <returns>DzDBTransaction 객체 </returns>
        public IDbTransaction BeginTransaction(IsolationLevel isolationLevel)
        {
            return BeginDbTransaction(isolationLevel);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // The connection must be Open. Unspecified becomes the default level, and any level
            // other than Serializable or ReadCommitted is rejected. DzDBTransaction receives false
            // for Serializable and true for ReadCommitted.
            if (_connectionState != ConnectionState.Open)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] Database가 Close 상태입니다.");

            if (isolationLevel == IsolationLevel.Unspecified)
                isolationLevel = _defaultIsolation;

            if (isolationLevel != IsolationLevel.Serializable && isolationLevel != IsolationLevel.ReadCommitted)
                throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] Isolation Error");

            return new DzDBTransaction(this, ((isolationLevel == IsolationLevel.Serializable) ? false : true));
        }
        #endregion



        #region Database Open & Close상태

        /// <summary>
        /// 미구현
        /// </summary>
        /// <param name="databaseName"></param>
        public override void ChangeDatabase(string databaseName)
        {
            // Always throws, whatever name is passed.
            throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] 지원하지 않는 기능입니다.");
        }

        /// <summary>
        /// SmartDB Command 객체 반환
        /// </summary>
        public DzDBCommand CreateCommand()
        {
            // Goes through CreateDbCommand so both this method and DbConnection.CreateCommand
            // return a DzDBCommand bound to this connection.
            return (DzDBCommand)CreateDbCommand();
        }


        /// <summary>
        /// SmartDB Command 객체 반환
        /// </summary>
        protected override DbCommand CreateDbCommand()
        {
            return new DzDBCommand(this);
        }

        /// <summary>
        /// DataBase 연결
        /// </summary>
        public override void Open()
        {

            // The string is parsed before the state check, so each call refreshes the parsed
            // fields and ConnectionKey even on an open connection, and a bad string throws in that
            // case too.
            int errCode = 0;
            string errMsg = string.Empty;
            bool bRet = false;
            bool parsed = false;

			try
			{
				parsed = ParseConnectionstring(_connStr);
			}
			catch (Exception ex)
			{
				throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Connection String is Invalid! : " + ex.Message);
			}
			if (!parsed)
			{
				throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] The Connection String is Invalid!");
			}

			// Any state other than Closed returns without reopening.
			if (_connectionState != ConnectionState.Closed)
				return;


            bRet = GetConnection(_isPool);
			
			if (bRet)
			{
                // DbOpen fills _serverName, the error code and the message through ref parameters.
                if (_inner.DbOpen(_ID, _PWD, _dbPath, _engName, _conName, _option, ref _serverName, ref errCode, ref errMsg))
				{
					_retryCount = 0;
                    // Even when DbOpen reports success, a non-empty message or a nonzero code is
                    // treated as an error, and the state is left unchanged.
                    if(!string.IsNullOrEmpty(errMsg))
                    {
                        throw new DzDBException(errCode, string.Format("[SDB] {0}",errMsg),_connStr);
                    }
                    if (errCode != 0)
						throw new DzDBException(errCode);
					
					OnStateChange(ConnectionState.Open);
				}
				else
				{
					if (errCode == 100)
					{
						// Code 100 removes the pool for this host and port and sets the state back
						// to Closed, which lets the recursive Open get past its Closed check; each
						// retry waits 200 ms and parses the string again.
						ClearPool(this, true);
						OnStateChange(ConnectionState.Closed);
						// retry count over
						if(_retryCount == _maxRetryCount)
						{
							_retryCount = 0;
							throw new DzDBException(DzDBErrMsgType.CONNECTION_FAIL, _remoteIP, _remotePort);
						}
                        _retryCount++;
                        Thread.Sleep(200);
						Open();
					}
					else if (errCode == 105)
					{
						// Code 105 also drops the pool but is not retried.
						ClearPool(this, true);
						OnStateChange(ConnectionState.Closed);
						throw new DzDBException(DzDBErrMsgType.NO_SMARTA_PLUS);
					}
					else
					{
						throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, string.Format("[SDB] Database Open Error {0}", errCode));
					}
				}
			}
			else
			{
				// GetConnection failed, either because the pool gave no inner connection or
				// because Connect returned false; this is retried with the same limit and 200 ms
				// delay.
				if (_retryCount == _maxRetryCount)
				{
					_retryCount = 0;
					throw new DzDBException(DzDBErrMsgType.CONNECTION_FAIL, _remoteIP, _remotePort);
				}
				_retryCount++;
				Thread.Sleep(200);
				// A recursive call, so the stack grows by one frame per retry, up to
				// _maxRetryCount + 1 nested Open calls.
				Open();
			}
		}


        /// <summary>
        ///  데이터베이스 연결을 닫는다.
        /// </summary>
        public override void Close()
        {
            int errCode = 0;
            string errMsg = string.Empty;

            // Only an Open connection is closed; any other state returns at once.
            if (_connectionState != ConnectionState.Open)
                return;

			// With no inner connection, one is fetched first; if that fails the method returns and
			// the state stays Open.
			if (_inner == null)
			{
				if (!GetConnection(_isPool))
					return;
			}
            if (_inner.DbClose(_dbPath, ref errCode, ref errMsg))
			{
                if (!string.IsNullOrEmpty(errMsg))
                {
                    throw new DzDBException(errCode, string.Format("[SDB] {0}",errMsg),_connStr);
                }
                if (errCode != 0)
					throw new DzDBException(errCode);

				OnStateChange(ConnectionState.Closed);
			}
			else
			{
				// Code 100 on close does not reach the caller: the pool is removed and the state
				// quietly becomes Closed.
				if (errCode == 100)
				{
					ClearPool(this, true);
					OnStateChange(ConnectionState.Closed);

				}
				else
				{
					throw new DzDBException((int)DzDBErrMsgType.DZDB_PROVIDER_ERROR, "[SDB] Database Close Error");
				}
			}

            // Only a non-pooled inner connection is ended here, since a pooled one stays with the
            // pool manager; an exception thrown above skips this step.
            if (_isPool == false) _inner.End();
        }


        #endregion


        #region Dispose
        protected override void Dispose(bool disposing)
        {
            try
            {
                // A connection that is not Closed is closed first, but only if its inner
                // connection is still connected; the state is then set to Closed either way.
                if (_connectionState != ConnectionState.Closed)
                {
                    if (_inner.InnerConnected) Close();
                }
                _connectionState = ConnectionState.Closed;
                _connStr = null;
                _dbPath = null;
                _ID = null;
                _PWD = null;
                _engName = null;
                _remoteIP = null;
                _connKey = null;
                // Setting the event to null detaches every handler.
                StateChange = null;


                _option = 0;
                _retryCount = 0;

                if (_inner != null)
                {
                    // Pooled inner connections are not disposed here because the pool manager
                    // keeps them.
                    if (_isPool == false) _inner.Dispose();
                }
                _inner = null;
                base.Dispose(true);
            }
            finally
            {
                // Runs even if Close throws, so disposed is set and finalization is suppressed in
                // every case.
                GC.SuppressFinalize(this);
                disposed = true;
            }
        }
        #endregion
    }
    #endregion
}
