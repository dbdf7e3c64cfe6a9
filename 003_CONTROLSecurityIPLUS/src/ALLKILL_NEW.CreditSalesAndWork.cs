/*
 * Rewrites one or more string columns in place across several Oracle and DB2 tables. Each public
 * method clones the workspace context and sets its database type. It then selects the rows whose
 * column contains the CryptProvider.Header marker (the decoder methods) or lacks it (the encoder
 * methods). It transforms that column in the returned DataTable with Security._DecoderString or
 * Security._EncoderString and writes the rows back with one batched UPDATE string keyed on each
 * row's identifying columns. The SELECT column order is the contract with every UPDATE template:
 * ItemArray positions fill {0}, {1} and onward, so both must change together.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Melralia.Interface.Data;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;


using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Fuzzy.Data.OleDb;

using Melralia.Security.Cryptography.iPlus.V3;

namespace CONTROL.SecurityIPLUS
{
    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Picks FTA_AGVATAPL rows whose non-empty NM_ACNUM contains the marker and passes that
        /// column through Security._DecoderString. It then writes each result back, matching rows
        /// on DA_START and DA_END. A null result or a result without exactly one table ends the
        /// method with no message.
        /// </summary>
        public static void FTA_AGVATAPL_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            // LIKE pattern with the marker wrapped in '%' wildcards, so a value matches when the
            // marker appears anywhere in it, not only at the start.
            string strHeader = "%" + CryptProvider.Header + "%";

            // The database type is set on the clone, and this same clone supplies the context for
            // the select and the connection for the later update.
            IWorkspaceContext _cfgLoadScope = wcc.Clone();
            _cfgLoadScope.Connection.DBType = DatabaseTypeEnum.ORACLE;

            // {0} takes the single argument given to cqs.Add below; the LENGTH condition keeps
            // empty values out of the result.
            string strSql = @"
    SELECT DA_START, DA_END, NM_ACNUM
    FROM FTA_AGVATAPL WHERE NM_ACNUM LIKE {0} AND LENGTH(NM_ACNUM) > 0;    ";



            var cqs = new DzQueryCollection();
            cqs.Add(strSql, new object[] { strHeader });

            // The Oracle type is passed here as well as being set on the cloned context; the
            // checks below expect one result table per query added.
            var data = DatabaseHelper.ExecuteQueryCollection(_cfgLoadScope, DatabaseTypeEnum.ORACLE, cqs);


            // Every part of the result chain is checked before indexing, and exactly one table is
            // required.
            if (data != null && data.ResultDataSet != null && data.ResultDataSet.Tables != null && data.ResultDataSet.Tables.Count == 1)
            {
                DataTable ct = data.ResultDataSet.Tables[0];

                try
                {
                    // An empty table skips the update entirely, so no empty command string is ever
                    // sent.
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // ct is passed by ref, so the call may also replace the table; the loop
                        // below reads whatever ct holds after it returns, which is where the
                        // transformed NM_ACNUM values come from.
                        Security._DecoderString(ref ct, "NM_ACNUM", 0);

                        var sbUpdateQuery = new StringBuilder();

                        // Placeholders follow the SELECT order: {0} is DA_START, {1} is DA_END,
                        // {2} is the transformed NM_ACNUM. Reordering the SELECT list without
                        // changing this template would write values into the wrong columns or
                        // match the wrong rows.
                        string strUpdateQuery = @"
UPDATE FTA_AGVATAPL
SET NM_ACNUM = '{2}'
WHERE DA_START = '{0}' AND DA_END = '{1}';";

                        // Each row appends one statement ending in ';', so three selected rows
                        // give three UPDATE statements in one command string.
                        foreach (DataRow dr in ct.Rows)
                        {
                            // The whole ItemArray goes through EscapeSqlValues and the result
                            // fills the template by position.
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        // An exception from running the batch is caught here and dropped without a
                        // message; only failures from the transform or from building statements
                        // reach the outer handler.
                        try
                        {
                            // The full batch for the table is sent in a single call on the cloned
                            // context's connection.
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Shows the text of a transform or statement-building failure; nothing has
                    // been written by then, since the update runs last.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Picks FTA_CREDISALE rows whose non-empty NM_CARD lacks the marker and runs
        /// Security._EncoderString on that column. It then writes NM_CARD back by KEY_SALE, using
        /// the same select, transform and batch steps as the method above.
        /// </summary>
        public static void FTA_CREDISALE(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string strHeader = "%" + CryptProvider.Header + "%";

            IWorkspaceContext _cfgLoadScope = wcc.Clone();
            _cfgLoadScope.Connection.DBType = DatabaseTypeEnum.ORACLE;

            // NOT LIKE is the mirror of the filter in FTA_CREDISALE_복호화, so any non-empty NM_CARD
            // value is picked by exactly one of the two methods at a time.
            string strSql = @"
    SELECT KEY_SALE, NM_CARD
    FROM FTA_CREDISALE WHERE NM_CARD NOT LIKE {0} AND LENGTH(NM_CARD) > 0;    ";



            var cqs = new DzQueryCollection();
            cqs.Add(strSql, new object[] { strHeader });

            var data = DatabaseHelper.ExecuteQueryCollection(_cfgLoadScope, DatabaseTypeEnum.ORACLE, cqs);


            if (data != null && data.ResultDataSet != null && data.ResultDataSet.Tables != null && data.ResultDataSet.Tables.Count == 1)
            {
                DataTable ct = data.ResultDataSet.Tables[0];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // The transformed NM_CARD values replace the selected ones in ct before
                        // any statement is built.
                        Security._EncoderString(ref ct, "NM_CARD", 0);

                        var sbUpdateQuery = new StringBuilder();

                        // KEY_SALE at {0} is inserted without quotes while NM_CARD at {1} is
                        // quoted, matching the two-column SELECT order.
                        string strUpdateQuery = @"
UPDATE FTA_CREDISALE
SET NM_CARD = '{1}'
WHERE KEY_SALE = {0};";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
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
        /// Counterpart of FTA_CREDISALE: picks NM_CARD values that contain the marker, runs
        /// Security._DecoderString on them and writes them back with the same UPDATE template.
        /// </summary>
        public static void FTA_CREDISALE_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string strHeader = "%" + CryptProvider.Header + "%";

            IWorkspaceContext _cfgLoadScope = wcc.Clone();
            _cfgLoadScope.Connection.DBType = DatabaseTypeEnum.ORACLE;

            string strSql = @"
    SELECT KEY_SALE, NM_CARD
    FROM FTA_CREDISALE WHERE NM_CARD LIKE {0} AND LENGTH(NM_CARD) > 0;    ";



            var cqs = new DzQueryCollection();
            cqs.Add(strSql, new object[] { strHeader });

            var data = DatabaseHelper.ExecuteQueryCollection(_cfgLoadScope, DatabaseTypeEnum.ORACLE, cqs);


            if (data != null && data.ResultDataSet != null && data.ResultDataSet.Tables != null && data.ResultDataSet.Tables.Count == 1)
            {
                DataTable ct = data.ResultDataSet.Tables[0];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Only NM_CARD is transformed; KEY_SALE keeps its selected value and
                        // serves as the row key in {0}.
                        Security._DecoderString(ref ct, "NM_CARD", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTA_CREDISALE
SET NM_CARD = '{1}'
WHERE KEY_SALE = {0};";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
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
        /// Picks FTB_TRADE rows whose non-empty NO_ACNUM lacks the marker, runs
        /// Security._EncoderString on that column and writes it back keyed by CD_TRADE.
        /// </summary>
        public static void FTB_TRADE_카드계좌(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string strHeader = "%" + CryptProvider.Header + "%";

            IWorkspaceContext _cfgLoadScope = wcc.Clone();
            _cfgLoadScope.Connection.DBType = DatabaseTypeEnum.ORACLE;

            string strSql = @"
                SELECT CD_TRADE, NO_ACNUM
                FROM FTB_TRADE WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0; ";


            var cqs = new DzQueryCollection();
            cqs.Add(strSql, new object[] { strHeader });

            var data = DatabaseHelper.ExecuteQueryCollection(wcc, DatabaseTypeEnum.ORACLE, cqs);


            if (data != null && data.ResultDataSet != null && data.ResultDataSet.Tables != null && data.ResultDataSet.Tables.Count == 1)
            {
                DataTable ct = data.ResultDataSet.Tables[0];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        Security._EncoderString(ref ct, "NO_ACNUM", 0);

                        var sbUpdateQuery = new StringBuilder();

                        // {0} is CD_TRADE, quoted as text, and {1} is the transformed NO_ACNUM, in
                        // SELECT order.
                        string strUpdateQuery = @"
                    UPDATE FTB_TRADE
                    SET NO_ACNUM = '{1}'
                    WHERE CD_TRADE = '{0}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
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
        /// 가입자/탈퇴자 발급내역/직장 은행계좌번호 보안조치.
        /// </summary>
        public static void FTW_SMWORK(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            // One marker pattern serves all six selects below, each receiving it as its only
            // argument.
            string strHeader = "%" + CryptProvider.Header + "%";

            IWorkspaceContext _cfgLoadScope = wcc.Clone();
            // The six tables handled here are read and written on DB2, unlike the Oracle methods
            // above.
            _cfgLoadScope.Connection.DBType = DatabaseTypeEnum.DB2;

            // Every select returns YM_INSA and CD_SMWORKPLC first and then the column or columns
            // to transform, which is the order each UPDATE template below depends on.
            string strSql = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMINSURSTAT WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            string strSql2 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMSECESSION WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            // A row qualifies when either NO_BNKACCT or NO_BNKACCTIN is non-empty and lacks the
            // marker; both occurrences of {0} refer to the same single argument. Both columns of
            // such a row are later transformed and written back together.
            string strSql3 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT, NO_BNKACCTIN
    FROM FTW_SMWORKJOIN WHERE (NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0) OR (NO_BNKACCTIN NOT LIKE {0} AND LENGTH(NO_BNKACCTIN) > 0);    ";

            // FTW_SMWORKJOIN_HI is handled through NO_ABKACCT rather than NO_BNKACCT.
            string strSql4 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_ABKACCT
    FROM FTW_SMWORKJOIN_HI WHERE NO_ABKACCT NOT LIKE {0} AND LENGTH(NO_ABKACCT) > 0;    ";

            string strSql5 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMWORKJOIN_NP WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";


            string strSql6 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMWORKPLC WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";


            // The order of these Add calls fixes the result index of each table: 0
            // FTW_SMINSURSTAT, 1 FTW_SMSECESSION, 2 FTW_SMWORKJOIN, 3 FTW_SMWORKJOIN_HI, 4
            // FTW_SMWORKJOIN_NP, 5 FTW_SMWORKPLC.
            var cqs = new DzQueryCollection();
            cqs.Add(strSql, new object[] { strHeader });
            cqs.Add(strSql2, new object[] { strHeader });
            cqs.Add(strSql3, new object[] { strHeader });
            cqs.Add(strSql4, new object[] { strHeader });
            cqs.Add(strSql5, new object[] { strHeader });
            cqs.Add(strSql6, new object[] { strHeader });


            var data = DatabaseHelper.ExecuteQueryCollection(_cfgLoadScope, DatabaseTypeEnum.DB2, cqs);


            // All six tables must come back; with any other count no table is processed and no
            // message is shown.
            if (data != null && data.ResultDataSet != null && data.ResultDataSet.Tables != null && data.ResultDataSet.Tables.Count == 6)
            {
                DataTable ct = data.ResultDataSet.Tables[0];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        Security._EncoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        // {0} YM_INSA and {1} CD_SMWORKPLC form the row key, and {2} carries the
                        // transformed NO_BNKACCT.
                        string strUpdateQuery = @"
UPDATE FTW_SMINSURSTAT
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Returning here leaves tables 1 to 5 untouched when table 0 fails in its
                    // transform or statement building; a failed update batch is swallowed by the
                    // inner handler and does not stop the next table.
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                // ct is reused for the next result table, while each block builds its own
                // StringBuilder, so statements from an earlier table are never sent again.
                ct = data.ResultDataSet.Tables[1];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Same column name as table 0, but the UPDATE below targets
                        // FTW_SMSECESSION.
                        Security._EncoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMSECESSION
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Stops before tables 2 to 5 when this block throws outside the update call.
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[2];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Both columns go to the transform in one call through the string-array
                        // form; the template then takes them as {2} and {3} in SELECT order.
                        Security._EncoderString(ref ct, new string[] { "NO_BNKACCT", "NO_BNKACCTIN" }, 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKJOIN
SET NO_BNKACCT = '{2}', NO_BNKACCTIN = '{3}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure here leaves tables 3 to 5 unprocessed.
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[3];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Only NO_ABKACCT exists in this select, so it is the single column
                        // transformed.
                        Security._EncoderString(ref ct, "NO_ABKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKJOIN_HI
SET NO_ABKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[4];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Table 4 holds the FTW_SMWORKJOIN_NP rows selected by the fifth query.
                        Security._EncoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKJOIN_NP
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                // Last result table, from the sixth query.
                ct = data.ResultDataSet.Tables[5];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        Security._EncoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKPLC
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    // No return follows this message because no table remains after it.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }


        }


        /// <summary>
        /// Reverse of FTW_SMWORK over the same six DB2 tables. Rows whose columns contain the
        /// marker go through Security._DecoderString and are written back with identical UPDATE
        /// templates, in the same table order and with the same stop-on-failure rule.
        /// </summary>
        public static void FTW_SMWORK_복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string strHeader = "%" + CryptProvider.Header + "%";

            IWorkspaceContext _cfgLoadScope = wcc.Clone();
            _cfgLoadScope.Connection.DBType = DatabaseTypeEnum.DB2;

            string strSql = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMINSURSTAT WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            string strSql2 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMSECESSION WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            // A row qualifies when either column contains the marker, so a row can arrive with
            // only one of its two columns carrying it.
            string strSql3 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT, NO_BNKACCTIN
    FROM FTW_SMWORKJOIN WHERE (NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0) OR (NO_BNKACCTIN LIKE {0} AND LENGTH(NO_BNKACCTIN) > 0);    ";

            string strSql4 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_ABKACCT
    FROM FTW_SMWORKJOIN_HI WHERE NO_ABKACCT LIKE {0} AND LENGTH(NO_ABKACCT) > 0;    ";

            string strSql5 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMWORKJOIN_NP WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";


            string strSql6 = @"
    SELECT YM_INSA, CD_SMWORKPLC, NO_BNKACCT
    FROM FTW_SMWORKPLC WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";


            var cqs = new DzQueryCollection();
            cqs.Add(strSql, new object[] { strHeader });
            cqs.Add(strSql2, new object[] { strHeader });
            cqs.Add(strSql3, new object[] { strHeader });
            cqs.Add(strSql4, new object[] { strHeader });
            cqs.Add(strSql5, new object[] { strHeader });
            cqs.Add(strSql6, new object[] { strHeader });


            var data = DatabaseHelper.ExecuteQueryCollection(_cfgLoadScope, DatabaseTypeEnum.DB2, cqs);


            // Exactly six result tables are required, matching the six Add calls above.
            if (data != null && data.ResultDataSet != null && data.ResultDataSet.Tables != null && data.ResultDataSet.Tables.Count == 6)
            {
                DataTable ct = data.ResultDataSet.Tables[0];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Decodes NO_BNKACCT for the FTW_SMINSURSTAT rows; the key columns in
                        // positions 0 and 1 are left as selected.
                        Security._DecoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMINSURSTAT
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    // A failure in table 0 ends the method before tables 1 to 5 are read.
                    return;
                }

                ct = data.ResultDataSet.Tables[1];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Table 1 holds the FTW_SMSECESSION rows, decoded the same way as table 0.
                        Security._DecoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMSECESSION
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[2];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // The two columns are decoded in separate calls, one per column, where
                        // FTW_SMWORK encodes both in a single array call. A row selected because
                        // only one column contains the marker still has both columns passed
                        // through the decoder and written back.
                        Security._DecoderString(ref ct, "NO_BNKACCT", 0);
                        Security._DecoderString(ref ct, "NO_BNKACCTIN", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKJOIN
SET NO_BNKACCT = '{2}', NO_BNKACCTIN = '{3}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[3];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // FTW_SMWORKJOIN_HI again uses NO_ABKACCT, matching its select and its
                        // UPDATE template.
                        Security._DecoderString(ref ct, "NO_ABKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKJOIN_HI
SET NO_ABKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[4];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Table 4 is FTW_SMWORKJOIN_NP, decoded on NO_BNKACCT.
                        Security._DecoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKJOIN_NP
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
                        {
                            
                        }
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                    return;
                }

                ct = data.ResultDataSet.Tables[5];

                try
                {
                    if (ct != null && ct.Rows.Count > 0)
                    {
                        // Table 5 is FTW_SMWORKPLC; like its encoder counterpart, its failure
                        // handler has nothing left to skip.
                        Security._DecoderString(ref ct, "NO_BNKACCT", 0);

                        var sbUpdateQuery = new StringBuilder();

                        string strUpdateQuery = @"
UPDATE FTW_SMWORKPLC
SET NO_BNKACCT = '{2}'
WHERE YM_INSA = '{0}' AND CD_SMWORKPLC = '{1}';";

                        foreach (DataRow dr in ct.Rows)
                        {
                            sbUpdateQuery.Append( string.Format( strUpdateQuery, EscapeSqlValues(dr.ItemArray) ) );
                        }

                        try
                        {
                            DatabaseHelper.ExecuteNonQueryCommand(_cfgLoadScope.Connection, sbUpdateQuery.ToString());
                        }
                        catch(Exception ex1)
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


    }
}
