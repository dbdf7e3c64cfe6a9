/*
 * Wraps REST endpoints as extension methods on ICustomRestClientCORS. Most methods write a
 * "method" code and query values into the caller's Params dictionary, send it with the company
 * number to ExtensionMethods_Common.GetCommon under their own method name, and return the JSON
 * string in resultData parsed into a DataTable, or null when no data came back. Params is written
 * in place, so keys set by one call stay in the dictionary for the next call that reuses it.
 * GetSessionList chains several calls: it reads the last accessed company from a header endpoint,
 * fetches that company's list, then queries every listed company in parallel through
 * GetPrivateFromF1 to fill company_type and drop companies with no answer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Reflection;
using System.Threading.Tasks;
using System.Data;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// Returns the list call's ResponseResult with resultData replaced. It becomes a DataTable
        /// of the companies whose yn_private value could be read, or null when the list response
        /// has no rows or no company_list column. It stays as received when company_list is not a
        /// non-empty table. The cno argument is overwritten before use, so the company number
        /// actually sent comes from the header call.
        /// </summary>
        public static ResponseResult GetSessionList(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/common/session/comlist/all/";
            // Holds the running method's name, "GetSessionList", which is passed to GetCommon for
            // both calls made here.
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            // Queried first with an empty company number, because the company number used for the
            // list call is read from this response.
            var Path1 = $"/common/layout/header"; //last acc는 토큰으로 못가져와서 주소는 임시로 이렇게

            // Assumes the header response holds at least one row: a null resultData throws
            // NullReferenceException at ToString, and an empty table throws
            // IndexOutOfRangeException at Rows[0].
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path1, "", Params);
            DataTable dtT = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
            // Replaces the caller's cno with last_access_company_no from the first row, so the
            // value passed in never reaches the list call.
            cno = dtT.Rows[0]["last_access_company_no"].ToString();

            // ret is reassigned, so only the list response is returned; the header response is
            // dropped once its company number has been read.
            ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);

            if (ret.resultData != null)
            {
                DataTable dt = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                // Only the first row's company_list cell is used; any further rows of the list
                // response are ignored.
                if (dt.Rows.Count > 0 && dt.Columns.Contains("company_list"))
                {
                    // The cell holds a nested table produced by the JSON parse; if it holds
                    // anything else the as cast yields null and ret.resultData keeps the response
                    // as received.
                    dt = dt.Rows[0]["company_list"] as DataTable;
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Clone copies the schema only, so dt1 starts empty with the same columns
                        // and receives only the companies kept below.
                        var dt1 = dt.Clone();
                        // Runs one GetPrivateFromF1 request per company concurrently. Rows are
                        // added to dt1 as requests finish, so dt1's row order can differ from
                        // company_list's order. An exception thrown in any iteration surfaces as
                        // an AggregateException from Parallel.For.
                        Parallel.For(0, dt.Rows.Count, i =>
                        {
                            DataRow row;
                            string tmpCno;
                            // DataTable supports concurrent reads only, and rows of dt are written
                            // further down, so reads of dt take the same lock that guards those
                            // writes and the writes to dt1.
                            lock (dt1)
                            {
                                row = dt.Rows[i];
                                tmpCno = row["company_no"].ToString();
                            }
                            // The request runs outside the lock so the per-company calls overlap;
                            // GetPrivateFromF1 does not write to Params itself, and all iterations
                            // share the one dictionary.
                            int type = restClient.GetPrivateFromF1(tmpCno, Params);
                            // -1 means no data for this company, so it is left out of dt1; e.g.
                            // with three companies where the second returns -1, dt1 ends with two
                            // rows.
                            if (type != (-1))
                            {
                                lock (dt1)
                                {
                                    // company_type is set on the source row before copying so that
                                    // ItemArray carries the new value; company_list must contain
                                    // that column or the indexer throws ArgumentException.
                                    row["company_type"] = type;
                                    // Rows.Add(object[]) builds a new row in dt1 from the values,
                                    // since a DataRow cannot belong to two tables.
                                    dt1.Rows.Add(row.ItemArray);
                                }
                            }
                        });
                        // The returned ResponseResult now carries the DataTable itself rather than
                        // the JSON string it arrived as.
                        ret.resultData = dt1;
                    }
                }
                else
                {
                    // A list response with no rows or without company_list yields a null
                    // resultData, not an empty table.
                    ret.resultData = null;
                }
            }

            return ret;
        }

        /// <summary>
        /// Queries the company info endpoint for one company and returns the integer in yn_private
        /// from the first row; e.g. "1" gives 1. Returns -1 when resultData is null or the parsed
        /// table has no rows, which GetSessionList treats as no answer. A yn_private value that is
        /// not an integer, or is out of int range, makes int.Parse throw, and a missing yn_private
        /// column makes the row indexer throw.
        /// </summary>
        private static int GetPrivateFromF1(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params) //민감도 구분을 위한 기능이라 임시로 숨김
        {
            var Path = $"/smarta/sabc0102/companyinfo/";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            DataTable dt = null;
            int result = -1;
            if (ret.resultData != null)
            {
                // The JSON text in resultData is parsed only when the response carried data;
                // otherwise dt stays null and -1 is returned.
                dt = ((Object)ret.resultData).ToString().ParseJsonToDataTable();

                if (dt != null && dt.Rows.Count > 0)
                {
                    result = int.Parse(dt.Rows[0]["yn_private"].ToString());
                }
            }

            return result;
        }

        #region 컨트롤 로드 전용
        /// <summary>
        /// 간소화 신고서 프로그램 시작시 db체크
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetCheckDB(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Unlike the table-returning calls, this returns the ResponseResult exactly as
            // GetCommon gives it, without parsing resultData and without adding a method key to
            // Params.
            var Path = $"/smarta/migrate_dept/dbchk/";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            return ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
        }

        /// <summary>
        /// 마우스 클릭시 거래처DialogForm을 로드할 때 DB에 등록된 거래처리스트를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpTrade(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // All CodeHelp lookups post to this same path and are told apart only by
            // Params["method"].
            var Path = $"/smarta/cors/load/get/";
            // The indexer overwrites any method key left from an earlier call; the new value stays
            // in the caller's dictionary after return.
            Params["method"] = "CodeHelp_Trade";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            // MethodName is this method's own name, passed to GetCommon together with the path,
            // cno and Params.
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                // A response with no data returns null; otherwise the JSON string in resultData
                // becomes the returned table.
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 마우스 클릭시 거래처HelpForm을 로드할 때 DB에 등록된 거래처리스트를 호출하는 함수.(getGeneral)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpTrade_TR(this ICustomRestClientCORS restClient, string gubun, string cd_trade, string condition, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            // All four keys are set with the indexer, so a dictionary reused from an earlier trade
            // lookup is overwritten rather than rejected.
            Params["method"] = "CodeHelp_Trade_TR";
            Params["gubun"] = gubun; //구분(전체, 매출, 매입, 고유번호)
            // Left-pads the code with zeros to ten characters, e.g. "123" becomes "0000000123"; a
            // code of ten or more characters is sent unchanged, and a null code throws
            // NullReferenceException.
            Params["cd_trade"] = cd_trade.PadLeft(10, '0'); //거래처 코드
            Params["condition"] = condition; //조회 조건

            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 마우스 클릭시 HelpForm을 로드할 때 DB에 등록된 리스트(CodeHelp_Field)를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpField(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            // Same path as the trade lookups; only the method code CodeHelp_Field differs.
            Params["method"] = "CodeHelp_Field";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 마우스 클릭시 프로젝트HelpForm을 로드할 때 DB에 등록된 프로젝트리스트를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpProject(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            // Selects the project list; path, parsing and null handling match GetCodeHelpTrade.
            Params["method"] = "CodeHelp_Project";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 마우스 클릭시 부서HelpForm을 로드할 때 DB에 등록된 부서리스트를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpDept(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            // Selects the department list with the same request shape as the other CodeHelp calls.
            Params["method"] = "CodeHelp_Dept";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }

            return result;
        }

        /// <summary>
        /// 마우스 클릭시 사원A_HelpForm을 로드할 때 DB에 등록된 사원A_리스트를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpEmp_A(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            // The code sent is CodeHelp_Emp_01, so the method code and this method's name do not
            // share a suffix.
            Params["method"] = "CodeHelp_Emp_01";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 마우스 클릭시 사원A_HelpForm을 로드할 때 DB에 등록된 사원W_리스트를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpEmp_W(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            // Sends CodeHelp_Emp_02; apart from this code the request equals GetCodeHelpEmp_A's.
            Params["method"] = "CodeHelp_Emp_02";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }


        /// <summary>
        /// 마우스 클릭시 차량HelpForm을 로드할 때 DB에 등록된 차량리스트를 호출하는 함수.
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="gisu"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetCodeHelpCar(this ICustomRestClientCORS restClient, int gisu, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/load/get/";
            Params["method"] = "CodeHelp_Car";
            // gisu is stored as a boxed int, not a string, and overwrites any gisu already in
            // Params.
            Params["gisu"] = gisu;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }

            return result;
        }
        #endregion

        #region SCDU0101

        /// <summary>
        /// (직원)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDU0101_중견(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // No method key is set, so any method value already in Params from an earlier call is
            // sent unchanged to this path.
            var Path = $"/smarta/cors/scdu0101/";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
            }
            return result;
        }
        #endregion

        #region SCDU0202

        /// <summary>
        /// 회사
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDU0202_회사(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scdu0202/";
            // SCDU0202 serves two lookups from one path, chosen by the method value 회사 or 직원.
            Params["method"] = "회사";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 직원
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDU0202_직원(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scdu0202/";
            // Overwrites method with 직원, so a dictionary just used for GetSCDU0202_회사 can be
            // passed again.
            Params["method"] = "직원";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        #endregion

        #region SCDU0205

        /// <summary>
        /// (직원)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDU0205_중견(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Delegates to GetSCDU0101_중견, so the request goes to the scdu0101 path and GetCommon
            // receives "GetSCDU0101_중견" as the method name, not this method's name.
            return restClient.GetSCDU0101_중견(cno, Params);
        }

        #endregion
        #region SCCO0121
        /// <summary>
        /// 근로소득자료 - 중도퇴사자 정보 가져오기
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0121(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Params is sent as given, with no method key added.
            var Path = $"/smarta/cors/scco0121/";
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }
        #endregion
        #region SCCO0123
        /// <summary>
        /// TAB1 시작 시 기존에 등록한 데이터 리스트 가져오기
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="grp">1기준 그룹개수(초기화에서는 1)</param>
        /// <param name="gisu">기수</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_fakeload(this ICustomRestClientCORS restClient, int grp, int gisu, string cno, Dictionary<string, object> Params)
        {
            // All SCCO0123 queries share this path and differ by the method codes Q01 to Q14 plus
            // the date, account and gubun keys each one sets.
            var Path = $"/smarta/cors/scco0123/";
            Params["method"] = "Q01";
            // grp and gisu are stored as ints and, like method, overwrite earlier values in
            // Params.
            Params["grp"] = grp;
            Params["gisu"] = gisu;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        ///  현금영수증 TAB2-1 화면 해당사항없음 클릭시
        /// (화면상명 : 영수증_일용근로_현금수취명세서_NO_30000)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_1_해당사항없음_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Dictionary.Add throws ArgumentException when the key exists, so Params must not
            // already hold method, dt_accfrom or dt_accto. A dictionary reused from another
            // SCCO0123 call is therefore rejected, whereas Q01 and Q10 to Q14 use the indexer and
            // accept it.
            Params.Add("method", "Q02");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 현금영수증 TAB2-1 수취제외대상 클릭시
        /// (화면상명 : 영수증_일용근로_현금수취명세서_NO_30000)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_1_수취제외대상_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q03 uses the same Add-based keys as Q02, so it has the same need for a dictionary
            // without these keys.
            Params.Add("method", "Q03");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }



        /// <summary>
        /// 현금영수증 TAB2-2 화면 해당사항없음 클릭시
        /// (화면상명 : 영수증_제출방법_서울_VER_NEW_2018)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_2_해당사항없음_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q04; like Q02 and Q03 it throws if any of the three keys was already added.
            Params.Add("method", "Q04");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }


        /// <summary>
        /// 현금영수증 TAB2-2 수취제외대상 클릭시
        /// (화면상명 : 영수증_제출방법_서울_VER_NEW_2018)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_2_수취제외대상_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q05; the date strings are passed through as given, without any format check here.
            Params.Add("method", "Q05");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 현금영수증 TAB2-2 매입 클릭시
        /// (화면상명 : 신용카드__서울_VER_NEW_2018)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_2_매입_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q06 is the 매입 case of TAB2-2; Q07 below is the 일반 case with identical parameters.
            Params.Add("method", "Q06");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 현금영수증 TAB2-2 일반 클릭시
        /// (화면상명 : 신용카드__서울_VER_NEW_2018)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_2_일반_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q07; the request differs from GetSCCO0123_TAB2_2_매입_NEW only in this code.
            Params.Add("method", "Q07");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 현금영수증 TAB2-3 매입 클릭시
        /// (화면상명 : 조건부_납세증명서(부가)_서울VER_서식50_NEW_(2018))
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_3_매입_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q08 and Q09 below repeat the Q06 and Q07 pair for TAB2-3, with the same Add-based
            // keys.
            Params.Add("method", "Q08");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        /// 현금영수증 TAB2-3 일반 클릭시
        /// (화면상명 : 조건부_납세증명서(부가)_서울VER_서식50_NEW_(2018))
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from">시작년월일(계약기간)</param>
        /// <param name="dt_to">마지막 년월일(계약기간)</param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB2_3_일반_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q09, the 일반 counterpart of Q08; only the method code differs.
            Params.Add("method", "Q09");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        /// <summary>
        ///  TAB3왼쪽 리스트 클릭시
        /// 전자세금계산서 매출, 매입,  근로소득자, 원 천 세 신 고 서
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="gubun">구분0[영수증] 1[증명서] 2[신고서]</param> 
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB3_LEFT_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, int gubun, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // From Q10 on, keys are set with the indexer, so Params may already contain them from
            // an earlier call, and they keep these values afterwards.
            Params["method"] = "Q10";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            // gubun is stored as an int, not a string.
            Params["gubun"] = gubun;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }


        /// <summary>
       /// 매입
       /// TAB3의 오른쪽 리스트 클릭시  
       /// 고객정보, 납세증명서(소득), 납세증명서(부), 신용카드, 소득공제신고서(사업소득자)
       /// Post
       /// </summary>
       /// <param name="restClient"></param>
       /// <param name="cno"></param>
       /// <param name="Params"></param>
       /// <returns></returns>
        public static DataTable GetSCCO0123_TAB3_RIGHT_매입_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cd_acctit, int gubun, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q11 adds the account code cd_acctit to the Q10 keys.
            Params["method"] = "Q11";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = cd_acctit;
            Params["gubun"] = gubun;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }


        /// <summary>
        /// 일반
        /// TAB3의 오른쪽 리스트 클릭시  
        /// 고객정보, 납세증명서(소득), 납세증명서(부), 신용카드, 소득공제신고서(사업소득자)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB3_RIGHT_일반_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cd_acctit, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q12 sets no gubun, so a gubun left in Params by an earlier Q10, Q11, Q13 or Q14 call
            // is still sent.
            Params["method"] = "Q12";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = cd_acctit;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }


        /// <summary>
        ///  TAB3의 오른쪽 리스트[수취제외대상] 클릭시
        /// (화면상명 : 신용카드__서울_VER_NEW_2018)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB3_RIGHT_수취제외대상_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cd_acctit, int gubun, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q13 sends the same keys as Q11; only the method code differs.
            Params["method"] = "Q13";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = cd_acctit;
            Params["gubun"] = gubun;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }


        /// <summary>
        ///  TAB3의 오른쪽 리스트[해당사항없음] 클릭시
        /// (화면상명 : 신용카드__서울_VER_NEW_2018)
        /// Post
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCCO0123_TAB3_RIGHT_해당사항없음_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cd_acctit, int gubun, string cno, Dictionary<string, object> Params)
        {
            var Path = $"/smarta/cors/scco0123/";
            // Q14 uses the same keys as Q13, so the request differs from Q13's only in this code.
            Params["method"] = "Q14";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = cd_acctit;
            Params["gubun"] = gubun;
            var MethodName = $"{MethodBase.GetCurrentMethod().Name}";
            DataTable result = null;
            var ret = ExtensionMethods_Common.GetCommon(MethodName, Path, cno, Params);
            if (ret.resultData != null)
            {
                result = ((Object)ret.resultData).ToString().ParseJsonToDataTable();
                ret.resultData = result;
            }
            return result;
        }

        #endregion
    }
}
