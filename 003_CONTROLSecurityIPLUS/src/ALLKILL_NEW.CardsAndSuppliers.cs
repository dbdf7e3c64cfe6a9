/*
 * Rewrites card-number and account-number columns in several FTA and FTB tables in place, in two
 * directions. One set of methods selects rows whose value does not contain CryptProvider.Header
 * and passes them to Security._EncoderString; the matching set selects rows that do contain it and
 * passes them to Security._DecoderString. Each public method follows the same path: clone the
 * context, queue its SELECTs in one DzQueryCollection, and require exactly one result table per
 * query. For each table it then rewrites the column in memory, formats one UPDATE per row through
 * SqlQuotedValues, and sends the batch as a single command. A SELECT's column order is also its
 * UPDATE template's placeholder order, so the two must change together.
 */
using System;
using System.Data;
using System.Text;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Security.Cryptography.iPlus.V3;

namespace CONTROL.SecurityIPLUS
{
    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Escapes each string element for a single-quoted SQL literal by doubling its apostrophes,
        /// so a'b becomes a''b; numbers, DBNull and other non-string elements pass through
        /// unchanged. The array is changed in place and the same instance is returned so it can
        /// feed String.Format directly. Callers pass DataRow.ItemArray, which hands out a new
        /// array, so the DataRow itself keeps its unescaped values.
        /// </summary>
        private static Object[] SqlQuotedValues(Object[] values)
        {
            for (int i = 0; i < values.Length; i++)
            {
                // The as-cast yields null for every non-string, including DBNull.Value, so those
                // elements skip the replacement.
                String text = values[i] as String;
                if (text != null)
                    values[i] = text.Replace("'", "''");
            }
            return values;
        }

        #region FTA

        /// <summary>
        /// Decodes FTA_TB_BILL.NO_IN_ACCT and FTA_TB_BILLBANK.NO_BANKACCT for rows whose stored
        /// value contains the header, writing each result back over the stored value.
        /// </summary>
        public static void FTA_TB_BILL_복호화(IWorkspaceContext wcc)
        {
            // The % on both sides makes LIKE match the header anywhere in the value, not only as a
            // prefix.
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            // The MSSQL type is set through the clone, and the clone's connection is the one every
            // SELECT and UPDATE in this method uses.
            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            // LENGTH(...) > 0 drops empty values; NULL values drop out as well because LIKE
            // against NULL is never true. The {0} is filled from the argument array given to
            // qc.Add.
            String query = @"
    SELECT NO_IPLUSBILL, NO_IN_ACCT
    FROM FTA_TB_BILL WHERE NO_IN_ACCT LIKE {0} AND LENGTH(NO_IN_ACCT) > 0;    ";

            // NO_BANKACCT is selected twice so the OLD_BANKACCT alias keeps the stored value for
            // the WHERE clause while the second copy is the one the decoder rewrites; the row
            // layout is CD_BANK {0}, OLD_BANKACCT {1}, NO_BANKACCT {2}.
            String query2 = @"
    SELECT CD_BANK, NO_BANKACCT AS OLD_BANKACCT, NO_BANKACCT
    FROM FTA_TB_BILLBANK WHERE NO_BANKACCT LIKE {0} AND LENGTH(NO_BANKACCT) > 0;    ";

            // Both SELECTs run together before any UPDATE in this method, so the row sets reflect
            // the database before any rewrite; result tables come back in Add order.
            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query2, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            // A null result or any table count other than two ends the method with no change and
            // no message.
            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 2)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                // An exception from decoding or formatting shows its message and returns, so the
                // FTA_TB_BILLBANK table is not processed.
                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // The table is passed by ref with the column name and 0; the UPDATE text
                        // below is built from whatever NO_IN_ACCT holds after this call.
                        Security._DecoderString(ref table, "NO_IN_ACCT", 0);

                        StringBuilder sb = new StringBuilder();

                        // Placeholders index the row's ItemArray in SELECT order: {0} is
                        // NO_IPLUSBILL, inserted without quotes, and {1} is the rewritten
                        // NO_IN_ACCT inside quotes.
                        String 정투성이 = @"
UPDATE FTA_TB_BILL
SET NO_IN_ACCT = '{1}'
WHERE NO_IPLUSBILL = {0};";

                        // One statement per row, each ending in a semicolon; a row with
                        // NO_IPLUSBILL 7 and value x'y yields SET NO_IN_ACCT = 'x''y' WHERE
                        // NO_IPLUSBILL = 7;.
                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            // The whole table's batch is one command; an exception here is
                            // discarded without a message, and processing continues with the next
                            // table.
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                // The same variable now holds the second result table, the FTA_TB_BILLBANK rows.
                table = result.ResultDataSet.Tables[1];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._DecoderString(ref table, "NO_BANKACCT", 0);

                        StringBuilder sb = new StringBuilder();

                        // The WHERE matches the original number at {1}, not the decoded one at
                        // {2}, because the stored row still holds the old value when the statement
                        // runs.
                        String 정투성이 = @"
UPDATE FTA_TB_BILLBANK
SET NO_BANKACCT = '{2}'
WHERE CD_BANK = '{0}' AND NO_BANKACCT = '{1}' ;";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // No return is needed after the last table because nothing follows.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes NO_CARD in five card tables for rows whose card number does not contain the
        /// header; rows already carrying it are left out by the NOT LIKE filters, so a second run
        /// only touches rows still without it.
        /// </summary>
        public static void FTA_INCCARD(IWorkspaceContext wcc)
        {
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            // The row layout is KEY_MANAGE {0}, NO_CARD {1}; the UPDATE for this table and the
            // next one matches on the key alone.
            String query = @"
    SELECT KEY_MANAGE, NO_CARD
    FROM FTA_INCCARDJN WHERE NO_CARD NOT LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            String query2 = @"
    SELECT KEY_MANAGE, NO_CARD
    FROM FTA_INCCARDJN_MELRALIA WHERE NO_CARD NOT LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            // NO_CARD is selected twice: OLD_CARD keeps the stored number for matching, the second
            // NO_CARD is the one rewritten, giving CD_BANK {0}, NO_BIZ {1}, OLD_CARD {2}, NO_CARD
            // {3}.
            String query3 = @"
    SELECT CD_BANK, NO_BIZ, NO_CARD AS OLD_CARD, NO_CARD
    FROM FTA_INCCARDREG WHERE NO_CARD NOT LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            // Same doubled-column layout as the previous query, with TY_CARDCOM {0} and CD_TRADE
            // {1} as the other match columns.
            String query4 = @"
    SELECT TY_CARDCOM, CD_TRADE, NO_CARD AS OLD_CARD, NO_CARD
    FROM FTA_INCCARDTD WHERE NO_CARD NOT LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            // Only three columns here, so the rewritten number sits at {2} rather than {3}:
            // TY_CARDCOM {0}, OLD_CARD {1}, NO_CARD {2}.
            String query5 = @"
    SELECT TY_CARDCOM, NO_CARD AS OLD_CARD, NO_CARD
    FROM FTA_INCCARDTD_MELRALIA WHERE NO_CARD NOT LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            // Tables[0] through Tables[4] below follow the Add order of these five queries.
            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query2, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query3, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query4, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query5, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            // All five result tables must be present; otherwise nothing is encoded or written.
            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 5)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                // On an exception here the method returns, so the four later tables are skipped,
                // while tables already processed keep their updates.
                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // The UPDATE text is built from the NO_CARD values this call leaves in the
                        // table.
                        Security._EncoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        // KEY_MANAGE at {0} is placed without quotes; the new card number at {1}
                        // is quoted and escaped.
                        String 정투성이 = @"
UPDATE FTA_INCCARDJN
SET NO_CARD = '{1}'
WHERE KEY_MANAGE = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                // Second result table, the other journal table, handled the same way as the first.
                table = result.ResultDataSet.Tables[1];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._EncoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDJN_MELRALIA
SET NO_CARD = '{1}'
WHERE KEY_MANAGE = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                table = result.ResultDataSet.Tables[2];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._EncoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        // For a row CD_BANK B1, NO_BIZ 100, old card C and rewritten card E, this
                        // yields SET NO_CARD = 'E' WHERE CD_BANK = 'B1' AND NO_BIZ = '100' AND
                        // NO_CARD = 'C';.
                        String 정투성이 = @"
UPDATE FTA_INCCARDREG
SET NO_CARD = '{3}'
WHERE CD_BANK = '{0}' AND NO_BIZ = '{1}' AND NO_CARD = '{2}';";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                // Fourth result table; its UPDATE matches on TY_CARDCOM, CD_TRADE and the old card
                // number.
                table = result.ResultDataSet.Tables[3];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._EncoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDTD
SET NO_CARD = '{3}'
WHERE TY_CARDCOM = '{0}' AND CD_TRADE = '{1}' AND NO_CARD = '{2}';";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                table = result.ResultDataSet.Tables[4];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._EncoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        // Placeholder numbers differ from the other card templates because this
                        // SELECT has three columns; changing either side alone sends the wrong
                        // values.
                        String 정투성이 = @"
UPDATE FTA_INCCARDTD_MELRALIA
SET NO_CARD = '{2}'
WHERE TY_CARDCOM = '{0}' AND NO_CARD = '{1}';";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Last table, so the catch only shows the message.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Decodes NO_CARD in the same five tables as FTA_INCCARD, selecting with LIKE so only rows
        /// that contain the header are picked up; the column layouts and UPDATE templates match
        /// FTA_INCCARD.
        /// </summary>
        public static void FTA_INCCARD_복호화(IWorkspaceContext wcc)
        {
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            String query = @"
    SELECT KEY_MANAGE, NO_CARD
    FROM FTA_INCCARDJN WHERE NO_CARD LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            String query2 = @"
    SELECT KEY_MANAGE, NO_CARD
    FROM FTA_INCCARDJN_MELRALIA WHERE NO_CARD LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            // OLD_CARD keeps the stored value for the WHERE; the decoder rewrites only the second
            // NO_CARD column.
            String query3 = @"
    SELECT CD_BANK, NO_BIZ, NO_CARD AS OLD_CARD, NO_CARD
    FROM FTA_INCCARDREG WHERE NO_CARD LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            String query4 = @"
    SELECT TY_CARDCOM, CD_TRADE, NO_CARD AS OLD_CARD, NO_CARD
    FROM FTA_INCCARDTD WHERE NO_CARD LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            String query5 = @"
    SELECT TY_CARDCOM, NO_CARD AS OLD_CARD, NO_CARD
    FROM FTA_INCCARDTD_MELRALIA WHERE NO_CARD LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query2, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query3, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query4, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);
            qc.Add(query5, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            // All five SELECTs finish before any decoded value is written back.
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 5)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // Decoding runs on the in-memory table only; nothing reaches the database
                        // until the batch below executes.
                        Security._DecoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDJN
SET NO_CARD = '{1}'
WHERE KEY_MANAGE = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    // Returning here skips the remaining four tables.
                    return;
                }

                table = result.ResultDataSet.Tables[1];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._DecoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDJN_MELRALIA
SET NO_CARD = '{1}'
WHERE KEY_MANAGE = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                table = result.ResultDataSet.Tables[2];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // The UPDATE matches on OLD_CARD at {2}, which still equals the stored
                        // value, and writes the decoded value from {3}.
                        Security._DecoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDREG
SET NO_CARD = '{3}'
WHERE CD_BANK = '{0}' AND NO_BIZ = '{1}' AND NO_CARD = '{2}';";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                table = result.ResultDataSet.Tables[3];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._DecoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDTD
SET NO_CARD = '{3}'
WHERE TY_CARDCOM = '{0}' AND CD_TRADE = '{1}' AND NO_CARD = '{2}';";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                table = result.ResultDataSet.Tables[4];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // Last table; its template uses {2} for the decoded number because the
                        // SELECT has three columns.
                        Security._DecoderString(ref table, "NO_CARD", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_INCCARDTD_MELRALIA
SET NO_CARD = '{2}'
WHERE TY_CARDCOM = '{0}' AND NO_CARD = '{1}';";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            // Errors in this final batch are swallowed, so the method can end with
                            // no sign that these rows were not written.
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes FTA_SUPPLY.NO_ACNUM for rows whose value does not contain the header, one table
        /// with a single query.
        /// </summary>
        public static void FTA_SUPPLY(IWorkspaceContext wcc)
        {
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            // The row layout is SQ_ACTTAX2 {0}, NO_ACNUM {1}; there is no separate old-value
            // column because the UPDATE matches on SQ_ACTTAX2 alone.
            String query = @"
    SELECT SQ_ACTTAX2, NO_ACNUM
    FROM FTA_SUPPLY WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // The UPDATE text is built from the NO_ACNUM values this call leaves in
                        // the table.
                        Security._EncoderString(ref table, "NO_ACNUM", 0);

                        StringBuilder sb = new StringBuilder();

                        // SQ_ACTTAX2 goes in unquoted and the rewritten NO_ACNUM in quotes; a row
                        // 12, z gives SET NO_ACNUM = 'z' WHERE SQ_ACTTAX2 = 12;.
                        String 정투성이 = @"
UPDATE FTA_SUPPLY
SET NO_ACNUM = '{1}'
WHERE SQ_ACTTAX2 = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            // Execution errors are discarded; only errors from encoding or
                            // formatting reach the message box.
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Decodes FTA_SUPPLY.NO_ACNUM for rows that contain the header, using the same template as
        /// FTA_SUPPLY.
        /// </summary>
        public static void FTA_SUPPLY_복호화(IWorkspaceContext wcc)
        {
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            // LIKE here is the counterpart of FTA_SUPPLY's NOT LIKE, so between them every
            // non-empty NO_ACNUM is handled by one of the two methods.
            String query = @"
    SELECT SQ_ACTTAX2, NO_ACNUM
    FROM FTA_SUPPLY WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // Rows are decoded in memory first; the database changes only when the
                        // batch below runs.
                        Security._DecoderString(ref table, "NO_ACNUM", 0);

                        StringBuilder sb = new StringBuilder();

                        String 정투성이 = @"
UPDATE FTA_SUPPLY
SET NO_ACNUM = '{1}'
WHERE SQ_ACTTAX2 = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        #endregion

        #region FTB

        /// <summary>
        /// Encodes FTB_GTRADE.NO_ACNUM for rows whose value does not contain the header, keyed by
        /// CD_SUPPLIER.
        /// </summary>
        public static void FTB_GTRADE(IWorkspaceContext wcc)
        {
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            // The row layout is CD_SUPPLIER {0}, NO_ACNUM {1}.
            String query = @"
    SELECT CD_SUPPLIER, NO_ACNUM
    FROM FTB_GTRADE WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        Security._EncoderString(ref table, "NO_ACNUM", 0);

                        StringBuilder sb = new StringBuilder();

                        // CD_SUPPLIER at {0} is written without quotes, so its text goes into the
                        // statement exactly as ItemArray formats it; rows sharing a CD_SUPPLIER
                        // value are all set by each such statement.
                        String 정투성이 = @"
UPDATE FTB_GTRADE
SET NO_ACNUM = '{1}'
WHERE CD_SUPPLIER = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            // A failure here is swallowed and the method ends without a message.
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Decodes FTB_GTRADE.NO_ACNUM for rows containing the header, mirroring FTB_GTRADE with
        /// LIKE instead of NOT LIKE.
        /// </summary>
        public static void FTB_GTRADE_복호화(IWorkspaceContext wcc)
        {
            String RegisterHeaderString = "%" + CryptProvider.Header + "%";

            IWorkspaceContext conext = wcc.Clone();
            conext.Connection.DBType = DatabaseTypeEnum.MSSQL;

            String query = @"
    SELECT CD_SUPPLIER, NO_ACNUM
    FROM FTB_GTRADE WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            var qc = new DzQueryCollection();
            qc.Add(query, new Object[] { RegisterHeaderString }, DzQueryCollection.DzCommandType.Format);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(conext, DatabaseTypeEnum.MSSQL, qc);

            if (result != null && result.ResultDataSet != null &&
                result.ResultDataSet.Tables != null &&
                result.ResultDataSet.Tables.Count == 1)
            {
                DataTable table = result.ResultDataSet.Tables[0];

                try
                {
                    if (table != null && table.Rows.Count > 0)
                    {
                        // The decoded value replaces NO_ACNUM in the table before the UPDATE text
                        // is built from it.
                        Security._DecoderString(ref table, "NO_ACNUM", 0);

                        StringBuilder sb = new StringBuilder();

                        // Same template as FTB_GTRADE: CD_SUPPLIER unquoted at {0}, decoded
                        // NO_ACNUM quoted at {1}.
                        String 정투성이 = @"
UPDATE FTB_GTRADE
SET NO_ACNUM = '{1}'
WHERE CD_SUPPLIER = {0};";

                        foreach (DataRow row in table.Rows)
                            sb.Append(String.Format(정투성이, SqlQuotedValues(row.ItemArray)));

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(conext.Connection, sb.ToString());
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The only table, so showing the message is the last step either way.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        #endregion
    }
}
