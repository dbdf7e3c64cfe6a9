/*
 * Connects to a Firebird server with the FirebirdClient provider and returns tables, columns,
 * procedures, procedure parameters and foreign-key relations. Results are reshaped to the column
 * names the other adapters use: TABLE_CATALOG, TABLE_NAME, COLUMN_NAME and DATA_TYPE.
 * InitDataBaseInfomation builds the connection, command and data adapter from ConnectionInfo.
 * GetDbSchema and GetRelationDataTable then read either provider schema collections or the RDB$
 * system tables through ExecuteQuery. CheckConnection requires every field of the connection
 * string to be filled before a connection is tried.
 */
using FirebirdSql.Data.FirebirdClient;
using Localization;
using System;
using System.Data;

namespace Melralia.Data.Adapter
{
    public class Firebird : DBAdapter
    {
        /// <summary>
        /// Typed reference to the same object as the base Connection, kept for GetSchema, which
        /// IDbConnection lacks.
        /// </summary>
        FbConnection _fbConnection = null;
        /// <summary>
        /// 인스턴스 초기화
        /// </summary>
        public Firebird()
        {
            this.ConnectionInfo.DataType = DBConnInfo.ConnectTypes.DataBase;
            this.ConnectionInfo.VenDorName = this.VenDorName = "FireBird";
        }

        /// <summary>
        /// DB 접속 정보
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            this.Connection = _fbConnection = new FbConnection();
            // All values are inserted as given. Charset=UTF8 fixes the client character set, and
            // ServerType=0 selects a normal server connection rather than the embedded engine.
            ConnectionString = string.Format("DataSource={0};Port={1};Database={2};User={3};Password={4};Charset=UTF8;ServerType=0",
                    ConnectionInfo.IPAddress,
                    ConnectionInfo.Port,
                    ConnectionInfo.DBName,
                    ConnectionInfo.UserID,
                    ConnectionInfo.Password);

            _fbConnection.ConnectionString = ConnectionString;

            // The empty command text is replaced by ExecuteQuery before each fill.
            this.Command = new FbCommand("", _fbConnection);
            this.Adapter = new FbDataAdapter();

            this.Adapter.SelectCommand = this.Command;
        }

        /// <summary>
        /// DB에 Counvention DataTable을 가져온다.
        /// </summary>
        /// <param name="type">스키마 유형</param>
        /// <param name="restrictionValues">스키마의 제한 조건으로 주될 파라미터 배열</param>
        /// <returns></returns>
        public override DataTable GetDbSchema(SchemaType type, params string[] restrictionValues)
        {
            string[] restrictions = null;
            DataTable schemaTable = new DataTable();

            if (type == SchemaType.Tables)
            {
                schemaTable = this._fbConnection.GetSchema("Tables");

                // Sorts by TABLE_TYPE, then by name; ToTable copies the view so the returned rows
                // keep that order.
                schemaTable.DefaultView.Sort = "TABLE_TYPE, TABLE_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();

                foreach (DataRow dr in schemaTable.Rows)
                {
                    // Each row carries the configured database name as its catalog.
                    dr["TABLE_CATALOG"] = ConnectionInfo.DBName;
                }
            }
            else if (type == SchemaType.TablesFields)
            {
                restrictions = new string[3];
                // Position 2 of the Columns restrictions is the table name, taken from the second
                // restriction value, so restrictionValues needs at least two items.
                restrictions[2] = restrictionValues[1];
                schemaTable = this._fbConnection.GetSchema("Columns", restrictions);

                schemaTable.DefaultView.Sort = "TABLE_NAME, COLUMN_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();
                // Renamed so callers find the type under DATA_TYPE, as with the other adapters.
                schemaTable.Columns["COLUMN_DATA_TYPE"].ColumnName = "DATA_TYPE";

                foreach (DataRow dr in schemaTable.Rows)
                {
                    dr["TABLE_CATALOG"] = ConnectionInfo.DBName;
                }
            }
            else if (type == SchemaType.Procedures)
            {
                // Procedures are reshaped to look like tables: an added TABLE_CATALOG column is
                // filled with the database name, and PROCEDURE_NAME becomes TABLE_NAME.
                schemaTable = this._fbConnection.GetSchema("Procedures");

                schemaTable.DefaultView.Sort = "PROCEDURE_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();

                schemaTable.TableName = "Procedures";
                schemaTable.Columns.Add("TABLE_CATALOG");
                schemaTable.Columns["PROCEDURE_NAME"].ColumnName = "TABLE_NAME";

                foreach (DataRow dr in schemaTable.Rows)
                {
                    dr["TABLE_CATALOG"] = ConnectionInfo.DBName;
                }
            }
            else if (type == SchemaType.ProceduresFields)
            {
                // Without both restriction values, every parameter of every procedure is returned
                // unordered. With them, the query filters by procedure name (restrictionValues[1],
                // quotes doubled) and orders by parameter name. restrictionValues[0] must be
                // non-empty but is not used in the filter.
                string sql = "SELECT * FROM RDB$PROCEDURE_PARAMETERS";
                string where = "";
                if (restrictionValues != null && restrictionValues.Length >= 2 &&
                    !string.IsNullOrEmpty(restrictionValues[0]) && !string.IsNullOrEmpty(restrictionValues[1]))
                {
                    where = string.Format(" WHERE RDB$PROCEDURE_NAME = '{0}' ", restrictionValues[1].Replace("'", "''"));
                    sql += where;
                    sql += " ORDER BY RDB$PARAMETER_NAME";
                }

                schemaTable = this.ExecuteQuery(sql);

                schemaTable.TableName = "Procedures";
                schemaTable.Columns.Add("TABLE_CATALOG");
                // DATA_TYPE is added empty so the table has a DATA_TYPE column like TablesFields.
                // Values are read from the system table as stored, without the TRIM used in
                // GetRelationDataTable.
                schemaTable.Columns.Add("DATA_TYPE");
                schemaTable.Columns["RDB$PROCEDURE_NAME"].ColumnName = "TABLE_NAME";
                schemaTable.Columns["RDB$PARAMETER_NAME"].ColumnName = "COLUMN_NAME";

                foreach (DataRow dr in schemaTable.Rows)
                {
                    dr["TABLE_CATALOG"] = ConnectionInfo.DBName;
                }
            }
            // The result is named after the type; any other schema type returns an empty table
            // with this name.
            schemaTable.TableName = type.ToString();

            return schemaTable;
        }

        /// <summary>
        /// 관계 테이블 반환
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRelationDataTable()
        {
            // Each foreign key column is joined to the matching column of the referenced unique or
            // primary key by equal position in their index segments, so a two-column key yields
            // two rows. TRIM removes the padding of the system names, and + 1 turns the 0-based
            // field position into a 1-based ordinal, so position 0 becomes 1.
            DataTable dt = this.ExecuteQuery(@"SELECT 
                                         TRIM(RC1.RDB$CONSTRAINT_NAME) AS FK_CONSTRAINT_NAME
                                       , TRIM(RC1.RDB$RELATION_NAME) AS FK_TABLE_NAME
                                       , TRIM(IS1.RDB$FIELD_NAME) AS FK_COLUMN_NAME
                                       , IS1.RDB$FIELD_POSITION + 1 AS FK_ORDINAL_POSITION
                                       , TRIM(RC2.RDB$CONSTRAINT_NAME) AS UQ_CONSTRAINT_NAME
                                       , TRIM(RC2.RDB$RELATION_NAME) AS UQ_TABLE_NAME
                                       , TRIM(IS2.RDB$FIELD_NAME) AS UQ_COLUMN_NAME
                                       , IS2.RDB$FIELD_POSITION + 1 AS UQ_ORDINAL_POSITION
                                    FROM RDB$REF_CONSTRAINTS RF
                                    JOIN RDB$RELATION_CONSTRAINTS RC1
                                    ON RC1.RDB$CONSTRAINT_NAME = RF.RDB$CONSTRAINT_NAME
                                    JOIN RDB$RELATION_CONSTRAINTS RC2
                                    ON RC2.RDB$CONSTRAINT_NAME = RF.RDB$CONST_NAME_UQ
                                    JOIN RDB$INDEX_SEGMENTS IS1
                                    ON IS1.RDB$INDEX_NAME = RC1.RDB$INDEX_NAME
                                    JOIN RDB$INDEX_SEGMENTS IS2
                                    ON IS2.RDB$INDEX_NAME = RC2.RDB$INDEX_NAME
                                       AND IS2.RDB$FIELD_POSITION = IS1.RDB$FIELD_POSITION");
            // The returned table is named with the connection string of the current connection.
            dt.TableName = _fbConnection.ConnectionString;
            return dt;
        }

        /// <summary>
        /// 연결 문자열 확인
        /// </summary>
        /// <param name="strErrMsg">에러 확인 메세지</param>
        /// <returns></returns>
        public override bool CheckConnection(ref string strErrMsg)
        {
            bool result = false;

            // Fields are checked in the order IP, port, database, user, password. The first empty
            // one sets strErrMsg, and the result stays false.
            if (string.IsNullOrEmpty(this.ConnectionInfo.IPAddress))
            {
                strErrMsg = LocalizationResource.ERRORMSG_IP;
            }
            else if (string.IsNullOrEmpty(this.ConnectionInfo.Port))
            {
                strErrMsg = LocalizationResource.ERRORMSG_PORT;
            }
            else if (string.IsNullOrEmpty(this.ConnectionInfo.DBName))
            {
                strErrMsg = LocalizationResource.ERRORMSG_DBNAME;
            }
            else if (string.IsNullOrEmpty(this.ConnectionInfo.UserID))
            {
                strErrMsg = LocalizationResource.ERRORMSG_ID;
            }
            else if (string.IsNullOrEmpty(this.ConnectionInfo.Password))
            {
                strErrMsg = LocalizationResource.ERRORMSG_PWD;
            }
            else
            {
                result = true;
            }

            return result;
        }
    }
}
