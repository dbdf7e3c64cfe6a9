/*
 * Looks up a linked connection for the current company and records master-data changes for it in
 * WHG_MODMASTER. Either constructor calls GetSQ_CONNECT at once. That method reads SQ_CONNECT and
 * CD_WHGNO from WHG_CONNECT through the "FUZZYWHG" command. It then runs a batch that upserts the
 * WHG_SYNC flag row in FTA_SAAA0003 and, when CD_WHGNO is nonzero, recreates the FTB_TRADE logging
 * triggers. WHG_MODMASTER_MODIFY later turns the enums into numeric codes and writes rows only
 * while SQ_CONNECT is nonzero. Both methods catch and ignore every exception, so a failed lookup
 * leaves both values at 0.
 */
using Melralia.Fuzzy.Framework;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Business.Object;
using Melralia.Interface.Data;
using System;
using System.Data;
using System.Data.Common;


using System.IO;
using Melralia.BravoVex.SmartA.ExpansionPack.Quamevel;
using Melralia.Fuzzy.Data.OleDb;


namespace Melralia.BravoVex.SmartA.ExpansionPack
{
    //quamevel 보내야될 기준정보 변경 내역 
    public class QuamevelModMaster
    {
        /// <summary>
        /// Each query runs on a clone of this context with its DBType reassigned, not on this
        /// field.
        /// </summary>
        private IWorkspaceContext _wc = null;
        private I회사 _compInfo = null;

        /// <summary>
        /// Stays 0 unless the lookup finds a row. While it is 0, WHG_MODMASTER_MODIFY writes
        /// nothing.
        /// </summary>
        private int _SQ_CONNECT = 0;
        public int SQ_CONNECT { get { return _SQ_CONNECT; } }

        /// <summary>
        /// Decides the STR_1 flag written to FTA_SAAA0003 and whether the trade triggers are
        /// recreated.
        /// </summary>
        private int _CD_WHGNO = 0;
        public int CD_WHGNO { get { return _CD_WHGNO; } }

        /// <summary>
        /// The lookup runs inside the constructor, so SQ_CONNECT and CD_WHGNO are fixed once
        /// construction ends. A null wc leaves both at 0.
        /// </summary>
        public QuamevelModMaster(IWorkspaceContext wc)
        {
            _wc = wc;
            GetSQ_CONNECT();
        }

        public QuamevelModMaster(IWorkspaceContext wc, I회사 compInfo)
        {
            _wc = wc;
            _compInfo = compInfo;
            GetSQ_CONNECT();
        }

        /// <summary>
        /// Reads the connection row, then syncs the local flag row. The second step uses the stored
        /// fields, so it also runs when no row was found, with both values at 0.
        /// </summary>
        private void GetSQ_CONNECT()
        {
            try
            {
                if (_wc == null) return;
                // Both early returns skip the flag update as well as the lookup.
                if (QuamevelDTO.IsExistsQuamevelDB(_wc) == false) return;

                //1." 위하고에서 원회계의 SQ_CONNECT 정보를 가져온다.("이때 거래처는 로컬 DB를 참조하도록 DB 강제변경,")
                //2. { 가져온 SQ_CONNECT 값이 0일 경우 DELETE하고, SQ_CONNECT>0이라면 UPDATE를 진행한다}
                //3. 만약 CD_WHGNO가 0이라면 INDEX를 SQ_CONNECT로 INSERT 한다, SQ_CONNECT가 0이아니라면 지운다.
                #region
                IWorkspaceContext wc2 = _wc.Clone();
                wc2.Connection.DBType = DatabaseTypeEnum.Oracle; //로컬함수임으로 강제변경하여 DB Connect정보변경                
                DzDirectDatabaseCommand cmdOra2 = new DzDirectDatabaseCommand(wc2, "FUZZYWHG");
                // The three values fill {0}, {1} and {2} of QUERY_WHG_CONNECT_SELECT: CD_SACOM =
                // 회사, and MN_SYNCGISU = 기수 OR MN_SYNCYEAR = 년도.
                IDataResult db = cmdOra2.ExecuteSelectCommand(QUERY_WHG_CONNECT_SELECT(), new object[] { wc2.Connection.회사, wc2.Connection.기수, wc2.Connection.년도 });
                if (db != null && db.ResultDataSet != null)
                {
                    // Only the first returned row is read. With no table or no row, both fields
                    // keep 0.
                    if (db.ResultDataSet.Tables.Count > 0 && db.ResultDataSet.Tables[0].Rows.Count > 0)
                    {
                        _SQ_CONNECT = ConvertInt(db.ResultDataSet.Tables[0].Rows[0]["SQ_CONNECT"].ToString());
                        _CD_WHGNO = ConvertInt(db.ResultDataSet.Tables[0].Rows[0]["CD_WHGNO"].ToString());
                    }
                }

                //4. FZ_작업사항_로그관리의 SQ_CONNECT 값이 0이라면 변화에 대한 처리는 필요없으나 예전데이터는 남아있기 때문에 때문에 삭제
                //5. FZ_작업사항_로그관리의 CD_WHGNO 값이 0이라면 CD_SA로 가져와 자료에 쌓을 필요 없음. 단, 이전 데이터는 삭제해주자
                //   단, FZ_작업사항_로그관리의 CD_WHGNO 값이 0이 아니라면 최초 위하고 사용자 최초 실행시 넣어준 트리거는 삭제해주어야 한다.
                int CD_WHGNO = _CD_WHGNO;
                int? SQ_CONNECT = _SQ_CONNECT;
                string str_SQ_CONNECT = "0";
                // The values fill {0}, {1} and {2} of the flag query. For CD_WHGNO 0, that gives
                // STR_1 "0" and a null MN_1. For CD_WHGNO 7 and SQ_CONNECT 3, it gives STR_1 "1",
                // MN_1 3 and MN_2 7.
                if (CD_WHGNO == 0) SQ_CONNECT = null; else str_SQ_CONNECT = "1";

                IWorkspaceContext wc3 = _wc.Clone();
                wc3.Connection.DBType = DatabaseTypeEnum.ORACLE8x; //로컬함수임으로 강제변경하여 DB Connect정보변경
                // The SQL texts call these three functions. The same key list goes with every
                // query.
                string[] connKeys = { "SDB_CONN_NAME", "GETDATE", "GETUSERIP" };
                object[] values = { str_SQ_CONNECT, SQ_CONNECT, CD_WHGNO };
                DzQueryCollection fuzzyQryCollection = new DzQueryCollection(); //FUZZY의 연결정보 문자 일괄처리 하는 방법이기 때문에 꼭 DzDirectDatabaseCommandFactory.Create() -- DzDirectDatabaseCommand 클래스를 사용
                fuzzyQryCollection.Add(NONQRY_FUZZY2_WHG_SYNC_FTA_SAAA0003(),
                    values,
                    DzQueryCollection.DzCommandType.NonQuery,
                    connKeys);

                // With CD_WHGNO 0, existing triggers are not dropped here. They check for STR_1 =
                // '1', which the flag query has just set to "0", so they record nothing.
                if (CD_WHGNO != 0)
                    fuzzyQryCollection.Add(NONQRY_FUZZY2_WHG_FTB_TRADE_CREATE_INDEX(),
                        values,
                        DzQueryCollection.DzCommandType.NonQuery,
                        connKeys
                    );
                DatabaseHelper.ExecuteQueryCollection(wc3.Connection, fuzzyQryCollection); //FUZZY의 연결정보 문자 일괄처리 실행

                #endregion
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Records one change, or one per row of a DataTable, in WHG_MODMASTER under the connection
        /// found at construction.
        /// </summary>
        public void WHG_MODMASTER_MODIFY(마스터코드구분 구분, object obj_cd_sa, 변경유형 유형)
        {
            try
            {
                if (QuamevelDTO.IsExistsQuamevelDB(_wc) == false) return ;

                // //TY_MASTER: 1 = 거래처, 2 = 부서(원천), 3 = 사원(원천), 4 = 프로젝트, 5 = 현장, 6 = 계정과목, 7 = 환경설정(회계), 8 = 환경설정(원천)
                // //TY_MODIFY : 1 = INSERT, 2 = UPDATE, 3 = DELETE
                // // 부서, 사원, 환경설정(원천)은 MN_GYEAR = 년도, 이외에는 MN_GISU = 기수
                int MN_GYEAR = 0;
                // Any 구분 without a case keeps TY_MASTER 9. Any 유형 other than INSERT or UPDATE
                // keeps TY_MODIFY 3.
                int TY_MASTER = 9;
                switch (구분)
                {
                    case 마스터코드구분.거래처: TY_MASTER = 1; break;
                    case 마스터코드구분.부서_원천: TY_MASTER = 2; break;
                    case 마스터코드구분.사원_원천: TY_MASTER = 3; break;
                    case 마스터코드구분.프로젝트: TY_MASTER = 4; break;
                    case 마스터코드구분.현장: TY_MASTER = 5; break;
                    case 마스터코드구분.계정과목: TY_MASTER = 6; break;
                    case 마스터코드구분.환경설정_회계: TY_MASTER = 7; break;
                    case 마스터코드구분.환경설정_원천: TY_MASTER = 8; break;
                }

                int TY_MODIFY = 3;
                switch (유형)
                {
                    case 변경유형.INSERT: TY_MODIFY = 1; break;
                    case 변경유형.UPDATE: TY_MODIFY = 2; break;
                }

                // ConvertInt yields 0 when 년도 or 기수 is not an integer string.
                if (구분 == 마스터코드구분.부서_원천 || 구분 == 마스터코드구분.사원_원천 || 구분 == 마스터코드구분.환경설정_원천) MN_GYEAR = ConvertInt(_wc.Connection.년도);
                else MN_GYEAR = ConvertInt(_wc.Connection.기수);

                // 위하고에 SQ_CONNECT가 존재하는 경우
                if (_SQ_CONNECT != 0)
                {
                    IDataResult db;
                    IWorkspaceContext wc3 = _wc.Clone();
                    // Uses the same Oracle-typed clone and "FUZZYWHG" command as the lookup in
                    // GetSQ_CONNECT.
                    wc3.Connection.DBType = DatabaseTypeEnum.Oracle; //로컬함수임으로 강제변경하여 DB Connect정보변경                                      
                    DzDirectDatabaseCommand cmdOra4 = new DzDirectDatabaseCommand(wc3, "FUZZYWHG");
                    string[] connKeys = { "SDB_CONN_NAME", "GETDATE", "GETUSERIP" };
                    object[] values;

                    // Dispatch is on the exact runtime type, so a DataTable subclass or any other
                    // type writes nothing. A null obj_cd_sa throws, and the catch below swallows
                    // it.
                    if (obj_cd_sa.GetType().Equals(typeof(string)))
                    {
                        // The array order matches placeholders {0} through {4} of
                        // QUERY_WHG_MODMASTER_MODIFY.
                        values = new object[5];
                        values[0] = _SQ_CONNECT;
                        values[1] = TY_MASTER;
                        values[2] = MN_GYEAR;
                        values[3] = obj_cd_sa.ToString();
                        values[4] = TY_MODIFY;
                        db = cmdOra4.ExecuteNonQueryCommand(QUERY_WHG_MODMASTER_MODIFY(), values, connKeys);
                    }
                    else if (obj_cd_sa.GetType().Equals(typeof(DataTable)))
                    {
                        // The input table must have a CD_SA column. Its five columns follow the
                        // same order as the placeholders, one output row per input row.
                        DataTable tInsert = new DataTable();
                        tInsert.Columns.Add("SQ_CONNECT");
                        tInsert.Columns.Add("TY_MASTER");
                        tInsert.Columns.Add("MN_GYEAR");
                        tInsert.Columns.Add("CD_SA");
                        tInsert.Columns.Add("TY_MODIFY");
                        foreach (DataRow row in ((DataTable)obj_cd_sa).Rows)
                        {
                            DataRow row2 = tInsert.NewRow();
                            row2["SQ_CONNECT"] = _SQ_CONNECT;
                            row2["TY_MASTER"] = TY_MASTER;
                            row2["MN_GYEAR"] = MN_GYEAR;
                            row2["CD_SA"] = row["CD_SA"].ToString();
                            row2["TY_MODIFY"] = TY_MODIFY;
                            tInsert.Rows.Add(row2);
                        }
                        db = cmdOra4.ExecuteBatchNonQuery(QUERY_WHG_MODMASTER_MODIFY(), tInsert, connKeys);
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// TryParse leaves val at 0 on failure, so both null and unparsable text give 0. For
        /// example, "12" gives 12 and "1.5" gives 0.
        /// </summary>
        public static int ConvertInt(string d)
        {
            int val = 0;
            if (d == null) return val;
            bool o = Int32.TryParse(d, out val);
            return val;
        }

        /// <summary>
        /// COALESCE turns NULL ids into 0. Only rows with YN_SYNC = 1 and YN_DISABLED = 0 match.
        /// </summary>
        public static string QUERY_WHG_CONNECT_SELECT()
        {
            //MN_SYNCGISU 기수의 경우는 거래처, 계정과목, 프로젝트, 현장  해당
            //MN_SYNCYEAR 년도의 경우는 부서, 사원 해당
            // 모두의 경우는 OR 조건으로 처리

            return @"
                    SELECT COALESCE(SQ_CONNECT, 0) AS SQ_CONNECT, COALESCE(CD_WHGNO, 0) AS CD_WHGNO FROM WHG_CONNECT WHERE CD_SACOM = {0} AND (MN_SYNCGISU = {1} OR MN_SYNCYEAR = {2}) AND YN_SYNC = 1 AND YN_DISABLED = 0;
                    ";
        }

        /// <summary>
        /// The DELETE fires only when {4} is 2. An update removes the earlier pending update for
        /// the same key before inserting. For example, two updates of CD_SA 'A' leave one row,
        /// while inserts and deletes always add a row.
        /// </summary>
        public static string QUERY_WHG_MODMASTER_MODIFY()
        {
            return @"
                    --수정[UPDATE]인 경우에는 기존 라인은 지우고 최종 수정사항만 반영
                    DELETE FROM WHG_MODMASTER WHERE SQ_CONNECT = {0} AND TY_MASTER = {1} AND MN_GYEAR = {2} AND CD_SA = {3} AND TY_MODIFY = 2 AND {4} = 2;

                    INSERT INTO WHG_MODMASTER(SQ_CONNECT, TY_MASTER, MN_GYEAR, CD_SA, TY_MODIFY, ID_INSERT, DT_INSERT, IP_INSERT)
                    VALUES({0}, {1}, {2}, {3}, {4}, SDB_CONN_NAME(), GETDATE(), GETUSERIP());
                    ";

        }

        /// <summary>
        /// The UPDATE changes an existing WHG_SYNC/PAGE 1/GRP 1 row. The INSERT adds one only when
        /// no such row exists, so it works on both first and later runs.
        /// </summary>
        public static string NONQRY_FUZZY2_WHG_SYNC_FTA_SAAA0003()
        {
            return @"
UPDATE FTA_SAAA0003 
SET  
    STR_1 = {0}
    ,MN_1 = {1}  --SQ_CONNECT
    ,MN_2 = {2}  --CNO
    , ID_MODIFY = SDB_CONN_NAME()
    , DT_MODIFY = GETDATE() 
WHERE FORM = 'WHG_SYNC' 
    AND PAGE =1  --1.거래처 2.부서(원천) 3.사원(원천) 4.프로젝트 5.현장 6.계정과목
    AND GRP=1;

INSERT INTO FTA_SAAA0003 (FORM, PAGE, GRP, STR_1,MN_1,MN_2, ID_INSERT, DT_INSERT)
SELECT
    'WHG_SYNC' AS FORM, 1 AS PAGE, 1 AS GRP, {0} AS STR_1, {1} AS MN_1, {2} AS MN_2, SDB_CONN_NAME(), GETDATE()
WHERE 1=1
AND NOT EXISTS (
    SELECT 1
    FROM FTA_SAAA0003
    WHERE 1=1
    AND FORM = 'WHG_SYNC' 
    AND PAGE =1 
    AND GRP=1
);                    
                    ";
        }

        /// <summary>
        /// Each trigger is dropped and created again, so rerunning replaces it. Logged rows use
        /// STR_2 '1', '2' and '3' for insert, update and delete, the same numbering as TY_MODIFY.
        /// The insert trigger skips rows with NM_LINECOLOR set. The update trigger fires only on
        /// the listed columns. It resets a matching '2'/'1' row to STR_3 '0' and adds a new '2'/'0'
        /// row only when none exists. That keeps at most one pending update per CD_TRADE.
        /// </summary>
        public static string NONQRY_FUZZY2_WHG_FTB_TRADE_CREATE_INDEX()
        {
            return @"
--INSERT
DROP TRIGGER IF EXISTS TG_FTB_TRADE_AFTER_INSERT;
CREATE TRIGGER IF NOT EXISTS TG_FTB_TRADE_AFTER_INSERT AFTER INSERT ON FTB_TRADE
FOR EACH ROW
BEGIN

 INSERT INTO  FTA_SAAA0003
   (  FORM, PAGE, GRP,       STR_1, STR_2, STR_3   )
 SELECT 'WHG_SYNCDATA', 1, 1,  NEW.CD_TRADE, '1', '0'  
 WHERE EXISTS(SELECT 1 FROM FTA_SAAA0003 
               WHERE FORM = 'WHG_SYNC' AND PAGE = 1 AND GRP = 1 AND STR_1 = '1' ) AND NEW.NM_LINECOLOR IS NULL;

END;


--DELETE
DROP TRIGGER IF EXISTS TG_FTB_TRADE_BEFORE_DELETE;
CREATE TRIGGER IF NOT EXISTS TG_FTB_TRADE_BEFORE_DELETE BEFORE DELETE ON FTB_TRADE
FOR EACH ROW
BEGIN

 INSERT INTO  FTA_SAAA0003
   (  FORM, PAGE, GRP,            STR_1, STR_2, STR_3   )
 SELECT 'WHG_SYNCDATA', 1, 1,  OLD.CD_TRADE, '3', '0'
 WHERE EXISTS(SELECT 1 FROM FTA_SAAA0003 
               WHERE FORM = 'WHG_SYNC' AND PAGE = 1 AND GRP = 1 AND STR_1 = '1' ) ;

END;



--UPDATE
DROP TRIGGER IF EXISTS TG_FTB_TRADE_AFTER_UPDATE;
CREATE TRIGGER IF NOT EXISTS TG_FTB_TRADE_AFTER_UPDATE 
AFTER UPDATE OF NM_TRADE,TY_TR1,TY_TR2 ,NO_BIZ ,TY_BIZ ,NM_KRNAME ,NM_BIZCOND ,NM_ITEM ,ZIP_SA ,ADD_SAADDR1 ,ADD_SAADDR2 ,
TEL_SAT1 ,TEL_SAT2 ,TEL_SAT3 ,FAX_SA1 ,FAX_SA2 ,FAX_SA3 ,RMK_BIGO ,
HOMEPAGE ,CD_BANK2 ,NM_BANKJI ,NO_ACNUM ,NM_BANKN ,NM_BUNAME ,NM_DAMNAME ,
TEL_DAM1 ,TEL_DAM2 ,TEL_DAM3 ,CEL_DAM1 ,CEL_DAM2 ,CEL_DAM3 ,EM_DAM ,
CD_AFFBIZ
ON FTB_TRADE
FOR EACH ROW
BEGIN

  UPDATE FTA_SAAA0003
     SET STR_3 = '0'
   WHERE FORM = 'WHG_SYNCDATA' AND PAGE = 1 AND GRP = 1
     AND STR_1 = NEW.CD_TRADE AND STR_2 = '2' AND STR_3 = '1';

  -- 등록이 안되어 있는 놈 Insert
  INSERT INTO FTA_SAAA0003
      ( FORM, PAGE, GRP,   STR_1, STR_2, STR_3 ) 
  SELECT'WHG_SYNCDATA', 1, 1,    NEW.CD_TRADE, '2', '0'
   WHERE  EXISTS(SELECT 1 FROM FTA_SAAA0003 
               WHERE FORM = 'WHG_SYNC' AND PAGE = 1 AND GRP = 1 AND STR_1 = '1' )
     AND NOT EXISTS ( SELECT 1 FROM FTA_SAAA0003
                       WHERE FORM = 'WHG_SYNCDATA' AND PAGE = 1 AND GRP = 1
          AND STR_1 = NEW.CD_TRADE AND STR_2 = '2' AND STR_3 = '0');

END;        
                    ";
        }
    }
}
