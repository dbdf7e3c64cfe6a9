/*
 * Runs a batch of scraping requests in parallel. multiScarping groups the 19-field input arrays by
 * category and code, checks authorization with the first input, and can drive an external status
 * window over .NET remoting IPC. It then starts one MUX_ThreadCLS worker thread per group. Workers
 * mark items S, P, C or E in the static _fullInputList and queue named result tables in
 * arr_ReTable. The caller polls list_Thread until every worker signals RetrieveEnd_Event, while a
 * five-second watchdog timer replaces a worker whose in-progress item stalls. Queued results are
 * then matched by their ∩-joined key to per-input slot tables and returned in input order.
 */
using Melralia.BravoVex.Scraping.Auth;
using Melralia.BravoVex.Scraping.Base;
using IPC_CLS;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

using Logger = Melralia.BravoVex.Scraping.Auth.Logger;
namespace Melralia.BravoVex.Scraping
{
    /// <summary>
    /// Run settings live in instance fields, but the input groups, the thread registry, the result
    /// queue and the counters are static. Every instance and every worker thread in the process
    /// therefore reads and writes the same lists and numbers.
    /// </summary>
    public class CLS_MultiScrap
    {

        /// <summary>
        /// Holds one list per group of input items. Workers and the watchdog change an item's
        /// status here by matching array contents: S is waiting, P is in progress, C is complete
        /// and E is timed out. The watchdog also reads each item's dateTime to find stalls.
        /// </summary>
        private static System.Collections.Generic.List<List<struct_InputList>> _fullInputList;
        /// <summary>
        /// Holds the most recently created worker. It is assigned both during the first dispatch in
        /// multiScarping and when the watchdog starts a replacement.
        /// </summary>
        private CLS_MultiScrap.MUX_ThreadCLS thread_MUX;
        /// <summary>
        /// The watchdog raises this while it swaps a stalled worker for a new one. While it is
        /// true, the wait loop in multiScarping keeps running even if no registered worker is
        /// active.
        /// </summary>
        private bool _loopFlag;
        /// <summary>
        /// Number of extra attempts a worker makes after a retryable error; it is passed to each
        /// worker's Start. The constructors cap it at 3 but set no lower bound, and a value of zero
        /// or less means no retries.
        /// </summary>
        private int _iReTryCount = 3;
        /// <summary>
        /// multiScarping only tests this for null. When it is null, launch arguments for the status
        /// window are built from the open forms. Any non-null value leaves the arguments empty.
        /// </summary>
        private string _sXcommaY;
        /// <summary>
        /// Number of seconds an item may stay in status P before the watchdog replaces its worker.
        /// Only the second constructor assigns it, and it is capped at 600 there.
        /// </summary>
        private int _iStayTimeoutSeconds;
        /// <summary>
        /// Controls two things: whether the status window is launched and whether init fetches the
        /// remoting proxy. When false, remObject stays null, every status message is skipped, and
        /// the wait loops in multiScarping do not call Application.DoEvents.
        /// </summary>
        private bool _bStatusWindowOnOff = true; // true == ON , false == OFF
        /// <summary>
        /// Created in init with a 5000 ms interval. It is started after all workers are dispatched
        /// and stopped once they are done. Its handler stops the timer on entry and restarts it on
        /// every exit path, so two runs of the handler never overlap.
        /// </summary>
        private Timer watchDogTT;
        /// <summary>
        /// The status-window process. It is killed on the authorization-failure path and at the end
        /// of a normal run.
        /// </summary>
        private Process windowProg;                          // E:아이넷5 여신모듈 현황화면
        /// <summary>
        /// Start settings for the status window. Arguments receives the JSON built from the first
        /// open form, or stays empty.
        /// </summary>
        private ProcessStartInfo startInfo;                 // E:아이넷5 여신모듈 현황화면
        /// <summary>
        /// Remoting proxy to the status window's server, fetched in init when the window is on and
        /// handed to each worker for progress messages. Activator.GetObject only builds a proxy
        /// without contacting the server, so calls fail until the window process is listening.
        /// </summary>
        private RemoteObject remObject;                     // E:아이넷5 여신모듈 현황화면
        private IpcClientChannel clientChannel = new IpcClientChannel();    // E:아이넷5 여신모듈 현황화면

        /// <summary>
        /// Win32 MoveWindow sets a window's position and size by its handle. SetLastError lets
        /// Marshal.GetLastWin32Error report why a call returned false.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        internal static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);


        // 생성자
        internal CLS_MultiScrap()
        {
            // Keeps the field defaults: three retries and the status window on.
            init();
        }

        // 생성자2
        internal CLS_MultiScrap(int _paramReTryCount, int paramTimeoutmSeconds, bool _paramStatusWindowOnOff)
        {
            // This constructor is the only one that sets the stall timeout used by the watchdog.
            this._iReTryCount = _paramReTryCount;
            // The value is stored as seconds, because the watchdog compares it against
            // TotalSeconds.
            this._iStayTimeoutSeconds = paramTimeoutmSeconds;
            this._bStatusWindowOnOff = _paramStatusWindowOnOff;

            // Both values are capped (retries at 3, timeout at 600 seconds) but never raised. Zero
            // or negative values pass through unchanged: a negative retry count gives no retries.
            if (this._iReTryCount > 3)
            {
                this._iReTryCount = 3;
            }
            if (this._iStayTimeoutSeconds > 600)
            {
                this._iStayTimeoutSeconds = 600;
            }

            // init must run after the flag assignments, because it reads _bStatusWindowOnOff to
            // decide whether to fetch the remoting proxy.
            init();
        }


        // E:아이넷5여신 생성자 - 현황 화면 존재 유무, 상태 화면 출력위치 파라미터(rtnRetryCount 로 조정X)
        internal CLS_MultiScrap(int _paramReTryCount, bool _paramStatusWindowOnOff, string _paramXcommaY)
        {
            this._iReTryCount = _paramReTryCount;
            this._bStatusWindowOnOff = _paramStatusWindowOnOff;
            // Any non-null position string stops multiScarping from building window arguments from
            // the open forms.
            this._sXcommaY = _paramXcommaY;

            // As in the second constructor, the retry count is only capped at 3 and never raised.
            if (this._iReTryCount > 3)
            {
                this._iReTryCount = 3;
            }

            // As in the other constructors, init follows the flag assignment because it reads that
            // flag.
            init();
        }

        /// <summary>
        /// Result tables from all workers, each named with its status followed by &lt;&gt; and its
        /// key. multiScarping drains it into the per-input slot tables after every worker has
        /// ended.
        /// </summary>
        private static System.Collections.Generic.Queue<System.Data.DataTable> arr_ReTable = null;      // 재조회를 위한 딕셔너리
        /// <summary>
        /// Counts workers started minus workers ended. It is raised when a worker is created and
        /// lowered in ThreadStop or ThreadAbort. The dispatch loop waits while this count is not
        /// below the group count.
        /// </summary>
        private static int threadConut = 0;                                                 // 쓰레드 카운트
        /// <summary>
        /// One entry per started worker, holding its group name and a running flag. The wait loop
        /// ends when no entry has State true.
        /// </summary>
        private static System.Collections.Generic.List<Mux_ThreadList> list_Thread = null;                // 발생한 쓰레드들의 정보를 담는 리스트
        /// <summary>
        /// Serializes adds to list_Thread and keeps each worker's group of status-window messages
        /// together.
        /// </summary>
        private static object _objectLock = new object();
        /// <summary>
        /// Set to the input count at the start of a run. Each worker lowers it by one per item when
        /// sending the SC message, so the window receives a remaining count.
        /// </summary>
        private static int _intTotal = 0;               // 전체 수량
        /// <summary>
        /// Number of items in flight across all workers. It is raised before a query and lowered
        /// after it, or when a worker is aborted. init does not reset it.
        /// </summary>
        private static int _intProgress = 0;            // 진행 수량
        /// <summary>
        /// Success and failure counts are reset in init. Workers raise them per finished item, and
        /// a table name containing ERROR counts as a failure. ThreadAbort adds a failure for a
        /// timed-out item.
        /// </summary>
        private static int _intSuccess = 0;             // 성공 수량
        private static int _intFail = 0;                // 실패 수량

        /// <summary>
        /// One input item plus its tracking state. Because it is a value type, list elements are
        /// copies and must be written back through the list to change.
        /// </summary>
        private struct struct_InputList
        {
            /// <summary>
            /// The 19 input fields. Index 0 selects the category (C, B, N, E, T, G or S), index 1
            /// the service and index 2 the entity code; together they pick the group.
            /// </summary>
            public string[] arrayInput;
            /// <summary>
            /// Holds S, P, C or E; the meanings are given on _fullInputList.
            /// </summary>
            public string status;
            /// <summary>
            /// The time the item entered its current state. The watchdog measures P items against
            /// it.
            /// </summary>
            public DateTime dateTime;
            
            // 구조체를 생성할 때 사용하는 constructor
            public struct_InputList(string[] arr_input, string _stataus, DateTime _dt)
            {
                arrayInput = arr_input;
                status = _stataus;
                dateTime = _dt;
            }
            /// <summary>
            /// Replaces element index of the given list with a copy that carries the new values.
            /// The instance this is called on is not changed. Because a List of structs returns
            /// copies, this write-back is the only way to update an element in place, and callers
            /// always pass the same list and index they read from.
            /// </summary>
            public void chageValue(List<struct_InputList> _InputLists, string[] arr_input_, string status_, DateTime now_, int index)
            {
                struct_InputList temp = _InputLists[index];
                temp.arrayInput = arr_input_;
                temp.status = status_;
                temp.dateTime = now_;
                _InputLists[index] = temp;
            }
        }

        /// <summary>
        /// Registry entry for one worker. The name equals the group key (such as 0000, C_1 or
        /// N_ETC), and State stays true until the worker's RetrieveEnd_Event or an abort clears it.
        /// </summary>
        private class Mux_ThreadList
        {
            public MUX_ThreadCLS sendThread;
            public string name;
            public bool State;
        }

        // 멀티쓰레드 동작함수
        internal System.Collections.Generic.List<DataTable> multiScarping(System.Collections.Generic.List<string[]> _paraminputList)
        {

            // Returns one DataTable per input, in input order. Each slot starts empty, named by
            // the ∩-joined 19 fields, and a finished result replaces it. An input that matches no
            // group keeps its empty slot. A status-window startup failure returns a single ERROR
            // table instead of the slot list.
            System.Diagnostics.Stopwatch stopWatch = new System.Diagnostics.Stopwatch();
            stopWatch.Start();

            // The log folder is MultiScrapingLog\yyyyMMdd under the start assembly path. Workers
            // build the same folder but write to their own file names.
            string path = string.Format("{0}\\MultiScrapingLog\\" + System.DateTime.Now.ToString("yyyyMMdd") + "\\", Util.StartAssemblyPath()); // Cache Data 위치
            string strMainLogFileName = string.Format("_MultiScrapingMain_{0}.Log", System.DateTime.Now.ToString("yyyyMMdd"));
            string ComponentName = string.Empty;

            Logger.Instance.WriteLine(path + strMainLogFileName, "[멀티스크래핑 메인 시작]");


            // 인자 수
            _intTotal = _paraminputList.Count;

            // 리턴 DataTime 객체 생성 (ListDivision 호출 전)
            System.Collections.Generic.List<System.Data.DataTable> _returnTable = new List<System.Data.DataTable>();


            // 증빙 그룹핑
            _fullInputList = ListDivision2(_paraminputList, ref _returnTable);

            // Logs the group count and the input count once grouping has created the slots.
            Logger.Instance.WriteLine(path + strMainLogFileName, string.Format("[{0}개 그룹][{1}개 증빙] 그룹핑 완료", _fullInputList.Count, _intTotal));

            // 인증 테이블
            System.Data.DataTable dtTemp = null;
            try
            {
                // Authorization uses only the first input. With an empty list this index throws,
                // the catch below turns that into an error table, and the method later returns an
                // empty list from the failure branch.
                string[] _inputParams = _paraminputList[0];

                // 인증
                if (!AuthService.ScrapingAuth(_inputParams))
                {
                    // The failure table is not acted on here. The status window is still set up
                    // and told about the groups, and only afterwards does the failure branch mark
                    // the slots and return.
                    dtTemp = ServiceFactory.tTable("InvalidArgumentException", ERRMSG.EIE2097);
                }
            }
            catch (System.Exception exAuth)
            {
                // Any exception from authorization becomes an error table carrying the exception
                // message, so it never escapes the method.
                Logger.Instance.WriteLine(exAuth.Message + "(ScrapingAuth Error)");
                dtTemp = ServiceFactory.tTable("InvalidArgumentException", ERRMSG.EIE2100 + exAuth.Message);
            }
            // 상태창 오픈
            if (this._bStatusWindowOnOff)
                {
                //상태화면
                windowProg = new Process();
                // The executable path is built from this assembly's folder, not from the process's
                // working directory.
                string exeFolder = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                startInfo = new System.Diagnostics.ProcessStartInfo(exeFolder + @"\MultiScrapStateWindow.exe");
                
                //E:아이넷5 START 여신 인자규칙
                startInfo.UseShellExecute = false;
                windowProg.StartInfo = startInfo;
                // 필수 모듈 체크
                if (!System.IO.File.Exists(startInfo.FileName))
                {
                    System.Collections.Generic.List<System.Data.DataTable> tables = new List<System.Data.DataTable>();
                    // When the window program is missing, the caller gets a one-table list with an
                    // ERROR prefix and one message row, and no worker is started.
                    System.Data.DataTable errTable = new System.Data.DataTable("ERROR<>∩∩∩∩");
                    errTable.Columns.Add("System Exception");
                    errTable.Rows.Add(new object[] { "[ESE5100] 멀티 스크래핑 상태화면 프로그램이 없습니다." });
                    tables.Add(errTable);
                    return tables;
                }
                //E:아이넷5 상태화면 팝업 부모창, 위치 값 JSON 생성
                if (_sXcommaY == null)
                {
                    // Only the first open form decides the arguments, because both branches break.
                    // If its title is DSSC or Scheduler, its position, size and the total are
                    // sent; otherwise only the total is sent. With no open forms, Arguments stays
                    // empty.
                    System.Windows.Forms.FormCollection fc = System.Windows.Forms.Application.OpenForms;
                    Point pointY = new Point();
                    int intH = 0;
                    int intW = 0;
                    string jsonArgs;

                    foreach (Form frm in fc)
                    {
                        if (frm.Text == "DSSC" || frm.Text == "Scheduler")
                        {
                            pointY = frm.Location;

                            intH = frm.Height;
                            intW = frm.Width;
                            // The JSON is built by concatenation, and every value is an integer or
                            // one of the two fixed titles. Example: a DSSC form at (100, 50), 800
                            // wide and 600 high, with 12 inputs gives
                            // {"parentsName":"DSSC","parentsPointX":"100","parentsPointY":"50","parentsPointH":"600","parentsPointW":"800","totalCount":"12"}.
                            jsonArgs = "{";

                            jsonArgs += "\"parentsName\":\"" + frm.Text + "\",";
                            jsonArgs += "\"parentsPointX\":\"" + pointY.X.ToString() + "\",";
                            jsonArgs += "\"parentsPointY\":\"" + pointY.Y.ToString() + "\",";
                            jsonArgs += "\"parentsPointH\":\"" + intH.ToString() + "\",";
                            jsonArgs += "\"parentsPointW\":\"" + intW.ToString() + "\",";
                            jsonArgs += "\"totalCount\":\"" + _intTotal.ToString() + "\"";

                            jsonArgs += "}";
                            //Break Point 용 파라미터 로그
                            Logger.Instance.WriteLine(System.AppDomain.CurrentDomain.BaseDirectory + "\\SendParam\\ParamLog.log", "jsonArgs ======" + jsonArgs);
                            
                            // The arguments must be set before windowProg.Start, because
                            // ProcessStartInfo is read when the process starts.
                            startInfo.Arguments = jsonArgs;
                            break;
                            
                        }
                        else
                        {
                            jsonArgs = "{";
                            jsonArgs += "\"totalCount\":\"" + _intTotal.ToString() + "\"";

                            jsonArgs += "}";
                            startInfo.Arguments = jsonArgs;
                            break;
                        }
                    }
                }
                // Start returns without waiting for the window to open its IPC server, which is
                // why the ping loop below follows.
                windowProg.Start();
                bool bStart = true;
                int cnt = 0;
                // Pings the server with SR<>{} once a second. Each remoting failure counts one
                // attempt, and once cnt reaches 10 the run ends with an ERROR table. A successful
                // ping also waits one second before the loop exits.
                do
                {
                    if (cnt > 9)
                    {
                        System.Collections.Generic.List<System.Data.DataTable> tables = new List<System.Data.DataTable>();
                        System.Data.DataTable errTable = new System.Data.DataTable("ERROR<>∩∩∩∩");
                        errTable.Columns.Add("System Exception");
                        errTable.Rows.Add(new object[] { "[ESE5100] 멀티 스크래핑 상태화면 프로그램 실행 실패" });
                        tables.Add(errTable);
                        return tables;
                    }
                    try
                    {
                        remObject.ReplyMessage("SR<>{}");
                        Thread.Sleep(1000);
                        bStart = false;
                    }
                    catch
                    {
                        Thread.Sleep(1000);
                        cnt++;
                    }
                }
                while (bStart);

                // Sends each group's key and item count to the window in an AC message. The key
                // mapping is the same as in ListDivision2 and the worker names, so the window can
                // match later messages by DIVISION_NAME.
                List<struct_InputList>[] _groupArr = _fullInputList.ToArray();
                for (int i = 0; i < _groupArr.Length; i++)
                {
                    // The eight listed entity codes share the 0000 key whatever their category.
                    if (_groupArr[i][0].arrayInput[2] == "01" || _groupArr[i][0].arrayInput[2] == "19" || _groupArr[i][0].arrayInput[2] == "002" || _groupArr[i][0].arrayInput[2] == "003" || _groupArr[i][0].arrayInput[2] == "004" || _groupArr[i][0].arrayInput[2] == "007" || _groupArr[i][0].arrayInput[2] == "011" || _groupArr[i][0].arrayInput[2] == "020")
                    {
                        if (remObject != null)
                        {
                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"0000\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                            Thread.Sleep(100);
                        }
                    }
                    else if (_groupArr[i][0].arrayInput[2] == "12")
                    {
                        if (remObject != null)
                        {
                            // For the entity code 12 group, the proxy is fetched again before
                            // sending. The null test still uses the proxy created in init.
                            remObject = (RemoteObject)Activator.GetObject(typeof(RemoteObject), "ipc://Server/RemotingServer");
                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"1111\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                            Thread.Sleep(100);
                        }
                    }
                    else
                    {
                        // Each case ends with continue, which moves on to the next group. A
                        // service value with no case reaches the continue after its inner switch,
                        // so that group sends nothing.
                        switch (_groupArr[i][0].arrayInput[0])
                        {
                            case "C":
                                switch (_groupArr[i][0].arrayInput[1])
                                {
                                    case "1":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"C_1\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                    case "2":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"C_2\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                    case "3":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"C_3\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                }
                                continue;
                            case "B":
                                switch (_groupArr[i][0].arrayInput[1])
                                {
                                    case "1":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"B_1\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                    case "4":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"B_4\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                    case "5":
                                        // Service 5 with entity code 081 is reported under B_4,
                                        // matching how ListDivision2 files it.
                                        if (_groupArr[i][0].arrayInput[2] == "081")
                                        {
                                            if (remObject != null)
                                            {
                                                remObject.ReplyMessage("AC<>{\"CB_CODE\":\"B_4\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                                Thread.Sleep(100);
                                            }
                                            continue;
                                        }
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"B_5\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                }
                                continue;
                            case "N":
                                // For category N the entity code, not the service, picks the key,
                                // and codes 71 and 75 share N_71.
                                switch (_groupArr[i][0].arrayInput[2])
                                {
                                    case "71":
                                    case "75":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"N_71\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                    case "73":
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"N_73\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                    default:
                                        if (remObject != null)
                                        {
                                            remObject.ReplyMessage("AC<>{\"CB_CODE\":\"N_ETC\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                            Thread.Sleep(100);
                                        }
                                        continue;
                                }
                            case "E":
                                // Category E splits only on entity code 81; every other code
                                // reports as E_ETC.
                                if (_groupArr[i][0].arrayInput[2] == "81")
                                {
                                    if (remObject != null)
                                    {
                                        remObject.ReplyMessage("AC<>{\"CB_CODE\":\"E_81\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                        Thread.Sleep(100);
                                    }
                                    continue;
                                }
                                if (remObject != null)
                                {
                                    remObject.ReplyMessage("AC<>{\"CB_CODE\":\"E_ETC\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                    Thread.Sleep(100);
                                }
                                continue;
                            case "T":
                                if (remObject != null)
                                {
                                    // Category T reports as E_T, the same name the T group gets in
                                    // grouping and in the worker.
                                    remObject.ReplyMessage("AC<>{\"CB_CODE\":\"E_T\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                    Thread.Sleep(100);
                                }
                                continue;
                            case "G":
                                if (remObject != null)
                                {
                                    remObject.ReplyMessage("AC<>{\"CB_CODE\":\"G\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                    Thread.Sleep(100);
                                }
                                continue;
                            case "S":
                                if (remObject != null)
                                {
                                    remObject.ReplyMessage("AC<>{\"CB_CODE\":\"S\", \"TOTALCOUNT\":\"" + _groupArr[i].ToArray().Length + "\"}");
                                    Thread.Sleep(100);
                                }
                                continue;
                            default:
                                continue;
                        }
                    }
                }
                // Pumps pending UI messages once after all AC messages have been sent.
                System.Windows.Forms.Application.DoEvents();
                
            }
            
            

            // Handles an authorization failure. Each slot gets one column and one row holding the
            // first cell of the failure table, and its name gains the ERROR<> prefix that the
            // final log loop and callers treat as an error. No worker is started on this path.
            if (dtTemp != null)
            {
                for (int i = 0; i < _returnTable.Count; i++)
                {
                    // Reads the error text from row 0, column 0 of the failure table built above.
                    string errCD = dtTemp.Rows[0][0].ToString();
                    _returnTable[i].Columns.Add("InvalidArgumentException");
                    _returnTable[i].Rows.Add();
                    _returnTable[i].Rows[0][0] = errCD;
                    _returnTable[i].TableName = "ERROR<>" + _returnTable[i].TableName;
                }
                Logger.Instance.WriteLine(path + strMainLogFileName, "[조회 권한 인증 실패]");
                Logger.Instance.WriteLine(path + strMainLogFileName, "[멀티쓰레드 스크래핑 조회 종료]" + Environment.NewLine);

                // The status window is closed before returning, because no worker will ever report
                // to it.
                if (windowProg != null)
                    windowProg.Kill();
                return _returnTable;
            }
            #region 다중 쓰레드 제어
            // 시작 전 쓰레드 처리 변수
            int groupCount = _fullInputList.Count;
            // Set once a worker has started. The do/while below repeats until that happens, and
            // the flag is then reset for the next group.
            bool bGo = false;

            // Groups are dispatched in ListDivision2's dictionary enumeration order, and each gets
            // one worker before the watchdog starts.
            foreach (List<struct_InputList> list in _fullInputList)
            {
                #region GivenTT
                {
                    do
                    {
                        // 쓰레드 무한루프 시 form 컨트롤 불능현상
                        if (_bStatusWindowOnOff)
                            System.Windows.Forms.Application.DoEvents();

                        // A worker starts only while fewer workers are counted than there are
                        // groups. Otherwise the loop repeats, pumping messages when the window is
                        // on, until ended workers lower threadConut.
                        if (threadConut < groupCount)
                        {
                            Mux_ThreadList tempThread = new Mux_ThreadList();

                            // Picks the worker's registry name with the same mapping as
                            // ListDivision2. It equals the group's key and the name the worker
                            // later raises through RetrieveEnd_Event, while ComponentName only
                            // feeds the log line.
                            if (list[0].arrayInput[2].ToString() == "01" || list[0].arrayInput[2].ToString() == "19" || list[0].arrayInput[2].ToString() == "002" || list[0].arrayInput[2].ToString() == "003" || list[0].arrayInput[2].ToString() == "004" || list[0].arrayInput[2].ToString() == "007" || list[0].arrayInput[2].ToString() == "011" || list[0].arrayInput[2].ToString() == "020")
                            {
                                tempThread.name = "0000";                   // RemObject_Win은 0000 으로 합의한 코드 사용
                                ComponentName = "보안모듈";
                            }
                            else if (list[0].arrayInput[2].ToString() == "12")
                            {
                                tempThread.name = "1111";
                                ComponentName = "현대카드";
                            }
                            else
                            {
                                // A group exists only when ListDivision2 matched one of these same
                                // category and service cases, so one case below always sets the
                                // name.
                                switch (list[0].arrayInput[0].ToString())
                                {
                                    case "C":
                                        switch (list[0].arrayInput[1].ToString())
                                        {
                                            case "1":
                                                tempThread.name = "C_1";
                                                ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                break;
                                            case "2":
                                                tempThread.name = "C_2";
                                                ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                break;
                                            case "3":
                                                tempThread.name = "C_3";
                                                ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                break;
                                        }
                                        break;
                                    case "B":
                                        switch (list[0].arrayInput[1].ToString())
                                        {
                                            case "1":
                                                tempThread.name = "B_1";
                                                ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                break;
                                            case "4":
                                                tempThread.name = "B_4";
                                                ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                break;
                                            case "5":
                                                if (list[0].arrayInput[2].ToString() == "081")
                                                {
                                                    tempThread.name = "B_4";
                                                    ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                    break;
                                                }
                                                tempThread.name = "B_5";
                                                ComponentName = CB구분.Name(list[0].arrayInput[0].ToString()) + 서비스구분.Name(list[0].arrayInput[1].ToString());
                                                break;
                                        }
                                        break;
                                    case "N":
                                        // For category N the name comes from the entity code, and
                                        // 71 and 75 share N_71 as in grouping.
                                        switch (list[0].arrayInput[2].ToString())
                                        {
                                            case "71":
                                            case "75":
                                                tempThread.name = "N_71";
                                                ComponentName = "이세로_홈택스";
                                                break;
                                            case "73":
                                                tempThread.name = "N_73";
                                                ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                                break;
                                            default:
                                                tempThread.name = "N_ETC";
                                                ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                                break;
                                        }
                                        break;
                                    case "E":
                                        if (list[0].arrayInput[2].ToString() == "81")
                                        {
                                            tempThread.name = "E_81";
                                            ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                            break;
                                        }
                                        tempThread.name = "E_ETC";
                                        ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                        break;
                                    case "T":
                                        tempThread.name = "E_T";
                                        ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                        break;
                                    case "G":
                                        tempThread.name = "G";
                                        ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                        break;
                                    case "S":
                                        tempThread.name = "S";
                                        ComponentName = CB코드.Name(list[0].arrayInput[2].ToString());
                                        break;
                                }
                            }
                            // Logs the component and the number of items handed to this worker.
                            Logger.Instance.WriteLine(path + strMainLogFileName, string.Format("[{0}] 쓰레드 실행 / [{1}]개 증빙 분배", ComponentName, list.Count));
                            // The worker copies and sorts the group in its constructor, so the
                            // shared group list is only read here.
                            thread_MUX = new CLS_MultiScrap.MUX_ThreadCLS(list, remObject);
                            // The handler is attached before Start, because the worker raises this
                            // event to clear its registry flag when its group is done.
                            thread_MUX.RetrieveEnd_Event += thread_MUX_RetrieveEnd_Event;        // event 핸들러에 Mux_Thread 탈출 함수 등한 
                            tempThread.sendThread = thread_MUX;
                            tempThread.State = true;
                            // The worker is registered before Start, so the wait loop and the
                            // watchdog see it as running from its first item.
                            lock (_objectLock)
                            {
                                list_Thread.Add(tempThread);
                            }
                            // The count is raised before Start; the worker lowers it when it ends
                            // or is aborted.
                            threadConut++;  // 쓰레드 카운팅
                            thread_MUX.Start(_iReTryCount);
                            // Waits 20 ms and pumps messages between starts, so workers do not all
                            // begin at the same moment.
                            Thread.Sleep(20);
                            System.Windows.Forms.Application.DoEvents();

                            bGo = true;
                        }
                    }
                    while (!bGo);
                    // Reset so the next group's do/while waits for its own start.
                    bGo = false;
                }
                #endregion
            }
            // 동작쓰레드 체크
            watchDogTT.Start();
            // Polls without sleeping until no registered worker has State true and the watchdog is
            // not in the middle of a swap.
            bool bCheck = true;
            while (bCheck)
            {

                // 쓰레드 무한루프 시 form 컨트롤 불능현상
                if (_bStatusWindowOnOff)
                    System.Windows.Forms.Application.DoEvents();

                int _cnt_State = 0;
                // The loop only needs to know whether any entry is still running, so it stops at
                // the first one it finds.
                for (int i = 0; i < list_Thread.Count; i++)
                {
                    if (list_Thread[i].State)
                    {
                        _cnt_State++;
                        break;
                    }
                }

                // Checking _loopFlag keeps the loop alive after the watchdog has removed a stalled
                // worker but before it has registered the replacement.
                if (!_loopFlag && _cnt_State == 0)
                {
                    bCheck = false;
                }
            }
            // Stopped before results are merged, so the watchdog cannot start another worker
            // during the merge.
            watchDogTT.Stop();
            #endregion

            // 재조회 데이터 적용
            while (arr_ReTable.Count > 0)
            {
                // Each result is named with its status, then <>, then the 19 fields joined by ∩.
                // The part after <> is the same text as a slot's name.
                System.Data.DataTable dt = arr_ReTable.Dequeue();
                // Index 1 is the text between the first and second <>, which is the key.
                string findCertData = dt.TableName.Split(new string[] { "<>" }, StringSplitOptions.None)[1];
                for (int i = 0; i < _returnTable.Count; i++)
                {
                    // A slot matches when its name contains the key and it has no rows yet.
                    // Example: two identical inputs share key K, so the first dequeued K result
                    // fills the first empty K slot and the second fills the other. A result with
                    // no rows leaves its slot looking unfilled, so a later result with the same
                    // key can land there.
                    if (_returnTable[i].TableName.Contains(findCertData) && _returnTable[i].Rows.Count == 0)
                    {
                        // The copy carries the result's own name, so a returned slot is renamed to
                        // its status, then <> and the key.
                        _returnTable[i] = dt.Copy();
                        break;

                    }
                }
            }

            // HasExited guards the kill in case the window has already closed.
            if (windowProg != null && !windowProg.HasExited)
                windowProg.Kill();
            // Elapsed time covers grouping, authorization, window startup, all workers and the
            // merge.
            stopWatch.Stop();
            Logger.Instance.WriteLine(path + strMainLogFileName, string.Format("==== 멀티 조회 소요 시간 : {0}초 ====", stopWatch.Elapsed.TotalSeconds.ToString()));
            Logger.Instance.WriteLine(path + strMainLogFileName, string.Format("==== 성공 : {0}건 / 실패 : {1}건 ====", _intSuccess.ToString(), _intFail.ToString()));
            
            foreach (System.Data.DataTable dts in _returnTable)
            {
                // Only slots whose name before <> contains ERROR are logged here. That covers
                // timeouts, exhausted retries and skipped duplicates.
                if (dts.TableName.Split(new string[] { "<>" }, StringSplitOptions.None)[0].Contains("ERROR"))
                {
                    // Splitting the key on ∩ puts the entity code at index 2 and the service at
                    // index 1.
                    string strCB코드 = CB코드.Name(dts.TableName.Split(new string[] { "<>" }, StringSplitOptions.None)[1].Split('∩')[2]);
                    string str서비스구분 = 서비스구분.Name(dts.TableName.Split(new string[] { "<>" }, StringSplitOptions.None)[1].Split('∩')[1]);
                    // The error text is the first cell of the failed table.
                    string 요청결과 = dts.Rows[0][0].ToString();
                    Logger.Instance.WriteLine(path + strMainLogFileName, string.Format("==== 실패 : {0} - {1} / {2} ====", strCB코드, str서비스구분, 요청결과));
                }
            }
            Logger.Instance.WriteLine(path + strMainLogFileName, "[멀티스크래핑 메인 종료]" + Environment.NewLine);
            return _returnTable;
        }

        // Mux_ThreadList 내의 이벤트 핸들러를 통해 수행되는 함수
        private static void thread_MUX_RetrieveEnd_Event(string scrapModuleNum)
        {
            // Runs on the worker's own thread, or on the watchdog's thread through ThreadAbort. It
            // clears State on the first registry entry whose name matches and stops there.
            for (int i = 0; i < list_Thread.Count; i++)
            {
                if (list_Thread[i].name == scrapModuleNum)
                {
                    list_Thread[i].State = false;
                    break;
                }
            }
        }

        // 1개의 리스트로 구성된 스크래핑의 기본 parameter를 ScrapCB 별로 분리하여 리스트로 리턴, 함께 리턴해야 하는 리스트에 행의 기존 DataRow도 적미
        private System.Collections.Generic.List<System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> ListDivision(List<string[]> list, ref List<DataTable> _returnTable)
        {
            // Grouping rule keyed mainly by entity code. The listed codes go to 0000, codes 71 and
            // 75 to 1111, codes 005 and 081 split by service into 2222, 3333 or code_service, and
            // codes 05 and 21 split by service into 4444 to 6666. Any other code goes to
            // code_service.
            System.Collections.Generic.List<System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> tmpList = new System.Collections.Generic.List<System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>>();

            Dictionary<string, System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> dic = null;

            dic = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>>();

            foreach (string[] item in list)
            {
                // 리턴할 파라미터 DataTable 생성
                DataTable dt = new DataTable(item[0].ToString() + "∩" + item[1].ToString() + "∩" + item[2].ToString() + "∩" + item[3].ToString() + "∩" + item[4].ToString() + "∩" + item[5].ToString() + "∩" + item[6].ToString() + "∩" + item[7].ToString() + "∩" + item[8].ToString() + "∩" + item[9].ToString() + "∩" + item[10].ToString() + "∩" + item[11].ToString() + "∩" + item[12].ToString() + "∩" + item[13].ToString() + "∩" + item[14].ToString() + "∩" + item[15].ToString() + "∩" + item[16].ToString() + "∩" + item[17].ToString() + "∩" + item[18].ToString());
                // The slot is added before grouping, so every input has a slot in input order even
                // when it joins no group.
                _returnTable.Add(dt);
                string entCD = item[2];

                // Unlike ListDivision2, code 007 is not in the first case list here, so it falls
                // to the default key, for example 007_1.
                switch (entCD)
                {
                    case "01":
                    case "19":

                    case "002":
                    case "003":
                    case "004":
                    case "011":
                    case "020":
                        if (!dic.ContainsKey("0000"))
                        {
                            dic.Add("0000", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                        }
                        struct_InputList temp = new struct_InputList(item, "S", DateTime.Now);
                        dic["0000"].Add(temp);
                        break;
                    case "71":
                    case "75":
                        if (!dic.ContainsKey("1111"))
                        {
                            dic.Add("1111", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                        }
                        dic["1111"].Add(new struct_InputList(item, "S", DateTime.Now));
                        break;
                    case "005":
                    case "081":
                        // Example: code 081 with service 5 goes to 2222, 005 with service 1 to
                        // 3333, and 005 with service 5 to the key 005_5. Any other service value
                        // for these two codes gives the input a slot but no group.
                        if (item[2] == "081" && item[1] == "4" || item[2] == "081" && item[1] == "5" || item[2] == "005" && item[1] == "4")
                        {
                            if (!dic.ContainsKey("2222"))
                            {
                                dic.Add("2222", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                            }
                            dic["2222"].Add(new struct_InputList(item, "S", DateTime.Now));
                        }
                        else if (item[2] == "081" && item[1] == "1" || item[2] == "005" && item[1] == "1")
                        {
                            if (!dic.ContainsKey("3333"))
                            {
                                dic.Add("3333", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                            }
                            dic["3333"].Add(new struct_InputList(item, "S", DateTime.Now));
                        }
                        else if (item[2] == "005" && item[1] == "5")
                        {
                            if (!dic.ContainsKey(item[2] + "_" + item[1]))
                            {
                                dic.Add(item[2] + "_" + item[1], new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                            }
                            dic[item[2] + "_" + item[1]].Add(new struct_InputList(item, "S", DateTime.Now));
                        }
                        break;
                    case "05":
                    case "21":
                        // For codes 05 and 21, services 1, 2 and 3 select 4444, 5555 and 6666. Any
                        // other service value joins no group.
                        if (item[1] == "1")
                        {
                            if (!dic.ContainsKey("4444"))
                            {
                                dic.Add("4444", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                            }
                            dic["4444"].Add(new struct_InputList(item, "S", DateTime.Now));
                        }
                        else if (item[1] == "2")
                        {
                            if (!dic.ContainsKey("5555"))
                            {
                                dic.Add("5555", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                            }
                            dic["5555"].Add(new struct_InputList(item, "S", DateTime.Now));
                        }
                        else if (item[1] == "3")
                        {
                            if (!dic.ContainsKey("6666"))
                            {
                                dic.Add("6666", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                            }
                            dic["6666"].Add(new struct_InputList(item, "S", DateTime.Now));
                        }
                        break;
                    default:
                        // The key is the entity code, an underscore and the service, so code 30
                        // with service 2 lands in 30_2.
                        if (!dic.ContainsKey(item[2] + "_" + item[1]))
                        {
                            dic.Add(item[2] + "_" + item[1], new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                        }
                        dic[item[2] + "_" + item[1]].Add(new struct_InputList(item, "S", DateTime.Now));
                        break;
                }
            }
            // Group order follows the dictionary's enumeration order. The shown code relies on no
            // particular order.
            foreach (KeyValuePair<string, System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> item in dic)
            {
                tmpList.Add(dic[item.Key]);
            }

            return tmpList;
        }

        // 증빙 리스트 Division
        private System.Collections.Generic.List<System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> ListDivision2(List<string[]> list, ref List<DataTable> _returnTable)
        {

            // Groups the inputs by the key that the workers, the status window and the watchdog
            // all derive from the same fields. The eight listed entity codes share 0000 and code
            // 12 gets 1111. Otherwise index 0 picks the category, refined by index 1 for C and B
            // and by index 2 for N and E.
            System.Collections.Generic.List<System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> tmpList = new System.Collections.Generic.List<System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>>();
            Dictionary<string, System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> dic = null;

            dic = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>>();

            foreach (string[] item in list)
            {

                // Each input needs at least 19 fields, and calling ToString on a null field throws
                // here, before authorization. The slot's name is fields 0 to 18 joined by ∩, which
                // is the key results are matched on later.
                DataTable dt = new DataTable(item[0].ToString() + "∩" + item[1].ToString() + "∩" + item[2].ToString() + "∩" + item[3].ToString() + "∩" + item[4].ToString() + "∩" + item[5].ToString() + "∩" + item[6].ToString() + "∩" + item[7].ToString() + "∩" + item[8].ToString() + "∩" + item[9].ToString() + "∩" + item[10].ToString() + "∩" + item[11].ToString() + "∩" + item[12].ToString() + "∩" + item[13].ToString() + "∩" + item[14].ToString() + "∩" + item[15].ToString() + "∩" + item[16].ToString() + "∩" + item[17].ToString() + "∩" + item[18].ToString());
                // The slot is added before grouping, so every input gets a slot in input order
                // even if it joins no group.
                _returnTable.Add(dt);


                // Example: an input starting {C, 2, 05} lands in C_2, {B, 5, 081} in B_4, {B, 5,
                // 009} in B_5, {N, 1, 75} in N_71, and any input with entity code 004 in 0000.
                if (item[2] == "01" ||                  // KB STAR
                    item[2] == "19" ||                  // KB STAR
                    item[2] == "002" ||                 // E보안
                    item[2] == "003" ||                 // 스마일 클릭
                    item[2] == "004" ||                 // NH클릭
                    item[2] == "007" ||                 // 아이넷클릭
                    item[2] == "011" ||                 // IBK클릭
                    item[2] == "020")                   // KEB퍼스트원 클릭
                {
                    if (!dic.ContainsKey("0000"))
                    {
                        dic.Add("0000", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                    }
                    struct_InputList temp = new struct_InputList(item, "S", DateTime.Now);
                    dic["0000"].Add(temp);
                }
                else
                {
                    if (item[2] == "12")            // 현대카드
                    {
                        if (!dic.ContainsKey("1111"))
                        {
                            dic.Add("1111", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                        }
                        dic["1111"].Add(new struct_InputList(item, "S", DateTime.Now));
                    }
                    else
                    {
                        // This switch has no default. A category outside C, B, N, E, T, G and S,
                        // or a C or B item with an unlisted service, joins no group, so its slot
                        // comes back empty.
                        switch (item[0])            // CB or SC
                        {
                            case "C":
                                switch (item[1])        // 개인 / 법인 / 공용
                                {
                                    case "1":
                                        if (!dic.ContainsKey("C_1"))
                                        {
                                            dic.Add("C_1", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        struct_InputList temp = new struct_InputList(item, "S", DateTime.Now);
                                        dic["C_1"].Add(temp);
                                        break;
                                    case "2":
                                        if (!dic.ContainsKey("C_2"))
                                        {
                                            dic.Add("C_2", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        dic["C_2"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        break;
                                    case "3":
                                        if (!dic.ContainsKey("C_3"))
                                        {
                                            dic.Add("C_3", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        dic["C_3"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        break;
                                }
                                break;
                            case "B":
                                switch (item[1])        // Web / SMS / 모바일
                                {
                                    case "1":
                                        if (!dic.ContainsKey("B_1"))
                                        {
                                            dic.Add("B_1", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        struct_InputList temp = new struct_InputList(item, "S", DateTime.Now);
                                        dic["B_1"].Add(temp);
                                        break;
                                    case "4":
                                        if (!dic.ContainsKey("B_4"))
                                        {
                                            dic.Add("B_4", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        dic["B_4"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        break;
                                    case "5":
                                        // Service 5 with code 081 joins the B_4 group, and the
                                        // worker, the watchdog and the window messages use the
                                        // same B_4 name for it.
                                        if (item[2] == "081")                   // NH은 081이 모바일.  다른 업체에는 255로 설정되어 있음으로 081로 체크
                                        {
                                            if (!dic.ContainsKey("B_4"))
                                            {
                                                dic.Add("B_4", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                            }
                                            dic["B_4"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        }
                                        else
                                        {
                                            if (!dic.ContainsKey("B_5"))
                                            {
                                                dic.Add("B_5", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                            }
                                            dic["B_5"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        }
                                        break;
                                }
                                break;
                            case "N":
                                // For category N the entity code picks the group, and every code
                                // other than 71, 75 and 73 joins N_ETC.
                                switch (item[2])        // 이세로 / 홈택스 / 기타포탈
                                {
                                    case "71":
                                    case "75":
                                        if (!dic.ContainsKey("N_71"))
                                        {
                                            dic.Add("N_71", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        struct_InputList temp = new struct_InputList(item, "S", DateTime.Now);
                                        dic["N_71"].Add(temp);
                                        break;
                                    case "73":
                                        if (!dic.ContainsKey("N_73"))
                                        {
                                            dic.Add("N_73", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        dic["N_73"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        break;
                                    default:                        // ETC
                                        if (!dic.ContainsKey("N_ETC"))
                                        {
                                            dic.Add("N_ETC", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                        }
                                        dic["N_ETC"].Add(new struct_InputList(item, "S", DateTime.Now));
                                        break;
                                }
                                break;
                            case "E":
                                // For category E only code 81 has its own group; the rest share
                                // E_ETC.
                                if (item[2] == "81")        // 전체 / 고정 / 변동
                                {
                                    if (!dic.ContainsKey("E_81"))
                                    {
                                        dic.Add("E_81", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                    }
                                    struct_InputList temp = new struct_InputList(item, "S", DateTime.Now);
                                    dic["E_81"].Add(temp);
                                }
                                else
                                {
                                    if (!dic.ContainsKey("E_ETC"))
                                    {
                                        dic.Add("E_ETC", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                    }
                                    dic["E_ETC"].Add(new struct_InputList(item, "S", DateTime.Now));
                                }
                                break;
                            case "T":
                                if (!dic.ContainsKey("E_T"))
                                {
                                    dic.Add("E_T", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                }
                                dic["E_T"].Add(new struct_InputList(item, "S", DateTime.Now));
                                break;
                            case "G":
                                if (!dic.ContainsKey("G"))
                                {
                                    dic.Add("G", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                }
                                dic["G"].Add(new struct_InputList(item, "S", DateTime.Now));
                                break;
                            case "S":
                                if (!dic.ContainsKey("S"))
                                {
                                    dic.Add("S", new System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>());
                                }
                                dic["S"].Add(new struct_InputList(item, "S", DateTime.Now));
                                break;
                        }
                    }
                }

            }

            // The returned outer list holds the dictionary's lists themselves, so _fullInputList
            // and the groups share the same list objects.
            foreach (KeyValuePair<string, System.Collections.Generic.List<CLS_MultiScrap.struct_InputList>> item in dic)
            {
                tmpList.Add(dic[item.Key]);
            }

            return tmpList;
        }


        // WatchDog 발동조건
        private void WatchDogTT_Elapsed(object sender, ElapsedEventArgs e)
        {
            // Runs on a thread-pool thread every five seconds. Stopping first keeps a slow run
            // from overlapping the next tick, and each exit path restarts the timer.
            watchDogTT.Stop();
            for (int i = 0; i < _fullInputList.Count; i++)
            {

                for (int j = 0; j < _fullInputList[i].Count; j++)
                {
                    // Looks for the first item in progress; only items in status P can stall.
                    if (_fullInputList[i][j].status == "P")
                    {
                        // _iStayTimeoutSeconds is 0 when the first or third constructor is used,
                        // and a value of 0 or less turns the stall timeout off.
                        if (_iStayTimeoutSeconds > 0 && (DateTime.Now - _fullInputList[i][j].dateTime).TotalSeconds > _iStayTimeoutSeconds)
                        {
                            // Example: with a 120-second limit, an item marked P 125 seconds ago
                            // triggers a swap on this tick, while one marked 100 seconds ago waits
                            // for a later tick. _loopFlag is raised before list_Thread is touched.
                            _loopFlag = true;
                            // Walks the registry for the worker whose name equals the stalled
                            // item's group key.
                            for (int k = 0; k < list_Thread.Count; k++)
                            {
                                // Refreshes the stalled item's timestamp and leaves its status
                                // unchanged; ThreadAbort later marks the aborted worker's current
                                // item E.
                                _fullInputList[i][j].chageValue(_fullInputList[i], _fullInputList[i][j].arrayInput, _fullInputList[i][j].status, DateTime.Now, j);

                                string togoThread = "";
                                // Recomputes the group key from the stalled item with the same
                                // mapping as ListDivision2.
                                if (_fullInputList[i][j].arrayInput[2].ToString() == "01" ||        // KB STAR
                                    _fullInputList[i][j].arrayInput[2].ToString() == "19" ||
                                    _fullInputList[i][j].arrayInput[2].ToString() == "002" ||       // E보안
                                    _fullInputList[i][j].arrayInput[2].ToString() == "003" ||       // 스마일 클릭
                                    _fullInputList[i][j].arrayInput[2].ToString() == "004" ||       // NH클릭
                                    _fullInputList[i][j].arrayInput[2].ToString() == "007" ||       // 아이넷클릭
                                    _fullInputList[i][j].arrayInput[2].ToString() == "011" ||       // IBK 클릭
                                        _fullInputList[i][j].arrayInput[2].ToString() == "020")     // KEB 퍼스트원 클릭
                                {
                                    togoThread = "0000";
                                }
                                else
                                {
                                    if (_fullInputList[i][j].arrayInput[2].ToString() == "12")      // 현대카드
                                    {
                                        togoThread = "1111";
                                    }
                                    else
                                    {
                                        switch (_fullInputList[i][j].arrayInput[0].ToString())      // CB or SC
                                        {
                                            case "C":
                                                switch (_fullInputList[i][j].arrayInput[1].ToString())      // 개인 / 법인 / 공용
                                                {
                                                    case "1":
                                                        togoThread = "C_1";
                                                        break;
                                                    case "2":
                                                        togoThread = "C_2";
                                                        break;
                                                    case "3":
                                                        togoThread = "C_3";
                                                        break;
                                                }
                                                break;
                                            case "B":
                                                switch (_fullInputList[i][j].arrayInput[1].ToString())      // Web / SMS / 모바일
                                                {
                                                    case "1":
                                                        togoThread = "B_1";
                                                        break;
                                                    case "4":
                                                        togoThread = "B_4";
                                                        break;
                                                    case "5":
                                                        if (_fullInputList[i][j].arrayInput[2].ToString() == "081")     // NH는 081이 모바일
                                                        {
                                                            togoThread = "B_4";
                                                        }
                                                        else
                                                        {
                                                            togoThread = "B_5";
                                                        }
                                                        break;
                                                }
                                                break;
                                            case "N":
                                                switch (_fullInputList[i][j].arrayInput[2].ToString())      // 이세로 / 홈택스 / 기타포탈
                                                {
                                                    case "71":
                                                    case "75":
                                                        togoThread = "N_71";
                                                        break;
                                                    case "73":
                                                        togoThread = "N_73";
                                                        break;
                                                    default:
                                                        togoThread = "N_ETC";          // ETC
                                                        break;
                                                }
                                                break;
                                            case "E":
                                                if (_fullInputList[i][j].arrayInput[2].ToString() == "81")      // 전체 / 고정 / 변동
                                                {
                                                    togoThread = "E_81";
                                                }
                                                else
                                                {
                                                    togoThread = "E_ETC";
                                                }
                                                break;
                                            case "T":
                                                togoThread = "E_T";
                                                break;
                                            case "G":
                                                togoThread = "G";
                                                break;
                                            case "S":
                                                togoThread = "S";
                                                break;
                                        }
                                    }
                                }

                                // Only a worker that is still running is aborted and removed.
                                // RemoveAt shifts the later entries, which does not matter because
                                // this loop breaks right after the replacement starts.
                                if (list_Thread[k].name == togoThread)
                                {
                                    if (list_Thread[k].State)
                                    {
                                        // ThreadAbort runs on this timer thread. It aborts the
                                        // worker, clears its State through the event, lowers
                                        // threadConut, marks the worker's current item E, and
                                        // queues a timeout error table for that item.
                                        list_Thread[k].sendThread.ThreadAbort();        // 기존 쓰레드 강제 종료
                                        list_Thread.RemoveAt(k);                        // 기존 쓰레드 리스트에서 삭제
                                    }
                                    // The replacement is named with the same mapping, so it takes
                                    // over the old worker's registry name.
                                    Mux_ThreadList tempNewThread = new Mux_ThreadList();        // 재시도 쓰레드
                                    if (_fullInputList[i][j].arrayInput[2].ToString() == "01" ||        // KB STAR
                                        _fullInputList[i][j].arrayInput[2].ToString() == "19" ||
                                        _fullInputList[i][j].arrayInput[2].ToString() == "002" ||       // E보안
                                        _fullInputList[i][j].arrayInput[2].ToString() == "003" ||       // 스마일 클릭
                                        _fullInputList[i][j].arrayInput[2].ToString() == "004" ||       // NH클릭
                                        _fullInputList[i][j].arrayInput[2].ToString() == "007" ||       // 아이넷클릭
                                        _fullInputList[i][j].arrayInput[2].ToString() == "011" ||       // IBK클릭
                                            _fullInputList[i][j].arrayInput[2].ToString() == "020")     // KEB퍼스트원 클릭
                                    {
                                        tempNewThread.name = "0000";
                                    }
                                    else
                                    {
                                        if (_fullInputList[i][j].arrayInput[2].ToString() == "12")
                                        {
                                            tempNewThread.name = "1111";                // 현대카드
                                        }
                                        else
                                        {
                                            switch (_fullInputList[i][j].arrayInput[0].ToString())      // CB or SC
                                            {
                                                case "C":
                                                    switch (_fullInputList[i][j].arrayInput[1].ToString())  // 개인 / 법인 / 공용
                                                    {
                                                        case "1":
                                                            tempNewThread.name = "C_1";
                                                            break;
                                                        case "2":
                                                            tempNewThread.name = "C_2";
                                                            break;
                                                        case "3":
                                                            tempNewThread.name = "C_3";
                                                            break;
                                                    }
                                                    break;
                                                case "B":
                                                    switch (_fullInputList[i][j].arrayInput[1].ToString())  // Web / SMS / 모바일
                                                    {
                                                        case "1":
                                                            tempNewThread.name = "B_1";
                                                            break;
                                                        case "4":
                                                            tempNewThread.name = "B_4";
                                                            break;
                                                        case "5":
                                                            if (_fullInputList[i][j].arrayInput[2].ToString() == "081")     // NH는 081이 모바일
                                                            {
                                                                tempNewThread.name = "B_4";
                                                            }
                                                            else
                                                            {
                                                                tempNewThread.name = "B_5";
                                                            }
                                                            break;
                                                    }
                                                    break;
                                                case "N":
                                                    switch (_fullInputList[i][j].arrayInput[2].ToString())  // 이세로 / 홈택스 /기타포탈
                                                    {
                                                        case "71":
                                                        case "75":
                                                            tempNewThread.name = "N_71";
                                                            break;
                                                        case "73":
                                                            tempNewThread.name = "N_73";
                                                            break;
                                                        default:
                                                            tempNewThread.name = "N_ETC";      // ETC
                                                            break;
                                                    }
                                                    break;
                                                case "E":
                                                    if (_fullInputList[i][j].arrayInput[2].ToString() == "81")  // 전체 / 고정 / 변동
                                                    {
                                                        tempNewThread.name = "E_81";
                                                    }
                                                    else
                                                    {
                                                        tempNewThread.name = "E_ETC";
                                                    }
                                                    break;
                                                case "T":
                                                    tempNewThread.name = "E_T";
                                                    break;
                                                case "G":
                                                    tempNewThread.name = "G";
                                                    break;
                                                case "S":
                                                    tempNewThread.name = "S";
                                                    break;
                                            }
                                        }
                                    }

                                    // 같은 Thread를 가지고 있는 Input List 상태값 변경
                                    for (int p = 0; p < _fullInputList[i].Count; p++)
                                    {
                                        if (_fullInputList[i][p].status == "S")
                                        {
                                            _fullInputList[i][p].chageValue(_fullInputList[i], _fullInputList[i][p].arrayInput, _fullInputList[i][p].status, DateTime.Now, p);
                                        }
                                    }
                                    // The replacement gets the whole group, but its SendData only
                                    // runs items whose shared entry is still S, so items that are
                                    // C or E are skipped. Example: in a five-item group with items
                                    // 1 and 2 in C, item 3 in E and items 4 and 5 in S, only items
                                    // 4 and 5 are queried.
                                    thread_MUX = new CLS_MultiScrap.MUX_ThreadCLS(_fullInputList[i], remObject);
                                    // Attached before Start, as in the first dispatch, so the new
                                    // entry's flag is cleared when the group ends.
                                    thread_MUX.RetrieveEnd_Event += thread_MUX_RetrieveEnd_Event;
                                    tempNewThread.sendThread = thread_MUX;
                                    tempNewThread.State = true;
                                    lock (_objectLock)
                                    {
                                        // Registered under the lock with State true before Start,
                                        // so the wait loop sees a running worker.
                                        list_Thread.Add(tempNewThread);
                                    }
                                    threadConut++;  // 쓰레드 카운팅

                                    // Cleared only after the new entry is registered, so the wait
                                    // loop cannot end in between.
                                    _loopFlag = false;

                                    thread_MUX.Start(_iReTryCount);
                                    // The break ends the registry walk at once, so the index shift
                                    // from RemoveAt is never read.
                                    break;
                                }
                            }
                        }
                        // Only the first stalled item is handled on each tick; any other stalled
                        // item waits for the next tick.
                        watchDogTT.Start();
                        return;
                    }
                }
            }
            // No stalled item was found, so the watchdog waits for the next tick.
            watchDogTT.Start();
        }
        private void init()
        {
            // Gives this run a fresh registry and result queue. threadConut and _intProgress are
            // not reset here.
            list_Thread = new List<Mux_ThreadList>();
            arr_ReTable = new Queue<DataTable>();

            watchDogTT = new Timer();
            // The handler is attached once per instance, because each constructor calls init
            // exactly once.
            watchDogTT.Elapsed += WatchDogTT_Elapsed;
            watchDogTT.Interval = 5000;

            _intSuccess = 0;
            _intFail = 0;
            // With the window off the proxy is null, and every null check on it turns status
            // messages into no-ops.
            remObject = _bStatusWindowOnOff ? (RemoteObject)Activator.GetObject(typeof(RemoteObject), "ipc://Server/RemotingServer") : null;
        }

        /// <summary>
        /// Worker for one group. The constructor copies and sorts the group, Start runs SendData on
        /// a new STA thread, and SendData queries each item in order. SendData also updates shared
        /// status, queues results, and raises RetrieveEnd_Event with the group key at the end.
        /// </summary>
        private class MUX_ThreadCLS
        {

            /// <summary>
            /// The log folder and file name are set in the constructor; the file name depends on
            /// the group.
            /// </summary>
            private string strLogPath;                    // 로그 파일명 변수
            private string strLogFileName;                // TR 로그 File명
            private System.Threading.Thread workThread;
            public DataTable[] rtnTable;

            // 이벤트 위임 Delegate 정의
            public delegate void RetrieveEnd_event(string number);
            /// <summary>
            /// Raised with the group key when SendData finishes a non-empty list, and from
            /// ThreadAbort.
            /// </summary>
            public event RetrieveEnd_event RetrieveEnd_Event;

            /// <summary>
            /// This worker's own sorted copy of the group. Its status values mark which items this
            /// worker has claimed.
            /// </summary>
            private System.Collections.Generic.List<struct_InputList> dataList { get; set; }

            /// <summary>
            /// The group key computed for each item in SendData. It is used in window messages and
            /// as the name raised in RetrieveEnd_Event.
            /// </summary>
            private string scrapModuleNum;             // 모듈 넘버링

            /// <summary>
            /// The current item's fields. The field is declared object[] but always holds a
            /// string[] through array covariance, so the casts to string[] elsewhere succeed.
            /// ThreadAbort reads it from another thread to find the item that was running.
            /// </summary>
            public object[] tmpObj;                     // struct_InputList 판별용 string 배열
            public DateTime time;
            private RemoteObject _remObject;
            /// <summary>
            /// The previous item's fields, compared with the next item's in the
            /// duplicate-credential skip.
            /// </summary>
            public object[] prevTmpObj;                                          // 이전 input 저장용 배열
            /// <summary>
            /// A copy of the previous result. It starts with no rows, so the first item is never
            /// skipped.
            /// </summary>
            private DataTable prevDt;               // 이전 결과 테이블 저장용

            public MUX_ThreadCLS(object list, RemoteObject remObject)
            {
                strLogPath = string.Format(string.Format("{0}\\MultiScrapingLog\\" + DateTime.Now.ToString("yyyyMMdd") + "\\", Util.StartAssemblyPath()));
                strLogFileName = string.Empty;
                scrapModuleNum = string.Empty;
                // Start values of 19 slots match the number of fields every item carries.
                tmpObj = new string[19];
                time = DateTime.Now;
                prevTmpObj = new string[19];
                prevDt = new DataTable();
                _remObject = remObject;
                // The cast fails unless the argument is a List<struct_InputList>; both callers
                // pass a group list.
                dataList = (System.Collections.Generic.List<struct_InputList>)list;

                // Group-level values are read from the first item. Every item in a group maps to
                // the same key, so the first item decides the branch below.
                var entProp = dataList[0].arrayInput[0].ToString();     // CB or SC
                var entCD = dataList[0].arrayInput[2].ToString();       // 그에따른 증빙코드
                var searchGubun = dataList[0].arrayInput[1].ToString(); // 개인 / 법인 / 공용 / Web / SMS / 모바일

                // 그룹핑 증빙 코드로 정렬
                DataTable dt = new DataTable();
                // The table's columns come from PARAMLIST.getList(). It must have at least 19
                // columns and contain every column named in the sort below, and no input may have
                // more fields than there are columns.
                foreach (var item in PARAMLIST.getList())
                {
                    dt.Columns.Add(item);
                }
                foreach (struct_InputList item in dataList)
                {
                    DataRow tempRow = dt.NewRow();
                    string[] Param = item.arrayInput;
                    for (int i = 0; i < Param.Length; i++)
                    {
                        tempRow[i] = Param[i];
                    }
                    dt.Rows.Add(tempRow);
                }

                // dataList is replaced here, so the list passed in is only read.
                dataList = new List<struct_InputList>();
                DataView dv = dt.DefaultView;
                // Every branch sets the same sort order and differs only in the log file name.
                // Sorting by category, code, service, query type and the credential columns puts
                // items with the same login next to each other, which the previous-result skip in
                // SendData depends on.
                if (entCD == "01" ||        // "01"  : KB STAR    
                    entCD == "19" ||        // "19"  : KB STAR
                    entCD == "002" ||       // "002" : E보안
                    entCD == "003" ||       // "003" : 스마일 클릭
                    entCD == "004" ||       // "004" : NH클릭
                    entCD == "007" ||       // "007" : 아이넷클릭
                    entCD == "011" ||       // "011" : IBK클릭
                    entCD == "020")         // "020" : KEB퍼스트원 클릭
                {
                    dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                    this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), "보안모듈");
                }
                else
                {
                    if (entCD == "12")            // 현대카드
                    {
                        dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                        this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), "현대카드");
                    }
                    else
                    {
                        switch (entProp)    // CB / SC
                        {
                            case "C":           // CB일 경우
                            case "B":
                                dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                                this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), CB구분.Name(entProp) + 서비스구분.Name(searchGubun));
                                break;
                            case "N":           // SC중 이세로 일경우
                                // Codes 71 and 75 share one log file name; other N codes are named
                                // through CB코드.Name.
                                if (entCD == "71" || entCD == "75")         // 증빙코드 71 = 이세로, 증빙코드 75 = 홈택스
                                {
                                    dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                                    this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), "이세로_홈택스");
                                    break;
                                }
                                else             // 증빙코드 73 = 기타포탈, 증빙코드 81 = 카드사 통합/고정/변동
                                {
                                    dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                                    this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), CB코드.Name(entCD));
                                    break;
                                }
                            case "E":           // 고정 / 변동 / 통합
                                dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                                this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), CB코드.Name(entCD));
                                break;
                            case "T":           // 세금계산서
                            case "G":
                            case "S":           // 샘플 ( 검증용 테이블 )
                                dv.Sort = "CB구분, CB코드, 서비스구분, 조회구분, 인증서명, 인증서 비밀번호, LogIn 아이디, LogIn 비밀번호";
                                this.strLogFileName = string.Format("MultiScraping_{0}_{1}.Log", DateTime.Now.ToString("yyyyMMdd"), CB코드.Name(entCD));
                                break;
                        }
                    }
                }

                dt = null;
                // ToTable returns the rows in the view's sort order.
                dt = dv.ToTable();

                foreach (DataRow dr in dt.Rows)
                {
                    // Fields are copied into new arrays of exactly 19 values, so later matching
                    // against _fullInputList compares contents, not references. A DBNull cell
                    // becomes an empty string.
                    string[] tempArr = { dr[0].ToString(), dr[1].ToString(), dr[2].ToString(), dr[3].ToString(), dr[4].ToString(), dr[5].ToString(), dr[6].ToString(), dr[7].ToString(), dr[8].ToString(), dr[9].ToString(), dr[10].ToString(), dr[11].ToString(), dr[12].ToString(), dr[13].ToString(), dr[14].ToString(), dr[15].ToString(), dr[16].ToString(), dr[17].ToString(), dr[18].ToString() };
                    // Each copy starts in S with a fresh timestamp; SendData changes it to P once
                    // the shared entry is claimed.
                    struct_InputList temp = new struct_InputList(tempArr, "S", DateTime.Now);
                    dataList.Add(temp);
                }
            }

            [STAThread]
            public void Start(int reTryCount)
            {
                // The lambda captures reTryCount. SetApartmentState must be called before Start,
                // and the new thread runs SendData in a single-threaded apartment.
                workThread = new Thread(() => SendData(reTryCount));
                workThread.SetApartmentState(ApartmentState.STA);
                workThread.Start();
            }

            // 조회 메서드
            private void SendData(int reTryCount)
            {

                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[멀티쓰레드 스크래핑 조회 시작]");
                string scrapName = string.Empty;

                // A null or empty list skips everything, including RetrieveEnd_Event; ThreadStop
                // still runs.
                if (dataList != null && dataList.Count > 0)
                {
                    for (int i = 0; i < dataList.Count; i++) // 그룹핑 리스트 수만큼 루프
                    {
                        System.Data.DataTable dt = new System.Data.DataTable();
                        // tmpObj points at the item's own array; ThreadAbort reads it to find the
                        // running item.
                        tmpObj = dataList[i].arrayInput; // 전체 스크래핑 리스트에 대한 배열 형변환
                        // 리모팅 파라메터 설정
                        if (tmpObj[2].ToString() == "01" ||             // KB STAR
                            tmpObj[2].ToString() == "19" ||
                            tmpObj[2].ToString() == "002" ||            // E보안
                            tmpObj[2].ToString() == "003" ||            // 스마일 클릭
                            tmpObj[2].ToString() == "004" ||            // NH클릭
                            tmpObj[2].ToString() == "007" ||            // 아이넷클릭
                            tmpObj[2].ToString() == "011" ||            // IBK클릭
                        tmpObj[2].ToString() == "020")                  // KEB퍼스트원 클릭
                        {

                            // Uses the same key mapping as ListDivision2, so scrapModuleNum equals
                            // this worker's registry name. scrapName is only sent in the window's
                            // SN message.
                            scrapModuleNum = "0000";
                            scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                        }
                        else
                        {
                            if (tmpObj[2].ToString() == "12")
                            {
                                scrapModuleNum = "1111";
                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                            }
                            else
                            {
                                switch (tmpObj[0].ToString())               // CB or SC
                                {
                                    case "C":
                                        switch (tmpObj[1].ToString())               // 개인 / 법인 / 공용
                                        {
                                            case "1":
                                                scrapModuleNum = "C_1";
                                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                break;
                                            case "2":
                                                scrapModuleNum = "C_2";
                                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                break;
                                            case "3":
                                                scrapModuleNum = "C_3";
                                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                break;
                                        }
                                        break;
                                    case "B":
                                        switch (tmpObj[1].ToString())               // Web / SMS / 모바일
                                        {
                                            case "1":
                                                scrapModuleNum = "B_1";
                                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                break;
                                            case "4":
                                                scrapModuleNum = "B_4";
                                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                break;
                                            case "5":
                                                // Service 5 with code 081 maps to B_4 here as well,
                                                // so the worker keeps the name under which it was
                                                // registered.
                                                if (tmpObj[2].ToString() == "081")              // NH는 081이 모바일
                                                {
                                                    scrapModuleNum = "B_4";
                                                    scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                    break;
                                                }
                                                scrapModuleNum = "B_5";
                                                scrapName = CB코드.Name(tmpObj[2].ToString()) + " " + 서비스구분.Name(tmpObj[1].ToString());
                                                break;
                                        }
                                        break;
                                    case "N":
                                        switch (tmpObj[2].ToString())       // 이세로 / 홈택스 / 기타포탈
                                        {
                                            case "71":
                                            case "75":
                                                scrapModuleNum = "N_71";
                                                scrapName = CB코드.Name(tmpObj[2].ToString());
                                                break;
                                            case "73":
                                                scrapModuleNum = "N_73";
                                                scrapName = CB코드.Name(tmpObj[2].ToString());
                                                break;
                                            default:
                                                scrapModuleNum = "N_ETC";
                                                scrapName = CB코드.Name(tmpObj[2].ToString());
                                                break;
                                        }
                                        break;
                                    case "E":
                                        if (tmpObj[2].ToString() == "81")               // 전체 / 고정 / 변동
                                        {
                                            scrapModuleNum = "E_81";
                                            scrapName = CB코드.Name(tmpObj[2].ToString());
                                            break;
                                        }
                                        scrapModuleNum = "E_ETC";
                                        scrapName = CB코드.Name(tmpObj[2].ToString());
                                        break;
                                    case "T":
                                        scrapModuleNum = "E_T";                         // 세금계산서
                                        scrapName = CB코드.Name(tmpObj[2].ToString());
                                        break;
                                    case "G":
                                        scrapModuleNum = "G";
                                        scrapName = CB코드.Name(tmpObj[2].ToString());
                                        break;
                                    case "S":
                                        scrapModuleNum = "S";                         // 샘플 ( 검증용 테이블 )
                                        scrapName = CB코드.Name(tmpObj[2].ToString());
                                        break;
                                }
                            }
                        }

                        // 쓰레드 시작 싱크 전체리스트(3중리스트)의 행 싱크와 코드 싱크
                        bool bStartSync = false;
                        // Claims the item. The first shared entry with equal contents and status S
                        // becomes P with a fresh timestamp, and so does this worker's copy. If
                        // none is found because the entry is already C or E, the local status
                        // stays S and the item is skipped. With duplicate inputs, each pass claims
                        // the next copy still in S.
                        for (int j = 0; j < _fullInputList.Count; j++)
                        {
                            for (int z = 0; z < _fullInputList[j].Count; z++)
                            {
                                if (listCompare(_fullInputList[j][z].arrayInput, dataList[i].arrayInput) && _fullInputList[j][z].status == "S")       // 전체 리스트의 i행과 스레드 내부 리스트 i행과 행비교
                                {
                                    _fullInputList[j][z].chageValue(_fullInputList[j], _fullInputList[j][z].arrayInput, "P", DateTime.Now, z);
                                    dataList[i].chageValue(dataList, dataList[i].arrayInput, "P", DateTime.Now, i);     // 리스트별 요청 상태값 Progress로 변경:
                                    bStartSync = true;
                                    break;
                                }
                            }
                            if (bStartSync)
                                break;
                        }

                        // 쓰레드 스타트 코드, 상태값, 서비스 조회 성공 싱크
                        if (dataList[i].status == "P")
                        {
                            #region 스크래핑 조회 시작
                            Logger.Instance.WriteLine(strLogPath + strLogFileName, "[======== 조회 시작 ========]");
                            // The plain log line prints fields 0 to 5, 7, 10 and 11, some of them
                            // through name lookups. The remaining fields appear only in the
                            // encrypted line below.
                            Logger.Instance.WriteLine(strLogPath + strLogFileName,
                                                      string.Format("[00:{0}][01:{1}][02:{2}][03:{3}][04:{4}][05:{5}][07:{6}][10:{7}][11:{8}]",
                                                          CB구분.Name(tmpObj[0].ToString()),
                                                          서비스구분.Name(tmpObj[1].ToString()),
                                                          CB코드.Name(tmpObj[2].ToString()),
                                                          조회구분.Name(tmpObj[3].ToString()),
                                                          인증서구분.Name(tmpObj[4].ToString()),
                                                          tmpObj[5].ToString(),
                                                          tmpObj[7].ToString(),
                                                          거래구분.Name(tmpObj[10].ToString()),
                                                          tmpObj[11].ToString()));
                            // Every field, empty or not, is followed by ‡, so positions survive:
                            // 19 fields always give 19 separators before encryption.
                            string forEncLog = string.Empty;
                            AES aes = new AES("YOUR_AES_KEY_16B");
                            foreach (string str in tmpObj)
                            {
                                if (string.IsNullOrEmpty(str))
                                {
                                    forEncLog += "‡";
                                }
                                else
                                {
                                    forEncLog += str + "‡";
                                }
                            }
                            // The whole joined text is encrypted with the AES helper and written
                            // inside PARAMENC:[ ].
                            forEncLog = "PARAMENC:[" + aes.EncryptText(forEncLog) + "]";
                            Logger.Instance.WriteLine(strLogPath + strLogFileName, forEncLog);

                            #region CB권한체크
                            // Locked so that the SC and PV messages from one worker stay together.
                            // SC carries _intTotal lowered by one, the remaining count: with 12
                            // inputs, the first item reported sends 11.
                            lock (_objectLock)    // 기존 쓰레드에 Remote Object 가져오기 
                            {
                                if (_remObject != null)
                                {
                                    _remObject.ReplyMessage("SC<>{\"COUNT\":\"" + (CLS_MultiScrap._intTotal -= 1) + "\"}");
                                    Thread.Sleep(10);
                                    // E:아이넷5개발 소분류 카드사광고 CB오류 미발생 수정
                                    _remObject.ReplyMessage("PV<>{\"DIVISION_NAME\":\"" + scrapModuleNum + "\"}");
                                    Thread.Sleep(10);
                                }

                            }
                            #endregion

                            System.Windows.Forms.Application.DoEvents();

                            #region 조회
                            // 조회 File Log
                            lock (_objectLock)    // 기존 쓰레드에 Remote Object 가져오기 
                            {
                                if (_remObject != null)
                                {
                                    // 전체 건수 / PROCESS 건수
                                    _remObject.ReplyMessage("PC<>{\"COUNT\":\"" + (CLS_MultiScrap._intProgress += 1) + "\"}");
                                    Thread.Sleep(10);

                                    // 카드사명
                                    _remObject.ReplyMessage("SI<>{\"DIVISION_NAME\":\"" + scrapModuleNum + "\", \"CB_CODE\":\"" + tmpObj[2].ToString() + "\"}");
                                    Thread.Sleep(10);
                                    // 검색구분
                                    _remObject.ReplyMessage("SG<>{\"DIVISION_NAME\":\"" + scrapModuleNum + "\", \"SEARCH_NAME\":\"" + 거래구분.Name(tmpObj[10].ToString()) + "\"}");
                                    Thread.Sleep(10);
                                    // 검색어
                                    _remObject.ReplyMessage("SN<>{\"DIVISION_NAME\":\"" + scrapModuleNum + "\", \"SERVICE_NAME\":\"" + scrapName + "\"}");
                                    Thread.Sleep(10);

                                }
                            }

                            // 소요시간 Start
                            Stopwatch stopWatch = new Stopwatch();
                            // Skips the query when three things hold: the previous result had
                            // rows, this item's credential fields match the previous item's, and
                            // the previous error is one of the authorization-type codes.
                            // Rows.Count is checked first, so the first item never reaches the
                            // comparisons. Example: with three sorted items sharing a login, if
                            // the first fails with a listed code, the second copies that table and
                            // the third copies the second's.
                            if (prevDt.Rows.Count > 0 && listCompareIDPW((string[])tmpObj, (string[])prevTmpObj) && prevDataResultCheck(tmpObj[0].ToString(), tmpObj[2].ToString(), prevDt))
                            {
                                // 중복증빙에서 이전조회가 CB권한에러로 실패시 동일증빙은 조회를 하지 않도록
                                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[스킵]파라미터 중복건의 이전 조회 오류 발생으로 해당 증빙 스킵 발생");
                                dt = prevDt.Copy();
                                // Renamed to exactly ERROR, so it counts as a failure and the
                                // retry check below still applies to it. The stopwatch is not
                                // started on this path, so the logged time is zero.
                                dt.TableName = "ERROR";
                            }
                            else
                            {
                                Thread.Sleep(100);                               

                                // The timing covers the first query and any retries, up to the
                                // Stop call further down.
                                stopWatch.Start();

                                // 조회 시작
                                dt = ServiceFactory.SendRetrieveDataNI_NonAuth(tmpObj);

                            }
                            System.Windows.Forms.Application.DoEvents();




                            // 조회 End
                            if (dt.TableName == "ERROR")
                            {
                                // Only a table named exactly ERROR enters the retry path, and its
                                // first cell must exist because it holds the message.
                                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[오류]" + dt.Rows[0][0]);
                                #region 오류 재시도 지정 옵션
                                // Retries up to reTryCount times, each after a three-second wait,
                                // but only while the latest result's first cell contains a listed
                                // code. Any other content, including a successful result, ends the
                                // loop. Example: with reTryCount 3 and ECE9001 every time, there
                                // are four queries and about nine seconds of waiting.
                                for (int r = 0; r < reTryCount; r++)
                                {
                                    if (dt.Rows[0][0].ToString().Contains("ECE1002") == true ||         // 서버 장애 관련    
                                     dt.Rows[0][0].ToString().Contains("ECE9001") == true ||
                                     dt.Rows[0][0].ToString().Contains("ECE9002") == true ||
                                     dt.Rows[0][0].ToString().Contains("ECE9003") == true ||
                                     dt.Rows[0][0].ToString().Contains("ECE9004") == true ||
                                     dt.Rows[0][0].ToString().Contains("ECE9005") == true ||
                                     dt.Rows[0][0].ToString().Contains("ECE9006") == true ||

                                     dt.Rows[0][0].ToString().Contains("EPE4003") == true ||         // 파라미터 API는 통과
                                     dt.Rows[0][0].ToString().Contains("EPE4006") == true ||

                                     dt.Rows[0][0].ToString().Contains("ESE5009") == true ||         // 최초 조회 API 실패 api 재조회시 2중 재조회
                                     dt.Rows[0][0].ToString().Contains("ESE5010") == true ||
                                     dt.Rows[0][0].ToString().Contains("ESE5017") == true ||
                                     dt.Rows[0][0].ToString().Contains("ESE5018") == true ||
                                     dt.Rows[0][0].ToString().Contains("ESE5024") == true ||
                                     dt.Rows[0][0].ToString().Contains("ESE5100") == true ||
                                     dt.Rows[0][0].ToString().Contains("ENE6001") == true ||
                                     dt.Rows[0][0].ToString().Contains("ECE7001") == true
                                     )
                                    {
                                        Thread.Sleep(3000);
                                        Logger.Instance.WriteLine(strLogPath + strLogFileName, string.Format("[{0}번째 오류 재시도 시작]", r + 1));
                                        // Each retry replaces dt, so the next pass checks the
                                        // newest result's first cell.
                                        dt = ServiceFactory.SendRetrieveDataNI_NonAuth(tmpObj);
                                        if (dt.TableName == "ERROR")
                                        {
                                            Logger.Instance.WriteLine(strLogPath + strLogFileName, "[오류]" + dt.Rows[0][0]);
                                        }
                                        else
                                        {
                                            if (dt.Columns.Count == 1)
                                            {
                                                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[성공]" + dt.Rows[0][0]);
                                            }
                                            else
                                            {
                                                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[성공][총 " + dt.Rows.Count + "건]");
                                            }
                                        }
                                        Logger.Instance.WriteLine(strLogPath + strLogFileName, string.Format("[{0}번째 오류 재시도 종료]", r + 1));
                                    }
                                    else
                                    {
                                        break;
                                    }

                                }
                                #endregion
                            }
                            else
                            {
                                // A one-column table is treated as a message and its first cell is
                                // logged; otherwise the row count is logged.
                                if (dt.Columns.Count == 1)
                                {
                                    Logger.Instance.WriteLine(strLogPath + strLogFileName, "[성공]" + dt.Rows[0][0]);
                                }
                                else
                                {
                                    Logger.Instance.WriteLine(strLogPath + strLogFileName, "[성공][총 " + dt.Rows.Count + "건]");
                                }
                            }


                            // 쓰레드 끝 싱크, 상태값, 서비스 조회 끝 싱크
                            lock (_objectLock)    // 기존 쓰레드에 Remote Object 가져오기 
                            {
                                if (_remObject != null)
                                {
                                    // Lowers the in-flight count once the query and any retries
                                    // have finished.
                                    _remObject.ReplyMessage("PC<>{\"COUNT\":\"" + (CLS_MultiScrap._intProgress -= 1) + "\"}");
                                    Thread.Sleep(10);
                                }
                            }                            

                            stopWatch.Stop();
                            Logger.Instance.WriteLine(strLogPath + strLogFileName, "[조회 소요시간]" + stopWatch.Elapsed.TotalSeconds.ToString() + "초");
                            Logger.Instance.WriteLine(strLogPath + strLogFileName, "[------------- 조회 종료 ------------]");
                            #endregion

                            #region 쓰레드끝
                            // Any other name becomes SUCCESS, so every queued name contains one of
                            // the two words.
                            if (!dt.TableName.Contains("ERROR") && !dt.TableName.Contains("SUCCESS"))
                            {
                                dt.TableName = "SUCCESS";
                            }
                            // Marks the first shared entry with equal contents that is still P as
                            // C, keeping its timestamp; the watchdog ignores items in C.
                            bool bEndSync = false;
                            for (int j = 0; j < _fullInputList.Count; j++)          // 전체 리스트 행 수 만큼 루프
                            {
                                for (int z = 0; z < _fullInputList[j].Count; z++)   // 현재 쓰레드 리스트 행 수 만큼 루프
                                {
                                    // 전체 리스트의 i행과 스레드 내부 리스트 i행과 행비교
                                    if (listCompare(_fullInputList[j][z].arrayInput, dataList[i].arrayInput) && _fullInputList[j][z].status == "P")
                                    {
                                        _fullInputList[j][z].chageValue(_fullInputList[j], _fullInputList[j][z].arrayInput, "C", _fullInputList[j][z].dateTime, z);
                                        bEndSync = true;
                                        break;
                                    }
                                }
                                if (bEndSync)
                                    break;
                            }
                            // Appends <> and the 19 fields joined by ∩, which is the same text as
                            // the slot name, so multiScarping can match the result to its slot.
                            dt.TableName = dt.TableName + "<>" + tmpObj[0] + "∩" + tmpObj[1] + "∩" + tmpObj[2] + "∩" + tmpObj[3] + "∩" + tmpObj[4] + "∩" + tmpObj[5] + "∩" + tmpObj[6] + "∩" + tmpObj[7] + "∩" + tmpObj[8] + "∩" + tmpObj[9] + "∩" + tmpObj[10] + "∩" + tmpObj[11] + "∩" + tmpObj[12] + "∩" + tmpObj[13] + "∩" + tmpObj[14] + "∩" + tmpObj[15] + "∩" + tmpObj[16] + "∩" + tmpObj[17] + "∩" + tmpObj[18];
                            arr_ReTable.Enqueue(dt);
                            // Kept for the skip check on the next item, together with the copy of
                            // this result.
                            prevTmpObj = (string[])tmpObj;
                            prevDt = dt.Copy();
                            // Counts by name, so skipped duplicates and exhausted retries both
                            // count as failures.
                            if (dt.TableName.Contains("ERROR"))
                            {
                                CLS_MultiScrap._intFail++;
                            }
                            else
                            {
                                CLS_MultiScrap._intSuccess++;
                            }
                            if (_remObject != null)
                            {
                                // CF sends the running success and failure totals after every
                                // item.
                                _remObject.ReplyMessage("CF<>{\"SUCCESS\":\"" + CLS_MultiScrap._intSuccess + "\", \"FAIL\":\"" + CLS_MultiScrap._intFail + "\"}");
                            }
                            System.Windows.Forms.Application.DoEvents();
                            #endregion


                            #endregion                            
                        }
                    }

                    // RC tells the window this group is done. RetrieveEnd_Event then clears the
                    // registry entry using the last computed key, which every item of the group
                    // shares.
                    if (_remObject != null)
                    {
                        _remObject.ReplyMessage("RC<>{\"CB_CODE\":\"" + scrapModuleNum + "\"}");
                    }

                    RetrieveEnd_Event(scrapModuleNum);

                }

                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[멀티쓰레드 스크래핑 조회 종료]" + Environment.NewLine);

                // ThreadStop must be the last step because it aborts the current thread.
                ThreadStop();
            }

            private void ThreadStop()
            {
                // Lowers threadConut first. Thread.Abort on the worker's own thread then raises
                // ThreadAbortException, which ends SendData here.
                threadConut--;      // 쓰레드 카운팅
                workThread.Abort();
            }

            // 쓰레드 강제 도주
            public void ThreadAbort()
            {
                // Called from the watchdog's thread. Abort raises ThreadAbortException in the
                // worker and stops its current query; the event then clears the registry flag, and
                // the count is lowered.
                workThread.Abort();
                RetrieveEnd_Event(scrapModuleNum);
                threadConut--;      // 쓰레드 카운팅
                // 그룹핑된 개별 입력값 검색 ( 조회 파라미터 리스트, 정렬된 데이터 테이블 설정 )
                for (int i = 0; i < dataList.Count; i++)
                {
                    // Finds the first shared entry equal to the item that was running and gives it
                    // a timeout result. That means lowering the progress count, setting status E,
                    // queuing an ERROR table with code ECE9100 under its key, and counting a
                    // failure. It returns after that one item.
                    for (int j = 0; j < _fullInputList.Count; j++)
                    {
                        for (int k = 0; k < _fullInputList[j].Count; k++)
                        {
                            if (listCompare(_fullInputList[j][k].arrayInput, (string[])tmpObj))
                            {
                                if (_remObject != null)
                                {
                                    _remObject.ReplyMessage("PC<>{\"COUNT\":\"" + (CLS_MultiScrap._intProgress -= 1) + "\"}");
                                }
                                // Status E keeps the watchdog from picking this item again and
                                // keeps a new worker from claiming it, since both look only for P
                                // or S.
                                _fullInputList[j][k].chageValue(_fullInputList[j], _fullInputList[j][k].arrayInput, "E", _fullInputList[j][k].dateTime, k);
                                DataTable dt = new DataTable("ERROR");
                                dt.Columns.Add("CannotCreateServiceException");
                                dt.Rows.Add();
                                dt.Rows[0][0] = "[ECE9100] 설정된 시간을 초과하는 검색입니다";
                                // The name uses the same key format as finished results, so the
                                // merge in multiScarping puts this error into the item's slot.
                                dt.TableName = "ERROR<>" + tmpObj[0] + "∩" + tmpObj[1] + "∩" + tmpObj[2] + "∩" + tmpObj[3] + "∩" + tmpObj[4] + "∩" + tmpObj[5] + "∩" + tmpObj[6] + "∩" + tmpObj[7] + "∩" + tmpObj[8] + "∩" + tmpObj[9] + "∩" + tmpObj[10] + "∩" + tmpObj[11] + "∩" + tmpObj[12] + "∩" + tmpObj[13] + "∩" + tmpObj[14] + "∩" + tmpObj[15] + "∩" + tmpObj[16] + "∩" + tmpObj[17] + "∩" + tmpObj[18];
                                arr_ReTable.Enqueue(dt);
                                CLS_MultiScrap._intFail++;
                                if (_remObject != null)
                                {
                                    _remObject.ReplyMessage("CF<>{\"SUCCESS\":\"" + CLS_MultiScrap._intSuccess + "\", \"FAIL\":\"" + CLS_MultiScrap._intFail + "\"}");
                                    Thread.Sleep(10);
                                }
                                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[시간 초과 오류]" + dt.Rows[0][0]);
                                Logger.Instance.WriteLine(strLogPath + strLogFileName, "[======== 조회 강제 종료 ========]");
                                // If no shared entry matches, nothing is queued and that item's
                                // slot stays empty.
                                return;
                            }
                        }
                    }
                }
            }

            private bool listCompare(string[] paramComp1, string[] paramComp2)
            {
                // Checks two arrays element by element after a length check. String == compares
                // values, so two null fields count as equal.
                if (paramComp1.Length != paramComp2.Length) return false;
                for (int i = 0; i < paramComp1.Length; i++)
                {
                    if (paramComp1[i] != paramComp2[i]) return false;
                }
                return true;
            }

            private bool listCompareIDPW(string[] paramComp, string[] prevParam)
            {
                // NH의 경우 0:CB구분 1:서비스구분 3:조회구분 4:인증서 구분 5:인증서 명 6:인증서 비밀 번호 7:LOGIN 아이디 8:LOGIN 비밀번호 11: 조회기간 시작 일자 14: 거래품목 건수 체크
                // 나머지는 2:증빙코드 11:조회기간
                if (paramComp.Length != prevParam.Length) return false;

                // Returns true only for the three handled cases; any other category and code
                // returns false, so the item is always queried. Example: two B items equal in
                // fields 0 to 8, 11 and 14 but different in field 12 match, so the second can be
                // skipped.
                if (paramComp[0] == "C" || paramComp[0] == "B")       // CB중 11:조회기간 체크제외, ERP별 파라미터 수집방법 점검
                {
                    if (paramComp[0].Equals(prevParam[0]) && paramComp[1].Equals(prevParam[1]) && paramComp[2].Equals(prevParam[2]) && paramComp[3].Equals(prevParam[3]) &&
                       paramComp[4].Equals(prevParam[4]) && paramComp[5].Equals(prevParam[5]) && paramComp[6].Equals(prevParam[6]) && paramComp[7].Equals(prevParam[7]) &&
                       paramComp[8].Equals(prevParam[8]) && paramComp[11].Equals(prevParam[11]) && paramComp[14].Equals(prevParam[14]))
                        return true;
                }
                else if (paramComp[2] == ("73") || paramComp[2].Equals("81"))       // SC 중 이세로, 통합일 경우 조회기간 체크 제외
                {
                    // For entity codes 73 and 81, field 11 is left out and field 15 is compared
                    // instead.
                    if (paramComp[0] == prevParam[0] && paramComp[1] == prevParam[1] && paramComp[2] == prevParam[2] && paramComp[3] == prevParam[3] &&
                       paramComp[4] == prevParam[4] && paramComp[5] == prevParam[5] && paramComp[6] == prevParam[6] && paramComp[7] == prevParam[7] &&
                       paramComp[8] == prevParam[8] && paramComp[15] == prevParam[15])
                        return true;
                }
                else if (paramComp[2] == "71")    // SC 중 이세로인 경우
                {
                    // For code 71, both field 11 and field 15 must match.
                    if (paramComp[0] == prevParam[0] && paramComp[1] == prevParam[1] && paramComp[2] == prevParam[2] && paramComp[3] == prevParam[3] &&
                       paramComp[4] == prevParam[4] && paramComp[5] == prevParam[5] && paramComp[6] == prevParam[6] && paramComp[7] == prevParam[7] &&
                       paramComp[8] == prevParam[8] && paramComp[11] == prevParam[11] && paramComp[15] == prevParam[15])
                        return true;
                }

                return false;
            }

            private bool prevDataResultCheck(string CB_Gubun, string CB_Code, DataTable dt)
            {
                // Reads the previous result's first cell; the caller checks that prevDt has a row
                // before calling.
                string errorMsg = dt.Rows[0][0].ToString();
                // Splits by category and code the same way listCompareIDPW does, and each case has
                // its own list of codes taken from ERRMSG or written as text. A single match in
                // the list is enough to return true.
                if (CB_Gubun == "C" || CB_Gubun == "B")
                {
                    if (errorMsg.Contains(ERRMSG.ECE1001) ||
                        errorMsg.Contains(ERRMSG.ECE1005) ||
                        errorMsg.Contains(ERRMSG.ECE1008) ||
                        errorMsg.Contains(ERRMSG.ECE1009) ||
                        errorMsg.Contains(ERRMSG.ECE1023) ||
                        errorMsg.Contains(ERRMSG.EIE2008) ||
                        errorMsg.Contains("EIE2024") ||
                        errorMsg.Contains(ERRMSG.EIE2030) ||
                        errorMsg.Contains(ERRMSG.EIE2018) ||
                        errorMsg.Contains(ERRMSG.EIE2047) ||
                        errorMsg.Contains(ERRMSG.EIE2048)
                        ) return true;
                }
                else
                {
                    if (CB_Code == "73" || CB_Code.Equals("81"))       // SC 중 이세로, 통합
                    {
                        // For codes 73 and 81 only four codes lead to a skip.
                        if (errorMsg.Contains(ERRMSG.ECE1001) ||
                            errorMsg.Contains(ERRMSG.ECE1005) ||
                            errorMsg.Contains(ERRMSG.ECE1008) ||
                            errorMsg.Contains(ERRMSG.ECE1009)) return true;
                    }
                    else if (CB_Code == "71")    // SC 중 이세로인 경우
                    {
                        // For code 71 a longer list applies, including two codes written as text.
                        if (errorMsg.Contains(ERRMSG.ECE1001) ||
                            errorMsg.Contains(ERRMSG.ECE1005) ||
                            errorMsg.Contains(ERRMSG.ECE1008) ||
                            errorMsg.Contains(ERRMSG.ECE1009) ||
                            errorMsg.Contains(ERRMSG.ECE1023) ||
                            errorMsg.Contains(ERRMSG.EIE2022) ||
                            errorMsg.Contains(ERRMSG.EIE2060) ||
                            errorMsg.Contains(ERRMSG.EIE2059) ||
                            errorMsg.Contains(ERRMSG.EIE2020) ||
                            errorMsg.Contains("EIE2012")) return true;
                    }
                }
                return false;
            }
        }
    }
}
