using System.Collections.Specialized;
using System.Security.Cryptography;

namespace Melralia.DBMS.Provider
{
    using System;

    /// <summary>
    /// Caches one inner connection for each "ip::port" key. The most recently returned connection
    /// sits at index 0. Every access to the dictionary here is done under a lock on it.
    /// </summary>
    internal sealed class DzDBServerInfoPool
    {
        private const int _fixedCount = 50;
        private const int _removeCount = 20;
        // remote server inner connection pool
        private OrderedDictionary _serverPools;

        public DzDBServerInfoPool()
        {
            this._serverPools = new OrderedDictionary();
        }

        /// <summary>
        /// <para>기식되어 있는 IP와 PORT정보를 검색 후 일치하는 Inner 객체를 반환 한다.</para>
        /// <para>Inner의 인스턴스 생성전에 NotUsedRemove()로 Pool의 객체 수를 확인 한다.</para> 
        /// <para>검색 된 객체가　0번 인덱스에 생성되며 또한 0번 인덱스에 위치 된다. </para>
        /// </summary>
        internal DzDBInnerConnection Add( string ip, int port )
        {
            // Runs before the lock is taken, so the capacity check and the insert are separate
            // critical sections.
            NotUsedRemove();
            string key = string.Format( "{0}::{1}", ip, port );
            DzDBInnerConnection inner = null;

            lock( _serverPools )
            {
                if( this._serverPools.Contains( key ) )
                    inner = this._serverPools[key] as DzDBInnerConnection;
                else
                    inner = new DzDBInnerConnection( ip, port );
                // Either reorders a live cached entry to the front, or connects a new or stale
                // one.
                this.Add( key, inner );
            }

            return inner;
        }

        /// <summary>
        /// 검색 된 객체가 Connected인 상태가 아니면 Remote Connect 되어 있는지 확인 후 접속되지 않은 상태이면 재접속 한다.
        /// Connected 상태인 객체는 0번 인덱스에 생성되면 기존 동일한 객체의 경우 리스트에서 제거 한다.
        /// </summary>
        private void Add( string key, DzDBInnerConnection inner )
        {
            if( !inner.InnerConnected )
                // IP와 Port로 InnerConnection 접속.
                inner.Connect();

            // If Connect did not succeed, the connection is not inserted. The caller still
            // receives the unconnected object.
            if( inner.InnerConnected )
            {
                // 객체가 IsConnect 인경우 기존 존재하는 동일한 객체 삭제.
                this._serverPools.Remove( key );
                this._serverPools.Insert( 0, key, inner );
            }
        }

        /// <summary>
        /// Pool의 객체 수가 50개에 도달하면 객체를 제거하며, 그래도 50개이면 예외를 발생 한다.
        /// </summary>
        private void NotUsedRemove()
        {
            string key = string.Empty;
            DzDBInnerConnection inner = null;

            lock( this._serverPools )
            {
                // Trimming is considered only when the count is exactly 50. The exception below
                // fires if the count is still 50 afterwards.
                if( _fixedCount == this._serverPools.Count )
                {
                    for( int i = _fixedCount-1; i > (_fixedCount - _removeCount)-1; i-- )
                    {
                        inner = this._serverPools[i] as DzDBInnerConnection;
                        if( inner != null )
                            inner.Dispose();
                        this._serverPools.RemoveAt( i );
                    }
                    if( _fixedCount == this._serverPools.Count )
                        throw new DzDBException( 1, string.Format( "[SDB] Connection Pool을 {0}개를 초과하여 생성할 수 없습니다.", _fixedCount ) );
                }
            }
        }

        /// <summary>
        /// <para>조건절에 일치하는 키로 생성된 객체를 검색하여 존재할 경우 inner의 Dispose() 메서드로 Remoteserver에 socket을 종료 한다.</para>
        /// </summary>
        internal void ClearServer( string key )
        {
            DzDBInnerConnection inner = null;

            lock( _serverPools )
            {
                // An unknown key does nothing.
                if( this._serverPools.Contains( key ) )
                {
                    inner = this._serverPools[key] as DzDBInnerConnection;
                    if( inner != null )
                        inner.Dispose();
                    this._serverPools.Remove( key );
                }
            }
        }

        /// <summary>
        /// 생성된 pool의 Dispose() 메서드를 호출 후 pool을 재 생성 한다.
        /// </summary>
        internal void ClearAllServer()
        {
            DzDBInnerConnection inner = null;

            lock( _serverPools )
            {
                for( int i = 0; i < _serverPools.Count; i++ )
                {
                    inner = _serverPools[i] as DzDBInnerConnection;
                    if( inner != null )
                        inner.Dispose();
                }
                // The entries are disposed first and then dropped by swapping in a new dictionary,
                // rather than by removing them one by one.
                this._serverPools = new OrderedDictionary();
            }
        }
    }
}
