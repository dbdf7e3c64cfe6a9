/*
 * Helpers for JSON messaging, string encryption, a system drive lookup and registry writes.
 * SerializeJSon drops null members, and resultData builds a ResultObject with a URL-encoded code
 * and message before passing it to SerializeJSon. AES_encrypt and AES_decrypt are a mirrored pair:
 * UTF-8 text becomes Base64 ciphertext and back, using identical cipher settings. The system drive
 * letter is computed once, when the class is initialized, and kept in a static field.
 * RegistryWrite opens or creates a subkey under the hive chosen by RegistryBasicKey and writes one
 * value to it.
 */
using Newtonsoft.Json;
using System;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using System.Web;
using Microsoft.Win32;
using System.Text;
using Zalvinor.Quamevel.Log;

namespace Zalvinor.Quamevel.Print
{
    public static class QuamevelPrintUtil
    {
        private const string UPDATER_PATH = "\\Zalvinor\\Quamevel\\QuamevelUpdater\\QuamevelUpdater.exe";
        private const string AGENT_PATH = "\\Zalvinor\\Quamevel\\";

        #region ----- [ Desc : Json Package ] -----

        /// <summary>
        /// Object to json string
        /// 
        /// Json 으로 변환 시 null value Ignore 처리
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public static string SerializeJSon(object obj)
        {
            // Null properties are left out of the output instead of being written as null, so
            // optional fields of the Classes DTOs vanish from the JSON when unset.
            var settings = new Newtonsoft.Json.JsonSerializerSettings
            {
                // null value => Ignore 처리
                NullValueHandling = NullValueHandling.Ignore
            };

            return JsonConvert.SerializeObject(obj, settings);
        }


        #region [ Desc : Json string to object ]
        /// <summary>
        /// json string to object
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="jsonString"></param>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public static T DeserializeJson<T>(string jsonString) where T : class
        {
            // Malformed JSON makes Newtonsoft throw a JsonReaderException. JSON members with no
            // matching property are ignored, and properties missing from the JSON keep their
            // defaults.
            return JsonConvert.DeserializeObject<T>(jsonString);
        }
        #endregion

        #region [ Desc : json data sending ]
        /// <summary>
        /// json data sending
        /// </summary>
        /// <param name="resultCode"></param>
        /// <param name="resultMsg"></param>
        /// <returns></returns>
        public static string resultData(string resultCode, string resultMsg)
        {
            // systemDrive is never set here, so it stays null and SerializeJSon omits it; the
            // output has only resultCode and resultMsg.
            Classes.ResultObject result = new Classes.ResultObject();

            result.resultCode = HttpUtility.UrlEncode(resultCode);
            // UrlEncode writes a space as "+", and the Replace turns it into "%20". A literal "+"
            // is already encoded as "%2b", so the Replace leaves it alone. For example, "a b+c"
            // becomes "a%20b%2bc". resultCode gets no such Replace, so any spaces in it stay as
            // "+".
            result.resultMsg = HttpUtility.UrlEncode(resultMsg, Encoding.UTF8).Replace("+", "%20");

            return SerializeJSon(result);
        }
        #endregion
        #endregion

        #region ----- [ Desc : Quamevel based cryptography ] ------

        #region [ Desc : AES decryption ]
        public static string AES_decrypt(string Input)
        {
            RijndaelManaged aes = new RijndaelManaged();
            // Assigning Key later sets the key size from the byte count, so the UTF-8 key must be
            // 32 bytes to stay AES-256. Every setting here must match AES_encrypt, or decryption
            // fails.
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = System.Text.Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_AES_KEY_000");
            aes.IV = new byte[16]; // AES- encrypt with empty vector;
            var decrypt = aes.CreateDecryptor();
            byte[] xBuff = null;
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write))
                {
                    // Input that is not valid Base64 throws a FormatException here.
                    byte[] xXml = Convert.FromBase64String(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }
                // ToArray is read only after the inner using has disposed the CryptoStream.
                // Disposing it flushes the final block and strips the PKCS7 padding, and a wrong
                // key or damaged data throws a CryptographicException at that point.
                xBuff = ms.ToArray();
            }

            return Encoding.UTF8.GetString(xBuff);
        }
        #endregion

        #region [ Desc : AES encryption ]
        public static string AES_encrypt(string Input)
        {
            RijndaelManaged aes = new RijndaelManaged();
            aes.KeySize = 256;
            aes.BlockSize = 128;
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            aes.Key = System.Text.Encoding.UTF8.GetBytes("REPLACE_WITH_32_CHAR_AES_KEY_000");
            aes.IV = new byte[16]; // Empty vector
            var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);
            byte[] xBuff = null;
            using (var ms = new MemoryStream())
            {
                using (var cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
                {
                    byte[] xXml = Encoding.UTF8.GetBytes(Input);
                    cs.Write(xXml, 0, xXml.Length);
                }
                xBuff = ms.ToArray();
            }
            // PKCS7 pads the output up to the next multiple of 16 bytes. A 5-byte input gives 16
            // bytes (24 Base64 chars), and a 16-byte input gives 32 bytes, because a full padding
            // block is added.
            return Convert.ToBase64String(xBuff);
        }
        #endregion
        #endregion

        #region ----- [ Desc : 시스템 드라이브 ] -----
        /// <summary>
        /// This runs during type initialization. If GetSystemDriveLabel throws, every later use of
        /// QuamevelPrintUtil throws a TypeInitializationException.
        /// </summary>
        public static readonly string systemDrive = GetSystemDriveLabel();

        /// <summary>
        /// 시스템 드라이브 이름 조회
        /// </summary>
        private static string GetSystemDriveLabel()
        {
            // c 드라이브
            string driveName = string.Empty;

            try
            {

                // Mono on Linux has no Program Files folder (an empty path): the root stands for the system drive there.
                string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                // Only the first character is kept, with no colon. For example, "C:\Program Files"
                // gives "C", and an empty Program Files path falls back to the separator itself.
                driveName = (programFiles.Length > 0 ? programFiles : Path.DirectorySeparatorChar.ToString()).Substring(0, 1);

            }
            catch (Exception ex)
            {
                // The original exception's type is lost; callers see a plain Exception whose
                // message is the full text of the original.
                throw new Exception(ex.ToString());
            }

            return driveName;
        }

        #endregion

        #region ----- [ Desc : 레지스트리 정보삽입 ] -----

        #region [ Desc : CURRENT_USER ]
        /// <summary>
        /// 레지스트리에 값을 삽입
        /// 조건 : 없으면 생성
        /// </summary>
        /// <param name="regKey">레지스트리 기본 키</param>
        /// <param name="regSubKey">하부 키</param>
        /// <param name="regName">키값 이름</param>
        /// <param name="regValue">키 값</param>
        /// <param name="regKind">레지스트리 값 종류</param>
        public static void RegistryWrite(RegistryBasicKey regKey, string regSubKey, string regName, object regValue, RegistryValueKind regKind)
        {
            // RegKey 변수 선언
            RegistryKey registryKey = null;

            // CurrnetUser -> HKCU : 현재사용자사용.
            switch (regKey)
            {
                // Each case opens the subkey for writing and creates it if it is missing;
                // CreateSubKey also creates any missing parent keys. Exceptions from opening or
                // creating a key happen before the try, so they propagate unwrapped.
                case RegistryBasicKey.CLASSES_ROOT:
                    registryKey = Registry.ClassesRoot.OpenSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (registryKey == null) registryKey = Registry.ClassesRoot.CreateSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    break;
                case RegistryBasicKey.CURRENT_CONFIG:
                    registryKey = Registry.CurrentConfig.OpenSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (registryKey == null) registryKey = Registry.CurrentConfig.CreateSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    break;
                case RegistryBasicKey.CURRENT_USER:
                    registryKey = Registry.CurrentUser.OpenSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (registryKey == null) registryKey = Registry.CurrentUser.CreateSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    break;
                case RegistryBasicKey.LOCAL_MACHINE:
                    registryKey = Registry.LocalMachine.OpenSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (registryKey == null) registryKey = Registry.LocalMachine.CreateSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    break;
                case RegistryBasicKey.USERS:
                    registryKey = Registry.Users.OpenSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    if (registryKey == null) registryKey = Registry.Users.CreateSubKey(regSubKey, RegistryKeyPermissionCheck.ReadWriteSubTree);
                    break;
                // A value outside the enum leaves registryKey null, and the null-conditional calls
                // below make the method return without writing anything.
                default:
                    break;
            }

            try
            {
                // 레지스트리에 저장될 마지막 값
                registryKey?.SetValue(regName, regValue, regKind);
            }
            catch (Exception ex)
            {
                // The rethrown message joins all inputs with the original message, so the failing
                // hive, path and value can be read from it.
                throw new Exception($"regKey : {regKey} / regSubKey : {regSubKey} / regName : {regName} / regValue : {regValue.ToString()} / regKind : {regKind.ToString()} / ex : {ex.Message}");
            }
            finally
            {
                // The key handle is released whether or not SetValue succeeded.
                registryKey?.Close();
            }
        }
        #endregion
        #endregion

        public enum RegistryBasicKey
        {
            /// <summary>
            /// The values run from 0 in declaration order, so CURRENT_CONFIG is 4. The switch in
            /// RegistryWrite matches by name.
            /// </summary>
            CLASSES_ROOT = 0,
            CURRENT_USER,
            LOCAL_MACHINE,
            USERS,
            CURRENT_CONFIG
        }

    }
}
