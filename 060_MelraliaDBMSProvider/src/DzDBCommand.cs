/*
 * Runs text SQL through the connection's InnerConnection against its DataSource. Every execution
 * first re-registers the user function list, then resets `_errCode`/`_errMsg` and lets the inner
 * call fill them by reference. The three error paths map those two values to exceptions the same
 * way. A message on its own gives a lock exception for EXCUTEQUERY/INITSOCKET codes and a
 * DzDBException otherwise, while a bare CONNSOCKET code clears the pool and marks the connection
 * Closed. Select results come back as one string, which RowSplit cuts into rows for a
 * DzDBDataReader that shares this command's column affinity map.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.Data.Common;
using System.Diagnostics;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Only CommandType.Text is accepted and parameters are not supported, so each command must
    /// carry complete SQL in CommandText and a connection whose InnerConnection is set before any
    /// Execute call.
    /// </summary>
    public class DzDBCommand : DbCommand
    {
        private DzDBConnection _conn;
        private DzDBTransaction _transaction;
        private string _cmdText;
        /// <summary>
        /// Raw result of the last select. It is overwritten by every ExecuteQuery and is later
        /// split into rows by ExecuteReader or ExecuteScalar.
        /// </summary>
        private string _resStr;
        /// <summary>
        /// Filled by reference from the inner connection calls. It is reset to 0 before each call
        /// so a value from an earlier run is not read as a new failure.
        /// </summary>
        private int _errCode;
        private string _errMsg;
        private int _cmdTimeout;
        /// <summary>
        /// Function names registered with the server before every execution; null or empty means
        /// nothing is sent.
        /// </summary>
        private string[] _udfList;
        /// <summary>
        /// Passed to each DzDBDataReader made by ExecuteReader; ExecuteScalar builds its reader
        /// without it.
        /// </summary>
        private Dictionary<string, Type> _columnAffinity;

        #region 생성자

        /// <summary>
        /// Leaves `_conn`, `_cmdText` and `_resStr` null. Connection and CommandText must be set
        /// before executing, or the empty-text check in ExecuteNonQuery/ExecuteQuery throws.
        /// </summary>
        public DzDBCommand()
        {
            _cmdTimeout = 0;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(DzDBConnection connection)
        {
            _cmdTimeout = 0;
            _conn = connection;
            _udfList = null;
            _cmdText = String.Empty;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(DzDBConnection connection, string[] udfList)
        {
            _cmdTimeout = 0;
            _conn = connection;
            _udfList = udfList;
            _cmdText = String.Empty;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, DzDBConnection connection)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = connection;
            _udfList = null;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, DzDBConnection connection, string[] udfList)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = connection;
            _udfList = udfList;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, DzDBConnection connection, DzDBTransaction transaction)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = connection;
            _transaction = transaction;
            _udfList = null;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, DzDBConnection connection, DzDBTransaction transaction, string[] udfList)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = connection;
            _transaction = transaction;
            _udfList = udfList;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException when a non-null connection of another
        /// provider's type is passed. A null connection passes through and fails only at execution.
        /// </summary>
        public DzDBCommand(System.Data.IDbConnection connection)
        {
            _cmdTimeout = 0;
            _conn = (DzDBConnection)connection;
            _udfList = null;
            _cmdText = String.Empty;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(System.Data.IDbConnection connection, string[] udfList)
        {
            _cmdTimeout = 0;
            _conn = (DzDBConnection)connection;
            _udfList = udfList;
            _cmdText = String.Empty;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, System.Data.IDbConnection connection)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = (DzDBConnection)connection;
            _udfList = null;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, System.Data.IDbConnection connection, string[] udfList)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = (DzDBConnection)connection;
            _udfList = udfList;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, System.Data.IDbConnection connection, System.Data.IDbTransaction transaction)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = (DzDBConnection)connection;
            _transaction = (DzDBTransaction)transaction;
            _udfList = null;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }

        public DzDBCommand(string commandText, System.Data.IDbConnection connection, System.Data.IDbTransaction transaction, string[] udfList)
        {
            _cmdTimeout = 0;
            _cmdText = commandText;
            _conn = (DzDBConnection)connection;
            _transaction = (DzDBTransaction)transaction;
            _udfList = udfList;
            _resStr = String.Empty;
            _columnAffinity = new Dictionary<string, Type>();
        }
        #endregion


        #region 프로퍼티

        internal Int32 ErrCode
        {
            get { return _errCode; }
        }

        internal String ErrMsg
        {
            get { return _errMsg; }
        }

        internal String ResultString
        {
            get { return _resStr; }
        }

        public String[] UserFunctions
        {
            get { return _udfList; }
            set { _udfList = value; }
        }

        /// <summary>
        /// A null assignment is ignored, so readers always receive a dictionary until Close clears
        /// the field.
        /// </summary>
        public Dictionary<String, Type> ColumnAffinity
        {
            get { return _columnAffinity; }
            set { if (value != null) _columnAffinity = value; }
        }
        #endregion

        #region 소멸자
        /// <summary>
        /// Marked Conditional, so calls to it are removed entirely unless the build defines
        /// CHECK_STATE.
        /// </summary>
        [Conditional("CHECK_STATE")]
        internal static void Check(DzDBCommand command)
        {
            if (command == null)
                throw new DzDBException(1, "[SDB] The command is null");
        }

        bool disposed;

        [Conditional("CHECK_STATE")]
        private void CheckDisposed()
        {
            if (disposed)
                throw new DzDBException(1, "[SDB] The command is disposed");
        }

        /// <summary>
        /// Builds one list in which each name is upper-cased and followed by ';', so
        /// {"myFn","calc"} becomes "MYFN;CALC;". It runs before every execution, which means the
        /// list is sent again on each call. A null entry in the array throws NullReferenceException
        /// at ToUpper.
        /// </summary>
        internal void AddUserFunctions()
        {
            if (_udfList != null)
            {
                if (_udfList.Length > 0)
                {
                    StringBuilder sbList = new StringBuilder();

                    for (int i = 0; i < _udfList.Length; i++)
                    {
                        sbList.Append(_udfList[i].ToUpper() + ";");
                    }

                    _errCode = 0;
                    _errMsg = String.Empty;

                    Int32 ret = _conn.InnerConnection.AddUserFunction(_conn.DataSource, sbList.ToString(), ref _errCode, ref _errMsg);

                    // A non-zero return with no message and a zero code falls through without
                    // throwing, so execution continues.
                    if (ret != 0)
                    {
                        if (!String.IsNullOrEmpty(_errMsg))
                        {
                            // These two codes raise DzDBLockException so callers can tell them
                            // apart from ordinary SQL errors.
                            if ((_errCode == (Int32)DzDBErrorCode.EXCUTEQUERY) || (_errCode == (Int32)DzDBErrorCode.INITSOCKET))
                            {
                                throw new DzDBLockException(_errCode, String.Format("[SDB] {0}", _errMsg));
                            }
                            else
                            {
                                throw new DzDBException(_errCode, String.Format("[SDB] {0}", _errMsg), _conn.ConnectionString, _cmdText);
                            }
                        }
                        else if (_errCode != 0)
                        {
                            if (_errCode == (Int32)DzDBErrorCode.CONNSOCKET)
                            {
                                // The pool is cleared and the state set to Closed before throwing,
                                // so the broken socket is not handed out again by the pool.
                                DzDBConnection.ClearPool(_conn, true);
                                _conn.OnStateChange(ConnectionState.Closed);

                                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, new object[2] { _conn.RemoteIP, _conn.RemotePort });
                            }
                            else
                            {
                                throw new DzDBException(_errCode);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clear nulls the connection, text and lists, so a closed command cannot run again. The
        /// next Execute call throws on the empty text.
        /// </summary>
        public void Close()
        {
            Dispose(true);
        }

        /// <summary>
        /// The ColumnAffinity setter refuses null, but this assignment bypasses it. After Clear,
        /// ExecuteReader would give readers a null map.
        /// </summary>
        private void Clear()
        {
            if (_conn != null)
                _conn = null;
            if (_transaction != null)
                _transaction = null;
            _cmdText = null;
            _resStr = null;
            _errCode = 0;
            _errMsg = null;
            _udfList = null;
            _columnAffinity = null;
        }
        #endregion

        #region 오버라이드

        public override String CommandText
        {
            get { return _cmdText; }
            set { _cmdText = value; }
        }

        public override Int32 CommandTimeout
        {
            get { return _cmdTimeout; }
            set { _cmdTimeout = value; }
        }

        /// <summary>
        /// Always reports Text. Assigning Text is accepted silently, and any other value throws.
        /// </summary>
        public override CommandType CommandType
        {
            get
            {
                return CommandType.Text;
            }
            set
            {
                if (value != CommandType.Text)
                    throw new DzDBException(1, "[SDB] 커맨드 타입은 Text만 지원됩니다.");
            }
        }

        public DzDBConnection Connection
        {
            get { return _conn; }
            set { _conn = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return Connection; }
            set { Connection = (DzDBConnection)value; }
        }

        /// <summary>
        /// With no connection yet, the command adopts the transaction's connection. For example,
        /// `new DzDBCommand()` followed by `Transaction = tx` takes `tx.Connection`. When a
        /// connection already exists, the transaction is stored without checking that it belongs to
        /// that connection.
        /// </summary>
        public DzDBTransaction Transaction
        {
            get { return _transaction; }
            set
            {
                if (_conn != null)
                    _transaction = value;
                else
                {
                    if (value != null)
                    {
                        if (_conn == null)
                        {
                            if (value.Connection != null)
                                _conn = value.Connection;
                        }
                    }
                    _transaction = value;
                }
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { Transaction = (DzDBTransaction)value; }
        }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        /// <summary>
        /// Any use of the base Parameters property throws, so values must be written into the SQL
        /// text itself.
        /// </summary>
        protected override DbParameterCollection DbParameterCollection
        {
            get { throw new DzDBException(1, "[SDB] 지원하지 않는 기능입니다."); }
        }

        public override Boolean DesignTimeVisible { get; set; }

        public override void Cancel()
        {

        }

        protected override DbParameter CreateDbParameter()
        {
            throw new DzDBException(1, "[SDB] 지원하지 않는 기능입니다.");
        }

        /// <summary>
        /// The disposing flag is ignored and fields are always cleared. The disposed flag is set in
        /// finally, so it is recorded even if Clear throws.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(true);
            try
            {
                Clear();
            }
            finally
            {
                disposed = true;
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Returns null rather than an empty reader when the server result string is empty, so
        /// callers must null-check before calling Read.
        /// </summary>
        public new DzDBDataReader ExecuteReader()
        {
            try
            {
                ExecuteQuery();
                if (!String.IsNullOrEmpty(_resStr))
                {
                    string[] resList = DzDBTokenizer.RowSplit(_resStr);
                    return new DzDBDataReader
                    {
                        ResList = resList,
                        ColumnAffinity = _columnAffinity,
                    };
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The behavior flags are ignored; every call runs the same select path.
        /// </summary>
        public new DzDBDataReader ExecuteReader(CommandBehavior cmdBehavior)
        {
            return ExecuteReader();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            return ExecuteReader(behavior);
        }

        /// <summary>
        /// The inner call reports failure as -1, including when it returned a count but also set an
        /// error code or message. Only that -1 triggers the error mapping here, and any other value
        /// is returned as the affected count.
        /// </summary>
        public override Int32 ExecuteNonQuery()
        {
            // Checked before AddUserFunctions, so an empty command sends nothing to the server.
            if (String.IsNullOrEmpty(_cmdText)) throw new DzDBException(1, "실행 가능한 sql이 존재하지 않습니다.");

            AddUserFunctions();

            _errCode = 0;
            _errMsg = String.Empty;

            Int32 ret = _conn.InnerConnection.ExecuteNonQuery(_conn.DataSource, _cmdText, ref _errCode, ref _errMsg);
            if (ret == -1)
            {
                if (!String.IsNullOrEmpty(_errMsg))
                {
                    if (_errCode == (Int32)DzDBErrorCode.EXCUTEQUERY || _errCode == (Int32)DzDBErrorCode.INITSOCKET)
                        throw new DzDBLockException(_errCode, String.Format("[SDB] {0}", _errMsg));
                    else
                        throw new DzDBException(_errCode, String.Format("[SDB] {0}", _errMsg), _conn.DataSource, _cmdText);
                }
                else if (_errCode != 0)
                {
                    if (_errCode == (Int32)DzDBErrorCode.CONNSOCKET)
                    {
                        DzDBConnection.ClearPool(_conn, true);
                        _conn.OnStateChange(ConnectionState.Closed);
                        throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, new object[2] { _conn.RemoteIP, _conn.RemotePort });
                    }
                    else
                        throw new DzDBException(_errCode);
                }
            }
            return ret;
        }

        /// <summary>
        /// Runs the select, reads the first row, and returns column 0 as its value or DBNull.Value.
        /// It returns null when the result string is empty, when Read finds no row, or when
        /// RowCount is 0.
        /// </summary>
        public override Object ExecuteScalar()
        {
            try
            {
                ExecuteQuery();

                if (!String.IsNullOrEmpty(_resStr))
                {
                    string[] resList = DzDBTokenizer.RowSplit(_resStr);

                    // The reader is disposed on every return path because it is used only to pick
                    // out a single value.
                    using (DzDBDataReader reader = new DzDBDataReader())
                    {
                        reader.ResList = resList;

                        if (reader.Read())
                        {
                            if (reader.RowCount > 0)
                            {
                                if (reader.IsDBNull(0))
                                    return DBNull.Value;
                                else
                                    return reader.GetValue(0);
                            }
                            else
                            {
                                return null;
                            }
                        }
                    }
                }
                {
                    return null;
                }
            }
            catch
            {
                throw;
            }
        }

        public override void Prepare()
        {
        }
        #endregion

        #region 개발자 정의 함수
        /// <summary>
        /// Unlike ExecuteNonQuery, this method has no return code to test. Any non-empty message or
        /// non-zero code after the call is treated as failure.
        /// </summary>
        internal void ExecuteQuery()
        {
            try
            {
                if (String.IsNullOrEmpty(_cmdText))
                    throw new DzDBException(1, "실행 가능한 sql이 존재하지 않습니다.");

                AddUserFunctions();

                _errCode = 0;
                _errMsg = String.Empty;
                // The result string is stored even when an error follows, so `_resStr` may hold
                // partial output from a failed call.
                _resStr = _conn.InnerConnection.ExecuteSelectQuery(_conn.DataSource, _cmdText, ref  _errCode, ref _errMsg);

                if (!String.IsNullOrEmpty(_errMsg))
                {
                    if ((_errCode == (Int32)DzDBErrorCode.EXCUTEQUERY) || (_errCode == (Int32)DzDBErrorCode.INITSOCKET))
                    {
                        throw new DzDBLockException(_errCode, String.Format("[SDB] {0}", _errMsg));
                    }
                    else
                    {
                        throw new DzDBException(_errCode, String.Format("[SDB] {0}", _errMsg), _conn.DataSource, _cmdText);
                    }
                }
                else if (_errCode != 0)
                {
                    if (_errCode == (Int32)DzDBErrorCode.CONNSOCKET)
                    {
                        DzDBConnection.ClearPool(_conn, true);
                        _conn.OnStateChange(ConnectionState.Closed);

                        throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, new object[2] { _conn.RemoteIP, _conn.RemotePort });
                    }
                    else
                    {
                        throw new DzDBException(_errCode);
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        #endregion
    }
}
