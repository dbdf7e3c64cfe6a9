/*
 * Provides create, update and delete requests for remark entries under an account-code route, as
 * extension methods on ICustomRestClientRemark. Each method passes cno and Params unchanged to a
 * shared helper and returns its result; unlike the other master classes, this one has no restore
 * call.
 */
using System.Collections.Generic;
using System.Web;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Remark_Master
    {
        /// <summary>
        /// Unlike the hybrid master routes, this base sits under "/smarta/sabc0108/acctcd/" and is
        /// used as is by all three methods.
        /// </summary>
        private static string UrlPath = "/smarta/sabc0108/acctcd/acctrmk/";




        //적요메뉴
        public static ResponseResult PostRemark(this ICustomRestClientRemark restClient, string cno, Dictionary<string, object> Params)
        {
            // The helper receives this method's own name, "PostRemark", as its first argument.
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, UrlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }

        public static ResponseResult PutRemark(this ICustomRestClientRemark restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            // PUT takes the shorter argument form, with no ContextTypeEnum, and passes the same
            // false flags as POST.
            return ExtensionMethods_Common.PutCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult DeleteRemark(this ICustomRestClientRemark restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.DeleteCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }




    }
}
