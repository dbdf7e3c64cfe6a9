using System;

namespace Melralia.ReportDesigner.Components.Drawing
{
    public static class DzDrawing
    {
        //디자인도중 MOUSE MOVE ~~ 기타 등등 이벤트가 일어난 직후 즉각 프린팅하는 구조가 아니라
        //PORT/FRAME 간의 UPDATE과정이다 보니...
        //각각 CONVERT/ROUND과정속에서 실수값이 조금씩 달라 편차가 생겨나고 이로인한 AUTO-ALIGN/PROPERTY 가 변경되어 안보이는 오류 발생...
        //따라서 픽셀 오차와 어느정도 편차의 허용을 위해 FLOAT/DOUBLE 자리수의 고유한 값을 사용하는 함수들을 작성하기로함
        /// <summary>
        /// 기본적으로... ROUND되는 자리수를 소숫점 세째짜리 이하로 둔다
        /// </summary>
        public static int DECIMAL_FRACTION_LIMIT = 3;  //기본 소숫점 세째짜리 이하...수정이 필요하면 해당 수치로 자리수를 변경하면 된다
        /// <summary>
        /// Example: 12.34567f becomes 12.346 at the default of 3 decimals. The float is widened to
        /// double first, so the result can carry float representation error, such as 0.1f being
        /// 0.100000001490116.
        /// </summary>
        public static double GetRoundedDouble(float num)
        {
            return Math.Round((double)num, DECIMAL_FRACTION_LIMIT);
        }
        public static bool IsRoundedDoubleEquals(float num1, float num2)
        {
            // The default tolerance of 1 treats values less than one unit apart as equal. For
            // example, 10.2 and 10.9 are equal, but 10.0 and 11.0 are not, because the test is a
            // strict less-than.
            return IsRoundedDoubleEquals(num1, num2, 1f);
        }
        public static bool IsRoundedDoubleEquals(float num1, float num2, float EPSILON)
        {
            //숫자에 ABS를 씌운것은... NUM1 이 HORZ FRAME 이고 NUM2 가 CURRENT EXECUTION MOUSE 일때 DIRECTION 표시가 바뀌면, 
            //들어오는 NUM1 인수의 왼족과 오른쪽 좌표 위치를 +-1 정도의 오차로 부정확한 값 계산때문에 OTHER TYPE 으로 넘어가는 버그 수정해보았다.
            return Math.Abs(Math.Round((double)num1, DECIMAL_FRACTION_LIMIT) - Math.Round((double)num2, DECIMAL_FRACTION_LIMIT)) < EPSILON;
        }
    }
}
