using System;
using System.IO;
using System.Xml;

using Melralia.Digital.Threading;

namespace Melralia.Digital.SystemRepository {

    // 읽기 모드일 때는 리모팅이 되지 않는 GlobalRepository 클래스를 내부적으로 사용하도록 함.
    // 단, 쓰기 모드가 아닌 경우는 Dispose() 메소드를 호출할 수 없도록 함.

    /// <summary>
    /// 전역 레파지토리 저장소에 대한 연산을 제공하는 클래스입니다.
    /// </summary>
    internal class GlobalRepository : IRepository, IDisposable {

        #region 정적 멤버 변수

        private static readonly bool m_bReferenceMonitor;
        private static readonly RepositoryController m_ReadOnlyControllerUsingVirtual;
        private static readonly RepositoryController m_ReadOnlyControllerUsingNoVirtual;
        private static readonly string m_strFilePath;
        private static readonly string m_strMutexName;

        #endregion

        #region 멤버 변수

        private readonly OpenTypeEnum m_Type;
        private readonly IRepository m_Controller;

        #endregion

        #region 정적 생성자

        /// <summary>
        /// 전역 레파지토리 저장소에 대한 연산을 제공하는 클래스입니다.
        /// </summary>
        static GlobalRepository() {
            // GetFullPath turns a relative FilePath into an absolute one, so the mutex name does
            // not depend on how the path was written.
            m_strFilePath = System.IO.Path.GetFullPath(RepositoryProperty.FilePath);
            // The mutex name is the full path with '\', ':' and '.' removed, e.g.
            // "C:\Data\repo.xml" becomes "CDatarepoxml". Every process that resolves the same full
            // path uses the same mutex.
            m_strMutexName = Mutex.GetGlobalName(
                m_strFilePath.Replace("\\", null).Replace(":", null).Replace(".", null));

            bool bReallyNewCreate = false;
            try {
                bool bExist = File.Exists(m_strFilePath);
                if(!bExist) {
                    XmlDocument xmlDoc = new XmlDocument();
                    // The template is parsed before any directory is created or lock is taken, so
                    // an invalid template throws first.
                    xmlDoc.LoadXml(RepositoryController.InitContents);

                    // 파일이 들어갈 경로가 없으면 생성시킴.
                    string strDir = System.IO.Path.GetDirectoryName(m_strFilePath);
                    // The directory is created outside the mutex. CreateDirectory also succeeds if
                    // another process has already created it.
                    if(!Directory.Exists(strDir)) {
                        Directory.CreateDirectory(strDir);
                    }

                    // The existence check is repeated under the mutex because another process may
                    // create the file between the first check and taking the lock. The file is
                    // written only if it is still missing, so an existing repository is never
                    // overwritten with the initial contents.
                    using(new Mutex(m_strMutexName)) {
                        bExist = File.Exists(m_strFilePath);
                        if(!bExist) {
                            DateTime? dtNewLastWriteTime;
                            RepositoryHelper.Save(xmlDoc, m_strFilePath, true, out dtNewLastWriteTime);
                            // This is set only when this process wrote the file. If another
                            // process created it first, the flag stays false and the data-folder
                            // check below still runs.
                            bReallyNewCreate = true;
                        }
                    }
                }

                m_ReadOnlyControllerUsingVirtual = new RepositoryController(
                    m_strFilePath,
                    m_strMutexName,
                    OpenTypeEnum.Read,
                    true/*auto*/,
                    true);

                m_ReadOnlyControllerUsingNoVirtual = new RepositoryController(
                    m_strFilePath,
                    m_strMutexName,
                    OpenTypeEnum.Read,
                    true/*auto*/,
                    false);

                // A file created just now comes from InitContents and is not checked. Only a file
                // that already existed gets its missing DataPath entries added.
                if(!bReallyNewCreate) {

                    // The checks use the controller without virtual paths, so the entries are
                    // tested as stored.
                    bool bCase1 = !m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/KeyLock", "DataPath");
                    bool bCase2 = !m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/Certification", "DataPath");
                    bool bCase3 = !m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/Ticket", "DataPath");
                    bool bCase4 = !m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/Coupon", "DataPath");

                    if(bCase1 || bCase2 || bCase3 || bCase4) {
                        // 저장소가 새로 생성된 것이 아닌데, 아래와 같은 폴더가 존재하지 않는다면?
                        // 다른 버전 저장소 파일이 덧 씌워진 경우일 수 있음.
                        // 이 경우는 해당 폴더를 미리 만들어 놓도록 함.
                        using(GlobalRepository obj = new GlobalRepository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.ReadAndWrite)) {
                            // 잠금을 관리하는 폴더가 없다면?
                            if(bCase1) {
                                Bug.Fix_파일락파일경로추가(obj);
                            }

                            // 인증정보를 관리하는 폴더가 없다면?
                            if(bCase2) {
                                Bug.Fix_인증서파일경로추가(obj);
                            }

                            // 사용권 티켓 파일을 관리하는 폴더가 없다면?
                            if(bCase3) {
                                Bug.Fix_티켓파일경로추가(obj);
                            }

                            // 사용자확인용 쿠폰 파일을 관리하는 폴더가 없다면?
                            if(bCase4) {
                                Bug.Fix_쿠폰파일경로추가(obj);
                            }
                        }
                    }
                }

            } catch(Exception ex) {
                // The exception is logged and rethrown. A failing static constructor makes the
                // type unusable for the rest of the AppDomain's life.
                LogHelper.Log.WriteLine(ex);
                throw;
            }

            // This is read once at type initialization. Setting the AppDomain data later does not
            // enable monitoring.
            m_bReferenceMonitor = (AppDomain.CurrentDomain.GetData(
                "03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference") != null);
        }

        #endregion

        #region 생성자

        /// <summary>
        /// 전역 레파지토리 저장소에 대한 연산을 제공하는 클래스입니다.
        /// 단, Dispose를 호출할 수 없는 GlobalAccessor 클래스의 인스턴스 만을 넘겨받도록 해서
        /// 원격 객체의 명시적 해제가 불가능토록 합니다.
        /// </summary>
        /// <param name="key">클래스 사용권이 있음을 식별하는 고유 키 값입니다.</param>
        public GlobalRepository(string key)
            : this(key, RepositoryProperty.DefaultOpenType, true) {
        }

        /// <summary>
        /// 전역 레파지토리 저장소에 대한 연산을 제공하는 클래스입니다.
        /// 단, Dispose를 호출할 수 없는 GlobalAccessor 클래스의 인스턴스 만을 넘겨받도록 해서
        /// 원격 객체의 명시적 해제가 불가능토록 합니다.
        /// </summary>
        /// <param name="key">클래스 사용권이 있음을 식별하는 고유 키 값입니다.</param>
        /// <param name="bUseVirtual">저장 경로 문자열의 MakeVirtualPath 및 MakeRealPath 연산 사용 여부를 결정합니다.</param>
        public GlobalRepository(string key, bool bUseVirtual)
            : this(key, RepositoryProperty.DefaultOpenType, bUseVirtual) {
        }

        /// <summary>
        /// 전역 레파지토리 저장소에 대한 연산을 제공하는 클래스입니다.
        /// 단, type 매개 변수에 OpenTypeEnum.Write가 넘겨지면 Dispose를 호출할 수 없는
        /// GlobalAccessor 클래스의 인스턴스를 넘겨받도록 해서 원격 객체의 명시적 해제가
        /// 불가능토록 합니다.
        /// </summary>
        /// <param name="key">클래스 사용권이 있음을 식별하는 고유 키 값입니다.</param>
        /// <param name="type">저장소 파일을 여는 방식을 결정합니다.</param>
        public GlobalRepository(string key, OpenTypeEnum type)
            : this(key, type, true) {
        }

        /// <summary>
        /// 전역 레파지토리 저장소에 대한 연산을 제공하는 클래스입니다.
        /// 단, type 매개 변수에 OpenTypeEnum.Write가 넘겨지면 Dispose를 호출할 수 없는
        /// GlobalAccessor 클래스의 인스턴스를 넘겨받도록 해서 원격 객체의 명시적 해제가
        /// 불가능토록 합니다.
        /// </summary>
        /// <param name="key">클래스 사용권이 있음을 식별하는 고유 키 값입니다.</param>
        /// <param name="type">저장소 파일을 여는 방식을 결정합니다.</param>
        /// <param name="bUseVirtual">저장 경로 문자열의 MakeVirtualPath 및 MakeRealPath 연산 사용 여부를 결정합니다.</param>
        public GlobalRepository(string key, OpenTypeEnum type, bool bUseVirtual) {
            // Every public constructor chains to this one, so no instance exists without this key.
            if(key != "48F20D29-041D-4bcf-AC7B-3F50DCE07F4A") {
                throw new Exceptions.AuthenticationException("인증 실패");
            }

            m_Type = type;

            // In Read mode no new controller is created. All Read instances with the same
            // bUseVirtual share one cached controller.
            if(m_Type == OpenTypeEnum.Read) {
                // 읽기 모드일 때는 리모팅 호출을 하지 않음.
                m_Controller = bUseVirtual ?
                    m_ReadOnlyControllerUsingVirtual :
                    m_ReadOnlyControllerUsingNoVirtual;

            } else {
                m_Controller = new RepositoryController(
                    m_strFilePath,
                    m_strMutexName,
                    m_Type,
                    true/*auto*/,
                    bUseVirtual);
            }

            if(m_bReferenceMonitor) {
                Diagnostics.ReferenceMonitor.AddTarget(null, this);
            }
        }

        #endregion

        #region 소멸자

        bool m_bDisposed;

        /// <summary>
        /// With disposing false nothing is released, because no finalizer is declared here.
        /// </summary>
        protected virtual void Dispose(bool disposing) {
            // Dispose may be called more than once. Calls after the first do nothing.
            if(m_bDisposed) {
                return;
            }
            m_bDisposed = true;

            // Read instances share the two static controllers, which must stay usable for every
            // other instance. Only a controller created for a non-Read instance belongs to it and
            // is disposed here.
            if(disposing && (m_Type != OpenTypeEnum.Read)) {
                // Changed is captured before Dispose() so the controller is not queried after
                // disposal.
                bool bChanged = m_Controller.Changed;

                m_Controller.Dispose();

                // 무효() is called on the shared read-only controllers only when this writer
                // reported a change.
                if(bChanged) {
                    m_ReadOnlyControllerUsingVirtual.무효();
                    m_ReadOnlyControllerUsingNoVirtual.무효();
                }
            }
        }

        #endregion

        #region Public IRepository

        public string Path {
            get { return m_Controller.Path; }
        }

        public bool Exists(string strPath) {
            return m_Controller.Exists(strPath);
        }

        public bool Exists(string strPath, string strName) {
            return m_Controller.Exists(strPath, strName);
        }

        public void Create(string strPath) {
            m_Controller.Create(strPath);
        }

        public void Create(string strPath, string strName) {
            m_Controller.Create(strPath, strName);
        }

        public void Remove(string strPath) {
            m_Controller.Remove(strPath);
        }

        public void Remove(string strPath, string strName) {
            m_Controller.Remove(strPath, strName);
        }

        public string Update(string strPath, string strNewName) {
            return m_Controller.Update(strPath, strNewName);
        }

        public void Update(string strPath, string strName, string strNewName) {
            m_Controller.Update(strPath, strName, strNewName);
        }

        public string Get(string strPath, string strName) {
            return m_Controller.Get(strPath, strName);
        }

        public string Get(string strPath, string strName, bool bAutoCreate) {
            return m_Controller.Get(strPath, strName, bAutoCreate);
        }

        public string Get(string strPath, string strName, string strDefaultValue) {
            return m_Controller.Get(strPath, strName, strDefaultValue);
        }

        public string Get(string strPath, string strName, string strDefaultValue, bool bAutoCreate) {
            return m_Controller.Get(strPath, strName, strDefaultValue, bAutoCreate);
        }

        public string[] GetItemList(string strPath) {
            return m_Controller.GetItemList(strPath);
        }

        /// <summary>
        /// Marked as an error, so code that calls it does not compile. It does the same as
        /// GetPathList.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 GetPathList 메소드를 사용하십시오.", true)]
        public string[] GetSubPathList(string strPath) {
            return m_Controller.GetPathList(strPath);
        }

        public string[] GetPathList(string strPath) {
            return m_Controller.GetPathList(strPath);
        }

        public void Set(string strPath, string strName, string strValue) {
            m_Controller.Set(strPath, strName, strValue);
        }

        public void SetAndRemoveNullByte(string strPath, string strName, string strValue) {
            m_Controller.SetAndRemoveNullByte(strPath, strName, strValue);
        }

        public void ExportToFile(string strFilePath) {
            m_Controller.ExportToFile(strFilePath);
        }

        public string ExportToString() {
            return m_Controller.ExportToString();
        }

        public void ExportToFile(string strPath, string strFilePath) {
            m_Controller.ExportToFile(strPath, strFilePath);
        }

        public string ExportToString(string strPath) {
            return m_Controller.ExportToString(strPath);
        }

        public void ExportToFile(string strPath, string strName, string strFilePath) {
            m_Controller.ExportToFile(strPath, strName, strFilePath);
        }

        public string ExportToString(string strPath, string strName) {
            return m_Controller.ExportToString(strPath, strName);
        }

        public void ImportFromFile(string strFilePath) {
            m_Controller.ImportFromFile(strFilePath);
        }

        public void ImportFromString(string strContents) {
            m_Controller.ImportFromString(strContents);
        }

        /// <summary>
        /// Marked only as a warning. It forwards to BackupToFile.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 BackupToFile 메소드를 사용하십시오.", false)]
        public void Backup(string strFilePath) {
            BackupToFile(strFilePath);
        }

        public void BackupToFile(string strFilePath) {
            m_Controller.BackupToFile(strFilePath);
        }

        public string BackupToString() {
            return m_Controller.BackupToString();
        }

        public void RestoreFromFile(string strFilePath) {
            m_Controller.RestoreFromFile(strFilePath);
        }

        public void RestoreFromString(string strContents) {
            m_Controller.RestoreFromString(strContents);
        }

        public void Refresh() {
            m_Controller.Refresh();
        }

        public bool Changed {
            get { return m_Controller.Changed; }
        }

        public DateTime LastWriteTime {
            get { return m_Controller.LastWriteTime; }
        }

        public IRepositoryNavigator CreateNavigator() {
            return m_Controller.CreateNavigator();
        }

        #endregion

        #region IDisposable 멤버

        // 변경하지 마십시오.
        public void Dispose() {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
