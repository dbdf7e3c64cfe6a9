using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Melralia.BravoVex.SmartA.ExpansionPack.Security
{
    /// <summary>
    /// 보안, 암호화 관려 클래스
    /// </summary>
    public class EncrypteManager
    {
        /// <summary>
        /// 간단하게 INPUT값을 base64형태로 인코딩한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SimpleEncrypteString(string value)
        {
            // The bytes come from Encoding.Default, the machine code page. '=' padding becomes
            // '_'. For example, "ab" gives "YWI=", which becomes "YWI_".
            string result = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(value));
            return result.Replace("=", "_");
        }

        /// <summary>
        /// 안드로이드에서 인코딩 사용하기 위한 평문 인코딩
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string ToBase64String(string value)
        {
            // The output is identical to SimpleEncrypteString.
            string result = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(value));
            return result.Replace("=", "_");
        }

        /// <summary>
        /// 간단하게 SimpleEncrypteString으로 인코딩된 값을 원래 문자열로 리턴한다.
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string SimpleDecrypteString(string value)
        {
            // The Base64 alphabet has no '_', so only padding is restored here. Malformed input
            // throws FormatException.
            string input = value.Replace("_", "=");
            return System.Text.Encoding.Default.GetString(Convert.FromBase64String(input));
        }

        ///<summary>
        ///ASE128/CBC PKCS7Padding 암호화
        /// 키값은 앞쪽 16byte만 사용함.
        ///</summary>
        public static string ASEEncryptString(string key, string value)
        {
            // AES128으로 암호화
            RijndaelManaged aes = new RijndaelManaged();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.KeySize = 128;
            aes.BlockSize = 128;

            // 킷값은 앞쪽 16byte만 사용하도록 잘라줌
            byte[] bytes = Encoding.UTF8.GetBytes(key);
            byte[] key16 = new byte[16];
            int KeyLength = bytes.Length;
            if (KeyLength > key16.Length)
            {
                KeyLength = key16.Length;
            }
            Array.Copy(bytes, key16, KeyLength);

            aes.Key = key16;
            // Decryption must use these same 16 bytes for both the key and the IV.
            aes.IV = key16;

            ICryptoTransform transform = aes.CreateEncryptor();

            byte[] buf = Encoding.UTF8.GetBytes(value);
            // The plaintext is encoded as UTF-8 here, unlike the Encoding.Default used elsewhere.
            // '=' padding becomes '_'.
            string enStr = Convert.ToBase64String(transform.TransformFinalBlock(buf, 0, buf.Length));

            return enStr.Replace("=", "_");
        }

        /// <summary>
        /// This keeps the '=' padding, unlike ToBase64String.
        /// </summary>
        public static string ToSmartFaxBase64String(string value)
        {
            string result = Convert.ToBase64String(System.Text.Encoding.Default.GetBytes(value));
            return result;
        }

        #region Smartfax AES 암호화

        /// <summary>
        /// AES로 암호화한다. 초기벡터(IV)는 16바이트 0으로 고정된 값을 사용한다.
        /// </summary>
        /// <param name="keyString">암호화에 사용할 키(16자리 숫자-영문이므로 byte길이 16)</param>
        /// <param name="plainText">암호화할 문자열</param>
        /// <returns>암호화된 문자열을 돌려준다.</returns>
        public static string SmartFaxAESEncrypt(string keyString, string plainText)
        {
            // Null or empty input returns an empty string rather than ciphertext.
            if (string.IsNullOrEmpty(plainText))
                return string.Empty;

            // GetKey returns null unless the key is exactly 16 bytes, and assigning null to Key
            // throws.
            byte[] key = GetKey(keyString);
            byte[] iv = GetIV();            
            string encryptString = null;

            byte[] encryptData = null;
            //AES 암호화 서비스 제공자
            using (RijndaelManaged rijndaelCipher = new RijndaelManaged())
            {
                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                rijndaelCipher.Mode = CipherMode.CBC;
                rijndaelCipher.Padding = PaddingMode.PKCS7;

                //대칭 알고리즘 개체 만들기 
                ICryptoTransform transform = rijndaelCipher.CreateEncryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                //대칭 알고리즘 개체를 사용하여 스트림 버퍼에 씁니다. 
                using (MemoryStream memStreamEncryptedData = new MemoryStream())
                {
                    using (CryptoStream crytoStream = new CryptoStream(memStreamEncryptedData, transform, CryptoStreamMode.Write))
                    {
                        // The Encoding.Default code page must match on the decrypting side. The
                        // Base64 output keeps its '=' padding.
                        byte[] bytePlainContent = System.Text.Encoding.Default.GetBytes(plainText);

                        //스트림 버퍼에 대한 암호화된 데이터 쓰기
                        crytoStream.Write(bytePlainContent, 0, bytePlainContent.Length);
                        // Closing the stream writes the final padded block. Reading the
                        // MemoryStream before this would miss it.
                        crytoStream.Close();
                    }

                    encryptData = memStreamEncryptedData.ToArray();
                    memStreamEncryptedData.Close();
                }

                //Base64 문자열로 변환하여 돌려줌
                encryptString = System.Convert.ToBase64String(encryptData);

                return encryptString;
            }
        }

        /// <summary>
        /// AES로 암호화된 문자열을 평문으로 복호화한다. IV는 16바이트 0으로 고정된 값을 사용한다.
        /// </summary>
        /// <param name="keyString">암호화때 사용한 키(16자리 숫자-영문이므로 byte길이 16)</param>
        /// <param name="cipherText">암호화된 문자열</param>
        /// <returns>복호화된 문자열을 돌려준다.</returns>
        public static string SmartFaxAESDecrypt(string keyString, string cipherText)
        {
            // Empty or non-Base64 input returns an empty string. A wrong key or altered data
            // throws CryptographicException when the stream closes.
            if (string.IsNullOrEmpty(cipherText))
                return string.Empty;

            byte[] encryptedData = null;
            byte[] plainData = null;
            string plainString = null;

            try
            {
                encryptedData = System.Convert.FromBase64String(cipherText);
            }
            catch (Exception)
            {
                return string.Empty;
            }

            byte[] key = GetKey(keyString);
            byte[] iv = GetIV();

            //AES 암호화 서비스 제공자
            using (RijndaelManaged rijndaelCipher = new RijndaelManaged())
            {
                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                rijndaelCipher.Mode = CipherMode.CBC;
                rijndaelCipher.Padding = PaddingMode.PKCS7;

                //대칭알고리즘 개체 만들기
                ICryptoTransform transform = rijndaelCipher.CreateDecryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                //대칭 알고리즘 개체를 사용하여 스트림 버퍼에 씁니다.
                using (MemoryStream memStreamEncryptedData = new MemoryStream())
                {
                    using (CryptoStream cryptoStreamData = new CryptoStream(memStreamEncryptedData, transform, CryptoStreamMode.Write))
                    {
                        cryptoStreamData.Write(encryptedData, 0, encryptedData.Length);
                        cryptoStreamData.Close();
                    }//end using

                    plainData = memStreamEncryptedData.ToArray();
                    memStreamEncryptedData.Close();
                }//end using

                //문자열로 변환하여 돌려줌
                plainString = System.Text.Encoding.Default.GetString(plainData);

                return plainString;
            }
        }

        /// <summary>
        /// AES로 암호화한다. 초기벡터(IV)는 16바이트 0으로 고정된 값을 사용한다.        
        ///  참고) 다른 모듈에서 사용되고 있는 메소드.
        /// </summary>
        /// <param name="plainData">암호화할 데이터</param>
        /// <param name="keyString">암호화에 사용할 키(16자리 숫자-영문이므로 byte길이 16)</param>
        /// <returns>암호화된 배열을 돌려준다.</returns>
        public static byte[] SmartFaxAESEncryptFromBytes(byte[] plainData, string keyString)
        {
            // Null input returns null. An empty array still yields one 16-byte padding block.
            if (plainData == null)
                return null;

            byte[] encryptData = null;
            byte[] key = GetKey(keyString);
            byte[] iv = GetIV();            

            using (RijndaelManaged rijndaelCipher = new RijndaelManaged())
            {
                rijndaelCipher.Key = key;
                rijndaelCipher.IV = iv;

                rijndaelCipher.Mode = CipherMode.CBC;
                rijndaelCipher.Padding = PaddingMode.PKCS7;

                //대칭 알고리즘 개체 만들기 
                ICryptoTransform transform = rijndaelCipher.CreateEncryptor(rijndaelCipher.Key, rijndaelCipher.IV);

                //대칭 알고리즘 개체를 사용하여 스트림 버퍼에 씁니다. 
                using (MemoryStream memStreamEncryptedData = new MemoryStream())
                {
                    using (CryptoStream crytoStream = new CryptoStream(memStreamEncryptedData, transform, CryptoStreamMode.Write))
                    {
                        //스트림 버퍼에 대한 암호화된 데이터 쓰기
                        crytoStream.Write(plainData, 0, plainData.Length);
                        crytoStream.Close();
                    }//end using

                    encryptData = memStreamEncryptedData.ToArray();
                    memStreamEncryptedData.Close();
                }//end using

                return encryptData;
            }
        }

        /// <summary>
        /// Vector 초기화 방식 지정 값(16 바이트)
        /// </summary>
        /// <returns>초기화 벡터 생성.</returns>
        private static byte[] GetIV()
        {
            // A new all-zero 16-byte array is returned on each call, so callers cannot share or
            // alter one another's IV.
            byte[] iv = new byte[16];
            return iv;
        }

        /// <summary>
        /// 암호화(복호화)를 수행할 Key는 아래 오류(Encoding : 한방향, byte 길이)를 만족하여야 예외없이 실행됨
        ///  참고 : Key값 검사 
        ///   - Encoding.Default.GetByteCount(keyString) 를 사용하는 경우 길이가 15이외 값은 전부 16이 나옴(Encoding 제대로 지원안함)
        ///   - byte값으로 변환한 keyString.Length가 16 을 만족
        /// </summary>
        /// <param name="keyString"></param>
        /// <returns></returns>
        private static byte[] GetKey(string keyString)
        {
            // Encoding.Default counts multibyte characters as more than one byte. So 16 ASCII
            // characters pass, but 16 Korean characters do not.
            if (string.IsNullOrEmpty(keyString))
                return null;

            byte[] key = Encoding.Default.GetBytes(keyString);
            if (key.Length != 16)
                return null;

            return key;
        }
        #endregion //(Smartfax AES 암호화)
    }
}
