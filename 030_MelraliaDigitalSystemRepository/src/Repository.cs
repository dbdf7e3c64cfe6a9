using System;
using System.Collections.Generic;
using System.IO;

using Melralia.Exceptions.Repository;

namespace Melralia.Digital.SystemRepository
{
    /// <summary>
    /// 레지스트리에 접근할 수 있는 경로를 정의합니다.
    /// EGIS 경로의 경우, Local 또는 Global 레지스트리에 내용을 나누어 저장할 수 있습니다.
    /// <remarks>
    /// 경로 표현은 구분은 '/' 기호로 사용합니다.
    /// ex) TestKey/GroupA/GroupB/  => "TestKey" 레지스트리의 "GroupA" 그룹 아래의 "GroupB" 그룹을 정의합니다.
    /// </remarks>
    /// </summary>
    public sealed class Repository : IRepository, IDisposable
    {
        private readonly IRepository m_GlobalRepository;
        
        /// <summary>
        /// Null means no split, and every bulk-operation gate reads it. It is not readonly because
        /// Dispose clears it.
        /// </summary>
        private IRepository m_LocalRepository;

        /// <summary>
        /// 주어진 레지스트리 키 이름 문자열로 리파지토리 인스턴스를 생성합니다.
        /// 이 방식으로 리파지토리를 생성할 경우 레지스트리 타입 및 가상 레지스트리 사용 방식은 현재 UO의 설정을 따릅니다.
        /// </summary>
        /// <param name="key">레지스트리 키</param>
        public Repository(string key) : this(key, RepositoryProperty.DefaultOpenType, true) { }

        /// <summary>
        /// 주어진 레지스트리 키 이름 문자열과 가상 레지스트리 사용 여부로 리파지토리 인스턴스를 생성합니다.
        /// 이 방식으로 리파지토리를 생성할 경우 레지스트리 타입은 현재 UO의 설정을 따릅니다.
        /// </summary>
        /// <param name="key">레지스트리 키</param>
        /// <param name="bUseVirtual">가상 레지스트리 사용 여부</param>
        public Repository(string key, bool bUseVirtual) : this(key, RepositoryProperty.DefaultOpenType, bUseVirtual) { }

        /// <summary>
        /// 주어진 레지스트리 키 이름 문자열과 레지스트리 타입으로 리파지토리 인스턴스를 생성합니다.
        /// 이 방식으로 리파지토리를 생성할 경우 가상 레지스트리 사용 방식은 현재 UO의 설정을 따릅니다.
        /// </summary>
        /// <param name="key">레지스트리 키</param>
        /// <param name="type">레지스트리 타입</param>
        public Repository(string key, OpenTypeEnum type) : this(key, type, true) { }

        /// <summary>
        /// 주어진 레지스트리 키 이름 문자열과 가상 레지스트리 사용여부로 리파지토리 인스턴스를 생성합니다.
        /// </summary>
        /// <param name="key">레지스트리 키</param>
        /// <param name="type">레지스트리 타입</param>
        /// <param name="bUseVirtual">가상 레지스트리 사용 여부</param>
        public Repository(string key, OpenTypeEnum type, bool bUseVirtual)
        {
            // The global store is always created and never cleared, so the rest of the class uses
            // it without null checks.
            m_GlobalRepository = new GlobalRepository(key, type, bUseVirtual);

            // The local store exists only when a local file path is configured. Without it the
            // instance is never split and the bulk operations below are allowed.
            if (!string.IsNullOrEmpty(RepositoryProperty.LocalFilePath))
            {
                m_LocalRepository = new LocalRepository(type, bUseVirtual);
            }
        }
        

        #region + Dispose ---------------------------
        private void Dispose(bool disposing)
        {
            // This holds the local failure so it is rethrown only after the global store is
            // disposed.
            System.Exception disposingException = null;

            // Free managed memory.
            if (disposing)
            {
                if (m_LocalRepository != null)
                {
                    try
                    {
                        m_LocalRepository.Dispose();
                        // This is cleared only after a successful Dispose. If local disposal
                        // throws, the field stays set, a later Dispose retries it, and the split
                        // gates stay closed.
                        m_LocalRepository = null;
                    }
                    catch (System.Exception e)
                    {
                        // Local 리파지토리에서 발생한 예외가 Global 리파지토리를 해제하는것을 막기 위해
                        // 예외를 저장하고 진행하도록 합니다.
                        disposingException = e;
                    }
                }
                // This runs even when local disposal threw, so the global store is always released
                // before the saved exception surfaces.
                m_GlobalRepository.Dispose();

                if (disposingException != null)
                    throw disposingException;
            }
        }
        #endregion

        #region + ResolveRepository -----------------
        /// <summary>
        /// 지정된 경로를 사용해 복잡한 레지스트리 리파지토리 구성에서 실제 사용할 IRepository를 결정하고 그것을 반환합니다.
        /// </summary>
        /// <param name="strPath">경로</param>
        /// <param name="strName">항목 이름으로, null을 전달할 경우 가상 레지스트리 취급은 하지 않는 상태로 동작합니다.</param>
        /// <returns>지정된 경로를 위해 선택된 IRepository (LocalRepository 또는 GlobalRepository)</returns>
        private IRepository ResolveRepository(string strPath, string strName)
        {
            // An empty or null path throws here, before any store is chosen, so every routed
            // method rejects it the same way.
            if (string.IsNullOrEmpty(strPath))
                throw new RepositoryFormatException("경로가 비어있습니다.");

            // 로컬 레지스트리 파일 기능을 전역으로 비활성화한 경우 로컬 레지스트리 리파지토리에 무조건 글로벌 리파지토리를 반환합니다.
            if (!RepositoryProperty.UseLocal) return m_GlobalRepository;

            // 경로가 Local 영역인지 확인합니다.
            if (strPath.Contains("Melralia/Digital/Application/")) return m_LocalRepository;

            // 경로가 Global 영역인지 확인합니다.
            if (strPath.Contains("Melralia/Digital/Install/"))
            {
                // The Application check runs before this one, so a path containing both
                // "Application/" and "Install/" goes local. Both are substring tests, not prefix
                // tests. The map is read on every call.
                IDictionary<string, ICollection<string>> virtualRepositoryItemList = RepositoryProperty._VirtualRepositoryItemList;

                // 레지스트리 가상화 설정이 하나도 없는 경우 Local 리파지토리 반환합니다.
                if (virtualRepositoryItemList.Count == 0) return m_LocalRepository;

                // Install paths are looked up by exact key in the virtualization map. A null entry
                // virtualizes the whole path, so it goes global. A list of names virtualizes only
                // those items. For example, with "Melralia/Digital/Install/Net/" mapped to
                // ["Port"], the name "Port" goes global, while "Host" and a null name go local.
                ICollection<string> listVirtualItemName;

                // 지정된 경로에 대한 가상 설정 정보가 없는 경우 Local 리파지토리를 반환합니다.
                if (virtualRepositoryItemList.TryGetValue(strPath, out listVirtualItemName) == false) return m_LocalRepository;

                // 경로 Not Null, ItemName Null : 리스트 단위 가상화 설정이 있고 그에 해당되는 리스트, Global 리파지토리 반환
                if (listVirtualItemName == null) return m_GlobalRepository;
                // 경로 Not Null, ItemName Null, 리스트 단위 가상화가 설정이 없는 상태 : 아이템 이름 단위 동작, Local 리파지토리 반환
                if (string.IsNullOrEmpty(strName)) return m_LocalRepository;
                // 경로 Not Null, ItemName Not Null, 가상화 설정에 아이템 이름이 포함되지 않는 경우 : Local 리파지토리 반환
                if (!listVirtualItemName.Contains(strName)) return m_LocalRepository;

                // 경로 Not Null, ItemName Not Null, 가상화 설정에 아이템 이름이 포함된 경우 : Global 리파지토리 반환
                return m_GlobalRepository;
            }

            // 경로가 Local/Global 영역 모두 아닌 다른 지점인 경우 그냥 Global 리파지토리를 반환합니다.
            return m_GlobalRepository;
        }
        #endregion
        
        #region + Properties ------------------------
        /// <see cref="IRepository.Path"/>
        public string Path
        {
            // This reports the local store's path whenever one exists, even though many operations
            // still go to global.
            get { return (m_LocalRepository != null ? m_LocalRepository : m_GlobalRepository).Path; }
        }
        #endregion

        #region + MethodS ---------------------------
        #region - Exists
        /// <see cref="IRepository.Exists(string)"/>
        public bool Exists(string strPath)
        {
            // 일단 무조건 Local 리파지토리를 선택합니다.
            IRepository _rep = (m_LocalRepository != null ? m_LocalRepository : m_GlobalRepository);

            // This overload bypasses ResolveRepository. While a local store exists, only the local
            // store is asked, whatever the path.
            return _rep.Exists(strPath);
        }
        /// <see cref="IRepository.Exists(string, string)"/>
        public bool Exists(string strPath, string strName)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            return _rep.Exists(strPath, strName);
        }
        
        #endregion

        #region - Create
        /// <see cref="IRepository.Create(string)"/>
        public void Create(string strPath)
        {
            // 자리표시자를 사용하지 않으므로 경로에 따라서만 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, null);

            // With a null name, an Install path whose map entry lists item names resolves to
            // local. Only a path virtualized as a whole (null entry) resolves to global.
            _rep.Create(strPath);
        }
        /// <see cref="IRepository.Create(string, string)"/>
        public void Create(string strPath, string strName)
        {
            // 자리표시자를 사용하지 않으므로 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            _rep.Create(strPath, strName);
        }
        #endregion
        
        #region - Remove
        /// <see cref="IRepository.Remove(string)"/>
        public void Remove(string strPath)
        {
            // 자리표시자를 사용하지 않으므로 경로에 따라서만 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, null);

            _rep.Remove(strPath);
        }
        /// <see cref="IRepository.Remove(string, string)"/>
        public void Remove(string strPath, string strName)
        {
            // 자리표시자를 사용하지 않으므로 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            _rep.Remove(strPath, strName);
        }
        #endregion
        
        #region - Update
        /// <see cref="IRepository.Update(string, string)"/>
        public string Update(string strPath, string strNewName)
        {
            // The gate depends only on whether a local store was constructed, not on
            // RepositoryProperty.UseLocal. A split instance refuses renames even when routing
            // would send everything to global.
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 수정을 금지합니다.
                throw new NotSupportedException();

            return m_GlobalRepository.Update(strPath, strNewName);
        }
        /// <see cref="IRepository.Update(string, string, string)"/>
        public void Update(string strPath, string strName, string strNewName)
        {
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 수정을 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.Update(strPath, strName, strNewName);
        }
        #endregion

        #region - Get (Value)
        /// <see cref="IRepository.Get(string, string)"/>
        public string Get(string strPath, string strName)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            return _rep.Get(strPath, strName);
        }
        /// <see cref="IRepository.Get(string, string, bool)"/>
        public string Get(string strPath, string strName, bool bAutoCreate)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            return _rep.Get(strPath, strName, bAutoCreate);
        }
        /// <see cref="IRepository.Get(string, string, string)"/>
        public string Get(string strPath, string strName, string strDefaultValue)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            return _rep.Get(strPath, strName, strDefaultValue);
        }
        /// <see cref="IRepository.Get(string, string, string, bool)"/>
        public string Get(string strPath, string strName, string strDefaultValue, bool bAutoCreate)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            return _rep.Get(strPath, strName, strDefaultValue, bAutoCreate);
        }
        #endregion

        #region - Get (List)
        /// <see cref="IRepository.GetItemList"/>
        public string[] GetItemList(string strPath)
        {
            // 자리표시자를 사용하지 않으므로 경로에 따라서만 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, null);

            return _rep.GetItemList(strPath);
        }
        /// <see cref="IRepository.GetSubPathList"/>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 GetPathList 메소드를 사용하십시오.", true)]
        public string[] GetSubPathList(string strPath)
        {
            // The Obsolete error flag makes any call site fail to compile. The body only forwards.
            return GetPathList(strPath);
        }
        /// <see cref="IRepository.GetPathList"/>
        public string[] GetPathList(string strPath)
        {
            // 자리표시자를 사용하지 않으므로 경로에 따라서만 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, null);

            return _rep.GetPathList(strPath);
        }
        #endregion

        #region - Set
        /// <see cref="IRepository.Set(string, string, string)"/>
        public void Set(string strPath, string strName, string strValue)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            _rep.Set(strPath, strName, strValue);
        }
        /// <see cref="IRepository.SetAndRemoveNullByte(string, string, string)"/>
        public void SetAndRemoveNullByte(string strPath, string strName, string strValue)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            _rep.SetAndRemoveNullByte(strPath, strName, strValue);
        }
        #endregion
        
        #region - ExportImport
        #region + Export
        #region a. always Global
        /// <see cref="IRepository.ExportToFile(string)"/>
        public void ExportToFile(string strFilePath)
        {
            // A whole-store export would cover only the global half, so it is refused while split.
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 임포트/엑스포트를 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.ExportToFile(strFilePath);
        }
        /// <see cref="IRepository.ExportToString"/>
        public string ExportToString()
        {
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 임포트/엑스포트를 금지합니다.
                throw new NotSupportedException();

            return m_GlobalRepository.ExportToString();
        }
        #endregion
        #region b. use given path
        /// <see cref="IRepository.ExportToFile(string, string)"/>
        public void ExportToFile(string strPath, string strFilePath)
        {
            // 자리표시자를 사용하지 않으므로 경로에 따라서만 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, null);

            // Unlike the parameterless export, this is routed and stays allowed while the stores
            // are split.
            _rep.ExportToFile(strPath, strFilePath);
        }
        /// <see cref="IRepository.ExportToString(string)"/>
        public string ExportToString(string strPath)
        {
            // 자리표시자를 사용하지 않으므로 경로에 따라서만 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, null);

            return _rep.ExportToString(strPath);
        }
        #endregion
        #region c. use given path and name
        /// <see cref="IRepository.ExportToFile(string, string, string)"/>
        public void ExportToFile(string strPath, string strName, string strFilePath)
        {
            // 경로 및 대상 이름에 따라서 리파지토리를 선택합니다.
            IRepository _rep = ResolveRepository(strPath, strName);

            _rep.ExportToFile(strPath, strName, strFilePath);
        }
        /// <see cref="IRepository.ExportToString(string, string)"/>
        public string ExportToString(string strPath, string strName)
        {
            // This is routed by path and name, like the other named operations.
            IRepository _rep = ResolveRepository(strPath, strName);

            return _rep.ExportToString(strPath, strName);
        }
        #endregion
        #endregion

        #region + Import
        #region a. always Global
        /// <see cref="IRepository.ImportFromFile"/>
        public void ImportFromFile(string strFilePath)
        {
            // A whole-store import would write only into global, bypassing routing, so it is
            // refused while split.
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 임포트/엑스포트를 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.ImportFromFile(strFilePath);
        }
        /// <see cref="IRepository.ImportFromString"/>
        public void ImportFromString(string strContents)
        {
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 임포트/엑스포트를 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.ImportFromString(strContents);
        }
        #endregion
        #endregion
        #endregion

        #region - Backup/Restore
        #region a. always Global
        /// <see cref="IRepository.BackupToFile(string)"/>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 BackupToFile 메소드를 사용하십시오.", false)]
        public void Backup(string strFilePath)
        {
            // This is obsolete only as a warning, so existing callers still build. It forwards to
            // the gated BackupToFile.
            BackupToFile(strFilePath);
        }

        /// <see cref="IRepository.BackupToFile(string)"/>
        public void BackupToFile(string strFilePath)
        {
            // A backup would capture only the global half, so it is refused while split.
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 백업/복구를 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.BackupToFile(strFilePath);
        }
        /// <see cref="IRepository.BackupToString"/>
        public string BackupToString()
        {
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 백업/복구를 금지합니다.
                throw new NotSupportedException();

            return m_GlobalRepository.BackupToString();
        }
        /// <see cref="IRepository.RestoreFromFile"/>
        public void RestoreFromFile(string strFilePath)
        {
            // A restore would overwrite only the global half, so it is refused while split.
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 백업/복구를 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.RestoreFromFile(strFilePath);
        }
        /// <see cref="IRepository.RestoreFromString"/>
        public void RestoreFromString(string strContents)
        {
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 백업/복구를 금지합니다.
                throw new NotSupportedException();

            m_GlobalRepository.RestoreFromString(strContents);
        }
        #endregion

        #endregion
        #region - Etc. -----------
        /// <see cref="IRepository.Refresh"/>
        public void Refresh()
        {
            // Local is refreshed first. If it throws, the global refresh does not run.
            if (m_LocalRepository != null) // 로컬 레지스트리가 사용중인 상태면 로컬 레지스트리를 새로 고칩니다.
                m_LocalRepository.Refresh();

            m_GlobalRepository.Refresh();
        }
        /// <see cref="IRepository.Changed"/>
        public bool Changed
        {
            // This short-circuits. When local reports a change, the global store is not queried.
            get
            {
                // 로컬 또는 글로벌 리파지토리 둘 중에서 하나라도 변경된 상태면 true를 반환합니다.
                if (m_LocalRepository != null && m_LocalRepository.Changed) return true;
                // 경우에 따라 로컬 리파지토리가 널일 수 있으므로 글로벌 리파지토리를 별도로 판단합니다. 
                return m_GlobalRepository.Changed;
            }
        }
        /// <see cref="IRepository.LastWriteTime"/>
        public DateTime LastWriteTime
        {
            get
            {
                // 로컬 리파지토리와 글로벌 리파지토리 중 가장 최근 날짜를 반환합니다.
                if (m_LocalRepository != null)
                {
                    DateTime localTime = m_LocalRepository.LastWriteTime;
                    DateTime globalTime = m_GlobalRepository.LastWriteTime;

                    // The comparison is strict, so equal times return the global value. For
                    // example, local 10:00 and global 10:05 gives 10:05.
                    if (localTime > globalTime) return localTime;
                    return globalTime;
                }
                // 경우에 따라 로컬 리파지토리가 널일 수 있으므로 글로벌 리파지토리를 별도로 판단합니다.
                return m_GlobalRepository.LastWriteTime;
            }
        }

        /// <see cref="IRepository.CreateNavigator"/>
        public IRepositoryNavigator CreateNavigator()
        {
            // A navigator walks only the global store, so it is refused while split, like the
            // other whole-store operations.
            if (m_LocalRepository != null) // 글로벌과 로컬이 분리되어 있으면 그 어떤 경로도 수정을 금지합니다.
                throw new NotSupportedException();

            return m_GlobalRepository.CreateNavigator();
        }
        #endregion
        #endregion

        #region IDisposable Members
        public void Dispose()
        {
            // The managed stores are released only on this path. Dispose(false) does nothing.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
    }



}
