/*
 * Fetches one table from the scir0111 endpoint through GetCommon and parses the JSON reply into a
 * DataTable, returning null when no resultData comes back.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Collections.Generic;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        public static DataTable GetSCIR0111_기부금(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scir0111/";

            // No method entry is written here, so the request carries only the keys the caller put
            // into Params, including any method left over from an earlier call.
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
