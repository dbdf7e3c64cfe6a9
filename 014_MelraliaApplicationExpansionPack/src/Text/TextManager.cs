namespace Melralia.Application.ExpansionPack.Text
{
    public static class TextManager
    {
        /// <summary>값들을 쉼표로 이은 문자열(null이면 빈 문자열)</summary>
        public static string GetCommaString(string[] values)
        {
            return values == null ? string.Empty : string.Join(",", values);
        }
    }
}
