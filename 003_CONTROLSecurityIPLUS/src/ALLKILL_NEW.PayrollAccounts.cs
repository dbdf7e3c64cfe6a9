/*
 * Converts bank account number columns in several payroll tables between plain and encrypted form,
 * with one method pair per table group. Each encrypting method selects the rows whose account
 * column does not contain CryptProvider.Header and passes the DataTable to
 * Security._EncoderString. It then writes each row's value back with one UPDATE per row, keyed on
 * the other selected columns. Each 복호화 method selects the rows that do contain the header and uses
 * Security._DecoderString instead. Because row.ItemArray is formatted by position, every SELECT's
 * column order must match its UPDATE template's placeholders.
 */
using System;
using System.Linq;
using System.Text;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Security.Cryptography.iPlus.V3;

namespace CONTROL.SecurityIPLUS
{
    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Encrypts NO_BNKACCT in FTD_LMEMP and then in FTD_LMEMPPAYINFO. Both SELECTs run in one
        /// batch, and each resulting table is rewritten and updated in turn.
        /// </summary>
        public static void FTD_LMEMP(IWorkspaceContext wcc)
        {
            // The pattern wraps the header in wildcards, so it matches the header anywhere in the
            // value. With a header written as HDR, the pattern is %HDR%, which matches both 'HDR…'
            // and 'x-HDR-y'.
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            // The type is set on the cloned context's connection so that the UPDATE batches below,
            // which run on context.Connection, use MySQL like the query call.
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // NOT LIKE keeps only values that do not yet carry the header, so a second run skips
            // rows already encrypted. LENGTH > 0 drops empty strings, and a NULL value fails NOT
            // LIKE, so neither kind of row reaches the encoder.
            string selectCollumnQuery = @"
    SELECT YM_INSA, CD_EMP, NO_BNKACCT
    FROM FTD_LMEMP WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            // The pay-info rows are keyed by four columns, so all four are selected ahead of the
            // account column for use in the UPDATE's WHERE clause.
            string selectMonthQuery = @"
    SELECT YM_INSA, CD_EMP, YM_PAY, YM_RVRS, NO_BNKACCT
    FROM FTD_LMEMPPAYINFO WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            // The two queries are added in this order, which makes Tables[0] hold FTD_LMEMP rows
            // and Tables[1] hold FTD_LMEMPPAYINFO rows. The {0} in each query is paired with the
            // one-element object array given alongside it.
            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            collection.Add(selectMonthQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            
            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            // Unless exactly two tables come back, the method ends without changing anything.
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region DataTable dt1

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // After this call, the NO_BNKACCT cells of dt1 hold whatever the encoder
                        // left there. The loop below reads those cells through ItemArray, so this
                        // call must come before the loop.
                        Security._EncoderString(ref dt1, "NO_BNKACCT", 0);

                        StringBuilder query = new StringBuilder();
                        // Placeholders follow the SELECT column order: {0} is YM_INSA, {1} is
                        // CD_EMP and {2} is NO_BNKACCT. Adding or reordering a selected column
                        // would shift these indices.
                        string q = @"
UPDATE FTD_LMEMP
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}';";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            // Each row's escaped values become the format arguments. For example,
                            // a row (202401, E01, value) appends UPDATE FTD_LMEMP SET NO_BNKACCT =
                            // 'value' WHERE YM_INSA = '202401' AND CD_EMP = 'E01'; to the batch.
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            // Every row's statement goes to the database in one call as a single
                            // multi-statement string. An exception here stops at the empty catch
                            // and does not reach the message box below.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e){ }
                    }
                }
                catch (Exception ee)
                {
                    // Errors from encoding or from building the batch are shown to the user. The
                    // return then skips the FTD_LMEMPPAYINFO step entirely.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                    return;
                }

                #endregion

                System.Data.DataTable dt2 = result.ResultDataSet.Tables[1];
                #region DataTable dt2

                try
                {
                    if (dt2 != null &&
                        dt2.Rows.Count > 0)
                    {
                        // The same sequence is applied to the second table; its account column is
                        // also named NO_BNKACCT.
                        Security._EncoderString(ref dt2, "NO_BNKACCT", 0);

                        StringBuilder query = new StringBuilder();
                        // With five selected columns, {0}–{3} are YM_INSA, CD_EMP, YM_PAY and
                        // YM_RVRS, and {4} is the account value.
                        string q = @"
UPDATE FTD_LMEMPPAYINFO
SET NO_BNKACCT = '{4}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND YM_PAY = '{2}' AND YM_RVRS = '{3}';";

                        foreach (System.Data.DataRow row in dt2.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    // This is the last step, so the method ends here after showing the message.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }
        /// <summary>
        /// This is the reverse of FTD_LMEMP: the same tables, keys and UPDATE templates, but it
        /// selects header-bearing values and passes them through Security._DecoderString.
        /// </summary>
        public static void FTD_LMEMP_복호화(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // LIKE selects only values that contain the header, which is the reverse of the
            // encrypting filter. Plain values are left alone, and rows already decoded are not
            // picked up again on a rerun.
            string selectCollumnQuery = @"
    SELECT YM_INSA, CD_EMP, NO_BNKACCT
    FROM FTD_LMEMP WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            string selectMonthQuery = @"
    SELECT YM_INSA, CD_EMP, YM_PAY, YM_RVRS, NO_BNKACCT
    FROM FTD_LMEMPPAYINFO WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            collection.Add(selectMonthQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            
            // Tables[0] and Tables[1] follow the order in which the queries were added above.
            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region DataTable dt1

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // The decoder rewrites the NO_BNKACCT cells in place, and the loop below
                        // copies them into the UPDATEs.
                        Security._DecoderString(ref dt1, "NO_BNKACCT", 0);

                        StringBuilder query = new StringBuilder();
                        string q = @"
UPDATE FTD_LMEMP
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}';";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            // Execution errors are caught here without any message, unlike the
                            // errors from decoding or formatting.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                    // If the first table fails, the return leaves FTD_LMEMPPAYINFO undecoded.
                    return;
                }

                #endregion

                System.Data.DataTable dt2 = result.ResultDataSet.Tables[1];
                #region DataTable dt2

                try
                {
                    if (dt2 != null &&
                        dt2.Rows.Count > 0)
                    {
                        // Pay-info values are decoded in place before their UPDATEs are built.
                        Security._DecoderString(ref dt2, "NO_BNKACCT", 0);

                        StringBuilder query = new StringBuilder();
                        string q = @"
UPDATE FTD_LMEMPPAYINFO
SET NO_BNKACCT = '{4}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND YM_PAY = '{2}' AND YM_RVRS = '{3}';";

                        // Each row contributes one UPDATE. {4} is the decoded account, matched on
                        // the four key columns that were selected first.
                        foreach (System.Data.DataRow row in dt2.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }
       
        /// <summary>
        /// Encrypts the account columns of FTW_SABANK and FTW_SABANKTRANS. These tables use
        /// different column names (NO_COACCOUNT and NO_ACCOUNT), so each column name is passed to
        /// the encoder separately.
        /// </summary>
        public static void FTW_SABANK(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // FTW_SABANK rows are identified by YM_INSA and KEY_COBANK, and its account column is
            // NO_COACCOUNT.
            string selectCollumnQuery = @"
    SELECT YM_INSA, KEY_COBANK, NO_COACCOUNT
    FROM FTW_SABANK WHERE NO_COACCOUNT NOT LIKE {0} AND LENGTH(NO_COACCOUNT) > 0;    ";

            // FTW_SABANKTRANS uses NO_ACCOUNT, with CD_EMP, YM_PAY and FG_INCOME as additional
            // keys.
            string selectMonthQuery = @"
    SELECT YM_INSA, CD_EMP, YM_PAY, FG_INCOME, NO_ACCOUNT
    FROM FTW_SABANKTRANS WHERE NO_ACCOUNT NOT LIKE {0} AND LENGTH(NO_ACCOUNT) > 0;    ";

            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            collection.Add(selectMonthQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);

            // The result tables arrive in the order added: FTW_SABANK first, then FTW_SABANKTRANS.
            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region 퇴직연금계좌 암호화

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // The column name given here must match the selected column, or the
                        // encoder's change would not appear at index 2 of ItemArray.
                        Security._EncoderString(ref dt1, "NO_COACCOUNT", 0);

                        StringBuilder query = new StringBuilder();
                        // Unlike the other keys, {1} for KEY_COBANK has no surrounding quotes, so
                        // the text returned by EscapeSqlValues for that value is placed bare in
                        // the WHERE clause.
                        string q = @"
UPDATE FTW_SABANK
SET NO_COACCOUNT = '{2}'
WHERE YM_INSA = '{0}' AND KEY_COBANK = {1};";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            // The row (YM_INSA, KEY_COBANK, NO_COACCOUNT) maps to {0}, {1} and {2}
                            // in order.
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            // Errors raised while running the batch are caught without a message.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                    // An error on the first table shows a message and skips the FTW_SABANKTRANS
                    // step.
                    return;
                }

                #endregion

                System.Data.DataTable dt2 = result.ResultDataSet.Tables[1];
                #region 지급내역 암호화

                try
                {
                    if (dt2 != null &&
                        dt2.Rows.Count > 0)
                    {
                        // NO_ACCOUNT is the column rewritten in dt2, and it is the fifth selected
                        // column.
                        Security._EncoderString(ref dt2, "NO_ACCOUNT", 0);

                        StringBuilder query = new StringBuilder();
                        // {0}–{3} are YM_INSA, CD_EMP, YM_PAY and FG_INCOME, and {4} is
                        // NO_ACCOUNT.
                        string q = @"
UPDATE FTW_SABANKTRANS
SET NO_ACCOUNT = '{4}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND YM_PAY = '{2}' AND FG_INCOME = '{3}';";

                        foreach (System.Data.DataRow row in dt2.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }
        /// <summary>
        /// This is the reverse of FTW_SABANK. It uses the same tables and templates but selects
        /// only header-bearing values and decodes them.
        /// </summary>
        public static void FTW_SABANK_복호화(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // LIKE with the wrapped header selects only values that contain it.
            string selectCollumnQuery = @"
    SELECT YM_INSA, KEY_COBANK, NO_COACCOUNT
    FROM FTW_SABANK WHERE NO_COACCOUNT LIKE {0} AND LENGTH(NO_COACCOUNT) > 0;    ";

            string selectMonthQuery = @"
    SELECT YM_INSA, CD_EMP, YM_PAY, FG_INCOME, NO_ACCOUNT
    FROM FTW_SABANKTRANS WHERE NO_ACCOUNT LIKE {0} AND LENGTH(NO_ACCOUNT) > 0;    ";

            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            collection.Add(selectMonthQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);

            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region 퇴직연금계좌 복호화

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // NO_COACCOUNT cells are decoded in place and then read back by the loop
                        // below.
                        Security._DecoderString(ref dt1, "NO_COACCOUNT", 0);

                        StringBuilder query = new StringBuilder();
                        // KEY_COBANK is again inserted without quotes, matching the encrypting
                        // template.
                        string q = @"
UPDATE FTW_SABANK
SET NO_COACCOUNT = '{2}'
WHERE YM_INSA = '{0}' AND KEY_COBANK = {1};";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                    return;
                }

                #endregion

                System.Data.DataTable dt2 = result.ResultDataSet.Tables[1];
                #region 지급내역 복호화

                try
                {
                    if (dt2 != null &&
                        dt2.Rows.Count > 0)
                    {
                        // NO_ACCOUNT cells in dt2 are decoded in place before the UPDATEs are
                        // built.
                        Security._DecoderString(ref dt2, "NO_ACCOUNT", 0);

                        StringBuilder query = new StringBuilder();
                        string q = @"
UPDATE FTW_SABANKTRANS
SET NO_ACCOUNT = '{4}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND YM_PAY = '{2}' AND FG_INCOME = '{3}';";

                        // Each row supplies the five values in SELECT order, with the decoded
                        // account at index 4.
                        foreach (System.Data.DataRow row in dt2.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    // An error here only shows a message, because no further step follows.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }

        /// <summary>
        /// Encrypts the account columns of FTW_ETEMP and FTW_ETEMPIN. The two tables spell the
        /// column differently (NO_BNKACCT and NO_BNKCCT), and each name is used consistently across
        /// its SELECT, encoder call and UPDATE.
        /// </summary>
        public static void FTW_ETEMP(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // FTW_ETEMP rows are keyed by YM_INSA and CD_ETEMP, and the account column is
            // NO_BNKACCT.
            string selectCollumnQuery = @"
    SELECT YM_INSA, CD_ETEMP, NO_BNKACCT
    FROM FTW_ETEMP WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            // FTW_ETEMPIN needs five key columns before its account column, NO_BNKCCT. This name
            // differs from the first query's, and the encoder call and UPDATE for dt2 must use it
            // too.
            string selectMonthQuery = @"
    SELECT YM_INSA, CD_ETEMP, YN_RESIDENT, CD_INCOME, YM_PAY, NO_BNKCCT
    FROM FTW_ETEMPIN WHERE NO_BNKCCT NOT LIKE {0} AND LENGTH(NO_BNKCCT) > 0;    ";

            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            collection.Add(selectMonthQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);


            // Tables[0] holds FTW_ETEMP rows and Tables[1] holds FTW_ETEMPIN rows, in the order
            // they were added.
            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region 입사자 계좌번호 암호화

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // NO_BNKACCT cells in dt1 are rewritten in place. The loop reads them as
                        // ItemArray index 2.
                        Security._EncoderString(ref dt1, "NO_BNKACCT", 0);

                        StringBuilder query = new StringBuilder();
                        string q = @"
UPDATE FTW_ETEMP
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_ETEMP = '{1}';";

                        // Each row appends one UPDATE keyed on YM_INSA and CD_ETEMP, and all rows
                        // run together in one batch below.
                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                    // An error on FTW_ETEMP skips the FTW_ETEMPIN step.
                    return;
                }

                #endregion

                System.Data.DataTable dt2 = result.ResultDataSet.Tables[1];
                #region 입사자 지급계좌 암호화

                try
                {
                    if (dt2 != null &&
                        dt2.Rows.Count > 0)
                    {
                        // The column name passed here is NO_BNKCCT, the name selected from
                        // FTW_ETEMPIN.
                        Security._EncoderString(ref dt2, "NO_BNKCCT", 0);

                        StringBuilder query = new StringBuilder();
                        // With six selected columns, {0}–{4} are YM_INSA, CD_ETEMP, YN_RESIDENT,
                        // CD_INCOME and YM_PAY, and {5} is the account value.
                        string q = @"
UPDATE FTW_ETEMPIN
SET NO_BNKCCT = '{5}'
WHERE YM_INSA = '{0}' AND CD_ETEMP = '{1}' AND YN_RESIDENT = '{2}' AND CD_INCOME = '{3}' AND YM_PAY = '{4}';";

                        foreach (System.Data.DataRow row in dt2.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            // Batch execution errors are caught without a message.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }
        /// <summary>
        /// This is the reverse of FTW_ETEMP. It selects header-bearing values from both tables and
        /// decodes them in place before writing them back.
        /// </summary>
        public static void FTW_ETEMP_복호화(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // LIKE limits the rows to values that contain the header.
            string selectCollumnQuery = @"
    SELECT YM_INSA, CD_ETEMP, NO_BNKACCT
    FROM FTW_ETEMP WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            string selectMonthQuery = @"
    SELECT YM_INSA, CD_ETEMP, YN_RESIDENT, CD_INCOME, YM_PAY, NO_BNKCCT
    FROM FTW_ETEMPIN WHERE NO_BNKCCT LIKE {0} AND LENGTH(NO_BNKCCT) > 0;    ";

            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);
            collection.Add(selectMonthQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);


            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region 입사자 계좌번호 복호화

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // NO_BNKACCT cells are decoded before the loop copies them into the UPDATE
                        // text.
                        Security._DecoderString(ref dt1, "NO_BNKACCT", 0);

                        StringBuilder query = new StringBuilder();
                        string q = @"
UPDATE FTW_ETEMP
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_ETEMP = '{1}';";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                    // A failure on the first table ends the method before FTW_ETEMPIN is decoded.
                    return;
                }

                #endregion

                System.Data.DataTable dt2 = result.ResultDataSet.Tables[1];
                #region 입사자 지급계좌 복호화

                try
                {
                    if (dt2 != null &&
                        dt2.Rows.Count > 0)
                    {
                        // NO_BNKCCT, the FTW_ETEMPIN spelling, is the column decoded in dt2.
                        Security._DecoderString(ref dt2, "NO_BNKCCT", 0);

                        StringBuilder query = new StringBuilder();
                        // {5} receives the decoded value, and the five key columns identify the
                        // row.
                        string q = @"
UPDATE FTW_ETEMPIN
SET NO_BNKCCT = '{5}'
WHERE YM_INSA = '{0}' AND CD_ETEMP = '{1}' AND YN_RESIDENT = '{2}' AND CD_INCOME = '{3}' AND YM_PAY = '{4}';";

                        foreach (System.Data.DataRow row in dt2.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }

        /// <summary>
        /// Encrypts NO_BNKCCT in FTW_BUEMP only. The single query yields one table, so the guard
        /// below expects a count of one.
        /// </summary>
        public static void FTW_BUEMP(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // The filter works as in the other methods: only non-empty values without the header
            // are selected for encoding.
            string selectCollumnQuery = @"
    SELECT YM_INSA, CD_BUEMP, NO_BNKCCT
    FROM FTW_BUEMP WHERE NO_BNKCCT NOT LIKE {0} AND LENGTH(NO_BNKCCT) > 0;    ";
            
            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);

            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            // Any table count other than one leaves the method without changes.
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region 연말정산원천장수의무자 계좌번호 암호화

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // NO_BNKCCT cells are rewritten in place and read back as ItemArray index
                        // 2 in the loop.
                        Security._EncoderString(ref dt1, "NO_BNKCCT", 0);

                        StringBuilder query = new StringBuilder();
                        // {0} is YM_INSA, {1} is CD_BUEMP and {2} is the account value, in SELECT
                        // order.
                        string q = @"
UPDATE FTW_BUEMP
SET NO_BNKCCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_BUEMP = '{1}';";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            // Execution errors are caught without a message.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    // No return is needed here, because there is only one table to process.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }
        /// <summary>
        /// This is the reverse of FTW_BUEMP. It selects values that contain the header, decodes
        /// them, and writes them back with the same UPDATE template.
        /// </summary>
        public static void FTW_BUEMP_복호화(IWorkspaceContext wcc)
        {
            string ciperTextLike = "%" + CryptProvider.Header + "%";

            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.MySQL;

            // LIKE keeps only the header-bearing values for decoding.
            string selectCollumnQuery = @"
    SELECT YM_INSA, CD_BUEMP, NO_BNKCCT
    FROM FTW_BUEMP WHERE NO_BNKCCT LIKE {0} AND LENGTH(NO_BNKCCT) > 0;    ";

            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(selectCollumnQuery, new object[] { ciperTextLike }, DzQueryCollection.DzCommandType.Query);

            var result = DatabaseHelper.ExecuteQueryCollection(context, DatabaseTypeEnum.MySQL, collection);
            if (result != null &&
                result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                System.Data.DataTable dt1 = result.ResultDataSet.Tables[0];
                #region 연말정산원천장수의무자 계좌번호 복호화

                try
                {
                    if (dt1 != null &&
                        dt1.Rows.Count > 0)
                    {
                        // The decoded NO_BNKCCT values replace the cells in dt1 before the batch
                        // is built.
                        Security._DecoderString(ref dt1, "NO_BNKCCT", 0);

                        StringBuilder query = new StringBuilder();
                        string q = @"
UPDATE FTW_BUEMP
SET NO_BNKCCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_BUEMP = '{1}';";

                        foreach (System.Data.DataRow row in dt1.Rows)
                        {
                            query.Append(string.Format(q, EscapeSqlValues(row.ItemArray)));
                        }

                        try
                        {
                            // All of the row UPDATEs run in one call, and any exception from that
                            // call is caught here without a message.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, query.ToString());
                        }
                        catch (Exception e) { }
                    }
                }
                catch (Exception ee)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ee.Message);
                }

                #endregion
            }
        }

    }
}
