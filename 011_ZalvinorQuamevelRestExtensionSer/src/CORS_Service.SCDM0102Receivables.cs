/*
 * Builds query requests for the server path /smarta/cors/scdm0102/ as extension methods on
 * ICustomRestClientCORS, and turns each JSON answer into a DataTable. Each method writes a
 * selector code under the "method" key, such as Q11, Q15_1 or Q63, plus its own filter values into
 * the caller's Params dictionary. It then hands that dictionary, its own method name and cno to
 * ExtensionMethods_Common.GetCommon with one fixed flag set. When the response carries data,
 * ExtensionMethods_Common.ParseJsonToDataTable converts its text form, the table is stored back on
 * the response object and returned; otherwise null is returned. Because Params is filled in place,
 * keys set by one call stay in the dictionary for the next call that reuses it.
 */
using System;
using System.Data;
using System.Reflection;
using System.Windows;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

using Newtonsoft.Json;
using Zalvinor.Quamevel;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// (FTA) 세금과공과 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과_SELECT_T2_S(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            // Every method in this class uses this same path; the queries here differ in the
            // "method" value set next, not in the path, so a new query needs a new code rather
            // than a new path.
            string APIPath = "/smarta/cors/scdm0102/";
            // Params belongs to the caller and is written in place: a null dictionary throws here,
            // and keys left from an earlier call, such as nm_remark or cd_trades, stay in it and
            // are sent again if the same dictionary is reused.
            Params["method"] = "Q11";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // Single quotes are stripped from the account-code list, so "'0101','0102'" is sent as
            // "0101,0102"; a null cd_acctits throws NullReferenceException before any request is
            // made.
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            // The name of the running method, here "GetSCDM0102_세금과공과_SELECT_T2_S", is read by
            // reflection and passed to GetCommon, so renaming the method changes the value
            // GetCommon receives.
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            // Stays null unless the response carries data, so callers must handle a null return as
            // well as a table.
            DataTable dt = null;
            #region //Network
            // The five flags are the same in every method of this class; changing them for one
            // query makes it behave differently from its siblings inside GetCommon.
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            // A null resultData skips parsing and leaves dt null.
            if (resultObj.resultData != null)
            {
                // The payload is turned into text with ToString before parsing, so whatever object
                // GetCommon stored must render as the JSON the parser expects.
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                // The parsed table replaces the raw payload on the response object; the same table
                // is what this method returns.
                resultObj.resultData = dt;
            }
            #endregion
            // Returns the parsed table, or null when no data came back.
            return dt;
        }

        /// <summary>
        /// (FTA) 세금과공과 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과_SELECT_T2_S1(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, String ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q12 adds an ncd_acctits list next to cd_acctits; both lists get the same quote
            // stripping.
            Params["method"] = "Q12";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            // Like cd_acctits, ncd_acctits must not be null, because Replace is called on it;
            // "'0501'" becomes "0501".
            Params["ncd_acctits"] = ncd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 세금과공과 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과_SELECT_T2_S2(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, String nm_remark, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q13 filters by a date range, an account list and a remark text.
            Params["method"] = "Q13";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            // nm_remark goes out unchanged, quotes included, unlike the account list above it.
            Params["nm_remark"] = nm_remark;
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 세금과공과 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_세금과공과_T3(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctit, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q14 takes a single account code under the key cd_acctit, without the trailing s used
            // by the list queries.
            Params["method"] = "Q14";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // This value is passed as is: no quote stripping, and a null value is stored without
            // throwing.
            Params["cd_acctit"] = cd_acctit;
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 특수관계자 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_특수관계자1(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String ncd_acctits, String cd_trades, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q15_1 and Q15_2 build their parameters identically and differ only in this code.
            Params["method"] = "Q15_1";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // The ncd_acctits argument is sent under the key cd_acctits, after the same quote
            // stripping as elsewhere.
            Params["cd_acctits"] = ncd_acctits.Replace("'", "");

            // The comma-separated trade codes are split so each one can be normalised on its own;
            // a null cd_trades throws here.
            var cd_trade = cd_trades.Split(',');
            // The parameter is reused as the output buffer, so the caller's original text is no
            // longer held after this line.
            cd_trades = "";
            for (int i = 0; i < cd_trade.Length; i++)
            {
                // Each code is trimmed and left-padded with zeros to ten characters: " 123"
                // becomes "0000000123", while a code already ten or more characters long is kept
                // as is.
                cd_trades += cd_trade[i].Trim().PadLeft(10, '0');
                // A comma goes between codes but not after the last one, so " 123, 45" ends as
                // "0000000123,0000000045".
                if (i != cd_trade.Length - 1)
                {
                    cd_trades += ",";
                
                }
            }

            // An empty cd_trades gives one empty part after Split, which pads to "0000000000", so
            // even an empty input sends one code.
            Params["cd_trades"] = cd_trades;
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        
        /// <summary>
        /// (FTA) 특수관계자 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_특수관계자2(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String ncd_acctits, String cd_trades, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q15_2 repeats the Q15_1 parameter building step for step; any change to the
            // trade-code normalisation has to be made in both methods.
            Params["method"] = "Q15_2";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = ncd_acctits.Replace("'", "");
           
            var cd_trade = cd_trades.Split(',');
            cd_trades = "";
            for (int i = 0; i < cd_trade.Length; i++)
            {
                // Same trim and ten-digit zero padding as in Q15_1, so " 7" becomes "0000000007".
                cd_trades += cd_trade[i].Trim().PadLeft(10, '0');
                if (i != cd_trade.Length - 1)
                {
                    cd_trades += ",";
                
                }
            }
        
            // The joined, padded list replaces whatever cd_trades entry the dictionary held
            // before.
            Params["cd_trades"] = cd_trades;
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 보험료 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_보험료1(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q16_1 and Q16_2 take the same three filters and differ only in the code sent.
            Params["method"] = "Q16_1";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 보험료 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_보험료2(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q16_2 sends the same date range and quote-stripped account list as Q16_1.
            Params["method"] = "Q16_2";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 매출채권 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_매출채권1(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // First of five Q17 queries; this one filters by date range and account list.
            Params["method"] = "Q17_1";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 매출채권 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_매출채권2(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q17_2 sends only the date range; if the caller's Params still holds a cd_acctits
            // entry from an earlier call, that entry goes out too.
            Params["method"] = "Q17_2";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 매출채권 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_매출채권3(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q17_3 sends the same keys as Q17_1 under a different code.
            Params["method"] = "Q17_3";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 매출채권 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_매출채권4(this ICustomRestClientCORS restClient, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q17_4 sends no dates at all, only the account list.
            Params["method"] = "Q17_4";
            // The list is quote-stripped like the others; a null argument throws before the
            // request.
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        
        /// <summary>
        /// (FTA) 매출채권 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_매출채권5(this ICustomRestClientCORS restClient, String dt_accfrom,  String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q17_5 uses the same three filters as Q17_1 and Q17_3.
            Params["method"] = "Q17_5";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 매출채권 전표하단 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_매출채권_전표하단_02(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String gisu, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q18 adds gisu next to the date range.
            Params["method"] = "Q18";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // gisu is stored as the given string, without checks or conversion.
            Params["gisu"] = gisu;
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 기타판매및일반관리비 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_SELECT_ALL_OR_CDACCTIT(this ICustomRestClientCORS restClient, String pos1, String pos2, String code1, String sort, String cd_acctit, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q19 is the one query here filtered by pos1, pos2, code1, sort and a single cd_acctit
            // instead of a date range.
            Params["method"] = "Q19";
            Params["pos1"] = pos1;
            Params["pos2"] = pos2;
            Params["code1"] = code1;
            Params["sort"] = sort;
            // None of these five values is trimmed or quote-stripped; each is stored exactly as
            // given, nulls included.
            Params["cd_acctit"] = cd_acctit;
            
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        
        /// <summary>
        /// (FTA) 자본금 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_자본금(this ICustomRestClientCORS restClient, String cd_acctit1, String cd_acctit2, String dt_accfrom, String dt_accto, String gisu, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q20 combines two account codes with the date range and gisu.
            Params["method"] = "Q20";
            Params["cd_accit1"] = cd_acctit1;
            Params["cd_accit2"] = cd_acctit2;
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["gisu"] = gisu;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }

        /// <summary>
        /// (FTA) 접대비 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_접대비(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, String cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q24 filters by a quote-stripped account list and a date range, like the Q16 and Q17
            // queries.
            Params["method"] = "Q24";
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        /// <summary>
        /// (FTA) 접대비 _그외 - 조회
        /// </summary>
        public static DataTable GetSCDM0102_접대비_그외(this ICustomRestClientCORS restClient, String dt_accfrom, String dt_accto, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q24_1 sends only the date range, without the account list that Q24 uses.
            Params["method"] = "Q24_1";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        #region-------------------------------> 부가세 자가진단
        /// <summary>
        /// Sends query Q63 with an account-code array, turned into one value by GetAccts, and a
        /// date range under the keys dt_from and dt_to rather than dt_accfrom and dt_accto.
        /// </summary>
        public static DataTable GetSCDM0102_FTA_ACTTAX2_법인세(this ICustomRestClientCORS restClient, string[] acctits, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            Params["method"] = "Q63";
            // GetAccts receives the raw array, so how the codes are joined or quoted is decided
            // there, not by the Replace stripping the other methods use.
            Params["cd_acctits"] = GetAccts(acctits);
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        /// <summary>
        /// Sends query Q64 with gisu and a date range under dt_from and dt_to; these key names
        /// differ from the dt_accfrom and dt_accto used by most queries here, so they cannot be
        /// swapped when copying a method.
        /// </summary>
        public static DataTable GetSCDM0102_FTA_ACTTAX2_TOTAL_PAY(this ICustomRestClientCORS restClient, string gisu, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            Params["method"] = "Q64";
            Params["gisu"] = gisu;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        /// <summary>
        /// (FTAM) 납부 내용을 불러옴
        /// </summary>
        public static DataTable GetSCDM0102_FTAM_VATCLOSE_MAX_TY_RPT(this ICustomRestClientCORS restClient, string dt_accfrom, String dt_accto, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q65 takes just the date range under the dt_accfrom and dt_accto keys.
            Params["method"] = "Q65";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        #endregion
        #region-------------------------------> FTA 기초 정보
        /// <summary>
        /// (FTA) CONTRIBUTION
        /// </summary>
        public static DataTable GetSCDM0102_FTC_CONTRTIBUTION(this ICustomRestClientCORS restClient, String gubn, string dt_from, string dt_to, String nm_organization1, String nm_organization2, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q25 sends a gubn selector, a date range in the dt_from style and two organisation
            // names.
            Params["method"] = "Q25";
            Params["gubn"] = gubn;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["nm_organization1"] = nm_organization1;
            // Both organisation names are passed unchanged; nulls are stored as null values rather
            // than rejected.
            Params["nm_organization2"] = nm_organization2;
            
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        #endregion
        #region---------------------------------------> FTA 매출
        /// <summary>
        /// (FTA) FTA 매출 하단
        /// </summary>
        public static DataTable GetSCDM0102_VAT_SALES_BOTTOM_SALES_SELECT(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q26 adds only the code; every other filter must already be in the caller's Params
            // before this call.
            Params["method"] = "Q26";
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            // With no filters set by this method, the request carries only what the caller
            // supplied; a null resultData still yields a null return.
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        /// <summary>
        /// (FTA) FTA 매출 하단
        /// </summary>
        public static DataTable GetSCDM0102_VAT_SALES_BOTTOM_BASISASS_SELECT(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q27 likewise relies entirely on what the caller placed in Params.
            Params["method"] = "Q27";
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        /// <summary>
        /// (FTA) FTA 매출 기초금액
        /// </summary>
        public static DataTable GetSCDM0102_VAT_SALES_TOP_TAB2_SELECT(this ICustomRestClientCORS restClient, string dt_accfrom, String dt_accto, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q28 sets the date range in the dt_accfrom style.
            Params["method"] = "Q28";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        /// <summary>
        /// (FTA) FTA 매출 기초해사오아네에 대한 상단 주의 사항
        /// </summary>
        public static DataTable GetSCDM0102_VAT_SALES_TOP_TAB2_FOOTER_SELECT(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string APIPath = "/smarta/cors/scdm0102/";
            // Q29 also sends nothing beyond the code and the caller's own entries.
            Params["method"] = "Q29";
            string MethodName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;
            #region //Network
            ResponseResult resultObj = ExtensionMethods_Common.GetCommon(MethodName, APIPath, cno, Params, true, false, false, false, true);
            if (resultObj.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(resultObj.resultData.ToString());
                resultObj.resultData = dt;
            }
            #endregion
            return dt;
        }
        #endregion

    }
}
