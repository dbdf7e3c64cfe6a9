using System;

namespace Zalvinor.Quamevel.Rest.Extension.Service.SmartA
{
    /// <summary>
    /// null이나 변환 실패를 예외 대신 기본값으로 돌려주는 변환 도우미.
    /// </summary>
    public static class Utils
    {
        /// <summary>null이면 빈 문자열, 아니면 ToString() 값(실패하면 빈 문자열).</summary>
        public static string ToStringS<T>(this T value)
        {
            if (value == null) return string.Empty;
            try { return value.ToString(); }
            catch (Exception) { return string.Empty; }
        }

        /// <summary>정수로 바꿉니다. 바꿀 수 없으면 0.</summary>
        public static int ToIntS<T>(this T value)
        {
            int result;
            return int.TryParse(value.ToStringS().Trim(), out result) ? result : 0;
        }
    }
}
