/*
 * Extension method that adds date-range and period keys to the caller's dictionary, runs the
 * shared GET helper and parses the JSON reply into a DataTable. The table gets upper-cased
 * columns, mapping of the four sum columns, the account code renamed to ACCODE and two string sort
 * keys per row. Null is returned when there is no reply or no rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Zalvinor.Quamevel.Rest.Extension.Base;
using Zalvinor.Quamevel.Helper;
namespace Zalvinor.Quamevel.Rest.Extension.Service
{
    public static partial class CORS_Service
    {
        private static string UrlPath = "/smarta/cors/";

        public static DataTable Get_원가명세서_과목별(this ICustomRestClientCORS restClient, string cno, string gisu, string ty_stc, string acc_start_date, string acc_end_date, Dictionary<string, object> Params)
        {
            string methodUrl = "/smarta/sacl0107/0/";
            // These Add calls change the caller's dictionary, and reusing one that already holds
            // these keys throws ArgumentException.
            Params.Add("acc_begin", acc_start_date);
            Params.Add("acc_end", acc_end_date);
            // Dates need at least six characters: "20240131" becomes "202401".
            Params.Add("dt_from", acc_start_date.Substring(0, 6));
            Params.Add("dt_to", acc_end_date.Substring(0, 6));

            Params.Add("ty_year", "0");
            Params.Add("ty_stc", ty_stc);
            Params.Add("gisu", gisu);

            string methodNam = System.Reflection.MethodBase.GetCurrentMethod().Name;

            string[] mSum = { "THIS_SUM", "BEFORE_SUM", "THIS_P", "BEFORE_P" };

            var result = ExtensionMethods_Common.GetCommon(methodNam, methodUrl, cno, Params, true, false, false, false, true);
            DataTable dt = null;

            if (result.resultData != null) {
                dt = result.resultData.ToString().ParseJsonToDataTable();
                if (dt != null && dt.Rows.Count > 0) {
                    // Columns are upper-cased first so that the later lookups such as CD_ACCTIT
                    // and TITLE_GUBUN match.
                    foreach (DataColumn col in dt.Columns) { col.ColumnName = col.ColumnName.ToUpper(); }
                    dt = ConvertMappingDataTable(cno, dt, mSum, "CD_ACCTIT", "TITLENAME", "{0}");
                    dt.Columns["CD_ACCTIT"].ColumnName = "ACCODE";
                    dt.Columns.Add("INDEX1", typeof(string));
                    dt.Columns.Add("INDEX2", typeof(string));

                    string[] titleParts = null;
                    foreach (DataRow row in dt.Rows) {
                        if (row["TITLE_GUBUN"].ToString() == "1") {
                            titleParts = row["TITLENAME"].ToString().Split('.');
                            // Only a name with exactly one dot is trimmed: "1. Materials" becomes
                            // "Materials".
                            if (titleParts != null && titleParts.Length == 2) {
                                row["TITLENAME"] = titleParts[1].Trim();
                            }
                        }
                        row["INDEX2"] = row["TITLE_GUBUN"].ToString() == "1" ? "0" : "1";
                        // With IDX 5 a title row gets "500" and other rows "501", so the title
                        // sorts first.
                        row["INDEX1"] = string.Format("{0}0{1}", row["IDX"], row["INDEX2"]);
                    }
                    result.resultData = dt;
                } else {
                    result.resultData = null;
                    dt = null;
                }
            }
            return dt;
        }
    }
}
