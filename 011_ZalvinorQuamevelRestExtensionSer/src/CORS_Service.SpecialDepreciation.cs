/*
 * Builds depreciation-statement rows for special-case tangible fixed assets, one fixed-schema
 * DataTable per method. Each method declares its columns, fetches asset rows (Get_AssetAll), asset
 * sub-rows (Get_AssetSubAll) and account names (Get_AcctDT), then keeps the asset rows that pass
 * its filter and copies them into the output. During the copy, the account name is looked up and
 * the asset code zero-padded. The useful life may be swapped for a special-case value, and sub-row
 * amounts matched by KEY_FIXAST are summed into two columns by TY_LOG. Params is passed through
 * unchanged.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using Newtonsoft.Json.Linq;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        #region 특례미상각자산 조회
        /// <summary>
        /// 감가상각조정명세서(갑,을) 조회
        ///  [회사코드 101, 회계년도 2015]
        ///  [회사코드 123, 회계년도 2017]
        ///  [회사코드 333, 회계년도 2019]
        /// </summary>

        public static DataTable Get_특례미상각자산감가상각조정명세서_유형고정_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // The schema is built before any fetch, so even the early return hands back a table
            // that has every column and no rows.
            DataTable _rtn = new DataTable();

            _rtn.Columns.Add("CD_ACCTIT", typeof(string));  /*계정코드*/
            _rtn.Columns.Add("NM_ACCTIT", typeof(string));  /*계정명*/
            _rtn.Columns.Add("CD_FIXAST", typeof(string));  /*고정자산코드*/
            _rtn.Columns.Add("CD_BIZTYP", typeof(string));  /*등록구분코드*/
            _rtn.Columns.Add("TY_CONTS", typeof(string));   /*내용년수*/
            _rtn.Columns.Add("DA_ACQUIRE", typeof(string)); /*취득일자*/
            _rtn.Columns.Add("MN_BASE", typeof(decimal));   /*기초금액*/
            _rtn.Columns.Add("MN_NEW", typeof(decimal));    /*당기취득액*/

            // Receives the sum of MN_DEPSUM over sub-rows whose TY_LOG is "1"; the TY_LOG2 column
            // below does the same for "2".
            _rtn.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));

            _rtn.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));

            _rtn.Columns.Add("MN_FTDEPSUM", typeof(decimal));
            _rtn.Columns.Add("MN_CODEPRE", typeof(decimal));/*전기상각부인액*/
            _rtn.Columns.Add("MN_SPDEPRE", typeof(decimal));/*특별상각액*/
            _rtn.Columns.Add("MN_FTSPEND", typeof(decimal));
            _rtn.Columns.Add("MN_ATONCE", typeof(decimal));/*즉시상각적용액*/

            _rtn.Columns.Add("MN_MINIMUM", typeof(decimal));/*상각범위액*/
            _rtn.Columns.Add("MN_CTDEPRE2", typeof(decimal));/*시인부족액(B)*/
            _rtn.Columns.Add("MN_CTDEPSUM", typeof(decimal));/*차감계(A-(B-C))*/

            _rtn.Columns.Add("NM_FIXAST", typeof(string));
            _rtn.Columns.Add("RT_DEPRE", typeof(decimal));/*상각율*/
            _rtn.Columns.Add("MN_FTSUM1", typeof(decimal));
            // MN_FTSUM2 is a string column here while MN_FTSUM1 is decimal. A value copied into a
            // decimal column is converted on assignment, and one that cannot be converted raises
            // an exception.
            _rtn.Columns.Add("MN_FTSUM2", typeof(string));
            _rtn.Columns.Add("CALRT_DEPRE", typeof(string));/*내용년수 보완됨.*/
            _rtn.Columns.Add("MN_CTDEPRE1", typeof(decimal));/*과소계상액*/
            _rtn.Columns.Add("MN_SALEDROP", typeof(decimal));
            _rtn.Columns.Add("MN_DISUSE", typeof(decimal));
            _rtn.Columns.Add("NM_BIZTYP", typeof(string));

            // The asset rows returned here must carry every column read below, such as DA_TRAN,
            // DA_DISUSE, YN_SCASE, TY_DEPRECAL, KEY_FIXAST and the amounts, because the DataRow
            // indexer throws ArgumentException for an unknown column name.
            DataTable dt_assetAll = CORS_Service.Get_AssetAll(restClient, cno, Params);	//기초데이타
            // Only a null asset table stops the method here, and the table returned is the empty
            // schema built above.
            if (dt_assetAll == null)
            {
                return _rtn;
            }
            // Fetched once per call and then searched once for each asset that passes the filter.
            DataTable dt_assetSubAll = CORS_Service.Get_AssetSubAll(restClient, cno, Params);
            // Unlike the two fetches around it, Get_AcctDT receives no client, only cno and
            // Params.
            DataTable dt_acctDT = CORS_Service.Get_AcctDT(cno, Params);
            for (int i = 0; i < dt_assetAll.Rows.Count; i++)
            {
                // Only assets with no transfer date and no disposal date, the special-case flag
                // YN_SCASE equal to 1, an account code from 20200 to 23099 by IsBetween, and TY_DEPRECAL
                // equal to 1 are kept. The two transferred-asset methods below differ here only in
                // requiring a transfer date and in the TY_DEPRECAL value.
                if (dt_assetAll.Rows[i]["DA_TRAN"].ToString().Length == 0 && dt_assetAll.Rows[i]["DA_DISUSE"].ToString().Length == 0 &&
                    ConvertInt(dt_assetAll.Rows[i]["YN_SCASE"]) == 1 && IsBetween(ConvertInt(dt_assetAll.Rows[i]["CD_ACCTIT"]), 20200, 23099)
                    && ConvertInt(dt_assetAll.Rows[i]["TY_DEPRECAL"]) == 1)
                {
                    // NewRow gives a row with this table's columns, all DBNull, which is not part
                    // of the table until Rows.Add at the end of this block. Any column that is
                    // never assigned stays DBNull.
                    DataRow _row = _rtn.NewRow();

                    _row["CD_ACCTIT"] = dt_assetAll.Rows[i]["CD_ACCTIT"];	//계정코드

                    // The account name is filled only when exactly one row of dt_acctDT matches;
                    // no match or several matches leave NM_ACCTIT as DBNull. DataTable.Select
                    // returns an empty array, not null, when nothing matches.
                    DataRow[] rows_acctDT = dt_acctDT.Select(string.Format("CD_ACCTIT = '{0}'", _row["CD_ACCTIT"].ToString()));
                    if (rows_acctDT != null && rows_acctDT.Length == 1)
                    {
                        _row["NM_ACCTIT"] = rows_acctDT[0]["NM_ACCTIT"];	//계정명
                    }

                    int j = 0;
                    // TryParse accepts surrounding spaces and a sign, so " 42" becomes "000042".
                    // The 000000 format pads to at least six digits but never cuts, so "1234567"
                    // stays "1234567".
                    string sChkNull = dt_assetAll.Rows[i]["CD_FIXAST"].ToString();
                    if (Int32.TryParse(sChkNull, out j) == true)
                    {
                        _row["CD_FIXAST"] = string.Format("{0:000000}", j);	//고정자산코드
                    }
                    else
                    {
                        // A code that is not a whole number within Int32 range, such as one with
                        // letters, or an empty one from DBNull, is copied unchanged.
                        _row["CD_FIXAST"] = dt_assetAll.Rows[i]["CD_FIXAST"];	//고정자산코드
                    }

                    _row["CD_BIZTYP"] = dt_assetAll.Rows[i]["CD_BIZTYP"];	//등록구분코드
                    // NM_BIZTYP takes the CD_BIZTYP_V column of the same asset row rather than
                    // coming from a lookup.
                    _row["NM_BIZTYP"] = dt_assetAll.Rows[i]["CD_BIZTYP_V"];	//등록구분명

                    // CNT_SCASEY replaces TY_CONTS only when the trimmed YN_SCASE_V equals "여" and
                    // CNT_SCASEY is neither "0" nor empty. DBNull gives an empty string here, so a
                    // missing count falls to the else branch. For example, "여 " with "5" gives
                    // TY_CONTS "5" and CALRT_DEPRE "1", while "여" with "0" keeps TY_CONTS and
                    // gives "0".
                    if (dt_assetAll.Rows[i]["YN_SCASE_V"].ToString().Trim() == "여" && dt_assetAll.Rows[i]["CNT_SCASEY"].ToString() != "0" && dt_assetAll.Rows[i]["CNT_SCASEY"].ToString() != string.Empty)
                    {
                        _row["TY_CONTS"] = dt_assetAll.Rows[i]["CNT_SCASEY"];
                        // CALRT_DEPRE records which life was used: "1" for the special-case count
                        // and "0" for the regular TY_CONTS.
                        _row["CALRT_DEPRE"] = "1";
                    }
                    else
                    {
                        _row["TY_CONTS"] = dt_assetAll.Rows[i]["TY_CONTS"];	//내용년수
                        _row["CALRT_DEPRE"] = "0";
                    }

                    // DA_ACQUIRE is a string column, so the acquisition date is stored as text
                    // after conversion on assignment.
                    _row["DA_ACQUIRE"] = dt_assetAll.Rows[i]["DA_ACQUIRE"];	//취득일자
                    _row["MN_BASE"] = dt_assetAll.Rows[i]["MN_BASE"];	//기초금액
                    _row["MN_NEW"] = dt_assetAll.Rows[i]["MN_NEW"];	//당기취득액

                    // Sub-rows are matched by KEY_FIXAST rather than by the padded CD_FIXAST, so
                    // the padding above has no effect on this lookup.
                    DataRow[] rows_assetSub = dt_assetSubAll.Select(string.Format("KEY_FIXAST = '{0}'", dt_assetAll.Rows[i]["KEY_FIXAST"].ToString()));
                    if (rows_assetSub != null)
                    {
                        for (int k = 0; k < rows_assetSub.Length; k++)
                        {
                            // Sub-rows whose TY_LOG is neither "1" nor "2" are ignored, and when
                            // no sub-row matches, both sum columns stay DBNull. Each match adds
                            // onto the current cell through ConvertDecimal, so sub-rows "1"/100,
                            // "2"/30 and "1"/50 add 100 and then 50 onto TY_LOG1_MN_DEPSUM and add
                            // 30 onto TY_LOG2_MN_DEPSUM.
                            if (rows_assetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                _row["TY_LOG1_MN_DEPSUM"] = ConvertDecimal(_row["TY_LOG1_MN_DEPSUM"]) + ConvertDecimal(rows_assetSub[k]["MN_DEPSUM"]);
                            }
                            else if (rows_assetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                _row["TY_LOG2_MN_DEPSUM"] = ConvertDecimal(_row["TY_LOG2_MN_DEPSUM"]) + ConvertDecimal(rows_assetSub[k]["MN_DEPSUM"]);
                            }
                        }
                    }
                    // The remaining amounts and rates are copied as stored, with no recalculation,
                    // and each is converted to its column's type on assignment.
                    _row["MN_SALEDROP"] = dt_assetAll.Rows[i]["MN_SALEDROP"];
                    _row["MN_DISUSE"] = dt_assetAll.Rows[i]["MN_DISUSE"];
                    _row["MN_FTSUM1"] = dt_assetAll.Rows[i]["MN_FTSUM1"];
                    _row["RT_DEPRE"] = dt_assetAll.Rows[i]["RT_DEPRE"];
                    _row["NM_FIXAST"] = dt_assetAll.Rows[i]["NM_FIXAST"];
                    _row["MN_FTDEPSUM"] = dt_assetAll.Rows[i]["MN_FTDEPSUM"];
                    _row["MN_CODEPRE"] = dt_assetAll.Rows[i]["MN_CODEPRE"];
                    _row["MN_SPDEPRE"] = dt_assetAll.Rows[i]["MN_SPDEPRE"];
                    _row["MN_FTSPEND"] = dt_assetAll.Rows[i]["MN_FTSPEND"];
                    _row["MN_ATONCE"] = dt_assetAll.Rows[i]["MN_ATONCE"];
                    _row["MN_MINIMUM"] = dt_assetAll.Rows[i]["MN_MINIMUM"];
                    _row["MN_CTDEPRE2"] = dt_assetAll.Rows[i]["MN_CTDEPRE2"];
                    _row["MN_CTDEPSUM"] = dt_assetAll.Rows[i]["MN_CTDEPSUM"];
                    _row["MN_FTSUM2"] = dt_assetAll.Rows[i]["MN_FTSUM2"];
                    _row["MN_CTDEPRE1"] = dt_assetAll.Rows[i]["MN_CTDEPRE1"];
                    // Kept rows stay in the order of dt_assetAll, since the loop only skips rows
                    // and never reorders them.
                    _rtn.Rows.Add(_row);
                }
            }
            return _rtn;
        }

        /// <summary>
        /// 감가상각조정명세서(갑,을) 조회
        ///  [회사코드 101, 회계년도 2015]
        ///  [회사코드 123, 회계년도 2017]
        ///  [회사코드 333, 회계년도 2019]
        /// </summary>
        public static DataTable Get_특례양도자산감가상각조정명세서_유형고정_정률법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Same build as the previous method, but with DA_TRAN and RT_SPDEPRE columns added and
            // the sub-row sums taken from MN_LOG instead of MN_DEPSUM. It has no MN_FTDEPSUM,
            // MN_FTSPEND, MN_SALEDROP or MN_DISUSE columns.
            DataTable _rtn = new DataTable();

            _rtn.Columns.Add("CD_ACCTIT", typeof(string));  /*계정코드*/
            _rtn.Columns.Add("NM_ACCTIT", typeof(string));  /*계정명*/
            _rtn.Columns.Add("CD_FIXAST", typeof(string));  /*고정자산코드*/
            _rtn.Columns.Add("CD_BIZTYP", typeof(string));  /*등록구분코드*/
            _rtn.Columns.Add("TY_CONTS", typeof(string));   /*내용년수*/
            _rtn.Columns.Add("DA_ACQUIRE", typeof(string)); /*취득일자*/
            _rtn.Columns.Add("DA_TRAN", typeof(string));    /*양도일자*/
            _rtn.Columns.Add("MN_BASE", typeof(decimal));   /*기초금액*/
            _rtn.Columns.Add("MN_NEW", typeof(decimal));    /*당기취득액*/

            _rtn.Columns.Add("TY_LOG1_MN_LOG", typeof(decimal));
            _rtn.Columns.Add("TY_LOG2_MN_LOG", typeof(decimal));

            _rtn.Columns.Add("MN_CODEPRE", typeof(decimal));/*전기상각부인액*/
            _rtn.Columns.Add("MN_SPDEPRE", typeof(decimal));/*특별상각액*/
            _rtn.Columns.Add("MN_ATONCE", typeof(decimal));/*즉시상각적용액*/
            // MN_FTSUM2 is decimal in this table, unlike the string column of that name in the
            // other two methods, so a non-numeric source value raises an exception here but not
            // there.
            _rtn.Columns.Add("MN_FTSUM2", typeof(decimal));/*회사계상액*/
            _rtn.Columns.Add("MN_FTSUM1", typeof(decimal));/*상각범위액*/
            _rtn.Columns.Add("RT_DEPRE", typeof(decimal));/*상각율*/
            _rtn.Columns.Add("RT_SPDEPRE", typeof(decimal));/*특례상각율*/
            _rtn.Columns.Add("MN_MINIMUM", typeof(decimal));/*상각범위액*/
            _rtn.Columns.Add("MN_CTDEPRE2", typeof(decimal));/*시인부족액(B)*/
            _rtn.Columns.Add("MN_CTDEPSUM", typeof(decimal));/*차감계(A-(B-C))*/

            _rtn.Columns.Add("NM_FIXAST", typeof(string));
            _rtn.Columns.Add("CALRT_DEPRE", typeof(string));/*내용년수 보완됨.*/
            _rtn.Columns.Add("MN_CTDEPRE1", typeof(decimal));/*과소계상액*/
            _rtn.Columns.Add("NM_BIZTYP", typeof(string));

            DataTable dt_assetAll = CORS_Service.Get_AssetAll(restClient, cno, Params);
            if (dt_assetAll == null)
            {
                return _rtn;
            }
            DataTable dt_assetSubAll = CORS_Service.Get_AssetSubAll(restClient, cno, Params);
            DataTable dt_acctDT = CORS_Service.Get_AcctDT(cno, Params);
            for (int i = 0; i < dt_assetAll.Rows.Count; i++)
            {
                // Keeps rows with a non-empty DA_TRAN, YN_SCASE 1, an account code passing
                // IsBetween 20200 to 23099, and TY_DEPRECAL 0. DA_DISUSE is not examined, so a
                // transferred asset with a disposal date is still kept.
                if (dt_assetAll.Rows[i]["DA_TRAN"].ToString().Length > 0 &&
                    ConvertInt(dt_assetAll.Rows[i]["YN_SCASE"]) == 1 && IsBetween(ConvertInt(dt_assetAll.Rows[i]["CD_ACCTIT"]), 20200, 23099)
                    && ConvertInt(dt_assetAll.Rows[i]["TY_DEPRECAL"]) == 0)
                {
                    DataRow _row = _rtn.NewRow();

                    _row["CD_ACCTIT"] = dt_assetAll.Rows[i]["CD_ACCTIT"];	//계정코드

                    // The account name is set only when there is a single exact match, as in the
                    // first method.
                    DataRow[] rows_acctDT = dt_acctDT.Select(string.Format("CD_ACCTIT = '{0}'", _row["CD_ACCTIT"].ToString()));
                    if (rows_acctDT != null && rows_acctDT.Length == 1)
                    {
                        _row["NM_ACCTIT"] = rows_acctDT[0]["NM_ACCTIT"];	//계정명
                    }

                    int j = 0;
                    string sChkNull = dt_assetAll.Rows[i]["CD_FIXAST"].ToString();
                    // Uses the same six-digit padding as above, so 7 becomes "000007".
                    if (Int32.TryParse(sChkNull, out j) == true)
                    {
                        _row["CD_FIXAST"] = string.Format("{0:000000}", j);	//고정자산코드
                    }
                    else
                    {
                        _row["CD_FIXAST"] = dt_assetAll.Rows[i]["CD_FIXAST"];	//고정자산코드
                    }
                    _row["CD_BIZTYP"] = dt_assetAll.Rows[i]["CD_BIZTYP"];	//등록구분코드
                    _row["NM_BIZTYP"] = dt_assetAll.Rows[i]["CD_BIZTYP_V"];	//등록구분명

                    // Uses the same life substitution rule, with CALRT_DEPRE set to "1" when
                    // CNT_SCASEY is used.
                    if (dt_assetAll.Rows[i]["YN_SCASE_V"].ToString().Trim() == "여" && dt_assetAll.Rows[i]["CNT_SCASEY"].ToString() != "0" && dt_assetAll.Rows[i]["CNT_SCASEY"].ToString() != string.Empty)
                    {
                        _row["TY_CONTS"] = dt_assetAll.Rows[i]["CNT_SCASEY"];
                        _row["CALRT_DEPRE"] = "1";
                    }
                    else
                    {
                        _row["TY_CONTS"] = dt_assetAll.Rows[i]["TY_CONTS"];	//내용년수
                        _row["CALRT_DEPRE"] = "0";
                    }
                    _row["DA_ACQUIRE"] = dt_assetAll.Rows[i]["DA_ACQUIRE"];	//취득일자
                    // DA_TRAN is a string column, so the transfer date is converted to text on
                    // assignment.
                    _row["DA_TRAN"] = dt_assetAll.Rows[i]["DA_TRAN"];	//양도일자
                    _row["MN_BASE"] = dt_assetAll.Rows[i]["MN_BASE"];	//기초금액
                    _row["MN_NEW"] = dt_assetAll.Rows[i]["MN_NEW"];	//당기취득액

                    // Sums MN_LOG rather than MN_DEPSUM for TY_LOG "1" and "2". Other TY_LOG
                    // values are skipped, and when nothing matches, both cells stay DBNull.
                    DataRow[] rows_assetSub = dt_assetSubAll.Select(string.Format("KEY_FIXAST = '{0}'", dt_assetAll.Rows[i]["KEY_FIXAST"].ToString()));
                    if (rows_assetSub != null)
                    {
                        for (int k = 0; k < rows_assetSub.Length; k++)
                        {
                            if (rows_assetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                _row["TY_LOG1_MN_LOG"] = ConvertDecimal(_row["TY_LOG1_MN_LOG"]) + ConvertDecimal(rows_assetSub[k]["MN_LOG"]);
                            }
                            else if (rows_assetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                _row["TY_LOG2_MN_LOG"] = ConvertDecimal(_row["TY_LOG2_MN_LOG"]) + ConvertDecimal(rows_assetSub[k]["MN_LOG"]);
                            }
                        }
                    }

                    // Only this schema's columns are copied, so source columns with no counterpart
                    // here, such as MN_FTDEPSUM, are dropped.
                    _row["NM_FIXAST"] = dt_assetAll.Rows[i]["NM_FIXAST"];
                    _row["MN_CODEPRE"] = dt_assetAll.Rows[i]["MN_CODEPRE"];
                    _row["MN_SPDEPRE"] = dt_assetAll.Rows[i]["MN_SPDEPRE"];
                    _row["MN_ATONCE"] = dt_assetAll.Rows[i]["MN_ATONCE"];
                    _row["MN_FTSUM2"] = dt_assetAll.Rows[i]["MN_FTSUM2"];
                    _row["MN_FTSUM1"] = dt_assetAll.Rows[i]["MN_FTSUM1"];
                    _row["RT_DEPRE"] = dt_assetAll.Rows[i]["RT_DEPRE"];
                    // RT_SPDEPRE is copied only by this method.
                    _row["RT_SPDEPRE"] = dt_assetAll.Rows[i]["RT_SPDEPRE"];
                    _row["MN_MINIMUM"] = dt_assetAll.Rows[i]["MN_MINIMUM"];
                    _row["MN_CTDEPRE2"] = dt_assetAll.Rows[i]["MN_CTDEPRE2"];
                    _row["MN_CTDEPSUM"] = dt_assetAll.Rows[i]["MN_CTDEPSUM"];
                    _row["MN_CTDEPRE1"] = dt_assetAll.Rows[i]["MN_CTDEPRE1"];
                    _rtn.Rows.Add(_row);
                }
            }
            return _rtn;
        }

        /// <summary>
        /// 감가상각조정명세서(갑,을) 조회
        ///  [회사코드 101, 회계년도 2015]
        ///  [회사코드 123, 회계년도 2017]
        ///  [회사코드 333, 회계년도 2019]
        /// </summary>

        public static DataTable Get_특례양도자산감가상각조정명세서_유형고정_정액법(this ICustomRestClientCORS restClient, string cno, Dictionary<string, object> Params)
        {
            // Uses the same schema as the first method with DA_TRAN added after DA_ACQUIRE, and
            // the copy steps also match the first method apart from the transfer date.
            DataTable _rtn = new DataTable();

            _rtn.Columns.Add("CD_ACCTIT", typeof(string));  /*계정코드*/
            _rtn.Columns.Add("NM_ACCTIT", typeof(string));  /*계정명*/
            _rtn.Columns.Add("CD_FIXAST", typeof(string));  /*고정자산코드*/
            _rtn.Columns.Add("CD_BIZTYP", typeof(string));  /*등록구분코드*/
            _rtn.Columns.Add("TY_CONTS", typeof(string));   /*내용년수*/
            _rtn.Columns.Add("DA_ACQUIRE", typeof(string)); /*취득일자*/
            _rtn.Columns.Add("DA_TRAN", typeof(string));    /*양도일자*/
            _rtn.Columns.Add("MN_BASE", typeof(decimal));   /*기초금액*/
            _rtn.Columns.Add("MN_NEW", typeof(decimal));    /*당기취득액*/

            _rtn.Columns.Add("TY_LOG1_MN_DEPSUM", typeof(decimal));

            _rtn.Columns.Add("TY_LOG2_MN_DEPSUM", typeof(decimal));

            _rtn.Columns.Add("MN_FTDEPSUM", typeof(decimal));
            _rtn.Columns.Add("MN_CODEPRE", typeof(decimal));/*전기상각부인액*/
            _rtn.Columns.Add("MN_SPDEPRE", typeof(decimal));/*특별상각액*/
            _rtn.Columns.Add("MN_FTSPEND", typeof(decimal));
            _rtn.Columns.Add("MN_ATONCE", typeof(decimal));/*즉시상각적용액*/

            _rtn.Columns.Add("MN_MINIMUM", typeof(decimal));/*상각범위액*/
            _rtn.Columns.Add("MN_CTDEPRE2", typeof(decimal));/*시인부족액(B)*/
            _rtn.Columns.Add("MN_CTDEPSUM", typeof(decimal));/*차감계(A-(B-C))*/

            _rtn.Columns.Add("NM_FIXAST", typeof(string));
            _rtn.Columns.Add("RT_DEPRE", typeof(decimal));/*상각율*/
            _rtn.Columns.Add("MN_FTSUM1", typeof(decimal));
            _rtn.Columns.Add("MN_FTSUM2", typeof(string));
            _rtn.Columns.Add("CALRT_DEPRE", typeof(string));/*내용년수 보완됨.*/
            _rtn.Columns.Add("MN_CTDEPRE1", typeof(decimal));/*과소계상액*/
            _rtn.Columns.Add("MN_SALEDROP", typeof(decimal));
            _rtn.Columns.Add("MN_DISUSE", typeof(decimal));
            _rtn.Columns.Add("NM_BIZTYP", typeof(string));

            // A null asset table returns the empty schema, and the other two tables are fetched
            // only after this check.
            DataTable dt_assetAll = CORS_Service.Get_AssetAll(restClient, cno, Params);
            if (dt_assetAll == null)
            {
                return _rtn;
            }
            DataTable dt_assetSubAll = CORS_Service.Get_AssetSubAll(restClient, cno, Params);
            DataTable dt_acctDT = CORS_Service.Get_AcctDT(cno, Params);
            for (int i = 0; i < dt_assetAll.Rows.Count; i++)
            {
                // This filter differs from the previous method's only in requiring TY_DEPRECAL 1.
                // Like it, it does not check DA_DISUSE.
                if (dt_assetAll.Rows[i]["DA_TRAN"].ToString().Length > 0 &&
                    ConvertInt(dt_assetAll.Rows[i]["YN_SCASE"]) == 1 && IsBetween(ConvertInt(dt_assetAll.Rows[i]["CD_ACCTIT"]), 20200, 23099)
                    && ConvertInt(dt_assetAll.Rows[i]["TY_DEPRECAL"]) == 1)
                {
                    DataRow _row = _rtn.NewRow();

                    _row["CD_ACCTIT"] = dt_assetAll.Rows[i]["CD_ACCTIT"];	//계정코드

                    DataRow[] rows_acctDT = dt_acctDT.Select(string.Format("CD_ACCTIT = '{0}'", _row["CD_ACCTIT"].ToString()));
                    if (rows_acctDT != null && rows_acctDT.Length == 1)
                    {
                        _row["NM_ACCTIT"] = rows_acctDT[0]["NM_ACCTIT"];	//계정명
                    }

                    int j = 0;
                    // A numeric asset code is padded, for example 105 to "000105", and any other
                    // text is copied as is.
                    string sChkNull = dt_assetAll.Rows[i]["CD_FIXAST"].ToString();
                    if (Int32.TryParse(sChkNull, out j) == true)
                    {
                        _row["CD_FIXAST"] = string.Format("{0:000000}", j);	//고정자산코드
                    }
                    else
                    {
                        _row["CD_FIXAST"] = dt_assetAll.Rows[i]["CD_FIXAST"];	//고정자산코드
                    }

                    _row["CD_BIZTYP"] = dt_assetAll.Rows[i]["CD_BIZTYP"];	//등록구분코드
                    _row["NM_BIZTYP"] = dt_assetAll.Rows[i]["CD_BIZTYP_V"];	//등록구분명

                    if (dt_assetAll.Rows[i]["YN_SCASE_V"].ToString().Trim() == "여" && dt_assetAll.Rows[i]["CNT_SCASEY"].ToString() != "0" && dt_assetAll.Rows[i]["CNT_SCASEY"].ToString() != string.Empty)
                    {
                        // As in the other methods, CNT_SCASEY is used only for "여" with a count
                        // other than "0" or empty, and CALRT_DEPRE then reads "1".
                        _row["TY_CONTS"] = dt_assetAll.Rows[i]["CNT_SCASEY"];
                        _row["CALRT_DEPRE"] = "1";
                    }
                    else
                    {
                        _row["TY_CONTS"] = dt_assetAll.Rows[i]["TY_CONTS"];	//내용년수
                        _row["CALRT_DEPRE"] = "0";
                    }
                    _row["DA_ACQUIRE"] = dt_assetAll.Rows[i]["DA_ACQUIRE"];	//취득일자
                    // The transfer date goes into the string DA_TRAN column, which the first
                    // method's table does not have.
                    _row["DA_TRAN"] = dt_assetAll.Rows[i]["DA_TRAN"];	//양도일자
                    _row["MN_BASE"] = dt_assetAll.Rows[i]["MN_BASE"];	//기초금액
                    _row["MN_NEW"] = dt_assetAll.Rows[i]["MN_NEW"];	//당기취득액

                    // Sums MN_DEPSUM per TY_LOG like the first method, not MN_LOG like the second.
                    DataRow[] rows_assetSub = dt_assetSubAll.Select(string.Format("KEY_FIXAST = '{0}'", dt_assetAll.Rows[i]["KEY_FIXAST"].ToString()));
                    if (rows_assetSub != null)
                    {
                        for (int k = 0; k < rows_assetSub.Length; k++)
                        {
                            if (rows_assetSub[k]["TY_LOG"].ToString() == "1")
                            {
                                _row["TY_LOG1_MN_DEPSUM"] = ConvertDecimal(_row["TY_LOG1_MN_DEPSUM"]) + ConvertDecimal(rows_assetSub[k]["MN_DEPSUM"]);
                            }
                            else if (rows_assetSub[k]["TY_LOG"].ToString() == "2")
                            {
                                _row["TY_LOG2_MN_DEPSUM"] = ConvertDecimal(_row["TY_LOG2_MN_DEPSUM"]) + ConvertDecimal(rows_assetSub[k]["MN_DEPSUM"]);
                            }
                        }
                    }
                    // Copies the same amounts as the first method, and MN_FTSUM2 again goes into a
                    // string column here.
                    _row["MN_SALEDROP"] = dt_assetAll.Rows[i]["MN_SALEDROP"];
                    _row["MN_DISUSE"] = dt_assetAll.Rows[i]["MN_DISUSE"];
                    _row["MN_FTSUM1"] = dt_assetAll.Rows[i]["MN_FTSUM1"];
                    _row["RT_DEPRE"] = dt_assetAll.Rows[i]["RT_DEPRE"];
                    _row["NM_FIXAST"] = dt_assetAll.Rows[i]["NM_FIXAST"];
                    _row["MN_FTDEPSUM"] = dt_assetAll.Rows[i]["MN_FTDEPSUM"];
                    _row["MN_CODEPRE"] = dt_assetAll.Rows[i]["MN_CODEPRE"];
                    _row["MN_SPDEPRE"] = dt_assetAll.Rows[i]["MN_SPDEPRE"];
                    _row["MN_FTSPEND"] = dt_assetAll.Rows[i]["MN_FTSPEND"];
                    _row["MN_ATONCE"] = dt_assetAll.Rows[i]["MN_ATONCE"];
                    _row["MN_MINIMUM"] = dt_assetAll.Rows[i]["MN_MINIMUM"];
                    _row["MN_CTDEPRE2"] = dt_assetAll.Rows[i]["MN_CTDEPRE2"];
                    _row["MN_CTDEPSUM"] = dt_assetAll.Rows[i]["MN_CTDEPSUM"];
                    _row["MN_FTSUM2"] = dt_assetAll.Rows[i]["MN_FTSUM2"];
                    _row["MN_CTDEPRE1"] = dt_assetAll.Rows[i]["MN_CTDEPRE1"];
                    _rtn.Rows.Add(_row);
                }
            }
            return _rtn;
        }
        #endregion
    }
}
