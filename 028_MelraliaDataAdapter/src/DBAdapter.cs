using Localization;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// DataAdapter를 기본형식
    /// </summary>
    [XmlInclude(typeof(Access))]
    [XmlInclude(typeof(Mysql))]
    [XmlInclude(typeof(OleExcel))]
    [XmlInclude(typeof(Odbc))]
    [XmlInclude(typeof(OleCSV))]
    [XmlInclude(typeof(Mssql))]
    [XmlInclude(typeof(Oracle))]
    [XmlInclude(typeof(Firebird))]
    [XmlInclude(typeof(SybaseASA))]
    public class DBAdapter
    {
        /// <summary>
        /// Runtime ADO.NET objects are kept out of XML serialization, so only the connection
        /// settings persist and InitDataBaseInfomation must rebuild these after loading.
        /// </summary>
        [XmlIgnore()]
        public DataSet DataSet;
        [XmlIgnore()]
        public IDbConnection Connection;
        [XmlIgnore()]
        public IDbCommand Command;
        [XmlIgnore()]
        public IDbDataAdapter Adapter;

        /// <summary>
        /// Every adapter starts with a non-null ConnectionInfo, because the subclass constructors
        /// write DataType and VenDorName into it directly.
        /// </summary>
        public DBAdapter()
        {
            ConnectionInfo = new DBConnInfo();
        }

        /// <summary>
        /// DB 접속 정보
        /// </summary>
        public DBConnInfo ConnectionInfo { get; set; }
        /// <summary>
        /// IP 주소
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// 포트
        /// </summary>
        public string Port { get; set; }
        /// <summary>
        /// DB명
        /// </summary>
        public string DBName { get; set; }
        /// <summary>
        /// 사용자 아이디
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 비밀번호
        /// </summary>
        public string Password { get; set; }
        /// <summary>
        /// 연결 제목
        /// </summary>
        public string ConnectionTitle { get; set; }
        /// <summary>
        /// 연결 설명
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 벤더명
        /// </summary>
        [ReadOnly(true)]
        [LocalizationDisplayName("PROPERTY_VENDORNAME")]
        public string VenDorName { get; set; }

        /// <summary>
        /// 연결 문자열
        /// </summary>
        protected string ConnectionString { get; set; }

        /// <summary>
        /// DB 스키마 정보를 가져온다.
        /// </summary>
        /// <example>
        /// Database에 Table과 Procedure 목록을 가져옴
        /// </example>
        /// <returns></returns>
        public virtual DataSet GetDbSchema()
        {
            // The base overview holds only Tables and Procedures; each table is named by the
            // overload that builds it, since subclasses set TableName to the SchemaType name.
            DataSet ds = new DataSet();

            ds.Tables.Add(GetDbSchema(SchemaType.Tables));
            ds.Tables.Add(GetDbSchema(SchemaType.Procedures));

            return ds;
        }
        /// <summary>
        /// DB에 Counvention DataTable을 가져온다.
        /// </summary>
        /// <param name="type">스키마 유형</param>
        /// <returns></returns>
        public virtual DataTable GetDbSchema(SchemaType type)
        {
            // A null restriction array is passed on, so an override that indexes restrictionValues
            // for a field lookup would throw from this overload.
            return GetDbSchema(type, null);
        }
        /// <summary>
        /// DB에 Counvention DataTable을 가져온다.
        /// </summary>
        /// <param name="type">스키마 유형</param>
        /// <param name="restrictionValues">스키마의 제한 조건으로 주될 파라미터 배열</param>
        /// <returns></returns>
        public virtual DataTable GetDbSchema(SchemaType type, params string[] restrictionValues)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// 쿼리에 해당하는 Schema를 가져옴
        /// </summary>
        /// <param name="tableName">테이블명</param>
        /// <param name="query">쿼리</param>
        /// <returns></returns>
        protected virtual DataTable GetQuerySchema(string tableName, string query)
        {
            // Builds a column list from a query's result set rather than from catalog metadata,
            // one row per result column, in the same TABLE_CATALOG/TABLE_NAME/COLUMN_NAME shape
            // the GetDbSchema overrides produce.
            DataTable dt = new DataTable();
            // The query is actually executed, so it must return quickly and its columns must be
            // known; ExecuteQuery returns null if no table comes back, and the loop below would
            // then throw.
            DataTable dtQuery = ExecuteQuery(query);
            DataRow drNew = null;

            dt.TableName = tableName;
            dt.Columns.Add("TABLE_CATALOG");
            dt.Columns.Add("TABLE_NAME");
            dt.Columns.Add("COLUMN_NAME");

            foreach (DataColumn dc in dtQuery.Columns)
            {
                drNew = dt.NewRow();
                drNew["TABLE_CATALOG"] = ConnectionInfo.DBName;
                drNew["TABLE_NAME"] = tableName;
                drNew["COLUMN_NAME"] = dc.ColumnName;

                dt.Rows.Add(drNew);
            }

            return dt;
        }
        /// <summary>
        /// DB 접속 정보
        /// </summary>
        public virtual void InitDataBaseInfomation()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// 연결 문자열 확인
        /// </summary>
        /// <param name="strErrMsg">에러 확인 메세지</param>
        /// <returns></returns>
        public virtual bool CheckConnection(ref string strErrMsg)
        {
            strErrMsg = "";
            return true;
        }
        /// <summary>
        /// DB 연결
        /// </summary>
        /// <param name="strErrMsg"></param>
        /// <returns></returns>
        public virtual bool DbConnection(ref string strErrMsg)
        {
            // Returns true only when this call opened the connection; an already open connection
            // yields false with strErrMsg untouched.
            bool result = false;
            try
            {
                // Connection must already be built by InitDataBaseInfomation, otherwise this
                // throws a NullReferenceException that the catch turns into strErrMsg.
                if (Connection.State == ConnectionState.Closed)
                {
                    Connection.Open();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                strErrMsg = ex.Message;
            }

            return result;
        }
        /// <summary>
        /// DB 접속 해제
        /// </summary>
        /// <returns></returns>
        public virtual bool DbDisConnection()
        {
            bool result = false;
            try
            {
                if (Connection != null && Connection.State == ConnectionState.Open)
                {
                    Connection.Close();
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return result;
        }

        /// <summary>
        /// 쿼리 결과를 DataTable로 반환
        /// </summary>
        /// <param name="query">쿼리 문자열</param>
        /// <returns></returns>
        public DataTable ExecuteQuery(string query)
        {
            DataTable dt = null;
            DataSet ds = new DataSet();

            try
            {
                // A closed connection is rebuilt from ConnectionInfo first, which also replaces
                // Command and Adapter, so settings changed since the last call take effect here.
                if (Connection == null || Connection.State == ConnectionState.Closed)
                {
                    InitDataBaseInfomation();
                }

                Command.CommandText = query;
                // Fill opens and closes the connection itself when it finds it closed, so this
                // works without an explicit DbConnection call.
                Adapter.Fill(ds);

                if (ds != null && ds.Tables.Count > 0)
                {
                    // Only the first result set is kept; a query returning several tables loses
                    // the rest, and a query returning none yields null.
                    dt = ds.Tables[0].Copy() as DataTable;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return dt;
        }
        /// <summary>
        /// 쿼리 문자열을 DataSet으로 변환한다.
        /// </summary>
        /// <param name="queryList">쿼리 문자열 Dictionary 리스트(Key : 테이블명, Value : 쿼리문 )</param>
        /// <returns></returns>
        public DataSet GetSchema(Dictionary<string, string> queryList)
        {
            DataSet ds = new DataSet();

            try
            {
                // Nothing is returned unless the connection is already open: a closed connection
                // yields an empty DataSet and no error.
                if (Connection.State == ConnectionState.Open)
                {
                    // An empty dictionary means "list the whole database" instead of describing
                    // specific queries.
                    if (queryList.Count > 0)
                    {
                        foreach (var key in queryList.Keys)
                        {
                            // Each key becomes a table name, and DataSet rejects duplicate table
                            // names, so keys must differ in more than case.
                            ds.Tables.Add(GetQuerySchema(key, queryList[key]));
                        }
                    }
                    else
                    {
                        ds = GetDbSchema().Copy() as DataSet;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return ds;
        }
        /// <summary>
        /// 관계 정보 가져오기
        /// </summary>
        /// <returns></returns>
        public virtual DataTable GetRelationDataTable()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// 스키마 유형
        /// </summary>
        public enum SchemaType
        {
            /// <summary>
            /// 테이블
            /// </summary>
            Tables,
            /// <summary>
            /// 테이블 필드
            /// </summary>
            TablesFields,
            /// <summary>
            /// 프로시져
            /// </summary>
            Procedures,
            /// <summary>
            /// 프로시져 필드
            /// </summary>
            ProceduresFields
        }
    }
}
