/*
 * Splits a batch of request rows into four groups, runs one SendDataMUX_Thread worker per
 * non-empty group, and merges their DataTable results back into one array indexed like the input
 * rows. Each row is flattened into a pipe-delimited string with escaping, kept in a static list
 * for its group, and later split back into a 20-column string array for the worker. While the
 * workers run, a progress form sits in the screen corner and the calling thread pumps Windows
 * messages until four completion flags are all true. The results from each worker are then copied
 * into the shared static tempTable and returned.
 */
using System;
using System.Data;
using System.Windows.Forms;


namespace Melralia.BravoVex.Scraping
{
    public partial class SendDataCLS
    {
        /// <summary>
        /// Param is read as one request per row, and each row needs at least 19 columns (0 to 18).
        /// Rows are routed by the code that MultiFlag returns for column 2. The result has one slot
        /// per Param row. A slot stays null if no worker filled it, including rows whose code
        /// matched none of the four groups.
        /// </summary>
        public System.Data.DataTable[] SendRetrieveDataMux(object[,] Param)
        {
            string strTemp1 = string.Empty;
            string strTemp2 = string.Empty;
            string strTemp3 = string.Empty;
            string strTemp4 = string.Empty;

            this.InitServiceParam();
            ServiceFactory.RemoveAllService();
            
            // Index i here is the Param row index, the same index space used by every worker's
            // rtnTable and by the merge step below.
            tempTable = new DataTable[Param.GetUpperBound(0) + 1];

            for (int i = 0; i <= Param.GetUpperBound(0); i++)
            {
                // string.Concat turns a null cell into an empty string before MultiFlag sees it.
                // MultiFlag is called once per branch tested, so a row can cause up to four calls.
                if (CB코드.MultiFlag(string.Concat(Param[i, 2])) == "INI60")
                {
                    for (int j = 0; j <= 18; j++)
                    {
                        if (j == 0)
                        {
                            // Column 0 is converted without a null check, so it must be non-null.
                            // Null cells in columns 1 to 18 become empty text, because EscapeField
                            // returns null and concatenation treats null as empty.
                            strTemp1 = EscapeField(Param[i, j].ToString());
                        }
                        else
                        {
                            strTemp1 = strTemp1 + "|" + EscapeField(Param[i, j]?.ToString());
                        }
                    }
                    // The row's position in Param is appended as a 20th field, so every serialized
                    // item carries the index it came from.
                    strTemp1 = strTemp1 + "|" + i.ToString();
                    list_MUX_INI6.Add(strTemp1);
                }
                else if (CB코드.MultiFlag(string.Concat(Param[i, 2])) == "INI70")
                {
                    for (int j = 0; j <= 18; j++)
                    {
                        if (j == 0)
                        {
                            strTemp2 = EscapeField(Param[i, j].ToString());
                        }
                        else
                        {
                            strTemp2 = strTemp2 + "|" + EscapeField(Param[i, j]?.ToString());
                        }
                    }
                    strTemp2 = strTemp2 + "|" + i.ToString();
                    list_MUX_INI7.Add(strTemp2);
                }
                else if (CB코드.MultiFlag(string.Concat(Param[i, 2])) == "XEC")
                {
                    for (int j = 0; j <= 18; j++)
                    {
                        if (j == 0)
                        {
                            strTemp3 = EscapeField(Param[i, j].ToString());
                        }
                        else
                        {
                            strTemp3 = strTemp3 + "|" + EscapeField(Param[i, j]?.ToString());
                        }
                    }
                    strTemp3 = strTemp3 + "|" + i.ToString();
                    list_MUX_XEC.Add(strTemp3);
                }
                else if (CB코드.MultiFlag(string.Concat(Param[i, 2])) == "ETC")
                {
                    for (int j = 0; j <= 18; j++)
                    {
                        if (j == 0)
                        {
                            strTemp4 = EscapeField(Param[i, j].ToString());
                        }
                        else
                        {
                            strTemp4 = strTemp4 + "|" + EscapeField(Param[i, j]?.ToString());
                        }
                    }
                    strTemp4 = strTemp4 + "|" + i.ToString();
                    list_MUX_ETC.Add(strTemp4);
                }
            }

            // Puts the progress form flush with the bottom-right corner of the primary working
            // area. For example, with a 1040-pixel-high working area and a 200-pixel form, Top
            // becomes 839.
            System.Drawing.Rectangle desktop = Screen.PrimaryScreen.WorkingArea;
            int screenWidth = desktop.Width;
            int screenHeight = desktop.Height;
            this.frmProg.Top = screenHeight - this.frmProg.Height - 1;
            this.frmProg.Left = screenWidth - this.frmProg.Width - 1;

            // All four panels start in the no-data state. Panels for groups that have rows are
            // left for their workers, which receive frmProg.
            this.frmProg.picINI7.Image = this.frmProg.imgLst.Images["NoData.png"];
            this.frmProg.picINI6.Image = this.frmProg.imgLst.Images["NoData.png"];
            this.frmProg.picXEC.Image = this.frmProg.imgLst.Images["NoData.png"];
            this.frmProg.picETC.Image = this.frmProg.imgLst.Images["NoData.png"];
            this.frmProg.lbl_INI7.Text = "조회할 데이터가 없습니다.";
            this.frmProg.lbl_INI6.Text = "조회할 데이터가 없습니다.";
            this.frmProg.lbl_XEC.Text = "조회할 데이터가 없습니다.";
            this.frmProg.lbl_ETC.Text = "조회할 데이터가 없습니다.";

            // Show is non-modal, so execution continues straight on to starting the workers.
            this.frmProg.TopMost = true;
            this.frmProg.BackgroundImage = Melralia.BravoVex.Scraping.Interface.Properties.Resources.MUX;
            this.frmProg.Show();

            object[,] varBinary;

            string[] strTemp;
            int row;

            

            // Groups are started in the order ETC, INI60, INI70, XEC. An empty group starts no
            // worker and instead has its done flag set at once.
            if (list_MUX_ETC.Count > 0)
            {
                // Twenty columns hold the 19 copied fields plus the appended row index. Escaping
                // guarantees that SplitFields yields exactly 20 fields per item.
                varBinary = new string[list_MUX_ETC.Count, 20];
                strTemp = null;
                row = 0;

                foreach (string item in list_MUX_ETC)
                {
                    strTemp = SplitFields(item);
                    for (int j = 0; j < 20; j++)
                    {
                        varBinary[row, j] = strTemp[j];
                    }
                    row++;
                }

                // Each worker gets its group's rows, the group code and the progress form. Its
                // handlers are attached before Start is called.
                this.thread_MUX_ETC = new SendDataMUX_Thread(varBinary, "ETC", this.frmProg);
                // The result array is sized to the full Param row count, not the group's row
                // count, so a result can sit at its original row index.
                this.thread_MUX_ETC.rtnTable = new DataTable[Param.GetUpperBound(0) + 1];
                this.thread_MUX_ETC.RetrieveRtn_Event += new SendDataMUX_Thread.RetrieveRtn_event(this.thread_MUX_ETC_RetrieveRtn_Event);
                this.thread_MUX_ETC.RetrieveEnd_Event += new SendDataMUX_Thread.RetrieveEnd_event(this.thread_MUX_ETC_RetrieveEnd_Event);
                this.thread_MUX_ETC.Start();
            }
            else
            {
                // Nothing to wait for in this group. Without this flag the wait loop below could
                // not exit.
                bETC = true;
            }

            if (list_MUX_INI6.Count > 0)
            {
                varBinary = new string[list_MUX_INI6.Count, 20];
                strTemp = null;
                row = 0;

                foreach (string item in list_MUX_INI6)
                {
                    strTemp = SplitFields(item);
                    for (int j = 0; j < 20; j++)
                    {
                        varBinary[row, j] = strTemp[j];
                    }
                    row++;
                }

                this.thread_MUX_INI6 = new SendDataMUX_Thread(varBinary, "INI60", this.frmProg);
                this.thread_MUX_INI6.rtnTable = new DataTable[Param.GetUpperBound(0) + 1];
                this.thread_MUX_INI6.RetrieveRtn_Event += new SendDataMUX_Thread.RetrieveRtn_event(this.thread_MUX_INI6_RetrieveRtn_Event);
                this.thread_MUX_INI6.RetrieveEnd_Event += new SendDataMUX_Thread.RetrieveEnd_event(this.thread_MUX_INI6_RetrieveEnd_Event);
                this.thread_MUX_INI6.Start();
            }
            else
            {
                bINI6 = true;
            }

            if (list_MUX_INI7.Count > 0)
            {
                varBinary = new string[list_MUX_INI7.Count, 20];
                strTemp = null;
                row = 0;

                foreach (string item in list_MUX_INI7)
                {
                    strTemp = SplitFields(item);
                    for (int j = 0; j < 20; j++)
                    {
                        varBinary[row, j] = strTemp[j];
                    }
                    row++;
                }

                this.thread_MUX_INI7 = new SendDataMUX_Thread(varBinary, "INI70", this.frmProg);
                this.thread_MUX_INI7.rtnTable = new DataTable[Param.GetUpperBound(0) + 1];
                this.thread_MUX_INI7.RetrieveRtn_Event += new SendDataMUX_Thread.RetrieveRtn_event(this.thread_MUX_INI7_RetrieveRtn_Event);
                this.thread_MUX_INI7.RetrieveEnd_Event += new SendDataMUX_Thread.RetrieveEnd_event(this.thread_MUX_INI7_RetrieveEnd_Event);
                this.thread_MUX_INI7.Start();
            }
            else
            {
                bINI7 = true;
            }

            if (list_MUX_XEC.Count > 0)
            {
                varBinary = new string[list_MUX_XEC.Count, 20];
                strTemp = null;
                row = 0;

                foreach (string item in list_MUX_XEC)
                {
                    strTemp = SplitFields(item);
                    for (int j = 0; j < 20; j++)
                    {
                        varBinary[row, j] = strTemp[j];
                    }
                    row++;
                }

                this.thread_MUX_XEC = new SendDataMUX_Thread(varBinary, "XEC", this.frmProg);
                this.thread_MUX_XEC.rtnTable = new DataTable[Param.GetUpperBound(0) + 1];
                this.thread_MUX_XEC.RetrieveRtn_Event += new SendDataMUX_Thread.RetrieveRtn_event(this.thread_MUX_XEC_RetrieveRtn_Event);
                this.thread_MUX_XEC.RetrieveEnd_Event += new SendDataMUX_Thread.RetrieveEnd_event(this.thread_MUX_XEC_RetrieveEnd_Event);
                this.thread_MUX_XEC.Start();
                
            }
            else
            {
                bXEC = true;
            }

            // This is a busy wait on the calling thread. DoEvents keeps the form and pending
            // messages processed. The loop exits only when all four flags are true. This method
            // sets them only for empty groups, so flags for started groups must be set elsewhere.
            do
            {
                System.Windows.Forms.Application.DoEvents();
            } while (bINI6 == false || bINI7 == false || bXEC == false || bETC == false);

            // The merge runs in the order INI60, INI70, XEC, ETC. Only non-null entries are
            // copied, so if two workers returned a table for the same index, the later group's
            // table wins.
            if (list_MUX_INI6.Count > 0)
            {
                for (int i = 0; i <= thread_MUX_INI6.rtnTable.GetUpperBound(0); i++)
                {
                    if (thread_MUX_INI6.rtnTable[i] != null)
                    {
                        tempTable[i] = thread_MUX_INI6.rtnTable[i];
                    }
                }

                // Drops the worker reference once its tables have been copied out.
                thread_MUX_INI6 = null;
            }

            if (list_MUX_INI7.Count > 0)
            {
                for (int i = 0; i <= thread_MUX_INI7.rtnTable.GetUpperBound(0); i++)
                {
                    if (thread_MUX_INI7.rtnTable[i] != null)
                    {
                        tempTable[i] = thread_MUX_INI7.rtnTable[i];
                    }
                }
                thread_MUX_INI7 = null;
            }

            if (list_MUX_XEC.Count > 0)
            {
                for (int i = 0; i <= thread_MUX_XEC.rtnTable.GetUpperBound(0); i++)
                {
                    if (thread_MUX_XEC.rtnTable[i] != null)
                    {
                        tempTable[i] = thread_MUX_XEC.rtnTable[i];
                    }
                }
                thread_MUX_XEC = null;
            }

            if (list_MUX_ETC.Count > 0)
            {
                for (int i = 0; i <= thread_MUX_ETC.rtnTable.GetUpperBound(0); i++)
                {
                    if (thread_MUX_ETC.rtnTable[i] != null)
                    {
                        tempTable[i] = thread_MUX_ETC.rtnTable[i];
                    }
                }
                thread_MUX_ETC = null;
            }

            // The form is closed only after every group has finished and been merged.
            this.frmProg.Close();

            return tempTable;

            
        }


        /// <summary>
        /// These four lists and tempTable are static, so they are shared by every SendDataCLS
        /// instance and every call.
        /// </summary>
        private static System.Collections.Generic.List<string> list_MUX_INI6 = new System.Collections.Generic.List<string>();
        private static System.Collections.Generic.List<string> list_MUX_INI7 = new System.Collections.Generic.List<string>();
        private static System.Collections.Generic.List<string> list_MUX_XEC = new System.Collections.Generic.List<string>();
        private static System.Collections.Generic.List<string> list_MUX_ETC = new System.Collections.Generic.List<string>();

        /// <summary>
        /// This is the array returned by SendRetrieveDataMux. Being static, it is replaced on each
        /// call.
        /// </summary>
        private static DataTable[] tempTable = null;

        /// <summary>
        /// Backslashes are doubled before pipes are escaped. The other order would double the
        /// backslash just added in front of each pipe. For example, a|b\c becomes a\|b\\c. Null
        /// input returns null.
        /// </summary>
        private static string EscapeField(string value)
        {
            return value?.Replace("\\", "\\\\").Replace("|", "\\|");
        }

        /// <summary>
        /// Reverses EscapeField joined with pipes. A backslash takes the next character literally,
        /// and an unescaped pipe ends a field. Tracing a\|b\\c gives the single field a|b\c.
        /// </summary>
        private static string[] SplitFields(string item)
        {
            var fields = new System.Collections.Generic.List<string>();
            var sb = new System.Text.StringBuilder();
            for (int k = 0; k < item.Length; k++)
            {
                // A backslash as the last character has nothing to escape, so it falls through and
                // is kept as an ordinary character.
                if (item[k] == '\\' && k + 1 < item.Length)
                {
                    sb.Append(item[++k]);
                }
                else if (item[k] == '|')
                {
                    fields.Add(sb.ToString());
                    sb.Clear();
                }
                else
                {
                    sb.Append(item[k]);
                }
            }
            // The last field has no closing pipe, so it is added after the loop. A string with n
            // unescaped pipes therefore yields n+1 fields, and an empty string yields one empty
            // field.
            fields.Add(sb.ToString());
            return fields.ToArray();
        }

        /// <summary>
        /// A value type made only of public string fields. Each field is null until assigned.
        /// </summary>
        public struct pData
        {
            public string CB구분;
            public string 서비스구분;
            public string CB코드;
            public string 조회구분;
            public string 인증서구분;
            public string LogIn아이디;
            public string LogIn패스워드;
            public string 인증서명;
            public string 인증서비밀번호;
            public string USB_PIN_번호;
            public string 거래구분;
            public string CB번호;
            public string 조회시작날짜;
            public string 조회종료날짜;
            public string CB비밀번호;
            public string 주민사업자번호;
            public string 조회Flag1;
            public string 조회Flag2;
            public string 조회Flag3;
            public string ServiceName;
            public string strRetDate;
            public string strRetTime;
        }
    }


}
