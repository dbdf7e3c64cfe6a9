/*
 * Exposes process-wide settings in static fields: a virtual-mode flag read once from the
 * repository on first use of the class, and a connection name that callers set and read freely.
 */
using Melralia.Digital.SystemRepository;
using Melralia.DBMS.Provider;
using System.Windows.Forms;

namespace Melralia.CBD.Database.Expansion
{
    class Config
    {
        static bool _isVirtual;
        public static bool IS_VIRTUAL_MODE
        {
            get { return _isVirtual; }
        }

        static string _connectionName;
        public static string CONNECTION_NAME
        {
            get { return Config._connectionName; }
            set { Config._connectionName = value; }
        }

        /// <summary>
        /// Any failure opening or reading the repository is swallowed, so IS_VIRTUAL_MODE stays
        /// false. It becomes true only when the Platform value is exactly the string "2"; a missing
        /// key also leaves it false.
        /// </summary>
        static Config()
        {
            _isVirtual = false;
            _connectionName = string.Empty;
            try
            {
                using (Repository rep = new Repository("48F20D29-041D-4bcf-AC7B-3F50DCE07F4A", OpenTypeEnum.CURRENT_MODEL))
                {
                    if (rep.Exists("Melralia/Digital/Install/iPlus", "Platform"))
                    {
                        string platform = rep.Get("Melralia/Digital/Install/iPlus", "Platform");
                        if (platform == "2")
                        {
                            _isVirtual = true;
                        }
                    }
                }
            }
            catch { }

       }
    }
}
