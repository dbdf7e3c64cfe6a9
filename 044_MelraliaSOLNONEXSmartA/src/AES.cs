/*
 * Encrypts and decrypts strings with AES in ECB mode with PKCS7 padding. The key is the UTF-8
 * bytes of the key string, and the cipher text is carried as Base64. AES_encrypt turns any string
 * into Base64 text. AES_decrypt reverses this, but hands its input back unchanged when that input
 * does not look like Base64 or cannot be decrypted.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace Melralia.SOLNONEX.SmartA
{
    /**
     * @brief 양방향 암/복호화 처리
     * @version 1.0
     * @date 2021-07-23
     **/
    class AES
    {
        /**
         * @brief 복호화 처리
         * @param Input 복호화 암호 키
         * @param key 복호화 클라이언트키
         **/
        public static string AES_decrypt(string Input, string key)
        {
            // A quick screen runs before decoding. Null, empty, a length not divisible by 4, or
            // any whitespace sends the input straight back; for example "abc" (length 3) is
            // returned as is.
            if (!String.IsNullOrEmpty( Input) && Input.Length % 4 == 0 && !Input.Contains(" ") && !Input.Contains("\t") && !Input.Contains("\r") && !Input.Contains("\n"))
            {
                if (Regex.IsMatch(Input, "^[a-zA-Z0-9\\+/]*={0,3}$") == true)
                {
                    try
                    {
                        RijndaelManaged RijndaelCipher = new RijndaelManaged();
                        RijndaelCipher.KeySize = 256;
                        RijndaelCipher.BlockSize = 128;
                        RijndaelCipher.Mode = CipherMode.ECB;
                        RijndaelCipher.Padding = PaddingMode.PKCS7;
                        // The Key setter accepts only 16, 24 or 32 bytes, and this key length
                        // replaces the KeySize set above. Any other UTF-8 length throws here,
                        // which the catch turns into returning Input.
                        RijndaelCipher.Key = Encoding.UTF8.GetBytes(key);
                        // ECB mode does not use the IV, so this zero IV has no effect on the
                        // output.
                        RijndaelCipher.IV = new byte[16];
                        ICryptoTransform cTransform = RijndaelCipher.CreateDecryptor(RijndaelCipher.Key, RijndaelCipher.IV);

                        byte[] decryptBytes = null;

                        using (MemoryStream ms = new MemoryStream())
                        {
                            using (CryptoStream cs = new CryptoStream(ms, cTransform, CryptoStreamMode.Write))
                            {
                                byte[] newBytes = Convert.FromBase64String(Input);
                                cs.Write(newBytes, 0, newBytes.Length);
                            }
                            // The bytes are read only after the CryptoStream is disposed, because
                            // disposing processes the final block and removes the PKCS7 padding.
                            decryptBytes = ms.ToArray();
                        }

                        return Encoding.UTF8.GetString(decryptBytes);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            return Input;
        }

        /**
         * @brief 암호화 처리
         * @param Input 암호화 데이터
         * @param key 암호화 클라이언트키
         **/
        public static string AES_encrypt(string Input, string key)
        {
            RijndaelManaged RijndaelCipher = new RijndaelManaged();
            RijndaelCipher.KeySize = 256;
            RijndaelCipher.BlockSize = 128;
            RijndaelCipher.Mode = CipherMode.ECB;
            RijndaelCipher.Padding = PaddingMode.PKCS7;
            // Unlike decryption, a key of the wrong byte length throws out of this method instead
            // of being caught.
            RijndaelCipher.Key = Encoding.UTF8.GetBytes(key); 
            RijndaelCipher.IV = new byte[16];
            ICryptoTransform cTransform = RijndaelCipher.CreateEncryptor(RijndaelCipher.Key, RijndaelCipher.IV);
            
            byte[] encryptBytes = null;
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(ms, cTransform, CryptoStreamMode.Write))
                {
                    byte[] newBytes = Encoding.UTF8.GetBytes(Input);
                    cs.Write(newBytes, 0, newBytes.Length);
                }
                encryptBytes = ms.ToArray();
            }
            // PKCS7 always adds 1 to 16 bytes. So 5 UTF-8 bytes give 16 cipher bytes (24 Base64
            // characters), and 16 bytes give 32 cipher bytes (44 characters).
            return Convert.ToBase64String(encryptBytes);
        }
    }
}
