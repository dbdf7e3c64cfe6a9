/*
 * Builds fixed-column DataTables for two kinds of tax statement. One is withheld tax on interest,
 * fetched through ExtensionMethods_Common.GetCommon from the "/smarta/cors/load/get/" endpoint.
 * The others are undepreciated-asset adjustment schedules built from the asset list that
 * Get_AssetAll returns. Each asset schedule joins the assets it keeps to sub records from
 * Get_AssetSubAll by KEY_FIXAST, and to account names from Get_AcctDT by CD_ACCTIT. Asset rows are
 * kept by blank transfer and disposal dates, the YN_SCASE flag, an account-code range and
 * TY_DEPRECAL, and these tests differ per schedule. Every method declares its columns first, so
 * when the source is missing it returns an empty table that still has that schema.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using System.Reflection;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Newtonsoft.Json.Linq;
using Zalvinor.Quamevel.Helper;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        /// <summary>
        /// 원천납부세액명세서(이자소득금액) 조회 (원천징수일 ASC)
        /// </summary>
        /// <param name="NM_ACCTIT">계정과목 항목</param>
        /// <param name="cno">회사코드</param>
        /// <param name="Params">추가 파라미터</param>
        /// <returns></returns>
        public static DataTable Get_원천납부세액명세서_이자금액(this ICustomRestClientCORS restClient, string[] NM_ACCTIT, string cno, Dictionary<string, object> Params)
        {
            // 원천세
            DataTable result = new DataTable();
            // The columns are declared before the request, so each early return below still hands
            // back this six-column table. Values copied in must convert to the declared types, so
            // DA_WITHHELD takes text while MN_INT and SQ_BUNGAE take decimal.
            result.Columns.Add("DA_WITHHELD", typeof(string));
            result.Columns.Add("NO_ACCT", typeof(string));
            result.Columns.Add("NM_TRADE", typeof(string));
            result.Columns.Add("MN_INT", typeof(decimal));
            result.Columns.Add("SQ_BUNGAE", typeof(decimal));
            result.Columns.Add("CD_ACCTIT", typeof(string));

            DataTable dt;
            // Both keys are written into the caller's own dictionary and stay there after the call
            // returns. The array is joined with commas, so {"A","B"} becomes "A,B" and an empty
            // array becomes an empty string. A null array makes string.Join throw
            // ArgumentNullException.
            Params["method"] = "원천세";
            Params["nm_acctit"] = string.Join(",", NM_ACCTIT);
            string url = @"/smarta/cors/load/get/";
            // Reflection yields this method's own name, and that name is passed to GetCommon as
            // its first argument.
            string write_Method = System.Reflection.MethodBase.GetCurrentMethod().Name;

            // Only resultData is read from the response. A null value is treated as failure and
            // returns the empty table with its columns.
            ResponseResult response_common = ExtensionMethods_Common.GetCommon(write_Method, url, cno, Params, true, false, false, false, true);
            if (response_common.resultData != null)// 에러가 없으면
            {
                // The JSON payload is parsed through its string form. A null table from the parser
                // also ends the method with the empty, columns-only result.
                dt = ExtensionMethods_Common.ParseJsonToDataTable(response_common.resultData.ToString());
                if(dt == null)
                {
                    return result;
                }
            }
            else
            {
                return result;
            }

            // A fetched row is kept when its DA_DATE, read as a number, lies between DA_ACCBEGIN
            // and DA_ACCEND, both ends included. For example, with 20240101 and 20241231 as the
            // bounds, 20240315 is kept and 20250102 is dropped. The bounds are read on every pass.
            // Once there is at least one row, Params must hold both keys, because the Dictionary
            // indexer throws KeyNotFoundException for a missing key.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                if (ConvertDecimal(dt.Rows[i]["DA_DATE"]) >= ConvertDecimal(Params["DA_ACCBEGIN"]) &&
                    ConvertDecimal(dt.Rows[i]["DA_DATE"]) <= ConvertDecimal(Params["DA_ACCEND"]))
                {
                    // DA_DATE is written into the text column DA_WITHHELD, so its string form is
                    // what the sort below compares.
                    DataRow r = result.NewRow();
                    r["DA_WITHHELD"] = dt.Rows[i]["DA_DATE"];
                    r["NO_ACCT"] = dt.Rows[i]["NO_ACCT"];
                    r["NM_TRADE"] = dt.Rows[i]["NM_TRADE"];
                    // The source column MN_BUNGAE fills the output column MN_INT, so the two names
                    // differ across this mapping.
                    r["MN_INT"] = dt.Rows[i]["MN_BUNGAE"];
                    r["SQ_BUNGAE"] = dt.Rows[i]["SQ_BUNGAE"];
                    r["CD_ACCTIT"] = dt.Rows[i]["CD_ACCTIT"];
                    result.Rows.Add(r);
                }
            }

            // An empty table skips the sort and is returned as built. DefaultView.Sort orders
            // DA_WITHHELD as text, which follows date order only when all values share one
            // fixed-width form, e.g. "20240105" sorts before "20240311". ToTable copies the sorted
            // view into a new table, and that table replaces result.
            if (result.Rows.Count > 0)
            {
                result.DefaultView.Sort = "DA_WITHHELD ASC";
                result = result.DefaultView.ToTable();
            }

            return result;
        }
        /// <summary>
        /// 미상각자산조정명세서(유형고정_정률법)
        /// </summary>
        /// <param name="cno">회사코드</param>
        /// <param name="Params">추가 파라미터</param>
        /// <returns></returns>
        public static DataTable Get_미상각자산조정명세서_유형고정_정률법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Columns are declared before any fetch, so a null asset list still yields this
            // schema. TY_LOG1_MN_LOG and TY_LOG2_MN_LOG are filled from sub records, and every
            // other value column is copied straight from the asset row.
            DataTable result = new DataTable();
            result.Columns.Add("CD_ACCTIT", typeof(string));
            result.Columns.Add("NM_ACCTIT", typeof(string));
            result.Columns.Add("CD_FIXAST", typeof(string));
            result.Columns.Add("CD_BIZTYP", typeof(string));
            result.Columns.Add("TY_CONTS", typeof(string));
            result.Columns.Add("DA_ACQUIRE", typeof(string));
            result.Columns.Add("MN_BASE", typeof(decimal));
            result.Columns.Add("MN_NEW", typeof(decimal));
            result.Columns.Add("TY_LOG1_MN_LOG", typeof(decimal));
            result.Columns.Add("TY_LOG2_MN_LOG", typeof(decimal));
            result.Columns.Add("MN_CODEPRE", typeof(decimal));
            result.Columns.Add("MN_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_ATONCE", typeof(decimal));
            result.Columns.Add("MN_FTSUM2", typeof(decimal));
            result.Columns.Add("MN_FTSUM1", typeof(decimal));
            result.Columns.Add("RT_DEPRE", typeof(decimal));
            result.Columns.Add("RT_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_MINIMUM", typeof(decimal));
            result.Columns.Add("MN_CTDEPRE2", typeof(decimal));
            result.Columns.Add("MN_CTDEPSUM", typeof(decimal));
            result.Columns.Add("NM_FIXAST", typeof(string));
            result.Columns.Add("MN_CTDEPRE1", typeof(decimal));

            // Only a null asset list stops the method here. The sub-record and account tables
            // fetched next are used without a null check, so the lookups below need both helpers
            // to return tables.
            DataTable dt_AssetAll = Get_AssetAll(restClient, cno, Params);
            if(dt_AssetAll == null)
            {
                return result;
            }
            DataTable dt_AssetSub = Get_AssetSubAll(restClient, cno, Params);
            DataTable dt_Acct = Get_AcctDT(cno, Params);


            // Output rows keep the order of dt_AssetAll, and this schedule applies no sort.
            for (int i = 0; i < dt_AssetAll.Rows.Count; i++)
            {
                // Rows are kept only if all of these hold: no DA_TRAN, no DA_DISUSE, YN_SCASE not
                // equal to 1, CD_ACCTIT inside the IsBetween range 20200–23099, and TY_DEPRECAL equal to
                // 0. The straight-line schedule uses the same test but with TY_DEPRECAL equal to
                // 1.
                if (dt_AssetAll.Rows[i]["DA_TRAN"].ToString().Length == 0 &&
                    dt_AssetAll.Rows[i]["DA_DISUSE"].ToString().Length == 0 &&
                    ConvertInt(dt_AssetAll.Rows[i]["YN_SCASE"]) != 1 &&
                    IsBetween(ConvertInt(dt_AssetAll.Rows[i]["CD_ACCTIT"]), 20200, 23099) &&
                    ConvertInt(dt_AssetAll.Rows[i]["TY_DEPRECAL"]) == 0)
                {
                    DataRow r = result.NewRow();
                    r["CD_ACCTIT"] = dt_AssetAll.Rows[i]["CD_ACCTIT"];
                    // The name is looked up by CD_ACCTIT in the account table and filled only when
                    // exactly one row matches. No match, or a duplicated code, leaves NM_ACCTIT as
                    // DBNull.
                    DataRow[] dr_Acct = dt_Acct.Select(string.Format("CD_ACCTIT = '{0}'", r["CD_ACCTIT"].ToString()));
                    if (dr_Acct != null && dr_Acct.Length == 1)
                    {
                        r["NM_ACCTIT"] = dr_Acct[0]["NM_ACCTIT"];
                    }

                    int tryint_val = 0;
                    string tryint_name = dt_AssetAll.Rows[i]["CD_FIXAST"].ToString();
                    // A CD_FIXAST that parses as an int is zero-padded to at least six digits, so
                    // "123" becomes "000123" and "1234567" stays "1234567". int.TryParse accepts
                    // surrounding spaces, so " 12" becomes "000012". Text that does not parse,
                    // such as a code with letters, is copied unchanged.
                    if (int.TryParse(tryint_name, out tryint_val)) // 6자리로...
                    { r["CD_FIXAST"] = string.Format("{0:000000}", tryint_val); }
                    else
                    { r["CD_FIXAST"] = dt_AssetAll.Rows[i]["CD_FIXAST"]; }

                    r["CD_BIZTYP"] = dt_AssetAll.Rows[i]["CD_BIZTYP"];

                    r["TY_CONTS"] = dt_AssetAll.Rows[i]["TY_CONTS"];

                    r["DA_ACQUIRE"] = dt_AssetAll.Rows[i]["DA_ACQUIRE"];

                    r["MN_BASE"] = dt_AssetAll.Rows[i]["MN_BASE"];

                    r["MN_NEW"] = dt_AssetAll.Rows[i]["MN_NEW"];

                    // This gathers every sub record whose KEY_FIXAST equals this asset's key.
                    // Select returns an empty array when none match, and then both TY_LOG sum
                    // columns stay DBNull.
                    DataRow[] dr_AssetSub = dt_AssetSub.Select(string.Format("KEY_FIXAST = '{0}'", dt_AssetAll.Rows[i]["KEY_FIXAST"].ToString()));
                    if (dr_AssetSub != null)
                    {
                        for (int n = 0; n < dr_AssetSub.Length; n++)
                        {
                            // MN_LOG is summed separately by TY_LOG. Sub rows (1, 100), (1, 50)
                            // and (2, 30) give 150 and 30, and any other TY_LOG value is ignored.
                            if (dr_AssetSub[n]["TY_LOG"].ToString() == "1")
                            {
                                // The first addition reads the column while it is still DBNull in
                                // the new row, so the running total depends on ConvertDecimal
                                // turning that value into a number.
                                r["TY_LOG1_MN_LOG"] = ConvertDecimal(r["TY_LOG1_MN_LOG"]) + ConvertDecimal(dr_AssetSub[n]["MN_LOG"]);
                            }
                            else if (dr_AssetSub[n]["TY_LOG"].ToString() == "2")
                            {
                                r["TY_LOG2_MN_LOG"] = ConvertDecimal(r["TY_LOG2_MN_LOG"]) + ConvertDecimal(dr_AssetSub[n]["MN_LOG"]);
                            }
                        }
                    }

                    r["NM_FIXAST"] = dt_AssetAll.Rows[i]["NM_FIXAST"];

                    r["MN_CODEPRE"] = dt_AssetAll.Rows[i]["MN_CODEPRE"];

                    r["MN_SPDEPRE"] = dt_AssetAll.Rows[i]["MN_SPDEPRE"];

                    r["MN_ATONCE"] = dt_AssetAll.Rows[i]["MN_ATONCE"];

                    r["MN_FTSUM2"] = dt_AssetAll.Rows[i]["MN_FTSUM2"];

                    r["MN_FTSUM1"] = dt_AssetAll.Rows[i]["MN_FTSUM1"];

                    r["RT_DEPRE"] = dt_AssetAll.Rows[i]["RT_DEPRE"];

                    r["RT_SPDEPRE"] = dt_AssetAll.Rows[i]["RT_SPDEPRE"];

                    r["MN_MINIMUM"] = dt_AssetAll.Rows[i]["MN_MINIMUM"];

                    r["MN_CTDEPRE2"] = dt_AssetAll.Rows[i]["MN_CTDEPRE2"];

                    r["MN_CTDEPSUM"] = dt_AssetAll.Rows[i]["MN_CTDEPSUM"];

                    r["MN_CTDEPRE1"] = dt_AssetAll.Rows[i]["MN_CTDEPRE1"];
                    // The row joins result only after every column is set, so an exception from
                    // any assignment above leaves result without a partly filled row.
                    result.Rows.Add(r);
                }
            }

            // If no asset passes the filter, the result is the empty table with only its columns.
            return result;
        }

        /// <summary>
        /// 미상각자산조정명세서(유형고정_정액법)
        /// </summary>
        /// <param name="cno">회사코드</param>
        /// <param name="Params">추가 파라미터</param>
        /// <returns></returns>
        public static DataTable Get_미상각자산조정명세서_유형고정_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The shape matches the previous schedule, but the per-type totals go to
            // TY_LOG1_MN_DEPSUM and TY_LOG2_MN_DEPSUM and are summed from MN_DEPSUM. It also adds
            // MN_FTDEPSUM, MN_FTSPEND, MN_SALEDROP and MN_DISUSE.
            DataTable result = new DataTable();
            result.Columns.Add("CD_ACCTIT", typeof(string));
            result.Columns.Add("NM_ACCTIT", typeof(string));
            result.Columns.Add("CD_FIXAST", typeof(string));
            result.Columns.Add("CD_BIZTYP", typeof(string));
            result.Columns.Add("TY_CONTS", typeof(string));
            result.Columns.Add("DA_ACQUIRE", typeof(string));
            result.Columns.Add("MN_BASE", typeof(decimal));
            result.Columns.Add("MN_NEW", typeof(decimal));
            result.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));
            result.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));
            result.Columns.Add("MN_FTDEPSUM", typeof(decimal));
            result.Columns.Add("MN_CODEPRE", typeof(decimal));
            result.Columns.Add("MN_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_FTSPEND", typeof(decimal));
            result.Columns.Add("MN_ATONCE", typeof(decimal));
            result.Columns.Add("MN_MINIMUM", typeof(decimal));
            result.Columns.Add("MN_CTDEPRE2", typeof(decimal));
            result.Columns.Add("MN_CTDEPSUM", typeof(decimal));
            result.Columns.Add("RT_DEPRE", typeof(decimal));
            result.Columns.Add("RT_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_FTSUM1", typeof(decimal));
            result.Columns.Add("NM_FIXAST", typeof(string));
            result.Columns.Add("MN_FTSUM2", typeof(string));
            result.Columns.Add("MN_CTDEPRE1", typeof(decimal));
            result.Columns.Add("MN_SALEDROP", typeof(decimal));
            result.Columns.Add("MN_DISUSE", typeof(decimal));


            // A null asset list returns here, before the sub-record and account tables are
            // fetched.
            DataTable dt_AssetAll = Get_AssetAll(restClient, cno, Params);
            if(dt_AssetAll == null)
            {
                return result;
            }
            DataTable dt_AssetSub = Get_AssetSubAll(restClient, cno, Params);
            DataTable dt_Acct = Get_AcctDT(cno, Params);

            for (int i = 0; i < dt_AssetAll.Rows.Count; i++)
            {
                // This filter matches the previous schedule except that TY_DEPRECAL must equal 1.
                // So an asset lands in at most one of the two schedules, and one with TY_DEPRECAL
                // other than 0 or 1 lands in neither.
                if (dt_AssetAll.Rows[i]["DA_TRAN"].ToString().Length == 0 &&
                    dt_AssetAll.Rows[i]["DA_DISUSE"].ToString().Length == 0 &&
                    ConvertInt(dt_AssetAll.Rows[i]["YN_SCASE"]) != 1 &&
                    IsBetween(ConvertInt(dt_AssetAll.Rows[i]["CD_ACCTIT"]), 20200, 23099) &&
                    ConvertInt(dt_AssetAll.Rows[i]["TY_DEPRECAL"]) == 1)
                {
                    DataRow r = result.NewRow();
                    r["CD_ACCTIT"] = dt_AssetAll.Rows[i]["CD_ACCTIT"];
                    // Account names follow the same exactly-one-match rule as in the previous
                    // schedule.
                    DataRow[] dr_Acct = dt_Acct.Select(string.Format("CD_ACCTIT = '{0}'", r["CD_ACCTIT"].ToString()));
                    if (dr_Acct != null && dr_Acct.Length == 1)
                    {
                        r["NM_ACCTIT"] = dr_Acct[0]["NM_ACCTIT"];
                    }

                    int tryint_val = 0;
                    string tryint_name = dt_AssetAll.Rows[i]["CD_FIXAST"].ToString();
                    // This uses the same padding rule, so a parsed code such as "42" is written as
                    // "000042".
                    if (int.TryParse(tryint_name, out tryint_val)) // 6자리로...
                    { r["CD_FIXAST"] = string.Format("{0:000000}", tryint_val); }
                    else
                    { r["CD_FIXAST"] = dt_AssetAll.Rows[i]["CD_FIXAST"]; }

                    r["CD_BIZTYP"] = dt_AssetAll.Rows[i]["CD_BIZTYP"];

                    r["TY_CONTS"] = dt_AssetAll.Rows[i]["TY_CONTS"];

                    r["DA_ACQUIRE"] = dt_AssetAll.Rows[i]["DA_ACQUIRE"];

                    r["MN_BASE"] = dt_AssetAll.Rows[i]["MN_BASE"];

                    r["MN_NEW"] = dt_AssetAll.Rows[i]["MN_NEW"];

                    // Sub records are joined on KEY_FIXAST, not on CD_FIXAST, so the padding above
                    // does not affect this match.
                    DataRow[] dr_AssetSub = dt_AssetSub.Select(string.Format("KEY_FIXAST = '{0}'", dt_AssetAll.Rows[i]["KEY_FIXAST"].ToString()));
                    if (dr_AssetSub != null)
                    {
                        for (int n = 0; n < dr_AssetSub.Length; n++)
                        {
                            if (dr_AssetSub[n]["TY_LOG"].ToString() == "1")
                            {
                                // Totals here come from MN_DEPSUM, not MN_LOG. Type-1 rows with
                                // 200 and 300 give TY_LOG1_MN_DEPSUM = 500.
                                r["TY_LOG1_MN_DEPSUM"] = ConvertDecimal(r["TY_LOG1_MN_DEPSUM"]) + ConvertDecimal(dr_AssetSub[n]["MN_DEPSUM"]);
                            }
                            else if (dr_AssetSub[n]["TY_LOG"].ToString() == "2")
                            {
                                r["TY_LOG2_MN_DEPSUM"] = ConvertDecimal(r["TY_LOG2_MN_DEPSUM"]) + ConvertDecimal(dr_AssetSub[n]["MN_DEPSUM"]);
                            }
                        }
                    }

                    // The remaining columns are straight copies from the asset row. Each named
                    // source column must exist in dt_AssetAll, or the DataRow indexer throws
                    // ArgumentException.
                    r["MN_SALEDROP"] = dt_AssetAll.Rows[i]["MN_SALEDROP"];

                    r["MN_DISUSE"] = dt_AssetAll.Rows[i]["MN_DISUSE"];

                    r["NM_FIXAST"] = dt_AssetAll.Rows[i]["NM_FIXAST"];

                    r["MN_FTDEPSUM"] = dt_AssetAll.Rows[i]["MN_FTDEPSUM"];

                    r["MN_CODEPRE"] = dt_AssetAll.Rows[i]["MN_CODEPRE"];

                    r["MN_SPDEPRE"] = dt_AssetAll.Rows[i]["MN_SPDEPRE"];

                    r["MN_FTSPEND"] = dt_AssetAll.Rows[i]["MN_FTSPEND"];

                    r["MN_ATONCE"] = dt_AssetAll.Rows[i]["MN_ATONCE"];

                    r["MN_MINIMUM"] = dt_AssetAll.Rows[i]["MN_MINIMUM"];

                    r["MN_CTDEPRE2"] = dt_AssetAll.Rows[i]["MN_CTDEPRE2"];

                    r["MN_CTDEPSUM"] = dt_AssetAll.Rows[i]["MN_CTDEPSUM"];

                    r["RT_DEPRE"] = dt_AssetAll.Rows[i]["RT_DEPRE"];

                    r["RT_SPDEPRE"] = dt_AssetAll.Rows[i]["RT_SPDEPRE"];

                    r["MN_FTSUM1"] = dt_AssetAll.Rows[i]["MN_FTSUM1"];

                    r["MN_FTSUM2"] = dt_AssetAll.Rows[i]["MN_FTSUM2"];

                    r["MN_CTDEPRE1"] = dt_AssetAll.Rows[i]["MN_CTDEPRE1"];
                    result.Rows.Add(r);
                }
            }

            return result;
        }

        /// <summary>
        /// 미상각자산조정명세서(무형고정_정액법)
        /// </summary>
        /// <param name="cno">회사코드</param>
        /// <param name="Params">추가 파라미터</param>
        /// <returns></returns>
        public static DataTable Get_미상각자산조정명세서_무형고정_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // This schedule takes nothing from sub records. Its value columns all come straight
            // from the asset row, with MN_CTREG among them.
            DataTable result = new DataTable();
            result.Columns.Add("CD_ACCTIT", typeof(string));
            result.Columns.Add("NM_ACCTIT", typeof(string));
            result.Columns.Add("CD_FIXAST", typeof(string));
            result.Columns.Add("CD_BIZTYP", typeof(string));
            result.Columns.Add("TY_CONTS", typeof(string));
            result.Columns.Add("DA_ACQUIRE", typeof(string));
            result.Columns.Add("MN_CTREG", typeof(decimal));
            result.Columns.Add("MN_FTDEPSUM", typeof(decimal));
            result.Columns.Add("MN_CODEPRE", typeof(decimal));
            result.Columns.Add("MN_FTSPEND", typeof(decimal));
            result.Columns.Add("MN_ATONCE", typeof(decimal));
            result.Columns.Add("RT_DEPRE", typeof(decimal));
            result.Columns.Add("RT_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_MINIMUM", typeof(decimal));
            result.Columns.Add("MN_FTSUM1", typeof(decimal));
            result.Columns.Add("MN_CTDEPRE2", typeof(decimal));
            result.Columns.Add("MN_CTDEPSUM", typeof(decimal));
            result.Columns.Add("NM_FIXAST", typeof(string));
            result.Columns.Add("MN_FTSUM2", typeof(string));
            result.Columns.Add("MN_BASE", typeof(string));
            result.Columns.Add("MN_NEW", typeof(decimal));
            result.Columns.Add("MN_CTDEPRE1", typeof(decimal));

            DataTable dt_AssetAll = Get_AssetAll(restClient, cno, Params);
            if(dt_AssetAll == null)
            {
                return result;
            }
            // Only the account table is fetched after the asset list, and Get_AssetSubAll is never
            // called in this method.
            DataTable dt_Acct = Get_AcctDT(cno, Params);

            for (int i = 0; i < dt_AssetAll.Rows.Count; i++)
            {
                // The account-code range here is 23100–25099, next after the 20200–23099 range of
                // the two earlier schedules. TY_DEPRECAL must be 1, and the other conditions are
                // unchanged.
                if (dt_AssetAll.Rows[i]["DA_TRAN"].ToString().Length == 0 &&
                    dt_AssetAll.Rows[i]["DA_DISUSE"].ToString().Length == 0 &&
                    ConvertInt(dt_AssetAll.Rows[i]["YN_SCASE"]) != 1 &&
                    IsBetween(ConvertInt(dt_AssetAll.Rows[i]["CD_ACCTIT"]), 23100, 25099) &&
                    ConvertInt(dt_AssetAll.Rows[i]["TY_DEPRECAL"]) == 1)
                {
                    DataRow r = result.NewRow();
                    r["CD_ACCTIT"] = dt_AssetAll.Rows[i]["CD_ACCTIT"];
                    DataRow[] dr_Acct = dt_Acct.Select(string.Format("CD_ACCTIT = '{0}'", r["CD_ACCTIT"].ToString()));
                    if (dr_Acct != null && dr_Acct.Length == 1)
                    {
                        r["NM_ACCTIT"] = dr_Acct[0]["NM_ACCTIT"];
                    }

                    // Unlike the other asset schedules, CD_FIXAST is copied without six-digit
                    // padding, so a code of 42 stays "42".
                    r["CD_FIXAST"] = dt_AssetAll.Rows[i]["CD_FIXAST"];

                    r["CD_BIZTYP"] = dt_AssetAll.Rows[i]["CD_BIZTYP"];

                    r["TY_CONTS"] = dt_AssetAll.Rows[i]["TY_CONTS"];

                    r["DA_ACQUIRE"] = dt_AssetAll.Rows[i]["DA_ACQUIRE"];

                    // MN_CTREG and the other amounts are taken from the asset row as stored, with
                    // no summing or lookup.
                    r["MN_CTREG"] = dt_AssetAll.Rows[i]["MN_CTREG"];

                    r["MN_FTDEPSUM"] = dt_AssetAll.Rows[i]["MN_FTDEPSUM"];

                    r["MN_CODEPRE"] = dt_AssetAll.Rows[i]["MN_CODEPRE"];

                    r["MN_SPDEPRE"] = dt_AssetAll.Rows[i]["MN_SPDEPRE"];

                    r["MN_FTSPEND"] = dt_AssetAll.Rows[i]["MN_FTSPEND"];

                    r["MN_ATONCE"] = dt_AssetAll.Rows[i]["MN_ATONCE"];

                    r["RT_DEPRE"] = dt_AssetAll.Rows[i]["RT_DEPRE"];

                    r["RT_SPDEPRE"] = dt_AssetAll.Rows[i]["RT_SPDEPRE"];

                    r["MN_MINIMUM"] = dt_AssetAll.Rows[i]["MN_MINIMUM"];

                    r["MN_FTSUM1"] = dt_AssetAll.Rows[i]["MN_FTSUM1"];

                    r["MN_CTDEPRE2"] = dt_AssetAll.Rows[i]["MN_CTDEPRE2"];

                    r["MN_CTDEPSUM"] = dt_AssetAll.Rows[i]["MN_CTDEPSUM"];

                    r["MN_FTSUM2"] = dt_AssetAll.Rows[i]["MN_FTSUM2"];

                    r["MN_BASE"] = dt_AssetAll.Rows[i]["MN_BASE"];

                    r["MN_NEW"] = dt_AssetAll.Rows[i]["MN_NEW"];

                    r["NM_FIXAST"] = dt_AssetAll.Rows[i]["NM_FIXAST"];

                    r["MN_CTDEPRE1"] = dt_AssetAll.Rows[i]["MN_CTDEPRE1"];
                    result.Rows.Add(r);
                }
            }

            return result;
        }

        /// <summary>
        /// 성실용감가상각조정명세서(미상각분, 정액법)
        /// </summary>
        /// <param name="cno">회사코드</param>
        /// <param name="Params">추가 파라미터</param>
        /// <returns></returns>
        public static DataTable Get_성실용감가상각조정명세서_미상각분_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // These columns add TY_LOG1_MN_DEPSUM, TY_LOG2_MN_DEPSUM, MN_SNDEPSUM, TY_PRGCONTS and
            // MN_LOG to the intangible-style layout. The loop below fills MN_LOG with a single
            // total that merges both sub-record types.
            DataTable result = new DataTable();
            result.Columns.Add("CD_ACCTIT", typeof(string));
            result.Columns.Add("NM_ACCTIT", typeof(string));
            result.Columns.Add("CD_FIXAST", typeof(string));
            result.Columns.Add("CD_BIZTYP", typeof(string));
            result.Columns.Add("TY_CONTS", typeof(string));
            result.Columns.Add("DA_ACQUIRE", typeof(string));
            result.Columns.Add("MN_CTREG", typeof(decimal));
            result.Columns.Add("MN_FTDEPSUM", typeof(decimal));
            result.Columns.Add("MN_CODEPRE", typeof(decimal));
            result.Columns.Add("MN_FTSPEND", typeof(decimal));
            result.Columns.Add("MN_ATONCE", typeof(decimal));
            result.Columns.Add("RT_DEPRE", typeof(decimal));
            result.Columns.Add("RT_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_SPDEPRE", typeof(decimal));
            result.Columns.Add("MN_MINIMUM", typeof(decimal));
            result.Columns.Add("MN_FTSUM1", typeof(decimal));
            result.Columns.Add("MN_CTDEPRE2", typeof(decimal));
            result.Columns.Add("MN_CTDEPSUM", typeof(decimal));
            result.Columns.Add("NM_FIXAST", typeof(string));
            result.Columns.Add("MN_FTSUM2", typeof(string));
            result.Columns.Add("MN_BASE", typeof(string));
            result.Columns.Add("MN_NEW", typeof(decimal));
            result.Columns.Add("MN_CTDEPRE1", typeof(decimal));
            result.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));
            result.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));
            result.Columns.Add("MN_SNDEPSUM", typeof(decimal));
            result.Columns.Add("TY_PRGCONTS", typeof(decimal));
            result.Columns.Add("MN_LOG", typeof(decimal));

            DataTable dt_AssetAll = Get_AssetAll(restClient, cno, Params);
            if(dt_AssetAll == null)
            {
                return result;
            }
            DataTable dt_AssetSub = Get_AssetSubAll(restClient, cno, Params);
            DataTable dt_Acct = Get_AcctDT(cno, Params);

            for (int i = 0; i < dt_AssetAll.Rows.Count; i++)
            {
                // The range 20200–25099 covers both 20200–23099 and 23100–25099. Together with the
                // inner test, every asset kept by the three schedules above is also kept here. So
                // is an asset in 23100–25099 with TY_DEPRECAL 0, which none of them keep.
                if (dt_AssetAll.Rows[i]["DA_TRAN"].ToString().Length == 0 &&
                    dt_AssetAll.Rows[i]["DA_DISUSE"].ToString().Length == 0 &&
                    ConvertInt(dt_AssetAll.Rows[i]["YN_SCASE"]) != 1 &&
                    IsBetween(ConvertInt(dt_AssetAll.Rows[i]["CD_ACCTIT"]), 20200, 25099))
                {
                    // Only TY_DEPRECAL 0 or 1 gets through, so an in-range asset with TY_DEPRECAL
                    // 2 is skipped.
                    if (ConvertInt(dt_AssetAll.Rows[i]["TY_DEPRECAL"]) == 0 ||
                        ConvertInt(dt_AssetAll.Rows[i]["TY_DEPRECAL"]) == 1)
                    {
                        DataRow r = result.NewRow();

                        r["CD_ACCTIT"] = dt_AssetAll.Rows[i]["CD_ACCTIT"];
                        DataRow[] dr_Acct = dt_Acct.Select(string.Format("CD_ACCTIT = '{0}'", r["CD_ACCTIT"].ToString()));
                        if (dr_Acct != null && dr_Acct.Length == 1)
                        {
                            r["NM_ACCTIT"] = dr_Acct[0]["NM_ACCTIT"];
                        }

                        int tryint_val = 0;
                        string tryint_name = dt_AssetAll.Rows[i]["CD_FIXAST"].ToString();
                        if (int.TryParse(tryint_name, out tryint_val)) // 6자리로...
                        { r["CD_FIXAST"] = string.Format("{0:000000}", tryint_val); }
                        else
                        { r["CD_FIXAST"] = dt_AssetAll.Rows[i]["CD_FIXAST"]; }

                        r["CD_BIZTYP"] = dt_AssetAll.Rows[i]["CD_BIZTYP"];

                        r["TY_CONTS"] = dt_AssetAll.Rows[i]["TY_CONTS"];

                        r["DA_ACQUIRE"] = dt_AssetAll.Rows[i]["DA_ACQUIRE"];

                        r["MN_BASE"] = dt_AssetAll.Rows[i]["MN_BASE"];

                        r["MN_NEW"] = dt_AssetAll.Rows[i]["MN_NEW"];

                        // The total restarts at zero for each asset, so sums never carry over from
                        // one asset row to the next.
                        decimal dcmdepsum = new decimal(0);

                        DataRow[] dr_AssetSub = dt_AssetSub.Select(string.Format("KEY_FIXAST = '{0}'", dt_AssetAll.Rows[i]["KEY_FIXAST"].ToString()));
                        if (dr_AssetSub != null)
                        {
                            for (int n = 0; n < dr_AssetSub.Length; n++)
                            {
                                // Type-1 and type-2 MN_LOG values go into one figure, so sub rows
                                // (1, 100) and (2, 30) give 130 and rows of any other type are
                                // skipped.
                                if (dr_AssetSub[n]["TY_LOG"].ToString() == "1" || dr_AssetSub[n]["TY_LOG"].ToString() == "2")
                                {
                                    // Like the other sums, this one reads the value with
                                    // ConvertDecimal, so a blank MN_LOG is handled the same way.
                                    dcmdepsum = dcmdepsum + ConvertDecimal(dr_AssetSub[n]["MN_LOG"]);
                                }
                            }
                        }
                        // MN_LOG is written on every kept row. An asset with no matching sub
                        // records gets 0 here, while the per-type sum columns of the other
                        // schedules stay DBNull in that case.
                        r["MN_LOG"] = dcmdepsum;

                        r["NM_FIXAST"] = dt_AssetAll.Rows[i]["NM_FIXAST"];

                        r["MN_FTDEPSUM"] = dt_AssetAll.Rows[i]["MN_FTDEPSUM"];

                        r["MN_CODEPRE"] = dt_AssetAll.Rows[i]["MN_CODEPRE"];

                        r["MN_SPDEPRE"] = dt_AssetAll.Rows[i]["MN_SPDEPRE"];

                        r["MN_FTSPEND"] = dt_AssetAll.Rows[i]["MN_FTSPEND"];

                        r["MN_ATONCE"] = dt_AssetAll.Rows[i]["MN_ATONCE"];

                        r["MN_MINIMUM"] = dt_AssetAll.Rows[i]["MN_MINIMUM"];

                        r["MN_CTDEPRE2"] = dt_AssetAll.Rows[i]["MN_CTDEPRE2"];

                        r["MN_CTDEPSUM"] = dt_AssetAll.Rows[i]["MN_CTDEPSUM"];

                        r["RT_DEPRE"] = dt_AssetAll.Rows[i]["RT_DEPRE"];

                        r["RT_SPDEPRE"] = dt_AssetAll.Rows[i]["RT_SPDEPRE"];

                        r["MN_FTSUM1"] = dt_AssetAll.Rows[i]["MN_FTSUM1"];

                        r["MN_FTSUM2"] = dt_AssetAll.Rows[i]["MN_FTSUM2"];

                        r["MN_CTDEPRE1"] = dt_AssetAll.Rows[i]["MN_CTDEPRE1"];

                        r["MN_CTREG"] = dt_AssetAll.Rows[i]["MN_CTREG"];

                        // MN_SNDEPSUM and TY_PRGCONTS appear only in this schedule. Both are
                        // copied from the asset row into decimal columns, so their source values
                        // must convert to decimal.
                        r["MN_SNDEPSUM"] = dt_AssetAll.Rows[i]["MN_SNDEPSUM"];

                        r["TY_PRGCONTS"] = dt_AssetAll.Rows[i]["TY_PRGCONTS"];

                        result.Rows.Add(r);
                    }
                }
            }

            // Rows keep the source order, and the returned table is never null.
            return result;
        }
    }
}
