/*
 * Offers project create, update, delete and restore requests as extension methods on
 * ICustomRestClientProject. Every method passes cno and Params through untouched to an
 * ExtensionMethods_Common helper and returns the helper's result directly. Restore reuses the POST
 * helper with the base route plus "restore/".
 */
using System.Collections.Generic;
using System.Web;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Project_Master
    {
        /// <summary>
        /// Shared base route; the other routes in this class are built by appending to it.
        /// </summary>
        private static string UrlPath = "/smarta/hybrid/pjt/";

        //프로젝트
        public static ResponseResult PostProject(this ICustomRestClientProject restClient, string cno, Dictionary<string, object> Params)
        {
            // GetCurrentMethod().Name resolves to "PostProject" here and is handed to PostCommon
            // first.
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, UrlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }

        public static ResponseResult PutProject(this ICustomRestClientProject restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PutCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult DeleteProject(this ICustomRestClientProject restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.DeleteCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult RestoreProject(this ICustomRestClientProject restClient, string cno, Dictionary<string, object> Params)
        {
            // Yields "/smarta/hybrid/pjt/restore/", posted with arguments identical to
            // PostProject's.
            string _urlPath = UrlPath + "restore/";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }




    }
}
