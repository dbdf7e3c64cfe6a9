/*
 * Encodes identifier columns such as NO_SOCIAL in payroll and tax tables and writes the encoded
 * values back. Most public entry points forward to ALLKILL_NEW. The routines kept here share one
 * flow: a select template returns rows whose value is at least 13 characters long and does not
 * contain CryptProvider.Header, or a single RES column when none match. BackUpData saves those
 * rows as XML, Security._EncoderSOCIAL rewrites the column in place, ConvertDataTableToXML
 * serializes the table as XMLTABLE, and an update template joins the OPENXML rows back on key
 * columns. Backup must come before encoding. TXTLog appends to a dated log file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;
using Melralia.Security.Cryptography.iPlus;

namespace CONTROL.SecurityIPLUS
{
    /// <summary>
    /// 전사주민번호 암호화 관련 정리 데이타 트리젠트
    /// </summary>
    public class ALLKILL
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
        }

        /// <summary>
        /// The constructor is private, so code outside the class cannot create an instance and
        /// reaches it only through its static members.
        /// </summary>
        private ALLKILL()
        {
            InitializeComponent();
        }

        #region ◆ 사원등록 주민번호 DATA를 암호화해둔다.------------------------------------

        #region 인사
        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void EMP_SOCIAL(IWorkspaceContext wcc)
        {        
            // The whole job is delegated to ALLKILL_NEW.EMP_SOCIAL; no routine of this class runs
            // for this entry point.
            ALLKILL_NEW.EMP_SOCIAL(wcc);
        }

        /// <summary>
        /// Encodes NO_SOCIAL in FTWM_REMIDRETI for the context's company. It always talks to SQL
        /// Server, whatever connection type the caller's context carries.
        /// </summary>
        private static void FTWM_REMIDRETI(IWorkspaceContext wcc)
        {

            // {0} is the LIKE pattern and {1} the company code. When the EXISTS test fails, the
            // batch returns one row with a single column named RES instead of data. For example, a
            // company whose values all contain the header already gets RES = 0, and the guard
            // below then skips the update.
            string strSql = @"
                            IF EXISTS (SELECT 1 FROM FTWM_REMIDRETI WHERE (LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}) AND CD_COM = {1})
                            BEGIN
                                SELECT CD_COM, YM_INSA, CD_EMP, FG_RETIRE, SQ_RETIRE, NO_SOCIAL
                                FROM FTWM_REMIDRETI
                                WHERE (LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}) AND CD_COM = {1}
                            END    
                            ELSE 
                            BEGIN
                                SELECT 0 RES
                            END                            
                            ";

            // The SQL Server type is set on the clone, and the command, the backup and the update
            // below all go through res_wcc rather than wcc.
            IWorkspaceContext res_wcc = wcc.Clone();
            res_wcc.Connection.DBType = DatabaseTypeEnum.SQLServer;
            
            DzDirectCommand res_command = new DzDirectCommand(res_wcc);
            // The pattern wraps the header in percent signs, so NOT LIKE in the template keeps
            // only values that contain the header nowhere. A value that already contains the
            // header anywhere is treated as encoded and left alone.
            IDataResult result = res_command.ExecuteSelectCommand(DatabaseTypeEnum.SQLServer, strSql, "%" + CryptProvider.Header + "%", res_wcc.Connection.회사, res_wcc.Connection.년도);

            // Each link of the chain is checked before indexing. A RES column marks the ELSE
            // branch of the template, so a table that has rows but carries RES holds no data to
            // encode.
            if (result.ResultDataSet != null
                && result.ResultDataSet.Tables != null
                && result.ResultDataSet.Tables.Count > 0
                && result.ResultDataSet.Tables[0].Rows != null
                && result.ResultDataSet.Tables[0].Rows.Count > 0
                && !result.ResultDataSet.Tables[0].Columns.Contains("RES"))
            {
                // 백업받기.
                DataTable dt = result.ResultDataSet.Tables[0];
                // The backup runs before encoding, so BACKUP_SECURITY_TMP receives the NO_SOCIAL
                // values exactly as they were read.
                BackUpData(res_wcc, "FTWM_REMIDRETI", dt);
                
                // DataTable을 XML으로 변경.
                Security._EncoderSOCIAL(ref dt, "NO_SOCIAL");
                // _EncoderSOCIAL takes dt by ref and replaces the NO_SOCIAL cells in the table
                // that is then serialized. The update script needs only that XML and no further
                // arguments.
                string strXMLQuery = FTWM_REMIDRETI_ENCODER();

                // The XML fills {0} of the update script. The join uses all five key columns, so
                // each encoded value goes back only to the row it was read from.
                res_command.ExecuteNonQueryCommand(DatabaseTypeEnum.SQLServer, strXMLQuery,
                    ConvertDataTableToXML(dt));
            }

        }

        private static string FWYM0101_MR_연말관련_TABLE()
        {
            return @"
IF EXISTS (SELECT 1 FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, KEY_FAMILY, NO_SOCIAL 
    FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END
   
IF EXISTS (SELECT 1 FROM FTW_YMHETHLIST WHERE LENGTH(NO_TGTSOCIAL) >= 13 AND NO_TGTSOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, SQ_HETH, NO_TGTSOCIAL 
    FROM FTW_YMHETHLIST WHERE LENGTH(NO_TGTSOCIAL) >= 13 AND NO_TGTSOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_YMGIFTLIST WHERE FG_INCOME = 1 AND (LENGTH(NO_TGTSOCIAL) >= 13 AND NO_TGTSOCIAL NOT LIKE {0} OR LENGTH(NO_BUSINESS) >= 13 AND NO_BUSINESS NOT LIKE {0}))
BEGIN
    SELECT YM_INSA, CD_EMP, SQ_GIFT, NO_TGTSOCIAL, NO_BUSINESS 
    FROM FTW_YMGIFTLIST WHERE FG_INCOME = 1 AND (LENGTH(NO_TGTSOCIAL) >= 13 AND NO_TGTSOCIAL NOT LIKE {0} OR LENGTH(NO_BUSINESS) >= 13 AND NO_BUSINESS NOT LIKE {0})
END
ELSE 
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_YMCARDDEDTLIST WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, KEY_CARDDEDT, NO_SOCIAL 
    FROM FTW_YMCARDDEDTLIST WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_EMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, NO_SOCIAL 
    FROM FTW_EMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

/*
IF EXISTS (SELECT 1 FROM FTW_MATRIX01 WHERE FORM = 'FWPM0101' AND PAGE = 1 AND GRP = 1 AND LENGTH(STR_48) >= 13 AND STR_48 NOT LIKE {0})
BEGIN
    SELECT YM_INSA, FORM, PAGE, GRP, STR_48 
    FROM FTW_MATRIX01 WHERE LENGTH(STR_48) >= 13 AND STR_48 NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_MATRIX01 WHERE FORM = 'FWYM0101' AND PAGE = 4 AND GRP = 2 AND LENGTH(STR_48) >= 13 AND STR_48 NOT LIKE {0})
BEGIN
    SELECT YM_INSA, FORM, PAGE, GRP, STR_48 
    FROM FTW_MATRIX01 WHERE LENGTH(STR_48) >= 13 AND STR_48 NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END
*/
    ";
        }

        private static string FWYM0101_ZU_FTW_EMPFAM_ENCODER1()
        {
            // The '//XMLTABLE' path depends on ConvertDataTableToXML naming both the DataSet and
            // the table XMLTABLE. Renaming either one would make OPENXML find no rows, and the
            // update would change nothing without any error.
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_EMPFAM A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , KEY_FAMILY  numeric(10,0) 'KEY_FAMILY'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.KEY_FAMILY = B.KEY_FAMILY
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// FTW_EMP is matched on YM_INSA and CD_EMP only. Each employee code per year therefore
        /// receives exactly one encoded value.
        /// </summary>
        private static string FWYM0101_ZU_FTW_EMP_ENCODER1()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_EMP A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// Rows of FTW_YMHETHLIST are matched on year, employee and SQ_HETH, and only NO_TGTSOCIAL
        /// is written.
        /// </summary>
        private static string FWYM0101_ZU_FTW_HETH_ENCODER2()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_YMHETHLIST A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , SQ_HETH  numeric(10,0) 'SQ_HETH'
                , NO_TGTSOCIAL  NVARCHAR(100) 'NO_TGTSOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.SQ_HETH = B.SQ_HETH
SET A.NO_TGTSOCIAL = B.NO_TGTSOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// Both NO_TGTSOCIAL and NO_BUSINESS are written, even for a row that was selected for only
        /// one of them. A missing NO_BUSINESS element becomes '' through ISNULL. The WHERE
        /// FG_INCOME = 1 clause mirrors the filter of the select template.
        /// </summary>
        private static string FWYM0101_ZU_FTW_GIFT_ENCODER3()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_YMGIFTLIST A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , SQ_GIFT  numeric(10,0) 'SQ_GIFT'
                , NO_TGTSOCIAL  NVARCHAR(100) 'NO_TGTSOCIAL'
                , NO_BUSINESS   NVARCHAR(100) 'NO_BUSINESS' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.SQ_GIFT = B.SQ_GIFT
SET A.NO_TGTSOCIAL = B.NO_TGTSOCIAL
   ,A.NO_BUSINESS = ISNULL(B.NO_BUSINESS,'')
WHERE A.FG_INCOME = 1

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// Card deduction rows are matched on year, employee and KEY_CARDDEDT.
        /// </summary>
        private static string FWYM0101_ZU_FTW_CARD_ENCODER4()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_YMCARDDEDTLIST A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , KEY_CARDDEDT  numeric(10,0) 'KEY_CARDDEDT'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.KEY_CARDDEDT = B.KEY_CARDDEDT
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// The join includes CD_COM, so a value goes back only to the company it came from. This
        /// matches the CD_COM filter in FTWM_REMIDRETI.
        /// </summary>
        private static string FTWM_REMIDRETI_ENCODER()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTWM_REMIDRETI A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( CD_COM NCHAR(4) 'CD_COM'
                , YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , FG_RETIRE  NCHAR(1) 'FG_RETIRE'
                , SQ_RETIRE NUMERIC(5,0) 'SQ_RETIRE'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.CD_COM = B.CD_COM AND A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.FG_RETIRE = B.FG_RETIRE AND A.SQ_RETIRE = B.SQ_RETIRE
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT                                    
                                ";
        }

        #endregion

        #region 연말정산
        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void EMPFAM_SOCIAL_전년도(IWorkspaceContext wcc)
        {
           // The whole job is delegated to ALLKILL_NEW.EMPFAM_SOCIAL_전년도.
           ALLKILL_NEW.EMPFAM_SOCIAL_전년도(wcc);
        }

        /// <summary>
        /// 연말 소득자 등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void YM소간지_SOCIAL(IWorkspaceContext wcc)
        {
            // This routine works on the caller's wcc without cloning it, and it passes
            // DatabaseTypeEnum.Oracle to each select and update call.
            DzDirectCommand command = new DzDirectCommand(wcc);
            string strSql = FWYM0101_MR_소득공제_TABLE();

            // All three batches of the template share the one placeholder {0}, so the pattern is
            // the only argument needed.
            IDataResult result = command.ExecuteSelectCommand(DatabaseTypeEnum.Oracle, strSql, "%" + CryptProvider.Header + "%");

            // Exactly three result sets are required, one per batch. Any other count skips all
            // work and shows no message.
            if (result != null && result.ResultDataSet != null && result.ResultDataSet.Tables.Count == 3)
            {
                // 0:인적공제 1:연말정산 2:원천징수 O/RA
                DataTable dt1 = result.ResultDataSet.Tables[0];
                // The index order 0, 1 and 2 follows the batch order in FWYM0101_MR_소득공제_TABLE.
                DataTable dt2 = result.ResultDataSet.Tables[1];
                DataTable dt3 = result.ResultDataSet.Tables[2];

                // Each table has its own backup, encode and update step, and each update script
                // commits separately. An exception stops the remaining tables, but tables already
                // handled stay committed.
                try
                {
                    // A table is processed only when it has rows and no RES column, which is the
                    // template's marker for no data.
                    if (dt1.Rows.Count > 0 && !dt1.Columns.Contains("RES"))
                    {
                        // The backup is tagged with the source table name, so the rows can be told
                        // apart from the other tables' backups in BACKUP_SECURITY_TMP.
                        BackUpData(wcc, "FTW_EMPFAM", dt1);
                        Security._EncoderSOCIAL(ref dt1, "NO_SOCIAL");
                        string strXMLQuery = FWYM0101_ZU_FTW_EMPFAM_ENCODER1();
                        command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                            ConvertDataTableToXML(dt1));
                    }

                    // Same pattern for FTW_YMINCOMRPT, keyed by KEY_IMCOMRPT.
                    if (dt2.Rows.Count > 0 && !dt2.Columns.Contains("RES"))
                    {
                        BackUpData(wcc, "FTW_YMINCOMRPT", dt2);
                        Security._EncoderSOCIAL(ref dt2, "NO_SOCIAL");
                        string strXMLQuery = FWYM0101_ZU_FTW_YMINCOMRPT_ENCODER2();
                        command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                            ConvertDataTableToXML(dt2));
                    }

                    if (dt3.Rows.Count > 0 && !dt3.Columns.Contains("RES"))
                    {
                        // TX_TAXDATA_H rows carry only SEQ_NO and NO_SOCIAL, so SEQ_NO alone
                        // identifies the row on write-back.
                        BackUpData(wcc, "TX_TAXDATA_H", dt3);
                        Security._EncoderSOCIAL(ref dt3, "NO_SOCIAL");
                        string strXMLQuery = FWYM0101_ZU_TX_TAXDATA_H_ENCODER3();
                        command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                            ConvertDataTableToXML(dt3));
                    }
                }
                catch (Exception ex)
                {
                    // The exception is shown to the user and not rethrown, so the caller cannot
                    // tell that this routine failed.
                    Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                }
            }
        }

        /// <summary>
        /// Three batches whose order fixes the table indexes used by YM소간지_SOCIAL: FTW_EMPFAM, then
        /// FTW_YMINCOMRPT, then TX_TAXDATA_H.
        /// </summary>
        private static string FWYM0101_MR_소득공제_TABLE()
        {
            return @"
IF EXISTS (SELECT 1 FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, KEY_FAMILY, NO_SOCIAL 
    FROM FTW_EMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_YMINCOMRPT WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, KEY_IMCOMRPT, NO_SOCIAL 
    FROM FTW_YMINCOMRPT WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM TX_TAXDATA_H WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT SEQ_NO, NO_SOCIAL 
    FROM TX_TAXDATA_H WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END

    ";
        }

        /// <summary>
        /// The join uses the key column as it is spelled here, KEY_IMCOMRPT. It must match both the
        /// select template and the table.
        /// </summary>
        private static string FWYM0101_ZU_FTW_YMINCOMRPT_ENCODER2()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_YMINCOMRPT A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'
                , KEY_IMCOMRPT  numeric(10,0) 'KEY_IMCOMRPT'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.KEY_IMCOMRPT = B.KEY_IMCOMRPT
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// The join is on SEQ_NO alone, so SEQ_NO has to identify a single TX_TAXDATA_H row for
        /// each value to land on the right record.
        /// </summary>
        private static string FWYM0101_ZU_TX_TAXDATA_H_ENCODER3()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE TX_TAXDATA_H A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( SEQ_NO  numeric(10,0) 'SEQ_NO'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON  A.SEQ_NO = B.SEQ_NO
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        #endregion

        #region 사업소득

        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void BUEMP_SOCIAL(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.BUEMP_SOCIAL.
            ALLKILL_NEW.BUEMP_SOCIAL(wcc);
        }

        /// <summary>
        /// Encodes FTW_BUEMP and FTW_BUEMPFAM in the year before the context's year, and only when
        /// the procedure below reports that year's database as present.
        /// </summary>
        private static void 주민번호암호화_사업_전년도(IWorkspaceContext wcc)
        {
            // int.Parse throws on a year that is not numeric. For example, a context year of
            // "2015" becomes 2014 after the decrement.
            int prevYear = int.Parse(wcc.Connection.년도);
            prevYear--;

            // The shifted year is set on the clone, and the command is built from it. The
            // existence check, the select, the backups and the updates all run with that year.
            IWorkspaceContext wcc_res = wcc.Clone();
            wcc_res.Connection.년도 = prevYear.ToString();
            DzDirectCommand command = new DzDirectCommand(wcc_res);

            IDataResult result = null;
            // USP_FSYS0000_SR_CHECKDBEXIST is called with the company code, the shifted year and a
            // fixed @DBGUBUN value. The using block disposes the OleDbCommand once the result has
            // been read.
            using (OleDbCommand cmd =
                DatabaseHelper.CreateOleDbCommand(CommandType.StoredProcedure,
                                                  "USP_FSYS0000_SR_CHECKDBEXIST"))
            {
                // 회사코드
                command.AddParameter(cmd, "@CORPCODE", DzDataType.VarChar,
                                     ParameterDirection.Input, 10, 0,
                                     wcc_res.Connection.회사);

                // 년도기수
                command.AddParameter(cmd, "@WORKCODE", DzDataType.VarChar,
                                     ParameterDirection.Input, 4, 0,
                                     prevYear.ToString());

                // DBTYPE
                command.AddParameter(cmd, "@DBGUBUN", DzDataType.Int,
                                     ParameterDirection.Input, 5, 0, 3);

                // The procedure itself goes through SQL Server, while the data work below passes
                // the Oracle type.
                result = command.ExecuteSelectCommand(wcc_res, DatabaseTypeEnum.SQLServer, cmd);
            }

            // The first cell of the first row is cast straight to int. A missing row, or a value
            // that is not a boxed int, throws here before any data work starts.
            int resutl = (int)result.ResultDataSet.Tables[0].Rows[0][0];
            // Only the value 1 continues. Any other result leaves the year untouched and returns
            // with nothing done.
            if (resutl == 1)
            {
                string strSql = FWYM0101_MR_사업_TABLE();

                IDataResult result1 = command.ExecuteSelectCommand(DatabaseTypeEnum.Oracle, strSql, "%" + CryptProvider.Header + "%");

                // Exactly two result sets must come back. Index 0 is FTW_BUEMP and index 1 is
                // FTW_BUEMPFAM, in the template's batch order.
                if (result1 != null && result1.ResultDataSet != null && result1.ResultDataSet.Tables.Count == 2)
                {
                    // 0:임금대장 1:부양가족
                    DataTable dt1 = result1.ResultDataSet.Tables[0];
                    DataTable dt2 = result1.ResultDataSet.Tables[1];

                    try
                    {
                        if (dt1.Rows.Count > 0 && !dt1.Columns.Contains("RES"))
                        {
                            // The backup goes through wcc_res, so on SQL Server the row in
                            // BACKUP_SECURITY_TMP is keyed by the shifted year and not by the
                            // context's year.
                            BackUpData(wcc_res, "FTW_BUEMP", dt1);
                            Security._EncoderSOCIAL(ref dt1, "NO_SOCIAL");
                            string strXMLQuery = FWYM0101_ZU_FTW_BUEMP_ENCODER1();
                            command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                                ConvertDataTableToXML(dt1));
                        }

                        // Same pattern for the dependants table FTW_BUEMPFAM, keyed by five
                        // columns.
                        if (dt2.Rows.Count > 0 && !dt2.Columns.Contains("RES"))
                        {
                            BackUpData(wcc_res, "FTW_BUEMPFAM", dt2);
                            Security._EncoderSOCIAL(ref dt2, "NO_SOCIAL");
                            string strXMLQuery = FWYM0101_ZU_FTW_BUEMPFAM_ENCODER3();
                            command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                                ConvertDataTableToXML(dt2));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are reported in a message box and not rethrown, the same as in
                        // the other routines.
                        Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Mirror of 주민번호암호화_사업_전년도 for the following year. The variable prevYear holds the
        /// incremented year here: "2015" becomes 2016.
        /// </summary>
        private static void 주민번호암호화_사업_후년도(IWorkspaceContext wcc)
        {
            int prevYear = int.Parse(wcc.Connection.년도);
            prevYear++;

            // As in the previous-year routine, every later step uses the clone that carries the
            // shifted year.
            IWorkspaceContext wcc_res = wcc.Clone();
            wcc_res.Connection.년도 = prevYear.ToString();
            DzDirectCommand command = new DzDirectCommand(wcc_res);

            IDataResult result = null;
            using (OleDbCommand cmd =
                DatabaseHelper.CreateOleDbCommand(CommandType.StoredProcedure,
                                                  "USP_FSYS0000_SR_CHECKDBEXIST"))
            {
                // 회사코드
                command.AddParameter(cmd, "@CORPCODE", DzDataType.VarChar,
                                     ParameterDirection.Input, 10, 0,
                                     wcc_res.Connection.회사);

                // 년도기수
                command.AddParameter(cmd, "@WORKCODE", DzDataType.VarChar,
                                     ParameterDirection.Input, 4, 0,
                                     prevYear.ToString());

                // DBTYPE
                command.AddParameter(cmd, "@DBGUBUN", DzDataType.Int,
                                     ParameterDirection.Input, 5, 0, 3);

                result = command.ExecuteSelectCommand(wcc_res, DatabaseTypeEnum.SQLServer, cmd);
            }

            // Same cast and the same rule that only 1 continues; a failure here throws before any
            // backup is made.
            int resutl = (int)result.ResultDataSet.Tables[0].Rows[0][0];
            if (resutl == 1)
            {
                string strSql = FWYM0101_MR_사업_TABLE();

                IDataResult result1 = command.ExecuteSelectCommand(DatabaseTypeEnum.Oracle, strSql, "%" + CryptProvider.Header + "%");

                // The two result sets are again FTW_BUEMP at index 0 and FTW_BUEMPFAM at index 1.
                if (result1 != null && result1.ResultDataSet != null && result1.ResultDataSet.Tables.Count == 2)
                {
                    // 0:임금대장 1:부양가족
                    DataTable dt1 = result1.ResultDataSet.Tables[0];
                    DataTable dt2 = result1.ResultDataSet.Tables[1];

                    try
                    {
                        if (dt1.Rows.Count > 0 && !dt1.Columns.Contains("RES"))
                        {
                            // The backup is keyed by the following year because it goes through
                            // wcc_res.
                            BackUpData(wcc_res, "FTW_BUEMP", dt1);
                            Security._EncoderSOCIAL(ref dt1, "NO_SOCIAL");
                            string strXMLQuery = FWYM0101_ZU_FTW_BUEMP_ENCODER1();
                            command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                                ConvertDataTableToXML(dt1));
                        }

                        if (dt2.Rows.Count > 0 && !dt2.Columns.Contains("RES"))
                        {
                            // The dependants table is handled after the main table. An exception
                            // in the first block skips this one.
                            BackUpData(wcc_res, "FTW_BUEMPFAM", dt2);
                            Security._EncoderSOCIAL(ref dt2, "NO_SOCIAL");
                            string strXMLQuery = FWYM0101_ZU_FTW_BUEMPFAM_ENCODER3();
                            command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                                ConvertDataTableToXML(dt2));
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
        /// Two batches: FTW_BUEMP selects by year and CD_BUEMP, and FTW_BUEMPFAM adds KEY_BUEMPFAM,
        /// YN_RESIDENT and FG_INSERTMD. These extra columns are exactly what the dependants update
        /// script joins on.
        /// </summary>
        private static string FWYM0101_MR_사업_TABLE()
        {
            return @"
    -- 사업소득자
IF EXISTS (SELECT 1 FROM FTW_BUEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_BUEMP, NO_SOCIAL 
    FROM FTW_BUEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_BUEMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    -- 사업소득자 부양가족
    SELECT KEY_BUEMPFAM, YM_INSA, CD_BUEMP, YN_RESIDENT, FG_INSERTMD, NO_SOCIAL 
    FROM FTW_BUEMPFAM WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE
BEGIN
    SELECT 0 RES
END
    ";
        }

        /// <summary>
        /// Matched on YM_INSA and CD_BUEMP. CD_BUEMP is read as NCHAR(5), while CD_EMP elsewhere is
        /// read as NCHAR(10).
        /// </summary>
        private static string FWYM0101_ZU_FTW_BUEMP_ENCODER1()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_BUEMP A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_BUEMP  NCHAR(5) 'CD_BUEMP'                
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_BUEMP = B.CD_BUEMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// All five selected key columns take part in the join, so one dependant row is matched
        /// only when every key agrees.
        /// </summary>
        private static string FWYM0101_ZU_FTW_BUEMPFAM_ENCODER3()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_BUEMPFAM A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( KEY_BUEMPFAM integer 'KEY_BUEMPFAM'
                , YM_INSA NCHAR(4) 'YM_INSA'
                , CD_BUEMP  NCHAR(5) 'CD_BUEMP'
                , YN_RESIDENT  NCHAR(1) 'YN_RESIDENT'
                , FG_INSERTMD  NCHAR(2) 'FG_INSERTMD'                 
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.KEY_BUEMPFAM = B.KEY_BUEMPFAM AND A.YM_INSA = B.YM_INSA AND A.CD_BUEMP = B.CD_BUEMP
            AND A.YN_RESIDENT = B.YN_RESIDENT AND A.FG_INSERTMD = B.FG_INSERTMD 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        #endregion

        #region 기타소득

        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void ETEMP_SOCIAL(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.ETEMP_SOCIAL.
            ALLKILL_NEW.ETEMP_SOCIAL(wcc);
        }

        /// <summary>
        /// Encodes FTW_ETEMP in the following year's database, once the same existence check as the
        /// business-income routines returns 1.
        /// </summary>
        private static void 주민번호암호화_기타_후년도(IWorkspaceContext wcc)
        {
            int prevYear = int.Parse(wcc.Connection.년도);
            prevYear++;

            IWorkspaceContext wcc_res = wcc.Clone();
            wcc_res.Connection.년도 = prevYear.ToString();
            DzDirectCommand command = new DzDirectCommand(wcc_res);

            IDataResult result = null;
            using (OleDbCommand cmd =
                DatabaseHelper.CreateOleDbCommand(CommandType.StoredProcedure,
                                                  "USP_FSYS0000_SR_CHECKDBEXIST"))
            {
                // 회사코드
                command.AddParameter(cmd, "@CORPCODE", DzDataType.VarChar,
                                     ParameterDirection.Input, 10, 0,
                                     wcc_res.Connection.회사);

                // 년도기수
                command.AddParameter(cmd, "@WORKCODE", DzDataType.VarChar,
                                     ParameterDirection.Input, 4, 0,
                                     prevYear.ToString());

                // DBTYPE
                command.AddParameter(cmd, "@DBGUBUN", DzDataType.Int,
                                     ParameterDirection.Input, 5, 0, 3);

                result = command.ExecuteSelectCommand(wcc_res, DatabaseTypeEnum.SQLServer, cmd);
            }

            // As in the routines above, the cast throws unless the procedure returns a row whose
            // first value is a boxed int.
            int resutl = (int)result.ResultDataSet.Tables[0].Rows[0][0];
            if (resutl == 1)
            {
                string strSql = FWYM0101_MR_기타_TABLE();

                IDataResult result1 = command.ExecuteSelectCommand(DatabaseTypeEnum.Oracle, strSql, "%" + CryptProvider.Header + "%");

                // The 기타 template has no ELSE branch. When no row qualifies, no SELECT runs, no
                // result set comes back, and the Count == 1 test fails. This is why dt1 is never
                // checked for a RES column.
                if (result1 != null && result1.ResultDataSet != null && result1.ResultDataSet.Tables != null &&
                    result1.ResultDataSet.Tables.Count == 1)
                {
                    // 0:임금대장
                    DataTable dt1 = result1.ResultDataSet.Tables[0];

                    try
                    {
                        // The null check on dt1 is extra protection on top of the table-count test
                        // above.
                        if (dt1 != null && dt1.Rows.Count > 0)
                        {
                            // The backup is keyed by the following year through wcc_res, the same
                            // as the business-income routines.
                            BackUpData(wcc_res, "FTW_ETEMP", dt1);
                            Security._EncoderSOCIAL(ref dt1, "NO_SOCIAL");
                            string strXMLQuery = FWYM0101_ZU_FTW_ETEMP_ENCODER2();
                            command.ExecuteNonQueryCommand(DatabaseTypeEnum.Oracle, strXMLQuery,
                                ConvertDataTableToXML(dt1));
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is shown and not rethrown.
                        Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// A single guarded SELECT with no ELSE branch. Callers must treat an empty result-set list
        /// as meaning there is nothing to do.
        /// </summary>
        private static string FWYM0101_MR_기타_TABLE()
        {
            return @"
 
    -- 기타소득자
IF EXISTS (SELECT 1 FROM FTW_ETEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_ETEMP, NO_SOCIAL 
    FROM FTW_ETEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
    ";
        }

        /// <summary>
        /// Matched on YM_INSA and CD_ETEMP, with CD_ETEMP read as NCHAR(5).
        /// </summary>
        private static string FWYM0101_ZU_FTW_ETEMP_ENCODER2()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_ETEMP A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_ETEMP  NCHAR(5) 'CD_ETEMP'                
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_ETEMP = B.CD_ETEMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        #endregion

        #region 일용

        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void LMEMP_SOCIAL(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.LMEMP_SOCIAL.
            ALLKILL_NEW.LMEMP_SOCIAL(wcc);
        }

        /// <summary>
        /// Two live batches, FTD_LMEMP and FTW_SM4IRSRV, each with a RES fallback. The
        /// FTD_LMEMPPAYINFO batch sits inside a SQL comment, so a caller receives two result sets.
        /// </summary>
        private static string FWLM0101_MR_기타_TABLE()
        {
            return @"
 
    -- 일용직사원등록
IF EXISTS (SELECT 1 FROM FTD_LMEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, NO_SOCIAL 
    FROM FTD_LMEMP WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE
BEGIN
    SELECT 0 RES
END

IF EXISTS (SELECT 1 FROM FTW_SM4IRSRV WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT FG_WORK, YM_INSA, CD_SMWORKPLC, CD_EMP, NO_SOCIAL 
    FROM FTW_SM4IRSRV WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE
BEGIN
    SELECT 0 RES
END

/*
IF EXISTS(SELECT 1 FROM FTD_LMEMPPAYINFO WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, YM_PAY, YM_RVRS, NO_SOCIAL
    FROM FTD_LMEMPPAYINFO WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
ELSE 
BEGIN
    SELECT 0 RES
END
*/

    ";
        }

        /// <summary>
        /// Daily-worker rows are matched on YM_INSA and CD_EMP.
        /// </summary>
        private static string FWLM0101_ZU_FTD_LMEMP_ENCODER2()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTD_LMEMP A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'                
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// FTW_SM4IRSRV rows are matched on four keys, FG_WORK, YM_INSA, CD_SMWORKPLC and CD_EMP,
        /// which are the same columns the select template returns.
        /// </summary>
        private static string FWLM0101_ZU_FTW_SM4IRSRV_ENCODER()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_SM4IRSRV A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( FG_WORK NCHAR(1) 'FG_WORK'
                , YM_INSA NCHAR(4) 'YM_INSA'
                , CD_SMWORKPLC NCHAR(2) 'CD_SMWORKPLC'
                , CD_EMP  NCHAR(10) 'CD_EMP'                
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.FG_WORK = B.FG_WORK AND A.YM_INSA = B.YM_INSA AND A.CD_SMWORKPLC = B.CD_SMWORKPLC AND A.CD_EMP = B.CD_EMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// Pay-info rows are matched on year, employee, YM_PAY and YM_RVRS. The two month columns
        /// are read as NCHAR(6).
        /// </summary>
        private static string FWLM0101_ZU_FTD_LMEMPPAYINFO_ENCODER()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTD_LMEMPPAYINFO A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'                
                , YM_PAY  NCHAR(6) 'YM_PAY'
                , YM_RVRS NCHAR(6) 'YM_RVRS'
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON  A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP AND A.YM_PAY = B.YM_PAY AND A.YM_RVRS = B.YM_RVRS
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void FTD_SAWON_SOCIAL(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.FTD_SAWON_SOCIAL.
            ALLKILL_NEW.FTD_SAWON_SOCIAL(wcc);
        }

        /// <summary>
        /// A single guarded SELECT with no ELSE branch, the same shape as the 기타 template. No
        /// result set means nothing to encode.
        /// </summary>
        private static string FWDM0101_MR_일용_TABLE()
        {
            return @"
IF EXISTS (SELECT 1 FROM FTD_SAWON WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0})
BEGIN
    SELECT YM_INSA, CD_EMP, NO_SOCIAL 
    FROM FTD_SAWON WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0}
END
    ";
        }

        /// <summary>
        /// FTD_SAWON rows are matched on YM_INSA and CD_EMP.
        /// </summary>
        private static string FWDM0101_ZU_FTD_SAWON_ENCODER2()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTD_SAWON A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_EMP  NCHAR(10) 'CD_EMP'                
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_EMP = B.CD_EMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }
        #endregion 일용

        #region 원천세신고서
        public static void ACTTAX1_BISOCIAL(IWorkspaceContext wcc, string FromYMD, string ToYMD)
        {
            // The whole job, including the date range, is delegated to
            // ALLKILL_NEW.ACTTAX1_BISOCIAL.
            ALLKILL_NEW.ACTTAX1_BISOCIAL(wcc, FromYMD, ToYMD);
        }

        /// <summary>
        /// Unlike the other templates, the placeholders here sit inside single quotes, so whatever
        /// fills {0}, {1} and {2} ends up inside string literals. BETWEEN includes both end dates,
        /// and only NO_BISOCIAL rows whose DA_DATE falls in that range are picked.
        /// </summary>
        private static string ACTTAX1_MR_TABLE()
        {
            return @"
IF EXISTS (SELECT 1 FROM FTA_ACTTAX1 WHERE (LENGTH(NO_BISOCIAL) >= 13 AND NO_BISOCIAL NOT LIKE '{0}') AND DA_DATE BETWEEN '{1}' and '{2}')
BEGIN
    SELECT SQ_ACTTAX1, NO_BISOCIAL 
    FROM FTA_ACTTAX1 WHERE (LENGTH(NO_BISOCIAL) >= 13 AND NO_BISOCIAL NOT LIKE '{0}')  AND DA_DATE BETWEEN '{1}' and '{2}'
END
    ";
        }
        /// <summary>
        /// Rows of FTA_ACTTAX1 are matched on SQ_ACTTAX1 alone, read as an integer.
        /// </summary>
        private static string ACTTAX1_ZU_FTA_ACTTAX1_ENCODER()
        {
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTA_ACTTAX1 A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( SQ_ACTTAX1 integer 'SQ_ACTTAX1'
                , NO_BISOCIAL  NVARCHAR(100) 'NO_BISOCIAL' )) B
         ON A.SQ_ACTTAX1 = B.SQ_ACTTAX1 
SET A.NO_BISOCIAL = B.NO_BISOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }
        #endregion

        #region 사업자 등록번호

        // 1. 회사등록 사업자번호
        public static void FTB_COM_CEOSOC(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.FTB_COM_CEOSOC.
            ALLKILL_NEW.FTB_COM_CEOSOC(wcc);
        }
        /// <summary>
        /// Picks NO_CEOSOC per company, with no ELSE branch, so an empty result-set list means
        /// every company is already encoded.
        /// </summary>
        private static string FWDM0101_MR_FTB_COM()
        {
            return @"
IF EXISTS (SELECT 1 FROM FTB_COM WHERE LENGTH(NO_CEOSOC) >= 13 AND NO_CEOSOC NOT LIKE {0})
BEGIN
    SELECT CD_COM, NO_CEOSOC 
    FROM FTB_COM WHERE LENGTH(NO_CEOSOC) >= 13 AND NO_CEOSOC NOT LIKE {0}
END
    ";
        }

        /// <summary>
        /// FTB_COM rows are matched on CD_COM only.
        /// </summary>
        private static string FWDM0101_ZU_FTB_COM_ENCODER()
        {
            return @"
    DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
    DECLARE @NM_TABLE VARCHAR(30)

    SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
    SET @STR_XML = {0}

    BEGIN TRAN

    UPDATE FTB_COM A
     INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
                WITH( CD_COM  NCHAR(4) 'CD_COM'                
                    , NO_CEOSOC  NVARCHAR(100) 'NO_CEOSOC' )) B
             ON  A.CD_COM = B.CD_COM 
    SET A.NO_CEOSOC = B.NO_CEOSOC

    IF (@@ERROR <> 0) ROLLBACK
    ELSE COMMIT
    ";
        }
        #endregion

        #region 접대비
        public static void 법인_접대비(IWorkspaceContext wcc, string 회계시작일)
        {
            // The whole job, including the start date 회계시작일, is delegated to ALLKILL_NEW.법인_접대비.
            ALLKILL_NEW.법인_접대비(wcc, 회계시작일);
        }

        /***********************************************************
         * 법인세 신고_ 접대비
         ***********************************************************/

        // 1. 입력저장
        private static string FTC_FCBD_MASTER_ENCODER()
        {
            // The WITH clause reads columns as DOM_CODE and DOM_NUM domain types, so those domains
            // must exist in the target database. The join uses six key columns, and STR_8 is read
            // as up to 8000 characters.
            return @"
    DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
    DECLARE @NM_TABLE VARCHAR(30)

    SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
    SET @STR_XML = {0}

    BEGIN TRAN

    UPDATE FTC_FCBD_MASTER A
     INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
                WITH( CD_COM    DOM_CODE    'CD_COM'                
                    , PRD       DOM_NUM     'PRD'
                    , FORM      NVARCHAR(8) 'FORM'
                    , PAGE      DOM_NUM     'PAGE'
                    , GRP       DOM_NUM     'GRP'
                    , CODE      DOM_CODE    'CODE'
                    , STR_8     NVARCHAR(8000) 'STR_8' )) B
             ON  A.CD_COM = B.CD_COM AND A.PRD = B.PRD AND A.FORM = B.FORM AND A.PAGE = B.PAGE AND A.GRP = B.GRP AND A.CODE = B.CODE
    SET A.STR_8 = B.STR_8

    IF (@@ERROR <> 0) ROLLBACK
    ELSE COMMIT
    ";
        }

        private static string FTA_REUSDETL_ZU_ENCODER()
        {
            // FTA_REUSDETL rows are matched on KEY_DETAIL, read as the DOM_LNSQM domain, and
            // NO_REG is replaced.
            return @"
    DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
    DECLARE @NM_TABLE VARCHAR(30)

    SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
    SET @STR_XML = {0}

    BEGIN TRAN

    UPDATE FTA_REUSDETL A
     INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
                WITH( KEY_DETAIL DOM_LNSQM 'KEY_DETAIL'                
                    , NO_REG  NVARCHAR(100) 'NO_REG' )) B
             ON  A.KEY_DETAIL = B.KEY_DETAIL 
    SET A.NO_REG = B.NO_REG

    IF (@@ERROR <> 0) ROLLBACK
    ELSE COMMIT
    ";
        }

        #endregion

        #region 공통

        public static bool 주민번호암호화_사업소득자_확인용(IWorkspaceContext wcc, bool bMSG)
        {
           // Delegates to ALLKILL_NEW.주민번호암호화_사업소득자_확인용, passing bMSG through unchanged and
           // returning its result as is.
           return  ALLKILL_NEW.주민번호암호화_사업소득자_확인용(wcc, bMSG);
        }

        public static bool 주민번호암호화_기타소득자_확인용(IWorkspaceContext wcc, bool bMSG)
        {
            // Delegates to ALLKILL_NEW.주민번호암호화_기타소득자_확인용, with the same pass-through of bMSG and
            // of the result.
            return ALLKILL_NEW.주민번호암호화_기타소득자_확인용(wcc, bMSG);
        }

        public static void 재활용(IWorkspaceContext wcc, string DM_FNDEND)
        {
            // Delegates to ALLKILL_NEW.재활용 with DM_FNDEND unchanged.
            ALLKILL_NEW.재활용(wcc, DM_FNDEND);
        }
        #endregion

        #endregion ◆ 사원등록 주민번호 DATA를 암호화해둔다.-------------------------------

        #region ◆ 배치파일 작업---------------------------------------------------------

        #region ◆ Melralia.ALLKILL(IWorkspaceContext wcc) 백업에 사용-----------------------
        /// <summary>
        /// 백업용
        /// </summary>
        /// <param name="dtTable"></param>
        /// <returns></returns>
        private static string ConvertDataTableToXML(System.Data.DataTable dtTable)
        {
            // XML 생성용 더미
            try
            {
                // Both the DataSet and the table are named XMLTABLE, so each row is written as an
                // XMLTABLE element under an XMLTABLE root. '//XMLTABLE' matches the root as well,
                // but the root has no key children, so its columns come back NULL and the update
                // join drops it.
                DataSet ds = new DataSet("XMLTABLE");
                // A copy is added because a DataTable can belong to only one DataSet, and dtTable
                // already belongs to the query's result DataSet. The rename also applies to the
                // copy only, so the caller's table keeps its name.
                DataTable dtCopy = dtTable.Copy();
                dtCopy.TableName = "XMLTABLE";
                ds.Tables.Add(dtCopy);

                // The StringWriter writes straight into sbXml, and the inline schema requested
                // from WriteXml is included in the returned string.
                StringBuilder sbXml = new StringBuilder();
                StringWriter tw = new StringWriter(sbXml);

                // StringWriter으로 데이터 스트림 생성
                ds.WriteXml(tw, XmlWriteMode.WriteSchema);
                // Flushing before ToString makes sure the whole document is in the builder.
                tw.Flush();
                return sbXml.ToString();
            }
            catch (Exception ex)
            {
                // Any failure returns an empty string instead of throwing, and that string is then
                // passed on as the XML argument.
                return "";
            }
        }

        /// <summary>
        /// Writes a copy of the rows about to be overwritten into BACKUP_SECURITY_TMP, creating
        /// that table on first use. Callers run it before encoding, so the stored XML holds the
        /// values as read. When the connection type is SQL Server, only the first backup per
        /// table, company, year and period is inserted; later calls for the same table and key
        /// are skipped. On any other connection
        /// type every call inserts a new row.
        /// </summary>
        [Description("SDB에서 사용안함")]
        public static void BackUpData(IWorkspaceContext wcc, string TableName, System.Data.DataTable dtTable)
        {
            string SQL = "";
            // The command is built from the caller's wcc, so the backup lands in the same database
            // and year the caller is working on.
            DzDirectCommand command = new DzDirectCommand(wcc);
            if (wcc.Connection.DBType == DatabaseTypeEnum.SQLServer)
            {
                // {0} is the table name, {1} the XML, {2} the company, {3} the year and {4} the
                // period. This follows the argument order in the call below. The SYSTABLE lookup
                // creates BACKUP_SECURITY_TMP only when no table of that name is listed.
                SQL = @"
                IF NOT EXISTS (SELECT TABLE_NAME FROM SYSTABLE WHERE TABLE_NAME = 'BACKUP_SECURITY_TMP')
                BEGIN
                    CREATE TABLE BACKUP_SECURITY_TMP
                    (
                        SQ_ID       NUMERIC(18,0) PRIMARY KEY IDENTITY,
                        CD_COM      NCHAR(4),
                        YM_INSA     NCHAR(4),
                        PRD_ACCOUNTS    tinyint,
                        TABLE_NAME  NVARCHAR(30),
                        XML_DATA    LONG NVARCHAR,
                        DT_INSERT   datetime default current timestamp
                    )
                 END

                IF NOT EXISTS (SELECT 1 FROM BACKUP_SECURITY_TMP WHERE TABLE_NAME = {0} AND CD_COM  = {2} AND YM_INSA = {3} AND PRD_ACCOUNTS = {4}) 
                BEGIN
                    INSERT INTO BACKUP_SECURITY_TMP
                    ( CD_COM, YM_INSA, PRD_ACCOUNTS, TABLE_NAME, XML_DATA)
                    VALUES
                    ({2}, {3}, {4}, {0}, {1})
                END
            ";
                // The argument order has to match the placeholder numbering above: table name,
                // XML, company, year, period.
                command.ExecuteNonQueryCommand(wcc.Connection.DBType, SQL,
                    TableName, ConvertDataTableToXML(dtTable), wcc.Connection.회사, wcc.Connection.년도, wcc.Connection.기수);
            }
            else
            {
                // This version of the table has no company, year or period columns. The duplicate
                // check lines start with --, so they are SQL comments, and only {0} and {1} are
                // used.
                SQL = @"
                IF NOT EXISTS (SELECT TABLE_NAME FROM SYSTABLE WHERE TABLE_NAME = 'BACKUP_SECURITY_TMP')
                BEGIN
                    CREATE TABLE BACKUP_SECURITY_TMP
                    (
                        SQ_ID       NUMERIC(18,0) PRIMARY KEY IDENTITY,
                        TABLE_NAME  NVARCHAR(30),
                        XML_DATA    LONG NVARCHAR,
                        DT_INSERT   datetime default current timestamp
                    )
                 END

--                IF NOT EXISTS (SELECT 1 FROM BACKUP_SECURITY_TMP WHERE TABLE_NAME = {0})
--                BEGIN
                    INSERT INTO BACKUP_SECURITY_TMP
                    (TABLE_NAME, XML_DATA)
                    VALUES
                    ({0}, {1})
--                END
            ";
                // Only the table name and the XML are passed, which matches the two placeholders
                // of this template.
                command.ExecuteNonQueryCommand(wcc.Connection.DBType, SQL, TableName, ConvertDataTableToXML(dtTable));
            }
        }
        #endregion

        #region ◆ 로그파일 만들기--------------------------------------------------------
        /// <summary>
        /// Appends one line per call to LOG\SecurityHi_ followed by the date in yyyy-MM-dd form and
        /// .LOG, under the application base directory. Each day therefore gets its own file,
        /// created on first use.
        /// </summary>
        public static void TXTLog(string strMsg)
        {
            try
            {
                // LOG 폴더
                string strPath = AppDomain.CurrentDomain.BaseDirectory + "LOG\\";
                //파일 path
                string strSystemFile = ".LOG";
                // 날짜
                DateTime nowTime = DateTime.Now;
                string nowTimeStr = nowTime.ToString("yyyy-MM-dd");

                //LOG파일 저장
                string path = string.Format("{0}SecurityHi_{1}{2}", strPath, nowTimeStr, strSystemFile);
                //폴더 경로 가져온다.
                string dirPath = Path.GetDirectoryName(path);
                // The directory of the final path is checked, and created below if it is missing.
                DirectoryInfo dirInfo = new DirectoryInfo(dirPath);

                if (!dirInfo.Exists)
                {
                    dirInfo.Create();
                    // A fresh DirectoryInfo is built so that the Exists test below reads the
                    // directory's state after Create, not the value cached before it.
                    dirInfo = new DirectoryInfo(dirPath);
                }
                if (dirInfo.Exists)
                {
                    // AppendText creates the file when it does not exist yet, and otherwise
                    // appends at the end.
                    StreamWriter swLog = File.AppendText(path);
                    // The hour is pasted into the format string as literal digits. At 9:05:07 the
                    // format becomes "9시mm분ss초", and the line reads "9시05분07초: message".
                    string strlog = string.Format("{0}: {1}", nowTime.ToString(nowTime.Hour + "시mm분ss초"), strMsg);
                    swLog.WriteLine(strlog);
                    // The writer is closed right after each line, so every call opens and releases
                    // the file on its own.
                    swLog.Close();
                }
            }
            catch (Exception ex)
            {
                // Any I/O failure is swallowed, so logging never interrupts the calling routine.
                return;
            }
        }
        #endregion ◆ 로그파일 만들기-----------------------------------------------------------------

        #region ◆
        private static string SBO_DGIDPW_ENCODER()
        {
            // Rows of SBO_DGIDPW are matched on NO_IDPW, read as bigint, and PW_DG1, PW_DG2 and
            // PW_DG3 are replaced in one UPDATE.
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE SBO_DGIDPW A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( 
                 NO_IDPW  bigint 'NO_IDPW'
                , PW_DG1  nvarchar(500) 'PW_DG1  '
                , PW_DG2  nvarchar(500) 'PW_DG2  '
                , PW_DG3  nvarchar(500) 'PW_DG3  ' )) B
         ON  A.NO_IDPW = B.NO_IDPW
SET A.PW_DG1 = B.PW_DG1, A.PW_DG2 = B.PW_DG2, A.PW_DG3 = B.PW_DG3

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT                                    
                                ";
        }


        #endregion

        #region ○ 상품 사업자번호 받으면서 암호화-------------------------------------------
        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void FTB_TRADE(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.FTB_TRADE.
            ALLKILL_NEW.FTB_TRADE(wcc);
        }

        private static string FTB_TRADE_ENCODER()
        {
            // FTB_TRADE rows are matched on CD_TRADE, read as NCHAR(5), and NO_SOCIAL is replaced.
            return @"
    DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
    DECLARE @NM_TABLE VARCHAR(30)

    SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
    SET @STR_XML = {0}

    BEGIN TRAN

    UPDATE FTB_TRADE A
     INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
                WITH( CD_TRADE NCHAR(5) 'CD_TRADE'                
                    , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
             ON  A.CD_TRADE = B.CD_TRADE 
    SET A.NO_SOCIAL = B.NO_SOCIAL

    IF (@@ERROR <> 0) ROLLBACK
    ELSE COMMIT
    ";
        }
        #endregion

        #region ○ 자료수령처리 !!! 사업자번호 수령---------------------------------------------------
        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void FTA_TAXBILLEXL(IWorkspaceContext wcc, string FromYMD, string ToYMD, string Col)
        {
            // The whole job is delegated to ALLKILL_NEW.FTA_TAXBILLEXL with the date range and Col
            // unchanged.
            ALLKILL_NEW.FTA_TAXBILLEXL(wcc, FromYMD, ToYMD, Col);
        }

        private static string FTA_TAXBILLEXL_ENCODER()
        {
            // Rows are matched on NO_ISS, CD_COM and PRD_ACCOUNTS together, so the same issue
            // number under another company or period is left alone. Only NO_BIZ is written.
            return @"
    DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
    DECLARE @NM_TABLE VARCHAR(30)

    SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
    SET @STR_XML = {0}

    BEGIN TRAN

    UPDATE FTA_TAXBILLEXL A
     INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
                WITH( NO_ISS NVARCHAR(30) 'NO_ISS' 
                    , CD_COM NCHAR(4)   'CD_COM'
                    , PRD_ACCOUNTS tinyint  'PRD_ACCOUNTS'             
                    , NO_BIZ  NVARCHAR(100) 'NO_BIZ' )) B
             ON  A.NO_ISS = B.NO_ISS AND A.CD_COM = B.CD_COM AND A.PRD_ACCOUNTS = B.PRD_ACCOUNTS 
    SET A.NO_BIZ = B.NO_BIZ

    IF (@@ERROR <> 0) ROLLBACK
    ELSE COMMIT
    ";
        }
        #endregion

        #region ○ 사원등록, 휴일, 가족, 가족휴일 고용보험관리 암호화 Script------------------------
        /// <summary>
        /// 사원등록 주민번호 암호화 하는 함수 
        /// </summary>
        /// <param name="wcc"></param>
        public static void FTW_SMRIGHT(IWorkspaceContext wcc)
        {
            // The whole job is delegated to ALLKILL_NEW.FTW_SMRIGHT.
            ALLKILL_NEW.FTW_SMRIGHT(wcc);
        }

        private static string FTW_SMRIGHTACQ_ENCODER()
        {
            // FTW_SMRIGHTACQ rows are matched on year, workplace, report month and employee, and
            // NO_SOCIAL is replaced.
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_SMRIGHTACQ A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( YM_INSA NCHAR(4) 'YM_INSA'
                , CD_SMWORKPLC  NCHAR(2) 'CD_SMWORKPLC'                
                , YM_REPORT  NCHAR(6) 'YM_REPORT'                
                , CD_EMP  NCHAR(10) 'CD_EMP'                
                , NO_SOCIAL  NVARCHAR(100) 'NO_SOCIAL' )) B
         ON A.YM_INSA = B.YM_INSA AND A.CD_SMWORKPLC = B.CD_SMWORKPLC AND A.YM_REPORT = B.YM_REPORT AND A.CD_EMP = B.CD_EMP 
SET A.NO_SOCIAL = B.NO_SOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }

        private static string FTW_SMRIGHTACQ_HIFAM_ENCODER()
        {
            // Family rows are matched on KEY_HIFAM, year, workplace, DT_REPORT and employee, and
            // the column written is NO_FAMSOCIAL rather than NO_SOCIAL.
            return @"
DECLARE @STR_XML       LONG NVARCHAR  --XML STREAM
DECLARE @NM_TABLE VARCHAR(30)

SET @NM_TABLE = '//XMLTABLE' -- DataTable Name 을 이곳에서 지정
SET @STR_XML = {0}

BEGIN TRAN

UPDATE FTW_SMRIGHTACQ_HIFAM A
 INNER JOIN (SELECT * FROM OPENXML(@STR_XML,@NM_TABLE)  
            WITH( KEY_HIFAM INTEGER 'KEY_HIFAM'
                , YM_INSA NCHAR(4) 'YM_INSA'
                , CD_SMWORKPLC NCHAR(2) 'CD_SMWORKPLC'
                , CD_EMP  NCHAR(10) 'CD_EMP'                
                , DT_REPORT  NCHAR(8) 'DT_REPORT'                
                , NO_FAMSOCIAL  NVARCHAR(100) 'NO_FAMSOCIAL' )) B
         ON A.KEY_HIFAM = B.KEY_HIFAM AND A.YM_INSA = B.YM_INSA AND A.CD_SMWORKPLC = B.CD_SMWORKPLC AND A.DT_REPORT = B.DT_REPORT AND A.CD_EMP = B.CD_EMP 
SET A.NO_FAMSOCIAL = B.NO_FAMSOCIAL

IF (@@ERROR <> 0) ROLLBACK
ELSE COMMIT
    ";
        }
        #endregion



        #endregion

    }
}
