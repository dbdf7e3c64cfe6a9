/*
 * Sends electronic tax invoice requests to a REST backend through ExtensionMethods_Common, and
 * each public endpoint method first adds the company code that GetCcode reads from the
 * company-info endpoint. SendTax is the one method that needs a signing certificate. It runs
 * TsTest, which drives the TSToolkit COM object through a certificate selection dialog and a
 * business-number check, and caches the results in the static certDic and certcno. SendTax then
 * attaches that cache as CERT_INFO and flattens its DataTable parameters before posting. ChargeWnd
 * gets the available points (TotPoint) and the service list (ServiceList, parsed by SetETIResult),
 * then shows ETI_ChargeDlg. TsToolkit checks whether the COM control can be created and offers to
 * run an installer when it cannot.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Newtonsoft.Json;
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Diagnostics;
using System.Windows.Forms;


namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    /// <summary>
    /// All members are static, so the certificate cache below is shared by every caller in the
    /// process, whatever restClient or cno they pass.
    /// </summary>
    public static class ETI_Service
    {
        /// <summary>
        /// Certificate material cached by TsTest, always filled with the same twelve keys that
        /// SendTax copies into CERT_INFO. It is replaced only after a fully successful TsTest, so a
        /// failed attempt leaves the previous certificate in place.
        /// </summary>
        public static Dictionary<string, string> certDic = new Dictionary<string, string>();
        /// <summary>
        /// The cno whose certificate is currently held in certDic. SendTax compares it with the
        /// incoming cno to decide whether TsTest must run again.
        /// </summary>
        private static string certcno = "";

        /// <summary>
        /// Returns company_reg_no from the first row of the company-info response for cno, or an
        /// empty string when there is no data or no rows. TsTest compares this value against the
        /// selected certificate, so an empty result makes certificate loading fail.
        /// </summary>
        private static string GetNoBiz(string cno)
        {
            //#0 URL
            string url = "/common/user/companyinfo";

            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // No request parameters are added; the company is identified only by the cno passed to
            // GetCommon.
            Dictionary<string, object> Params = new Dictionary<string, object>();
            //#3 Result
            ResponseResult r = ExtensionMethods_Common.GetCommon(metod_name, url, cno, Params, true, false, true, false, true);

            string result = "";
            // A null resultData skips parsing and returns the empty string set just above, rather
            // than throwing.
            if (r.resultData != null)
            {
                // A null column filter passes all response columns into the table, so
                // company_reg_no must exist in the response or the indexer below throws.
                System.Data.DataTable dt = ExtensionMethods_Common.ParseJsonToDataTable(r.resultData.ToString(), null);
                if (dt.Rows.Count > 0)
                {
                    result = dt.Rows[0]["company_reg_no"].ToString();
                }
            }
            return result;
        }
        //코드 가져오기
        private static string GetCcode(string cno)
        {
            //#0 URL
            string url = "/common/user/companyinfo";

            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#2 common
            Dictionary<string, object> Params = new Dictionary<string, object>();

            //#3 Result
            ResponseResult r = ExtensionMethods_Common.GetCommon(metod_name, url, cno, Params, true, false, false, false, true);

            // Like GetNoBiz, this yields an empty string when no company row is returned. Every
            // public endpoint method stores the value as ccode, so each of those calls makes one
            // extra company-info request before its own.
            string result = "";
            if (r.resultData != null)
            {
                System.Data.DataTable dt = ExtensionMethods_Common.ParseJsonToDataTable(r.resultData.ToString(), null);
                if (dt.Rows.Count > 0)
                {
                    result = dt.Rows[0]["company_code"].ToString();
                }
            }

            return result;
        }
        /// <summary>
        /// Posts a tax invoice to /invoice/sendTax. When YN_TURN is "Y" it first makes sure a
        /// certificate for cno is cached and attaches it as CERT_INFO. It then turns the known
        /// DataTable parameters into single-row dictionaries and adds ccode. If certificate loading
        /// fails, it returns early with a JSON error body and never contacts the invoice endpoint.
        /// </summary>
        public static ResponseResult SendTax(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            ResponseResult r = new ResponseResult();

            // Defaults to "Y", so a call without TB_TAX, or with a TB_TAX that has no YN_TURN
            // column, still requires a certificate.
            string turn = "Y";

            foreach (KeyValuePair<string, object> pkv in Params)
            {
                if (pkv.Key == "TB_TAX")
                {
                    // TB_TAX must be a DataTable with at least one row; only row 0 is read here
                    // and in the flattening loop below.
                    DataTable dt = (DataTable)pkv.Value;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (pkv.Key == "TB_TAX" && dc.ColumnName == "YN_TURN")
                        {
                            turn = dt.Rows[0][dc.ColumnName].ToString();
                            break;
                        }
                    }
                }
            }

            // The comparison is exact and case-sensitive: "N", "y" or an empty value all skip the
            // certificate step and send no CERT_INFO.
            if (turn.Equals("Y"))
            {
                // Reloads the certificate when nothing is cached, when the company differs, or
                // when certDic is empty. Example: calls for cno A, A, then B run TsTest on the
                // first and third calls; the second call reuses the cached certificate, and the
                // third replaces it with B's.
                if (string.IsNullOrEmpty(certcno) || certcno != cno || certDic.Count == 0)
                {
                    Dictionary<string, string> result_dic = new Dictionary<string, string>(); ;

                    // TsTest opens the certificate selection dialog, so this call blocks until the
                    // user picks a certificate or cancels. Its exceptions are not caught here and
                    // reach the caller.
                    if (!TsTest(cno, out result_dic))
                    {
                        // The failure path still reports resultCode "200". The actual failure is
                        // carried in the resultData JSON as RESULT 10000, with TsTest's message as
                        // RESULT_MSG.
                        r.resultCode = "200";
                        r.resultMsg = result_dic["result_MSG"].ToString();
                        string msg = "{\"RESULT\": \"10000\",\"RESULT_MSG\":" + '"' + r.resultMsg + '"' + "}";
                        object resultData = msg;
                        r.resultData = resultData;
                        return r;
                    }
                }

                //인증서 테이블을 만들어..
                DataTable dt_cert = new DataTable();
                // These column names match the certDic keys one for one, so the row below copies
                // the cache key by key into a single-row table.
                dt_cert.Columns.AddRange(new DataColumn[] { new DataColumn("SIGN_CERT"), new DataColumn("SIGN_KEY"), new DataColumn("KM_CERT") ,
                    new DataColumn("KM_KEY"), new DataColumn("CERT_NM"), new DataColumn("CERT_USER") , new DataColumn("CERT_ORG") , new DataColumn("YMD_START") ,
                    new DataColumn("YMD_EXPIRE"), new DataColumn("CERT_PRIVATE"), new DataColumn("CERT_VALUE"), new DataColumn("R_VALUE") });

                // Every certDic key read here is added together by TsTest, so a successful load
                // guarantees that each lookup finds its key.
                DataRow dr_cert = dt_cert.NewRow();
                dr_cert["SIGN_CERT"] = certDic["SIGN_CERT"];
                dr_cert["SIGN_KEY"] = certDic["SIGN_KEY"];
                dr_cert["KM_CERT"] = certDic["KM_CERT"];
                dr_cert["KM_KEY"] = certDic["KM_KEY"];
                dr_cert["CERT_NM"] = certDic["CERT_NM"];
                dr_cert["CERT_USER"] = certDic["CERT_USER"];
                dr_cert["CERT_ORG"] = certDic["CERT_ORG"];
                dr_cert["YMD_START"] = certDic["YMD_START"];
                dr_cert["YMD_EXPIRE"] = certDic["YMD_EXPIRE"];
                dr_cert["CERT_PRIVATE"] = certDic["CERT_PRIVATE"];
                dr_cert["CERT_VALUE"] = certDic["CERT_VALUE"];
                dr_cert["R_VALUE"] = certDic["R_VALUE"];
                dt_cert.Rows.Add(dr_cert);

                // The certificate goes into a copy, so the caller's Params stay as they were
                // and a CERT_INFO the caller put there is replaced.
                Params = new Dictionary<string, object>(Params);
                Params["CERT_INFO"] = dt_cert;
            }

            // Builds the request body. Values under TB_TAX, TB_FX, TB_FILE_ATTACH, TB_SERVICE and
            // CERT_INFO must be DataTables and are reduced to a column-name to value dictionary
            // from row 0; every other key is copied unchanged. Example: a TB_FX table with 3 rows
            // sends only its first row.
            Dictionary<string, object> Params2 = new Dictionary<string, object>();
            foreach (KeyValuePair<string, object> kvp in Params)
            {
                if (kvp.Key == "TB_TAX" || kvp.Key == "TB_FX" || kvp.Key == "TB_FILE_ATTACH" || kvp.Key == "TB_SERVICE" || kvp.Key == "CERT_INFO")
                {
                    var pDic = new Dictionary<string, object>();

                    // A non-DataTable value under one of these keys throws InvalidCastException,
                    // and an empty table throws when row 0 is read.
                    DataTable dt = (DataTable)kvp.Value;
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (kvp.Key == "TB_TAX" && dc.ColumnName == "YN_TURN")
                        {
                            turn = dt.Rows[0][dc.ColumnName].ToString();
                        }
                        pDic[dc.ColumnName] = dt.Rows[0][dc.ColumnName];
                    }
                    Params2[kvp.Key] = pDic;
                }
                else
                {
                    Params2[kvp.Key] = kvp.Value;
                }
            }

            // Set after flattening, so it overrides any ccode the caller put in Params.
            Params2["ccode"] = GetCcode(cno);

            //#0 URL
            string url = "/invoice/sendTax";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params2, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            // Returns PostCommon's result directly; SendTax does not interpret it.
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 첨부파일
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult SendTaxFile(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Unlike SendTax, this and the methods below write ccode straight into the caller's
            // dictionary. A reused Params therefore keeps the ccode after the call.
            Params["ccode"] = GetCcode(cno);

            //#0 URL
            string url = "/invoice/taxAttachFile";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.MULTIPART, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// Chooses the endpoint in SearchTax. Normal and any value not listed in the switch both
        /// fall to /invoice/searchTax.
        /// </summary>
        public enum SearchTypeEnum
        {
            Normal = 0,
            PK,
            List,
            Custom,
            Vat
        }

        /// <summary>
        /// 전자세금 계산서 조회
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <param name="st"></param>
        /// <returns></returns>
        public static ResponseResult SearchTax(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params, SearchTypeEnum st = SearchTypeEnum.Normal)
        {
            // Adds ccode, then sends the caller's Params unchanged to the endpoint selected by st.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "";
            switch (st)
            {
                case SearchTypeEnum.PK:
                    url = "/invoice/searchTaxPk";
                    break;
                case SearchTypeEnum.List:
                    url = "/invoice/searchTaxAccountList";
                    break;
                case SearchTypeEnum.Custom:
                    url = "/invoice/getTaxAccountListByCustomer";
                    break;
                case SearchTypeEnum.Vat:
                    url = "/invoice/searchTaxVatList";
                    break;
                // Covers SearchTypeEnum.Normal, the default argument, and any undefined enum value
                // cast from an integer.
                default:
                    url = "/invoice/searchTax";
                    break;
            }

            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 포인트 조회
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetPoint(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Returns the raw point response. TotPoint posts to the same endpoint but takes cno
            // from Params and converts the result to a DataTable.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/getPoint";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 서비스 조회
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetSendService(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Same endpoint as ServiceList, but this version returns the unparsed response and
            // needs the company code added.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/getSendService";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 메일발행
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult SendMail(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Like the other query methods, sends the caller's Params plus ccode as JSON and
            // returns PostCommon's result as it is.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/sendMail";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 취소
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult CancelTax(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Cancellation goes through the same single call pattern; any cancellation keys must
            // already be in Params.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/cancelTax";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 IP 조회
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetUserSetting(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Posts to /invoice/getUserSetting with the caller's Params plus ccode.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/getUserSetting";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 거래처조회
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult SearchCustomList(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Posts to /invoice/getCustomerList; ccode is the only parameter added here.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/getCustomerList";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 분개맵 코드 조회
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult SearchJournalizeChart(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Posts to /invoice/journalizeChart with Params plus ccode.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/journalizeChart";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 거래명세서
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult SendTrans(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Posts the caller's Params plus ccode to /invoice/sendTrans. Unlike SendTax, it adds
            // no certificate and does no DataTable flattening.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/sendTrans";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }

        /// <summary>
        /// 전자세금 계산서 첨부파일
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult SendTransFile(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Posts to the same /invoice/taxAttachFile endpoint as SendTaxFile, also as multipart.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/taxAttachFile";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.MULTIPART, false, false, false, true, null);
            return r;
        }


        /// <summary>
        /// Turns a JSON response string into an ETIResult and returns null for null or empty input.
        /// A DataSet is built only when isDSReturn is true and RESULT is "00000". It holds one
        /// table per response key that appears in permit_Dic and has a non-null value, keeping only
        /// that key's permitted columns.
        /// </summary>
        private static ETIResult SetETIResult(object resultData, Dictionary<string, List<string>> permit_Dic, bool isDSReturn = true)
        {
            if (resultData == null || resultData.ToString() == "")
                return null;

            DataSet ds = null;
            // The response must be a JSON object with a RESULT key, because the Dictionary indexer
            // here and below throws KeyNotFoundException when RESULT is absent.
            Dictionary<string, object> returnData = JsonConvert.DeserializeObject<Dictionary<string, object>>(resultData.ToString());
            if (isDSReturn)
            {
                if (returnData["RESULT"] != null && returnData["RESULT"].ToString() == "00000")
                {
                    ds = new DataSet();
                    foreach (KeyValuePair<string, object> kv in returnData)
                    {
                        // Keys not named in permit_Dic are left out of the DataSet, and null
                        // values are skipped, so a table may be missing even on success.
                        if (kv.Value != null && permit_Dic.ContainsKey(kv.Key))
                        {
                            System.Data.DataTable dt = ExtensionMethods_Common.ParseJsonToDataTable(kv.Value.ToString(), permit_Dic[kv.Key]);
                            // Each table is named after its JSON key. ChargeWnd reads Tables[0],
                            // which relies on the default permit list naming only TB_SERVICE_LIST.
                            dt.TableName = kv.Key;
                            ds.Tables.Add(dt);
                        }
                    }
                }
            }
            ETIResult r = new ETIResult();
            r.result = returnData["RESULT"].ToString();
            r.result_Msg = (returnData["RESULT_MSG"] == null) ? "" : returnData["RESULT_MSG"].ToString();
            // Stays null when RESULT is not "00000" or isDSReturn is false; the raw JSON is still
            // kept in result_json.
            r.result_DS = ds;
            r.result_json = resultData.ToString();
            return r;
        }

        /// <summary>
        /// 웹에서 사용할 포인트 조회
        /// </summary>
        /// <datetime>2020-01-14</datetime>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult TotPoint(Dictionary<string, object> Params)
        {
            //#0 Param.. CNO
            string cno = Params["cno"].ToString();
            //#1 URL
            string url = "/invoice/getPoint";
            //#2 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#3 Common parameter
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, true, false, true, null);
            // Params must contain "cno"; the whole Params, including cno, is posted. resultData is
            // then replaced by a DataTable parsed from the JSON with no column filter, which
            // ChargeWnd reads for total_point.
            DataTable dt = ExtensionMethods_Common.ParseJsonToDataTable(r.resultData.ToString(), null);
            r.resultData = dt;
            //#4 Result
            return r;
        }

        /// <summary>
        /// 이하텍스 서비스 목록조회
        /// </summary>
        /// <datetime>2020-02-26</datetime>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult ServiceList(Dictionary<string, object> Params)
        {
            // Uses the caller's column filter when Params has result_Cols, which must be a
            // Dictionary<string, List<string>>. Otherwise it keeps only four columns of
            // TB_SERVICE_LIST.
            Dictionary<string, List<string>> permit_Dic = new Dictionary<string, List<string>>();
            if (Params.ContainsKey("result_Cols"))
            {
                permit_Dic = (Dictionary<string, List<string>>)Params["result_Cols"];
            }
            else
            {
                permit_Dic.Add("TB_SERVICE_LIST", new List<string> { "FG_TURN", "UNIT_POINT", "NM_SVC", "CD_SVC" });
            }

            //#0 Param.. CNO
            string cno = Params["cno"].ToString();
            //#1 URL
            string url = "/invoice/getSendService";
            //#2 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#3 Common parameter
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, true, false, true, null);
            // After this line resultData holds an ETIResult, or null if the response was empty,
            // instead of the raw JSON string.
            r.resultData = SetETIResult(r.resultData, permit_Dic, true);
            //#4 Result
            return r;
        }

        /// <summary>
        /// 과금 창 띄우기
        /// </summary>
        /// <datetime>2020-01-14</datetime>
        /// <param name="restclient"></param>
        /// <param name="Params"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool ChargeWnd(this ICustomRestClientETI restclient, Dictionary<string, object> Params, out Dictionary<string, string> result)
        {
            // Shows the charge dialog and reports its outcome through result. It runs three
            // stages, each with its own error handling: read available points, read the service
            // list, then show the dialog. Any exception becomes result "99999" with the exception
            // message, and only an OK from the dialog returns true.
            int totpoint = 0;
            int attay = 0;
            string totpointstr = "";
            bool bReturn = false;

            result = new Dictionary<string, string>();
            //사용 가능 포인트 조회
            DataTable dt_svc = new DataTable();
            //현재 사용가능 포인트
            ResponseResult r;
            try
            {
                r = TotPoint(Params);
                // Checks for the total_point column before reading row 0, so an unexpected
                // response shape is reported instead of failing on the indexer.
                if (!((DataTable)r.resultData).Columns.Contains("total_point"))
                {
                    result.Add("result", ((ETIResult)r.resultData).result);
                    result.Add("result_MSG", ((ETIResult)r.resultData).result_Msg);
                    bReturn = false;
                    return bReturn;
                }

                totpointstr = ((DataTable)r.resultData).Rows[0]["total_point"].ToString();
                // An empty point value counts as 0. A non-numeric value such as "1,000" makes
                // int.Parse throw, which becomes 99999 in the catch below.
                if (string.IsNullOrEmpty(totpointstr)) totpointstr = "0";
                totpoint = int.Parse(totpointstr);
            }
            catch (Exception ex)
            {
                result.Add("result", "99999");
                result.Add("result_MSG", ex.Message);
                bReturn = false;
                return bReturn;
            }

            //서비스 목록
            ResponseResult res;
            try
            {
                res = ServiceList(Params);
                // Only RESULT "00000" continues; any other code is copied into result together
                // with its message.
                if (((ETIResult)res.resultData).result != "00000")
                {
                    result.Add("result", ((ETIResult)res.resultData).result);
                    result.Add("result_MSG", ((ETIResult)res.resultData).result_Msg);
                    bReturn = false;
                    return bReturn;
                }
                // Copies the first table so the dialog gets its own DataTable. If the success
                // response had no permitted table, Tables[0] throws and the catch reports 99999.
                dt_svc = ((ETIResult)res.resultData).result_DS.Tables[0].Copy();
            }
            catch (Exception ex)
            {
                result.Add("result", "99999");
                result.Add("result_MSG", ex.Message);
                bReturn = false;
                return bReturn;
            }


            try
            {
                //첨부파일 개수 체크.
                if (Params.Keys.Contains("TAX_CNT"))
                {
                    if (!string.IsNullOrEmpty(Params["TAX_CNT"].ToString()))
                    {
                        attay = int.Parse(Params["TAX_CNT"].ToString());
                    }
                    else
                    { attay = 1; }
                }
                else
                {
                    attay = 1;
                }
                ETI_ChargeDlg cdlg = new ETI_ChargeDlg(totpoint, dt_svc, attay);
                DialogResult dr = DialogResult.None;
                // Modal call; the method waits here until the dialog closes.
                dr = cdlg.ShowDialog();
                // On OK, result is replaced by a new dictionary holding "00000" and the selected
                // service fields read from the dialog. Retry is the dialog's insufficient-points
                // outcome (99998), and any other close counts as cancellation (99999).
                if (dr == DialogResult.OK)
                {
                    //닫을때 선택한 요금제 표시 닫기.
                    Dictionary<string, string> rrrr = new Dictionary<string, string>();
                    rrrr.Add("result", "00000");

                    rrrr.Add("result_MSG", "");

                    rrrr.Add("CD_SVC", cdlg.cdsvc);
                    rrrr.Add("FG_TURN", cdlg.fgturn);
                    rrrr.Add("NM_SVC", cdlg.nmsvc);
                    rrrr.Add("UNIT_POINT", cdlg.unitpoint);
                    rrrr.Add("SEND_RMK", cdlg.sendrmk);
                    rrrr.Add("TOTAL_POINT", cdlg.totpoint.ToString());
                    result = rrrr;

                    bReturn = true;
                }
                else if (dr == DialogResult.Retry) //포인트가 부족할경우
                {
                    result.Add("result", "99998");
                    result.Add("result_MSG", "포인트가 부족합니다.");
                    bReturn = false;
                }
                else
                {
                    result.Add("result", "99999");
                    result.Add("result_MSG", "과금선택 취소");
                    bReturn = false;
                }
                return bReturn;
            }
            catch (Exception ex)
            {
                result.Add("result", "99999");
                result.Add("result_MSG", ex.Message);
                bReturn = false;
                return bReturn;
            }
        }

        /// <summary>
        /// 효성 TS-Toolkit 설치되었는지 체크
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="restclient"></param>
        /// <param name="cno"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        public static bool TsToolkit(this ICustomRestClientETI restclient, string cno, out Dictionary<string, string> result)
        {
            // Returns true only when the toolkit was just installed with exit code 0, or when it
            // was already present and TsTest loaded a certificate. After a fresh install TsTest
            // does not run, so certDic stays unfilled until a later call.
            bool r = false;
            result = new Dictionary<string, string>();
            try
            {
                //툴킷 설치여부 확인 후 없으면 설치하기
                if (!CanCreateComControl())
                {
                    // Asks the user before installing; answering No returns false with result code
                    // "1000".
                    if (MessageBox.Show("공인인증서 TS-Toolkit(TS툴킷)이 설치가 필요합니다."
                        + "설치 하시겠습니까 ? ", "설치", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        Process p = new Process();
                        p.StartInfo.UseShellExecute = false;
                        // TSToolkit.exe is looked up in the process's current working directory,
                        // not the application directory, and UseShellExecute is false.
                        p.StartInfo.WorkingDirectory = System.IO.Directory.GetCurrentDirectory() + @"\";
                        p.StartInfo.FileName = "TSToolkit.exe";
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        p.Start();
                        p.WaitForInputIdle();
                        // Blocks the calling thread until the installer exits.
                        p.WaitForExit();

                        // Exit code 0 is the only success; this path reports the four-digit code
                        // "0000".
                        if (p.ExitCode == 0)
                        {
                            result.Add("result", "0000");
                            result.Add("result_MSG", "TSToolkit 설치 완료");
                            r = true;
                        }
                        else
                        {
                            result.Add("result", "1000");
                            result.Add("result_MSG", "TSToolkit 설치 중 취소");
                            r = false;
                        }
                    }
                    else
                    {
                        result.Add("result", "1000");
                        result.Add("result_MSG", "TSToolkit 설치 않음");
                        r = false;
                    }

                }
                else
                {
                    // When the COM control can be created, this call also selects and caches the
                    // certificate, and it fills result itself.
                    r = TsTest(cno, out result);
                }

                return r;
            }
            catch (Exception ex)
            {
                // r still holds its last value here, normally false. If TsTest had already added
                // result entries, Add throws on a duplicate key.
                result.Add("result", "10000");
                result.Add("result_MSG", ex.Message);
                return r;
            }
        }

        /// <summary>
        /// 효성 TS-Toolkit 설치되었는지 체크
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <returns></returns>
        private static bool CanCreateComControl()
        {
            // Tests whether the COM class is registered and can be created. The instance is
            // released at once, and any failure, including a missing registration because
            // throwOnError is true, returns false.
            Guid clsid = new Guid("55D9860A-AB9C-44A1-BB74-75AF7F805333");
            try
            {
                Type t = Type.GetTypeFromCLSID(clsid, true);
                object ctrl = Activator.CreateInstance(t);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(ctrl);
            }
            catch
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 효성 TS-Toolkit 테스트
        /// </summary>
        /// <datetime>2016-09-06 09:50</datetime>
        /// <param name="cno"></param>
        /// <param name="result"></param>
        /// <returns></returns>
        private static bool TsTest(string cno, out Dictionary<string, string> result)
        {
            // The business number is fetched before the dialog, but it is checked only after a
            // certificate is chosen, so the user sees the selection dialog even when the lookup
            // failed.
            string sno = GetNoBiz(cno);

            Type type = Type.GetTypeFromCLSID(new Guid("55D9860A-AB9C-44A1-BB74-75AF7F805333"));
            // This creation is outside any try block, so a missing COM class throws straight to
            // the caller.
            TSToolkitLib.TSToolkit TSToolkit = (TSToolkitLib.TSToolkit)System.Activator.CreateInstance(type);
            result = new Dictionary<string, string>();

            // TG LDAP 서비스 URL
            string Ldap = "KISA:dirsys.rootca.or.kr:389|" 
                        + "KICA:ldap.signgate.com:389|" 
                        + "SignKorea:dir.signkorea.com:389|" 
                        + "Yessign:ds.yessign.or.kr:389|"
                        + "CrossCert:dir.crosscert.com:389|" 
                        + "TradeSign:ldap.tradesign.net:389|" 
                        + "NCASign:ds.nca.or.kr:389|";

            // Named option codes and field selectors passed to the toolkit calls below, so each
            // call reads by name.
            string Bank2048 = "";
            int SignCert = 1;
            int KmCert = 2;
            int Raw = 0;
            int DER = 1;
            int PEM = 3;
            int Byte = 2;
            int CERT_DN = 5;
            int CERT_START = 7;
            int CERT_EXPIRE = 8;
            int CERT_SUBJECT = 9;
            int CERT_ISSUER = 12;
            int Attribute = 0;
            int NONE = 0;
            int SvrCert = 1;
            int ACTIVEX = 1;
            int SIGNNKDLG = 1;
            int APPLET = 0;
            // TG 인증서 정책 OID
            string Policy = "";

            // The configuration must be set before SelectCertificate, which shows the selection
            // dialog.
            TSToolkit.SetConfig("bill36524", Ldap, Policy, Bank2048, Attribute, SvrCert, NONE, ACTIVEX, SIGNNKDLG, APPLET);
            TSToolkit.SetEncryptionAlgoAndMode(PEM, Byte);
            TSToolkit.SetEachConfig("LOAD_CERT_KM", "TRUE");
            // 인증서 선택창
            int ret = TSToolkit.SelectCertificate(NONE, NONE, "");

            // Toolkit calls report failure with a positive return value and give the text through
            // GetErrorMessage; every later call follows the same check.
            if (ret > 0)
            {
                result.Add("result", "10000");
                result.Add("result_MSG", TSToolkit.GetErrorMessage());
                return false;
            }
            if (string.IsNullOrEmpty(sno))
            {
                result = new Dictionary<string, string>();
                result.Add("result", "10000");
                result.Add("result_MSG", "사업자번호 조회가 되지 않습니다.");
                return false;
            }
            else
            {
                // On success VerifyVID reports its answer through OutData, and only the exact
                // string "true" counts as a match.
                ret = TSToolkit.VerifyVID(sno);
                if (ret > 0)
                {
                    result = new Dictionary<string, string>();
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                else    //등록번호 체크확인
                {
                    if (TSToolkit.OutData != "true")
                    {
                        result = new Dictionary<string, string>();
                        result.Add("result", "10000");
                        result.Add("result_MSG", "사업자번호가 일치하지 않습니다.");
                        return false;
                    }
                }
            }

            string sign_cert = "";
            string sign_key = "";
            string km_cert = "";
            string km_key = "";

            string ckpid = "";
            string private_key = "";
            string r_value = "";

            string cert_nm = "";
            string cert_user = "";
            string cert_org = "";
            string ymd_start = "";
            string ymd_expire = "";

            // Each toolkit call leaves its answer in OutData, which the next call overwrites. Each
            // value must therefore be copied immediately after its own call, and the order below
            // decides which variable gets which result.
            try
            {
                ret = TSToolkit.GetCertificate(KmCert, Raw);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                km_cert = TSToolkit.OutData;

                ret = TSToolkit.GetPrivateKey(KmCert, DER, "KEY_PASSWORD_PLACEHOLDER");
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                km_key = TSToolkit.OutData;

                ret = TSToolkit.GetCertificate(SignCert, DER);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                sign_cert = TSToolkit.OutData;

                ret = TSToolkit.GetPrivateKey(SignCert, Raw, "KEY_PASSWORD_PLACEHOLDER");
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                sign_key = TSToolkit.OutData;

                ret = TSToolkit.GetPrivateKey(SignCert, DER, "KEY_PASSWORD_PLACEHOLDER");
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                private_key = TSToolkit.OutData;

                ret = TSToolkit.GetRandomInKey();
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                r_value = TSToolkit.OutData;

                ret = TSToolkit.GetCertificate(SignCert, Raw);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                // The raw signing certificate is reused as the identifier for the property lookups
                // that follow.
                ckpid = TSToolkit.OutData;

                ret = TSToolkit.GetCertificatePropertyFromID(ckpid, CERT_DN);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                cert_nm = TSToolkit.OutData;

                ret = TSToolkit.GetCertificatePropertyFromID(ckpid, CERT_SUBJECT);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                cert_user = TSToolkit.OutData;

                ret = TSToolkit.GetCertificatePropertyFromID(ckpid, CERT_ISSUER);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                cert_org = TSToolkit.OutData;

                ret = TSToolkit.GetCertificatePropertyFromID(ckpid, CERT_START);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                ymd_start = TSToolkit.OutData;

                ret = TSToolkit.GetCertificatePropertyFromID(ckpid, CERT_EXPIRE);
                if (ret > 0)
                {
                    result.Add("result", "10000");
                    result.Add("result_MSG", TSToolkit.GetErrorMessage());
                    return false;
                }
                ymd_expire = TSToolkit.OutData;

                // The cache is cleared only after every toolkit call has succeeded, so an earlier
                // failure keeps the previous certificate and certcno unchanged.
                certDic.Clear();
                certDic.Add("KM_CERT", km_cert);
                certDic.Add("KM_KEY", km_key);

                certDic.Add("SIGN_CERT", sign_cert);
                certDic.Add("SIGN_KEY", sign_key);
                certDic.Add("CERT_NM", cert_nm);
                certDic.Add("CERT_USER", cert_user);
                certDic.Add("CERT_ORG", cert_org);
                certDic.Add("YMD_START", ymd_start);
                certDic.Add("YMD_EXPIRE", ymd_expire);
                certDic.Add("CERT_PRIVATE", private_key);

                // old
                certDic.Add("CERT_VALUE", sign_cert);
                // CERT_VALUE above receives the same signing certificate text as SIGN_CERT.
                certDic.Add("R_VALUE", r_value);

                // Set last, so SendTax treats the cache as valid for this cno only after every
                // entry has been added.
                certcno = cno;
                result.Add("result", "00000");
                result.Add("result_MSG", "조회성공");
                return true;
            }
            catch (Exception e)
            {
                // Covers exceptions from the certificate reads only; failures before this try
                // propagate to the caller.
                result.Add("result", "10000");
                result.Add("result_MSG", e.Message);
                return false;
            }
        }

        /// <summary>
        /// 전자세금 계산서 조회권한
        /// </summary>
        /// <datetime>2022-07-28 09:50</datetime>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetInvoiceAuth(this ICustomRestClientETI restClient, string cno, Dictionary<string, object> Params)
        {
            // Posts to /invoice/checkPermission with Params plus ccode and returns the raw result
            // for the caller to interpret.
            Params["ccode"] = GetCcode(cno);
            //#0 URL
            string url = "/invoice/checkPermission";
            //#1 Param.. MethodName
            string metod_name = System.Reflection.MethodBase.GetCurrentMethod().Name;
            //#5 Result
            ResponseResult r = ExtensionMethods_Common.PostCommon(metod_name, url, cno, Params, true, ExtensionMethods_Common.ContextTypeEnum.JSON, false, false, false, true, null);
            return r;
        }
    }
}
