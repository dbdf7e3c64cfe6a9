/*
 * Resolves where a database file lives on a database file server and runs SQL against it. Static
 * factories build an SDBProvider from a database type plus an optional server, company code and
 * period. Any value left out is filled from the logged-in workspace, and the factory composes a
 * connection string that points at a .ddf file under the server's database root. Get, Scalar, Put
 * and PutWithTransaction each open a fresh connection from that string, run one statement, then
 * close it and clear its pool. DeleteDb and IsDbExists rebuild the file's path from DatabaseType,
 * CorpCode and Tag, so those three must be set before either is used.
 */
using System;
using System.Data;
using System.IO;

using Melralia.DBMS.Provider;
using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.Fuzzy.Framework;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Data;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Data
{
    /// <summary>
    /// FS를 쓰지 않고 다른 방식으로 다른 DB에 접근해야 하는 상황들은 그 DB 정보를 가져 와야 하는데 그걸 처리해주는 클래스.
    /// </summary>
    public class SDBProvider
    {
        #region [ Properties ]

        /// <summary>
        /// Built by the static factories and read by every Get, Scalar and Put call. Each call
        /// opens a new connection from it.
        /// </summary>
        public string ConnectionString { get; set; }

        /// <summary>
        /// Selects the file name in DbFileName, so DeleteDb and IsDbExists depend on it matching
        /// the kind of database the provider was built for.
        /// </summary>
        public DatabaseTypeExEnum DatabaseType { get; set; }

        /// <summary>
        /// Holds the period segment of the path: the work value in GetProvider, the season number
        /// in GetSeason and the year in GetYear. GetMaster leaves it null, and the master-level
        /// file names don't use it.
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        /// Server address passed to DzDBServerInfo for root-directory lookup, existence checks and
        /// deletion.
        /// </summary>
        public string IP { get; set; }

        /// <summary>
        /// Server port paired with IP in every DzDBServerInfo call; the factories parse it from the
        /// workspace's string value.
        /// </summary>
        public int Port { get; set; }

        /// <summary>
        /// Company folder name under the server root. GetSeason and GetYear store it left-padded to
        /// four characters, so "51" becomes "0051".
        /// </summary>
        public string CorpCode { get; set; }

        /// <summary>
        /// Full .ddf path; only the five-argument GetProvider assigns it, so it stays null for
        /// providers from GetMaster, GetSeason or GetYear.
        /// </summary>
        public string DbPath { get; set; }

        #endregion

        #region [ Methods ]

        /// <summary>
        /// 주어진 Provider 정보로에 해당하는 DDF 파일을 삭제한다.
        /// Provider 정보는 GetProvider 메서드를 통해 얻을 수 있다.
        /// </summary>
        public void DeleteDb()
        {
            // DB 경로 생성
            string dbPath = Path.Combine(DzDBServerInfo.GetServerDbRootDir(this.IP, this.Port), this.DbFileName());
            // FS 서버에 DB 파일 유무 체크
            bool isExist = DzDBServerInfo.ServerFileExist(this.IP, this.Port, dbPath);
            // Deleting only after an existence check means a missing file is silently ignored
            // rather than raising an error. The path is root\CorpCode\Tag\file for period-level
            // databases, root\CorpCode\fuzzy1.ddf for a company database, and root\file for
            // shared databases.
            if (isExist) DzDBServerInfo.ServerFileDelete(this.IP, this.Port, dbPath);
        }

        /// <summary>
        /// 생성자에서 정한 DBType에 맞는 DB File 명을 반환한다.
        /// </summary>
        private string DbFileName()
        {
            // The name is relative to the server root; DeleteDb and IsDbExists both use it. For any
            // other type the name is empty and DeleteDb would target the root itself.
            if (this.DatabaseType == DatabaseTypeExEnum.기수) return Path.Combine(this.CorpCode, this.Tag, "fuzzy2.ddf");
            else if (this.DatabaseType == DatabaseTypeExEnum.회사) return Path.Combine(this.CorpCode, "fuzzy1.ddf");
            else if (this.DatabaseType == DatabaseTypeExEnum.물류) return Path.Combine(this.CorpCode, this.Tag, "fuzzy6.ddf");
            else if (this.DatabaseType == DatabaseTypeExEnum.법인) return Path.Combine(this.CorpCode, this.Tag, "fuzzy4.ddf");
            else if (this.DatabaseType == DatabaseTypeExEnum.년도) return Path.Combine(this.CorpCode, this.Tag, "fuzzy3.ddf");
            else if (this.DatabaseType == DatabaseTypeExEnum.마스터) return "fuzzy.ddf";
            else if (this.DatabaseType == DatabaseTypeExEnum.법인마스터) return "fuzzyb.ddf";
            else if (this.DatabaseType == DatabaseTypeExEnum.금융CMS) return "fuzzycms.ddf";
            else if (this.DatabaseType == DatabaseTypeExEnum.부가세마감) return "fuzzyv.ddf";
            else if (this.DatabaseType == DatabaseTypeExEnum.원천세마감) return "fuzzyw.ddf";
            else if (this.DatabaseType == DatabaseTypeExEnum.재무자료전송) return "fuzzyfs.ddf";
            else if (this.DatabaseType == DatabaseTypeExEnum.알림) return "fuzzynotify.ddf";
            else return "";
        }

        #region [ Static ]

        /// <summary>
        /// Returns the server's database root directory, taking the workspace server IP when ip is
        /// null or empty and the workspace port when port is 0. int.Parse throws if that workspace
        /// port string isn't numeric.
        /// </summary>
        public static string GetServerRootPath(string ip, int port)
        {
            if (string.IsNullOrEmpty(ip)) ip = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버IP;
            if (port == 0) port = int.Parse(FuzzyFramework.Workspace.WorkspaceContext.Connection.서버Port);

            return Melralia.DBMS.Provider.DzDBServerInfo.GetServerDbRootDir(ip, port);
        }

        /// <summary>
        /// Passing an empty ip and port 0 makes both values come from the workspace.
        /// </summary>
        public static string GetServerRootPath()
        {
            return GetServerRootPath(String.Empty, 0);
        }

        /// <summary>
        /// 로그인 된 로그인 정보 중 주어진 Type의 Database에 연결된 SDBProvider 생성
        /// </summary>
        /// <param name="dbType">데이터베이스 종류</param>
        /// <returns></returns>
        public static SDBProvider GetProvider(DatabaseTypeExEnum dbType)
        {
            // Every GetProvider overload funnels into the five-argument version, passing empty
            // strings and 0 so those values are filled from the workspace there.
            return GetProvider(dbType, string.Empty, 0, string.Empty, string.Empty);
        }

        /// <summary>
        /// 로그인 된 로그인 정보 중 주어진 Type의 Database에 연결된 SDBProvider 생성
        /// </summary>
        /// <param name="dbType">데이터베이스 종류</param>
        /// <param name="ip">ip</param>
        /// <param name="port">port</param>
        /// <returns></returns>
        public static SDBProvider GetProvider(DatabaseTypeExEnum dbType, string ip, int port)
        {
            // Uses the given server but the workspace company and period.
            return GetProvider(dbType, ip, port, string.Empty, string.Empty);
        }

        /// <summary>
        /// 로그인 된 로그인 정보 중 주어진 Type의 Database에 연결된 SDBProvider 생성
        /// </summary>
        /// <param name="dbType">데이터베이스 종류</param>
        /// <param name="ip">ip</param>
        /// <param name="port">port</param>
        /// <param name="corpId">corpId</param>
        /// <returns></returns>
        public static SDBProvider GetProvider(DatabaseTypeExEnum dbType, string ip, int port, string corpId)
        {
            // The period is still read from the workspace, and only for the period-level types.
            return GetProvider(dbType, ip, port, corpId, string.Empty);
        }

        /// <summary>
        /// 로그인 된 로그인 정보 중 주어진 Type의 Database에 연결된 SDBProvider 생성
        /// </summary>
        /// <param name="dbType">데이터베이스 종류</param>
        /// <param name="corpId">법인코드</param>
        /// <param name="work">work</param>
        /// <returns></returns>
        public static SDBProvider GetProvider(DatabaseTypeExEnum dbType, string corpId, string work)
        {
            // Targets the workspace's server while choosing a specific company and period.
            return GetProvider(dbType, string.Empty, 0, corpId, work);
        }

        /// <summary>
        /// 로그인 된 로그인 정보 중 주어진 Type의 Database에 연결된 SDBProvider 생성
        /// <example>
        /// 회사 - 0051
        /// 기수(작업연도) - 1313
        /// </example>
        /// </summary>
        /// <param name="dbType">데이터베이스 종류</param>
        /// <param name="ip">FS서버 ip</param>
        /// <param name="port">FS서버 port</param>
        /// <param name="corpId">법인코드</param>
        /// <param name="work">기수(작업연도)</param>
        public static SDBProvider GetProvider(DatabaseTypeExEnum dbType, string ip, int port, string corpId, string work)
        {
            // Stays empty for any type the switch below does not handle, which leaves DbPath as
            // just ".ddf" under the root.
            String databaseFileName = String.Empty;

            // ip가 Empty인 경우 workspace에서 ip, port를 얻어옴
            if (string.IsNullOrEmpty(ip)) ip = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버IP;
            // A port of 0 counts as "not given"; any other value, valid or not, is kept as passed.
            if (port == 0) port = int.Parse(FuzzyFramework.Workspace.WorkspaceContext.Connection.서버Port);
            // corpId가 Empty인 경우 workspace에서 corpId를 얻어옴
            if (string.IsNullOrEmpty(corpId))
            {
                // The company is only read when FuzzyFramework.Workspace is not null; otherwise
                // corpId stays empty and the company-level paths start with a bare backslash.
                if (FuzzyFramework.Workspace != null) corpId = FuzzyFramework.Workspace.WorkspaceContext.Connection.회사;
            }
            // work가 Empty인 경우 workspace에서 work를 얻어옴
            if (string.IsNullOrEmpty(work))
            {
                // 데이터베이스 타입이 기수 또는 법인 또는 물류 인 경우
                if (dbType == DatabaseTypeExEnum.기수 || dbType == DatabaseTypeExEnum.법인 || dbType == DatabaseTypeExEnum.물류)
                    work = FuzzyFramework.Workspace.WorkspaceContext.Connection.기수;
                // 데이터베이스 타입이 년도인 경우
                else if(dbType == DatabaseTypeExEnum.년도)
                    work = FuzzyFramework.Workspace.WorkspaceContext.Connection.년도;
            }

            // Maps the type to a path relative to the server root. Shared databases sit directly
            // in the root, 회사 in the company folder, and the period-level types in company\period.
            // For example 기수 with corpId "0051" and work "1313" gives 0051\1313\fuzzy2, so DbPath
            // ends in 0051\1313\fuzzy2.ddf.
            switch (dbType)
            {
                case DatabaseTypeExEnum.마스터:
                    databaseFileName = "fuzzy";
                    break;
                case DatabaseTypeExEnum.법인마스터:
                    databaseFileName = "fuzzyb";
                    break;
                case DatabaseTypeExEnum.금융CMS:
                    databaseFileName = "fuzzycms";
                    break;
                case DatabaseTypeExEnum.부가세마감:
                    databaseFileName = "fuzzyv";
                    break;
                case DatabaseTypeExEnum.원천세마감:
                    databaseFileName = "fuzzyw";
                    break;
                case DatabaseTypeExEnum.재무자료전송:
                    databaseFileName = "fuzzyfs";
                    break;
                case DatabaseTypeExEnum.알림:
                    databaseFileName = "fuzzynotify";
                    break;
                case DatabaseTypeExEnum.회사:
                    // Only the company folder is used here; work is ignored even if supplied.
                    databaseFileName = string.Format(@"{0}\fuzzy1", corpId);
                    break;
                case DatabaseTypeExEnum.기수:
                    databaseFileName = string.Format(@"{0}\{1}\fuzzy2", corpId, work);
                    break;
                case DatabaseTypeExEnum.년도:
                    databaseFileName = string.Format(@"{0}\{1}\fuzzy3", corpId, work);
                    break;
                case DatabaseTypeExEnum.물류:
                    databaseFileName = string.Format(@"{0}\{1}\fuzzy6", corpId, work);
                    break;
                case DatabaseTypeExEnum.법인:
                    databaseFileName = string.Format(@"{0}\{1}\fuzzy4", corpId, work);
                    break;
            }

            // IP and Port are set first because the root-directory lookup below reads them back
            // from the provider.
            SDBProvider provider = new SDBProvider();
            provider.IP = ip;
            provider.Port = port;

            // 연결할 DB 파일 경로
            string serverRootPath = DzDBServerInfo.GetServerDbRootDir(provider.IP, provider.Port);
            // The ".ddf" extension is appended here, not in the switch, so the relative names
            // above carry no extension.
            provider.DbPath = Path.Combine(serverRootPath, databaseFileName + ".ddf");
            // Uses the same server, port and file path as DbPath so queries hit the same file that
            // DeleteDb and IsDbExists inspect.
            provider.ConnectionString = String.Format("uid=DBA; pwd=<password>; eng=fuzzy-data; host={0}; ServerPort={1};dbf={2};udf=true;create=false;",
                                                                        provider.IP, provider.Port, provider.DbPath);

            // DatabaseType, Tag and CorpCode are stored so DbFileName can later rebuild the same
            // relative path. Tag is work, which may still be empty for types that were not given a
            // period.
            provider.DatabaseType = dbType;
            provider.Tag = work;
            provider.CorpCode = corpId;
            return provider;
        }

        /// <summary>
        /// 마스터(fuzzy)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetMaster()
        {
            // Each of these named shortcuts passes one shared-database type to the private
            // GetMaster, so none of them need a company or period.
            return GetMaster(DatabaseTypeExEnum.마스터);
        }

        /// <summary>
        /// 법인마스터(fuzzyb)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetCorpMaster()
        {
            return GetMaster(DatabaseTypeExEnum.법인마스터);
        }

        /// <summary>
        /// 금융CMS(fuzzycms)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetFinancialCMS()
        {
            return GetMaster(DatabaseTypeExEnum.금융CMS);
        }

        /// <summary>
        /// 부가세마감(fuzzyv)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetVATClose()
        {
            return GetMaster(DatabaseTypeExEnum.부가세마감);
        }

        /// <summary>
        /// 원천세마감(fuzzyw)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetWTClose()
        {
            return GetMaster(DatabaseTypeExEnum.원천세마감);
        }

        /// <summary>
        /// 재무자료전송(fuzzyfs)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetFS()
        {
            return GetMaster(DatabaseTypeExEnum.재무자료전송);
        }

        /// <summary>
        /// 알림(fuzzynotify)데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <returns></returns>
        public static SDBProvider GetNotify()
        {
            return GetMaster(DatabaseTypeExEnum.알림);
        }

        /// <summary>
        /// Builds a provider for a database that sits directly in the server root. Unlike
        /// GetProvider, it takes no ip or port arguments and never sets DbPath, Tag or CorpCode.
        /// </summary>
        private static SDBProvider GetMaster(DatabaseTypeExEnum dbType)
        {
            String databaseFileName = String.Empty;

            // 로그인 Database의 타입에 따라 Database File명 결정
            if (dbType == DatabaseTypeExEnum.마스터)
                databaseFileName = "fuzzy";
            else if (dbType == DatabaseTypeExEnum.법인마스터)
                databaseFileName = "fuzzyb";
            else if (dbType == DatabaseTypeExEnum.금융CMS)
                databaseFileName = "fuzzycms";
            else if (dbType == DatabaseTypeExEnum.부가세마감)
                databaseFileName = "fuzzyv";
            else if (dbType == DatabaseTypeExEnum.원천세마감)
                databaseFileName = "fuzzyw";
            else if (dbType == DatabaseTypeExEnum.재무자료전송)
                databaseFileName = "fuzzyfs";
            else if (dbType == DatabaseTypeExEnum.알림)
                databaseFileName = "fuzzynotify";

            // Server IP and port are resolved in three steps: workspace first, then the focused
            // form's workspace, then fixed local defaults.
            string serverIp = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버IP;
            string serverPort = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버Port;

            SDBProvider provider = new SDBProvider();
            // ip가 Empty인 경우 Focus Form에서 ip를 얻어옴
            if (string.IsNullOrEmpty(serverIp))
            {
                // Both FocusForm and its WorkspaceContext are null-checked, so a missing focused
                // form just moves on to the default.
                if (SydaZaForm.FocusForm != null)
                {
                    if (SydaZaForm.FocusForm.WorkspaceContext != null) serverIp = SydaZaForm.FocusForm.WorkspaceContext.Connection.서버IP;
                }
            }
            // Applied only after both lookups came back empty.
            if (string.IsNullOrEmpty(serverIp)) serverIp = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort))
            {
                if (SydaZaForm.FocusForm != null)
                {
                    if (SydaZaForm.FocusForm.WorkspaceContext != null) serverPort = SydaZaForm.FocusForm.WorkspaceContext.Connection.서버Port;
                }

            }
            // The port stays a string until it is parsed; a non-numeric workspace value makes
            // int.Parse below throw.
            if (string.IsNullOrEmpty(serverPort)) serverPort = "2639";

            // 연결할 DB 파일 경로
            string serverRootPath = DzDBServerInfo.GetServerDbRootDir(serverIp, int.Parse(serverPort));
            // Any type outside the seven listed above leaves the name empty, giving a path of
            // root\.ddf.
            string dbFilePath = Path.Combine(serverRootPath, databaseFileName + ".ddf");
            provider.IP = serverIp;
            provider.Port = int.Parse(serverPort);
            provider.ConnectionString = String.Format("uid=DBA; pwd=<password>; eng=fuzzy-data; host={0}; ServerPort={1};dbf={2};udf=true;create=false;",
                                                                        serverIp, serverPort, dbFilePath);
            // Only DatabaseType is stored; DbFileName returns names for these types without using
            // CorpCode or Tag.
            provider.DatabaseType = dbType;
            return provider;
        }

        /// <summary>
        /// 해당 회사의 해당 기수의 기수(fuzzy2)에 해당하는 데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <param name="corp"></param>
        /// <param name="season"></param>
        /// <returns></returns>
        public static SDBProvider GetSeason(string corp, int season)
        {
            // Public entry for the 기수 file; GetCorp and GetLogistics reuse the same private
            // overload with other types.
            return GetSeason(corp, season, DatabaseTypeExEnum.기수);
        }

        /// <summary>
        /// Builds the path root\company\season\file.ddf from explicit arguments rather than the
        /// workspace company and period; only the server address comes from the workspace.
        /// </summary>
        private static SDBProvider GetSeason(string corp, int season, DatabaseTypeExEnum dbType)
        {
            String databaseFileName = String.Empty;

            // 로그인 Database의 타입에 따라 Database File명 결정
            if (dbType == DatabaseTypeExEnum.기수)
                databaseFileName = "fuzzy2";
            else if (dbType == DatabaseTypeExEnum.법인)
                databaseFileName = "fuzzy4";
            else if (dbType == DatabaseTypeExEnum.물류)
                databaseFileName = "fuzzy6";

            // Unlike GetMaster, there is no focused-form fallback; empty values go straight to the
            // fixed defaults.
            string serverIp = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버IP;
            string serverPort = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버Port;
            // ip, port가 Empty인 경우 기본값 사용
            if (string.IsNullOrEmpty(serverIp)) serverIp = "127.0.0.1";
            if (string.IsNullOrEmpty(serverPort)) serverPort = "2639";

            SDBProvider provider = new SDBProvider();
            // 연결할 DB 파일 경로
            string serverRootPath = DzDBServerInfo.GetServerDbRootDir(serverIp, int.Parse(serverPort));
            // The company is padded to four characters and the season is written in decimal, so
            // corp "51" and season 13 give root\0051\13\fuzzy2.ddf for 기수. A corp longer than four
            // characters is kept as is.
            string dbFilePath = Path.Combine(serverRootPath, corp.PadLeft(4, '0'), season.ToString(), databaseFileName + ".ddf");
            provider.IP = serverIp;
            provider.Port = int.Parse(serverPort);
            // This string ends at udf=true, without the create setting that GetProvider and
            // GetMaster include.
            provider.ConnectionString = String.Format("uid=DBA; pwd=<password>; eng=fuzzy-data; host={0}; ServerPort={1};dbf={2};udf=true",
                                                                        serverIp, int.Parse(serverPort), dbFilePath);
            provider.IP = serverIp;
            provider.Port = int.Parse(serverPort);
            // Tag and CorpCode are set to the same padded values used in the path, so DbFileName
            // rebuilds the same relative location for DeleteDb and IsDbExists.
            provider.Tag = season.ToString();
            provider.CorpCode = corp.PadLeft(4, '0');
            provider.DatabaseType = dbType;
            return provider;
        }

        /// <summary>
        /// 해당 회사의 해당 기수의 법인(fuzzy4)에 해당하는 데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <param name="corp">회사코드</param>
        /// <param name="season">기수</param>
        /// <returns></returns>
        public static SDBProvider GetCorp(string corp, int season)
        {
            // Same layout as GetSeason, but the file name is fuzzy4.
            return GetSeason(corp, season, DatabaseTypeExEnum.법인);
        }

        /// <summary>
        /// 해당 회사의 해당 기수의 물류(fuzzy6)에 해당하는 데이터 베이스에 연결하는 SDBProvider를 생성
        /// </summary>
        /// <param name="corp">회사코드</param>
        /// <param name="season">기수</param>
        /// <returns></returns>
        public static SDBProvider GetLogistics(string corp, int season)
        {
            // Same layout as GetSeason, but the file name is fuzzy6.
            return GetSeason(corp, season, DatabaseTypeExEnum.물류);
        }

        /// <summary>
        /// 해당 회사의 해당 연도의 데이터 베이스에 연결하는 SDBProvider를 생성(년도(fuzzy3))
        /// </summary>
        /// <param name="corp"></param>
        /// <param name="year"></param>
        /// <returns></returns>
        public static SDBProvider GetYear(string corp, int year)
        {
            // Builds root\company\year\fuzzy3.ddf; for corp "7" and year 2020 that is
            // root\0007\2020\fuzzy3.ddf.
            String databaseFileName = "fuzzy3";
            string serverIp = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버IP;
            // There are no defaults here, so an empty workspace IP or port is used as is, and
            // int.Parse throws on an empty port.
            string serverPort = FuzzyFramework.Workspace.WorkspaceContext.Connection.서버Port;

            SDBProvider provider = new SDBProvider();
            // 연결할 DB 파일 경로
            string serverRootPath = DzDBServerInfo.GetServerDbRootDir(serverIp, int.Parse(serverPort));
            string dbFilePath = Path.Combine(serverRootPath, corp.PadLeft(4, '0'), year.ToString(), databaseFileName + ".ddf");

            // The port is written from the raw workspace string, while Port below holds its parsed
            // value.
            provider.ConnectionString = String.Format("uid=DBA; pwd=<password>; eng=fuzzy-data; host={0}; ServerPort={1};dbf={2};udf=true",
                                                                        serverIp, serverPort, dbFilePath);
            provider.IP = serverIp;
            provider.Port = int.Parse(serverPort);
            provider.Tag = year.ToString();
            provider.CorpCode = corp.PadLeft(4, '0');
            // The type is set to 년도 so DbFileName picks fuzzy3.ddf under CorpCode\Tag.
            provider.DatabaseType = DatabaseTypeExEnum.년도;
            return provider;
        }

        /// <summary>
        /// 가리키는 DB File이 존재하는지 여부
        /// </summary>
        public bool IsDbExists
        {
            // Each read makes a server round trip; nothing is cached between reads.
            get
            {
                try
                {
                    // DB 경로 생성
                    string corpDbPath = DzDBServerInfo.GetServerDbRootDir(this.IP, this.Port);
                    // The file name is the one DeleteDb uses. A type without one checks the server
                    // root directory itself.
                    corpDbPath = Path.Combine(corpDbPath, this.DbFileName());
                    // FS 서버에 DB 파일 유무 체크
                    bool isExist = DzDBServerInfo.ServerFileExist(this.IP, this.Port, corpDbPath);
                    if (isExist) return true;
                    
                    return false;
                }
                catch (Exception ex)
                {
                    // Any failure from the root lookup or the existence check reaches the caller;
                    // false is returned only when the server reports that the file is absent.
                    throw ex;
                }
            }
        }
        #endregion

        /// <summary>
        /// Inlines parameter values into a String.Format template and returns the finished SQL
        /// text. Placeholders {0}, {1} and so on index into parameters, and any literal braces in
        /// the query must be doubled.
        /// </summary>
        private string Formatting(String query, params object[] parameters)
        {
            // A separate array holds the rendered values so the caller's parameters array is left
            // unchanged.
            object[] format = new object[parameters.Length];

            for (int i = 0; i < parameters.Length; i++)
            {
                // null and DBNull become the bare word null. Only values whose exact type is
                // String are quoted, with embedded single quotes doubled, so "it's" becomes
                // 'it''s'. Any other value is formatted by String.Format, so dates and decimals
                // follow the current culture.
                if (parameters[i] == null || parameters[i] == DBNull.Value) format[i] = "null";
                else if (parameters[i].GetType() == typeof(String)) format[i] = "'" + ((String)parameters[i]).Replace("'", "''") + "'";
                else format[i] = parameters[i];
            }

            // With "where a = {0} and b = {1}" and parameters "x" and 5, the result is "where a =
            // 'x' and b = 5". A placeholder index beyond the parameter count throws
            // FormatException.
            string queryWithParameters = String.Format(query, format);
                                            
            // Logging is switched on only by a marker file in the application's base directory;
            // its contents are never read.
            if (File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, @"Melralia.BravoVex.SmartA.ExpansionPack.Enable")))
            {
                String path = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Melralia.BravoVex.SmartA.ExpansionPack.log");
                // Each entry is one line: a local timestamp, then the query with leading and
                // trailing whitespace removed. File.AppendAllText creates the log file if it
                // doesn't exist.
                String message = String.Format("[{0}] {1}\r\n", (DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss")), queryWithParameters.TrimStart().TrimEnd());
                File.AppendAllText(path, message);
            }

            return queryWithParameters;
        }

        #region [ Get ]

        /// <summary>
        /// Runs the same query path as Get and wraps the resulting DataSet in DataResultEx for
        /// callers that expect IDataResult.
        /// </summary>
        public IDataResult Get2(String query, Object[] parameters, String[] functionList)
        {
            DataSet ds = Get(query, parameters, functionList);
            IDataResult dr = new DataResultEx(ds);

            return dr;
        }

        /// <summary>
        /// Passes no function list.
        /// </summary>
        public IDataResult Get2(String query, Object[] parameters)
        {
            return Get2(query, parameters, null);
        }

        public IDataResult Get2(String query)
        {
            return Get2(query, null, null);
        }

        /// <summary>
        /// Opens a new connection for this one query, fills a fresh DataSet, and closes and clears
        /// the connection pool before returning, so no connection is reused across calls.
        /// </summary>
        public DataSet Get(String query, Object[] parameters, String[] functionList)
        {
            DzDBConnection conn = null;
            DzDBDataAdapter adapter = null;

            try
            {
                // A connection string left null or pointing at a missing file fails here, inside
                // the try, so the finally block still runs.
                conn = new DzDBConnection(this.ConnectionString);
                conn.Open();

                // When parameters is null the query goes to the adapter untouched, so braces in it
                // are not treated as placeholders; with any array, even an empty one, it goes
                // through Formatting. functionList is passed through unchanged.
                if (parameters == null) adapter = new DzDBDataAdapter(query, conn, functionList);
                else adapter = new DzDBDataAdapter(this.Formatting(query, parameters), conn, functionList);

                DataSet ds = new DataSet();
                // Fill may add one or more tables to the DataSet, depending on what the statement
                // returns.
                adapter.Fill(ds);

                return ds;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    // The pool is cleared after every call, so the next call always opens a new
                    // physical connection.
                    DzDBConnection.ClearPool(conn);
                    conn.Dispose();
                }

                if (adapter != null)
                    adapter.Dispose();
            }
        }

        public DataSet Get(String query, Object[] parameters)
        {
            return Get(query, parameters, null);
        }

        public DataSet Get(String query)
        {
            return Get(query, null, null);
        }

        #endregion

        #region [ Scalar ]

        /// <summary>
        /// Follows the same open, run and close pattern as Get and returns whatever ExecuteScalar
        /// yields for the single statement.
        /// </summary>
        public object Scalar(String query, Object[] parameters, String[] functionList)
        {
            DzDBConnection conn = null;
            DzDBCommand cmd = null;

            try
            {
                conn = new DzDBConnection(this.ConnectionString);
                conn.Open();

                if (parameters == null) cmd = new DzDBCommand(query, conn, functionList);
                else cmd = new DzDBCommand(this.Formatting(query, parameters), conn, functionList);

                // The value is computed before the finally block closes the connection, so it is
                // already in hand when the connection goes away.
                return cmd.ExecuteScalar();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    DzDBConnection.ClearPool(conn);
                    conn.Dispose();
                }

                if (cmd != null)
                    cmd.Dispose();
            }
        }

        public object Scalar(String query, Object[] parameters)
        {
            return Scalar(query, parameters, null);
        }

        public object Scalar(String query)
        {
            return Scalar(query, null);
        }

        #endregion

        #region [ Put ]

        /// <summary>
        /// Runs a non-query statement on its own connection and returns the affected-row count from
        /// ExecuteNonQuery.
        /// </summary>
        public int Put(String query, Object[] parameters, String[] functionList)
        {
            DzDBConnection conn = null;
            DzDBCommand cmd = null;

            try
            {
                conn = new DzDBConnection(this.ConnectionString);
                conn.Open();

                if (parameters == null) cmd = new DzDBCommand(query, conn, functionList);
                else cmd = new DzDBCommand(this.Formatting(query, parameters), conn, functionList);

                // The count is whatever the provider reports for the statement.
                int result = cmd.ExecuteNonQuery();

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                if (conn != null)
                {
                    conn.Close();
                    DzDBConnection.ClearPool(conn);
                    conn.Dispose();
                }

                if (cmd != null)
                    cmd.Dispose();
            }
        }

        public int Put(String query, Object[] parameters)
        {
            return Put(query, parameters, null);
        }

        public int Put(String query)
        {
            return Put(query, null, null);
        }

        /// <summary>
        /// Both shorter overloads pass null for the missing arguments, so without parameters the
        /// query text is used verbatim.
        /// </summary>
        public int PutWithTransaction(String query)
        {
            return PutWithTransaction(query, null, null);
        }

        public int PutWithTransaction(String query, Object[] parameters)
        {
            return PutWithTransaction(query, parameters, null);
        }

        /// <summary>
        /// 트랜잭션 사용
        /// </summary>
        /// <param name="query"></param>
        /// <param name="parameters"></param>
        /// <param name="functionList"></param>
        /// <returns></returns>
        public int PutWithTransaction(String query, Object[] parameters, String[] functionList)
        {
            // trans stays null until BeginTransaction succeeds, which is how the catch block knows
            // whether a rollback is possible.
            DzDBConnection conn = null;
            DzDBCommand cmd = null;
            IDbTransaction trans = null;

            try
            {
                conn = new DzDBConnection(this.ConnectionString);
                conn.Open();
                // The transaction is started before the command is built, so a failure in
                // Formatting also triggers a rollback.
                trans = conn.BeginTransaction();

                if (parameters == null) cmd = new DzDBCommand(query, conn, functionList);
                else cmd = new DzDBCommand(this.Formatting(query, parameters), conn, functionList);

                int result = cmd.ExecuteNonQuery();
                trans.Commit();

                return result;
            }
            catch (Exception ex)
            {
                // A failure in ExecuteNonQuery or in Commit itself reaches here, and the rollback
                // runs before the exception is rethrown.
                if (trans != null) trans.Rollback();
                throw ex;
            }
            finally
            {
                // The connection is closed and its pool cleared before the transaction and command
                // are disposed.
                if (conn != null)
                {
                    conn.Close();
                    DzDBConnection.ClearPool(conn);
                    conn.Dispose();
                }

                if (trans != null)
                    trans.Dispose();

                if (cmd != null)
                    cmd.Dispose();
            }
        }

        /// <summary>
        /// Runs Put and wraps the affected-row count in DataResultEx, mirroring how Get2 wraps a
        /// DataSet.
        /// </summary>
        public IDataResult Put2(String query, Object[] parameters, String[] functionList)
        {
            int rowsAffected = this.Put(query, parameters, functionList);
            IDataResult dataResult = new DataResultEx(rowsAffected);

            return dataResult;
        }

        public IDataResult Put2(String query, Object[] parameters)
        {
            return Put2(query, parameters, null);
        }

        public IDataResult Put2(String query)
        {
            return Put2(query, null, null);
        }

        #endregion

        #endregion
    }
}
