/*
 * Extension methods on ICustomRestClientCORS fetch accounting data from REST endpoints through
 * ExtensionMethods_Common.GetCommon or PostCommon, parse the JSON result into a DataTable and
 * reshape it into the tables callers receive. Get_이익잉여금처분계산서 does the most work: it reads one
 * response, totals many filtered categories with DataTable.Compute, and writes coded rows in one
 * of two layouts. In one layout it also sends a second request and adjusts rows it has already
 * written. Several methods write request keys into the caller's Params dictionary, so a dictionary
 * reused across calls keeps those keys. Get_매출조회 and Get_수입금액조정 share one account filter over two
 * Get_AcctSum results: the first returns per-account rows, the second returns a single total.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using static Zalvinor.Quamevel.Rest.Extension.Base.ExtensionMethods_Common;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {

        /// <summary>
        /// 이익잉여금처분계산서
        /// </summary>
        /// <param name="gisu"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable Get_이익잉여금처분계산서(this ICustomRestClientCORS restClient, int gisu, string cno, Dictionary<string, object> Params)
        {
            // The output has one row per code in CD_RE, with the amount in MN_RE and the same
            // DA_DISPOSITON text on every row. There are three outcomes: a table with columns and
            // no rows when the response carries no resultData, null when the parsed response has
            // no rows, and a filled table otherwise.
            DataTable dt = new DataTable();
            dt.Columns.Add("CD_RE" , typeof(string));
            dt.Columns.Add("MN_RE" , typeof(decimal));
            dt.Columns.Add("DA_DISPOSITON" , typeof(string));
            // DE101 and DE201 are taken from the first matching row of the response and stay 0
            // when no row matches.
            decimal DE101 = 0;  //이익잉여금 
            decimal DE201 = 0;  //자본금 
            // DE601 stays empty unless some response row has a non-empty DA_FIXEDC, and it is
            // stamped onto every output row.
            string DE601 = "";
            // DE501 selects the row layout: 1 writes codes 01 to 28, and it becomes 2 (codes 30 to
            // 50) only when DISPOSITON_F below is negative.
            int DE501 = 1; //1.이익잉여금 세팅 가능
            int DE901 = 0;
            string url = "/smarta/cors/load/get/";
            // These writes change the caller's dictionary, and the second layout later sets
            // "method" again, so after return Params holds whichever method was sent last.
            Params["method"] = "plusforw";
            Params["gisu"] = gisu;

            var methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
            ResponseResult obj  = ExtensionMethods_Common.GetCommon(methodInfo.Name, url, cno, Params, true, false, false, false, true);
            if (obj.resultData != null)
            {
                DataTable dataTable = ExtensionMethods_Common.ParseJsonToDataTable(obj.resultData.ToString());
                decimal sum_D100 = 0; //당기처분액
                decimal sum_D200 = 0; //차기이월금
                decimal sum_D300 = 0; //전기이월미처분이익잉여금
                decimal sum_D400 = 0; //중간배당액
                decimal sum_D500 = 0;
                decimal sum_D100_F = 0; //당기순이익
                decimal sum_D200_F = 0; //전기오류수정이익
                decimal sum_D300_F = 0; //중간배당액
                decimal sum_D400_F = 0; //법정적립금 이입액
                decimal sum_D500_F = 0; //임의적립금 이입액
                decimal sum_D510_F = 0;
                decimal sum_D520_F = 0;
                decimal sum_D600_F = 0; //기타
                decimal sum_D700_F = 0;
                decimal sum_D800_F = 0;
                decimal sum_D100_M = 0; //기타법정적립금
                decimal sum_D100_G = 0;
                decimal sum_D200_G = 0;
                decimal sum_D200_M = 0; //기타임의적립금
                decimal sum_D300_B = 0;
                decimal DISPOSITON_C = 0; //배당평균 전기
                decimal DISPOSITON_F = 0; //배당평균 당기
                decimal DISPOSITON_C1 = 0;
                if (dataTable.Rows.Count > 0)
                {
                    //미처분이익잉여금
                    var dataRow = dataTable.Select(string.Format("YN_PLUS = {0} and KEY_FORW = {1}", 0, 1));
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        // This lookup is not wrapped in try, so a null or non-numeric MN_CALC
                        // makes decimal.Parse throw out of the method.
                        DE101 = decimal.Parse(dataRow[0]["MN_CALC"].ToString());
                    }
                    //자본금
                    dataRow = dataTable.Select(string.Format("YN_PLUS = {0} and KEY_FORW = {1}", 0, 2));
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        DE201 = decimal.Parse(dataRow[0]["MN_SQC"].ToString());
                    }
                    //당기처분액 합계 
                    dataRow = dataTable.Select(string.Format("YN_PLUS = {0} and KEY_FORW = {1}", 0, 999));
                    var t1000 = sum_D100;
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        t1000 = decimal.Parse(dataRow[0]["MN_SQC"].ToString());
                    }
                    var D100 = sum_D200;
                    try
                    {
                        D100 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 2 AND KEY_FORW > 1").ToString());
                    }
                    catch { }
                    //배당방법
                    dataRow = dataTable.Select("DA_FIXEDC > ''");
                    if (dataRow != null && dataRow.Length > 0)
                    {
                        DE601 = dataRow[0]["DA_FIXEDC"].ToString();
                    }

                    // Each Compute SUM below returns DBNull when no row matches, its ToString is
                    // the empty string, and decimal.Parse then throws FormatException, which the
                    // catch turns into 0. A missing category therefore reads as zero instead of
                    // failing.
                    try
                    {
                        // Account codes are quoted, so CD_ACCTIT is matched as text.
                        sum_D100 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 0 AND CD_ACCTIT = '36900'").ToString());

                    }
                    catch
                    {
                        sum_D100 = 0;
                    }

                    try
                    {
                        sum_D200 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 0 AND CD_ACCTIT = '37200'").ToString());

                    }
                    catch
                    {
                        sum_D200 = 0;
                    }

                    try
                    {
                        sum_D300 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 0 AND KEY_FORW = 999").ToString());
                    }
                    catch
                    {
                        sum_D300 = 0;
                    }

                    try
                    {
                        sum_D400 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 1 AND KEY_FORW > 1 AND KEY_FORW < 999").ToString());

                    }
                    catch
                    {
                        sum_D400 = 0;
                    }

                    try
                    {
                        sum_D500 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 1 AND KEY_FORW = 999").ToString());
                    }
                    catch
                    {
                        sum_D500 = 0;
                    }

                    try
                    {
                        sum_D100_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND KEY_FORW > 1 AND KEY_FORW <> 5 AND KEY_FORW <> 6").ToString());

                    }
                    catch
                    {
                        sum_D100_F = 0;
                    }

                    try
                    {
                        sum_D200_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND KEY_FORW = 2 AND CD_ACCTIT = '35100'").ToString());

                    }
                    catch
                    {
                        sum_D200_F = 0;
                    }

                    try
                    {
                        sum_D300_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT IN ('35200', '35400')").ToString());

                    }
                    catch
                    {
                        sum_D300_F = 0;
                    }

                    try
                    {
                        sum_D400_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT IN ('38100', '35900')").ToString());

                    }
                    catch
                    {
                        sum_D400_F = 0;
                    }

                    try
                    {
                        // sum_D500_F covers both codes that sum_D510_F and sum_D520_F take
                        // separately, so code 15 equals code 16 plus code 17, for example 300 +
                        // 200 = 500.
                        sum_D500_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT IN ('26500', '38700')").ToString());
                    }
                    catch
                    {
                        sum_D500_F = 0;
                    }

                    try
                    {
                        sum_D510_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT = '26500'").ToString());
                    }
                    catch
                    {
                        sum_D510_F = 0;
                    }

                    try
                    {
                        sum_D520_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT = '38700'").ToString());
                    }

                    catch
                    {
                        sum_D520_F = 0;
                    }

                    try
                    {
                        sum_D600_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT = '35600'").ToString());
                    }
                    catch
                    {
                        sum_D600_F = 0;
                    }

                    try
                    {
                        sum_D700_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT = '35700'").ToString());
                    }
                    catch
                    {
                        sum_D700_F = 0;
                    }

                    try
                    {
                        sum_D800_F = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT IN ('35300', '35500', '35800')").ToString());
                    }
                    catch
                    {
                        sum_D800_F = 0;
                    }

                    try
                    {
                        sum_D100_M = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 3 AND CD_ACCTIT IN ('36300', '36400', '36500', '36600', '36700')").ToString());

                    }
                    catch
                    {
                        sum_D100_M = 0;
                    }

                    //해산시청산소득금액
                    try
                    {
                        sum_D100_G = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 9 AND KEY_FORW = 1").ToString());

                    }
                    catch
                    {
                        sum_D100_G = 0;
                    }

                    //배당금 전기   
                    try
                    {
                        sum_D200_G = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 2 AND CD_ACCTIT IN ('35200', '35400')").ToString());

                    }
                    catch
                    {
                        sum_D200_G = 0;
                    }

                    //기타 임의적립금 전기
                    try
                    {
                        sum_D200_M = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 2 AND CD_ACCTIT = '35100'").ToString());

                    }
                    catch
                    {
                        sum_D200_M = 0;
                    }

                    //이익잉여금 처분계산서
                    try
                    {
                        // DISPOSITON_C and DISPOSITON_F sum MN_CALC, whereas DISPOSITON_C1 and the
                        // sums above use MN_SQC. DISPOSITON_F only decides the layout, and
                        // DISPOSITON_C and DISPOSITON_C1 feed only codes 40 and 41.
                        DISPOSITON_C = decimal.Parse(dataTable.Compute("SUM(MN_CALC)", "YN_PLUS = 2 AND KEY_FORW = 1").ToString());
                    }
                    catch
                    {
                        DISPOSITON_C = 0;
                    }

                    try
                    {
                        DISPOSITON_C1 = decimal.Parse(dataTable.Compute("SUM(MN_SQC)", "YN_PLUS = 1 AND KEY_FORW = 1").ToString());
                    }
                    catch
                    {
                        DISPOSITON_C1 = 0;
                    }

                    try
                    {
                        DISPOSITON_F = decimal.Parse(dataTable.Compute("SUM(MN_CALC)", "YN_PLUS = 9 AND KEY_FORW = 1").ToString());

                    }
                    catch
                    {
                        DISPOSITON_F = 0;
                    }

                    // A negative MN_CALC total for YN_PLUS 9, KEY_FORW 1 switches to the second
                    // layout, while zero or positive keeps the first.
                    if (DISPOSITON_F < 0)
                    {
                        DE501 = 2;
                    }

                    DataRow dr1 = null;
                    if (DE501 == 1)
                    {
                        #region 일반킨
                        // Rows are kept in insertion order, not sorted by code: 04 comes after 06,
                        // and 26 sits between 17 and 18. Later updates find rows by code through
                        // Select.
                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "01";
                        dr1["MN_RE"] = DE101;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "02";
                        dr1["MN_RE"] = DE201;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "03";
                        dr1["MN_RE"] = sum_D100;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        // Code 05 stores sum_D200 negated, while code 04 below subtracts sum_D200
                        // with its original sign.
                        dr1["CD_RE"] = "05";
                        dr1["MN_RE"] = sum_D200 * -1;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "06";
                        dr1["MN_RE"] = sum_D300;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "04";
                        // Worked example: DE101 1000, DE201 100, sum_D100 200, sum_D200 50 and
                        // sum_D300 30 give 1000 - 100 - 200 - 50 - 30 = 620.
                        dr1["MN_RE"] = DE101 - DE201 - sum_D100 - sum_D200 - sum_D300;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "08";
                        dr1["MN_RE"] = sum_D400;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "10";
                        dr1["MN_RE"] = sum_D500;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "11";
                        dr1["MN_RE"] = sum_D100_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "12";
                        dr1["MN_RE"] = sum_D200_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "13";
                        dr1["MN_RE"] = sum_D300_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "14";
                        dr1["MN_RE"] = sum_D400_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "15";
                        dr1["MN_RE"] = sum_D500_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "16";
                        dr1["MN_RE"] = sum_D510_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "17";
                        dr1["MN_RE"] = sum_D520_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        // Code 26 is always written as zero in this layout.
                        dr1["CD_RE"] = "26";
                        dr1["MN_RE"] = 0;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "18";
                        dr1["MN_RE"] = sum_D600_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "19";
                        dr1["MN_RE"] = sum_D700_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "20";
                        dr1["MN_RE"] = sum_D800_F;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "27";
                        dr1["MN_RE"] = sum_D100_M;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "28";
                        // Example: sum_D100_F 1000 minus 100, 200, 50, 150, 0, 0, 30 and 20 gives
                        // 450. sum_D510_F and sum_D520_F are not subtracted here because they are
                        // already contained in sum_D500_F.
                        dr1["MN_RE"] = sum_D100_F - sum_D200_F - sum_D300_F - sum_D400_F - sum_D500_F - sum_D600_F - sum_D700_F - sum_D800_F - sum_D100_M;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        // In the second layout the same sum_D100_G is written negated as code 50.
                        dr1["CD_RE"] = "25";
                        dr1["MN_RE"] = sum_D100_G;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);
                        #endregion
                    }
                    else
                    {
                        #region 청산킨
                        // In this layout codes 30 to 35 carry the same base amounts as codes 01 to
                        // 06 of the first layout, with the signs reversed.
                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "30";
                        dr1["MN_RE"] = DE101 * -1;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "31";
                        dr1["MN_RE"] = DE201 * -1;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "32";
                        dr1["MN_RE"] = sum_D100 * -1;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "34";
                        dr1["MN_RE"] = sum_D200 * -1;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "35";
                        dr1["MN_RE"] = sum_D300 * -1;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "33";
                        // This is the exact negation of the first layout's code 04; with the
                        // numbers traced there it gives -1000 + 200 + 50 + 30 + 100 = -620.
                        dr1["MN_RE"] = DE101 * -1 + sum_D100 + sum_D200 + sum_D300 + DE201;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "42";
                        dr1["MN_RE"] = sum_D200_G;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "43";
                        dr1["MN_RE"] = sum_D200_M;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        // The range test compares CD_ACCTIT as text, and the rows come from the
                        // first response before Params is reused for the second request.
                        DataRow[] dtsl = dataTable.Select("YN_PLUS = 2 AND CD_ACCTIT >='34100' AND CD_ACCTIT <='35099'");
                        #region  Dictionary  params 세팅 DataTable 변수해 넣기
                        // The second request sends the same dictionary, so gisu and every key the
                        // caller supplied go along, with only "method" changed.
                        Params["method"] = "plusforw_acct";
                        obj = ExtensionMethods_Common.GetCommon(methodInfo.Name, url, cno, Params, true, false, false, false, true);
                        if (obj.resultData != null)
                        {
                            DataTable dt_asd = ExtensionMethods_Common.ParseJsonToDataTable(obj.resultData.ToString());
                            // sum_D300_B adds MN_SQC once for each first-response row whose
                            // account appears anywhere in the second response. Several matches in
                            // the second response still count that row once. If the second
                            // response is null, code 44 is 0. decimal.Parse here is not wrapped in
                            // try.
                            foreach (DataRow dsl in dtsl)
                            {
                                DataRow[] dtsl1 = dt_asd.Select(string.Format("CD_ACCTIT = '{0}'", dsl["CD_ACCTIT"].ToString()));
                                if (dtsl1 != null && dtsl1.Length > 0)
                                {
                                    sum_D300_B += decimal.Parse(dsl["MN_SQC"].ToString());
                                }


                            }
                        }
                        #endregion
                        dr1 = dt.NewRow();
                        dr1["CD_RE"] = "44";
                        dr1["MN_RE"] = sum_D300_B;
                        dr1["DA_DISPOSITON"] = DE601;
                        dt.Rows.Add(dr1);

                        if (DE901 == 1)
                        {
                            dr1 = dt.NewRow();
                            dr1["CD_RE"] = "40";
                            dr1["MN_RE"] = DISPOSITON_C;
                            dr1["DA_DISPOSITON"] = DE601;
                            dt.Rows.Add(dr1);

                            dr1 = dt.NewRow();
                            dr1["CD_RE"] = "41";
                            dr1["MN_RE"] = DISPOSITON_C - sum_D200_G - sum_D200_M - sum_D300_B;
                            dr1["DA_DISPOSITON"] = DE601;
                            dt.Rows.Add(dr1);
                        }
                        else
                        {
                            // The two branches are inverse. With DISPOSITON_C1 0, code 40 comes
                            // from DISPOSITON_C and code 41 subtracts the three sums. Otherwise
                            // code 41 comes from DISPOSITON_C1 and code 40 adds the sums back.
                            // Example: C1 500, G 100, M 50, B 20 gives 40 = 670; C 670 with C1 0
                            // gives 41 = 500.
                            if (DISPOSITON_C1 == 0)
                            {
                                dr1 = dt.NewRow();
                                dr1["CD_RE"] = "40";
                                dr1["MN_RE"] = DISPOSITON_C;
                                dr1["DA_DISPOSITON"] = DE601;
                                dt.Rows.Add(dr1);

                                dr1 = dt.NewRow();
                                dr1["CD_RE"] = "41";
                                dr1["MN_RE"] = DISPOSITON_C - sum_D200_G - sum_D200_M - sum_D300_B;
                                dr1["DA_DISPOSITON"] = DE601;
                                dt.Rows.Add(dr1);
                            }
                            else
                            {
                                // In this case row 41 is inserted before row 40.
                                dr1 = dt.NewRow();
                                dr1["CD_RE"] = "41";
                                dr1["MN_RE"] = DISPOSITON_C1;
                                dr1["DA_DISPOSITON"] = DE601;
                                dt.Rows.Add(dr1);

                                dr1 = dt.NewRow();
                                dr1["CD_RE"] = "40";
                                dr1["MN_RE"] = DISPOSITON_C1 + sum_D200_G + sum_D200_M + sum_D300_B;
                                dr1["DA_DISPOSITON"] = DE601;
                                dt.Rows.Add(dr1);
                            }
                            dr1 = dt.NewRow();
                            dr1["CD_RE"] = "50";
                            // sum_D100_G goes in negated, the opposite sign from code 25 in the
                            // first layout.
                            dr1["MN_RE"] = sum_D100_G * -1;
                            dr1["DA_DISPOSITON"] = DE601;
                            dt.Rows.Add(dr1);

                            //이월이익잉여금 발생
                            dtsl = dataTable.Select("YN_PLUS = 1 AND CD_ACCTIT >= '34100' AND CD_ACCTIT <= '35099' AND TY_GJ = 1 AND MN_SQC <> 0");
                            if (dtsl.Length > 0)
                            {
                                decimal g350 = decimal.Parse(0.ToString());
                                foreach (DataRow dsl in dtsl)
                                {
                                    g350 = g350 + decimal.Parse(dsl["MN_SQC"].ToString());
                                    dsl["YN_CHECK"] = "Y";
                                }
                                // Select(...)[0] relies on row 44 having been added above, which
                                // this layout always does before reaching this point.
                                DataRow dsl1 = dt.Select("CD_RE = '44'")[0];
                                dsl1["MN_RE"] = decimal.Parse(dsl1["MN_RE"].ToString()) + g350;
                            }
                            //배당금
                            dtsl = dataTable.Select("YN_PLUS = 1 AND CD_ACCTIT >= '35100' AND CD_ACCTIT <= '38099' AND TY_GJ = 2 AND MN_SQC <> 0");
                            if (dtsl.Length > 0)
                            {
                                decimal g350 = decimal.Parse(0.ToString());
                                foreach (DataRow dsl in dtsl)
                                {
                                    g350 = g350 + decimal.Parse(dsl["MN_SQC"].ToString());
                                    dsl["YN_CHECK"] = "Y";
                                }
                                DataRow dsl1 = dt.Select("CD_RE = '41'")[0];
                                dsl1["MN_RE"] = decimal.Parse(dsl1["MN_RE"].ToString()) + g350;
                            }
                            //예정배당금
                            dtsl = dataTable.Select("YN_PLUS = 1 AND CD_ACCTIT >= '35100' AND CD_ACCTIT <= '35199' AND TY_GJ <> 2 AND MN_SQC <> 0");
                            if (dtsl.Length > 0)
                            {
                                decimal g350 = decimal.Parse(0.ToString());
                                foreach (DataRow dsl in dtsl)
                                {
                                    g350 = g350 + decimal.Parse(dsl["MN_SQC"].ToString());
                                    dsl["YN_CHECK"] = "Y";
                                }
                                DataRow dsl1 = dt.Select("CD_RE = '43'")[0];
                                dsl1["MN_RE"] = decimal.Parse(dsl1["MN_RE"].ToString()) + g350;
                            }

                            //기타임의적립금
                            dtsl = dataTable.Select("YN_PLUS = 1 AND YN_CHECK <> 'Y' AND MN_SQC <> 0");
                            if (dtsl.Length > 0)
                            {
                                decimal g350 = decimal.Parse(0.ToString());
                                foreach (DataRow dsl in dtsl)
                                {
                                    g350 = g350 + decimal.Parse(dsl["MN_SQC"].ToString());
                                    dsl["YN_CHECK"] = "Y";
                                }
                                DataRow dsl1 = dt.Select("CD_RE = '42'")[0];
                                dsl1["MN_RE"] = decimal.Parse(dsl1["MN_RE"].ToString()) + g350;
                            }
                        }
                        #endregion
                    }

                    if (DE501 == 1)
                    {
                        // In the first layout, the MN_CALC of the first YN_PLUS 2 row with a
                        // nonzero MN_CALC replaces the sum_D400 written to code 08. That row
                        // always exists in this layout.
                        DataRow[] dtsl = dataTable.Select("YN_PLUS = 2 AND MN_CALC <> 0");
                        if (dtsl.Length > 0)
                        {
                            DataRow[] dtsl1 = dt.Select("CD_RE = '08'");
                            if (dtsl1.Length > 0)
                            {
                                dtsl1[0]["MN_RE"] = dtsl[0]["MN_CALC"];
                            }
                        }
                    }
                }
                else
                {
                    // A response with zero rows returns null instead of an empty table.
                    obj.resultData = null;
                    dt = null;
                }
            }
            return dt;
        }

        /// <summary>
        /// 원장조회
        /// </summary>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable Get_원장조회(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The Params dictionary is posted to the ledger endpoint through PostCommon. The
            // result is null when there is no resultData, and otherwise the parsed table, which
            // may have zero rows.
            string url = "/smarta/common/wonjang_bubin/";
            // The indexer throws KeyNotFoundException if gb_code is absent. A null value is
            // replaced with "0" in the caller's own dictionary before the post.
            if (Params["gb_code"] == "" || Params["gb_code"] == null)
            {
                Params["gb_code"] = "0";
            }
            var methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
            ResponseResult obj = ExtensionMethods_Common.PostCommon(methodInfo.Name, url, cno, Params, true, default(ExtensionMethods_Common.ContextTypeEnum), false, false, false, true, null);
            DataTable dataTable = null;
            if (obj.resultData != null)
            {
                dataTable = ExtensionMethods_Common.ParseJsonToDataTable(obj.resultData.ToString());
                obj.resultData = dataTable;
                if (dataTable.Rows.Count > 0)
                {
                    obj.resultData = dataTable;
                }
                else
                {
                    obj.resultData = null;
                }
            }
            return dataTable;
        }

        /// <summary>
        /// 원장조회 AcctSum
        /// </summary>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable Get_원장조회_SearchAcct(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string strAcctFrCd, string strAcctToCd, string strFrCode, string strToCode, string strGbn, string gb_semok, int gisu, string cno, Dictionary<string, object> Params)
        {
            // Each argument is written into the caller's Params, overwriting any existing entries,
            // and the request goes to the same endpoint as Get_이익잉여금처분계산서 with method
            // "WonjangSearch".
            string url = "/smarta/cors/load/get/";

            Params["method"] = "WonjangSearch";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["strAcctFrCd"] = strAcctFrCd;
            Params["strAcctToCd"] = strAcctToCd;

            // For strGbn "4" both codes are left-padded with zeros to ten characters, so "123"
            // becomes "0000000123". Longer codes are left unchanged, and a null code throws
            // NullReferenceException.
            if (strGbn == "4")
            {
                strFrCode = strFrCode.PadLeft(10, '0');
                strToCode = strToCode.PadLeft(10, '0');
            }

            Params["strFrCode"] = strFrCode;
            Params["strToCode"] = strToCode;
            // A null strGbn is sent as "", while the other arguments are stored exactly as given,
            // null included.
            Params["strGbn"] = strGbn == null ? "" : strGbn;
            Params["gb_semok"] = gb_semok;
            Params["gisu"] = gisu;


            var methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
            ResponseResult obj = ExtensionMethods_Common.GetCommon(methodInfo.Name, url, cno, Params, true, false, false, false, true);

            DataTable dataTable = null;

            // Returns null when there is no resultData, and otherwise the parsed table even if it
            // is empty.
            if (obj.resultData != null)
            {
                dataTable = ExtensionMethods_Common.ParseJsonToDataTable(obj.resultData.ToString());
            }
            return dataTable;
        }


        /// <summary>
        /// 가산세액계산서
        /// </summary>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable Get_가산세액계산서(this ICustomRestClientCORS restClient, string cno, string MN_NONRECEIPT,  Dictionary<string, object> Params)
        {
            // This method never returns null. The single-column table gets one row when the
            // response has rows and stays empty otherwise. Params is sent unchanged.
            DataTable dt = new DataTable();
            dt.Columns.Add("MN_RECEIPT12", typeof(decimal));
            string url = "/smarta/cors/sctp0104/";

            var methodInfo = System.Reflection.MethodBase.GetCurrentMethod();
            ResponseResult obj = ExtensionMethods_Common.GetCommon(methodInfo.Name, url, cno, Params, true, false, false, false, true);
            if (obj.resultData != null)
            {
                DataTable dataTable = ExtensionMethods_Common.ParseJsonToDataTable(obj.resultData.ToString());

                if (dataTable != null && dataTable.Rows.Count > 0)
                {
                    DataRow dr = dt.NewRow();
                    // Only the first response row's M_TOT is read. It is stored into a decimal
                    // column, so a value that cannot convert makes the assignment throw.
                    dr["MN_RECEIPT12"] = dataTable.Rows[0]["M_TOT"];

                    dt.Rows.Add(dr);
                }
            }
            return dt;
        }


        /// <summary>
        /// 매출조회
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable Get_매출조회(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // DA_ACCBEGIN and DA_ACCEND must be in Params: a missing key throws
            // KeyNotFoundException, and a null value throws on ToString.
            DataTable dataTable = Get_AcctSum(restClient, "40100", "42099", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            DataTable dataTable2 = Get_AcctSum(restClient, "90100", "93099", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            DataTable dataTable3 = new DataTable();
            dataTable3.Columns.Add("CD_ACCTIT", typeof(string));
            dataTable3.Columns.Add("NM_ACCTIT", typeof(string));
            dataTable3.Columns.Add("MN_ACCSUM", typeof(decimal));
            dataTable3.Columns.Add("TY_GUBUN", typeof(string));
            // If both results have rows, the second is merged into the first. If the first is null
            // or empty, the second replaces it and may itself be null. A first result with rows is
            // kept alone when the second has none.
            if ((dataTable != null) && (dataTable.Rows.Count > 0))
            {
                if ((dataTable2 != null) && (dataTable2.Rows.Count > 0))
                {
                    dataTable.Merge(dataTable2);
                }
            }
            else
            {
                dataTable = dataTable2;
            }
            if (dataTable != null)
            {
                for (int num = 0; num < dataTable.Rows.Count; num++)
                {
                    // Kept rows are any account from 90100 to 93099, or an account from 40100 to
                    // 42099 whose TY_GJ is neither 3 nor 4. All other rows are skipped in this
                    // pass.
                    if (((ConvertInt(dataTable.Rows[num]["CD_ACCTIT"]) >= 90100) && (ConvertInt(dataTable.Rows[num]["CD_ACCTIT"]) <= 93099)) || (((ConvertInt(dataTable.Rows[num]["CD_ACCTIT"]) >= 40100) && (ConvertInt(dataTable.Rows[num]["CD_ACCTIT"]) <= 42099)) && ((ConvertInt(dataTable.Rows[num]["TY_GJ"]) != 3) && (ConvertInt(dataTable.Rows[num]["TY_GJ"]) != 4))))
                    {
                        DataRow row = dataTable3.NewRow();
                        int cdAcctit = ConvertInt(dataTable.Rows[num]["CD_ACCTIT"]);
                        row["CD_ACCTIT"] = dataTable.Rows[num]["CD_ACCTIT"];
                        row["NM_ACCTIT"] = dataTable.Rows[num]["NM_ACCTIT"];
                        row["MN_ACCSUM"] = dataTable.Rows[num]["REMAIN_AM"];
                        // TY_GUBUN is "1" for the 40100 to 42099 range and "2" for the 90100 to
                        // 93099 range.
                        if ((cdAcctit >= 40100) && (cdAcctit <= 42099))
                        {
                            row["TY_GUBUN"] = "1";
                        }
                        else
                        {
                            row["TY_GUBUN"] = "2";
                        }
                        dataTable3.Rows.Add(row);
                    }
                }
                // This pass runs after dataTable3 is complete, so a deduction finds its target
                // wherever it appeared. Example: 40100 with TY_GJ 1 and REMAIN_AM 1000, plus 40200
                // with TY_GJ 3, REMAIN_AM 150 and CD_ACCTIT2 "40100", yields a single row for
                // 40100 holding 850.
                for (int i = 0; i < dataTable.Rows.Count;  i++)
                {
                    if ((ConvertInt(dataTable.Rows[i]["CD_ACCTIT"]) >= 40100) && (ConvertInt(dataTable.Rows[i]["CD_ACCTIT"]) <= 42099))
                    {
                        if ((ConvertInt(dataTable.Rows[i]["TY_GJ"]) == 3) || (ConvertInt(dataTable.Rows[i]["TY_GJ"]) == 4))
                        {
                            string str = dataTable.Rows[i]["CD_ACCTIT2"].ToString();
                            if ((str != null) && (str.Length > 0))
                            {
                                // Only the first row with that code is reduced. If no row in
                                // dataTable3 carries the CD_ACCTIT2 code, the amount is not
                                // deducted anywhere.
                                DataRow[] rowArray4 = dataTable3.Select(string.Format("CD_ACCTIT = {0}", str));
                                if ((rowArray4 != null) && (rowArray4.Length > 0))
                                {
                                    rowArray4[0]["MN_ACCSUM"] = ConvertDecimal(rowArray4[0]["MN_ACCSUM"]) - ConvertDecimal(dataTable.Rows[i]["REMAIN_AM"]);
                                }
                            }
                        }
                    }
                }
            }
            return dataTable3;
        }

        /// <summary>
        /// 수입금액조정
        /// </summary>
        /// <param name="restClient"></param>
        /// <param name="cno"></param>
        /// <param name="Params"></param>
        /// <returns></returns>
        public static DataTable Get_수입금액조정(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The same row filter as the first pass of Get_매출조회 is applied, with REMAIN_AM summed
            // into a single row. Rows with TY_GJ 3 or 4 are left out instead of subtracted from
            // their CD_ACCTIT2 targets. With the example traced there, this total is 1000 where
            // Get_매출조회 shows 850.
            DataTable dataTable = new DataTable();
            dataTable.Columns.Add("MN_ACCSUM", typeof(decimal));
            DataTable dataTable2 = Get_AcctSum(restClient, "40100", "42099", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            DataTable dataTable3 = Get_AcctSum(restClient, "90100", "93099", Params["DA_ACCBEGIN"].ToString(), Params["DA_ACCEND"].ToString(), cno, Params);
            // Unlike Get_매출조회, the second result is merged whenever it is not null, even if it has
            // no rows.
            if (dataTable3 != null)
            {
                dataTable2.Merge(dataTable3);
            }

            decimal n41100 = 0;
            int i;
            for (i = 0; i < dataTable2.Rows.Count; i++)
            {
                if (((ConvertInt(dataTable2.Rows[i]["CD_ACCTIT"]) >= 90100) && (ConvertInt(dataTable2.Rows[i]["CD_ACCTIT"]) <= 93099)) || (((ConvertInt(dataTable2.Rows[i]["CD_ACCTIT"]) >= 40100) && (ConvertInt(dataTable2.Rows[i]["CD_ACCTIT"]) <= 42099)) && ((ConvertInt(dataTable2.Rows[i]["TY_GJ"]) != 3) && (ConvertInt(dataTable2.Rows[i]["TY_GJ"]) != 4))))
                {
                    n41100 += ConvertDecimal(dataTable2.Rows[i]["REMAIN_AM"]);
                }
            }

            // The result always has exactly one row, holding 0 when no row passes the filter.
            DataRow row = dataTable.NewRow();
            row["MN_ACCSUM"] = n41100;
            dataTable.Rows.Add(row);
            return dataTable;
        }
    }
}
