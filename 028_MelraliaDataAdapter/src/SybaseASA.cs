/*
 * Connects the shared database adapter to a SQL Anywhere server over TCP/IP using the iAnywhere
 * provider. ConnectionInfo.DBName carries two values separated by a semicolon, the server name and
 * then the database name; CheckConnection insists on the semicolon, and InitDataBaseInfomation
 * splits on it. After initialization, GetDbSchema reads table and column lists through GetSchema
 * and procedure data from system tables. It then stamps each row with DBName in TABLE_CATALOG, so
 * results share the column layout of the other adapters.
 */
using System;
using System.Data;
using System.Data.Common;

using Microsoft.Win32;

using iAnywhere.Data.SQLAnywhere;
using System.Windows.Forms;

using Melralia.Data.Adapter;
using Localization;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// Sybase ASA DB 접속 Adapter
    /// </summary>
    public class SybaseASA : DBAdapter
    {
        public string EnginName { get; set; }

        /// <summary>
        /// Typed copy of the inherited Connection, read by the schema and relation methods; it
        /// stays null until InitDataBaseInfomation runs.
        /// </summary>
        private SAConnection _asaConnection = null;

        public SybaseASA()
        {
            ConnectionInfo.DataType = DBConnInfo.ConnectTypes.DataBase;
            ConnectionInfo.VenDorName = VenDorName = "SybaseASA";
        }

        /// <summary>
        /// DataBase Setting를 초기화 한다
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            SAConnectionStringBuilder stringBuilder = new SAConnectionStringBuilder();
            // E.g. "srv;sales" splits into server srv and database sales; parts after the second
            // are ignored, and a value without ';' makes index 1 throw.
            string[] arrDBNames = ConnectionInfo.DBName.Split(';');

            // With AutoStart and AutoStop off, the client only joins a server that is already
            // running and never starts or stops one itself.
            stringBuilder.AutoStart = "NO";
            stringBuilder.AutoStop = "NO";
            // E.g. host db1 and port 2638 give tcpip(dobroadcast=direct;host=db1;port=2638).
            stringBuilder.CommLinks = string.Format("tcpip(dobroadcast=direct;host={0};port={1})", ConnectionInfo.IPAddress, ConnectionInfo.Port);
            stringBuilder.ConnectionName = "DRDesigner";            
            stringBuilder.ServerName = arrDBNames[0];
            stringBuilder.UserID = ConnectionInfo.UserID;
            stringBuilder.Password = ConnectionInfo.Password;
            stringBuilder.DatabaseName = arrDBNames[1];

            ConnectionString = stringBuilder.ConnectionString;
            // One connection is stored both in the typed field and in the inherited Connection.
            Connection = _asaConnection = new SAConnection(ConnectionString);

            // CreateCommand binds the command to this connection, and the same command then serves
            // as the adapter's select command.
            Command = _asaConnection.CreateCommand();
            this.Adapter = new SADataAdapter();
            this.Adapter.SelectCommand = Command;            
        }

        /// <summary>
        /// ASA Database의 Schema 정보를 가져온다.
        /// </summary>
        /// <param name="type">Schema Type</param>
        /// <param name="restrictionValues">Restriction</param>
        /// <returns>Schema 정보를 포함한 DataTable</returns>
        public override DataTable GetDbSchema(SchemaType type, params string[] restrictionValues)
        {
            string[] restrictions = null;
            DataTable schemaData = new DataTable();

            if (type == SchemaType.Tables)
            {
                // Unlike the other cases, no restriction or sorting is applied, so rows come back
                // in provider order.
                schemaData = _asaConnection.GetSchema("Tables");
            }
            else if (type == SchemaType.TablesFields)
            {
                restrictions = new string[3];
                // Only slot 1 is filled, from restrictionValues[1], so at least two values must be
                // passed even though the first is unused.
                restrictions[1] = restrictionValues[1];

                schemaData = _asaConnection.GetSchema("Columns", restrictions);
            }
            else if (type == SchemaType.Procedures)
            {
                // Procedures come from the system catalog ordered by name rather than from
                // GetSchema, and PROC_NAME is then exposed as TABLE_NAME.
                schemaData = this.ExecuteQuery("select * from SYS.SYSPROCEDURE order by proc_name");

                schemaData.Columns["PROC_NAME"].ColumnName = "TABLE_NAME";
            }
            else if (type == SchemaType.ProceduresFields)
            {
                string strSql = "SELECT * FROM SYS.SYSPROCPARMS ";
                string strWhere = "";
                // Both values must be non-empty for the filter to apply, yet only the second, the
                // procedure name, is used, with quotes doubled; otherwise parameters of every
                // procedure are listed.
                if (restrictionValues != null && restrictionValues.Length >= 2 && !string.IsNullOrEmpty(restrictionValues[0]) && !string.IsNullOrEmpty(restrictionValues[1]))
                {
                    strWhere = string.Format(" WHERE PROCNAME = '{0}' ", restrictionValues[1].Replace("'", "''"));
                    strSql += strWhere;
                }

                // Appended in both cases after the optional WHERE clause, so the ordering always
                // stays last.
                strSql += " order by procname";

                schemaData = ExecuteQuery(strSql);

                // Parameter rows are mapped onto TABLE_NAME, COLUMN_NAME and DATA_TYPE to match
                // the shape of the column schema.
                schemaData.Columns["procname"].ColumnName = "TABLE_NAME";
                schemaData.Columns["parmname"].ColumnName = "COLUMN_NAME";
                schemaData.Columns["parmdomain"].ColumnName = "DATA_TYPE";
            }

            // Added when the result lacks the column, as the procedure queries do; an existing
            // TABLE_CATALOG is kept but overwritten below.
            if (!schemaData.Columns.Contains("TABLE_CATALOG"))
            {
                schemaData.Columns.Add("TABLE_CATALOG");
            }

            // Each row gets the whole DBName string, e.g. "srv;sales", not just the database part.
            foreach (DataRow tmpRow in schemaData.Rows)
            {
                tmpRow["TABLE_CATALOG"] = ConnectionInfo.DBName;
            }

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
            // The relation result is labelled with the connection string produced by the builder.
            dt.TableName = _asaConnection.ConnectionString;

            return dt;
        }

        public override bool CheckConnection(ref string strErrMsg)
        {
            bool bResult = false;

            // Rules run in order and stop at the first failure; DBName must be non-empty and also
            // contain ';', which InitDataBaseInfomation needs to split it.
            if (string.IsNullOrEmpty(ConnectionInfo.IPAddress)) { strErrMsg = LocalizationResource.ERRORMSG_IP; }
            else if (string.IsNullOrEmpty(ConnectionInfo.Port)) { strErrMsg = LocalizationResource.ERRORMSG_PORT; }
            else if (string.IsNullOrEmpty(ConnectionInfo.DBName)) { strErrMsg = LocalizationResource.ERRORMSG_DBNAME; }
            else if (!ConnectionInfo.DBName.Contains(";")) { strErrMsg = LocalizationResource.ERRORMSG_DBNAME_2; }
            else if (string.IsNullOrEmpty(ConnectionInfo.UserID)) { strErrMsg = LocalizationResource.ERRORMSG_ID; }
            else if (string.IsNullOrEmpty(ConnectionInfo.Password)) { strErrMsg = LocalizationResource.ERRORMSG_PWD; }
            else { bResult = true; }

            return bResult;
        }

    }
}
