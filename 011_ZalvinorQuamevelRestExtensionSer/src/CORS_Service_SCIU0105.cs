/*
 * Runs four sciu0105 queries, Q01 to Q04. Each fills the caller's Params with its arguments and a
 * method code, makes one GetCommon call, and then parses the JSON reply into a DataTable or
 * returns null. String arrays of codes go through GetAccts before being stored, so the request
 * carries that helper's result and not the array. Every key written here remains in the caller's
 * dictionary after return, so reusing one dictionary across these calls sends earlier keys such as
 * dt_from along with later queries.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Collections.Generic;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {

        /// <summary>
        /// Q01 adds only gb_semok and the account list to whatever the caller already put in
        /// Params.
        /// </summary>
        public static DataTable GetSCIU0105_CHO_TOTREMAIN(this ICustomRestClientCORS restClient, string gb_semok, string[] acctits, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0105/";
            Params["method"] = "Q01";
            Params["gb_semok"] = gb_semok;
            Params["cd_acctits"] = GetAccts(acctits);
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable _DataTable = null;
            // A null resultData makes the method return null without touching the result object.
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        /// <summary>
        /// Q02 takes the same inputs as Q01 plus dt_from and dt_to, which are sent under those same
        /// key names.
        /// </summary>
        public static DataTable GetSCIU0105_ACTTAX_TOTREMAIN(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string gb_semok, string[] acctits, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0105/";

            Params["method"] = "Q02";
            Params["gb_semok"] = gb_semok;
            Params["cd_acctits"] = GetAccts(acctits);
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable _DataTable = null;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        /// <summary>
        /// The employee list goes through GetAccts just like the account arrays and is stored under
        /// emp_list, and gisu goes in as an int.
        /// </summary>
        public static DataTable GetSCIU0105_MR_SELECT(this ICustomRestClientCORS restClient, int gisu, string[] emp_list, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0105/";

            Params["method"] = "Q03";
            Params["emp_list"] = GetAccts(emp_list);
            Params["gisu"] = gisu;
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable _DataTable = null;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        /// <summary>
        /// Q04 takes plain strings, so cd_code and ty_gubns are stored without going through
        /// GetAccts.
        /// </summary>
        public static DataTable GetSCIU0105_MR_SELECT_JUN3(this ICustomRestClientCORS restClient, string cd_code, string ty_gubns, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0105/";
            // Like its siblings, this method uses the indexer. It overwrites method, cd_code or ty_gubns
            // if already in Params.
            Params["method"] = "Q04";
            Params["cd_code"] = cd_code;
            Params["ty_gubns"] = ty_gubns;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable _DataTable = null;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }
    }
}
