/*
 * Merges the lines of several fixed-width record lists into one output list, which the constructor
 * builds once and GET_FINAL_DATA exposes. Header lines starting with "B" are kept only from the
 * first list, and every other line is copied in order. The exception is form "SF" with a work year
 * of 2022 or later: there, "C" lines are grouped by three fields and summed on three amount
 * fields, and the groups are appended after all other lines and counted in GET_FINAL_C_COUNT.
 * Fields are read and rewritten through the byte-offset layout helpers, which look up dt_L_info
 * with form code "50" treated as "SF".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;

namespace Melralia.SOLNONEX.SmartA.SWHM0105
{
    class SWHM0105_UNITY_EACH_2
    {

        public string str작업년도 = String.Empty;
        private decimal decimal제출대상기간 = 0;
        private List<List<string>> list_File_4_fusion_A = new List<List<string>>();//파일중에서 A문만 출력
        private List<List<string>> list_File_4_fusion_BCDE = new List<List<string>>();
        private List<string> list_Final_Destination = new List<string>();
        /// <summary>
        /// Number of distinct C groups written by MY_Process_Unity_SF_2022; it stays 0 on the
        /// plain-copy path.
        /// </summary>
        private int _final_C_Count = 0;
        private DataTable dt_L_info = null;

        /// <summary>
        /// Returns the list itself, not a copy.
        /// </summary>
        public List<string> GET_FINAL_DATA { get { return this.list_Final_Destination; } }
        public int GET_FINAL_C_COUNT { get { return _final_C_Count; } }

        public SWHM0105_UNITY_EACH_2(string cd_form, DataTable _dt_L_info, List<List<string>> _record_set, string WorkYear, decimal 제출대상기간)
        {
            this.str작업년도 = WorkYear;
            this.decimal제출대상기간 = 제출대상기간;

            this.dt_L_info = _dt_L_info;
            // Both fields take the caller's list itself. The constructor builds the output before
            // returning, so no further call is needed.
            this.list_File_4_fusion_BCDE = _record_set;
            this.list_File_4_fusion_A = _record_set;
            int thisYear;
            // The merge runs only when cd_form is exactly "SF" and WorkYear parses as an integer
            // of at least 2022. "2022" merges, while "2021" or a non-numeric year falls back to
            // plain copying.
            if(cd_form == "SF" && int.TryParse(WorkYear, out thisYear) && thisYear >= 2022)
            {
                this.MY_Process_Unity_SF_2022();
            }
            else
            {
                this.MY_Process_Unity(cd_form);
            }
        }

        /// <summary>
        /// 개정된 기타소득에 대한 2022년 신재차폐샘유 병합 프로세스
        /// </summary>
        private void MY_Process_Unity_SF_2022()
        {
            // key : 소득자내/외국인거주 구분
            // key2 : 지급구분
            // key3 : 소득경비구분
            // value : C서식 레코드 (string)
            Dictionary<string, Dictionary<string, Dictionary<string, string>>> loclDataMerge = new Dictionary<string, Dictionary<string, Dictionary<string, string>>>();

            // Dic : Dic : Dic 형태로 생성
            for (int i = 0; i < this.list_File_4_fusion_BCDE.Count; i++)
            {
                // Walks every line of every list once. B lines from the first list go straight out
                // and B lines from later lists are dropped. Other non-C lines go straight out.
                // Each C line either opens a new group keyed by fields 6, 8 and 18, or is summed
                // into its group's first line.
                foreach (string cText in this.list_File_4_fusion_BCDE[i])
                {
                    string flag = string.Empty;
                    // The first character decides the record kind; an empty line would throw at
                    // cText[0].
                    flag = cText[0].ToStringS();

                    if (i == 0 && flag == "B")
                    {
                        list_Final_Destination.Add(cText);
                    }
                    else if(flag != "B")
                    {
                        if(flag == "C")
                        {
                            string isForeigner = this.MY_Get_At_There_String(6, cText); // 소득자 구분 내/외국인에 따른 분류
                            string paying = this.MY_Get_At_There_String(8, cText); // 지급구분
                            string expenses = this.MY_Get_At_There_String(18, cText);
                            // A blank field 18 is treated as "00", so a blank line and one holding
                            // "00" fall into the same group. Fields 6 and 8 are used as read,
                            // padding included.
                            if (string.IsNullOrEmpty(expenses) || string.IsNullOrWhiteSpace(expenses))
                                expenses = "00";
                            if (!loclDataMerge.ContainsKey(isForeigner))
                                loclDataMerge[isForeigner] = new Dictionary<string, Dictionary<string, string>>();

                            if (!loclDataMerge[isForeigner].ContainsKey(paying))
                                loclDataMerge[isForeigner][paying] = new Dictionary<string, string>();

                            // The first C line of a group is stored whole and stays the template,
                            // so every field other than 14, 16 and 17 comes from it.
                            if (!loclDataMerge[isForeigner][paying].ContainsKey(expenses))
                            {
                                loclDataMerge[isForeigner][paying][expenses] = cText;
                                _final_C_Count++;
                            }
                            else
                            {
                                // 해당 값이 있으면 기존 값에 + 시켜줌.
                                string tempValue = loclDataMerge[isForeigner][paying][expenses];
                                // Each sum re-reads both the stored line and the new line;
                                // MY_Get_At_There_Decimal throws FormatException if either field
                                // holds non-numeric text. Example: field 14 at "000100" plus
                                // "000250" is 350, which MY_Auto_replace writes back as "000350"
                                // in a six-byte field whose type is not X.
                                tempValue = MY_Auto_replace(14, tempValue, (this.MY_Get_At_There_Decimal(14, loclDataMerge[isForeigner][paying][expenses]) + MY_Get_At_There_Decimal(14, cText)).ToString());
                                tempValue = MY_Auto_replace(16, tempValue, (this.MY_Get_At_There_Decimal(16, loclDataMerge[isForeigner][paying][expenses]) + MY_Get_At_There_Decimal(16, cText)).ToString());
                                tempValue = MY_Auto_replace(17, tempValue, (this.MY_Get_At_There_Decimal(17, loclDataMerge[isForeigner][paying][expenses]) + MY_Get_At_There_Decimal(17, cText)).ToString());
                                loclDataMerge[isForeigner][paying][expenses] = tempValue;
                            }
                        }
                        else
                        {
                            list_Final_Destination.Add(cText);
                        }
                    }
                }
            }

            // Group lines are written after all non-C lines, in the enumeration order of the three
            // dictionaries.
            foreach(string key1 in loclDataMerge.Keys)
            {
                foreach(string key2 in loclDataMerge[key1].Keys)
                {
                    foreach(string key3 in loclDataMerge[key1][key2].Keys)
                    {
                        list_Final_Destination.Add(loclDataMerge[key1][key2][key3]);
                    }
                }
            }

        }

        /// <summary>
        /// Applies the same B filtering as the merge path but copies every other line unchanged, C
        /// lines included. Example: [[B1, C1], [B2, C2]] gives B1, C1, C2.
        /// </summary>
        private void MY_Process_Unity(string CD_FORM)
        {

            for (int tt = 0; tt < this.list_File_4_fusion_BCDE.Count; tt++)
            {
                foreach (string temp_str in this.list_File_4_fusion_BCDE[tt])
                {

                    string flag = string.Empty;
                    flag = temp_str[0].ToStringS();

                    if (tt == 0 && flag == "B")
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                    else if (flag != "B")
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }
            }

        }

        /// <summary>
        /// Does the same lookup as in SWHM0105_UNITY_EACH_1 apart from the form-code mapping below;
        /// a miss gives start 0, length 0 and type "X".
        /// </summary>
        private void MY_GetLength_Info(String original, int num, out Int32 start, out Int32 end, out String dc_type)
        {

            String rpt = SubString_BYTE(original, 0, 1);
            String form = SubString_BYTE(original, 1, 2);

            // Records with form bytes "50" use the layout rows stored under "SF".
            if (form == "50")
            {
                form = "SF";
            }

            DataRow[] rows = dt_L_info.Select(string.Format("CD_FORM = '{0}' AND FG_RPT ='{1}' AND NUM_NO = '{2}' ", form.Replace("'", "''"), rpt.Replace("'", "''"), num));

            if (rows.Length == 0)
            {
                start = 0;
                end = 0;
                dc_type = "X";
            }
            else
            {
                start = Convert.ToInt32(rows[0]["ST"].ToString());
                end = Convert.ToInt32(rows[0]["ED"].ToString());
                dc_type = rows[0]["DC_TYPE"].ToString();
            }
            


        }

        /// <summary>
        /// origianl의 문자열에서 각 번째인지, 얼마의 길이인지 가져옴
        /// </summary>
        /// <param name="num"></param>
        /// <param name="original"></param>
        /// <returns></returns>
        private string MY_Auto_replace(int num, string original, string replace)
        {

            Int32 start;
            Int32 end;
            String dc_type;

            // Fits replace to the field's byte length, zero-pads it on the left unless the type is
            // "X", and splices it between the bytes before start and the bytes from start + end
            // on.
            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            replace = GetStringByteCollection(replace, end);

            if (dc_type != "X")
            {
                //숫자의 적으면 앞에 0 채우기   
                replace = replace.Trim();
                replace = replace.PadLeft(end, '0');
            }

            int totalLength = SmartAGlobal.ANSI.GetByteCount(original);

            return SubString_BYTE(original, 0, start) + replace + SubString_BYTE(original, start + end, totalLength - (start + end));

        }

        /// <summary>
        /// 최대한 문자열을 출력한다.
        /// </summary>
        /// <param name="StringValue"></param>
        /// <param name="ByteCnt"></param>
        /// <returns></returns>
        private string GetStringByteCollection(string StringValue, int ByteCnt)
        {
            // Returns ByteCnt bytes of StringValue, padded with spaces. A character that would
            // cross the limit is dropped and one space takes its place; null input yields ByteCnt
            // spaces through the catch.
            string strResult = string.Empty;
            string strSubStirng = string.Empty;
            int i;
            int nByteCount = 0;

            try
            {
                StringValue = StringValue.PadRight(ByteCnt, ' ').ToString();

                for (i = 0; i < StringValue.Length; i++)
                {
                    strResult += StringValue.Substring(i, 1);
                    nByteCount = SmartAGlobal.ANSI.GetByteCount(strResult);
                    if (nByteCount == ByteCnt)
                    {
                        strSubStirng = strResult.ToString();

                        break;
                    }
                    else if (nByteCount > ByteCnt)
                    {
                        strSubStirng = strResult.Substring(0, strResult.Length - 1);
                        strSubStirng += string.Empty.PadRight(1, ' ').ToString();
                        break;
                    }
                }
                return strSubStirng.ToString();
            }
            catch
            {
                return string.Empty.PadRight(ByteCnt, ' ').ToString();
            }
        }

        /// <summary>
        /// 해당 위치의 값을 가져옴.
        /// </summary>
        /// <param name="num"></param>
        /// <param name="original"></param>
        /// <returns></returns>
        private string MY_Get_At_There_String(int num, string original)
        {


            int start;
            int end;
            string dc_type;

            // The field comes back untrimmed, so grouping keys in the merge keep their padding
            // spaces.
            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            int totalLength = SmartAGlobal.ANSI.GetByteCount(original);

            return SubString_BYTE(original, start, end);



        }


        private decimal MY_Get_At_There_Decimal(int num, string original)
        {


            decimal decimal_return = 0;

            int start = 0;
            int end = 0;
            string dc_type;

            MY_GetLength_Info(original, num, out start, out end, out dc_type);
            int totalLength = SmartAGlobal.ANSI.GetByteCount(original);

            // A field that is blank after trimming counts as 0; otherwise Convert.ToDecimal parses
            // the trimmed text in the current culture, so "000150" gives 150.
            if (SubString_BYTE(original, start, end).Trim() == "")
            {
                decimal_return = 0;
            }
            else
            {
                decimal_return = Convert.ToDecimal(SubString_BYTE(original, start, end).Trim());
            }
            return decimal_return;

        }


        // MS-SQL에서 바이트에 따른 함수로 분리하여 확인한다.

        private static String SubString_BYTE(String sInString, int n_Start, int n_Length)
        {
            // Returns up to n_Length bytes starting at byte n_Start, measured in
            // SmartAGlobal.ANSI. A record shorter than n_Start + n_Length gives a shorter or empty
            // result, and null input gives n_Length spaces.
            string strResult = String.Empty;
            string strResult1 = String.Empty;
            string strLastChar = String.Empty;
            int i;
            int nByteCount = 0;

            try
            {

                sInString = sInString.PadRight(n_Length, ' ').ToString();

                for (i = 0; i < sInString.Length; i++)
                {
                    strResult += sInString.Substring(i, 1);
                    nByteCount = SmartAGlobal.ANSI.GetByteCount(strResult);

                    if (nByteCount > n_Start)
                    {
                        strResult1 += sInString.Substring(i, 1);
                        nByteCount = SmartAGlobal.ANSI.GetByteCount(strResult1);

                        if (nByteCount == n_Length)
                        {
                            strResult1.ToString();
                            break;
                        }
                        else if (nByteCount > n_Length)
                        {
                            strLastChar = strResult1.Substring(0, strResult1.Length - 1) + string.Empty.PadRight(1, ' ').ToString();
                            break;
                        }
                    }
                }

                return strResult1.ToString();
            }
            catch
            {
                return String.Empty.PadRight(n_Length, ' ').ToString();
            }


        }


    }
}
