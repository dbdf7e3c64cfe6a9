namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    /// <summary>
    /// 그리드에서 사용되는 함수들.
    /// </summary>
    internal class GridFunc
    {
        /// <summary>
        /// 문자열 입력에 대한 사용자의 키보드 입력이 유효한 문자열인지 여부를 반환합니다.
        /// 숫자, .(소숫점), +(양수), -(음수) 등만 허용합니다.
        /// </summary>
        /// <param name="inputChar">사용자가 입력한 문자</param>
        /// <param name="isEditing">현재 그리드가 현재 편집 상태인지 여부</param>
        /// <returns></returns>
        public static bool IsValidNumericChar(char inputChar, bool isEditing)
        {
            // Each character is checked alone, so a sequence such as "+-.." still passes; this is
            // no check of number format. Backspace (8) is accepted only while editing.
            if (isEditing)
            {
                if ((inputChar >= '0' && inputChar <= '9') ||
                    (inputChar == '.') ||
                    (inputChar == '+') ||
                    (inputChar == '-') ||
                    (inputChar == 8))
                {
                    return true;
                }
            }
            else
            {
                if ((inputChar >= '0' && inputChar <= '9') ||
                    (inputChar == '.') ||
                    (inputChar == '+') ||
                    (inputChar == '-'))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 문자열 입력에 대한 사용자의 키보드 입력이 유효한 문자열인지 여부를 반환합니다.
        /// 숫자, .(소숫점), +(양수), -(음수) 등만 허용합니다.
        /// </summary>
        /// <param name="inputChar">사용자가 입력한 문자</param>
        /// <returns></returns>
        public static bool IsValidNumericChar(char inputChar)
        {

            // Treated as editing, so backspace is accepted.
            return IsValidNumericChar(inputChar, true);
        }

        /// <summary>
        /// 입력 오브젝트를 문자열로 반환 합니다.
        /// </summary>
        /// <param name="obj">입력 오브젝트</param>
        /// <returns></returns>
        public static string ConvertToString(object obj)
        {
            // Null becomes an empty string, so the result is never null.
            return obj == null ? string.Empty : obj.ToString();
        }
    }
}
