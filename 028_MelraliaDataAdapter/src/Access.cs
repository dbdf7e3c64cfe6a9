/*
 * Connects to Microsoft Access database files through OLE DB and lists their tables and columns in
 * the shared schema layout of DBAdapter. The constructor marks the adapter as file-based.
 * InitDataBaseInfomation then builds the connection, command and data adapter from ConnectionInfo.
 * GetDbSchema reads provider schema collections through that connection, so InitDataBaseInfomation
 * has to run before GetDbSchema. CheckConnection requires only a file path.
 */
using Localization;
using System;
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// Access DataAdapter
    /// </summary>
    public class Access : DBAdapter
    {
        /// <summary>
        /// Set by InitDataBaseInfomation to the same object as the base Connection; GetDbSchema
        /// uses this typed field because GetSchema is not part of IDbConnection.
        /// </summary>
        OleDbConnection _oleConnection = null;

        /// <summary>
        /// 인스턴스 초기화
        /// </summary>
        public Access()
        {
            this.ConnectionInfo.DataType = DBConnInfo.ConnectTypes.File;
            // Filter string in the open-file dialog format: a description, a bar, then the
            // semicolon-separated patterns.
            this.ConnectionInfo.FileFilter = "Access DB(*.accdb;*.mdb)|*.accdb;*.mdb";
            this.ConnectionInfo.VenDorName = this.VenDorName = "Access";
        }

        /// <summary>
        /// DB 접속 정보
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            string strAccountInfo = "";
            string strPasswordInfo = "";

            // Each call replaces the connection, command and adapter with new instances.
            this.Connection = _oleConnection = new OleDbConnection();

            // The user and password segments are added only when set, so an empty value leaves no
            // key in the string.
            if (!string.IsNullOrEmpty(ConnectionInfo.UserID))
            {
                strAccountInfo = "User ID=" + ConnectionInfo.UserID + ";";
            }

            if (!string.IsNullOrEmpty(ConnectionInfo.Password))
            {
                strPasswordInfo = "Jet OLEDB:Database Password=" + ConnectionInfo.Password + ";";
            }

            // The file extension picks the provider. For example, a.mdb with user admin and no
            // password gives Provider=Microsoft.JET.OLEDB.4.0;Data Source=a.mdb;User ID=admin;.
            // Any other extension matches neither branch, and ConnectionString keeps its earlier
            // value.
            string ext = Path.GetExtension(ConnectionInfo.DBName);
            if (ext.ToUpper() == ".MDB")
            {
                ConnectionString = string.Format("Provider=Microsoft.JET.OLEDB.4.0;Data Source={0};{1}{2}",
                    ConnectionInfo.DBName, strAccountInfo, strPasswordInfo);
            }
            else if (ext.ToUpper() == ".ACCDB")
            {
                ConnectionString = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};{1}{2}",
                    ConnectionInfo.DBName, strAccountInfo, strPasswordInfo);
            }
            _oleConnection.ConnectionString = ConnectionString;

            // The command starts with empty text; ExecuteQuery sets CommandText before each fill
            // through the adapter's SelectCommand.
            this.Command = new OleDbCommand("", _oleConnection);
            this.Adapter = new OleDbDataAdapter();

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
                schemaTable = this._oleConnection.GetSchema("Tables");

                // Sorting the default view and copying it with ToTable yields a new table with its
                // rows in that order: TABLE_TYPE descending, then name.
                schemaTable.DefaultView.Sort = "TABLE_TYPE DESC, TABLE_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();

                foreach (DataRow row in schemaTable.Rows)
                {
                    // The catalog column is overwritten with the file path, and single quotes are
                    // removed from names.
                    row["TABLE_CATALOG"] = this.ConnectionInfo.DBName;
                    row["TABLE_NAME"] = string.Format("{0}", row["TABLE_NAME"]).Replace("'", "");
                }
            }
            else if (type == SchemaType.TablesFields)
            {
                // Index 2 of the Columns restriction array is the table name. Only
                // restrictionValues[1] is read, so the array needs at least two items here.
                restrictions = new string[3];
                restrictions[2] = restrictionValues[1];
                schemaTable = this._oleConnection.GetSchema("Columns", restrictions);

                schemaTable.DefaultView.Sort = "TABLE_NAME, COLUMN_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();

                foreach (DataRow row in schemaTable.Rows)
                {
                    row["TABLE_CATALOG"] = this.ConnectionInfo.DBName;
                    row["TABLE_NAME"] = string.Format("{0}", row["TABLE_NAME"]).Replace("'", "");
                }
            }

            // Any other schema type falls through with an empty table; either way the result is
            // named after the type, e.g. Tables or TablesFields.
            schemaTable.TableName = type.ToString();

            return schemaTable;
        }

        /// <summary>
        /// 연결 문자열 확인
        /// </summary>
        /// <param name="strErrMsg">에러 확인 메세지</param>
        /// <returns></returns>
        public override bool CheckConnection(ref string strErrMsg)
        {
            bool result = false;

            // A file path is the only required value. On failure strErrMsg gets the localized
            // message; on success it is left as passed in.
            if (string.IsNullOrEmpty(this.ConnectionInfo.DBName))
            {
                strErrMsg = LocalizationResource.ERRORMSG_DBNAME;
            }
            else
            {
                result = true;
            }

            return result;
        }
    }
}
