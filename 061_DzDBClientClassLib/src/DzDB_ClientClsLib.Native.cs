// Stands in for the native half of the DzDB client (a C++/CLI mixed-mode library that is not in the
// tree and that Mono cannot load). The "server" it talks to is a folder of SQLite database files on
// this machine: the folder named by the DZDB_SERVER_ROOT environment variable, or <temp>/DzDBServer.
// Only a host on this machine (localhost, a loopback address or this machine's name) can be reached,
// at any port. SQL runs through Microsoft.Data.Sqlite. Strings go in and come back as UTF-8 C
// strings, as they did with the native library; what comes back lives until the next call.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Data.Sqlite;

namespace DzDB_ClientClassLib
{
    /// <summary>
    /// The native client block: here only the handle of the session this stand-in keeps.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DzDB_ClientLib
    {
        public IntPtr Session;
    }

    public partial class DzDB_ClientClsLib
    {
        // Error codes as the provider reads them: 100 no link to the server, 102 the database is
        // busy or locked, 1002 no open database for the path, 14 a file that cannot be opened.
        private const int ERR_CONNECTION = 100;
        private const int ERR_BUSY = 102;
        private const int ERR_NO_DB = 1002;
        private const int ERR_CANTOPEN = 14;
        private const char ROW_SEP = (char)7;
        private const char COL_SEP = (char)8;
        private const string NULL_MARK = "\null";

        /// <summary>
        /// One client's session with the server: its open databases, its locks and the buffers of
        /// the last answer.
        /// </summary>
        private class Session
        {
            public bool Connected;
            public string Host = string.Empty;
            public int Port;
            public string UserID = string.Empty, EngName = string.Empty, ConName = string.Empty;
            public DateTime Since;
            public readonly Dictionary<string, SqliteConnection> Dbs = new Dictionary<string, SqliteConnection>();
            public readonly HashSet<string> Locks = new HashSet<string>();
            public readonly List<IntPtr> Data = new List<IntPtr>();
            public readonly List<IntPtr> Errors = new List<IntPtr>();
        }

        /// <summary>Every session the server serves now.</summary>
        private static readonly List<Session> Sessions = new List<Session>();

        private static string ServerRoot
        {
            get
            {
                string root = Environment.GetEnvironmentVariable("DZDB_SERVER_ROOT");
                if (string.IsNullOrEmpty(root))
                    root = Path.Combine(Path.GetTempPath(), "DzDBServer");
                Directory.CreateDirectory(root);
                return Path.GetFullPath(root);
            }
        }

        #region 메모리
        private static unsafe void* @new(int size)
        {
            IntPtr p = Marshal.AllocHGlobal(size);
            for (int i = 0; i < size; i++) ((byte*)p)[i] = 0;
            return (void*)p;
        }

        private static unsafe void delete(void* p)
        {
            if (p != null) Marshal.FreeHGlobal((IntPtr)p);
        }

        private static unsafe void* AllocateBuffer(int size)
        {
            return @new(size);
        }

        private static unsafe void FreeBuffer(void* p)
        {
            delete(p);
        }
        #endregion

        #region 변환
        private static unsafe Session Get(DzDB_ClientLib* lib)
        {
            if (lib == null || lib->Session == IntPtr.Zero) return null;
            return (Session)GCHandle.FromIntPtr(lib->Session).Target;
        }

        private static unsafe string In(sbyte* p)
        {
            if (p == null) return string.Empty;
            int n = 0;
            while (p[n] != 0) n++;
            return new string(p, 0, n, Encoding.UTF8);
        }

        private static unsafe sbyte* Out(List<IntPtr> owner, string text)
        {
            byte[] b = Encoding.UTF8.GetBytes(text ?? string.Empty);
            IntPtr p = Marshal.AllocHGlobal(b.Length + 1);
            Marshal.Copy(b, 0, p, b.Length);
            ((byte*)p)[b.Length] = 0;
            owner.Add(p);
            return (sbyte*)p;
        }

        private static void Free(List<IntPtr> buffers)
        {
            foreach (IntPtr p in buffers) Marshal.FreeHGlobal(p);
            buffers.Clear();
        }

        /// <summary>
        /// A path as the server sees it: backslashes are folder separators, and a relative path
        /// lies under the server root.
        /// </summary>
        private static string MapPath(string path)
        {
            path = path.Trim().Replace('\\', Path.DirectorySeparatorChar);
            return Path.GetFullPath(Path.IsPathRooted(path) ? path : Path.Combine(ServerRoot, path));
        }

        private static bool IsThisMachine(string host)
        {
            IPAddress address;
            if (IPAddress.TryParse(host, out address)) return IPAddress.IsLoopback(address);
            return string.Equals(host, "localhost", StringComparison.OrdinalIgnoreCase)
                || string.Equals(host, Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        private static SqliteConnection Db(Session s, string path)
        {
            SqliteConnection conn;
            if (!s.Dbs.TryGetValue(path, out conn)) throw new ServerError(ERR_NO_DB, string.Empty);
            return conn;
        }

        private static string LockFile(string path)
        {
            return Path.ChangeExtension(path, "lock");
        }

        /// <summary>An error the server answers with its own code and text.</summary>
        private class ServerError : Exception
        {
            public readonly int Code;
            public ServerError(int code, string message) : base(message) { Code = code; }
        }

        /// <summary>
        /// Runs one request: the last answer is freed, a session without a link gets code 100, and a
        /// failure comes back as its code and text with the value <paramref name="failed"/>.
        /// </summary>
        private static unsafe int Run(DzDB_ClientLib* lib, int* errCode, sbyte** errMsg, int failed, Func<Session, int> work)
        {
            Session s = Get(lib);
            int code = 0, ret = failed;
            string msg = string.Empty;
            if (s != null)
            {
                Free(s.Data);
                Free(s.Errors);
            }
            if (s == null || !s.Connected)
                code = ERR_CONNECTION;
            else
            {
                try
                {
                    ret = work(s);
                }
                catch (SqliteException e)
                {
                    code = (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) ? ERR_BUSY : e.SqliteErrorCode;
                    msg = e.Message;
                }
                catch (ServerError e)
                {
                    code = e.Code;
                    msg = e.Message;
                }
                catch (Exception e)
                {
                    code = 1;
                    msg = e.Message;
                }
            }
            if (errCode != null) *errCode = code;
            if (errMsg != null) *errMsg = s == null ? null : Out(s.Errors, msg);
            return ret;
        }

        private static unsafe sbyte* Text(DzDB_ClientLib* lib, string text)
        {
            Session s = Get(lib);
            return s == null ? null : Out(s.Data, text);
        }

        private static void CloseDb(Session s, string path)
        {
            SqliteConnection conn;
            if (s.Dbs.TryGetValue(path, out conn))
            {
                conn.Dispose();
                s.Dbs.Remove(path);
            }
        }

        private static void EndSession(Session s)
        {
            foreach (string path in s.Dbs.Keys.ToList()) CloseDb(s, path);
            foreach (string file in s.Locks) File.Delete(file);
            s.Locks.Clear();
            s.Connected = false;
            lock (Sessions) Sessions.Remove(s);
        }

        private static List<Session> UsersOf(string path)
        {
            lock (Sessions) return Sessions.Where(x => x.Dbs.ContainsKey(path)).ToList();
        }
        #endregion

        #region 서버 함수 (네이티브 라이브러리 자리)
        private static unsafe DzDB_ClientLib* StartLocalDB(DzDB_ClientLib* lib)
        {
            lib->Session = GCHandle.ToIntPtr(GCHandle.Alloc(new Session()));
            return lib;
        }

        private static unsafe void DealocateLocalDB(DzDB_ClientLib* lib)
        {
            Session s = Get(lib);
            if (s == null) return;
            EndSession(s);
            Free(s.Data);
            Free(s.Errors);
            GCHandle.FromIntPtr(lib->Session).Free();
            lib->Session = IntPtr.Zero;
        }

        /// <summary>Opens the session's link to the server at IP and port.</summary>
        private static unsafe int SuspendServerForFileDistributionAndTransmission(DzDB_ClientLib* lib, sbyte* IP, int Port, int TimeOut, int* errCode)
        {
            Session s = Get(lib);
            string host = In(IP).Trim();
            if (s == null || Port <= 0 || !IsThisMachine(host))
            {
                *errCode = ERR_CONNECTION;
                return -1;
            }
            s.Host = host;
            s.Port = Port;
            s.Since = DateTime.Now;
            s.Connected = true;
            lock (Sessions) if (!Sessions.Contains(s)) Sessions.Add(s);
            *errCode = 0;
            return 0;
        }

        /// <summary>Ends the session: its databases are closed and its locks released.</summary>
        private static unsafe int ResumeServerAfterFileReceptionAndApply(DzDB_ClientLib* lib)
        {
            Session s = Get(lib);
            if (s == null) return -1;
            EndSession(s);
            return 0;
        }

        private static unsafe sbyte* GetServerDbRootDirectory(DzDB_ClientLib* lib, int* errCode)
        {
            string root = string.Empty;
            Run(lib, errCode, null, 0, s => { root = ServerRoot; return 0; });
            return Text(lib, root);
        }

        private static unsafe int CheckIfServerFileExists(DzDB_ClientLib* lib, sbyte* dbPath, int* errCode)
        {
            string path = In(dbPath);
            return Run(lib, errCode, null, 0, s => File.Exists(MapPath(path)) ? 1 : 0);
        }

        private static unsafe int CopyServerDbFileToAnotherName(DzDB_ClientLib* lib, sbyte* sourceFile, sbyte* destFile, int* errCode)
        {
            string source = In(sourceFile), dest = In(destFile);
            return Run(lib, errCode, null, 0, s =>
            {
                string to = MapPath(dest);
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(MapPath(source), to);
                return 1;
            });
        }

        /// <summary>Deletes a file even while it is open: every session's connection to it is closed first.</summary>
        private static unsafe int ForceDeleteServerFile(DzDB_ClientLib* lib, sbyte* dbPath, int* errCode)
        {
            string path = In(dbPath);
            return Run(lib, errCode, null, 0, s =>
            {
                string file = MapPath(path);
                if (!File.Exists(file)) throw new ServerError(ERR_CANTOPEN, "no such file: " + path.Trim());
                foreach (Session user in UsersOf(file)) CloseDb(user, file);
                File.Delete(file);
                return 1;
            });
        }

        private static unsafe int CheckServerDbConnectedUserCount(DzDB_ClientLib* lib, sbyte* dbPath, int* errCode)
        {
            string path = In(dbPath);
            return Run(lib, errCode, null, 0, s => UsersOf(MapPath(path)).Count);
        }

        private static unsafe int DisconnectAllUsersFromServerDb(DzDB_ClientLib* lib, sbyte* dbPath, int* errCode)
        {
            string path = In(dbPath);
            return Run(lib, errCode, null, 0, s =>
            {
                string file = MapPath(path);
                List<Session> users = UsersOf(file);
                foreach (Session user in users) CloseDb(user, file);
                return users.Count;
            });
        }

        /// <summary>
        /// Stops serving: refused while another session has a database open, and then the error
        /// code is the number of those sessions. Otherwise every session is ended.
        /// </summary>
        private static unsafe int KillServerDaemon(DzDB_ClientLib* lib, int* errCode)
        {
            int users = 0;
            int ret = Run(lib, errCode, null, 0, s =>
            {
                lock (Sessions) users = Sessions.Count(x => x != s && x.Dbs.Count > 0);
                if (users > 0) return 0;
                lock (Sessions) foreach (Session x in Sessions.ToList()) EndSession(x);
                return 1;
            });
            if (users > 0) *errCode = users;
            return ret;
        }

        private static unsafe int ForceKillServerDaemon(DzDB_ClientLib* lib, int* errCode)
        {
            return Run(lib, errCode, null, 0, s =>
            {
                lock (Sessions) foreach (Session x in Sessions.ToList()) EndSession(x);
                return 1;
            });
        }

        /// <summary>Starts a program on the server's machine: the command's first word is the program, the rest its arguments.</summary>
        private static unsafe int ExecuteProcessOnServer(DzDB_ClientLib* lib, sbyte* cmd, int* errCode)
        {
            string command = In(cmd).Trim();
            return Run(lib, errCode, null, 0, s =>
            {
                int space = command.IndexOf(' ');
                string file = space < 0 ? command : command.Substring(0, space);
                string args = space < 0 ? string.Empty : command.Substring(space + 1);
                using (Process.Start(new ProcessStartInfo(file, args) { UseShellExecute = false })) { }
                return 1;
            });
        }

        /// <summary>The server's version, SQLite's here, cut to the given number of parts.</summary>
        private static unsafe sbyte* GetServerDaemonVersion(DzDB_ClientLib* lib, int digit, int* errCode)
        {
            string version = string.Empty;
            Run(lib, errCode, null, 0, s =>
            {
                using (SqliteConnection conn = new SqliteConnection("Data Source=:memory:"))
                {
                    conn.Open();
                    string[] parts = conn.ServerVersion.Split('.');
                    version = string.Join(".", parts.Take(digit > 0 ? digit : parts.Length));
                }
                return 0;
            });
            return Text(lib, version);
        }

        private static unsafe void FreeDataReceivedFromLastServerResponse(DzDB_ClientLib* lib)
        {
            Session s = Get(lib);
            if (s != null) Free(s.Data);
        }

        private static unsafe void FreeLastErrorAndServerResponseData(DzDB_ClientLib* lib)
        {
            Session s = Get(lib);
            if (s == null) return;
            Free(s.Data);
            Free(s.Errors);
        }
        #endregion

        #region 데이터베이스 함수
        public unsafe int Begin(sbyte* IP, int Port, int TimeOut)
        {
            int errCode = 0;
            return Begin(IP, Port, TimeOut, &errCode);
        }

        public unsafe int Begin(sbyte* IP, int Port)
        {
            int errCode = 0;
            return Begin(IP, Port, &errCode);
        }

        /// <summary>
        /// Opens a database for the session. Option bits: 2 read only, 4 create a missing file. A
        /// file locked by another session is refused. The server's name comes back in serverName.
        /// </summary>
        public unsafe int DbOpen(sbyte* userID, sbyte* userPWD, sbyte* dbPath, sbyte* engName, sbyte* conName, int opt,
            sbyte** serverName, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath), user = In(userID), eng = In(engName), con = In(conName);
            string name = string.Empty;
            int ret = Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                string file = MapPath(path);
                if (File.Exists(LockFile(file)) && !s.Locks.Contains(LockFile(file)))
                    throw new ServerError(ERR_BUSY, "database is locked: " + path.Trim());
                if (!s.Dbs.ContainsKey(file))
                {
                    if (!File.Exists(file) && (opt & 4) == 0)
                        throw new ServerError(ERR_CANTOPEN, "no such database file: " + path.Trim());
                    Directory.CreateDirectory(Path.GetDirectoryName(file));
                    SqliteConnection conn = new SqliteConnection(new SqliteConnectionStringBuilder
                    {
                        DataSource = file,
                        Mode = (opt & 2) != 0 ? SqliteOpenMode.ReadOnly : SqliteOpenMode.ReadWriteCreate,
                        Pooling = false,
                    }.ToString());
                    conn.Open();
                    s.Dbs[file] = conn;
                }
                s.UserID = user;
                s.EngName = eng;
                s.ConName = con;
                name = "SQLite " + s.Dbs[file].ServerVersion;
                return 0;
            });
            *serverName = Text(m_dzDB_ClientLib, name);
            return ret;
        }

        /// <summary>Creates an empty database file, with its folders.</summary>
        public unsafe int DbCreate(sbyte* dbPath, int opt, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            return Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                string file = MapPath(path);
                if (File.Exists(file)) throw new ServerError(ERR_CANTOPEN, "database file exists: " + path.Trim());
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                using (SqliteConnection conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString()))
                {
                    conn.Open();
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        // SQLite writes a file only once it holds something.
                        cmd.CommandText = "PRAGMA user_version = 0; VACUUM;";
                        cmd.ExecuteNonQuery();
                    }
                }
                return 0;
            });
        }

        /// <summary>
        /// The client's close: the server keeps the database open for the pooled connection, and a
        /// transaction left open is rolled back.
        /// </summary>
        public unsafe int DbClose(sbyte* dbPath, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            return Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                SqliteConnection conn = Db(s, MapPath(path));
                if (SQLitePCL.raw.sqlite3_get_autocommit(conn.Handle) == 0)
                {
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        cmd.CommandText = "ROLLBACK";
                        cmd.ExecuteNonQuery();
                    }
                }
                return 0;
            });
        }

        /// <summary>Closes the database on the server; one that is not open counts as closed.</summary>
        public unsafe int RealDbClose(sbyte* dbPath, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            return Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                CloseDb(s, MapPath(path));
                return 0;
            });
        }

        /// <summary>Runs SQL that returns no rows (one or more statements); returns the rows changed.</summary>
        public unsafe int ExecuteNonCommand(sbyte* dbPath, sbyte* query, int queryLength, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            string sql = new string(query, 0, queryLength, Encoding.UTF8);
            return Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                using (SqliteCommand cmd = Db(s, MapPath(path)).CreateCommand())
                {
                    cmd.CommandText = sql;
                    return Math.Max(0, cmd.ExecuteNonQuery());
                }
            });
        }

        /// <summary>
        /// Runs a SELECT and answers with text: a row of type letters (I integer, R real, T text, B
        /// Base64 blob, N only nulls), a row of column names, then the data rows. Each value ends
        /// with the column separator (8) and each row with the row separator (7); a null is "\null".
        /// SQL that gives no columns answers with empty text.
        /// </summary>
        public unsafe sbyte* ExecuteSelectCommand(sbyte* dbPath, sbyte* query, int queryLength, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            string sql = new string(query, 0, queryLength, Encoding.UTF8);
            StringBuilder result = new StringBuilder();
            Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                using (SqliteCommand cmd = Db(s, MapPath(path)).CreateCommand())
                {
                    cmd.CommandText = sql;
                    using (SqliteDataReader reader = cmd.ExecuteReader())
                    {
                        if (reader.FieldCount == 0) return 0;
                        List<object[]> rows = new List<object[]>();
                        while (reader.Read())
                        {
                            object[] row = new object[reader.FieldCount];
                            reader.GetValues(row);
                            rows.Add(row);
                        }
                        StringBuilder types = new StringBuilder(), names = new StringBuilder();
                        for (int i = 0; i < reader.FieldCount; i++)
                        {
                            types.Append(TypeLetter(rows.Select(r => r[i]))).Append(COL_SEP);
                            names.Append(reader.GetName(i)).Append(COL_SEP);
                        }
                        result.Append(types).Append(ROW_SEP).Append(names).Append(ROW_SEP);
                        foreach (object[] row in rows)
                        {
                            foreach (object value in row)
                                result.Append(ValueText(value)).Append(COL_SEP);
                            result.Append(ROW_SEP);
                        }
                    }
                }
                return 0;
            });
            return Text(m_dzDB_ClientLib, result.ToString());
        }

        /// <summary>A column's type letter from the values it holds: SQLite types values, not columns.</summary>
        private static string TypeLetter(IEnumerable<object> values)
        {
            List<object> set = values.Where(v => v != DBNull.Value).ToList();
            if (set.Count == 0) return "N";
            if (set.All(v => v is long)) return "I";
            if (set.All(v => v is long || v is double)) return "R";
            if (set.All(v => v is byte[])) return "B";
            return "T";
        }

        private static string ValueText(object value)
        {
            if (value == DBNull.Value) return NULL_MARK;
            if (value is byte[]) return Convert.ToBase64String((byte[])value);
            if (value is double) return ((double)value).ToString("R", CultureInfo.InvariantCulture);
            return Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Appends the rows of a CSV file, in the form the provider's CSV writer makes: text in
        /// single quotes with '' and \\ doubled and line breaks written as \x0d\x0a, numbers bare,
        /// an empty field NULL. With isMem 1 the rows go through the temporary table table_TMP,
        /// made beforehand, which is dropped afterwards. All or none are added; returns the rows.
        /// </summary>
        public unsafe int CsvImport(sbyte* dbPath, sbyte* tableName, sbyte* filePath, int encode, int isMem, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath), table = In(tableName), csv = In(filePath);
            return Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                SqliteConnection conn = Db(s, MapPath(path));
                string target = Quote(isMem == 1 ? table + "_TMP" : table);
                string[] lines = File.ReadAllLines(csv, encode == 1 ? Encoding.UTF8 : Encoding.Default);
                Exec(conn, "SAVEPOINT csv_import");
                try
                {
                    int rows = 0;
                    foreach (string line in lines)
                    {
                        if (line.Length == 0) continue;
                        List<object> values = CsvValues(line);
                        using (SqliteCommand cmd = conn.CreateCommand())
                        {
                            cmd.CommandText = "INSERT INTO " + target + " VALUES (" + string.Join(",", values.Select((v, i) => "$p" + i)) + ")";
                            for (int i = 0; i < values.Count; i++) cmd.Parameters.AddWithValue("$p" + i, values[i]);
                            cmd.ExecuteNonQuery();
                        }
                        rows++;
                    }
                    if (isMem == 1)
                        Exec(conn, "INSERT INTO " + Quote(table) + " SELECT * FROM " + target + "; DROP TABLE " + target);
                    Exec(conn, "RELEASE csv_import");
                    return rows;
                }
                catch
                {
                    Exec(conn, "ROLLBACK TO csv_import; RELEASE csv_import");
                    if (isMem == 1) Exec(conn, "DROP TABLE IF EXISTS " + target);
                    throw;
                }
            });
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        private static void Exec(SqliteConnection conn, string sql)
        {
            using (SqliteCommand cmd = conn.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        private static List<object> CsvValues(string line)
        {
            List<object> values = new List<object>();
            int i = 0;
            while (i <= line.Length)
            {
                if (i < line.Length && line[i] == '\'')
                {
                    StringBuilder text = new StringBuilder();
                    for (i++; i < line.Length; i++)
                    {
                        if (line[i] == '\'')
                        {
                            if (i + 1 < line.Length && line[i + 1] == '\'') { text.Append('\''); i++; continue; }
                            i++;
                            break;
                        }
                        if (line[i] == '\\' && i + 1 < line.Length && line[i + 1] == '\\') { text.Append('\\'); i++; continue; }
                        if (string.CompareOrdinal(line, i, "\\x0d\\x0a", 0, 8) == 0) { text.Append("\r\n"); i += 7; continue; }
                        text.Append(line[i]);
                    }
                    values.Add(text.ToString());
                    while (i < line.Length && line[i] != ',') i++;
                }
                else
                {
                    int comma = line.IndexOf(',', i);
                    if (comma < 0) comma = line.Length;
                    string bare = line.Substring(i, comma - i).Trim();
                    long whole;
                    double real;
                    if (bare.Length == 0) values.Add(DBNull.Value);
                    else if (long.TryParse(bare, NumberStyles.Integer, CultureInfo.InvariantCulture, out whole)) values.Add(whole);
                    else if (double.TryParse(bare, NumberStyles.Float, CultureInfo.InvariantCulture, out real)) values.Add(real);
                    else values.Add(bare);
                    i = comma;
                }
                i++;
            }
            return values;
        }

        /// <summary>
        /// Names the user functions that the commands on this database will call ("F;G;"). A name
        /// SQLite does not know is refused.
        /// </summary>
        public unsafe int AddUDF(sbyte* dbPath, sbyte* udfList, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath), list = In(udfList);
            return Run(m_dzDB_ClientLib, errCode, errMsg, -1, s =>
            {
                using (SqliteCommand cmd = Db(s, MapPath(path)).CreateCommand())
                {
                    cmd.CommandText = "SELECT count(*) FROM pragma_function_list WHERE name = lower($name)";
                    SqliteParameter name = cmd.Parameters.Add("$name", SqliteType.Text);
                    foreach (string udf in list.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        name.Value = udf.Trim();
                        if ((long)cmd.ExecuteScalar() == 0) throw new ServerError(1, "no such function: " + udf.Trim());
                    }
                }
                return 0;
            });
        }

        /// <summary>Locks a database for this session with a .lock file beside it; 1 when locked.</summary>
        public unsafe int DbLock(sbyte* dbPath, int opt, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            return Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                string file = LockFile(MapPath(path));
                if (s.Locks.Contains(file)) return 1;
                if (File.Exists(file)) throw new ServerError(ERR_BUSY, "database is locked: " + path.Trim());
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                File.WriteAllText(file, s.UserID + " " + s.ConName + " " + opt);
                s.Locks.Add(file);
                return 1;
            });
        }

        /// <summary>Releases a lock this session holds; 1 when released.</summary>
        public unsafe int DbUnlock(sbyte* dbPath, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            return Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                string file = LockFile(MapPath(path));
                if (!s.Locks.Remove(file)) throw new ServerError(1, "database is not locked by this session: " + path.Trim());
                File.Delete(file);
                return 1;
            });
        }

        /// <summary>
        /// Lists a folder (the root when empty): a file as its name, a folder as "\name" and, after
        /// its contents when subfolders are asked for, "\/name"; each entry ends with the bell (7).
        /// </summary>
        public unsafe sbyte* ServerFolderTree(sbyte* engName, sbyte* path, int subDirectory, int* errCode, sbyte** errMsg)
        {
            string folder = In(path).Trim();
            StringBuilder tree = new StringBuilder();
            Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                string dir = folder.Length == 0 ? ServerRoot : MapPath(folder);
                if (!Directory.Exists(dir)) throw new ServerError(ERR_CANTOPEN, "no such folder: " + folder);
                AppendTree(tree, dir, subDirectory == 1);
                return 0;
            });
            return Text(m_dzDB_ClientLib, tree.ToString());
        }

        private static void AppendTree(StringBuilder tree, string dir, bool sub)
        {
            foreach (string child in Directory.GetDirectories(dir).OrderBy(d => d, StringComparer.Ordinal))
            {
                string name = Path.GetFileName(child);
                tree.Append('\\').Append(name).Append(ROW_SEP);
                if (sub) AppendTree(tree, child, true);
                tree.Append("\\/").Append(name).Append(ROW_SEP);
            }
            foreach (string file in Directory.GetFiles(dir).OrderBy(f => f, StringComparer.Ordinal))
                tree.Append(Path.GetFileName(file)).Append(ROW_SEP);
        }

        /// <summary>Deletes a folder (opt 1: with its contents), closing the databases in it first; 1 when deleted.</summary>
        public unsafe int ServerFolderDelete(sbyte* path, int opt, int* errCode, sbyte** errMsg)
        {
            string folder = In(path);
            return Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                string dir = MapPath(folder);
                if (!Directory.Exists(dir)) throw new ServerError(ERR_CANTOPEN, "no such folder: " + folder.Trim());
                string under = dir.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                lock (Sessions)
                    foreach (Session user in Sessions)
                        foreach (string file in user.Dbs.Keys.Where(f => f.StartsWith(under, StringComparison.Ordinal)).ToList())
                            CloseDb(user, file);
                Directory.Delete(dir, opt == 1);
                return 1;
            });
        }

        /// <summary>
        /// A file's facts. The native server's font, company and picture fields have no counterpart
        /// in a folder of SQLite files: this gives the file's name, its folder's name, no picture,
        /// its size in KB and, for a database, its number of tables.
        /// </summary>
        public unsafe int ServerFileInfo(sbyte* path, sbyte** fntName, sbyte** companyName, sbyte** bitmap, int* sizeX, int* sizeY, int* errCode, sbyte** errMsg)
        {
            string name = In(path);
            string[] info = { string.Empty, string.Empty };
            int kb = 0, tables = 0;
            int ret = Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                FileInfo file = new FileInfo(MapPath(name));
                if (!file.Exists) throw new ServerError(ERR_CANTOPEN, "no such file: " + name.Trim());
                info[0] = file.Name;
                info[1] = file.Directory.Name;
                kb = (int)((file.Length + 1023) / 1024);
                try
                {
                    using (SqliteConnection conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file.FullName, Mode = SqliteOpenMode.ReadOnly, Pooling = false }.ToString()))
                    using (SqliteCommand cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table'";
                        tables = (int)(long)cmd.ExecuteScalar();
                    }
                }
                catch (SqliteException)
                {
                    tables = 0; // not a database
                }
                return 1;
            });
            *fntName = Text(m_dzDB_ClientLib, info[0]);
            *companyName = Text(m_dzDB_ClientLib, info[1]);
            *bitmap = Text(m_dzDB_ClientLib, string.Empty);
            *sizeX = kb;
            *sizeY = tables;
            return ret;
        }

        /// <summary>
        /// The sessions that have a database open, as text: a row of column names, then one row a
        /// session, with the separators of a SELECT answer.
        /// </summary>
        public unsafe sbyte* ServerConnInfo(sbyte* dbPath, int* errCode, sbyte** errMsg)
        {
            string path = In(dbPath);
            StringBuilder text = new StringBuilder();
            Run(m_dzDB_ClientLib, errCode, errMsg, 0, s =>
            {
                string[][] rows = new[] { new[] { "USERID", "CONNECTIONNAME", "ENGNAME", "HOST", "PORT", "CONNECTED" } }
                    .Concat(UsersOf(MapPath(path)).Select(u => new[] { u.UserID, u.ConName, u.EngName, u.Host, u.Port.ToString(), u.Since.ToString("yyyy-MM-dd HH:mm:ss") }))
                    .ToArray();
                foreach (string[] row in rows)
                {
                    foreach (string value in row) text.Append(value).Append(COL_SEP);
                    text.Append(ROW_SEP);
                }
                return 0;
            });
            return Text(m_dzDB_ClientLib, text.ToString());
        }
        #endregion
    }
}
