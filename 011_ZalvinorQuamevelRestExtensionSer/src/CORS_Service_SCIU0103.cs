/*
 * Loads data from the sciu0103 endpoint. Two paired loaders each make two GetCommon calls in a row
 * on one Params dictionary, switching method from a _1 value to a _2 value. A third loader makes a
 * single call. The paired loaders return a two-element array that holds copies of the parsed
 * tables in call order.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Collections.Generic;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        public static DataTable[] GetSCIU0103_매출(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0103/";
            Params["method"] = "매출_1";
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Both slots start as null. A slot stays null when its call returns no resultData, so
            // callers must check each entry and not only the array.
            var _tables = new DataTable[]
            {
                null,
                null
            };
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                // Copy() stores a separate DataTable with the same schema and rows. Unlike in the
                // single-table loaders, resultData is not replaced here.
                _tables[0] = _result.resultData.ToString().ParseJsonToDataTable().Copy();
            }

            // The second request reuses every key from the first and replaces only method, so
            // Params still holds 매출_2 after the method returns.
            Params["method"] = "매출_2";
            _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _tables[1] = _result.resultData.ToString().ParseJsonToDataTable().Copy();
            }

            return _tables;
        }

        /// <summary>
        /// Mirrors GetSCIU0103_매출, with the method values 매입_1 and 매입_2.
        /// </summary>
        public static DataTable[] GetSCIU0103_매입(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0103/";
            Params["method"] = "매입_1";
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _tables = new DataTable[]
            {
                null,
                null
            };
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _tables[0] = _result.resultData.ToString().ParseJsonToDataTable().Copy();
            }

            Params["method"] = "매입_2";
            _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _tables[1] = _result.resultData.ToString().ParseJsonToDataTable().Copy();
            }

            return _tables;
        }

        /// <summary>
        /// Makes a single call with method 상세, and the parsed table is returned directly rather
        /// than copied.
        /// </summary>
        public static DataTable GetSCIU0103_상세(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0103/";
            Params["method"] = "상세";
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
