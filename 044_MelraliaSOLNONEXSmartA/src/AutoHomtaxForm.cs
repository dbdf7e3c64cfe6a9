/*
 * Runs the automatic Hometax filing step inside an invisible window. The constructor fills a
 * 19-slot string array of filing options from the shared object. OnLoad then reports a start
 * state, runs an updater and checks the certificate, copying the certificate's name, password and
 * USB drive into slots 7 to 9. It then brings the window forward and hands the array to
 * SendRetrieveDataNI. CertVerification wraps the native certificate lookup: it reports an ERROR
 * result through StateHandler as code/message pairs, or renames the result's Korean columns to
 * English ones.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using Melralia.BravoVex.Scraping;
using Melralia.BravoVex.Scraping.UpdateService;
using System.Drawing;
using System.Runtime.CompilerServices;

namespace Melralia.SOLNONEX.SmartA
{
    public class AutoHomtaxForm : Form
    {
        /// <summary>
        /// Built in the constructor from the same shared objects and handed to CertVerification and
        /// SendRetrieveDataNI, so every step of the run reports state through this one instance.
        /// </summary>
        public StateHandler StateHandler;

        #region PROPERTY
        public smartaSOLNONEX smartaSOLNONEX { get; set; }
        public commonSOLNONEXObject commonSOLNONEXObject { get; set; }
        public smartaSOLNONEXLogger smartaSOLNONEXLogger { get; set; }

        /// <summary>
        /// Owner window supplied by the caller and passed on to StateHandler; nothing in this class
        /// closes it.
        /// </summary>
        public Form dummyForm { get; set; }
        #endregion

        #region Event
        /// <summary>
        /// Raised from WndProc on the UI thread, carrying the COPYDATASTRUCT read from the
        /// message's LParam.
        /// </summary>
        public event EventHandler<StateEventArgs> OnStateChanged;
        #endregion

        #region EventArgs
        public class StateEventArgs : EventArgs
        {
            public ServiceFactory.COPYDATASTRUCT Data { get; set; }
        }
        #endregion  

        #region WIN32
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow")]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "GetWindowThreadProcessId")]
        private static extern uint GetWindowThreadProcessId(IntPtr hWnd, IntPtr ProcessId);

        [DllImport("user32.dll", EntryPoint = "AttachThreadInput")]
        private static extern bool AttachThreadInput(uint idAttach, uint idAttachTo, bool fAttach);

        [DllImport("user32.dll", EntryPoint = "BringWindowToTop", SetLastError = true)]
        private static extern bool BringWindowToTop(IntPtr hWnd);
        #endregion

        /// <summary>
        /// Positional option array shared by the certificate check, the logger and the automation
        /// step; slot meanings come only from the order in which SetAutoHomtaxObj and OnLoad fill
        /// it.
        /// </summary>
        string[] autoHomtaxObj = new string[19];
        public AutoHomtaxForm(commonSOLNONEXObject commonSOLNONEXObject, smartaSOLNONEX smartaSOLNONEX, smartaSOLNONEXLogger smartaSOLNONEXLogger, Form dummyForm,string selectPath)
        {
            this.smartaSOLNONEX = smartaSOLNONEX;
            this.commonSOLNONEXObject = commonSOLNONEXObject;
            this.smartaSOLNONEXLogger = smartaSOLNONEXLogger;
            this.dummyForm = dummyForm;
            this.StateHandler = new StateHandler(smartaSOLNONEX, commonSOLNONEXObject, smartaSOLNONEXLogger, dummyForm);

            SetStyle(ControlStyles.AllPaintingInWmPaint, true);//엘리먼트 창이 모두 그려지는 시간을 활성창을 그려지는 시간으로 조절함
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // Borderless, zero-sized, fully transparent and hidden from the taskbar, so the form
            // stays invisible until OnLoad resizes it, and even then it remains at opacity 0.
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            Opacity = 0;
            Size = new Size(0, 0);
            // Size is still 0x0 here, so this is exactly the primary screen's centre; for a
            // 1920x1080 screen it gives (960, 540).
            Location = new Point((Screen.PrimaryScreen.Bounds.Width / 2) - (Size.Width / 2), (Screen.PrimaryScreen.Bounds.Height / 2) - (Size.Height / 2));
            StartPosition = FormStartPosition.CenterScreen;
            BackColor = Color.Transparent;

            // Runs last because it reads commonSOLNONEXObject, which is assigned above.
            SetAutoHomtaxObj(selectPath);
        }

        protected override void OnLoad(EventArgs e)
        {
            try
            {
                // Sent before the updater and certificate check, so listeners see the run start
                // even when those steps fail.
                StateHandler.Send(3, "자동신고 시작", true, "start", null);

                DSMUpdater dsmUpdater = new DSMUpdater();
                dsmUpdater.Update();

                // 인증서확인
                CertVerification certVerification = new CertVerification { StateHandler = StateHandler };
                // A null result means the certificate error has already been reported, so the form
                // just closes without running the automation.
                DataTable dataTable = certVerification.DoProcess(autoHomtaxObj);
                if (dataTable == null)
                {
                    Close();
                    return;
                }
                // Only the first row is read, and these names exist only because
                // CertVerification.DoProcess renamed the columns.
                autoHomtaxObj[7] = dataTable.Rows[0]["name"].ToString();
                autoHomtaxObj[8] = dataTable.Rows[0]["password"].ToString();
                autoHomtaxObj[9] = dataTable.Rows[0]["usbdrive"].ToString();

                // The logger receives the same array reference, so it also sees the certificate
                // values written just above.
                smartaSOLNONEXLogger.autoHomtaxObj = autoHomtaxObj;

                // Reached only after a successful certificate check, so Load subscribers do not
                // run when the check fails.
                base.OnLoad(e);

                // Covers the working area of the screen under the cursor (the taskbar excluded)
                // while staying at opacity 0.
                Screen screen = Screen.FromPoint(Cursor.Position);
                Location = screen.WorkingArea.Location;
                Size = screen.WorkingArea.Size;

                // Windows lets a thread raise a window only under foreground rules; attaching this
                // thread's input to the foreground window's thread lets BringWindowToTop take
                // effect, and the attachment is then released. Both variables hold thread ids,
                // which is what GetWindowThreadProcessId returns.
                IntPtr fore = GetForegroundWindow();
                if (fore != Handle && fore != IntPtr.Zero)
                {
                    var foreProccess = GetWindowThreadProcessId(fore, IntPtr.Zero);
                    var currentProccess = GetWindowThreadProcessId(Handle, IntPtr.Zero);
                    // Skipped when both windows share one thread, or when the attach call fails.
                    if (currentProccess != foreProccess && AttachThreadInput(currentProccess, foreProccess, true))
                    {
                        BringWindowToTop(Handle);
                        AttachThreadInput(currentProccess, foreProccess, false);
                    }
                }

                //홈텍스 자동화 실행
                SendRetrieveDataNI sendRetrieveDataNI = new SendRetrieveDataNI { AutoHomtaxForm = this, StateHandler = StateHandler };
                // Runs synchronously inside OnLoad, and the finally block closes the form once it
                // returns.
                sendRetrieveDataNI.DoProcess(autoHomtaxObj);

                return;
            }
            catch (Exception ex)
            {
                // Reports the exception through StateHandler instead of letting it escape the Load
                // handler.
                StateHandler.Send(ex);
                Close();
            }
            finally
            {
                // Runs on every exit path, including the early return after a failed certificate
                // check.
                Close();
            }
        }

        protected override void WndProc(ref Message m)
        {
            // Only this message number is decoded; every message, this one included, still goes on
            // to base.WndProc.
            if (m.Msg == 1124)
            {
                object wParam = m.GetLParam(typeof(ServiceFactory.COPYDATASTRUCT));
                OnStateChanged?.Invoke(this, new StateEventArgs() { Data = (ServiceFactory.COPYDATASTRUCT)wParam });
            }
            base.WndProc(ref m);
        }

        /// <summary>
        /// Posts the company number, company code, cno_taxnum and ty_report to the common
        /// certverification endpoint and returns the raw response string from API_REQUEST.
        /// </summary>
        private string CertVerification()
        {
            string result = string.Empty;
            string url = string.Empty;
            JObject JsonData = new JObject();

            url = this.commonSOLNONEXObject.apiMainURL + "/common/autohomtax/certverification/";
            JsonData.Add("cno", commonSOLNONEXObject.CNO);
            JsonData.Add("company_code", commonSOLNONEXObject.CCODE);
            JsonData.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
            JsonData.Add("ty_report", commonSOLNONEXObject.ty_report);
            return smartaSOLNONEX.API_REQUEST("POST", url, JsonData, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }

        private void SetAutoHomtaxObj(string selectPath)
        {
            autoHomtaxObj[0] = "N"; //인증서 공백으로 조회여부 [Y:예 N: 아니오]
            autoHomtaxObj[1] = "7";//[1:공인인증서 2:금융인증서 3:은행) windows팝업창, 4:지문http, 5: 민간인증] LibraryContants.cs
            autoHomtaxObj[2] = "75";//인증서 구분 [75:55만구분자 76:신,구 공용]
            autoHomtaxObj[3] = commonSOLNONEXObject.ty_report.ToString();//[1, 2, 3, 4] 1:정상 2:수정 3:기한후 정기, 4:기한후 수정
            autoHomtaxObj[4] = "1";
            autoHomtaxObj[5] = commonSOLNONEXObject.id_homtax.ToString();
            autoHomtaxObj[6] = commonSOLNONEXObject.pw_homtax.ToString();
            autoHomtaxObj[7] = ""; //name
            autoHomtaxObj[8] = ""; //password
            autoHomtaxObj[9] = ""; //usbdrive
            // The comparison ignores case: "savq0101" also gives "760", and every other singoType
            // gives "776".
            autoHomtaxObj[10] = commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101" ? "760" : "776"; //760: 표준재무제표, 776: 법인세조정계산서
            autoHomtaxObj[11] = "";
            autoHomtaxObj[12] = "";
            autoHomtaxObj[13] = "";
            autoHomtaxObj[14] = commonSOLNONEXObject.form_singo;
            autoHomtaxObj[15] = "";
            //---path---
            autoHomtaxObj[16] = selectPath;
            autoHomtaxObj[17] = commonSOLNONEXObject.passWord.ToString();
            // Only autoSubmit "2" gives "Y"; "1", "0" or any other value gives "N".
            autoHomtaxObj[18] = commonSOLNONEXObject.autoSubmit.ToString() == "2" ? "Y" : "N";            
        }

        /// <summary>
        /// Appends a timestamped line to a per-day file under the current directory's SOLNONEX_Log
        /// folder. Any I/O error is swallowed, so logging never interrupts the caller.
        /// </summary>
        public void LogWrite(string str)
        {
            // Path depends on Environment.CurrentDirectory at call time, and the name uses today's
            // date as yyyyMMdd, so each calendar day gets its own file.
            string date = Environment.CurrentDirectory + @"\SOLNONEX_Log\Log_" + DateTime.Today.ToString("yyyyMMdd") + ".log";
            string message = null;

            string folder = Environment.CurrentDirectory + @"\SOLNONEX_Log";

            DirectoryInfo di = new DirectoryInfo(folder);
            FileInfo file = new FileInfo(date);

            try
            {
                if (!di.Exists)
                {
                    System.IO.Directory.CreateDirectory(folder);
                }

                // A missing file is created by the StreamWriter and an existing one is appended
                // to; both branches write the same "[time] text" line.
                if (!(file.Exists))
                {
                    using (System.IO.StreamWriter sw = new System.IO.StreamWriter(date))
                    {
                        message = string.Format("[{0}] {1}", DateTime.Now, str);
                        sw.WriteLine(message);
                        sw.Close();
                    }
                }
                else
                {
                    using (System.IO.StreamWriter sw = System.IO.File.AppendText(date))
                    {
                        message = string.Format("[{0}] {1}", DateTime.Now, str);
                        sw.WriteLine(message);
                        sw.Close();
                    }
                }
            }
            catch (System.Exception e)
            {

            }
        }
    }

    /// <summary>
    /// Runs the native certificate lookup and reshapes its result into a table named "data" with
    /// English column names, or reports the error and returns null.
    /// </summary>
    internal class CertVerification : RequestHandler
    {
        public DataTable DoProcess(string[] autoHomtaxObj)
        {
            DataTable certResult = null;
            try
            {
                // Sets a static handle on ServiceFactory before the lookup, so the handler's
                // window is the one the certificate step uses.
                ServiceFactory.processHwnd = WindowHandle;
                certResult = EseroCertification.CertVerification(true, "", false, true, "1");
                // A table named "ERROR" marks a failed lookup.
                if ("ERROR".Equals(certResult.TableName))
                {
                    certResult.TableName = "data";
                    if (certResult.Rows.Count > 0)
                    {
                        // Each column of the first row becomes two tuples; for example, a column X
                        // holding Y yields ("code", X) and ("message", Y).
                        var dummy = new List<Tuple<string, object>>();
                        foreach (DataColumn dc in certResult.Columns)
                        {
                            string key = dc.ColumnName;
                            string value = certResult.Rows[0][key].ToString();
                            dummy.Add(Data("code", key));
                            dummy.Add(Data("message", value));
                        }
                        certResult = TupleToDataTale(dummy);
                    }

                    // Reports state 2 together with the reshaped table, then returns null so the
                    // caller closes without proceeding.
                    StateHandler.Send(2, "인증서 Error", true, "error", certResult);
                    return null;
                }

                // Renames a column only if it exists; a missing column is left absent and keeps no
                // English name.
                Action<string, string> columnRename = (prevName, newName) =>
                {
                    if (certResult.Columns.Contains(prevName))
                    {
                        certResult.Columns[prevName].ColumnName = newName;
                    }
                };

                certResult.TableName = "data";
                columnRename("인증서명", "name");
                columnRename("인증서비밀번호", "password");
                columnRename("인증서구분", "type");
                columnRename("USB드라이브", "usbdrive");
                columnRename("인증서폴더명", "folder");

                // Only this certificate type is converted, to "1"; every other type value is kept
                // as returned.
                if ("공인인증서".Equals(certResult.Rows[0]["type"].ToString()))
                {
                    certResult.Rows[0]["type"] = "1";
                }
            }
            catch (System.Exception ex)
            {
                // Failures are reported through StateHandler rather than rethrown.
                StateHandler.Send(ex);
            }

            return certResult;
        }
    }
}
