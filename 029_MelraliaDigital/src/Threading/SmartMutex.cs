/*
 * Offers one lock API over two backends, chosen once per process. The first is a named OS mutex
 * with an access rule for the current user. The second is a FileLock, used when a Global.Disable
 * marker file exists under the system folder's Mutex subfolder. Each instance method forwards to
 * whichever backend that choice selects.
 */
using System;
using System.IO;
using System.Security.AccessControl;
using System.Threading;
using Melralia.Digital.Diagnostics;

namespace Melralia.Digital.Threading {
    public class SmartMutex : IDisposable {
        /// <summary>
        /// Static and read once, so creating or deleting the marker file takes effect only in a new
        /// process.
        /// </summary>
        static readonly bool m_bUseFileLock = File.Exists(Path.Combine(EnvironmentHelper.SystemFolderPath, @"Mutex\Global.Disable"));
        private static bool m_bDummyBool;
        readonly System.Threading.Mutex m_Mutex;
        readonly FileLock m_FileLock;

        /// <summary>
        /// A null name gives an unnamed OS mutex, but with the FileLock backend the same null name
        /// makes FileLock throw ArgumentException.
        /// </summary>
        public SmartMutex()
            : this(false, null, out m_bDummyBool) {
        }

        public SmartMutex(bool initiallyOwned)
            : this(initiallyOwned, null, out m_bDummyBool) {
        }

        public SmartMutex(bool initiallyOwned, string name)
            : this(initiallyOwned, name, out m_bDummyBool) {
        }

        public SmartMutex(bool initiallyOwned, string name, out bool createdNew) {
            if (!m_bUseFileLock) {
                var userName = string.Format(@"{0}\{1}", Environment.UserDomainName, Environment.UserName);
                var mutexSecurity = new MutexSecurity();
                var accessRule = new MutexAccessRule(userName, MutexRights.Modify | MutexRights.Synchronize, AccessControlType.Allow);
                try {
                    mutexSecurity.AddAccessRule(accessRule);
                }
                catch (System.Security.Principal.IdentityNotMappedException) {
                    // Mono cannot map Windows accounts; there the mutex takes the default access.
                    mutexSecurity = null;
                }
                m_Mutex = new System.Threading.Mutex(initiallyOwned, name, out createdNew, mutexSecurity);
            }
            else {
                // FileLock always sets createdNew to false.
                m_FileLock = new FileLock(initiallyOwned, name, out createdNew);
            }
        }

        /// <summary>
        /// Wraps a handle returned by OpenExisting.
        /// </summary>
        private SmartMutex(System.Threading.Mutex mutex) {
            m_Mutex = mutex;
        }

        private SmartMutex(FileLock fileLock) {
            m_FileLock = fileLock;
        }

        /// <summary>
        /// Disposes whichever backend is set, since only one of the two fields is assigned.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                if (m_Mutex != null) {
                    m_Mutex.Dispose();
                }
                if (m_FileLock != null) {
                    m_FileLock.Dispose();
                }
            }
        }

        /// <summary>
        /// Branches on the static flag rather than on which field is non-null. Every construction
        /// path in this class fills the field that matches the flag.
        /// </summary>
        public bool WaitOne(int millisecondsTimeout, bool exitContext) {
            if (!m_bUseFileLock) {
                return m_Mutex.WaitOne(millisecondsTimeout, exitContext);
            }
            return m_FileLock.WaitOne(millisecondsTimeout, exitContext);
        }

        public static SmartMutex OpenExisting(string name) {
            if (!m_bUseFileLock) {
                return new SmartMutex(System.Threading.Mutex.OpenExisting(name));
            }
            return new SmartMutex(FileLock.OpenExisting(name));
        }

        public void ReleaseMutex() {
            if (!m_bUseFileLock) {
                m_Mutex.ReleaseMutex();
                return;
            }
            m_FileLock.Release();
        }

        public void Close() {
            if (!m_bUseFileLock) {
                m_Mutex.Close();
                return;
            }
            m_FileLock.Close();
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
