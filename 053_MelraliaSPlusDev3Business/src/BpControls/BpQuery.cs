using System.Collections.Generic;
using System.Data;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;

namespace Melralia.SPlus.Dev3.Business.BpControls
{
    /// <summary>
    /// The first and last code of a lookup (for the "처음"/"끝" ends of a code range): the row of
    /// the lowest or highest code in the lookup's table.
    /// </summary>
    public static class BpQuery
    {
        /// <summary>The query for the lowest (isMax false) or highest code, or null for lookups without a table.</summary>
        public static string GetMinMaxQuery(IWorkspaceContext context, BpCodeHelpID helpID, bool isMax, Dictionary<string, object> inputs)
        {
            string[] fields = BpControlUtil.GetHelpCodeNameFields(helpID);
            string table = helpID == BpCodeHelpID.FTB_TRADEII ? "FTB_TRADE" : BpControlUtil.GetHelpString(helpID);
            if (string.IsNullOrEmpty(fields[0]) || fields[1] == null || table.Contains("."))
                return null;

            string where = string.Empty;
            if (helpID == BpCodeHelpID.FTA_DEPTEMP_0 || helpID == BpCodeHelpID.FTA_DEPTEMP_1)
                where = " WHERE YN_EMP = " + (helpID == BpCodeHelpID.FTA_DEPTEMP_0 ? "0" : "1");
            return string.Format("SELECT {0}, {1} FROM {2} WHERE {0} = (SELECT {3}({0}) FROM {2}{4})",
                fields[0], fields[1], table, isMax ? "MAX" : "MIN", where);
        }

        /// <summary>Code, name and (for goods) asset type of the first row; empty strings when none.</summary>
        public static string[] GetMinMaxData(IWorkspaceContext context, DatabaseTypeEnum dbType, BpCodeHelpID helpID, string query)
        {
            string[] result = { string.Empty, string.Empty, string.Empty };
            IDataResult data = Query.ExecuteSelectCommand(context, dbType, query, new object[0]);
            if (data == null || data.ResultDataSet == null || data.ResultDataSet.Tables.Count == 0)
                return result;
            DataTable table = data.ResultDataSet.Tables[0];
            if (table.Rows.Count == 0)
                return result;
            for (int i = 0; i < result.Length && i < table.Columns.Count; i++)
                result[i] = Util.Str(table.Rows[0][i]);
            return result;
        }
    }
}
