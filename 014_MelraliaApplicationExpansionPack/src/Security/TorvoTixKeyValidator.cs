using System;

namespace Melralia.Application.ExpansionPack.Security
{
    /// <summary>
    /// Accepts an assembly only if its public key and key token, written as uppercase hex, exactly
    /// match the strings below.
    /// </summary>
    public class TorvoTixKeyValidator
    {
        /// <summary>
        /// Changing the signing key means replacing both this and keyToken.
        /// </summary>
        private static string key = "00240000048000009400000006020000002400005253413100040000010001003B43C84479F61A0FD0CBA32A7E35D4D964A29A838ABF7B36023DA68CB420EA013E3DECFFF5FDA4B2B1CCF6321F25CB96048A4E5971DCD854217038A0F9740957A2150736A16EEBB7B7FF6593F852F96D5330541854268C1FF6688358D1AC0CCC04037B7DCF146A93623936E4B1926E74909089DE5629F4C6344E2B07265AA8BC";
        private static string keyToken = "96F7480B15191913";

        private static bool IsValidAssembly(byte[] pKey, byte[] pKeyToken)
        {

            string strKey = GetByteString(pKey);
            string strKeyToken = GetByteString(pKeyToken);

            if (strKey != key)
                return false;

            if (strKeyToken != keyToken)
                return false;

            return true;

        }

        private static  string GetByteString(byte[] bytes)
        {
            // Empty input is rejected here as well, not only in ValidKeyAndToken.
            if (bytes == null || bytes.Length == 0)
                throw new NullReferenceException();

            string str = string.Empty;

            // Each byte becomes two uppercase hex digits, for example { 0x0A, 0xFF } gives "0AFF",
            // to match the format of the stored strings.
            foreach (byte b in bytes)
                str += b.ToString("x2").ToUpper();

            return str;
        }

        /// <summary>
        /// Returns normally on a match. Throws NullReferenceException for null or empty input and
        /// NotSupportedException for a mismatch.
        /// </summary>
        public static void ValidKeyAndToken(byte[] pKey, byte[] pKeyToken)
        {
            if (pKey == null || pKey.Length == 0)
                throw new NullReferenceException("전역키의 값이 NULL 이거나 길이가 0 입니다.");

            if (pKeyToken == null || pKeyToken.Length == 0)
                throw new NullReferenceException("전역키의 토큰 값이 NULL 이거나 길이가 0 입니다.");

            bool result = IsValidAssembly(pKey, pKeyToken);

            if (!result)
                throw new NotSupportedException("접근할 수 없는 어셈블리 입니다.");
        }
    }
}
