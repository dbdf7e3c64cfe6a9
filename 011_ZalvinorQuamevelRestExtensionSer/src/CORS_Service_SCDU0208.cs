/*
 * Wraps six scdu0208 queries that are identical except for the method value written into Params
 * before the shared GetCommon call. Each one parses the JSON reply into a DataTable, stores that
 * table back into the result's resultData and returns it, or returns null when no data came back.
 * Because the indexer overwrites method, one Params dictionary can be passed to several of these
 * loaders in turn, though each call leaves its own method value in it.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Collections.Generic;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        public static DataTable GetSCDU0208_일용근로자(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scdu0208/";
            // Writing through the indexer replaces any earlier method entry instead of throwing,
            // as Add would.
            Params["method"] = "일용사원";
            DataTable _DataTable = null;

            // funcName resolves at run time to this method's own name, here GetSCDU0208_일용근로자, and
            // is handed to GetCommon together with the URL, cno and parameters.
            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            // A null resultData leaves _DataTable null, and that is what the caller receives.
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }


        /// <summary>
        /// 일용상세1 and 일용상세2 below reach the same URL and differ from each other only in the method
        /// value.
        /// </summary>
        public static DataTable GetSCDU0208_일용상세1(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scdu0208/";
            Params["method"] = "일용상세1";
            DataTable _DataTable = null;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        public static DataTable GetSCDU0208_일용상세2(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scdu0208/";
            Params["method"] = "일용상세2";
            DataTable _DataTable = null;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        /// <summary>
        /// Returns the full parsed DataTable for method 일용급여입력방법, in the same way as the other
        /// loaders here.
        /// </summary>
        public static DataTable GetSCDU0208_SCALAR_일용급여입력방법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scdu0208/";
            Params["method"] = "일용급여입력방법";

            DataTable _DataTable = null;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        /// <summary>
        /// Only the method value 사원 distinguishes this request from the one sent by
        /// GetSCDU0208_사원상세 below.
        /// </summary>
        public static DataTable GetSCDU0208_상시근로자(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scdu0208/";
            Params["method"] = "사원";

            DataTable _DataTable = null;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
            }
            return _DataTable;
        }

        public static DataTable GetSCDU0208_사원상세(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/scdu0208/";
            Params["method"] = "사원상세";
            DataTable _DataTable = null;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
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
