/*
 * Rewrites one sensitive column per table in an Oracle database in place. Six of the seven tables
 * get a pair of static methods, and FTA_AGVATAPL gets one. The NOT LIKE variant selects rows whose
 * column lacks CryptProvider.Header and passes that column to Security._EncoderString. The LIKE
 * variant selects rows that contain the header and passes it to Security._DecoderString. Each
 * method clones the context, runs one SELECT, converts the column inside the fetched DataTable,
 * then queues one UPDATE per row and sends the batch. UPDATE placeholders are numbered by SELECT
 * column order, so values reach the write-back by position in each row's ItemArray.
 */
namespace CONTROL.SecurityIPLUS
{
    using System;
    using System.Data;
    using System.Text;

    using Melralia.Security.Cryptography.iPlus.V3;
    using Melralia.Fuzzy.Data.OleDb;
    using Melralia.Fuzzy.Windows.UI.Forms;
    using Melralia.Interface.Business;
    using Melralia.Interface.Business.DB;
    using Melralia.Interface.Data;

    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Queries FTA_TAXSTDACRQ for non-empty NO_ACNUM values without the header, encodes them
        /// and writes each back by its four-column key; rows already holding the header are left
        /// out, so repeated runs only pick up values lacking it.
        /// </summary>
        public static void FTA_TAXSTDACRQ(IWorkspaceContext wcc) // 암호화
        {
            // Wrapping the header in % lets LIKE match it anywhere in the value, not only as a
            // prefix: for a header H the bound pattern is %H%.
            string headerPattern = "%" + CryptProvider.Header + "%";
            // The work runs on a clone whose connection type is set to Oracle, in line with the
            // DatabaseTypeEnum.Oracle argument passed to both ExecuteQueryCollection calls below.
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // LENGTH(NO_ACNUM) > 0 removes NULLs, and in Oracle that covers empty strings too,
            // since LENGTH of NULL is NULL and fails the test. The order of these five columns
            // fixes the ItemArray positions the UPDATE below depends on.
            string commandText =
               @"
    SELECT DM_RPTSTART, DM_RPTEND, NO_COUNT, TY_RPT, NO_ACNUM
    FROM FTA_TAXSTDACRQ WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            // The single header pattern fills slot {0} of the SELECT.
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // This query runs before the try block, so an exception here reaches the caller
            // instead of the message box.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            // A null result, or a result with zero or more than one table, makes the method return
            // without changes or any message.
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    // With zero matching rows no update batch is built or sent.
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The encoder is applied to the NO_ACNUM column of the fetched table and
                        // must run before the loop, because the loop reads each row's values as
                        // they stand afterwards.
                        Security._EncoderString(ref dt, "NO_ACNUM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // Slots follow the SELECT order: {0} DM_RPTSTART, {1} DM_RPTEND, {2}
                        // NO_COUNT, {3} TY_RPT, {4} NO_ACNUM. For a row [s, e, 1, t, v] the SET
                        // takes v and the WHERE matches s, e, 1 and t; reordering the SELECT
                        // without renumbering would write a key column into NO_ACNUM.
                        string subCmdTxt = @"
UPDATE FTA_TAXSTDACRQ
SET NO_ACNUM = {4}
WHERE DM_RPTSTART = {0} AND DM_RPTEND = {1} AND NO_COUNT = {2} AND TY_RPT = {3};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // One UPDATE is queued per fetched row, each taking that row's whole
                            // ItemArray, so 3 rows give a batch of 3 statements sent in one call.
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // An exception from sending the updates is passed on to the message box
                        // below, as are errors raised while converting or building the batch.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    // Only the message text is shown and the method then returns normally, so the
                    // caller gets no sign from the call itself that the run failed.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of the method above: it picks FTA_TAXSTDACRQ rows whose NO_ACNUM contains the
        /// header and applies the decoder, with the same key columns and slot numbering.
        /// </summary>
        public static void FTA_TAXSTDACRQ_복호화(IWorkspaceContext wcc)
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // LIKE with the same %header% pattern selects exactly the non-empty rows the encoding
            // variant leaves out.
            string commandText =
               @"
    SELECT DM_RPTSTART, DM_RPTEND, NO_COUNT, TY_RPT, NO_ACNUM
    FROM FTA_TAXSTDACRQ WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // As in the encoding variant, a failure in this SELECT is not caught here and reaches
            // the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Decoding must happen before the loop copies each row's ItemArray into
                        // the batch.
                        Security._DecoderString(ref dt, "NO_ACNUM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // Same mapping as the encoding variant: {4} is the decoded NO_ACNUM, and
                        // {0} to {3} are the four key columns in SELECT order.
                        string subCmdTxt = @"
UPDATE FTA_TAXSTDACRQ
SET NO_ACNUM = {4}
WHERE DM_RPTSTART = {0} AND DM_RPTEND = {1} AND NO_COUNT = {2} AND TY_RPT = {3};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // A failure while writing back is passed on to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    // Conversion and batch errors end up here; the method then returns normally.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Two-column case on FTA_GBSEND: SQ_GB is the key and NO_BNKACCT the column encoded and
        /// written back.
        /// </summary>
        public static void FTA_GBSEND(IWorkspaceContext wcc) // 암호화
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // SQ_GB lands at ItemArray index 0 and NO_BNKACCT at index 1, which the UPDATE
            // numbering relies on.
            string commandText =
               @"
    SELECT SQ_GB, NO_BNKACCT
    FROM FTA_GBSEND WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // An exception from this SELECT is outside the try and goes to the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Runs before the loop so the queued values carry the encoded NO_BNKACCT.
                        Security._EncoderString(ref dt, "NO_BNKACCT", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // For a row [7, v] this becomes an update setting NO_BNKACCT to v where
                        // SQ_GB is 7.
                        string subCmdTxt = @"
UPDATE FTA_GBSEND
SET NO_BNKACCT = {1}
WHERE SQ_GB = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // One statement per fetched row, all sent together below.
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // An error from the write-back is passed on to the message box.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    // Shows only the message; any rows already processed are not reported.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of FTA_GBSEND: selects NO_BNKACCT values that contain the header and writes the
        /// decoded values back by SQ_GB.
        /// </summary>
        public static void FTA_GBSEND_복호화(IWorkspaceContext wcc)
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            string commandText =
               @"
    SELECT SQ_GB, NO_BNKACCT
    FROM FTA_GBSEND WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // Failures here are not caught and reach the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The decoder works on the table before its rows are copied into the
                        // batch.
                        Security._DecoderString(ref dt, "NO_BNKACCT", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // {0} is SQ_GB and {1} the decoded NO_BNKACCT, matching the SELECT order.
                        string subCmdTxt = @"
UPDATE FTA_GBSEND
SET NO_BNKACCT = {1}
WHERE SQ_GB = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // An exception from this batch is caught below like a decoding error.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes FTA_CORPCARD.NO_CARD for non-empty values lacking the header, writing each back
        /// by KEY_RECEPT.
        /// </summary>
        public static void FTA_CORPCARD(IWorkspaceContext wcc) // 암호화
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // KEY_RECEPT must stay first and NO_CARD second for the UPDATE slots to line up.
            string commandText =
               @"
    SELECT KEY_RECEPT, NO_CARD
    FROM FTA_CORPCARD WHERE NO_CARD NOT LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // Outside the try, so a failing query propagates to the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Must come before the loop, which copies the converted NO_CARD into each
                        // statement.
                        Security._EncoderString(ref dt, "NO_CARD", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // For a row [k, v] this sets NO_CARD to v where KEY_RECEPT is k.
                        string subCmdTxt = @"
UPDATE FTA_CORPCARD
SET NO_CARD = {1}
WHERE KEY_RECEPT = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // A failed write-back is passed on to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    // The message box is the only report of a failure; the method returns normally
                    // afterwards.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of FTA_CORPCARD: selects NO_CARD values that contain the header and writes them
        /// back decoded, keyed by KEY_RECEPT.
        /// </summary>
        public static void FTA_CORPCARD_복호화(IWorkspaceContext wcc)
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            string commandText =
               @"
    SELECT KEY_RECEPT, NO_CARD
    FROM FTA_CORPCARD WHERE NO_CARD LIKE {0} AND LENGTH(NO_CARD) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // A failure in this SELECT is not caught here.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Decoding precedes the loop so the batch gets the decoded values.
                        Security._DecoderString(ref dt, "NO_CARD", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        string subCmdTxt = @"
UPDATE FTA_CORPCARD
SET NO_CARD = {1}
WHERE KEY_RECEPT = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // One UPDATE per row, using index 0 as the key and index 1 as the new
                            // NO_CARD.
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // Errors from this batch go to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes FTA_CDSLIPDT.NO_CARDMEM for non-empty values lacking the header, writing each
        /// back by KEY_DETAIL.
        /// </summary>
        public static void FTA_CDSLIPDT(IWorkspaceContext wcc) // 암호화
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // Column order KEY_DETAIL, NO_CARDMEM gives the ItemArray positions 0 and 1 the UPDATE
            // expects.
            string commandText =
               @"
    SELECT KEY_DETAIL, NO_CARDMEM
    FROM FTA_CDSLIPDT WHERE NO_CARDMEM NOT LIKE {0} AND LENGTH(NO_CARDMEM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // Not inside the try, so an error here reaches the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Runs before the loop, which copies the encoded NO_CARDMEM into each
                        // queued statement.
                        Security._EncoderString(ref dt, "NO_CARDMEM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // For a row [d, v] this sets NO_CARDMEM to v where KEY_DETAIL is d.
                        string subCmdTxt = @"
UPDATE FTA_CDSLIPDT
SET NO_CARDMEM = {1}
WHERE KEY_DETAIL = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // An exception from the write-back is passed on to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of FTA_CDSLIPDT: selects NO_CARDMEM values that contain the header and writes
        /// them back decoded, keyed by KEY_DETAIL.
        /// </summary>
        public static void FTA_CDSLIPDT_복호화(IWorkspaceContext wcc)
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            string commandText =
               @"
    SELECT KEY_DETAIL, NO_CARDMEM
    FROM FTA_CDSLIPDT WHERE NO_CARDMEM LIKE {0} AND LENGTH(NO_CARDMEM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // A failing SELECT propagates to the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Must precede the loop so the queued values are the decoded ones.
                        Security._DecoderString(ref dt, "NO_CARDMEM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        string subCmdTxt = @"
UPDATE FTA_CDSLIPDT
SET NO_CARDMEM = {1}
WHERE KEY_DETAIL = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // Index 0 fills {0} as KEY_DETAIL and index 1 fills {1} as NO_CARDMEM.
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // An exception from the batch is shown by the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes FTA_BUACCT.NO_ACNUM for non-empty values lacking the header, writing each back
        /// by KEY_BUACCT.
        /// </summary>
        public static void FTA_BUACCT(IWorkspaceContext wcc) // 암호화
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // KEY_BUACCT first and NO_ACNUM second, which is the order the UPDATE slots assume.
            string commandText =
               @"
    SELECT KEY_BUACCT, NO_ACNUM
    FROM FTA_BUACCT WHERE NO_ACNUM NOT LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // Outside the try block, so query errors reach the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Applied before the loop so the batch carries the encoded account values.
                        Security._EncoderString(ref dt, "NO_ACNUM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // For a row [k, v] this sets NO_ACNUM to v where KEY_BUACCT is k.
                        string subCmdTxt = @"
UPDATE FTA_BUACCT
SET NO_ACNUM = {1}
WHERE KEY_BUACCT = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // A failure in the write-back is passed on to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of FTA_BUACCT: selects NO_ACNUM values that contain the header and writes them
        /// back decoded by KEY_BUACCT.
        /// </summary>
        public static void FTA_BUACCT_복호화(IWorkspaceContext wcc)
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            string commandText =
               @"
    SELECT KEY_BUACCT, NO_ACNUM
    FROM FTA_BUACCT WHERE NO_ACNUM LIKE {0} AND LENGTH(NO_ACNUM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // A failure here is not caught by this method.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Decoding happens on the table before rows are copied into the batch.
                        Security._DecoderString(ref dt, "NO_ACNUM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        string subCmdTxt = @"
UPDATE FTA_BUACCT
SET NO_ACNUM = {1}
WHERE KEY_BUACCT = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // Index 0 is the key and index 1 the decoded NO_ACNUM.
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // Errors from this batch are shown by the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes FTA_BIZACCT.NO_BNKACCT for non-empty values lacking the header, writing each
        /// back by KEY_DEAL.
        /// </summary>
        public static void FTA_BIZACCT(IWorkspaceContext wcc) // 암호화
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // KEY_DEAL at index 0 and NO_BNKACCT at index 1 feed the UPDATE slots {0} and {1}.
            string commandText =
               @"
    SELECT KEY_DEAL, NO_BNKACCT
    FROM FTA_BIZACCT WHERE NO_BNKACCT NOT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // Not covered by the try, so this SELECT's errors go to the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Must run before the loop that copies the encoded values into the batch.
                        Security._EncoderString(ref dt, "NO_BNKACCT", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // For a row [k, v] this sets NO_BNKACCT to v where KEY_DEAL is k.
                        string subCmdTxt = @"
UPDATE FTA_BIZACCT
SET NO_BNKACCT = {1}
WHERE KEY_DEAL = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // An error from the write-back is passed on to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Reverse of FTA_BIZACCT: selects NO_BNKACCT values that contain the header and writes
        /// them back decoded by KEY_DEAL.
        /// </summary>
        public static void FTA_BIZACCT_복호화(IWorkspaceContext wcc)
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            string commandText =
               @"
    SELECT KEY_DEAL, NO_BNKACCT
    FROM FTA_BIZACCT WHERE NO_BNKACCT LIKE {0} AND LENGTH(NO_BNKACCT) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // A failing SELECT here propagates to the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Decoding precedes the loop so the queued values are the decoded ones.
                        Security._DecoderString(ref dt, "NO_BNKACCT", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        string subCmdTxt = @"
UPDATE FTA_BIZACCT
SET NO_BNKACCT = {1}
WHERE KEY_DEAL = {0};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // Errors from this batch go to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Encodes FTA_AGVATAPL.NM_ACNUM for non-empty values lacking the header, writing each back
        /// by the pair DA_START and DA_END.
        /// </summary>
        public static void FTA_AGVATAPL(IWorkspaceContext wcc) // 암호화
        {
            string headerPattern = "%" + CryptProvider.Header + "%";
            IWorkspaceContext clone = wcc.Clone();
            clone.Connection.DBType = DatabaseTypeEnum.Oracle;
            // Three columns: DA_START and DA_END at indexes 0 and 1, and NM_ACNUM at index 2,
            // which the UPDATE slots follow.
            string commandText =
               @"
    SELECT DA_START, DA_END, NM_ACNUM
    FROM FTA_AGVATAPL WHERE NM_ACNUM NOT LIKE {0} AND LENGTH(NM_ACNUM) > 0;    ";

            DzQueryCollection qryCol = new DzQueryCollection();
            qryCol.Add(commandText, new object[] { headerPattern }, DzQueryCollection.DzCommandType.Text);

            // Outside the try, so a failure here reaches the caller.
            IDataResult dr = DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, qryCol);
            if (dr != null && dr.ResultDataSet != null && dr.ResultDataSet.Tables != null && dr.ResultDataSet.Tables.Count == 1)
            {
                DataTable dt = dr.ResultDataSet.Tables[0];
                try
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // Applied before the loop so each queued statement gets the encoded
                        // NM_ACNUM.
                        Security._EncoderString(ref dt, "NM_ACNUM", 0);
                        DzQueryCollection updCol = new DzQueryCollection();

                        // For a row [a, b, v] this sets NM_ACNUM to v where DA_START is a and
                        // DA_END is b.
                        string subCmdTxt = @"
UPDATE FTA_AGVATAPL
SET NM_ACNUM = {2}
WHERE DA_START = {0} AND DA_END = {1};";

                        foreach (DataRow dataRow in dt.Rows)
                        {
                            // One statement per fetched row, sent in one batch below.
                            updCol.Add(subCmdTxt, dataRow.ItemArray, DzQueryCollection.DzCommandType.Text);
                        }

                        // A failed write-back is passed on to the message box below.
                        DatabaseHelper.ExecuteQueryCollection(clone, DatabaseTypeEnum.Oracle, updCol);
                    }
                }
                catch (Exception ex)
                {
                    // Shows only the exception message, and the method returns normally
                    // afterwards.
                    SydaZaMessageBox.Show(ex.Message);
                }
            }
        }
    }
}
