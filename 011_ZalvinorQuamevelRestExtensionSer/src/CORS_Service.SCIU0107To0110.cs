/*
 * Wraps a set of CORS REST queries as extension methods on ICustomRestClientCORS, each returning a
 * DataTable. Every method writes its arguments into the caller's Params dictionary, reads its own
 * name through reflection, and passes that name, a fixed action path, cno and Params to
 * ExtensionMethods_Common.GetCommon. When the response carries resultData, its string form is
 * parsed by ExtensionMethods_Common.ParseJsonToDataTable into the returned table; otherwise the
 * method returns null. Methods that share a path are told apart only by the "method" code they
 * store: sciu0107 uses Q01–Q02, sciu0109 uses Q01–Q18, sciu0110 uses Q03–Q04, and sciu0108 sets no
 * code. Params is changed in place, so a caller reusing one dictionary across calls carries every
 * earlier key forward.
 */
using System.Collections.Generic;

using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// Queries sciu0107 with code Q01 for the period dt_from to dt_to. Unlike the sciu0109
        /// methods, the period goes under the keys dt_accfrom and dt_accto, not dt_from and dt_to.
        /// </summary>
        public static DataTable GetSCIU0107(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            // An interpolated string with no placeholders, so the path is the same constant text
            // on every call.
            var actionPath = $"/smarta/cors/sciu0107/";

            // Dictionary.Add throws ArgumentException when the key already exists. A Params that
            // already holds "method", "dt_accfrom" or "dt_accto" therefore fails here, before any
            // request is made. This includes a dictionary already passed once to this method or to
            // GetSCIU0107_right.
            Params.Add("method", "Q01");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);

            // Yields the running method's name, here "GetSCIU0107". GetCommon receives it as its
            // first argument, so renaming the method changes what is passed.
            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Stays null unless the response below carries data, so null is the result when there
            // is nothing to parse.
            DataTable dt = null;

            // The three trailing flags (true, false, false) are the same here as in every other
            // method except GetSCIU0110_법령2_만들기, which passes two more.
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            // A null resultData skips parsing completely, and the method returns the null table
            // instead of an empty one.
            if (response.resultData != null)
            {
                // resultData is turned back into text with ToString and then parsed as JSON.
                // Whatever GetCommon stores there must have a ToString that produces the JSON
                // text.
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                // Replaces the raw result held by the response object with the parsed table. The
                // method's caller receives the table through the return value, not through this
                // object.
                response.resultData = dt;
            }

            // Returns the same DataTable instance that was stored on the response.
            return dt;
        }

        /// <summary>
        /// Same request as GetSCIU0107 on the same path, but with code Q02. Because both use
        /// Params.Add, passing one dictionary to both methods in turn throws on the second call.
        /// </summary>
        public static DataTable GetSCIU0107_right(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0107/";

            // Add throws on an existing key, just as in GetSCIU0107.
            Params.Add("method", "Q02");
            Params.Add("dt_accfrom", dt_from);
            Params.Add("dt_accto", dt_to);

            // Gives "GetSCIU0107_right", which lets GetCommon tell this call apart from
            // GetSCIU0107 even though the path is shared.
            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            // No data means a null return, so callers must check for null before reading rows.
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }


        /// <summary>
        /// Queries sciu0108 with twelve string fields plus cno. No "method" code is written, so any
        /// "method" value already in Params, from the caller or an earlier call, stays in the
        /// dictionary passed to GetCommon.
        /// </summary>
        public static DataTable GetSCIU0108(this ICustomRestClientCORS restClient, string gijun, string ym_insa, string no_social, string str_1, string str_2, string str_3, string str_4, string str_5, string str_6, string str_7, string str_8, string str_9, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0108/";

            // The indexer overwrites existing keys instead of throwing, so this method accepts a
            // dictionary that already holds these keys.
            Params["gijun"] = gijun;
            Params["ym_insa"] = ym_insa;
            Params["no_social"] = no_social;
            // str_1 to str_9 are stored under keys with the same names, in order. A null argument
            // is stored as a null value; the key is not skipped.
            Params["str_1"] = str_1;
            Params["str_2"] = str_2;
            Params["str_3"] = str_3;
            Params["str_4"] = str_4;
            Params["str_5"] = str_5;
            Params["str_6"] = str_6;
            Params["str_7"] = str_7;
            Params["str_8"] = str_8;
            Params["str_9"] = str_9;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            // Same flags as the sciu0107 calls. The method name passed is "GetSCIU0108".
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            // Returns null when the response had no resultData.
            return dt;
        }

        /// <summary>
        /// 수취제외대상_NO_30000_NEW_2018
        /// </summary>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_1_수취제외대상_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            // First of eighteen sciu0109 queries. Only the "method" code and the extra keys differ
            // among them.
            var actionPath = $"/smarta/cors/sciu0109/";

            // Q01 is written with the indexer. Later sciu0109 calls on the same dictionary
            // overwrite it, so only the last code set is passed.
            Params["method"] = "Q01";
            // sciu0109 takes the period under dt_from and dt_to, while sciu0107 and sciu0110 use
            // dt_accfrom and dt_accto.
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            // The reflected name passed here is the full identifier, Korean suffix included.
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Takes the same inputs as the Q01 query above, but sends code Q02.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_1_해당사항없음_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // Q02 pairs with Q01 the way Q04 pairs with Q03 and Q06 with Q05: each pair shares its
            // inputs.
            Params["method"] = "Q02";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// 계정과목 1,계정과목 2
        /// </summary>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_2_수취제외대상_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            // Q03 adds two account ranges, acct_from1 to acct_to1 and acct_from2 to acct_to2, on
            // top of the period.
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q03";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            // Both range bounds are passed exactly as given. Nothing here checks that from is not
            // after to, or that a bound is non-empty.
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Inputs match the Q03 method exactly; only the code Q04 differs.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_2_해당사항없음_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // Overwriting "method" here also replaces any code left by an earlier call on this
            // dictionary. Account keys from that earlier call stay, because they are overwritten
            // only when written again.
            Params["method"] = "Q04";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_3_수취제외대상_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            // Q05 extends the Q03 inputs with the int gisu.
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q05";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            // gisu is boxed into the object-valued dictionary as an int, not converted to a
            // string. Any serialisation in GetCommon therefore sees an integer.
            Params["gisu"] = gisu;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            // This call is identical to those in the other sciu0109 methods. The code, the keys
            // and the reflected name are the only inputs that change.
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_3_해당사항없음_NO_30000_NEW_2018(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            // Mirror of the Q05 method with code Q06.
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q06";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            // As in Q05, gisu is written between the period and the account ranges. Key order in a
            // Dictionary is not relied on for lookup.
            Params["gisu"] = gisu;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }


        /// <summary>
        /// Q07 needs only the period, like Q01 and Q02. Account keys left in a reused Params are
        /// still passed along.
        /// </summary>
        public static DataTable GetSCIU0109_TAB3_RIGHT_매입_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // Q07 starts the run of codes that take no account ranges: Q07 and Q08 here, then Q09
            // and Q10.
            Params["method"] = "Q07";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Q08 counterpart of the Q07 query, with the same inputs.
        /// </summary>
        public static DataTable GetSCIU0109_TAB3_RIGHT_일반_NEW(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q08";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            // The table is declared before the reflected name here, unlike the other methods. The
            // two statements are independent, so their order has no effect.
            DataTable dt = null;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // The reflected name is "GetSCIU0109_TAB3_RIGHT_일반_NEW".
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Q09 shares its parameter list with the Q01 method; only the code and the reflected name
        /// differ.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_1_수취제외대상(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // Q09 through Q14 repeat the Q01–Q06 parameter shapes under new codes, with names
            // lacking the _NO_30000_NEW_2018 suffix.
            Params["method"] = "Q09";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }


        /// <summary>
        /// Q10 counterpart of the Q09 query, taking the period only.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_1_해당사항없음(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q10";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            // As elsewhere, an absent result yields null rather than an empty DataTable.
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// 계정과목 1,계정과목 2
        /// </summary>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_2_수취제외대상(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            // Q11 takes the same two account ranges as the Q03 method.
            var actionPath = $"/smarta/cors/sciu0109/";

            // Reusing one Params for Q11 after Q13 leaves the earlier gisu value in place, because
            // this method never writes gisu.
            Params["method"] = "Q11";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Q12 counterpart of the Q11 query.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_2_해당사항없음(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // The code is the only value that separates this request from the Q11 one.
            Params["method"] = "Q12";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }


        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_3_수취제외대상(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            // Q13 takes gisu plus two account ranges, the same shape as the Q05 method.
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q13";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            // Stored as a boxed int, as in the other gisu methods.
            Params["gisu"] = gisu;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }


        /// <summary>
        /// Q14 counterpart of the Q13 query.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_3_해당사항없음(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // Q14 is the last of the codes that mirror Q01–Q06. Q15 through Q18 follow.
            Params["method"] = "Q14";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["gisu"] = gisu;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_2_매입_NEW(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            // Q15 takes gisu with two account ranges, unlike GetSCIU0109_TAB2_2_수취제외대상, which uses
            // the same two ranges but no gisu.
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q15";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;
            // gisu is written last here, after the ranges. Only the key matters, not the order of
            // writing.
            Params["gisu"] = gisu;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Q16 counterpart of the Q15 query, with identical inputs.
        /// </summary>
        public static DataTable GetSCIU0109_TAB2_2_일반_NEW(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string acct_from1, string acct_to1, string acct_from2, string acct_to2, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0109/";

            // The code is the only difference from the Q15 request.
            Params["method"] = "Q16";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;
            Params["gisu"] = gisu;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="acct_from3"></param>
        /// <param name="acct_to3"></param>
        /// <param name="acct_from4"></param>
        /// <param name="acct_to4"></param>
        /// <param name="acct_from5"></param>
        /// <param name="acct_to5"></param>
        /// <param name="acct_from6"></param>
        /// <param name="acct_to6"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_3_매입_NEW(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to,
            string acct_from1, string acct_to1,
            string acct_from2, string acct_to2,
            string acct_from3, string acct_to3,
            string acct_from4, string acct_to4,
            string acct_from5, string acct_to5,
            string acct_from6, string acct_to6,
            string cno, Dictionary<string, object> Params)
        {
            // Q17 takes six account ranges plus gisu, the widest sciu0109 request.
            var actionPath = $"/smarta/cors/sciu0109/";

            Params["method"] = "Q17";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            // Each of the six ranges is stored under acct_fromN and acct_toN for N from 1 to 6. If
            // this dictionary is reused for a two-range query, ranges 3 to 6 remain in it.
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;
            Params["acct_from3"] = acct_from3;
            Params["acct_to3"] = acct_to3;
            Params["acct_from4"] = acct_from4;
            Params["acct_to4"] = acct_to4;
            Params["acct_from5"] = acct_from5;
            Params["acct_to5"] = acct_to5;
            Params["acct_from6"] = acct_from6;
            Params["acct_to6"] = acct_to6;
            // gisu again goes in last and is boxed as an int.
            Params["gisu"] = gisu;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            // A request with fifteen input keys plus "method" and any caller keys goes through the
            // same call as the smaller queries.
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <param name="gisu"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="acct_from1"></param>
        /// <param name="acct_to1"></param>
        /// <param name="acct_from2"></param>
        /// <param name="acct_to2"></param>
        /// <param name="acct_from3"></param>
        /// <param name="acct_to3"></param>
        /// <param name="acct_from4"></param>
        /// <param name="acct_to4"></param>
        /// <param name="acct_from5"></param>
        /// <param name="acct_to5"></param>
        /// <param name="acct_from6"></param>
        /// <param name="acct_to6"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0109_TAB2_3_일반_NEW(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to,
            string acct_from1, string acct_to1,
            string acct_from2, string acct_to2,
            string acct_from3, string acct_to3,
            string acct_from4, string acct_to4,
            string acct_from5, string acct_to5,
            string acct_from6, string acct_to6,
            string cno, Dictionary<string, object> Params)
        {
            // Q18 counterpart of the Q17 query, with the same six ranges and gisu.
            var actionPath = $"/smarta/cors/sciu0109/";

            // Q18 is the highest sciu0109 code used in this class.
            Params["method"] = "Q18";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["acct_from1"] = acct_from1;
            Params["acct_to1"] = acct_to1;
            Params["acct_from2"] = acct_from2;
            Params["acct_to2"] = acct_to2;
            Params["acct_from3"] = acct_from3;
            Params["acct_to3"] = acct_to3;
            Params["acct_from4"] = acct_from4;
            Params["acct_to4"] = acct_to4;
            Params["acct_from5"] = acct_from5;
            Params["acct_to5"] = acct_to5;
            Params["acct_from6"] = acct_from6;
            Params["acct_to6"] = acct_to6;
            // Written after the ranges, matching the Q17 method.
            Params["gisu"] = gisu;

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// 법령2 (tab개별 계정과목지정) 만들기 
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="dt_from"></param>
        /// <param name="dt_to"></param>
        /// <param name="cd_acctits"></param>
        /// <param name="ncd_acctits"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable GetSCIU0110_법령2_만들기(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            // sciu0110 uses the dt_accfrom and dt_accto keys, like sciu0107.
            var actionPath = $"/smarta/cors/sciu0110/";

            // Code Q03 on sciu0110. The path differs from sciu0109, so the codes do not collide
            // with the sciu0109 Q03.
            Params["method"] = "Q03";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            // Each account array is passed to GetAccts, and the returned value, not the array
            // itself, is stored under cd_acctit or ncd_acctit.
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            // The only call in this class with nine arguments. The two extra false flags set it
            // apart from GetSCIU0110_법령3_만들기, which otherwise sends the same keys.
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            return dt;
        }

        /// <summary>
        /// Q04 counterpart of the 법령2 query, with the same period and account-array inputs.
        /// </summary>
        public static DataTable GetSCIU0110_법령3_만들기(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            var actionPath = $"/smarta/cors/sciu0110/";

            Params["method"] = "Q04";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            // The arrays are handled by GetAccts exactly as in the 법령2 method.
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            var method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            DataTable dt = null;

            // Uses the common seven-argument form, unlike the 법령2 method above.
            var response = ExtensionMethods_Common.GetCommon(method, actionPath, cno, Params, true, false, false);
            if (response.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response.resultData.ToString());
                response.resultData = dt;
            }

            // Null when the response held no resultData, as with every method in this class.
            return dt;
        }
    }
}
