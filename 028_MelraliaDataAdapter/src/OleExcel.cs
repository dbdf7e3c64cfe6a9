/*
 * Opens Excel workbooks through OLE DB and lists their sheets and sheet columns in the layout of
 * the other adapters. The constructor sets default provider and extended properties.
 * InitDataBaseInfomation picks the provider and Excel version from the file extension, builds the
 * connection string with the header and import-mode flags, and creates the connection, command and
 * data adapter. GetDbSchema then reads the Tables and Columns collections through that connection.
 */
using System.Data;
using System.Data.OleDb;
using System.IO;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// MS Excel DataAdapter
    /// </summary>
    public class OleExcel : DBAdapter
    {
        /// <summary>
        /// Typed reference to the same object as the base Connection, used for GetSchema.
        /// </summary>
        private OleDbConnection _oleConnection;

        /// <summary>
        /// OleDbConnection Provider
        /// </summary>
        protected string Provider { get; set; }
        /// <summary>
        /// OleDbConnection ExtendedProperties
        /// </summary>
        protected string ExtendedProperties { get; set; }
        /// <summary>
        /// OleDbConnection HDR
        /// </summary>
        protected bool HDR { get; set; }
        /// <summary>
        /// OleDbConnection IMEX
        /// </summary>
        protected string IMEX { get; set; }

        /// <summary>
        /// 인스턴스 초기화
        /// </summary>
        public OleExcel()
        {
            this.ConnectionInfo.DataType = DBConnInfo.ConnectTypes.File;
            this.ConnectionInfo.FileFilter = "Excel(*.xlsx;*.xls)|*.xlsx;*.xls";
            this.ConnectionInfo.VenDorName = this.VenDorName = "oledb-excel2010";
            this.Provider = "Microsoft.ACE.OLEDB.12.0";
            this.ExtendedProperties = "Excel 8.0";
            // HDR true becomes HDR=Yes, so the first row of a sheet supplies the column names.
            // IMEX=1 is the import mode, which reads columns with mixed data as text.
            this.HDR = true;
            this.IMEX = "1";
        }

        /// <summary>
        /// DB 접속 정보
        /// </summary>
        public override void InitDataBaseInfomation()
        {
            this.Connection = _oleConnection = new OleDbConnection();

            string ext = Path.GetExtension(ConnectionInfo.DBName);

            // Example: book.xlsx gives Provider=Microsoft.ACE.OLEDB.12.0;Data
            // Source=book.xlsx;Extended Properties="Excel 12.0;HDR=Yes;IMEX=1".
            if (ext.ToUpper() == ".XLS")
            {
                this.Provider = "Microsoft.JET.OLEDB.4.0";
                this.ExtendedProperties = "Excel 8.0";
            }
            else if (ext.ToUpper() == ".XLSX")
            {
                this.Provider = "Microsoft.ACE.OLEDB.12.0";
                this.ExtendedProperties = "Excel 12.0";
            }
            else if (ext.ToUpper() == ".CSV" || ext.ToUpper() == ".TXT")
            {
                // For CSV or text files, the data source becomes the containing folder, and
                // ConnectionInfo.DBName is changed in place, e.g. data/list.csv becomes data. The
                // provider and extended properties keep their current values.
                ConnectionInfo.DBName = Path.GetDirectoryName(ConnectionInfo.DBName);
            }

            ConnectionString = string.Format("Provider={0};Data Source={1};Extended Properties=\"{2};HDR={3};IMEX={4}\"",
                this.Provider, ConnectionInfo.DBName, this.ExtendedProperties, this.HDR ? "Yes" : "No", this.IMEX);

            _oleConnection.ConnectionString = ConnectionString;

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

                foreach (DataRow row in schemaTable.Rows)
                {
                    row["TABLE_CATALOG"] = ConnectionInfo.DBName;
                    // Sheet names are wrapped in brackets and stripped of single quotes, so 'Sheet
                    // 1$' becomes [Sheet 1$], ready for use in a query.
                    row["TABLE_NAME"] = string.Format("[{0}]", row["TABLE_NAME"]).Replace("'", "");
                }
            }
            else if (type == SchemaType.TablesFields)
            {
                restrictions = new string[3];
                // Brackets added by the Tables branch are removed before the name is used as the
                // table restriction.
                restrictions[2] = restrictionValues[1].TrimStart('[').TrimEnd(']');
                schemaTable = this._oleConnection.GetSchema("Columns", restrictions);

                schemaTable.DefaultView.Sort = "COLUMN_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();

                foreach (DataRow row in schemaTable.Rows)
                {
                    row["TABLE_CATALOG"] = ConnectionInfo.DBName;
                    row["TABLE_NAME"] = string.Format("[{0}]", row["TABLE_NAME"]).Replace("'", "");
                }
            }

            // Any other schema type returns an empty table with this name.
            schemaTable.TableName = type.ToString();

            return schemaTable;
        }
    }
}
