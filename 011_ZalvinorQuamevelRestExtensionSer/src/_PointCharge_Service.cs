/*
 * Extension methods on ICustomRestClientPoint that each tie one operation to a fixed relative
 * endpoint path and hand it to ExtensionMethods_Common. Along with the path, each passes the
 * caller's cno and parameter dictionary, the running method's own name and isContext true. Reads
 * go through GetCommon and the two charge operations through PostCommon, and the result is
 * returned unchanged. The restClient receiver is never read in any body; it only lets the methods
 * be called on a client instance. Service_PointCharge implements that interface with members that
 * all throw NotImplementedException.
 */
using System;
using System.Collections.Generic;
using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Reflection;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static class _PointCharge_Service
    {
        /// <summary>
        /// Returns whatever GetCommon returns for the remaining-point path; no check or
        /// transformation happens here.
        /// </summary>
        public static ResponseResult GetRemain(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/point/interface/remaining";
            // GetCurrentMethod().Name gives the enclosing method's name, so here Name is
            // "GetRemain". Renaming any of these methods changes the name string sent on to the
            // shared helper.
            string Name = MethodBase.GetCurrentMethod().Name;

            ResponseResult ret = ExtensionMethods_Common.GetCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }

        /// <summary>
        /// Same GET pattern as GetRemain, differing only in the path and the reflected name
        /// "GetChargeList".
        /// </summary>
        public static ResponseResult GetChargeList(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/market/service/charge/list";
            string Name = MethodBase.GetCurrentMethod().Name;

            ResponseResult ret = ExtensionMethods_Common.GetCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }

        public static ResponseResult GetPaymentMethod(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/market/paymentmethod";
            string Name = MethodBase.GetCurrentMethod().Name;

            ResponseResult ret = ExtensionMethods_Common.GetCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }

        /// <summary>
        /// Uses PostCommon instead of GetCommon, so Params go to the shared POST helper under the
        /// credit-card charge path.
        /// </summary>
        public static ResponseResult PostPointCharge(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/point/charge/creditcard";
            string Name = MethodBase.GetCurrentMethod().Name;

            ResponseResult ret = ExtensionMethods_Common.PostCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }

        /// <summary>
        /// Same POST call as PostPointCharge; only the path (etc-payment instead of creditcard) and
        /// the reflected name differ.
        /// </summary>
        public static ResponseResult PostPointChargeEtc(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/point/charge/etc-payment";
            string Name = MethodBase.GetCurrentMethod().Name;

            ResponseResult ret = ExtensionMethods_Common.PostCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }

        /// <summary>
        /// The password check is routed through GetCommon like the read operations, not through
        /// PostCommon.
        /// </summary>
        public static ResponseResult GetCheckPw(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/company/paymanagement/payment/checkpassword";
            string Name = MethodBase.GetCurrentMethod().Name;

            var ret = ExtensionMethods_Common.GetCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }

        public static ResponseResult GetCommonCode(this ICustomRestClientPoint restClient, string cno, Dictionary<string, object> Params)
        {
            string Url = "/common/common-code";
            string Name = MethodBase.GetCurrentMethod().Name;

            var ret = ExtensionMethods_Common.GetCommon(Name, Url, cno, Params, isContext: true);
            return ret;
        }
    }

    /// <summary>
    /// Every property getter and setter here, and Dispose, throws NotImplementedException.
    /// </summary>
    public class Service_PointCharge :  ICustomRestClientPoint
    {
        public Zalvinor.Quamevel.Client.IQuamevelClient QuamevelClient
        {
            get
            {
                throw new NotImplementedException();
            }
        }

        public void Dispose()
        {
            throw new NotImplementedException();
        }

        public string 처리지연안내메세지
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool 처리지연안내사용
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public int 처리지연안내최대무시시간
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        public bool 로그인필요
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }

        /// <summary>
        /// An explicit IRestClientBase implementation, so OnUserSession is reachable only through
        /// an IRestClientBase reference, not through a Service_PointCharge variable.
        /// </summary>
        bool IRestClientBase.OnUserSession
        {
            get
            {
                throw new NotImplementedException();
            }
            set
            {
                throw new NotImplementedException();
            }
        }
    }
}
