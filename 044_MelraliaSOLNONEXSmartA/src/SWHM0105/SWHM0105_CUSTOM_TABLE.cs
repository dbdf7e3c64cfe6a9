/*
 * Collects per-business rows of string columns in a DataTable. Add_Data with isAdd false appends a
 * row numbered by its position; with isAdd true it adds the numeric columns of the new values onto
 * the first row, so the table holds either a list of rows or one running total. Every column is
 * typed string, so sums computed as decimals are stored back as text and parsed again by
 * String2Decimal on the next addition. ClearAndGetETable swaps in a fresh empty table with the
 * same columns.
 */
using System;
using System.Data;

namespace Melralia.SOLNONEX.SmartA.SWHM0105
{
    class SWHM0105_CUSTOM_TABLE
    {

        /// <summary>
        /// Public, and replaced rather than emptied by ClearAndGetETable, so a reference taken
        /// earlier keeps pointing at the old table and its rows.
        /// </summary>
        public DataTable dTable;

        public SWHM0105_CUSTOM_TABLE()
        {
            // The same column list appears again in ClearAndGetETable; both must change together
            // or the two tables will differ.
            dTable = MY_MK_DataTable(new string[] { "NM_KRCOM", "NO_BIZ", "COL_1", "COL_2", "COL_3", "COL_4", "COL_5", "COL_15", "COL_16", "COL_17", "COL_18", "COL_19", "COL_20", "NUM_ROW" });
        }

        /// <summary>
        /// 컬럼 목록으로 임시 테이블 만들기.
        /// </summary>
        private DataTable MY_MK_DataTable(string[] arr_col_list)
        {

            // Builds an empty table with one column per name; a repeated name would make
            // Columns.Add throw DuplicateNameException.
            DataTable dt = new DataTable();

            foreach (string col in arr_col_list)
            {
                // Every column is string-typed, so decimals assigned later are converted to text
                // when assigned.
                dt.Columns.Add(new DataColumn(col, typeof(string)));
            }

            return dt;
        }

        /// <summary>
        /// With isAdd false the seven values are stored as given, unparsed, and COL_15 to COL_20
        /// stay empty. With isAdd true only COL_1 to COL_5 are summed into the first row, and that
        /// row keeps its own name and number fields.
        /// </summary>
        public void Add_Data
            (
            bool isAdd,
            string NM_KRCOM,
            string NO_BIZ,
            string COL_1,
            string COL_2,
            string COL_3,
            string COL_4,
            string COL_5
            )
        {

            DataRow dr = null;


            if (!isAdd)
            {
                // NUM_ROW is the zero-based position the row will take: the first row gets 0, the
                // third gets 2.
                int i = dTable.Rows.Count;
                dr = dTable.NewRow();
                dr["NM_KRCOM"] = NM_KRCOM;
                dr["NO_BIZ"] = NO_BIZ;
                dr["COL_1"] = COL_1;
                dr["COL_2"] = COL_2;
                dr["COL_3"] = COL_3;
                dr["COL_4"] = COL_4;
                dr["COL_5"] = COL_5;
                dr["NUM_ROW"] = i;
                // Adds a new row built from the values of dr, so dr itself stays detached from the
                // table.
                dTable.Rows.Add(dr.ItemArray);
            }
            else
            {
                // Requires at least one row, since Rows[0] throws IndexOutOfRangeException on an
                // empty table. Example: stored "100" plus " 50 " gives 150, written back as "150".
                dr = dTable.Rows[0];
                dr["COL_1"] = String2Decimal(dr["COL_1"].ToString()) + String2Decimal(COL_1);
                dr["COL_2"] = String2Decimal(dr["COL_2"].ToString()) + String2Decimal(COL_2);
                dr["COL_3"] = String2Decimal(dr["COL_3"].ToString()) + String2Decimal(COL_3);
                dr["COL_4"] = String2Decimal(dr["COL_4"].ToString()) + String2Decimal(COL_4);
                dr["COL_5"] = String2Decimal(dr["COL_5"].ToString()) + String2Decimal(COL_5);
            }

        }

        /// <summary>
        /// listST must have at least 13 entries. Indexes 0 and 1 are the name and number, 2 to 6
        /// feed COL_1 to COL_5, and 7 to 12 feed COL_15 to COL_20. Numeric entries are parsed here,
        /// so text that is not a number is stored as 0.
        /// </summary>
        public void Add_Data(bool isAdd, string[] listST)
        {

            DataRow dr = null;
            if (!isAdd)
            {
                int i = dTable.Rows.Count;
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
                dr["NUM_ROW"] = i;
                dTable.Rows.Add(dr.ItemArray);
            }
            else
            {
                // With isAdd true and no rows yet, the first values open the running-total row
                // instead of being added to a row that does not exist.
                if (dTable == null || dTable.Rows.Count == 0)
                {
                                        
                    int i = dTable.Rows.Count;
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
                    dr["NUM_ROW"] = i;
                    dTable.Rows.Add(dr.ItemArray);
                }
                else
                {
                    
                    // Sums the eleven numeric columns into the first row; a cell left empty by the
                    // other overload reads as an empty string and counts as 0. Example: COL_15
                    // holding "1200" plus listST[7] "300" becomes 1500.
                    dr = dTable.Rows[0];

                    dr["COL_1"] = String2Decimal(dr["COL_1"].ToString()) + String2Decimal(listST[2]);
                    dr["COL_2"] = String2Decimal(dr["COL_2"].ToString()) + String2Decimal(listST[3]);
                    dr["COL_3"] = String2Decimal(dr["COL_3"].ToString()) + String2Decimal(listST[4]);
                    dr["COL_4"] = String2Decimal(dr["COL_4"].ToString()) + String2Decimal(listST[5]);
                    dr["COL_5"] = String2Decimal(dr["COL_5"].ToString()) + String2Decimal(listST[6]);

                    dr["COL_15"] = String2Decimal(dr["COL_15"].ToString()) + String2Decimal(listST[7]);
                    dr["COL_16"] = String2Decimal(dr["COL_16"].ToString()) + String2Decimal(listST[8]);
                    dr["COL_17"] = String2Decimal(dr["COL_17"].ToString()) + String2Decimal(listST[9]);
                    dr["COL_18"] = String2Decimal(dr["COL_18"].ToString()) + String2Decimal(listST[10]);
                    dr["COL_19"] = String2Decimal(dr["COL_19"].ToString()) + String2Decimal(listST[11]);
                    dr["COL_20"] = String2Decimal(dr["COL_20"].ToString()) + String2Decimal(listST[12]);

                }
                

            }


        }

        /// <summary>
        /// Returns the new empty table, which later Add_Data calls then fill.
        /// </summary>
        public DataTable ClearAndGetETable()
        {

            dTable = MY_MK_DataTable(new string[] { "NM_KRCOM", "NO_BIZ", "COL_1", "COL_2", "COL_3", "COL_4", "COL_5", "COL_15", "COL_16", "COL_17", "COL_18", "COL_19", "COL_20", "NUM_ROW" });

            return dTable;
        }


        /// <summary>
        /// Trims the text and parses it with decimal.TryParse in the current culture; text that
        /// does not parse yields 0, while a null argument throws at Trim. Example: " 12.50 " gives
        /// 12.50 and "abc" gives 0.
        /// </summary>
        public decimal String2Decimal(string a)
        {
            decimal n = 0;


            decimal.TryParse(a.Trim(), out n);

            return n;
        }

    }
}
