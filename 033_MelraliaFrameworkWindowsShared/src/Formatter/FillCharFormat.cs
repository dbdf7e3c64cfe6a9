/*
 * Custom formatter that pads a value's text to a fixed width with a chosen fill character. The
 * format is the fill character followed by the width, and a leading '-' pads on the right instead
 * of the left. The class is its own IFormatProvider and returns itself for ICustomFormatter, so an
 * instance passed to string.Format is called for each placeholder.
 */
namespace Melralia.Framework.Windows.Shared.Formatter
{
    using System;

    public sealed class FillCharFormat : ICustomFormatter, IFormatProvider
    {
        public static FillCharFormat Formatter
        {
            get
            {
                // Each access creates a new instance; the formatter keeps no state.
                return new FillCharFormat();
            }
        }

        /// <summary>
        /// Example: format "010" with arg 42 gives "0000000042". With "-*5" and "ab" the result is
        /// "ab***".
        /// </summary>
        public string Format(string format, object arg, IFormatProvider formatProvider)
        {
            // The value's plain text is returned when there is no format, when the format is too
            // short, or when the width is zero or not a number.
            if (format == null)
            {
                return arg.ToString();
            }

            int strIndex;
            int flag = 1;
            char[] chs = format.ToCharArray();
            char chTemp;

            // Format 문자열의 첫 문자가 '-'이면, flag 값을 변경한다(좌측정렬)
            if (chs[0] == '-')
            {
                if (chs.Length < 3)
                {
                    return arg.ToString();
                }

                flag = -1;
                chTemp = chs[1];
                // TryParse leaves strIndex at 0 on failure, and the check below then returns the
                // plain text.
                int.TryParse(format.Substring(2, format.Length - 2), out strIndex);
            }
            else
            {
                if (chs.Length < 2)
                {
                    return arg.ToString();
                }

                chTemp = chs[0];
                int.TryParse(format.Substring(1, format.Length - 1), out strIndex);
            }

            if (strIndex == 0)
            {
                return arg.ToString();
            }

            // arg로 들어온 문자열에 정렬이 적용되었을 때
            // 정렬을 이루기 위해 생긴 공백을 chTemp 문자로 채운다
            string argText = string.Format("{0}", arg);
            // PadLeft and PadRight never shorten text, so a value longer than strIndex is returned
            // whole.
            string formatText = flag > 0 ? argText.PadLeft(strIndex, chTemp) : argText.PadRight(strIndex, chTemp);
            return formatText;
        }

        public object GetFormat(Type formatType)
        {
            if (formatType == typeof(ICustomFormatter))
            {
                return this;
            }

            return null;
        }
    }
}
