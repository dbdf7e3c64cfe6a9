/*
 * Runs a collection or lookup request and reports any error it returns. DoProcess passes this
 * handler's window handle and 19 request values to ServiceFactory.SendRetrieveData and treats the
 * result as a DataTable. It then brings any Internet Explorer window showing the Hometax site to
 * the front. A table named "ERROR" has its first column and first-row value sent through
 * StateHandler, and every result table ends up named "data".
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Runtime.InteropServices;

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
    class SendRetrieveData : RequestHandler
    {

        /// <summary>
        /// Gives the window currently in front, so a browser window already there is not switched
        /// again.
        /// </summary>
        [DllImport("user32.dll")]
        static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Activates the given window; true asks for Alt+Tab-style switching.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern void SwitchToThisWindow(IntPtr hWnd, bool fAltTab);

        /**
         * @brief 수집 및 조회 인터페이스
         * @param autoHomtaxObj 요청 파라미터
         **/
        public void DoProcess(string[] autoHomtaxObj)
        {
            try
            {

                DataTable result;


                // Set before the call so the factory holds this handler's window handle while the
                // request runs.
                ServiceFactory.processHwnd = WindowHandle;
                // Reads indexes 0 through 18, so the array needs at least 19 entries; fewer throw
                // and fall into the catch below.
                result = (DataTable)ServiceFactory.SendRetrieveData(
                                autoHomtaxObj[0], autoHomtaxObj[1], autoHomtaxObj[2]
                              , autoHomtaxObj[3], autoHomtaxObj[4], autoHomtaxObj[5]
                              , autoHomtaxObj[6], autoHomtaxObj[7], autoHomtaxObj[8]
                              , autoHomtaxObj[9], autoHomtaxObj[10], autoHomtaxObj[11]
                              , autoHomtaxObj[12], autoHomtaxObj[13], autoHomtaxObj[14]
                              , autoHomtaxObj[15], autoHomtaxObj[16], autoHomtaxObj[17]
                              , autoHomtaxObj[18]
                              );
                IntPtr activeWindowHandle = GetForegroundWindow();
                Process[] processArray = Process.GetProcessesByName("iexplore");
                if (processArray != null && processArray.Length > 0)
                {
                    foreach (Process process in processArray)
                    {
                        // With a null title the null-conditional yields null, the comparison is
                        // false and the process is skipped.
                        if (process.MainWindowTitle?.IndexOf("국세청 홈택스") >= 0)
                        {
                            if (process.MainWindowHandle != IntPtr.Zero)
                            {
                                // Only windows not already in front are switched to.
                                if (process.MainWindowHandle != activeWindowHandle)
                                {
                                    SwitchToThisWindow(process.MainWindowHandle, true);
                                }
                            }
                        }
                    }
                }

                // 예외 상황인 경우
                if ("ERROR".Equals(result.TableName))
                {
                    result.TableName = "data";
                    if (result.Rows.Count > 0)
                    {
                        
                        List<Tuple<string, object>> Arr_State_Data = new List<Tuple<string, object>>();
                        // The break after the first column means only one code/message pair is
                        // sent: e.g. column "E01" with first-row value "fail" gives code "E01",
                        // message "fail".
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
                }
                else
                {
                    // Both branches leave the table named "data".
                    result.TableName = "data";
                }
            }
            catch (System.Exception)
            {
            }

        }
    }
}
