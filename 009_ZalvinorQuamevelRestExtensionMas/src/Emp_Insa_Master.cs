/*
 * Provides employee create, update, delete and restore requests as extension methods on
 * ICustomRestClientEmp. The methods differ only in which ExtensionMethods_Common helper they call
 * and, for restore, in the path. Each passes cno and Params through untouched with every boolean
 * flag false and returns the helper's ResponseResult directly.
 */
using System.Collections.Generic;
using System.Web;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master
{
    public static class Emp_Insa_Master
    {
        /// <summary>
        /// Shared base route; RestoreEmp_Insa extends it with "restore/" and the other methods send
        /// to it directly.
        /// </summary>
        private static string UrlPath = "/smarta/hybrid/emp/insa/cs/";
        //사원
        public static ResponseResult PostEmp_Insa(this ICustomRestClientEmp restClient, string cno, Dictionary<string, object> Params)
        {
            // Reflection supplies this method's own name, "PostEmp_Insa", as the helper's first
            // argument.
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, UrlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }

        public static ResponseResult PutEmp_Insa(this ICustomRestClientEmp restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PutCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult DeleteEmp_Insa(this ICustomRestClientEmp restClient, string cno, Dictionary<string, object> Params)
        {
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            // DeleteCommon receives the same arguments, in the same order, as PutCommon in the
            // method above.
            return ExtensionMethods_Common.DeleteCommon(_methodLogName, UrlPath, cno, Params, false, _ContextType, false);
        }

        public static ResponseResult RestoreEmp_Insa(this ICustomRestClientEmp restClient, string cno, Dictionary<string, object> Params)
        {
            // Produces "/smarta/hybrid/emp/insa/cs/restore/"; restore is a POST with the same
            // flags as create.
            string _urlPath = UrlPath + "restore/";
            var _methodLogName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            var _ContextType = false;
            return ExtensionMethods_Common.PostCommon(_methodLogName, _urlPath, cno, Params, false, ExtensionMethods_Common.ContextTypeEnum.Default, false, _ContextType);
        }




    }
}
