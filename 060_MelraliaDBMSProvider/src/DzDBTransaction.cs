using System;
using System.Data;
using System.Data.Common;
using System.Threading;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Melralia DB 트랜잭션 처리 기능 구현
    /// </summary>
    public class DzDBTransaction : DbTransaction
    {
        /// <summary>
        /// DB 연결
        /// </summary>
        private DzDBConnection _conn;

        /// <summary>
        /// 트랜잭션 격리수준 반환
        /// </summary>
        private IsolationLevel _level;

        /// <summary>
        /// 연결 유효성 검사 체크하고 유효하지 않을때 예외 발생 모드
        /// </summary>
        private const bool THROW_EXCEPTION_SET = true;

        /// <summary>
        /// 트랜잭션 시작 버전
        /// </summary>
        private Int64 _version;

        /// <summary>
        /// 삭제 여부를 지정하는 변수.
        /// </summary>
        private bool disposed = false;

        /// <summary>
        /// DB 커넥션 연결
        /// </summary>
        /// <param name="conn">DB 연결</param>
        public DzDBTransaction(DzDBConnection conn)
        {
            _conn  = conn;
            _level = IsolationLevel.ReadCommitted;

            try
            {
                using (IDbCommand cmd = _conn.CreateCommand())
                {
                    // The transaction starts on the server as the constructor runs, and any
                    // failure propagates to the caller.
                    cmd.CommandText = "BEGIN";
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// DB 커넥션 연결
        /// </summary>
        /// <param name="conn">DB 연결</param>
        /// <param name="deferredLock">뮤텍스(mutex) 연결 플랙</param>
        public DzDBTransaction(DzDBConnection conn, bool deferredLock)
        {
            _conn  = conn;
            _level = deferredLock ? IsolationLevel.ReadCommitted : IsolationLevel.Serializable;

            try
            {
                using (IDbCommand cmd = _conn.CreateCommand())
                {
                    // When deferredLock is false, "BEGIN IMMEDIATE" is sent and the level is
                    // reported as Serializable; otherwise a plain "BEGIN" is sent with
                    // ReadCommitted.
                    if (!deferredLock)
                        cmd.CommandText = "BEGIN IMMEDIATE";
                    else
                        cmd.CommandText = "BEGIN";

                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 연결 초기화(BEGIN)
        /// </summary>
        /// <param name="conn">DB 연결</param>
        public DzDBTransaction(IDbConnection conn)
        {
            // The cast throws InvalidCastException for any connection that is not a
            // DzDBConnection.
            _conn  = (DzDBConnection)conn;
            _level = IsolationLevel.ReadCommitted;

            try
            {
                using (IDbCommand cmd = _conn.CreateCommand())
                {
                    cmd.CommandText = "BEGIN";
                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 연결 초기화(BEGIN)
        /// </summary>
        /// <param name="conn">DB 연결</param>
        /// <param name="deferredLock">뮤텍스(mutex) 연결 플랙</param>
        public DzDBTransaction(IDbConnection conn, bool deferredLock)
        {
            _conn  = (DzDBConnection)conn;
            _level = deferredLock ? IsolationLevel.ReadCommitted : IsolationLevel.Serializable;

            try
            {
                using (IDbCommand cmd = _conn.CreateCommand())
                {
                    if (!deferredLock)
                    {
                        cmd.CommandText = "BEGIN IMMEDIATE";
                    }
                    else
                    {
                        cmd.CommandText = "BEGIN";
                    }

                    cmd.ExecuteNonQuery();
                }
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 트랜잭션 연결의 유효성을 체크한다.
        /// </summary>
        /// <param name="throwError">유효하지 않으면 예외 발생 허용 여부</param>
        /// <returns>트랜잭션 연결의 유효성 여부</returns>
        private bool IsValid(bool throwError)
        {
            if (_conn == null)
            {
                if (throwError)
                    throw new DzDBException(1, "[SDB] No connection associated with this transaction");
                return false;
            }
            else if (_conn.State != ConnectionState.Open)
            {
                if (throwError)
                    throw new DzDBException(1, "[SDB] Connection was closed");
                return false;
            }

            return true;
        }

        /// <summary>
        /// 트랜잭션으로 들어간 데이터를 롤백한다.
        /// </summary>
        private void IssueRollback()
        {
            // The exchange sets _conn to null before ROLLBACK runs, so a second rollback or a
            // later Dispose sends nothing, even if this ROLLBACK throws.
            IDbConnection cnn = Interlocked.Exchange(ref _conn, null);

            if (cnn != null)
            {
                using (IDbCommand cmd = cnn.CreateCommand())
                {
                    cmd.CommandText = "ROLLBACK";
                    cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Commit a transaction
        /// </summary>
        public override void Commit()
        {
            // Commit needs an open connection. If COMMIT throws, Clear is skipped and the
            // transaction keeps its connection, so Dispose will then send ROLLBACK.
            IsValid(THROW_EXCEPTION_SET);

            using (IDbCommand cmd = _conn.CreateCommand())
            {
                cmd.CommandText = "COMMIT";  

                cmd.ExecuteNonQuery();
            }

            Clear();
        }

        /// <summary>
        /// Roll back a transaction 
        /// </summary>
        public override void Rollback()
        {
            IsValid(THROW_EXCEPTION_SET);

            IssueRollback();

            Clear();
        }

        /// <summary>
        /// 트랜잭션의 내부 변수 초기화 작업
        /// </summary>
        private void Clear()
        {
            if (_conn != null)
                _conn = null;

            _version = 0;
        }

        /// <summary>
        /// Checks the Melralia database transaction for IsDisposed and if it is true, report an error.
        /// </summary>
        [System.Diagnostics.Conditional("CHECK_STATE")]
        private void CheckDisposed()
        {
            if (disposed)
                throw new DzDBException(1, "[SDB] The innerconnection is disposed");
        }

        /// <summary>
        /// Releases the unmanaged resources used by DzDBTransaction and 
        /// optionally releases the managed resources
        /// </summary>
        /// <param name="disposing">
        /// <list type="bullet">
        ///     <item>
        ///         <term>true</term>
        ///         <description>To release resources</description>
        ///     </item>
        ///     <item>
        ///         <term>false</term>
        ///         <description>To releases only unmanaged resources</description>
        ///     </item>
        /// </list>
        /// </param>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(true);

            // Disposing a transaction that was neither committed nor rolled back sends ROLLBACK,
            // but only while the connection is still open.
            if (IsValid(false))
                IssueRollback();

            try
            {
                Clear();
            }
            finally
            {
                GC.SuppressFinalize(this);

                disposed = true;
            }
        }

        /// <summary>
        /// Gets the Melralia database connection for the transaction
        /// </summary>
        public new DzDBConnection Connection
        {
            get
            {
                // This returns null after Commit, Rollback or Dispose.
                return _conn;
            }
        }

        /// <summary>
        /// Gets the Melralia database connection for the transaction
        /// </summary>
        protected override DbConnection DbConnection
        {
            get
            {
                return _conn;
            }
        }

        public override IsolationLevel IsolationLevel
        {
            get { return _level; }
        }
    }
}
