/*
 * Inserts subtotal rows into a DataTable whose rows are ordered by two grouping columns: an outer
 * key GroupCols[0] and an inner key GroupCols[1]. A single pass walks the rows and keeps running
 * decimal totals for each SumCols column, one set for the current inner group and one for the
 * current outer group. When a key changes, total rows are inserted before the current row and the
 * index skips past them. Each total row carries both key values, a Title label in TitleCol, and
 * the totals as strings. The table is changed in place and returned.
 */
using System;
using System.Data;
using System.Windows.Forms;



namespace Melralia.Framework.Windows.Shared.Common
{
    public static class PrintUtil
    {
        /// <summary>
        /// 부서, 계정과목별 합계를 Insert시킨 datatable을 반환 
        /// </summary>
        /// <param name="dt">합계 Insert할 Data</param>
        /// <param name="GroupCols">부서, 계정과목 컬럼명</param>
        /// <param name="TitleCol">합계명을 Insert 할 컬럼명</param>
        /// <param name="Title">계정과목 합계명, 부서합계명</param>
        /// <param name="SumCols">합계구할 컬럼명 string[]</param>
        /// <param name="bNonAddSubSum">계정과목이 바뀔 때 부서합계까지 넣을경우는 true, 계정과목합계만 넣을경우는 false</param>
        /// <returns></returns>
        public static System.Data.DataTable AddStatistics(System.Data.DataTable dt, string[] GroupCols, string TitleCol, string[] Title, string[] SumCols, bool bNonAddSubSum)
        {
           // The table is returned unchanged if it is empty, or if GroupCols or Title does not
           // have exactly two entries. SumCols is not checked and must not be null.
           if(dt.Rows.Count==0)
               return dt;
            if (GroupCols == null || GroupCols.Length != 2)
                return dt;
            if (Title == null || Title.Length != 2)
                return dt;

            // Index j in both arrays matches SumCols[j]. DeptTotAmt accumulates over the outer
            // group and AccTotAmt over the inner group.
            decimal[] DeptTotAmt = new decimal[SumCols.Length];
            decimal[] AccTotAmt = new decimal[SumCols.Length];

            string AccValue = "";
            string DeptValue = "";
            // dt.Rows.Count is read again on every pass because the inserted rows make the table
            // grow.
            for (int i = 0; i < dt.Rows.Count; i++)
            {  if(i > 0 && DeptValue != dt.Rows[i][GroupCols[0].ToString()].ToString()) 
                {   // 부서코드로 그룹합계 
                    // The outer key has changed, so an inner total labelled Title[0] and an outer
                    // total labelled Title[1] are built for the group that just ended.
                    DataRow dr = dt.NewRow();
                    dr[GroupCols[0].ToString()] = DeptValue;
                    dr[GroupCols[1].ToString()] = AccValue;

                    DataRow drSubTot = dt.NewRow();
                    drSubTot[GroupCols[0].ToString()] = DeptValue;
                    drSubTot[GroupCols[1].ToString()] = AccValue;


                    drSubTot[TitleCol] = Title[0];
                    dr[TitleCol] = Title[1];

                    for (int j = 0; j < SumCols.Length; j++)
                    {
                        dr[SumCols[j].ToString()] = DeptTotAmt[j].ToString();
                        drSubTot[SumCols[j].ToString()] = AccTotAmt[j].ToString();
                    }

                    // Both rows are inserted at the same index i, so drSubTot ends up first: the
                    // inner total comes before the outer total, and the row that caused the change
                    // moves to i + 2.
                    dt.Rows.InsertAt(dr, i);
                    dt.Rows.InsertAt(drSubTot, i);

                    for (int j = 0; j < SumCols.Length; j++)
                    {
                        DeptTotAmt[j] = 0; AccTotAmt[j] = 0;
                    }

                    // Moves i past the two inserted rows back to the row that caused the change.
                    // That row's values are then added below into the totals that were just reset.
                    i = i + 2;
                }
                else if (i > 0 && AccValue != dt.Rows[i][GroupCols[1].ToString()].ToString())
                {   // 계정과목으로 그룹합계
                    DataRow dr = dt.NewRow();
                    dr[GroupCols[0].ToString()] = DeptValue;
                    dr[GroupCols[1].ToString()] = AccValue;

                    DataRow drSubTot = dt.NewRow();
                    drSubTot[GroupCols[0].ToString()] = DeptValue;
                    drSubTot[GroupCols[1].ToString()] = AccValue;


                    drSubTot[TitleCol] = Title[0];
                    dr[TitleCol] = Title[1];

                    for (int j = 0; j < SumCols.Length; j++)
                    {
                        dr[SumCols[j].ToString()] = DeptTotAmt[j].ToString();
                        drSubTot[SumCols[j].ToString()] = AccTotAmt[j].ToString();
                    }

                    // When true, an inner-key change also inserts the outer total so far, which is
                    // not reset here. When false, only the inner total is inserted and i moves
                    // past one row.
                    if (bNonAddSubSum)        // 부서합계까지 넣을경우
                    {
                        dt.Rows.InsertAt(dr, i);
                        dt.Rows.InsertAt(drSubTot, i);
                        i = i + 2;
                    }
                    else
                    {
                        dt.Rows.InsertAt(drSubTot, i);
                        i++;
                    }

                    for (int j = 0; j < SumCols.Length; j++)
                    {
                        AccTotAmt[j] = 0;
                    }
                }
                // Records the keys of the current data row and adds its values to both totals.
                // Blank cells are skipped, and non-blank text that is not a decimal makes
                // decimal.Parse throw.
                AccValue = dt.Rows[i][GroupCols[1].ToString()].ToString();
                DeptValue = dt.Rows[i][GroupCols[0].ToString()].ToString();
                for (int j = 0; j < SumCols.Length; j++)
                {
                    if (dt.Rows[i][SumCols[j].ToString()].ToString().Trim() != "")
                    {
                        AccTotAmt[j] = AccTotAmt[j] + decimal.Parse(dt.Rows[i][SumCols[j].ToString()].ToString().Trim());  // 계정과목별 합계
                        DeptTotAmt[j] = DeptTotAmt[j] + decimal.Parse(dt.Rows[i][SumCols[j].ToString()].ToString().Trim()); // 부서별 합계
                    }
                }
            } 

            // 마지막줄합계넣기
            DataRow dr0 = dt.NewRow();
            dr0[GroupCols[0].ToString()] = DeptValue;
            dr0[GroupCols[1].ToString()] = AccValue;

            DataRow drSubTot0 = dt.NewRow();
            drSubTot0[GroupCols[0].ToString()] = DeptValue;
            drSubTot0[GroupCols[1].ToString()] = AccValue;
            drSubTot0[TitleCol] = Title[0];
            dr0[TitleCol] = Title[1];
            for (int j = 0; j < SumCols.Length; j++)
            {
                dr0[SumCols[j].ToString()] = DeptTotAmt[j].ToString();
                drSubTot0[SumCols[j].ToString()] = AccTotAmt[j].ToString();
            }
            // Closes the last groups by appending the inner total and then the outer total. For
            // example, rows X/a 10, X/b 5, Y/c 7 with bNonAddSubSum false become X/a 10, a total
            // 10, X/b 5, b total 5, b total 5, X total 15, Y/c 7, c total 7, Y total 7.
            dt.Rows.Add(drSubTot0);
            dt.Rows.Add(dr0);
            return dt;
        }

    }
}
