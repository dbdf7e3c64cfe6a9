/*
 * Reads and writes settings under HKEY_LOCAL_MACHINE\Software\DRDesigner, with one subkey per
 * RegistryPath name, and pairs this with a DES string encryptor and decryptor. Every registry
 * method opens or creates the whole key chain on each call, turns enum members and data into
 * strings with ToString, and catches all exceptions, reporting failure as null, an empty string or
 * false. Database connection entries are nested deeper, under DataConnectionPath, then a subkey
 * per database name, then a subkey per connection name. Encrypt and Decrypt are inverses: UTF-16
 * text goes through DES with the class key and travels as Base64.
 */
using System;
using Microsoft.Win32;
using System.Security.Cryptography;
using System.IO;
using System.Text;


namespace CommonData
{
    public class Repository
    {
        /// <summary>
        /// Member names, not numbers, become registry value names through ToString, so renaming a
        /// member changes which stored value is read or written.
        /// </summary>
        public enum DataValue
        {
            IP = 0, PORT = 1, DBName = 2
        }

        public enum LoginValue
        {
            LoginID = 0, LoginPWD = 1, Agreement = 2, UserType = 3
        }

        /// <summary>
        /// Each member's name is used as a subkey name directly under Software\DRDesigner, so
        /// renaming a member points the code at a different registry subkey.
        /// </summary>
        public enum RegistryPath
        {
            LoginPath = 0, DataConnectionPath = 1, RecentFiles = 2
        }

        /// <summary>
        /// Must encode to exactly 8 ASCII bytes or both DesEncrypt and DesDecrypt throw; changing
        /// it leaves earlier ciphertext undecryptable.
        /// </summary>
        private const string _strKey = "CHANGEME"; //암호화, 복호화 Key

        /// <summary>
        /// 레지스트리 키(폴더) open/create
        /// </summary>
        /// <param name="regPath">RegistryPath enum</param>
        /// <returns></returns>
        public static RegistryKey ReadRegistry(RegistryPath regPath)
        {
            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            try
            {
                // CreateSubKey on HKLM needs write access; on any failure the exception is
                // swallowed and null is returned. The caller owns the returned open key and must
                // close it.
                rkRegistryKey = Registry.LocalMachine.CreateSubKey("Software").CreateSubKey("DRDesigner").CreateSubKey(regPath.ToString());
            }
            catch (Exception)
            {
                
            }
            return rkRegistryKey;
        }

        /// <summary>
        /// 로그인 정보값 불러오기
        /// </summary>
        /// <param name="regValue">LoginValue enum</param>
        /// <returns></returns>
        public static string ReadRegistry(LoginValue regValue)
        {
            return CreateReadRegistry(RegistryPath.LoginPath, regValue);
        }

        /// <summary>
        /// DB 접속 정보값 불러오기
        /// </summary>
        /// <param name="regValue">DataValue enum</param>
        /// <returns></returns>
        public static string ReadRegistry(DataValue regValue)
        {
            return CreateReadRegistry(RegistryPath.DataConnectionPath, regValue);
        }

        /// <summary>
        /// 로그인 정보값 쓰기
        /// </summary>
        /// <param name="regValue">LoginValue enum</param>
        /// <param name="regData">로컬에 저장할 data</param>
        /// <returns>성공 true, 실패 false</returns>
        public static bool WriteRegistry(LoginValue regValue, object regData)
        {
            return CreateWriteRegistry(RegistryPath.LoginPath, regValue, regData);
        }

        /// <summary>
        /// DB 접속 정보값 쓰기
        /// </summary>
        /// <param name="regValue">DataValue enum</param>
        /// <param name="regData">로컬에 저장할 data</param>
        /// <returns>성공 true, 실패 false</returns>
        public static bool WriteRegistry(DataValue regValue, object regData)
        {
            return CreateWriteRegistry(RegistryPath.DataConnectionPath, regValue, regData);
        }

        /// <summary>
        /// 레지스트리 읽기
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regValue"></param>
        /// <returns></returns>
        public static string CreateReadRegistry(RegistryPath regPath, object regValue)
        {
            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            string strReadValue = "";

            try
            {
                using (rkRegistryKey = Registry.LocalMachine.CreateSubKey("Software").CreateSubKey("DRDesigner").CreateSubKey(regPath.ToString()))
                {

                    // A key with no values at all is treated as freshly created and seeded instead
                    // of read, so the result is "" on that first call.
                    if (rkRegistryKey.ValueCount > 0)
                    {//value가 존재하면 data를 불러옴

                        // A missing value is created with an empty string, so a later read of the
                        // same name takes the read branch and returns "".
                        if (rkRegistryKey.GetValue(regValue.ToString()) != null)
                        {
                            //Data read
                            strReadValue = rkRegistryKey.GetValue(regValue.ToString()).ToString();
                        }
                        else
                        {
                            //Data write
                            rkRegistryKey.SetValue(regValue.ToString(), "");
                        }
                    }
                    else
                    {//value 새로 생성

                        // Seeds the four LoginValue names whatever regPath is; for example,
                        // reading DataValue.IP from an empty DataConnectionPath key writes
                        // LoginID, LoginPWD, Agreement and UserType as empty strings and returns
                        // "", and the next read finds values present and adds IP.
                        foreach (LoginValue lvLoginValue in Enum.GetValues(typeof(LoginValue)))
                        {//레지스트리에 입력

                            rkRegistryKey.SetValue(lvLoginValue.ToString(), "");
                        }
                    }

                }

            }
            catch (Exception)
            {

            }
            if (rkRegistryKey != null)
                rkRegistryKey.Close();

            return strReadValue;
        }

        /// <summary>
        /// 레지스트리 입력
        /// </summary>
        /// <param name="regPath"></param>
        /// <param name="regValue"></param>
        /// <param name="regData"></param>
        /// <returns></returns>
        public static bool CreateWriteRegistry(RegistryPath regPath, object regValue, object regData)
        {
            bool bnWrite = false;

            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            try
            {
                using (rkRegistryKey = Registry.LocalMachine.CreateSubKey("Software").CreateSubKey("DRDesigner").CreateSubKey(regPath.ToString()))
                {

                    // The data is always stored as a string value; a null regData throws inside
                    // the try, and the method returns false.
                    rkRegistryKey.SetValue(regValue.ToString(), regData.ToString());

                    bnWrite = true;
                }

            }
            catch (Exception)
            {
            }
            if (rkRegistryKey != null)
                rkRegistryKey.Close();

            return bnWrite;
        }

        public static bool RemoveRegistry(RegistryPath regPath, object regValueName)
        {
            bool bnWrite = false;

            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            try
            {
                using (rkRegistryKey = Registry.LocalMachine.CreateSubKey("Software").CreateSubKey("DRDesigner").CreateSubKey(regPath.ToString()))
                {

                    // DeleteValue throws when the named value does not exist, so false means
                    // either that or a failure to open the key.
                    rkRegistryKey.DeleteValue(regValueName.ToString());

                    bnWrite = true;
                }

            }
            catch (Exception)
            {
            }
            if (rkRegistryKey != null)
                rkRegistryKey.Close();

            return bnWrite;
        }

        /// <summary>
        /// 레지스트리 [DB] 정보 읽기
        /// </summary>
        /// <param name="regDbName">db명</param>
        /// <returns>db정보값 레지스트리키</returns>
        public static RegistryKey ReadDataBaseRegistryInfo(object regDbName)
        {
            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            try
            {
                // Opens read-only without creating anything; if any key in the chain is missing,
                // OpenSubKey returns null, the next call throws, and null is returned. The caller
                // must close the key it gets back.
                rkRegistryKey = Registry.LocalMachine.OpenSubKey("Software").OpenSubKey("DRDesigner").OpenSubKey(RegistryPath.DataConnectionPath.ToString()).OpenSubKey(regDbName.ToString());
            }
            catch (Exception)
            {

            }

            return rkRegistryKey;
        }

        /// <summary>
        /// 레지스트리 [DB] 삭제
        /// </summary>
        /// <param name="regDbName">db명</param>
        /// <param name="regConnName">접속명</param>
        /// <returns></returns>
        public static bool DelDataBaseRegistryInfo(object regDbName, object regConnName)
        {
            bool bnWrite = false;

            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            try
            {
                using (rkRegistryKey = Registry.LocalMachine.CreateSubKey("Software").CreateSubKey("DRDesigner").CreateSubKey(RegistryPath.DataConnectionPath.ToString()).CreateSubKey(regDbName.ToString()))
                {

                    // DeleteSubKeyTree removes the connection subkey with everything below it, and
                    // it throws if that subkey does not exist, which gives false.
                    rkRegistryKey.DeleteSubKeyTree(regConnName.ToString());

                    bnWrite = true;
                }

            }
            catch (Exception)
            {
            }
            if (rkRegistryKey != null)
                rkRegistryKey.Close();

            return bnWrite;
        }

        /// <summary>
        /// 레지스트리 [DB] 정보 입력
        /// </summary>
        /// <param name="regDbName">키(폴더) 하위 키(폴더) 명 </param>
        /// <param name="regConnName">접속명(하위 키(폴더) 명 하위 폴더명)</param>
        /// <param name="regValue">레지스트리키값명</param>
        /// <param name="regData">레지스트리키값</param>
        /// <returns></returns>
        public static bool AddDataBaseRegistryInfo(object regDbName, object regConnName, object regValue, object regData)
        {
            bool bnWrite = false;

            Microsoft.Win32.RegistryKey rkRegistryKey = null;

            try
            {
                // Creates the database-name subkey even when regConnName is null, in which case
                // only that key is ensured and the result is true.
                using (rkRegistryKey = Registry.LocalMachine.CreateSubKey("Software").CreateSubKey("DRDesigner").CreateSubKey(RegistryPath.DataConnectionPath.ToString()).CreateSubKey(regDbName.ToString()))
                {

                    if (regConnName != null)
                    {
                        // The using statement still disposes the database-name key it first
                        // received; the connection key assigned here is the one closed after the
                        // block.
                        rkRegistryKey = rkRegistryKey.CreateSubKey(regConnName.ToString());

                        if (regValue != null)
                        {
                            // A non-null regValue with a null regData throws here and gives false.
                            rkRegistryKey.SetValue(regValue.ToString(), regData.ToString());
                        }
                    }

                    bnWrite = true;
                }

            }
            catch (Exception)
            {
            }
            if (rkRegistryKey != null)
                rkRegistryKey.Close();

            return bnWrite;
        }

        /// <summary>
        /// DES 알고리즘 Encode
        /// </summary>
        /// <param name="inStr">PlainText</param>
        /// <returns>암호문</returns>
        public static string Encrypt(string inStr)
        {
            return DesEncrypt(inStr, _strKey);
        }

        /// <summary>
        /// DES 암호화
        /// </summary>
        /// <param name="str">평문</param>
        /// <param name="key">키</param>
        /// <returns>암호문</returns>
        private static string DesEncrypt(string str, string key)
        {
            // Null or empty plaintext returns an empty string without touching DES, which matches
            // Decrypt mapping empty input back to empty.
            if (string.IsNullOrEmpty(str))
                return string.Empty;

            byte[] baKey = ConvertStringToByteArrayA(key);

            if (baKey.Length != 8)
                throw new Exception("Invalid key. Key length must be 8 byte.");

            // Plaintext is encoded as UTF-16, two bytes per character, and the decrypt side must
            // decode the same way.
            byte[] baStr = ConvertStringToByteArray(str);

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            cryptProvider.Key = baKey;
            // The IV equals the key, so the same plaintext always yields the same ciphertext and
            // decryption can rebuild the IV without storing it.
            cryptProvider.IV = baKey;

            ICryptoTransform ct = cryptProvider.CreateEncryptor();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

            cs.Write(baStr, 0, baStr.Length);
            // FlushFinalBlock writes the last padded block; without it the output would lack its
            // final block. For "abc", 6 UTF-16 bytes pad to one 8-byte block, which becomes 12
            // Base64 characters.
            cs.FlushFinalBlock();
            byte[] baEnc = ms.ToArray();

            // Base64 keeps the binary ciphertext storable as a plain string value.
            return ConvertByteArrayToStringB(baEnc);
        }

        /// <summary>
        /// DES 알고리즘 Decode
        /// </summary>
        /// <param name="inStr">Encode Text</param>
        /// <returns></returns>
        public static string Decrypt(string inStr)
        {
            string outStr = "";
            // Empty input is returned as "" and never decoded, so an unset registry value decrypts
            // to "".
            if (string.IsNullOrEmpty(inStr))
            {
                outStr = "";
            }
            else
            {
                outStr = DesDecrypt(inStr, _strKey);
            }
            return outStr;
        }

        /// <summary>
        /// DES 해독
        /// </summary>
        /// <param name="str">암호문</param>
        /// <param name="key">키</param>
        /// <returns></returns>
        private static string DesDecrypt(string str, string key)
        {
            byte[] baKey = ConvertStringToByteArrayA(key);

            if (baKey.Length != 8)
                throw new Exception("Invalid key. Key length must be 8 byte.");

            // Input that is not valid Base64 throws here, and a wrong key or damaged data throws
            // during FlushFinalBlock; neither is caught in this class.
            byte[] baStr = ConvertStringToByteArrayB(str);

            DESCryptoServiceProvider cryptProvider = new DESCryptoServiceProvider();
            cryptProvider.Key = baKey;
            cryptProvider.IV = baKey;

            ICryptoTransform ct = cryptProvider.CreateDecryptor();
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, ct, CryptoStreamMode.Write);

            cs.Write(baStr, 0, baStr.Length);
            // Decryption checks and strips the padding added by DesEncrypt, so the output length
            // returns to the original UTF-16 byte count.
            cs.FlushFinalBlock();
            byte[] baEnc = ms.ToArray();

            return ConvertByteArrayToString(baEnc);
        }

        // Conversion Methods.
        private static byte[] ConvertStringToByteArray(string s) { return new UnicodeEncoding().GetBytes(s); }
        /// <summary>
        /// UTF-16 conversion is for the text being encrypted, the A pair converts the key with
        /// ASCII, and the B pair carries ciphertext as Base64.
        /// </summary>
        private static string ConvertByteArrayToString(byte[] b) { return new UnicodeEncoding().GetString(b, 0, b.Length); }
        private static byte[] ConvertStringToByteArrayA(string s) { return new ASCIIEncoding().GetBytes(s); }
        private static string ConvertByteArrayToStringA(byte[] b) { return new ASCIIEncoding().GetString(b, 0, b.Length); }
        private static byte[] ConvertStringToByteArrayB(string s) { return Convert.FromBase64String(s); }
        private static string ConvertByteArrayToStringB(byte[] b) { return Convert.ToBase64String(b); }
    }
}
