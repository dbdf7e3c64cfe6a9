/*
 * Defines the two exception types the provider raises, both deriving from DbException so that an
 * error code and a message travel through the ADO.NET base. DzDBException takes its message either
 * from the caller or from one of two fixed tables: a server table offset by 1000 and a client
 * table offset by 100. Text taken from a table gets an "[SDB] " prefix. DzDBLockException only
 * stores its code and message, and it appends a short process record to a log file each time one
 * is built.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Melralia.DBMS.Provider
{
	using System.Data.Common;

    [Serializable()]
    public class DzDBLockException : DbException
    {
        private int _errCode;
        private string _errMsg;

        /// <summary>
        /// Overrides the base error code so that callers reading DbException.ErrorCode get the code
        /// passed to the constructor, not the base's own value.
        /// </summary>
        public override int ErrorCode
        {
            get
            {
                return this._errCode;
            }
        }

        public override string Message
        {
            get
            {
                return this._errMsg;
            }
        }

        /// <summary>
        /// Every construction appends the working directory, assembly location and process name to
        /// a file on the C: drive. An I/O or access failure there is ignored.
        /// </summary>
        public DzDBLockException( int code, string message )
        {
            this._errCode = code;
            this._errMsg = message;

            // Builds three CRLF-ended lines and adds an extra blank line after the process name,
            // so successive entries in the log file are separated by an empty line.
            string log = string.Empty;
            log = log + System.Environment.CurrentDirectory + "\r\n";
            log = log + Assembly.GetExecutingAssembly().Location + "\r\n";
            log = log + Process.GetCurrentProcess().ProcessName + "\r\n\r\n";
            try
            {
                File.AppendAllText( @"c:\sdb_log.txt", log );
            }
            catch( IOException )
            {
            }
            catch( UnauthorizedAccessException )
            {
            }
        }
    }

	[Serializable()]
	public class DzDBException : DbException
	{
		#region  DB Error message Collection
		/// <summary>
		/// Server codes map to _msgList by subtracting 1000. Code 1003 reads entry 3, and the ten
		/// entries cover codes 1000 to 1009.
		/// </summary>
		private const int _serverCodeBase = 1000;
		/// <summary>
		/// Client codes map to _clientMsgList by subtracting 100. Its six entries cover codes 100
		/// to 105, and some entries hold {0}-style placeholders that the params constructor fills.
		/// </summary>
		private const int _clientCodeBase = 100;

        // Server Error message
        private static string[] _msgList = new string[] {
			string.Empty,
			"Engin Name이 이미 존재합니다.",
			"DB Connection이 존재하지 않습니다.",
			"ID 또는 Password가 일치하지 않습니다.",
			"이미 로그인 상태입니다.",
			"현재 로그인 상태가 아닙니다.\t",
			"이미 등록된 ID가 존재합니다.",
			"Password가 일치하지 않습니다.",
			"현재 로그인 상태가 아닙니다.",
			"ID가 존재하지 않습니다."
		};
		// Client Error message
		internal static string[] _clientMsgList = new string[] {
			"서버에 연결 할 수 없습니다. [IP:{0}, Port:{1}]",
			"Server의 Db Root 디렉토리가 존재하지 않습니다.",
			"DB에 저장된 데이터 [{0} 필드:{1}]를 확인하십시오.\r\n(DB Type 정보 등 저장된 데이터와 일치하지 않습니다.)",
			"Conection Timeout 에러",
			"서버를 종료하지 못했습니다. [IP:{0}, Port:{1}, User Count:{2}]",
			"인증되지 않은 프로그램입니다.",
        };
        #endregion

        private int _errCode;
		private string _errMsg;
		/// <summary>
		/// Context of the failed call. Only the overloads that take it fill these; otherwise they
		/// stay null.
		/// </summary>
		private string _commandText;
		private string _connectionString;
        public override int ErrorCode
        {
            get
            {
                return _errCode;
            }
        }
        public override string Message
		{
			get
			{
				return _errMsg;
			}
		}
        public string CommandText
        {
            get
            {
                return this._commandText;
            }
            // Settable only inside the provider assembly, so callers outside it see a read-only
            // value.
            internal set
            {
                this._commandText = value;
            }
        }
        public string ConnectionString
        {
            get
            {
                return this._connectionString;
            }
            internal set
            {
                this._connectionString = value;
            }
        }

        public DzDBException( int code, string message )
		{
			_errCode = code;
			_errMsg = message;
		}
		public DzDBException( int code, string message, string connectionString, string commandText )
		{
			_errCode = code;
			_errMsg = message;
			this.ConnectionString = connectionString;
			this.CommandText = commandText;
		}
		public DzDBException( int code, string message, string connectionString )
		{
			_errCode = code;
			_errMsg = message;
			this.ConnectionString = connectionString;
		}
		public DzDBException( int code )
		{
			_errCode = code;
			// Keeps the index within the table: code 1009 gives index 9, the last entry, while
			// 1010 gives 10 and takes the fallback message, which includes the raw code.
			if( !( code - _serverCodeBase > _msgList.Length - 1 ) )
				_errMsg = string.Format( "[SDB] {0}", _msgList[code - _serverCodeBase] );
			else
				_errMsg = string.Format( "[SDB] 정의되지 않은 에러유형입니다.[에러코드({0})]", _errCode );
		}
		internal DzDBException( DzDBErrMsgType errType, params object[] param )
		{
			_errCode = (int)errType;
			// The enum value is itself the error code. Value 100 selects entry 0, whose {0} and
			// {1} are filled in order from param, for example the IP and the port.
			if( !( _errCode - _clientCodeBase > _clientMsgList.Length - 1 ) )
				_errMsg = string.Format( "[SDB] {0}", string.Format( _clientMsgList[(int)errType - _clientCodeBase], param ) );
			else
				_errMsg = string.Format( "[SDB] 정의되지 않은 에러유형입니다.[에러코드({0})]", _errCode );
		}
		/// <summary>
		/// Same lookup without string.Format, so an entry that has placeholders keeps its braces as
		/// literal text.
		/// </summary>
		internal DzDBException( DzDBErrMsgType errType )
		{
			_errCode = (int)errType;
			if( !( _errCode - _clientCodeBase > _clientMsgList.Length - 1 ) )
				_errMsg = string.Format( "[SDB] {0}", _clientMsgList[(int)errType - _clientCodeBase] );
			else
				_errMsg = string.Format( "[SDB] 정의되지 않은 에러유형입니다.[에러코드({0})]", _errCode );
		}
    }
}
