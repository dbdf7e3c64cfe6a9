/*
 * Connects the shared database adapter to an Oracle server through ODP.NET. InitDataBaseInfomation
 * must be called before the schema and relation methods. It first makes sure the native client
 * library sits beside the executable, offering a download dialog if it does not, and then creates
 * the connection, command and data adapter those methods rely on. GetDbSchema scopes tables,
 * columns, procedures and arguments to the configured user ID and renames OWNER and similar
 * columns to the shared TABLE_CATALOG, TABLE_NAME and COLUMN_NAME names. CheckConnection validates
 * the stored settings without contacting the server.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Windows.Forms;

using Melralia.Data.Adapter.Properties;

using Microsoft.Win32;

using Oracle.DataAccess;
using Oracle.DataAccess.Client;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// ORACLE DB 접속 Adapter
    /// </summary>
    /// <seealso cref="http://www.oracle.com/technology/sample_code/tech/windows/odpnet/index.html"/>
    public class Oracle : DBAdapter
    {
        /// <summary>
        /// Typed copy of the inherited Connection used for GetSchema and for labelling relation
        /// results; it is null until InitDataBaseInfomation succeeds.
        /// </summary>
        private OracleConnection _oracleConnection = null;

        public Oracle()
        {
            ConnectionInfo.DataType = DBConnInfo.ConnectTypes.DataBase;
            ConnectionInfo.VenDorName = VenDorName = "Oracle";
        }

        /// <summary>
        /// 오라클에 사용된 ODP.NET 을 체크한다.
        /// </summary>
        /// <returns></returns>
        private bool CheckFiles()
        {
            // The result becomes true only if the library file already exists or the download
            // dialog returns OK; it stays false when the user answers No or the dialog is
            // cancelled or fails.
            bool bResult = false;

            // Looks for the native client library directly in the application's startup folder,
            // not on the system path.
            string strLocation = string.Format("{0}\\{1}", System.Windows.Forms.Application.StartupPath, "oraociei11.dll");
            if (!System.IO.File.Exists(strLocation))
            {
                if (MessageBox.Show(Localization.LocalizationResource.INFOMSG_ORACLE, 
                    Localization.LocalizationResource.INFOMSG_INFO, MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                {
                    // Lets pending window messages run, so the closed message box is cleared
                    // before the downloader dialog opens.
                    System.Windows.Forms.Application.DoEvents();

                    Melralia.ReportDesigner.FileManager.dlgDownLoader dlg = new Melralia.ReportDesigner.FileManager.dlgDownLoader();
                    dlg.DownLoadFiles.Add("http://downloads.example/update/drdesigner/oraociei11.dll.zip");
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        bResult = true;
                        System.Windows.Forms.Application.DoEvents();
                    }
                    else
                    {
                        // A failed or cancelled download shows this message, and
                        // InitDataBaseInfomation then throws its own error as well.
                        bResult = false;
                        MessageBox.Show(Localization.LocalizationResource.ERRORMSG_FAILDOWNLOAD);
                    }
                }                
            }
            else
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// 사용자 DataBase 정보를 초기화 한다.
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            // Throws before any connection object is created, so Connection, Command and Adapter
            // keep whatever they held before.
            if (!CheckFiles())
            {
                throw new Exception(Localization.LocalizationResource.ERRORMSG_FAILDOWNLOADORACLE);
            }

            _oracleConnection = new OracleConnection();
            Connection = _oracleConnection;

            // Uses a full connect descriptor with DBName as the service name, so no local net
            // service name entry is needed; e.g. host db1, port 1521 and DBName ORCL give
            // HOST=db1, PORT=1521 and SERVICE_NAME=ORCL.
            ConnectionString =
                string.Format
                (
                    "Data Source=(DESCRIPTION=(ADDRESS=(PROTOCOL=TCP)(HOST={0})(PORT={1}))(CONNECT_DATA=(SERVICE_NAME={2})));User id={3};Password={4}",
                    ConnectionInfo.IPAddress,       // 0
                    ConnectionInfo.Port,            // 1
                    ConnectionInfo.DBName,          // 2
                    ConnectionInfo.UserID,          // 3
                    ConnectionInfo.Password         // 4
                );

            _oracleConnection.ConnectionString = ConnectionString;

            // The command starts with empty text and doubles as the adapter's select command
            // below.
            Command = new OracleCommand("", _oracleConnection);

            this.Adapter = new OracleDataAdapter();
            this.Adapter.SelectCommand = Command;
        }

        /// <summary>
        /// Oracle DataBase의 Schema 정보를 가져온다.
        /// </summary>
        /// <param name="type">Schema Type</param>
        /// <param name="restrictionValues">Restriction</param>
        /// <returns>Schema 정보를 포함한 DataTable</returns>
        public override DataTable GetDbSchema(SchemaType type, params string[] restrictionValues)
        {
            string[] restrictions = null;
            DataTable schemaData = new DataTable();

            string strSql = "";

            switch (type)
            {
                case SchemaType.Tables:
                    // The user ID is passed as the only restriction to limit tables to that owner,
                    // and the OWNER column is then exposed as TABLE_CATALOG.
                    schemaData = _oracleConnection.GetSchema("Tables", new string[] { ConnectionInfo.UserID });
                    schemaData.DefaultView.Sort = "OWNER, TYPE, TABLE_NAME";
                    schemaData = schemaData.DefaultView.ToTable();
                    schemaData.Columns["OWNER"].ColumnName = "TABLE_CATALOG";
                    break;
                case SchemaType.TablesFields:
                    restrictions = new string[3];
                    restrictions[0] = ConnectionInfo.UserID;
                    // Slot 0 is the owner and slot 1 the table name taken from
                    // restrictionValues[1]; restrictionValues[0] is ignored, but at least two
                    // values are still required or indexing throws.
                    restrictions[1] = restrictionValues[1];

                    schemaData = _oracleConnection.GetSchema("Columns", restrictions);
                    schemaData.DefaultView.Sort = "OWNER, TABLE_NAME, COLUMN_NAME";
                    schemaData = schemaData.DefaultView.ToTable();
                    schemaData.Columns["OWNER"].ColumnName = "TABLE_CATALOG";
                    // This provider names the type column DATATYPE, so renaming it matches the
                    // DATA_TYPE column returned by the procedure-argument query.
                    schemaData.Columns["DATATYPE"].ColumnName = "DATA_TYPE";
                    break;
                case SchemaType.Procedures:
                    schemaData = _oracleConnection.GetSchema("Procedures", new string[] { ConnectionInfo.UserID });
                    schemaData.DefaultView.Sort = "OWNER, OBJECT_NAME";
                    schemaData = schemaData.DefaultView.ToTable();
                    schemaData.Columns["OWNER"].ColumnName = "TABLE_CATALOG";
                    schemaData.Columns["OBJECT_NAME"].ColumnName = "TABLE_NAME";
                    break;
                case SchemaType.ProceduresFields:
                    restrictions = new string[3];
                    restrictions[0] = ConnectionInfo.UserID;
                    // Here the restrictions array only carries the procedure name into the SQL
                    // below; it is never passed to GetSchema.
                    restrictions[1] = restrictionValues[1];

                    // Both values are inlined as literals with single quotes doubled and null
                    // treated as empty, e.g. O'Neil becomes O''Neil, and rows must match owner and
                    // object name exactly.
                    strSql =
                        string.Format
                        (
                            " SELECT OWNER,OBJECT_NAME,ARGUMENT_NAME, DATA_TYPE\r\n" + 
                            "                                                 FROM all_arguments \r\n" + 
                            "                                                 WHERE owner = '{0}'   \r\n" + 
                            "                                                 AND   object_name = '{1}'\r\n" + 
                            "                                                 ORDER BY ARGUMENT_NAME",
                            (ConnectionInfo.UserID ?? "").Replace("'", "''"), (restrictions[1] ?? "").Replace("'", "''")
                        );

                    schemaData = ExecuteQuery(strSql);

                    // Argument rows are reshaped to look like column rows, with owner, procedure
                    // and argument becoming TABLE_CATALOG, TABLE_NAME and COLUMN_NAME.
                    schemaData.Columns["OWNER"].ColumnName = "TABLE_CATALOG";
                    schemaData.Columns["OBJECT_NAME"].ColumnName = "TABLE_NAME";
                    schemaData.Columns["ARGUMENT_NAME"].ColumnName = "COLUMN_NAME";
                    break;
            }

            // Labels the result with the enum name; a type the switch does not handle returns the
            // empty table under that name.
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
            // The relation result is labelled with the full connection string built in
            // InitDataBaseInfomation.
            dt.TableName = _oracleConnection.ConnectionString;

            return dt;
        }

        public override bool CheckConnection(ref string strErrMsg)
        {
            bool bResult = false;

            // Fields are checked in order, and the first empty one sets its message and returns
            // false; an empty password also fails, and strErrMsg is left unchanged on success.
            if (string.IsNullOrEmpty(ConnectionInfo.IPAddress)) { strErrMsg = Localization.LocalizationResource.ERRORMSG_IP; }
            else if (string.IsNullOrEmpty(ConnectionInfo.Port)) { strErrMsg = Localization.LocalizationResource.ERRORMSG_PORT; }
            else if (string.IsNullOrEmpty(ConnectionInfo.DBName)) { strErrMsg = Localization.LocalizationResource.ERRORMSG_DBNAME; }
            else if (string.IsNullOrEmpty(ConnectionInfo.UserID)) { strErrMsg = Localization.LocalizationResource.ERRORMSG_ID; }
            else if (string.IsNullOrEmpty(ConnectionInfo.Password)) { strErrMsg = Localization.LocalizationResource.ERRORMSG_PWD; }
            else { bResult = true; }

            return bResult;
        }
    }
}
