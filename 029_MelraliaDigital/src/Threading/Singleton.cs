/*
 * Claims a named ID for one holder: the constructor creates a SmartMutex named by it and throws
 * SingletonException if createdNew comes back false, and Dispose releases and closes that mutex.
 */
using System;

namespace Melralia.Digital.Threading
{
    public class Singleton : IDisposable
    {
        private readonly SmartMutex  m_Mutex;
        private bool m_bDisposed;

        public Singleton( string strID )
        {
            // A 300-character ID is cut to its first 260 characters.
            if (strID.Length > 260)
                strID = strID.Remove(260);
            bool createdNew;

            this.m_Mutex = new SmartMutex(true, strID, out createdNew);
            if (!createdNew)
            {
                // Closed before throwing, since a failed constructor hands the caller no object to
                // Dispose.
                this.m_Mutex.Close();
                this.m_Mutex = null;
                
                throw new Melralia.Exceptions.SingletonException(string.Format("'{0}'가 이미 존재합니다.", strID));
            }
        }

        protected virtual void Dispose(bool disposing)
        {
            // Repeat calls return here, so the release happens once.
            if (this.m_bDisposed) return;
            this.m_bDisposed = true;
            if (disposing && this.m_Mutex != null)
            {
                this.m_Mutex.ReleaseMutex();
                this.m_Mutex.Close();
            }
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
