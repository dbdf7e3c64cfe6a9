/*
 * Keeps an XML repository file in memory and serves it through IRepository. Elements are addressed
 * by slash-separated paths below the Repository root, and their attributes are the named items.
 * Most public operations first load m_Document lazily through _Load and then read or edit that
 * shared document. Edits to the document set m_bModified, and the file is written back only in
 * Dispose, through RepositoryHelper.Save. Paths and names pass through ResolvePath and
 * ResolveName, which can swap them via alias tables, and Refresh reloads the document when the
 * file's write time differs from m_LastWriteTime. Export, import, backup and restore move content
 * to and from files, and their string variants go through temporary files in a per-process user
 * folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Remoting.Contexts;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;

using Melralia.Digital.Diagnostics;
using Melralia.Digital.Threading;
using Melralia.Exceptions;
using Melralia.Exceptions.Repository;

namespace Melralia.Digital.SystemRepository
{
    /// <summary>
    /// [Synchronization] on a ContextBoundObject puts each instance in a synchronization context,
    /// so calls into it from different threads are serialized. The methods below can therefore
    /// share m_Document, m_bModified and m_LastWriteTime without locking of their own.
    /// </summary>
    [Synchronization]
    internal class RepositoryController : ContextBoundObject, IRepository
    {
        #region 필드
        /// <summary>
        /// True when the AppDomain data slot read in the static constructor is non-null. It then
        /// makes the constructor register this controller, and _Load register every loaded
        /// XmlDocument, with ReferenceMonitor.
        /// </summary>
        private static readonly bool m_bReferenceMonitor;
        /// <summary>
        /// Folder under the user's ApplicationData named after the process file without its
        /// extension. The ToString variants of export, import, backup and restore create and delete
        /// their temporary files here.
        /// </summary>
        private static readonly string m_strUserFolderPath;
        /// <summary>
        /// Created only for the ReadAndWrite open type, in the constructor, and disposed at the end
        /// of Dispose(bool). The other open types instead create a short-lived Mutex with the same
        /// name around each load or backup.
        /// </summary>
        private readonly Mutex m_Mutex;
        private readonly string m_strFilePath;
        /// <summary>
        /// Name shared by m_Mutex and by the temporary mutexes in _Load and BackupToFile.
        /// </summary>
        private readonly string m_strMutexName;
        /// <summary>
        /// ReadAndWrite is the only type allowed to edit. Create, Remove, the rename Update, _Set,
        /// RestoreFromFile and a pending flush in Dispose throw AuthorityException for any other
        /// type.
        /// </summary>
        private readonly OpenTypeEnum m_Type;
        /// <summary>
        /// Passed unchanged to RepositoryHelper.Load and RepositoryHelper.Save.
        /// </summary>
        private readonly bool m_b백업복구;
        /// <summary>
        /// When false, ResolvePath and ResolveName return their input unchanged and the alias
        /// tables in RepositoryProperty are never read.
        /// </summary>
        private readonly bool m_bUseVirtual;
        /// <summary>
        /// Null until the first call that needs it. It is loaded on demand by _Load and replaced by
        /// Refresh, so methods read it into a local copy after the null check.
        /// </summary>
        private XmlDocument m_Document;
        /// <summary>
        /// Set by any edit to m_Document and by a restore. Nothing in the class clears it, and
        /// Dispose writes the file only when it is true.
        /// </summary>
        private bool m_bModified;
        /// <summary>
        /// Filled by RepositoryHelper.Load and Save through their out parameter. Refresh skips
        /// reloading while the file still has this time, and 무효 sets it to null to force a reload.
        /// </summary>
        private DateTime? m_LastWriteTime;
        /// <summary>
        /// Makes Dispose(bool) run only once. It is set before any work, so a second call returns
        /// even if the first one threw.
        /// </summary>
        private bool m_bDisposed;
        #endregion

        #region 정적 생성자
        static RepositoryController()
        {
            // Only whether this AppDomain data slot holds a value matters; the value itself is not
            // used.
            object objReferenceMonitor = AppDomain.CurrentDomain.GetData("03EF7BA2-D8D1-47C6-99EB-FFB9309E36DF_Reference");
            m_bReferenceMonitor = objReferenceMonitor != null;

            // Example: for a process file named "App.exe" this is "<ApplicationData>\App".
            m_strUserFolderPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), System.IO.Path.GetFileNameWithoutExtension(EnvironmentHelper.ProcessFilePath));

            // Created when the type is initialized so the temporary-file helpers can write into
            // it. CreateDirectory does nothing if the folder already exists.
            Directory.CreateDirectory(m_strUserFolderPath);
        }
        #endregion

        #region 정적 속성
        /// <summary>
        /// Builds the text of a new repository file: an XML declaration with euc-kr encoding, the
        /// Repository/Melralia/Digital element chain, and four child elements. Their DataPath
        /// attributes point to subfolders of EnvironmentHelper.SystemFolderPath. The string is
        /// rebuilt on each read, so it follows the current value of that folder.
        /// </summary>
        public static string InitContents
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("<?xml version='1.0' encoding='euc-kr'?>");
                builder.AppendLine("<Repository>");
                builder.AppendLine("<Melralia>");
                builder.AppendLine("<Digital>");
                builder.AppendLine(string.Format("<KeyLock DataPath=\"{0}\"/>", System.IO.Path.Combine(EnvironmentHelper.SystemFolderPath, "KeyLock")));
                builder.AppendLine(string.Format("<Certification DataPath=\"{0}\"/>", System.IO.Path.Combine(EnvironmentHelper.SystemFolderPath, "Certification")));
                builder.AppendLine(string.Format("<Ticket DataPath=\"{0}\"/>", System.IO.Path.Combine(EnvironmentHelper.SystemFolderPath, "Ticket")));
                builder.AppendLine(string.Format("<Coupon DataPath=\"{0}\"/>", System.IO.Path.Combine(EnvironmentHelper.SystemFolderPath, "Coupon")));
                builder.AppendLine("</Digital>");
                builder.AppendLine("</Melralia>");
                builder.AppendLine("</Repository>");
                return builder.ToString();
            }
        }

        /// <summary>
        /// Same declaration and Repository/Melralia/Digital chain as InitContents, with Digital
        /// left empty.
        /// </summary>
        public static string InitLocalContents
        {
            get
            {
                StringBuilder builder = new StringBuilder();
                builder.AppendLine("<?xml version='1.0' encoding='euc-kr'?>");
                builder.AppendLine("<Repository>");
                builder.AppendLine("<Melralia>");
                builder.AppendLine("<Digital>");
                builder.AppendLine("</Digital>");
                builder.AppendLine("</Melralia>");
                builder.AppendLine("</Repository>");
                return builder.ToString();
            }
        }
        #endregion
        
        #region 생성자
        /// <summary>
        /// Only records the settings and, for ReadAndWrite, creates m_Mutex. The file is not read
        /// until the first operation that needs m_Document.
        /// </summary>
        public RepositoryController(string strFilePath, string strMutexName, OpenTypeEnum type, bool b백업복구, bool bUseVirtual)
        {
            this.m_strFilePath = strFilePath;
            this.m_strMutexName = strMutexName;
            this.m_Type = type;
            this.m_b백업복구 = b백업복구;
            this.m_bUseVirtual = bUseVirtual;

            try
            {
                if (this.m_Type == OpenTypeEnum.ReadAndWrite)
                {
                    // A failure here is logged and rethrown, so the caller receives no instance to
                    // dispose.
                    m_Mutex = new Mutex(m_strMutexName, -1);
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }

            if (m_bReferenceMonitor)
            {
                ReferenceMonitor.AddTarget(null, this);
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// The only place the repository file is written. With disposing true and m_bModified set,
        /// it saves m_Document through RepositoryHelper.Save, which also updates m_LastWriteTime.
        /// An unmodified instance writes nothing.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (m_bDisposed == true)
            {
                return;
            }
            else
            {
                m_bDisposed = true;
            }

            if (disposing)
            {
                try
                {
                    if (this.m_bModified == true)
                    {
                        // A modified instance opened without write access throws here, and the
                        // finally block still runs.
                        if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                        {
                            throw new AuthorityException("쓰기 권한이 없습니다.");
                        }

                        XmlDocument document = m_Document;
                        if (document == null)
                        { 
                            // Makes sure Save receives a loaded document even if m_Document is
                            // still null at this point.
                            m_Document = document = _Load();
                        }

                        RepositoryHelper.Save(m_Document, m_strFilePath, m_b백업복구, out m_LastWriteTime);
                    }
                }
                finally
                {
                    // Runs whether saving succeeded or threw, so a ReadAndWrite instance releases
                    // the m_Mutex it created in the constructor even when the save fails.
                    if (m_Mutex != null)
                    {
                        m_Mutex.Dispose();
                    }
                }
            }
        }
        #endregion

        #region 메소드
        /// <summary>
        /// Normalizes a caller path in place. It first rejects a path whose last segment is empty.
        /// Only when aliases are enabled and the table has entries does it substitute an alias and
        /// validate the result again. Example: "Melralia/" has an empty last segment and throws
        /// RepositoryFormatException.
        /// </summary>
        private void ResolvePath(ref string strPath)
        {
            string strName;

            strName = this._GetLastPath(strPath);
            if (string.IsNullOrEmpty(strName))
            {
                throw new RepositoryFormatException("경로가 비어있습니다.");
            }

            if (m_bUseVirtual == false)
            {
                return;
            }

            IDictionary<string, string> dic;

            dic = RepositoryProperty._VirtualPathList;
            if (dic.Count == 0)
            {
                return;
            }

            // With aliases on, the path is padded to "/.../" so an alias key can match the first
            // or last segment as well as middle ones. For example, "Melralia/Digital" becomes
            // "/Melralia/Digital/". With the alias "/Digital/" → "/X/" it becomes "/Melralia/X/",
            // and the result is "Melralia/X".
            string strNewPath;
            strNewPath = strPath;
            if (strNewPath.StartsWith("/") == false)
            {
                strNewPath = "/" + strNewPath;
            }

            if (strNewPath.EndsWith("/") == false)
            {
                strNewPath = strNewPath + "/";
            }

            string strOldValue;
            string strNewValue;
            // Only the first key found in the dictionary's enumeration order is applied.
            // String.Replace then replaces every occurrence of that key in the padded path.
            foreach (KeyValuePair<string, string> kv in dic)
            {
                strOldValue = kv.Key;
                if (strNewPath.Contains(strOldValue))
                {
                    strNewValue = kv.Value;
                    strNewPath = strNewPath.Replace(strOldValue, strNewValue);
                    break;
                }
            }

            // Trimming removes the padding added above, along with any slashes the caller put at
            // either end.
            strPath = strNewPath.Trim('/');

            strName = this._GetLastPath(strPath);
            if (string.IsNullOrEmpty(strName))
            {
                throw new RepositoryFormatException("경로가 비어있습니다.");
            }

            // This letter check on the last segment runs only on the alias branch. Without
            // aliases, only the empty check at the top applies.
            if (char.IsLetter(strName[0]) == false)
            {
                throw new RepositoryFormatException("경로는 문자로 시작해야 합니다.");
            }
        }

        /// <summary>
        /// Rejects null or empty names. When aliases are enabled, it swaps a name for its
        /// exact-match entry in RepositoryProperty._VirtualNameList. Unlike paths, there is no
        /// partial match: "Key" is mapped only if the table has "Key" itself as a key.
        /// </summary>
        private void ResolveName(ref string strName)
        {
            if (string.IsNullOrEmpty(strName))
            {
                throw new RepositoryFormatException("항목의 이름이 비어있습니다.");
            }

            if (m_bUseVirtual == false)
            {
                return;
            }

            IDictionary<string, string> dic;

            dic = RepositoryProperty._VirtualNameList;
            if (dic.Count == 0)
            {
                return;
            }

            string strNewValue;
            if (dic.TryGetValue(strName, out strNewValue) == false)
            {
                return;
            }

            // Replacing the whole string with its replacement yields strNewValue, so this simply
            // takes the mapped value. Example: "Old" with the entry "Old"→"New" becomes "New".
            strName = strName.Replace(strName, strNewValue);

            // These checks apply to the mapped value, so an alias that maps to an empty name, or
            // to one starting with a digit, throws.
            if (string.IsNullOrEmpty(strName))
            {
                throw new RepositoryFormatException("항목의 이름이 비어있습니다.");
            }

            if (char.IsLetter(strName[0]) == false)
            {
                throw new RepositoryFormatException("항목의 이름은 문자로 시작해야 합니다.");
            }
        }

        /// <summary>
        /// The path is resolved first; if it is rejected, the name is never examined.
        /// </summary>
        private void ResolvePathAndName(ref string strPath, ref string strName)
        {
            this.ResolvePath(ref strPath);
            this.ResolveName(ref strName);
        }

        /// <summary>
        /// Clearing the recorded write time makes Refresh reload m_Document from disk whatever the
        /// file's current time is.
        /// </summary>
        internal void 무효()
        {
            this.m_LastWriteTime = null;
            this.Refresh();
        }
        #endregion

        #region 인터페이스 구현
        #region 속성
        public string Path
        {
            get
            {
                return m_strFilePath;
            }
        }
        #endregion

        #region Exists
        /// <summary>
        /// Returns whether an element exists at the resolved path below Repository. The path is
        /// inserted into the XPath as is, so "Melralia/Digital" selects
        /// /Repository/Melralia/Digital. An empty last segment throws instead of returning false.
        /// </summary>
        public bool Exists(string strPath)
        {
            try
            {
                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}", strPath));
                
                return (navigator != null);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Same as the path form, but tests for an attribute named strName on that element.
        /// </summary>
        public bool Exists(string strPath, string strName)
        {
            try
            {
                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName));
                return (navigator != null);
            }
            catch (Exception exception)
            {
                // The arguments are resolved in place through ref, so the logged values are the
                // resolved ones if the failure happened after ResolvePathAndName.
                Dictionary<string, object> log = new Dictionary<string, object>();
                log.Add("strPath", strPath);
                log.Add("strName", strName);
                LogHelper.Log.WriteLine(exception, log);
                throw;
            }
        }
        #endregion

        #region Create
        /// <summary>
        /// Creates the element and any missing ancestors. A path that already exists is left
        /// untouched and does not set m_bModified.
        /// </summary>
        public void Create(string strPath)
        {
            try
            {
                if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                {
                    throw new AuthorityException("쓰기 권한이 없습니다.");
                }

                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}", strPath));
                if (navigator != null)
                {
                    return;
                }

                // _Create appends only the missing tail of the path. Example: with Melralia
                // present, "Melralia/Digital/X" appends Digital and then X.
                this._Create(document, strPath);
                m_bModified = true;
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Adds an empty attribute, creating the element path first if needed. An existing
        /// attribute keeps its value, and the call changes nothing.
        /// </summary>
        public void Create(string strPath, string strName)
        {
            try
            {
                if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                {
                    throw new AuthorityException("쓰기 권한이 없습니다.");
                }

                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName));
                if (navigator != null)
                {
                    return;
                }

                this._Create(document, strPath, strName);
                m_bModified = true;
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region Remove
        /// <summary>
        /// Deletes the element along with all its children and attributes. A missing path is not an
        /// error and leaves m_bModified unchanged.
        /// </summary>
        public void Remove(string strPath)
        {
            try
            {
                if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                {
                    throw new AuthorityException("쓰기 권한이 없습니다.");
                }

                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}", strPath));
                if (navigator == null)
                {
                    return;
                }

                navigator.DeleteSelf();
                m_bModified = true;
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Deletes one attribute; a missing one is ignored. Update(string, string, string) relies
        /// on this method to drop the old attribute.
        /// </summary>
        public void Remove(string strPath, string strName)
        {
            try
            {
                if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                {
                    throw new AuthorityException("쓰기 권한이 없습니다.");
                }

                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName));
                if (navigator == null)
                {
                    return;
                }

                navigator.DeleteSelf();
                m_bModified = true;
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region Update
        /// <summary>
        /// Renames the element at strPath to strNewName under the same parent and returns the new
        /// relative path. The new name is validated directly and is not passed through ResolveName.
        /// If an element with the new name already exists, the method returns its path and changes
        /// nothing.
        /// </summary>
        public string Update(string strPath, string strNewName)
        {
            string strNewPath;

            try
            {
                if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                {
                    throw new AuthorityException("쓰기 권한이 없습니다.");
                }

                if (string.IsNullOrEmpty(strNewName))
                {
                    throw new RepositoryFormatException("경로의 이름이 비어있습니다.");
                }

                if (char.IsLetter(strNewName[0]) == false)
                {
                    throw new RepositoryFormatException("경로의 이름은 문자로 시작해야 합니다.");
                }

                // Without this check, the new name would add extra path segments to strNewPath.
                if (strNewName.Contains("/"))
                {
                    throw new RepositoryFormatException("경로의 이름에는 '/'문자가 포함될 수 없습니다.");
                }

                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                // The source must exist; otherwise RepositoryItemNotFoundException carries the
                // resolved path.
                if (this._Exists(document, strPath) == false)
                {
                    RepositoryItemNotFoundException exception;
                    exception = new RepositoryItemNotFoundException(string.Format("'{0}' 경로가 존재하지 않습니다.", strPath));
                    exception.Path = strPath;
                    throw exception;
                }

                strNewPath = strPath;
                // strPath is already relative here. This keeps only the parent part, for example
                // "Melralia/Digital/Ticket" with "Voucher" gives "Melralia/Digital/Voucher".
                strNewPath = strNewPath.Replace("/Repository/", string.Empty);
                // For a top-level path such as "Melralia", LastIndexOf returns -1, the substring
                // is empty, and the result is just strNewName.
                strNewPath = strNewPath.Substring(0, strNewPath.LastIndexOf('/') + 1) + strNewName;
                if (this._Exists(document, strNewPath))
                {
                    return strNewPath;
                }

                XmlNode node;
                XmlNode parentNode;
                XmlNode newNode;

                // An XmlNode's name cannot be changed in place. So the node is detached and a
                // fresh element is built from clones of its children and attributes. The new
                // element is appended, so it becomes the last child of the parent, whatever
                // position the old one had.
                node = document.SelectSingleNode(string.Format("/Repository/{0}", strPath));
                parentNode = node.ParentNode;
                node = parentNode.RemoveChild(node);

                newNode = document.CreateNode(XmlNodeType.Element, strNewName, string.Empty);
                foreach (XmlNode subNode in node.ChildNodes)
                {
                    newNode.AppendChild(subNode.Clone());
                }
                foreach (XmlAttribute attribute in node.Attributes)
                {
                    newNode.Attributes.Append((attribute.Clone()) as XmlAttribute);
                }

                parentNode.AppendChild(newNode);
                m_bModified = true;
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }

            return strNewPath;
        }

        /// <summary>
        /// Renames an attribute by copying its value under the new name. The path and old name are
        /// resolved, while the new name is only checked to be non-empty and to start with a letter.
        /// A missing source throws, and an existing target leaves both attributes as they are.
        /// </summary>
        public void Update(string strPath, string strName, string strNewName)
        {
            try
            {
                if (string.IsNullOrEmpty(strNewName))
                {
                    throw new RepositoryFormatException("이름이 비어있습니다.");
                }

                if (char.IsLetter(strNewName[0]) == false)
                {
                    throw new RepositoryFormatException("이름은 문자로 시작해야 합니다.");
                }

                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath, strName) == false)
                {
                    RepositoryItemNotFoundException exception;
                    exception = new RepositoryItemNotFoundException(string.Format("'{0}/@{1}' 항목이 존재하지 않습니다.", strPath, strName));
                    exception.Path = strPath;
                    exception.Name = strName;
                    throw exception;
                }

                if (this._Exists(document, strPath, strNewName))
                {
                    return;
                }

                string strValue;
                // The value is read before Remove deletes the attribute, and _Set then recreates
                // it under strNewName and sets m_bModified. Remove checks write access, so a
                // read-only instance fails at that call.
                strValue = document.SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName)).Value;
                this.Remove(strPath, strName);
                this._Set(document, strPath, strNewName, strValue);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region Get
        /// <summary>
        /// Strict read: a missing attribute throws RepositoryItemNotFoundException with the
        /// resolved path and name.
        /// </summary>
        public string Get(string strPath, string strName)
        {
            try
            {
                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath, strName) == false)
                {
                    RepositoryItemNotFoundException exception;
                    exception = new RepositoryItemNotFoundException(string.Format("'{0}/@{1}' 항목이 존재하지 않습니다.", strPath, strName));
                    exception.Path = strPath;
                    exception.Name = strName;
                    throw exception;
                }

                return this._Get(document, strPath, strName);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// With bAutoCreate false, this is the strict Get. Otherwise a missing attribute is created
        /// empty and null is returned, which needs write access. An existing attribute's value is
        /// returned as stored.
        /// </summary>
        public string Get(string strPath, string strName, bool bAutoCreate)
        {
            try
            {
                if (bAutoCreate == false)
                {
                    return Get(strPath, strName);
                }

                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath, strName) == false)
                {
                    if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                    {
                        throw new AuthorityException("쓰기 권한이 없습니다.");
                    }

                    this._Create(document, strPath, strName);
                    m_bModified = true;
                    return null;
                }

                return this._Get(document, strPath, strName);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Never creates anything: a missing attribute yields strDefaultValue, which may be null.
        /// </summary>
        public string Get(string strPath, string strName, string strDefaultValue)
        {
            try
            {
                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath, strName) == false)
                {
                    return strDefaultValue;
                }

                return this._Get(document, strPath, strName);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// A missing attribute is written with strDefaultValue through _Set, which needs write
        /// access and stores null as an empty string. The caller still receives strDefaultValue
        /// itself.
        /// </summary>
        public string Get(string strPath, string strName, string strDefaultValue, bool bAutoCreate)
        {
            try
            {
                if (bAutoCreate == false)
                {
                    return Get(strPath, strName, strDefaultValue);
                }

                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath, strName) == false)
                {
                    this._Set(document, strPath, strName, strDefaultValue);
                    return strDefaultValue;
                }

                return this._Get(document, strPath, strName);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region GetItemList
        /// <summary>
        /// Returns the names of the element's attributes in document order. A path with no element
        /// yields an empty array, not an error.
        /// </summary>
        public string[] GetItemList(string strPath)
        {
            List<string> list = new List<string>();

            try
            {
                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator();

                XPathNodeIterator iterator;
                iterator = navigator.Select(string.Format("/Repository/{0}/@*", strPath));
                foreach (XPathNavigator subNavigator in iterator)
                {
                    list.Add(subNavigator.Name);
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }

            return list.ToArray();
        }
        #endregion

        #region GetSubPathList
        /// <summary>
        /// The Obsolete attribute has error set to true, so any call to this method fails to
        /// compile. It forwards to GetPathList.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 GetPathList 메소드를 사용하십시오.", true)]
        public string[] GetSubPathList(string strPath)
        {
            return GetPathList(strPath);
        }
        #endregion

        #region GetPathList
        /// <summary>
        /// Returns the names of the direct child elements only, not deeper descendants. A missing
        /// path yields an empty array.
        /// </summary>
        public string[] GetPathList(string strPath)
        {
            List<string> list = new List<string>();

            try
            {
                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                XPathNavigator navigator = document.CreateNavigator();

                XPathNodeIterator iterator;
                iterator = navigator.Select(string.Format("/Repository/{0}/*", strPath));
                foreach (XPathNavigator subNavigator in iterator)
                {
                    list.Add(subNavigator.Name);
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }

            return list.ToArray();
        }
        #endregion

        #region Set
        /// <summary>
        /// Resolves the path and name and delegates to _Set. _Set creates the attribute and its
        /// path when missing and marks the repository modified only when something changes.
        /// </summary>
        public void Set(string strPath, string strName, string strValue)
        {
            try
            {
                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                this._Set(document, strPath, strName, strValue);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        public void SetAndRemoveNullByte(string strPath, string strName, string strValue)
        {
            try
            {
                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                // The regex pattern \0 matches the NUL character, so only the text before the
                // first NUL is kept. Example: "abc\0\0" is stored as "abc", and a value with no
                // NUL is stored whole.
                strValue = Regex.Split(strValue, "\\0")[0];

                this._Set(document, strPath, strName, strValue);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region ExportToFile(string)
        /// <summary>
        /// Saves the whole in-memory document as XML to strFilePath, including edits not yet
        /// written by Dispose. The target folder is created first, and m_bModified does not change.
        /// </summary>
        public void ExportToFile(string strFilePath)
        {
            try
            {
                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(strFilePath));
                document.Save(strFilePath);
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// The document goes through a GUID-named .dat file in the user folder. It is read back
        /// with Encoding.Default, and the file is deleted in the finally block even if reading
        /// fails.
        /// </summary>
        public string ExportToString()
        {
            string strFilePath;
            string strContents;
            strFilePath = System.IO.Path.Combine(m_strUserFolderPath, Guid.NewGuid().ToString() + ".dat");
            try
            {
                this.ExportToFile(strFilePath);
                strContents = File.ReadAllText(strFilePath, Encoding.Default);
            }
            finally
            {
                File.Delete(strFilePath);
            }

            return strContents;
        }
        #endregion
        #region ExportToFile(string, string)
        /// <summary>
        /// Writes the subtree at strPath as a .rep file through IniFile. The element and every
        /// element below it become sections, and their attributes become keys. The extension check
        /// is an exact, case-sensitive comparison, so ".REP" is rejected.
        /// </summary>
        public void ExportToFile(string strPath, string strFilePath)
        {
            try
            {
                if (System.IO.Path.GetExtension(strFilePath) != ".rep")
                {
                    throw new Melralia.Exceptions.Repository.RepositoryException("파일 형식이 올바르지 않습니다.");
                }

                this.ResolvePath(ref strPath);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath) == false)
                {
                    RepositoryItemNotFoundException exception;
                    exception = new RepositoryItemNotFoundException(string.Format("'{0}' 경로가 존재하지 않습니다.", strPath));
                    exception.Path = strPath;
                    throw exception;
                }

                // Sections are named by the full slash path. For example, the element
                // Melralia/Digital/KeyLock with DataPath="X" becomes section
                // "Melralia/Digital/KeyLock" with key DataPath=X.
                using (IniFile file = IniFile.New(System.IO.Path.GetDirectoryName(strFilePath), System.IO.Path.GetFileName(strFilePath), true))
                {
                    XmlNode node = document.SelectSingleNode(string.Format("/Repository/{0}", strPath));
                    // The subtree root here, and each descendant in _Export, is first written with
                    // a null key and a null value before its attributes are written.
                    file[strPath, null] = null;

                    if (node.Attributes.Count > 0)
                    {
                        this._Export(file, strPath, node.Attributes);
                    }
                    if (node.ChildNodes.Count > 0)
                    {
                        this._Export(file, strPath, node.ChildNodes);
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Same temporary-file round trip as ExportToString(), but with a .rep extension so the
        /// export's check passes. It reads with File.ReadAllText's default encoding rather than
        /// Encoding.Default.
        /// </summary>
        public string ExportToString(string strPath)
        {
            string strFilePath;
            string strContents;
            strFilePath = System.IO.Path.Combine(m_strUserFolderPath, Guid.NewGuid().ToString() + ".rep");
            try
            {
                this.ExportToFile(strPath, strFilePath);
                strContents = File.ReadAllText(strFilePath);
            }
            finally
            {
                File.Delete(strFilePath);
            }

            return strContents;
        }
        #endregion
        #region ExportToFile(string, string, string)
        /// <summary>
        /// Exports a single attribute as one key in the section named by the resolved path. The
        /// same .rep check and not-found error apply.
        /// </summary>
        public void ExportToFile(string strPath, string strName, string strFilePath)
        {
            try
            {
                if (System.IO.Path.GetExtension(strFilePath) != ".rep")
                {
                    throw new Melralia.Exceptions.Repository.RepositoryException("파일 형식이 올바르지 않습니다.");
                }

                this.ResolvePathAndName(ref strPath, ref strName);

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                if (this._Exists(document, strPath, strName) == false)
                {
                    RepositoryItemNotFoundException exception;
                    exception = new RepositoryItemNotFoundException(string.Format("'{0}/@{1}' 항목이 존재하지 않습니다.", strPath, strName));
                    exception.Path = strPath;
                    exception.Name = strName;
                    throw exception;
                }

                using (IniFile file = IniFile.New(System.IO.Path.GetDirectoryName(strFilePath), System.IO.Path.GetFileName(strFilePath), true))
                {
                    XmlAttribute attribute = document.SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName)) as XmlAttribute;
                    file[strPath, attribute.Name] = attribute.Value;
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Temporary-file round trip for the single-attribute export; the file is deleted even if
        /// the export throws.
        /// </summary>
        public string ExportToString(string strPath, string strName)
        {
            string strFilePath;
            string strContents;
            strFilePath = System.IO.Path.Combine(m_strUserFolderPath, Guid.NewGuid().ToString() + ".rep");
            try
            {
                this.ExportToFile(strPath, strName, strFilePath);
                strContents = File.ReadAllText(strFilePath);
            }
            finally
            {
                File.Delete(strFilePath);
            }

            return strContents;
        }
        #endregion

        #region ImportFromFile
        /// <summary>
        /// Merges a .rep file into the document. Each section name is taken as a relative path and
        /// created if absent, and each key is set as an attribute on it. Keys in the file overwrite
        /// existing values, and attributes not in the file are kept. The file is opened with
        /// IniFile's last argument false, unlike in the exports.
        /// </summary>
        public void ImportFromFile(string strFilePath)
        {
            try
            {
                if (System.IO.Path.GetExtension(strFilePath) != ".rep")
                {
                    throw new Melralia.Exceptions.Repository.RepositoryException("파일 형식이 올바르지 않습니다.");
                }

                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                using (IniFile file = IniFile.New(System.IO.Path.GetDirectoryName(strFilePath), System.IO.Path.GetFileName(strFilePath), false))
                {
                    IDictionary<string, IDictionary<string, string>> contents;
                    contents = file.Contents;
                    foreach (KeyValuePair<string, IDictionary<string, string>> sectionPair in contents)
                    {
                        if (this._Exists(document, sectionPair.Key) == false)
                        {
                            // Create checks write access, so a read-only instance fails at the
                            // first missing section. The _Set calls fail the same way for sections
                            // that already exist.
                            this.Create(sectionPair.Key);
                        }

                        foreach (KeyValuePair<string, string> keyPair in sectionPair.Value)
                        {
                            this._Set(document, sectionPair.Key, keyPair.Key, keyPair.Value);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Writes the text to a GUID-named .rep file so ImportFromFile accepts it. The file is
        /// deleted afterwards even if the import throws.
        /// </summary>
        public void ImportFromString(string strContents)
        {
            string strFilePath;
            strFilePath = System.IO.Path.Combine(m_strUserFolderPath, Guid.NewGuid().ToString() + ".rep");
            try
            {
                File.WriteAllText(strFilePath, strContents);
                this.ImportFromFile(strFilePath);
            }
            finally
            {
                File.Delete(strFilePath);
            }
        }
        #endregion

        #region Backup
        /// <summary>
        /// Forwards to BackupToFile. This Obsolete attribute only raises a warning, unlike the one
        /// on GetSubPathList.
        /// </summary>
        [Obsolete("이 메소드는 더이상 사용하지 마십시오. 대신 BackupToFile 메소드를 사용하십시오.")]
        public void Backup(string strFilePath)
        {
            this.BackupToFile(strFilePath);
        }

        /// <summary>
        /// Copies the repository file on disk, not m_Document, so edits not yet saved by Dispose
        /// are not in the backup. An existing target file is overwritten.
        /// </summary>
        public void BackupToFile(string strFilePath)
        {
            try
            {
                Mutex mutex = null;
                try
                {
                    // ReadAndWrite instances created m_Mutex in the constructor. Only the other
                    // open types create a temporary mutex for the duration of the copy.
                    if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                    {
                        mutex = new Mutex(m_strMutexName, -1);
                    }
                    File.Copy(m_strFilePath, strFilePath, true);
                }
                finally
                {
                    if (mutex != null)
                    {
                        mutex.Dispose();
                        mutex = null;
                    }
                }
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// Reads the backup copy back with Encoding.Default, the same encoding RestoreFromString
        /// uses to write text.
        /// </summary>
        public string BackupToString()
        {
            string strFilePath;
            string strContents;
            strFilePath = System.IO.Path.Combine(m_strUserFolderPath, Guid.NewGuid().ToString() + ".bak");
            try
            {
                BackupToFile(strFilePath);
                strContents = File.ReadAllText(strFilePath, Encoding.Default);
            }
            finally
            {
                File.Delete(strFilePath);
            }

            return strContents;
        }
        #endregion
        #region Restore
        /// <summary>
        /// The file is overwritten before Refresh runs. The recorded write time is cleared first,
        /// so Refresh always reloads the restored file. Because the modified flag is set, Dispose writes
        /// m_Document back to the file.
        /// </summary>
        public void RestoreFromFile(string strFilePath)
        {
            try
            {
                if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                {
                    throw new AuthorityException("쓰기 권한이 없습니다.");
                }

                File.Copy(strFilePath, m_strFilePath, true);
                m_bModified = true;
                this.무효();
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }

        /// <summary>
        /// The text is written with Encoding.Default to a temporary .bak file and restored from it.
        /// The temporary file is removed in the finally block.
        /// </summary>
        public void RestoreFromString(string strContents)
        {
            string strFilePath;
            strFilePath = System.IO.Path.Combine(m_strUserFolderPath, Guid.NewGuid().ToString() + ".bak");
            try
            {
                File.WriteAllText(strFilePath, strContents, Encoding.Default);
                RestoreFromFile(strFilePath);
            }
            finally
            {
                File.Delete(strFilePath);
            }
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Reloads m_Document only when no write time is recorded or the file's last write time
        /// differs from it. A reload replaces the in-memory document, edits not yet saved included,
        /// and leaves m_bModified as it was.
        /// </summary>
        public void Refresh()
        {
            try
            {
                DateTime now;
                now = File.GetLastWriteTime(m_strFilePath);
                // Example: if another instance saved the file after this one's last load, the
                // times differ and the next Refresh picks up that content.
                if ((m_LastWriteTime != null) && (now == m_LastWriteTime.GetValueOrDefault()))
                {
                    return;
                }

                m_Document = this._Load();
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region Changed
        /// <summary>
        /// True once an edit or restore has happened on this instance; nothing in the class sets it
        /// back to false.
        /// </summary>
        public bool Changed
        {
            get { return this.m_bModified; }
        }
        #endregion

        #region LastWriteTime 속성
        /// <summary>
        /// Returns default(DateTime), that is DateTime.MinValue, until a load or save has recorded
        /// a time.
        /// </summary>
        public DateTime LastWriteTime
        {
            get { return this.m_LastWriteTime.GetValueOrDefault(); }
        }
        #endregion

        #region CreateNavigator
        /// <summary>
        /// Wraps a navigator over the current m_Document. A later reload replaces m_Document, and a
        /// navigator returned earlier keeps pointing at the earlier document object.
        /// </summary>
        public IRepositoryNavigator CreateNavigator()
        {
            try
            {
                XmlDocument document = m_Document;
                if (document == null)
                {
                    m_Document = document = _Load();
                }

                return new RepositoryNavigator(document.CreateNavigator());
            }
            catch (Exception exception)
            {
                LogHelper.Log.WriteLine(exception);
                throw;
            }
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Calls Dispose(true), which may write the file and release m_Mutex, then suppresses
        /// finalization.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion
        #endregion

        #region _Load
        /// <summary>
        /// Creates a fresh XmlDocument and fills it from m_strFilePath through
        /// RepositoryHelper.Load, which also sets m_LastWriteTime. Any failure, including one in
        /// the mutex setup, is wrapped in RepositoryException with the original as its inner
        /// exception.
        /// </summary>
        private XmlDocument _Load()
        {
            XmlDocument document;
            document = new XmlDocument();

            if (m_bReferenceMonitor)
            {
                ReferenceMonitor.AddTarget("Repository XmlDocument", document);
            }

            try
            {
                Mutex mutex = null;
                try
                {
                    // Same mutex rule as BackupToFile: only non-ReadAndWrite types take a
                    // temporary mutex here, and it is disposed in the finally block.
                    if (this.m_Type != OpenTypeEnum.ReadAndWrite)
                    {
                        mutex = new Mutex(m_strMutexName, -1);
                    }
                    RepositoryHelper.Load(document, m_strFilePath, m_b백업복구, out m_LastWriteTime);
                }
                finally
                {
                    if (mutex != null)
                    {
                        mutex.Dispose();
                        mutex = null;
                    }
                }
            }
            catch (Exception exception)
            {
                throw new Melralia.Exceptions.Repository.RepositoryException("로드하지 못하였습니다.", exception);
            }

            return document;
        }
        #endregion
        #region _Exists
        /// <summary>
        /// Callers pass paths and names that are already resolved, and the XPath is built from them
        /// without further checks.
        /// </summary>
        private bool _Exists(XmlDocument document, string strPath)
        {
            return document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}", strPath)) != null;
        }

        private bool _Exists(XmlDocument document, string strPath, string strName)
        {
            return document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName)) != null;
        }
        #endregion

        #region _Create
        /// <summary>
        /// Walks up strPath until it reaches an element that already exists, collecting the missing
        /// segments deepest first. It then appends them in reverse order below the element found.
        /// Example: with Repository/Melralia present, "Melralia/Digital/X" collects [X, Digital],
        /// stops at Melralia, and appends Digital and then X. A segment that does not start with a
        /// letter throws, but segments appended before it stay in the document.
        /// </summary>
        private void _Create(XmlDocument document, string strPath)
        {
            // 경로 이하로 더 이상 나눠지지 않으면 중단한다
            // 하위로 진행하면서 만들어지지 않은 노드로 넘어가면 중단한다
            // 출발지점(남은 경로)부터 시작한다

            string strLeft;
            strLeft = strPath;

            strLeft = "/Repository/" + strLeft;

            XPathNavigator navigator;
            XPathNavigator foundNodeNavigator;
            List<string> list;
            char chDelimiter;
            int nPosition;
            string strBuffer;

            navigator = document.CreateNavigator();
            foundNodeNavigator = null;
            list = new List<string>();
            chDelimiter = '/';
            nPosition = -1;
            strBuffer = string.Empty;

            do
            {
                foundNodeNavigator = navigator.SelectSingleNode("/Repository");
                nPosition = strLeft.LastIndexOf(chDelimiter);
                if (nPosition < 0)
                {
                    list.Add(strLeft);
                    foundNodeNavigator = navigator.SelectSingleNode("/Repository");
                    break;
                }

                strBuffer = strLeft.Substring(nPosition + 1);
                list.Add(strBuffer);
                strLeft = strLeft.Substring(0, nPosition);
                if (strLeft.Length == 0)
                {
                    break;
                }
                // strLeft is an absolute path that begins with /Repository, so this lookup does
                // not depend on the navigator's position. The loop ends at the first existing
                // ancestor, at the latest /Repository itself.
                foundNodeNavigator = foundNodeNavigator.SelectSingleNode(strLeft);
            }
            while (foundNodeNavigator == null);   /* 못 찾은 노드 X */

            for (int i = list.Count - 1; i >= 0; i--)
            {
                if (char.IsLetter(list[i][0]) == false)
                {
                    throw new RepositoryFormatException("경로의 이름은 문자로 시작해야 합니다.");
                }
                foundNodeNavigator.AppendChild(string.Format("<{0}/>", list[i]));
                // Moving into the new child makes the next, deeper segment get appended below it.
                foundNodeNavigator.MoveToChild(list[i], string.Empty);
            }
        }

        /// <summary>
        /// Makes sure the element exists, then adds the attribute, passing null as the value. It
        /// does not set m_bModified; the callers do that.
        /// </summary>
        private void _Create(XmlDocument document, string strPath, string strName)
        {
            if (this._Exists(document, strPath) == false)
            {
                this._Create(document, strPath);
            }

            document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}", strPath)).CreateAttribute(string.Empty, strName, string.Empty, null);
        }
        #endregion

        #region _Get
        /// <summary>
        /// Assumes the attribute exists; callers check with _Exists first.
        /// </summary>
        private string _Get(XmlDocument document, string strPath, string strName)
        {
            return document.CreateNavigator().SelectSingleNode(string.Format("/Repository/{0}/@{1}", strPath, strName)).Value;
        }
        #endregion
        #region _Set
        /// <summary>
        /// The single write path for attribute values. It creates the attribute when missing,
        /// writes the value when it differs, and sets m_bModified only in those two cases. Example:
        /// setting "1" where the value is already "1" leaves m_bModified unchanged, so Dispose has
        /// nothing to save.
        /// </summary>
        private void _Set(XmlDocument document, string strPath, string strName, string strValue)
        {
            if (this.m_Type != OpenTypeEnum.ReadAndWrite)
            {
                throw new AuthorityException("쓰기 권한이 없습니다.");
            }

            string name;
            name = "/Repository/" + strPath + "/@" + strName;

            XPathNavigator navigator;
            navigator = document.CreateNavigator();

            XPathNavigator itemNavigator;
            itemNavigator = navigator.SelectSingleNode(name);

            bool bModify = false;
            if (itemNavigator == null)
            {
                this._Create(document, strPath, strName);
                bModify = true;

                itemNavigator = navigator.SelectSingleNode(name);
            }

            if (itemNavigator.Value != strValue)
            {
                // A null value is stored as an empty string. Null compared with an existing empty
                // value still counts as a difference, so it sets m_bModified.
                itemNavigator.SetValue(strValue != null ? strValue : string.Empty);
                bModify = true;
            }

            if (bModify == true)
            {
                m_bModified = true;
            }
        }
        #endregion

        #region _Export
        /// <summary>
        /// Recursively writes each element as a section named by the parent section plus "/" and
        /// the element name, then writes its attributes and its children. Example: from
        /// "Melralia/Digital", the child Ticket becomes section "Melralia/Digital/Ticket".
        /// </summary>
        private void _Export(IniFile file, string strPath, XmlNodeList nodes)
        {
            foreach (XmlNode node in nodes)
            {
                string strTemp;
                strTemp = strPath + "/" + node.Name;
                file[strTemp, null] = null;

                if (node.Attributes.Count > 0)
                {
                    this._Export(file, strTemp, node.Attributes);
                }
                if (node.ChildNodes.Count > 0)
                {
                    this._Export(file, strTemp, node.ChildNodes);
                }
            }
        }

        /// <summary>
        /// Each attribute becomes a key and value pair in the section strPath.
        /// </summary>
        private void _Export(IniFile file, string strPath, XmlAttributeCollection attributes)
        {
            foreach (XmlAttribute attribute in attributes)
            {
                file[strPath, attribute.Name] = attribute.Value;
            }
        }
        #endregion

        #region _GetLastPath
        /// <summary>
        /// Returns the text after the last slash, or the whole string when there is no slash or the
        /// only slash is at index 0. Examples: "A/B" gives "B", "A/" gives "", and "/A" gives "/A".
        /// </summary>
        private string _GetLastPath(string strPath)
        {
            int nIndex;
            nIndex = strPath.LastIndexOf('/');
            if (nIndex > 0)
            {
                if (strPath.Length == 1)
                {
                    return string.Empty;
                }

                return strPath.Substring(nIndex + 1);
            }

            return strPath;
        }
        #endregion
    }
}
