/*
 * Static helpers for the auth code: string encryption marked by a prefix, building and reading XML
 * with optional encryption of node text, folder creation, process and registry lookups, and log
 * writing and cleanup. Encrypt and Decrypt add or strip the marker and pass the work to Encrypting
 * and Decrypting, which share one Rijndael setup (ECB, PKCS7, Base64 text). The XML helpers call
 * Encrypt or Decrypt when their flag is set. LogWrite adds a dated suffix and hands each line to
 * Write, which appends it with a timestamp.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Security.Cryptography;
using Microsoft.Win32;

namespace Melralia.BravoVex.Scraping.Auth
{
    public class Common
    {
        #region Fields
        /// <summary>
        /// Encrypting and Decrypting both turn this string into key bytes with UTF-8. Changing it
        /// makes previously encrypted text impossible to decrypt.
        /// </summary>
        static readonly string key = "12345678901234567890123456789012";
        /// <summary>
        /// Prefix put in front of every encrypted string, so that its presence separates cipher
        /// text from plain text.
        /// </summary>
        static readonly string cipherCode = "#!7E$";
        #endregion Fields

        #region Methods

        /// <summary>
        /// Base log name with no extension. LogWrite adds a dated suffix, giving files named
        /// AUTH_yyyy-MM-dd.log in that folder.
        /// </summary>
        public static string _AuthLogPath = string.Format("{0}\\DSMUpdate\\Log\\AUTH", System.Windows.Forms.Application.StartupPath);

        #region 암호화 / 복호화
        public static string Encrypt(string toEncryptText)
        {
            // Empty text, the word NULL in any letter case, and text that already holds the marker
            // come back unchanged, so calling Encrypt twice does not double-encrypt.
            if (string.IsNullOrEmpty(toEncryptText) || toEncryptText.ToUpper() == "NULL" || toEncryptText.Contains(cipherCode)) return toEncryptText;
            return cipherCode + Encrypting(toEncryptText);
        }

        public static string Decrypt(string toDecryptText)
        {
            // Text without the marker is returned as plain text. Otherwise every occurrence of the
            // marker is removed before Base64 decoding and decryption.
            if (toDecryptText.Contains(cipherCode))
            {
                toDecryptText = toDecryptText.Replace(cipherCode, "");
                return Decrypting(toDecryptText);
            }
            return toDecryptText;
        }

        static string Encrypting(string toEncryptText)
        {
            byte[] encrypted;
            byte[] Key = ASCIIEncoding.UTF8.GetBytes(key);
            byte[] text = ASCIIEncoding.UTF8.GetBytes(toEncryptText);

            RijndaelManaged rm = new RijndaelManaged();

            rm.Key = Key;
            // ECB needs no IV, so the key alone decrypts, and equal inputs always give equal
            // output. Decrypting must keep the same key, mode and padding.
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;
            try
            {
                ICryptoTransform ict = rm.CreateEncryptor();

                // PKCS7 pads to the 16-byte block, so the output grows by 1 to 16 bytes: 5 bytes
                // of text give 16 bytes, and 16 bytes give 32.
                encrypted = ict.TransformFinalBlock(text, 0, text.Length);
            }
            finally
            {
                if (rm != null) rm.Clear();
            }
            
            return Convert.ToBase64String(encrypted, 0, encrypted.Length);
        }

        static string Decrypting(string toDecryptText)
        {
            byte[] decrypted;
            byte[] Key = ASCIIEncoding.UTF8.GetBytes(key);
            // Input that is not valid Base64 or not correctly padded blocks throws, and the
            // exception reaches the caller.
            byte[] text = Convert.FromBase64String(toDecryptText);

            RijndaelManaged rm = new RijndaelManaged();

            rm.Key = Key;
            rm.Mode = CipherMode.ECB;
            rm.Padding = PaddingMode.PKCS7;
            try
            {
                ICryptoTransform ict = rm.CreateDecryptor();

                decrypted = ict.TransformFinalBlock(text, 0, text.Length);
            }
            finally
            {
                if (rm != null) rm.Clear();
            }

            return ASCIIEncoding.UTF8.GetString(decrypted);
        }

        #endregion 암호화 / 복호화

        #region XML 처리
        /// <summary>
        /// XML 파일을 생성
        /// </summary>
        public static void CreateXML(string fileName, string rootName)
        {
            // Builds a document holding only the utf-8 declaration and an empty root element, then
            // saves it, replacing any existing file at fileName.
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.AppendChild(xmlDoc.CreateXmlDeclaration("1.0", "utf-8", "yes"));
            XmlNode root = xmlDoc.CreateElement(string.Empty, rootName, string.Empty);
            xmlDoc.AppendChild(root);
            xmlDoc.Save(fileName);
        }

        /// <summary>
        /// XmlDocument로 element 노드 생성
        /// </summary>
        /// <param name="xmlDoc">XmlDocument 객체</param>
        /// <param name="name">노드 명</param>
        /// <param name="innerXml">노드 내용</param>
        /// <param name="isEncrypt">내용 암호화 여부</param>
        public static XmlNode CreateXMLNode(XmlDocument xmlDoc, string name, string innerXml, bool isEncrypt = false)
        {
            // The element is created by xmlDoc but not attached; the caller must append it where
            // it belongs.
            XmlElement newNode = xmlDoc.CreateElement(string.Empty, name, string.Empty);
            // Assigning InnerXml parses the value as markup, so text with an unescaped < or &
            // throws instead of being stored.
            newNode.InnerXml = isEncrypt ? Encrypt(innerXml) : innerXml;
            return newNode;
        }

        /// <summary>
        /// XmlDocument로 attribute를 가진 element 생성
        /// </summary>
        /// <param name="xmlDoc">XmlDocument 객체</param>
        /// <param name="nodeName">속성을 추가할 노드명</param>
        /// <param name="attributeName">속성명</param>
        /// <param name="value">속성값</param>
        /// <param name="isEncrypt">내용 암호화 여부</param>
        public static XmlElement CreateXMLAttribute(XmlDocument xmlDoc, string nodeName, string attributeName, string value, bool isEncrypt = false)
        {
            XmlElement newElement = xmlDoc.CreateElement("");
            // Encrypt returns empty and already marked values unchanged, so the attribute may hold
            // plain text even when isEncrypt is set.
            if (isEncrypt)
                newElement.SetAttribute(attributeName, Encrypt(value));
            else
                newElement.SetAttribute(attributeName, value);
            return newElement;
        }

        /// <summary>
        /// XmlDocument에서 노드를 찾아 내용 반환
        /// </summary>
        /// <param name="xmlDoc">XmlDocument 객체</param>
        /// <param name="nodeName">찾을 노드 명</param>
        /// <param name="isDecrypt">내용 복호화 여부</param>
        public static string ParserXML(XmlDocument xmlDoc, string nodeName, bool isDecrypt = false)
        {
            string retVal = string.Empty;


            // The // XPath finds the first element with that name at any depth. If none exists,
            // SelectSingleNode returns null and InnerText throws. Trimming keeps surrounding
            // whitespace out of the Base64 text.
            retVal = xmlDoc.SelectSingleNode("//" + nodeName).InnerText.Trim();
            if (isDecrypt) retVal = Decrypt(retVal);
            
            return retVal;
        }
        #endregion XML 처리

        #region Common
        /// <summary>
        /// 지정된 경로의 폴더 유무 체크 후 없으면 폴더 생성
        /// </summary>
        /// <param name="path">체크할 경로명(파일 경로일 경우 파일은 제외)</param>
        public static void CheckDirectory(string path)
        {
            // Takes a file path: only its parent folder is checked and created, with any missing
            // ancestors. CheckFolder takes the folder path itself.
            string directoryName = System.IO.Path.GetDirectoryName(path);
            if (!System.IO.Directory.Exists(directoryName))
                System.IO.Directory.CreateDirectory(directoryName);
        }

        public static void CheckFolder(string path)
        {
            if (!System.IO.Directory.Exists(path))
                System.IO.Directory.CreateDirectory(path);
        }

        /// <summary>
        /// 호출 프로세스명 리턴
        /// </summary>
        public static string GetProcessName()
        {
            string retVal = Process.GetCurrentProcess().MainModule.ModuleName;
            if (string.IsNullOrEmpty(retVal))
                LogWrite(_AuthLogPath, "GetProcessName :: 호출 프로세스명 누락");
            return retVal;
        }

        /// <summary>
        /// 호출 프로세스 경로 리턴
        /// </summary>
        public static string GetProcessPath()
        {
            Process proc = Process.GetCurrentProcess();
            string[] pathArr = proc.MainModule.FileName.Split('\\');
            string moduleFile = proc.MainModule.FileName;
            // Rebuilds the backslash plus file name so Replace can cut them off, e.g.
            // C:\App\run.exe becomes C:\App.
            string moduleName = @"\" + pathArr[pathArr.Length - 1];
            string retVal = moduleFile.Replace(moduleName, "");
            if (string.IsNullOrEmpty(retVal))
                LogWrite(_AuthLogPath, "GetProcessPath :: 호출 프로세스 경로 누락");
            return retVal;
        }

        /// <summary>
        /// 레지스트리 Key값에 해당하는 Value 리턴
        /// </summary>
        /// <param name="key">명</param>
        /// <returns>Key에 매핑되는 Value</returns>
        public static string GetRegistryValue(string key)
        {
            string retVal = string.Empty;
            RegistryKey regKey = Registry.CurrentUser;

            try
            {
                regKey = regKey.OpenSubKey("SOFTWARE\\MelraliaBravovex\\DSM SDK");
                if (regKey != null && regKey.ValueCount > 0)
                {
                    // Here key is the parameter, not the cipher field. A missing subkey, a subkey
                    // with no values, or an absent value name all yield an empty string; GetValue
                    // returns null for an absent name, and the exception from ToString is
                    // swallowed.
                    retVal = regKey.GetValue(key).ToString();
                    regKey.Close();
                }
            }
            catch (System.Exception)
            { }
            finally
            {
                if (regKey != null) regKey.Close();
            }

            return retVal;
        }

        /// <summary>
        /// 로그 쓰기
        /// </summary>
        /// <param name="logPath">로그파일 경로</param>
        /// <param name="message">로그 내용</param>
        public static void LogWrite(string logPath, string message)
        {
            // Contains is case-sensitive, so \Log\ in the path still gets the _yyyy-MM-dd.log
            // suffix, while any lowercase log elsewhere skips it.
            if (!logPath.Contains("log")) logPath += string.Format("_{0}.log", DateTime.Today.ToString("yyyy-MM-dd"));
            try
            {
                StackTrace stackInfo = new StackTrace(true);
                int frameCount = stackInfo.FrameCount;
                StackFrame stackFrame = stackInfo.GetFrame(1);

                string directoryName = System.IO.Path.GetDirectoryName(logPath);
                if (!System.IO.Directory.Exists(directoryName))
                    System.IO.Directory.CreateDirectory(directoryName);
                Write(logPath, string.Format("{0}", message));
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
        }

        static void Write(string logPath, string message)
        {
            DateTime nowDateTime = DateTime.Now;
            // 0# pads each part to two digits, so month 3 and hour 7 print as 03 and 07 on a
            // 24-hour clock.
            string nowDateTimeString = string.Format("{0}-{1:0#}-{2:0#} {3:0#}:{4:0#}:{5:0#}",
            nowDateTime.Year,
            nowDateTime.Month,
            nowDateTime.Day,
            nowDateTime.Hour,
            nowDateTime.Minute,
            nowDateTime.Second);
            System.IO.TextWriter textWriter = null;
            try
            {
                textWriter = new System.IO.StreamWriter(logPath, true, Encoding.UTF8);
                textWriter.WriteLine(string.Format("[{0}] {1}", nowDateTimeString, message));
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                if (textWriter != null)
                {
                    textWriter.Close();
                }
            }
        }

        /// <summary>
        /// 5일 이전 로그파일 삭제
        /// </summary>
        public static void Delete5DaysOverLog(string DirectoryPath, string CommonFileName)
        {
            /* 파일명 : DirectoryPath + CommonFileName */
            string path = System.IO.Path.Combine(DirectoryPath, CommonFileName);

            int today = 0;
            // The cutoff is the date five days before now as a yyyyMMdd integer. That digit order
            // follows the calendar, so integer comparison orders dates correctly.
            today = int.Parse(DateTime.Now.AddDays(5* (-1)).ToString("yyyyMMdd"));
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(DirectoryPath);
            if (false == di.Exists)
                return;

            foreach (System.IO.FileInfo fileInfo in di.GetFiles("*.log"))
            {
                //일별 로그만 체크
                if (fileInfo.Name.IndexOf(CommonFileName) > -1)
                {
                    // Removes dashes, underscores and .log, so AUTH_yyyy-MM-dd.log reduces to
                    // AUTHyyyyMMdd, whose last eight characters are the date.
                    string FileDate = fileInfo.Name.Replace("-", "").Replace("_", "").Replace(".log", "");
                    // Shorter names cannot hold a date and are left alone. A non-numeric tail is
                    // skipped by the FormatException handler.
                    if (FileDate.Length - 8 >= 0)
                    {
                        //로그파일의 날짜가 5일 이전이면 삭제
                        string compareString = FileDate.Remove(0, FileDate.Length - 8);
                        int compareDate = 0;
                        try
                        {
                            compareDate = int.Parse(compareString);
                        }
                        catch (FormatException)
                        {
                            continue;
                        }

                        // The comparison is strict, so a file dated exactly five days ago is kept.
                        if (today > compareDate)
                        {
                            try
                            {
                                fileInfo.Delete();
                                LogWrite(_AuthLogPath, "로그 파일 삭제 :: " + fileInfo.Name);
                            }
                            catch (System.Exception ex)
                            {
                                LogWrite(_AuthLogPath, path + " 로그 파일을 삭제하는 중 에러가 발생하였습니다: " + ex.Message);
                            }
                        }
                    }
                }
            }
        }

        public static string ReadFile(string path)
        {
            string retVal = string.Empty;
            System.IO.FileStream fileStream = null;
            System.IO.StreamReader streamReader = null;
            // Any failure, such as a missing file or denied access, is swallowed and yields an
            // empty string, which looks the same as an empty file.
            try
            {
                using (fileStream = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    using (streamReader = new System.IO.StreamReader(fileStream, Encoding.UTF8))
                    {
                        retVal = streamReader.ReadToEnd();
                    }
                }
            }
            catch
            { }
            finally
            {
                if (streamReader != null) streamReader.Close();
                streamReader = null;
                if (fileStream != null) fileStream.Close();
                fileStream = null;
            }
            return retVal;
        }
        #endregion Common
        #endregion Methods
    }
}
