/*
 * Reports automation states to the server. Each state is turned into a JSON array of row objects
 * and POSTed to the state endpoint under apiMainURL, then passed to the logger as a notification
 * and a log entry. There are three Send overloads: one takes a ready table or builds a one-row
 * code/message table, one builds a row from key/value tuples, and one wraps an exception as state
 * 2. The last two both end in the first. DataTableToJsonObj does the JSON conversion on every
 * path, writing each cell as a quoted string.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    /**
     * @brief state handler 동작
     * @version 1.0
     * @date 2021-07-26
     **/
    public class StateHandler
    {
        /**
         * @brief 실행노드 스마트에이 solnonex 
         **/
        public smartaSOLNONEX smartaSOLNONEX { get; set; }

        /**
         * @brief cs node 행체
         **/
        public commonSOLNONEXObject commonSOLNONEXObject { get; set; }

        /**
         * @brief 로거
         **/
        public smartaSOLNONEXLogger smartaSOLNONEXLogger { get; set; }

        /**
         * @brief 액션 출력 폼
        **/
        public Form dummyForm { get; set; }

        /**
         * @brief state handler 생성자
         * @param smartaSOLNONEX 실행노드 - 스마트에이 solnonex
         * @param commonSOLNONEXObject cs node 객체
         * @param smartaSOLNONEXLogger 로거
         * @param dummyForm 오토메이션 결과 창
         **/
        public StateHandler(smartaSOLNONEX smartaSOLNONEX, commonSOLNONEXObject commonSOLNONEXObject, smartaSOLNONEXLogger smartaSOLNONEXLogger, Form dummyForm)
        {
            this.smartaSOLNONEX = smartaSOLNONEX;
            this.commonSOLNONEXObject = commonSOLNONEXObject;
            this.dummyForm = dummyForm;
            this.smartaSOLNONEXLogger = smartaSOLNONEXLogger;
        }

        /// <summary>
        /// IF API 컬럼 맵핑시 데이터 테이블 별도 구성 후 호출
        /// Table명 : data
        /// </summary>
        /// <param name="auto_state"></param>
        /// <param name="auto_msg"></param>
        /// <param name="yn_noti"></param>
        /// <param name="auto_code"></param>
        /// <param name="dt"></param>
        public void Send(int auto_state, string auto_msg, bool yn_noti, string auto_code = "", DataTable dt = null)
        {
            // When dt is given, auto_code and auto_msg do not reach the JSON; only dt's rows are
            // sent.
            string dr_auto_json = "";
            if (dt != null)
            {
                dr_auto_json = DataTableToJsonObj(dt);
            }
            else
            {
                DataTable dr = new DataTable("data");
                dr.Columns.AddRange(new DataColumn[]
                { new DataColumn("code", typeof(string)),
                  new DataColumn("message", typeof(string))
                });

                dr.NewRow();
                // Builds the single row [auto_code, auto_msg], so Send(1, "done", false) posts
                // [{"code":"","message":"done"}].
                dr.Rows.Add(auto_code, auto_msg);
                dr_auto_json = DataTableToJsonObj(dr);
            }

            // The state is posted with the full JSON, even when the notification below is cut down
            // to one row.
            State(auto_state, dr_auto_json);
            if (yn_noti)
            {
                // Clone copies the columns but no rows. With three result rows, Noti therefore
                // gets the JSON of row 0 only.
                if (dt != null && dt.Rows.Count > 1)
                {
                    DataTable tmp = dt.Clone();
                    tmp.Rows.Add(dt.Rows[0].ItemArray);
                    this.smartaSOLNONEXLogger.Noti(auto_state, DataTableToJsonObj(tmp), "F");
                }
                else
                {
                    this.smartaSOLNONEXLogger.Noti(auto_state, dr_auto_json, "F");
                }
            }
            // Logged on every call, whether or not yn_noti asked for a notification.
            this.smartaSOLNONEXLogger.makeLogComlist("success", dr_auto_json, auto_state.ToString(), this.commonSOLNONEXObject.companyList);
            // An extra per-company log is written only when cno_taxnum is non-empty and ty_report
            // is "1".
            if (this.commonSOLNONEXObject.cno_taxnum != "" && this.commonSOLNONEXObject.ty_report == "1")
            {
                this.smartaSOLNONEXLogger.makeLog(this.commonSOLNONEXObject.CNO, "success", dr_auto_json, auto_state.ToString(), this.commonSOLNONEXObject.ComverterComlist(), "F", default(commonSOLNONEXObject.SOLNONEXParams));
            }
        }

        /**
         * @brief state 전송
         * @param auto_state state
         * @param auto_msg 자동 메시지
         * @param yn_noti yn 알림
         * @param datas Tuple<string, object>[] 형식으로 데이터 매개변수 전달
         * @date 2021-07-26
         * @version 1.0
         **/
        public void Send(int auto_state, string autoh_msg, bool yn_noti, params Tuple<string, object>[] datas)
        {

            DataTable table = new DataTable("data");
            foreach (var item in datas)
            {

                // Each column's type follows its value's runtime type, or string for null.
                // Repeating a key makes Columns.Add throw DuplicateNameException.
                table.Columns.Add(item.Item1, item.Item2 == null ? typeof(string) : item.Item2.GetType());
            }

            DataRow dr = table.NewRow();
            foreach (var item in datas)
            {

                dr[item.Item1] = item.Item2;
            }
            table.Rows.Add(dr);

            // Always forwards with yn_noti true and code step. The message argument does not reach
            // the JSON, because a table is passed.
            Send(auto_state, autoh_msg, true, "step", table);
        }

        /**
         * @brief exception 전송
         * @param ex Exception
         * @date 2021-07-29
         * @version 1.0
         **/
        public void Send(Exception ex)
        {

            DataTable dt = new DataTable("data");
            dt.Columns.AddRange(new DataColumn[]
            { new DataColumn("code", typeof(string)),
                      new DataColumn("message", typeof(string))
                });

            dt.NewRow();
            // Only ex.Message is sent, as code error under state 2; the stack trace is not
            // included.
            dt.Rows.Add("error", ex.Message);
            Send(2, "Exception Error", true, "error", dt);
        }

        /**
         * @brief state 상태
         * @param auto_state state 상태 값
         * @date 2021-07-26
         * @version 1.0
         **/
        private void State(int auto_state, string auto_json)
        {
            string autoh_url = string.Empty;
            JObject body = new JObject();

            // Every state goes to the same endpoint. The values identifying the company, job and
            // user come from commonSOLNONEXObject.
            autoh_url = this.commonSOLNONEXObject.apiMainURL + "/common/autohomtax/state/";
            
            body.Add("cno", this.commonSOLNONEXObject.CNO);
            body.Add("key_auto", this.commonSOLNONEXObject.key_auto);
            body.Add("auto_state", auto_state);
            body.Add("auto_json", auto_json);
            body.Add("user_id", this.commonSOLNONEXObject.userID);
            body.Add("menuid", this.commonSOLNONEXObject.singoType);
            body.Add("autosubmit", this.commonSOLNONEXObject.autoSubmit);
            body.Add("cno_taxnum", this.commonSOLNONEXObject.cno_taxnum);
            body.Add("ty_report", this.commonSOLNONEXObject.ty_report);

            // Sent as a POST with the signature and token held by commonSOLNONEXObject.
            this.smartaSOLNONEX.API_REQUEST("POST", 
                                    autoh_url, 
                                    body,
                                    this.commonSOLNONEXObject.quamevelSign, 
                                    this.commonSOLNONEXObject.token);

        }

        /**
        * @brief DataTable To JsonObject String
        * @param dt : DataTable
        * @date 2020-06-16
        * @version 1.0
        **/
        public String DataTableToJsonObj(DataTable dt)
        {
            DataSet ds = new DataSet();
            // Merging copies dt into a DataSet so that it can be read as Tables[0].
            ds.Merge(dt);
            StringBuilder JsonString = new StringBuilder();
            // A table without rows yields null rather than "[]", so callers may post a null
            // auto_json.
            if (ds != null && ds.Tables[0].Rows.Count > 0)
            {
                JsonString.Append("[");
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    JsonString.Append("{");
                    for (int j = 0; j < ds.Tables[0].Columns.Count; j++)
                    {
                        if (j < ds.Tables[0].Columns.Count - 1)
                        {
                            // Every value is written as a quoted string with its quotes
                            // backslash-escaped, for example a"b becomes "a\"b". Numbers and dates
                            // lose their types.
                            JsonString.Append("\"" + ds.Tables[0].Columns[j].ColumnName.ToString() + "\":" + "\"" + ds.Tables[0].Rows[i][j].ToString().Replace("\"", "\\\"") + "\",");
                        }
                        else if (j == ds.Tables[0].Columns.Count - 1)
                        {
                            JsonString.Append("\"" + ds.Tables[0].Columns[j].ColumnName.ToString() + "\":" + "\"" + ds.Tables[0].Rows[i][j].ToString().Replace("\"", "\\\"") + "\"");
                        }
                    }
                    /*end Of String*/
                    if (i == ds.Tables[0].Rows.Count - 1)
                    {
                        JsonString.Append("}");
                    }
                    else
                    {
                        JsonString.Append("},");
                    }
                }
                JsonString.Append("]");
                return JsonString.ToString();
            }
            else
            {
                return null;
            }
        }
    }
}
