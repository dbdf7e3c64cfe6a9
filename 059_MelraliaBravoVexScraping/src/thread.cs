/*
 * Polls once a second on an STA worker thread. When the set time matches, or on every tick if it
 * is 000000, it sends each row of the assigned DataTable through SendDataCLS in order. Each result
 * goes to RetrieveRtn_Event with the row index as text, and RetrieveEnd_Event follows the last
 * row. The state returned by one SendDataCLS is handed to the next, even across runs. A run clears
 * the table, so later ticks do nothing until a new _objDT is assigned.
 */
namespace Melralia.BravoVex.Scraping
{
    using Melralia.BravoVex.Scraping.Base;
    using Melralia.BravoVex.Scraping.Interface;
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    public sealed class thread
    {
        private IService _objScrap;
        private SendDataCLS.pData refData;
        public string _setTime;
        /// <summary>
        /// volatile, so the loop on the worker sees a stop requested from another thread.
        /// </summary>
        private volatile bool _shouldStop = false;
        private Thread workThread = null;

        public DataTable _objDT { get; set; }

        public event RetrieveRtn_event RetrieveRtn_Event;

        public event RetrieveEnd_event RetrieveEnd_Event;

        [STAThread]
        public void ThreadStart()
        {
            this.workThread = new Thread(new ThreadStart(this.SendData));
            this.workThread.SetApartmentState(ApartmentState.STA);
            this.workThread.Start();
        }

        private void SendData_RET()
        {
            if (this._objDT != null)
            {
                Logger.Instance.WriteLine("[" + System.DateTime.Now.ToString() + "] SendData Request Start ROW Count[" + this._objDT.Rows.Count.ToString() + "]=====================");
                Console.WriteLine("[" + System.DateTime.Now.ToString() + "] SendData Request Start==================================");
                for (int i = 0; i < this._objDT.Rows.Count; i++)
                {
                    // Reads columns 0 to 18 of each row as trimmed strings, so the table needs at
                    // least 19 columns.
                    object[] objArray = new string[0x13];
                    for (int columnIndex = 0; columnIndex < 0x13; columnIndex++)
                    {
                        objArray[columnIndex] = this._objDT.Rows[i][columnIndex].ToString().Trim();
                    }
                    Logger.Instance.WriteLine("[" + System.DateTime.Now.ToString() + "] Object Data 배열 Value[" + i.ToString() + "]" + Environment.NewLine);
                    Logger.Instance.WriteLine("[" + System.DateTime.Now.ToString() + "] === CB구분[" + objArray[0]?.ToString() + "], 서비스구분[" + objArray[1]?.ToString() + "], CB코드[" + objArray[2]?.ToString() + "], 거래구분[" + objArray[10]?.ToString() + "] ===");
                    Console.WriteLine("[" + System.DateTime.Now.ToString() + "] Object Data 배열 Value[" + i.ToString() + "]" + Environment.NewLine);
                    Console.WriteLine("[" + System.DateTime.Now.ToString() + "] === CB구분[" + objArray[0]?.ToString() + "], 서비스구분[" + objArray[1]?.ToString() + "], CB코드[" + objArray[2]?.ToString() + "], 거래구분[" + objArray[10]?.ToString() + "] ===");
                    SendDataCLS cls = new SendDataCLS();
                    cls.bMuxUse = false;
                    if (!string.IsNullOrEmpty(this.refData.ServiceName))
                    {
                        cls.reftmpData = this.refData;
                        cls._objScrap = this._objScrap;
                    }
                    DataTable strRtn = cls.SendRetrieveData(objArray);
                    this.refData = cls.reftmpData;
                    this._objScrap = cls._objScrap;
                    // DoEvents pumps messages queued for this worker thread, not for the UI
                    // thread.
                    Application.DoEvents();
                    // Handlers run on the worker thread and get the result table with the row
                    // index as text, for example 0 for the first row.
                    this.RetrieveRtn_Event(strRtn, i.ToString());
                    Logger.Instance.WriteLine("[" + System.DateTime.Now.ToString() + "] Return Data [KEY = " + i.ToString() + "]");
                    Console.WriteLine("[" + System.DateTime.Now.ToString() + "] Return Data [KEY = " + i.ToString() + "]");
                }
                Logger.Instance.WriteLine("[" + System.DateTime.Now.ToString() + "] SendData Request End  ==================================");
                Console.WriteLine("[" + System.DateTime.Now.ToString() + "] SendData Request End  ==================================");
                // Clearing the table makes the next matching tick skip the work until a new table
                // is assigned.
                this._objDT = null;
                Application.DoEvents();
                this.RetrieveEnd_Event();
            }
        }

        public void SendData()
        {
            while (!this._shouldStop)
            {
                // "000000" means run on every tick. Any other value is compared with hour, minute
                // and second as six zero-padded digits; for example 9:05:07 becomes "090507".
                if ((this._setTime == "000000") || (this._setTime == System.DateTime.Now.ToString("HHmmss")))
                {
                    this.SendData_RET();
                }
                Console.WriteLine("Sleep...........");
                // One-second pause between checks; the time a run takes adds to this gap.
                Thread.Sleep(0x3e8);
            }
        }

        /// <summary>
        /// Only sets the flag. The worker finishes its current sleep or run before the loop sees
        /// it, and the thread is not joined.
        /// </summary>
        public void RequestStop()
        {
            this._shouldStop = true;
        }

        public delegate void RetrieveEnd_event();

        public delegate void RetrieveRtn_event(DataTable strRtn, string strKey);
    }
}
