/*
 * Shows a modal window that lists the state of the provider's connection pools in a grid. Each
 * refresh comes from the button or from a one-second timer toggled by a checkbox drawn as a
 * button. A refresh rebuilds a fresh DataTable from the pool manager's ordered dictionary and
 * binds it to gridDbPool. A group pool expands into one row per inner connection, with the
 * database path parsed from that connection's key; any other entry becomes a single row whose
 * STATE is "False".
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Linq;
using System.Windows.Forms;


namespace Melralia.DBMS.Provider
{
	public partial class Monitor : Form
	{
		private DataTable _poolList;
		private DataTable _serverInfoList;

        public Monitor()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hides the inherited Show and opens the form modally, so the caller blocks until the
		/// window closes.
		/// </summary>
		public void Show()
		{
            this.ShowDialog();
		}

		private void GetPoolList()
        {
            // Read from a static manager on DzDBConnection, so every refresh shows the shared
            // pools as they stand at that moment.
            OrderedDictionary pools = DzDBConnection._poolManager.GetPools;
            DzDBGroupConnectionPool pool = null;
            DzDBInnerConnection inner = null;
            string remote = string.Empty;
            string port = string.Empty;
            string dbpath = string.Empty;
            DataRow row = null;
            string key = string.Empty;

            // A new table replaces the previous one on each refresh, so rows never accumulate and
            // rebinding resets the grid.
            _poolList = new DataTable();
            _poolList.Columns.Add("CONNECTION");
            _poolList.Columns.Add("GROUP");
            _poolList.Columns.Add("DBPATH");
            _poolList.Columns.Add("DBSTATE");
            _poolList.Columns.Add("STATE");
            // Load mode suspends notifications and index upkeep while rows are added; EndLoadData
            // turns them back on.
            _poolList.BeginLoadData();

            for (int index = 0; index < pools.Count; index++)
            {
                pool = pools[index] as DzDBGroupConnectionPool;
                // OrderedDictionary returns values by position but not keys, so the key at the
                // same position is found by enumerating the entries as DictionaryEntry.
                key = pools.Cast<DictionaryEntry>().ElementAt(index).Key.ToString();
                if (pool != null)
                {

                    for (int i = 0; i < pool.Count; i++)
                    {
                        row = _poolList.NewRow();
                        row["CONNECTION"] = key;
                        // GROUP holds the connection's index inside its group pool, starting at 0.
                        row["GROUP"] = i.ToString();
                        // Only the path is used here; the parsed host and port are thrown away.
                        GetConnect(pool.Group[i].ConnectionKey, out remote, out port, out dbpath);
                        row["DBPATH"] = dbpath;
                        inner = pool.Group[i];
                        row["DBSTATE"] = inner.ConnectionState.ToString();
                        row["STATE"] = "True";
                        _poolList.Rows.Add(row);
                    }
                }
                else
                {
                    row = _poolList.NewRow();
                    row["CONNECTION"] = key;
                    row["GROUP"] = DBNull.Value;
                    row["DBPATH"] = DBNull.Value;
                    row["DBSTATE"] = DBNull.Value;
                    row["STATE"] = "False";
                    _poolList.Rows.Add(row);
                }
            }
            _poolList.EndLoadData();
            // Marks every loaded row as unchanged before the table is bound.
            _poolList.AcceptChanges();

            gridDbPool.DataSource = _poolList;
        }

        /// <summary>
        /// Parses a key made of name=value pairs separated by semicolons. Each pair is upper-cased,
        /// and its name is matched by substring. For example, "Dbf=data\main" gives dbPath
        /// "DATA\MAIN", and a later pair whose name also matches overwrites an earlier one. A value
        /// keeps everything after the first '='.
        /// </summary>
        private void GetConnect(string key, out string remoteIP, out string remotePort, out string dbPath)
        {
            remoteIP = string.Empty;
            remotePort = string.Empty;
            dbPath = string.Empty;
            string[] ipPort = key.Split(';');
            for (int i = 0; i < ipPort.Length; i++)
            {
                string splited = ipPort[i].ToUpper();
                string name = splited.Split('=')[0];
                int number;

                if (name.Contains("HOST"))
                {
                    number = splited.IndexOf('=');
                    remoteIP = splited.Substring(number + 1).Trim();
                }
                if (name.Contains("SERVERPORT") || name.Contains("SERVER PORT"))
                {
                    number = splited.IndexOf('=');
                    try
                    {
                        remotePort = splited.Substring(number + 1).Trim();
                    }
                    catch (Exception e)
                    {
                        throw new Exception("Fault SERVER PORT : " + e.Message);
                    }

                }
                if (name.Contains("DBF"))
                {
                    number = splited.IndexOf('=');
                    dbPath = splited.Substring(number + 1).Trim();
                }
            }
        }

        private void btnReflesh_Click(object sender, EventArgs e)
        {
            GetPoolList();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void timeMonitor_Tick(object sender, EventArgs e)
        {
            GetPoolList();
        }

        /// <summary>
        /// The button-styled checkbox works as a toggle. Checking it starts the timer, whose Tick
        /// rebuilds the grid every 1000 ms; unchecking it stops the timer. The label switches to
        /// match.
        /// </summary>
        private void btnTimer_CheckedChanged(object sender, EventArgs e)
        {
            if (btnTimer.Checked)
            {
                timeMonitor.Start();
                btnTimer.Text = "타이머 중지";
            }
            else
            {
                timeMonitor.Stop();
                btnTimer.Text = "타이머 시작";
            }
        }
    }
}
