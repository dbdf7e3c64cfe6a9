/*
 * Turns XML data into batches of SQL INSERT statement text. Each GetXmlQuery overload loads the
 * XML, with its inline schema, into a DataSet from a file path or a stream. It then walks every
 * row of every table, gets one INSERT per row from MakeXmlQuery, and groups the statements into
 * strings of at most iMax lines. Every row targets the single table name passed in, whatever the
 * DataTable is called. The overload taking sDeleteColName also leaves the named columns out of
 * each statement.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Data;
using System.Globalization;

namespace Melralia.Framework.Windows.Shared.Common
{
    public static class XmlUtil
    {
        /// <summary>
        /// Buffered statements are added to the result each time the per-table row count reaches a
        /// multiple of iMax. With iMax 3 and a table of 7 rows, the list gains chunks of 3, 3 and 1
        /// statements. An iMax of zero makes the modulo throw DivideByZeroException on the first
        /// row. A DataSet with no tables or no rows yields an empty list.
        /// </summary>
        public static List<string> GetXmlQuery(string sFullFileName, string sTableName, int iMax)
        {
            StringBuilder sb = new StringBuilder();
            List<string> sbReturn = new List<string>();
            DataSet ds = new DataSet();

            //XML to DataSet
            ds.ReadXml(sFullFileName, XmlReadMode.ReadSchema);

            foreach (DataTable table in ds.Tables)
            {
                // The counter restarts for each table, and the builder is cleared after each
                // table, so a chunk never mixes rows from two tables.
                int iCount = 0;
                foreach (DataRow dr in table.Rows)
                {
                    // Passing an empty string for the excluded columns means every column is
                    // written.
                    sb.Append(MakeXmlQuery(sTableName, "", dr, table.Columns));
                    sb.AppendLine();

                    iCount++;
                    if (iCount % iMax == 0)
                    {
                        sbReturn.Add(sb.ToString());
                        sb.Remove(0, sb.Length);
                    }
                }
                // Adds the table's leftover partial chunk, if any. The builder is then cleared so
                // the next table starts with an empty buffer.
                if (sb.Length > 0)
                    sbReturn.Add(sb.ToString());
                sb.Remove(0, sb.Length);
            }

            return sbReturn;
        }

        /// <summary>
        /// Uses the same batching and single target table as the file-path overload, but reads the
        /// XML and schema from the given stream.
        /// </summary>
        public static List<string> GetXmlQuery(Stream stream, string sTableName, int iMax)
        {
            StringBuilder sb = new StringBuilder();
            List<string> sbReturn = new List<string>();
            DataSet ds = new DataSet();

            //XML to DataSet
            ds.ReadXml(stream, XmlReadMode.ReadSchema);

            foreach (DataTable table in ds.Tables)
            {
                int iCount = 0;
                foreach (DataRow dr in table.Rows)
                {
                    sb.Append(MakeXmlQuery(sTableName, "", dr, table.Columns));
                    sb.AppendLine();

                    iCount++;
                    if (iCount % iMax == 0)
                    {
                        sbReturn.Add(sb.ToString());
                        sb.Remove(0, sb.Length);
                    }
                }
                if (sb.Length > 0)
                    sbReturn.Add(sb.ToString());
                sb.Remove(0, sb.Length);
            }

            return sbReturn;
        }

        /// <summary>
        /// Works like the first overload, except that sDeleteColName is a comma-separated list of
        /// columns to omit. For example, "Id, Created" drops both columns once the spaces are
        /// trimmed. Names are compared with ordinal string equality, so they must match ColumnName
        /// exactly, including case.
        /// </summary>
        public static List<string> GetXmlQuery(string sFullFileName, string sTableName, string sDeleteColName, int iMax)
        {
            StringBuilder sb = new StringBuilder();
            List<string> sbReturn = new List<string>();
            DataSet ds = new DataSet();

            //XML to DataSet
            ds.ReadXml(sFullFileName, XmlReadMode.ReadSchema);

            foreach (DataTable table in ds.Tables)
            {
                int iCount = 0;
                foreach (DataRow dr in table.Rows)
                {
                    sb.Append(MakeXmlQuery(sTableName, sDeleteColName, dr, table.Columns));
                    sb.AppendLine();

                    iCount++;
                    if (iCount % iMax == 0)
                    {
                        sbReturn.Add(sb.ToString());
                        sb.Remove(0, sb.Length);
                    }
                }
                if (sb.Length > 0)
                    sbReturn.Add(sb.ToString());
                sb.Remove(0, sb.Length);
            }

            return sbReturn;
        }

        /// <summary>
        /// Builds one statement of the form INSERT INTO table (c1, c2) VALUES (v1, v2); by
        /// appending each kept column name and its value, each followed by ", ". It then cuts the
        /// last two characters from both lists. Names and values stay aligned because a skipped
        /// column is skipped in both builders at once.
        /// </summary>
        private static string MakeXmlQuery(string table, string sDelColName, DataRow dr, DataColumnCollection dataColums)
        {
            StringBuilder sbCol = new StringBuilder();
            StringBuilder sbVal = new StringBuilder();
            sbCol.Append("INSERT INTO ");
            sbCol.Append(table);
            sbCol.Append(" (");

            string[] sDelColNames = null;
            // A null or empty value means nothing is excluded. sDelColNames stays null, and the
            // per-column exclusion check is bypassed.
            if (sDelColName != null && sDelColName != "")
            {
                sDelColNames = sDelColName.Split(',');
                for (int i = 0; i < sDelColNames.Length; i++)
                {
                    sDelColNames[i] = sDelColNames[i].Trim();
                }
            }

            bool bIsDeleteCol = false;

            for (int i = 0; i < dr.ItemArray.Length; i++)
            {
                if (sDelColNames != null)
                {
                    // Reset for each column so that one excluded column does not carry over to the
                    // next.
                    bIsDeleteCol = false;
                    foreach (string sDelColTemp in sDelColNames)
                    {
                        if (dataColums[i].ColumnName == sDelColTemp)
                        {
                            bIsDeleteCol = true;
                            break;
                        }
                    }

                    if (bIsDeleteCol)
                        continue;
                }

                sbCol.Append(dataColums[i].ColumnName);
                sbCol.Append(", ");

                // Strings are wrapped in single quotes with any embedded quote doubled, so it's
                // becomes 'it''s'.
                if (dr.ItemArray[i].GetType().Name == "String") 	//String Type > ' Type
                {
                    string sVal = dr.ItemArray[i].ToString().Replace("'", "''"); //convert text delimiter
                    sbVal.Append("'" + sVal + "'");
                }
                else if (dr.ItemArray[i].GetType().Name == "DBNull")
                {
                    // A DBNull value is written as the bare SQL keyword null, without quotes.
                    sbVal.Append("null");
                }
                else
                {
                    // DateTime values are quoted in a fixed invariant-culture year-month-day
                    // hour:minute:second.millisecond format. All other values use Convert.ToString
                    // with the invariant culture, so a decimal always uses a period and a boolean
                    // becomes True or False.
                    if (dr.ItemArray[i] is DateTime)
                        sbVal.Append("'" + ((DateTime)dr.ItemArray[i]).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + "'");
                    else
                        sbVal.Append(Convert.ToString(dr.ItemArray[i], CultureInfo.InvariantCulture));
                }
                sbVal.Append(", ");
            }

            // Removes the trailing ", " that the loop leaves after the last column name; the next
            // line does the same for the value list.
            string sCol = sbCol.ToString().Substring(0, sbCol.Length - 2); //Remove End separater(", ")
            string sVal2 = sbVal.ToString().Substring(0, sbVal.Length - 2);

            StringBuilder sb = new StringBuilder();
            sb.Append(sCol);
            sb.Append(") VALUES (");
            sb.Append(sVal2);
            sb.Append(");");

            return sb.ToString();
        }
    }
}
