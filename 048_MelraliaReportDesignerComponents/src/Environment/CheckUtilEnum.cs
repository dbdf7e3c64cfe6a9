namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// CheckRptUtil에 사용되는 enum 선언
    /// </summary>
    public class CheckUtilEnum
    {
        /// <summary>
        /// Marks whether an account date is the start or the end of a range.
        /// </summary>
        public enum AccountDateType
        {
            From,
            To
        };
        // 계정과목 조건절
        public enum AcTermDateEnum
        {
            R_YEAR,
            R_DAY,
            R_MONTH_MAX,
            R_RVC_YEAR,
            R_RVC_MONTH
        };
        // 계산방식
        public enum CalcMethodEnum
        {
            /// <summary>
            /// Members carry no explicit values, so they number from 0 in declaration order;
            /// reordering changes any stored integer.
            /// </summary>
            M_ROUNDUP,      // 계산식을 지정한 R_YEAR 10^(절사자릿수) 로 계산한다.
            M_FLOOR,        // 10^(절사자릿수) 로 나누면서 FLOOR
            M_CEILING,      // 10^(절사자릿수) 로 나누면서 CEILING
        };
        // 올림처리
        public enum Rfg
        {
            /// <summary>
            /// Rounding mode applied to a value: round off, cut, or round up.
            /// </summary>
            rfgRoundOff,     // 반올림
            rfgRoundCut,     // 절사
            rfgRoundUp       // 올림
        };
    }
}
