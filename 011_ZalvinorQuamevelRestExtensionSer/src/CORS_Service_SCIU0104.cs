/*
 * Builds two sciu0104 queries by copying explicit arguments into the caller's Params under fixed
 * keys before the shared GetCommon call. Each then parses the JSON reply into a DataTable or
 * returns null. Keys written here overwrite any the caller supplied and remain in the dictionary
 * afterwards, so a dictionary reused for a later call still carries them.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Collections.Generic;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        public static DataTable GetSCIU0104_TOJI_MR(this ICustomRestClientCORS restClient, string dt_from, string dt_to, int gisu, string cd_acctit, string gubun, string ty_type, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0104/";

            Params["method"] = "Q02";
            // gisu is stored as a boxed int, not as a string.
            Params["gisu"] = gisu;
            Params["cd_acctit"] = cd_acctit;
            Params["ty_type"] = ty_type;
            Params["gubun"] = gubun;
            // dt_from and dt_to are sent under the keys dt_accfrom and dt_accto, not under their
            // own names.
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;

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

        public static DataTable GetSCIU0104_MT_LOAD(this ICustomRestClientCORS restClient, string[] acctits, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0104/";
            Params["method"] = "Q03";
            // The account array is not stored as it is; the value sent is whatever GetAccts builds
            // from it.
            Params["cd_acctits"] = GetAccts(acctits);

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
