/*
 * Runs one data collection request through ServiceFactory.SendRetrieveDataNI and reports its
 * progress and result through StateHandler. Before the call, it hooks the form's state changes so
 * each one is forwarded as state 3. It also starts a background loop that keeps bringing windows
 * of processes named consent to the foreground, and cancels that loop as soon as the call returns
 * or throws. A table named ERROR is reported as state 2. Any other table has its headers renamed
 * to API field names and is sent as state 1 with code end. An exception goes to
 * StateHandler.Send(Exception).
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

using Melralia.BravoVex.Scraping;

namespace Melralia.SOLNONEX.SmartA
{
    /**
     * @brief 오토메이션 요청 핸들러
     * 1. 세금계산서 자료 수집 및 데이터 저장 인터페이스
     * 2. 전자신고 작성 인터페이스
     * @version 1.0
     * @date 2021-07-26
     **/
    class SendRetrieveDataNI : RequestHandler
    {
        
        /// <summary>
        /// Used by the background loop to learn which window is currently in front.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", SetLastError = true)]
        static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /// <summary>
        /// Step Code
        /// </summary>
        public string StepCode { get; set; } = String.Empty;

        /**
         * @brief 수집 및 조회 인터페이스
         * @param autoHomtaxObj 요청 파라미터
         **/
        public void DoProcess(string[] autoHomtaxObj)
        {
            // Each state change the form raises is relayed as state 3. The tuple overload of Send
            // always notifies and tags the state with code step.
            this.AutoHomtaxForm.OnStateChanged += (sender, e) =>
            {
                StateHandler.Send(3, "", true, Data("code", e.Data.cbData), Data("message", e.Data.lpData));
                // Tuple.ToString gives the text of the pair, so StepCode holds something like
                // (code, 12) rather than the bare code.
                StepCode = Data("code", e.Data.cbData).ToString();
            };

            // Stays null on the error path, which keeps the final end state from being sent there.
            DataTable dataTable = null;
            CancellationTokenSource cancel = new CancellationTokenSource();
            
            try
            {

                // Hands ServiceFactory the form's handle, or IntPtr.Zero when there is no form,
                // before the request starts.
                ServiceFactory.processHwnd = WindowHandle;
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        CancellationToken token = cancel.Token;

                        // Polls every 100 ms until cancelled. Each consent process with a main
                        // window that is not already in front gets switched to, and any exception
                        // simply ends the loop.
                        while (!token.IsCancellationRequested)
                        {

                            IntPtr activeWindowHandle = GetForegroundWindow();
                            Process[] processArray = Process.GetProcessesByName("consent");
                            if (processArray != null && processArray.Length > 0)
                            {
                                foreach (Process process in processArray)
                                {
                                    if (process.MainWindowHandle != IntPtr.Zero)
                                    {
                                        if (process.MainWindowHandle != activeWindowHandle)
                                        {
                                            SwitchToThisWindow(process.MainWindowHandle, true);
                                        }
                                    }
                                }
                            }
                            Thread.Sleep(100);
                        }
                        return;
                    }
                    catch
                    {
                        return;
                    }
                }, cancel.Token);


                // autoHomtaxObj must hold at least 19 values, passed by position. The call blocks
                // until the service returns a table, whose name is ERROR on failure.
                DataTable result = (DataTable)ServiceFactory.SendRetrieveDataNI(
                                autoHomtaxObj[0], autoHomtaxObj[1], autoHomtaxObj[2]
                              , autoHomtaxObj[3], autoHomtaxObj[4], autoHomtaxObj[5]
                              , autoHomtaxObj[6], autoHomtaxObj[7], autoHomtaxObj[8]
                              , autoHomtaxObj[9], autoHomtaxObj[10], autoHomtaxObj[11]
                              , autoHomtaxObj[12], autoHomtaxObj[13], autoHomtaxObj[14]
                              , autoHomtaxObj[15], autoHomtaxObj[16], autoHomtaxObj[17]
                              , autoHomtaxObj[18]
                              );

                // Stops the foreground loop once the blocking call is done; the catch below does
                // the same when the call throws.
                cancel.Cancel();

                // 예외 상황인 경우
                if ("ERROR".Equals(result.TableName))
                {
                    result.TableName = "data";
                    if (result.Rows.Count > 0)
                    {

                        List<Tuple<string, object>> Arr_State_Data = new List<Tuple<string, object>>();
                        // Only the first column is reported. Its name becomes code, its first-row
                        // value becomes message, and then the loop breaks.
                        foreach (DataColumn dc in result.Columns)
                        {
                            string strKEY = dc.ColumnName;
                            string strVALUE = result.Rows[0][strKEY].ToString();
                            Arr_State_Data.Add(Data("code", strKEY));
                            Arr_State_Data.Add(Data("message", strVALUE));

                            StateHandler.Send(2, "", true, Arr_State_Data.ToArray());
                            break;
                        }
                    }
                    else
                    {
                        // 경우에 따라 전송 데이터가 없을 수 있음. 2021-08-31 / 2021-09-01 각각 하루차이로 오류 발생 시
                        StateHandler.Send(2, "", true, "", result);
                    }
                }
                else
                {
                    // Renames only columns that exist, so a result missing some of these headers
                    // passes through without error.
                    Action<string, string> ChangeColumn = (prevName, newName) =>
                    {
                        if (result.Columns.Contains(prevName))
                        {
                            result.Columns[prevName].ColumnName = newName;
                        }
                    };
                    result.TableName = "data";
                    ChangeColumn("파일변환결과", "result");
                    ChangeColumn("상호", "nm_bizarea");
                    ChangeColumn("사업자등록번호", "no_biz");
                    ChangeColumn("과세년월", "ym_vat");
                    ChangeColumn("신고구분", "sq_modify");
                    ChangeColumn("신고구분상세", "fg_decl");
                    ChangeColumn("신고서종류", "fg_docu");
                    ChangeColumn("과세표준", "am_stdvat");
                    ChangeColumn("실제납부할세액", "am_vat");
                    ChangeColumn("서식명", "nm_report");
                    ChangeColumn("항목명", "nm_content");
                    ChangeColumn("오류내용", "dc_error");
                    ChangeColumn("전체건수", "cnt_total");
                    ChangeColumn("정상건수", "cnt_success");
                    ChangeColumn("오류건수", "cnt_error");

                    if (dataTable == null)
                    {
                        dataTable = result;
                    } else
                    {
                        // row 추가 시 항목명에 " 가 존재 하는 경우 문제가 생김
                        foreach (DataRow row in result.Rows)
                        {
                            // Backslash-escapes quotes in dc_error before importing each row into
                            // the collected table.
                            row["dc_error"] = row["dc_error"].ToString().Replace("\"", "\\\"");
                            dataTable.ImportRow(row);
                        }
                    }
                }

                if (dataTable != null)
                {
                    // Sends every row with code end. StateHandler.Send posts all rows but notifies
                    // with only the first when there are several.
                    StateHandler.Send(1, "", true, "end", dataTable);  
                }
            }
            catch (System.Exception e)
            {
                cancel.Cancel();
                StateHandler.Send(e);
            }
        }
    }
}
