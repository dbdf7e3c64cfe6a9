using System;
using System.Data;
using System.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;
using Melralia.Interface.Data.DB;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// 화면과 업무 객체가 쓰는 직접 쿼리 명령. 작업공간(또는 호출마다 넘긴 작업공간)의 접속으로
    /// DatabaseTypeEnum에 맞는 DB에 보낸다. refProcedure(참조 프로시저 이름)는 실행에 쓰이지 않는다.
    /// </summary>
    public partial class DzDirectCommand : IDisposable
    {
        private readonly IWorkspaceContext context;

        public DzDirectCommand(IWorkspaceContext context)
        {
            this.context = context;
        }

        public IWorkspaceContext WorkspaceContext
        {
            get { return context; }
        }

        public DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd) { return DatabaseHelper.Query(this.context.Connection, eType, cmd, null, null); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd) { return DatabaseHelper.Query(context.Connection, eType, cmd, null, null); }
        public DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, params object[] values) { return DatabaseHelper.Query(this.context.Connection, eType, null, commandText, values ?? new object[0]); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, params object[] values) { return DatabaseHelper.Query(context.Connection, eType, null, commandText, values ?? new object[0]); }
        public int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd) { return DatabaseHelper.NonQuery(this.context.Connection, eType, cmd, null, null); }
        public int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd) { return DatabaseHelper.NonQuery(context.Connection, eType, cmd, null, null); }
        public int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, params object[] values) { return DatabaseHelper.NonQuery(this.context.Connection, eType, null, commandText, values ?? new object[0]); }
        public int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, params object[] values) { return DatabaseHelper.NonQuery(context.Connection, eType, null, commandText, values ?? new object[0]); }
        public object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd) { return DatabaseHelper.Scalar(this.context.Connection, eType, cmd, null, null); }
        public object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd) { return DatabaseHelper.Scalar(context.Connection, eType, cmd, null, null); }
        public object ExecuteScalar(DatabaseTypeEnum eType, string commandText, params object[] values) { return DatabaseHelper.Scalar(this.context.Connection, eType, null, commandText, values ?? new object[0]); }
        public object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, params object[] values) { return DatabaseHelper.Scalar(context.Connection, eType, null, commandText, values ?? new object[0]); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd) { return new DataResultEx(DatabaseHelper.Query(this.context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd) { return new DataResultEx(DatabaseHelper.Query(context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, params object[] values) { return new DataResultEx(DatabaseHelper.Query(this.context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, params object[] values) { return new DataResultEx(DatabaseHelper.Query(context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd) { return new DataResultEx(DatabaseHelper.NonQuery(this.context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd) { return new DataResultEx(DatabaseHelper.NonQuery(context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, params object[] values) { return new DataResultEx(DatabaseHelper.NonQuery(this.context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, params object[] values) { return new DataResultEx(DatabaseHelper.NonQuery(context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values) { return BatchNonQuery(this.context, eType, commandText, values); }
        public IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values) { return BatchNonQuery(context, eType, commandText, values); }
        public IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue) { return BatchNonQuery(this.context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue) { return BatchNonQuery(context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values) { return BatchQuery(this.context, eType, commandText, values); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values) { return BatchQuery(context, eType, commandText, values); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue) { return BatchQuery(this.context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue) { return BatchQuery(context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return DatabaseHelper.Query(this.context.Connection, eType, cmd, null, null); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return DatabaseHelper.Query(context.Connection, eType, cmd, null, null); }
        public DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return DatabaseHelper.Query(this.context.Connection, eType, null, commandText, values ?? new object[0]); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return DatabaseHelper.Query(context.Connection, eType, null, commandText, values ?? new object[0]); }
        public int ExecuteNonQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return DatabaseHelper.NonQuery(this.context.Connection, eType, cmd, null, null); }
        public int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return DatabaseHelper.NonQuery(context.Connection, eType, cmd, null, null); }
        public int ExecuteNonQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return DatabaseHelper.NonQuery(this.context.Connection, eType, null, commandText, values ?? new object[0]); }
        public int ExecuteNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return DatabaseHelper.NonQuery(context.Connection, eType, null, commandText, values ?? new object[0]); }
        public object ExecuteScalar(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return DatabaseHelper.Scalar(this.context.Connection, eType, cmd, null, null); }
        public object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return DatabaseHelper.Scalar(context.Connection, eType, cmd, null, null); }
        public object ExecuteScalar(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return DatabaseHelper.Scalar(this.context.Connection, eType, null, commandText, values ?? new object[0]); }
        public object ExecuteScalar(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return DatabaseHelper.Scalar(context.Connection, eType, null, commandText, values ?? new object[0]); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return new DataResultEx(DatabaseHelper.Query(this.context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return new DataResultEx(DatabaseHelper.Query(context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return new DataResultEx(DatabaseHelper.Query(this.context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return new DataResultEx(DatabaseHelper.Query(context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return new DataResultEx(DatabaseHelper.NonQuery(this.context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure) { return new DataResultEx(DatabaseHelper.NonQuery(context.Connection, eType, cmd, null, null)); }
        public IDataResult ExecuteNonQueryCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return new DataResultEx(DatabaseHelper.NonQuery(this.context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteNonQueryCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure) { return new DataResultEx(DatabaseHelper.NonQuery(context.Connection, eType, null, commandText, values ?? new object[0])); }
        public IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure) { return BatchNonQuery(this.context, eType, commandText, values); }
        public IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure) { return BatchNonQuery(context, eType, commandText, values); }
        public IDataResult ExecuteBatchNonQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure) { return BatchNonQuery(this.context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataResult ExecuteBatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure) { return BatchNonQuery(context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure) { return BatchQuery(this.context, eType, commandText, values); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure) { return BatchQuery(context, eType, commandText, values); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure) { return BatchQuery(this.context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure) { return BatchQuery(context, eType, commandText, DatabaseHelper.Rows(dtValue)); }
        public IDataReader ExecuteReader(DatabaseTypeEnum eType, OleDbCommand cmd) { return Reader(this.context, eType, cmd, null, null); }
        public IDataReader ExecuteReader(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd) { return Reader(context, eType, cmd, null, null); }
        public IDataReader ExecuteReader(DatabaseTypeEnum eType, string commandText, params object[] values) { return Reader(this.context, eType, null, commandText, values ?? new object[0]); }
        public IDataReader ExecuteReader(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, params object[] values) { return Reader(context, eType, null, commandText, values ?? new object[0]); }
        public void BeginTransaction(DatabaseTypeEnum eType) { DatabaseHelper.BeginTransaction(this.context.Connection, eType); }
        public void BeginTransaction(IWorkspaceContext context, DatabaseTypeEnum eType) { DatabaseHelper.BeginTransaction(context.Connection, eType); }
        public void Commit(DatabaseTypeEnum eType) { DatabaseHelper.Commit(this.context.Connection, eType); }
        public void Commit(IWorkspaceContext context, DatabaseTypeEnum eType) { DatabaseHelper.Commit(context.Connection, eType); }
        public void Rollback(DatabaseTypeEnum eType) { DatabaseHelper.Rollback(this.context.Connection, eType); }
        public void Rollback(IWorkspaceContext context, DatabaseTypeEnum eType) { DatabaseHelper.Rollback(context.Connection, eType); }

        private static IDataResult BatchNonQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            int total = 0;
            foreach (int n in DatabaseHelper.Batch(context.Connection, eType, commandText, values, DatabaseHelper.Execute)) total += n;
            return new DataResultEx(total);
        }

        private static IDataResult[] BatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values)
        {
            return Array.ConvertAll(DatabaseHelper.Batch(context.Connection, eType, commandText, values, DatabaseHelper.Select), ds => (IDataResult)new DataResultEx(ds));
        }

        /// <summary>
        /// 읽은 표를 돌려주는 판독기(결과를 다 읽은 뒤 접속이 닫혀 있어도 읽힌다).
        /// </summary>
        private static IDataReader Reader(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string commandText, object[] values)
        {
            return DatabaseHelper.Query(context.Connection, eType, cmd, commandText, values).CreateDataReader();
        }

        #region 명령과 매개변수
        public OleDbCommand CreateOleDbCommand(CommandType cmdType, string cmdText)
        {
            return DatabaseHelper.CreateOleDbCommand(cmdType, cmdText);
        }

        public void AddParameter(OleDbCommand cmd, OleDbParameter param) { DatabaseHelper.AddParameter(cmd, param); }
        public void AddParameter(OleDbCommand cmd, string paramName, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int size, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, size, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int size, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, size, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, paramLength, paramScale, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, paramLength, paramScale, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, dbType, domainType, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, dbType, domainType, paramDirection, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, paramDirection, paramLength, paramScale, objValue)); }
        public void AddParameter(OleDbCommand cmd, string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue) { DatabaseHelper.AddParameter(cmd, CreateOleDbParameter(paramName, paramType, paramDirection, paramLength, paramScale, objValue)); }

        public OleDbParameter CreateOleDbParameter() { return DatabaseHelper.NewParameter(null, null, ParameterDirection.Input, 0, OleDbType.VarWChar, 0); }
        public OleDbParameter CreateOleDbParameter(string paramName, object objValue) { return DatabaseHelper.NewParameter(paramName, objValue, ParameterDirection.Input, 0, OleDbType.VarWChar, 0); }
        public OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, object objValue) { return CreateOleDbParameter(paramName, paramType, ParameterDirection.Input, 0, 0, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, object objValue) { return CreateOleDbParameter(paramName, ToOleDbType(paramType), objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int size, object objValue) { return CreateOleDbParameter(paramName, paramType, ParameterDirection.Input, size, 0, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int size, object objValue) { return CreateOleDbParameter(paramName, ToOleDbType(paramType), size, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, int paramLength, int paramScale, object objValue) { return CreateOleDbParameter(paramName, paramType, ParameterDirection.Input, paramLength, paramScale, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, int paramLength, int paramScale, object objValue) { return CreateOleDbParameter(paramName, ToOleDbType(paramType), paramLength, paramScale, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, object objValue) { return CreateOleDbParameter(paramName, dbType, domainType, ParameterDirection.Input, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, DatabaseTypeEnum dbType, DzDomainType domainType, ParameterDirection paramDirection, object objValue) { return CreateOleDbParameter(paramName, OleDbType.VarWChar, paramDirection, 0, 0, objValue); }
        public OleDbParameter CreateOleDbParameter(string paramName, DzDataType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue) { return CreateOleDbParameter(paramName, ToOleDbType(paramType), paramDirection, paramLength, paramScale, objValue); }

        public OleDbParameter CreateOleDbParameter(string paramName, OleDbType paramType, ParameterDirection paramDirection, int paramLength, int paramScale, object objValue)
        {
            return DatabaseHelper.NewParameter(paramName, objValue, paramDirection, paramLength, paramType, (byte)paramScale);
        }

        private static OleDbType ToOleDbType(DzDataType type)
        {
            switch (type)
            {
                case DzDataType.Int: return OleDbType.Integer;
                case DzDataType.Decimal: return OleDbType.Decimal;
                case DzDataType.DateTime: return OleDbType.Date;
                case DzDataType.Char: return OleDbType.Char;
                default: return OleDbType.VarWChar;
            }
        }
        #endregion

        public void Dispose()
        {
        }
    }
}
