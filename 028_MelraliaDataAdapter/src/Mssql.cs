/*
 * Connects to SQL Server through SqlClient and returns tables, columns with primary and foreign
 * key marks, routines, routine parameters and foreign-key relations. Where the provider's column
 * names differ, they are renamed to TABLE_CATALOG, TABLE_NAME and COLUMN_NAME.
 * InitDataBaseInfomation builds the connection, command and data adapter from ConnectionInfo.
 * GetDbSchema combines GetSchema collections with INFORMATION_SCHEMA queries, run either through
 * ExecuteQuery or through a separate parameterized command on the same connection. CheckConnection
 * requires host, port, database, user and password.
 */
using Localization;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// Sql Server DataAdapter
    /// </summary>
    public class Mssql : DBAdapter
    {
        /// <summary>
        /// Typed reference to the same object as the base Connection, needed for GetSchema and for
        /// building the extra SqlCommand.
        /// </summary>
        SqlConnection _sqlconnection = null;

        /// <summary>
        /// 인스턴스 초기화
        /// </summary>
        public Mssql()
        {
            this.ConnectionInfo.DataType = DBConnInfo.ConnectTypes.DataBase;
            this.ConnectionInfo.VenDorName = this.VenDorName = "MSSQL";
        }

        /// <summary>
        /// DB 접속 정보
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            this.Connection = _sqlconnection = new SqlConnection();

            // SQL Server takes the port after a comma in Data Source, so host db1 and port 1433
            // give Data Source=db1,1433. Sign-in uses the given user and password.
            ConnectionString = string.Format("Data Source={0},{1};Initial Catalog={2};User id={3};Password={4}",
                ConnectionInfo.IPAddress,
                ConnectionInfo.Port,
                ConnectionInfo.DBName,
                ConnectionInfo.UserID,
                ConnectionInfo.Password);
            _sqlconnection.ConnectionString = ConnectionString;

            // The empty command text is replaced by ExecuteQuery before each fill.
            this.Command = new SqlCommand("", _sqlconnection);
            this.Adapter = new SqlDataAdapter();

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
            DataTable primaryTable = new DataTable();
            DataTable foreignTable = new DataTable();
            if (type == SchemaType.Tables)
            {
                // restrictions is still null here, so every table of the connection is returned,
                // then ordered by catalog, schema, type and name through the copied default view.
                schemaTable = this._sqlconnection.GetSchema(SqlClientMetaDataCollectionNames.Tables, restrictions);

                schemaTable.DefaultView.Sort = "TABLE_CATALOG, TABLE_SCHEMA, TABLE_TYPE, TABLE_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();
            }
            else if (type == SchemaType.TablesFields)
            {
                // Columns restrictions use index 0 for the catalog and index 2 for the table.
                // Index 1 stays null, so any schema matches. restrictionValues must therefore hold
                // at least two items.
                restrictions = new string[3];
                restrictions[0] = restrictionValues[0];
                restrictions[2] = restrictionValues[1];

                // Only the columns of the table's PRIMARY KEY constraint are read, so only those
                // are marked "PK" below.
                SqlCommand primaryCommand = new SqlCommand(@"SELECT KCU.COLUMN_NAME FROM INFORMATION_SCHEMA.TABLE_CONSTRAINTS TC
                                    JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE KCU
                                    ON KCU.CONSTRAINT_CATALOG = TC.CONSTRAINT_CATALOG AND KCU.CONSTRAINT_SCHEMA = TC.CONSTRAINT_SCHEMA AND KCU.CONSTRAINT_NAME = TC.CONSTRAINT_NAME
                                    WHERE TC.CONSTRAINT_TYPE = 'PRIMARY KEY'
                                    AND (@catalog = N'' OR TC.TABLE_CATALOG = @catalog) AND (@table = N'' OR TC.TABLE_NAME = @table)", _sqlconnection);
                // A null restriction is passed as an empty string, which the WHERE clause treats
                // as no filter for that field.
                primaryCommand.Parameters.AddWithValue("@catalog", restrictions[0] ?? "");
                primaryCommand.Parameters.AddWithValue("@table", restrictions[2] ?? "");
                new SqlDataAdapter(primaryCommand).Fill(primaryTable);
                // Foreign keys are found by constraint name, not by constraint type, across all
                // tables. In LIKE, _ matches any one character, so this takes names beginning with
                // FK followed by at least one more character.
                foreignTable = ExecuteQuery("SELECT TABLE_NAME, COLUMN_NAME FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE WHERE CONSTRAINT_NAME LIKE 'FK_%'");
                List<string> ltFKTableName = new List<string>();
                List<string> ltFKColumnName = new List<string>();
                // Table and column names are copied into parallel lists, so index i in both refers
                // to the same key row.
                for (int i = 0; i < foreignTable.Rows.Count; i++)
                {
                    ltFKTableName.Add(string.Format("{0}", foreignTable.Rows[i].ItemArray[0]));
                    ltFKColumnName.Add(string.Format("{0}", foreignTable.Rows[i].ItemArray[1]));
                }

                schemaTable = _sqlconnection.GetSchema(SqlClientMetaDataCollectionNames.Columns, restrictions);
                // PRIMARY_KEY and FOREIGN_KEY start null and are set to PK or FK by the loops
                // below.
                schemaTable.Columns.Add(new DataColumn("PRIMARY_KEY", typeof(string)));
                schemaTable.Columns.Add(new DataColumn("FOREIGN_KEY", typeof(string)));
                // Matching is by column name alone: if the table's primary key is Id, every
                // returned row whose COLUMN_NAME is Id is marked PK.
                for (int i = 0; i < primaryTable.Rows.Count; i++)
                {
                    for (int j = 0; j < schemaTable.Rows.Count; j++)
                    {
                        if (primaryTable.Rows[i]["COLUMN_NAME"].ToString() == schemaTable.Rows[j]["COLUMN_NAME"].ToString())
                        {
                            schemaTable.Rows[j]["PRIMARY_KEY"] = "PK";
                        }
                    }
                }

                for (int i = 0; i < foreignTable.Rows.Count; i++)
                {
                    for (int j = 0; j < schemaTable.Rows.Count; j++)
                    {
                        // A foreign key row counts only if its table equals the requested table
                        // name. When no table was requested, restrictions[2] is null and no row is
                        // marked FK.
                        if (ltFKTableName[i] == restrictions[2] && ltFKColumnName[i] == schemaTable.Rows[j]["COLUMN_NAME"].ToString())
                        {
                            schemaTable.Rows[j]["FOREIGN_KEY"] = "FK";
                        }
                    }
                }
                // Sorting happens after marking, so the marks travel with their rows into the
                // copied table.
                schemaTable.DefaultView.Sort = "TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();
            }
            else if (type == SchemaType.Procedures)
            {
                // Routines are ordered with ROUTINE_TYPE descending, which puts procedures before
                // functions. Their columns are then renamed so they can be listed like tables.
                schemaTable = ExecuteQuery("select * from INFORMATION_SCHEMA.ROUTINES ORDER BY SPECIFIC_CATALOG, SPECIFIC_SCHEMA, ROUTINE_TYPE DESC, SPECIFIC_NAME");
                schemaTable.Columns["SPECIFIC_CATALOG"].ColumnName = "TABLE_CATALOG";
                schemaTable.Columns["SPECIFIC_NAME"].ColumnName = "TABLE_NAME";
            }
            else if (type == SchemaType.ProceduresFields)
            {
                // The filter is added only when catalog and routine name are both non-empty;
                // single quotes in them are doubled before being placed in the SQL text. Otherwise
                // all parameters of every routine are returned without ORDER BY.
                string sql = "select * from INFORMATION_SCHEMA.PARAMETERS";
                string where = "";
                if (restrictionValues != null && restrictionValues.Length >= 2 &&
                    !string.IsNullOrEmpty(restrictionValues[0]) && !string.IsNullOrEmpty(restrictionValues[1]))
                {
                    where = string.Format(" WHERE SPECIFIC_CATALOG = '{0}' AND SPECIFIC_NAME = '{1}' ",
                        restrictionValues[0].Replace("'", "''"),
                        restrictionValues[1].Replace("'", "''"));
                    sql += where;
                    sql += " ORDER BY SPECIFIC_CATALOG, SPECIFIC_SCHEMA, PARAMETER_NAME";
                }

                schemaTable = this.ExecuteQuery(sql);

                // The renames give parameters the same shape as table columns.
                schemaTable.Columns["SPECIFIC_CATALOG"].ColumnName = "TABLE_CATALOG";
                schemaTable.Columns["SPECIFIC_NAME"].ColumnName = "TABLE_NAME";
                schemaTable.Columns["PARAMETER_NAME"].ColumnName = "COLUMN_NAME";
            }

            // The result is named after the type, e.g. TablesFields.
            schemaTable.TableName = type.ToString();

            return schemaTable;
        }

        /// <summary>
        /// 관계 테이블 반환
        /// </summary>
        /// <returns></returns>
        public override DataTable GetRelationDataTable()
        {
            // Joins each referential constraint to its own key columns and to the columns of the
            // referenced unique constraint, pairing them by ordinal position. One row is returned
            // per column of each foreign key.
            DataTable dt = this.ExecuteQuery(@"SELECT 
                                         KCU1.CONSTRAINT_NAME AS 'FK_CONSTRAINT_NAME'
                                       , KCU1.TABLE_NAME AS 'FK_TABLE_NAME'
                                       , KCU1.COLUMN_NAME AS 'FK_COLUMN_NAME'
                                       , KCU1.ORDINAL_POSITION AS 'FK_ORDINAL_POSITION'
                                       , KCU2.CONSTRAINT_NAME AS 'UQ_CONSTRAINT_NAME'
                                       , KCU2.TABLE_NAME AS 'UQ_TABLE_NAME'
                                       , KCU2.COLUMN_NAME AS 'UQ_COLUMN_NAME'
                                       , KCU2.ORDINAL_POSITION AS 'UQ_ORDINAL_POSITION'
                                    FROM INFORMATION_SCHEMA.REFERENTIAL_CONSTRAINTS RC
                                    JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE KCU1
                                    ON KCU1.CONSTRAINT_CATALOG = RC.CONSTRAINT_CATALOG 
                                       AND KCU1.CONSTRAINT_SCHEMA = RC.CONSTRAINT_SCHEMA
                                       AND KCU1.CONSTRAINT_NAME = RC.CONSTRAINT_NAME
                                    JOIN INFORMATION_SCHEMA.KEY_COLUMN_USAGE KCU2
                                    ON KCU2.CONSTRAINT_CATALOG = 
                                    RC.UNIQUE_CONSTRAINT_CATALOG 
                                       AND KCU2.CONSTRAINT_SCHEMA = 
                                    RC.UNIQUE_CONSTRAINT_SCHEMA
                                       AND KCU2.CONSTRAINT_NAME = 
                                    RC.UNIQUE_CONSTRAINT_NAME
                                       AND KCU2.ORDINAL_POSITION = KCU1.ORDINAL_POSITION");
            // The returned table is named with the connection string of the current connection.
            dt.TableName = _sqlconnection.ConnectionString;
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
            if (string.IsNullOrEmpty(ConnectionInfo.IPAddress))
            {
                strErrMsg = LocalizationResource.ERRORMSG_IP;
            }
            else if (string.IsNullOrEmpty(ConnectionInfo.Port))
            {
                strErrMsg = LocalizationResource.ERRORMSG_PORT;
            }
            else if (string.IsNullOrEmpty(ConnectionInfo.DBName))
            {
                strErrMsg = LocalizationResource.ERRORMSG_DBNAME;
            }
            else if (string.IsNullOrEmpty(ConnectionInfo.UserID))
            {
                strErrMsg = LocalizationResource.ERRORMSG_ID;
            }
            else if (string.IsNullOrEmpty(ConnectionInfo.Password))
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
