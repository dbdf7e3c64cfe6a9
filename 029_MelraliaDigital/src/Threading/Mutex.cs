/*
 * Holds a named cross-process lock for as long as the object lives. The constructor blocks until
 * it owns a SmartMutex, or throws, and Dispose releases that SmartMutex, so callers can hold the
 * lock in a using block. A name starting with Global\ also takes a nested Mutex on the same name
 * without the prefix, and Dispose releases that inner lock first. When a Log.Enable marker file
 * exists, Try, Enter and Leave events carry the caller's context through the dispatch queue to a
 * handler that writes or deletes one log file per name, thread, process, day and user.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security;
using System.Security.AccessControl;
using System.Threading;
using Melralia.Digital.Diagnostics;
using Melralia.Exceptions;

namespace Melralia.Digital.Threading {
    public class Mutex : IDisposable {
        const string m_strGlobalKeyword = @"Global\";
        /// <summary>
        /// Counts, for each log file path, the Enter events not yet matched by a Leave.
        /// </summary>
        static readonly IDictionary<string, int> m_ReferenceCounts = new Dictionary<string, int>();
        string m_strName;
        SmartMutex m_Mutex;
        Mutex m_LocalMutex;
        int m_nTimeout;
        bool m_bOwned;
        bool m_bDisposed;
        Context m_Context;

        static readonly string m_strLogFolderPath;
        /// <summary>
        /// Decided once per process by the marker file. When it is false, no Context is captured
        /// and nothing is enqueued.
        /// </summary>
        static readonly bool m_bLogEnabled;

        /// <summary>
        /// A snapshot of the caller taken at construction and sent as the value of every queue
        /// item, so the handler can name the log file and write out the stack trace.
        /// </summary>
        class Context {
            public Context(string strName, int nProcessID, string strProcessName, int nThreadID, string strThreadName, string strCallStack) {
                this.Name = strName;
                this.ProcessID = nProcessID;
                this.ProcessName = strProcessName;
                this.ThreadID = nThreadID;
                this.ThreadName = strThreadName;
                this.CallStack = strCallStack;
            }
            public string Name {
                get;
                private set;
            }
            public int ProcessID {
                get;
                private set;
            }
            public string ProcessName {
                get;
                private set;
            }
            public int ThreadID {
                get;
                private set;
            }
            public string ThreadName {
                get;
                private set;
            }
            public string CallStack {
                get;
                private set;
            }
        }

        /// <summary>
        /// The handler is subscribed only here, under the same flag, so it never runs with a null
        /// log folder path.
        /// </summary>
        static Mutex() {
            m_bLogEnabled = File.Exists(Path.Combine(EnvironmentHelper.SystemFolderPath, @"Mutex\Log.Enable"));

            if (m_bLogEnabled) {
                m_strLogFolderPath = Path.Combine(EnvironmentHelper.SystemFolderPath, @"Mutex\Log");
                DispatchQueueManager.Queue.OnDequeued += new EventHandler<DequeuedEventArgs<NameValue>>(DispatchQueue_OnDequeued);
            }
        }

        /// <summary>
        /// Set after the first log file is deleted, so the folder clean-up runs at most once per
        /// process.
        /// </summary>
        static bool m_b오래된파일정리됨;
        static void DispatchQueue_OnDequeued(object sender, DequeuedEventArgs<NameValue> e) {
            var strName = e.Item.Name;

            // Items with any other name belong to other subscribers and are left unhandled.
            if (false == "79145D8D-2649-42E0-AABD-505FDD24B92C_Try".Equals(strName) && false == "79145D8D-2649-42E0-AABD-505FDD24B92C_Enter".Equals(strName) && false == "79145D8D-2649-42E0-AABD-505FDD24B92C_Leave".Equals(strName)) {
                return;
            }

            e.Handled = true;

            var context = e.Item.Value as Context;
            if (context == null) {
                return;
            }

            // Backslashes are removed from the name. For "Global\Foo" on thread 5 in process 1200,
            // the file name starts "GlobalFoo@5@1200_", followed by the process name, the day as
            // yyyyMMdd and the user name.
            var strPath = Path.Combine(m_strLogFolderPath, string.Format("{0}@{1}@{2}_{3}_{4}_{5}.mutex", context.Name.Replace("\\", null), context.ThreadID, context.ProcessID, context.ProcessName, DateTime.Now.ToString("yyyyMMdd"), Environment.UserName));
            if ("79145D8D-2649-42E0-AABD-505FDD24B92C_Try".Equals(strName)) {
                var nReferenceCount = 0;

                // Try never changes the count. It only records a new path with a count of 0.
                if (false == m_ReferenceCounts.TryGetValue(strPath, out nReferenceCount)) {
                    m_ReferenceCounts.Add(strPath, nReferenceCount);
                }
                else {
                    m_ReferenceCounts[strPath] = nReferenceCount;
                }

                // Writes the Try file only when no Enter is open on this path, so an open Enter
                // record is not overwritten.
                if (nReferenceCount == 0) {
                    var strFolderPath = Path.GetDirectoryName(strPath);
                    if (Directory.Exists(strFolderPath) == false) {
                        Directory.CreateDirectory(strFolderPath);
                    }
                    File.WriteAllText(strPath, string.Format("이름 : {1}{0}상태 : Try{0}{0}{2}{0}--------------------------------------------------{0}", Environment.NewLine, context.Name, context.CallStack));
                }
            }
            else if ("79145D8D-2649-42E0-AABD-505FDD24B92C_Enter".Equals(strName)) {
                // The constructor always enqueues Try before Enter, and Try adds the path that
                // this indexer reads.
                var nValue = m_ReferenceCounts[strPath];
                m_ReferenceCounts[strPath] = ++nValue;

                // Going from 0 to 1 replaces the Try record with an Enter record. Deeper nesting
                // on the same path writes nothing.
                if (nValue == 1) {
                    var strFolderPath = Path.GetDirectoryName(strPath);
                    if (Directory.Exists(strFolderPath) == false) {
                        Directory.CreateDirectory(strFolderPath);
                    }
                    File.WriteAllText(strPath, string.Format("이름 : {1}{0}상태 : Enter{0}{0}{2}{0}--------------------------------------------------{0}", Environment.NewLine, context.Name, context.CallStack));
                    return;
                }
            }
            else if ("79145D8D-2649-42E0-AABD-505FDD24B92C_Leave".Equals(strName)) {
                var nValue = m_ReferenceCounts[strPath];
                m_ReferenceCounts[strPath] = --nValue;

                // Deleted when the last open Enter on this path is matched, so a leftover file
                // points to a lock still held or a Try that never entered.
                if (nValue == 0) {
                    File.Delete(strPath);

                    if (false == m_b오래된파일정리됨) {
                        OldestFileCleaner.CleanFolder(Path.GetDirectoryName(strPath));
                        m_b오래된파일정리됨 = true;
                    }
                }
            }
        }

        /// <summary>
        /// Adds Global\ unless the name is null, empty or already prefixed: "Foo" gives
        /// "Global\Foo", and "Global\Foo" comes back unchanged.
        /// </summary>
        public static string GetGlobalName(string strName) {
            if (string.IsNullOrEmpty(strName) == false && strName.StartsWith(m_strGlobalKeyword) == false) {
                strName = m_strGlobalKeyword + strName;
            }
            return strName;
        }

        public Mutex(string name)
            : this(name, Timeout.Infinite, true) {
        }

        public Mutex(string name, int nTimeout) 
            : this(name, nTimeout, true) {
        }

        internal Mutex(string name, int nTimeout, bool bLog) {
            {
                // Names longer than 260 characters are cut to their first 260.
                if (name.Length > 260) {
                    name = name.Remove(260);
                }
            }

            m_strName = name;
            m_nTimeout = nTimeout;
            m_Mutex = new SmartMutex(false, m_strName);

            if (m_bLogEnabled) {
                var process = Process.GetCurrentProcess();
                var thread = Thread.CurrentThread;

                m_Context = new Context(m_strName, process.Id, Path.GetFileNameWithoutExtension(EnvironmentHelper.ProcessFileName), thread.ManagedThreadId, thread.Name, Environment.StackTrace);
            }
            if (m_bLogEnabled) {
                DispatchQueueManager.Queue.Enqueue(new NameValue("79145D8D-2649-42E0-AABD-505FDD24B92C_Try", m_Context));
            }

            try {
                m_bOwned = m_Mutex.WaitOne(m_nTimeout, true);
            }
            catch (AbandonedMutexException) {
                m_bOwned = true;
            }

            if (m_bOwned) {
                if (m_bLogEnabled) {
                    DispatchQueueManager.Queue.Enqueue(new NameValue("79145D8D-2649-42E0-AABD-505FDD24B92C_Enter", m_Context));
                }

                // The nested lock is another instance of this class, so it repeats the wait, the
                // logging and the timeout on the unprefixed name.
                if (name.StartsWith(m_strGlobalKeyword)) {
                    try {
                        m_LocalMutex = new Mutex(name.Substring(m_strGlobalKeyword.Length), m_nTimeout, bLog);
                    }
                    catch {
                        // If the inner lock cannot be taken, the global lock already owned is
                        // released before the exception propagates.
                        Dispose();
                        throw;
                    }
                }
            }
            else {
                throw new MutexException(string.Format("뮤텍스를 소유하지 못하였습니다. 뮤텍스={0}, 대기시간(밀리초)={1}", m_strName, m_nTimeout));
            }
        }

        protected virtual void Dispose(bool disposing) {
            if (m_bDisposed) {
                return;
            }

            m_bDisposed = true;

            if (disposing) {
                try {
                    if (m_LocalMutex != null) {
                        m_LocalMutex.Dispose();
                    }
                }
                finally {
                    // Runs in finally, so the outer lock is released and closed even when
                    // disposing the inner one throws.
                    if (m_Mutex != null) {
                        if (m_bOwned) {
                            m_Mutex.ReleaseMutex();
                            m_bOwned = false;

                            // Leave is enqueued only after an owned lock is released, matching the
                            // Enter posted by the constructor.
                            if (m_bLogEnabled) {
                                DispatchQueueManager.Queue.Enqueue(new NameValue("79145D8D-2649-42E0-AABD-505FDD24B92C_Leave", m_Context));
                            }
                        }

                        m_Mutex.Close();
                    }
                }
            }
        }

        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
