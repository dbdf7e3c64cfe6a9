/*
 * Fetches a table from the same scco0125 endpoint as the Q01 loader, sending method Q02 instead,
 * and parses the JSON reply into the returned DataTable, or returns null when GetCommon yields no
 * resultData.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Collections.Generic;
using System.Data;


namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {

        public static DataTable GetSCCO0125_FTB_COM_WITH_FTS_SIGNIMG(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scco0125/";
            // A Params dictionary already passed to the Q01 loader still holds method, so passing
            // it here makes Add throw.
            Params.Add("method", "Q02");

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
