/*
 * Converts account-number columns in four Oracle tables between plain and encoded form, with one
 * public static method per table and direction. Every method runs the same pipeline. It builds a
 * LIKE pattern from CryptProvider.Header and selects the key columns plus the account column from
 * rows whose value is non-empty. For Security._EncoderString the rows must lack the header, and
 * for Security._DecoderString they must contain it. It then converts that column inside the
 * returned DataTable, formats one UPDATE per row and sends them all in one command. The methods
 * share no state, and each one clones the given workspace context and sets the clone's connection
 * type to ORACLE.
 */
namespace CONTROL.SecurityIPLUS
{
    using Melralia.Fuzzy.Data.OleDb;
    using System;
    using System.Data;
    using System.Text;

    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Works on FTW_EMP.NO_BNKACCT. It selects the rows whose value does not yet contain the
        /// header, runs them through Security._EncoderString and writes each value back by YM_INSA
        /// and CD_EMP.
        /// </summary>
        public static void FTW_EMP(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            // The % on both sides makes LIKE match the header anywhere in the value, not only at
            // its start. The companion method uses the same pattern with LIKE instead of NOT LIKE,
            // so the two select disjoint sets of rows.
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            // The SQL relies on Oracle behaviour. Oracle stores an empty string as NULL, and
            // LENGTH(NULL) is NULL, so LENGTH(...) > 0 drops both null and empty account values
            // before any conversion.
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_INSA, CD_EMP, NO_BNKACCT
    FROM FTW_EMP WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            // The header pattern goes in the argument array for {0} instead of being concatenated
            // into the SQL text. The UPDATE text built later, by contrast, is put together with
            // string.Format.
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            // Work goes on only when exactly one table comes back. A null result, a missing
            // DataSet or any other table count ends the method silently, with no update and no
            // message.
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    // An empty selection stops here, so the encoder is not called and no UPDATE is
                    // sent.
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // The table is passed by ref along with the column name and 0. The UPDATE
                        // loop below reads each row after this call, so whatever value the call
                        // leaves in NO_BNKACCT is the value written back.
                        Security._EncoderString(ref table, "NO_BNKACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        // The placeholders follow the SELECT column order through row.ItemArray:
                        // {0}=YM_INSA, {1}=CD_EMP, {2}=NO_BNKACCT. For example, a row ("A1", "E7",
                        // "v") becomes UPDATE FTW_EMP SET NO_BNKACCT = 'v' WHERE YM_INSA = 'A1'
                        // AND CD_EMP = 'E7';
                        string format = "\r\nUPDATE FTW_EMP\r\nSET NO_BNKACCT = '{2}'\r\nWHERE YM_INSA = '{0}' AND CD_EMP = '{1}';";
                        foreach (DataRow row in table.Rows)
                        {
                            // The values returned by EscapeSqlValues are the format arguments. One
                            // statement is appended per selected row, so N rows give a single
                            // string holding N UPDATE statements.
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            // All statements go out in a single ExecuteNonQueryCommand call with
                            // an empty argument array. Any exception from this call is dropped
                            // here, so it never reaches the message box below.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    // Only failures in conversion or statement building reach this point, and they
                    // are shown to the user as the exception message.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Decoding counterpart of FTW_EMP. It selects FTW_EMP rows whose NO_BNKACCT contains the
        /// header, runs them through Security._DecoderString and writes the results back with the
        /// same YM_INSA/CD_EMP key and the same placeholder mapping.
        /// </summary>
        public static void FTW_EMP_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            // LIKE here and NOT LIKE in FTW_EMP together cover every non-empty NO_BNKACCT value,
            // with each row falling in exactly one of the two selections.
            string selectSql = @"
    SELECT YM_INSA, CD_EMP, NO_BNKACCT
    FROM FTW_EMP WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // Same in-place contract as the encoder call: the rows formatted next
                        // carry whatever this call leaves in NO_BNKACCT.
                        Security._DecoderString(ref table, "NO_BNKACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        string format = "\r\nUPDATE FTW_EMP\r\nSET NO_BNKACCT = '{2}'\r\nWHERE YM_INSA = '{0}' AND CD_EMP = '{1}';";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            // As in the encoding method, a failure of the batched UPDATE is
                            // swallowed without a message.
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Works on FTW_EROILBAKRPT.NO_ERBANKACCT. Rows whose value lacks the header are selected,
        /// converted by Security._EncoderString and written back by YM_INSA and KEY_OILBAKRPT.
        /// </summary>
        public static void FTW_EROILBAKRPT(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_INSA, KEY_OILBAKRPT, NO_ERBANKACCT
    FROM FTW_EROILBAKRPT WHERE NO_ERBANKACCT NOT LIKE {0} AND LENGTH(NO_ERBANKACCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table, "NO_ERBANKACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        // {0}=YM_INSA, {1}=KEY_OILBAKRPT, {2}=NO_ERBANKACCT. {1} has no quotes, so
                        // the key is written as a bare literal. For example, a row ("A1", 42, "v")
                        // gives WHERE YM_INSA = 'A1' AND KEY_OILBAKRPT = 42, with SET
                        // NO_ERBANKACCT = 'v'.
                        string format = "\r\nUPDATE FTW_EROILBAKRPT\r\nSET NO_ERBANKACCT = '{2}'\r\nWHERE YM_INSA = '{0}' AND KEY_OILBAKRPT = {1};";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Decoding counterpart for FTW_EROILBAKRPT. It selects rows whose NO_ERBANKACCT contains
        /// the header, runs Security._DecoderString and reuses the unquoted KEY_OILBAKRPT
        /// placeholder from the encoding method.
        /// </summary>
        public static void FTW_EROILBAKRPT_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_INSA, KEY_OILBAKRPT, NO_ERBANKACCT
    FROM FTW_EROILBAKRPT WHERE NO_ERBANKACCT LIKE {0} AND LENGTH(NO_ERBANKACCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // The column name must match the selected column, NO_ERBANKACCT, because
                        // it names the column in the table that holds the values to convert.
                        Security._DecoderString(ref table, "NO_ERBANKACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        string format = "\r\nUPDATE FTW_EROILBAKRPT\r\nSET NO_ERBANKACCT = '{2}'\r\nWHERE YM_INSA = '{0}' AND KEY_OILBAKRPT = {1};";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Works on FTW_TARTNACCT.NO_ACCT, selecting only YM_REPORT and NO_ACCT. Rows whose value
        /// lacks the header go through Security._EncoderString before being written back.
        /// </summary>
        public static void FTW_TARTNACCT(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_REPORT, NO_ACCT
    FROM FTW_TARTNACCT WHERE NO_ACCT NOT LIKE {0} AND LENGTH(NO_ACCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table, "NO_ACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        // Two placeholders only: {0}=YM_REPORT and {1}=NO_ACCT. The WHERE clause
                        // matches on YM_REPORT alone, so each statement updates every row carrying
                        // that YM_REPORT value.
                        string format = "\r\nUPDATE FTW_TARTNACCT\r\nSET NO_ACCT = '{1}'\r\nWHERE YM_REPORT = '{0}';";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Decoding counterpart for FTW_TARTNACCT. It selects rows whose NO_ACCT contains the
        /// header, runs Security._DecoderString and writes back with the same YM_REPORT-only
        /// statement.
        /// </summary>
        public static void FTW_TARTNACCT_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_REPORT, NO_ACCT
    FROM FTW_TARTNACCT WHERE NO_ACCT LIKE {0} AND LENGTH(NO_ACCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        Security._DecoderString(ref table, "NO_ACCT", 0);
                        StringBuilder builder = new StringBuilder();
                        string format = "\r\nUPDATE FTW_TARTNACCT\r\nSET NO_ACCT = '{1}'\r\nWHERE YM_REPORT = '{0}';";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Works on FTW_YMPENSION.NO_BNKCCT. The five key columns are selected with the account
        /// column, which is encoded when it lacks the header and written back by all five keys.
        /// </summary>
        public static void FTW_YMPENSION(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_INSA, CD_EMP, FG_INSERTMD, FG_INCOME, SQ_RETIRE, NO_BNKCCT
    FROM FTW_YMPENSION WHERE NO_BNKCCT NOT LIKE {0} AND LENGTH(NO_BNKCCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        Security._EncoderString(ref table, "NO_BNKCCT", 0);
                        StringBuilder builder = new StringBuilder();
                        // The placeholders follow the six selected columns: {0}=YM_INSA,
                        // {1}=CD_EMP, {2}=FG_INSERTMD, {3}=FG_INCOME, {4}=SQ_RETIRE (unquoted),
                        // {5}=NO_BNKCCT. For example, ("A1", "E7", "M", "I", 3, "v") gives SET
                        // NO_BNKCCT = 'v' WHERE ... AND SQ_RETIRE = 3.
                        string format = "\r\nUPDATE FTW_YMPENSION\r\nSET NO_BNKCCT = '{5}'\r\nWHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND FG_INSERTMD = '{2}' AND FG_INCOME = '{3}' AND SQ_RETIRE  = {4};";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        /// <summary>
        /// Decoding counterpart for FTW_YMPENSION. It selects rows whose NO_BNKCCT contains the
        /// header, runs Security._DecoderString and writes back with the same five-column key.
        /// </summary>
        public static void FTW_YMPENSION_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext context = wcc.Clone();
            context.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE;
            string selectSql = @"
    SELECT YM_INSA, CD_EMP, FG_INSERTMD, FG_INCOME, SQ_RETIRE, NO_BNKCCT
    FROM FTW_YMPENSION WHERE NO_BNKCCT LIKE {0} AND LENGTH(NO_BNKCCT) > 0;    ";
            DzQueryCollection query = new DzQueryCollection();
            query.Add(selectSql, new object[] { headerPattern }, DzQueryCollection.DzCommandType.SqlText);
            Melralia.Interface.Data.IDataResult result = DatabaseHelper.ExecuteQueryCollection(context, Melralia.Interface.Business.DB.DatabaseTypeEnum.ORACLE, query);
            if (((result != null) && (result.ResultDataSet != null)) && ((result.ResultDataSet.Tables != null) && (result.ResultDataSet.Tables.Count == 1)))
            {
                DataTable table = result.ResultDataSet.Tables[0];
                try
                {
                    if ((table != null) && (table.Rows.Count > 0))
                    {
                        // The column name NO_BNKCCT is spelled the same here as in the SELECT and
                        // SET clauses, and all three must agree for the converted value to be the
                        // one written.
                        Security._DecoderString(ref table, "NO_BNKCCT", 0);
                        StringBuilder builder = new StringBuilder();
                        string format = "\r\nUPDATE FTW_YMPENSION\r\nSET NO_BNKCCT = '{5}'\r\nWHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND FG_INSERTMD = '{2}' AND FG_INCOME = '{3}' AND SQ_RETIRE  = {4};";
                        foreach (DataRow row in table.Rows)
                        {
                            builder.Append(string.Format(format, EscapeSqlValues(row.ItemArray)));
                        }
                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(context.Connection, builder.ToString(), new object[0]);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
                catch (Exception exception)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(exception.Message);
                }
            }
        }

        private void InitializeComponent()
        {
        }
    }
}
