/*
 * Extension methods on ICustomRestClientCORS that request data from endpoints under /smarta/cors/
 * through ExtensionMethods_Common.GetCommon and turn the JSON replies into DataTables with
 * ParseJsonToDataTable. Some methods return the parsed table as it comes. Others copy it into a
 * table with fixed columns, summing, filtering or recoding values on the way. Every method writes
 * request keys such as "method" straight into the caller's Params dictionary, so those keys stay
 * there after the call. Where Params.Add is used, a key that is already present throws, so the
 * order in which one dictionary is passed between methods matters.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Zalvinor.Quamevel.Rest.Extension.Base;
using System.Data;
using System.Reflection;
using System.Linq;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        #region[scsn0105-가지급금인정이자계산-계정별원장]

        /// <summary>
        /// Builds one ledger table from two kinds of source, server-side opening and saved balances
        /// plus slip lines, and names the employee on each row. The gubun argument selects the
        /// sources: 0 takes both the first set (the "13400" mapping and the "가지급초기" data) and the
        /// second set (the "25700" mapping and the "가지급저장" data). 1 takes only the first set, and 2
        /// takes only the second. Params must already hold DA_ACCBEGIN and DA_ACCEND.
        /// </summary>
        public static DataTable Get_가지급금인정이자_계정별원장(this ICustomRestClientCORS restClient, int loadGubun, int gubun, int gisu, string cno, Dictionary<string, object> Params)
        {
            // These columns are added without a type, so they are string columns, and the amounts
            // and dates written below are stored as text.
            DataTable ret = new DataTable();
            ret.Columns.Add("CD_EMP");
            ret.Columns.Add("NM_EMP");
            ret.Columns.Add("TY_CEO");
            ret.Columns.Add("DA_DATE");
            ret.Columns.Add("TY_GUBUN");
            ret.Columns.Add("CD_TRADE");
            ret.Columns.Add("NM_TRADE");
            ret.Columns.Add("TY_REMARK");
            ret.Columns.Add("CD_REMARK");
            ret.Columns.Add("MN_CR");
            ret.Columns.Add("MN_DR");

            DataTable dtD = null;

            string api_url = "/smarta/cors/scsn0105/";
            var currentMethod = MethodBase.GetCurrentMethod().Name;

            // This overwrites any "method" key the caller left in Params, and the value stays in
            // the caller's dictionary after the call returns.
            Params["method"] = "부서";
            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                dtD = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
            }

            // The first row of this table supplies ceo_code. That code is used for de-duplication,
            // for overwriting the first opening row's GJ_CODE, and for setting TY_CEO.
            DataTable dtC = Get_가지급금인정이자_대표자(restClient, cno, Params);

            // dt is the lookup table for employee names, searched by CD_EMP further down. The row
            // from dtC goes in first, and dtD rows carrying the same code are skipped, so that
            // code appears once.
            DataTable dt = new DataTable();
            dt.Columns.Add("CD_EMP");
            dt.Columns.Add("NM_EMP");
            string ceo_code = "";
            // If dtC is null or empty, ceo_code stays "". Any dtD row with an empty CD_EMP is then
            // skipped as well.
            if (dtC != null && dtC.Rows.Count > 0)
            {
                ceo_code = dtC.Rows[0]["CD_EMP"].ToString();

                DataRow nDR = dt.NewRow();
                nDR["CD_EMP"] = dtC.Rows[0]["CD_EMP"].ToString();
                nDR["NM_EMP"] = dtC.Rows[0]["NM_EMP"].ToString();
                dt.Rows.Add(nDR);

            }

            if (dtD != null)
            {
                foreach (DataRow dr in dtD.Select())
                {
                    // A row whose code matches the row already added from dtC is skipped, which
                    // keeps that code from being listed twice.
                    if (dr["CD_EMP"].ToString() == ceo_code)
                    {
                        continue;
                    }

                    DataRow nDR = dt.NewRow();
                    nDR["CD_EMP"] = dr["CD_EMP"].ToString();
                    nDR["NM_EMP"] = dr["NM_EMP"].ToString();
                    dt.Rows.Add(nDR);
                }
            }

            DataTable dtSlipB = null;   //가지급 전기이월 쿼리 데이터
            DataTable dtSlip = null;    //가지급 등록 데이터

            Dictionary<string, object> p = new Dictionary<string, object>();

            DataTable dtAcctB = Get_Mapping(new string[] { "13400" }, cno); //가지급 전기이월 계정코드
            DataTable dtAcct = Get_Mapping(new string[] { "25700" }, cno);  //가지급금 계정코드

            // Each mapped account code is widened to a range that keeps its first three characters
            // and ends in "99". For example, "13400" gives the range "13400" to "13499". The slips
            // from every range are merged into one table.
            if (gubun == 0 || gubun == 1)
            {
                if (dtAcctB != null)
                {
                    foreach (DataRow row in dtAcctB.Rows)
                    {
                        string sCD_ACCTIT = row["WCD_ACCTIT"].ToString();
                        string sCD_ACCTITEND = sCD_ACCTIT.Substring(0, 3) + "99";
                        // The first result becomes the target table, and later results are merged
                        // into it. A null result from a later range is skipped.
                        if (dtSlipB == null)
                        {
                            dtSlipB = Get_SlipDT(sCD_ACCTIT, sCD_ACCTITEND, Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
                        }
                        else
                        {
                            DataTable  _dtSlipB = Get_SlipDT(sCD_ACCTIT, sCD_ACCTITEND, Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
                            if(_dtSlipB != null)
                            {
                                dtSlipB.Merge(_dtSlipB);
                            }
                        }
                    }
                }
            }

            if (gubun == 0 || gubun == 2)
            {
                if (dtAcct != null)
                {
                    foreach (DataRow row in dtAcct.Rows)
                    {
                        string sCD_ACCTIT = row["WCD_ACCTIT"].ToString();
                        string sCD_ACCTITEND = sCD_ACCTIT.Substring(0, 3) + "99";
                        if (dtSlip == null)
                        {
                            dtSlip = Get_SlipDT(sCD_ACCTIT, sCD_ACCTITEND, Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
                        }
                        else
                        {
                            DataTable _dtSlip = Get_SlipDT(sCD_ACCTIT, sCD_ACCTITEND, Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);

                            if(_dtSlip != null)
                            {
                                dtSlip.Merge(_dtSlip);
                            }
                        }
                    }
                }
            }

            DataTable dtGjInit = null;  //가지급초기 데이터
            DataTable dtGjSave = null;  //가지급저장 데이터

            // p is emptied and then filled with only the keys for the "계정" request, so nothing
            // from Params is sent with it.
            p.Clear();

            p["method"] = "계정";
            p["ty_year"] = "0";
            p["gisu"] = gisu;

            ResponseResult _result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, p, true);
            if (_result.resultData != null)
            {
                var dtAcct2 = ExtensionMethods_Common.ParseJsonToDataTable(_result.resultData.ToString());
                if (dtAcct2 != null)
                {
                    // Both the three-digit and the five-digit form of the code are accepted. The
                    // follow-up request runs only when exactly one account row matches, so zero
                    // matches or duplicate matches leave dtGjInit null.
                    DataRow[] drAcct = dtAcct2.Select("BS_CODE = '134' or BS_CODE = '13400'");

                    Dictionary<string, object> pr = new Dictionary<string, object>();

                    if (drAcct != null && drAcct.Length == 1)
                    {
                        pr["method"] = "가지급초기";
                        pr["key_forw"] = ConvertInt(drAcct[0]["BS_KEY"]);
                        pr["gisu"] = gisu;

                        ResponseResult result2 = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, pr, true);
                        if (result2.resultData != null)
                        {
                            dtGjInit = ExtensionMethods_Common.ParseJsonToDataTable(result2.resultData.ToString());
                        }
                    }


                    // The pr dictionary is reused for this request. All three of its keys are
                    // overwritten, so nothing from the earlier request carries over.
                    drAcct = dtAcct2.Select("BS_CODE = '257' or BS_CODE = '25700'");
                    if (drAcct != null && drAcct.Length == 1)
                    {
                        pr["key_forw"] = ConvertInt(drAcct[0]["BS_KEY"]);
                        pr["method"] = "가지급저장";
                        pr["gisu"] = gisu;

                        ResponseResult result3 = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, pr, true);
                        if (result3.resultData != null)
                        {
                            dtGjSave = ExtensionMethods_Common.ParseJsonToDataTable(result3.resultData.ToString());
                        }
                    }
                }
            }

            // This range sets which source indexes the two loops visit (0 is the first set, 1 is
            // the second). gubun 0 gives i = 0 and 1, gubun 1 gives i = 0 only, and any other
            // value gives i = 1 only.
            int iGb1 = (gubun == 0 || gubun == 1) ? 0 : 1;
            int iGb2 = (gubun == 1) ? 1 : 2;

            for (int i = iGb1; i < iGb2; i++)
            {
                // Index 0 reads the opening data and index 1 reads the saved data. A source that
                // was never loaded is null and is skipped.
                DataTable _dt = (i == 0) ? dtGjInit : dtGjSave;
                if (_dt == null)
                {
                    continue;
                }

                for (int j = 0; j < _dt.Rows.Count; j++)
                {
                    if (j == 0)
                    {
                        // The first row of each fetched table has its GJ_CODE replaced with
                        // ceo_code. This changes the parsed table itself, and the TY_CEO check and
                        // the name lookup below both read the replaced value.
                        _dt.Rows[j]["GJ_CODE"] = ceo_code;
                    }

                    DataRow nDR = ret.NewRow();
                    nDR["DA_DATE"] = Params["DA_ACCBEGIN"].ToString();
                    nDR["TY_GUBUN"] = (i == 0) ? "1" : "2";
                    nDR["TY_REMARK"] = "1";
                    nDR["TY_CEO"] = "0";
                    // TY_CEO becomes "1" only when the code matches ceo_code and GJ_GUBUN is "1".
                    // Every other row keeps "0".
                    if (_dt.Rows[j]["GJ_CODE"].ToString() == ceo_code && _dt.Rows[j]["GJ_GUBUN"].ToString() == "1")
                    {
                        nDR["TY_CEO"] = "1";
                    }

                    // A code that is not in dt leaves CD_EMP and NM_EMP empty, but the row is
                    // still added.
                    DataRow[] drEmp = dt.Select($"CD_EMP = '{_dt.Rows[j]["GJ_CODE"].ToString()}'");
                    if (drEmp != null && drEmp.Length > 0)
                    {
                        nDR["CD_EMP"] = drEmp[0]["CD_EMP"].ToString();
                        nDR["NM_EMP"] = drEmp[0]["NM_EMP"].ToString();
                    }
                    else
                    {
                        nDR["CD_EMP"] = string.Empty;
                        nDR["NM_EMP"] = string.Empty;
                    }

                    // Every row gets the start date of the period. CD_REMARK is "1" for the first
                    // row of each source table and "2" for every row after it.
                    nDR["CD_REMARK"] = (j == 0) ? "1" : "2";
                    // Amounts from the opening data go in the debit column MN_DR, and amounts from
                    // the saved data go in the credit column MN_CR.
                    if (i == 0)
                    {
                        nDR["MN_DR"] = ConvertDecimal(_dt.Rows[j]["GJ_AMOUNT"]);
                    }
                    else
                    {
                        nDR["MN_CR"] = ConvertDecimal(_dt.Rows[j]["GJ_AMOUNT"]);
                    }
                    ret.Rows.Add(nDR);
                }
            }

            // The same index range is applied to the slip tables: index 0 reads dtSlipB and index
            // 1 reads dtSlip.
            for (int i = iGb1; i < iGb2; i++)
            {
                DataTable _dt = (i == 0) ? dtSlipB : dtSlip;
                if (_dt == null)
                {
                    continue;
                }

                for (int j = 0; j < _dt.Rows.Count; j++)
                {
                    DataRow nDR = ret.NewRow();
                    nDR["DA_DATE"] = _dt.Rows[j]["DA_DATE"];
                    nDR["TY_GUBUN"] = (i == 0) ? "1" : "2";
                    nDR["CD_TRADE"] = _dt.Rows[j]["CD_TRADE"];
                    nDR["NM_TRADE"] = _dt.Rows[j]["NM_TRADE"];
                    nDR["CD_REMARK"] = _dt.Rows[j]["CD_REMARK"];
                    nDR["TY_CEO"] = "0";
                    if (_dt.Rows[j]["CD_EMP"].ToString() == ceo_code)
                    {
                        nDR["TY_CEO"] = "1";
                    }

                    DataRow[] dr = dt.Select($"CD_EMP = '{_dt.Rows[j]["CD_EMP"].ToString()}'");
                    if (dr != null && dr.Length > 0)
                    {
                        nDR["CD_EMP"] = dr[0]["CD_EMP"].ToString();
                        nDR["NM_EMP"] = dr[0]["NM_EMP"].ToString();
                    }
                    else
                    {
                        nDR["CD_EMP"] = string.Empty;
                        nDR["NM_EMP"] = string.Empty;
                    }

                    // TY_GUBN "3" or "1" always puts MN_BUNGAE in MN_DR, and "4" or "2" always
                    // puts it in MN_CR. TY_REMARK is swapped between the two sources: the first
                    // source marks debits "2" and credits "3", and the second marks debits "3" and
                    // credits "2". Any other TY_GUBN value leaves TY_REMARK and both amounts
                    // empty, but the row is still added.
                    if (i == 0)
                    {
                        if (_dt.Rows[j]["TY_GUBN"].ToString() == "3" || _dt.Rows[j]["TY_GUBN"].ToString() == "1")
                        {
                            nDR["TY_REMARK"] = "2";
                            nDR["MN_DR"] = ConvertDecimal(_dt.Rows[j]["MN_BUNGAE"]);
                        }
                        else if (_dt.Rows[j]["TY_GUBN"].ToString() == "4" || _dt.Rows[j]["TY_GUBN"].ToString() == "2")
                        {
                            nDR["TY_REMARK"] = "3";
                            nDR["MN_CR"] = ConvertDecimal(_dt.Rows[j]["MN_BUNGAE"]);
                        }
                    }
                    else
                    {
                        if (_dt.Rows[j]["TY_GUBN"].ToString() == "3" || _dt.Rows[j]["TY_GUBN"].ToString() == "1")
                        {
                            nDR["TY_REMARK"] = "3";
                            nDR["MN_DR"] = ConvertDecimal(_dt.Rows[j]["MN_BUNGAE"]);
                        }
                        else if (_dt.Rows[j]["TY_GUBN"].ToString() == "4" || _dt.Rows[j]["TY_GUBN"].ToString() == "2")
                        {
                            nDR["TY_REMARK"] = "2";
                            nDR["MN_CR"] = ConvertDecimal(_dt.Rows[j]["MN_BUNGAE"]);
                        }
                    }
                    ret.Rows.Add(nDR);

                }
            }
            // Because DA_DATE is a string column, the rows are sorted by text. ToTable returns a
            // new table in that order.
            ret.DefaultView.Sort = "DA_DATE ASC";
            ret = ret.DefaultView.ToTable();
            return ret;
        }

        #endregion [scsn0105-가지급금인정이자계산-계정별원장]

        #region[scsn0103-계정합계표-대손충당금]

        /// <summary>
        /// Puts the date range into Params and returns the parsed reply as it comes. The result is
        /// null when there is no resultData.
        /// </summary>
        public static DataTable Get_계정합계_대손충당금(this ICustomRestClientCORS restClient, string dt_accfrom, string dt_accto, string cno, Dictionary<string, object> Params)
        {
            DataTable dt = null;
            string api_url = "/smarta/cors/scsn0103/";
            var currentMethod = MethodBase.GetCurrentMethod().Name;

            // Both keys are set with the indexer, so values already present are replaced instead
            // of throwing.
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;

            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
            }
            return dt;
        }

        #endregion [scsn0103-계정합계표-대손충당금]

        #region[scsn0101-대손금및대손충당금조정명세서-퇴직급여충당금]

        /// <summary>
        /// Always returns a table with exactly one row. A value stays 0 when its source gives
        /// nothing.
        /// </summary>
        public static DataTable Get_퇴직급여충당금(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            DataTable ret = new DataTable();
            ret.Columns.Add("MN_RETIREALLOW", typeof(decimal));
            ret.Columns.Add("MN_RETIRECHALLOW", typeof(decimal));
            // The row is only added to the table at the end, after both values have been filled
            // in.
            DataRow nDr = ret.NewRow();
            nDr["MN_RETIREALLOW"] = 0;
            nDr["MN_RETIRECHALLOW"] = 0;

            //대손충당금 합계
            DataTable dtT = Get_InitBalDT("29500", "29599", cno, Params);
            decimal dec = 0;
            if (dtT != null)
            {
                for (int i = 0; i < dtT.Rows.Count; i++)
                {
                    // MN_RETIREALLOW is the sum of MN_FORW over every row that Get_InitBalDT
                    // returns for the range "29500" to "29599".
                    dec += ConvertDecimal(dtT.Rows[i]["MN_FORW"]);
                }

                nDr["MN_RETIREALLOW"] = dec;
            }

            //퇴직급여 충당금 상계액
            string api_url = "/smarta/cors/scsn0101/";
            // The Q03 request reuses the caller's Params, so any keys left in it by earlier calls
            // are sent along as well.
            Params["method"] = "Q03";
            var currentMethod = MethodBase.GetCurrentMethod().Name;
            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                DataTable dt = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
                if (dt != null)
                {
                    // Only the first row of the Q03 reply is read.
                    nDr["MN_RETIRECHALLOW"] = dt.Rows[0]["MN_RETIRECHALLOW"];
                }
            }

            ret.Rows.Add(nDr);

            return ret;
        }


        #endregion

        #region[대손금및대손충당금조정명세서-퇴직급여추계액명세서-유형1]

        /// <summary>
        /// Sets method Q04, da_basic and gb_remidreti in Params and returns the parsed reply, or
        /// null when there is no resultData.
        /// </summary>
        public static DataTable Get_퇴직급여추계명세서유형1(this ICustomRestClientCORS restClient, string da_basic, int GB_REMIDRETI, string cno, Dictionary<string, object> Params)
        {
            DataTable dt = null;

            string api_url = "/smarta/cors/scsn0101/";

            Params["method"] = "Q04";
            Params["da_basic"] = da_basic;
            Params["gb_remidreti"] = GB_REMIDRETI;

            var currentMethod = MethodBase.GetCurrentMethod().Name;
            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
            }

            return dt;
        }


        #endregion

        #region[scsn0106-퇴직급여충당금조정명세서-퇴직보험료명세서]

        /// <summary>
        /// Returns a one-row table whose MN_BOOKBAL is the remaining balance worked out for account
        /// "29500". If Get_AcctSum returns null, the table is returned with its column but no rows.
        /// </summary>
        public static DataTable Get_퇴직보험료(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("MN_BOOKBAL", typeof(decimal));  //퇴직보험료 한도액

            decimal mn_bookbal = 0; //퇴직보험료 한도액

            //퇴직보험료
            DataTable dtH = Get_AcctSum(restClient, "29500", "29599", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            if (dtH == null)
            {
                return dt;
            }

            //기초잔액 설정
            decimal init = 0;
            // INIT_AM is added up over every row in the range, not just the "29500" row.
            foreach (DataRow dr in dtH.Rows)
            {
                init += ConvertDecimal(dr["INIT_AM"]);
            }

            //당기에 설정된 기초잔액 = 기초금액 + 대변 - 차변
            foreach (DataRow dr in dtH.Rows)
            {
                // Only the "29500" row takes the total and has its balance worked out, and the
                // rows of dtH are changed in place. If several rows have that code, the last one
                // sets mn_bookbal. If none has it, the value stays 0.
                if (dr["CD_ACCTIT"].ToString() == "29500")
                {
                    dr["INIT_AM"] = init;
                    // For example, INIT_AM of 100 on "29500" and 50 on another row gives a total
                    // of 150. With CR_AM 30 and DR_AM 20, REMAIN_AM becomes 150 + 30 − 20 = 160.
                    dr["REMAIN_AM"] = ConvertDecimal(dr["INIT_AM"]) + ConvertDecimal(dr["CR_AM"]) - ConvertDecimal(dr["DR_AM"]);
                    mn_bookbal = ConvertDecimal(dr["REMAIN_AM"]);
                }
            }

            DataRow nDr = dt.NewRow();
            nDr["MN_BOOKBAL"] = mn_bookbal;
            dt.Rows.Add(nDr);

            return dt;
        }

        #endregion

        #region[scsn0107-세금과공과금_계정의총계정원장_원천납부세액명세서]

        /// <summary>
        /// Sends the account names as one comma-separated string and reshapes each returned line
        /// into the fixed columns. Each name gets a suffix chosen by the range its numeric account
        /// code falls in, and the result is sorted by date.
        /// </summary>
        public static DataTable Get_세금과공과금명세서(this ICustomRestClientCORS restClient, string[] NM_ACCTIT, int SIZE, int gisu, string cno, Dictionary<string, object> Params)
        {
            string acctit = null;
            // This gives the same result as joining with ",". For example, {"a","b"} becomes
            // "a,b". An empty array leaves acctit null.
            for (int i = 0; i < NM_ACCTIT.Length; i++)
            {
                if (i < NM_ACCTIT.Length - 1)
                {
                    acctit += NM_ACCTIT[i].ToString() + ",";
                }
                else
                {
                    acctit += NM_ACCTIT[i].ToString();
                }
            }

            // Params.Add throws if ty_size, cd_acctits or gisu is already present, so the
            // dictionary passed in must not hold these keys.
            Params.Add("ty_size", SIZE);
            Params.Add("cd_acctits", acctit);
            Params.Add("gisu", gisu);

            DataTable ret = new DataTable();
            ret.Columns.Add("CD_ACCTIT");
            ret.Columns.Add("NM_ACCTIT");
            ret.Columns.Add("DA_CONT");
            ret.Columns.Add("NM_REMARK");
            ret.Columns.Add("NM_PAY");
            ret.Columns.Add("MN_PAY", typeof(decimal));

            string api_url = "/smarta/cors/scsn0107/";
            var currentMethod = MethodBase.GetCurrentMethod().Name;

            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                var dt = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
                if (dt == null)
                {
                    return ret;
                }

                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // int.Parse requires CD_ACCTIT to be a plain integer. For example, 51710 falls
                    // in 51700 to 51799 and gets "(제)" appended, while a code outside all four
                    // ranges gets no suffix.
                    int iCode = int.Parse(dt.Rows[i]["CD_ACCTIT"].ToString());
                    string Name = "";
                    if (iCode >= 51700 && iCode <= 51799)
                    {
                        Name = "(제)";
                    }
                    else if (iCode >= 61700 && iCode <= 61799)
                    {
                        Name = "(도)";
                    }
                    else if (iCode >= 71700 && iCode <= 71799)
                    {
                        Name = "(분)";
                    }
                    else if (iCode >= 81700 && iCode <= 81799)
                    {
                        Name = "(판)";
                    }

                    DataRow dr = ret.NewRow();
                    dr["CD_ACCTIT"] = dt.Rows[i]["CD_ACCTIT"].ToString();
                    dr["NM_ACCTIT"] = dt.Rows[i]["NM_ACCTIT"].ToString() + Name;
                    dr["DA_CONT"] = dt.Rows[i]["DA_DATE"].ToString();
                    dr["NM_REMARK"] = dt.Rows[i]["NM_REMARK"].ToString();
                    dr["NM_PAY"] = dt.Rows[i]["NM_TRADE"].ToString();
                    // The text is stored in a decimal column, so the DataRow converts it to
                    // decimal when it is assigned.
                    dr["MN_PAY"] = dt.Rows[i]["MN_BUNGAE"].ToString();

                    ret.Rows.Add(dr);
                }
                // DA_CONT is a string column, so the rows are sorted by text. With no rows, the
                // empty table is returned without sorting.
                if (ret.Rows.Count > 0)
                {
                    ret.DefaultView.Sort = "DA_CONT ASC";
                    ret = ret.DefaultView.ToTable();
                }
            }


            return ret;
        }

        #endregion

        #region[scsn0104-접대비등조정명세서]

        /// <summary>
        /// acctitArray needs at least four elements. All five keys are added with Params.Add,
        /// including "method", so Params must not already hold any of them, including a "method"
        /// left there by another call.
        /// </summary>
        public static DataTable Get_접대비등조정명세서(this ICustomRestClientCORS restClient, string[] acctitArray, string cno, Dictionary<string, object> Params)
        {
            Params.Add("acctitArray0", acctitArray[0]);
            Params.Add("acctitArray1", acctitArray[1]);
            Params.Add("acctitArray2", acctitArray[2]);
            Params.Add("acctitArray3", acctitArray[3]);
            Params.Add("method", "접대비");

            string api_url = "/smarta/cors/scsn0104/";
            var currentMethod = MethodBase.GetCurrentMethod().Name;
            DataTable ret = null;
            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                ret = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
            }

            return ret;
        }

        //접대비등조정명세서-접대비,기부금예산입력-상세
        public static DataTable Get_접대비등조정명세서_상세(this ICustomRestClientCORS restClient, string acctit, int gubun, string cno, Dictionary<string, object> Params)
        {
            // Sends two requests in order. The first reply's first cell decides which cd_bigo list
            // the second request carries, and only the second reply is returned.
            Params["method"] = "회사";

            string api_url = "/smarta/cors/scsn0104/";
            var currentMethod = MethodBase.GetCurrentMethod().Name;
            DataTable ret = null;

            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                ret = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
            }

            Params["method"] = "상세";
            Params["gubun"] = gubun;
            // A first cell of "0" sends the list '34','36'. Any other value, or a null first
            // reply, sends '34','35','36'. The values are sent already quoted and comma-separated.
            if (ret != null && ret.Rows[0][0].ToString() == "0")
            {
                Params.Add("cd_bigo", "'34','36'");
            }
            else
            {
                Params.Add("cd_bigo", "'34','35','36'");
            }
            Params.Add("cd_acctit", acctit);

            // ret is cleared so that a second request without resultData returns null, not the
            // first reply.
            ret = null;
            ResponseResult result2 = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result2.resultData != null)
            {
                ret = ExtensionMethods_Common.ParseJsonToDataTable(result2.resultData.ToString());
            }

            return ret;
        }

        #endregion

        #region[scsn0207-원천납부세액명세서-법인세]

        //원천세 납부세액명세서-법인세
        public static DataTable Get_원천납부세액명세서_법인세(this ICustomRestClientCORS restClient, string[] NM_ACCTIT, string cno, Dictionary<string, object> Params)
        {
            #region DataTable-column

            DataTable rDt = new DataTable();
            rDt.Columns.Add("DA_WITHHELD");
            rDt.Columns.Add("NO_ACCT");
            rDt.Columns.Add("NM_REMARK");
            rDt.Columns.Add("TY_BIZ");
            rDt.Columns.Add("NO_BIZ");
            rDt.Columns.Add("NO_SOCIAL");
            rDt.Columns.Add("NM_TRADE");
            rDt.Columns.Add("MN_INT", typeof(decimal));
            rDt.Columns.Add("MN_INT2", typeof(decimal));
            rDt.Columns.Add("MN_REAL", typeof(decimal));
            rDt.Columns.Add("SQ_BUNGAE", typeof(decimal));
            rDt.Columns.Add("CD_TRADE");
            rDt.Columns.Add("CD_ACCTIT");
            #endregion

            // The account names are joined with commas. Params must also hold DA_ACCBEGIN and
            // DA_ACCEND, which bound the filter below.
            Params["method"] = "원천세";
            Params["nm_acctit"] = string.Join(",", NM_ACCTIT);

            string api_url = "/smarta/cors/load/get/";
            var currentMethod = MethodBase.GetCurrentMethod().Name;
            DataTable dt = null;

            ResponseResult result = ExtensionMethods_Common.GetCommon(currentMethod, api_url, cno, Params, true);
            if (result.resultData != null)
            {
                dt = ExtensionMethods_Common.ParseJsonToDataTable(result.resultData.ToString());
            }
            if (dt == null)
            {
                return rDt;
            }

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Dates are compared as decimals, and both ends are included. This only works if
                // DA_DATE and the two bounds use the same all-digit format.
                if (ConvertDecimal(dt.Rows[i]["DA_DATE"]) >= ConvertDecimal(Params["DA_ACCBEGIN"]) && ConvertDecimal(dt.Rows[i]["DA_DATE"]) <= ConvertDecimal(Params["DA_ACCEND"]))
                {
                    DataRow dr = rDt.NewRow();
                    dr["DA_WITHHELD"] = dt.Rows[i]["DA_DATE"];
                    dr["NO_ACCT"] = dt.Rows[i]["NO_ACCT"];
                    dr["NM_REMARK"] = dt.Rows[i]["NM_REMARK"];
                    dr["TY_BIZ"] = dt.Rows[i]["TY_BIZ"];
                    dr["NO_BIZ"] = dt.Rows[i]["NO_BIZ"];
                    dr["NO_SOCIAL"] = dt.Rows[i]["NO_SOCIAL"];
                    dr["NM_TRADE"] = dt.Rows[i]["NM_TRADE"];
                    dr["MN_REAL"] = dt.Rows[i]["MN_BUNGAE"];
                    dr["SQ_BUNGAE"] = dt.Rows[i]["SQ_BUNGAE"];
                    dr["CD_TRADE"] = dt.Rows[i]["CD_TRADE"];
                    dr["CD_ACCTIT"] = dt.Rows[i]["CD_ACCTIT"];

                    rDt.Rows.Add(dr);
                }
            }

            if (rDt.Rows.Count > 0)
            {
                foreach (DataRow dRow in rDt.Rows)
                {
                    //소득세 (이자소득금액의 14%), 농어촌특별세(소득세의 10%)
                    if (ConvertDecimal(dRow["MN_REAL"]) != 0)
                    {
                        // Rows with an MN_REAL of 0 keep MN_INT and MN_INT2 empty. For other rows,
                        // MN_INT is MN_REAL × 0.14 cut down to a multiple of 10. For example,
                        // 12345 × 0.14 = 1728.3, and subtracting the remainder 8.3 gives 1720.
                        double dEdu1 = Convert.ToDouble(dRow["MN_REAL"]);
                        double dEdu2 = 0.14;
                        double dEdu3 = 0.1;
                        dEdu1 = dEdu1 * dEdu2;
                        // The C# % operator keeps the sign of the dividend, so subtracting the
                        // remainder cuts toward zero for negative amounts too. For example,
                        // −1728.3 becomes −1720.
                        double remnant = (dEdu1 % 10);    //나머지
                        dEdu1 = dEdu1 - remnant;
                        dRow["MN_INT"] = dEdu1; //소득세 14%

                        // MN_INT2 is taken from the already cut MN_INT and then cut again. For
                        // example, 1720 × 0.1 = 172 becomes 170.
                        dEdu1 = dEdu1 * dEdu3;
                        remnant = (dEdu1 % 10);    //나머지
                        dEdu1 = dEdu1 - remnant;
                        dRow["MN_INT2"] = dEdu1; //농어촌특별세
                    }
                }
                // DA_WITHHELD is a string column, so the rows are sorted by text, and ToTable
                // replaces rDt with the sorted copy.
                rDt.DefaultView.Sort = "DA_WITHHELD ASC";
                rDt = rDt.DefaultView.ToTable();
            }

            return rDt;
        }

        #endregion
    }

}
