/*
 * Joins the lines of several fixed-width record lists into one output list, which the constructor
 * fills once and GET_FINAL_DATA exposes. The constructor stores the record set and the layout
 * table dt_L_info, then runs MY_Process_Unity, which copies every line in order. The private
 * helpers read or rewrite one numbered field of a line. MY_GetLength_Info finds the field's start,
 * length and type in dt_L_info from the record type in byte 0 and the form code in bytes 1 and 2.
 * SubString_BYTE and GetStringByteCollection cut and fit text by byte counts in SmartAGlobal.ANSI,
 * so a multi-byte character takes more than one position.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;


namespace Melralia.SOLNONEX.SmartA.SWHM0105
{
    /// <summary>
    /// Keeps its output in list_Final_Destination, which nothing clears, so each record set needs a
    /// new instance.
    /// </summary>
    class SWHM0105_UNITY_EACH_1
    {

        private decimal decimal제출대상기간 = 0;

        /// <summary>
        /// Returns the live list itself, not a copy, so changes one caller makes are seen by this
        /// object and by every other caller.
        /// </summary>
        public List<string> GET_FINAL_DATA
        {
            get { return this.list_Final_Destination; }
        }

        private List<List<string>> list_File_4_fusion_A = new List<List<string>>();//파일중에서 A문만 출력
        private List<List<string>> list_File_4_fusion_BCDE = new List<List<string>>();
        private List<string> list_Final_Destination = new List<string>();
        /// <summary>
        /// Layout rows read by MY_GetLength_Info. They must carry CD_FORM, FG_RPT, NUM_NO, ST, ED
        /// and DC_TYPE columns, with ST and ED holding integer text.
        /// </summary>
        private DataTable dt_L_info = null;

        public string str작업년도 = String.Empty;
        public String str반기구분 = "1"; // "1" : 상반기, "2" : 하반기

        /// <summary>
        /// Builds the output before returning. _record_set must not be null, and each inner list is
        /// read in order.
        /// </summary>
        public SWHM0105_UNITY_EACH_1
            (
                string cd_form, DataTable _dt_L_info,
                List<List<string>> _record_set, string WorkYear, decimal 제출대상기간코드
            )
        {

            
            
            this.decimal제출대상기간 = 제출대상기간코드;

            this.dt_L_info = _dt_L_info;
            // Both fields take the caller's list itself, not a copy, so they always hold the same
            // lines and the empty defaults are discarded.
            this.list_File_4_fusion_BCDE = _record_set;
            this.list_File_4_fusion_A = _record_set;


            // Runs last so the fields it reads are already set.
            this.MY_Process_Unity();

        }



        private void MY_Process_Unity_20()
        {


            //        *최종IP
            //*21 - 자료구분(A) M
            //        *22 - 사업장 일련번호 M - 고유번호가 2개 이상인 경우 그 중 한 고유번호
            //* 23 - 지급조서 구분 M - 21번 레코드에서 지급자료집계구분코드
            //*24 - 일련번호 M - 21번 레코드별로 사업자단위코드 일련번호 부여
            //*25 - 소득자수  O - 21번 레코드에서 지급자료집계 구분자가 [1]인 경우

            int intNum = 0;
            List<string> temp_list = null;
            String temp_str = String.Empty;
            string str_at_there = null;

            for (int tt = 0; tt < this.list_File_4_fusion_BCDE.Count; tt++)
            {
                temp_list = this.list_File_4_fusion_BCDE[tt];

                for (int s = 0; s < temp_list.Count; s++)
                {

                    temp_str = temp_list[s];
                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }
            }



        }


        /// <summary>
        /// Appends the lines file by file and line by line, unchanged: record set [[L1, L2], [L3]]
        /// gives L1, L2, L3. It appends to whatever the list already holds, so a second call would
        /// repeat every line.
        /// </summary>
        private void MY_Process_Unity()
        {

            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {
                foreach (string temp_str in temp_list)
                {


                    str_at_there = this.MY_Get_At_There_String(1, temp_str);
                    this.list_Final_Destination.Add(temp_str);

                }
            }

        }



        private void MY_Process_Unity_25()
        {


            //연말정산 
            //*21 - 자료구분(A) M - *27 - 제출자료관리번호 M - *11번 레코드에서 상수 일계


            int intNum = 0;
            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }

            }





        }



        private void MY_Process_Unity_24()
        {


            //연말정산 8.2
            //*21 - 자료구분(A) M
            //*22- 사업장일련번호
            //*23- 배우자단독합산
            //*24- 일련번호 M - 21번 레코드별로 1부터 일련번호 부여
            //*25 - 소득자수  O - 21번레코드에서 배우자단독합산구분자가 [0 ]인 경우

            int intNum = 0;
            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }

            }






        }


        private void MY_Process_Unity_80()
        {

            //연말정산 8.2
            //제출대상기간은 원천징수이행상황신고서의 작성연월이 아닌

            //‘소득․세액 또는 지방소득세액 공제신고서’의 연말정산 대상연도 하반기

            //(1.반기/2.연간) 사업자에 관한 자료는 ‘2’로 반기/연간 사업자에 관한 자료는 ‘1’로 

            //정기신고시, 기한후신고시, 수정신고시 등 당해 피이드에 대한 신고종류에 상관없이 

            //일관성 있게 기재하면 된다. 


            int intNum = 0;
            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        decimal decimal제출대상기간 = this.decimal제출대상기간;
                        str_at_there = MY_Auto_replace(9, str_at_there, decimal제출대상기간.ToString());

                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }

            }



        }

        private void MY_Process_Unity_23()
        {



            int intNum = 0;
            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }

            }

        }

        private void MY_Process_Unity_40()
        {


            //퇴직연금 9.2
            //* 21 - 자료구분(A) M
            //* 22 - 사업장구분 M - 고유번호가 여러개인 경우 ‘1’, 그렇지 않은 경우 ‘2’. 
            //* 23 - 제출자 구분 M - 국세청 전송(홈택스 포함) ④ 전송자×
            //* 24 - 회사명   M
            //* 25 - 제출자명 M - 국세청 전송(홈택스 포함) ④ 전송자×
            //* 26 - 제출자 사업자단위코드(고유번호) M
            //* 27 - 전화번호  M
            //* 28 - 전산담당자 성명 O
            //* 29 - 전산담당자 전화번호 O
            //* 30 - 전산담당자 전자우편 O
            //* 31 - 신고서 제기한 사업자 수 M - 지정된 고유번호 끝자리


            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    this.list_Final_Destination.Add(temp_str);

                }

            }




        }



        private void MY_Process_Unity_50()
        {


            //퇴직소득 13.2
            //* 21 - 자료구분(A) M
            //*22- 사업장일련번호
            //*23- 소득구분 M - 31번 레코드에서 사적연금퇴직인 경우 그 계좌구분에 따른 값을, 그렇지 않은 경우 ‘1’
            //*24- 일련번호 M - 계좌번호별로 1부터 일련번호


            int intNum = 0;
            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }

            }




        }



        private void MY_Process_Unity_26()
        {

            //연말정산 8.1 : 소계
            //* 21 - 자료구분(A) M - 27 - 제출자료관리번호 M - 소계건별로 일련번호 부여


            int intNum = 0;



            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_A)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "A")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }



                }

            }




        }

        private void MY_Process_Unity_27()
        {

            //가. 매월 귀속 척식수지(C2) 및 비거주자의 국내원천소득(E3)의 과세표준과 세액신고서
            //* 21 - 자료구분(52) M 
            //* 22 - 일련번호(01) M - 일련번호는 홈택스 예정입력 프로그램에서 지급자별로 부여하고 국세청 제출분은 마지막 파일에서 1부터 일련번호 부여
            //* 23 - 제출자구분(1) M - 예정자가 직접 제출시 '1' ~ 세무대리인이 제출시 '2' 
            //* 24 - 지급자수 M 
            //* 25 - 제출자관리번호 M
            //* 26 - 귀속년월(201512) M 
            //* 27 - 지급자구분코드(22) M - 원천세 제출기관코드가 98, 99인 경우 99, 그 외에는 원천세 제출기관코드를 부여 
            //* 28 - 제출연월일(YYYYMMDD) M 
            //* 29 - 제출자 성명(상호) M 
            //* 30 - 제출자 사업자등록번호(고유번호) M 
            //* 31 - 연락처 M 
            //* 33 - 제출대상기간 M - 원천징수관련신고서 또는 예정신고서 공제신고서에 해당하는 과세기간의 종료월 을 표시(월별납부자는 1월~12월, 반기납부자는 6월 12월)



            int intNum = 0;


            string str_at_there = null;

            foreach (List<string> temp_list in this.list_File_4_fusion_BCDE)
            {

                foreach (string temp_str in temp_list)
                {

                    str_at_there = null;

                    if (MY_Get_At_There_String(1, temp_str) == "B")
                    {
                        intNum++;

                        str_at_there = MY_Auto_replace(4, temp_str, intNum.ToString());
                        this.list_Final_Destination.Add(str_at_there);

                    }
                    else
                    {
                        this.list_Final_Destination.Add(temp_str);
                    }
                }

            }

        }



        /// <summary>
        /// Finds field number num in the record's layout. rpt is the one-byte record type and form
        /// the two-byte form code after it; doubling single quotes keeps either value from breaking
        /// the quoted filter. ST is the byte offset where the field starts and ED its length in
        /// bytes, since MY_Auto_replace uses start + end as the field's end.
        /// </summary>
        private void MY_GetLength_Info(String original, int num, out Int32 start, out Int32 end, out String dc_type)
        {

            String rpt = SubString_BYTE(original, 0, 1);
            String form = SubString_BYTE(original, 1, 2);

            DataRow[] rows = dt_L_info.Select("CD_FORM ='" + form.Replace("'", "''") + "' and FG_RPT ='" + rpt.Replace("'", "''") + "' and NUM_NO ='" + num + "'");

            // When several rows match, the first is used; when none does, the field reads as start
            // 0, length 0 and type "X". Non-integer text in ST or ED makes Convert.ToInt32 throw
            // FormatException.
            start = rows.Length == 0 ? 0 : Convert.ToInt32(rows[0]["ST"].ToString());
            end = rows.Length == 0 ? 0 : Convert.ToInt32(rows[0]["ED"].ToString());
            dc_type = rows.Length == 0 ? "X" : rows[0]["DC_TYPE"].ToString();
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

            // Overwrites field num with replace and returns the rebuilt record. The value is first
            // fitted to the field's byte length, then, for any type other than "X", trimmed and
            // zero-padded on the left. Example with start 4, length 6 and a type other than X:
            // "12" becomes "12    ", then "000012", and the result is the record's first 4 bytes,
            // then "000012", then everything from byte 10 on. A value of "1234567" is cut to
            // "123456".
            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            replace = GetStringByteCollection(replace, end);

            if (dc_type != "X")
            {
                //숫자의 적으면 앞에 0 채우기   
                replace = replace.Trim();
                // PadLeft counts characters, not bytes, which matches the byte length only while
                // the value is single-byte text such as digits.
                replace = replace.PadLeft(end, '0');
            }

            int totalLength = SmartAGlobal.ANSI.GetByteCount(original);

            // The rest of the record is taken from start + end up to its total byte count, so
            // bytes after the field keep their places.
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
            // Returns the leading characters of StringValue that fill ByteCnt bytes. It adds one
            // character at a time and stops once the byte count reaches ByteCnt. If a character
            // would go past the limit, it drops that character and appends one space. Example:
            // "AB" with ByteCnt 4 becomes "AB  ".
            string strResult = string.Empty;
            string strSubStirng = string.Empty;
            int i;
            int nByteCount = 0;

            try
            {
                // Each character encodes to one byte or more, so padding to ByteCnt characters
                // gives at least ByteCnt bytes and the loop reaches the limit before it runs out
                // of characters.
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
                // A null StringValue throws at PadRight and ends here, yielding ByteCnt spaces.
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

            // The field comes back untrimmed, cut by the layout's byte offset and length, so
            // padding spaces stay in the text.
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
            // Cuts n_Length bytes starting at byte n_Start. strResult grows over the whole string
            // to measure the bytes passed; once that count passes n_Start, each further character
            // also goes into strResult1 until strResult1 holds n_Length bytes. Example: "B20X"
            // with n_Start 1 and n_Length 2 skips "B", collects "2" and "0", and returns "20".
            string strResult = String.Empty;
            string strResult1 = String.Empty;
            string strLastChar = String.Empty;
            int i;
            int nByteCount = 0;

            try
            {

                // Padding goes only to n_Length characters. A record that ends before n_Start
                // yields an empty string, and one that ends inside the field yields fewer bytes.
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
                // A null input throws at PadRight and ends here, giving n_Length spaces.
                return String.Empty.PadRight(n_Length, ' ').ToString();
            }


        }

    }
}
