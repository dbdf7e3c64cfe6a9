/*
 * Rewrites personal-number columns in several payroll and year-end tables. Each public entry point
 * selects rows whose value is at least 13 characters long and does not contain
 * CryptProvider.Header, and passes the selected DataTable through a Security encoder method. It
 * then writes each row's resulting value back with one templated UPDATE per row. The UPDATEs for
 * one table are joined into a single batch, so each table's batch commits or rolls back on its
 * own. EMP_SOCIAL covers five tables and then FTWM_REMIDRETI, EMPFAM_SOCIAL_전년도 covers the
 * previous year's family table, and YM소간지_SOCIAL covers three more.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Melralia.Framework.Windows.Interface;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Fuzzy.Windows.UI.Forms;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Security.Cryptography.iPlus.V3;
using CONTROL.DatabaseExt;

namespace CONTROL.SecurityIPLUS
{
    public partial class ALLKILL_NEW
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Private, so no code outside the class can create an instance; callers use the static
        /// methods below.
        /// </summary>
        private ALLKILL_NEW()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Doubles every single quote so a value placed inside a quoted SQL literal keeps its
        /// quotes balanced, e.g. O'Neil becomes O''Neil. Convert.ToString turns null and
        /// DBNull.Value into an empty string, so a missing value is written as ''.
        /// </summary>
        private static string EscapeSql(object value)
        {
            return Convert.ToString(value).Replace("'", "''");
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        public static void EMP_SOCIAL(IWorkspaceContext wcc)
        {
            // Wrapping the header in % makes a LIKE pattern that matches the header anywhere in
            // the value, so NOT LIKE in every select leaves out any value that already contains
            // it.
            string Header = "%" + CryptProvider.Header + "%";
            DzQueryCollection queries = new DzQueryCollection();
            // The code below reads the result tables by position, so the order of these five Add
            // calls decides which DataTable feeds which UPDATE block; each query's {0} takes the
            // Header pattern.
            queries.Add(FWYM0101_MR_연말관련_TABLE("TABLE1"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);
            queries.Add(FWYM0101_MR_연말관련_TABLE("TABLE2"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);
            queries.Add(FWYM0101_MR_연말관련_TABLE("TABLE3"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);
            queries.Add(FWYM0101_MR_연말관련_TABLE("TABLE4"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);
            queries.Add(FWYM0101_MR_연말관련_TABLE("TABLE5"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);

            IDataResult result = DatabaseHelper.ExecuteQueryCollection(wcc.Connection, queries);

            // Anything other than exactly five result tables skips all the work, including the
            // FTWM_REMIDRETI step at the end.
            if (result != null && result.ResultDataSet != null && result.ResultDataSet.Tables.Count == 5)
            {
                DataTable dtResult1 = result.ResultDataSet.Tables[0];
                DataTable dtResult2 = result.ResultDataSet.Tables[1];
                DataTable dtResult3 = result.ResultDataSet.Tables[2];
                DataTable dtResult4 = result.ResultDataSet.Tables[3];
                DataTable dtResult5 = result.ResultDataSet.Tables[4];
                // An exception outside the per-table try blocks (for example from an encoder call
                // or a missing column) lands here, shows its message and skips the remaining
                // tables and FTWM_REMIDRETI.
                try
                {
                    if (dtResult1 != null && dtResult1.Rows.Count > 0)
                    {
                        // Passed by ref so the encoder can replace the table; whatever NO_SOCIAL
                        // holds in each row after this call is what gets written back.
                        Security._EncoderSOCIAL(ref dtResult1, "NO_SOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        // {0} and {1} are quoted text keys, {2} is the numeric key written
                        // unquoted and {3} is the new value; the trailing semicolon lets the
                        // per-row statements be joined into one batch, e.g. values Y, E001, 3, V
                        // give UPDATE ... SET NO_SOCIAL = 'V' WHERE YM_INSA = 'Y' AND CD_EMP =
                        // 'E001' AND KEY_FAMILY = 3;
                        var commandTemplate = @"
UPDATE FTW_EMPFAM
SET NO_SOCIAL = '{3}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND KEY_FAMILY = {2}; ";

                        foreach (DataRow row in dtResult1.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["KEY_FAMILY"].ToString(), EscapeSql(row["NO_SOCIAL"])));
                        }
                        try
                        {
                            // Begin, run the whole batch, then commit: if any statement throws,
                            // the rollback undoes every row of this table, while batches already
                            // committed for earlier tables stay, and the method goes on to the
                            // next table.
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    // Same pattern for FTW_YMHETHLIST, with SQ_HETH as the numeric key and
                    // NO_TGTSOCIAL as the value column.
                    if (dtResult2.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtResult2, "NO_TGTSOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        var commandTemplate = @"
UPDATE FTW_YMHETHLIST
SET NO_TGTSOCIAL = '{3}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND SQ_HETH = {2}; ";

                        foreach (DataRow row in dtResult2.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["SQ_HETH"].ToString(), EscapeSql(row["NO_TGTSOCIAL"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    if (dtResult3.Rows.Count > 0) // FTW_YMGIFTLIST FG_INCOME 1인거
                    {
                        // This encoder handles two columns and returns the table instead of taking
                        // it by ref, so the result is assigned back. Because a row is selected
                        // when either column qualifies, both columns are written back for every
                        // row, including the one that did not match the filter.
                        dtResult3 = Security._EncoderSOCIAL_New(dtResult3, "NO_TGTSOCIAL", "NO_BUSINESS");

                        var updateCommands = new System.Text.StringBuilder();

                        // FG_INCOME = 1 is repeated here so the update touches only the same class
                        // of rows the TABLE3 select read.
                        var commandTemplate = @"
UPDATE FTW_YMGIFTLIST
SET NO_TGTSOCIAL = '{3}', NO_BUSINESS = '{4}'
WHERE FG_INCOME = 1 AND YM_INSA = '{0}' AND CD_EMP = '{1}' AND SQ_GIFT = {2}; ";

                        foreach (DataRow row in dtResult3.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["SQ_GIFT"].ToString(), EscapeSql(row["NO_TGTSOCIAL"]), EscapeSql(row["NO_BUSINESS"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    // 신용카드 지불명세 탭
                    if (dtResult4.Rows.Count > 0)
                    {
                        // Same pattern for FTW_YMCARDDEDTLIST, keyed by KEY_CARDDEDT.
                        Security._EncoderSOCIAL(ref dtResult4, "NO_SOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        var commandTemplate = @"
UPDATE FTW_YMCARDDEDTLIST
SET NO_SOCIAL = '{3}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND KEY_CARDDEDT = {2}; ";

                        foreach (DataRow row in dtResult4.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["KEY_CARDDEDT"].ToString(), EscapeSql(row["NO_SOCIAL"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    // 사원프로파일 리스트
                    if (dtResult5.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtResult5, "NO_SOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        // FTW_EMP is matched on YM_INSA and CD_EMP alone, so this template has
                        // only three placeholders and the value is {2}.
                        var commandTemplate = @"
UPDATE FTW_EMP
SET NO_SOCIAL = '{2}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}'; ";

                        foreach (DataRow row in dtResult5.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), EscapeSql(row["NO_SOCIAL"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    // Runs after all five tables have been handled, whether or not their batches
                    // committed, and still inside the outer try, so its select failing is reported
                    // by the message box below.
                    FTWM_REMIDRETI(wcc); 

                }
                catch (Exception exStr)
                {
                    SydaZaMessageBox.Show(exStr.Message);
                }
            }
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        private static string FWYM0101_MR_연말관련_TABLE(string Gubun)
        {
            // Maps a tag to a select whose {0} is the LIKE pattern supplied by the caller; each
            // select returns the key columns the matching UPDATE template needs, followed by the
            // value column(s).
            switch (Gubun)
            {
                case "TABLE1":
                    return
                        @"
    SELECT YM_INSA, CD_EMP, KEY_FAMILY, NO_SOCIAL 
    FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0};";

                case "TABLE2":
                    return
                        @"
    SELECT YM_INSA, CD_EMP, SQ_HETH, NO_TGTSOCIAL 
    FROM FTW_YMHETHLIST WHERE LENGTH(NO_TGTSOCIAL) >= 13 AND NO_TGTSOCIAL NOT LIKE {0};";

                case "TABLE3":
                    // AND binds tighter than OR, so within FG_INCOME = 1 a row qualifies when
                    // either NO_TGTSOCIAL or NO_BUSINESS on its own is long enough and lacks the
                    // header.
                    return
                        @"
    SELECT YM_INSA, CD_EMP, SQ_GIFT, NO_TGTSOCIAL, NO_BUSINESS 
    FROM FTW_YMGIFTLIST 
    WHERE FG_INCOME = 1 
      AND (LENGTH(NO_TGTSOCIAL) >= 13 AND NO_TGTSOCIAL NOT LIKE {0} OR LENGTH(NO_BUSINESS) >= 13 AND NO_BUSINESS NOT LIKE {0});";

                case "TABLE4":
                    return
                        @"
    SELECT YM_INSA, CD_EMP, KEY_CARDDEDT, NO_SOCIAL 
    FROM FTW_YMCARDDEDTLIST WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0};";

                case "TABLE5":
                    return
                        @"
    SELECT YM_INSA, CD_EMP, NO_SOCIAL 
    FROM FTW_EMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0};";

                // TABLE6 and TABLE7 return the same text, a select of STR_48 from FTW_MATRIX01
                // with the same length and header filter.
                case "TABLE6":
                    return
                        @"
SELECT YM_INSA, FORM, PAGE, GRP, STR_48 
    FROM FTW_MATRIX01 WHERE LENGTH(STR_48) >= 13 AND STR_48 NOT LIKE {0};";

                case "TABLE7":
                    return
                        @"
SELECT YM_INSA, FORM, PAGE, GRP, STR_48 
    FROM FTW_MATRIX01 WHERE LENGTH(STR_48) >= 13 AND STR_48 NOT LIKE {0};";
                // An unknown tag yields an empty query string.
                default:
                    return "";
            }
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        private static string FWYM0101_ZU_FTW_EMPFAM_ENCODER1(string Gubun)
        {
            // Returns one of three SQL pieces for a staging flow on FTW_EMPFAM: create
            // TEMP_EMPFAM, insert one row per record, then update from it. Any other tag gives an
            // empty string.
            string Result = string.Empty;

            if (Gubun == "CREATE_TEMP_TABLE")
            {
                // Unlike the other helpers' create statements this one has no IF NOT EXISTS, so
                // issuing it twice on the same connection fails once the temp table exists.
                Result = @"CREATE TEMP TABLE TEMP_EMPFAM  
                ( 
                	YM_INSA				NCHAR(4) NOT NULL,
                	CD_EMP				NCHAR(10) NOT NULL,							  
                	KEY_FAMILY			INT NOT NULL,							  
                	NO_SOCIAL		    NCHAR(100)  NULL
               );";
            }
            else if (Gubun == "INSERT_TEMP_EMPFAM")
            {
                // {0}, {1} and {3} land inside quotes and {2} does not, so a caller must escape
                // the text values and pass a numeric KEY_FAMILY.
                Result =
                    @"
INSERT INTO TEMP_EMPFAM(YM_INSA, CD_EMP, KEY_FAMILY,NO_SOCIAL) VALUES ('{0}','{1}',{2},'{3}'); ";
            }
            else if (Gubun == "UPDATE")
            {
                // This UPDATE has no WHERE clause, so it assigns every FTW_EMPFAM row; a row with
                // no matching TEMP_EMPFAM entry receives NULL from the subquery. TEMP_EMPFAM
                // therefore has to hold every family row before this runs.
                Result =
                    @"
UPDATE FTW_EMPFAM
SET NO_SOCIAL = (SELECT NO_SOCIAL FROM TEMP_EMPFAM 
                  WHERE YM_INSA = FTW_EMPFAM.YM_INSA AND CD_EMP = FTW_EMPFAM.CD_EMP AND KEY_FAMILY = FTW_EMPFAM.KEY_FAMILY ); ";
            }

            return Result;
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        private static string FWYM0101_ZU_FTW_EMP_ENCODER1(string Gubun)
        {
            // The same create/insert/update staging flow for FTW_EMP through TEMP_EMP, matched on
            // YM_INSA and CD_EMP; the insert tag here is INSERT_TEMP_EMP.
            string Result = string.Empty;

            if (Gubun == "CREATE_TEMP_TABLE")
            {
                Result = @"CREATE TEMP TABLE IF NOT EXISTS TEMP_EMP  
                ( 
                	YM_INSA				NCHAR(4) NOT NULL,
                	CD_EMP				NCHAR(10) NOT NULL,							  
                	NO_SOCIAL		    NCHAR(100)  NULL
               );";
            }
            else if (Gubun == "INSERT_TEMP_EMP")
            {
                Result =
                    @"
INSERT INTO TEMP_EMP(YM_INSA, CD_EMP, NO_SOCIAL) VALUES ('{0}','{1}','{2}'); ";
            }
            else if (Gubun == "UPDATE")
            {
                // As with the family table, every FTW_EMP row is assigned and rows absent from
                // TEMP_EMP get NULL.
                Result =
                    @"
UPDATE FTW_EMP
SET NO_SOCIAL = (SELECT NO_SOCIAL FROM TEMP_EMP WHERE YM_INSA = FTW_EMP.YM_INSA AND CD_EMP = FTW_EMP.CD_EMP ); ";
            }

            return Result;
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        private static string FWYM0101_ZU_FTW_HETH_ENCODER2(string Gubun)
        {
            // Staging flow for NO_TGTSOCIAL in FTW_YMHETHLIST through TEMP_HETH, matched on
            // YM_INSA, CD_EMP and SQ_HETH; the insert tag is INSERT_TEMP_HETH.
            string Result = string.Empty;

            if (Gubun == "CREATE_TEMP_TABLE")
            {
                Result = @"CREATE TEMP TABLE IF NOT EXISTS TEMP_HETH  
                ( 
                	YM_INSA					NCHAR(4) NOT NULL,
                	CD_EMP					NCHAR(10) NOT NULL,		
                    SQ_HETH					INT      NOT NULL,
                	NO_TGTSOCIAL		    NCHAR(100)  NULL
               );";
            }
            else if (Gubun == "INSERT_TEMP_HETH")
            {
                Result =
                    @"
INSERT INTO TEMP_HETH(YM_INSA, CD_EMP, SQ_HETH, NO_TGTSOCIAL) VALUES ('{0}','{1}',{2},'{3}'); ";
            }
            else if (Gubun == "UPDATE")
            {
                Result =
                    @"
UPDATE FTW_YMHETHLIST
SET NO_TGTSOCIAL = (SELECT NO_TGTSOCIAL FROM TEMP_HETH 
                     WHERE YM_INSA = FTW_YMHETHLIST.YM_INSA AND CD_EMP = FTW_YMHETHLIST.CD_EMP AND SQ_HETH = FTW_YMHETHLIST.SQ_HETH); ";
            }

            return Result;
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        private static string FWYM0101_ZU_FTW_GIFT_ENCODER3(string Gubun)
        {
            // Staging flow for FTW_YMGIFTLIST through TEMP_GIFT, carrying both NO_TGTSOCIAL and
            // NO_BUSINESS; the insert tag is INSERT_TEMP_GIFT.
            string Result = string.Empty;

            if (Gubun == "CREATE_TEMP_TABLE")
            {
                Result = @"CREATE TEMP TABLE IF NOT EXISTS TEMP_GIFT  
                ( 
                	YM_INSA					NCHAR(4) NOT NULL,
                	CD_EMP					NCHAR(10) NOT NULL,		
                    SQ_GIFT					INT      NOT NULL,
                	NO_TGTSOCIAL		    NVARCHAR(100)  NULL,
                    NO_BUSINESS		        NVARCHAR(100)  NULL
               );";
            }
            else if (Gubun == "INSERT_TEMP_GIFT")
            {
                Result =
                    @"
INSERT INTO TEMP_GIFT(YM_INSA, CD_EMP, SQ_GIFT, NO_TGTSOCIAL, NO_BUSINESS) VALUES ('{0}','{1}',{2},'{3}','{4}') ;";
            }
            else if (Gubun == "UPDATE")
            {
                // Each column gets its own correlated subquery on the same three keys. There is no
                // FG_INCOME or WHERE filter, so all FTW_YMGIFTLIST rows are assigned.
                Result =
                    @"
UPDATE FTW_YMGIFTLIST
SET NO_TGTSOCIAL = (SELECT NO_TGTSOCIAL FROM TEMP_GIFT 
                     WHERE YM_INSA = FTW_YMGIFTLIST.YM_INSA AND CD_EMP = FTW_YMGIFTLIST.CD_EMP AND SQ_GIFT = FTW_YMGIFTLIST.SQ_GIFT)
    ,NO_BUSINESS = (SELECT NO_BUSINESS FROM TEMP_GIFT 
                     WHERE YM_INSA = FTW_YMGIFTLIST.YM_INSA AND CD_EMP = FTW_YMGIFTLIST.CD_EMP AND SQ_GIFT = FTW_YMGIFTLIST.SQ_GIFT);";
            }

            return Result;
        }

        /// <summary>
        /// 파일 저장시 사용
        /// </summary>
        private static string FWYM0101_ZU_FTW_CARD_ENCODER4(string Gubun)
        {
            // Staging flow for FTW_YMCARDDEDTLIST through TEMP_CARD, matched on YM_INSA, CD_EMP
            // and KEY_CARDDEDT; the insert tag is INSERT_TEMP_CARD.
            string Result = string.Empty;

            if (Gubun == "CREATE_TEMP_TABLE")
            {
                Result = @"CREATE TEMP TABLE IF NOT EXISTS TEMP_CARD  
                ( 
                	YM_INSA					NCHAR(4) NOT NULL,
                	CD_EMP					NCHAR(10) NOT NULL,		
                    KEY_CARDDEDT			INT      NOT NULL,
                	NO_SOCIAL		        NVARCHAR(100)  NULL
               );";
            }
            else if (Gubun == "INSERT_TEMP_CARD")
            {
                Result =
                    @"
INSERT INTO TEMP_CARD(YM_INSA, CD_EMP, KEY_CARDDEDT, NO_SOCIAL) VALUES ('{0}','{1}',{2},'{3}') ;";
            }
            else if (Gubun == "UPDATE")
            {
                Result =
                    @"
UPDATE FTW_YMCARDDEDTLIST
SET NO_SOCIAL = (SELECT NO_SOCIAL FROM TEMP_CARD 
                  WHERE YM_INSA = FTW_YMCARDDEDTLIST.YM_INSA AND CD_EMP = FTW_YMCARDDEDTLIST.CD_EMP AND KEY_CARDDEDT = FTW_YMCARDDEDTLIST.KEY_CARDDEDT); ";
            }

            return Result;
        }

        public static void EMPFAM_SOCIAL_전년도(IWorkspaceContext wcc)
        {
            // The year string must parse as an integer, e.g. "2024" gives 2023; a non-numeric year
            // throws FormatException here, before any try block.
            int 전년도 = int.Parse(wcc.Connection.년도) - 1;

            // The previous year is set on the clone's connection, and the select, transaction and
            // update below all go through the clone.
            var wccCloned = wcc.Clone();
            wccCloned.Connection.년도 = 전년도.ToString();

            // The returned path is only compared against the empty string; an empty path skips the
            // whole method.
            string sDBPath = DatabaseExt.DatabaseExt.DB_FULL_PATH(wcc, DatabaseExt.DatabaseExt.eDB_TYPE.SYSTEM_DB,
                DatabaseExt.DatabaseExt.eYear.PREVIOUS_YEAR);
            if (sDBPath != "")
            {
                string Header = "%" + CryptProvider.Header + "%";

                string sQuery =
                    @"
                            SELECT YM_INSA, CD_EMP, KEY_FAMILY, NO_SOCIAL 
                            FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}; ";

                // A single select, so exactly one result table is expected below; the query and
                // UPDATE template are the same as TABLE1 in EMP_SOCIAL.
                var result = DatabaseHelper.ExecuteSelectCommand(wccCloned.Connection, sQuery, new object[] { Header });

                if (result != null && result.ResultDataSet != null && result.ResultDataSet.Tables != null && result.ResultDataSet.Tables.Count == 1)
                {
                    DataTable dtResult = result.ResultDataSet.Tables[0];
                    try
                    {
                        if (dtResult != null && dtResult.Rows.Count > 0)
                        {
                            Security._EncoderSOCIAL(ref dtResult, "NO_SOCIAL");

                            var updateCommands = new System.Text.StringBuilder();

                            var commandTemplate = @"
UPDATE FTW_EMPFAM
SET NO_SOCIAL = '{3}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND KEY_FAMILY = {2}; ";

                            foreach (DataRow row in dtResult.Rows)
                            {
                                updateCommands.Append(String.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["KEY_FAMILY"].ToString(), EscapeSql(row["NO_SOCIAL"])));
                            }
                            try
                            {
                                // One transaction for the whole batch on the cloned connection; on
                                // failure it is rolled back and no FTW_EMPFAM row changes.
                                DatabaseHelper.BeginTransaction(wccCloned.Connection);
                                DatabaseHelper.ExecuteNonQueryCommand(wccCloned.Connection, updateCommands.ToString());
                                DatabaseHelper.Commit(wccCloned.Connection);
                            }
                            catch (Exception ex)
                            {
                                DatabaseHelper.Rollback(wccCloned.Connection);
                            }
                        }

                    }
                    catch (Exception exStr)
                    {
                        SydaZaMessageBox.Show(exStr.Message);
                    }
                }
            }
        }

        private static void FTWM_REMIDRETI(IWorkspaceContext wcc)
        {
            // The column order here must match the UPDATE template below: each row's ItemArray
            // fills {0} to {5} by position, so adding or reordering a column shifts every
            // placeholder.
            string sQuery = @"
    SELECT CD_COM, YM_INSA, CD_EMP, FG_RETIRE, SQ_RETIRE, NO_SOCIAL
    FROM FTWM_REMIDRETI 
    WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
      AND CD_COM = {1}; ";


            IWorkspaceContext wccClone = wcc.Clone();
            // The clone is switched to the WACC database type, and its 회사 value fills {1} so only
            // the current company's rows are read.
            wccClone.Connection.DBType = DatabaseTypeEnum.WACC;
            
            string Header = "%" + CryptProvider.Header + "%";

            var result = DatabaseHelper.ExecuteSelectCommand(wccClone.Connection, sQuery, new object[] { Header, wccClone.Connection.회사 });

            // Nothing is written unless the first result table has at least one row.
            if (result.ResultDataSet != null && result.ResultDataSet.Tables != null && result.ResultDataSet.Tables.Count > 0 && result.ResultDataSet.Tables[0].Rows != null && result.ResultDataSet.Tables[0].Rows.Count > 0)
            {
                DataTable dtResult = result.ResultDataSet.Tables[0];

                Security._EncoderSOCIAL(ref dtResult, "NO_SOCIAL");

                var updateCommands = new System.Text.StringBuilder();

                var commandTemplate = @"
UPDATE FTWM_REMIDRETI
SET NO_SOCIAL = '{5}'
WHERE CD_COM = '{0}' AND YM_INSA = '{1}' AND CD_EMP = '{2}' AND FG_RETIRE = '{3}' AND SQ_RETIRE = {4};
";

                foreach (DataRow row in dtResult.Rows)
                {
                    // Every item is escaped and passed in select order, e.g. values C1, Y, E001,
                    // F, 2, V give SET NO_SOCIAL = 'V' WHERE CD_COM = 'C1' AND YM_INSA = 'Y' AND
                    // CD_EMP = 'E001' AND FG_RETIRE = 'F' AND SQ_RETIRE = 2.
                    updateCommands.Append(String.Format(commandTemplate, Array.ConvertAll(row.ItemArray, value => (object)EscapeSql(value))));
                }
                try
                {
                    // Unlike the other blocks, this batch runs without BeginTransaction/Commit,
                    // and an exception from it is caught and not reported to the user.
                    DatabaseHelper.ExecuteNonQueryCommand(wccClone.Connection, updateCommands.ToString());
                }
                catch (Exception ex)
                {

                }
            }
        }

        public static void YM소간지_SOCIAL(IWorkspaceContext wcc)
        {
            string Header = "%" + CryptProvider.Header + "%";
            DzQueryCollection queries = new DzQueryCollection();
            // The three selects come from the SELECT_1 to SELECT_3 tags with the same header
            // pattern; the code below reads their results by position in this order.
            queries.Add(FWYM0101_MR_소득공제_TABLE("SELECT_1"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);
            queries.Add(FWYM0101_MR_소득공제_TABLE("SELECT_2"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);
            queries.Add(FWYM0101_MR_소득공제_TABLE("SELECT_3"), new object[] { Header }, DzQueryCollection.DzCommandType.SelectCommand);

            // The selects run through the context with the LocalMSSQLDB type, while the updates
            // below go to wcc.Connection.
            IDataResult result = DatabaseHelper.ExecuteQueryCollection(wcc, DatabaseTypeEnum.LocalMSSQLDB, queries);

            // Exactly three result tables are required, otherwise nothing is updated.
            if (result != null && result.ResultDataSet != null && result.ResultDataSet.Tables.Count == 3)
            {
                DataTable dtResult1 = result.ResultDataSet.Tables[0];
                DataTable dtResult2 = result.ResultDataSet.Tables[1];
                DataTable dtResult3 = result.ResultDataSet.Tables[2];

                try
                {
                    if (dtResult1.Rows.Count > 0)
                    {
                        // First block: same FTW_EMPFAM update as TABLE1 in EMP_SOCIAL, keyed by
                        // YM_INSA, CD_EMP and KEY_FAMILY.
                        Security._EncoderSOCIAL(ref dtResult1, "NO_SOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        var commandTemplate = @"
UPDATE FTW_EMPFAM
SET NO_SOCIAL = '{3}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND KEY_FAMILY = {2}; ";

                        foreach (DataRow row in dtResult1.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["KEY_FAMILY"].ToString(), EscapeSql(row["NO_SOCIAL"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    // 자료
                    if (dtResult2.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtResult2, "NO_SOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        // FTW_YMINCOMRPT rows are matched on the KEY_IMCOMRPT column, spelled as
                        // it stands, so the select must return a column with that exact name.
                        var commandTemplate = @"
UPDATE FTW_YMINCOMRPT
SET NO_SOCIAL = '{3}'
WHERE YM_INSA = '{0}' AND CD_EMP = '{1}' AND KEY_IMCOMRPT = {2}; ";

                        foreach (DataRow row in dtResult2.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["YM_INSA"]), EscapeSql(row["CD_EMP"]), row["KEY_IMCOMRPT"].ToString(), EscapeSql(row["NO_SOCIAL"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }

                    // 간이세액자료명세 탭
                    if (dtResult3.Rows.Count > 0)
                    {
                        Security._EncoderSOCIAL(ref dtResult3, "NO_SOCIAL");

                        var updateCommands = new System.Text.StringBuilder();

                        // TX_TAXDATA_H is matched on SEQ_NO alone, placed inside quotes, so the
                        // template has only two placeholders.
                        var commandTemplate = @"
UPDATE TX_TAXDATA_H
SET NO_SOCIAL = '{1}'
WHERE SEQ_NO = '{0}'; ";

                        foreach (DataRow row in dtResult3.Rows)
                        {
                            updateCommands.Append(string.Format(commandTemplate, EscapeSql(row["SEQ_NO"]), EscapeSql(row["NO_SOCIAL"])));
                        }
                        try
                        {
                            DatabaseHelper.BeginTransaction(wcc.Connection);
                            DatabaseHelper.ExecuteNonQueryCommand(wcc.Connection, updateCommands.ToString());
                            DatabaseHelper.Commit(wcc.Connection);
                        }
                        catch (Exception ex)
                        {
                            DatabaseHelper.Rollback(wcc.Connection);
                        }
                    }
                }
                catch (Exception exStr)
                {
                    // Reached by exceptions outside the per-table try blocks; it shows the message
                    // and stops the remaining blocks.
                    SydaZaMessageBox.Show(exStr.Message);
                }
            }
        }

    }
}
