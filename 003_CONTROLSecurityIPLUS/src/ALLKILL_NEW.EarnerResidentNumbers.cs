/*
 * Encodes resident-number columns in several personnel and tax tables by selecting rows whose
 * value lacks a crypto provider's header, running them through Security._EncoderSOCIAL and writing
 * the result back. Most of the shown selects keep values at least 13 characters long that do not
 * match a "%header%" LIKE pattern. Each public entry point selects candidate rows, rewrites the
 * column inside the returned DataTable, then issues a positional UPDATE per row on the same
 * workspace connection. The BUEMP and ETEMP paths repeat the work on cloned contexts whose year is
 * shifted by one, gated on DatabaseExt.DB_FULL_PATH returning a non-empty path. Update parameters
 * come from row values by position, so each SELECT's column order must match its UPDATE's
 * placeholder numbers.
 */
namespace CONTROL.SecurityIPLUS
{
    using CONTROL.DatabaseExt;
    using Melralia.Fuzzy.Data.OleDb;
    using Melralia.Interface.Business.DB;
    using Melralia.Interface.Business;
    using System;
    using System.Data;

    public partial class ALLKILL_NEW
    {
        #region FWYM0101 : SOCIAL 유형, 암호화 키
        /// <summary>
        /// Picks one of three SELECT texts by Gubun ("SELECT_1", "SELECT_2" or "SELECT_3"). Any
        /// other value, null included, matches no branch and returns string.Empty. Each text uses
        /// the LIKE pattern as parameter {0}, twice.
        /// </summary>
        private static string FWYM0101_MR_소득공제_TABLE(string Gubun)
        {
            string rtnStr = string.Empty;
            if (Gubun == "SELECT_1")
            {
                // The EXISTS subquery applies the same length and NOT LIKE test to the whole
                // table, so it holds whenever the outer query finds a row and adds no further
                // filter.
                rtnStr = @"
    SELECT YM_INSA, CD_EMP, KEY_FAMILY, NO_SOCIAL 
    FROM FTW_EMPFAM 
    WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
      AND EXISTS(SELECT 1 FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}); ";
            }
            else if (Gubun == "SELECT_2")
            {
                // Same filter shape as SELECT_1, over FTW_YMINCOMRPT keyed by YM_INSA, CD_EMP and
                // KEY_IMCOMRPT.
                rtnStr = @"
    SELECT YM_INSA, CD_EMP, KEY_IMCOMRPT, NO_SOCIAL 
    FROM FTW_YMINCOMRPT 
    WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
      AND EXISTS (SELECT 1 FROM FTW_YMINCOMRPT WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}); ";
            }
            else if (Gubun == "SELECT_3")
            {
                // Returns only SEQ_NO with NO_SOCIAL, so an UPDATE built on this result would key
                // on SEQ_NO alone.
                rtnStr = @"
    SELECT SEQ_NO, NO_SOCIAL 
    FROM TX_TAXDATA_H 
    WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
      AND EXISTS (SELECT 1 FROM TX_TAXDATA_H WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}); ";
            }

            return rtnStr;
        }
        #endregion

        #region BUEMP : 사업소득자
        /// <summary>
        /// Runs the current-year pass first, then a previous-year pass only for business IDs
        /// FWBU0104 and SWBU0104, then a following-year pass regardless of business ID. int.Parse
        /// sits outside any try block, so a non-integer 년도 throws to the caller.
        /// </summary>
        public static void BUEMP_SOCIAL(IWorkspaceContext wcc)
        {
            COMMON_BUEMP_SOCIAL(wcc);

            //주민번호암호화_사업_전년도
            if (wcc.Business.BusinessID == "FWBU0104" || wcc.Business.BusinessID == "SWBU0104")
            {
                // The extra pass runs on a clone carrying the shifted year; for example "20"
                // parses to 20 and the clone gets "19".
                int year = int.Parse(wcc.Connection.년도) - 1;
                IWorkspaceContext wcc1 = wcc.Clone();
                wcc1.Connection.년도 = year.ToString();
                // The path check uses the original context with eYear.BEFOR; an empty string skips
                // the previous-year pass.
                string fPath = DatabaseExt.DB_FULL_PATH(wcc, DatabaseExt.eDB_TYPE.SWCOM, DatabaseExt.eYear.BEFOR);
                if (fPath != "")
                {
                    COMMON_BUEMP_SOCIAL(wcc1);
                }
            }

            //주민번호암호화_사업_후년도
            int year1 = int.Parse(wcc.Connection.년도) + 1;
            // Following-year pass with +1 and eYear.AFTER, e.g. "20" becomes "21"; when both apply
            // it runs after the previous-year pass.
            IWorkspaceContext wcc2 = wcc.Clone();
            wcc2.Connection.년도 = year1.ToString();
            string fPath1 = DatabaseExt.DB_FULL_PATH(wcc, DatabaseExt.eDB_TYPE.SWCOM, DatabaseExt.eYear.AFTER);
            if (fPath1 != "")
            {
                COMMON_BUEMP_SOCIAL(wcc2);
            }
        }

        /// <summary>
        /// Encodes FTW_BUEMP and FTW_BUEMPFAM for the year carried by wcc. Both SELECTs run
        /// together as one collection against SWCLOUD, while the UPDATEs go through wcc.Connection.
        /// </summary>
        private static void COMMON_BUEMP_SOCIAL(IWorkspaceContext wcc)
        {
            // Wrapping the V3 header in % yields a LIKE pattern matching the header anywhere in
            // the value; with NOT LIKE, values that already contain it are not selected.
            string sHeader = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(FWYM0101_MR_사업_TABLE1(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
            qryCol.Add(FWYM0101_MR_사업_TABLE2(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
            // The tables are read back by index in the order the queries were added: Tables[0]
            // from TABLE1, Tables[1] from TABLE2.
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(wcc, Melralia.Interface.Business.DB.DatabaseTypeEnum.SWCLOUD, qryCol);

            // A null result, or any table count other than two, skips all updates without a
            // message.
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                DataTable dtr1 = result.ResultDataSet.Tables[0];
                DataTable dtr2 = result.ResultDataSet.Tables[1];
                try
                {
                    if (dtr1.Rows.Count > 0)
                    {
                        // The table is passed by ref, and the UPDATE reads NO_SOCIAL back from
                        // each row, so whatever the encoder leaves in that column is what gets
                        // written.
                        Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                        string sql = @"
UPDATE FTW_BUEMP
SET NO_SOCIAL = {2}
WHERE YM_INSA = {0} AND CD_BUEMP = {1}; ";
                        try
                        {
                            // All FTW_BUEMP updates share one transaction. A failing row rolls
                            // back every earlier row of this table, and the exception stops here,
                            // so the FTW_BUEMPFAM step still runs.
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr1.Rows)
                            {
                                // Values are taken by column name, so {0}=YM_INSA, {1}=CD_BUEMP
                                // and {2}=NO_SOCIAL no matter how the table's columns are ordered.
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, new object[] { dr["YM_INSA"].ToString(), dr["CD_BUEMP"].ToString(), dr["NO_SOCIAL"].ToString() });
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    if (dtr2.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtr2, "NO_SOCIAL");
                        string sql = @"
UPDATE FTW_BUEMPFAM
SET NO_SOCIAL = {5}
WHERE KEY_BUEMPFAM = {0} AND YM_INSA = {1} AND CD_BUEMP = {2} AND YN_RESIDENT = {3} AND FG_INSERTMD = {4};";
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr2.Rows)
                            {
                                // ItemArray binds by position, so TABLE2's order KEY_BUEMPFAM,
                                // YM_INSA, CD_BUEMP, YN_RESIDENT, FG_INSERTMD, NO_SOCIAL must
                                // match {0} to {5}. Reordering that SELECT would write values into
                                // the wrong places.
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                }
                catch (Exception ex)
                {
                    // Reached for exceptions outside the inner transaction blocks, such as one
                    // from the encoder. The message is shown and the method returns normally.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// The returned column order YM_INSA, CD_BUEMP, NO_SOCIAL is the order the UPDATE
        /// placeholders expect.
        /// </summary>
        private static string FWYM0101_MR_사업_TABLE1()
        {
            return @"
    -- 사업소득자
    SELECT YM_INSA, CD_BUEMP, NO_SOCIAL 
    FROM FTW_BUEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0} ; ";
        }

        /// <summary>
        /// The five key columns come first and NO_SOCIAL last, so NO_SOCIAL lands on placeholder
        /// {5} of the matching UPDATE.
        /// </summary>
        private static string FWYM0101_MR_사업_TABLE2()
        {
            return @"
    -- 사업소득자 부양가족
    SELECT KEY_BUEMPFAM, YM_INSA, CD_BUEMP, YN_RESIDENT, FG_INSERTMD, NO_SOCIAL 
    FROM FTW_BUEMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}; ";
        }

        /// <summary>
        /// Previous-year variant whose pattern is built from the non-V3 CryptProvider.Header, so it
        /// excludes a different header than COMMON_BUEMP_SOCIAL does. It does nothing when
        /// DB_FULL_PATH returns an empty string for eYear.BEFOR.
        /// </summary>
        [System.ComponentModel.Description("SDB사용안함")]
        private static void 주민번호암호화_사업_전년도(IWorkspaceContext wcc)
        {
            //전년도 데이터
            int year = int.Parse(wcc.Connection.년도) - 1;
            IWorkspaceContext wcc1 = wcc.Clone();
            wcc1.Connection.년도 = year.ToString();
            string fPath = DatabaseExt.DB_FULL_PATH(wcc, DatabaseExt.eDB_TYPE.SWCOM, DatabaseExt.eYear.BEFOR);
            if (fPath != "")
            {
                string sHeader = "%" + Melralia.Security.Cryptography.iPlus.CryptProvider.Header + "%";

                DzQueryCollection qryCol = new DzQueryCollection();
                qryCol.Add(FWYM0101_MR_사업_TABLE1(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
                qryCol.Add(FWYM0101_MR_사업_TABLE2(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
                // The SELECTs run through the clone wcc1, so they see the shifted year.
                Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(wcc1, Melralia.Interface.Business.DB.DatabaseTypeEnum.SWCLOUD, qryCol);

                if (result != null &&
                    result.ResultDataSet != null &&
                    result.ResultDataSet.Tables.Count == 2)
                {
                    DataTable dtr1 = result.ResultDataSet.Tables[0];
                    DataTable dtr2 = result.ResultDataSet.Tables[1];
                    try
                    {
                        if (dtr1.Rows.Count > 0)
                        {
                            // Encoding and update are skipped when the result table has a column
                            // named RES. Otherwise the whole table goes to ExecuteBatchNonQuery
                            // together with the statement below.
                            if (!dtr1.Columns.Contains("RES"))
                            {
                                Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                                string sql = @"
                            UPDATE FTW_BUEMP
                            SET NO_SOCIAL = {2}
                            WHERE YM_INSA = {0}
                              AND CD_BUEMP = {1}; ";
                                // The table is handed over as is, so its column order YM_INSA,
                                // CD_BUEMP, NO_SOCIAL has to match {0}, {1}, {2}.
                                DatabaseHelper.ExecuteBatchNonQuery(wcc1.Connection, sql, dtr1);
                            }
                        }

                        if (dtr2.Rows.Count > 0)
                        {
                            if (!dtr2.Columns.Contains("RES"))
                            {
                                // Same RES check for the dependants table, whose six columns line
                                // up with {0} to {5}.
                                Security._EncoderSOCIAL(ref dtr2, "NO_SOCIAL");
                                string sql = @"
                            UPDATE FTW_BUEMPFAM
                            SET NO_SOCIAL = {5}
                            WHERE KEY_BUEMPFAM = {0}  
                              AND YM_INSA = {1}
                              AND CD_BUEMP = {2}
                              AND YN_RESIDENT = {3}
                              AND FG_INSERTMD = {4}; ";
                                DatabaseHelper.ExecuteBatchNonQuery(wcc.Connection, sql, dtr2);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Following-year variant with year+1 and eYear.AFTER. Unlike the previous-year method it
        /// has no RES-column check, and both batches go through wcc1.Connection.
        /// </summary>
        [System.ComponentModel.Description("SDB사용안함")]
        private static void 주민번호암호화_사업_후년도(IWorkspaceContext wcc)
        {
            //후년도 데이터
            int year = int.Parse(wcc.Connection.년도) + 1;
            IWorkspaceContext wcc1 = wcc.Clone();
            wcc1.Connection.년도 = year.ToString();
            string fPath = DatabaseExt.DB_FULL_PATH(wcc, DatabaseExt.eDB_TYPE.SWCOM, DatabaseExt.eYear.AFTER);
            if (fPath != "")
            {
                string sHeader = "%" + Melralia.Security.Cryptography.iPlus.CryptProvider.Header + "%";

                DzQueryCollection qryCol = new DzQueryCollection();
                qryCol.Add(FWYM0101_MR_사업_TABLE1(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
                qryCol.Add(FWYM0101_MR_사업_TABLE2(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
                Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(wcc1, Melralia.Interface.Business.DB.DatabaseTypeEnum.SWCLOUD, qryCol);

                if (result != null &&
                    result.ResultDataSet != null &&
                    result.ResultDataSet.Tables.Count == 2)
                {
                    DataTable dtr1 = result.ResultDataSet.Tables[0];
                    DataTable dtr2 = result.ResultDataSet.Tables[1];
                    try
                    {
                        if (dtr1.Rows.Count > 0)
                        {
                            Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                            string sql = @"
                            UPDATE FTW_BUEMP
                            SET NO_SOCIAL = {2}
                            WHERE YM_INSA = {0}
                              AND CD_BUEMP = {1}; ";
                            DatabaseHelper.ExecuteBatchNonQuery(wcc1.Connection, sql, dtr1);
                        }

                        if (dtr2.Rows.Count > 0)
                        {
                            Security._EncoderSOCIAL(ref dtr2, "NO_SOCIAL");
                            string sql = @"
                            UPDATE FTW_BUEMPFAM
                            SET NO_SOCIAL = {5}
                            WHERE KEY_BUEMPFAM = {0}  
                              AND YM_INSA = {1}
                              AND CD_BUEMP = {2}
                              AND YN_RESIDENT = {3}
                              AND FG_INSERTMD = {4}; ";
                            DatabaseHelper.ExecuteBatchNonQuery(wcc1.Connection, sql, dtr2);
                        }
                    }
                    catch (Exception ex)
                    {
                        Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                    }
                }
            }
        }
        #endregion 

        #region ETEMP : 기타소득자
        /// <summary>
        /// Encodes FTW_ETEMP for the current year on wcc.Connection, then calls the following-year
        /// pass. That pass runs even when this step found no rows or its updates were rolled back.
        /// </summary>
        public static void ETEMP_SOCIAL(IWorkspaceContext wcc)
        {
            string sHeader = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";

            string sSQL = FWYM0101_MR_기타_TABLE();
            // ExecuteSelectCommand binds sHeader to {0} directly on the connection, unlike the
            // BUEMP path, which uses a query collection with an explicit SWCLOUD type.
            Melralia.Interface.Data.IDataResult result =
                DatabaseHelper.ExecuteSelectCommand(wcc.Connection, sSQL, new object[] { sHeader });

            // Exactly one result table is required. Otherwise the current-year step does nothing
            // and control moves on to the following-year call.
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable dtr1 = result.ResultDataSet.Tables[0];
                try
                {
                    if (dtr1 != null && dtr1.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                        string sql = @"
UPDATE FTW_ETEMP
SET NO_SOCIAL = {2}
WHERE YM_INSA = {0} AND CD_ETEMP = {1};";
                        try
                        {
                            // One transaction covers all rows; a failing row rolls back the batch
                            // and the exception stops here.
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr1.Rows)
                            {
                                // The row order YM_INSA, CD_ETEMP, NO_SOCIAL fills {0}, {1}, {2}.
                                // A row (Y, C, encoded) updates the record whose YM_INSA is Y and
                                // CD_ETEMP is C.
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }
            }

            //주민번호암호화_기타_후년도
            주민번호암호화_기타_후년도(wcc);
        }

        /// <summary>
        /// Repeats the FTW_ETEMP encoding for the year after 년도 on a clone, only when DB_FULL_PATH
        /// for eYear.AFTER is non-empty. The select, transaction and updates all use
        /// wcc1.Connection.
        /// </summary>
        private static void 주민번호암호화_기타_후년도(IWorkspaceContext wcc)
        {
            int year = int.Parse(wcc.Connection.년도) + 1;
            IWorkspaceContext wcc1 = wcc.Clone();
            wcc1.Connection.년도 = year.ToString();
            string fPath = DatabaseExt.DB_FULL_PATH(wcc, DatabaseExt.eDB_TYPE.SWCOM, DatabaseExt.eYear.AFTER);
            if (fPath != "")
            {
                string sHeader = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";

                string sSQL = FWYM0101_MR_기타_TABLE();
                Melralia.Interface.Data.IDataResult result =
                    DatabaseHelper.ExecuteSelectCommand(wcc1.Connection, sSQL, new object[] { sHeader });

                if (result != null &&
                    result.ResultDataSet != null &&
                    result.ResultDataSet.Tables != null &&
                    result.ResultDataSet.Tables.Count == 1)
                {
                    DataTable dtr1 = result.ResultDataSet.Tables[0];
                    try
                    {
                        if (dtr1 != null && dtr1.Rows.Count > 0)
                        {
                            Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                            string sql = @"
UPDATE FTW_ETEMP
SET NO_SOCIAL = {2}
WHERE YM_INSA = {0} AND CD_ETEMP = {1};";
                            try
                            {
                                DatabaseHelper.BeginTransaction(wcc1.Connection);
                                foreach (DataRow dr in dtr1.Rows)
                                {
                                    DatabaseHelper.ExecuteNonQueryCommand(wcc1.Connection, sql, dr.ItemArray);
                                }
                                DatabaseHelper.Commit(wcc1.Connection);
                            }
                            catch (Exception)
                            {
                                DatabaseHelper.Rollback(wcc1.Connection);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Shared by the current-year and following-year ETEMP passes; its column order must keep
        /// matching the UPDATE placeholders in both.
        /// </summary>
        private static string FWYM0101_MR_기타_TABLE()
        {
            return @"
    -- 기타소득자
    SELECT YM_INSA, CD_ETEMP, NO_SOCIAL 
    FROM FTW_ETEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}; ";
        }
        #endregion
        #region LMEMP : 일용직사원등록
        /// <summary>
        /// Encodes FTD_LMEMP, FTW_SM4IRSRV and FTD_LMEMPPAYBULK from one three-query collection run
        /// against SWCLOUD. Each table has its own try block and transaction, so a failure in one
        /// does not stop the others. Only the current year is processed.
        /// </summary>
        public static void LMEMP_SOCIAL(IWorkspaceContext wcc)
        {
            string sHeader = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(FWLM0101_MR_기타_TABLE1(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
            qryCol.Add(FWLM0101_MR_기타_TABLE2(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
            qryCol.Add(FWLM0101_MR_기타_TABLE3(), new object[] { sHeader }, DzQueryCollection.DzCommandType.Text);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(wcc, Melralia.Interface.Business.DB.DatabaseTypeEnum.SWCLOUD, qryCol);

            // All three tables must be present; with any other count nothing is updated.
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 3)
            {
                DataTable dtr1 = result.ResultDataSet.Tables[0];
                try
                {
                    if (dtr1 != null && dtr1.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                        string sql = @"
UPDATE FTD_LMEMP
SET NO_SOCIAL = {2}
WHERE YM_INSA = {0} AND CD_EMP = {1};";
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr1.Rows)
                            {
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }

                // Tables[1] comes from TABLE2; its columns FG_WORK, YM_INSA, CD_SMWORKPLC, CD_EMP,
                // NO_SOCIAL fill {0} to {4}.
                DataTable dtr2 = result.ResultDataSet.Tables[1];
                try
                {
                    if (dtr2 != null && dtr2.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtr2, "NO_SOCIAL");
                        string sql = @"
UPDATE FTW_SM4IRSRV
SET NO_SOCIAL = {4}
WHERE FG_WORK = {0} AND YM_INSA = {1} AND CD_SMWORKPLC = {2} AND CD_EMP = {3};";
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr2.Rows)
                            {
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }

                // Tables[2] comes from TABLE3; NO_SOCIAL is its sixth column and fills {5}, after
                // the five key columns.
                DataTable dtr3 = result.ResultDataSet.Tables[2];
                try
                {
                    if (dtr3 != null && dtr3.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtr3, "NO_SOCIAL");
                        string sql = @"
UPDATE FTD_LMEMPPAYBULK
SET NO_SOCIAL = {5}
WHERE YM_INSA = {0} AND CD_EMP = {1} AND YM_PAY = {2} AND YM_RVRS = {3} AND NO_RVRS = {4};";
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr3.Rows)
                            {
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Carries the same EXISTS shape as the FTW_EMPFAM query, so the subquery does not narrow
        /// what the outer filter returns.
        /// </summary>
        private static string FWLM0101_MR_기타_TABLE1()
        {
            return @"
    -- 일용직사원등록
    SELECT YM_INSA, CD_EMP, NO_SOCIAL 
    FROM FTD_LMEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
    AND EXISTS (SELECT 1 FROM FTD_LMEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}); ";
        }
        /// <summary>
        /// No EXISTS clause here; NO_SOCIAL is last, after the four key columns.
        /// </summary>
        private static string FWLM0101_MR_기타_TABLE2()
        {
            return @"
    SELECT FG_WORK, YM_INSA, CD_SMWORKPLC, CD_EMP, NO_SOCIAL 
    FROM FTW_SM4IRSRV WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}; ";
        }
        /// <summary>
        /// YM_PAY, YM_RVRS and NO_RVRS extend the key, so the UPDATE matches a single pay record
        /// per employee and month.
        /// </summary>
        private static string FWLM0101_MR_기타_TABLE3()
        {
            return @"
    -- 일용직사원등록
    SELECT YM_INSA, CD_EMP, YM_PAY, YM_RVRS, NO_RVRS, NO_SOCIAL 
    FROM FTD_LMEMPPAYBULK WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0};
 ";
        }
        #endregion

        #region FWDM0101 : SOCIAL 암호화 키
        /// <summary>
        /// Encodes FTD_SAWON for the current year only. It follows the same select, encode and
        /// per-row transactional update sequence as the ETEMP current-year step.
        /// </summary>
        public static void FTD_SAWON_SOCIAL(IWorkspaceContext wcc)
        {
            string sHeader = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";

            string sSQL = FWDM0101_MR_일용_TABLE();
            Melralia.Interface.Data.IDataResult result =
                DatabaseHelper.ExecuteSelectCommand(wcc.Connection, sSQL, new object[] { sHeader });

            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable dtr1 = result.ResultDataSet.Tables[0];
                try
                {
                    if (dtr1 != null && dtr1.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtr1, "NO_SOCIAL");
                        string sql = @"
UPDATE FTD_SAWON
SET NO_SOCIAL = {2}
WHERE YM_INSA = {0} AND CD_EMP = {1};";
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            foreach (DataRow dr in dtr1.Rows)
                            {
                                // {0}=YM_INSA, {1}=CD_EMP, {2}=NO_SOCIAL, following the column
                                // order of FWDM0101_MR_일용_TABLE.
                                DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }

                    }
                }
                catch (Exception ex)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        private static string FWDM0101_MR_일용_TABLE()
        {
            return @"
    SELECT YM_INSA, CD_EMP, NO_SOCIAL 
    FROM FTD_SAWON WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}; ";
        }
        #endregion
        #region ACTTAX1 : 개인별내역
        /// <summary>
        /// Encodes FTA_ACTTAX1.NO_BISOCIAL for the rows picked by ACTTAX1_MR_TABLE, which gets the
        /// header pattern, FromYMD and ToYMD as its first, second and third positional parameters.
        /// Work runs on a clone switched to the SWHRM database type, and the select, transaction
        /// and updates all use that clone's connection.
        /// </summary>
        public static void ACTTAX1_BISOCIAL(IWorkspaceContext wcc, string FromYMD, string ToYMD)
        {
            string sHeader = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";

            IWorkspaceContext wcc1 = wcc.Clone();
            wcc1.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.SWHRM;

            string sSQL = ACTTAX1_MR_TABLE();
            Melralia.Interface.Data.IDataResult result =
                DatabaseHelper.ExecuteSelectCommand(wcc1.Connection, sSQL, new object[] { sHeader, FromYMD, ToYMD });

            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable dtr1 = result.ResultDataSet.Tables[0];
                try
                {
                    if (dtr1 != null && dtr1.Rows.Count > 0)
                    {
                        // The encoder is pointed at NO_BISOCIAL rather than NO_SOCIAL, so that
                        // column of each row is rewritten.
                        Security._EncoderSOCIAL(ref dtr1, "NO_BISOCIAL");
                        string sql = @"
UPDATE FTA_ACTTAX1
SET NO_BISOCIAL = {1}
WHERE SQ_ACTTAX1 = {0};";
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc1.Connection);
                            foreach (DataRow dr in dtr1.Rows)
                            {
                                // Bound by position: the row's first item fills {0}, which is
                                // matched against SQ_ACTTAX1, and its second fills {1}. The
                                // encoded NO_BISOCIAL therefore has to be the second column of the
                                // selected rows.
                                DatabaseHelper.ExecuteNonQueryCommand(wcc1.Connection, sql, dr.ItemArray);
                            }
                            DatabaseHelper.Commit(wcc1.Connection);
                        }
                        catch (Exception)
                        {
                            DatabaseHelper.Rollback(wcc1.Connection);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }
            }
        }
        #endregion
    }
}
