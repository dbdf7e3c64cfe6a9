/*
 * Queries the sciu0106 endpoint several times per call, and every request shares and progressively
 * overwrites one Params dictionary. Both loaders first send method Q02 only to read TY_CRDR from
 * the first returned row. A value of "1" computes balances as MN_BUNGAE_CHA minus MN_BUNGAE_DAE,
 * and any other value computes the reverse. GetSCIU0106 then fetches Q03 rows and adds a per-row
 * balance and a DATA_VIEW label. GetSCIU0106_1 builds an extra row from the Q04 result, walks the
 * Q05 rows to add up running and grouped totals, calls AddSumRow for total rows, and finally
 * inserts the Q04-based row first.
 */
using Zalvinor.Quamevel.Rest.Extension.Base;
using System;
using System.Data;
using System.Collections.Generic;

namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        public static DataTable GetSCIU0106(
            this ICustomRestClientCORS restClient, 
            string dt_from, 
            string dt_to, 
            string dt_accfrom, 
            string dt_accto, 
            string cd_acctit, 
            string gb_semok, 
            int gisu, 
            string cno,
            Dictionary<string, object> Params)
        {

            string resultUrl = "/smarta/cors/sciu0106/";
            // The Q02 request adds only method and cd_acctit to the caller's keys. Its table is
            // used only for TY_CRDR and is then discarded.
            Params["method"] = "Q02";
            Params["cd_acctit"] = cd_acctit;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable _DataTable = null;

            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);

            // strTY_CRDR stays empty when Q02 returns no data or no rows, and in that case no row
            // gets an MN_BUNGAE_RMN value below.
            string strTY_CRDR = "";
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                if (_DataTable != null)
                {
                    if (_DataTable.Rows.Count > 0)
                    {
                        strTY_CRDR = _DataTable.Rows[0]["TY_CRDR"].ToString();
                    }
                }
            }

            // Q03 reuses the same dictionary, so method is switched and every filter is written
            // only after the Q02 call has finished.
            Params["method"] = "Q03";
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctit"] = cd_acctit;
            Params["gb_semok"] = gb_semok;
            Params["gisu"] = gisu;

            // Reset here so that a missing Q03 result returns null rather than the Q02 table.
            _DataTable = null;
            _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                _result.resultData = _DataTable;
                if (_DataTable != null)
                {
                    DataColumn _dataColumn = new DataColumn("MN_BUNGAE_RMN", Type.GetType("System.Decimal"));
                    _DataTable.Columns.Add(_dataColumn);
                    _DataTable.Columns.Add("DATA_VIEW");
                    _DataTable.Columns.Add("NM_LINECOLOR");

                    // These hold only the current row's values. Each is reassigned before use, so
                    // nothing builds up across rows.
                    long lngChamgoBalance = 0;
                    long lngChaBalance = 0;
                    long lngDaeBalance = 0;

                    for (int i = 0; i < _DataTable.Rows.Count; i++)
                    {
                        DataRow _row = _DataTable.Rows[i];

                        // A row gets a balance only when TY_CRDR is known and all three amount
                        // columns are non-null. Other rows keep DBNull in MN_BUNGAE_RMN.
                        if (!string.IsNullOrEmpty(strTY_CRDR) && _row["MN_BUNGAE_CHA"] != DBNull.Value && _row["MN_BUNGAE_DAE"] != DBNull.Value && _row["MN_TR_REMAIN"] != DBNull.Value)
                        {
                            if (_row["MN_BUNGAE_CHA"] != DBNull.Value)
                                lngChaBalance = Convert.ToInt64(_row["MN_BUNGAE_CHA"]);

                            if (_row["MN_BUNGAE_DAE"] != DBNull.Value)
                                lngDaeBalance = Convert.ToInt64(_row["MN_BUNGAE_DAE"]);

                            if (_row["MN_TR_REMAIN"] != DBNull.Value)
                                lngChamgoBalance = Convert.ToInt64(_row["MN_TR_REMAIN"]);

                            // Example: CHA 500, DAE 200 and TR_REMAIN 1000 give 1300 when TY_CRDR
                            // is "1", and 200 - 500 + 1000 = 700 otherwise.
                            if (strTY_CRDR == "1")
                            {
                                _row["MN_BUNGAE_RMN"] = (lngChaBalance - lngDaeBalance + lngChamgoBalance);
                            }
                            else
                            {
                                _row["MN_BUNGAE_RMN"] = (lngDaeBalance - lngChaBalance + lngChamgoBalance);
                            }
                        }

                        if (_row["CD_TRADE"] != DBNull.Value)
                        {
                            // The all-zero trade code has its name replaced before the label is
                            // built, so the label shows the substituted name.
                            if (_row["CD_TRADE"].ToString() == "0000000000")
                            {
                                _row["NM_TRADE"] = "미등록거래처";
                            }
                            // Example: CD_TRADE 0000012345, NM_TRADE ABC and NO_BIZ 1234567890
                            // give "[0000012345] ABC (1234567890)". A DBNull NO_BIZ prints as
                            // empty parentheses, and rows with a DBNull CD_TRADE get no label.
                            _row["DATA_VIEW"] = "[" + _row["CD_TRADE"].ToString() + "] " + _row["NM_TRADE"] + " (" + _row["NO_BIZ"].ToString() + ")";
                        }
                    }

                }
            }

            return _DataTable;
        }

        public static DataTable GetSCIU0106_1(this ICustomRestClientCORS restClient, string dt_from, string dt_to, string dt_accfrom, string dt_accto, string cd_acctit, string gb_semok, string from_trade, string to_trade, int gisu, string cno, Dictionary<string, object> Params)
        {
            
            string resultUrl = "/smarta/cors/sciu0106/";

            // As in GetSCIU0106, Q02 is sent first and only the first row's TY_CRDR is kept.
            Params["method"] = "Q02";
            Params["cd_acctit"] = cd_acctit;

            string funcName = System.Reflection.MethodBase.GetCurrentMethod().Name;
            DataTable _DataTable = null;

            var _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);

            string strTY_CRDR = "";
            if (_result.resultData != null)
            {
                _DataTable = _result.resultData.ToString().ParseJsonToDataTable();
                if (_DataTable != null)
                {
                    if (_DataTable.Rows.Count > 0)
                    {
                        strTY_CRDR = _DataTable.Rows[0]["TY_CRDR"].ToString();
                    }
                }
            }



            // Q04 and then Q05 are sent with the same filters. Only method changes between them,
            // so every key written here also reaches the Q05 request.
            Params["method"] = "Q04";
            Params["cd_acctit"] = cd_acctit;
            Params["dt_from"] = dt_from;
            Params["dt_to"] = dt_to;
            Params["dt_accfrom"] = dt_accfrom;
            Params["dt_accto"] = dt_accto;
            Params["cd_acctit"] = cd_acctit;
            Params["gb_semok"] = gb_semok;
            // Trade codes are left-padded with zeros to ten characters, so "123" is sent as
            // "0000000123", and longer codes pass unchanged.
            Params["from_trade"] = from_trade.PadLeft(10, '0');
            Params["to_trade"] = to_trade.PadLeft(10, '0');
            Params["gisu"] = gisu;

            DataTable _DT2 = null;
            _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DT2 = _result.resultData.ToString().ParseJsonToDataTable();
            }

            Params["method"] = "Q05";

            DataTable _DT3 = null;
            _result = ExtensionMethods_Common.GetCommon(funcName, resultUrl, cno, Params, true, false, false, false, true);
            if (_result.resultData != null)
            {
                _DT3 = _result.resultData.ToString().ParseJsonToDataTable();
                if (_DT3 != null)
                {
                    // lngChaBalance and lngDaeBalance sum the current DA_DATE group and are reset
                    // at each group break. lngChamgoBalance and lngChamgoDaeBalance start from the
                    // Q04 figures and keep adding every detail row without a reset. lngBalance is
                    // the running balance carried through all rows.
                    long lngChaBalance = 0;
                    long lngDaeBalance = 0;
                    long lngChamgoBalance = 0;
                    long lngChamgoDaeBalance = 0;
                    long lngBalance = 0;

                    long lngTmpCha = 0;
                    long lngTmpDae = 0;

                    // strKey holds the first two characters of the current group's DA_DATE and is
                    // null until the first dated row is seen.
                    string strKey = null;
                    string strKey2 = null;

                    DataColumn _columnBongaeBalance = new DataColumn("MN_BUNGAE_RMN", Type.GetType("System.Decimal"));
                    DataColumn _columnMonthBalance = new DataColumn("MN_MONTH_RMN", Type.GetType("System.Decimal"));
                    _DT3.Columns.Add(_columnBongaeBalance);
                    _DT3.Columns.Add(_columnMonthBalance);
                    _DT3.Columns.Add("NM_LINECOLOR");
                    // GRD is set to -1 on the _drMoroe row and to 0 on each dated detail row, and
                    // the Select after the loop counts only the 0 rows.
                    _DT3.Columns.Add("GRD");

                    DataRow _drMoroe = null;
                    if (_DT2 != null && _DT2.Rows.Count > 0)
                    {
                        if (_DT2.Rows[0]["MN_BUNGAE_CHA"] != DBNull.Value && _DT2.Rows[0]["MN_BUNGAE_DAE"] != DBNull.Value)
                        {
                            // The _drMoroe row is built only when Q04 returned a first row whose
                            // two amounts are both non-null and at least one of them is non-zero.
                            if (Convert.ToInt64(_DT2.Rows[0]["MN_BUNGAE_CHA"]) != 0 || Convert.ToInt64(_DT2.Rows[0]["MN_BUNGAE_DAE"]) != 0)
                            {
                                _drMoroe = _DT3.NewRow();
                                lngChamgoBalance = Convert.ToInt64(_DT2.Rows[0]["MN_BUNGAE_CHA"]);
                                lngChamgoDaeBalance = Convert.ToInt64(_DT2.Rows[0]["MN_BUNGAE_DAE"]);

                                // Example with CHA 1000 and DAE 300: TY_CRDR "1" gives lngBalance
                                // 700 in MN_BUNGAE_CHA. Otherwise lngBalance is -700 in
                                // MN_BUNGAE_DAE, and the other column is 0.
                                if (strTY_CRDR == "1")
                                {
                                    lngBalance += lngChamgoBalance;
                                    lngBalance -= lngChamgoDaeBalance;

                                    _drMoroe["MN_BUNGAE_DAE"] = 0;
                                    _drMoroe["MN_BUNGAE_CHA"] = lngBalance;
                                }
                                else
                                {
                                    lngBalance -= lngChamgoBalance;
                                    lngBalance += lngChamgoDaeBalance;

                                    _drMoroe["MN_BUNGAE_DAE"] = lngBalance;
                                    _drMoroe["MN_BUNGAE_CHA"] = 0;
                                }

                                // Equal amounts leave a zero balance, so the row is dropped. The
                                // Q04 figures still seed lngChamgoBalance and lngChamgoDaeBalance.
                                if (lngBalance == 0)
                                {
                                    _drMoroe = null;
                                }
                                else
                                {
                                    _drMoroe["MN_BUNGAE_RMN"] = lngBalance;

                                    _drMoroe["GRD"] = -1;

                                    _drMoroe["CD_DEPT"] = _DT2.Rows[0]["CD_DEPTEMP"].ToString();
                                    _drMoroe["NM_DEPTEMP"] = _DT2.Rows[0]["NM_DEPTEMP"].ToString();

                                    _drMoroe["CD_FIELD"] = _DT2.Rows[0]["CD_FIELD"].ToString();
                                    _drMoroe["NM_FIELD"] = _DT2.Rows[0]["NM_FIELD"].ToString();
                                }
                            }
                        }
                    }

                    int _rowCount = 0;
                    // A while loop with a manual index is used because the break branch calls
                    // AddSumRow at the current index and skips two positions, and Rows.Count is
                    // read again on every pass.
                    while (_rowCount < _DT3.Rows.Count)
                    {
                        DataRow _row = _DT3.Rows[_rowCount];
                        _row["NO_ACCT"] = _row["NO_ACCT"].ToString().PadLeft(5, '0');

                        // A group break happens when a group is open, this row has a DA_DATE, and
                        // its first two characters differ from strKey. For example, 0315 and 0320
                        // share the key 03, while 0401 causes a break.
                        if (!string.IsNullOrEmpty(strKey) && !string.IsNullOrEmpty(_row["DA_DATE"].ToString()) && strKey != _row["DA_DATE"].ToString().Substring(0, 2))
                        {
                            // The first call passes the group sums with 0 at the current index,
                            // and the second passes the cumulative totals with 1 at the next
                            // index.
                            AddSumRow(ref _DT3, lngChaBalance, lngDaeBalance, 0, _rowCount);
                            AddSumRow(ref _DT3, lngChamgoBalance, lngChamgoDaeBalance, 1, _rowCount + 1);

                            lngChaBalance = 0;
                            lngDaeBalance = 0;

                            _rowCount += 2;
                            // Clearing strKey makes the next pass take the else branch and open a
                            // new group.
                            strKey = null;
                        }
                        else
                        {

                            strKey2 = _row["DA_DATE"].ToString();

                            // Rows with an empty DA_DATE only advance the index; they are not
                            // added to any total and get no GRD.
                            if (!string.IsNullOrEmpty(_row["DA_DATE"].ToString()))
                            {

                                strKey = strKey2.Substring(0, 2);

                                lngTmpCha = Convert.ToInt64(_row["MN_BUNGAE_CHA"]);
                                lngTmpDae = Convert.ToInt64(_row["MN_BUNGAE_DAE"]);

                                lngChaBalance += lngTmpCha; //월합 차변 計
                                lngDaeBalance += lngTmpDae; //월합 대변 計

                                if (strTY_CRDR == "1") // 賃借 부호가 차:대일때
                                {
                                    lngBalance += lngTmpCha;
                                    lngBalance -= lngTmpDae;
                                }

                                else
                                {
                                    lngBalance -= lngTmpCha;
                                    lngBalance += lngTmpDae;
                                }

                                // Trace for TY_CRDR "1" after a 700 _drMoroe balance: 0315 with
                                // CHA 100 gives 800, and 0320 with DAE 50 gives 750. Then 0401
                                // triggers a break with group sums of 100 and 50 and cumulative
                                // sums of 1100 and 350.
                                _row["MN_BUNGAE_RMN"] = lngBalance; //분개잔액(累计)
                                _row["GRD"] = 0;

                                // MN_MONTH_RMN is filled on the last row of each exact DA_DATE,
                                // compared as the full string rather than the two-character key.
                                // The table's last row is handled after the loop.
                                if (_rowCount < _DT3.Rows.Count - 1 && _row["DA_DATE"].ToString() != _DT3.Rows[_rowCount + 1]["DA_DATE"].ToString())
                                {
                                    _DT3.Rows[_rowCount]["MN_MONTH_RMN"] = _DT3.Rows[_rowCount]["MN_BUNGAE_RMN"]; //월결잔액을 계산
                                }

                                // These add the same amounts as lngTmpCha and lngTmpDae, but into
                                // totals that are never reset.
                                lngChamgoBalance += Convert.ToInt64(_row["MN_BUNGAE_CHA"]); //월결 차변
                                lngChamgoDaeBalance += Convert.ToInt64(_row["MN_BUNGAE_DAE"]); //월결 대변
                            }

                            _rowCount++;
                        }
                    }

                    // 쿼리에서 계정의 잔액이 없어도 월합계를 보여주므로 Row가 0이면 월합계를 보여주지 않음
                    int rowsCount = _DT3.Select("GRD = " + 0).Length;
                    // When there is at least one detail row, the final group gets its month
                    // balance and has its two total rows appended at the end of the table.
                    if (rowsCount > 0)
                    {
                        _DT3.Rows[_DT3.Rows.Count - 1]["MN_MONTH_RMN"] = _DT3.Rows[_DT3.Rows.Count - 1]["MN_BUNGAE_RMN"]; //마지막 월합계만큼 월결을 구함
                        AddSumRow(ref _DT3, lngChaBalance, lngDaeBalance, 0, _DT3.Rows.Count);
                        AddSumRow(ref _DT3, lngChamgoBalance, lngChamgoDaeBalance, 1, _DT3.Rows.Count);
                    }

                    // The _drMoroe row is inserted only now, so the loop, the GRD count and
                    // AddSumRow never see it, and it ends up as the first row.
                    if (_drMoroe != null)
                    {
                        _DT3.Rows.InsertAt(_drMoroe, 0);
                    }
                }

            }

            // Returns null when Q05 yields no resultData, even if Q04 had data.
            return (_DT3);
        }
    }
}
