/*
 * Builds the rows for several depreciation adjustment statements of fixed assets, one public
 * extension method on ICustomRestClientCORS per statement. Each method first fixes its own column
 * set, then loads the asset rows with Get_AssetAll, their sub rows with Get_AssetSubAll and
 * account names with Get_AcctDT, and copies each asset row that passes its filter into a new
 * output row. The filters differ by transfer and disuse dates, YN_SCASE, account-code range and
 * TY_DEPRECAL. Sub rows matched on KEY_FIXAST are summed by TY_LOG into per-asset totals. Nothing
 * is kept between calls: each call reloads its three sources and returns a new table.
 */
namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    #region using

    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Data;
    using Zalvinor.Quamevel.Rest.Extension.Base;
    #endregion

    public static partial class CORS_Service
    {
        #region  Select - 성실용감가상각조정명세서 양도자산 정액법 조회
        /// <summary>
        /// Accepts TY_DEPRECAL 0 and 1 together over the widest account range, 20200–25099, and
        /// folds the TY_LOG 1 and 2 sub amounts into a single MN_LOG total instead of two split
        /// columns. Output rows keep the order of the asset rows they came from.
        /// </summary>
        public static DataTable Get_성실용감가상각조정명세서_양도자산_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The schema is built before anything is fetched so that even the early null return
            // hands back a table with every column. Callers read these columns by name, so
            // renaming one here changes what they see.
            DataTable dt = new DataTable();
            //Column 추가
            dt.Columns.Add("CD_ACCTIT", typeof(string));     // 계정과목코드
            dt.Columns.Add("NM_ACCTIT", typeof(string));     // 계정과목명
            dt.Columns.Add("CD_FIXAST", typeof(string));     // 고정자산코드
            dt.Columns.Add("CD_BIZTYP", typeof(string));     // 업종코드
            dt.Columns.Add("TY_CONTS", typeof(string));      // 내용년수
            dt.Columns.Add("DA_ACQUIRE", typeof(string));    // 취득일자
            dt.Columns.Add("MN_CTREG", typeof(decimal));     // 취득가액
            dt.Columns.Add("DA_TRAN", typeof(string));       // 양도일자
            dt.Columns.Add("MN_BASE", typeof(decimal));      // 전기말의제상각후취득가액
            dt.Columns.Add("MN_NEW", typeof(decimal));       // 당기증가액
            dt.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));   // 무조정_감가상각비
            dt.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));   // 조정액_감가상각비
            dt.Columns.Add("MN_FTDEPSUM", typeof(decimal));  // 당기감가상각누적액
            dt.Columns.Add("MN_CODEPRE", typeof(decimal));   // 전기말부인누계액
            dt.Columns.Add("MN_SPDEPRE", typeof(decimal));   // 당기율액상각한도액
            dt.Columns.Add("MN_FTSPEND", typeof(decimal));   // 당기지출액
            dt.Columns.Add("MN_ATONCE", typeof(decimal));    // 즉시상각의제액
            dt.Columns.Add("RT_DEPRE", typeof(decimal));     // 상각율
            dt.Columns.Add("RT_SPDEPRE", typeof(decimal));   // 특례상각률
            dt.Columns.Add("MN_MINIMUM", typeof(decimal));   // 미상각잔액
            dt.Columns.Add("MN_CTDEPRE2", typeof(decimal));  // 상각부인액
            dt.Columns.Add("MN_CTDEPSUM", typeof(decimal));  // 상각범위액
            dt.Columns.Add("MN_FTSUM1", typeof(decimal));    // 상각자산가액 계
            dt.Columns.Add("NM_FIXAST", typeof(string));     // 고정자산명
            dt.Columns.Add("MN_FTSUM2", typeof(string));     // 기말잔액 장부가액
            dt.Columns.Add("MN_CTDEPRE1", typeof(decimal));  // 당기상각부인액
            // MN_SNDEPSUM and TY_PRGCONTS carry no label, but each is copied straight from the
            // asset row of the same name near the end of the loop.
            dt.Columns.Add("MN_SNDEPSUM", typeof(decimal));
            dt.Columns.Add("TY_PRGCONTS", typeof(decimal));
            dt.Columns.Add("MN_LOG", typeof(decimal));       // 감가상각비 합계

            // 양도자산감가상각비 조회
            DataTable fa_as = Get_AssetAll(restClient, cno, Params);
            // A null asset load ends the call with zero rows, and the sub-row and account-name
            // loads are then skipped entirely.
            if (fa_as == null) { return dt; }

            // 양도자산감가상각비 하위 조회
            DataTable fa_as_sub = Get_AssetSubAll(restClient, cno, Params);

            // 계정과목명 조회
            DataTable acctDT = Get_AcctDT(cno, Params);

            // Every asset row is tested, and rows that fail the filter are dropped without any
            // trace in the output.
            for (int i = 0; i < fa_as.Rows.Count; i++)
            {
                // Three filters must all pass: a non-empty transfer date marks the asset as sold,
                // YN_SCASE other than 1 keeps special-case assets out (they go to the special-case
                // statement), and the account code must convert to an integer within 20200–25099
                // as IsBetween checks it.
                if ((fa_as.Rows[i]["DA_TRAN"].ToString().Length > 0) && ConvertInt(fa_as.Rows[i]["YN_SCASE"]) != 1 && IsBetween(ConvertInt(fa_as.Rows[i]["CD_ACCTIT"]), 20200, 25099))
                {
                    // Any TY_DEPRECAL value other than 0 or 1 drops the row here, even when the
                    // three outer filters passed.
                    if (ConvertInt(fa_as.Rows[i]["TY_DEPRECAL"]) == 0 || ConvertInt(fa_as.Rows[i]["TY_DEPRECAL"]) == 1)
                    {
                        // NewRow gives a row that has this table's columns but is not yet in it;
                        // any column never assigned below stays DBNull, because the columns were
                        // added with no default value.
                        DataRow row = dt.NewRow();

                        //계정과목코드
                        row["CD_ACCTIT"] = fa_as.Rows[i]["CD_ACCTIT"];
                        // The account code is matched by its text form inside a quoted filter
                        // expression, so the lookup needs the code text in acctDT to be the same
                        // as in the asset row.
                        DataRow[] insertTarget = acctDT.Select(string.Format("CD_ACCTIT = '{0}'", row["CD_ACCTIT"].ToString()));
                        // The name is filled only when exactly one account row matches; with no
                        // match or a duplicated code, NM_ACCTIT stays DBNull rather than taking
                        // the first hit.
                        if (insertTarget != null && insertTarget.Length == 1)
                        {
                            //계정과목명
                            row["NM_ACCTIT"] = insertTarget[0]["NM_ACCTIT"];
                        }
                        // v receives the parsed code; on a failed parse it is left unused and the
                        // raw value is copied instead.
                        int v = 0;
                        string val = fa_as.Rows[i]["CD_FIXAST"].ToString();

                        // A numeric code is left-padded to six digits, e.g. "123" becomes
                        // "000123". A seven-digit code such as "1234567" keeps all its digits, and
                        // a code that is not an int, such as "A12" or a value too large for int,
                        // is copied unchanged.
                        if (int.TryParse(val, out v))
                        {
                            //고정자산코드
                            row["CD_FIXAST"] = string.Format("{0:000000}", v);
                        }
                        else
                        {
                            row["CD_FIXAST"] = fa_as.Rows[i]["CD_FIXAST"];
                        }
                        // The source columns are read by name; if the asset table lacks one, the
                        // DataRow indexer throws and the whole call fails rather than skipping
                        // that row.
                        row["CD_BIZTYP"] = fa_as.Rows[i]["CD_BIZTYP"];   //업종코드
                        row["TY_CONTS"] = fa_as.Rows[i]["TY_CONTS"];     //내용년수
                        row["DA_ACQUIRE"] = fa_as.Rows[i]["DA_ACQUIRE"];   //취득일자
                        row["DA_TRAN"] = fa_as.Rows[i]["DA_TRAN"];     //양도일자
                        row["MN_BASE"] = fa_as.Rows[i]["MN_BASE"];      //전기말의제상각후취득가액
                        row["MN_NEW"] = fa_as.Rows[i]["MN_NEW"];       //당기증가액

                        // 감가상각비 합계 조회
                        decimal sumLog = 0;
                        // All sub rows for this asset are gathered by the text of KEY_FIXAST;
                        // their order does not matter because they are only summed.
                        DataRow[] targetSub = fa_as_sub.Select(string.Format("KEY_FIXAST = '{0}'", fa_as.Rows[i]["KEY_FIXAST"].ToString()));
                        if (targetSub != null)
                        {
                            for (int k = 0; k < targetSub.Length; k++)
                            {
                                // TY_LOG is compared as text, so only the exact strings "1" and
                                // "2" count. For sub rows with TY_LOG 1 → 100, 2 → 50 and 3 → 30,
                                // the loop adds 100 and 50 and ignores the 30.
                                if (targetSub[k]["TY_LOG"].ToString() == "1" || targetSub[k]["TY_LOG"].ToString() == "2")
                                {
                                    // ConvertDecimal is used here as in the other statements, so
                                    // a DBNull or empty MN_LOG is read as a number rather than
                                    // parsed from its string form.
                                    sumLog += ConvertDecimal(targetSub[k]["MN_LOG"]);
                                }
                            }
                        }
                        // Because sumLog starts at 0, MN_LOG is 0 when no sub row matches, unlike
                        // the split columns in the other methods, which stay DBNull in that case.
                        row["MN_LOG"] = sumLog;
                        row["NM_FIXAST"] = fa_as.Rows[i]["NM_FIXAST"];  //고정자산명

                        // The remaining amounts are copied as stored; this method computes none of
                        // them itself. Assigning a value that cannot be converted to a decimal
                        // column makes the assignment throw.
                        row["MN_FTSUM1"] = fa_as.Rows[i]["MN_FTSUM1"];   //상각자산가액 계
                        row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //경과월분감가상각비
                        row["MN_FTDEPSUM"] = fa_as.Rows[i]["MN_FTDEPSUM"];  //감가상각누계액
                        row["MN_CODEPRE"] = fa_as.Rows[i]["MN_CODEPRE"];  //총감가상각액
                        row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //일시상각액
                        row["MN_FTSPEND"] = fa_as.Rows[i]["MN_FTSPEND"];  //당기지출비
                        row["MN_ATONCE"] = fa_as.Rows[i]["MN_ATONCE"];   //즉시상각의제액
                        row["MN_MINIMUM"] = fa_as.Rows[i]["MN_MINIMUM"];  //미상각잔액
                        row["MN_CTDEPRE2"] = fa_as.Rows[i]["MN_CTDEPRE2"]; //상각부인액
                        row["MN_CTDEPSUM"] = fa_as.Rows[i]["MN_CTDEPSUM"]; //상각범위액
                        row["MN_FTSUM2"] = fa_as.Rows[i]["MN_FTSUM2"]; // 기말잔액 장부가액
                        row["MN_CTDEPRE1"] = fa_as.Rows[i]["MN_CTDEPRE1"]; //당기상각부인액
                        row["MN_CTREG"] = fa_as.Rows[i]["MN_CTREG"];  //취득가액
                        row["MN_SNDEPSUM"] = fa_as.Rows[i]["MN_SNDEPSUM"];
                        row["TY_PRGCONTS"] = fa_as.Rows[i]["TY_PRGCONTS"];

                        // The row joins the table only after every field is set, so an exception
                        // part way through adds nothing and ends the call.
                        dt.Rows.Add(row);
                    }
                }
            }

            // The rows come back in the same order as the asset rows they were copied from.
            return dt;
        }
        #endregion

        #region  Select - 양도자산감가상각조정명세서 유형고정 [정률법] 조회
        /// <summary>
        /// Takes sold assets with TY_DEPRECAL 0 in the 20200–23099 account range and keeps the
        /// TY_LOG 1 and 2 sub amounts, read from MN_LOG, in two separate columns. Unlike the first
        /// method it also copies RT_DEPRE, RT_SPDEPRE and CNT_CONTS from the asset row.
        /// </summary>
        public static DataTable Get_양도자산감가상각조정명세서_유형고정_정률법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // This column set differs from the first method's: it has no MN_CTREG, MN_FTDEPSUM or
            // MN_FTSPEND, and MN_FTSUM2 is typed decimal here.
            DataTable dt = new DataTable();
            //Column 추가
            dt.Columns.Add("CD_ACCTIT", typeof(string));     // 계정과목코드
            dt.Columns.Add("NM_ACCTIT", typeof(string));     // 계정과목명
            dt.Columns.Add("CD_FIXAST", typeof(string));     // 고정자산코드
            dt.Columns.Add("CD_BIZTYP", typeof(string));     // 업종코드
            dt.Columns.Add("TY_CONTS", typeof(string));      // 내용년수
            dt.Columns.Add("DA_ACQUIRE", typeof(string));    // 취득일자
            dt.Columns.Add("DA_TRAN", typeof(string));       // 양도일자
            dt.Columns.Add("MN_BASE", typeof(decimal));      // 전기말의제상각후취득가액
            dt.Columns.Add("MN_NEW", typeof(decimal));       // 당기증가액
            dt.Columns.Add("TY_LOG1_MN_LOG", typeof(decimal));      // 취득가액_무조정_감가상각비
            dt.Columns.Add("TY_LOG2_MN_LOG", typeof(decimal));      // 취득가액_조정액_감가상각비
            dt.Columns.Add("MN_CODEPRE", typeof(decimal));   // 전기말부인누계액
            dt.Columns.Add("MN_SPDEPRE", typeof(decimal));   // 당기율액상각한도액
            dt.Columns.Add("MN_ATONCE", typeof(decimal));    // 즉시상각의제액
            dt.Columns.Add("MN_FTSUM2", typeof(decimal));    // 특례상각률
            dt.Columns.Add("MN_FTSUM1", typeof(decimal));    // 상각자산가액 계
            dt.Columns.Add("RT_DEPRE", typeof(decimal));     // 상각율
            dt.Columns.Add("RT_SPDEPRE", typeof(decimal));   // 특례상각률
            dt.Columns.Add("MN_MINIMUM", typeof(decimal));   // 미상각잔액
            dt.Columns.Add("MN_CTDEPRE2", typeof(decimal));  // 상각부인액
            dt.Columns.Add("MN_CTDEPSUM", typeof(decimal));  // 상각범위액
            dt.Columns.Add("NM_FIXAST", typeof(string));     // 고정자산명
            dt.Columns.Add("MN_CTDEPRE1", typeof(decimal));  // 당기상각부인액       
            dt.Columns.Add("CNT_CONTS", typeof(decimal));

            // 양도자산감가상각비 조회
            DataTable fa_as = Get_AssetAll(restClient, cno, Params);
            // A null asset load returns the empty, fully typed table at once.
            if (fa_as == null) { return dt; }

            // 양도자산감가상각비 하위 조회
            DataTable fa_as_sub = Get_AssetSubAll(restClient, cno, Params);

            // 계정과목명 조회
            DataTable acctDT = Get_AcctDT(cno, Params);

            for (int i = 0; i < fa_as.Rows.Count; i++)
            {
                // A DBNull DA_TRAN turns into an empty string through ToString, so such an asset
                // counts as not sold. Codes from 23100 to 25099 fail here and are picked up only
                // by the method that handles TY_DEPRECAL 1 in that range.
                if ((fa_as.Rows[i]["DA_TRAN"].ToString().Length > 0) && ConvertInt(fa_as.Rows[i]["YN_SCASE"]) != 1 && IsBetween(ConvertInt(fa_as.Rows[i]["CD_ACCTIT"]), 20200, 23099) && ConvertInt(fa_as.Rows[i]["TY_DEPRECAL"]) == 0)
                {
                    DataRow row = dt.NewRow();

                    //계정과목코드
                    row["CD_ACCTIT"] = fa_as.Rows[i]["CD_ACCTIT"];
                    // The account name is looked up by the text of the code just copied into the
                    // new row.
                    DataRow[] insertTarget = acctDT.Select(string.Format("CD_ACCTIT = '{0}'", row["CD_ACCTIT"].ToString()));
                    // Zero or several matching account rows leave NM_ACCTIT DBNull.
                    if (insertTarget != null && insertTarget.Length == 1)
                    {
                        //계정과목명
                        row["NM_ACCTIT"] = insertTarget[0]["NM_ACCTIT"];
                    }
                    int v = 0;
                    string val = fa_as.Rows[i]["CD_FIXAST"].ToString();

                    // Numeric codes become six digits ("42" gives "000042"); anything TryParse
                    // rejects is kept as it was stored.
                    if (int.TryParse(val, out v))
                    {
                        //고정자산코드
                        row["CD_FIXAST"] = string.Format("{0:000000}", v);
                    }
                    else
                    {
                        row["CD_FIXAST"] = fa_as.Rows[i]["CD_FIXAST"];
                    }
                    row["CD_BIZTYP"] = fa_as.Rows[i]["CD_BIZTYP"];   //업종코드
                    row["TY_CONTS"] = fa_as.Rows[i]["TY_CONTS"];     //내용년수
                    row["DA_ACQUIRE"] = fa_as.Rows[i]["DA_ACQUIRE"];   //취득일자
                    row["DA_TRAN"] = fa_as.Rows[i]["DA_TRAN"];     //양도일자
                    row["MN_BASE"] = fa_as.Rows[i]["MN_BASE"];      //전기말의제상각후취득가액
                    row["MN_NEW"] = fa_as.Rows[i]["MN_NEW"];       //당기증가액

                    // 감가상각비 조회
                    DataRow[] targetSub = fa_as_sub.Select(string.Format("KEY_FIXAST = '{0}'", fa_as.Rows[i]["KEY_FIXAST"].ToString()));
                    // The loop keeps two running totals on the row itself instead of in locals,
                    // adding each matching MN_LOG to the column chosen by TY_LOG.
                    if (targetSub != null)
                    {
                        for (int k = 0; k < targetSub.Length; k++)
                        {
                            // A sub row whose TY_LOG is neither "1" nor "2" matches neither branch
                            // and is left out of both totals.
                            if (targetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                // On the first match the column still holds DBNull, and
                                // ConvertDecimal turns it into the starting value. With TY_LOG 1
                                // amounts 100 and 40 the column ends at 140; if no TY_LOG 1 row
                                // exists, it is never written and stays DBNull.
                                row["TY_LOG1_MN_LOG"] = ConvertDecimal(row["TY_LOG1_MN_LOG"]) + ConvertDecimal(targetSub[k]["MN_LOG"]);
                            }
                            else if (targetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                row["TY_LOG2_MN_LOG"] = ConvertDecimal(row["TY_LOG2_MN_LOG"]) + ConvertDecimal(targetSub[k]["MN_LOG"]);
                            }
                        }
                    }

                    // The asset amounts below are copied without change, including both rates that
                    // this method adds to its output.
                    row["NM_FIXAST"] = fa_as.Rows[i]["NM_FIXAST"];  //고정자산명

                    row["MN_CODEPRE"] = fa_as.Rows[i]["MN_CODEPRE"];  //전기말누계액
                    row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //당기율액상각한도액
                    row["MN_ATONCE"] = fa_as.Rows[i]["MN_ATONCE"];   //즉시상각의제액
                    row["MN_FTSUM2"] = fa_as.Rows[i]["MN_FTSUM2"];   //특례상각률
                    row["MN_FTSUM1"] = fa_as.Rows[i]["MN_FTSUM1"];   //상각자산가액 계
                    row["RT_DEPRE"] = fa_as.Rows[i]["RT_DEPRE"];    //상각율
                    row["RT_SPDEPRE"] = fa_as.Rows[i]["RT_SPDEPRE"];  //특례상각률
                    row["MN_MINIMUM"] = fa_as.Rows[i]["MN_MINIMUM"];  //미상각잔액
                    row["MN_CTDEPRE2"] = fa_as.Rows[i]["MN_CTDEPRE2"]; //상각부인액
                    row["MN_CTDEPSUM"] = fa_as.Rows[i]["MN_CTDEPSUM"]; //상각범위액

                    row["MN_CTDEPRE1"] = fa_as.Rows[i]["MN_CTDEPRE1"]; //당기상각부인액
                    // CNT_CONTS is carried only by this statement among the sold-asset methods.
                    row["CNT_CONTS"] = fa_as.Rows[i]["CNT_CONTS"];

                    // Each qualifying asset yields exactly one output row, however many sub rows
                    // it has.
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }
        #endregion

        #region  Select - 양도자산감가상각조정명세서 유형고정 [정액법] 조회
        /// <summary>
        /// Takes sold assets with TY_DEPRECAL 1 in the 20200–23099 account range. It splits the
        /// TY_LOG 1 and 2 totals as the previous method does, but sums MN_DEPSUM instead of MN_LOG,
        /// and it also copies MN_SALEDROP and MN_DISUSE.
        /// </summary>
        public static DataTable Get_양도자산감가상각조정명세서_유형고정_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            DataTable dt = new DataTable();
            //Column 추가
            dt.Columns.Add("CD_ACCTIT", typeof(string));     // 계정과목코드
            dt.Columns.Add("NM_ACCTIT", typeof(string));     // 계정과목명
            dt.Columns.Add("CD_FIXAST", typeof(string));     // 고정자산코드
            dt.Columns.Add("CD_BIZTYP", typeof(string));     // 업종코드
            dt.Columns.Add("TY_CONTS", typeof(string));      // 내용년수
            dt.Columns.Add("DA_ACQUIRE", typeof(string));    // 취득일자
            dt.Columns.Add("DA_TRAN", typeof(string));       // 양도일자
            dt.Columns.Add("MN_BASE", typeof(decimal));      // 전기말의제상각후취득가액
            dt.Columns.Add("MN_NEW", typeof(decimal));       // 당기증가액
            dt.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));   // 무조정_감가상각비
            dt.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));   // 조정액_감가상각비
            dt.Columns.Add("MN_FTDEPSUM", typeof(decimal));  // 당기감가상각누적액
            dt.Columns.Add("MN_CODEPRE", typeof(decimal));   // 전기말부인누계액
            dt.Columns.Add("MN_SPDEPRE", typeof(decimal));   // 당기율액상각한도액
            dt.Columns.Add("MN_FTSPEND", typeof(decimal));   // 당기지출액
            dt.Columns.Add("MN_ATONCE", typeof(decimal));    // 즉시상각의제액
            dt.Columns.Add("RT_DEPRE", typeof(decimal));     // 상각율
            dt.Columns.Add("RT_SPDEPRE", typeof(decimal));   // 특례상각률
            dt.Columns.Add("MN_MINIMUM", typeof(decimal));   // 미상각잔액
            dt.Columns.Add("MN_CTDEPRE2", typeof(decimal));  // 상각부인액
            dt.Columns.Add("MN_CTDEPSUM", typeof(decimal));  // 상각범위액
            dt.Columns.Add("MN_FTSUM1", typeof(decimal));    // 상각자산가액 계
            dt.Columns.Add("NM_FIXAST", typeof(string));     // 고정자산명
            dt.Columns.Add("MN_FTSUM2", typeof(string));     // 기말잔액 장부가액
            dt.Columns.Add("MN_CTDEPRE1", typeof(decimal));  // 당기상각부인액
            // 기간경과분의 미상각잔액은(기말잔액 × 경과월수 ÷ 해당연월수) = 전기말 미상각잔액
            dt.Columns.Add("MN_SALEDROP", typeof(decimal));  // 부족
            dt.Columns.Add("MN_DISUSE", typeof(decimal));    // 초과

            // 양도자산감가상각비 조회
            DataTable fa_as = Get_AssetAll(restClient, cno, Params);
            // When the asset load is null, the caller still gets every column, including
            // MN_SALEDROP and MN_DISUSE.
            if (fa_as == null) { return dt; }

            // 양도자산감가상각비 하위 조회
            DataTable fa_as_sub = Get_AssetSubAll(restClient, cno, Params);

            // 계정과목명 조회
            DataTable acctDT = Get_AcctDT(cno, Params);

            for (int i = 0; i < fa_as.Rows.Count; i++)
            {
                // This filter differs from the previous method's only in requiring TY_DEPRECAL 1,
                // so each sold asset in 20200–23099 lands in at most one of the two.
                if ((fa_as.Rows[i]["DA_TRAN"].ToString().Length > 0) && ConvertInt(fa_as.Rows[i]["YN_SCASE"]) != 1 && IsBetween(ConvertInt(fa_as.Rows[i]["CD_ACCTIT"]), 20200, 23099) && ConvertInt(fa_as.Rows[i]["TY_DEPRECAL"]) == 1)
                {
                    DataRow row = dt.NewRow();

                    //계정과목코드
                    row["CD_ACCTIT"] = fa_as.Rows[i]["CD_ACCTIT"];
                    // A code with no entry in acctDT still produces a row, only without an account
                    // name.
                    DataRow[] insertTarget = acctDT.Select(string.Format("CD_ACCTIT = '{0}'", row["CD_ACCTIT"].ToString()));
                    if (insertTarget != null && insertTarget.Length == 1)
                    {
                        //계정과목명
                        row["NM_ACCTIT"] = insertTarget[0]["NM_ACCTIT"];
                    }
                    int v = 0;
                    string val = fa_as.Rows[i]["CD_FIXAST"].ToString();

                    // The parsed value is used only for padding; an unparsable code keeps its
                    // original form.
                    if (int.TryParse(val, out v))
                    {
                        //고정자산코드
                        row["CD_FIXAST"] = string.Format("{0:000000}", v);
                    }
                    else
                    {
                        row["CD_FIXAST"] = fa_as.Rows[i]["CD_FIXAST"];
                    }
                    row["CD_BIZTYP"] = fa_as.Rows[i]["CD_BIZTYP"];   //업종코드
                    row["TY_CONTS"] = fa_as.Rows[i]["TY_CONTS"];     //내용년수
                    row["DA_ACQUIRE"] = fa_as.Rows[i]["DA_ACQUIRE"];   //취득일자
                    row["DA_TRAN"] = fa_as.Rows[i]["DA_TRAN"];     //양도일자
                    row["MN_BASE"] = fa_as.Rows[i]["MN_BASE"];      //전기말의제상각후취득가액
                    row["MN_NEW"] = fa_as.Rows[i]["MN_NEW"];       //당기증가액

                    // 감가상각비 조회
                    DataRow[] targetSub = fa_as_sub.Select(string.Format("KEY_FIXAST = '{0}'", fa_as.Rows[i]["KEY_FIXAST"].ToString()));
                    // Sub rows are matched on KEY_FIXAST, not on CD_FIXAST, so the padding above
                    // has no effect on this lookup.
                    if (targetSub != null)
                    {
                        for (int k = 0; k < targetSub.Length; k++)
                        {
                            if (targetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                // The amount summed here is MN_DEPSUM, so the sub rows must carry
                                // that column; a DataRow read of a column that does not exist
                                // throws.
                                row["TY_LOG1_MN_DEPSUM"] = ConvertDecimal(row["TY_LOG1_MN_DEPSUM"]) + ConvertDecimal(targetSub[k]["MN_DEPSUM"]);
                            }
                            else if (targetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                // As with TY_LOG 1, a missing TY_LOG 2 sub row leaves this column
                                // DBNull instead of 0.
                                row["TY_LOG2_MN_DEPSUM"] = ConvertDecimal(row["TY_LOG2_MN_DEPSUM"]) + ConvertDecimal(targetSub[k]["MN_DEPSUM"]);
                            }
                        }
                    }
                    // MN_SALEDROP and MN_DISUSE are copied as stored; nothing here computes them
                    // from the other amounts.
                    row["MN_SALEDROP"] = fa_as.Rows[i]["MN_SALEDROP"];  //고정자산가액
                    row["MN_DISUSE"] = fa_as.Rows[i]["MN_DISUSE"];    //부족액 or 초과액
                    row["NM_FIXAST"] = fa_as.Rows[i]["NM_FIXAST"];  //고정자산명

                    // The rest of the amounts come from the asset row unchanged, in the same way
                    // as in the first method.
                    row["MN_FTSUM1"] = fa_as.Rows[i]["MN_FTSUM1"];   //상각자산가액 계
                    row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //경과월분감가상각비
                    row["MN_FTDEPSUM"] = fa_as.Rows[i]["MN_FTDEPSUM"];  //감가상각누계액
                    row["MN_CODEPRE"] = fa_as.Rows[i]["MN_CODEPRE"];  //총감가상각액
                    row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //일시상각액
                    row["MN_FTSPEND"] = fa_as.Rows[i]["MN_FTSPEND"];  //당기지출비
                    row["MN_ATONCE"] = fa_as.Rows[i]["MN_ATONCE"];   //즉시상각의제액
                    row["MN_MINIMUM"] = fa_as.Rows[i]["MN_MINIMUM"];  //미상각잔액
                    row["MN_CTDEPRE2"] = fa_as.Rows[i]["MN_CTDEPRE2"]; //상각부인액
                    row["MN_CTDEPSUM"] = fa_as.Rows[i]["MN_CTDEPSUM"]; //상각범위액
                    row["MN_FTSUM2"] = fa_as.Rows[i]["MN_FTSUM2"]; // 기말잔액 장부가액
                    row["MN_CTDEPRE1"] = fa_as.Rows[i]["MN_CTDEPRE1"]; //당기상각부인액
                    // The two rates are copied here last and are not used in any calculation
                    // within this method.
                    row["RT_DEPRE"] = fa_as.Rows[i]["RT_DEPRE"];    //상각율
                    row["RT_SPDEPRE"] = fa_as.Rows[i]["RT_SPDEPRE"];  //특례상각률

                    // The row is added only after all of its fields are filled.
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }
        #endregion

        #region  Select - 양도자산감가상각조정명세서 무형고정  정액법 조회
        /// <summary>
        /// Takes sold assets with TY_DEPRECAL 1 in the 23100–25099 account range, the part that the
        /// two tangible-asset methods leave out. It sums MN_DEPSUM by TY_LOG into two columns and
        /// copies MN_CTREG, but has no MN_SALEDROP or MN_DISUSE.
        /// </summary>
        public static DataTable Get_양도자산감가상각조정명세서_무형고정_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The column set keeps MN_CTREG and MN_FTDEPSUM, and puts MN_BASE and MN_NEW near the
            // end instead of after the dates.
            DataTable dt = new DataTable();
            //Column 추가
            dt.Columns.Add("CD_ACCTIT", typeof(string));     // 계정과목코드
            dt.Columns.Add("NM_ACCTIT", typeof(string));     // 계정과목명
            dt.Columns.Add("CD_FIXAST", typeof(string));     // 고정자산코드
            dt.Columns.Add("CD_BIZTYP", typeof(string));     // 업종코드
            dt.Columns.Add("TY_CONTS", typeof(string));      // 내용년수
            dt.Columns.Add("DA_ACQUIRE", typeof(string));    // 취득일자
            dt.Columns.Add("DA_TRAN", typeof(string));       // 양도일자
            dt.Columns.Add("MN_CTREG", typeof(decimal));      // 취득가액
            dt.Columns.Add("MN_FTDEPSUM", typeof(decimal));  // 당기감가상각누적액
            dt.Columns.Add("MN_CODEPRE", typeof(decimal));   // 전기말부인누계액
            dt.Columns.Add("MN_SPDEPRE", typeof(decimal));   // 당기율액상각한도액
            dt.Columns.Add("MN_FTSPEND", typeof(decimal));   // 당기지출액
            dt.Columns.Add("MN_ATONCE", typeof(decimal));    // 즉시상각의제액
            dt.Columns.Add("RT_DEPRE", typeof(decimal));     // 상각율
            dt.Columns.Add("RT_SPDEPRE", typeof(decimal));   // 특례상각률
            dt.Columns.Add("MN_MINIMUM", typeof(decimal));   // 미상각잔액
            dt.Columns.Add("MN_FTSUM1", typeof(decimal));    // 상각자산가액 계
            dt.Columns.Add("MN_CTDEPRE2", typeof(decimal));  // 상각부인액
            dt.Columns.Add("MN_CTDEPSUM", typeof(decimal));  // 상각범위액
            dt.Columns.Add("NM_FIXAST", typeof(string));     // 고정자산명
            dt.Columns.Add("MN_FTSUM2", typeof(string));    // 기말잔액 장부가액
            dt.Columns.Add("MN_BASE", typeof(string));       // 전기말의제상각후취득가액
            dt.Columns.Add("MN_NEW", typeof(decimal));       // 당기증가액
            dt.Columns.Add("MN_CTDEPRE1", typeof(decimal));  // 당기상각부인액
            dt.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));   // 무조정_감가상각비
            dt.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));   // 조정액_감가상각비

            // 양도자산감가상각비 조회
            DataTable fa_as = Get_AssetAll(restClient, cno, Params);
            // A null asset load returns the typed table with no rows.
            if (fa_as == null) { return dt; }

            // 양도자산감가상각비 하위 조회
            DataTable fa_as_sub = Get_AssetSubAll(restClient, cno, Params);

            // 계정과목명 조회
            DataTable acctDT = Get_AcctDT(cno, Params);

            for (int i = 0; i < fa_as.Rows.Count; i++)
            {
                // Together with the two filters above, this range splits sold, non-special-case
                // assets by code range and TY_DEPRECAL, so no asset qualifies for more than one of
                // these three methods.
                if ((fa_as.Rows[i]["DA_TRAN"].ToString().Length > 0) && ConvertInt(fa_as.Rows[i]["YN_SCASE"]) != 1 && IsBetween(ConvertInt(fa_as.Rows[i]["CD_ACCTIT"]), 23100, 25099) && ConvertInt(fa_as.Rows[i]["TY_DEPRECAL"]) == 1)
                {
                    DataRow row = dt.NewRow();

                    //계정과목코드
                    row["CD_ACCTIT"] = fa_as.Rows[i]["CD_ACCTIT"];
                    // The account name is again taken only from a single exact match in acctDT.
                    DataRow[] insertTarget = acctDT.Select(string.Format("CD_ACCTIT = '{0}'", row["CD_ACCTIT"].ToString()));
                    if (insertTarget != null && insertTarget.Length == 1)
                    {
                        //계정과목명
                        row["NM_ACCTIT"] = insertTarget[0]["NM_ACCTIT"];
                    }
                    int v = 0;
                    string val = fa_as.Rows[i]["CD_FIXAST"].ToString();

                    if (int.TryParse(val, out v))
                    {
                        //고정자산코드
                        row["CD_FIXAST"] = string.Format("{0:000000}", v);
                    }
                    else
                    {
                        row["CD_FIXAST"] = fa_as.Rows[i]["CD_FIXAST"];
                    }

                    // 감가상각비 조회
                    DataRow[] targetSub = fa_as_sub.Select(string.Format("KEY_FIXAST = '{0}'", fa_as.Rows[i]["KEY_FIXAST"].ToString()));
                    // The totals are built before the descriptive fields are copied; the order has
                    // no effect because each step writes different columns.
                    if (targetSub != null)
                    {
                        for (int k = 0; k < targetSub.Length; k++)
                        {
                            // TY_LOG values other than "1" and "2" add nothing to either total.
                            if (targetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                // The first matching sub row adds its MN_DEPSUM to the still-empty
                                // column through ConvertDecimal; later rows add to the running
                                // value.
                                row["TY_LOG1_MN_DEPSUM"] = ConvertDecimal(row["TY_LOG1_MN_DEPSUM"]) + ConvertDecimal(targetSub[k]["MN_DEPSUM"]);
                            }
                            else if (targetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                row["TY_LOG2_MN_DEPSUM"] = ConvertDecimal(row["TY_LOG2_MN_DEPSUM"]) + ConvertDecimal(targetSub[k]["MN_DEPSUM"]);
                            }
                        }
                    }


                    row["CD_FIXAST"] = fa_as.Rows[i]["CD_FIXAST"];  //고정자산코드
                    row["CD_BIZTYP"] = fa_as.Rows[i]["CD_BIZTYP"];   //업종코드
                    row["TY_CONTS"] = fa_as.Rows[i]["TY_CONTS"];     //내용년수
                    row["DA_ACQUIRE"] = fa_as.Rows[i]["DA_ACQUIRE"];   //취득일자
                    row["DA_TRAN"] = fa_as.Rows[i]["DA_TRAN"];     //양도일자

                    // The amounts are copied as stored, MN_BASE included, into a column declared
                    // with a different type from the other statements.
                    row["MN_CTREG"] = fa_as.Rows[i]["MN_CTREG"];  //취득가액
                    row["MN_FTDEPSUM"] = fa_as.Rows[i]["MN_FTDEPSUM"];  //감가상각누계액
                    row["MN_CODEPRE"] = fa_as.Rows[i]["MN_CODEPRE"];  //총감가상각액
                    row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //일시상각액
                    row["MN_FTSPEND"] = fa_as.Rows[i]["MN_FTSPEND"];  //당기지출비
                    row["MN_ATONCE"] = fa_as.Rows[i]["MN_ATONCE"];   //즉시상각의제액
                    row["RT_DEPRE"] = fa_as.Rows[i]["RT_DEPRE"];    //상각율
                    row["RT_SPDEPRE"] = fa_as.Rows[i]["RT_SPDEPRE"];  //특례상각률
                    row["MN_MINIMUM"] = fa_as.Rows[i]["MN_MINIMUM"];  //미상각잔액
                    row["MN_FTSUM1"] = fa_as.Rows[i]["MN_FTSUM1"];   //상각자산가액 계
                    row["MN_CTDEPRE2"] = fa_as.Rows[i]["MN_CTDEPRE2"]; //상각부인액
                    row["MN_CTDEPSUM"] = fa_as.Rows[i]["MN_CTDEPSUM"]; //상각범위액
                    row["MN_FTSUM2"] = fa_as.Rows[i]["MN_FTSUM2"]; // 기말잔액 장부가액
                    row["MN_BASE"] = fa_as.Rows[i]["MN_BASE"];       //전기말의제상각후취득가액
                    row["MN_NEW"] = fa_as.Rows[i]["MN_NEW"];       //당기증가액
                    row["MN_CTDEPRE1"] = fa_as.Rows[i]["MN_CTDEPRE1"]; //당기상각부인액
                    row["NM_FIXAST"] = fa_as.Rows[i]["NM_FIXAST"];  //고정자산명

                    // Each asset that passes the filter yields one row, in the same order as the
                    // asset load.
                    dt.Rows.Add(row);
                }
            }

            return dt;
        }
        #endregion

        /// <summary>
        /// Unlike the other methods, this one keeps assets that have neither a transfer date nor a
        /// disuse date and whose YN_SCASE is 1, with TY_DEPRECAL 0 in the 20200–23099 range. It
        /// adds the business-type name and chooses between two useful-life sources, setting
        /// CALRT_DEPRE to show which one was used.
        /// </summary>
        public static DataTable Get_특례미상각자산감가상각조정명세서_유형고정_정률법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // This schema has no DA_TRAN column, which matches the filter below accepting only
            // assets without a transfer date.
            DataTable dt = new DataTable();

            //Column 추가
            dt.Columns.Add("CD_ACCTIT", typeof(string));     // 계정과목코드
            dt.Columns.Add("NM_ACCTIT", typeof(string));     // 계정과목명
            dt.Columns.Add("CD_FIXAST", typeof(string));     // 고정자산코드
            dt.Columns.Add("CD_BIZTYP", typeof(string));     // 업종코드
            dt.Columns.Add("TY_CONTS", typeof(string));      // 내용년수
            dt.Columns.Add("DA_ACQUIRE", typeof(string));    // 취득일자
            dt.Columns.Add("MN_BASE", typeof(decimal));      // 전기말의제상각후취득가액
            dt.Columns.Add("MN_NEW", typeof(decimal));       // 당기증가액
            dt.Columns.Add("TY_LOG1_MN_LOG", typeof(decimal));      // 취득가액_무조정_감가상각비
            dt.Columns.Add("TY_LOG2_MN_LOG", typeof(decimal));      // 취득가액_조정액_감가상각비
            dt.Columns.Add("MN_CODEPRE", typeof(decimal));   // 전기말부인누계액
            dt.Columns.Add("MN_SPDEPRE", typeof(decimal));   // 당기율액상각한도액
            dt.Columns.Add("MN_ATONCE", typeof(decimal));    // 즉시상각의제액
            dt.Columns.Add("MN_FTSUM2", typeof(decimal));    // 특례상각률
            dt.Columns.Add("MN_FTSUM1", typeof(decimal));    // 상각자산가액 계
            dt.Columns.Add("RT_DEPRE", typeof(decimal));     // 상각율
            dt.Columns.Add("RT_SPDEPRE", typeof(decimal));   // 특례상각률
            dt.Columns.Add("MN_MINIMUM", typeof(decimal));   // 미상각잔액
            dt.Columns.Add("MN_CTDEPRE2", typeof(decimal));  // 상각부인액
            dt.Columns.Add("MN_CTDEPSUM", typeof(decimal));  // 상각범위액
            dt.Columns.Add("NM_FIXAST", typeof(string));     // 고정자산명
            dt.Columns.Add("CALRT_DEPRE", typeof(string));     // 신규상각율 상각율변경여부
            dt.Columns.Add("MN_CTDEPRE1", typeof(decimal));  // 당기상각부인액       
            dt.Columns.Add("NM_BIZTYP", typeof(string));     // 업종코드명         

            // 양도자산감가상각비 조회
            DataTable fa_as = Get_AssetAll(restClient, cno, Params);
            // Even with a null asset load, the caller gets all the columns, including CALRT_DEPRE
            // and NM_BIZTYP.
            if (fa_as == null) { return dt; }

            // 양도자산감가상각비 하위 조회
            DataTable fa_as_sub = Get_AssetSubAll(restClient, cno, Params);
            // 계정과목명 조회
            DataTable acctDT = Get_AcctDT(cno, Params);

            for (int i = 0; i < fa_as.Rows.Count; i++)
            {
                // Both dates must be empty; a DBNull date also gives an empty string and counts as
                // missing, so an asset whose dates are unset still qualifies.
                if ((fa_as.Rows[i]["DA_TRAN"].ToString().Length == 0) && (fa_as.Rows[i]["DA_DISUSE"].ToString().Length == 0) && ConvertInt(fa_as.Rows[i]["YN_SCASE"]) == 1 && IsBetween(ConvertInt(fa_as.Rows[i]["CD_ACCTIT"]), 20200, 23099) && ConvertInt(fa_as.Rows[i]["TY_DEPRECAL"]) == 0)
                {
                    DataRow row = dt.NewRow();

                    //계정과목코드
                    row["CD_ACCTIT"] = fa_as.Rows[i]["CD_ACCTIT"];
                    // With no single matching account row, the name column is left DBNull.
                    DataRow[] insertTarget = acctDT.Select(string.Format("CD_ACCTIT = '{0}'", row["CD_ACCTIT"].ToString()));
                    if (insertTarget != null && insertTarget.Length == 1)
                    {
                        //계정과목명
                        row["NM_ACCTIT"] = insertTarget[0]["NM_ACCTIT"];
                    }
                    //고정자산코드
                    int v = 0;
                    string val = fa_as.Rows[i]["CD_FIXAST"].ToString();

                    // A code such as "7" comes out as "000007", while a code that is not numeric
                    // is kept as it was stored.
                    if (int.TryParse(val, out v))
                    {
                        //고정자산코드
                        row["CD_FIXAST"] = string.Format("{0:000000}", v);
                    }
                    else
                    {
                        row["CD_FIXAST"] = fa_as.Rows[i]["CD_FIXAST"];
                    }
                    row["CD_BIZTYP"] = fa_as.Rows[i]["CD_BIZTYP"];   //업종코드
                    // NM_BIZTYP is copied from CD_BIZTYP_V, a separate column of the asset row,
                    // not looked up anywhere here.
                    row["NM_BIZTYP"] = fa_as.Rows[i]["CD_BIZTYP_V"];   //업종코드명
                    // The replacement useful life applies only when YN_SCASE_V, trimmed, is the
                    // text "여" and CNT_SCASEY is neither "0" nor empty. A DBNull CNT_SCASEY gives
                    // an empty string through ToString and falls to the else branch.
                    if (fa_as.Rows[i]["YN_SCASE_V"].ToString().Trim() == "여" && fa_as.Rows[i]["CNT_SCASEY"].ToString() != "0" && fa_as.Rows[i]["CNT_SCASEY"].ToString() != string.Empty)
                    {
                        row["TY_CONTS"] = fa_as.Rows[i]["CNT_SCASEY"];     //내용년수
                        // CALRT_DEPRE "1" marks that TY_CONTS holds the replacement life from
                        // CNT_SCASEY rather than the asset's own TY_CONTS.
                        row["CALRT_DEPRE"] = "1"; // 신규년수 적용 상각율 변경
                    }
                    else
                    {
                        row["TY_CONTS"] = fa_as.Rows[i]["TY_CONTS"];     //내용년수
                        // CALRT_DEPRE "0" marks that the asset's own TY_CONTS was used.
                        row["CALRT_DEPRE"] = "0";
                    }
                    row["DA_ACQUIRE"] = fa_as.Rows[i]["DA_ACQUIRE"];   //취득일자
                    row["MN_BASE"] = fa_as.Rows[i]["MN_BASE"];      //전기말의제상각후취득가액
                    row["MN_NEW"] = fa_as.Rows[i]["MN_NEW"];       //당기증가액
                    // 감가상각비 조회
                    DataRow[] targetSub = fa_as_sub.Select(string.Format("KEY_FIXAST = '{0}'", fa_as.Rows[i]["KEY_FIXAST"].ToString()));
                    // The sub rows are read by KEY_FIXAST, as in the other statements, and summed
                    // into two columns.
                    if (targetSub != null)
                    {
                        for (int k = 0; k < targetSub.Length; k++)
                        {
                            if (targetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                // Here MN_LOG is summed, as in the other TY_DEPRECAL 0 statement.
                                // A TY_LOG 1 total that never receives an amount stays DBNull.
                                row["TY_LOG1_MN_LOG"] = ConvertDecimal(row["TY_LOG1_MN_LOG"]) + ConvertDecimal(targetSub[k]["MN_LOG"]);
                            }
                            else if (targetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                row["TY_LOG2_MN_LOG"] = ConvertDecimal(row["TY_LOG2_MN_LOG"]) + ConvertDecimal(targetSub[k]["MN_LOG"]);
                            }
                        }
                    }
                    // The remaining fields are copied from the asset row without change.
                    row["NM_FIXAST"] = fa_as.Rows[i]["NM_FIXAST"];  //고정자산명

                    row["MN_CODEPRE"] = fa_as.Rows[i]["MN_CODEPRE"];  //전기말누계액
                    row["MN_SPDEPRE"] = fa_as.Rows[i]["MN_SPDEPRE"];  //당기율액상각한도액
                    row["MN_ATONCE"] = fa_as.Rows[i]["MN_ATONCE"];   //즉시상각의제액
                    row["MN_FTSUM2"] = fa_as.Rows[i]["MN_FTSUM2"];   //특례상각률
                    row["MN_FTSUM1"] = fa_as.Rows[i]["MN_FTSUM1"];   //상각자산가액 계
                    row["RT_DEPRE"] = fa_as.Rows[i]["RT_DEPRE"];    //상각율
                    row["RT_SPDEPRE"] = fa_as.Rows[i]["RT_SPDEPRE"];  //특례상각률
                    row["MN_MINIMUM"] = fa_as.Rows[i]["MN_MINIMUM"];  //미상각잔액
                    row["MN_CTDEPRE2"] = fa_as.Rows[i]["MN_CTDEPRE2"]; //상각부인액
                    row["MN_CTDEPSUM"] = fa_as.Rows[i]["MN_CTDEPSUM"]; //상각범위액

                    row["MN_CTDEPRE1"] = fa_as.Rows[i]["MN_CTDEPRE1"]; //당기상각부인액

                    // Each qualifying asset becomes one row, added only once all its fields are
                    // set.
                    dt.Rows.Add(row);
                }
            }

            // The rows come back in the same order as the asset load, with no sorting or grouping
            // by account.
            return dt;
        }
    }
}
