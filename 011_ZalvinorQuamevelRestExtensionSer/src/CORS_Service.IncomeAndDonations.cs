/*
 * Builds report tables for several tax schedules by fetching data through
 * ExtensionMethods_Common.GetCommon or the helpers Get_SlipDT, Get_Mapping, Get_InitBalDT and
 * Get_AcctSum, then copying chosen columns into a new DataTable with fixed column types. Each
 * extension method defines its own output table and fills it row by row from the parsed JSON or
 * helper result. Many of them re-sort before returning by replacing the table with
 * DefaultView.ToTable. Several write keys such as "method" into the caller's Params, so the
 * caller's dictionary is changed by the call. The slip-based methods fetch slips for accounts
 * 10100 to 99900 once, then filter them in memory by three-digit account prefixes read from the
 * mapping table.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Newtonsoft.Json.Linq;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        //조정후수입금액명세서
        public static DataTable Get_조정후수입금액명세서(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The income query and the per-row closing check both post to this endpoint, and the
            // "method" entry in the parameters tells the two requests apart.
            string url = "/smarta/cors/sciz0102/";
            // The running method's name is passed as the first argument of every GetCommon call in
            // this method.
            string method = MethodInfo.GetCurrentMethod().Name;
            // These are the output columns: amounts are typed decimal, while period, code and flag
            // columns are strings.
            DataTable dt = new DataTable();
            dt.Columns.Add("MN_VAT", typeof(decimal));
            dt.Columns.Add("MN_ZERORATE", typeof(decimal));
            dt.Columns.Add("MN_DUTY", typeof(decimal));
            dt.Columns.Add("MN_SUM", typeof(decimal));
            dt.Columns.Add("DM_START", typeof(string));
            dt.Columns.Add("DM_END", typeof(string));
            dt.Columns.Add("PRD_VAT", typeof(string));
            dt.Columns.Add("ESTI", typeof(string));
            dt.Columns.Add("CLO", typeof(string));

            DataTable dt_Result = null;

            // Params must contain dt_accfrom and dt_accto. An 8-character value keeps its first
            // six characters and gets "00" appended, so 12345678 becomes 12345600. Values of any
            // other length are sent unchanged.
            if (Params["dt_accfrom"].ToString().Length == 8)
            {
                Params["dt_accfrom"] = Params["dt_accfrom"].ToString().Substring(0, 6) + "00";
            }
            if (Params["dt_accto"].ToString().Length == 8)
            {
                Params["dt_accto"] = Params["dt_accto"].ToString().Substring(0, 6) + "00";
            }
            // Add throws if Params already holds a "method" key, so the caller must not pass one
            // in.
            Params.Add("method", "조정후수입금액");

            // When resultData is null, the method returns the table with its columns but no rows.
            var response = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);

            if (response.resultData != null)
            {
                // ParseJsonToDataTable's result is null-checked before rows are read.
                dt_Result = response.resultData.ToString().ParseJsonToDataTable();
                if (dt_Result != null)
                {
                    for (int i = 0; i < dt_Result.Rows.Count; i++)
                    {
                        DataRow newRow = dt.NewRow();
                        // Only a period value of at least six characters is copied, cut to its
                        // first six. A shorter value leaves the cell DBNull, which later becomes
                        // an empty string in the closing request.
                        if (dt_Result.Rows[i]["DM_START"].ToString().Length >= 6)
                        {
                            newRow["DM_START"] = dt_Result.Rows[i]["DM_START"].ToString().Substring(0, 6);
                        }
                        if (dt_Result.Rows[i]["DM_END"].ToString().Length >= 6)
                        {
                            newRow["DM_END"] = dt_Result.Rows[i]["DM_END"].ToString().Substring(0, 6);
                        }
                        newRow["PRD_VAT"] = dt_Result.Rows[i]["PRD_VAT"].ToString();
                        newRow["ESTI"] = dt_Result.Rows[i]["ESTI"].ToString();
                        // Amounts are assigned as they come, so each source value must be
                        // convertible by the decimal column; DBNull stays null.
                        newRow["MN_VAT"] = dt_Result.Rows[i]["MN_VAT"];
                        newRow["MN_ZERORATE"] = dt_Result.Rows[i]["MN_ZERORATE"];
                        newRow["MN_DUTY"] = dt_Result.Rows[i]["MN_DUTY"];
                        newRow["MN_SUM"] = dt_Result.Rows[i]["MN_SUM"];
                        // CLO defaults to "0" and keeps that value when the closing request
                        // returns no data.
                        newRow["CLO"] = "0";

                        // A separate dictionary is used here, so the closing request carries only
                        // dt_to and method, not the caller's parameters.
                        Dictionary<string, object> Params2 = new Dictionary<string, object>();
                        // DM_END already holds 6 characters from above, or is empty when the
                        // source value was shorter.
                        Params2.Add("dt_to", newRow["DM_END"].ToString());
                        Params2.Add("method", "마감");
                        // This makes one extra request per result row, so N income rows cost N+1
                        // calls in total.
                        var response2 = ExtensionMethods_Common.GetCommon(method, url, cno, Params2, true, false, false, false, true);
                        if (response2.resultData != null)
                        {
                            //마감 된 항목
                            DataTable dt2 = response2.resultData.ToString().ParseJsonToDataTable();
                            // Any returned row marks the period as closed ("1"). An empty or
                            // unparsable result gives "0".
                            if (dt2 != null && dt2.Rows.Count > 0)
                            {
                                newRow["CLO"] = "1";
                            }
                            else
                            {
                                newRow["CLO"] = "0";
                            }
                        }
                        // The row is added only after CLO has been decided, so every row reaches
                        // the output with a flag set.
                        dt.Rows.Add(newRow);
                    }
                }
            }
            return dt;
        }

        //조정후수입금액명세서1
        public static DataTable Get_조정후수입금액명세서1(this ICustomRestClientCORS restClient, string da_fndbegin, string da_fndend, bool bDialog, string cno, Dictionary<string, object> Params)
        {
            // This table has the same layout as the plain version, plus UPJONG, NM_BIZTYP,
            // NM_BIZTYPD and MN_EXCEPT in place of MN_ZERORATE.
            DataTable dt = new DataTable();
            dt.Columns.Add("UPJONG", typeof(string));
            dt.Columns.Add("NM_BIZTYP", typeof(string));
            dt.Columns.Add("NM_BIZTYPD", typeof(string));
            dt.Columns.Add("MN_VAT", typeof(decimal));
            dt.Columns.Add("MN_DUTY", typeof(decimal));
            dt.Columns.Add("MN_EXCEPT", typeof(decimal));
            dt.Columns.Add("MN_SUM", typeof(decimal));
            dt.Columns.Add("DM_START", typeof(string));
            dt.Columns.Add("DM_END", typeof(string));
            dt.Columns.Add("PRD_VAT", typeof(string));
            dt.Columns.Add("ESTI", typeof(string));
            dt.Columns.Add("CLO", typeof(string));

            DataTable dt_Result = null;

            string url = "/smarta/cors/sciz0102/";
            string method = MethodInfo.GetCurrentMethod().Name;

            // The indexer writes into the caller's Params and overwrites any existing keys.
            // da_fndbegin and da_fndend must have at least six characters, since Substring(0, 6)
            // is taken; for example 12345678 becomes 12345600.
            Params["method"] = "Q05";
            Params["da_fndbegin"] = da_fndbegin.Substring(0, 6) + "00";
            Params["da_fndend"] = da_fndend.Substring(0, 6) + "00";

            // A null resultData returns the column-only table.
            var response = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);

            if (response.resultData != null)
            {
                dt_Result = response.resultData.ToString().ParseJsonToDataTable();
                if (dt_Result != null)
                {
                    for (int i = 0; i < dt_Result.Rows.Count; i++)
                    {
                        DataRow newRow = dt.NewRow();
                        // The six-character truncation matches the plain version; a shorter value
                        // leaves DM_START or DM_END DBNull.
                        if (dt_Result.Rows[i]["DM_START"].ToString().Length >= 6)
                        {
                            newRow["DM_START"] = dt_Result.Rows[i]["DM_START"].ToString().Substring(0, 6);
                        }
                        if (dt_Result.Rows[i]["DM_END"].ToString().Length >= 6)
                        {
                            newRow["DM_END"] = dt_Result.Rows[i]["DM_END"].ToString().Substring(0, 6);
                        }
                        newRow["UPJONG"] = dt_Result.Rows[i]["UPJONG"].ToString();
                        newRow["NM_BIZTYP"] = dt_Result.Rows[i]["NM_BIZTYP"].ToString();
                        newRow["NM_BIZTYPD"] = dt_Result.Rows[i]["NM_BIZTYPD"].ToString();
                        newRow["PRD_VAT"] = dt_Result.Rows[i]["PRD_VAT"].ToString();
                        newRow["ESTI"] = dt_Result.Rows[i]["ESTI"].ToString();
                        newRow["MN_VAT"] = dt_Result.Rows[i]["MN_VAT"];
                        newRow["MN_EXCEPT"] = dt_Result.Rows[i]["MN_EXCEPT"];
                        newRow["MN_DUTY"] = dt_Result.Rows[i]["MN_DUTY"];
                        newRow["MN_SUM"] = dt_Result.Rows[i]["MN_SUM"];
                        // CLO starts at "0" and is replaced only when the Q06 check returns at
                        // least one row.
                        newRow["CLO"] = "0";

                        #region 마감유무 조회
                        // The same Params dictionary is reused for each row's Q06 check. From the
                        // first row on it no longer holds Q05, and after the call the caller sees
                        // the last row's dt_from, dt_to, prd_vat and esti values.
                        Params["method"] = "Q06";
                        Params["dt_from"] = newRow["DM_START"].ToString();
                        Params["dt_to"] = newRow["DM_END"].ToString();
                        // PRD_VAT and ESTI are held as strings in the row but are sent as integers
                        // through ConvertInt.
                        Params["prd_vat"] = ConvertInt(newRow["PRD_VAT"]);
                        Params["esti"] = ConvertInt(newRow["ESTI"]);

                        var response2 = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
                        if (response2.resultData != null)
                        {
                            DataTable dt_Chk = response2.resultData.ToString().ParseJsonToDataTable();
                            // CLO copies YN_CLOSE from the first returned row as text, so its
                            // value is whatever the service returns rather than only "0" or "1".
                            if (dt_Chk.Rows.Count > 0)
                            {
                                newRow["CLO"] = dt_Chk.Rows[0]["YN_CLOSE"].ToString();
                            }
                        }
                        #endregion
                        // Rows are added in the order the Q05 query returned them; no sort is
                        // applied afterwards.
                        dt.Rows.Add(newRow);
                    }
                }
            }
            return dt;
        }

        //기부금조정명세서
        public static DataTable Get_기부금조정명세서(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The donation adjustment data comes from its own endpoint, and Params is passed
            // through without changes.
            string url = "/smarta/cors/scir0111/";
            string method = MethodInfo.GetCurrentMethod().Name;

            DataTable dt = new DataTable();
            dt.Columns.Add("TY", typeof(string));
            dt.Columns.Add("DA_CONT", typeof(string));
            dt.Columns.Add("NM_ACCTIT", typeof(string));
            dt.Columns.Add("NM_REMARK", typeof(string));
            dt.Columns.Add("NM_TRADE", typeof(string));
            dt.Columns.Add("NO_BIZ", typeof(string));
            dt.Columns.Add("MN_CONTI", typeof(decimal));
            dt.Columns.Add("SQ_ACTTAX2", typeof(decimal));
            
            DataTable dt_Result = null;

            // Unlike the income methods, nothing is added to Params here, so the caller's
            // dictionary must already hold every key the endpoint needs.
            var response = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (response.resultData != null)
            {
                dt_Result = response.resultData.ToString().ParseJsonToDataTable();
                if (dt_Result != null)
                {
                    for (int i = 0; i < dt_Result.Rows.Count; i++)
                    {
                        DataRow newRow = dt.NewRow();
                        // TY is set to the constant "3" on every row.
                        newRow["TY"] = "3";
                        // Source columns are renamed on copy: DA_DATE goes to DA_CONT and
                        // MN_BUNGAE goes to MN_CONTI.
                        newRow["DA_CONT"] = dt_Result.Rows[i]["DA_DATE"];
                        newRow["NM_ACCTIT"] = dt_Result.Rows[i]["NM_ACCTIT"];
                        newRow["NM_REMARK"] = dt_Result.Rows[i]["NM_REMARK"];
                        newRow["NM_TRADE"] = dt_Result.Rows[i]["NM_TRADE"];
                        newRow["NO_BIZ"] = dt_Result.Rows[i]["NO_BIZ"];
                        newRow["MN_CONTI"] = dt_Result.Rows[i]["MN_BUNGAE"];
                        newRow["SQ_ACTTAX2"] = dt_Result.Rows[i]["SQ_ACTTAX2"];
                        dt.Rows.Add(newRow);
                    }
                }
                // Sorting happens only when rows exist. ToTable builds a new table in SQ_ACTTAX2
                // order, and that table replaces dt.
                if (dt.Rows.Count > 0)
                {
                    dt.DefaultView.Sort = "SQ_ACTTAX2 ASC";
                    dt = dt.DefaultView.ToTable();
                }
            }
            return dt;
        }

        //기부금발급명세서
        //NM_ACCTIT: 계정과목 코드 3자리까지 3건 까지 등록
        public static DataTable Get_기부금발급명세서(this ICustomRestClientCORS restClient, string cno, string[] NM_ACCTIT, Dictionary<string, object> Params)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DA_CONT", typeof(string));
            dt.Columns.Add("NM_ACCTIT", typeof(string));
            dt.Columns.Add("CD_TRADE", typeof(string));
            dt.Columns.Add("NM_TRADE", typeof(string));
            dt.Columns.Add("NO_BIZ", typeof(string));
            dt.Columns.Add("NM_ADDR", typeof(string));
            dt.Columns.Add("MN_CONTI", typeof(decimal));

            // Params must hold DA_ACCBEGIN and DA_ACCEND. All slips for accounts 10100 to 99900 in
            // that span are fetched once and then filtered in memory for each mapping row.
            DataTable dt_Slip = Get_SlipDT("10100", "99900", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            // Each mapping row's WCD_ACCTIT supplies a three-digit prefix. Two mapping rows with
            // the same prefix select the same slips twice, and each selection adds its own output
            // rows.
            DataTable dt_Setting = Get_Mapping(NM_ACCTIT, cno);

            for (int i = 0; i < dt_Setting.Rows.Count; i++)
            {
                string tagCD = dt_Setting.Rows[i]["WCD_ACCTIT"].ToString();
                // ToString never returns null here. The check skips empty codes and codes shorter
                // than three characters, which would otherwise make Substring throw.
                if (tagCD != null && tagCD != "" && tagCD.Length >= 3)//3자리
                {
                    // For example, tagCD "95310" gives the range "95300" to "95399", which covers
                    // every detail account under prefix 953.
                    string fromCD = tagCD.Substring(0, 3) + "00";//100
                    string toCD = tagCD.Substring(0, 3) + "99";//199
                    // The bounds are inserted into the filter expression without quotes.
                    DataRow[] resultRows = dt_Slip.Select(string.Format("CD_ACCTIT >= {0} and  CD_ACCTIT <= {1}", fromCD, toCD));
                    if (resultRows != null && resultRows.Length > 0)
                    {
                        for (int j = 0; j < resultRows.Length; j++)
                        {
                            // NO_EXTER2 is converted with ConvertInt before the allowed values
                            // listed below are checked.
                            int NO_EXTER2 = ConvertInt(resultRows[j]["NO_EXTER2"]);
                            //0: 국가지자체, 1: 통합기부금, 2: 일반기부금 공익단체, 3: 사내근로복지기금, 4: 도서궁벽지역, 39: 무상지원응대상사업수행대학. 90: 무상지원대상사업수행병원
                            if (NO_EXTER2 == 0 || NO_EXTER2 == 1 || NO_EXTER2 == 2 || NO_EXTER2 == 3 || NO_EXTER2 == 4 || NO_EXTER2 == 39 || NO_EXTER2 == 90)
                            {
                                DataRow newRow = dt.NewRow();
                                newRow["DA_CONT"] = resultRows[j]["DA_DATE"];
                                newRow["CD_TRADE"] = resultRows[j]["CD_TRADE"];
                                newRow["NM_TRADE"] = resultRows[j]["NM_TRADE"];
                                newRow["NO_BIZ"] = resultRows[j]["NO_BIZ"];
                                newRow["NM_ADDR"] = resultRows[j]["ADDR"];
                                // TY_GUBN "3" or "1" stores the amount negated, so MN_BUNGAE 50000
                                // becomes -50000. TY_GUBN "4" or "2" stores it as it is. Any other
                                // TY_GUBN leaves the prepared row unadded.
                                if (resultRows[j]["TY_GUBN"].ToString() == "3" || resultRows[j]["TY_GUBN"].ToString() == "1")
                                {
                                    newRow["MN_CONTI"] = new decimal(-1) * ConvertDecimal(resultRows[j]["MN_BUNGAE"]);
                                    dt.Rows.Add(newRow);
                                }
                                else if (resultRows[j]["TY_GUBN"].ToString() == "4" || resultRows[j]["TY_GUBN"].ToString() == "2")
                                {
                                    newRow["MN_CONTI"] = ConvertDecimal(resultRows[j]["MN_BUNGAE"]);
                                    dt.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
            }
            if (dt.Rows.Count > 0)
            {
                // The sort is ascending on DA_CONT as text, so dates must share one fixed-width
                // format to come out in order.
                dt.DefaultView.Sort = "DA_CONT ASC";
                dt = dt.DefaultView.ToTable();
            }
            return dt;
        }

        //수입조회
        public static DataTable Get_수입조회(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("CD_ACCTIT", typeof(string));
            dt.Columns.Add("NM_ACCTIT", typeof(string));
            dt.Columns.Add("MN_ACCSUM", typeof(decimal));
            // The account summary for 90100 to 93099 over DA_ACCBEGIN..DA_ACCEND is fetched with
            // the same restClient. A null result returns the empty table.
            DataTable dt_Sumary = Get_AcctSum(restClient, "90100", "93099", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            if (dt_Sumary == null)
                return dt;

            for (int i = 0; i < dt_Sumary.Rows.Count; i++)
            {
                // Each row's code is checked again as an integer, so only codes inside 90100 to
                // 93099 reach the output.
                if (ConvertInt(dt_Sumary.Rows[i]["CD_ACCTIT"]) >= 90100 && ConvertInt(dt_Sumary.Rows[i]["CD_ACCTIT"]) <= 93099)
                {
                    DataRow newRow = dt.NewRow();
                    // Params must contain "semok". When it is "0", codes are cut to their first
                    // three characters, so "90150" is reported as "901". Rows sharing a prefix are
                    // not summed, though; each stays a separate row with the same short code.
                    if (Params["semok"].ToString() == "0" && dt_Sumary.Rows[i]["CD_ACCTIT"].ToString().Length >= 3)
                    {
                        newRow["CD_ACCTIT"] = dt_Sumary.Rows[i]["CD_ACCTIT"].ToString().Substring(0, 3);
                    }
                    else
                    {
                        newRow["CD_ACCTIT"] = dt_Sumary.Rows[i]["CD_ACCTIT"];
                    }
                    newRow["NM_ACCTIT"] = dt_Sumary.Rows[i]["NM_ACCTIT"];
                    // MN_ACCSUM takes the summary's REMAIN_AM value.
                    newRow["MN_ACCSUM"] = dt_Sumary.Rows[i]["REMAIN_AM"];
                    dt.Rows.Add(newRow);
                }
            }
            return dt;
        }

        //임대보증금등의간주익금조정명세서
        public static DataTable Get_임대보증금등의간주익금조정명세서(this ICustomRestClientCORS restClient, string DA_ACCBEGIN, string DA_ACCEND,string NM_ACCTIT, string cno, Dictionary<string, object> Params)
        {
            // Both the opening balance and deposit receipts go into MN_CR, while deposit refunds
            // go into MN_DR.
            DataTable dt = new DataTable();
            dt.Columns.Add("DA_SLIP", typeof(string));
            dt.Columns.Add("MN_DR", typeof(decimal));
            dt.Columns.Add("MN_CR", typeof(string));
            dt.Columns.Add("NM_REMARK", typeof(string));
            dt.Columns.Add("SQ_ACTTAX2", typeof(decimal));

            decimal Total_Forw = 0;
            // The mapping is looked up for the single code "29400". With no mapping rows, nothing
            // is fetched and an empty sorted table is returned.
            DataTable dt_Setting = Get_Mapping(new string[] { "29400" }, cno);
            if (dt_Setting != null && dt_Setting.Rows.Count > 0)
            {
                #region 기초잔액
                DataTable dt_Balance = null;
                foreach (DataRow dr in dt_Setting.Rows)
                {
                    // WCD_ACCTIT must have at least three characters here, because Substring(0, 3)
                    // runs with no length check.
                    string fromCD = dr["WCD_ACCTIT"].ToString().Substring(0, 3) + "00";
                    string toCD = dr["WCD_ACCTIT"].ToString().Substring(0, 3) + "99";
                    // The first non-null balance table becomes the base, and later ones are merged
                    // into it. A null first result just leaves the next mapping row to become the
                    // base.
                    if (dt_Balance == null)
                    {
                        dt_Balance = Get_InitBalDT(fromCD, toCD, cno, Params);
                    }
                    else
                    {
                        DataTable dt_Balance2 = Get_InitBalDT(fromCD, toCD, cno, Params);
                        if (dt_Balance2 != null)
                        {
                            dt_Balance.Merge(dt_Balance2);
                        }
                    }
                }
                if (dt_Balance != null && dt_Balance.Rows.Count > 0)
                {
                    for (int i = 0; i < dt_Balance.Rows.Count; i++)
                    {
                        // Total_Forw sums MN_FORW over all merged balance rows, so forwards of 300
                        // and -100 give 200.
                        Total_Forw = Total_Forw + ConvertDecimal(dt_Balance.Rows[i]["MN_FORW"]);
                    }
                }

                // A zero total adds no opening row. Otherwise one row dated DA_ACCBEGIN carries
                // the total in MN_CR with SQ_ACTTAX2 0, so it sorts ahead of same-date slips with
                // higher sequence numbers.
                if (Total_Forw != new decimal(0))
                {
                    DataRow newRow = dt.NewRow();
                    newRow["DA_SLIP"] = DA_ACCBEGIN;
                    newRow["MN_CR"] = Total_Forw;
                    newRow["NM_REMARK"] = "전기이월";
                    newRow["SQ_ACTTAX2"] = 0;
                    dt.Rows.Add(newRow);
                }

                #endregion 기초잔액

                // Slips are collected per mapping range with the same base-then-merge pattern used
                // for the balances.
                DataTable dt_Slip = null;
                foreach (DataRow dr in dt_Setting.Rows)
                {
                    string fromCD = dr["WCD_ACCTIT"].ToString().Substring(0, 3) + "00";
                    string toCD = dr["WCD_ACCTIT"].ToString().Substring(0, 3) + "99";
                    if (dt_Slip == null)
                    {
                        dt_Slip = Get_SlipDT(fromCD, toCD, DA_ACCBEGIN, DA_ACCEND, cno, Params);
                    }
                    else
                    {
                        DataTable dt_Slip2 = Get_SlipDT(fromCD, toCD, DA_ACCBEGIN, DA_ACCEND, cno, Params);
                        if (dt_Slip2 != null)
                        {
                            dt_Slip.Merge(dt_Slip2);
                        }
                    }
                }

                string TyGubn = "";

                if (dt_Slip != null)
                {
                    for (int i = 0; i < dt_Slip.Rows.Count; i++)
                    {
                        // TY_GUBN "1" or "3" counts as a refund posted to MN_DR. Every other
                        // value, including an empty one, counts as a receipt posted to MN_CR.
                        if (dt_Slip.Rows[i]["TY_GUBN"].ToString() == "1" || dt_Slip.Rows[i]["TY_GUBN"].ToString() == "3")
                        {
                            TyGubn = "보증금반환";
                        }
                        else
                        {
                            TyGubn = "보증금입금";
                        }
                        DataRow newRow = dt.NewRow();
                        newRow["DA_SLIP"] = dt_Slip.Rows[i]["DA_DATE"];
                        if (dt_Slip.Rows[i]["TY_GUBN"].ToString() == "1" || dt_Slip.Rows[i]["TY_GUBN"].ToString() == "3")
                        {
                            newRow["MN_DR"] = dt_Slip.Rows[i]["MN_BUNGAE"];
                        }
                        else
                        {
                            newRow["MN_CR"] = dt_Slip.Rows[i]["MN_BUNGAE"];
                        }
                        // The label is appended directly to the slip remark, with no separator
                        // between them.
                        newRow["NM_REMARK"] = dt_Slip.Rows[i]["NM_REMARK"].ToString() + TyGubn;
                        newRow["SQ_ACTTAX2"] = dt_Slip.Rows[i]["SQ_ACTTAX2"];
                        dt.Rows.Add(newRow);
                    }
                }
            }


            // Rows are ordered by DA_SLIP, then by SQ_ACTTAX2 within a date. This runs even when
            // dt is empty.
            dt.DefaultView.Sort = "DA_SLIP, SQ_ACTTAX2 ASC";
            dt = dt.DefaultView.ToTable();
            return dt;
        }


        //보조금등수취명세서
        //NM_ACCTIT: 계정과목 코드 3자리까지 3건 까지 등록
        public static DataTable Get_보조금등수취명세서(this ICustomRestClientCORS restClient, string[] NM_ACCTIT, string cno, Dictionary<string, object> Params)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("DA_DATE", typeof(string));
            dt.Columns.Add("NM_TRADE", typeof(string));
            dt.Columns.Add("NO_BIZ", typeof(string));
            dt.Columns.Add("NM_ACCTIT", typeof(string));
            dt.Columns.Add("MN_BUNGAE", typeof(decimal));

            // Params must hold DA_ACCBEGIN and DA_ACCEND. Slips for all accounts in that span are
            // fetched once and filtered per mapping prefix below.
            DataTable dt_Slip = Get_SlipDT("10100", "99900", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            DataTable dt_Setting = Get_Mapping(NM_ACCTIT, cno);

            for (int i = 0; i < dt_Setting.Rows.Count; i++)
            {
                string tagCD = dt_Setting.Rows[i]["WCD_ACCTIT"].ToString();
                // Codes that are empty or shorter than three characters are skipped, so they add
                // no rows.
                if (tagCD != null && tagCD != "" && tagCD.Length >= 3)//3자리
                {
                    string fromCD = tagCD.Substring(0, 3) + "00";//100
                    string toCD = tagCD.Substring(0, 3) + "99";//199
                    // The filter takes the prefix range, for example "42100" to "42199" for tagCD
                    // "42110".
                    DataRow[] resultRows = dt_Slip.Select(string.Format("CD_ACCTIT >= {0} and  CD_ACCTIT <= {1}", fromCD, toCD));
                    if (resultRows != null && resultRows.Length > 0)
                    {
                        for (int j = 0; j < resultRows.Length; j++)
                        {
                            DataRow newRow = dt.NewRow();
                            newRow["DA_DATE"] = resultRows[j]["DA_DATE"];
                            newRow["NM_TRADE"] = resultRows[j]["NM_TRADE"];
                            newRow["NO_BIZ"] = resultRows[j]["NO_BIZ"];
                            newRow["NM_ACCTIT"] = resultRows[j]["NM_ACCTIT"];
                            // Unlike the donation schedule, every matching slip is kept and
                            // MN_BUNGAE is copied unsigned, whatever its TY_GUBN.
                            newRow["MN_BUNGAE"] = resultRows[j]["MN_BUNGAE"];
                            dt.Rows.Add(newRow);
                        }
                    }
                }
            }
            if (dt.Rows.Count > 0)
            {
                // Rows are sorted by DA_DATE ascending as text, and only when there are any.
                dt.DefaultView.Sort = "DA_DATE ASC";
                dt = dt.DefaultView.ToTable();
            }
            return dt;
        }
        
        //가지급금인정이자명세서
        #region 가지급금인정이자_차입금

        public static DataTable Get_ChaipGum(this ICustomRestClientCORS restClient, string fromAcctCD, string toAcctCD, string fromDate, string toDate, string prdAccounts, string cno, Dictionary<string, object> Params)
        {
            // The borrowing load goes through the generic load endpoint, with "Chaip" selecting
            // the query.
            string url = "/smarta/cors/load/get/";
            string method = MethodInfo.GetCurrentMethod().Name;
            // Add throws if Params already holds fromAcctCD, toAcctCD, fromDate, toDate or method,
            // so the same dictionary cannot be passed in twice. prdAccounts uses the indexer and
            // simply overwrites.
            Params.Add("fromAcctCD", fromAcctCD);
            Params.Add("toAcctCD", toAcctCD);
            Params.Add("fromDate", fromDate);
            Params.Add("toDate", toDate);
            Params["prdAccounts"] = prdAccounts;
            Params.Add("method", "Chaip");
            DataTable dt_Result = null;

            var response = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (response.resultData != null)
            {
                dt_Result = response.resultData.ToString().ParseJsonToDataTable();                
            }
            // This returns the parsed table itself, which is null when resultData is null or
            // parsing fails, unlike the other methods that return an empty table.
            return dt_Result;
        }

        #endregion 가지급금인정이자_차입금

        #region 가지급금인정이자_대표자

        /// <summary>
        /// Fetches the representative entry with method "대표자" and returns a one-row table holding
        /// the first result's CD_DEPTEMP and NM_DEPTEMP as CD_EMP and NM_EMP, or an empty table.
        /// </summary>
        public static DataTable Get_가지급금인정이자_대표자(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            string url = "/smarta/cors/scsn0105/";
            string method = MethodInfo.GetCurrentMethod().Name;

            // This overwrites any "method" value already in the caller's Params.
            Params["method"] = "대표자";
            DataTable dt = new DataTable();
            dt.Columns.Add("CD_EMP", typeof(string));
            dt.Columns.Add("NM_EMP", typeof(string));

            var response = ExtensionMethods_Common.GetCommon(method, url, cno, Params, true, false, false, false, true);
            if (response.resultData != null)
            {
                DataTable dt_Result = response.resultData.ToString().ParseJsonToDataTable();
                if (dt_Result != null)
                {
                    // Only the first returned row is used, and any further rows are ignored.
                    if (dt_Result.Rows.Count > 0)
                    {
                        DataRow newRow = dt.NewRow();
                        newRow["CD_EMP"] = dt_Result.Rows[0]["CD_DEPTEMP"].ToString();
                        newRow["NM_EMP"] = dt_Result.Rows[0]["NM_DEPTEMP"].ToString();
                        dt.Rows.Add(newRow);
                    }
                }
            }
            return dt;
        }

        #endregion 가지급금인정이자_대표자

        #region 가지급금인정이자_거래처원장( 가지급금 -> 대여금, 가수금 -> 차입금 ) 으로 계산 공식 매핑시킴

        //가지급금인정이자_거래처원장
        public static DataTable Get_가지급금인정이자_거래처원장(this ICustomRestClientCORS restClient, string[] trade, string[] gaji, string[] gasu, string cno, Dictionary<string, object> Params)
        {
            // MN_CR and MN_DR are string columns, so the decimal amounts assigned below are stored
            // as text.
            DataTable dt = new DataTable();
            dt.Columns.Add("DA_DATE", typeof(string));
            dt.Columns.Add("TY_GUBUN", typeof(string));
            dt.Columns.Add("CD_TRADE", typeof(string));
            dt.Columns.Add("NM_TRADE", typeof(string));
            dt.Columns.Add("NM_REMARK", typeof(string));
            dt.Columns.Add("MN_CR", typeof(string));
            dt.Columns.Add("MN_DR", typeof(string));

            // One slip fetch over DA_ACCBEGIN..DA_ACCEND serves both passes below.
            DataTable dt_Slip = Get_SlipDT("10100", "99900", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            // Pass 0 uses the gaji codes and tags rows TY_GUBUN "1"; pass 1 uses the gasu codes
            // and tags them "2".
            for (int j = 0; j < 2; j++)
            {
                string[] CD_ACCTIT = null;
                if (j == 0)
                {
                    CD_ACCTIT = gaji;
                }
                else
                {
                    CD_ACCTIT = gasu;
                }
                DataTable dt_Setting = Get_Mapping(CD_ACCTIT, cno);

                for (int i = 0; i < dt_Setting.Rows.Count; i++)
                {
                    string tagCD = dt_Setting.Rows[i]["WCD_ACCTIT"].ToString();
                    if (tagCD != null && tagCD != "" && tagCD.Length >= 3)//3자리
                    {
                        string fromCD = tagCD.Substring(0, 3) + "00";//100
                        string toCD = tagCD.Substring(0, 3) + "99";//199
                        // Here the bounds are quoted in the filter, for example CD_ACCTIT >=
                        // '13400' and CD_ACCTIT <= '13499' for tagCD "13410".
                        DataRow[] resultRows = dt_Slip.Select(string.Format("CD_ACCTIT >= '{0}' and  CD_ACCTIT <= '{1}'", fromCD, toCD));
                        if (resultRows != null && resultRows.Length > 0)
                        {
                            for (int k = 0; k < resultRows.Length; k++)
                            {
                                bool selectCheck = false;
                                // A slip is kept only when its CD_TRADE equals one of the trade
                                // entries exactly, so an empty trade array yields no rows.
                                for (int l = 0; l < trade.Length; l++)
                                {
                                    if(resultRows[k]["CD_TRADE"].ToString() == trade[l])
                                    {
                                        selectCheck = true;
                                        break;
                                    }
                                }
                                if (selectCheck)
                                {
                                    DataRow newRow = dt.NewRow();
                                    newRow["DA_DATE"] = resultRows[k]["DA_DATE"];
                                    newRow["TY_GUBUN"] = (j + 1).ToString();
                                    newRow["CD_TRADE"] = resultRows[k]["CD_TRADE"];
                                    newRow["NM_TRADE"] = resultRows[k]["NM_TRADE"];
                                    newRow["NM_REMARK"] = resultRows[k]["NM_REMARK"];
                                    // TY_GUBN "3" or "1" fills MN_DR, and "4" or "2" fills MN_CR,
                                    // both unsigned. Any other value still adds the row, just with
                                    // neither amount set.
                                    if (resultRows[k]["TY_GUBN"].ToString() == "3" || resultRows[k]["TY_GUBN"].ToString() == "1")
                                    {
                                        newRow["MN_DR"] = ConvertDecimal(resultRows[k]["MN_BUNGAE"]);
                                    }
                                    else if (resultRows[k]["TY_GUBN"].ToString() == "4" || resultRows[k]["TY_GUBN"].ToString() == "2")
                                    {
                                        newRow["MN_CR"] = ConvertDecimal(resultRows[k]["MN_BUNGAE"]);
                                    }
                                    dt.Rows.Add(newRow);
                                }
                            }
                        }
                    }
                }
            }
            // Sorting by TY_GUBUN first puts all gaji rows ("1") before all gasu rows ("2"), with
            // each group ordered by DA_DATE.
            dt.DefaultView.Sort = "TY_GUBUN, DA_DATE ASC";
            dt = dt.DefaultView.ToTable();
            return dt;
        }
        #endregion 가지급금인정이자_거래처원장
    }
}
