/*
 * Reads and writes an XML settings file through IRepository, in two variants: LocalRepository on
 * RepositoryProperty.LocalFilePath and Repository2 on RepositoryProperty.FilePath2. In each
 * variant the static constructor resolves the full path and derives a global mutex name from it.
 * It writes the file from initial contents when the file is absent, or for Repository2 copies it
 * from Repository.dzr, and then builds two shared read-only RepositoryController instances. A Read
 * instance reuses one of those, any other mode gets its own controller, and the interface members
 * forward to it. When a writer that reports changes is disposed, 무효 is called on both shared
 * controllers. RepositoryNavigator walks the XML with an XPathNavigator, treating elements as
 * paths and attributes as items below the Repository element.
 */
using Melralia.Digital.Diagnostics;
using Melralia.Exceptions.Repository;
using System;
using System.IO;
using System.Xml;

namespace Melralia.Digital.SystemRepository
{
    /// <summary>
    /// Each Read instance shares a process-wide controller, while every other open mode creates and
    /// owns a controller that it disposes.
    /// </summary>
    internal class LocalRepository : IRepository
    {
        #region Static Part

        /// <summary>
        /// True when the AppDomain holds data under the reference key, in which case every new
        /// instance is passed to ReferenceMonitor.AddTarget.
        /// </summary>
        private static readonly bool m_bReferenceMonitor;

        static LocalRepository()
        {
            // When this property is null or empty the constructor returns before any field is
            // assigned, so the path, mutex name and both shared controllers stay null and
            // m_bReferenceMonitor stays false.
            string strFilePath = RepositoryProperty.LocalFilePath;

            if (String.IsNullOrEmpty(strFilePath) == true)
                return;

            // The full path is used both for file access and as the source of the mutex name, so
            // two relative spellings of the same file share one mutex.
            m_strFilePath = System.IO.Path.GetFullPath(strFilePath);
            // Backslashes, colons and dots are stripped before GetGlobalName, for example
            // C:\Data\Repo.sys becomes CDataReposys.
            m_strMutexName = Threading.Mutex.GetGlobalName(m_strFilePath.Replace("\\", null).Replace(":", null).Replace(".", null));

            try
            {
                // This first check runs without the mutex and only decides whether the initial
                // document and directory need to be prepared.
                bool bFileExists = File.Exists(m_strFilePath);

                if (bFileExists == false)
                {
                    XmlDocument xmlDoc = new XmlDocument();
                    // The initial contents are parsed before the mutex is taken, so malformed
                    // contents throw without ever entering the locked section.
                    xmlDoc.LoadXml(RepositoryController.InitLocalContents);

                    string strDirectoryName = System.IO.Path.GetDirectoryName(m_strFilePath);
                    if (Directory.Exists(strDirectoryName) == false)
                        Directory.CreateDirectory(strDirectoryName);

                    using (new Threading.Mutex(m_strMutexName))
                    {
                        // The existence test is repeated inside the Mutex block because another
                        // process may have created the file after the first test, and that file
                        // must not be overwritten.
                        bFileExists = File.Exists(m_strFilePath);

                        if (bFileExists == false)
                        {
                            // Save reports a last write time through this out value; the value is
                            // not used here.
                            DateTime? lastWriteTime = null;

                            RepositoryHelper.Save(xmlDoc, m_strFilePath, false, out lastWriteTime);
                        }
                    }
                }

                // Two read-only controllers are kept, one with virtual reading enabled and one
                // without, and the instance constructor picks between them by bUseVirtual.
                m_ReadOnlyControllerUsingVirtual = new RepositoryController(m_strFilePath, m_strMutexName, OpenTypeEnum.Read, false, true);
                m_ReadOnlyControllerUsingNoVirtual = new RepositoryController(m_strFilePath, m_strMutexName, OpenTypeEnum.Read, false, false);
            }
            catch (Exception ex)
            {
                // The exception is logged and rethrown; because this is a static constructor,
                // callers see a TypeInitializationException and the type cannot be used again in
                // this AppDomain.
                LogHelper.Log.WriteLine(ex);
                throw;
            }
            // This is assigned only after the try block succeeds, so it is not reached on the
            // early return or when initialization throws.
            m_bReferenceMonitor = (AppDomain.CurrentDomain.GetData("03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference") != null);
        }

        /// <summary>
        /// Local 저장소에서 읽기 전용으로 파일을 엽니다. (가변, Default : true)
        /// </summary>
        public LocalRepository(bool bUseVirtual)
            :
            this(RepositoryProperty.DefaultOpenType, bUseVirtual)
        {
        }

        /// <summary>
        /// Local 저장소에서 파일을 엽니다. (가변, Default : false)
        /// </summary>
        public LocalRepository(OpenTypeEnum type)
            :
            this(type, true)
        {
        }

        /// <summary>
        /// Local 저장소에서 파일을 엽니다.
        /// </summary>
        public LocalRepository(OpenTypeEnum type, bool bUseVirtual)
        {
            // The open type is stored because Dispose uses it to decide whether the controller
            // belongs to this instance.
            m_Type = type;

            // Read mode never creates a controller, so every read-only instance sees the same
            // cached state as the other read-only instances in the process.
            if (m_Type == OpenTypeEnum.Read)
                m_Controller = (bUseVirtual == true) ? m_ReadOnlyControllerUsingVirtual : m_ReadOnlyControllerUsingNoVirtual;
            else
                m_Controller = new RepositoryController(m_strFilePath, m_strMutexName, m_Type, false, bUseVirtual);

            // Registration happens after m_Controller is assigned, so the monitor only receives
            // fully built instances.
            if (m_bReferenceMonitor == true)
                ReferenceMonitor.AddTarget(null, this);
        }

        /// <summary>
        /// Shared by every Read instance and never disposed by them; a writer with changes calls 무효
        /// on it during Dispose.
        /// </summary>
        private static readonly RepositoryController m_ReadOnlyControllerUsingVirtual;
        private static readonly RepositoryController m_ReadOnlyControllerUsingNoVirtual;
        private static readonly string m_strFilePath;
        private static readonly string m_strMutexName;

        #endregion Static Part

        #region Local Part

        /// <summary>
        /// Either one of the shared read-only controllers or a controller created for this
        /// instance, depending on m_Type.
        /// </summary>
        private readonly IRepository m_Controller;

        private readonly OpenTypeEnum m_Type;

        #endregion Local Part

        #region Dispose

        /// <summary>
        /// Guards Dispose against running twice.
        /// </summary>
        private bool m_bDisposed;

        protected virtual void Dispose(bool disposing)
        {
            // A second call returns at once, so the controller is disposed at most once.
            if (m_bDisposed == true)
                return;

            // The flag is set before any work, so an exception in the controller's Dispose does
            // not lead to a retry on a later call.
            m_bDisposed = true;

            if (disposing == true)
            {
                // Read instances hold a shared controller, so they must not dispose it or every
                // other reader would lose it.
                if (m_Type != OpenTypeEnum.Read)
                {
                    // Changed is read before Dispose is called on the controller, and that result
                    // decides whether the shared controllers are touched.
                    bool bChanged = m_Controller.Changed;

                    m_Controller.Dispose();

                    if (bChanged == true)
                    {
                        // Both shared read-only controllers get 무효, since either may serve later
                        // Read instances.
                        m_ReadOnlyControllerUsingVirtual.무효();
                        m_ReadOnlyControllerUsingNoVirtual.무효();
                    }
                }
            }
        }

        #endregion Dispose

        #region IRepositoryController 멤버

        /// <summary>
        /// The value comes from the controller; for instances created here it is built from the
        /// same full path as m_strFilePath.
        /// </summary>
        public string Path
        {
            get
            {
                return m_Controller.Path;
            }
        }

        public bool Exists(string strPath)
        {
            return m_Controller.Exists(strPath);
        }

        public bool Exists(string strPath, string strName)
        {
            return m_Controller.Exists(strPath, strName);
        }

        public void Create(string strPath)
        {
            m_Controller.Create(strPath);
        }

        public void Create(string strPath, string strName)
        {
            m_Controller.Create(strPath, strName);
        }

        public void Remove(string strPath)
        {
            m_Controller.Remove(strPath);
        }

        public void Remove(string strPath, string strName)
        {
            m_Controller.Remove(strPath, strName);
        }

        public string Update(string strPath, string strNewName)
        {
            return m_Controller.Update(strPath, strNewName);
        }

        public void Update(string strPath, string strName, string strNewName)
        {
            m_Controller.Update(strPath, strName, strNewName);
        }

        /// <summary>
        /// The Get overloads differ only in default value and bAutoCreate, and each passes its
        /// arguments unchanged to the same controller overload.
        /// </summary>
        public string Get(string strPath, string strName)
        {
            return m_Controller.Get(strPath, strName);
        }

        public string Get(string strPath, string strName, bool bAutoCreate)
        {
            return m_Controller.Get(strPath, strName, bAutoCreate);
        }

        public string Get(string strPath, string strName, string strDefaultValue)
        {
            return m_Controller.Get(strPath, strName, strDefaultValue);
        }

        public string Get(string strPath, string strName, string strDefaultValue, bool bAutoCreate)
        {
            return m_Controller.Get(strPath, strName, strDefaultValue, bAutoCreate);
        }

        public string[] GetItemList(string strPath)
        {
            return m_Controller.GetItemList(strPath);
        }

        /// <summary>
        /// Marked Obsolete with error set to true, so calling it from source fails to compile;
        /// through an IRepository reference it still returns GetPathList.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 GetPathList 메소드를 사용하십시오.", true)]
        public string[] GetSubPathList(string strPath)
        {
            return m_Controller.GetPathList(strPath);
        }

        public string[] GetPathList(string strPath)
        {
            return m_Controller.GetPathList(strPath);
        }

        public void Set(string strPath, string strName, string strValue)
        {
            m_Controller.Set(strPath, strName, strValue);
        }

        public void SetAndRemoveNullByte(string strPath, string strName, string strValue)
        {
            m_Controller.SetAndRemoveNullByte(strPath, strName, strValue);
        }

        public void ExportToFile(string strFilePath)
        {
            m_Controller.ExportToFile(strFilePath);
        }

        public string ExportToString()
        {
            return m_Controller.ExportToString();
        }

        public void ExportToFile(string strPath, string strFilePath)
        {
            m_Controller.ExportToFile(strPath, strFilePath);
        }

        public string ExportToString(string strPath)
        {
            return m_Controller.ExportToString(strPath);
        }

        public void ExportToFile(string strPath, string strName, string strFilePath)
        {
            m_Controller.ExportToFile(strPath, strName, strFilePath);
        }

        public string ExportToString(string strPath, string strName)
        {
            return m_Controller.ExportToString(strPath, strName);
        }

        public void ImportFromFile(string strFilePath)
        {
            m_Controller.ImportFromFile(strFilePath);
        }

        public void ImportFromString(string strContents)
        {
            m_Controller.ImportFromString(strContents);
        }

        /// <summary>
        /// Obsolete as a warning only; it forwards to BackupToFile.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 BackupToFile 메소드를 사용하십시오.", false)]
        public void Backup(string strFilePath)
        {
            BackupToFile(strFilePath);
        }

        public void BackupToFile(string strFilePath)
        {
            m_Controller.BackupToFile(strFilePath);
        }

        public string BackupToString()
        {
            return m_Controller.BackupToString();
        }

        public void RestoreFromFile(string strFilePath)
        {
            m_Controller.RestoreFromFile(strFilePath);
        }

        public void RestoreFromString(string strContents)
        {
            m_Controller.RestoreFromString(strContents);
        }

        /// <summary>
        /// Refresh affects the controller this instance uses, which in Read mode is shared with all
        /// other Read instances.
        /// </summary>
        public void Refresh()
        {
            m_Controller.Refresh();
        }

        /// <summary>
        /// In Read mode this reports the shared controller's state, not anything done through this
        /// instance alone.
        /// </summary>
        public bool Changed
        {
            get
            {
                return m_Controller.Changed;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return m_Controller.LastWriteTime;
            }
        }

        public IRepositoryNavigator CreateNavigator()
        {
            return m_Controller.CreateNavigator();
        }

        #endregion IRepositoryController 멤버

        #region IDisposable 멤버

        /// <summary>
        /// Runs the guarded Dispose(true) and then tells the runtime that no finalization is needed
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable 멤버
    }

    /// <summary>
    /// 저장소에 대한 인터페이스를 제공합니다.
    /// </summary>
    public sealed class Repository2 : IRepository
    {
        #region Static Part

        /// <summary>
        /// Same meaning as in LocalRepository, read once after the static setup succeeds.
        /// </summary>
        private static readonly bool m_bReferenceMonitor;

        static Repository2()
        {
            // Opens the shared settings file, creating it on first use or copying it from the
            // older Repository.dzr. It also adds missing DataPath entries under the
            // Melralia/Digital paths.
            m_strFilePath = System.IO.Path.GetFullPath(RepositoryProperty.FilePath2);
            // Built the same way as in LocalRepository, from the full path with backslashes,
            // colons and dots removed.
            m_strMutexName = Threading.Mutex.GetGlobalName(m_strFilePath.Replace("\\", null).Replace(":", null).Replace(".", null));

            // Set only when this process wrote or copied the file inside the mutex, and then the
            // DataPath checks below are skipped.
            bool bFirst = false;
            // Set only after File.Copy succeeds; the finally block logs it even if a later step
            // throws.
            bool bCopied = false;
            try
            {
                // The old path is the new path with Repository.sys replaced by Repository.dzr; if
                // the name has no Repository.sys the two paths are equal, so the copy branch below
                // cannot run.
                string strOldFilePath = System.IO.Path.GetFullPath(m_strFilePath.Replace("Repository.sys", "Repository.dzr"));
                string strOldMutexName = Threading.Mutex.GetGlobalName(strOldFilePath.Replace("\\", null).Replace(":", null).Replace(".", null));

                bool bFileExists = File.Exists(m_strFilePath);

                if (bFileExists == false)
                {
                    // Left null when the old file exists, because the copy branch will supply the
                    // contents instead.
                    XmlDocument xmlDoc = null;

                    bool bOldFileExists = File.Exists(strOldFilePath);
                    // The initial document and directory are prepared only when there is no old
                    // file to copy from.
                    if (bOldFileExists == false)
                    {
                        xmlDoc = new XmlDocument();
                        xmlDoc.LoadXml(RepositoryController.InitContents);

                        string strDirectoryName = System.IO.Path.GetDirectoryName(m_strFilePath);
                        if (Directory.Exists(strDirectoryName) == false)
                            Directory.CreateDirectory(strDirectoryName);
                    }

                    using (new Threading.Mutex(m_strMutexName))
                    {
                        // As in LocalRepository, the file is checked again under the mutex so a
                        // file written by another process in the meantime is kept.
                        bFileExists = File.Exists(m_strFilePath);

                        if (bFileExists == false)
                        {
                            // The old file is checked again under the mutex; if it is absent the
                            // prepared initial document is saved, otherwise it is copied.
                            if (File.Exists(strOldFilePath) == false)
                            {
                                DateTime? lastWriteTime = null;
                                RepositoryHelper.Save(xmlDoc, m_strFilePath, false, out lastWriteTime);
                            }
                            else
                            {
                                // File.Copy is called without overwrite, so it throws if the
                                // target appears between the check and the copy.
                                File.Copy(strOldFilePath, m_strFilePath);
                                bCopied = true;
                            }
                            // Either branch marks this as the first creation, so a copied file is
                            // not checked for DataPath entries either.
                            bFirst = true;
                        }
                    }
                }

                // The read-only controllers are built after the file exists, and the checks below
                // read through the non-virtual one.
                m_ReadOnlyControllerUsingVirtual = new RepositoryController(m_strFilePath, m_strMutexName, OpenTypeEnum.Read, false, true);
                m_ReadOnlyControllerUsingNoVirtual = new RepositoryController(m_strFilePath, m_strMutexName, OpenTypeEnum.Read, false, false);

                // ------------------------------------------------------------
                //
                // New Login 을 지원하기 위해 추가
                //
                // ------------------------------------------------------------

                if (bFirst == false)
                {
                    // Each flag is true when the DataPath attribute is missing at that path, which
                    // is what triggers its Bug helper below.
                    bool bKeyLock = (m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/KeyLock", "DataPath") == false);
                    bool bCert = (m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/Certification", "DataPath") == false);
                    bool bTicket = (m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/Ticket", "DataPath") == false);
                    bool bCoupon = (m_ReadOnlyControllerUsingNoVirtual.Exists("Melralia/Digital/Coupon", "DataPath") == false);

                    // A writable repository is opened only when at least one entry is missing; for
                    // example only a missing Coupon entry opens it and runs only the Coupon
                    // helper.
                    if (bKeyLock == true || bCert == true || bTicket == true || bCoupon == true)
                    {
                        // The writable GlobalRepository is disposed by the using block once the
                        // helpers return.
                        using (IRepository repository = new GlobalRepository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.ReadAndWrite))
                        {
                            if (bKeyLock)
                                Bug.Fix_파일락파일경로추가(repository);

                            if (bCert)
                                Bug.Fix_인증서파일경로추가(repository);

                            if (bTicket)
                                Bug.Fix_티켓파일경로추가(repository);

                            if (bCoupon)
                                Bug.Fix_쿠폰파일경로추가(repository);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Logged and rethrown, so a failure leaves Repository2 unusable for the rest of
                // the AppDomain.
                LogHelper.Log.WriteLine(ex);
                throw;
            }
            finally
            {
                // The copy message is written on success and on failure alike, as long as the copy
                // itself completed.
                if (bCopied == true)
                    LogHelper.Log.WriteLine(String.Format("파일 복사 : {0} -> {1}", "Repository.dzr", "Repository.sys"), false);
            }
            // Reached only when the try block completed without an exception.
            m_bReferenceMonitor = (AppDomain.CurrentDomain.GetData("03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference") != null);
        }

        /// <summary>
        /// 읽기 전용으로 Repository.sys 를 엽니다. (가변, Default : Read → Repository.sys를 엽니다)
        /// </summary>
        public Repository2(string key)
            :
            this(key, RepositoryProperty.DefaultOpenType, true)
        {
        }

        /// <summary>
        /// 읽기 전용으로 Repository.sys 를 엽니다. (가변)
        /// </summary>
        /// <param name="bUseVirtual">가상 읽기 지원 여부</param>
        public Repository2(string key, bool bUseVirtual)
            :
            this(key, RepositoryProperty.DefaultOpenType, bUseVirtual)
        {
        }

        /// <summary>
        /// 지정된 값에 따라 Repository.sys 를 엽니다. (가변, Default : true)
        /// </summary>
        /// <param name="type">열기 형식</param>
        public Repository2(string key, OpenTypeEnum type)
            :
            this(key, type, true)
        {
        }

        /// <summary>
        /// 지정된 값에 따라 Repository.sys 를 엽니다.
        /// </summary>
        /// <param name="type">열기 형식</param>
        /// <param name="bUseVirtual">가상 읽기 지원 여부</param>
        public Repository2(string key, OpenTypeEnum type, bool bUseVirtual)
        {
            // Any key other than the fixed string throws AuthenticationException before any state
            // is assigned.
            if (key != "64C5BC60-DB65-4977-A51E-49A5F1676603")
                throw new Exceptions.AuthenticationException("인증 실패");

            // Only virtual mode is accepted; passing false throws NotSupportedException.
            if (bUseVirtual == false)
                throw new NotSupportedException("Virtual 모드만 지원합니다.");

            m_Type = type;

            // Read mode reuses a shared controller; any other mode creates a controller owned and
            // disposed by this instance.
            if (m_Type == OpenTypeEnum.Read)
                m_Controller = (bUseVirtual == true) ? m_ReadOnlyControllerUsingVirtual : m_ReadOnlyControllerUsingNoVirtual;
            else
                m_Controller = new RepositoryController(m_strFilePath, m_strMutexName, m_Type, false, bUseVirtual);

            // Registration happens after both checks and the controller assignment, so rejected
            // instances are never registered.
            if (m_bReferenceMonitor == true)
                ReferenceMonitor.AddTarget(null, this);
        }

        /// <summary>
        /// Shared by every Read instance of Repository2 and never disposed by them.
        /// </summary>
        private static readonly RepositoryController m_ReadOnlyControllerUsingVirtual;
        private static readonly RepositoryController m_ReadOnlyControllerUsingNoVirtual;
        private static readonly string m_strFilePath;
        private static readonly string m_strMutexName;

        #endregion Static Part

        #region Local Part

        /// <summary>
        /// Either a shared read-only controller or a controller owned by this instance, decided by
        /// m_Type.
        /// </summary>
        private readonly IRepository m_Controller;

        private readonly OpenTypeEnum m_Type;

        #endregion Local Part

        #region Dispose

        private bool m_bDisposed;

        /// <summary>
        /// Private rather than virtual because Repository2 is sealed; the logic matches
        /// LocalRepository.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (m_bDisposed == true)
                return;

            m_bDisposed = true;

            if (disposing == true)
            {
                // Shared read-only controllers are left alone; only a controller this instance
                // created is disposed.
                if (m_Type != OpenTypeEnum.Read)
                {
                    // Captured before the controller is disposed; when true, 무효 is called on both
                    // shared read-only controllers.
                    bool bChanged = m_Controller.Changed;

                    m_Controller.Dispose();

                    if (bChanged == true)
                    {
                        m_ReadOnlyControllerUsingVirtual.무효();
                        m_ReadOnlyControllerUsingNoVirtual.무효();
                    }
                }
            }
        }

        #endregion Dispose

        #region IRepositoryController 멤버

        public string Path
        {
            get
            {
                return m_Controller.Path;
            }
        }

        public bool Exists(string strPath)
        {
            return m_Controller.Exists(strPath);
        }

        public bool Exists(string strPath, string strName)
        {
            return m_Controller.Exists(strPath, strName);
        }

        public void Create(string strPath)
        {
            m_Controller.Create(strPath);
        }

        public void Create(string strPath, string strName)
        {
            m_Controller.Create(strPath, strName);
        }

        public void Remove(string strPath)
        {
            m_Controller.Remove(strPath);
        }

        public void Remove(string strPath, string strName)
        {
            m_Controller.Remove(strPath, strName);
        }

        public string Update(string strPath, string strNewName)
        {
            return m_Controller.Update(strPath, strNewName);
        }

        public void Update(string strPath, string strName, string strNewName)
        {
            m_Controller.Update(strPath, strName, strNewName);
        }

        public string Get(string strPath, string strName)
        {
            return m_Controller.Get(strPath, strName);
        }

        public string Get(string strPath, string strName, bool bAutoCreate)
        {
            return m_Controller.Get(strPath, strName, bAutoCreate);
        }

        public string Get(string strPath, string strName, string strDefaultValue)
        {
            return m_Controller.Get(strPath, strName, strDefaultValue);
        }

        public string Get(string strPath, string strName, string strDefaultValue, bool bAutoCreate)
        {
            return m_Controller.Get(strPath, strName, strDefaultValue, bAutoCreate);
        }

        public string[] GetItemList(string strPath)
        {
            return m_Controller.GetItemList(strPath);
        }

        /// <summary>
        /// A compile error for direct callers, but it still forwards to GetPathList for interface
        /// callers.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 GetPathList 메소드를 사용하십시오.", true)]
        public string[] GetSubPathList(string strPath)
        {
            return m_Controller.GetPathList(strPath);
        }

        public string[] GetPathList(string strPath)
        {
            return m_Controller.GetPathList(strPath);
        }

        public void Set(string strPath, string strName, string strValue)
        {
            m_Controller.Set(strPath, strName, strValue);
        }

        public void SetAndRemoveNullByte(string strPath, string strName, string strValue)
        {
            m_Controller.SetAndRemoveNullByte(strPath, strName, strValue);
        }

        public void ExportToFile(string strFilePath)
        {
            m_Controller.ExportToFile(strFilePath);
        }

        public string ExportToString()
        {
            return m_Controller.ExportToString();
        }

        public void ExportToFile(string strPath, string strFilePath)
        {
            m_Controller.ExportToFile(strPath, strFilePath);
        }

        public string ExportToString(string strPath)
        {
            return m_Controller.ExportToString(strPath);
        }

        public void ExportToFile(string strPath, string strName, string strFilePath)
        {
            m_Controller.ExportToFile(strPath, strName, strFilePath);
        }

        public string ExportToString(string strPath, string strName)
        {
            return m_Controller.ExportToString(strPath, strName);
        }

        public void ImportFromFile(string strFilePath)
        {
            m_Controller.ImportFromFile(strFilePath);
        }

        public void ImportFromString(string strContents)
        {
            m_Controller.ImportFromString(strContents);
        }

        /// <summary>
        /// A warning-level obsolete member that forwards to BackupToFile.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 BackupToFile 메소드를 사용하십시오.", false)]
        public void Backup(string strFilePath)
        {
            BackupToFile(strFilePath);
        }

        public void BackupToFile(string strFilePath)
        {
            m_Controller.BackupToFile(strFilePath);
        }

        public string BackupToString()
        {
            return m_Controller.BackupToString();
        }

        public void RestoreFromFile(string strFilePath)
        {
            m_Controller.RestoreFromFile(strFilePath);
        }

        public void RestoreFromString(string strContents)
        {
            m_Controller.RestoreFromString(strContents);
        }

        public void Refresh()
        {
            m_Controller.Refresh();
        }

        public bool Changed
        {
            get
            {
                return m_Controller.Changed;
            }
        }

        public DateTime LastWriteTime
        {
            get
            {
                return m_Controller.LastWriteTime;
            }
        }

        public IRepositoryNavigator CreateNavigator()
        {
            return m_Controller.CreateNavigator();
        }

        #endregion IRepositoryController 멤버

        #region IDisposable 멤버

        /// <summary>
        /// Runs Dispose(true) once and suppresses finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable 멤버
    }

    /// <summary>
    /// 내비게이터
    /// </summary>
    internal class RepositoryNavigator : MarshalByRefObject, IRepositoryNavigator
    {
        /// <summary>
        /// Holds the current position and is replaced by SelectSingleNode results in MoveToRoot and
        /// MoveTo.
        /// </summary>
        private System.Xml.XPath.XPathNavigator m_Navigator;

        /// <summary>
        /// 내비게이터
        /// </summary>
        /// <param name="navigator">내비게이터</param>
        public RepositoryNavigator(System.Xml.XPath.XPathNavigator navigator)
        {
            // The navigator is stored as given; its starting position decides what the first calls
            // operate on.
            m_Navigator = navigator;
        }

        #region Dispose

        /// <summary>
        /// Holds no resources to release, so this does nothing for either argument.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }

        #endregion Dispose

        #region INavigator 멤버

        /// <summary>
        /// 최상위 노드로 이동합니다.
        /// </summary>
        public void MoveToRoot()
        {
            // The absolute XPath is evaluated from the document root wherever the navigator
            // currently is.
            m_Navigator = m_Navigator.SelectSingleNode("/Repository");

            // A document whose root element is not named Repository yields null here and throws
            // RepositoryFormatException.
            if (m_Navigator == null)
                throw new RepositoryFormatException("루트 요소가 없습니다.");
        }

        /// <summary>
        /// 부모 노드로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToParent()
        {
            // From an element directly under the document node this moves to the document node,
            // which Current then rejects.
            return m_Navigator.MoveToParent();
        }

        /// <summary>
        /// 첫번째 자식 노드로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToFirstChild()
        {
            // Returns false and keeps the position when there is no child, which includes any
            // attribute.
            return m_Navigator.MoveToFirstChild();
        }

        /// <summary>
        /// 같은 레벨의 첫번째 노드로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToFirst()
        {
            // Moves among siblings of the current node; on an attribute it returns false and the
            // position is kept.
            return m_Navigator.MoveToFirst();
        }

        /// <summary>
        /// 다음 노드로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToNext()
        {
            // Sibling moves do not cover attributes; use MoveToNextItem when the position is on an
            // attribute.
            return m_Navigator.MoveToNext();
        }

        /// <summary>
        /// 이전 노드로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToPrevious()
        {
            // Returns false at the first sibling or on an attribute, leaving the position
            // unchanged.
            return m_Navigator.MoveToPrevious();
        }

        /// <summary>
        /// 상대 경로에 따라 노드(요소 또는 속성)로 이동합니다.
        /// </summary>
        /// <param name="strPath">상대 경로</param>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveTo(string strPath)
        {
            // Stays false unless a node matches, so the caller can test it.
            bool bMoved = false;

            // The path is always resolved from the Repository element, not from the current node.
            // For example, Melralia/Digital/KeyLock becomes /Repository/Melralia/Digital/KeyLock.
            // When nothing matches, the position is unchanged and false is returned.
            var node = m_Navigator.SelectSingleNode("/Repository/" + strPath);

            if (node != null)
            {
                // Only a match replaces the navigator, so a failed lookup keeps the earlier
                // position.
                m_Navigator = node;
                bMoved = true;
            }

            return bMoved;
        }

        /// <summary>
        /// 상대 경로에 따라 지정된 이름의 속성으로 이동합니다.
        /// </summary>
        /// <param name="strPath">상대 경로</param>
        /// <param name="strName">속성의 이름</param>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveTo(string strPath, string strName)
        {
            // Stays false when no attribute matches.
            bool bMoved = false;

            // Same rule as above, but for an attribute. For example, path Melralia/Digital/KeyLock
            // with name DataPath becomes /Repository/Melralia/Digital/KeyLock/@DataPath.
            var node = m_Navigator.SelectSingleNode("/Repository/" + strPath + "/@" + strName);

            if (node != null)
            {
                // After a successful move the position is on the attribute, so Current returns an
                // item with name and value.
                m_Navigator = node;
                bMoved = true;
            }

            return bMoved;
        }

        /// <summary>
        /// 현재 노드를 가져옵니다.
        /// </summary>
        public IRepositoryItem Current
        {
            get
            {
                // Elements and attributes are accepted; text, comment, document and other node
                // types throw RepositoryFormatException.
                if (m_Navigator.NodeType != System.Xml.XPath.XPathNodeType.Attribute
                    && m_Navigator.NodeType != System.Xml.XPath.XPathNodeType.Element)
                    throw new RepositoryFormatException("요소, 속성만 존재할 수 있습니다.");

                // A clone is walked upward so that building the path does not move m_Navigator.
                System.Xml.XPath.XPathNavigator upNavigator = m_Navigator.Clone();

                string strPath = string.Empty;
                // Names are prepended up to the document node, whose name is empty. For example,
                // attribute DataPath on KeyLock gives
                // /Repository/Melralia/Digital/KeyLock/DataPath/ before trimming.
                do
                {
                    // An attribute's parent is its element, so the attribute name becomes the last
                    // path segment.
                    strPath = upNavigator.Name + "/" + strPath;
                } while (upNavigator.MoveToParent() == true);

                // Continuing the example, removing /Repository/ and the trailing slash leaves
                // Melralia/Digital/KeyLock/DataPath. For the Repository element itself, the result
                // is an empty string.
                strPath = strPath.Replace("/Repository/", "").TrimEnd('/');

                // An element becomes a path-only item, while an attribute item gets the attribute
                // name and value besides that path.
                if (m_Navigator.NodeType != System.Xml.XPath.XPathNodeType.Attribute)
                    return new RepositoryItem(strPath);
                else
                    return new RepositoryItem(strPath, m_Navigator.Name, m_Navigator.Value);
            }
        }

        /// <summary>
        /// 첫번째 속성으로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToFirstItem()
        {
            // Returns false and keeps the position when the element has no attributes or the
            // position is already on an attribute.
            return m_Navigator.MoveToFirstAttribute();
        }

        /// <summary>
        /// 다음 속성으로 이동합니다.
        /// </summary>
        /// <returns>이동했으면 true, 그렇지 않으면 false</returns>
        public bool MoveToNextItem()
        {
            // Returns false at the last attribute and leaves the position on it.
            return m_Navigator.MoveToNextAttribute();
        }

        #endregion INavigator 멤버

        #region IDisposable 멤버

        /// <summary>
        /// Calls the empty Dispose(true) and suppresses finalization for this navigator.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion IDisposable 멤버
    }
}
