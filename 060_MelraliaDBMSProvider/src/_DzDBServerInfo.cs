/*
 * Runs file, folder, process, lock and connection-info operations on a remote database server, and
 * holds the connection pooling and CSV export types the provider uses. Each public static method
 * of DzDBServerInfo gets an inner connection for the ip and port from a shared static pool and
 * makes one server call. When the call reports code 100, it drops that pool entry, waits 200 ms
 * and tries again, up to a fixed number of attempts. DzDBConnectionPool keeps up to 100 groups of
 * connections by key, ordered most recently added first. Each DzDBGroupConnectionPool holds up to
 * 10 connections and reuses one whose state is Closed before opening a new one. DzDBCSVWriter
 * turns tokenized server rows or a DataTable into separator-joined text with quoting and escaping.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.IO;

using System.Collections.Generic;
using System.Windows.Forms;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// Static entry points for server-side operations. Every method follows the same pattern: a
    /// retry loop over _pool.Add, code 100 read as a lost connection, and a CONNECTEDFAIL exception
    /// if the last attempt still ended with 100.
    /// </summary>
    public class DzDBServerInfo
    {
        /// <summary>
        /// Each attempt that fails or returns code 100 sleeps 200 ms, so one call can spend about
        /// 20 × 200 ms = 4 s sleeping before it gives up, plus the time spent connecting.
        /// </summary>
        private const int _max_retry = 20;  //1차 실패에 대한 재시도 횟수 

        /// <summary>
        /// Created once by the static constructor and shared by every thread and every server
        /// address that calls these methods.
        /// </summary>
        internal static DzDBServerInfoPool _pool = null;

        static DzDBServerInfo()
        { _pool = new DzDBServerInfoPool(); }


        /// <summary>
        /// Empties the whole server pool, so the next call for any address has to connect again.
        /// </summary>
        internal static void ClearAllServerInfo()
        { _pool.ClearAllServer(); }
        /// <summary>
        /// Builds the pool key as ip, "::" and port, so ip "dbhost" and port 7000 give
        /// "dbhost::7000". Every retry path below uses this to drop the entry after code 100, which
        /// forces a fresh connection on the next attempt.
        /// </summary>
        internal static void ClearServerInfo(string ip, int port)
        { _pool.ClearServer(string.Format("{0}::{1}", ip, port)); }


        /// <summary>
        /// Asks the server for its database root directory and always returns a non-empty string or
        /// throws.
        /// </summary>
        public static string GetServerDbRootDir(string ip, int port)
        {
            string result = string.Empty;
            int errCode = 0;
            for (int i = 0; i < _max_retry; i++)
            {
                // Called on every attempt, because a previous attempt may have cleared the entry.
                // The returned connection is usable only when InnerConnected is true.
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    result = innerConn.GetServerDbRootPath(ref errCode);

                    // Code 100 means the connection is treated as dead. Other nonzero codes are
                    // not checked here, and the loop ends with whatever result the server
                    // returned.
                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                // Reached only when the pool gave back an unconnected entry. errCode stays
                // unchanged, so after 20 such attempts the code 100 check below does not fire.
                System.Threading.Thread.Sleep(200);
            }

            // Only a run whose last attempt ended with code 100 reaches this exception. An earlier
            // 100 followed by success leaves errCode at the final call's value.
            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            // Also catches the case where no attempt connected at all, because result is then
            // still empty. Whitespace-only paths count as empty.
            if (result.Trim() == string.Empty)
                throw new DzDBException(DzDBErrMsgType.NOTEXISTSERVERROOT);

            return result;
        }

        /// <summary>
        /// Lists a server directory as lines of tag-like text, one line per entry, and descends
        /// into subdirectories when isSubDirectory is true.
        /// </summary>
        public static string GetServerPathTree(string ip, int port, string path, bool isSubDirectory)
        {
            int errCode = 0;
            string errStr = string.Empty;
            StringBuilder result = new StringBuilder();

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    string innerTree = innerConn.GetServerPathTree(string.Empty, path, isSubDirectory, ref errCode, ref errStr);
                    // Entries in the server reply are separated by the BEL character ("\a").
                    // RemoveEmptyEntries drops empty pieces, such as one after a trailing
                    // separator.
                    string[] innerPath = innerTree.Split(new string[] { "\a" }, StringSplitOptions.RemoveEmptyEntries);
                    for (int j = 0; j < innerPath.Length; j++)
                    {
                        // An entry containing a backslash becomes a tag made from everything after
                        // its first character, so "\Data" gives "<Data>". Any other entry is a
                        // file name and becomes "<F>name</F>".
                        if (innerPath[j].Contains("\\"))
                            result.AppendLine("<" + innerPath[j].Substring(1) + ">");
                        else if (innerPath[j].Contains("\\/"))
                            result.AppendLine("</" + innerPath[j].Substring(1) + ">");
                        else
                            result.AppendLine("<F>" + innerPath[j] + "</F>");
                    }

                    // The tree lines above are already appended before the error check. A retry
                    // after code 100 first discards them from the builder.
                    if (errCode != 0 || errStr != string.Empty)
                    {
                        if (errCode == 100)
                        {
                            result.Length = 0;
                            ClearServerInfo(ip, port);
                            System.Threading.Thread.Sleep(200);
                            continue;
                        }
                        // Any other nonzero code or any error text fails at once without a retry.
                        // It carries the server's own code and text.
                        throw new DzDBException(errCode, errStr);
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            // Return an empty string when no attempt connected, because errCode then stays 0.
            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return result.ToString();
        }

        /// <summary>
        /// Returns the server's file information text for path unchanged. It uses the same error
        /// rules as GetServerPathTree: code 100 retries, and any other code or error text throws.
        /// </summary>
        public static string GetServerFileInfo(string ip, int port, string path)
        {
            int errCode = 0;
            string errStr = string.Empty;
            string result = string.Empty;
            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    result = innerConn.GetServerFileInfo(path, ref errCode, ref errStr);
                    if (errCode != 0 || errStr != string.Empty)
                    {
                        if (errCode == 100)
                        {
                            ClearServerInfo(ip, port);
                            System.Threading.Thread.Sleep(200);
                            continue;
                        }
                        throw new DzDBException(errCode, errStr);
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return result;
        }

        /// <summary>
        /// Returns whether fileName exists on the server. Codes other than 100 are not raised, and
        /// if no attempt connects the result stays false.
        /// </summary>
        public static bool ServerFileExist(string ip, int port, string fileName)
        {
            bool ret = false;
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    ret = innerConn.ServerFileExist(fileName, ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return ret;
        }

        /// <summary>
        /// Copies source to dest on the server. Only a final code 100 is reported, so any other
        /// failure code ends the method silently.
        /// </summary>
        public static void ServerFileCopy(string ip, int port, string source, string dest)
        {
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    innerConn.ServerFileCopy(source, dest, ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);
        }

        /// <summary>
        /// Deletes a server folder. The bool is sent as 1 or 0 for subdirectory handling, and the
        /// server's return value is passed back. The error text is collected but not used here.
        /// </summary>
        public static bool ServerFolderDelete(string ip, int port, string path, bool isSubDirectory)
        {
            bool ret = false;
            int errCode = 0;
            string errStr = string.Empty;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    ret = innerConn.ServerFolderDelete(path, isSubDirectory ? 1 : 0, ref errCode, ref errStr);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return ret;
        }

        /// <summary>
        /// Deletes a file on the server. As with ServerFileCopy, only code 100 is acted on.
        /// </summary>
        public static void ServerFileDelete(string ip, int port, string fileName)
        {
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    innerConn.ServerFileDelete(fileName, ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);
        }

        /// <summary>
        /// Returns the count the server reports for fileName, or 0 when no attempt connected.
        /// </summary>
        public static int ServerConnectedUser(string ip, int port, string fileName)
        {
            int ret = 0;
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    ret = innerConn.ServerConnectedUser(fileName, ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return ret;
        }

        /// <summary>
        /// Asks the server to disconnect every user of the database file fileName.
        /// </summary>
        public static void ServerDisConnectDbAllUser(string ip, int port, string fileName)
        {
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    innerConn.ServerDisConnectDbAllUser(fileName, ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    // Unlike the file operations, any other nonzero code throws here with a
                    // message naming the file.
                    if (errCode != 0)
                    {
                        throw new DzDBException(errCode,
                                string.Format("[SDB] 접속자 모두를 Close 하는데 실패하였습니다.[{0}]", fileName));
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);
        }

        /// <summary>
        /// Asks the server to shut down. Code 100 retries, any other nonzero code throws
        /// SERVERKILLFAIL with the code, and 0 returns the server's result.
        /// </summary>
        public static bool ServerKill(string ip, int port)
        {
            bool result = false;
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);

                if (innerConn.InnerConnected)
                {
                    result = innerConn.ServerKill(ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    if (errCode != 0)
                        throw new DzDBException(DzDBErrMsgType.SERVERKILLFAIL, ip, port, errCode);

                    break;
                }

                System.Threading.Thread.Sleep(200);
            }
            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return result;
        }

        /// <summary>
        /// Same as the overload above, but it writes the server's code into the caller's variable.
        /// If no attempt connects, the variable keeps the value the caller passed in, and that
        /// value still decides the code 100 check at the end.
        /// </summary>
        public static bool ServerKill(string ip, int port, ref int errCode)
        {
            bool result = false;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    result = innerConn.ServerKill(ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    if (errCode != 0)
                        throw new DzDBException(DzDBErrMsgType.SERVERKILLFAIL, ip, port, errCode);

                    break;
                }

                System.Threading.Thread.Sleep(200);
            }
            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return result;
        }

        /// <summary>
        /// Forced shutdown request. Only code 100 is acted on, and every other result code is
        /// dropped after the loop.
        /// </summary>
        public static bool ServerForcedKill(string ip, int port, ref int Code)
        {
            bool result = false;
            int errCode = 0;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    result = innerConn.ServerForcedKill(ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }
                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return result;
        }

        /// <summary>
        /// Asks the server to run cmd and returns the server's bool reply. Only code 100 leads to a
        /// retry or an exception.
        /// </summary>
        public static bool ServerExecuteProcess(string ip, int port, string cmd)
        {
            bool ret = false;
            int errCode = 0;
            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    ret = innerConn.ServerExecuteProcess(cmd, ref errCode);

                    if (errCode == 100)
                    {
                        ClearServerInfo(ip, port);
                        System.Threading.Thread.Sleep(200);
                        continue;
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return ret;
        }

        /// <summary>
        /// Builds a DataTable from the server's connection listing for db_path. Row 0 of the reply
        /// gives the column names, the following rows give values, and every column is typed
        /// string.
        /// </summary>
        public static DataTable ServerConnInfo(string ip, int port, string db_path)
        {
            DataTable dt = new DataTable("SDB_CONN_INFO");

            DataColumn dc = null;
            DataRow dr = null;

            int errCode = 0;
            string errStr = string.Empty;
            int rowCount = 0;
            int columnCount = 0;
            string[] tempColumns = null;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    string strRet = innerConn.ServerConnInfo(db_path, ref errCode, ref errStr);

                    // A null or empty reply leaves the table with no columns and no rows. The
                    // error check below still runs.
                    if (!string.IsNullOrEmpty(strRet))
                    {
                        string[] rows = DzDBTokenizer.RowSplit(strRet);

                        if (rows.Length > 0)
                        {
                            // The last token of the header row is not made into a column, so a
                            // header that splits into 4 tokens yields 3 columns.
                            string[] columns = DzDBTokenizer.ColSplit(rows[0]);
                            for (int k = 0; k < columns.Length - 1; k++)
                            {
                                dc = new DataColumn(columns[k], typeof(string));
                                dt.Columns.Add(dc);
                            }

                            // The data loop below runs from index 1 up to rowCount - 1, so it
                            // skips both the header and the last row token. For 5 row tokens,
                            // rowCount is 4 and rows 1, 2 and 3 are loaded.
                            rowCount = rows.Length - 1;
                            columnCount = columns.Length - 1;
                        }

                        dt.BeginLoadData();

                        for (int rn = 1; rn < rowCount; rn++)
                        {
                            dr = dt.NewRow();
                            tempColumns = DzDBTokenizer.ColSplit(rows[rn]);
                            for (int cn = 0; cn < columnCount; cn++)
                            {
                                // Each data row must split into at least columnCount tokens, or
                                // the indexer on tempColumns throws.
                                dr[cn] = tempColumns[cn];
                            }
                            dt.Rows.Add(dr);
                        }

                        // Marks the loaded rows as Unchanged, so callers see no pending changes.
                        dt.AcceptChanges();
                    }

                    if (errCode != 0 || errStr != string.Empty)
                    {
                        if (errCode == 100)
                        {
                            // Rows and columns are cleared before the retry so the next reply does
                            // not add duplicate columns, which DataTable rejects by name.
                            dt.Rows.Clear();
                            dt.Columns.Clear();
                            ClearServerInfo(ip, port);
                            System.Threading.Thread.Sleep(200);
                            continue;
                        }
                        throw new DzDBException(errCode, string.Format("[SDB] {0}", errStr));
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);

            return dt;
        }

        /// <summary>
        /// Locks the database at path on the server. The DzDbLock option is sent as its integer
        /// value.
        /// </summary>
        public static void DbLock(string ip, int port, string path, DzDbLock log_opt)
        {
            bool isLock = false;
            int errCode = 0;
            string errStr = string.Empty;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    isLock = innerConn.DbLock(path, (int)log_opt, ref errCode, ref errStr);
                    // Only a false return is checked. A true return ends the loop whatever errCode
                    // holds, and a false return with any code other than 100 throws with the
                    // server's text.
                    if (!isLock)
                    {
                        if (errCode == 100)
                        {
                            ClearServerInfo(ip, port);
                            System.Threading.Thread.Sleep(200);
                            continue;
                        }
                        throw new DzDBException(errCode, string.Format("[SDB] {0}", errStr));
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);
        }

        /// <summary>
        /// Unlocks the database at path. It uses the same rules as DbLock: only a false return is
        /// examined, and code 100 retries.
        /// </summary>
        public static void DbUnlock(string ip, int port, string path)
        {
            bool unlock = false;
            int errCode = 0;
            string errStr = string.Empty;

            for (int i = 0; i < _max_retry; i++)
            {
                DzDBInnerConnection innerConn = _pool.Add(ip, port);
                if (innerConn.InnerConnected)
                {
                    unlock = innerConn.DbUnlock(path, ref errCode, ref errStr);
                    if (!unlock)
                    {
                        if (errCode == 100)
                        {
                            ClearServerInfo(ip, port);
                            System.Threading.Thread.Sleep(200);
                            continue;
                        }
                        throw new DzDBException(errCode, string.Format("[SDB] {0}", errStr));
                    }
                    break;
                }

                System.Threading.Thread.Sleep(200);
            }

            if (errCode == 100)
                throw new DzDBException(DzDBErrMsgType.CONNECTEDFAIL, ip, port);
        }

    }
    /// <summary>
    /// Writes rows to a file as separator-joined text. Text fields are wrapped in single quotes,
    /// embedded quotes are doubled, backslashes are doubled and line breaks are replaced by an
    /// escape text.
    /// </summary>
    internal class DzDBCSVWriter : IDisposable
    {
        /// <summary>
        /// A backslash in data is written as two backslashes.
        /// </summary>
        private const string _ESCAPE1 = "\\";
        private const string _ESCAPE2 = "\\\\";
        /// <summary>
        /// Text fields are wrapped in one single quote on each side, and an embedded quote is
        /// written as two.
        /// </summary>
        private const string _ENCLOSED1 = "'";
        private const string _ENCLOSED2 = "''";
        /// <summary>
        /// Replaces Environment.NewLine inside a value as literal text, so the output line stays on
        /// one physical line.
        /// </summary>
        private const string _NEWLINE = "\\x0d\\x0a";
        private const string _FIELDTERM = ",";
        private const string _SPACE = " ";

        private const string _INTEGER = "I";
        private const string _TEXT = "T";
        private const string _BLOB = "B";
        private const string _FLOAT = "F";
        private const string _REAL = "R";
        private const string _NULL = "N";

        private string _filePath;       //.NET CSV 파일패스
        private string _separator;      //.NET CSV 구분자

        public DzDBCSVWriter(string filePath, string separator)
        {
            this._filePath = filePath;
            this._separator = separator;
        }

        /// <summary>
        /// Exports tokenized server rows. rows[0] holds one type code per column, rows[1] is
        /// skipped, and data starts at rows[2]. The loop stops before the last row token.
        /// </summary>
        public void SaveCSV(string[] rows, string filePath, DzDBEncoding encode)
        {
            // FileMode.Create overwrites an existing file. The whole text is built in memory and
            // written once at the end.
            FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);

            StreamWriter sw = null;
            // Encoding.UTF8 makes StreamWriter write a byte order mark. Any other value, including
            // ANSI, uses Encoding.Default.
            if (encode == DzDBEncoding.UTF8)
                sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
            else
                sw = new StreamWriter(fs, System.Text.Encoding.Default);

            StringBuilder buffer = new StringBuilder();

            string[] data = null;
            string[] type = null;
            string tempData = string.Empty;

            // 컬럼타입 추출
            type = DzDBTokenizer.ColSplit(rows[0]);

            // 데이터 저장
            for (int i = 2; i < rows.Length - 1; i++)
            {
                // The type list is indexed by the same position as each data token, so rows[0]
                // needs at least as many tokens as any data row uses.
                data = DzDBTokenizer.ColSplit(rows[i]);

                // The last token of each row is never written, so a row that splits into 4 tokens
                // gives 3 fields.
                for (int j = 0; j < data.Length - 1; j++)
                {
                    if (j > 0)
                        buffer.Append(this._separator);

                    // A token equal to this literal becomes an empty field with no quotes,
                    // whatever its column type.
                    if (data[j] == "\null")
                        tempData = string.Empty;
                    else
                        tempData = ValidData(type[j], data[j]);

                    buffer.Append(tempData);
                }
                buffer.AppendLine();
            }

            // Closing the StreamWriter flushes the buffer and closes the stream beneath it.
            sw.Write(buffer);
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Exports every row and column of dt in table order, with no header line. Quoting depends
        /// on each column's DataType.
        /// </summary>
        public void SaveCSV(DataTable dt, string filePath, DzDBEncoding encode)
        {
            FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);

            StreamWriter sw = null;
            if (encode == DzDBEncoding.UTF8)
                sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
            else
                sw = new StreamWriter(fs, System.Text.Encoding.Default);

            StringBuilder buffer = new StringBuilder();

            string data = string.Empty;

            for (int r = 0; r < dt.Rows.Count; r++)
            {
                for (int c = 0; c < dt.Columns.Count; c++)
                {
                    if (c > 0)
                        buffer.Append(_separator);

                    // DBNull.Value.ToString() is empty, so a null cell becomes an empty field, or
                    // '' in a string column.
                    data = ValidData(dt.Columns[c].DataType, dt.Rows[r][c].ToString());

                    buffer.Append(data);
                }

                buffer.AppendLine();
            }

            sw.Write(buffer);
            sw.Close();
            fs.Close();
        }

        /// <summary>
        /// Quotes the value unless DzUtil.IsDigit accepts the escaped text.
        /// </summary>
        private string ValidData(string data)
        {
            if (data.Contains(_ESCAPE1))
                data = data.Replace(_ESCAPE1, _ESCAPE2);
            if (data.Contains(Environment.NewLine))
                data = data.Replace(Environment.NewLine, _NEWLINE);
            if (data.Contains(_ENCLOSED1))
                data = data.Replace(_ENCLOSED1, _ENCLOSED2);

            if (!DzUtil.IsDigit(data))
                data = _ENCLOSED1 + data + _ENCLOSED1;

            return data;
        }

        /// <summary>
        /// Backslashes are doubled before line breaks are replaced. Otherwise the backslashes that
        /// the replacement adds would be doubled again.
        /// </summary>
        private string ValidData(string type, string data)
        {
            if (data.Contains(_ESCAPE1))
                data = data.Replace(_ESCAPE1, _ESCAPE2);
            if (data.Contains(Environment.NewLine))
                data = data.Replace(Environment.NewLine, _NEWLINE);
            if (data.Contains(_ENCLOSED1))
                data = data.Replace(_ENCLOSED1, _ENCLOSED2);
            // Only type codes "I" and "R" stay unquoted. For type "T", the value O'Neil is written
            // as 'O''Neil'.
            if (type != _INTEGER && type != _REAL)
                data = _ENCLOSED1 + data + _ENCLOSED1;

            return data;
        }

        /// <summary>
        /// Applies the same escaping as the other overloads, then formats DateTime columns and
        /// quotes only string columns.
        /// </summary>
        private string ValidData(Type type, string data)
        {
            if (data.Contains(_ESCAPE1))
                data = data.Replace(_ESCAPE1, _ESCAPE2);
            if (data.Contains(Environment.NewLine))
                data = data.Replace(Environment.NewLine, _NEWLINE);
            if (data.Contains(_ENCLOSED1))
                data = data.Replace(_ENCLOSED1, _ENCLOSED2);

            // Parses the text with Convert.ToDateTime under the current culture and rewrites it as
            // "yyyy-MM-dd HH:mm:ss". Text that fails to parse becomes an empty field instead of
            // throwing.
            if (type == typeof(DateTime))
            {
                if (!string.IsNullOrEmpty(data))
                {
                    try
                    {
                        data = Convert.ToDateTime(data).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                    catch
                    {
                        data = string.Empty;
                    }
                }
            }

            // Numbers, booleans and formatted dates are written without quotes.
            if (type == typeof(string))
                data = _ENCLOSED1 + data + _ENCLOSED1;


            return data;
        }

        /// <summary>
        /// Only clears the two stored strings. No file or stream is held between calls, so there is
        /// nothing else to release.
        /// </summary>
        protected virtual void Dispose(bool isDispose)
        {
            if (isDispose)
            {
                _filePath = null;
                _separator = null;
            }
        }

        /// <summary>
        /// GC.SuppressFinalize is in finally so it still runs if Dispose(true) throws.
        /// </summary>
        public void Dispose()
        {
            try
            {
                this.Dispose(true);
            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }

    }
    /// <summary>
    /// ConnectionPool 구성
    /// </summary>
    internal sealed class DzDBConnectionPool
    {
        /// <summary>
        /// At most 100 groups (one per connection key). When the limit is reached, Add first tries
        /// to free groups among the last 30 positions, which hold the groups that were added or
        /// used least recently.
        /// </summary>
        private const int _fixedCount = 100;    //그룹 풀 갯수 
        private const int _removeCount = 30;    //OVER CONNECTION 발생 시 제거하는 Group COUNT

        /// <summary>
        /// PoolGroup을 기억
        /// </summary>
        private System.Collections.Specialized.OrderedDictionary _connPools;

        public DzDBConnectionPool()
        {
            // Each key maps to a DzDBGroupConnectionPool. Insertion order matters, because Add
            // moves a key to index 0 and eviction scans from the end.
            _connPools = new System.Collections.Specialized.OrderedDictionary();
        }


        /// <summary>
        /// Connection Pool 
        /// </summary>
        internal System.Collections.Specialized.OrderedDictionary GetPools
        {
            get { return this._connPools; }
        }

        /// <summary>
        /// 그룹핑 카운트 = Databse 사용 갯수
        /// </summary>
        internal int Count
        {
            // The number of distinct connection keys, not the number of connections.
            get
            {
                lock (_connPools)
                {
                    return _connPools.Count;
                }
            }
        }

        /// <summary>
        /// 동일한 그룹의 개수 반환 = Connection(커넥션) 개수
        /// </summary>
        internal int GroupCount(string ConnectionKey)
        {
            //해당 그룹의 Connection(커넥션) 개수 반환 
            int count = 0;
            // Returns 0 for a key that is not in the pool.
            lock (_connPools)
            {
                if (_connPools.Contains(ConnectionKey))
                    count = (_connPools[ConnectionKey] as DzDBGroupConnectionPool).Count;
            }

            return count;
        }

        /// <summary>
        /// 그룹 커넥션 중 사용가능한 커넥션 반환한다.
        /// </summary>
        internal DzDBInnerConnection this[string name]
        {
            // Throws error 1 for an unknown key. For a known key it returns the first connection
            // whose state is Closed, or null when every connection in the group is in another
            // state.
            get
            {
                DzDBGroupConnectionPool cpoolGroup = null;
                DzDBInnerConnection cpool = null;

                if (_connPools.Contains(name))
                    cpoolGroup = _connPools[name] as DzDBGroupConnectionPool;
                else
                    throw new DzDBException(1, string.Format("[SDB] 해당 커넥션이 존재하지 않습니다.\r\n{0}", name));

                if (cpoolGroup != null)
                {
                    //연결되어 있는 Connection 반환 
                     cpool = cpoolGroup.Connection;
                }

                return cpool;
            }
        }

        /// <summary>
        /// 모든 커넥션의 콜룩 Close
        /// </summary>
        internal void RealAllClose()
        {
            DzDBGroupConnectionPool cpoolGroup = null;
            lock (_connPools)
            {
                // Iterates a snapshot copy, because removing from an OrderedDictionary while
                // enumerating it directly would throw InvalidOperationException.
                foreach (System.Collections.DictionaryEntry entry in _connPools.Cast<System.Collections.DictionaryEntry>().ToList())
                {
                    cpoolGroup = entry.Value as DzDBGroupConnectionPool;
                    // A group is dropped only when RealClose leaves it with no connections.
                    if (cpoolGroup.RealClose())
                        _connPools.Remove(entry.Key);
                }
            }
        }

        /// <summary>
        /// 콜룩 Close 해당한 그룹 Pool
        /// </summary>
        /// <param name="ConnectionString">Key 명</param>
        internal void RealClose(string ConnectionString)
        {
            DzDBGroupConnectionPool cpoolGroup = null;

            lock (_connPools)
            {
                // An unknown key does nothing.
                if (_connPools.Contains(ConnectionString))
                    cpoolGroup = _connPools[ConnectionString] as DzDBGroupConnectionPool;

                if (cpoolGroup != null)
                {
                    if (cpoolGroup.RealClose())
                        _connPools.Remove(ConnectionString);
                }
            }
        }

        /// <summary>
        /// 모든 그룹에서 사용하지 않는 Connection을 제거한다.
        /// </summary>
        internal void ClearAllPools()
        {
            DzDBGroupConnectionPool cpoolGroup = null;
            lock (_connPools)
            {
                // Snapshot for the same reason as in RealAllClose. A group stays in the pool while
                // any of its connections is not Closed.
                foreach (System.Collections.DictionaryEntry entry in _connPools.Cast<System.Collections.DictionaryEntry>().ToList())
                {
                    cpoolGroup = entry.Value as DzDBGroupConnectionPool;

                    //해당 그룹을 닫을 수 있으면 그룹그룹에서 삭제
                    if (cpoolGroup.Remove())
                        _connPools.Remove(entry.Key);
                }
            }
        }

        internal void RemoveAllPools()
        {
            DzDBGroupConnectionPool cpoolGroup = null;
            lock (_connPools)
            {
                // Disposes every connection of every group, whatever its state, and then replaces
                // the dictionary with an empty one.
                for (int i = 0; i < _connPools.Count; i++)
                {
                    cpoolGroup = _connPools[i] as DzDBGroupConnectionPool;
                    if (cpoolGroup != null)
                        cpoolGroup.RemoveAll();
                }

                _connPools = new System.Collections.Specialized.OrderedDictionary();
            }
        }

        /// <summary>
        /// 해당 그룹을 지운다 (사용안함 Pool은 유지 하고 사용중인 으로 만든다.)
        /// </summary>
        /// <param name="conn">DzDBConnection</param>
        internal void ClearPool(DzDBConnection conn)
        {
            DzDBGroupConnectionPool cpoolGroup = null;

            lock (_connPools)
            {
                // Removes only the idle (Closed) connections of conn's group. The group itself
                // goes away only if nothing else is left in it.
                if (_connPools.Contains(conn.ConnectionKey))
                    cpoolGroup = _connPools[conn.ConnectionKey] as DzDBGroupConnectionPool;

                if (cpoolGroup != null)
                    if (cpoolGroup.Remove())
                        _connPools.Remove(conn.ConnectionKey);
            }
        }

        /// <summary>
        /// 해당 그룹을 지운다.
        /// </summary>
        /// <param name="conn">DzDBConnection</param>
        internal void RemovePool(DzDBConnection conn)
        {
            DzDBGroupConnectionPool cpoolGroup = null;

            lock (_connPools)
            {
                // Unlike ClearPool, this disposes every connection in the group and removes the
                // key even if the group is not in the dictionary.
                if (_connPools.Contains(conn.ConnectionKey))
                    cpoolGroup = _connPools[conn.ConnectionKey] as DzDBGroupConnectionPool;

                if (cpoolGroup != null)
                    cpoolGroup.RemoveAll();

                _connPools.Remove(conn.ConnectionKey);
            }
        }

        /// <summary>
        /// Connection Pool 그룹 관리 추가 한다.
        /// </summary>
        /// <param name="conn">DzDBConnection</param>
        internal DzDBInnerConnection Add(DzDBConnection conn)
        {
            // Runs before the lock below and may throw when all 100 groups are full and none of
            // the last 30 can be freed.
            NotUsedRemove();

            DzDBGroupConnectionPool cpoolGroup = null;
            DzDBInnerConnection innerConnection = null;
            lock (_connPools)
            {
                // An unknown key gets a new group, but that group is stored only if its first
                // connection succeeds.
                if (_connPools.Contains(conn.ConnectionKey))
                    cpoolGroup = _connPools[conn.ConnectionKey] as DzDBGroupConnectionPool;
                else
                    cpoolGroup = new DzDBGroupConnectionPool();

                //커넥션 그룹에서 커넥션을 add하고 해당 커넥션에 대한 커넥션 ID를 반환한다.
                innerConnection = cpoolGroup.Add(conn);

                // A connected result moves the key to index 0. A failed connection leaves the
                // dictionary unchanged and is returned for the caller to check through
                // InnerConnected.
                if (innerConnection.InnerConnected)
                    Add(conn.ConnectionKey, cpoolGroup);
            }

            return innerConnection;
        }

        private void Add(string key, DzDBGroupConnectionPool group)
        {
            lock (_connPools)
            {
                // Removing and reinserting moves an existing key to the front, so frequently used
                // keys stay out of the eviction range at the end.
                if (_connPools.Contains(key))
                    _connPools.Remove(key);

                //값이 추가될 경우 첫 인덱스에 표시 되게 
                _connPools.Insert(0, key, group);
            }
        }

        /// <summary>
        /// 제거 대상 조회
        /// Remove 되지 못하면 예외처리 
        /// </summary>
        private void NotUsedRemove()
        {
            //Connection Pool 개수 넣은 값을 초과하면 ....
            //Pool 정리함 
            string key = string.Empty; ;
            DzDBGroupConnectionPool gcpool = null;
            lock (_connPools)
            {
                // Acts only when the count is exactly 100, which Add keeps as the ceiling.
                if (_fixedCount == _connPools.Count)
                {
                    // Visits indexes 99 down to 70. Going downward means RemoveAt does not shift
                    // any index still to be visited.
                    for (int i = _fixedCount - 1; i > (_fixedCount - _removeCount) - 1; i--) //70개이상의 Pool은 일단 정리 
                    {
                        gcpool = _connPools[i] as DzDBGroupConnectionPool;
                        if (gcpool.Remove())
                            _connPools.RemoveAt(i);
                    }

                    // If every one of those 30 groups still holds a connection that is not Closed,
                    // nothing was freed and the new group is refused.
                    if (_fixedCount == _connPools.Count)
                        throw new DzDBException(1, string.Format("[SDB] Connection Pool을 {0}개를 초과하여 생성할 수 없습니다.", _fixedCount));
                }
            }
        }

        /// <summary>
        /// 처음 연결된 Connection에서 Close 된 Connection에 true을 주기 위한 함수
        /// </summary>
        /// <param name="ConnectionKey">연결 문자열 </param>
        /// <returns></returns>
        internal bool IsFirst(string ConnectionKey)
        {
            DzDBGroupConnectionPool cpoolGroup = null;

            //처음 본 Conn인지 확인
            bool result = true;
            // An unknown key counts as first. Otherwise the group decides by checking whether any
            // connection has a nonzero Marks.
            lock (_connPools)
            {
                if (_connPools.Contains(ConnectionKey))
                {
                    cpoolGroup = _connPools[ConnectionKey] as DzDBGroupConnectionPool;
                    result = cpoolGroup.IsFirst();
                }
            }

            return result;
        }
    }
    /// <summary>
    /// 각 Connection Pool에 관리 
    /// </summary>
    internal class DzDBGroupConnectionPool
    {
        /// <summary>
        /// Limit on connections per key. Add checks it before looking for a reusable connection, so
        /// a full group throws even if it holds a Closed one.
        /// </summary>
        private const int _fixedCount = 10;    //한 그룹에 최대 Connection 개수  

        /// <summary>
        /// 그룹 Connection List
        /// </summary>
        private List<DzDBInnerConnection> _group = new List<DzDBInnerConnection>();

        internal List<DzDBInnerConnection> Group
        {
            get { return this._group; }
        }

        /// <summary>
        /// 그룹 Connection Count [DzDBInnerConnection] [ 사용중, 사용안함 Count]
        /// </summary>
        internal int Count
        {
            get { return _group.Count; }
        }

        /// <summary>
        /// _fixedCount
        /// </summary>
        internal int FixedCount
        {
            get { return _fixedCount; }
        }

        /// <summary>
        /// 연결 가능한 DzDBInnerConnection
        /// </summary>
        internal DzDBInnerConnection Connection
        {
            // A connection counts as available when its ConnectionState is Closed. Find returns
            // the first such one in list order, or null.
            get
            {
                //동일한 그룹의 Connection 중에서 사용하지 않는(Close 상태인) Connection  찾기
                DzDBInnerConnection cpool = _group.Find(
                    delegate(DzDBInnerConnection inner) { return inner.ConnectionState == ConnectionState.Closed; });

                return cpool;
            }
        }

        /// <summary>
        /// Connection Pool 그룹 관리 추가 한다.
        /// </summary>
        /// <param name="conn">DzDBConnection</param>    
        internal DzDBInnerConnection Add(DzDBConnection conn)
        {
            //동일한 그룹의 Connection(커넥션) 수가 Connection 수를 초과하면,
            if (_fixedCount == _group.Count)
                throw new DzDBException(1, string.Format("[SDB] 동일한 그룹 Connection을 {0}개를 초과하여 생성할 수 없습니다.", _fixedCount));

            //동일한 그룹의 Connection 중에서 사용하지 않는(Close 상태인) Connection  찾기
            DzDBInnerConnection cpool = _group.Find(
                delegate(DzDBInnerConnection inner) { return inner.ConnectionState == ConnectionState.Closed; });

            //찾은 커넥션이 없으면 Connection 생성 
            if (cpool == null)
            {
                // A new connection starts in the Closed state. InnerConnected records whether
                // Connect to the remote ip and port succeeded.
                cpool = new DzDBInnerConnection(conn.ConnectionKey, conn.DataSource, ConnectionState.Closed);
                cpool.InnerConnected = cpool.Connect(conn.RemoteIP, conn.RemotePort);

                // Only connected instances join the group. A failed one is disposed but still
                // returned, so callers must check InnerConnected before using it.
                if (cpool.InnerConnected)
                    _group.Add(cpool);
                else
                    cpool.Dispose();
            }

            return cpool;
        }

        /// <summary>
        /// 사용하지 않는 Connection을 그룹에서 제거한다.
        /// </summary>
        /// <returns></returns>    
        internal bool Remove()
        {
            //동일한 그룹의 Connection 중에서 사용하지 않는(Close 상태인) Connection
            List<DzDBInnerConnection> remList = _group.FindAll(
                    delegate(DzDBInnerConnection inner) { return inner.ConnectionState == ConnectionState.Closed; });

            //모두 Dispose 한다.
            for (int i = 0; i < remList.Count; i++)
            {
                // Idle connections are taken out of the list before being disposed, and
                // connections in other states stay.
                _group.Remove(remList[i]);
                remList[i].Dispose();
            }

            // True tells the owning pool that the group is empty and its key can be removed.
            return _group.Count == 0;
        }

        /// <summary>
        /// 그룹 Conncetion 풀에 있는 모든 Connection Dispose(제거) 한다.
        /// </summary>
        internal void RemoveAll()
        {
            // Disposes every connection whatever its state, then starts a fresh empty list.
            for (int i = 0; i < _group.Count; i++)
                _group[i].Dispose();

            _group = new List<DzDBInnerConnection>();
        }

        /// <summary>
        /// 해당 그룹 Connection Close
        /// </summary>
        /// <returns></returns>
        internal bool RealClose()
        {
            //모든 Connection Remove (진짜 Close)
            List<DzDBInnerConnection> remList = _group.FindAll(inner => inner.RealDbClose());
            // The FindAll predicate calls RealDbClose on every connection. Only those for which it
            // returns true are removed and disposed here.
            for (int i = 0; i < remList.Count; i++)
            {
                _group.Remove(remList[i]);
                remList[i].Dispose();
            }

            return _group.Count == 0;
        }

        /// <summary>
        /// 처음 연결 Connection인지?
        /// </summary>
        /// <returns></returns>
        internal bool IsFirst()
        {
            // True when no connection has a nonzero Marks, which includes an empty group.
            DzDBInnerConnection inner = _group.Find(
                    delegate(DzDBInnerConnection item) { return item.Marks != 0; });

            return (inner == null);
        }
    }
    /// <summary>
    /// Connection 한 개를 기억할 커넥션 정보값 
    /// </summary>
    internal class DzDBConnectionInfo : IDisposable
    {
        /// <summary>
        /// Holds one connection key and a Marks counter. Both start as empty and 0, and Dispose
        /// sets them back to null and 0.
        /// </summary>
        private string _connectionKey;
        private int _marks;

        public DzDBConnectionInfo()
        {
            this._connectionKey = string.Empty;
            this._marks = 0;
        }

        public int Marks
        {
            get { return _marks; }
            set { _marks = value; }
        }

        public string ConnectionKey
        {
            get { return _connectionKey; }
            set { _connectionKey = value; }
        }

        public void Dispose()
        {
            try
            {
                this.Dispose(true);

            }
            finally
            {
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// Nothing unmanaged is held. Disposing only clears the two fields.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this._connectionKey = null;
                this._marks = 0;
            }
        }
    }

    /// <summary>
    /// Output encoding choice for DzDBCSVWriter. UTF8 selects Encoding.UTF8, and any other value
    /// falls back to Encoding.Default.
    /// </summary>
    public enum DzDBEncoding
    {
        ANSI = 0,
        UTF8 = 1
    }
}
