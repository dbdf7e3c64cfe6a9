using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using Melralia.DBMS.Provider;
using Melralia.Interface.Business;
using Melralia.Interface.Data;

namespace Melralia.BravoVex.NewsTicker
{
    /// <summary>
    /// Loads the urgent notices (KEY_NT, NM_MSGTP, NM_TITLE, NM_URL) from the workspace's common
    /// database and keeps which of them were read in a local file, one key a line.
    /// </summary>
    internal class EmergencyLoader : IDisposable
    {
        internal const string READ_FILE = "NotifyTicker.upw";
        private const string QUERY = "SELECT KEY_NT, NM_MSGTP, NM_TITLE, NM_URL FROM TB_NEWSTICKER_NOTICE WHERE YN_USE = 'Y' ORDER BY KEY_NT";

        /// <summary>
        /// The workspace whose database holds the notices; without one there are none.
        /// </summary>
        public IWorkspaceContext WC { get; set; }

        public IDataResult Loader()
        {
            if (WC == null) return null;
            IWorkspaceConnection c = WC.Connection;
            string dbf = c.Data.ContainsKey("DATABASEFILE") ? c.Data["DATABASEFILE"] + ".DDF" : "FUZZY.DDF";
            string cs = string.Format("uid=DBA;host={0};ServerPort={1};dbf={2};eng={3};CONNECTION NAME={4};",
                c.서버IP, c.서버Port, dbf, System.Windows.Forms.Application.ExecutablePath, WC.사용자ID);

            DataSet ds = new DataSet();
            using (DzDBConnection conn = new DzDBConnection(cs))
            {
                conn.Open();
                new DzDBDataAdapter(QUERY, conn).Fill(ds);
            }
            return new LoadedNotices(ds);
        }

        public bool IsRead(string key)
        {
            return ReadKeys(Path.Combine(System.Windows.Forms.Application.StartupPath, READ_FILE)).Contains(key);
        }

        /// <summary>
        /// Marks the notice read by adding its key to the file (the ticker watches that file and
        /// reloads).
        /// </summary>
        public void Updater(string key, string filePath)
        {
            if (ReadKeys(filePath).Contains(key)) return;
            File.AppendAllText(filePath, key + Environment.NewLine);
        }

        private static HashSet<string> ReadKeys(string filePath)
        {
            return File.Exists(filePath) ? new HashSet<string>(File.ReadAllLines(filePath)) : new HashSet<string>();
        }

        public void Dispose()
        {
            WC = null;
        }

        private class LoadedNotices : IDataResult
        {
            private readonly DataSet _ds;
            public LoadedNotices(DataSet ds) { _ds = ds; }
            public DataSet ResultDataSet { get { return _ds; } }
            public bool Result { get { return true; } }
        }
    }
}
