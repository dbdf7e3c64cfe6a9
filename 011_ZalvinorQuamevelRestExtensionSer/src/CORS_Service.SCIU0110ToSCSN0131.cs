/*
 * Defines static extension methods on ICustomRestClientCORS that each run one query. Each method
 * writes a "method" code and its arguments into the caller's Params dictionary, then passes that
 * dictionary, a fixed path and its own name to ExtensionMethods_Common.GetCommon. It turns a
 * non-null resultData into a DataTable with ParseJsonToDataTable. Several paths (sciu0110,
 * sciu0111, scrc0105, scsn0108, scsn0131) are shared by several methods, which differ only in the
 * method code and the keys they set. Params is changed in place, so keys written by one call stay
 * in a dictionary that is reused for the next call. Every method returns null when resultData is
 * null.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// [조회] SCIU0110 법령5 (지출계산서 합계표)
        /// </summary>
        public static DataTable GetSCIU0110_법령5_만들기_1(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            // The eight SCIU0110 methods below all use this path. Only the "method" value (Q05,
            // Q05_1, Q06 to Q11) and the keys written with it tell the calls apart.
            string path = "/smarta/cors/sciu0110/";
            // Indexer assignment replaces any value the key already has, so a reused Params still
            // gets Q05 here. A null Params throws NullReferenceException at this first write.
            Params["method"] = "Q05";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            // Both account arrays go through GetAccts before they are stored. These methods use
            // the singular keys cd_acctit and ncd_acctit, while the sciu0111 and scsn0108 methods
            // write a plural cd_acctits key, so a shared dictionary can end up holding both.
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            // Reflection gives the name of the running method, here "GetSCIU0110_법령5_만들기_1", and
            // that string is the first argument to GetCommon. Renaming the method therefore
            // changes the value GetCommon receives.
            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            // GetCommon gets the whole dictionary, so every key must be written before this call.
            // Every method in this class passes the same flag arguments: true, false, false,
            // false, true.
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            // Without resultData the method returns null rather than an empty table, so callers
            // must check for null before reading rows.
            if(resul.resultData != null)
            {
                // resultData is converted to its string form with ToString and parsed into a
                // table.
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                // The raw value on the response object is replaced with the parsed table, and the
                // same table is returned below.
                resul.resultData = dtResult;
            }
            
            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령5 (지출계산서 합계표)
        /// </summary>
        public static DataTable GetSCIU0110_법령5_만들기_1_1(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string sGubun, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // Q05_1 sends the same keys as Q05 plus sGubun.
            Params["method"] = "Q05_1";
            // sGubun is stored as given. A null argument becomes a null value under the key; the
            // key is still written.
            Params["sGubun"] = sGubun;
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령5 (지출계산서 합계표)
        /// </summary>
        public static DataTable GetSCIU0110_법령5_만들기_2(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // Q06 writes only ncd_acctit. If Params was reused from a Q05 or Q05_1 call, the
            // cd_acctit and sGubun written by that call are still present and are sent as well.
            Params["method"] = "Q06";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령6 (기부금조정명세서)
        /// </summary>
        public static DataTable GetSCIU0110_법령6_만들기_1(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // The 법령6 methods use codes Q07 to Q11 on the same path, with the same date keys
            // dt_accfrom and dt_accto.
            Params["method"] = "Q07";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령6 (기부금조정명세서)
        /// </summary>
        public static DataTable GetSCIU0110_법령6_만들기_2(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // Q08 takes the same arguments and writes the same keys as Q07; only the code differs.
            Params["method"] = "Q08";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령6 (기부금조정명세서)
        /// </summary>
        public static DataTable GetSCIU0110_법령6_만들기_3(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string sGubun, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // Q09 is the only 법령6 call that writes sGubun. Here sGubun comes before the arrays in
            // the parameter list, but in GetSCIU0110_법령5_만들기_1_1 it comes after them, so
            // positional callers must follow each signature.
            Params["method"] = "Q09";
            // A Params reused for a later Q07, Q08, Q10 or Q11 call keeps this sGubun, because
            // those methods do not overwrite it.
            Params["sGubun"] = sGubun;
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령6 (기부금조정명세서)
        /// </summary>
        public static DataTable GetSCIU0110_법령6_만들기_4(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // Like Q06, Q10 writes ncd_acctit but no cd_acctit.
            Params["method"] = "Q10";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0110 법령6 (기부금조정명세서)
        /// </summary>
        public static DataTable GetSCIU0110_법령6_만들기_5(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string[] ncd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0110/";
            // Q11 writes the same key set as Q07 and Q08.
            Params["method"] = "Q11";
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            Params["cd_acctit"] = GetAccts(cd_acctits);
            Params["ncd_acctit"] = GetAccts(ncd_acctits);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        /// <summary>
        /// [조회1] SCIU0111 적요불러오기 NewLoadQuery_01
        /// </summary>
        public static DataTable GetSCIU0111_NewLoadQuery_01(this ICustomRestClientCORS restClient, string[] cd_acctits, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            // Five methods share the sciu0111 path, with codes 01, 02_left, 02_right, 02_footer
            // and sacl0131.
            string path = "/smarta/cors/sciu0111/";
            Params["method"] = "01";
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            // The loop builds a comma-separated list by hand instead of calling GetAccts.
            string cstr = string.Empty;
            for (int i = 0; i < cd_acctits.Length; i++)
            {
                // A comma follows every element except the last. For example, {"101","102","103"}
                // gives "101," then "101,102," then "101,102,103". An empty array skips the loop
                // and leaves an empty string. A null array throws on Length, and a null element
                // throws on ToString.
                if (i < cd_acctits.Length - 1)
                    cstr += cd_acctits[i].ToString() + ",";
                else
                    cstr += cd_acctits[i].ToString();
            }
            // The joined list is stored under the plural key cd_acctits.
            Params["cd_acctits"] = cstr;

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0111 적요불러오기 NewLoadQuery_02_LEFT
        /// </summary>
        public static DataTable GetSCIU0111_NewLoadQuery_02_LEFT(this ICustomRestClientCORS restClient, string[] cd_acctits, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0111/";
            // Keys are stored in a dictionary, so the order of these assignments does not matter;
            // only their presence before GetCommon does.
            Params["method"] = "02_left";
            string cstr = string.Empty;
            for (int i = 0; i < cd_acctits.Length; i++)
            {
                if (i < cd_acctits.Length - 1)
                    cstr += cd_acctits[i].ToString() + ",";
                else
                    cstr += cd_acctits[i].ToString();
            }
            Params["cd_acctits"] = cstr;
            // Like 01, 02_left uses the dt_accfrom and dt_accto keys.
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }
        /// <summary>
        /// [조회] SCIU0111 적요불러오기 NewLoadQuery_02_RIGHT
        /// </summary>
        public static DataTable GetSCIU0111_NewLoadQuery_02_RIGHT(this ICustomRestClientCORS restClient, string cd_trade, string dt_from, string[] cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0111/";
            Params["method"] = "02_right";
            // PadLeft fills on the left with zeros up to ten characters: "1234" becomes
            // "0000001234". Strings of ten or more characters are left unchanged, and a null
            // cd_trade throws NullReferenceException.
            Params["cd_trade"] = cd_trade.PadLeft(10, '0');
            // 02_right and 02_footer store their dates under dt_from and dt_to, not dt_accfrom and
            // dt_accto. A dictionary reused from the 01 or 02_left calls therefore carries both
            // pairs.
            Params["dt_from"] = dt_from;
            // This builds the same comma-joined list as in the other sciu0111 methods, with the
            // same empty and null behaviour.
            string cstr = string.Empty;
            for (int i = 0; i < cd_acctits.Length; i++)
            {
                if (i < cd_acctits.Length - 1)
                    cstr += cd_acctits[i].ToString() + ",";
                else
                    cstr += cd_acctits[i].ToString();
            }
            Params["cd_acctits"] = cstr;

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }


        /// <summary>
        /// [조회] SCIU0111 적요불러오기 NewLoadQuery_02_FOOTER
        /// </summary>
        public static DataTable GetSCIU0111_NewLoadQuery_02_FOOTER(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string[] cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0111/";
            Params["method"] = "02_footer";
            // Only the key names matter here, not the order; dt_to is written first.
            Params["dt_to"] = dt_to;
            Params["dt_from"] = dt_from;
            string cstr = string.Empty;
            for (int i = 0; i < cd_acctits.Length; i++)
            {
                if (i < cd_acctits.Length - 1)
                    cstr += cd_acctits[i].ToString() + ",";
                else
                    cstr += cd_acctits[i].ToString();
            }
            Params["cd_acctits"] = cstr;

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }


        /// <summary>
        /// [조회] SCIU0111 적요불러오기 MR_LOAD2
        /// </summary>
        public static DataTable GetSCIU0111_MR_LOAD2(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/sciu0111/";
            // The code sacl0131 is the only value this method writes. Whatever else the caller
            // left in Params is sent unchanged.
            Params["method"] = "sacl0131";

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        /// <summary>
        /// [조회] SCIZ0104 
        /// </summary>
        public static DataTable GetSCIZ0104(this ICustomRestClientCORS restClient, int gisu, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            // SCIZ0104 writes no "method" key, so a "method" value left from an earlier call stays
            // in Params and is sent.
            string path = "/smarta/cors/sciz0104/";
            // Dictionary.Add throws ArgumentException when the key already exists. Params must not
            // already hold gisu, dt_accfrom or dt_accto; for example, a dictionary reused after
            // any GetSCIU0110 call (which sets dt_accfrom) throws here. gisu is stored as a boxed
            // int.
            Params.Add("gisu", gisu);
            Params.Add("dt_accfrom", dt_from);
            // If the dt_accto Add throws, the two earlier Adds have already changed the caller's
            // dictionary.
            Params.Add("dt_accto", dt_to);

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        /// <summary>
        /// [조회] SCRC0105 법정동
        /// </summary>
        public static DataTable GetSCRC0105_법정동(this ICustomRestClientCORS restClient, string cd_trade, string cno, Dictionary<string, object> Params)
        {
            // Five methods share the scrc0105 path. Their codes are "법정동", "법인세", "구청", "GuName"
            // and Q04, stored as these exact strings.
            string path = "/smarta/cors/scrc0105/";
            Params["method"] = "법정동";
            // cd_trade is zero-padded to ten characters the same way as in
            // GetSCIU0111_NewLoadQuery_02_RIGHT, and a null value throws.
            Params["cd_trade"] = cd_trade.PadLeft(10, '0');

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        // [조회] SCRC0105 법인세
        public static DataTable GetSCRC0105_법인세(this ICustomRestClientCORS restClient, string cd_acctits, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scrc0105/";
            Params["method"] = "법인세";
            // Unlike the other methods, this one takes one string rather than an array, and
            // Replace removes every single quote: "'101','102'" becomes "101,102". The string is
            // otherwise passed on as is, and a null argument throws NullReferenceException.
            Params["cd_acctits"] = cd_acctits.Replace("'", "");
            // Dates use the dt_from and dt_to keys, like the sciu0111 02_right and 02_footer
            // calls.
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        // [조회] SCRC0105 구청
        public static DataTable GetSCRC0105_구청(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scrc0105/";
            // Only the code "구청" is written; every other key comes from the caller's Params.
            Params["method"] = "구청";

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        /// <summary>
        /// [조회] SCRC0105 GuName
        /// </summary>
        public static DataTable GetSCRC0105_GuName(this ICustomRestClientCORS restClient, string cd_si, string cd_gu, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scrc0105/";
            Params["method"] = "GuName";
            // cd_si and cd_gu are stored as given, without the zero padding applied to cd_trade.
            Params["cd_si"] = cd_si;
            Params["cd_gu"] = cd_gu;

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }


        /// <summary>
        /// [조회] SCRC0105 Trade
        /// </summary>
        public static DataTable GetSCRC0105_Trade(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scrc0105/";
            // The code Q04 is the only key written, so any filters must already be in Params.
            Params["method"] = "Q04";

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        /// <summary>
        /// [조회] SCSN0108 보험
        /// </summary>
        public static DataTable GetSCSN0108_보험(this ICustomRestClientCORS restClient, string[] cd_acctits, string cno, Dictionary<string, object> Params)
        {
            // The two scsn0108 methods, insur and sum, take the same array and join it with the
            // same comma loop.
            string path = "/smarta/cors/scsn0108/";
            string cstr = string.Empty;
            for (int i = 0; i < cd_acctits.Length; i++)
            {
                if (i < cd_acctits.Length - 1)
                    cstr += cd_acctits[i].ToString() + ",";
                else
                    cstr += cd_acctits[i].ToString();
            }
            Params["cd_acctits"] = cstr;
            // "method" is written after the list here; since both go into the same dictionary
            // before GetCommon, the order has no effect.
            Params["method"] = "insur";

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }

        /// <summary>
        /// [조회] SCSN0108 합계
        /// </summary>
        public static DataTable GetSCSN0108_합계(this ICustomRestClientCORS restClient, string[] cd_acctits, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scsn0108/";
            string cstr = string.Empty;
            for (int i = 0; i < cd_acctits.Length; i++)
            {
                if (i < cd_acctits.Length - 1)
                    cstr += cd_acctits[i].ToString() + ",";
                else
                    cstr += cd_acctits[i].ToString();
            }
            Params["cd_acctits"] = cstr;
            // "sum" differs from "insur" only in this code; the same cd_acctits list is sent.
            Params["method"] = "sum";

            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }

            return dtResult;
        }


        //[조회] SCSN0131 업무용승용차조회
        public static DataTable GetSCSN0131_업무용승용차조회(this ICustomRestClientCORS restClient, int gisu, string cno, Dictionary<string, object> Params)
        {
            // The five SCSN0131 methods below use this path with codes Q01 to Q05.
            string path = "/smarta/cors/scsn0131/";
            Params["method"] = "Q01";
            // The indexer is used here, so an existing gisu key is overwritten instead of throwing
            // as it does in GetSCIZ0104. The int is boxed into the object value.
            Params["gisu"] = gisu;
            
            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }
            
            return dtResult;
        }

        //[조회] SCSN0131 업무용승용차조회_현재
        public static DataTable GetSCSN0131_업무용승용차조회_현재(this ICustomRestClientCORS restClient, int gisu, string cd_code, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scsn0131/";
            Params["method"] = "Q02";
            Params["gisu"] = gisu;
            // cd_code is stored as given, with no padding.
            Params["cd_code"] = cd_code;
            
            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }
            
            return dtResult;
        }

        //[조회] SCSN0131 전표불러오기
        public static DataTable GetSCSN0131_전표불러오기(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scsn0131/";
            // Q03 writes only the code, so whatever gisu or cd_code an earlier scsn0131 call left
            // in Params is sent with it.
            Params["method"] = "Q03";
            
            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }
            
            return dtResult;
        }

        //[조회] SCSN0131 LOAD_FTA_TAXACT 
        public static DataTable GetSCSN0131_LOAD_FTA_TAXACT(this ICustomRestClientCORS restClient, string cd_code, int gisu, string  cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scsn0131/";
            // cd_code, gisu and the method code are set here.
            Params["method"] = "Q04";
            // The parameter order here is cd_code then gisu, the reverse of
            // GetSCSN0131_업무용승용차조회_현재. Because one parameter is a string and the other an int,
            // swapped positional arguments fail to compile rather than sending the wrong values.
            Params["cd_code"] = cd_code;
            Params["gisu"] = gisu;
            
            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }
            
            return dtResult;
        }

        //[조회] SCSN0131 LOAD_FTA_SAAA0002
        public static DataTable GetSCSN0131_LOAD_FTA_SAAA0002(this ICustomRestClientCORS restClient, string cd_code, string dt_from, string dt_to, string cno, Dictionary<string, object> Params)
        {
            string path = "/smarta/cors/scsn0131/";
            Params["method"] = "Q05";
            Params["cd_code"] = cd_code;
            // Q05 stores its dates under dt_accfrom and dt_accto, the same keys the sciu0110
            // methods use.
            Params["dt_accfrom"] = dt_from;
            Params["dt_accto"] = dt_to;
            
            string msg = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable dtResult = null;
            ResponseResult resul = ExtensionMethods_Common.GetCommon(msg, path, cno, Params, true, false, false, false, true);
            if (resul.resultData != null)
            {
                dtResult = ExtensionMethods_Common.ParseJsonToDataTable(resul.resultData.ToString());
                resul.resultData = dtResult;
            }
            
            // A null return means GetCommon gave no resultData, the same convention as every other
            // method here.
            return dtResult;
        }

    }

}
