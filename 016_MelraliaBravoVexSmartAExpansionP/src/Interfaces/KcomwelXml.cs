/*
 * Prepares and launches a hidden browser that submits XML files kept under the user's Documents
 * klwc\xml folder. ExecuteUrl checks that every named file exists and, when IsAppVirtual is true,
 * copies them to the matching folder on the Remote Desktop client. It then derives a time-based
 * key, encrypts a fixed identifier with it into an auth value, and formats the URL from UrlFormat
 * with that value, a timestamp and an insert type. The one-argument overload picks the insert type
 * from the file names, and the parameterless one submits two fixed files. Each step reports
 * through WriteTrace to a daily log file, and a separate helper matches fax numbers against a
 * fixed list.
 */
namespace Melralia.BravoVex.SmartA.ExpansionPack.Interfaces
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using System.IO;
    using System.Web;
    using System.Diagnostics;

    using Melralia.BravoVex.SmartA.ExpansionPack.Security;
    using Melralia.BravoVex.SmartA.ExpansionPack.IO;
    using Melralia.BravoVex.SmartA.ExpansionPack.Net.MSTC;

    using Melralia.BravoVex.AppVirtualzation;

    /// <summary>
    ///     전자매체 제출 XML 생성
    ///     XML 생성 후 HiddenBrowser 실행시 해당 파일과 함께 인자값으로 로그인 정보도 함께 전달
    /// </summary>
    public class KcomwelXml : IDisposable
    {
        public KcomwelXml() { }

        /// <summary>
        /// HiddenBrowser 유알엘 포맷
        /// </summary>
        private string UrlFormat
        {
            get
            {
                // The placeholders are filled in order with the timestamped org type, the
                // URL-encoded auth key and the insert type.
                return "http://totalxml.kcomwel.or.kr/w/wz/faxXmlDataMain.do?orgType={0}&authKey={1}&insertType={2}&ver=1";
            }
        }

        /// <summary>
        /// 근로복지공단에서 사용하는 팩스 번호인지 확인하는 곳
        /// </summary>
        /// <param name="faxNumber"></param>
        /// <returns></returns>
        public bool IsKcomwelFaxNumber(string faxNumber)
        {
            // The entries hold digits only, matching the hyphen-free form the input is reduced to
            // below.
            string[] faxNumbers = new string[] { 
                "05022233201", 
                "05023453200", 
                "05026013101", 
                "05023434101", 
                "05024601201", 
                "05022074100", 
                "05022164100",
                "05028441200",
                "05022104100",
                "05028284100", 
                "05023014100",
                "05027101201",
                "05023304100",
                "05023011105",
                "05023711200",
                "05026611201",
                "05028011201",
                "05025504100",
                "05023184100",
                "05022681200",
                "05022263100",
                "05023804100",
                "05027604100",
                "05023204100",
                "05026011200",
                "05026081201",
                "05026094100",
                "05026074100",
                "05022884100",
                "05024794100",
                "05026081203",
                "05026804102",
                "05020773101",
                "05025404100",
                "05022313100",
                "05026504100",
                "05024634101",
                "05024814101",
                "05027194100",
                "05026691200",
                "05028104100",
                "05026084100",
                "05027021201",
                "05026004100",
                "05028394100",
                "05026804105",
                "05022404100",
                "05026801202",
                "05026804109",
                "05027104100",
                "05023011203",
                "05028201200",
                "05022294100",
                "05028404100",
                "05026294100",
                "05028494100",
                "05023201200"};

            // Only hyphens are removed before an exact match, so a number with spaces or other
            // separators does not match; a null faxNumber throws NullReferenceException here.
            string trimNumber = faxNumber.Replace("-", "");

            foreach (string strFax in faxNumbers)
            {
                if (strFax == trimNumber)
                    return true;
            }

            return false;
        }

        public void WriteTrace(string message)
        {
            // Any failure, such as an unwritable log file, is swallowed, so logging cannot
            // interrupt the caller.
            try
            {
                // One log file per day, named by the current date under Log\Kcomwel_Log in the
                // application base directory; each call appends a line shaped as [timestamp]
                // [caller] message.
                string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.Format(@"Log\Kcomwel_Log\{0}.txt", DateTime.Now.ToString("yyyy-MM-dd")));
                string directoryName = Path.GetDirectoryName(fileName);
                // Frame 1 is the method that called WriteTrace, so the log shows the caller's name
                // rather than WriteTrace.
                StackFrame stackFrame = new StackFrame(1, true);
                string methodName = stackFrame.GetMethod().Name;

                if (!Directory.Exists(directoryName))
                    Directory.CreateDirectory(directoryName);

                message = string.Format("[{0}] [{1}] {2}\r\n", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), methodName, message);
                File.AppendAllText(fileName, message);
            }
            catch { } // NOP
        }

        private bool IsAppVirtual
        {
            get
            {
                // True only when the global object Platform exists and its string form is exactly
                // "2"; this switches ExecuteUrl to its Remote Desktop client branches.
                bool ret = false;              

                if (Melralia.Fuzzy.Framework.FuzzyFramework.GlobalObjects.Exists("Platform"))
                {
                    if (Melralia.Fuzzy.Framework.FuzzyFramework.GlobalObjects["Platform"].ToString() == "2")
                        ret = true;
                }
                else
                {
                    ret = false;
                }

                return ret;
            }
        }

        /// <summary>
        /// URL 실행 로직(등록유형 필요이유 없음)
        /// </summary>
        /// <param name="fileNameWithoutPaths"></param>
        /// <returns></returns>
        public bool ExecuteUrl(string[] fileNameWithoutPaths)
        {
            // A null or empty list returns false before anything is logged or launched.
            if (fileNameWithoutPaths == null)
                return false;

            if (fileNameWithoutPaths.Length < 1)
                return false;

            // 8600 is used when no name matches; otherwise the first file whose lower-cased name
            // contains a marker decides, and the loop stops. For example, {"a_dsSangsil.xml",
            // "b_dsGoyong.xml"} yields 8201 from the first file, and the second is never checked.
            // A null entry throws NullReferenceException at ToLower.
            string insertType = "8600";

            foreach (string fileNameWithoutPath in fileNameWithoutPaths)
            {
                if (fileNameWithoutPath.ToLower().LastIndexOf("dsgoyong") > -1 || fileNameWithoutPath.ToLower().LastIndexOf("dsfamily") > -1)
                {
                    insertType = "8200";
                    break;
                }
                else if (fileNameWithoutPath.ToLower().LastIndexOf("dssangsil") > -1)
                {
                    insertType = "8201";
                    break;
                }
                else if (fileNameWithoutPath.ToLower().LastIndexOf("dsilyong") > -1)
                {
                    insertType = "8205";
                    break;
                }
                else if (fileNameWithoutPath.ToLower().LastIndexOf("dsbosumst") > -1 || fileNameWithoutPath.ToLower().LastIndexOf("dsbosudtl") > -1)
                {
                    insertType = "8600";
                    break;
                }
            }
            return ExecuteUrl(fileNameWithoutPaths, insertType);
        }

        /// <summary>
        /// URL 실행 로직
        /// </summary>
        /// <param name="fileNameWithoutPaths"></param>
        /// <returns></returns>
        public bool ExecuteUrl(string[] fileNameWithoutPaths, string insertType)
        {
#region XML 경로 경우 경로가 없으면 실행 되지 않도록 하는 경우 -> MSTC 경우
                        
            string xmlPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "klwc", "xml");
            WriteTrace(string.Format("[기록] XML 위치 경로 → {0}", xmlPath));
            
            // A missing folder is created, with any failure only logged, and the call still
            // returns false because no file can be found in a folder that did not exist.
            if (!Directory.Exists(xmlPath))
            {
                WriteTrace(string.Format("[기록] XML 위치 경로가 없음으로 신규 생성 합니다. → {0}", xmlPath));
                try
                {
                    Directory.CreateDirectory(xmlPath);
                }
                catch (Exception ex)
                {
                    WriteTrace(string.Format("[오류] {0}", ex.ToString()));
                }
                

                return false;
            }

#endregion
#region FilePath
            // Stops at the first missing file and returns false, so nothing is copied or launched
            // unless every file exists.
            string[] filePaths = new string[fileNameWithoutPaths.Length];

            for (int i = 0; i < fileNameWithoutPaths.Length; i++)
            {
                filePaths[i] = Path.Combine(xmlPath, fileNameWithoutPaths[i]);

                WriteTrace(string.Format("[기록] 파일 경로 → {0}", filePaths[i]));

                if (!File.Exists(filePaths[i]))
                {
                    WriteTrace(string.Format("[기록] {0} 파일이 없습니다.", filePaths[i]));
                    return false;
                }
            }
#endregion
#region MSTC

            string iniFilePath = @"H:\windows\printerinfo.ini";

            if (IsAppVirtual)
            {
                // Without the INI file or a SystemDrive value the call returns false before any
                // copy.
                if (!File.Exists(iniFilePath))
                {
                    WriteTrace(string.Format("[기록] INI 파일이 없습니다. → {0}", iniFilePath));
                    return false;
                }

                string clientDrive = INIFileManager.Read(iniFilePath, "Common", "SystemDrive");

                WriteTrace(string.Format("[기록] 로컬 시스템 드라이브 → {0}", clientDrive));
                if (string.IsNullOrEmpty(clientDrive))
                    return false;

                string clientUserName = MSTCManager.GetClientUserName();

                WriteTrace(string.Format("[기록] 사용자 이름 → {0}", clientUserName));
                // Only the first character of the drive value is used, so C: gives
                // \\tsclient\C\Users\<user>\Documents\klwc\xml.
                string clientUserFolder = string.Format(@"\\tsclient\{0}\Users\{1}\Documents\klwc\xml", clientDrive.Substring(0, 1), clientUserName);

                WriteTrace(string.Format("[기록] 로컬 사용자 폴더  → {0}", clientUserFolder));

                if (!Directory.Exists(clientUserFolder))
                    Directory.CreateDirectory(clientUserFolder);

                for (int i = 0; i < filePaths.Length; i++)
                {
                    string fullFileNameToClientSide = Path.Combine(clientUserFolder, Path.GetFileName(filePaths[i]));

                    WriteTrace(string.Format("[기록] 로컬 Full 이름 → {0}", fullFileNameToClientSide));

                    // Each file overwrites any copy of the same name on the client, and the call
                    // returns false if the copy cannot be seen afterwards; files copied before
                    // that failure stay in place.
                    File.Copy(filePaths[i], fullFileNameToClientSide, true);

                    if (!File.Exists(fullFileNameToClientSide))
                        return false;
                }
            }
#endregion
#region "암호화"

            // Read once, so the time part of the key and the orgType timestamp in the URL come
            // from the same instant.
            DateTime now = System.DateTime.Now;

            // The ten-character prefix plus the six HHmmss digits fills the 16-byte key exactly;
            // 14:05:09 appends 140509. The key therefore changes every second.
            string btnValue = "KEYPREFIX0" + now.ToString("HHmmss");
            string idValue = "<AUTH_ID>";

            // Both 16-byte blocks start with a fixed fill byte. CopyTo overwrites their front, so
            // any unused tail keeps the fill, and a string longer than 16 bytes would make CopyTo
            // throw.
            byte[] keyBytes = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };
            byte[] plainText = new byte[] { 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20, 0x20 };

            Encoding.Default.GetBytes(btnValue).CopyTo(keyBytes, 0);
            Encoding.Default.GetBytes(idValue).CopyTo(plainText, 0);

            // The engine is built for a 128-bit key, which the 16-byte array supplies, and gets
            // its key and round keys before the single Encrypt call.
            ARIAEngine ariaEngine = new ARIAEngine(128);

            ariaEngine.SetKey(keyBytes);
            ariaEngine.SetupRoundKeys();

            // The encrypted block is Base64-encoded and then URL-encoded, so characters such as +,
            // / and = survive as a query value.
            string authKey = System.Web.HttpUtility.UrlEncode(Convert.ToBase64String(ariaEngine.Encrypt(plainText, 0)));
            string url = string.Format(UrlFormat, "1" + now.ToString("yyyyMMddHHmmss") ,
                                                  authKey,
                                                  insertType);

            // The log shows the auth key as ****; if the key is empty, the URL is logged
            // unchanged.
            WriteTrace(string.Format("[기록] URL → {0}", string.IsNullOrEmpty(authKey) ? url : url.Replace(authKey, "****")));
#endregion
#region HiddenBrowser 실행
            if (IsAppVirtual)
            {
                // clientDrive is read again because the earlier value was declared inside the
                // first IsAppVirtual block; the INI file was already checked there.
                string clientDrive = INIFileManager.Read(iniFilePath, "Common", "SystemDrive");
                string debugPath = string.Format(@"\\tsclient\{0}\MelraliaBravovex\DUZONiPLUS\HiddenBrowser.exe", clientDrive.Substring(0, 1));

                if (!Directory.Exists(Path.GetDirectoryName(debugPath)))
                    Directory.CreateDirectory(Path.GetDirectoryName(debugPath));

                // HiddenBrowser.exe is copied from the application folder to the client drive only
                // when it is missing. A copy failure is only logged, and the launch below is then
                // skipped because the file still does not exist.
                if (!File.Exists(debugPath))
                {
                    try
                    {
                        string srcPath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HiddenBrowser.exe");
                        
                        WriteTrace(string.Format("[기록]  HiddenBrowser.exe 경로 → {0}", srcPath));

                        File.Copy(srcPath, debugPath, true);
                    }
                    catch (Exception ex)
                    {
                        WriteTrace(string.Format("[오류]  Exception → {0}", ex.ToString()));
                    }
                }

                string clientUserName = MSTCManager.GetClientUserName();
                string clientUserFolder = string.Format(@"\\tsclient\{0}\Users\{1}\Documents\klwc\xml", clientDrive.Substring(0, 1), clientUserName);

                if (File.Exists(debugPath))
                {
                    WriteTrace("[실행 전]");
                    // The client-side path goes through GetServerPath before ExecuteFile receives
                    // it together with the URL and its folder.
                    debugPath = Melralia.BravoVex.AppVirtualzation.IO.FileSystem.GetServerPath(debugPath);
                    API.ExecuteFile(debugPath, url, Path.GetDirectoryName(debugPath));
                    WriteTrace("[실행 후]");
                }
            }
            else
            {
                // Locally the browser starts from the application folder with no window and the
                // URL as its only argument; if the executable is missing, nothing is launched.
                string executePath = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HiddenBrowser.exe");

                if (File.Exists(executePath))
                {
                    ProcessStartInfo processInfo = new ProcessStartInfo();
                    processInfo.FileName = executePath;
                    processInfo.Arguments = url;
                    processInfo.CreateNoWindow = true;
                    processInfo.WindowStyle = ProcessWindowStyle.Hidden;

                    Process.Start(processInfo);
                }
            }
#endregion       

            // True means every file was found, and copied in the virtual branch; it does not
            // confirm that the browser started.
            return true;
        }

        public bool ExecuteUrl()
        {
            // The first name contains dsbosudtl, so the one-argument overload picks insert type
            // 8600.
            return ExecuteUrl(new string[2] { "WZFaxXmlData_dsBosuDtl.xml", 
                                              "WZFaxXmlData_dsBosuMst.xml"});
        }

        /// <summary>
        /// No state is held between calls, so Dispose has no work; it lets callers use the class in
        /// a using block.
        /// </summary>
        public void Dispose() { } // NOP
    }
}
