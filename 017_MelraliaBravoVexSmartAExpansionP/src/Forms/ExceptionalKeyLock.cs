/*
 * Decides, per feature, whether the current user may use a restricted Excel function, and answers
 * false whenever anything is missing or fails. On the platform marked "2", it looks up
 * Environment.UserName in a feature's .lst file under Config. Otherwise it needs a workspace
 * context with a 키락ID and reads the feature's flag from the certification data. Each public check
 * and its list reader is a parallel copy that differs only in the file and property names.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Melralia.Digital.Certification;
using Melralia.Interface.Business;
using Melralia.Fuzzy.Framework;

using Melralia.BravoVex.SmartA.ExpansionPack.Objects;
using Melralia.BravoVex.SmartA.ExpansionPack.Web;
using System.Linq;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Forms
{
    sealed class ExceptionalKeyLock
    {
        [DllImport("wininet.dll")]
        static extern bool InternetGetConnectedState(out int Description, int ReservedValue);

        static bool IsConnectedToInternet
        {
            get
            {
                int _desc;
                return InternetGetConnectedState(out _desc, 0);
            }
        }

        static bool IsAppVirtual
        {
            get
            {
                // True only when the "Platform" global exists and its ToString() is exactly "2".
                // Checking Exists first keeps the indexer from being read for a missing entry.
                if (FuzzyFramework.GlobalObjects.Exists("Platform"))
                {
                    if (FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                        return true;
                }

                return false;
            }
        }

        static DynamicWebSeriveInvoker ExceptionalKeyLockService = null;

        /// <summary>
        /// Needs an exact, case-sensitive whole-line match, so trailing spaces or other casing do
        /// not count. A missing or empty file, or any read error, gives false.
        /// </summary>
        static bool IsContainsUserName(string userName)
        {
            try
            {
                string _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "원장엑셀변환컬럼제한여부.lst");

                if (!File.Exists(_path)) return false;

                string[] _lines = File.ReadAllLines(_path);

                if (_lines == null) return false;
                if (_lines.Length == 0) return false;

                // Example: lines {"userA", "userB "} match "userA" but not "userB".
                return _lines.Contains(userName);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Same rules as IsContainsUserName, but it reads the second .lst file.
        /// </summary>
        static bool IsContainsUserNameEU(string userName)
        {
            try
            {
                string _path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "일반전표엑셀업로드기능여부.lst");

                if (!File.Exists(_path)) return false;

                string[] _lines = File.ReadAllLines(_path);

                if (_lines == null) return false;
                if (_lines.Length == 0) return false;

                return _lines.Contains(userName);
            }
            catch
            {
                return false;
            }
        }

        public static bool IsExceptionalKeyLock(IWorkspaceContext wc)
        {
            try
            {
                string key = string.Empty;

                // Here the workspace context is never consulted, so a null wc still gets a
                // list-based answer.
                if (IsAppVirtual)
                {
                    if (string.IsNullOrEmpty(Environment.UserName))
                        return false;

                    key = Environment.UserName;

                    return IsContainsUserName(key);
                }

                if (wc == null) return false;
                // A null context or an empty 키락ID gives false before the certification is created.
                if (string.IsNullOrEmpty(wc.키락ID)) return false;

                key = wc.키락ID;

                ICertification ICert = Certification.CreateInstance();
                
                // Only the exact string "1" enables the feature. An absent property, an empty
                // value, "0", "true" or " 1" all give false.
                if (ICert.Data.Exists("Properties/원장엑셀변환컬럼제한여부"))
                {
                    string result = ICert.Data.GetValue("Properties/원장엑셀변환컬럼제한여부");

                    if (string.IsNullOrEmpty(result))
                        return false;

                    return (result == "1" ? true : false);
                }

                return false;
            }
            catch
            {
                // Any exception, including one from creating the certification, becomes false
                // instead of reaching the caller.
                return false;
            }
        }

        /// <summary>
        /// Mirrors IsExceptionalKeyLock step for step, using IsContainsUserNameEU and the
        /// 일반전표엑셀업로드기능여부 property instead.
        /// </summary>
        public static bool IsExceptionalKeyLockEU(IWorkspaceContext wc)
        {
            try
            {
                string key = string.Empty;

                if (IsAppVirtual)
                {
                    if (string.IsNullOrEmpty(Environment.UserName))
                        return false;

                    key = Environment.UserName;

                    return IsContainsUserNameEU(key);
                }

                if (wc == null) return false;
                if (string.IsNullOrEmpty(wc.키락ID)) return false;

                key = wc.키락ID;

                ICertification ICert = Certification.CreateInstance();

                if (ICert.Data.Exists("Properties/일반전표엑셀업로드기능여부"))
                {
                    string result = ICert.Data.GetValue("Properties/일반전표엑셀업로드기능여부");

                    if (string.IsNullOrEmpty(result))
                        return false;

                    return (result == "1" ? true : false);
                }

                return false;
            }
            catch
            {
                return false;
            }
        }
    }
}
