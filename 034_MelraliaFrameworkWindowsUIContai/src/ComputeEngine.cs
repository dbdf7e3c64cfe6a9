#region 업무 메모
// <pre style="font-size:9pt">
// 1. ComputeEngine 클래스는 SpFooter 집행자 클래스입니다.
// </pre>
#endregion

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    using System;
    using System.Windows.Forms;
    using System.Globalization;
    using System.Data;

    /// <summary>
    /// ComputeEngine 클래스는 SpFooter 집행자 클래스입니다.
    /// </summary>
    internal class ComputeEngine
    {
        #region Internal chain Of Data
        /// <summary>
        /// The footer every aggregate reads through: its Grid supplies the column settings and the
        /// bound DataSource, and 메뉴명가져오기 climbs its Parent chain to name the screen in log lines.
        /// </summary>
        SpFooter m_footer;
        bool m_속도개선 = true;
        #endregion

        #region 생성자 - ComputeEngine(footer)
        /// <summary>
        /// ComputeEngine 클래스 생성자 입니다.
        /// </summary>
        /// <param name="footer"></param>
        public ComputeEngine(SpFooter footer)
        {
            // The footer is stored without a check. Compute tests it for null, but the public
            // Compute* methods reach Footer.Grid directly, and ComputeCount does so outside any
            // try block.
            m_footer = footer;
        } 
        #endregion

        #region 속성 - Footer
        /// <summary>
        /// SpFooter 인스턴스입니다.
        /// </summary>
        public SpFooter Footer
        {
            get
            {
                return m_footer;
            }
        } 
        #endregion

        #region 속성 - IsFirstColNameNumber (첫째 칼럼명에 숫자 여부)
        /// <summary>
        /// 그리드의 칼럼명이 숫자로 시작되는 지의 여부
        /// </summary>
        /// <param name="colname"></param>
        /// <returns></returns>
        private bool IsFirstColNameNumber(string colname)
        {
            // Returns true only when the first character is an ASCII digit 0 to 9, so "1분기" gives
            // true and "금액" gives false.
            string colname1 = string.Empty;

            // Only names of two or more characters are tested. A single-character name such as "7"
            // keeps colname1 empty and gives false, and a null name throws here.
            if (colname.Length > 1)
                colname1 = colname.Substring(0, 1);
            switch (colname1)
            {
                case "0":
                case "1":
                case "2":
                case "3":
                case "4":
                case "5":
                case "6":
                case "7":
                case "8":
                case "9":
                    return true;
                default:
                    return false;
            }
        }
        #endregion

        #region 속성 - 속도개선로직사용 - bool
        /// <summary>
        /// 계산 방식
        /// </summary>
        public bool 속도개선로직사용
        {
            set { m_속도개선 = value; }
        }
        #endregion

        #region function - Compute
        /// <summary>
        /// 계산 방식과 해당 기능
        /// </summary>
        /// <param name="colIndex">칼럼 인덱스</param>
        /// <param name="calcMode">계산 방식</param>
        /// <param name="expression">계산 조건</param>
        /// <returns>계산 결과 값</returns>
        public object Compute(int colIndex, SpCalcEnum calcMode, string expression)
        {
            object result = null;

            if (m_footer != null && m_footer.Grid != null)
            {
                // The grid column is turned into its name, and the aggregates look that name up in
                // the bound DataTable. A grid column whose name is not a DataTable column yields
                // an empty string or 0 instead of a total.
                string colname = Footer.Grid.Cols[colIndex].Name;

                // Any calcMode other than these five leaves result null. Sum always takes
                // ComputeSumForSpeedUp, which falls back to ComputeSum by itself when it has to.
                switch (calcMode)
                {
                    case SpCalcEnum.Sum:
                        result = ComputeSumForSpeedUp(colname, expression);
                        break;
                    case SpCalcEnum.AVG:
                        result = ComputeAverage(colname, expression);
                        break;
                    case SpCalcEnum.Count:
                        result = ComputeCount(colname, expression);
                        break;
                    case SpCalcEnum.Max:
                        result = ComputeMaxValue(colname, expression);
                        break;
                    case SpCalcEnum.Min:
                        result = ComputeMinValue(colname, expression);
                        break;
                }
            }

            // The result is null when there is no footer or grid, or no mode matched. Otherwise it
            // is a decimal, an int count, an empty string, or a MIN/MAX value in the DataTable
            // column's own type.
            return result;
        }
        #endregion

        #region function - ComputeMinValue
        /// <summary>
        /// 특정 칼럼에서 하나의 최소값을 계산합니다.
        /// </summary>
        /// <param name="colname">특정 칼럼명</param>
        /// <param name="expression">행 조건 식</param>
        /// <returns>Object값 리턴한다</returns>
        public object ComputeMinValue(string colname, string expression)
        {
            // The value keeps the DataTable column's type, and it is an empty string when no row
            // matches, the column is missing, or the aggregate fails.
            return ComputeByTable("MIN", colname, expression);
        }
        #endregion

        #region function - ComputeMaxValue
        /// <summary>
        /// 특정 칼럼에서 하나의 최대값을 계산합니다.
        /// </summary>
        /// <param name="colname">특정 칼럼명</param>
        /// <param name="expression">행 조건 식</param>
        /// <returns>Object값 리턴한다</returns>
        public object ComputeMaxValue(string colname, string expression)
        {
            return ComputeByTable("MAX", colname, expression);
        }
        #endregion

        #region function - ComputeAverage
        /// <summary>
        /// 특정 칼럼에서 하니의 평균 값을 계산합니다.
        /// </summary>
        /// <param name="colname">특정 칼럼명</param>
        /// <param name="expression">행 조건 식</param>
        /// <returns>Object값 리턴한다</returns>
        public object ComputeAverage(string colname, string expression)
        {
            // SUM over COUNT in decimal: DataTable's AVG would cut an integer column's average to an integer.
            // A sum that is a number means at least one value matched, so COUNT is above 0.
            object sum = ComputeByTable("SUM", colname, expression);
            // For example, values 3 and 4 give SUM 7 and COUNT 2, so 7m / 2 returns 3.5. When SUM
            // came back as an empty string, COUNT is never computed.
            return sum is string ? sum : Convert.ToDecimal(sum) / (int)ComputeByTable("COUNT", colname, expression);
        }
        #endregion

        #region function - ComputeByTable
        /// <summary>
        /// DataTable.Compute로 특정 칼럼의 집계(MIN, MAX, SUM, COUNT)를 행 조건 식에 맞는 행으로 구합니다.
        /// 맞는 값이 없거나 칼럼형이 집계를 받지 않으면 빈 문자열입니다.
        /// </summary>
        private object ComputeByTable(string function, string colname, string expression)
        {
            // The cast reaches C1FlexGrid's DataSource. Only a DataTable is handled, so any other
            // kind of binding gives an empty string.
            DataTable dt = ((C1.Win.C1FlexGrid.C1FlexGridBase)Footer.Grid).DataSource as DataTable;

            if (dt == null || !dt.Columns.Contains(colname))
                return string.Empty;

            try
            {
                // Brackets let a name with spaces or a leading digit parse. For example, ("SUM",
                // "금액", "구분='A'") runs SUM([금액]) over the rows whose 구분 is 'A', and a null or
                // empty expression means all rows.
                object result = dt.Compute(string.Format("{0}([{1}])", function, colname), expression);
                // DataTable returns DBNull when no row matches or every value is null. That case
                // is mapped to an empty string, so callers test for a string rather than DBNull.
                return result == null || result == DBNull.Value ? string.Empty : result;
            }
            catch (Exception)
            {
                // A malformed row expression or a column type the aggregate rejects both end here
                // as an empty string.
                return string.Empty;
            }
        }
        #endregion

        #region function - ComputeCount
        /// <summary>
        /// 특정 칼럼에서 존재하는 행의 갯수 값을 계산합니다.
        /// 행 조건 식이 있으면 조건에 맞는 행의 갯수를 찾습니다.
        /// </summary>
        /// <param name="colname">특정 칼럼명</param>
        /// <param name="expression">행 조건 식</param>
        /// <returns>Object값 리턴한다</returns>
        public object ComputeCount(string colname, string expression)
        {
            // A column missing from the DataTable returns 0, while a missing DataTable returns an
            // empty string. ComputeByTable returns an empty string in both cases.
            int result = 0;
            DataTable dt = ((C1.Win.C1FlexGrid.C1FlexGridBase)Footer.Grid).DataSource as DataTable;

            if (dt == null)
                return string.Empty;

            if (dt.Columns.Contains(colname))
            {
                if (expression == null || expression == string.Empty)
                {
                    // DataTable.Rows still holds rows marked Deleted until AcceptChanges, so this
                    // unfiltered count includes them. Null cells are counted as well.
                    result = dt.Rows.Count;
                }
                else
                {
                    // CurrentRows leaves out deleted rows. A malformed expression throws out of
                    // this method, because nothing here catches it.
                    DataRow[] rows = dt.Select(expression, null, DataViewRowState.CurrentRows);
                    if (rows != null)
                        result = rows.Length;
                }
            }

            return result;
        }
        #endregion

        #region function - ComputeSum
        /// <summary>
        /// 특정 칼럼에서 하니의 합계 값을 계산합니다.
        /// 행 조건 식이 있으면 조건에 맞는 행으로 합계 값을 찾습니다.
        /// </summary>
        /// <param name="colname">특정 칼럼명</param>
        /// <param name="expression">행 조건 식</param>
        /// <returns>Object값 리턴한다</returns>
        public object ComputeSum(string colname, string expression)
        {
            // The running total starts at 0. If an exception is raised partway through, the sum
            // gathered so far is what gets returned.
            decimal result = Convert.ToDecimal(0);

            try
            {
                // In Each mode every value is rounded by GetFloorCeilToDecimal before it is added.
                // In Whole mode only the final total is rounded, at the end.
                bool rfg = Footer.Grid.Columns[colname].sumOpt == SpSumCalcOptionsEnum.Each;
                uint rfgScale = Footer.Grid.Columns[colname].sumRfgScale;
                SpRfgEnum rfgMode = Footer.Grid.Columns[colname].sumRfgMode;
                decimal d;
                string str;
                DataTable dt = ((C1.Win.C1FlexGrid.C1FlexGridBase)Footer.Grid).DataSource as DataTable;
                object obj = null;

                // Because this return sits inside the try, the method yields either a decimal or
                // an empty string, which is why its type is object.
                if (dt == null)
                    return string.Empty;

                if (dt.Columns.Contains(colname))
                {
                    int i = 0;

                    // The unfiltered path walks Rows itself and skips Deleted and Detached rows by
                    // hand. The filtered path relies on Select, which by default returns only
                    // current rows.
                    if (expression == null || expression == string.Empty)
                    {
                        for (i = 0; i < dt.Rows.Count; i++)
                        {
                            DataRow dr = dt.Rows[i];
                            if (dr.RowState != DataRowState.Detached && dr.RowState != DataRowState.Deleted)
                            {
                                // Null, DBNull and blank text all become "0", so empty cells add
                                // nothing to the total.
                                obj = dr[colname];
                                if (obj == null || obj == DBNull.Value)
                                    str = "0";
                                else
                                    str = dr[colname].ToString();
                                if (str == null || str.Trim() == string.Empty)
                                    str = "0";

                                // Text that fails either check, such as "abc", is skipped without
                                // error. The parse uses the current culture because the format
                                // provider is null.
                                if (GridUtil.IsNumber(str) && decimal.TryParse(str, NumberStyles.Any, null, out d))
                                {
                                    if (rfg)
                                        d = MathFunctions.GetFloorCeilToDecimal(d, rfgScale, rfgMode);
                                    result += d;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The two-argument Select returns CurrentRows, so deleted rows are left
                        // out here just as in the unfiltered loop.
                        DataRow[] rows = dt.Select(expression, null);
                        if (rows != null)
                        {
                            for (i = 0; i < rows.Length; i++)
                            {
                                obj = rows[i][colname];
                                if (obj == null || obj == DBNull.Value)
                                    str = "0";
                                else
                                    str = obj.ToString();
                                if (str == null || str.Trim() == string.Empty)
                                    str = "0";

                                if (GridUtil.IsNumber(str) && decimal.TryParse(str, NumberStyles.Any, null, out d))
                                {
                                    if (rfg)
                                        d = MathFunctions.GetFloorCeilToDecimal(d, rfgScale, rfgMode);
                                    result += d;
                                }
                            }
                        }
                    }
                }
                // Whole rounding is applied once, to the total. The !rfg guard means Each totals,
                // already rounded value by value, are not rounded a second time.
                if (!rfg && Footer.Grid.Columns[colname].sumOpt == SpSumCalcOptionsEnum.Whole)
                    result = MathFunctions.GetFloorCeilToDecimal(result, rfgScale, rfgMode);
            }
            catch (Exception)
            {
                // Nothing
            }            

            return result;
        }
        #endregion

        // ******************************************************************
        // DataTable.Compute를 이용하여 합계를 구하도록 구현(속도개선)
        // 칼럼명이 숫자로 시작하거나 칼럼이 문자형/Object형이면, 또는 계산 중 오류가 나면 ComputeSum을 사용
        // ******************************************************************
        #region function - ComputeSumForSpeedUp
        public object ComputeSumForSpeedUp(string colname, string filter)
        {
            decimal result = Convert.ToDecimal(0);
            DataTable dt = null;

            try
            {
                // These grid-column lookups run before any DataTable check. If one throws, control
                // passes to the catch, which reruns the work through ComputeSum.
                uint rfgScale = Footer.Grid.Columns[colname].sumRfgScale;
                SpRfgEnum rfgMode = Footer.Grid.Columns[colname].sumRfgMode;
                dt = ((C1.Win.C1FlexGrid.C1FlexGridBase)Footer.Grid).DataSource as DataTable;

                if (dt == null)
                    return string.Empty;

                // 칼럼명의 문제로 성능저하가 발생하므로, 계산하지 않도록 조건 추가
                if (IsFirstColNameNumber(colname))
                {
                    return ComputeSum(colname, filter);
                }

                // DataTable.Compute can only round the finished total, so per-value rounding has
                // to go through ComputeSum.
                if (Footer.Grid.Columns[colname].sumOpt == SpSumCalcOptionsEnum.Each)
                {
                    return ComputeSum(colname, filter);
                }

                // If colname is not a DataTable column, dt.Columns[colname] is null and this line
                // throws. The catch then skips the log, because the column is null, and ComputeSum
                // returns 0.
                if (dt.Columns[colname].DataType.Name.ToUpper() == "STRING")
                {
                    return ComputeSum(colname, filter);
                }

                // String and Object columns hold text that must be parsed value by value, which
                // DataTable SUM cannot do.
                if (dt.Columns.Contains(colname) && dt.Columns[colname].DataType.Name.ToUpper() == "OBJECT")
                {
                    return ComputeSum(colname, filter);
                }

                if (dt.Columns.Contains(colname))
                {
                    // Unlike ComputeByTable, the name is not bracketed. A name with a space or an
                    // operator character makes Compute throw, and the catch sends the call on to
                    // ComputeSum.
                    string cmd = string.Format("SUM({0})", colname);
                    object result1 = Convert.ToDecimal(0);

                    if (filter == null || filter == string.Empty)
                    {
                        // When no row matches, Compute returns DBNull. DBNull.ToString() is empty,
                        // so the total becomes 0.
                        result1 = dt.Compute(cmd, "");
                        if (result1 != null && result1.ToString().Trim() != "")
                            result = Decimal.Parse(result1.ToString());
                        else
                            result = Convert.ToDecimal(0);
                    }
                    else
                    {
                        result1 = dt.Compute(cmd, filter);
                        if (result1 != null && result1.ToString().Trim() != "")
                            result = Decimal.Parse(result1.ToString());
                        else
                            result = Convert.ToDecimal(0);
                    }
                }
                // Each mode has already returned through ComputeSum by this point, so only Whole
                // mode rounds here, and only once.
                if (Footer.Grid.Columns[colname].sumOpt == SpSumCalcOptionsEnum.Whole)
                    result = MathFunctions.GetFloorCeilToDecimal(result, rfgScale, rfgMode);
            }
            catch(Exception ex)
            {
                // A log line is written only when the DataTable and the column both exist. It
                // records the screen name, the column type, the column name and the message.
                if (dt != null)
                {
                    if (dt.Columns[colname] != null)
                    {
                        if(dt.Columns[colname].DataType.Name != null)
                            WriteLog("[" + 메뉴명가져오기() + "] DataType = " + dt.Columns[colname].DataType.Name + ", ColName = " + colname + ", 오류내용 = " + ex.Message);
                    }
                }
                // Every failure on the fast path falls back to the row-by-row sum, so callers
                // still get ComputeSum's result.
                return ComputeSum(colname, filter);
            }            

            return result;
        }
        #endregion

        #region 메뉴명가져오기
        /// <summary>
        /// Checks ancestors from Footer.Parent.Parent up to eight Parent levels. The first one
        /// whose Name contains "/" and starts with "S" gives "Menu ID:" plus the first eight
        /// characters of its Name, then ", 메뉴명:" and its Text.
        /// </summary>
        private string 메뉴명가져오기()
        {
            string Tagname = string.Empty;
            string menuname = string.Empty;

            try
            {
                // When the chain ends early, the next .Parent call on null throws and is
                // swallowed, so the Name of the last ancestor reached is returned. A null
                // Footer.Parent returns an empty string.
                if (Footer.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        // A matching Name shorter than eight characters, such as "S/12", makes
                        // Substring throw, and that full Name is then returned unchanged.
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }

                if (Footer.Parent.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }

                if (Footer.Parent.Parent.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }

                if (Footer.Parent.Parent.Parent.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Parent.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Parent.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }

                if (Footer.Parent.Parent.Parent.Parent.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Parent.Parent.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Parent.Parent.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }

                if (Footer.Parent.Parent.Parent.Parent.Parent.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }

                if (Footer.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent != null)
                {
                    Tagname = Footer.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Name;
                    menuname = Footer.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Parent.Text;

                    if (Tagname.Contains("/") && Tagname.Substring(0, 1) == "S")
                    {
                        Tagname = Tagname.Substring(0, 8);
                        return "Menu ID:" + Tagname + ", 메뉴명:" + menuname;
                    }
                }
            }
            catch (Exception)
            {
            }


            // Reached when no ancestor matches. It returns the Name of the highest ancestor
            // checked, or an empty string.
            return Tagname; 
        }
        #endregion

        #region WriteLog
        /// <summary>
        /// 오류 로그 txt 파일 생성
        /// </summary>
        /// <param name="strMessage"> 로그 내용 </param>
        private void WriteLog(string strMessage)
        {
            string strLog = "";
            // One file per day, named from DateTime.Now in yyyyMMdd form with a "FlexGrid_"
            // prefix.
            string strFileName = string.Format("{0}_{1}.txt", "FlexGrid", DateTime.Now.ToString("yyyyMMdd"));
            string strFilePath = "";
            string strFolderPath = "";

            try
            {
                strFolderPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "log");
                strFilePath = System.IO.Path.Combine(strFolderPath, strFileName);
                // Logging happens only when a "log" folder already exists under the startup path.
                // The folder is not created here.
                if (!System.IO.Directory.Exists(strFolderPath))
                     return;

                string text = string.Empty;

                if (System.IO.File.Exists(strFilePath))
                {
                    using (System.IO.StreamReader sw = new System.IO.StreamReader(strFilePath))
                        text = sw.ReadToEnd();
                }

                // The whole file is read, and a message that already appears anywhere in it as a
                // substring is skipped. Each distinct message is written at most once per daily
                // file.
                if (text.Contains(strMessage))
                    return;

                // The writer opens in append mode and creates the file when it is absent. IO
                // errors are swallowed by the catch below.
                using (System.IO.StreamWriter sw = new System.IO.StreamWriter(strFilePath, true))
                {
                    strLog = string.Format("{0}", strMessage);
                    sw.WriteLine(strLog);
                }

            }
            catch (Exception)
            {
            }
        }
        #endregion

    } // end of class ComputeEngine 
}
