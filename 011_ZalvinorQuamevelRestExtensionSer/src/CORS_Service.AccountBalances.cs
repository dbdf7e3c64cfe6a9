/*
 * Wraps a set of accounting REST queries as extension methods on ICustomRestClientCORS and returns
 * their results as DataTables. Each call writes a "method" selector and its filters into the
 * caller's Params dictionary. It labels the request with its own name through reflection and sends
 * it with ExtensionMethods_Common.GetCommon or PostCommon. It then parses the JSON resultData into
 * a table, or returns null when there is none. The three print queries (trade list, balance sheet,
 * income statement) also reshape columns and amounts, and the last two fold mapped account codes
 * together through ConvertMappingDataTable. No method body reads restClient; it only binds the
 * extension.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Newtonsoft.Json.Linq;
using System.Data;
using Newtonsoft.Json;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// Sends query "Q61" to the scdm0102 resource with the ym_insa month and the from_ym..to_ym
        /// range, and returns the parsed rows, or null when the response has no resultData. The
        /// keys are written with the indexer, so keys of the same name already in Params are
        /// overwritten rather than rejected. The caller's dictionary keeps these keys after the
        /// call, and a null Params throws before any request is sent.
        /// </summary>
        public static DataTable GetSCDM0102_EMP_COUNT(this ICustomRestClientCORS restClient, string ym_insa, string from_ym, string to_ym, string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            // The "method" entry selects which query the shared scdm0102 resource runs; the same
            // resource serves every Q-coded method in this file.
            Params["method"] = "Q61";
            Params["ym_insa"] = ym_insa;
            Params["from_ym"] = from_ym;
            Params["to_ym"] = to_ym;
            // Reflection returns the name of the running method, so the proc label always matches
            // the public method that issued the request.
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        /// <summary>
        /// Same request and result handling as the employee count, except for selector "Q62"; the
        /// three month keys are identical.
        /// </summary>
        public static DataTable GetSCDM0102_CEO_COUNT(this ICustomRestClientCORS restClient, string ym_insa, string from_ym, string to_ym, string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            Params["method"] = "Q62";
            Params["ym_insa"] = ym_insa;
            Params["from_ym"] = from_ym;
            Params["to_ym"] = to_ym;
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        /// <summary>
        /// Selector "Q21" with an account code range (cd_acctitfr..cd_acctitto), a date range and
        /// gb_semok. Q33 and Q34 below send the same five keys and differ only in selector.
        /// </summary>
        public static DataTable GetSCDM0102_ACCTSEARCH_MR_ACCT(this ICustomRestClientCORS restClient
                                       , string cd_acctitfr
                                       , string cd_acctitto
                                       , string dt_from
                                       , string dt_to
                                       , string gb_semok
                                       , string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            Params["method"] = "Q21";
            Params["cd_acctitfr"] = cd_acctitfr;
            Params["cd_acctitto"] = cd_acctitto;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["gb_semok"] = gb_semok;
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        /// <summary>
        /// Selector "Q22" with a single account code and an extra dt_accfrom start next to
        /// dt_from/dt_to. The next method sends exactly the same keys under "Q23".
        /// </summary>
        public static DataTable GetSCDM0102_ACCTSEARCH_MR_CONTENTS_NEW_1(this ICustomRestClientCORS restClient
                                               , string cd_acctit
                                               , string dt_accfrom
                                               , string dt_from
                                               , string dt_to
                                               , string gb_semok
                                               , string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            Params["method"] = "Q22";
            Params["cd_acctit"] = cd_acctit;
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["gb_semok"] = gb_semok;
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        /// <summary>
        /// Differs from the previous method only in the selector "Q23".
        /// </summary>
        public static DataTable GetSCDM0102_ACCTSEARCH_MR_CONTENTS_NEW_2(this ICustomRestClientCORS restClient
                                            , string cd_acctit
                                            , string dt_accfrom
                                            , string dt_from
                                            , string dt_to
                                            , string gb_semok
                                            , string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            Params["method"] = "Q23";
            Params["cd_acctit"] = cd_acctit;
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["gb_semok"] = gb_semok;
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        /// <summary>
        /// Same five range keys as the Q21 account search, sent under selector "Q33".
        /// </summary>
        public static DataTable GetSCDM0102_FABK0107_MR_CHOCONTENTS(this ICustomRestClientCORS restClient
                                                , string cd_acctitfr
                                                , string cd_acctitto
                                                , string dt_from
                                                , string dt_to
                                                , string gb_semok
                                                , string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            Params["method"] = "Q33";
            Params["cd_acctitfr"] = cd_acctitfr;
            Params["cd_acctitto"] = cd_acctitto;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["gb_semok"] = gb_semok;
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        /// <summary>
        /// Same five range keys again, sent under selector "Q34".
        /// </summary>
        public static DataTable GetSCDM0102_FABK0107_MR_CONTENTS_NEW(this ICustomRestClientCORS restClient
                                                , string cd_acctitfr
                                                , string cd_acctitto
                                                , string dt_from
                                                , string dt_to
                                                , string gb_semok
                                                , string cno, Dictionary<string, object> Params)
        {
            string resource = "/smarta/cors/scdm0102/";
            Params["method"] = "Q34";
            Params["cd_acctitfr"] = cd_acctitfr;
            Params["cd_acctitto"] = cd_acctitto;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["gb_semok"] = gb_semok;
            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        #region ------------ 자료불러오기 ------------

        // 전기이월금액, 계정별원장 (통합출력 차대조표, 손익계산서)
        private static DataTable Get_AcctDT(string cno, Dictionary<string, object> Params)
        {
            // Private helper without an extension receiver. It adds only the "AcctDT" selector, so
            // the filters must already be in Params. Unlike the public queries, it does not write
            // the parsed table back to res.
            string resource = "/smarta/cors/load/get/";
            string proc = MethodBase.GetCurrentMethod().Name;

            Params["method"] = "AcctDT";

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
            }
            return dt;
        }

        // 고정자산 불러오기
        public static DataTable Get_고정자산불러오기(this ICustomRestClientCORS restClient, string gisu, string cno, Dictionary<string, object> Params)
        {
            // Uses the shared load/get resource, with the selector "고정자산" and the gisu key as its
            // only filters.
            string resource = "/smarta/cors/load/get/";
            Params["method"] = "고정자산";
            Params["gisu"] = gisu;

            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
                res.resultData = dt;
            }
            return dt;
        }

        #endregion

        #region ------------ 통합출력 ------------

        // 계정별원장 (통합출력)
        public static DataTable Get_AcctSum(this ICustomRestClientCORS restClient, string fromAcctCD, string toAcctCD, string fromDate, string toDate, string cno, Dictionary<string, object> Params)
        {
            // The range keys here are fromAcctCD/toAcctCD/fromDate/toDate, while Get_InitBalDT and
            // Get_SlipDT send the same kind of range as acct_from/acct_to and dt_accfrom/dt_accto.
            string resource = "/smarta/cors/load/get/";
            string proc = MethodBase.GetCurrentMethod().Name;

            Params["fromAcctCD"] = fromAcctCD;
            Params["toAcctCD"] = toAcctCD;
            Params["fromDate"] = fromDate;
            Params["toDate"] = toDate;
            Params["method"] = "AcctSum";

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
            }
            return dt;
        }

        // 계정별원장 상세내역 (통합출력)
        public static DataTable GetSCIU0105_MR_SELECT_DETAIL(this ICustomRestClientCORS restClient
                                    , string cno, string gisu, string cd_acctit, string cd_trade, string dt_acc_begin, string dt_acc_end, string dt_from, string dt_to, Dictionary<string, object> Params)
        {
            // Posts a trade-list request and turns its "trd_list" array into a print table with a
            // GRD level column.
            string resource = "/smarta/sabk0109/trdlist/";
            string proc = MethodBase.GetCurrentMethod().Name;

            // Params.Add throws ArgumentException when a key is already present, so the caller's
            // dictionary must not contain any of the keys added here. gb_trade starts as "N" and
            // may be flipped below.
            Params.Add("gisu", gisu);
            Params.Add("gb_semok", "0");
            Params.Add("gb_trade", "N");
            Params.Add("cd_acctits", cd_acctit);
            Params.Add("slip_dt_from", dt_acc_begin);
            Params.Add("slip_dt_to", dt_acc_end);
            Params.Add("dt_to", dt_to);
            Params.Add("dt_from", dt_from);
            // Trim throws on a null cd_trade. A blank or all-space code becomes ten zeros and sets
            // gb_trade to "Y". The indexer is used for that because the key was already added
            // above.
            if (string.IsNullOrEmpty(cd_trade.Trim()))   // 거래처코드가 없는 경우
            {
                cd_trade = "0000000000";
                Params["gb_trade"] = "Y";
            }
            // PadLeft fills to ten characters, so "123" is sent as "0000000123". Codes of ten or
            // more characters pass unchanged, and the same value is sent again below under
            // cd_trade.
            Params.Add("cd_trades", cd_trade.Trim().PadLeft(10, '0'));
            Params.Add("mn_cd", "0");
            Params.Add("cd_trdtyps", "");
            Params.Add("gb_deptemp", "1");
            Params.Add("cd_depts", "");
            Params.Add("cd_trade", cd_trade.Trim().PadLeft(10, '0'));
            Params.Add("yn_samedtrmn", "1");

            ResponseResult res = ExtensionMethods_Common.PostCommon(proc, resource, cno, Params);

            DataTable dt = null;            // 반환할 항목

            if (res.resultData != null)
            {
                // The response must be a JSON object with a "trd_list" array. A missing key leaves
                // dt null, and any cast or parse exception is swallowed, which also leaves dt
                // null.
                try
                {
                    JToken t = null;
                    JObject jo = (JObject)JsonConvert.DeserializeObject(res.resultData.ToString());
                    JArray ja = null;
                    if (jo.TryGetValue("trd_list", out t))
                    {
                        ja = (JArray)t;
                        dt = JsonConvert.DeserializeObject<DataTable>(ja.ToString());
                    }
                }
                catch (Exception)
                {
                }

                // An empty table is returned as parsed, without the column renames or GRD
                // conversion below.
                if (dt != null && dt.Rows.Count > 0)
                {
                    // Uppercasing first lets the filter and the rename find CD_LCOLOR whatever
                    // casing the server used.
                    foreach (DataColumn dc in dt.Columns)
                    {
                        dc.ColumnName = dc.ColumnName.ToUpper();
                    }
                    // Only rows with CD_LCOLOR 7, 0, 2 or 4 are kept. ToTable copies the visible
                    // rows into a new table, so the edits that follow never reach the unfiltered
                    // one.
                    dt.DefaultView.RowFilter = "CD_LCOLOR = 7 or CD_LCOLOR = 0 or CD_LCOLOR = 2 or CD_LCOLOR = 4";
                    dt = dt.DefaultView.ToTable();
                    dt.Columns["CD_LCOLOR"].ColumnName = "GRD";

                    // 출력용 데이터 변경 작업
                    foreach (DataRow row in dt.Rows)
                    {
                        // Recodes the levels: 7 becomes -1, 2 becomes 1 and 4 becomes 3, while 0
                        // is kept. The resulting 1 and 3 are the same GRD values AddSumRow writes
                        // for monthly and cumulative totals.
                        switch (row["GRD"].ToString())
                        {
                            case "7":          // 전기이월
                                row["GRD"] = -1;
                                break;
                            case "2":          // 월계
                                row["GRD"] = 1;
                                break;
                            case "4":          // 누계
                                row["GRD"] = 3;
                                break;
                            default:
                                break;
                        }
                    }

                    res.resultData = dt;
                }
            }

            return dt;
        }

        private static DataTable Get_InitBalDT(string fromAcctCD, string toAcctCD, string cno, Dictionary<string, object> Params)
        {
            // Sends the account range under acct_from/acct_to with the "InitBal" selector and
            // returns the parsed table, or null.
            string resource = "/smarta/cors/load/get/";
            string proc = MethodBase.GetCurrentMethod().Name;

            Params["acct_from"] = fromAcctCD;
            Params["acct_to"] = toAcctCD;
            Params["method"] = "InitBal";

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
            }
            return dt;
        }

        private static DataTable Get_SlipDT(string fromAcctCD, string toAcctCD, string fromDate, string toDate, string cno, Dictionary<string, object> Params)
        {
            // Same account keys as Get_InitBalDT, plus the date range under dt_accfrom/dt_accto
            // and the "Slip" selector.
            string resource = "/smarta/cors/load/get/";
            string proc = MethodBase.GetCurrentMethod().Name;

            Params["acct_from"] = fromAcctCD;
            Params["acct_to"] = toAcctCD;
            Params["dt_accfrom"] = fromDate;
            Params["dt_accto"] = toDate;
            Params["method"] = "Slip";

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Builds its own dictionary, so nothing is added to any caller's Params. The account codes
        /// are joined by GetAccts, for example {"101","102"} becomes "101,102".
        /// </summary>
        private static DataTable Get_Mapping(string[] acctits, string cno)
        {
            Dictionary<string, object> Params = new Dictionary<string, object>();
            string resource = "/smarta/cors/load/get/";
            string proc = MethodBase.GetCurrentMethod().Name;

            Params["method"] = "Mapping";
            Params["cd_acctits"] = GetAccts(acctits);

            DataTable dt = null;
            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);

            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
            }
            return dt;
        }

        /// <summary>
        /// Returns 0 for null and for text that is not a whole number, such as "12.5" or "abc",
        /// because TryParse sets its out value to 0 on failure.
        /// </summary>
        private static int ConvertInt(object d)
        {
            int result = 0;
            if (d == null) return result;
            int.TryParse(d.ToString(), out result);
            return result;
        }

        /// <summary>
        /// Returns 0 for null or unparsable text; the parse follows the current culture's number
        /// format.
        /// </summary>
        private static decimal ConvertDecimal(object d)
        {
            decimal result = 0;
            if (d == null) return result;
            decimal.TryParse(d.ToString(), out result);
            return result;
        }

        /// <summary>
        /// This is an inclusive range test: low &lt;= value &lt;= high. For example, IsBetween(5, 5, 9) is true.
        /// </summary>
        private static bool IsBetween(int value, int low, int high)
        {
            return value >= low && value <= high;
        }

        /// <summary>
        /// Joins the codes with commas and no trailing comma: {"101","102","103"} gives
        /// "101,102,103", one code gives "101" and an empty array gives "". A null array or null
        /// element throws.
        /// </summary>
        private static string GetAccts(string[] cd_acctits)
        {
            string strRet = string.Empty;
            for (int iCnt = 0; iCnt < cd_acctits.Length; iCnt++)
            {
                if (iCnt < cd_acctits.Length - 1)
                {
                    strRet += cd_acctits[iCnt].ToString() + ",";
                }
                else
                {
                    strRet += cd_acctits[iCnt].ToString();
                }
            }

            return strRet;
        }

        /// <summary>
        /// Inserts a total row at nAddIdx. nType 0 writes the monthly label with GRD 1, and any
        /// other value writes the cumulative label with GRD 3. The table must already have
        /// NM_REMARK, GRD, MN_BUNGAE_CHA and MN_BUNGAE_DAE columns. An index past the last row
        /// appends the row at the end.
        /// </summary>
        private static void AddSumRow(ref DataTable dt, double mnCha, double mnDae, int nType, int nAddIdx)
        {
            DataRow newRow = dt.NewRow();
            if (nType == 0)
            {
                newRow["NM_REMARK"] = "  [ 월           계 ]";
                newRow["GRD"] = 1;
            }
            else
            {
                newRow["NM_REMARK"] = "  [ 누           계 ]";
                newRow["GRD"] = 3;
            }

            newRow["MN_BUNGAE_CHA"] = mnCha;
            newRow["MN_BUNGAE_DAE"] = mnDae;

            dt.Rows.InsertAt(newRow, nAddIdx);
        }

        /// <summary>
        /// Both arguments are eight-digit date strings. Inserting "-" at positions 4 and 7 turns
        /// "yyyyMMdd" into "yyyy-MM-dd" for Convert.ToDateTime. Shorter strings make Insert throw,
        /// and invalid dates make the conversion throw.
        /// </summary>
        private static string GetChoRemark(string strDate, string strSearchDate)
        {
            strDate = strDate.Insert(4, "-");
            strDate = strDate.Insert(7, "-");
            strSearchDate = strSearchDate.Insert(4, "-");
            strSearchDate = strSearchDate.Insert(7, "-");
            DateTime dt1 = System.Convert.ToDateTime(strDate);
            DateTime dt2 = System.Convert.ToDateTime(strSearchDate);
            int iResult = DateTime.Compare(dt1, dt2);
            // The same date gives "전기이월". An earlier date gives "전월이월" when the search date falls
            // on day 1 and "전일이월" otherwise. A date later than the search date falls through to
            // null.
            if (iResult == 0)
            {
                return "전기이월";
            }
            else if (iResult < 0)
            {
                if (dt2.Day == 1)
                {
                    return "전월이월";  // 조회시작일이 1일이고, 기초금액으로 반환되었다면 전월이월
                }
                else if (dt2.Day > 1)
                {
                    return "전일이월";  // 조회시작일이 1일 이상이고, 기초금액으로 반환되었다면 전일이월
                }
            }
            return null;
        }

        /// <summary>
        /// Strips commas before parsing, so "1,234,500" becomes 1234500 in any culture. Null, empty
        /// and non-numeric values all become 0, which lets amount columns be summed without checks.
        /// </summary>
        private static decimal PrintStrToDecimal(object obj)
        {
            string src = (obj == null) ? "" : obj.ToString();
            if (string.IsNullOrEmpty(src)) return 0;

            decimal dst;
            if (decimal.TryParse(src.Replace(",", ""), out dst))
            {
                return dst;
            }

            return 0;
        }

        // 매핑 데이터 통합 대변경 함수
        public static DataTable ConvertMappingDataTable(string cno, DataTable srcDt, string[] summaryCols, string codeCol = "CD_ACCTIT", string nmCol = "NM_ACCTIT", string nmColFormat = "{0}")
        {
            // Collects every account code of three or more characters, padded on the right with
            // '0' to five: "101" becomes "10100", "1012" becomes "10120" and longer codes pass
            // unchanged. The HashSet drops duplicates, so each code is requested once.
            HashSet<string> searchList = new HashSet<string>();
            foreach (DataRow r in srcDt.Rows)
            {
                if (r[codeCol].ToString().Length >= 3)
                {
                    searchList.Add(r[codeCol].ToString().PadRight(5, '0'));
                }
            }
            // With no code long enough, no request is made and the table comes back untouched.
            if (searchList.Count == 0)
            {
                return srcDt;
            }

            string strAccts = "";
            foreach (string s in searchList)
            {
                strAccts += s + ",";
            }

            Dictionary<string, object> Params = new Dictionary<string, object>();

            string resource = "/smarta/cors/load/get/";
            string proc = MethodBase.GetCurrentMethod().Name;

            Params["method"] = "Mapping_WCD";
            // The trailing comma is removed, which is always possible here because the list holds
            // at least one code.
            Params["cd_acctits"] = strAccts.Remove(strAccts.Length - 1);

            DataTable dt = null;
            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);

            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());
            }
            // A failed or empty mapping response leaves the source table unchanged.
            if(dt == null)
            {
                return srcDt;
            }

            DataRow[] fRows;
            DataRow[] tRows;
            foreach (DataRow r in dt.Rows)
            {
                // Each mapping row pairs a display code SCD_ACCTIT with a code WCD_ACCTIT to fold
                // into it, and rows where both are equal are skipped. Both Select expressions
                // compare only the first three characters, so WCD "10300" matches source codes
                // "103", "10300" or "10399".
                if (r["SCD_ACCTIT"].ToString() != r["WCD_ACCTIT"].ToString())
                {
                    // 대체할 항목(WCD_ACCTIT) 검색(원천 송신 데이터셋에서 검색)
                    fRows = srcDt.Select(string.Format("substring({0}, 1, 3) = substring('{1}', 1, 3)", codeCol, r["WCD_ACCTIT"]));
                    if (fRows != null && fRows.Length > 0)
                    {
                        // 대체할곳(SCD_ACCTIT) 검색(출력 테이블에서 검색)
                        tRows = srcDt.Select(string.Format("substring({0}, 1, 3) = substring('{1}', 1, 3)", codeCol, r["SCD_ACCTIT"]));
                        // When the display account is already in the table, its values absorb the
                        // folded rows; otherwise the folded rows are relabelled as the display
                        // account.
                        if (tRows != null && tRows.Length > 0)
                        {
                            // Only the first matching row receives the sums, for each column in
                            // summaryCols. For example, a target of 500 plus source rows of 200
                            // and 50 gives 750. The source rows stay in the table with their own
                            // values.
                            DataRow tRow = tRows[0];    // 출력 테이블에 대체할곳 항목으로 데이터 취합(각 합계행으로만)
                            foreach (DataRow fRow in fRows)
                            {
                                foreach (string s in summaryCols)
                                {
                                    tRow[s] = PrintStrToDecimal(tRow[s]) + PrintStrToDecimal(fRow[s]);
                                }
                            }
                        }
                        else   // 대체할 곳이 출력 리스트에 없는 경우 출력 테이블내 대체할 항목의 계정코드, 계정명을 대체할 계정코드, 계정명으로 변경
                        {
                            // Each source row takes the display code, and its name is formatted
                            // through nmColFormat, so "    {0}" puts four spaces before the mapped
                            // NM_ACCTIT.
                            foreach (DataRow fRow in fRows)
                            {
                                fRow[codeCol] = r["SCD_ACCTIT"];
                                fRow[nmCol] = string.Format(nmColFormat, r["NM_ACCTIT"]);
                            }
                        }
                    }
                }
            }
            // The rows are changed in place and the same instance is returned, which is why
            // callers can ignore the return value.
            return srcDt;
        }
        #endregion


        #region ------------ 유틸성 다운로드 ------------
        #region ------------ 대차대조표 ------------
        // 재무제표 대차대조표(과목별)
        public static DataTable Get_대차대조표_과목별(this ICustomRestClientCORS restClient, string cno, string gisu, string acc_start_date, string acc_end_date, Dictionary<string, object> Params)
        {
            // Posts a balance-sheet print request. Params.Add throws if any of these keys is
            // already present. from_date/to_date repeat the accounting period dates.
            string resource = "/smarta/sacl0105/print/";

            Params.Add("gisu", gisu);
            Params.Add("acc_start_date", acc_start_date);
            Params.Add("acc_end_date", acc_end_date);
            Params.Add("from_date", acc_start_date);
            Params.Add("to_date", acc_end_date);
            Params.Add("bubin_gu", "0");
            Params.Add("tab_index", "0");
            Params.Add("ty_year", "0");
            Params.Add("danggi", "2");
            Params.Add("printname", "0");
            Params.Add("yn_cdacctit", "0");
            string proc = MethodBase.GetCurrentMethod().Name;

            ResponseResult res = ExtensionMethods_Common.PostCommon(proc, resource, cno, Params);

            DataTable dt = null;            // 반환할 항목

            if (res.resultData != null)
            {
                // Expects a "tables" object holding a "DataTableName" array; t is reused for the
                // inner lookup. A missing key leaves dt null, and cast or parse exceptions are
                // swallowed.
                try
                {
                    JToken t = null;
                    JObject jo = (JObject)JsonConvert.DeserializeObject(res.resultData.ToString());
                    JArray ja = null;
                    if (jo.TryGetValue("tables", out t))
                    {
                        if (((JObject)t).TryGetValue("DataTableName", out t))
                        {
                            ja = (JArray)t;
                            dt = JsonConvert.DeserializeObject<DataTable>(ja.ToString());
                        }
                    }
                }
                catch (Exception)
                {
                }

                // Unlike the trade list and income statement, an empty but parsed table still goes
                // through the reshaping below and is returned empty.
                if (dt != null)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        dc.ColumnName = dc.ColumnName.ToUpper();
                    }

                    // After uppercasing, the four CVT_ amount columns lose their prefix. The
                    // parsed table must contain all four, since a missing column makes the rename
                    // throw outside the try.
                    dt.Columns["CVT_JUNGI_RIGHT_BUNGAE"].ColumnName = "JUNGI_RIGHT_BUNGAE";
                    dt.Columns["CVT_DANGGI_RIGHT_BUNGAE"].ColumnName = "DANGGI_RIGHT_BUNGAE";
                    dt.Columns["CVT_JUNGI_LEFT_BUNGAE"].ColumnName = "JUNGI_LEFT_BUNGAE";
                    dt.Columns["CVT_DANGGI_LEFT_BUNGAE"].ColumnName = "DANGGI_LEFT_BUNGAE";
                    // These decimal columns receive one combined amount per row, chosen from the
                    // left and right amounts below.
                    dt.Columns.Add("JUNGI_BUNGAE", typeof(decimal));
                    dt.Columns.Add("DANGGI_BUNGAE", typeof(decimal));

                    // 출력용 데이터 변경 작업
                    decimal d1, d2;
                    foreach (DataRow row in dt.Rows)
                    {
                        // Text amounts are rewritten as decimals in place, so "1,500" becomes 1500
                        // and blank becomes 0 before the choice is made.
                        d1 = PrintStrToDecimal(row["JUNGI_LEFT_BUNGAE"]);
                        d2 = PrintStrToDecimal(row["JUNGI_RIGHT_BUNGAE"]);
                        row["JUNGI_LEFT_BUNGAE"] = d1;
                        row["JUNGI_RIGHT_BUNGAE"] = d2;

                        // The row["num_1"] lookup finds the uppercased NUM_1 column because
                        // DataTable column lookup falls back to a case-insensitive match. The left
                        // amount wins when it is nonzero or num_1 is "1"; otherwise the right
                        // amount is used. For example, left 0, right 1500 and num_1 "2" give 1500,
                        // and left 0 with num_1 "1" gives 0.
                        if (d1 != 0 || row["num_1"].ToString() == "1")
                        {
                            row["JUNGI_BUNGAE"] = d1;
                        }
                        else
                        {
                            row["JUNGI_BUNGAE"] = d2;
                        }

                        // The same left/right choice is applied to the current-period amounts.
                        d1 = PrintStrToDecimal(row["DANGGI_LEFT_BUNGAE"]);
                        d2 = PrintStrToDecimal(row["DANGGI_RIGHT_BUNGAE"]);
                        row["DANGGI_LEFT_BUNGAE"] = d1;
                        row["DANGGI_RIGHT_BUNGAE"] = d2;

                        if (d1 != 0 || row["num_1"].ToString() == "1")
                        {
                            row["DANGGI_BUNGAE"] = d1;
                        }
                        else
                        {
                            row["DANGGI_BUNGAE"] = d2;
                        }
                    }

                    // 계정명 통합 보정(기존 2~4자리 계정레벨, 3자리만 조회) - 손익계산서와 동일
                    string[] sums = new string[] { "JUNGI_RIGHT_BUNGAE", "DANGGI_RIGHT_BUNGAE", "JUNGI_LEFT_BUNGAE", "DANGGI_LEFT_BUNGAE", "JUNGI_BUNGAE", "DANGGI_BUNGAE" };
                    // All six amount columns are summed when codes fold together. The seven-space
                    // format indents relabelled account names in column CVT_NM_ACCTIT.
                    ConvertMappingDataTable(cno, dt, sums, "CD_ACCTIT", "CVT_NM_ACCTIT", "       {0}");

                    res.resultData = dt;
                } else
                {
                    dt = null;
                    res.resultData = null;
                }
            }
            return dt;
        }
        #endregion
        #region ------------ 손익계산서 ------------
        // 재무제표 손익계산서(과목별)
        public static DataTable Get_손익계산서_과목별(this ICustomRestClientCORS restClient, string cno, string gisu, string acc_start_date, string acc_end_date, Dictionary<string, object> Params)
        {
            // Reads the income statement with a GET request. Params.Add throws on keys already
            // present. Substring(0, 6) throws when acc_end_date is shorter than six characters;
            // otherwise end_date gets its first six characters.
            string resource = "/smarta/sacl0106/0/";
            Params.Add("ty_year", "0");
            Params.Add("acc_start_date", acc_start_date);
            Params.Add("acc_end_date", acc_end_date);
            Params.Add("end_date", acc_end_date.Substring(0, 6));
            Params.Add("ty_private", "0");
            Params.Add("ty_call", "20");
            Params.Add("ty_lang", "1");
            Params.Add("gisu", gisu);
            Params.Add("ty_semok", "0");

            string proc = MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            ResponseResult res = ExtensionMethods_Common.GetCommon(proc, resource, cno, Params, true, false, false, false);
            if (res.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(res.resultData.ToString());

                // Unlike the balance sheet, an empty table is turned into a null result.
                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        dc.ColumnName = dc.ColumnName.ToUpper();
                    }

                    // 3자리 계정과목 코드 보정
                    foreach (DataRow row in dt.Rows)
                    {
                        // Three-digit codes get "00" appended, so "401" becomes "40100", the same
                        // five-digit form ConvertMappingDataTable requests mappings with.
                        if (row["CD_ACCTIT"].ToString().Length == 3)
                        {
                            row["CD_ACCTIT"] = row["CD_ACCTIT"] + "00";
                        }
                    }

                    // 계정명 통합 보정(기존 2~4자리 계정레벨, 3자리만 조회)
                    string[] sums = new string[] { "MN_BTOTAL1", "MN_BTOTAL2", "MN_TOTAL1", "MN_TOTAL2" };
                    // The four total columns are summed when codes fold. The four-space format
                    // indents relabelled names in NM_ACCTIT.
                    ConvertMappingDataTable(cno, dt, sums, "CD_ACCTIT", "NM_ACCTIT", "    {0}");

                    res.resultData = dt;
                }
                else
                {
                    res.resultData = null;
                    dt = null;
                }
            }
            return dt;
        }
        #endregion
        #endregion
    }
}
