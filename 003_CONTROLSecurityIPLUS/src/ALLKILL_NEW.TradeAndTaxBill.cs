using System;
using System.Data;
using Melralia.Fuzzy.Data.OleDb;
using Melralia.Interface.Business;
using Melralia.Interface.Business.DB;
using Melralia.Interface.Data;

namespace CONTROL.SecurityIPLUS
{
    /// <summary>
    /// The conversions ALLKILL.FTB_TRADE, FTA_TAXBILLEXL and FTW_SMRIGHT hand on to: select the
    /// plain rows, encrypt them in memory and write each row back, with its key, in one
    /// transaction per table.
    /// </summary>
    public partial class ALLKILL_NEW
    {
        /// <summary>Encrypts the trade partners' resident numbers (FTB_TRADE.NO_SOCIAL), keyed by CD_TRADE.</summary>
        public static void FTB_TRADE(IWorkspaceContext wcc)
        {
            EncodeTable(wcc, DatabaseTypeEnum.ORACLE,
                "SELECT CD_TRADE, NO_SOCIAL FROM FTB_TRADE WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0};",
                new object[0], "NO_SOCIAL", true,
                "UPDATE FTB_TRADE SET NO_SOCIAL = {1} WHERE CD_TRADE = {0};");
        }

        /// <summary>
        /// Encrypts the business numbers received with the tax bills (FTA_TAXBILLEXL.NO_BIZ) whose
        /// date column Col lies between FromYMD and ToYMD.
        /// </summary>
        public static void FTA_TAXBILLEXL(IWorkspaceContext wcc, string FromYMD, string ToYMD, string Col)
        {
            EncodeTable(wcc, DatabaseTypeEnum.MSSQL,
                "SELECT NO_ISS, CD_COM, PRD_ACCOUNTS, NO_BIZ FROM FTA_TAXBILLEXL WHERE " + Col + " BETWEEN {1} AND {2} AND LENGTH(NO_BIZ) > 0 AND NO_BIZ NOT LIKE {0};",
                new object[] { FromYMD, ToYMD }, "NO_BIZ", false,
                "UPDATE FTA_TAXBILLEXL SET NO_BIZ = {3} WHERE NO_ISS = {0} AND CD_COM = {1} AND PRD_ACCOUNTS = {2};");
        }

        /// <summary>Encrypts the resident numbers of the insurance acquisition reports and their family rows.</summary>
        public static void FTW_SMRIGHT(IWorkspaceContext wcc)
        {
            EncodeTable(wcc, DatabaseTypeEnum.DB2,
                "SELECT YM_INSA, CD_SMWORKPLC, YM_REPORT, CD_EMP, NO_SOCIAL FROM FTW_SMRIGHTACQ WHERE LENGTH(NO_SOCIAL) >= 13 AND NO_SOCIAL NOT LIKE {0};",
                new object[0], "NO_SOCIAL", true,
                "UPDATE FTW_SMRIGHTACQ SET NO_SOCIAL = {4} WHERE YM_INSA = {0} AND CD_SMWORKPLC = {1} AND YM_REPORT = {2} AND CD_EMP = {3};");
            EncodeTable(wcc, DatabaseTypeEnum.DB2,
                "SELECT KEY_HIFAM, YM_INSA, CD_SMWORKPLC, CD_EMP, DT_REPORT, NO_FAMSOCIAL FROM FTW_SMRIGHTACQ_HIFAM WHERE LENGTH(NO_FAMSOCIAL) >= 13 AND NO_FAMSOCIAL NOT LIKE {0};",
                new object[0], "NO_FAMSOCIAL", true,
                "UPDATE FTW_SMRIGHTACQ_HIFAM SET NO_FAMSOCIAL = {5} WHERE KEY_HIFAM = {0} AND YM_INSA = {1} AND CD_SMWORKPLC = {2} AND CD_EMP = {3} AND DT_REPORT = {4};");
        }

        private static void EncodeTable(IWorkspaceContext wcc, DatabaseTypeEnum dbType, string select, object[] values, string column, bool social, string update)
        {
            object[] args = new object[values.Length + 1];
            args[0] = "%" + Melralia.Security.Cryptography.iPlus.V3.CryptProvider.Header + "%";
            values.CopyTo(args, 1);

            IWorkspaceContext wcc1 = wcc.Clone();
            wcc1.Connection.DBType = dbType;
            IDataResult result = DatabaseHelper.ExecuteSelectCommand(wcc1.Connection, select, args);
            if (result == null || result.ResultDataSet == null || result.ResultDataSet.Tables.Count != 1)
                return;

            DataTable dt = result.ResultDataSet.Tables[0];
            try
            {
                if (dt.Rows.Count == 0)
                    return;
                if (social)
                    Security._EncoderSOCIAL(ref dt, column);
                else
                    Security._EncoderString(ref dt, column, 0);
                try
                {
                    DatabaseHelper.BeginTransaction(wcc1.Connection);
                    foreach (DataRow dr in dt.Rows)
                        DatabaseHelper.ExecuteNonQueryCommand(wcc1.Connection, update, dr.ItemArray);
                    DatabaseHelper.Commit(wcc1.Connection);
                }
                catch (Exception)
                {
                    DatabaseHelper.Rollback(wcc1.Connection);
                }
            }
            catch (Exception ex)
            {
                Melralia.Fuzzy.Windows.UI.Forms.SydaZaMessageBox.Show(ex.Message);
            }
        }
    }
}
