/*
 * Holds process-wide repository settings: the file paths under SystemFolderPath\Repository, the
 * local-file switch and path, the virtual path, name and item maps, and the default open type. The
 * local settings only move one way: once UseLocal is true it cannot be turned off, and once a
 * local path is fixed it can only be restated. The virtual path and name setters replace their
 * maps after filtering the input, and their getters return copies taken under a lock. The item map
 * is handed out as the live dictionary. RepositoryHelper builds its backup paths from FilePath.
 */
using System;
using System.Collections.Generic;
using Melralia.Exceptions;
using System.Text;
using System.IO;

namespace Melralia.Digital.SystemRepository
{
    public static class RepositoryProperty
    {
        /// <summary>
        /// Both files sit in one folder: SystemFolderPath\Repository\Repository.dzr and
        /// SystemFolderPath\Repository\Repository.sys. Files open with OpenTypeEnum.Read unless
        /// DefaultOpenType is changed.
        /// </summary>
        static RepositoryProperty()
        {
            string strFolderPath = Path.Combine(Melralia.Digital.Diagnostics.EnvironmentHelper.SystemFolderPath, "Repository");
            m_strFilePath = Path.Combine(strFolderPath, RepositoryProperty.FILENAME);
            m_strFilePath2 = Path.Combine(strFolderPath, RepositoryProperty.FILENAME2);
            m_DefaultOpenType = OpenTypeEnum.Read;
        }
        #region 경로

        private const string FILENAME = "Repository.dzr";
        private const string FILENAME2 = "Repository.sys";
        /// <summary>
        /// File name that LocalFolderPath and LocalFilePath both join to a folder to form the local
        /// file path.
        /// </summary>
        private const string FILENAME_LOCAL = "LRepository.dzr";
        private readonly static string m_strFilePath;
        private readonly static string m_strFilePath2;

        public static string FilePath
        {
            get
            {
                return m_strFilePath;
            }
        }

        public static string FilePath2
        {
            get
            {
                return m_strFilePath2;
            }
        }
        #endregion

        #region 가상화
        /// <summary>
        /// Setting false while already false, or true at any time, is allowed; only going from true
        /// to false throws ReadOnlyException.
        /// </summary>
        public static bool UseLocal
        {
            get
            {
                return m_bUseLocal;
            }
            set
            {
                if (m_bUseLocal && !value)
                {
                    throw new ReadOnlyException("읽기 전용입니다.");
                }

                m_bUseLocal = value;
            }
        }

        /// <summary>
        /// Returns null unless local mode is on and a local path has already been fixed.
        /// </summary>
        public static string LocalFolderPath
        {
            get
            {
                if (!m_bUseLocal)
                {
                    return null;
                }

                if (string.IsNullOrEmpty(m_strLocalFilePath))
                {
                    return null;
                }

                return Path.GetDirectoryName(m_strLocalFilePath);
            }
            set
            {
                // While local mode is off the value is ignored, so UseLocal must be set true
                // before this setter has any effect.
                if (!m_bUseLocal)
                {
                    return;
                }

                // Once a path is fixed, only a value naming the same folder passes. For example,
                // after "D:\a" has been set, setting "D:\a" again is accepted and "D:\b" or null
                // throws. With no path yet, a null value reaches Path.Combine, which throws
                // ArgumentNullException.
                if (!string.IsNullOrEmpty(m_strLocalFilePath) && (value == null || m_strLocalFilePath != Path.Combine(value, FILENAME_LOCAL)))
                {
                    throw new ReadOnlyException("읽기 전용입니다.");
                }

                m_strLocalFilePath = Path.Combine(value, FILENAME_LOCAL);
            }
        }

        /// <summary>
        /// The first read in local mode fixes the path to LRepository.dzr in the application base
        /// directory. Reading this before setting LocalFolderPath therefore locks in that default.
        /// </summary>
        public static string LocalFilePath
		{
			get
			{
				if (!m_bUseLocal)
				{
                    return null;
				}

				if (string.IsNullOrEmpty(m_strLocalFilePath))
				{
                    m_strLocalFilePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, FILENAME_LOCAL);
                }
                return m_strLocalFilePath;
			}
		}
        #endregion

        #region 가상화 경로
        /// <summary>
        /// Maps a string key to a collection of strings. It has no locking of its own, and the
        /// internal and public properties return this same instance, so changes made by callers are
        /// shared.
        /// </summary>
        private readonly static IDictionary<string, ICollection<string>> m_VirtualRepositoryItemList = new Dictionary<string, ICollection<string>>();

        internal static IDictionary<string, ICollection<string>> _VirtualRepositoryItemList
        {
            get
            {
                return m_VirtualRepositoryItemList;
            }
        }

        public static IDictionary<string, ICollection<string>> VirtualRepositoryItemList
        {
            get
            {
                return m_VirtualRepositoryItemList;
            }
        }

        private readonly static IDictionary<string, string> m_VirtualPathList = new Dictionary<string, string>();

        internal static IDictionary<string, string> _VirtualPathList
        {
            get
            {
                return m_VirtualPathList;
            }
        }

        /// <summary>
        /// The getter returns a snapshot copy taken under the lock; the setter replaces the map
        /// rather than merging into it.
        /// </summary>
        public static IDictionary<string, string> VirtualPathList
        {
            get
            {
                lock (m_VirtualPathList)
                {
                    return new Dictionary<string, string>(m_VirtualPathList);
                }
            }
            set
            {
                StringBuilder log = new StringBuilder("가상 경로:");
                log.AppendLine();
                // The count is taken before the rebuild so the finally block can tell whether the
                // size changed.
                int nCount = m_VirtualPathList.Count;
                try
                {
                    lock (m_VirtualPathList)
                    {
                        m_VirtualPathList.Clear();
                        foreach (KeyValuePair<string, string> kvp in value)
                        {
                            // source path
                            string strSource = kvp.Key;
                            if (string.IsNullOrEmpty(strSource))
                            {
                                continue;
                            }
                            // Both sides are normalised to begin and end with a slash, so "A/B"
                            // becomes "/A/B/".
                            if (!strSource.StartsWith("/"))
                            {
                                strSource = "/" + strSource;
                            }
                            if (!strSource.EndsWith("/"))
                            {
                                strSource += "/";
                            }

                            // target path
                            string strTarget = kvp.Value;
                            if (string.IsNullOrEmpty(strTarget))
                            {
                                continue;
                            }
                            if (!strTarget.StartsWith("/"))
                            {
                                strTarget = "/" + strTarget;
                            }
                            if (!strTarget.EndsWith("/"))
                            {
                                strTarget += "/";
                            }

                            // A mapping from a path to itself is dropped, as are entries whose key
                            // or value is empty.
                            if (strSource == strTarget)
                            {
                                continue;
                            }

                            // Two keys that normalise to the same path, such as "A" and "/A/",
                            // make Add throw ArgumentException, leaving only the entries added so
                            // far.
                            m_VirtualPathList.Add(strSource, strTarget);
                            log.AppendLine(string.Format("\t{0} - {1}", strSource, strTarget));
                        }
                    }
                }
                finally
                {
                    // A log entry is written only if the size changed, so replacing two mappings
                    // with two different ones is not logged.
                    if (nCount != m_VirtualPathList.Count)
                    {
						LogHelper.Log.WriteLine(log.ToString().Trim());
                    }
                }
            }
        }

        private readonly static IDictionary<string, string> m_VirtualNameList = new Dictionary<string, string>();

        internal static IDictionary<string, string> _VirtualNameList
        {
            get
            {
                return m_VirtualNameList;
            }
        }

        /// <summary>
        /// As with VirtualPathList, the getter returns a copy and the setter replaces the contents.
        /// Keys here are used as given, without slash normalisation.
        /// </summary>
        public static IDictionary<string, string> VirtualNameList
        {
            get
            {
                lock (m_VirtualNameList)
                {
                    return new Dictionary<string, string>(m_VirtualNameList);
                }
            }
            set
            {
                StringBuilder log = new StringBuilder("가상 이름:");
                log.AppendLine();
                int nCount = m_VirtualNameList.Count;
                try
                {
                    lock (m_VirtualNameList)
                    {
                        m_VirtualNameList.Clear();
                        foreach (KeyValuePair<string, string> kvp in value)
                        {
                            string strSource = kvp.Key;
                            string strTarget = kvp.Value;
                            // Entries with an empty target are skipped; an empty key is kept.
                            if (string.IsNullOrEmpty(strTarget))
                            {
                                continue;
                            }

                            // The line is logged before the duplicate check, so a skipped
                            // duplicate still shows in the log.
                            log.AppendLine(string.Format("\t{0} - {1}", strSource, strTarget));
                            // When keys repeat, the first value wins and later ones are ignored.
                            if (!m_VirtualNameList.ContainsKey(strSource))
                            {
                                m_VirtualNameList.Add(strSource, strTarget);
                            }
                        }
                    }
                }
                finally
                {
                    if (nCount != m_VirtualNameList.Count)
                    {
						LogHelper.Log.WriteLine(log.ToString().Trim());
                    }
                }
            }
        }
        #endregion

        #region 열기

        private static OpenTypeEnum m_DefaultOpenType;

        /// <summary>
        /// Plain static value read and written without locking.
        /// </summary>
        public static OpenTypeEnum DefaultOpenType
        {
            get
            {
                return m_DefaultOpenType;
            }
            set
            {
                m_DefaultOpenType = value;
            }
        }

        #endregion

        #region 로컬
        /// <summary>
        /// Stays false until UseLocal is set; after that it can no longer be cleared.
        /// </summary>
        private static bool m_bUseLocal = false;
        /// <summary>
        /// Null until it is fixed by the LocalFolderPath setter or by the first read of
        /// LocalFilePath in local mode.
        /// </summary>
        private static string m_strLocalFilePath;
        #endregion
    }
}
