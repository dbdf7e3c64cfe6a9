/*
 * Fetches one table from the scco0125 endpoint by tagging the caller's parameters with method Q01,
 * sending them through ExtensionMethods_Common.GetCommon and parsing the JSON reply into a
 * DataTable, or returning null when no resultData comes back.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// db 불러오기
        /// </summary>
        public static DataTable GetSCCO0125_사원보험불러오기(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scco0125/";
            // Add throws ArgumentException if the caller's dictionary already holds a method key,
            // and the key stays in that dictionary after the call.
            Params.Add("method", "Q01");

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
