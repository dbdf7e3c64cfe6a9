/*
 * Keeps a table of text columns that collects per-company amounts, either as one row per call or
 * summed into a single first row. The constructor and ClearAndGetETable build the same 14 string
 * columns. Each Add_Data overload then either appends a row numbered by the current row count or,
 * when isAdd is set, adds the new amounts onto row 0. Amounts are read back through
 * String2Decimal, so anything that does not parse counts as zero. ClearAndGetETable swaps in a
 * fresh empty table, so later calls start again from nothing.
 */
using System;
using System.Data;

namespace Melralia.SOLNONEX.SmartA
{
    /**
     * @brief decimal 형 지정한 칼럼에 대하여 임시 데이터 테이블 구성
     * @version 1.0
     * @date 2021-07-26
     **/
    class FWER0103_CUSTOM_TABLE
    {

        /**
         * @brief FWER0103_CUSTOM_TABLE 기준데이터
         **/
        public DataTable dTable;

        /**
         * @brief FWER0103_CUSTOM_TABLE 생성자
         **/
        public FWER0103_CUSTOM_TABLE()
        {
            // Every column, amounts included, is typed string. Sums are therefore stored as text
            // and parsed again on the next accumulation.
            dTable = MY_MK_DataTable(new string[] {
                                       "NM_KRCOM"
                                     , "NO_BIZ"
                                     , "COL_1"
                                     , "COL_2"
                                     , "COL_3"
                                     , "COL_4"
                                     , "COL_5"
                                     , "COL_15"
                                     , "COL_16"
                                     , "COL_17"
                                     , "COL_18"
                                     , "COL_19"
                                     , "COL_20"
                                     , "NUM_ROW"
                });
        }

        /**
         * @brief MY_MK_DataTable 초기화
         * @param arr_col_list 기준 칼럼 정보
         **/
        private DataTable MY_MK_DataTable(string[] arr_col_list)
        {
            DataTable dTable = new DataTable();
            foreach (string item in arr_col_list)
            {
                dTable.Columns.Add(new System.Data.DataColumn(item, typeof(string)));
            }
            return dTable;
        }

        /**
        * @brief 지정한 칼럼에 대하여 임시 데이터 테이블 구성2
        * @param isAdd 기존 행 합산 여부
        **/
        public void Add_Data(bool isAdd, string NM_KRCOM, string NO_BIZ, string COL_1, string COL_2, string COL_3, string COL_4, string COL_5)
        {
            DataRow dr = null;
            if (!isAdd)
            {
                // NUM_ROW is the row count before insertion, so rows are numbered 0, 1, 2 in the
                // order they are added.
                int numrows = dTable.Rows.Count;
                dr = dTable.NewRow();
                dr["NM_KRCOM"] = NM_KRCOM;
                dr["NO_BIZ"] = NO_BIZ;
                // This overload stores COL_1 to COL_5 as given, without parsing, and leaves COL_15
                // to COL_20 empty.
                dr["COL_1"] = COL_1;
                dr["COL_2"] = COL_2;
                dr["COL_3"] = COL_3;
                dr["COL_4"] = COL_4;
                dr["COL_5"] = COL_5;
                dr["NUM_ROW"] = numrows;
                // The detached row only serves as a template. Rows.Add receives its values and
                // creates the row that is actually stored.
                dTable.Rows.Add(dr.ItemArray);
            }
            else
            {
                if (dTable.Rows.Count == 0)
                {
                    // With nothing yet to add onto, the first accumulating call becomes an
                    // ordinary append and so creates row 0.
                    Add_Data(false, NM_KRCOM, NO_BIZ, COL_1, COL_2, COL_3, COL_4, COL_5);
                    return;
                }
                dr = dTable.Rows[0];
                // Only row 0 is ever accumulated into. For example, a stored "10.5" plus COL_1 "2"
                // leaves 12.5 in COL_1, while NM_KRCOM and NO_BIZ keep the first caller's values.
                dr["COL_1"] = String2Decimal(dr["COL_1"].ToString()) + String2Decimal(COL_1);
                dr["COL_2"] = String2Decimal(dr["COL_2"].ToString()) + String2Decimal(COL_2);
                dr["COL_3"] = String2Decimal(dr["COL_3"].ToString()) + String2Decimal(COL_3);
                dr["COL_4"] = String2Decimal(dr["COL_4"].ToString()) + String2Decimal(COL_4);
                dr["COL_5"] = String2Decimal(dr["COL_5"].ToString()) + String2Decimal(COL_5);
            }
        }

        /**
         * @brief 지정한 칼럼에 대하여 임시 데이터 테이블 구성3
         * @param isAdd 기존 행 합산 여부
         * @param listST 입력 데이터
         **/
        public void Add_Data(bool isAdd, string[] listST)
        {
            DataRow dr = null;
            if (!isAdd)
            {
                int numrows = dTable.Rows.Count;
                dr = dTable.NewRow();
                // listST needs at least 13 entries in this order: name, business number, COL_1 to
                // COL_5, then COL_15 to COL_20. Fewer entries throw IndexOutOfRangeException.
                dr["NM_KRCOM"] = listST[0];
                dr["NO_BIZ"] = listST[1];
                // Unlike the other overload, every amount is parsed here, so non-numeric text is
                // stored as 0.
                dr["COL_1"] = String2Decimal(listST[2]);
                dr["COL_2"] = String2Decimal(listST[3]);
                dr["COL_3"] = String2Decimal(listST[4]);
                dr["COL_4"] = String2Decimal(listST[5]);
                dr["COL_5"] = String2Decimal(listST[6]);
                dr["COL_15"] = String2Decimal(listST[7]);
                dr["COL_16"] = String2Decimal(listST[8]);
                dr["COL_17"] = String2Decimal(listST[9]);
                dr["COL_18"] = String2Decimal(listST[10]);
                dr["COL_19"] = String2Decimal(listST[11]);
                dr["COL_20"] = String2Decimal(listST[12]);
                dr["NUM_ROW"] = numrows;
                dTable.Rows.Add(dr.ItemArray);
            }
            else
            {
                // An empty table is filled exactly like the append branch above, giving row 0 with
                // NUM_ROW 0.
                if (dTable == null || dTable.Rows.Count == 0)
                {
                    int numrows = dTable.Rows.Count;
                    dr = dTable.NewRow();
                    dr["NM_KRCOM"] = listST[0];
                    dr["NO_BIZ"] = listST[1];
                    dr["COL_1"] = String2Decimal(listST[2]);
                    dr["COL_2"] = String2Decimal(listST[3]);
                    dr["COL_3"] = String2Decimal(listST[4]);
                    dr["COL_4"] = String2Decimal(listST[5]);
                    dr["COL_5"] = String2Decimal(listST[6]);
                    dr["COL_15"] = String2Decimal(listST[7]);
                    dr["COL_16"] = String2Decimal(listST[8]);
                    dr["COL_17"] = String2Decimal(listST[9]);
                    dr["COL_18"] = String2Decimal(listST[10]);
                    dr["COL_19"] = String2Decimal(listST[11]);
                    dr["COL_20"] = String2Decimal(listST[12]);
                    dr["NUM_ROW"] = numrows;
                    dTable.Rows.Add(dr.ItemArray);
                    return;
                }

                dr = dTable.Rows[0];
                dr["COL_1"] = String2Decimal(dr["COL_1"].ToString()) + String2Decimal(listST[2]);
                dr["COL_2"] = String2Decimal(dr["COL_2"].ToString()) + String2Decimal(listST[3]);
                dr["COL_3"] = String2Decimal(dr["COL_3"].ToString()) + String2Decimal(listST[4]);
                dr["COL_4"] = String2Decimal(dr["COL_4"].ToString()) + String2Decimal(listST[5]);
                dr["COL_5"] = String2Decimal(dr["COL_5"].ToString()) + String2Decimal(listST[6]);

                // An empty cell, such as a COL_15 left blank by the seven-value overload, reads as
                // "" and so counts as 0 here.
                dr["COL_15"] = String2Decimal(dr["COL_15"].ToString()) + String2Decimal(listST[7]);
                dr["COL_16"] = String2Decimal(dr["COL_16"].ToString()) + String2Decimal(listST[8]);
                dr["COL_17"] = String2Decimal(dr["COL_17"].ToString()) + String2Decimal(listST[9]);
                dr["COL_18"] = String2Decimal(dr["COL_18"].ToString()) + String2Decimal(listST[10]);
                dr["COL_19"] = String2Decimal(dr["COL_19"].ToString()) + String2Decimal(listST[11]);
                dr["COL_20"] = String2Decimal(dr["COL_20"].ToString()) + String2Decimal(listST[12]);
            }
        }

        /**
         * @brief FWER0103_CUSTOM_TABLE 초기화
         **/
        public DataTable ClearAndGetETable()
        {
            // Replaces the table object rather than clearing its rows, so a DataTable returned
            // earlier keeps its old rows.
            dTable = MY_MK_DataTable(new string[] {
                                       "NM_KRCOM"
                                     , "NO_BIZ"
                                     , "COL_1"
                                     , "COL_2"
                                     , "COL_3"
                                     , "COL_4"
                                     , "COL_5"
                                     , "COL_15"
                                     , "COL_16"
                                     , "COL_17"
                                     , "COL_18"
                                     , "COL_19"
                                     , "COL_20"
                                     , "NUM_ROW"
                });

            return dTable;
        }

        /**
        * @brief 문자열 → Decimal(0.00)
        * @param 입력할 문자열
        **/
        public decimal String2Decimal(string a)
        {
            decimal dVal = 0;
            // TryParse leaves dVal at 0 on failure, so "", "abc" or an out-of-range number all
            // yield 0. A null string throws at Trim.
            decimal.TryParse(a.Trim(), out dVal);
            return dVal;
        }
    }
}
