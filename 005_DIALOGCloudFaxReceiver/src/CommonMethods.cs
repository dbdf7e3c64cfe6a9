/*
 * Holds static state shared across the process (a test-mode flag, a workspace context and a
 * business item), which InstanceFactory sets when it builds the receiver dialog. It also has small
 * helpers that clean up phone-number strings and turn database values into strings. Create최근송신정보파일
 * writes an empty, schema-only XML table to the path given by 최근송수신자정보파일.
 */
using DIALOG.CloudFaxReceiver.BatchFax;
using Melralia.Interface.Business;
using System;
using System.Data;
using System.IO;

namespace DIALOG.CloudFaxReceiver
{
    public class CommonMethods
    {
        /// <summary>
        /// Static, so one value is shared by every caller in the process; InstanceFactory sets it
        /// to true under the test host.
        /// </summary>
        static bool isTestMode = false;
        /// <summary>
        /// Replaced by InstanceFactory each time a ReceriverDalog is created.
        /// </summary>
        static IWorkspaceContext workspaceContext;
        static IBusinessItem businessItem;

        public static bool IsTestMode
        {
            get { return isTestMode; }
            set { isTestMode = value; }            
        }
       
        public static IWorkspaceContext WorkspaceContext
        {
            get { return workspaceContext; }
            set { workspaceContext = value; }
        }
        public static IBusinessItem BusinessItem
        {
            get { return businessItem; }
            set { businessItem = value; }
        }
        /// <summary>
        /// Drops one leading dash: "-0212" gives "0212", "--5" gives "-5", and exactly "--" gives
        /// an empty string. Null or empty input is returned unchanged.
        /// </summary>
        public static string GetCorrectNumber(string number)
        {
            if (string.IsNullOrEmpty(number)) return number;

            else if (number.ToString() == "--") return string.Empty;

            else if (number[0] == '-') return number.Substring(1, number.Length - 1);

            else return number;
        }

        public static string GetString(object v)
        {
            // Treats both null and DBNull as missing, so database cells read through here never
            // produce null.
            if (v == null || v == DBNull.Value) return string.Empty;

            else return v.ToString();
        }

        public static void Create최근송신정보파일()
        {
            // The table is named with the current timestamp, and it has no rows; only the column
            // layout is saved.
            DataTable dt = new DataTable(DateTime.Now.ToString("yyyyMMddHHmmss"));
            dt.Columns.Add("CD_COM", typeof(string));
            dt.Columns.Add("NM_KRCOM", typeof(string));
            dt.Columns.Add("COMP", typeof(string));

            dt.Columns.Add("CODE", typeof(string));
            dt.Columns.Add("NAME", typeof(string));
            dt.Columns.Add("TEL1", typeof(string));
            dt.Columns.Add("TEL2", typeof(string));
            dt.Columns.Add("TEL3", typeof(string));
            dt.Columns.Add("CEL1", typeof(string));
            dt.Columns.Add("CEL2", typeof(string));
            dt.Columns.Add("CEL3", typeof(string));
            dt.Columns.Add("FAX1", typeof(string));
            dt.Columns.Add("FAX2", typeof(string));
            dt.Columns.Add("FAX3", typeof(string));

            dt.Columns.Add("RECENT", typeof(string));

            // WriteSchema stores the column types with the data, so the file can be read back with
            // the same string columns.
            dt.WriteXml(최근송수신자정보파일, XmlWriteMode.WriteSchema);
        }

        public static string 최근송수신자정보파일
        {
            get
            {
                // IsAppVirtual returns false, so the path resolves to
                // Config/SmartFaxRecentData.xml under the application base directory.
                if (IsAppVirtual)
                    return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "Isolation", "SmartFaxRecentData.xml");
                else
                    return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", "SmartFaxRecentData.xml");
            }
        }        
        public static bool IsAppVirtual
        {
            get
            {
                bool isVirtual = false;

                return isVirtual;
            }
        }


    }
}
