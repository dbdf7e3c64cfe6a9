/*
 * Connects the shared database adapter to a MySQL server through MySQL Connector/NET.
 * InitDataBaseInfomation must run first, because it builds the connection string from
 * ConnectionInfo. It also wires one connection into the inherited Connection, Command and Adapter,
 * which GetDbSchema and GetRelationDataTable then use, partly through the inherited ExecuteQuery.
 * Schema results are sorted, and their key columns are renamed to TABLE_CATALOG, TABLE_NAME and
 * COLUMN_NAME where the provider names them differently. CheckConnection only inspects the stored
 * settings and never opens a connection.
 */
using System.Linq;
using System.Data;
using System.Data.Common;

using Melralia.Data.Adapter.Properties;

using Microsoft.Win32;

using MySql.Data;
using MySql.Data.Types;
using MySql.Data.MySqlClient;

using Localization;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// Mysql 접속 Adaptor.
    /// 
    /// References : http://dev.mysql.com/doc/refman/5.1/en/connector-net-programming.html
    /// </summary>
    public class Mysql : DBAdapter
    {
        /// <summary>
        /// Typed copy of the inherited Connection, so provider GetSchema can be called on it; it
        /// stays null until InitDataBaseInfomation runs, so schema and relation calls made before
        /// that fail on it.
        /// </summary>
        private MySqlConnection _sqlconnection = null;

        public Mysql()
        {
            // Marks the settings as a database connection and sets the same vendor name on both
            // the adapter and its connection info.
            ConnectionInfo.DataType = DBConnInfo.ConnectTypes.DataBase;
            ConnectionInfo.VenDorName = VenDorName = "MYSQL";
        }
        
        /// <summary>
        /// 사용자 DataBase 정보를 초기화 한다.
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            _sqlconnection = new MySqlConnection();
            Connection = _sqlconnection;

            // The placeholders are out of argument order, since {4} is the port; for example host
            // db1, port 3306, database sales and user u give
            // Server=db1;Port=3306;Database=sales;User id=u;Password= followed by the password.
            ConnectionString =
                string.Format
                (
                    "Server={0};Port={4};Database={1};User id={2};Password={3}",
                    ConnectionInfo.IPAddress,       
                    ConnectionInfo.DBName,  
                    ConnectionInfo.UserID,
                    ConnectionInfo.Password,
                    ConnectionInfo.Port
                );

            _sqlconnection.ConnectionString = ConnectionString;

            // The command starts with empty text, and the same object becomes the adapter's select
            // command below, so both always run one shared query.
            Command = new MySqlCommand("", _sqlconnection);

            this.Adapter = new MySqlDataAdapter();
            this.Adapter.SelectCommand = Command;
        }

        /// <summary>
        /// MYSQL 에서 데이터베이스 스키마를 가져온다.
        /// http://dev.mysql.com/doc/refman/5.1/en/connector-net-programming-getschema.html
        /// </summary>
        /// <param name="type"></param>
        /// <param name="restrictionValues"></param>
        /// <returns></returns>
        public override DataTable GetDbSchema(SchemaType type, params string[] restrictionValues)
        {
            // Stays null for the table and procedure lists, so GetSchema returns every entry
            // without filtering.
            string[] restrictions = null;
            DataTable schemaData = new DataTable();

            switch (type)
            {
                case SchemaType.Tables:
                    schemaData = _sqlconnection.GetSchema("Tables", restrictions);
                    schemaData.DefaultView.Sort = "TABLE_CATALOG, TABLE_SCHEMA, TABLE_TYPE, TABLE_NAME";
                    // Sort only orders the view; ToTable copies the rows in that order into a new
                    // table, which replaces the unsorted one.
                    schemaData = schemaData.DefaultView.ToTable();
                    break;
                case SchemaType.TablesFields:
                    // Slot 0 stays null while slots 1 and 2 take restrictionValues[0] and [1], so
                    // callers must pass at least two values or indexing throws.
                    restrictions = new string[3];
                    restrictions[1] = restrictionValues[0];
                    restrictions[2] = restrictionValues[1];

                    schemaData = _sqlconnection.GetSchema("Columns", restrictions);
                    schemaData.DefaultView.Sort = "TABLE_CATALOG, TABLE_SCHEMA, TABLE_NAME, COLUMN_NAME";
                    schemaData = schemaData.DefaultView.ToTable();
                    break;
                case SchemaType.Procedures:
                    schemaData = _sqlconnection.GetSchema("Procedures", restrictions);
                    schemaData.DefaultView.Sort = "ROUTINE_SCHEMA, SPECIFIC_NAME";
                    schemaData = schemaData.DefaultView.ToTable();
                    // Renamed after sorting, so the procedure list exposes TABLE_CATALOG and
                    // TABLE_NAME like the table list does.
                    schemaData.Columns["ROUTINE_CATALOG"].ColumnName = "TABLE_CATALOG";
                    schemaData.Columns["SPECIFIC_NAME"].ColumnName = "TABLE_NAME";
                    break;
                case SchemaType.ProceduresFields:
                    string strSql = "select * from INFORMATION_SCHEMA.PARAMETERS";
                    string strWhere = "";
                    // The WHERE clause and ordering are added only when both schema and routine
                    // name are given and non-empty, otherwise every PARAMETERS row is returned;
                    // both values pass through EscapeString before being quoted.
                    if (restrictionValues != null && restrictionValues.Length >= 2 && !string.IsNullOrEmpty(restrictionValues[0]) && !string.IsNullOrEmpty(restrictionValues[1]))
                    {
                        strWhere = string.Format(" WHERE SPECIFIC_SCHEMA  = '{0}' AND SPECIFIC_NAME = '{1}' ", MySqlHelper.EscapeString(restrictionValues[0]), MySqlHelper.EscapeString(restrictionValues[1]));
                        strSql += strWhere;
                        strSql +=" ORDER BY SPECIFIC_SCHEMA , SPECIFIC_SCHEMA, PARAMETER_NAME"; 
                    }
                    schemaData = ExecuteQuery(strSql);

                    // Maps parameter columns onto the TABLE_CATALOG, TABLE_NAME and COLUMN_NAME
                    // names of the column schema, so field lists of tables and procedures read
                    // alike.
                    schemaData.Columns["SPECIFIC_CATALOG"].ColumnName = "TABLE_CATALOG";
                    schemaData.Columns["SPECIFIC_NAME"].ColumnName = "TABLE_NAME";
                    schemaData.Columns["PARAMETER_NAME"].ColumnName = "COLUMN_NAME";
                    break;
            }

            // Labels the result with the enum name, e.g. SchemaType.Tables gives "Tables"; a type
            // the switch does not handle returns the empty table under its name.
            schemaData.TableName = type.ToString();

            return schemaData;
        }

        /// <summary>
        /// 데이터베이스의 관계데이터를 가져온다.
        /// </summary>
        /// <returns>데이터베이스 Table과 Field 정보</returns>
        public override DataTable GetRelationDataTable()
        {
            string SqlText = @"SELECT 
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
                                       AND KCU2.ORDINAL_POSITION = KCU1.ORDINAL_POSITION";

            DataTable dt = this.ExecuteQuery(SqlText);
            // Each row pairs a foreign-key column with the referenced unique-key column at the
            // same ordinal position, and the result is labelled with the connection string.
            dt.TableName = _sqlconnection.ConnectionString;

            return dt;
        }

        public override bool CheckConnection(ref string strErrMsg)
        {
            bool bResult = false;

            // Fields are checked in order and only the first empty one sets strErrMsg; an empty
            // password still yields true, and strErrMsg is left unchanged whenever the result is
            // true.
            if (string.IsNullOrEmpty(ConnectionInfo.IPAddress)) { strErrMsg = LocalizationResource.ERRORMSG_IP; }
            else if (string.IsNullOrEmpty(ConnectionInfo.Port)) { strErrMsg = LocalizationResource.ERRORMSG_PORT; }
            else if (string.IsNullOrEmpty(ConnectionInfo.DBName)) { strErrMsg = LocalizationResource.ERRORMSG_DBNAME; }
            else if (string.IsNullOrEmpty(ConnectionInfo.UserID)) { strErrMsg = LocalizationResource.ERRORMSG_ID; }
            else if (string.IsNullOrEmpty(ConnectionInfo.Password)) { bResult = true; }
            else { bResult = true; }

            return bResult;
        }

    }
}
