using System;

namespace Melralia.SOLNONEX.SmartA.SWHM0105
{
    /// <summary>
    /// Extension helpers that turn null or failures into defaults instead of exceptions.
    /// </summary>
    public static class Utils
    {
        /// <summary>
        /// ToString의 null 체크기능을 안전빵으로 하기 위한 HelperMethod
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="toStr"></param>
        /// <returns></returns>
        public static String ToStringS<T>(this T toStr)
        {
            String result = String.Empty;

            if (toStr != null)
            {
                try
                {
                    // Catches exceptions from a type's own ToString and returns an empty string
                    // instead.
                    result = toStr.ToString();
                }
                catch (Exception)
                {
                    result = String.Empty;
                }
            }
            return result;
        }

        /// <summary>
        /// ISNullOrEmpty의 null 체크기능을 안전빵으로 하기 위한 Helper
        /// </summary>
        /// <param name="str">대상</param>
        /// <returns>체크 결과</returns>
        public static Boolean IsNullOrEmptyS(this String str)
        {
            Boolean result = false;

            try
            {
                result = String.IsNullOrEmpty(str);
            }
            catch (Exception)
            {
            }
            return result;
        }

        /// <summary>
        /// null 체크기능을 안전빵으로 하기 위한 Helper
        /// </summary>
        /// <param name="toObj">대상 테이블</param>
        /// <param name="i">행 번호</param>
        /// <param name="colName">컬럼명</param>
        /// <returns>해당 값, 실패 시 null</returns>
        public static String GetDataS(this System.Data.DataTable toObj, int i, String colName)
        {
            String retStr = null;

            try
            {
                retStr = toObj.Rows[i][colName].ToString();
            }
            catch (Exception)
            {
               
            }
            return retStr;
        }

        public static Decimal ToDecimalS<T>(this T toObj)
        {
            decimal result = 0;
            
            if (toObj == null) return result;
            // Text that does not parse gives 0, the same as null.
            Decimal.TryParse(toObj.ToString(), out result);

            return result;
        }

        public static Int32 ToIntS<T>(this T toObj)
        {
            int result = 0;

            if (toObj == null) return result;
            Int32.TryParse(toObj.ToString(), out result);

            return result;
        }
    }
}
