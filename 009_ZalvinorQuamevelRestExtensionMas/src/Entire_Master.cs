/*
 * Groups cross-entity requests on ICustomRestClientEntire: mapping keys, trade, department and
 * employee change lists, company info, notification messages, initial-state checks and device
 * registration. Most methods choose a route and pass Params to an ExtensionMethods_Common helper.
 * Several then reshape resultData into a DataSet of named tables, a DataTable, or a dictionary
 * parsed from JSON. GetChangeBCB and PutChangeBCB use the same table names "1", "2" and "3" for
 * the same three change routes, so a DataSet read by the first carries the names the second
 * switches on. The "/smarta/hybrid/" routes pass false for every helper flag, while the "/common/"
 * and "/auth/" routes set some flags to true.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Newtonsoft.Json;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Entire_Master
    {
        //매핑키
        public static ResponseResult GetMappingKeys(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/smarta/hybrid/mappingkeys/";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;

            // Params pass through unchanged with every boolean argument false, and the helper's
            // result is returned as built.
            return ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType);
        }


        /// <summary>
        /// bcb(기준정보변경)리스트 조회
        /// 0: 전체
        /// 1: 거래처
        /// 2: 부서
        /// 3: 사원
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetChangeBCB(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            ResponseResult responseResult = null;

            DataSet ds = new DataSet();
            DataTable dt = null;

            //ty_menu all기본값
            string ty_menu = "0";
            // A missing ty_menu means "0", which fetches all three change lists. Any value is
            // accepted through ToString, so an int 2 becomes "2".
            if (Params.ContainsKey("ty_menu"))
            {
                ty_menu = Params["ty_menu"].ToString();
            }
            List<string> listTy = new List<string>() { "0", "1", "2", "3" };
            // Anything outside "0" to "3", such as "4" or "", throws before any request is sent.
            if (!listTy.Contains(ty_menu))
            {
                throw new QuamevelServerException("GetChangeBCB 잘못된 파라메타");
            }

            // Cases "1", "2" and "3" each make one GET and name the table after ty_menu. The
            // default case can only be reached by "0" after the check above, and it makes all
            // three calls in trade, department, employee order.
            switch (ty_menu)
            {
                case "1":
                    _urlPath = "/smarta/hybrid/trade/cs/change/";
                    bool _ContextType = false;
                    responseResult = ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType);
                    // The cast requires the helper to have put a DataTable in resultData; any
                    // other value throws InvalidCastException.
                    dt = (DataTable)responseResult.resultData;
                    // Table names must be unique within a DataSet, and these names are also the
                    // keys PutChangeBCB switches on.
                    dt.TableName = ty_menu;
                    ds.Tables.Add(dt);
                    break;

                case "2":
                    _urlPath = "/smarta/hybrid/dept/cs/change/";
                    var _ContextType2 = false;
                    responseResult = ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType2);
                    dt = (DataTable)responseResult.resultData;
                    dt.TableName = ty_menu;
                    ds.Tables.Add(dt);
                    break;

                case "3":
                    _urlPath = "/smarta/hybrid/emp/cs/change/";
                    var _ContextType3 = false;
                    responseResult = ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType3);
                    dt = (DataTable)responseResult.resultData;
                    dt.TableName = ty_menu;
                    ds.Tables.Add(dt);
                    break;

                default:
                    // For "0" the same Params, still holding ty_menu "0", go to all three routes.
                    // The tables are therefore named "1", "2" and "3" explicitly instead of after
                    // ty_menu.
                    _urlPath = "/smarta/hybrid/trade/cs/change/";
                    bool _ContextType4 = false;
                    responseResult = ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType4);
                    dt = (DataTable)responseResult.resultData;
                    dt.TableName = "1";
                    ds.Tables.Add(dt);

                    _urlPath = "/smarta/hybrid/dept/cs/change/";
                    var _ContextType5 = false;
                    responseResult = ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType5);
                    dt = (DataTable)responseResult.resultData;
                    dt.TableName = "2";
                    ds.Tables.Add(dt);

                    _urlPath = "/smarta/hybrid/emp/cs/change/";
                    var _ContextType6 = false;
                    responseResult = ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, false, false, _ContextType6);
                    dt = (DataTable)responseResult.resultData;
                    dt.TableName = "3";
                    ds.Tables.Add(dt);
                    break;

            }

            // resultCode and resultMsg come from the last call made, so for "0" they reflect only
            // the employee request, while resultData holds all three tables.
            var result = new ResponseResult()
            {
                resultCode = responseResult.resultCode,
                resultData = ds,
                resultMsg = responseResult.resultMsg,
            };

            return result;

        }




        /// <summary>
        /// BCB(기준정보변경) 상태 변경
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PutChangeBCB(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/smarta/hybrid/changebcb/";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            ResponseResult responseResult = null;

            // The caller supplies the tables under "json_set". A missing key throws
            // KeyNotFoundException, and a value that is not a DataSet throws InvalidCastException.
            DataSet ds = (DataSet)Params["json_set"];

            // Dictionary.Add throws ArgumentException if "json_data" is already present, so the
            // same Params cannot be passed in twice. The key also stays in the caller's dictionary
            // after the call returns.
            Params.Add("json_data", null);
            foreach (DataTable dt in ds.Tables)
            {
                // Each PUT sends a copy of one table under json_data. The whole Params goes with
                // every request, so json_set travels alongside it.
                Params["json_data"] = dt.Copy();
                // A table named anything other than "1", "2" or "3" sends nothing. At least one
                // table must match, because the result below is read from responseResult.
                switch (dt.TableName)
                {
                    case "1":
                        _urlPath = "/smarta/hybrid/trade/cs/change/";
                        bool _ContextType = false;
                        responseResult = ExtensionMethods_Common.PutCommon(_methodLogName, _urlPath, cno, Params, false, _ContextType, false);
                        break;

                    case "2":
                        _urlPath = "/smarta/hybrid/dept/cs/change/";
                        var _ContextType2 = false;
                        responseResult = ExtensionMethods_Common.PutCommon(_methodLogName, _urlPath, cno, Params, false, _ContextType2, false);
                        break;

                    case "3":
                        _urlPath = "/smarta/hybrid/emp/cs/change/";
                        var _ContextType3 = false;
                        responseResult = ExtensionMethods_Common.PutCommon(_methodLogName, _urlPath, cno, Params, false, _ContextType3, false);
                        break;
                }
            }

            // Reports only the last PUT sent: with tables "1" and "3", the code, data and message
            // all come from the employee route.
            var result = new ResponseResult()
            {
                resultCode = responseResult.resultCode,
                resultData = responseResult.resultData,
                resultMsg = responseResult.resultMsg,
            };


            return result;
        }


        /// <summary>
        /// 계정과목을 사용하고 있는 모듈 조회(검증용)
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetAceModule(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/common/smartsquare/cloudapp/getacedeploymodulesum";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _QuamevelCoAppKeyCompanyUsing = true;
            var _ProtocolJson = false;
            var _Gateway = true;

            // Unlike the hybrid routes, this call passes true for _QuamevelCoAppKeyCompanyUsing
            // and for the eighth argument, _Gateway, and targets a "/common/" path.
            return ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, Params, _QuamevelCoAppKeyCompanyUsing, false, _ProtocolJson, _Gateway);
        }

        /// <summary>
        /// 회사 정보 조회
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult GetCompanyInfo(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/common/company";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // A new empty dictionary is sent in place of the caller's Params, so nothing the
            // caller puts there reaches this request.
            Dictionary<string, object> _RequestParam = new Dictionary<string, object>();
            var _QuamevelCoAppKeyCompanyUsing = true;
            var _IsCompNull = false;
            return ExtensionMethods_Common.GetCommon(_methodLogName, _urlPath, cno, _RequestParam, _QuamevelCoAppKeyCompanyUsing, false, _IsCompNull);
        }


        /// <summary>
        /// 미전송 알림 리스트 정보 조회
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PostGetHybridMsgBySd(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/common/notirequest/getHybridMsgBySd";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            ResponseResult responseResult;

            //isJsonParse,  ContextType, _QuamevelCoAppKeyCompanyUsing, IsCompNull
            var _ContextType = true;

            var _Protocol = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.ContextTypeEnum.Default;

            var _QuamevelCoAppKeyCompanyUsing = false;
            var _isJsonParse = true;

            // PostReadHybridMsgBySd repeats these same flag values; the two methods differ only in
            // route and in the conversion below.
            responseResult = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, _isJsonParse, _Protocol, _QuamevelCoAppKeyCompanyUsing, false, false, _ContextType);

            // The text of resultData is parsed into a DataTable that replaces it, so callers
            // receive a DataTable and not the raw string. resultData must be non-null for ToString
            // to run.
            DataTable dt = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.ParseJsonToDataTable(responseResult.resultData.ToString()) ;
            responseResult.resultData = dt;

            return responseResult;
        }

        /// <summary>
        /// 미전송 알림 상태 읽음 설정
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PostReadHybridMsgBySd(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/common/notirequest/readHybridMsgBySd";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            ResponseResult responseResult;

            //isJsonParse,  ContextType, _QuamevelCoAppKeyCompanyUsing, IsCompNull
            var _ContextType = true;
            var _QuamevelCoAppKeyCompanyUsing = false;
            var _isJsonParse = true;
            var  _Protocol = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.ContextTypeEnum.Default;
            responseResult = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, _isJsonParse, _Protocol, _QuamevelCoAppKeyCompanyUsing, false, false, _ContextType);

            // Returned exactly as the helper built it, without the DataTable conversion done in
            // PostGetHybridMsgBySd.
            return responseResult;
        }


        /// <summary>
        /// 초기설정, 데이터 이관 상태 유무 체크
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PostCheckInitialState(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/common/initial/state/check";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            ResponseResult responseResult;

            var _QuamevelCoAppKeyCompanyUsing = true; 
            var _ContentTypeJson = true;

            // Params go out with both _ContentTypeJson and _QuamevelCoAppKeyCompanyUsing set to
            // true, using PostCommon's seven-argument form.
            responseResult = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, _ContentTypeJson, Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.ContextTypeEnum.Default, _QuamevelCoAppKeyCompanyUsing);


            // Json.NET turns the JSON object text into a Dictionary<string, object>, with nested
            // objects and arrays left as JObject and JArray. Text that is not a JSON object makes
            // Json.NET throw.
            responseResult.resultData = JsonConvert.DeserializeObject<Dictionary<string,object>>(responseResult.resultData.ToString());

            return responseResult;
        }





        /// <summary>
        /// 그룹웨어에 푸쉬토콘 등록 API
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PostsettingUserDeviceInfo(this ICustomRestClientEntire restClient, string cno, Dictionary<string, object> Params)
        {
            string _urlPath = "/auth/fromsoftware/settingUserDeviceInfo";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;

            ResponseResult responseResult;
            
            //isJsonParse,  ContextType, _QuamevelCoAppKeyCompanyUsing, IsCompNull
            var _ContentTypeJson = true;
            // Only five arguments are given, with _ContentTypeJson true. The reply is then parsed
            // into a dictionary the same way as in PostCheckInitialState.
            responseResult = Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, _ContentTypeJson);
            responseResult.resultData = JsonConvert.DeserializeObject<Dictionary<string, object>>(responseResult.resultData.ToString());

            return responseResult;
        } 
    }
}
