/*
 * Converts sensitive text columns in accounting, company and recycling tables to and from the
 * cipher format in place. Each converting routine selects key columns plus one target column,
 * filtering on whether the value contains the CryptProvider header. It then passes the table to a
 * Security encoder or decoder and writes every row back with a parameterized UPDATE.
 * ToQueryParameters turns a fetched row into the UPDATE placeholders, so each SELECT that feeds an
 * UPDATE lists its key columns first and the target column last. Most batches run between
 * BeginTransaction and Commit, with Rollback on error, and failures end in message boxes instead
 * of reaching the caller. Two check routines report whether their queries return rows, and the XML
 * and split helpers with BackUpData serialize a DataTable and store one snapshot per table key.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DzFn = Melralia.Fuzzy.Data;
using Melralia.Fuzzy.Data.OleDb;

namespace CONTROL.SecurityIPLUS
{
    public partial class ALLKILL_NEW
    {
        /// <summary>
        /// Returns a SELECT template for FTA_ACTTAX1 with three placeholders. {0} takes the header
        /// LIKE pattern, so only NO_BISOCIAL values of at least 13 characters without the header
        /// match. {1} and {2} bound DA_DATE, and BETWEEN includes both ends.
        /// </summary>
        private static String ACTTAX1_MR_TABLE()
        {
            return @"
    SELECT SQ_ACTTAX1, NO_BISOCIAL 
    FROM FTA_ACTTAX1 WHERE (LENGTH(NO_BISOCIAL) >= 13 AND NO_BISOCIAL NOT LIKE {0})  AND DA_DATE BETWEEN {1} and {2};    ";
        }

        /// <summary>
        /// Flattens a row into string parameters in column order, so parameter i is column i of the
        /// SELECT that produced the row. The UPDATE templates depend on this: a row (15, "x") from
        /// SELECT SQ_ACTTAX2, NM_REMARK yields ["15", "x"], which fills WHERE SQ_ACTTAX2 = {0} and
        /// SET NM_REMARK = {1}.
        /// </summary>
        private static string[] ToQueryParameters(DataRow row)
        {
            object[] values = row.ItemArray;
            string[] parameters = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                // Convert.ToString turns DBNull.Value into an empty string, so a null column
                // becomes an empty string parameter.
                parameters[i] = Convert.ToString(values[i]);
            }
            return parameters;
        }


        /// <summary>
        /// Encrypts every non-empty FTA_ACTTAX2.NM_REMARK value that does not yet contain the
        /// cipher header, across all dates, and writes the results back in one transaction.
        /// </summary>
        public static void 전표_적요(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            // Wrapping the header in % makes a LIKE pattern that matches the header anywhere in
            // the value; NOT LIKE then keeps only values that lack it.
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            // Work goes through a clone whose connection type is set to MSSQL here; every helper
            // call below is given the clone's connection.
            Melralia.Interface.Business.IWorkspaceContext wccClone = wcc.Clone();
            wccClone.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.MSSQL;

            string mrQuery = @"
    SELECT SQ_ACTTAX2, NM_REMARK 
    FROM FTA_ACTTAX2 WHERE LENGTH(NM_REMARK) > 0 AND NM_REMARK NOT LIKE {0};    ";
            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteSelectCommand(wccClone.Connection
                                                                                                                          , mrQuery, headerPattern);
            // Any result other than exactly one table, including a null result, ends the method
            // with no changes and no message.
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables.Count == 1)
            {
                DataTable dataTable = dtResult.ResultDataSet.Tables[0];
                try
                {
                    // An empty table leaves the data untouched and shows nothing.
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // The table is passed by ref, so the encoder may replace it; the batch
                        // below reads NM_REMARK from whatever table this call leaves. The 0
                        // argument is passed through as given.
                        Security._EncoderString(ref dataTable, "NM_REMARK", 0);

                        // {0} and {1} are filled from the row's first and second columns,
                        // SQ_ACTTAX2 and NM_REMARK, in that order.
                        string tme = @"
UPDATE FTA_ACTTAX2
SET NM_REMARK = {1}
WHERE SQ_ACTTAX2 = {0}; ";

                        Melralia.Fuzzy.Data.OleDb.DzQueryCollection queryCollection = new DzFn.OleDb.DzQueryCollection();
                        foreach (DataRow item in dataTable.Rows)
                        {
                            // One NonQuery command is added per row, in table order.
                            queryCollection.Add(tme, ToQueryParameters(item), DzFn.OleDb.DzQueryCollection.DzCommandType.NonQuery);
                        }

                        try
                        {
                            // The log manager is created before BeginTransaction and disposed
                            // after Commit, or before the catch runs when a step throws.
                            using (SDBTransactionLogManager logManager = new SDBTransactionLogManager(wccClone.Connection))
                            {
                                Melralia.Fuzzy.Data.OleDb.DatabaseHelper.BeginTransaction(wccClone.Connection);

                                Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone.Connection
                                                                                           , queryCollection);
                                Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Commit(wccClone.Connection);
                            }
                        }
                        catch (Exception ea)
                        {
                            // MessageBox.Show is modal, so Rollback runs only after the user
                            // closes the box. This catch does not rethrow, so the outer handler
                            // sees only errors from encoding or building the batch.
                            MessageBox.Show("0:" + ea.Message);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Rollback(wccClone.Connection);
                        }
                    }
                }
                catch (Exception eb)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(eb.Message);
                }
            }
        }

        /// <summary>
        /// Same conversion as the all-dates overload, limited to DA_DATE between FromYMD and ToYMD
        /// inclusive, and followed by a decoding pass over FTA_ACTTAX1.TY_BUNGAE.
        /// </summary>
        public static void 전표_적요(Melralia.Interface.Business.IWorkspaceContext wcc, string FromYMD, string ToYMD)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext wccClone = wcc.Clone();
            wccClone.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.MSSQL;

            string mrQuery = @"
    SELECT SQ_ACTTAX2, NM_REMARK 
    FROM FTA_ACTTAX2 WHERE LENGTH(NM_REMARK) > 0 AND NM_REMARK NOT LIKE {0} AND DA_DATE BETWEEN {1} and {2} ;    ";
            // Parameters bind in order: the pattern to {0}, FromYMD to {1}, ToYMD to {2}.
            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteSelectCommand(wccClone.Connection
                                                                                                                          , mrQuery, headerPattern, FromYMD, ToYMD);
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables.Count == 1)
            {
                DataTable dataTable = dtResult.ResultDataSet.Tables[0];
                // The stopwatch times the encode step and is later restarted to time the update
                // transaction.
                Stopwatch sw = new Stopwatch();
                try
                {
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {

                        sw.Start();
                        Security._EncoderString(ref dataTable, "NM_REMARK", 0);
                        sw.Stop();

                        string tme = @"
UPDATE FTA_ACTTAX2
SET NM_REMARK = {1}
WHERE SQ_ACTTAX2 = {0}; ";

                        Melralia.Fuzzy.Data.OleDb.DzQueryCollection queryCollection = new DzFn.OleDb.DzQueryCollection();
                        foreach (DataRow item in dataTable.Rows)
                        {
                            queryCollection.Add(tme, ToQueryParameters(item), DzFn.OleDb.DzQueryCollection.DzCommandType.NonQuery);
                        }
                        // Restart resets and starts in one step, so the second interval does not
                        // include the encode time.
                        sw.Restart();

                        try
                        {
                            using (SDBTransactionLogManager logManager = new SDBTransactionLogManager(wccClone.Connection))
                            {
                                Melralia.Fuzzy.Data.OleDb.DatabaseHelper.BeginTransaction(wccClone.Connection);

                                Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone.Connection
                                                                                           , queryCollection);
                                Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Commit(wccClone.Connection);
                            }
                        }
                        catch (Exception ea)
                        {
                            // As in the all-dates overload, the modal box delays Rollback until it
                            // is closed, and the error does not leave this catch.
                            MessageBox.Show("0:" + ea.Message);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Rollback(wccClone.Connection);
                        }
                        sw.Stop();
                    }
                }
                catch (Exception eb)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(eb.Message);
                }
            }

            // Sits outside the result check, so it runs after the encryption pass whatever its
            // outcome, even when no rows came back. It receives the caller's wcc and makes its own
            // clone.
            FTA_ACTTAX1_임시복호화(wcc);
        }


        public static void 전표_적요_복구(Melralia.Interface.Business.IWorkspaceContext wcc, string StDate, string EdDate)
        {
        }

        public static void 전표_적요복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
        }


        /// <summary>
        /// Unlike the other routines, this selects TY_BUNGAE values that do contain the cipher
        /// header and decrypts them back. The updates run in one transaction: a failing one rolls
        /// back the rest and its message is shown.
        /// </summary>
        private static void FTA_ACTTAX1_임시복호화(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext wccClone = wcc.Clone();
            wccClone.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.MSSQL;

            string mrQuery = @"
    SELECT SQ_ACTTAX1, TY_BUNGAE
    FROM FTA_ACTTAX1 WHERE TY_BUNGAE LIKE {0} AND LENGTH(TY_BUNGAE) > 0;    ";


            // The select is added to a query collection as a Select command and run with the clone
            // and an explicit MSSQL type, instead of through ExecuteSelectCommand.
            DzFn.OleDb.DzQueryCollection dzCollection = new DzQueryCollection();
            dzCollection.Add(mrQuery, new string[] { headerPattern }, DzFn.OleDb.DzQueryCollection.DzCommandType.Select);
            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone
                                                                                                                    , Melralia.Interface.Business.DB.DatabaseTypeEnum.MSSQL
                                                                                                                    , dzCollection);

            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables.Count == 1)
            {
                DataTable dataTable = dtResult.ResultDataSet.Tables[0];
                try
                {
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // The UPDATE below writes back whatever TY_BUNGAE holds after this call.
                        Security._DecoderString(ref dataTable, "TY_BUNGAE", 0);

                        string tme = @"
UPDATE FTA_ACTTAX1
SET TY_BUNGAE = {1}
WHERE SQ_ACTTAX1 = {0};";
                        DzFn.OleDb.DzQueryCollection updateCollection = new DzFn.OleDb.DzQueryCollection();
                        foreach (DataRow item in dataTable.Rows)
                        {
                            // SQ_ACTTAX1 fills {0} and TY_BUNGAE fills {1}, following the SELECT
                            // column order.
                            updateCollection.Add(tme, ToQueryParameters(item), DzFn.OleDb.DzQueryCollection.DzCommandType.NonQuery);
                        }
                        try
                        {
                            // Begin, batch and Commit all run on the clone's connection; no update
                            // is committed if any UPDATE throws.
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.BeginTransaction(wccClone.Connection);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone.Connection, updateCollection);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Commit(wccClone.Connection);
                        }
                        catch (Exception ea)
                        {
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Rollback(wccClone.Connection);
                            // Rethrowing after Rollback hands the original exception to the outer
                            // catch, so it never propagates to the dated 전표_적요 that calls this.
                            throw;
                        }
                    }
                }
                catch (Exception eb)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(eb.Message);
                }
            }
        }

        /// <summary>
        /// Encrypts FTB_COM.NO_CEOSOC values of at least 13 characters that lack the header, keyed
        /// by CD_COM, on a connection typed as SQLite.
        /// </summary>
        public static void FTB_COM_CEOSOC(Melralia.Interface.Business.IWorkspaceContext wcc)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext wccClone = wcc.Clone();
            wccClone.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.SQLite;

            // The template has one placeholder, {0}, which receives the header pattern.
            string mrQuery = FWDM0101_MR_FTB_COM();
            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteSelectCommand(wccClone.Connection
                                                                                                                          , mrQuery, headerPattern);
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables.Count == 1)
            {
                DataTable dataTable = dtResult.ResultDataSet.Tables[0];
                try
                {
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        // _EncoderSOCIAL takes only the table and column name; the UPDATE writes
                        // NO_CEOSOC as this call leaves it.
                        Security._EncoderSOCIAL(ref dataTable, "NO_CEOSOC");

                        string tme = @"
UPDATE FTB_COM
SET NO_CEOSOC = {1}
WHERE CD_COM = {0};";
                        DzFn.OleDb.DzQueryCollection updateCollection = new DzFn.OleDb.DzQueryCollection();
                        foreach (DataRow item in dataTable.Rows)
                        {
                            // CD_COM fills {0} and NO_CEOSOC fills {1}, matching the column order
                            // in FWDM0101_MR_FTB_COM.
                            updateCollection.Add(tme, ToQueryParameters(item), DzFn.OleDb.DzQueryCollection.DzCommandType.NonQuery);
                        }
                        try
                        {
                            // This batch runs without BeginTransaction and Commit around it.
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone.Connection, updateCollection);
                        }
                        catch(Exception ea)
                        { }
                    }
                }
                catch (Exception eb)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(eb.Message);
                }
            }
        }
        /// <summary>
        /// Returns the FTB_COM selection template; FTB_COM_CEOSOC relies on its column order,
        /// CD_COM then NO_CEOSOC.
        /// </summary>
        private static string FWDM0101_MR_FTB_COM()
        {
            return @"
    SELECT CD_COM, NO_CEOSOC 
    FROM FTB_COM WHERE LENGTH(NO_CEOSOC)  >= 13 AND NO_CEOSOC NOT LIKE {0}    ";
        }




        /// <summary>
        /// Encrypts STR_8 in FTC_FCBD_MASTER rows of form FRSN0104 whose MN_1 equals 회계시작일, using a
        /// six-column key to address each row.
        /// </summary>
        public static void 법인_접대비(Melralia.Interface.Business.IWorkspaceContext wcc, string 회계시작일)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext wccClone = wcc.Clone();
            wccClone.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.DZSERVER;

            // FORM is fixed in the SQL text; the header pattern binds to {0} and 회계시작일 to {1}.
            string mrQuery = @"
                SELECT CD_COM, PRD, FORM, PAGE, GRP, CODE, STR_8
                FROM FTC_FCBD_MASTER
                WHERE LENGTH(STR_8) >= 13 AND STR_8 NOT LIKE {0} AND FORM = 'FRSN0104' AND MN_1 = {1}; ";

            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteSelectCommand(wccClone.Connection
                                                                                                                            , mrQuery, headerPattern
                                                                                                                            , 회계시작일);
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables.Count == 1)
            {
                DataTable dataTable = dtResult.ResultDataSet.Tables[0];
                try
                {
                    if (dataTable != null && dataTable.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dataTable, "STR_8");

                        // Placeholders follow the SELECT order: CD_COM, PRD, FORM, PAGE, GRP and
                        // CODE map to {0} through {5} and STR_8 to {6}. A row (c, p, FRSN0104, g1,
                        // g2, k, v) therefore updates only the row with that exact key.
                        string tme = @"
UPDATE FTC_FCBD_MASTER
SET STR_8 = {6}
WHERE CD_COM = {0} AND PRD = {1} AND FORM = {2} AND PAGE = {3} AND GRP = {4} AND CODE = {5};";

                        DzFn.OleDb.DzQueryCollection updateCollection = new DzFn.OleDb.DzQueryCollection();
                        foreach (DataRow item in dataTable.Rows)
                        {
                            updateCollection.Add(tme, ToQueryParameters(item), DzFn.OleDb.DzQueryCollection.DzCommandType.NonQuery);
                        }
                        try
                        {
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.BeginTransaction(wccClone.Connection);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone.Connection, updateCollection);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Commit(wccClone.Connection);
                        }
                        catch(Exception ea)
                        {
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Rollback(wccClone.Connection);
                            // Rethrowing after Rollback lets the outer catch show the message, so
                            // no exception reaches the caller.
                            throw;
                        }
                    }
                }
                catch (Exception eb)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(eb.Message);
                }
            }
        }


        /// <summary>
        /// Returns true when the first of two header-pattern selects returns rows and its table has
        /// no RES column. bMSG only decides whether a message box is also shown.
        /// </summary>
        public static bool 주민번호암호화_사업소득자_확인용(Melralia.Interface.Business.IWorkspaceContext wcc, Boolean bMSG)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            // Both queries receive the same single header pattern parameter; they run on the
            // caller's wcc as SMARTDB, without cloning.
            DzQueryCollection dzCollection = new DzQueryCollection();
            dzCollection.Add(FWYM0101_MR_사업_TABLE1(), new string[] { headerPattern }, DzFn.OleDb.DzQueryCollection.DzCommandType.Select);
            dzCollection.Add(FWYM0101_MR_사업_TABLE2(), new string[] { headerPattern }, DzFn.OleDb.DzQueryCollection.DzCommandType.Select);

            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wcc
                                                                                                , Melralia.Interface.Business.DB.DatabaseTypeEnum.SMARTDB
                                                                                                , dzCollection);
            
            // Only Tables[0] is inspected, so the second query's result does not change the return
            // value. A first table that carries a RES column makes the method return false.
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables[0].Rows.Count > 0
                && !dtResult.ResultDataSet.Tables[0].Columns.Contains("RES")
                )
            {
                if (bMSG)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show("입력된 데이타를 확인하세요.");
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns true when the query from FWYM0101_MR_기타_TABLE yields at least one row, showing
        /// the message first when bMSG is set; the query is run with no parameters.
        /// </summary>
        public static bool 주민번호암호화_기타소득자_확인용(Melralia.Interface.Business.IWorkspaceContext wcc, Boolean bMSG)
        {
            Melralia.Fuzzy.Data.OleDb.DzDirectCommand directcommand = new DzFn.OleDb.DzDirectCommand(wcc);
            string mrQuery = FWYM0101_MR_기타_TABLE();

            Melralia.Interface.Data.IDataResult dtResult = directcommand.ExecuteSelectCommand(Melralia.Interface.Business.DB.DatabaseTypeEnum.SMARTDB, mrQuery);
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables[0].Rows != null
                && dtResult.ResultDataSet.Tables[0].Rows.Count > 0
                )
            {
                if (bMSG)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show("입력된 데이타를 확인하세요.");
                }
                return true;
            }
            return false;
        }





        /// <summary>
        /// Encrypts registration numbers in FTA_REUSDETL for one DM_FNDEND value, removing hyphens
        /// before encoding.
        /// </summary>
        public static void 재활용(Melralia.Interface.Business.IWorkspaceContext wcc, string DM_FNDEND)
        {
            string headerPattern = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            Melralia.Interface.Business.IWorkspaceContext wccClone = wcc.Clone();
            wccClone.Connection.DBType = Melralia.Interface.Business.DB.DatabaseTypeEnum.MSSQL;

            // The length and header filters test the stored NO_REG with its hyphens, while the
            // returned NO_REG has them removed. A 13-digit value stored with one hyphen has length
            // 14, passes, and reaches the encoder as 13 digits.
            string mrQuery = @"
                        SELECT KEY_DETAIL, REPLACE(NO_REG, '-', '') AS NO_REG
                        FROM FTA_REUSDETL
                        WHERE LENGTH(NO_REG) >= 13 AND NO_REG NOT LIKE {0} AND DM_FNDEND = {1}; ";

            // The header pattern binds to {0} and DM_FNDEND to {1}.
            Melralia.Interface.Data.IDataResult dtResult = Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteSelectCommand(wccClone.Connection
                                                                                                                            , mrQuery, headerPattern
                                                                                                                            , DM_FNDEND);
            if (dtResult != null
                && dtResult.ResultDataSet != null
                && dtResult.ResultDataSet.Tables != null
                && dtResult.ResultDataSet.Tables.Count == 1)
            {
                DataTable dataTable = dtResult.ResultDataSet.Tables[0];
                try
                {
                    if (dataTable.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dataTable, "NO_REG");

                        string tme = @"
UPDATE FTA_REUSDETL
SET NO_REG = {1}
WHERE KEY_DETAIL = {0};";

                        DzFn.OleDb.DzQueryCollection updateCollection = new DzFn.OleDb.DzQueryCollection();
                        foreach (DataRow item in dataTable.Rows)
                        {
                            // KEY_DETAIL fills {0}, and the hyphen-free NO_REG, as left by the
                            // encoder, fills {1}.
                            updateCollection.Add(tme, ToQueryParameters(item), DzFn.OleDb.DzQueryCollection.DzCommandType.NonQuery);
                        }

                        try
                        {
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.BeginTransaction(wccClone.Connection);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.ExecuteQueryCollection(wccClone.Connection, updateCollection);
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Commit(wccClone.Connection);
                        }
                        catch (Exception ea)
                        {
                            // Rollback undoes the whole batch before the rethrow passes the
                            // exception to the outer message box.
                            Melralia.Fuzzy.Data.OleDb.DatabaseHelper.Rollback(wccClone.Connection);
                            throw;
                        }
                    }
                }
                catch (Exception eb)
                {
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(eb.Message);
                }
            }
        }



        /// <summary>
        /// Serializes a table as XML with an inline schema, so column types are kept when it is
        /// read back with ReadXml; any exception yields an empty string.
        /// </summary>
        private static String ConvertDataTableToXML(DataTable dtTable)
        {
            try
            {
                DataSet dtSet = new DataSet("XMLTABLE");
                // A DataTable can belong to only one DataSet, and renaming the original would
                // change the caller's table, so a copy takes both roles.
                DataTable dtCopy = dtTable.Copy();
                dtCopy.TableName = "XMLTABLE";
                dtSet.Tables.Add(dtCopy);
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                // WriteSchema writes the XSD ahead of the rows, in the same string.
                dtSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                sw.Flush();
                return sb.ToString();
            }
            catch (Exception ea)
            {
                return "";
            }
        }

        /// <summary>
        /// Produces the same XML as ConvertDataTableToXML but returns the StringWriter itself,
        /// whose ToString gives the text, or null on any exception. The writer is not disposed
        /// here, so the caller owns it.
        /// </summary>
        private static StringWriter ConvertDataTableToXML_2(DataTable dtTable)
        {
            try
            {
                DataSet dtSet = new DataSet("XMLTABLE");
                DataTable dtCopy = dtTable.Copy();
                dtCopy.TableName = "XMLTABLE";
                dtSet.Tables.Add(dtCopy);
                StringBuilder sb = new StringBuilder();
                StringWriter sw = new StringWriter(sb);
                dtSet.WriteXml(sw, System.Data.XmlWriteMode.WriteSchema);
                sw.Flush();
                return sw;
            }
            catch (Exception ea)
            {
                return null;
            }
        }

        /// <summary>
        /// Builds flat text with one record per row; fields are joined by commas and each record
        /// ends with the control character U+0013. The layout is chosen by the row's TABLE_NAME
        /// value, so dtTable must have that column; if it is missing, the exception makes the
        /// method return an empty string.
        /// </summary>
        private static string ConvertDataTableToSPLIT(DataTable dtTable, string tablename)
        {
            string tmpStr;
            try
            {
                StringBuilder sb = new StringBuilder();
                foreach (System.Data.DataRow dr in dtTable.Rows)
                {
                    // DBNull becomes an empty string, which matches no case, so such rows add
                    // nothing, and neither do rows naming a table not listed below.
                    string tablename_in = dr["TABLE_NAME"].ToString();
                    switch (tablename_in)
                    {
                        case "FTW_EMPFAM":
                            {
                                // FTW_EMPFAM is the only layout that reads columns by name and
                                // writes four fields: values a, b, c, d become "a,b,c,d" followed
                                // by U+0013.
                                sb.Append(string.Format("{0},{1},{2},{3}\u0013", dr["YM_INSA"], dr["CD_EMP"], dr["KEY_FAMILY"], dr["NO_SOCIAL"]));
                                break;
                            }
                        case "FTW_YMHETHLIST":
                            {
                                // The remaining listed tables write the first three columns by
                                // position, whatever their names: a row a, b, c gives "a,b,c" plus
                                // U+0013.
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_YMGIFTLIST":
                            {
                                // The format has one placeholder for each of the three arguments.
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_YMCARDDEDTLIST":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_EMP":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }                        
                        case "FTW_YMINCOMRPT":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }                        
                        case "TX_TAXDATA_H":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_BUEMP":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_BUEMPFAM":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_ETEMP":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_LMEMP":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTD_SAWON":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTA_ACTTAX1":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTA_REUSDETL":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTB_COM":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTWM_REMIDRETI":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                        case "FTW_SR4IRSRV":
                            {
                                sb.Append(string.Format("{0},{1},{2}\u0013", dr[0], dr[1], dr[2]));
                                break;
                            }
                    }
                }
                tmpStr = sb.ToString();
            }
            catch(Exception ea)
            {
                tmpStr = "";
            }
            return tmpStr;
        }
        /// <summary>
        /// Stores one XML snapshot of dtTable per table key and creates the backup table on first
        /// use. A later call with the same key inserts nothing, so the earliest snapshot is kept.
        /// </summary>
        [Description("SDB에서 사용안함")]
        public static void BackUpData(Melralia.Interface.Business.IWorkspaceContext wcc, string TableName, DataTable dtTable)
        {
            string sQuery = "";
            Melralia.Fuzzy.Data.OleDb.DzDirectCommand directcommand = new Melralia.Fuzzy.Data.OleDb.DzDirectCommand(wcc);

            // On SQLite the key also includes the company, year and period from the connection, so
            // one table can be backed up once for each combination.
            if (wcc.Connection.DBType == Melralia.Interface.Business.DB.DatabaseTypeEnum.SQLite)
            {
                sQuery = @"
                CREATE TABLE IF NOT EXISTS BACKUP_SECURITY_TMP
                (
	                SQ_ID       INTEGER PRIMARY KEY AUTOINCREMENT ,
	                CD_COM      NCHAR(4),
	                YM_INSA     NCHAR(4),
	                PRD_ACCOUNTS    INTEGER,
	                TABLE_NAME  NVARCHAR(30),
	                XML_DATA    LONG NVARCHAR,
	                DT_INSERT   timestamp NOT NULL DEFAULT (DATETIME('NOW','LOCALTIME'))
                );

                
                INSERT INTO BACKUP_SECURITY_TMP
                ( CD_COM, YM_INSA, PRD_ACCOUNTS, TABLE_NAME, XML_DATA)
                SELECT
                   {2}, {3}, {4}, {0}, {1}
                WHERE NOT EXISTS (SELECT 1 FROM BACKUP_SECURITY_TMP 
                                  WHERE TABLE_NAME = {0} AND CD_COM  = {2} AND YM_INSA = {3} AND PRD_ACCOUNTS = {4});
                
            ";

                // Arguments bind as {0} TableName, {1} the XML, {2} 회사, {3} 년도, {4} 기수. If
                // serialization fails, the empty string is what gets stored, and the NOT EXISTS
                // guard then keeps that row for its key.
                directcommand.ExecuteNonQueryCommand(wcc.Connection.DBType, sQuery, TableName, ConvertDataTableToXML(dtTable), wcc.Connection.회사, wcc.Connection.년도, wcc.Connection.기수);
                return;
            }
            
            // Other database types use a narrower table keyed only by TABLE_NAME, so each table
            // name is backed up once regardless of company or period.
            sQuery = @"                
                CREATE TABLE IF NOT EXISTS BACKUP_SECURITY_TMP
                (
                    SQ_ID       INTEGER PRIMARY KEY AUTOINCREMENT,
                    TABLE_NAME  NVARCHAR(30),
                    XML_DATA    LONG NVARCHAR,
                    DT_INSERT   timestamp NOT NULL DEFAULT (DATETIME('NOW','LOCALTIME'))
                );
                
                INSERT INTO BACKUP_SECURITY_TMP
                (TABLE_NAME, XML_DATA)
                SELECT
                   {0}, {1}
                WHERE NOT EXISTS (SELECT 1 FROM BACKUP_SECURITY_TMP WHERE TABLE_NAME = {0});
                
            ";
            // {0} is TableName and {1} the XML from ConvertDataTableToXML.
            directcommand.ExecuteNonQueryCommand(wcc.Connection.DBType, sQuery, TableName, ConvertDataTableToXML(dtTable));
        }
    }
}
