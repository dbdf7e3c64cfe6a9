using Localization;
using System.Data;
using System.Data.Odbc;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// ODBC DataAdapter
    /// </summary>
    public class Odbc : DBAdapter
    {
        OdbcConnection _odbcConnection = null;

        /// <summary>
        /// 인스턴스 초기화
        /// </summary>
        public Odbc()
        {
            this.ConnectionInfo.DataType = DBConnInfo.ConnectTypes.DSN;
            this.ConnectionInfo.VenDorName = this.VenDorName = "ODBC";
        }

        /// <summary>
        /// DB 접속 정보
        /// </summary>
        /// <returns></returns>
        public override void InitDataBaseInfomation()
        {
            //odbc 설정인 경우
            this.Connection = _odbcConnection = new OdbcConnection();

            // DBName holds the DSN name here, not a database name.
            ConnectionString = string.Format("dsn={0};UID={1};PWD={2}", ConnectionInfo.DBName,
                ConnectionInfo.UserID, ConnectionInfo.Password);

            _odbcConnection.ConnectionString = ConnectionString;

            this.Command = new OdbcCommand("", _odbcConnection);
            this.Adapter = new OdbcDataAdapter();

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
                schemaTable = this._odbcConnection.GetSchema(OdbcMetaDataCollectionNames.Tables);

                // TABLE_SCHEM and TABLE_TYPE are the Tables collection column names the ODBC provider returns,
                // as this sort uses them.
                schemaTable.DefaultView.Sort = "TABLE_SCHEM, TABLE_TYPE, TABLE_NAME";
                schemaTable = schemaTable.DefaultView.ToTable();

                //TABLE_CAT -> TABLE_CATALOG 변경
                schemaTable.Columns["TABLE_CAT"].ColumnName = "TABLE_CATALOG";
            }

            // This is a separate if, but the Tables branch above cannot also match, so only one
            // branch runs.
            if (type == SchemaType.TablesFields)
            {

                restrictions = new string[3];
                // Only the table-name slot is restricted; restrictionValues needs at least two
                // items.
                restrictions[2] = restrictionValues[1];
                schemaTable = this._odbcConnection.GetSchema(OdbcMetaDataCollectionNames.Columns, restrictions);

                //TABLE_CAT -> TABLE_CATALOG 변경
                schemaTable.Columns["TABLE_CAT"].ColumnName = "TABLE_CATALOG";
            }
            else if (type == SchemaType.Procedures)
            {
                schemaTable = this._odbcConnection.GetSchema(OdbcMetaDataCollectionNames.Procedures);
                //PROCEDURE_CAT -> TABLE_CATALOG 변경
                schemaTable.Columns["PROCEDURE_CAT"].ColumnName = "TABLE_CATALOG";
                //PROCEDURE_NAME -> TABLE_NAME 변경
                schemaTable.Columns["PROCEDURE_NAME"].ColumnName = "TABLE_NAME";
            }
            else if (type == SchemaType.ProceduresFields)
            {
                restrictions = new string[3];
                // Procedure parameters are restricted by both catalog and procedure name.
                restrictions[0] = restrictionValues[0];
                restrictions[2] = restrictionValues[1];
                schemaTable = this._odbcConnection.GetSchema(OdbcMetaDataCollectionNames.ProcedureParameters, restrictions);
                //PROCEDURE_CAT -> TABLE_CATALOG 변경
                schemaTable.Columns["PROCEDURE_CAT"].ColumnName = "TABLE_CATALOG";
                //PROCEDURE_NAME -> TABLE_NAME 변경
                schemaTable.Columns["PROCEDURE_NAME"].ColumnName = "TABLE_NAME";
            }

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

            if (string.IsNullOrEmpty(this.ConnectionInfo.DBName))
            {
                strErrMsg = LocalizationResource.ERRORMSG_DNS;
            }
            else
            {
                result = true;
            }

            return result;
        }
    }
}
