/*
 * Wraps a set of queries against one REST path as extension methods on ICustomRestClientCORS, each
 * returning the reply as a DataTable. Every method writes a query code under the "method" key of
 * the caller's Params dictionary and adds its own typed arguments as further keys. It then hands
 * the dictionary, the path, cno and its own name to ExtensionMethods_Common.GetCommon with the
 * same fixed flags. When the reply carries data, its text is parsed as JSON into a DataTable that
 * is stored back on the result and returned; otherwise null is returned.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using System.Reflection;
using Newtonsoft.Json.Linq;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        #region 부가가치세
        /// <summary>
        /// Sends query code Q01 with the period number under "gisu", the only method here that
        /// writes that key. Params must not be null, because the indexer writes below would throw
        /// NullReferenceException.
        /// </summary>
        public static DataTable GetSCDM0102_FTA_TCSCONF_SELECT(this ICustomRestClientCORS restClient, int gisu, string cno, Dictionary<string, object> Params)
        {
            // Every method in this file uses this same path, so the "method" value and the extra
            // keys are the only things that tell the calls apart.
            string url = "/smarta/cors/scdm0102/";

            // Params is the caller's own dictionary, so these keys stay in it after the call, and
            // a later call in this file that reuses the dictionary sends gisu along too. The
            // indexer overwrites an existing key instead of throwing on a duplicate.
            Params["gisu"] = gisu;
            Params["method"] = "Q01";

            // Reflection yields this method's own name, here "GetSCDM0102_FTA_TCSCONF_SELECT",
            // which is passed to GetCommon as its first argument.
            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // dt stays null unless data comes back, so callers must handle a null table as well as
            // an empty one.
            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                // resultData is turned to text with ToString and parsed by ParseJsonToDataTable
                // with a null argument. The parsed table then replaces the raw value on the
                // result.
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Query code Q02 takes no typed arguments, so anything the request needs beyond cno must
        /// already be in Params.
        /// </summary>
        public static DataTable GetSCDM0102_FTB_ACCTCD(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q02";

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Query code Q03 has the same shape as the Q02 call, with no typed arguments of its own.
        /// </summary>
        public static DataTable GetSCDM0102_FTW_EMP(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q03";

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Query code Q04 also sends only what Params already holds, plus the code itself.
        /// </summary>
        public static DataTable GetSCDM0102_ACCTCD_BASE_MONEY(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q04";

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Q05_1 and the next method's Q05_2 are two variants under one code number. Both send only
        /// what Params already holds.
        /// </summary>
        public static DataTable GetSCDM0102_AEMUFIXAST_SELECT_1(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q05_1";

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        public static DataTable GetSCDM0102_AEMUFIXAST_SELECT_2(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q05_2";

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Q06 adds the period bounds dt_accfrom and dt_accto and ty_united, all passed as strings
        /// exactly as given. No check on their format or order is made here.
        /// </summary>
        public static DataTable GETSCDM0102_VATRPT(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string ty_united, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q06";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["ty_united"] = ty_united;

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Q07 sends the same period bounds plus ty_rpt and no_count. Because no_count is a string,
        /// any number must be formatted by the caller.
        /// </summary>
        public static DataTable GetSCDM0102_VATRPT_MONEY(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string ty_rpt, string no_count, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q07";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["ty_rpt"] = ty_rpt;
            Params["no_count"] = no_count;

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Q08 sends only the period bounds. Because Params is shared, values such as ty_rpt left
        /// by an earlier call on the same dictionary are still sent.
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q08";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Q09 sends the period bounds plus nm_remark.
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과_SELECT_T1(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string nm_remark, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q09";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["nm_remark"] = nm_remark;

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        /// <summary>
        /// Q10 sends the period bounds plus cd_acctit, the account code given as a string.
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과_SELECT_T2(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cd_acctit, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scdm0102/";

            Params["method"] = "Q10";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctit"] = cd_acctit;

            string method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;
            var result = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (result.resultData != null)
            {
                dt = result.resultData.ToString().ParseJsonToDataTable(null);
                result.resultData = dt;
            }

            return dt;
        }
        #endregion
    }
}
