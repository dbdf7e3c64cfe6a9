/*
 * Exposes trade create, update and delete requests as extension methods on ICustomRestClientTrade.
 * Each method forwards cno and Params unchanged to an ExtensionMethods_Common helper with every
 * flag false and returns that helper's ResponseResult. Entire_Master reads trade change lists from
 * a "change/" path below this same route.
 */
using System.Collections.Generic;
using System.Web;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Trade_Master
    {
        /// <summary>
        /// Base route for all three methods; no restore path is derived from it in this class.
        /// </summary>
        private static string UrlPath = "/smarta/hybrid/trade/cs/";


        /// <summary>
        /// 거래처
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static ResponseResult PostTrade(this ICustomRestClientTrade restClient, string cno, Dictionary<string, object> Params)
        {
            // Reflection supplies "PostTrade" as the name passed first to PostCommon.
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, UrlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }

        public static ResponseResult PutTrade(this ICustomRestClientTrade restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PutCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult DeleteTrade(this ICustomRestClientTrade restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.DeleteCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }


    }
}
