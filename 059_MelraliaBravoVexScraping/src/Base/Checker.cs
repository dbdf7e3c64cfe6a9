using System;
using System.Globalization;
using System.IO;
using Melralia.BravoVex.Scraping.Exception;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// 수집 값 검사 도구. bool 인자는 빈 값을 허용하는지 여부이다.
    /// </summary>
    public static class Checker
    {
        public static bool IsNumeric(string value)
        {
            decimal d;
            return decimal.TryParse((value ?? "").Trim(), NumberStyles.Number, CultureInfo.InvariantCulture, out d);
        }

        /// <summary>금액: 부호, 천단위 쉼표, 소수점을 허용한다.</summary>
        public static bool IsPrice(string value, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(value))
            {
                return allowEmpty;
            }
            return IsNumeric(value);
        }

        /// <summary>카드 금액: 괄호 안에 취소 금액이 적힌 형식도 허용한다.</summary>
        public static bool IsCardPrice(string value, bool allowEmpty)
        {
            if (!string.IsNullOrEmpty(value) && value.Contains("(") && value.Contains(")"))
            {
                return IsPrice(value.Substring(0, value.IndexOf('(')), true) && IsPrice(Parser.SubString(value, "(", ")"), false);
            }
            return IsPrice(value, allowEmpty);
        }

        /// <summary>날짜: yyyyMMdd (구분자 -, ., / 허용).</summary>
        public static bool IsDate(string value, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(value))
            {
                return allowEmpty;
            }
            DateTime d;
            string digits = value.Replace("-", "").Replace(".", "").Replace("/", "");
            return DateTime.TryParseExact(digits, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>시간: HHmm 또는 HHmmss (구분자 : 허용).</summary>
        public static bool IsTime(string value, bool allowEmpty)
        {
            if (string.IsNullOrEmpty(value))
            {
                return allowEmpty;
            }
            DateTime d;
            string digits = value.Replace(":", "");
            return DateTime.TryParseExact(digits, new string[] { "HHmm", "HHmmss" }, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
        }

        /// <summary>승인번호: 비어 있지 않은 영문/숫자.</summary>
        public static bool CheckApproveNumber(string value, string cbCode)
        {
            if (string.IsNullOrEmpty(value))
            {
                return false;
            }
            foreach (char c in value)
            {
                if (!char.IsLetterOrDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>계좌(카드)번호를 정리한다. removeHyphen이면 하이픈과 공백을 뺀다.</summary>
        public static string CheckAccount(string account, bool removeHyphen)
        {
            string value = (account ?? "").Trim();
            return removeHyphen ? value.Replace("-", "").Replace(" ", "") : value;
        }

        /// <summary>
        /// ActiveX(COM) 컨트롤이 등록되어 있고 그 파일이 있는지 확인한다. 없으면 InitPlugInException(errMsg).
        /// </summary>
        public static void CheckActiveXControl(string clsID, string errMsg)
        {
            string[] views = { @"SOFTWARE\Classes\CLSID\{", @"SOFTWARE\Wow6432Node\Classes\CLSID\{" };
            foreach (string view in views)
            {
                using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(view + clsID + @"}\InprocServer32"))
                {
                    if (key != null && key.GetValue("") != null && File.Exists(key.GetValue("").ToString()))
                    {
                        return;
                    }
                }
            }
            throw new InitPlugInException(errMsg);
        }
    }
}
