/*
 * Runs a batch of retrieval requests on a dedicated STA thread and mirrors its progress in one
 * group of controls on a frmMultiStatus form. The constructor stores a two-dimensional array, one
 * request per row, and an index string. That string names the daily log file and picks which
 * progress bar, labels and picture the worker updates. Start launches SendData_RET, which sends
 * each row in order through a fresh SendDataCLS and carries the scraping state from one call to
 * the next. Each result is stored in rtnTable at the slot named by the row's column 19, and
 * RetrieveRtn_Event is raised with the row index. After the last row the worker shows the finished
 * state, clears the array, raises RetrieveEnd_Event and ends its thread.
 */
namespace Melralia.BravoVex.Scraping
{
    using Melralia.BravoVex.Scraping.Base;
    using Melralia.BravoVex.Scraping.Interface;
    using System;
    using System.Data;
    using System.Threading;
    using System.Windows.Forms;

    public class SendDataMUX_Thread
    {
        /// <summary>
        /// _objScrap and refData hold the state returned by the previous SendDataCLS call. They are
        /// passed on to the next call only once refData.ServiceName is non-empty.
        /// </summary>
        private IService _objScrap;
        private SendDataCLS.pData refData;
        private string _sIndex;
        private Thread workThread;
        /// <summary>
        /// The worker fills this at the positions given by each row's column 19, so the caller must
        /// assign an array large enough for those positions before Start.
        /// </summary>
        public DataTable[] rtnTable;

        private Scraping.Interface.frmMultiStatus _frmProg;

        /// <summary>
        /// Raised on the worker thread after each row is stored, with the zero-based row index.
        /// Handlers that touch controls must marshal to the UI thread themselves.
        /// </summary>
        public event RetrieveRtn_event RetrieveRtn_Event;

        /// <summary>
        /// Raised once, on the worker thread, after every row has been processed and the finished
        /// state has been shown.
        /// </summary>
        public event RetrieveEnd_event RetrieveEnd_Event;

        /// <summary>
        /// Param must be non-null and have at least 20 columns per row, because the worker reads
        /// columns 0 to 19 of every row. The form is updated only for INI70, INI60, XEC or ETC; any
        /// other strIndex still runs the batch but leaves the form untouched.
        /// </summary>
        public SendDataMUX_Thread(object[,] Param, string strIndex, frmMultiStatus frmProg)
        {
            this._sIndex = string.Empty;
            this._objDT = Param;
            this._sIndex = strIndex;

            _frmProg = frmProg;
        }

        private object[,] _objDT
        {
            get; set;
        }

        /// <summary>
        /// Creates a new worker on each call and returns without waiting for the batch. The
        /// apartment state is set before Thread.Start because it cannot be changed once the thread
        /// has started.
        /// </summary>
        [STAThread]
        public void Start()
        {
            this.workThread = new Thread(new ThreadStart(this.SendData_RET));
            this.workThread.SetApartmentState(ApartmentState.STA);
            this.workThread.Start();
        }

        /// <summary>
        /// Every UI change goes through _frmProg.Invoke, which runs the delegate on the form's
        /// thread and waits for it to finish. Because of that wait, the loop variable captured by
        /// the delegates still holds the current row when they run.
        /// </summary>
        private void SendData_RET()
        {
            Logger.Instance.WriteLine(Util.StartAssemblyPath() + @"\Log\" + this._sIndex + System.DateTime.Now.ToString("yyyyMMdd") + ".log",
                this._sIndex + "    Thread 시작되는 부분... 여기는 1번씩만 타야됨");
            Console.WriteLine(this._sIndex + "    Thread 시작되는 부분... 여기는 1번씩만 타야됨");
            // One slot per row. GetUpperBound(0) is the last row index, so three rows give a bound
            // of 2 and an array of 3.
            DataTable[] tmpTable = new DataTable[this._objDT.GetUpperBound(0) + 1];
            if (this._objDT != null)
            {
                string strTitle = this._sIndex;
                // Sets the Maximum of the selected bar to the row count and resets its counter
                // label; with three rows the label reads (0/3).
                switch (strTitle)
                {
                    case "INI70":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.progINI7.Maximum = this._objDT.GetUpperBound(0) + 1;
                            _frmProg.lblINI7.Text = "(0/" + _frmProg.progINI7.Maximum.ToString() + ")";
                        }));
                        break;
                    case "INI60":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.progINI6.Maximum = this._objDT.GetUpperBound(0) + 1;
                            _frmProg.lblINI6.Text = "(0/" + _frmProg.progINI6.Maximum.ToString() + ")";
                        }));
                        break;
                    case "XEC":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.progXEC.Maximum = this._objDT.GetUpperBound(0) + 1;
                            _frmProg.lblXEC.Text = "(0/" + _frmProg.progXEC.Maximum.ToString() + ")";
                        }));
                        break;
                    case "ETC":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.progETC.Maximum = this._objDT.GetUpperBound(0) + 1;
                            _frmProg.lblETC.Text = "(0/" + _frmProg.progETC.Maximum.ToString() + ")";
                        }));
                        break;
                }
                for (int i = 0; i <= this._objDT.GetUpperBound(0); i++)
                {
                    // Each request is the first 19 columns, indices 0 to 18, converted to trimmed
                    // strings, so each of those cells must be non-null. The object[] is backed by
                    // a string[], so only strings can be stored in it.
                    object[] tmpObj = new string[0x13];
                    for (int j = 0; j <= 0x12; j++)
                    {
                        tmpObj[j] = this._objDT[i, j].ToString().Trim();
                    }
                    SendDataCLS clsSD = new SendDataCLS();
                    // Set true here, while the single-table worker in thread sets it false.
                    clsSD.bMuxUse = true;

                    #region 공유변수 로직 테스트
                    Logger.Instance.WriteLine(Util.StartAssemblyPath() + @"\Log\" + this._sIndex + System.DateTime.Now.ToString("yyyyMMdd") + ".log",
                        this._sIndex + "_Before[" + i.ToString() + "] = refData.ServiceName = " + refData.ServiceName);
                    Console.WriteLine(this._sIndex + "[" + i.ToString() + "] = refData.ServiceName = " + refData.ServiceName);
                    strTitle = this._sIndex;
                    // Shows which request is running: the names looked up from columns 2, 1 and
                    // 10, and the image keyed by column 2 plus .png in the form's image list.
                    switch (strTitle)
                    {
                        case "INI70":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lbl_INI7.Text = "[" + CB코드.Name(tmpObj[2].ToString()) + "] [" 
                                + 서비스구분.Name(tmpObj[1].ToString()) + "] [" 
                                + 거래구분.Name(tmpObj[10].ToString()) + "]";
                                _frmProg.picINI7.Image = _frmProg.imgLst.Images[tmpObj[2].ToString() + ".png"];
                            }));
                            break;
                        case "INI60":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lbl_INI6.Text = "[" + CB코드.Name(tmpObj[2].ToString()) + "] [" 
                                + 서비스구분.Name(tmpObj[1].ToString()) + "] [" 
                                + 거래구분.Name(tmpObj[10].ToString()) + "]";
                                _frmProg.picINI6.Image = _frmProg.imgLst.Images[tmpObj[2].ToString() + ".png"];
                            }));
                            break;
                        case "XEC":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lbl_XEC.Text = "[" + CB코드.Name(tmpObj[2].ToString()) + "] [" 
                                + 서비스구분.Name(tmpObj[1].ToString()) + "] [" 
                                + 거래구분.Name(tmpObj[10].ToString()) + "]";
                                _frmProg.picXEC.Image = _frmProg.imgLst.Images[tmpObj[2].ToString() + ".png"];
                            }));
                            break;
                        case "ETC":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lbl_ETC.Text = "[" + CB코드.Name(tmpObj[2].ToString()) + "] [" 
                                + 서비스구분.Name(tmpObj[1].ToString()) + "] [" 
                                + 거래구분.Name(tmpObj[10].ToString()) + "]";
                                _frmProg.picETC.Image = _frmProg.imgLst.Images[tmpObj[2].ToString() + ".png"];
                            }));
                            break;
                    }
                    // The previous call's state is reused only when it names a service; otherwise
                    // the new SendDataCLS starts with its own state.
                    if (!string.IsNullOrEmpty(this.refData.ServiceName))
                    {
                        clsSD.reftmpData = this.refData;
                        clsSD._objScrap = this._objScrap;
                    }

                    Logger.Instance.WriteLine(Util.StartAssemblyPath() + @"\Log\" + this._sIndex + System.DateTime.Now.ToString("yyyyMMdd") + ".log",
                        this._sIndex + "============START[" + CB코드.Name(tmpObj[2].ToString()) + "] [" + 서비스구분.Name(tmpObj[1].ToString()) + "] [" + 거래구분.Name(tmpObj[10].ToString()) + "]");
                    Console.WriteLine(this._sIndex + "============START[" + CB코드.Name(tmpObj[2].ToString()) + "] [" + 서비스구분.Name(tmpObj[1].ToString()) + "] [" + 거래구분.Name(tmpObj[10].ToString()) + "]");
                    // Blocks until the result table comes back. The object's state is then copied
                    // back so the next row can reuse it.
                    tmpTable[i] = clsSD.SendRetrieveData(tmpObj);
                    this.refData = clsSD.reftmpData;
                    this._objScrap = clsSD._objScrap;
                    Console.WriteLine(this._sIndex + "==============End[" + CB코드.Name(tmpObj[2].ToString()) + "] [" + 서비스구분.Name(tmpObj[1].ToString()) + "] [" + 거래구분.Name(tmpObj[10].ToString()) + "]");
                    Logger.Instance.WriteLine(Util.StartAssemblyPath() + @"\Log\" + this._sIndex + System.DateTime.Now.ToString("yyyyMMdd") + ".log",
                        this._sIndex + "==============End[" + CB코드.Name(tmpObj[2].ToString()) + "] [" + 서비스구분.Name(tmpObj[1].ToString()) + "] [" + 거래구분.Name(tmpObj[10].ToString()) + "]");
                    Logger.Instance.WriteLine(Util.StartAssemblyPath() + @"\Log\" + this._sIndex + System.DateTime.Now.ToString("yyyyMMdd") + ".log",
                        this._sIndex + "_After[" + i.ToString() + "] = refData.ServiceName = " + refData.ServiceName);
                    strTitle = this._sIndex;
                    // Advances the selected bar to the number of finished rows. After row index 1
                    // of three, the label reads (2/3) and Value is 2; the last row sets Value
                    // equal to Maximum.
                    switch (strTitle)
                    {
                        case "INI70":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lblINI7.Text = "(" + (i + 1).ToString() + "/" + _frmProg.progINI7.Maximum.ToString() + ")";
                                _frmProg.progINI7.Value = i + 1;
                            }));
                            break;
                        case "INI60":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lblINI6.Text = "(" + (i + 1).ToString() + "/" + _frmProg.progINI6.Maximum.ToString() + ")";
                                _frmProg.progINI6.Value = i + 1;
                            }));
                            break;
                        case "XEC":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lblXEC.Text = "(" + (i + 1).ToString() + "/" + _frmProg.progXEC.Maximum.ToString() + ")";
                                _frmProg.progXEC.Value = i + 1;
                            }));
                            break;
                        case "ETC":
                            _frmProg.Invoke(new MethodInvoker(delegate
                            {
                                _frmProg.lblETC.Text = "(" + (i + 1).ToString() + "/" + _frmProg.progETC.Maximum.ToString() + ")";
                                _frmProg.progETC.Value = i + 1;
                            }));
                            break;
                    }
                    #endregion

                    // Column 19 decides where this result goes in rtnTable, so results can land in
                    // an order other than the row order. It must parse as an int within the bounds
                    // of rtnTable.
                    rtnTable[Int32.Parse(this._objDT[i, 19].ToString())] = tmpTable[i];
                    // Raised only after the result is stored, so a handler can already read this
                    // row's table from rtnTable.
                    RetrieveRtn_Event(i);
                }
                strTitle = this._sIndex;
                // Switches the selected group to the finished text and the Complete.png image.
                switch (strTitle)
                {
                    case "INI70":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.lbl_INI7.Text = "조회 완료!";
                            _frmProg.picINI7.Image = _frmProg.imgLst.Images["Complete.png"];
                        }));
                        break;
                    case "INI60":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.lbl_INI6.Text = "조회 완료!";
                            _frmProg.picINI6.Image = _frmProg.imgLst.Images["Complete.png"];
                        }));
                        break;
                    case "XEC":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.lbl_XEC.Text = "조회 완료!";
                            _frmProg.picXEC.Image = _frmProg.imgLst.Images["Complete.png"];
                        }));
                        break;
                    case "ETC":
                        _frmProg.Invoke(new MethodInvoker(delegate
                        {
                            _frmProg.lbl_ETC.Text = "조회 완료!";
                            _frmProg.picETC.Image = _frmProg.imgLst.Images["Complete.png"];
                        }));
                        break;
                }
                this._objDT = null;
                RetrieveEnd_Event();
            }
            this.RequestStop();
        }

        /// <summary>
        /// Logs the end line, then aborts the worker thread, which is the thread running this
        /// method.
        /// </summary>
        private void RequestStop()
        {
            Console.WriteLine(this._sIndex + "    Thread 종료되는 부분... 여기도 1번씩만 타야됨");
            this.workThread.Abort();
        }

        public delegate void RetrieveEnd_event();

        /// <summary>
        /// Delegate for the per-row notification; SendData_RET passes the zero-based row index as
        /// iCnt.
        /// </summary>
        public delegate void RetrieveRtn_event(int iCnt);
    }
}
