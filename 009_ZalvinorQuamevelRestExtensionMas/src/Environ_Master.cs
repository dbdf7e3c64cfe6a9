/*
 * Checks an environment code in Params["cd_env"] against fixed string lists and, if it passes,
 * PUTs Params to a route ending in that code. PutEnviron_Acc answers codes it does not handle with
 * a locally built success result and sends nothing. PutEnviron_Insa throws QuamevelServerException
 * for the codes it rejects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using Zalvinor.Quamevel.Exceptions;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Environ_Master
    {
        /// <summary>
        /// 회계 부여
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PutEnviron_Acc(this ICustomRestClientEnviron restClient, string cno, Dictionary<string, object> Params)
        {
            //39:회계모듈 code
            List<string> listCdMassTo = new List<string>() { "33", "137", "138", "139" };
            // Checked first so the lookups below never read a missing key.
            if (!Params.ContainsKey("cd_env"))
            {
                throw new QuamevelServerException("PutEnviron_Acc 잘못된 파라메타(cd_env없음)");
            }
            List<string> listCdMass = new List<string>() { 
                "16", "3", "25", "9", "71", "36", "70", "29"
                , "1006", "1001", "12", "2", "30", "40", "19", "22", "134", "66"
                , "37", "13", "34", "32", "38", "23", "26", "73", "69", "68", "35", "67", "39"
                , "6", "8", "1", "128", "1005", "77", "1003", "5", "1007", "1010", "31", "21"
                , "7", "1004", "28", "11", "24", "27", "20", "1002", "10", "4", 
            };
            // Contains<object> compares with object.Equals, so cd_env must be a string. "16" sends
            // a PUT to "/smarta/sabc0101/environ/16", while "33", "999" or an int 16 return
            // success with no request.
            if (!listCdMass.Contains<object>(Params["cd_env"]) || listCdMassTo.Contains<object>(Params["cd_env"]))
            {
                // This locally built result has no resultData, unlike a reply that comes back from
                // the helper.
                var result = new ResponseResult()
                {
                    resultCode = "200",
                    resultMsg = "success"
                };
                return result;
            }

            //발신시스템 환경 code신청
            string _urlPath = "/smarta/sabc0101/environ/" + Params["cd_env"].ToString();
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            bool _ContextType = false;
            return ExtensionMethods_Common.PutCommon(_methodLogName, _urlPath, cno, Params, false, _ContextType, false);
        }


        /// <summary>
        /// 인사 부여
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PutEnviron_Insa(this ICustomRestClientEnviron restClient, string cno, Dictionary<string, object> Params)
        {
            //cd_env앞에는 사원code,부서code
            //발신시스템 
            List<string> listSend = new List<string>() { "41", "43", "44", "67", "69", "123" };
            // The || short-circuits, so a missing cd_env throws without Params["cd_env"] being
            // read. "41" passes, while "11" or an int 41 throws.
            if (!Params.ContainsKey("cd_env") || !listSend.Contains<object>(Params["cd_env"]))
            {
                throw new QuamevelServerException("PutEnviron_Insa 잘못된 파라메타");
            }
            //수신시스템
            List<string> listCdMass = new List<string>() { "11", "13", "42", "105" };
            // A receiver-system code is rejected as a sender code.
            if (listCdMass.Contains<object>(Params["cd_env"]))
            {
                throw new QuamevelServerException("PutEnviron_Insa 잘못된 파라메타(cd_env)");
            }

            //발신시스템 환경 code신청
            string _urlPath = "/smarta/swbr0107/environ/" + Params["cd_env"].ToString();
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            bool _ContextType = false;
            return ExtensionMethods_Common.PutCommon(_methodLogName, _urlPath, cno, Params, false, _ContextType, false);
        }
    }
}
