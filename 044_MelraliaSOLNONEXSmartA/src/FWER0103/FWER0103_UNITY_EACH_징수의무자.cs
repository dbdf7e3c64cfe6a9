/*
 * Combines the fixed-width record lines of several filing files into one output list, and picks
 * one merge routine by the form code given to the constructor. All the work runs inside the
 * constructor, so GET_FINAL_DATA is complete as soon as the object exists. Each routine walks the
 * files in order and their lines in order. It reads and rewrites fields by number through
 * MY_Get_At_There_String, MY_Get_At_There_Decimal and MY_Auto_replace. Those helpers find each
 * field's byte offset, byte length and type in the layout DataTable, keyed by form code, record
 * type and field number taken from the record's own leading bytes. All byte counting uses
 * SmartAGlobal.ANSI, so a character that encodes to two bytes takes two positions of the layout.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace Melralia.SOLNONEX.SmartA.FWER0103
{
    /// <summary>
    /// Merges the record lists of several filing files of one form into list_Final_Destination. The
    /// first B (or A) record found becomes element 0 and carries the running totals. Every detail
    /// record is copied with header fields taken from that first header.
    /// </summary>
    class FWER0103_UNITY_EACH_징수의무자
    {
        /// <summary>
        /// Returns the field itself rather than a copy, so any change a caller makes to the list is
        /// seen through this object too.
        /// </summary>
        public System.Collections.Generic.List<string> GET_FINAL_DATA
        {
            get
            {
                return list_Final_Destination;
            }
        }

        #region 변수 선언 및 초기화
        /// <summary>
        /// Read only by form 80, where it becomes the value written into header field 9 of the
        /// merged output.
        /// </summary>
        private decimal decimal제출대상기간;
        /// <summary>
        /// Kept as text and parsed with int.Parse only by form 25, to choose between its two B
        /// layouts. Other forms never read it.
        /// </summary>
        public string str작업년도 = string.Empty;
        /// <summary>
        /// Layout table read by MY_GetLength_Info. Each row gives, for one form code, record type
        /// and field number, the byte offset ST, the byte length ED and the field type DC_TYPE.
        /// </summary>
        private System.Data.DataTable dt_L_info;
        private System.Collections.Generic.List<System.Collections.Generic.List<string>> list_File_4_fusion_A = new List<List<string>>();
        private System.Collections.Generic.List<System.Collections.Generic.List<string>> list_File_4_fusion_BCDE = new List<List<string>>();
        /// <summary>
        /// Output lines in emit order. Every routine reads element 0 as the header source for the
        /// detail records, so nothing may be inserted ahead of the first header.
        /// </summary>
        private System.Collections.Generic.List<string> list_Final_Destination = new List<string>();
        #endregion

        /// <summary>
        /// _record_set holds one inner list per input file, and each element of an inner list is
        /// one whole fixed-width record line. The files are merged in list order. The layout table
        /// must cover every form code and record type that appears in the lines, because the field
        /// helpers look up each record against its own code and type.
        /// </summary>
        public FWER0103_UNITY_EACH_징수의무자(string cd_form //문서코드
            , DataTable _dt_L_info
            , List<List<string>> _record_set
            , string WorkYear //작업년도
            , decimal 제출대상기간 //제출대상기간
            )
        {
            this.str작업년도 = WorkYear;
            this.decimal제출대상기간 = 제출대상기간;

            dt_L_info = _dt_L_info;
            // Both fields refer to the same list instance. Form 26 reads it as
            // list_File_4_fusion_A and the other forms read it as list_File_4_fusion_BCDE.
            this.list_File_4_fusion_BCDE = _record_set;
            this.list_File_4_fusion_A = _record_set;

            // All processing happens in the constructor. An unknown form code leaves the result
            // empty.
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
                default:
                    break;
            }
        }

        #region __징수의무자__
        private void MY_Process_Unity_20()
        {
            int int일련번호 = 1;
            // Becomes true once the first B has been appended. From then on, every later B updates
            // element 0 and appends nothing.
            bool header_sign = false;

            // Running sums over every B record in every file. Element 0 is rewritten from these
            // after each later B, so the last write leaves the header holding the totals of all B
            // records seen.
            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월총지급액 = 0;
            decimal decimal전월소득세 = 0;
            decimal decimal전월농특세 = 0;

            int int_Index_문서당 = 0;
            System.Collections.Generic.List<string> l_cd = null;
            string str_cd = string.Empty;
            string str_first_value = null;
            string str_record_type = string.Empty;
            string str_solnonex_value = string.Empty;
            string str_bravovex_value = string.Empty;
            string str_smarta_value = string.Empty;
            string str_bill_value = string.Empty;
            string str_rural_value = string.Empty;
            string str_business_value = string.Empty;
            string str_interest_value = string.Empty;

            // File order comes first and line order second, so the output keeps the first file's
            // details ahead of the second file's.
            for (int i = 0; i < list_File_4_fusion_BCDE.Count; i++)
            {
                l_cd = list_File_4_fusion_BCDE[i];
                for (int j = 0; j < l_cd.Count; j++)
                {
                    str_cd = l_cd[j];
                    str_first_value = null;

                    // Field 1 is the record type letter and decides which branch handles the line.
                    str_record_type = MY_Get_At_There_String(1, str_cd);
                    #region B
                    if (str_record_type == "B")
                    {
                        // The merged header is always serial number 1, whatever each file's own
                        // header holds.
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        //데이터 더하기
                        decimal전월인원 = MY_Get_At_There_Decimal(9, str_cd);
                        // Example: two files whose B field 10 holds 3 and 5. After the first
                        // header the sum is 3 and the header already holds 3. After the second
                        // header the sum is 8, and 8 is written into field 10 of element 0.
                        decimal인원 += MY_Get_At_There_Decimal(10, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(12, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(13, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(14, str_cd);

                        decimal전월총지급액 += MY_Get_At_There_Decimal(15, str_cd);
                        decimal전월소득세 += MY_Get_At_There_Decimal(16, str_cd);

                        // Every later B record only updates the totals in element 0. Its other
                        // fields are dropped and the first file's header identity is kept.
                        if (header_sign)
                        {
                            str_smarta_value = string.Empty;
                            // Totals are written as plain decimal strings. MY_Auto_replace
                            // zero-pads them to the field width, so they must have no separators.
                            str_smarta_value = MY_Auto_replace(9, list_Final_Destination[0], decimal전월인원.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal전월농특세.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal전월총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal전월소득세.ToString());

                            list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            // The first B is kept with serial 1 in field 4 and every other field
                            // as read. Its fields 3 and 5 are what each later detail record
                            // copies.
                            header_sign = true;
                            list_Final_Destination.Add(str_first_value);
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        str_solnonex_value = string.Empty;
                        // C records take fields 3 and 5 from the merged header and get a new
                        // running document number in field 4. That number is shared across all
                        // files, so a second file's documents continue after the first file's.
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        // Pre-increment makes the first C across all files number 1 and the next
                        // one 2. The counter is never reset between files.
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_solnonex_value);
                    }
                    #endregion
                    #region D
                    else if (str_record_type == "D")
                    {
                        str_bravovex_value = string.Empty;
                        // D takes the counter without advancing it, so it carries the number of
                        // the C record just before it in the input.
                        str_bravovex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        str_bravovex_value = MY_Auto_replace(4, str_bravovex_value, int_Index_문서당.ToString());
                        str_bravovex_value = MY_Auto_replace(5, str_bravovex_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_bravovex_value);
                    }
                    #endregion
                    #region E
                    else if (str_record_type == "E")
                    {
                        str_smarta_value = string.Empty;
                        str_smarta_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        str_smarta_value = MY_Auto_replace(4, str_smarta_value, int_Index_문서당.ToString());
                        str_smarta_value = MY_Auto_replace(5, str_smarta_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_smarta_value);
                    }
                    #endregion
                    #region F
                    else if (str_record_type == "F")
                    {
                        str_bill_value = string.Empty;
                        str_bill_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        str_bill_value = MY_Auto_replace(4, str_bill_value, int_Index_문서당.ToString());
                        str_bill_value = MY_Auto_replace(5, str_bill_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_bill_value);
                    }
                    #endregion
                    #region G
                    else if (str_record_type == "G")
                    {
                        str_business_value = string.Empty;
                        str_business_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        str_business_value = MY_Auto_replace(4, str_business_value, int_Index_문서당.ToString());
                        str_business_value = MY_Auto_replace(5, str_business_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_business_value);
                    }
                    #endregion
                    #region H
                    else if (str_record_type == "H")
                    {
                        str_rural_value = string.Empty;
                        str_rural_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        str_rural_value = MY_Auto_replace(4, str_rural_value, int_Index_문서당.ToString());
                        str_rural_value = MY_Auto_replace(5, str_rural_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_rural_value);
                    }
                    #endregion
                    #region I
                    else if (str_record_type == "I")
                    {
                        str_interest_value = string.Empty;
                        str_interest_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, list_Final_Destination[0]));
                        str_interest_value = MY_Auto_replace(4, str_interest_value, int_Index_문서당.ToString());
                        str_interest_value = MY_Auto_replace(5, str_interest_value, MY_Get_At_There_String(5, list_Final_Destination[0]));

                        list_Final_Destination.Add(str_interest_value);
                    }
                    #endregion
                }
            }

        }
        /// <summary>
        /// Form 22 merge of B, C and D records only; lines of any other type are not carried over.
        /// All eight B fields 9 to 16 are summed across files. C records open document numbers and
        /// D records reuse the current one, as in form 20.
        /// </summary>
        private void MY_Process_Unity_22()
        {
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월총지급액 = 0;
            decimal decimal전월소득세 = 0;
            decimal decimal전월농특세 = 0;

            int int_Index_문서당 = 0;

            // Output order is file order and then line order, the same as the indexed loops of
            // form 20.
            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    #region B
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        //데이터 더하기
                        decimal전월인원 += MY_Get_At_There_Decimal(9, str_cd);
                        decimal인원 += MY_Get_At_There_Decimal(10, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(12, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(13, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(14, str_cd);

                        decimal전월총지급액 += MY_Get_At_There_Decimal(15, str_cd);
                        decimal전월소득세 += MY_Get_At_There_Decimal(16, str_cd);

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            // All eight totals are written back on every later B, so element 0 is
                            // correct after whichever B turns out to be the last.
                            str_smarta_value = MY_Auto_replace(9, this.list_Final_Destination[0], decimal전월인원.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal전월농특세.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal전월총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal전월소득세.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                    else if (str_record_type == "D")
                    {
                        string str_bravovex_value = string.Empty;
                        str_bravovex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_bravovex_value = MY_Auto_replace(4, str_bravovex_value, int_Index_문서당.ToString());
                        str_bravovex_value = MY_Auto_replace(5, str_bravovex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_bravovex_value);
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Form 25 merge of B, C, D and E records, with the B field layout chosen by the work year
        /// as shown below. C records open document numbers, and D and E reuse the current one.
        /// Lines of any other type are dropped.
        /// </summary>
        private void MY_Process_Unity_25()
        {
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월총지급액 = 0;
            decimal decimal전월소득세 = 0;
            decimal decimal전월농특세 = 0;

            // Used only in the 2012-and-later layout. The pre-2012 branch never touches these two
            // sums.
            decimal decimal가산세대상인원 = 0;
            decimal decimal총가산세 = 0;

            int int_Index_문서당 = 0;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    #region B
                    if (str_record_type == "B")
                    {
                        // With str작업년도 set to "2011", both year checks below take the pre-2012
                        // branch, and fields 9 to 16 are read and written. With "2012" or later,
                        // fields 10 and 12 to 18 are used instead.
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        // str작업년도 must be numeric or int.Parse throws. Before 2012 the B layout is
                        // fields 9-16. From 2012 it is fields 10 and 12-18, with penalty fields
                        // 16-17.
                        if (int.Parse(str작업년도) < 2012)
                        {
                            decimal전월인원 += MY_Get_At_There_Decimal(9, str_cd);
                            decimal인원 += MY_Get_At_There_Decimal(10, str_cd);
                            decimal총지급액 += MY_Get_At_There_Decimal(11, str_cd);
                            decimal소득세 += MY_Get_At_There_Decimal(12, str_cd);

                            decimal전월농특세 += MY_Get_At_There_Decimal(13, str_cd);
                            decimal농어촌특별세 += MY_Get_At_There_Decimal(14, str_cd);
                            decimal전월총지급액 += MY_Get_At_There_Decimal(15, str_cd);
                            decimal전월소득세 += MY_Get_At_There_Decimal(16, str_cd);
                        }
                        else
                        {
                            // In this layout, field 11 is neither summed nor written back, so the
                            // merged header keeps the first file's field 11. The prior-month head
                            // count and income tax sums stay at zero here.
                            decimal인원 += MY_Get_At_There_Decimal(10, str_cd);
                            decimal총지급액 += MY_Get_At_There_Decimal(12, str_cd);
                            decimal소득세 += MY_Get_At_There_Decimal(13, str_cd);

                            decimal전월농특세 += MY_Get_At_There_Decimal(14, str_cd);
                            decimal농어촌특별세 += MY_Get_At_There_Decimal(15, str_cd);
                            decimal가산세대상인원 += MY_Get_At_There_Decimal(16, str_cd);
                            decimal총가산세 += MY_Get_At_There_Decimal(17, str_cd);
                            decimal전월총지급액 += MY_Get_At_There_Decimal(18, str_cd);
                        }

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            // The same year split decides which fields are written back into
                            // element 0. It must stay in step with the accumulation above.
                            if (int.Parse(str작업년도) < 2012)
                            {
                                str_smarta_value = MY_Auto_replace(9, this.list_Final_Destination[0], decimal전월인원.ToString());
                                str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal인원.ToString());
                                str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal총지급액.ToString());
                                str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal소득세.ToString());
                                str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal전월농특세.ToString());
                                str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal농어촌특별세.ToString());
                                str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal전월총지급액.ToString());
                                str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal전월소득세.ToString());
                            }
                            else
                            {
                                // Starts from the current element 0 so that every field not listed
                                // here, including field 11, stays as the first header set it.
                                str_smarta_value = MY_Auto_replace(10, this.list_Final_Destination[0], decimal인원.ToString());
                                str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal총지급액.ToString());
                                str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal소득세.ToString());
                                str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal전월농특세.ToString());
                                str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal농어촌특별세.ToString());
                                str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal가산세대상인원.ToString());
                                str_smarta_value = MY_Auto_replace(17, str_smarta_value, decimal총가산세.ToString());
                                str_smarta_value = MY_Auto_replace(18, str_smarta_value, decimal전월총지급액.ToString());
                            }

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                    else if (str_record_type == "D")
                    {
                        string str_bravovex_value = string.Empty;
                        str_bravovex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_bravovex_value = MY_Auto_replace(4, str_bravovex_value, int_Index_문서당.ToString());
                        str_bravovex_value = MY_Auto_replace(5, str_bravovex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_bravovex_value);
                    }
                    else if (str_record_type == "E")
                    {
                        string str_smarta_value = string.Empty;
                        str_smarta_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_smarta_value = MY_Auto_replace(4, str_smarta_value, int_Index_문서당.ToString());
                        str_smarta_value = MY_Auto_replace(5, str_smarta_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_smarta_value);

                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Same as the 2012-and-later branch of form 25 without the year check. The constructor
        /// switch does not call it.
        /// </summary>
        private void MY_Process_Unity_25_2013()
        {
            // Unlike form 25, no year is parsed here, so the routine runs without a numeric
            // str작업년도.
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            // Only the prior-month totals used by the later layout are kept. There are no
            // prior-month head count or income tax sums.
            decimal decimal전월총지급액 = 0;
            decimal decimal전월농특세 = 0;

            decimal decimal가산세대상인원 = 0;
            decimal decimal총가산세 = 0;

            int int_Index_문서당 = 0;

            foreach( List<string> l_cd in this.list_File_4_fusion_BCDE )
            {
                foreach( string str_cd in l_cd )
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String( 1, str_cd );
                    #region B
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        // Field 11 is neither read nor written, so the merged header keeps the
                        // first file's value there.
                        decimal인원 += MY_Get_At_There_Decimal(10, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(12, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(13, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(14, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(15, str_cd);
                        decimal가산세대상인원 += MY_Get_At_There_Decimal(16, str_cd);
                        decimal총가산세 += MY_Get_At_There_Decimal(17, str_cd);
                        decimal전월총지급액 += MY_Get_At_There_Decimal(18, str_cd);

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(10, this.list_Final_Destination[0], decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal전월농특세.ToString());
                            str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal가산세대상인원.ToString());
                            str_smarta_value = MY_Auto_replace(17, str_smarta_value, decimal총가산세.ToString());
                            str_smarta_value = MY_Auto_replace(18, str_smarta_value, decimal전월총지급액.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                    else if (str_record_type == "D")
                    {
                        string str_bravovex_value = string.Empty;
                        str_bravovex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_bravovex_value = MY_Auto_replace(4, str_bravovex_value, int_Index_문서당.ToString());
                        str_bravovex_value = MY_Auto_replace(5, str_bravovex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_bravovex_value);
                    }
                    else if (str_record_type == "E")
                    {
                        string str_smarta_value = string.Empty;
                        str_smarta_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_smarta_value = MY_Auto_replace(4, str_smarta_value, int_Index_문서당.ToString());
                        str_smarta_value = MY_Auto_replace(5, str_smarta_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_smarta_value);
                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Form 24 merge. B records are totalled into element 0 from fields 7 to 14. C records are
        /// held back in buckets, folded where tax rate and both years match, and written after all
        /// input has been read. Lines of other types are dropped. After the merge, the output is
        /// the header followed by the surviving C lines, renumbered.
        /// </summary>
        private void MY_Process_Unity_24()
        {
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월농특세 = 0;

            decimal decimal비과세합계 = 0;
            decimal decimal감면합계 = 0;

            // Counts lines across all files. It drives only the progress logging.
            int file_idx = 0;
            int int_Final_Destination_index = 0;

            int size_hashtable = 1000000;
            // C records are bucketed by the integer in field 12, then keyed by field 6. Field 12
            // must parse as an int from 0 to 999,999, or the array index fails. The array takes
            // one million references up front.
            Dictionary<string, List<Unity_24>>[] list_C_record_query_list = new Dictionary<string, List<Unity_24>>[size_hashtable];
            for (int i = 0; i < size_hashtable; i++)
                list_C_record_query_list[i] = null;

            // Empty until the first B has been appended. A C record that comes before any B gets
            // fields 3 and 5 replaced with this empty capture, padded to the field width.
            string temp_temp_str_DC6_사업자등록번호코드 = string.Empty;
            string temp_temp_str_DC7_대표자성명 = string.Empty;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                // One-based number of the file being read, used only in the progress log text.
                file_idx++;
                foreach (string str_cd in l_cd)
                {
                    // This counter runs across all files, so the progress log fires on the 1st,
                    // 1001st, and every 1000th line after that overall.
                    int_Final_Destination_index++;

                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    #region B
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        // Form 24's B layout is fields 7 to 14, which is not the layout the other
                        // forms use. Changing these numbers means changing the write-back below to
                        // match.
                        decimal전월인원 += MY_Get_At_There_Decimal(7, str_cd);
                        decimal인원 += MY_Get_At_There_Decimal(8, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(9, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(10, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(12, str_cd);
                        decimal비과세합계 += MY_Get_At_There_Decimal(13, str_cd);
                        decimal감면합계 += MY_Get_At_There_Decimal(14, str_cd);

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(7, this.list_Final_Destination[0], decimal전월인원.ToString());
                            str_smarta_value = MY_Auto_replace(8, str_smarta_value, decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(9, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal전월농특세.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal비과세합계.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal감면합계.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);

                            // Header fields 3 and 5 are captured once from the first header and
                            // used for every C record of this form.
                            if (temp_temp_str_DC6_사업자등록번호코드 == string.Empty)
                            {
                                temp_temp_str_DC6_사업자등록번호코드 = MY_Get_At_There_String(3, this.list_Final_Destination[0]);
                                temp_temp_str_DC7_대표자성명 = MY_Get_At_There_String(5, this.list_Final_Destination[0]);
                            }
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        // C records are not added to list_Final_Destination here. They only go
                        // into the buckets and are written out after merging.
                        str_solnonex_value = MY_Auto_replace(3, str_cd, temp_temp_str_DC6_사업자등록번호코드);
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, temp_temp_str_DC7_대표자성명);

                        // cv1 is field 6 after the header fields are copied in, and it keys the
                        // record within a bucket. cv2 is field 12 parsed as an int and chooses the
                        // bucket. C records are therefore grouped first by field 12 and then by
                        // field 6.
                        string cv1 = MY_Get_At_There_String(6, str_solnonex_value);
                        int cv2 = int.Parse(MY_Get_At_There_String(12, str_solnonex_value));

                        if (list_C_record_query_list[cv2] == null)
                        {
                            list_C_record_query_list[cv2] = new Dictionary<string, List<Unity_24>>();
                        }

                        // Each entry stores the whole line as source along with its fields 13, 14
                        // and 18, which the folding step compares. Within one key, entries keep
                        // input order across files.
                        if (!list_C_record_query_list[cv2].ContainsKey(cv1))
                        {
                            List<Unity_24> temp_list = new List<Unity_24>();
                            temp_list.Add
                            ( 
                                new Unity_24(){
                                    str_소득귀속년도=MY_Get_At_There_String(13,str_solnonex_value),
                                    source=str_solnonex_value,
                                    str_지급연도=MY_Get_At_There_String(14, str_solnonex_value),
                                    str_세율 = MY_Get_At_There_String(18, str_solnonex_value)
                                }
                            );

                            list_C_record_query_list[cv2].Add( cv1, temp_list);
                        }
                        else
                        {
                            // A later record with the same field 12 and field 6 is appended to the
                            // existing list and is folded or kept in the pass below.
                            list_C_record_query_list[cv2][cv1].Add
                            (
                                new Unity_24()
                                {
                                    str_소득귀속년도 = MY_Get_At_There_String(13, str_solnonex_value),
                                    source = str_solnonex_value,
                                    str_지급연도 = MY_Get_At_There_String(14, str_solnonex_value),
                                    str_세율 = MY_Get_At_There_String(18, str_solnonex_value)
                                }
                            );

                        }
                    }
                    #endregion

                    if( int_Final_Destination_index%1000==1 )
                    {
                        Logger.Info( String.Concat("Progress24 : ", file_idx, " / ", list_File_4_fusion_BCDE.Count, ", ", int_Final_Destination_index, " / ", l_cd.Count) );
                    }
                }
            }


            // Collects the lines that survive folding, in bucket index order. Keys within one
            // bucket come out in the dictionary's enumeration order.
            System.Collections.Generic.List<string> list_c_deleted = new List<string>();

            for (int i = 0; i < list_C_record_query_list.Length; i++)
            {
                if (list_C_record_query_list[i] != null)
                {
                    foreach (string str in list_C_record_query_list[i].Keys)
                    {
                        if (list_C_record_query_list[i][str].Count > 1)
                        {
                            System.Collections.Generic.List<int> list_idx_Ignore = new List<int>();

                            // Pairwise scan: each j is compared with every later k, so n records
                            // under one key take about n*n/2 comparisons. Equality on the three
                            // fields is transitive, so a k that matches an already ignored j was
                            // marked when the earlier record was scanned, and no value is added
                            // twice.
                            for (int j = 0; j < list_C_record_query_list[i][str].Count; j++)
                            {
                                for (int k = j + 1; k < list_C_record_query_list[i][str].Count; k++)
                                {
                                    // Within one bucket and key, records with equal tax rate (18),
                                    // payment year (14) and income year (13) are folded into the
                                    // earlier one. Fields 15, 17, 20, 22 and 24 are summed, and
                                    // the later index is marked ignored so it is not emitted or
                                    // matched again.
                                    if (!list_idx_Ignore.Contains(k)
                                        && list_C_record_query_list[i][str][j].str_세율.Equals(list_C_record_query_list[i][str][k].str_세율)
                                        && list_C_record_query_list[i][str][j].str_지급연도.Equals(list_C_record_query_list[i][str][k].str_지급연도)
                                        && list_C_record_query_list[i][str][j].str_소득귀속년도.Equals(list_C_record_query_list[i][str][k].str_소득귀속년도)
                                        )
                                    {
                                        // Starts from j's current line, so every field that is not
                                        // summed, such as field 6 or the document number, keeps
                                        // the earlier record's value.
                                        string str_solnonex_value = list_C_record_query_list[i][str][j].source;
                                        // Each addition reads source of j again, which already
                                        // holds earlier sums. Three matching records with field 15
                                        // of 2, 3 and 4 end with 9 on j.
                                        str_solnonex_value = MY_Auto_replace(15, str_solnonex_value, (MY_Get_At_There_Decimal(15, list_C_record_query_list[i][str][j].source) + MY_Get_At_There_Decimal(15, list_C_record_query_list[i][str][k].source)).ToString());
                                        str_solnonex_value = MY_Auto_replace(17, str_solnonex_value, (MY_Get_At_There_Decimal(17, list_C_record_query_list[i][str][j].source) + MY_Get_At_There_Decimal(17, list_C_record_query_list[i][str][k].source)).ToString());
                                        str_solnonex_value = MY_Auto_replace(20, str_solnonex_value, (MY_Get_At_There_Decimal(20, list_C_record_query_list[i][str][j].source) + MY_Get_At_There_Decimal(20, list_C_record_query_list[i][str][k].source)).ToString());
                                        str_solnonex_value = MY_Auto_replace(22, str_solnonex_value, (MY_Get_At_There_Decimal(22, list_C_record_query_list[i][str][j].source) + MY_Get_At_There_Decimal(22, list_C_record_query_list[i][str][k].source)).ToString());
                                        str_solnonex_value = MY_Auto_replace(24, str_solnonex_value, (MY_Get_At_There_Decimal(24, list_C_record_query_list[i][str][j].source) + MY_Get_At_There_Decimal(24, list_C_record_query_list[i][str][k].source)).ToString());

                                        // Storing the result back on j lets the next matching k
                                        // add onto the running sum rather than onto j's original
                                        // values.
                                        list_C_record_query_list[i][str][j].source = str_solnonex_value;
                                        list_idx_Ignore.Add(k);
                                    }
                                }
                            }
                            // Only records not merged into an earlier one are emitted, in bucket
                            // order of field 12, not input order.
                            for (int j = 0; j < list_C_record_query_list[i][str].Count; j++)
                            {
                                if (!list_idx_Ignore.Contains(j))
                                {
                                    list_c_deleted.Add(list_C_record_query_list[i][str][j].source);
                                }
                            }
                        }
                        else
                        {
                            // A key with a single record is emitted unchanged.
                            list_c_deleted.Add(list_C_record_query_list[i][str][0].source);
                        }
                    }
                }
            }

            // These sums are only logged and are not written into any record.
            decimal decimal_C_연간총지급건수 = 0;
            decimal decimal_C_연간소득금액 = 0;
            decimal decimal_C_소득세 = 0;

            // At this point list_Final_Destination holds only the single B record, so this pass
            // copies the header back in first.
            System.Collections.Generic.List<string> list_Temp = list_Final_Destination.GetRange(0, list_Final_Destination.Count);

            string str_file = "";
            // Numbering starts at 1 and runs on through both loops. Since the header pass holds no
            // C lines, the merged C lines become 1, 2, 3 in bucket order.
            int일련번호 = 1;
            list_Final_Destination.Clear();
            foreach (string str in list_Temp)
            {
                if (MY_Get_At_There_String(1, str) == "B")
                {
                    list_Final_Destination.Add(str);
                    continue;
                }

                if (MY_Get_At_There_String(1, str) == "C")
                {
                    str_file = MY_Auto_replace(4, str, int일련번호.ToString());
                    list_Final_Destination.Add(str_file);
                    int일련번호++;

                    decimal_C_연간총지급건수 += MY_Get_At_There_Decimal(15, str_file);
                    decimal_C_연간소득금액 += MY_Get_At_There_Decimal(17, str_file);
                    decimal_C_소득세 += MY_Get_At_There_Decimal(20, str_file);
                }
            }

            // Merged C records are renumbered 1, 2, 3 in field 4 and their fields 15, 17 and 20
            // are totalled for the log lines below. The B header totals are not recalculated from
            // them.
            foreach (string str in list_c_deleted)
            {
                if (MY_Get_At_There_String(1, str) == "B")
                {
                    list_Final_Destination.Add(str);
                    continue;
                }

                if (MY_Get_At_There_String(1, str) == "C")
                {
                    str_file = MY_Auto_replace(4, str, int일련번호.ToString());
                    list_Final_Destination.Add(str_file);
                    int일련번호++;

                    decimal_C_연간총지급건수 += MY_Get_At_There_Decimal(15, str_file);
                    decimal_C_연간소득금액 += MY_Get_At_There_Decimal(17, str_file);
                    decimal_C_소득세 += MY_Get_At_There_Decimal(20, str_file);
                }
            }

            // The count logged is the number of merged C lines, which equals the number just
            // appended after the header.
            Logger.Info("Progress24 : C 레코드 수 = " + list_c_deleted.Count.ToString());

            // The format {0:0,0} prints group separators and at least two digits, so 5 prints as
            // 05 and 1234567 as 1,234,567.
            Logger.Info("Progress24 : 연간총지급건수 = " + string.Format("{0:0,0}", decimal_C_연간총지급건수));
            Logger.Info("Progress24 : 연간소득금액 = " + string.Format("{0:0,0}", decimal_C_연간소득금액));
            Logger.Info("Progress24 : 소득세 = " + string.Format("{0:0,0}", decimal_C_소득세));
        }
        /// <summary>
        /// Form 80 merge of B, C, D, E, F and G records. C records open document numbers, and D
        /// through G reuse the current one. B fields 10 to 16 are summed across files. Field 9 is
        /// handled differently, as shown below. Lines of any other type are dropped.
        /// </summary>
        private void MY_Process_Unity_80()
        {
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월총지급액 = 0;
            decimal decimal전월소득세 = 0;
            decimal decimal전월농특세 = 0;

            int int_Index_문서당 = 0;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    #region B
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        //데이터 총합
                        decimal전월인원 = this.decimal제출대상기간;

                        decimal인원 += MY_Get_At_There_Decimal(10, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(12, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(13, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(14, str_cd);

                        decimal전월총지급액 += MY_Get_At_There_Decimal(15, str_cd);
                        decimal전월소득세 += MY_Get_At_There_Decimal(16, str_cd);

                        // The first B goes out with field 4 set to 1. Each later B only triggers
                        // the total rewrite of element 0.
                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(9, this.list_Final_Destination[0], decimal전월인원.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal전월농특세.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal전월총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal전월소득세.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;

                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                    else if (str_record_type == "D")
                    {
                        string str_bravovex_value = string.Empty;
                        str_bravovex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_bravovex_value = MY_Auto_replace(4, str_bravovex_value, int_Index_문서당.ToString());
                        str_bravovex_value = MY_Auto_replace(5, str_bravovex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_bravovex_value);
                    }
                    else if (str_record_type == "E")
                    {
                        string str_smarta_value = string.Empty;
                        str_smarta_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_smarta_value = MY_Auto_replace(4, str_smarta_value, int_Index_문서당.ToString());
                        str_smarta_value = MY_Auto_replace(5, str_smarta_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_smarta_value);
                    }
                    else if (str_record_type == "F")
                    {
                        string str_business_value = string.Empty;
                        str_business_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_business_value = MY_Auto_replace(4, str_business_value, int_Index_문서당.ToString());
                        str_business_value = MY_Auto_replace(5, str_business_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_business_value);

                    }
                    else if (str_record_type == "G")
                    {
                        string str_rural_value = string.Empty;
                        str_rural_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_rural_value = MY_Auto_replace(4, str_rural_value, int_Index_문서당.ToString());
                        str_rural_value = MY_Auto_replace(5, str_rural_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_rural_value);

                    }
                    #endregion
                }
            }
        }
        /// <summary>
        /// Form 23 merge of B and C records only; lines of any other type are dropped. B fields 7
        /// to 14 are summed into element 0. Each C is either appended or folded into an earlier C
        /// that has the same key fields, and any folding leads to the renumbering pass at the end.
        /// </summary>
        private void MY_Process_Unity_23()
        {
            int int일련번호 = 1;
            bool header_sign = false;
            // Set by the first fold and never cleared. It alone decides whether the final
            // renumbering pass runs.
            bool C_record_has_at_least_twice_upload = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            decimal decimal전월총지급액 = 0;
            decimal decimal전월농특세 = 0;
            decimal decimal가산세대상인원 = 0;
            decimal decimal총가산세 = 0;

            int int_Index_문서당 = 0;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        decimal인원 += MY_Get_At_There_Decimal(7, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(8, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(9, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(10, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal가산세대상인원 += MY_Get_At_There_Decimal(12, str_cd);
                        decimal총가산세 += MY_Get_At_There_Decimal(13, str_cd);
                        decimal전월총지급액 += MY_Get_At_There_Decimal(14, str_cd);

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(7, this.list_Final_Destination[0], decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(8, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(9, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal전월농특세.ToString());
                            str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal가산세대상인원.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal총가산세.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal전월총지급액.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        // Stays false when no earlier C matches, and then the new record is
                        // appended with its own document number.
                        bool bMatch = false;

                        string str_solnonex_C_소득자구분 = MY_Get_At_There_String(6, str_solnonex_value);
                        string str_solnonex_C_소득구분코드 = MY_Get_At_There_String(10, str_solnonex_value);
                        string str_solnonex_C_면세코드 = MY_Get_At_There_String(11, str_solnonex_value);
                        string str_solnonex_C_면세유형코드 = MY_Get_At_There_String(12, str_solnonex_value);
                        string str_solnonex_C_면세유형상세코드 = MY_Get_At_There_String(22, str_solnonex_value);

                        int int_Old_cnt = 0;

                        string str_del_duplication_file = string.Empty;
                        // A new C record is matched against the C records already output on fields
                        // 6, 10, 11, 12 and 22. On a match, fields 13, 15, 17, 19, 21, 24, 26 and
                        // 28 are summed into the existing line and the new one is discarded.
                        foreach (string str in this.list_Final_Destination)
                        {
                            if (MY_Get_At_There_String(1, str) == "C"
                                && str_solnonex_C_소득자구분 == MY_Get_At_There_String(6, str)
                                && str_solnonex_C_소득구분코드 == MY_Get_At_There_String(10, str)
                                && str_solnonex_C_면세코드 == MY_Get_At_There_String(11, str)
                                && str_solnonex_C_면세유형코드 == MY_Get_At_There_String(12, str)
                                && str_solnonex_C_면세유형상세코드 == MY_Get_At_There_String(22, str)
                                )
                            {
                                str_del_duplication_file = str;

                                // Example: the existing line has field 13 equal to 2 and the new
                                // record has 3, so the stored line gets 5. The existing line keeps
                                // its document number, and the new record's number is never used.
                                str_del_duplication_file = MY_Auto_replace(13, str_del_duplication_file, (MY_Get_At_There_Decimal(13, str) + MY_Get_At_There_Decimal(13, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(15, str_del_duplication_file, (MY_Get_At_There_Decimal(15, str) + MY_Get_At_There_Decimal(15, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(17, str_del_duplication_file, (MY_Get_At_There_Decimal(17, str) + MY_Get_At_There_Decimal(17, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(19, str_del_duplication_file, (MY_Get_At_There_Decimal(19, str) + MY_Get_At_There_Decimal(19, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(21, str_del_duplication_file, (MY_Get_At_There_Decimal(21, str) + MY_Get_At_There_Decimal(21, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(24, str_del_duplication_file, (MY_Get_At_There_Decimal(24, str) + MY_Get_At_There_Decimal(24, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(26, str_del_duplication_file, (MY_Get_At_There_Decimal(26, str) + MY_Get_At_There_Decimal(26, str_solnonex_value)).ToString());
                                str_del_duplication_file = MY_Auto_replace(28, str_del_duplication_file, (MY_Get_At_There_Decimal(28, str) + MY_Get_At_There_Decimal(28, str_solnonex_value)).ToString());

                                // int_Old_cnt counts every element including the header, so it is
                                // the real list index of the matched line.
                                this.list_Final_Destination[int_Old_cnt] = str_del_duplication_file;
                                bMatch = true;

                                C_record_has_at_least_twice_upload = true;
                                // The break must stay right after the write. The list is being
                                // enumerated, and a write through its indexer would make the next
                                // MoveNext throw InvalidOperationException.
                                break;
                            }
                            int_Old_cnt++;
                        }

                        // An unmatched C keeps the document number it drew above. Without any
                        // fold, those numbers are already 1, 2, 3 with no gaps.
                        if (!bMatch)
                        {
                            this.list_Final_Destination.Add(str_solnonex_value);
                        }
                    }
                }
            }

            // Merging leaves gaps in the document numbers, so when any merge happened the C
            // records are renumbered 1..n in field 4. Only B and C records are kept in this pass.
            if (C_record_has_at_least_twice_upload)
            {
                System.Collections.Generic.List<string> list_Temp = list_Final_Destination.GetRange(0, list_Final_Destination.Count);

                int_Index_문서당 = 1;
                string str_file = "";
                list_Final_Destination.Clear();
                foreach (string str in list_Temp)
                {
                    if (MY_Get_At_There_String(1, str) == "B")
                    {
                        list_Final_Destination.Add(str);
                        continue;
                    }

                    if (MY_Get_At_There_String(1, str) == "C")
                    {
                        str_file = MY_Auto_replace(4, str, int_Index_문서당.ToString());
                        list_Final_Destination.Add(str_file);
                        int_Index_문서당++;
                    }
                }
            }
        }
        /// <summary>
        /// Form 40 merge of B and C records; lines of other types are dropped. B fields 11 to 20
        /// are summed across files and written back into element 0 after each later B.
        /// </summary>
        private void MY_Process_Unity_40()
        {
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;
            decimal decimal비과세합계 = 0;
            decimal decimal감면합계 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월총지급액 = 0;
            decimal decimal전월소득세 = 0;
            decimal decimal전월농특세 = 0;

            int int_Index_문서당 = 0;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    if (str_record_type == "B")
                    {
                        // Form 40 reads its totals from fields 11 to 20, so both this block and
                        // the write-back above depend on the form 40 layout.
                        decimal인원 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(12, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(13, str_cd);

                        decimal농어촌특별세 += MY_Get_At_There_Decimal(14, str_cd);
                        decimal비과세합계 += MY_Get_At_There_Decimal(15, str_cd);
                        decimal감면합계 += MY_Get_At_There_Decimal(16, str_cd);

                        decimal전월인원 += MY_Get_At_There_Decimal(17, str_cd);
                        decimal전월총지급액 += MY_Get_At_There_Decimal(18, str_cd);
                        decimal전월소득세 += MY_Get_At_There_Decimal(19, str_cd);

                        decimal전월농특세 += MY_Get_At_There_Decimal(20, str_cd);

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(11, this.list_Final_Destination[0], decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal비과세합계.ToString());
                            str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal감면합계.ToString());
                            str_smarta_value = MY_Auto_replace(17, str_smarta_value, decimal전월인원.ToString());
                            str_smarta_value = MY_Auto_replace(18, str_smarta_value, decimal전월총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(19, str_smarta_value, decimal전월소득세.ToString());
                            str_smarta_value = MY_Auto_replace(20, str_smarta_value, decimal전월농특세.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;

                            // Form 40 keeps the first B record without resetting field 4.
                            this.list_Final_Destination.Add(str_cd);
                        }
                    }
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        // Header field 3 is copied in the same way as in the other forms. Field 4
                        // of the C record is left as it was read.
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        // Form 40 puts the running document number in field 7, not field 4, and
                        // also copies header field 6.
                        str_solnonex_value = MY_Auto_replace(7, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(6, str_solnonex_value, MY_Get_At_There_String(6, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                }
            }

        }
        /// <summary>
        /// Form 50 merge of B and C records; lines of other types are dropped. B fields 8 to 16 are
        /// summed into element 0. C records take header fields 3 and 5 and a running document
        /// number in field 4.
        /// </summary>
        private void MY_Process_Unity_50()
        {
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;
            decimal decimal비과세합계 = 0;
            decimal decimal감면합계 = 0;

            decimal decimal전월인원 = 0;
            decimal decimal전월총지급액 = 0;
            decimal decimal전월소득세 = 0;

            int int_Index_문서당 = 0;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        // Form 50 has no prior-month special tax field, so nine B fields are
                        // summed, not ten.
                        decimal인원 += MY_Get_At_There_Decimal(8, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(9, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(10, str_cd);

                        decimal농어촌특별세 += MY_Get_At_There_Decimal(11, str_cd);
                        decimal비과세합계 += MY_Get_At_There_Decimal(12, str_cd);
                        decimal감면합계 += MY_Get_At_There_Decimal(13, str_cd);

                        decimal전월인원 += MY_Get_At_There_Decimal(14, str_cd);
                        decimal전월총지급액 += MY_Get_At_There_Decimal(15, str_cd);
                        decimal전월소득세 += MY_Get_At_There_Decimal(16, str_cd);

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(8, this.list_Final_Destination[0], decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(9, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(11, str_smarta_value, decimal농어촌특별세.ToString());
                            str_smarta_value = MY_Auto_replace(12, str_smarta_value, decimal비과세합계.ToString());
                            str_smarta_value = MY_Auto_replace(13, str_smarta_value, decimal감면합계.ToString());
                            str_smarta_value = MY_Auto_replace(14, str_smarta_value, decimal전월인원.ToString());
                            str_smarta_value = MY_Auto_replace(15, str_smarta_value, decimal전월총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(16, str_smarta_value, decimal전월소득세.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    else if (str_record_type == "C")
                    {
                        string str_solnonex_value = string.Empty;
                        // Each C takes its header fields from element 0, so the first file's
                        // identity is stamped on every detail line.
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, (++int_Index_문서당).ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                }
            }

        }
        /// <summary>
        /// Form 26 merge that reads list_File_4_fusion_A and handles only A records. Other record
        /// types are dropped, and no totals are kept.
        /// </summary>
        private void MY_Process_Unity_26()
        {
            int int일련번호 = 0;
            bool header_sign = false;

            // Empty until the first A is read. The first A always sets them before any later A
            // uses them, so later records never receive the empty values.
            string smarta_전화번호 = "";
            string smarta_전자우편주소 = "";
            string smarta_작성자반기 = "";

            foreach (List<string> l_cd in this.list_File_4_fusion_A)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    if (str_record_type == "A")
                    {
                        // Form 26 keeps every A record, numbered 1, 2, 3 in field 4. Only the
                        // first one supplies fields 3, 9 and 10, which are written into fields 8,
                        // 9 and 10 of the later records.
                        int일련번호++;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            // Starts from the renumbered line, so each later record keeps its own
                            // content apart from fields 4, 8, 9 and 10.
                            str_smarta_value = MY_Auto_replace(8, str_first_value, smarta_전화번호.ToString());
                            str_smarta_value = MY_Auto_replace(9, str_smarta_value, smarta_전자우편주소.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, smarta_작성자반기.ToString());

                            this.list_Final_Destination.Add(str_smarta_value);
                        }
                        else
                        {
                            header_sign = true;

                            this.list_Final_Destination.Add(str_first_value);
                            // Read back from element 0 after the append. The only field changed so
                            // far is field 4, so fields 3, 9 and 10 are the first record's own
                            // values.
                            smarta_전화번호 = MY_Get_At_There_String(3, this.list_Final_Destination[0]);
                            smarta_전자우편주소 = MY_Get_At_There_String(9, this.list_Final_Destination[0]);
                            smarta_작성자반기 = MY_Get_At_There_String(10, this.list_Final_Destination[0]);
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Form 27 merge of B, C and D records; lines of other types are dropped. B fields 7 to 10
        /// are summed into element 0. C records are numbered by key groups, and each D takes the
        /// number of the latest group.
        /// </summary>
        private void MY_Process_Unity_27()
        {
            int int일련번호 = 1;
            bool header_sign = false;

            decimal decimal인원 = 0;
            decimal decimal총지급액 = 0;
            decimal decimal소득세 = 0;
            decimal decimal농어촌특별세 = 0;

            // Group number for C and D records. It stays 0 until the first C, so a D before any C
            // gets 0.
            int int_check = 0;

            string str_check_surrender = "";
            // Serves only as a first-C flag. It is never reset, so the first key is captured
            // exactly once in the whole merge.
            int int_surrender = 0;

            foreach (List<string> l_cd in this.list_File_4_fusion_BCDE)
            {
                foreach (string str_cd in l_cd)
                {
                    string str_first_value = null;

                    string str_record_type = MY_Get_At_There_String(1, str_cd);
                    #region B
                    if (str_record_type == "B")
                    {
                        int일련번호 = 1;
                        str_first_value = MY_Auto_replace(4, str_cd, int일련번호.ToString());

                        decimal인원 += MY_Get_At_There_Decimal(7, str_cd);
                        decimal총지급액 += MY_Get_At_There_Decimal(8, str_cd);
                        decimal소득세 += MY_Get_At_There_Decimal(9, str_cd);
                        decimal농어촌특별세 += MY_Get_At_There_Decimal(10, str_cd);


                        if (header_sign)
                        {
                            string str_smarta_value = "";

                            str_smarta_value = MY_Auto_replace(7, this.list_Final_Destination[0], decimal인원.ToString());
                            str_smarta_value = MY_Auto_replace(8, str_smarta_value, decimal총지급액.ToString());
                            str_smarta_value = MY_Auto_replace(9, str_smarta_value, decimal소득세.ToString());
                            str_smarta_value = MY_Auto_replace(10, str_smarta_value, decimal농어촌특별세.ToString());

                            this.list_Final_Destination[0] = str_smarta_value;
                        }
                        else
                        {
                            header_sign = true;
                            this.list_Final_Destination.Add(str_first_value);
                        }
                    }
                    #endregion
                    #region C
                    else if (str_record_type == "C")
                    {
                        // Form 27 numbers C records by changes in a 13-character key at characters
                        // 22-34 of the record's first 35 bytes. Consecutive C records with the
                        // same key share a number, and the number rises each time the key changes.
                        // The same key coming back later gets a new number.
                        if (int_surrender == 0)
                        {
                            // The 35-byte prefix has fewer than 35 characters when it holds
                            // two-byte characters. Substring(22, 13) then throws if fewer than 35
                            // characters remain.
                            str_check_surrender = GetStringByteCollection(str_cd, 35).ToString().Substring(22, 13);
                            int_check++;
                            int_surrender++;
                        }

                        // Example: C records with keys K1, K1, K2, K1 get numbers 1, 1, 2, 3.
                        if (str_check_surrender != GetStringByteCollection(str_cd, 35).ToString().Substring(22, 13))
                        {
                            str_check_surrender = GetStringByteCollection(str_cd, 35).ToString().Substring(22, 13);
                            int_check++;
                        }

                        string str_solnonex_value = string.Empty;
                        str_solnonex_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        str_solnonex_value = MY_Auto_replace(4, str_solnonex_value, int_check.ToString());
                        str_solnonex_value = MY_Auto_replace(5, str_solnonex_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_solnonex_value);
                    }
                    else if (str_record_type == "D")
                    {
                        string str_smarta_value = string.Empty;
                        str_smarta_value = MY_Auto_replace(3, str_cd, MY_Get_At_There_String(3, this.list_Final_Destination[0]));
                        // D records take the number of the most recent C group.
                        str_smarta_value = MY_Auto_replace(4, str_smarta_value, int_check.ToString());
                        str_smarta_value = MY_Auto_replace(5, str_smarta_value, MY_Get_At_There_String(5, this.list_Final_Destination[0]));

                        this.list_Final_Destination.Add(str_smarta_value);
                    }
                    #endregion
                }
            }
        }
        #endregion

        #region __함수__
        #region __MY_GetLength_Info__

        /// <summary>
        /// L레코드에서 시작위치, 끝위치, DC_TYPE을 따옴
        /// </summary>
        /// <param name="original"></param>
        /// <param name="num"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="dc_type"></param>
        private void MY_GetLength_Info(string original, int num, out int start, out int end, out string dc_type)
        {
            // Each field read or write repeats this lookup, even for the same field on many lines.
            // No layout result is cached.
            string fg_rpt = SubString_BYTE(original, 0, 1);
            string cd_form = SubString_BYTE(original, 1, 2);

            // The form code is bytes 1-2 and the record type is byte 0 of the record itself, so
            // each record is looked up against its own layout even within one form.
            DataRow[] dr = dt_L_info.Select(string.Format("CD_FORM = '{0}' AND FG_RPT ='{1}' AND NUM_NO = '{2}' ", cd_form, fg_rpt, num));

            // When the layout table has no row for this form, record type and field number, start
            // and end are 0 with type "X". Reads then return an empty string and replaces insert
            // nothing, so a wrong field number fails silently instead of throwing.
            if (dr.Length == 0)
            {
                start = 0;
                end = 0;
                dc_type = "X";
            }
            else
            {
                // Only the first matching row is used. ST and ED must convert to int, or
                // Convert.ToInt32 throws. Every caller uses ED as a byte length counted from ST,
                // not as an end offset.
                start = Convert.ToInt32(dr[0]["ST"].ToString());
                end = Convert.ToInt32(dr[0]["ED"].ToString());
                dc_type = dr[0]["DC_TYPE"].ToString();
            }
        }

        #endregion
        #region __MY_Auto_replace__

        /// <summary>
        /// 원하는 자리를 원하는 문자로 치환한다.
        /// </summary>
        /// <param name="num">L레코드의 자리수</param>
        /// <param name="original">대상 문자열</param>
        /// <param name="replace">치환 문자열</param>
        /// <returns></returns>
        private string MY_Auto_replace(int num, string original, string replace)
        {
            int start = 0;
            int end = 0;
            string dc_type = string.Empty;

            // L_info 체크
            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            // 길이만큼 CUT
            replace = GetStringByteCollection(replace, end);

            // Fields whose layout type is not "X" are treated as numeric: blanks are trimmed and
            // the value is left-padded with '0' to the field width. Example: "123" in a 7-byte
            // field becomes "0000123". "X" fields keep trailing spaces.
            if (dc_type != "X")
            {
                replace = replace.Trim();
                replace = replace.PadLeft(end, '0');
            }

            int int_bit = 0;
            string str_temp;
            // The total byte length of the record, used to copy everything after the field so the
            // record keeps its length.
            int_bit = SmartAGlobal.ANSI.GetByteCount(original);

            // The record is rebuilt as the bytes before the field, the new value, then the bytes
            // after start+end, so a value shorter or longer than the field never shifts later
            // fields. Example: start 10, end 5 on a 100-byte record keeps bytes 0-9, writes 5
            // bytes, then copies bytes 15-99.
            str_temp = SubString_BYTE(original, 0, start) + replace; // A+치환
            str_temp += SubString_BYTE(original, start + end, int_bit - (start + end)); // 나머지

            return str_temp;
        }
        /// <summary>
        /// Returns the leading part of the value that fits exactly ByteCnt bytes, padded with
        /// spaces.
        /// </summary>
        private string GetStringByteCollection(string StringValue, int ByteCnt)
        {
            string strReturn = string.Empty;

            // 길이만큼 잘라서 가져오고
            string strTextTemp = string.Empty;

            // 바이트만큼 누적해서 담아 놓기
            int this_ByteCnt = 0;

            try
            {
                // PadRight counts characters, not bytes. ByteCnt characters always reach at least
                // ByteCnt bytes, so the loop always gets there. A null value throws here, and the
                // catch below returns spaces.
                StringValue = StringValue.PadRight(ByteCnt, Convert.ToChar(" ")).ToString();

                // 입력받은 바이트 길이와 비교해서 적당한 길이를 찾는다.

                for (int i = 0; i < StringValue.Length; i++)
                {
                    strTextTemp = strTextTemp + StringValue.Substring(i, 1);
                    this_ByteCnt = SmartAGlobal.ANSI.GetByteCount(strTextTemp);
                    // Example with ByteCnt 3 and two two-byte characters: the first character
                    // gives 2 bytes and the second gives 4, which is over 3. The result is the
                    // first character plus one space, exactly 3 bytes.
                    if (this_ByteCnt == ByteCnt)
                    {
                        strReturn = strTextTemp.ToString();
                        break;
                    }
                    else if (this_ByteCnt > ByteCnt)
                    {
                        // If the next character would pass the byte limit (a double-byte character
                        // landing on the last byte), it is dropped and a space is added. The
                        // result is always exactly ByteCnt bytes and a character is never split.
                        strReturn = strTextTemp.Substring(0, strTextTemp.Length - 1);
                        strReturn = strReturn + string.Empty.PadRight(1, Convert.ToChar(" ")).ToString();
                        break;
                    }
                }

                return strReturn.ToString();
            }
            catch
            {
                // On any exception the field becomes all spaces of the requested width, so a
                // record keeps its length even when the value is unusable.
                return string.Empty.PadRight(ByteCnt, Convert.ToChar(" ")).ToString();
            }
        }

        #endregion
        #region __MY_Get_At_There_String___
        /// <summary>
        /// L레코드에 기반해서 원하는 문자열을 뽑아냄
        /// </summary>
        /// <param name="num"></param>
        /// <param name="original"></param>
        /// <returns></returns>
        private string MY_Get_At_There_String(int num, string original)
        {
            int start = 0;
            int end = 0;
            string dc_type = string.Empty;
            int int_byte = 0;

            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            int_byte = SmartAGlobal.ANSI.GetByteCount(original);

            // The slice is not trimmed, so text fields come back with their padding. Comparisons
            // between records, such as form 23's key match, therefore compare padded values.
            return SubString_BYTE(original, start, end);
        }
        #endregion
        #region __MY_Get_At_There_Decimal__
        /// <summary>
        /// L레코드에 기반해서 원하는 숫자를 뽑아냄
        /// </summary>
        /// <param name="num"></param>
        /// <param name="original"></param>
        /// <returns></returns>
        private decimal MY_Get_At_There_Decimal(int num, string original)
        {
            decimal de_return = 0;
            int start = 0;
            int end = 0;
            string dc_type = string.Empty;
            int int_byte = 0;

            MY_GetLength_Info(original, num, out start, out end, out dc_type);

            int_byte = SmartAGlobal.ANSI.GetByteCount(original);

            // A blank numeric field counts as 0. Any other non-numeric text makes
            // Convert.ToDecimal throw.
            if (string.IsNullOrEmpty(SubString_BYTE(original, start, end).Trim()))
                de_return = 0;
            else
                de_return = Convert.ToDecimal(SubString_BYTE(original, start, end).Trim());

            return de_return;
        }
        #endregion
        #region SubString_BYTE
        /// <summary>
        /// XML SubString합수의 한글 깨지는 부분을 수정함(바이트를 정확하게 자르기 위함)
        /// </summary>
        /// <param name="sInString"></param>
        /// <param name="n_Start"></param>
        /// <param name="n_Length"></param>
        /// <returns></returns>
        private static string SubString_BYTE(string sInString, int n_Start, int n_Length)
        {
            string strTextTemp = string.Empty;	    // 길이만큼 잘라서 가져오고
            string result_value = string.Empty;			// 바이트만큼 누적해서 담아 놓기
            int this_ByteCnt = 0; 		// 입력받은 길이와 비교하기 위한 계산			

            try
            {
                //공백으로 붙여넣어서 잘리는 한글 문제 해결
                sInString = sInString.PadRight(n_Length, Convert.ToChar(" ")).ToString();

                // Example with "AB", a two-byte character and "C", start 2 and length 2: A and B
                // bring the count to 2, which does not pass 2. The two-byte character brings it to
                // 4, so that character is collected. It holds 2 bytes, which reaches the length,
                // and it is returned alone.
                for (int i = 0; i < sInString.Length; i++)
                {
                    strTextTemp = strTextTemp + sInString.Substring(i, 1);
                    this_ByteCnt = SmartAGlobal.ANSI.GetByteCount(strTextTemp);
                    // Characters are skipped until the running byte count passes n_Start, then
                    // collected until n_Length bytes are gathered. With a double-byte character
                    // straddling the start, its whole character is included.
                    if (this_ByteCnt > n_Start)
                    {
                        result_value += sInString.Substring(i, 1);
                        this_ByteCnt = SmartAGlobal.ANSI.GetByteCount(result_value);
                        // Stopping at greater-or-equal lets a two-byte character at the end make
                        // the result one byte longer than n_Length. Padding reaches only n_Length
                        // characters, so a record that ends before the start offset returns an
                        // empty string.
                        if (this_ByteCnt >= n_Length)
                        {
                            break;
                        }
                    }
                }

                return result_value.ToString();
            }
            catch
            {
                // A null input throws on PadRight and ends here, which gives a blank of the
                // requested width.
                return string.Empty.PadRight(n_Length, Convert.ToChar(" ")).ToString();
            }
        }
        #endregion
        #endregion
    }
}
