using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;

namespace Melralia.Fuzzy.Data.OleDb
{
    /// <summary>
    /// userDefColumns(칼럼 이름 → 형식)를 받는 조회들: 결과 표의 그 칼럼들을 주어진 형식으로 바꿔 돌려준다.
    /// </summary>
    public partial class DzDirectCommand
    {
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(this.context, eType, cmd, null, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(this.context, eType, cmd, refProcedure, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(this.context, eType, commandText, values, null, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(this.context, eType, commandText, values, refProcedure, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(context, eType, cmd, null, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(context, eType, cmd, refProcedure, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(context, eType, commandText, values, null, userDefColumns)); }
        public IDataResult ExecuteSelectCommand(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Result(ExecuteQuery(context, eType, commandText, values, refProcedure, userDefColumns)); }

        public DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd, Dictionary<string, Type> userDefColumns) { return ExecuteQuery(this.context, eType, cmd, null, userDefColumns); }
        public DataSet ExecuteQuery(DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return ExecuteQuery(this.context, eType, cmd, refProcedure, userDefColumns); }
        public DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values, Dictionary<string, Type> userDefColumns) { return ExecuteQuery(this.context, eType, commandText, values, null, userDefColumns); }
        public DataSet ExecuteQuery(DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return ExecuteQuery(this.context, eType, commandText, values, refProcedure, userDefColumns); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, Dictionary<string, Type> userDefColumns) { return ExecuteQuery(context, eType, cmd, null, userDefColumns); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, OleDbCommand cmd, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Typed(DatabaseHelper.Query(context.Connection, eType, cmd, null, null), userDefColumns); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, Dictionary<string, Type> userDefColumns) { return ExecuteQuery(context, eType, commandText, values, null, userDefColumns); }
        public DataSet ExecuteQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[] values, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Typed(DatabaseHelper.Query(context.Connection, eType, null, commandText, values ?? new object[0]), userDefColumns); }

        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(this.context, eType, commandText, values), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(this.context, eType, commandText, values), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(this.context, eType, commandText, DatabaseHelper.Rows(dtValue)), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(this.context, eType, commandText, DatabaseHelper.Rows(dtValue)), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(context, eType, commandText, values), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, object[][] values, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(context, eType, commandText, values), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(context, eType, commandText, DatabaseHelper.Rows(dtValue)), userDefColumns); }
        public IDataResult[] ExecuteBatchQuery(IWorkspaceContext context, DatabaseTypeEnum eType, string commandText, DataTable dtValue, string[] refProcedure, Dictionary<string, Type> userDefColumns) { return Typed(BatchQuery(context, eType, commandText, DatabaseHelper.Rows(dtValue)), userDefColumns); }

        private static IDataResult Result(DataSet ds) { return new DataResultEx(ds); }

        private static IDataResult[] Typed(IDataResult[] results, Dictionary<string, Type> userDefColumns)
        {
            foreach (IDataResult result in results) Typed(result.ResultDataSet, userDefColumns);
            return results;
        }

        /// <summary>각 표에서 userDefColumns에 든 칼럼을 그 형식으로 바꾼다(값은 Convert.ChangeType, 빈 값은 DBNull).</summary>
        private static DataSet Typed(DataSet ds, Dictionary<string, Type> userDefColumns)
        {
            if (ds == null || userDefColumns == null) return ds;
            for (int t = 0; t < ds.Tables.Count; t++)
            {
                DataTable table = ds.Tables[t];
                DataTable typed = table.Clone();
                bool changed = false;
                foreach (KeyValuePair<string, Type> column in userDefColumns)
                {
                    if (!typed.Columns.Contains(column.Key) || typed.Columns[column.Key].DataType == column.Value) continue;
                    typed.Columns[column.Key].DataType = column.Value;
                    changed = true;
                }
                if (!changed) continue;
                foreach (DataRow row in table.Rows)
                {
                    DataRow copy = typed.NewRow();
                    foreach (DataColumn c in table.Columns)
                    {
                        object v = row[c.ColumnName];
                        Type type = typed.Columns[c.ColumnName].DataType;
                        copy[c.ColumnName] = v == DBNull.Value || (v is string && ((string)v).Length == 0 && type != typeof(string)) ? DBNull.Value : Convert.ChangeType(v, type);
                    }
                    typed.Rows.Add(copy);
                }
                DataTable[] tables = new DataTable[ds.Tables.Count];
                ds.Tables.CopyTo(tables, 0);
                tables[t] = typed;
                ds.Tables.Clear();
                ds.Tables.AddRange(tables);
            }
            return ds;
        }
    }
}
