using System;
using System.Windows.Forms;

namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// DzDBMS Tokenizer
    /// </summary>
    internal class DzDBTokenizer
    {
        /// <summary>
        /// 테이블 구분 캐릭터
        /// </summary>
        private const char TABLESEPARATOR = (char)12;

        /// <summary>
        /// 로우 구분 캐릭터
        /// </summary>
        private const char ROWSEPARATOR = (char)7;

        /// <summary>
        /// 컬럼 구분 캐릭터
        /// </summary>
        private const char COLSEPARATOR = (char)8;

        /// <summary>
        /// 컬럼명 구분 캐릭터
        /// </summary>
        private const char COLNAMESEPARATOR = (char)46;

        /// <summary>
        /// 테이블로 분할한다.
        /// </summary>
        /// <param name="source">분할할 원본 문자열</param>
        /// <returns>테이블별 문자열 배열</returns>
        public static string[] TableSplit(string source)
        {
            // The separator characters are control codes, so field text must not contain them, or
            // the split shifts every later field.
            return source.Split(TABLESEPARATOR);
        }

        /// <summary>
        /// 로우로 분할한다.
        /// </summary>
        /// <param name="source">분할할 원본 문자열</param>
        /// <returns>로우별 문자열 배열</returns>
        public static string[] RowSplit(string source)
        {
            return source.Split(ROWSEPARATOR);
        }

        /// <summary>
        /// 컬럼으로 분할한다.
        /// </summary>
        /// <param name="source">분할할 원본 문자열</param>
        /// <returns>컬럼별 문자열 배열</returns>
        public static string[] ColSplit(string source)
        {
            return source.Split(COLSEPARATOR);
        }

        /// <summary>
        /// 컬명을 분리 한다.
        /// </summary>
        /// <param name="source">분할할 문자열</param>
        /// <returns>분할된 문자열 배열</returns>
        public static string[] ColNameSplit(string source)
        {
            // This splits on every '.', so "a.b.c" gives three parts.
            return source.Split(COLNAMESEPARATOR);
        }
    }
}
