using System;
using System.Security.Cryptography;
using System.Text;

namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// 로그용 AES 암호화 (CBC, IV 0, PKCS7, 결과는 BASE64). ServiceFactory._LogWrite와 같은 방식.
    /// </summary>
    public class AES
    {
        private readonly byte[] _key;

        public AES(string key)
        {
            _key = Encoding.UTF8.GetBytes(key);
        }

        public string EncryptText(string text)
        {
            using (RijndaelManaged rijndael = new RijndaelManaged { Key = _key, IV = new byte[16], Mode = CipherMode.CBC, Padding = PaddingMode.PKCS7 })
            using (ICryptoTransform encryptor = rijndael.CreateEncryptor())
            {
                byte[] plain = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(encryptor.TransformFinalBlock(plain, 0, plain.Length));
            }
        }
    }
}
