/*
 * Extension methods on ICustomRestClientCORS that each run one query and return its rows as a
 * DataTable. Every method follows the same path. It writes a query code under the "method" key,
 * plus its own arguments, into the caller's Params dictionary. It then passes that dictionary to
 * ExtensionMethods_Common.GetCommon, together with its own method name, the fixed root path and
 * the caller's cno, using the same five flags. Finally it parses the string form of the returned
 * resultData as JSON. The only state the methods share is the Params dictionary the caller hands
 * in, and nothing in this code requires the methods to be called in any order.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System;
using System.Collections.Generic;
using System.Data;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// [부가세신고서] SELECT FROM VAT_SALES_TOP_TAB2_BOTTOM_1 WHERE NM_ITEM IN ('(8)예정신고누락분명세서_전자세금계산서 발급분','(9)대손세액가감') AND GISU = @GISU AND CD_ACCTIT = @CD_ACCTIT</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cd_acctit"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_1_SELECT(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cd_acctit, string cno, Dictionary<string, object> Params)
        {
            // Every method in this class passes this same root path. So, besides the method name,
            // the "method" code written next and the per-query arguments are what set this call
            // apart from the others here.
            string rootDir = "/smarta/cors/scdm0102/";
            // Uses the dictionary indexer, which adds the key or overwrites a value left by an
            // earlier call. A null Params throws NullReferenceException here, before GetCommon is
            // reached.
            Params["method"] = "Q30";
            // The date strings go in unchanged: nothing here parses them or checks that dt_accfrom
            // is not after dt_accto. Their format must therefore already be what the receiving
            // query expects.
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // A null cd_acctit is stored as a null value rather than rejected, because only the
            // dictionary indexer touches it.
            Params["cd_acctit"] = cd_acctit;

            // GetCurrentMethod().Name yields the bare name of the running method, here
            // "GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_1_SELECT", and GetCommon receives it as its
            // first argument. Renaming the method therefore changes what GetCommon is given.
            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Stays null unless GetCommon returns a non-null resultData, so callers must expect
            // null rather than an empty table when nothing comes back.
            DataTable resultData = null;
            // The flag pattern true, false, false, false, true is the same in every method of this
            // class. Keep it in step with the others when adding a new query.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            // Only a non-null resultData is parsed; a null one skips both the parse and the
            // write-back below.
            if (rslt.resultData != null)
            {
                // The raw value is turned into text with ToString() and that text is parsed as
                // JSON into the table this method returns.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                // Replaces the raw value on the result object with the parsed table. The method's
                // return value comes from the local variable, not from this field.
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// [부가세신고서] SELECT FROM VAT_SALES_TOP_TAB2_BOTTOM_2 WHERE GISU = @GISU</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_2_SELECT(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Same root as Q30. This query takes only the date pair, yet a cd_acctit key written
            // by an earlier call on the same dictionary is still present and is passed along with
            // it.
            string rootDir = "/smarta/cors/scdm0102/";
            // Overwrites the "Q30" code if the same dictionary was just used for the previous
            // method.
            Params["method"] = "Q31";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same call shape as the other methods; the method name passed here is
            // "GetSCDM0102_VAT_SALES_TOP_TAB2_BOTTOM_2_SELECT".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                // ToString() on the raw value feeds the JSON parser; a null result never reaches
                // this line.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q32	[부가세신고서] 원천세 : FABK0109_MR_CRDR</summary>
        /// <param name="restClient"></param>
        /// <param name="cd_acctit"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FABK0109_MR_CRDR(this ICustomRestClientCORS restClient, string cd_acctit, string cno, Dictionary<string, object> Params)
        {
            // Q32 sets an account code but no dates; any dt_accfrom and dt_accto from earlier
            // calls on this dictionary remain in it.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q32";
            // Stored as given, with no trimming or quote removal, unlike the cd_acctits lists
            // handled in Q41, Q55 and Q56.
            Params["cd_acctit"] = cd_acctit;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Passes the caller's cno untouched; it travels as its own argument, not as a Params
            // entry.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                // Parsed only when a value came back; otherwise the method returns null.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q35	[법인세조정] 접대비 : FABK0109 'FTA_SLIP2'</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTA_SLIP2_접대비(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Q35 and Q36 have the same signature and parameter set and differ only in the method
            // name and the code written below.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q35";
            Params["dt_accfrom"] = dt_accfrom;
            // dt_accto is written last, but the write order makes no difference: each value has
            // its own key.
            Params["dt_accto"] = dt_accto;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // The reflected name "GetSCDM0102_FTA_SLIP2_접대비" is passed as is, including its
            // non-ASCII part.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q36	[법인세조정] 선급비용 : FABK0109 'FTA_SLIP2' FROM FPCOXB_NEXT_SDHT.INC
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_선급비용(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Q36 fills the same two date keys as Q35, so switching between them on one dictionary
            // only changes the "method" value.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q36";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same flags and root as every other method here.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q37	[법인세조정] SELECT FROM FTS_BIZTY_ALL</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTS_BIZTY_ALL(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q37 adds nothing but the code. The result is shaped only by cno and whatever keys
            // the caller or earlier calls left in Params.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q37";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Any stale keys in Params, such as dates or account codes from previous calls, are
            // passed along here too.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                // As elsewhere, a null resultData yields a null return rather than an empty
                // DataTable.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q38	[법인세조정] SELECT FROM FTA_FIXAST_ALL WHERE GISU = @GISU AND CD_ACCTIT IN (155,211,213,215,217,219,221,224,231,233,235,237,239,210)</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTA_FIXAST_ALL(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q38 writes only the code; any filtering beyond that must come from cno or keys
            // already in Params.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q38";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same call shape; the only differences from Q37 are the code and the reflected method
            // name.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q39	[법인세조정] SELECT FROM FTB_ACCTCD WHERE ITEM_KIND = 'PL' GROUP BY GROUP1,GROUP2,GROUP3,GROUP4 ORDER BY GROUP1,GROUP2,GROUP3,GROUP4</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTB_ACCTCD_가지급금_계정검토(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q39 likewise sets only its code, so it shares Q37's reliance on pre-filled or
            // leftover keys.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q39";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // The method name passed here is "GetSCDM0102_FTB_ACCTCD_가지급금_계정검토".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q40	[법인세조정] ACT ⇒ FTM_DECLA_SUPLE_SL_MODEL1_101
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_법인세(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Here the dates are written before the code, the reverse of most methods. The final
            // dictionary holds the same keys either way.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // Written last; it still overwrites any earlier "method" value, as in the other
            // methods.
            Params["method"] = "Q40";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Q40 uses the dt_accfrom and dt_accto keys. Q41 below uses dt_from and dt_to instead,
            // so the two are not interchangeable.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q41	[법인세조정] ACT ⇒ FTM_DECLA_SUPLE_SL_MODEL1_101</summary>
        /// <param name="restClient"></param>
        /// <param name="cd_acctits"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_법인세2(this ICustomRestClientCORS restClient, string cd_acctits, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            // Q41 is the only method that rewrites its account list into a comma-separated form
            // before storing it.
            string rootDir = "/smarta/cors/scdm0102/";
            // Quotes are stripped first and spaces then become commas. For example, "'101' '102'"
            // becomes "101 102" and then "101,102", while "'101', '102'" becomes "101,,102"
            // because the comma and the space each leave a comma. A null cd_acctits throws
            // NullReferenceException here.
            Params["cd_acctits"] = cd_acctits.Replace("'","").Replace(" ", ",");
            // dt_from and dt_to are keys separate from dt_accfrom and dt_accto, so date values
            // left in the dictionary by other methods under those names stay alongside these.
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["method"] = "Q41";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // GetCommon receives the rewritten list, not the caller's original string.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                // Same JSON-to-DataTable step as every other method.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q42 	[원천세] SELECT TAX_AGENCY,INC_PAY_WRK,1 FROM FTB_COM</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTB_COM(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q42 takes no query arguments of its own beyond cno and the shared dictionary.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q42";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Name passed is "GetSCDM0102_FTB_COM"; flags match the rest.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q43	[원천세] SELECT FROM FTAM_VATCLOSE_GET_업태_종목 ORDER BY DE_ETC ASC</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTAM_VATCLOSE_GET_업태_종목(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q43 and Q44 have identical parameters and differ only in their codes and in the
            // method names sent to GetCommon.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q43";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Only the code separates this request's Params from Q44's, given the same dictionary
            // contents.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q44	[원천세] SELECT FROM FTAM_VATCLOSE_GET_업태_종목 ORDER BY DE_ETC ASC — DB</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTAM_VATCLOSE_GET_업태_종목_DB(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Writing "Q44" replaces any "Q43" left in the dictionary, so a dictionary can be
            // reused across the pair.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q44";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same flags and root as Q43.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q45	[원천세] SELECT SUM(PAY_TOT+BONUS_TOT) AS TOTAL_PAY,COUNT(SRNO) AS TOTAL_CNT FROM FTW_PAYROLL_SLIP WHERE WORK_TIME  = '2' AND GISU=@GISU AND YM_CASH_PAY<=@DT_ACCTO AND NOT EXISTS</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="gisu"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_TOTAL_PAY(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string gisu, string cno, Dictionary<string, object> Params)
        {
            // Q45 is the first method here to add gisu alongside the date pair; the value is
            // stored as a string without conversion.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q45";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // gisu is taken as given; an empty or null string is stored as such.
            Params["gisu"] = gisu;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Three query keys plus the code reach GetCommon through Params.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                // A null resultData means this method returns null, so callers reading totals from
                // the table must check for null first.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q46	[원천세] SELECT FROM FTW_REESTIMATE 퇴직금 ORDER BY pay_ym</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTW_REESTIMATE_퇴직금(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q46 sets only its code and relies on cno and any existing Params keys.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q46";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same call shape as the other code-only queries (Q37–Q39, Q42–Q44).
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q47	[원천세] SELECT YYYY-01,SIGN_NO,YMBF_INCOM1,YMBF_TAX AS YMBF_TAX1,YMBF_INCOM2,YMBF_TAX AS YMBF_TAX2 FROM FTW_YMBFOINCOM_총급여등</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTW_YMBFOINCOM_총급여등_OLD(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q47 and Q48 take the same inputs and differ only in their code and in the name
            // passed to GetCommon.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q47";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // The reflected name here ends in "_OLD", and that exact string is what GetCommon
            // receives.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q48	[원천세] SELECT YYYY-01,SIGN_NO,YMBF_INCOM1,YMBF_TAX AS YMBF_TAX1,YMBF_INCOM2,YMBF_TAX AS YMBF_TAX2 FROM FTW_YMBFOINCOM_총급여등</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTW_YMBFOINCOM_총급여등(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Writing "Q48" over a dictionary last used for Q47 changes only this key.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q48";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same flags and root path as Q47.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q49	[원천세] 퇴직연금 : FABK0109 'FTA_BSFORW_퇴직급여충당부채'</summary>
        /// <param name="restClient"></param>
        /// <param name="gisu"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTA_BSFORW_퇴직급여충당부채(this ICustomRestClientCORS restClient, string gisu, string cno, Dictionary<string, object> Params)
        {
            // Q49 sends gisu without any dates, so date keys from earlier calls are left in the
            // dictionary.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q49";
            Params["gisu"] = gisu;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Name passed is "GetSCDM0102_FTA_BSFORW_퇴직급여충당부채".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q50	[원천세] 퇴지급지급액 : FABK0109 'FTA_SLIP2_퇴직금지급액'</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_퇴직금지급액(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Q50, Q51 and Q53 share the date-pair shape of Q35 and Q36.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q50";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same call shape; only the code and the reflected name differ from Q51.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q51	[원천세] 퇴지금환입액 : FABK0109 'FTA_SLIP2_퇴직금환입액'</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_퇴직금환입액(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Q51 differs from Q50 only in its code and method name.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q51";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same flags as Q50.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q52	[원천세] 국민연금 전환금 : FABK0109 'FTA_SLIP2_국민연금전환금'</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="gisu"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_국민연금전환금(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string gisu, string cno, Dictionary<string, object> Params)
        {
            // Q52 sends the date pair together with gisu, the same key set as Q45.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q52";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["gisu"] = gisu;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Four keys (method, two dates, gisu) are set by this method; any others already in
            // Params are sent too.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q53	[원천세] 종업원 퇴직급여관련 : FABK0109 'FTA_SLIP2_퇴직급여관련'</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_퇴직급여관련(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Q53 writes the same keys as Q50 and Q51 with its own code.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q53";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Name passed is "GetSCDM0102_퇴직급여관련".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q54	[원천세] 대여금관련 SELECT YM_YMBF,NM_COMP,NO_COMP,YN_REPRE,RATIO_AVG,AMT_AVG,0 FROM FTB_YMBF_SUPPDL(NOLOCK)</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_대여금관련(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q54 sets only its code, like the other argument-free queries.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q54";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same call shape and flags as the rest.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q55	[원천세] 육비용_사택_단신_임차료_보험료
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cd_acctits"></param>
        /// <param name="gisu"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_거래처정보_FROM_계정코드(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cd_acctits, string gisu, string cno, Dictionary<string, object> Params)
        {
            // Q55 combines the date pair, gisu and an account list.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q55";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["gisu"] = gisu;
            // Only quotes are stripped here; spaces are kept, unlike Q41. For example,
            // "'101','102'" becomes "101,102", but "'101' '102'" becomes "101 102". A null
            // cd_acctits throws NullReferenceException.
            Params["cd_acctits"] = cd_acctits.Replace("'","");

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // GetCommon receives the quote-free list, not the caller's original string.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q56	[원천세] 가지급금등(대표자성여금)계정검토, 원천세_가지급금등</summary>
        /// <param name="restClient"></param>
        /// <param name="dt_accfrom"></param>
        /// <param name="dt_accto"></param>
        /// <param name="cd_acctits"></param>
        /// <param name="chogi1"></param>
        /// <param name="chogi2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_가지급금등계정검토(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cd_acctits, decimal chogi1, decimal chogi2, string cno, Dictionary<string, object> Params)
        {
            // Q56 is the only method here that stores numeric values in Params.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q56";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // Same quote stripping as Q55, with no change to spaces or commas.
            Params["cd_acctits"] = cd_acctits.Replace("'","");
            // chogi1 and chogi2 are stored as boxed decimals rather than strings, so anything that
            // reads these keys gets a decimal object.
            Params["chogi1"] = chogi1;
            Params["chogi2"] = chogi2;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Six keys are set by this method before the call, the most of any method in this
            // class.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q57	[원천세] 업태종목 참조
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="nm_trades"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTB_TRADE_FROM_NM_TRADE_LIST(this ICustomRestClientCORS restClient, string nm_trades, string cno, Dictionary<string, object> Params)
        {
            // Q57 stores nm_trades exactly as given: no quote stripping or separator rewriting,
            // unlike the account lists in Q41, Q55 and Q56.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q57";
            Params["nm_trades"] = nm_trades;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Name passed is "GetSCDM0102_FTB_TRADE_FROM_NM_TRADE_LIST".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q58_1	VAT 조회 'FTA_VATRPT_DLG1_1'
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="da_from"></param>
        /// <param name="da_to"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTA_VATRPT_DLG1_1(this ICustomRestClientCORS restClient, string da_from, string da_to, string cno, Dictionary<string, object> Params)
        {
            // Q58_1 and Q58_2 use da_from and da_to, a third pair of date key names distinct from
            // dt_accfrom/dt_accto and dt_from/dt_to.
            string rootDir = "/smarta/cors/scdm0102/";
            // The code carries a suffix, "Q58_1", and is stored as a string like every other code.
            Params["method"] = "Q58_1";
            Params["da_from"] = da_from;
            Params["da_to"] = da_to;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same flags and root; only the code and name separate this call from Q58_2.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q58_2	VAT 조회 'FTA_VATRPT_DLG1_2'
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="da_from"></param>
        /// <param name="da_to"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTA_VATRPT_DLG1_2(this ICustomRestClientCORS restClient, string da_from, string da_to, string cno, Dictionary<string, object> Params)
        {
            // Same inputs as Q58_1; only the code and method name differ.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q58_2";
            Params["da_from"] = da_from;
            Params["da_to"] = da_to;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Name passed is "GetSCDM0102_FTA_VATRPT_DLG1_2".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q59	[부가세, 원천세] SELECT FROM FTS_BIZTY3
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cd_biztyp"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTS_BIZTY3_BASE_INFO(this ICustomRestClientCORS restClient, string cd_biztyp, string cno, Dictionary<string, object> Params)
        {
            // Q59 sends a single business-type code, cd_biztyp, stored unchanged.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q59";
            Params["cd_biztyp"] = cd_biztyp;

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Same call shape and flags as every other method here.
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
        /// <summary>
        /// Q60	[원천세] 퇴직정산명세서 : FTX_FXBD</summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCDM0102_FTX_FXBD(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Q60 sets only its code and relies on cno and any keys already in Params.
            string rootDir = "/smarta/cors/scdm0102/";
            Params["method"] = "Q60";

            var methodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable resultData = null;
            // Name passed is "GetSCDM0102_FTX_FXBD".
            var rslt = ExtensionMethods_Common.GetCommon(methodName, rootDir, cno, Params, true, false, false, false, true);
            if (rslt.resultData != null)
            {
                // As in every method here, the JSON text of a non-null resultData becomes the
                // returned DataTable; otherwise the method returns null.
                resultData = rslt.resultData.ToString().ParseJsonToDataTable(null);
                rslt.resultData = resultData;
            }
            return resultData;
        }
    }
}
