/*
 * Checks whether a date is flagged as a holiday by querying one table through a cloned workspace
 * connection set to the SQL Server type. Any exception, including a query returning no rows,
 * yields false.
 */
namespace CONTROL.SecurityIPLUS
{
    using Melralia.Interface.Business;
    using Melralia.Interface.Business.DB;
    using Melralia.Interface.Data;
    using Melralia.Fuzzy.Data.OleDb;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;

    public class Holiday
    {
        private IContainer components;

        private void InitializeComponent()
        {
        }

        private Holiday()
        {
            this.InitializeComponent();
        }

        public static bool _공휴일여부(IWorkspaceContext wcc, string Chk_Date)
        {
            try
            {
                IWorkspaceContext ws = wcc.Clone();
                ws.Connection.DBType = DatabaseTypeEnum.SQLSERVER_MSSQL;

                IDbCommand cmd = DatabaseHelper.CreateOleDbCommand();
                cmd.CommandType = CommandType.Text;
                cmd.CommandText = "SELECT YN_HOLIDAY FROM FTSM_LUNARSOLAR WHERE DT_LUNAR = ?; ";

                IDbDataParameter param = cmd.CreateParameter();
                // A null date is sent as an empty string rather than as a null parameter value.
                param.Value = Chk_Date ?? string.Empty;
                cmd.Parameters.Add(param);

                IDataResult rw = DatabaseHelper.ExecuteSelectCommand(ws.Connection, cmd);

                // Only the first column of the first row counts; any value other than "0", such as
                // "1" or "Y", returns true.
                if (rw.ResultDataSet.Tables[0].Rows[0][0].ToString() == "0")
                    return false;
                else
                    return true;
            }
            catch
            {
                return false;
            }
        }
    }
}
