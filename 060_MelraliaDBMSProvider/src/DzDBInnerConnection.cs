using System;
using System.Data;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using DzDB_ClientClassLib;

namespace Melralia.DBMS.Provider
{
	/// <summary>
	/// Wraps the native client library for a single socket session. Every string is cut or padded
	/// to its packet field size, encoded as UTF-8, pinned, and then passed as a char pointer.
	/// </summary>
	public class DzDBInnerConnection : IDisposable
	{
		#region 자료

		private String _connstr;
		private ConnectionState _connState;
		private Boolean _isConnected;
		/// <summary>
		/// Counts the successful ExecuteNonQuery calls on this session. Nothing else in this class
		/// changes it.
		/// </summary>
		private UInt32 _marks;
		private String _ip;
		private Int32 _port;
		private String _dbPath;
		private DzDB_ClientClsLib lib;
		#endregion

		#region 외부호출
		/// <summary>
		/// Used to measure the null-terminated strings that the native library returns. Counted here,
		/// as kernel32's lstrlen (0 for null) is not there under Mono.
		/// </summary>
		unsafe static int lstrlen(sbyte* str)
		{
			int len = 0;
			if (str != null)
				while (str[len] != 0) len++;
			return len;
		}
		#endregion
		
		#region 생성자
		public DzDBInnerConnection()
		{
			lib = new DzDB_ClientClsLib();
			_ip = String.Empty;
			_port = 0;
		}
		public DzDBInnerConnection(String connectionKey, String dbPath, ConnectionState connectionState)
		{
			lib = new DzDB_ClientClsLib();
			_connstr = connectionKey;
			_connState = connectionState;
			_ip = String.Empty;
			_port = 0;
			_dbPath = dbPath;
		}
		public DzDBInnerConnection(String ip, Int32 port)
		{
			lib = new DzDB_ClientClsLib();
			_ip = ip;
			_port = port;
		}
		#endregion

		#region 프로퍼티

		public String RemoteIP
		{
			get { return _ip; }
		}
		public Int32 RemotePort
		{
			get { return _port; }
		}

		public String DataSource
		{
			get { return _dbPath; }
		}
		public String ConnectionKey
		{
			get { return _connstr; }
			set { _connstr = value; }
		}
		public Boolean InnerConnected
		{
			get { return _isConnected; }
			set { _isConnected = value; }
		}
		public ConnectionState ConnectionState
		{
			get { return _connState; }
			set { _connState = value; }
		}
		public UInt32 Marks
		{
			get { return _marks; }
		}
		#endregion

		#region 소멸자
		/// <summary>
		/// The session is ended before the library is disposed, so the server sees a clean
		/// disconnect.
		/// </summary>
		private void Clear()
		{
			if (lib != null)
			{
				if (_isConnected)
				{
					End();
				}
                
				lib.Dispose();
				lib = null;
			}
			_connstr = null;
			_isConnected = false;
			_connState = ConnectionState.Closed;
			_ip = null;
			_port = 0;
			_marks = 0;
			_dbPath = null;
		}

		bool disposed;
		[Conditional("CHECK_STATE")]
		private void CheckDisposed()
		{
			if (disposed)
				throw new DzDBException(1, "[SDB] The innerconnection is disposed");
		}

		[Conditional("CHECK_STATE")]
		internal static void Check(DzDBInnerConnection innerConnection)
		{
			if (innerConnection == null)
				throw new DzDBException(1, "[SDB] The innerconnection is null");
		}

		/// <summary>
		/// Closes open connections and releases any resources associated with this instance.
		/// </summary>
		public void Dispose()
		{
			try
			{
				Dispose(true);
			}
			finally
			{
				GC.SuppressFinalize(this);
				this.disposed = true;
			}
		}
		/// <summary>
		/// Only the disposing path releases anything. There is no finalizer that frees the native
		/// library.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				Clear();
		}
		#endregion

		#region 메소드

		/// <summary>
		/// 주어진 IP정보로 Socket Connect를 시도한다.
		/// </summary>
		unsafe internal bool Connect(string remoteIP, int remotePort, int connTimeOut)
		{
			// The IP is encoded with a terminating null, so its array is never empty. For the other
			// strings pinned in this class, an empty string gives a zero-length array, and taking
			// &[0] then throws IndexOutOfRangeException.
			byte[] bRemoteIP = Encoding.UTF8.GetBytes(remoteIP + "\0");
			fixed (byte* bIP = &(bRemoteIP[0]))
			{
				// The library returns -1 on failure. Any other value counts as connected.
				if (lib.Begin(((sbyte*)bIP), remotePort, connTimeOut) == -1)
					_isConnected = false;
				else
					_isConnected = true;
			}

			return _isConnected; // 성공인 경우 Boolean값 반환
		}

		/// <summary>
		/// 주어진 IP정보로 Socket Connect를 시도한다.
		/// </summary>
		unsafe internal bool Connect(string remoteIP, int remotePort)
		{
			byte[] bRemoteIP = Encoding.UTF8.GetBytes(remoteIP + "\0");
			fixed (byte* bIP = &(bRemoteIP[0]))
			{
				if (lib.Begin(((sbyte*)bIP), remotePort) == -1)
					_isConnected = false;
				else
					_isConnected = true;
			}

			return _isConnected; // 성공인 경우 Boolean값 반환
		}

		/// <summary>
		/// 저장된 IP정보로 Socket Connect를 시도한다.
		/// </summary>
		unsafe internal bool Connect()
		{
			// 저장된 IP 또는 Port가 없으면 연결을 시도하지 않는다
			if ((_ip == String.Empty) || (_port == 0))
				return false;

			byte[] bRemoteIP = Encoding.UTF8.GetBytes(_ip + "\0");
			fixed (byte* bIP = &(bRemoteIP[0]))
			{
				if (lib.Begin(((sbyte*)bIP), _port) == -1)
					_isConnected = false;
				else
					_isConnected = true;
			}
			return _isConnected;
		}

		/// <summary>
		/// Socket Connection을 종료한다.
		/// </summary>
		/// <returns>성공시 true, 실패시 false를 반환한다.</returns>
		internal bool End()
		{
			if (lib.End() == 0)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// 데이터베이스를 Open합니다.
		/// </summary>
		/// <param name="userID32">아이디</param>
		/// <param name="userPWD32">패스워드</param>
		/// <param name="dbPath256">데이타베이스 풀 경로명</param>
		/// <param name="engName256">제품군명</param>
		/// <param name="conName256">company database name</param>
		/// <param name="opt">예비 옵션</param>
		/// <param name="serverName">DBMS 버젼</param>
		/// <param name="errCode">에러 code</param>
		/// <param name="errMsg">에러 사유</param>
		unsafe public bool DbOpen(string userID32, string userPWD32, string dbPath256, string engName256, string conName256, int opt,
			ref string serverName, ref int errCode, ref string errMsg)
		{
			// Each field is made to fit its fixed packet length before it is encoded. GetItem
			// rewrites the string in place through ref.
			DzDBPacketWriter.GetItem(DzDBPacketLength.USERID, ref userID32);
			DzDBPacketWriter.GetItem(DzDBPacketLength.USERPWD, ref userPWD32);
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			DzDBPacketWriter.GetItem(DzDBPacketLength.ENGNAME, ref engName256);
			DzDBPacketWriter.GetItem(DzDBPacketLength.CONNAME, ref conName256);

			byte[] bUserID = Encoding.UTF8.GetBytes(userID32);
			byte[] bPassWord = Encoding.UTF8.GetBytes(userPWD32);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			byte[] bEngName = Encoding.UTF8.GetBytes(engName256);
			byte[] bConName = Encoding.UTF8.GetBytes(conName256);

			sbyte* sConName = null;
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_bUserID = &(bUserID[0]))
			{
				fixed (byte* p_bPassWord = &(bPassWord[0]))
				{
					fixed (byte* p_bDBPath = &(bDBPath[0]))
					{
						fixed (byte* p_bEngName = &(bEngName[0]))
						{
							fixed (byte* p_bConName = &(bConName[0]))
							{
								ret = lib.DbOpen(
									(sbyte*)p_bUserID, (sbyte*)p_bPassWord, (sbyte*)p_bDBPath, (sbyte*)p_bEngName, (sbyte*)p_bConName, opt,
									&sConName, &iErrCode, &sErrMsg);
							}
						}
					}
				}
			}

			// Null error or name pointers reach lstrlen and the string constructor unchecked. Both
			// rely on the library always returning a buffer.
			int len = lstrlen(sConName);
			serverName = new string(sConName, 0, len, Encoding.UTF8);
			errCode = iErrCode;
			len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);

			if (ret == -1)
				return false;
			return true;
		}
		/// <summary>
		/// 데이타베이스를 Close 한다.
		/// </summary>
		/// <param name="dbPath256">데이타베이스 풀 경로명</param>
		/// <param name="errCode">에러 code</param>
		/// <param name="errMsg">에러 사유</param>
		unsafe public bool DbClose(string dbPath256, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				ret = lib.DbClose((sbyte*)p_BDBPath, &iErrCode, &sErrMsg);
			}//End fixed
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);
			if (ret == -1)
				return false;
			return true;
		}
		/// <summary>
		/// 실제 데이타베이스를 Close 한다.
		/// </summary>
		/// <param name="errCode">에러 code</param>
		/// <param name="errMsg">에러 사유</param>
		unsafe public bool RealDbClose(ref int errCode, ref string errMsg)
		{
			string dbPath256 = _dbPath;
			// The check only catches String.Empty; a null path fails further down in GetBytes.
			if (dbPath256 == String.Empty)
				return false;
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				ret = lib.RealDbClose((sbyte*)p_BDBPath, &iErrCode, &sErrMsg);
			}
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);

			if (ret == -1)
				return false;

			return true;
		}
		/// <summary>
		/// 실제 데이타베이스를 Close 한다. (Pool에서 닫혔는지만 확인할 때)
		/// </summary>
		public bool RealDbClose()
		{
			int errCode = 0;
			string errMsg = String.Empty;
			return RealDbClose(ref errCode, ref errMsg);
		}
		/// <summary>
		/// data base를 생성합니다.
		/// </summary>
		/// <param name="dbPath256">데이타베이스 풀 경로명</param>
		/// <param name="opt">예비 옵션</param>
		unsafe public bool DbCreate(string dbPath256, int opt, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				ret = lib.DbCreate((sbyte*)p_BDBPath, opt, &iErrCode, &sErrMsg);
			}
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);

			if (ret == -1)
				return false;

			return true;
		}

		/// <summary>
		/// 주어진 Query를 실행시킨다.
		/// </summary>
		/// <param name="query">질의문</param>
		/// <returns>실패시 -1을 반환한다.</returns>
		unsafe public Int32 ExecuteNonQuery(string dbPath256, string query, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			byte[] bQuery = Encoding.UTF8.GetBytes(query);
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				fixed (byte* p_query = &(bQuery[0]))
				{
					// The query is sent together with its byte length, because UTF-8 text and the
					// query are not padded the way the path is.
					ret = lib.ExecuteNonCommand((sbyte*)p_BDBPath, (sbyte*)p_query, bQuery.Length, &iErrCode, &sErrMsg);
				}	
			}
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);

			// The call counts as successful only when the return is non-negative, the error code
			// is zero and the message is empty. In every other case it is turned into -1, which is
			// the single failure value callers test for.
			if ((ret >= 0) && (iErrCode == 0) && (errMsg == String.Empty))
			{
				_marks++;
			}
			else
			{
				ret = -1;
			}

			return ret;
		}
		/// <summary>
		/// 주어진 Select Query를 실행시킨다.
		/// </summary>
		/// <param name="query">질의문</param>
		/// <returns>결과 문자열 (행과 열은 DzDBTokenizer의 구분자로 나뉜다)</returns>
		unsafe public String ExecuteSelectQuery(string dbPath256, string query, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			byte[] bQuery = Encoding.UTF8.GetBytes(query);
			sbyte* sErrMsg = null;
			sbyte* sResult = null;
			int iErrCode = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				fixed (byte* p_query = &(bQuery[0]))
				{
					sResult = lib.ExecuteSelectCommand((sbyte*)p_BDBPath, (sbyte*)p_query, bQuery.Length, &iErrCode, &sErrMsg);
				}
			}
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);
			len = lstrlen(sResult);
			return new string(sResult, 0, len, Encoding.UTF8);
		}
		/// <summary>
		/// CSV 파일 내용을 테이블에 추가한다.
		/// </summary>
		/// <param name="tableName">데이타를 넣을 테이블 이름</param>
		/// <param name="filePath">CSV 파일 경로</param>
		/// <param name="encode">0 ANSI, 1 UTF8</param>
		/// <param name="isMem">1이면 미리 만든 임시 테이블(tableName_TMP)을 거쳐 추가한다.</param>
		/// <returns>실패시 -1을 반환한다.</returns>
		unsafe public Int32 CsvImport(string dbPath256, string tableName, string filePath, int encode, int isMem, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			byte[] bTable = Encoding.UTF8.GetBytes(tableName + "\0");
			byte[] bFile = Encoding.UTF8.GetBytes(filePath + "\0");
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				fixed (byte* p_bTable = &(bTable[0]))
				{
					fixed (byte* p_bFile = &(bFile[0]))
					{
						ret = lib.CsvImport((sbyte*)p_BDBPath, (sbyte*)p_bTable, (sbyte*)p_bFile, encode, isMem, &iErrCode, &sErrMsg);
					}
				}
			}
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);
			if (iErrCode != 0 || errMsg != String.Empty)
				ret = -1;
			return ret;
		}
		/// <summary>
		/// 데이타베이스에서 사용할 사용자 정의 함수를 설정한다.
		/// </summary>
		/// <param name="dbPath256">데이타베이스 풀 경로명</param>
		/// <param name="udfList">사용자 정의 함수 리스트</param>
		/// <param name="errCode">에러 code</param>
		/// <param name="errMsg">에러 사유</param>
		unsafe public Int32 AddUserFunction(string dbPath256, string udfList, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			DzDBPacketWriter.GetItem(DzDBPacketLength.UDFLIST, ref udfList);
			byte[] bDBPath = Encoding.UTF8.GetBytes(dbPath256);
			byte[] bUdfList = Encoding.UTF8.GetBytes(udfList);
			sbyte* sErrMsg = null;
			int iErrCode = 0;
			int ret = 0;
			fixed (byte* p_BDBPath = &(bDBPath[0]))
			{
				fixed (byte* p_bUdfList = &(bUdfList[0]))
				{
					ret = lib.AddUDF((sbyte*)p_BDBPath, (sbyte*)p_bUdfList, &iErrCode, &sErrMsg);
				}			
			}
			errCode = iErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new string(sErrMsg, 0, len, Encoding.UTF8);
			return ret;
		}

		/// <summary>
		/// 서버에 설치되어 있는 RootPath명을 가져온다.
		/// </summary>
		/// <param name="errCode">에러 코드</param>
		unsafe public String GetServerDbRootPath(ref int errCode)
		{
			int rErrCode = 0;
			sbyte* path = lib.GetServerDbRootDir(&rErrCode);
			errCode = rErrCode;
			int len = lstrlen(path);
			return new String(path, 0, len, Encoding.UTF8);
		}

		/// <summary>
		/// 서버에 요청한 파일이 존재하는지 확인한다.
		/// </summary>
		/// <param name="fileName">확인할 파일명</param>
		/// <param name="errCode">에러 코드</param>
		/// <returns>존재시 true, 부재시 false를 반환한다.</returns>
		unsafe public Boolean ServerFileExist(string fileName, ref int errCode)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref fileName);
			int rErrCode = 0;
			int mark = 0;
			byte[] bfileName = Encoding.UTF8.GetBytes(fileName);
			fixed (byte* p_bfileName = &(bfileName[0]))
			{
				mark = lib.ServerFileExist((sbyte*)p_bfileName, &rErrCode);
			}
			errCode = rErrCode;
			if (mark == 1)
				return true;
			return false;

		}

		/// <summary>
		/// source 파일을 dest로 copy합니다.
		/// </summary>
		/// <param name="source">복사원본 파일</param>
		/// <param name="dest">복사대상 파일</param>
		/// <param name="errCode">에러 코드</param>
		unsafe public void ServerFileCopy(string source, string dest, ref int errCode)
		{
			// The untrimmed original names are kept so the exception shows the paths as the caller
			// gave them, not in their padded packet form.
			string orgSource = source;
			string orgDest = dest;

			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref source);
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dest);

			int rErrCode = 0;
			int mark = 0;
			byte[] bsource = Encoding.UTF8.GetBytes(source);
			byte[] bdest = Encoding.UTF8.GetBytes(dest);
			fixed (byte* p_bsource = &(bsource[0]))
			{
				fixed (byte* p_bdest = &(bdest[0]))
				{
					mark = lib.ServerFileCopy((sbyte*)p_bsource, (sbyte*)p_bdest, &rErrCode);
				}
			}
			errCode = rErrCode;
			// Success is reported by a mark of exactly 1. Anything else throws, even when the
			// error code is zero.
			if (mark != 1)
				throw new DzDBException(1, String.Format("[SDB] 파일을 복사 할 수 없습니다.\n[{0}]=>[{1}]", orgSource.Trim(), orgDest.Trim()));
		}
		/// <summary>
		/// 지정한 경로의 폴더를 삭제합니다.
		/// </summary>
		/// <param name="path">삭제할 폴더명</param>
		/// <param name="opt">예비옵션</param>
		/// <param name="errCode">에러 코드</param>
		unsafe public bool ServerFolderDelete(string path, int opt, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref path);
			sbyte* sErrMsg = null;
			int rErrCode = 0;
			int mark = 0;
			byte[] bpath = Encoding.UTF8.GetBytes(path);

			fixed (byte* p_bpath = &(bpath[0]))
			{
				mark = lib.ServerFolderDelete((sbyte*)p_bpath, opt, &rErrCode, &sErrMsg);
			}

			errCode = rErrCode;
			// Here the message is read with the ANSI sbyte* constructor, not UTF-8, unlike DbOpen
			// and DbClose.
			errMsg = new String(sErrMsg);

			if (mark == 1)
				return true;
			return false;
		}

		/// <summary>
		/// 파일을 삭제 합니다.
		/// </summary>
		/// <param name="fileName">삭제 대상 파일명</param>
		/// <param name="errCode">에러 코드</param>
		unsafe public void ServerFileDelete(string fileName, ref int errCode)
		{
			string orgFileName = fileName;

			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref fileName);

			int rErrCode = 0;
			int mark = 0;
			byte[] bfileName = Encoding.UTF8.GetBytes(fileName);
			fixed (byte* p_bfileName = &(bfileName[0]))
			{
				mark = lib.ServerFileDelete((sbyte*)p_bfileName, &rErrCode);
			}
			errCode = rErrCode;
			if (mark != 1)
				throw new DzDBException(1, String.Format("[SDB] 파일을 삭제 할 수 없습니다.\n[{0}]", orgFileName));
		}

		/// <summary>
		/// 요청한 fileName에 접근중인 user수를 반환한다.
		/// </summary>
		unsafe public int ServerConnectedUser(string fileName, ref int errCode)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref fileName);
			int rErrCode = 0;
			int users = 0;
			byte[] bfileName = Encoding.UTF8.GetBytes(fileName);
			fixed (byte* p_bfileName = &(bfileName[0]))
			{
				users = lib.ServerConnectedUser((sbyte*)p_bfileName, &rErrCode);
			}
			errCode = rErrCode;
			return users;
		}

		#region II 사용안함
		/// <summary>
		/// 요청한 fileName에 접속한 모든 Client socket을 강제로 종료시킨다.
		/// </summary>
		unsafe public void ServerDisConnectDbAllUser(string fileName, ref int errCode)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref fileName);
			int rErrCode = 0;
			int ret = 0;
			byte[] bfileName = Encoding.UTF8.GetBytes(fileName);
			fixed (byte* p_bfileName = &(bfileName[0]))
			{
				ret = lib.ServerDisConnectDbAllUser((sbyte*)p_bfileName, &rErrCode);
			}
			// The return value is read but never used. Only errCode reports the outcome.
			errCode = rErrCode;
		}
		#endregion

		/// <summary>
		/// 지정한 제품군 Root에서의 트리 구조를 반환한다.
		/// </summary>
		/// <param name="engName256">제품군명</param>
		/// <param name="path">DB의 FullPath</param>
		/// <param name="errCode">에러 코드</param>
		unsafe public string GetServerPathTree(string engName256, string path, bool IsSubDirectory, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.ENGNAME, ref engName256);
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref path);

			byte[] bEngName = Encoding.UTF8.GetBytes(engName256);
			byte[] bPath = Encoding.UTF8.GetBytes(path);
			sbyte* str = null;
			sbyte* sErrMsg = null;
			int rErrCode = 0;
			fixed (byte* p_bEngName = &(bEngName[0]))
			{
				fixed (byte* p_bPath = &(bPath[0]))
				{
					// The bool is sent as 1 or 0 because the native call takes an int.
					str = lib.ServerFolderTree((sbyte*)p_bEngName, (sbyte*)p_bPath, (IsSubDirectory == true ? 1 : 0), &rErrCode, &sErrMsg);
				}
			}
			errCode = rErrCode;
			errMsg = new String(sErrMsg);
			int len = lstrlen(str);
			return new String(str, 0, len, Encoding.UTF8);
		}

		/// <summary>
		/// 지정한 파일에 대한 정보를 반환한다.
		/// </summary>
		/// <param name="path">파일경로</param>
		unsafe public string GetServerFileInfo(string path, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref path);
			byte[] bPath = Encoding.UTF8.GetBytes(path);
			sbyte* sErrMsg = null;
			int rErrCode = 0;
			sbyte* sfntName = null;
			sbyte* sCompanyName = null;
			sbyte* sBitmap = null;
			int sizeX = 0;
			int sizeY = 0;
			fixed (byte* p_bPath = &(bPath[0]))
			{
				lib.ServerFileInfo((sbyte*)p_bPath, &sfntName, &sCompanyName, &sBitmap, &sizeX, &sizeY, &rErrCode, &sErrMsg);
			}
			errCode = rErrCode;
			errMsg = new String(sErrMsg);
			StringBuilder strBld = new StringBuilder();
			// The info string is built only when there is no error. It has the form
			// "<font><company><bitmap><x><y>", for example "<A><B><C><16><16>", and is empty on
			// failure.
			if (errCode == 0 && String.IsNullOrEmpty(errMsg))
			{
				string strFntName = new String(sfntName);
				string strCompanyName = new String(sCompanyName);
				string strBitmap = new String(sBitmap);
				strBld.Append("<" + strFntName + ">");
				strBld.Append("<" + strCompanyName + ">");
				strBld.Append("<" + strBitmap + ">");
				strBld.Append("<" + sizeX.ToString() + ">");
				strBld.Append("<" + sizeY.ToString() + ">");
			}
			return strBld.ToString();
		}
		/// <summary>
		/// 현재 수행중인 DBMS서버를 중단한다.
		/// </summary>
		/// <param name="errCode">에러 코드</param>
		unsafe public bool ServerKill(ref int errCode)
		{
			int rErrCode = 0;
			bool ret = false;
			// The return value of the kill call is ignored. Success means only that errCode stayed
			// at zero.
			lib.ServerKill(&rErrCode);
			errCode = rErrCode;
			StringBuilder strBld = new StringBuilder();
			if (errCode == 0)
			{				
				ret = true;
			}
			return ret;
		}
		/// <summary>
		/// DBMS 서버를 강제로 중단한다.
		/// </summary>
		/// <param name="errCode">에러 코드</param>
		unsafe public bool ServerForcedKill(ref int errCode)
		{
			int rErrCode = 0;
			bool ret = false;
			lib.ServerForcedKill(&rErrCode);
			errCode = rErrCode;
			if (errCode == 0)
			{
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// 서버가 떠있는 곳에서 프로세스를 실행시키거나 종료시킬 수 있다.
		/// </summary>
		/// <param name="cmd">프로세스 실행시 실행할 명령어를 입력시켜줌</param>
		/// <param name="errCode">실패시 에러 코드 반환</param>
		/// <returns>성공한 경우 true, 실패한 경우 false 반환</returns>
		unsafe public bool ServerExecuteProcess(string cmd, ref int errCode)
		{
			int rErrCode = 0;
			byte[] bCmd = Encoding.UTF8.GetBytes(cmd);
			int rValue = 0;
			fixed (byte* p_bCmd = &(bCmd[0]))
			{
				rValue = lib.ServerExecuteProcess((sbyte*)p_bCmd, &rErrCode);
			}
			errCode = rErrCode;
			// A return of 0 counts as failure even when errCode is zero.
			if (rValue == 0 || errCode != 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 요청한 FileNam에 대해 접속자 정보를 반환한다.
		/// </summary>
		unsafe public string ServerConnInfo(string dbPath256, ref int errCode, ref string errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref dbPath256);
			byte[] bdbPath = Encoding.UTF8.GetBytes(dbPath256);
			sbyte* sErrMsg = null;
			sbyte* sConnInfo = null;
			int rErrCode = 0;
			fixed (byte* p_bdbPath = &(bdbPath[0]))
			{
				sConnInfo = lib.ServerConnInfo((sbyte*)p_bdbPath, &rErrCode, &sErrMsg);
			}
			errCode = rErrCode;
			int len = lstrlen(sErrMsg);
			errMsg = new String(sErrMsg, 0, len, Encoding.UTF8);
			len = lstrlen(sConnInfo);
			return new String(sConnInfo, 0, len, Encoding.UTF8);
		}

		/// <summary>
		/// path를 lock 합니다.
		/// </summary>
		unsafe public bool DbLock(string path, Int32 opt, ref Int32 errCode, ref String errMsg)
		{
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref path);
			sbyte* sErrMsg = null;
			int rErrCode = 0;
			int ret = 0;
			byte[] bfilName = Encoding.UTF8.GetBytes(path);
			fixed (byte* p_bfilName = &(bfilName[0]))
			{
				ret = lib.DbLock((sbyte*)p_bfilName, opt, &rErrCode, &sErrMsg);
			}
			errCode = rErrCode;
			errMsg = new String(sErrMsg);
			if (ret == 1)
				return true;
			return false;
		}
		/// <summary>
		/// DbLock() 호출시 lock 하였던 path를 unlock 합니다.
		/// </summary>
		unsafe public bool DbUnlock(string path, ref Int32 errCode, ref String errMsg)
		{
			sbyte* sErrMsg = null;
			int rErrCode = 0;
			int ret = 0;
			// Unlike the other methods, the output variables are declared before the path is
			// resized. The order has no effect on the result.
			DzDBPacketWriter.GetItem(DzDBPacketLength.DBPATH, ref path);
			byte[] bfileName = Encoding.UTF8.GetBytes(path);
			fixed (byte* p_bfileName = &(bfileName[0]))
			{
				ret = lib.DbUnlock((sbyte*)p_bfileName, &rErrCode, &sErrMsg);
			}
			errCode = rErrCode;
			errMsg = new String(sErrMsg);
			if (ret == 1)
				return true;
			return false;
		}
		#endregion
	}
}
