/*
 * Describes one input cell of a cross tab: its column, row, summary level, field name and
 * function. It also gives such cells a sort order: higher summary level first, then row ascending,
 * then column ascending.
 */
using System;
using System.Collections.Generic;
using Melralia.ReportDesigner.Components.Environment;


namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    /// <summary>
    /// 输入字段
    /// </summary>
    public class CrossTabInputField : IComparer<CrossTabInputField>,IComparable<CrossTabInputField>
    {
        /// <summary>
        /// 所在输入列
        /// </summary>
        public int InputCol { get; set; }
        /// <summary>
        /// 所在输入行
        /// </summary>
        public int InputRow { get; set; }
        /// <summary>
        /// 输入单元格的汇总层次号(此处是指所在汇总行的汇总层次)
        /// </summary>
        public int SummaryLevel { get; set; }
        /// <summary>
        /// DB字段
        /// </summary>
        public string FieldName { get; set; }

        /// <summary>
        /// 字段函数类型
        /// </summary>
        public ECrossTabFunctions Function { get; set; }

        /// <summary>
        /// Levels compare in descending order, while rows and columns compare in ascending order.
        /// For example, X at level 2 and Y at level 1 give -1, so X sorts first. At equal levels, X
        /// in row 3 and Y in row 5 give -1. Equal level, row and column give 0.
        /// </summary>
        public int Compare(CrossTabInputField inputFieldX, CrossTabInputField inputFieldY)
        {
            int result = -1;
            if (inputFieldX.SummaryLevel == inputFieldY.SummaryLevel)
            {
                if (inputFieldX.InputRow == inputFieldY.InputRow)
                {
                    if (inputFieldX.InputCol < inputFieldY.InputCol)
                        result = -1;
                    else if (inputFieldX.InputCol == inputFieldY.InputCol)
                        result = 0;
                    else
                        result = 1;
                }
                else if (inputFieldX.InputRow < inputFieldY.InputRow)
                    result = -1;
                else
                    result = 1;

            }
            else if (inputFieldX.SummaryLevel < inputFieldY.SummaryLevel)
                result = 1;
            else
                result = -1;
            return result;
        }
        /// <summary>
        /// This is compared against the argument, as Compare(this, argument) does.
        /// </summary>
        public int CompareTo(CrossTabInputField inputFieldX)
        {
            return Compare(this, inputFieldX);
        }
    }
}
