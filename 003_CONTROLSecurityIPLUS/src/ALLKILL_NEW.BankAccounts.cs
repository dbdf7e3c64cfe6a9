/*
 * Rewrites stored bank-account and deposit-number columns in several tables, one table at a time.
 * Rows are selected by whether the value contains CryptProvider.Header, the selected DataTable is
 * passed through Security._EncoderString or Security._DecoderString, and each row's new value is
 * written back with a generated UPDATE. Every method follows the same path: build a LIKE pattern
 * from the header, clone the workspace context and set its database type, run the SELECT queries,
 * then for each result table format one UPDATE per row from the row's ItemArray after
 * EscapeSqlValues has doubled its quotes. The UPDATE placeholders index into ItemArray, so each
 * SELECT's column order must match its UPDATE template. Within a method, tables are processed in
 * query order, and an exception that reaches one table's outer catch stops the later tables.
 */
namespace CONTROL.SecurityIPLUS
{
    using Melralia.Fuzzy.Data.OleDb;
    using Melralia.Fuzzy.Windows.UI.Forms;
    using Melralia.Interface.Business;
    using Melralia.Interface.Business.DB;
    using Melralia.Interface.Data;
    using Melralia.Security.Cryptography.iPlus.V3;
    using System;
    using System.Data;
    using System.Text;
    using System.Windows.Forms;

    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Returns a new array the same length as values, with the single quotes in every string
        /// element doubled so it can sit inside a quoted SQL literal. Non-string elements,
        /// including DBNull and numbers, are copied across as the same object. For example ["A01",
        /// "12'3"] becomes ["A01", "12''3"]. The input array is left unmodified.
        /// </summary>
        private static object[] EscapeSqlValues(object[] values)
        {
            object[] escaped = new object[values.Length];
            for (int index = 0; index < values.Length; index++)
            {
                string text = values[index] as string;
                // The as-cast yields null for non-strings and for null elements, so those fall
                // through unchanged and only strings are rewritten.
                escaped[index] = (text != null) ? text.Replace("'", "''") : values[index];
            }
            return escaped;
        }

        /// <summary>
        /// Handles FTB_COM, FTB_COMTAX and FTS_TAXOFFICE in that order. It selects rows whose
        /// NO_BNKACCT contains the header and is non-empty, runs them through _DecoderString, and
        /// stores the result back keyed on each table's identifying columns. Nothing happens unless
        /// all three result tables come back.
        /// </summary>
        public static void FTB_COM_카드계좌_복호화(IWorkspaceContext wcc)
        {
            // Wrapping the header in % makes the LIKE match it anywhere in the value, so a header
            // H gives the pattern %H%.
            string executeWhere = "%" + CryptProvider.Header + "%";
            string sql = string.Empty;
            // The type is set on the clone's connection, and every later query and update in this
            // method goes through copy.
            IWorkspaceContext copy = wcc.Clone();
            copy.Connection.DBType = DatabaseTypeEnum.SQLSERVER;
            // {0} receives executeWhere from the argument array added with the query below.
            // LENGTH(...) > 0 keeps empty strings out of the batch.
            sql = "\r\n    SELECT CD_COM, NO_BNKACCT\r\n    FROM FTB_COM WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";
            string comTaxSql = "\r\n    SELECT CD_COM, CD_BANKRDF, NO_BNKACCT\r\n    FROM FTB_COMTAX WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";
            string taxOfficeSql = "\r\n    SELECT KEY_TAXOFFICE, NO_BNKACCT\r\n    FROM FTS_TAXOFFICE WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";
            // The three queries are added in the same order in which Tables[0], [1] and [2] are
            // read below.
            DzQueryCollection queries = new DzQueryCollection();
            queries.Add(sql, new object[] { executeWhere });
            queries.Add(comTaxSql, new object[] { executeWhere });
            queries.Add(taxOfficeSql, new object[] { executeWhere });
            // All three SELECTs run on the clone, and their results come back as the tables of one
            // DataSet.
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(copy, DatabaseTypeEnum.SQLSERVER, queries);
            // A count other than three means the result cannot be matched to the queries, so the
            // method returns without changing anything.
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 3)))
            {
                // Tables[0] holds CD_COM and NO_BNKACCT from FTB_COM, in that column order.
                DataTable dataTable = result.ResultDataSet.Tables[0];
                try
                {
                    if ((dataTable != null) && (dataTable.Rows.Count > 0))
                    {
                        // The table is passed by ref and the UPDATE values are read from its rows
                        // afterwards, so NO_BNKACCT must hold the rewritten value by the time the
                        // loop runs.
                        Security._DecoderString(ref dataTable, "NO_BNKACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        // {0} is CD_COM and {1} is NO_BNKACCT, matching the SELECT column order. A
                        // row ("C01", "x") produces UPDATE FTB_COM SET NO_BNKACCT = 'x' WHERE
                        // CD_COM = 'C01';
                        sql = "\r\nUPDATE FTB_COM\r\nSET NO_BNKACCT = '{1}'\r\nWHERE CD_COM = '{0}';";
                        foreach (DataRow row in dataTable.Rows)
                        {
                            // One statement per row is appended to a single batch, each ending in
                            // a semicolon, so the whole table is sent in one call.
                            builder.Append(string.Format(sql, EscapeSqlValues(row.ItemArray)));
                        }
                        // A failing batch is swallowed here, so processing still moves on to the
                        // next table. Only exceptions from decoding or formatting reach the outer
                        // handler.
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    // An error before the batch runs is shown to the user, and the return skips
                    // FTB_COMTAX and FTS_TAXOFFICE.
                    SydaZaMessageBox.Show(exception.Message);
                    return;
                }
                // FTB_COMTAX is reached only if the FTB_COM block finished without reaching its
                // outer catch.
                DataTable table2 = result.ResultDataSet.Tables[1];
                try
                {
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        Security._DecoderString(ref table2, "NO_BNKACCT", 0);
                        StringBuilder builder2 = new StringBuilder();
                        // Rows are matched on both CD_COM and CD_BANKRDF, the first two selected
                        // columns. NO_BNKACCT is the third column, hence {2}.
                        sql = "\r\nUPDATE FTB_COMTAX\r\nSET NO_BNKACCT = '{2}'\r\nWHERE CD_COM = '{0}' AND CD_BANKRDF = '{1}';";
                        foreach (DataRow row2 in table2.Rows)
                        {
                            builder2.Append(string.Format(sql, EscapeSqlValues(row2.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder2.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception2)
                {
                    SydaZaMessageBox.Show(exception2.Message);
                    return;
                }
                // FTS_TAXOFFICE is reached only when both earlier blocks finished without reaching
                // their outer catch.
                DataTable table3 = result.ResultDataSet.Tables[2];
                try
                {
                    if ((table3 != null) && (table3.Rows.Count > 0))
                    {
                        Security._DecoderString(ref table3, "NO_BNKACCT", 0);
                        StringBuilder builder3 = new StringBuilder();
                        // KEY_TAXOFFICE is inserted without quotes, as the formatted value of the
                        // first column. NO_BNKACCT goes in quotes as {1}.
                        sql = "\r\nUPDATE FTS_TAXOFFICE\r\nSET NO_BNKACCT = '{1}'\r\nWHERE KEY_TAXOFFICE = {0};";
                        foreach (DataRow row3 in table3.Rows)
                        {
                            builder3.Append(string.Format(sql, EscapeSqlValues(row3.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder3.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception3)
                {
                    // This is the last table, so no return is needed and the method ends either
                    // way.
                    SydaZaMessageBox.Show(exception3.Message);
                }
            }
        }

        /// <summary>
        /// Processes the deposit number NO_DEPOSIT in two passes: first FTWM_ERRPTCLOSE1 through a
        /// direct command on the cloned context, then FTW_ERRPTCLOSE1 with the connection type
        /// switched to MSSQL. Each pass selects values that do not contain the header, passes them
        /// through _EncoderString, and writes them back keyed on YM_INSA and KEY_CLOSE.
        /// </summary>
        public static void FTW_ERRPT1_카드계좌(IWorkspaceContext wcc)
        {
            string executeWhere = "%" + CryptProvider.Header + "%";
            string sql = string.Empty;
            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.SQLSERVER;
            // Both the SELECT and the UPDATE of the first pass go through this command object,
            // which is created with "FUZZYW" as its second argument.
            DzDirectDatabaseCommand commandforsql = new DzDirectDatabaseCommand(context, "FUZZYW");
            // NOT LIKE picks values lacking the header, so rows that already contain it are left
            // alone, and a second run selects only rows still without it.
            sql = "\r\n    SELECT YM_INSA, KEY_CLOSE, NO_DEPOSIT\r\n    FROM FTWM_ERRPTCLOSE1 WHERE NO_DEPOSIT NOT LIKE {0} AND LENGTH(NO_DEPOSIT) > 0;    ";
            IDataResult result = commandforsql.ExecuteSelectCommand(sql, new object[] { executeWhere });
            // A missing or unexpected result skips only the first pass; execution still continues
            // to the second pass.
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // Only NO_DEPOSIT is named, so YM_INSA and KEY_CLOSE keep their read
                        // values and still identify the row in the UPDATE.
                        Security._EncoderString(ref table, "NO_DEPOSIT", 0);
                        StringBuilder builder = new StringBuilder();
                        // YM_INSA is quoted and KEY_CLOSE is not, and {2} is NO_DEPOSIT as left by
                        // _EncoderString. A row ("A1", 5, "x") yields SET NO_DEPOSIT = 'x' WHERE
                        // YM_INSA = 'A1' AND KEY_CLOSE = 5;
                        sql = "\r\nUPDATE FTWM_ERRPTCLOSE1\r\nSET NO_DEPOSIT = '{2}'\r\nWHERE YM_INSA = '{0}' AND KEY_CLOSE = {1};";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(sql, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            // A failure of this batch is swallowed, so the second pass still runs.
                            commandforsql.ExecuteNonQueryCommand(builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    SydaZaMessageBox.Show(exception.Message);
                    // This return also skips the second pass on FTW_ERRPTCLOSE1.
                    return;
                }
            }
            // The same cloned connection is switched to MSSQL after the first pass, so the update
            // in the second pass runs with that type.
            context.Connection.DBType = DatabaseTypeEnum.MSSQL;
            // Unlike the first pass, this query has no LENGTH filter, so empty values are selected
            // too and go through _EncoderString.
            sql = "\r\n    SELECT YM_INSA, KEY_CLOSE, NO_DEPOSIT\r\n    FROM FTW_ERRPTCLOSE1 WHERE NO_DEPOSIT NOT LIKE {0};    ";
            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(sql, new object[] { executeWhere });
            // The SELECT is run with wcc and MSSQL as the type argument, while the update below
            // uses context.Connection.
            result = DatabaseHelper.ExecuteQueryCollection(wcc, DatabaseTypeEnum.MSSQL, collection);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table2 = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table2, "NO_DEPOSIT", 0);
                        StringBuilder builder2 = new StringBuilder();
                        sql = "\r\nUPDATE FTW_ERRPTCLOSE1\r\nSET NO_DEPOSIT = '{2}'\r\nWHERE YM_INSA = '{0}' AND KEY_CLOSE = {1};";
                        foreach (DataRow row2 in table2.Rows)
                        {
                            builder2.Append(string.Format(sql, EscapeSqlValues(row2.ItemArray)));
                        }
                        try
                        {
                            // Second-pass batch failures are swallowed in the same way as the
                            // first pass's.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder2.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception2)
                {
                    SydaZaMessageBox.Show(exception2.Message);
                }
            }
        }

        /// <summary>
        /// Mirrors FTW_ERRPT1_카드계좌 on the same two tables in the same order, but selects with LIKE
        /// and calls _DecoderString. It therefore targets the non-empty values containing the
        /// header, which that method skips.
        /// </summary>
        public static void FTW_ERRPT1_카드계좌_복호화(IWorkspaceContext wcc)
        {
            string executeWhere = "%" + CryptProvider.Header + "%";
            string sql = string.Empty;
            IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = DatabaseTypeEnum.SQLSERVER;
            DzDirectDatabaseCommand commandforsql = new DzDirectDatabaseCommand(context, "FUZZYW");
            // LIKE here, together with the LENGTH filter, selects the non-empty values that
            // contain the header.
            sql = "\r\n    SELECT YM_INSA, KEY_CLOSE, NO_DEPOSIT\r\n    FROM FTWM_ERRPTCLOSE1 WHERE NO_DEPOSIT LIKE {0} AND LENGTH(NO_DEPOSIT) > 0;    ";
            IDataResult result = commandforsql.ExecuteSelectCommand(sql, new object[] { executeWhere });
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // Only NO_DEPOSIT is rewritten; the first two columns stay as read so the
                        // UPDATE can locate each row.
                        Security._DecoderString(ref table, "NO_DEPOSIT", 0);
                        StringBuilder builder = new StringBuilder();
                        sql = "\r\nUPDATE FTWM_ERRPTCLOSE1\r\nSET NO_DEPOSIT = '{2}'\r\nWHERE YM_INSA = '{0}' AND KEY_CLOSE = {1};";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(sql, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            commandforsql.ExecuteNonQueryCommand(builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    SydaZaMessageBox.Show(exception.Message);
                    // This return also skips the second pass on FTW_ERRPTCLOSE1.
                    return;
                }
            }
            context.Connection.DBType = DatabaseTypeEnum.MSSQL;
            // As in the encoding method, the second-pass query has no LENGTH filter.
            sql = "\r\n    SELECT YM_INSA, KEY_CLOSE, NO_DEPOSIT\r\n    FROM FTW_ERRPTCLOSE1 WHERE NO_DEPOSIT LIKE {0};    ";
            DzQueryCollection collection = new DzQueryCollection();
            collection.Add(sql, new object[] { executeWhere });
            result = DatabaseHelper.ExecuteQueryCollection(wcc, DatabaseTypeEnum.MSSQL, collection);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table2 = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        // Same column layout as the first pass, so the same {0}/{1}/{2} template
                        // applies below.
                        Security._DecoderString(ref table2, "NO_DEPOSIT", 0);
                        StringBuilder builder2 = new StringBuilder();
                        sql = "\r\nUPDATE FTW_ERRPTCLOSE1\r\nSET NO_DEPOSIT = '{2}'\r\nWHERE YM_INSA = '{0}' AND KEY_CLOSE = {1};";
                        foreach (DataRow row2 in table2.Rows)
                        {
                            builder2.Append(string.Format(sql, EscapeSqlValues(row2.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder2.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception2)
                {
                    SydaZaMessageBox.Show(exception2.Message);
                }
            }
        }

        /// <summary>
        /// Handles FTA_BANKACCT, FTA_BANKAUTO and FTA_BANKTRAN on a connection typed DZCLOUD. It
        /// selects NO_ACNUM values that lack the header, passes them through _EncoderString, and
        /// writes them back. Unlike the other methods, a failed update batch here is shown in a
        /// MessageBox instead of being swallowed, and the next table is still processed.
        /// </summary>
        public static void FTA_BANK(IWorkspaceContext wcc)
        {
            string executeWhere = "%" + CryptProvider.Header + "%";
            string sql = string.Empty;
            IWorkspaceContext copy = wcc.Clone();
            copy.Connection.DBType = DatabaseTypeEnum.DZCLOUD;
            // FTA_BANKACCT is keyed by the account number itself, so it is selected twice.
            // OLD_ACNUM keeps the value as read for the WHERE clause, while only the NO_ACNUM
            // column is passed to _EncoderString.
            sql = "\r\n    SELECT NO_ACNUM AS OLD_ACNUM, NO_ACNUM\r\n    FROM FTA_BANKACCT WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";
            string bankAutoSql = "\r\n    SELECT KEY_AUTOBG, NO_ACNUM\r\n    FROM FTA_BANKAUTO WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";
            string bankTranSql = "\r\n    SELECT KEY_BANK, NO_ACNUM\r\n    FROM FTA_BANKTRAN WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";
            DzQueryCollection queries = new DzQueryCollection();
            queries.Add(sql, new object[] { executeWhere });
            queries.Add(bankAutoSql, new object[] { executeWhere });
            queries.Add(bankTranSql, new object[] { executeWhere });
            // DZCLOUD is set on the clone's connection and also passed as the type argument here.
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(copy, DatabaseTypeEnum.DZCLOUD, queries);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 3)))
            {
                DataTable dataTable = result.ResultDataSet.Tables[0];
                try
                {
                    if ((dataTable != null) && (dataTable.Rows.Count > 0))
                    {
                        Security._EncoderString(ref dataTable, "NO_ACNUM", 0);
                        StringBuilder builder = new StringBuilder();
                        // {0} is OLD_ACNUM and {1} is the rewritten NO_ACNUM, so a row ("123",
                        // "e") becomes UPDATE FTA_BANKACCT SET NO_ACNUM = 'e' WHERE NO_ACNUM =
                        // '123'; Several rows sharing an account number each produce that same
                        // statement.
                        sql = "\r\nUPDATE FTA_BANKACCT\r\nSET NO_ACNUM = '{1}'\r\nWHERE NO_ACNUM = '{0}';";
                        foreach (DataRow row in dataTable.Rows)
                        {
                            builder.Append(string.Format(sql, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception exception)
                        {
                            // The error is shown with MessageBox rather than SydaZaMessageBox, and
                            // execution continues to the next table.
                            MessageBox.Show(exception.Message);
                        }
                    }
                }
                catch (Exception exception2)
                {
                    SydaZaMessageBox.Show(exception2.Message);
                    return;
                }
                // Reached only if the FTA_BANKACCT block did not reach its outer catch; a batch
                // failure there does not stop this table.
                DataTable table2 = result.ResultDataSet.Tables[1];
                try
                {
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table2, "NO_ACNUM", 0);
                        StringBuilder builder2 = new StringBuilder();
                        // KEY_AUTOBG is inserted unquoted as {0}.
                        sql = "\r\nUPDATE FTA_BANKAUTO\r\nSET NO_ACNUM = '{1}'\r\nWHERE KEY_AUTOBG = {0};";
                        foreach (DataRow row2 in table2.Rows)
                        {
                            builder2.Append(string.Format(sql, EscapeSqlValues(row2.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder2.ToString(), new object[0]);
                        }
                        catch (Exception exception3)
                        {
                            MessageBox.Show(exception3.Message);
                        }
                    }
                }
                catch (Exception exception4)
                {
                    SydaZaMessageBox.Show(exception4.Message);
                    return;
                }
                DataTable table3 = result.ResultDataSet.Tables[2];
                try
                {
                    if ((table3 != null) && (table3.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table3, "NO_ACNUM", 0);
                        StringBuilder builder3 = new StringBuilder();
                        // KEY_BANK is likewise inserted unquoted as {0}.
                        sql = "\r\nUPDATE FTA_BANKTRAN\r\nSET NO_ACNUM = '{1}'\r\nWHERE KEY_BANK = {0};";
                        foreach (DataRow row3 in table3.Rows)
                        {
                            builder3.Append(string.Format(sql, EscapeSqlValues(row3.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder3.ToString(), new object[0]);
                        }
                        catch (Exception exception5)
                        {
                            MessageBox.Show(exception5.Message);
                        }
                    }
                }
                catch (Exception exception6)
                {
                    SydaZaMessageBox.Show(exception6.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of FTA_BANK on the same three tables. It selects NO_ACNUM values containing the
        /// header, runs _DecoderString, and writes them back. Here a failed batch is swallowed
        /// silently.
        /// </summary>
        public static void FTA_BANK_복호화(IWorkspaceContext wcc)
        {
            string executeWhere = "%" + CryptProvider.Header + "%";
            string sql = string.Empty;
            IWorkspaceContext copy = wcc.Clone();
            copy.Connection.DBType = DatabaseTypeEnum.DZCLOUD;
            // OLD_ACNUM again carries the stored value, so the UPDATE can find the row after
            // NO_ACNUM is rewritten.
            sql = "\r\n    SELECT NO_ACNUM AS OLD_ACNUM, NO_ACNUM\r\n    FROM FTA_BANKACCT WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";
            string bankAutoSql = "\r\n    SELECT KEY_AUTOBG, NO_ACNUM\r\n    FROM FTA_BANKAUTO WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";
            string bankTranSql = "\r\n    SELECT KEY_BANK, NO_ACNUM\r\n    FROM FTA_BANKTRAN WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";
            DzQueryCollection queries = new DzQueryCollection();
            queries.Add(sql, new object[] { executeWhere });
            queries.Add(bankAutoSql, new object[] { executeWhere });
            queries.Add(bankTranSql, new object[] { executeWhere });
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(copy, DatabaseTypeEnum.DZCLOUD, queries);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 3)))
            {
                DataTable dataTable = result.ResultDataSet.Tables[0];
                try
                {
                    if ((dataTable != null) && (dataTable.Rows.Count > 0))
                    {
                        Security._DecoderString(ref dataTable, "NO_ACNUM", 0);
                        StringBuilder builder = new StringBuilder();
                        // The WHERE compares against the value as read, which contains the header,
                        // and SET stores the rewritten value.
                        sql = "\r\nUPDATE FTA_BANKACCT\r\nSET NO_ACNUM = '{1}'\r\nWHERE NO_ACNUM = '{0}';";
                        foreach (DataRow row in dataTable.Rows)
                        {
                            builder.Append(string.Format(sql, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    SydaZaMessageBox.Show(exception.Message);
                    return;
                }
                DataTable table2 = result.ResultDataSet.Tables[1];
                try
                {
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        Security._DecoderString(ref table2, "NO_ACNUM", 0);
                        StringBuilder builder2 = new StringBuilder();
                        sql = "\r\nUPDATE FTA_BANKAUTO\r\nSET NO_ACNUM = '{1}'\r\nWHERE KEY_AUTOBG = {0};";
                        foreach (DataRow row2 in table2.Rows)
                        {
                            builder2.Append(string.Format(sql, EscapeSqlValues(row2.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder2.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception2)
                {
                    SydaZaMessageBox.Show(exception2.Message);
                    return;
                }
                DataTable table3 = result.ResultDataSet.Tables[2];
                try
                {
                    if ((table3 != null) && (table3.Rows.Count > 0))
                    {
                        Security._DecoderString(ref table3, "NO_ACNUM", 0);
                        StringBuilder builder3 = new StringBuilder();
                        sql = "\r\nUPDATE FTA_BANKTRAN\r\nSET NO_ACNUM = '{1}'\r\nWHERE KEY_BANK = {0};";
                        foreach (DataRow row3 in table3.Rows)
                        {
                            builder3.Append(string.Format(sql, EscapeSqlValues(row3.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder3.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception3)
                {
                    SydaZaMessageBox.Show(exception3.Message);
                }
            }
        }

        /// <summary>
        /// Handles FTA_TB_BILL.NO_IN_ACCT and FTA_TB_BILLBANK.NO_BANKACCT on a DZCLOUD connection.
        /// It selects values that lack the header, passes them through _EncoderString, and writes
        /// them back. Both result tables must be present or nothing is changed.
        /// </summary>
        public static void FTA_TB_BILL(IWorkspaceContext wcc)
        {
            string executeWhere = "%" + CryptProvider.Header + "%";
            string sql = string.Empty;
            IWorkspaceContext copy = wcc.Clone();
            copy.Connection.DBType = DatabaseTypeEnum.DZCLOUD;
            // NO_IPLUSBILL is the key column and is read into {0}.
            sql = "\r\n    SELECT NO_IPLUSBILL, NO_IN_ACCT\r\n    FROM FTA_TB_BILL WHERE NO_IN_ACCT NOT LIKE {0} AND LENGTH(NO_IN_ACCT) > 0;    ";
            // The account number is part of the row key, so it is selected twice: OLD_BANKACCT at
            // position 1 for the WHERE, and NO_BANKACCT at position 2 for the new value.
            string billBankSql = "\r\n    SELECT CD_BANK, NO_BANKACCT AS OLD_BANKACCT, NO_BANKACCT\r\n    FROM FTA_TB_BILLBANK WHERE NO_BANKACCT NOT LIKE {0} AND LENGTH(NO_BANKACCT) > 0;    ";
            DzQueryCollection queries = new DzQueryCollection();
            queries.Add(sql, new object[] { executeWhere });
            queries.Add(billBankSql, new object[] { executeWhere });
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(copy, DatabaseTypeEnum.DZCLOUD, queries);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 2)))
            {
                DataTable dataTable = result.ResultDataSet.Tables[0];
                try
                {
                    if ((dataTable != null) && (dataTable.Rows.Count > 0))
                    {
                        Security._EncoderString(ref dataTable, "NO_IN_ACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        // NO_IPLUSBILL goes in unquoted as {0}.
                        sql = "\r\nUPDATE FTA_TB_BILL\r\nSET NO_IN_ACCT = '{1}'\r\nWHERE NO_IPLUSBILL = {0};";
                        foreach (DataRow row in dataTable.Rows)
                        {
                            builder.Append(string.Format(sql, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    SydaZaMessageBox.Show(exception.Message);
                    return;
                }
                // Reached only if the FTA_TB_BILL block did not reach its outer catch.
                DataTable table2 = result.ResultDataSet.Tables[1];
                try
                {
                    if ((table2 != null) && (table2.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table2, "NO_BANKACCT", 0);
                        StringBuilder builder2 = new StringBuilder();
                        // A row ("B1", "123", "e") becomes UPDATE FTA_TB_BILLBANK SET NO_BANKACCT
                        // = 'e' WHERE CD_BANK = 'B1' AND NO_BANKACCT = '123' ;
                        sql = "\r\nUPDATE FTA_TB_BILLBANK\r\nSET NO_BANKACCT = '{2}'\r\nWHERE CD_BANK = '{0}' AND NO_BANKACCT = '{1}' ;";
                        foreach (DataRow row2 in table2.Rows)
                        {
                            builder2.Append(string.Format(sql, EscapeSqlValues(row2.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(copy.Connection, builder2.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception2)
                {
                    // This is the last table, so the method ends after showing the message.
                    SydaZaMessageBox.Show(exception2.Message);
                }
            }
        }
    }
}
