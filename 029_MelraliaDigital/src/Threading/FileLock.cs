/*
 * Provides a named lock kept under the system folder's Mutex subfolder, which SmartMutex uses when
 * OS mutexes are turned off. The constructors check the name and build the lock path. WaitOne
 * returns false, and Release, Close and Dispose do nothing.
 */
using System;
using System.IO;
using System.Threading;
using Melralia.Digital.Diagnostics;

namespace Melralia.Digital.Threading {
    public class FileLock : IDisposable {
        /// <summary>
        /// A shared throwaway target for the out parameter of the overloads that ignore createdNew.
        /// </summary>
        private static bool m_bDummyBool;
        private readonly string m_strPath;
        private readonly FileStream m_FileStream;

        /// <summary>
        /// An unnamed lock takes a fresh GUID in "N" format (32 hex digits, no hyphens) as its
        /// name, so each instance gets its own path.
        /// </summary>
        public FileLock()
            : this(false, Guid.NewGuid().ToString("N"), out m_bDummyBool) {
        }

        public FileLock(bool initiallyOwned)
            : this(initiallyOwned, Guid.NewGuid().ToString("N"), out m_bDummyBool) {
        }

        public FileLock(bool initiallyOwned, string name)
            : this(initiallyOwned, name, out m_bDummyBool) {
        }

        public FileLock(bool initiallyOwned, string name, out bool createdNew) {
            if (string.IsNullOrEmpty(name)) {
                throw new ArgumentException("이름이 지정되지 않았습니다.", "name");
            }
            createdNew = false;
            m_strPath = Path.Combine(EnvironmentHelper.SystemFolderPath, @"Mutex\" + name);
        }

        protected virtual void Dispose(bool disposing) {
        }

        public bool WaitOne(int millisecondsTimeout, bool exitContext) {
            return false;
        }

        public static FileLock OpenExisting(string name) {
            return new FileLock(false, name);
        }

        public void Release() {
        }

        public void Close() {
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
