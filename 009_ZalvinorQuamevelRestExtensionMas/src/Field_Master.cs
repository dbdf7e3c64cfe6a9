/*
 * Sends field create, update, delete and restore requests through extension methods on
 * ICustomRestClientField. Each method forwards cno and Params unchanged to an
 * ExtensionMethods_Common helper with every flag false and returns that helper's ResponseResult.
 * All four use one base route, and restore only appends a segment to it.
 */
using System.Collections.Generic;
using System.Web;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Field_Master
    {
        /// <summary>
        /// Base route for all four methods; restore derives its path from this value when it runs.
        /// </summary>
        private static string UrlPath = "/smarta/hybrid/field/";

        public static ResponseResult PostField(this ICustomRestClientField restClient, string cno, Dictionary<string, object> Params)
        {
            // The reflected name "PostField" is passed to the helper as its first argument.
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, UrlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }

        public static ResponseResult PutField(this ICustomRestClientField restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PutCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult DeleteField(this ICustomRestClientField restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.DeleteCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult RestoreField(this ICustomRestClientField restClient, string cno, Dictionary<string, object> Params)
        {
            // Gives "/smarta/hybrid/field/restore/"; like PostField, it is sent through PostCommon
            // with the same flags.
            string _urlPath = UrlPath + "restore/";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }




    }
}
