/*
 * Renumbers one submitter's fixed-width records and flattens them into a single output list, with
 * every offset counted in SmartAGlobal.ANSI bytes. The constructor stores the layout table and
 * record set, then picks one pass by form code. That pass walks every line of every inner list in
 * order. Field positions come from dt_L_info, keyed by the line's own first three bytes plus a
 * field number. Most passes write a running number into field 4 of each line whose field 1 is "B"
 * and copy other lines as they are. The result is read through GET_FINAL_DATA once construction
 * returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace Melralia.SOLNONEX.SmartA.FWER0103
{
    class FWER0103_UNITY_EACH_제출자
    {
        /// <summary>
        /// Only form "80" uses this: its ToString() text is written into field 9 of each "B" line.
        /// </summary>
        private decimal decimal제출대상기간;
        /// <summary>
        /// Layout rows: for field NUM_NO of the record kind keyed by CD_FORM and FG_RPT, ST is the
        /// byte start, ED the byte length and DC_TYPE the padding type.
        /// </summary>
        private DataTable dt_L_info;

        /// <summary>
        /// Returns the output list itself, so a caller that changes it changes this object's
        /// result.
        /// </summary>
        public List<string> GET_FINAL_DATA { get { return this.list_Final_Destination; } }

        /// <summary>
        /// The constructor points both of these fields at the same caller list, so these initial
        /// empty lists are replaced.
        /// </summary>
        List<List<string>> list_File_4_fusion_A = new List<List<string>>();
        List<List<string>> list_File_4_fusion_BCDE = new List<List<string>>();
        List<string> list_Final_Destination = new List<string>();
        public string str작업년도 = string.Empty;
        /// <summary>
        /// All work happens here, so the output is complete when construction returns. A form code
        /// that matches no case leaves it empty. The passes only read the record set and never
        /// change it.
        /// </summary>
        public FWER0103_UNITY_EACH_제출자(string cd_form, DataTable _dt_L_info, List<List<string>> _record_set, decimal 제출대상기간코드)
        {
            this.decimal제출대상기간 = 제출대상기간코드;
            this.dt_L_info = _dt_L_info;
            this.list_File_4_fusion_BCDE = _record_set;
            this.list_File_4_fusion_A = _record_set;

            switch (cd_form)
            {
                case "20":
                    MY_Process_Unity_20();
                    break;

                case "22":
                    MY_Process_Unity_22();
                    break;

                case "25":
                    MY_Process_Unity_25();
                    break;

                case "24":
                    MY_Process_Unity_24();
                    break;

                case "80":
                    MY_Process_Unity_80();
                    break;

                case "23":
                    MY_Process_Unity_23();
                    break;

                case "40":
                    MY_Process_Unity_40();
                    break;

                case "50":
                    MY_Process_Unity_50();
                    break;

                case "26":
                    MY_Process_Unity_26();
                    break;

                case "27":
                    MY_Process_Unity_27();
                    break;
            }


        }

        private void MY_Process_Unity_20()
        {

            int count = 0;
            List<string> lst = null;
            string str_Original = string.Empty;

            string str_Changed = null;

            for (int i = 0; i < this.list_File_4_fusion_BCDE.Count; i++)
            {
                lst = this.list_File_4_fusion_BCDE[i];

                for (int j = 0; j < lst.Count; j++)
                {
                    str_Original = lst[j];
                    str_Changed = null;



                    // A line with no layout row reads field 1 as "", so it never matches and
                    // passes through unchanged.
                    if (MY_Get_At_There_String(1, str_Original) == "B")
                    {
                        count++;
                        str_Changed = MY_Auto_replace(4, str_Original, count.ToString());


                        list_Final_Destination.Add(str_Changed);
                    }
                    else
                    {


                        list_Final_Destination.Add(str_Original);
                    }

                }

            }

        }

        /// <summary>
        /// Same pass as form "20": renumbers field 4 of "B" lines and copies the rest.
        /// </summary>
        private void MY_Process_Unity_22()
        {
            int count = 0;

            foreach (List<string> lst in this.list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst)
                {

                    string strReviced = null;

                    if (MY_Get_At_There_String(1, strLine) == "B")
                    {
                        count++;
                        strReviced = MY_Auto_replace(4, strLine, count.ToString());


                        list_Final_Destination.Add(strReviced);

                    }
                    else
                    {

                        list_Final_Destination.Add(strLine);
                    }

                }
            }


        }

        /// <summary>
        /// Same pass as form "20": renumbers field 4 of "B" lines and copies the rest.
        /// </summary>
        private void MY_Process_Unity_25()
        {
            int count = 0;

            foreach (List<string> lst in this.list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst)
                {

                    string strReviced = null;

                    if (MY_Get_At_There_String(1, strLine) == "B")
                    {
                        count++;
                        strReviced = MY_Auto_replace(4, strLine, count.ToString());


                        list_Final_Destination.Add(strReviced);

                    }
                    else
                    {


                        list_Final_Destination.Add(strLine);
                    }

                }
            }
        }

        /// <summary>
        /// Same renumbering as form "20". It also counts the "B" lines it numbered so the total can
        /// be logged.
        /// </summary>
        private void MY_Process_Unity_24()
        {

            int count = 0;
            int int_b = 0;
            int int_c = 0;
            int int_e = 0;
            int int_d = 0;

            foreach (List<string> lst in this.list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst)
                {

                    string strReviced = null;

                    if (MY_Get_At_There_String(1, strLine) == "B")
                    {
                        count++;
                        strReviced = MY_Auto_replace(4, strLine, count.ToString());


                        list_Final_Destination.Add(strReviced);
                        int_b++;

                    }
                    else
                    {


                        list_Final_Destination.Add(strLine);
                    }

                }
            }


            Logger.Debug("B count = " + int_b.ToString() + " C count = " + int_c.ToString() + " D count = " + int_d.ToString() + " E count = " + int_e.ToString());
        }

        /// <summary>
        /// Like form "20", except each "B" line also gets the submission period code written into
        /// field 9 after field 4 is set. Both splices use the layout of that line's own record
        /// kind.
        /// </summary>
        private void MY_Process_Unity_80()
        {

            int count = 0;

            string str_Changed = null;


            foreach (List<string> lst2 in list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst2)
                {
                    str_Changed = null;


                    if (MY_Get_At_There_String(1, strLine) == "B")
                    {
                        count++;
                        str_Changed = MY_Auto_replace(4, strLine, count.ToString());


                        decimal dec_제출대상기간코드 = this.decimal제출대상기간;

                        // Works on the already changed line. Splicing keeps every byte outside
                        // field 9 in place, so the new field 4 survives unless the layout makes
                        // the two fields overlap.
                        str_Changed = MY_Auto_replace(9, str_Changed, dec_제출대상기간코드.ToString());


                        list_Final_Destination.Add(str_Changed);
                    }
                    else
                    {


                        list_Final_Destination.Add(strLine);
                    }

                }
            }

        }

        /// <summary>
        /// Same renumbering as form "20", and it also logs how many lines were numbered and how
        /// many passed through.
        /// </summary>
        private void MY_Process_Unity_23()
        {

            int count = 0;
            string str_Original = string.Empty;

            string str_Changed = null;
            int int_b = 0;
            int int_cde = 0;


            foreach (List<string> lst2 in list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst2)
                {
                    str_Original = strLine;
                    str_Changed = null;



                    if (MY_Get_At_There_String(1, str_Original) == "B")
                    {
                        count++;
                        str_Changed = MY_Auto_replace(4, str_Original, count.ToString());


                        list_Final_Destination.Add(str_Changed);
                        int_b++;
                    }
                    else
                    {


                        list_Final_Destination.Add(str_Original);
                        int_cde++;
                    }

                }
            }

            Logger.Debug("B count = " + int_b.ToString() + " CDE count = " + int_cde.ToString());


        }

        /// <summary>
        /// Copies every line through unchanged; nothing is numbered.
        /// </summary>
        private void MY_Process_Unity_40()
        {

            foreach (List<string> lst2 in list_File_4_fusion_BCDE)
            {
                foreach (string str in lst2)
                {
                    list_Final_Destination.Add(str);
                }
            }
        }

        /// <summary>
        /// Same pass as form "20": renumbers field 4 of "B" lines and copies the rest.
        /// </summary>
        private void MY_Process_Unity_50()
        {
            int count = 0;
            string str_Original = string.Empty;

            string str_Changed = null;

            foreach (List<string> lst2 in list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst2)
                {
                    str_Original = strLine;
                    str_Changed = null;



                    if (MY_Get_At_There_String(1, str_Original) == "B")
                    {
                        count++;
                        str_Changed = MY_Auto_replace(4, str_Original, count.ToString());


                        list_Final_Destination.Add(str_Changed);
                    }
                    else
                    {


                        list_Final_Destination.Add(str_Original);
                    }

                }
            }
        }

        /// <summary>
        /// Keeps only lines whose field 1 is "A" and numbers their field 4 from 1. All other lines
        /// are dropped, so the output can be shorter than the input.
        /// </summary>
        private void MY_Process_Unity_26()
        {
            int count = 0;
            string str_Original = string.Empty;

            string str_Changed = null;

            foreach (List<string> lst2 in list_File_4_fusion_A)
            {
                foreach (string strLine in lst2)
                {
                    str_Original = strLine;
                    str_Changed = null;



                    if (MY_Get_At_There_String(1, str_Original) == "A")
                    {
                        count++;
                        str_Changed = MY_Auto_replace(4, str_Original, count.ToString());


                        list_Final_Destination.Add(str_Changed);
                    }
                }
            }
        }

        /// <summary>
        /// Same pass as form "20": renumbers field 4 of "B" lines and copies the rest.
        /// </summary>
        private void MY_Process_Unity_27()
        {
            int count = 0;
            string str_Original = string.Empty;

            string str_Changed = null;

            foreach (List<string> lst2 in list_File_4_fusion_BCDE)
            {
                foreach (string strLine in lst2)
                {
                    str_Original = strLine;
                    str_Changed = null;



                    if (MY_Get_At_There_String(1, str_Original) == "B")
                    {
                        count++;
                        str_Changed = MY_Auto_replace(4, str_Original, count.ToString());


                        list_Final_Destination.Add(str_Changed);
                    }
                    else
                    {


                        list_Final_Destination.Add(str_Original);
                    }

                }
            }
        }

        /// <summary>
        /// Takes the record kind from the line itself, with byte 0 as FG_RPT and bytes 1-2 as
        /// CD_FORM, so one field number can map to different bytes for different kinds. Single
        /// quotes are doubled so they cannot break the filter. Only the first matching row is used.
        /// With no row, start and length are 0 and the type is "X".
        /// </summary>
        private void MY_GetLength_Info(string original, int num, out int start, out int end, out string dc_type)
        {
            string fg_rpt = SubString_BYTE(original, 0, 1);
            string cd_form = SubString_BYTE(original, 1, 2);
            DataRow[] rows = dt_L_info.Select("CD_FORM ='" + cd_form.Replace("'", "''") + "' and FG_RPT ='" + fg_rpt.Replace("'", "''") + "' and NUM_NO ='" + num + "'");

            // Every caller uses ED as a byte length, not as an end offset.
            start = rows.Length == 0 ? 0 : Convert.ToInt32(rows[0]["ST"].ToString());
            end = rows.Length == 0 ? 0 : Convert.ToInt32(rows[0]["ED"].ToString());
            dc_type = rows.Length == 0 ? "X" : rows[0]["DC_TYPE"].ToString();
        }

        /// <summary>
        /// Fits the replacement to exactly end bytes and splices it over the field, keeping the
        /// bytes before and after. For a type other than "X" it is right-aligned with zeros: length
        /// 5 and value "12" give "12   ", then "00012". Type "X" stays left-aligned and
        /// space-padded. Values that are too long are cut, so "1234567" in 5 bytes becomes "12345".
        /// </summary>
        private string MY_Auto_replace(int num, string original, string replace)
        {
            int start, end;
            string dc_type;
            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            replace = GetStringByteCollection(replace, end);

            if (dc_type == "X" ? false : true)
            {
                replace = replace.Trim();
                // PadLeft counts characters, not bytes, so it matches end only while each
                // character of the value takes one byte.
                replace = replace.PadLeft(end, '0');
            }

            // The tail length comes from the whole line's byte count, so everything after the
            // field is kept.
            int byte_length = SmartAGlobal.ANSI.GetByteCount(original);


            // With no layout row (start 0, length 0) the replacement is cut to "" and the tail is
            // the whole line, so the line comes back unchanged.
            string str_replaced = SubString_BYTE(original, 0, start) + replace + SubString_BYTE(original, start + end, byte_length - (start + end));

            return str_replaced;
        }

        /// <summary>
        /// Returns StringValue cut or padded to exactly ByteCnt bytes. It adds characters one at a
        /// time until the running byte count reaches ByteCnt. If a two-byte character would pass
        /// the limit, it is dropped and a space fills the gap: ByteCnt 2 with "1" and then a
        /// two-byte character gives "1 ". Any exception gives ByteCnt spaces.
        /// </summary>
        private string GetStringByteCollection(string StringValue, int ByteCnt)
        {
            string RtnValue = string.Empty;
            string TempString = string.Empty;
            int iCurByte = 0;

            try
            {
                // Padding to ByteCnt characters gives a short value enough characters to reach
                // ByteCnt bytes.
                StringValue = StringValue.PadRight(ByteCnt, ' ').ToString();

                for (int i = 0; i < StringValue.Length; i++)
                {
                    RtnValue += StringValue.Substring(i, 1);
                    iCurByte = SmartAGlobal.ANSI.GetByteCount(RtnValue);
                    if (iCurByte == ByteCnt)
                    {
                        TempString = RtnValue.ToString();
                        break;
                    }
                    else if (iCurByte > ByteCnt)
                    {
                        TempString = RtnValue.Substring(0, RtnValue.Length - 1);
                        TempString += string.Empty.PadRight(ByteCnt - SmartAGlobal.ANSI.GetByteCount(TempString), ' ').ToString();
                        break;
                    }
                }

                return TempString.ToString();
            }
            catch
            {
                return string.Empty.PadRight(ByteCnt, ' ').ToString();
            }
        }

        /// <summary>
        /// Returns field num's raw bytes, untrimmed, per this line's layout. Callers compare the
        /// result with "B" or "A", so it can only match when that field's layout length is 1.
        /// </summary>
        private string MY_Get_At_There_String(int num, string original)
        {
            int start, end;
            string dc_type;
            MY_GetLength_Info(original, num, out start, out end, out dc_type);


            string str_replaced = SubString_BYTE(original, start, end);

            return str_replaced;
        }

        /// <summary>
        /// Trims the field and parses it as a decimal. A blank field gives 0, and non-numeric text
        /// makes Convert.ToDecimal throw.
        /// </summary>
        private decimal MY_Get_At_There_Decimal(int num, string original)
        {
            decimal dec = new decimal();

            int start, end;
            string dc_type;
            MY_GetLength_Info(original, num, out start, out end, out dc_type);


            if (SubString_BYTE(original, start, end).Trim() == "")
            {
                dec = 0;
            }
            else
            {
                dec = Convert.ToDecimal(SubString_BYTE(original, start, end).Trim());
            }

            return dec;
        }

        /// <summary>
        /// Takes n_Length bytes starting at byte n_Start, with offsets counted in SmartAGlobal.ANSI
        /// bytes. Characters are skipped until their running byte count passes n_Start, so a
        /// two-byte character that straddles the start is taken whole. One that straddles the end
        /// becomes a space. Padding covers n_Length only, so a field past the end of a short line
        /// comes back short or empty. Any exception gives n_Length spaces.
        /// </summary>
        private static string SubString_BYTE(string sInString, int n_Start, int n_Length)
        {

            string RtnValue = string.Empty;
            string TempString = string.Empty;

            int iCurByte = 0;

            try
            {
                // Padding to n_Length characters lets a short line still fill a field that starts
                // at byte 0.
                sInString = sInString.PadRight(n_Length, ' ').ToString();

                for (int i = 0; i < sInString.Length; i++)
                {
                    RtnValue += sInString.Substring(i, 1);
                    iCurByte = SmartAGlobal.ANSI.GetByteCount(RtnValue);
                    if (iCurByte > n_Start)
                    {
                        TempString += sInString.Substring(i, 1);
                        // From here iCurByte counts only the kept text, and the loop stops once
                        // that text reaches n_Length bytes.
                        iCurByte = SmartAGlobal.ANSI.GetByteCount(TempString);

                        if (iCurByte == n_Length)
                        {
                            break;
                        }
                        else if (iCurByte > n_Length)
                        {
                            TempString = TempString.Substring(0, TempString.Length - 1);
                            TempString += string.Empty.PadRight(n_Length - SmartAGlobal.ANSI.GetByteCount(TempString), ' ').ToString();
                            break;
                        }

                    }
                }

                return TempString.ToString();
            }
            catch
            {
                return string.Empty.PadRight(n_Length, ' ').ToString();
            }
        }



    }
}
