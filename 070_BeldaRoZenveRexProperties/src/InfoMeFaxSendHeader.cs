using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security;
using Microsoft.Win32;
using Melralia.Digital.Diagnostics;
using BeldaRo.ZenveRex.Properties;

namespace BeldaRo.ZenveRex
{
    /// <summary>
    /// 팩스 발신 머리글(회사, 담당자, 핸드폰, 팩스 번호와 클라우드 인증 값)을 임시 폴더의 ini 파일에 쓰고,
    /// 설치된 인포미(WellaDex)가 그것을 읽도록 실행해 둔다.
    /// 결과 0: 인포미 사용, 7: 인포미 미설치(미리보기로 보냄), 1~5: 예외, 200~212: 입력과 ini 파일, 400~410: 설치와 실행.
    /// </summary>
    public class InfoMeFaxSendHeader
    {
        public const int Success = 0;
        public const int NotInstalled = 7;

        // 발신 머리글 필드의 최대 길이(글자 수).
        public const int MaxNameLength = 50;
        public const int MaxPhoneLength = 20;

        public int SendZenveRex(bool readyMode, int productCode, string companyName, string personName, string mobilePhone, string faxNumber,
            string token, string deviceToken, string cno, string userID, string hashKey)
        {
            try
            {
                int result = Validate(productCode, companyName, personName, mobilePhone, faxNumber);
                if (result == Success)
                    result = WriteIniFile(readyMode, productCode, companyName, personName, mobilePhone, faxNumber, token, deviceToken, cno, userID, hashKey);
                if (result == Success)
                    result = StartWellaDex();
                return result;
            }
            catch (ArgumentNullException) { return 4; }
            catch (NullReferenceException) { return 1; }
            catch (ApplicationException) { return 5; }
            catch (Exception) { return 3; }
        }

        private static int Validate(int productCode, string companyName, string personName, string mobilePhone, string faxNumber)
        {
            if (productCode < 1) return 200;
            if (string.IsNullOrEmpty(companyName)) return 201;
            if (companyName.Length > MaxNameLength) return 202;
            if (string.IsNullOrEmpty(personName)) return 203;
            if (personName.Length > MaxNameLength) return 204;
            if (string.IsNullOrEmpty(mobilePhone)) return 205;
            if (mobilePhone.Length > MaxPhoneLength) return 206;
            if (string.IsNullOrEmpty(faxNumber)) return 207;
            if (faxNumber.Length > MaxPhoneLength) return 208;
            return Success;
        }

        /// <summary>
        /// 임시 폴더의 ini 파일 경로.
        /// </summary>
        public static string IniFilePath
        {
            get { return Path.Combine(Path.GetTempPath(), Resource.FaxSendHeaderINIFilename); }
        }

        private static int WriteIniFile(bool readyMode, int productCode, string companyName, string personName, string mobilePhone, string faxNumber,
            string token, string deviceToken, string cno, string userID, string hashKey)
        {
            string folder;
            try { folder = Path.GetTempPath(); }
            catch (SecurityException) { return 209; }
            if (string.IsNullOrEmpty(folder)) return 211;
            try
            {
                string section = Resource.SectionFaxSendInformation;
                using (IniFile ini = IniFile.New(folder, Resource.FaxSendHeaderINIFilename, true))
                {
                    ini[section, "READY"] = readyMode ? "1" : "0";
                    ini[section, "PRODUCT"] = productCode.ToString();
                    ini[section, "COMPANY"] = companyName;
                    ini[section, "PERSON"] = personName;
                    ini[section, "MOBILE"] = mobilePhone;
                    ini[section, "FAX"] = faxNumber;
                    ini[section, "TOKEN"] = token;
                    ini[section, "DEVICETOKEN"] = deviceToken;
                    ini[section, "CNO"] = cno;
                    ini[section, "USERID"] = userID;
                    ini[section, "HASHKEY"] = hashKey;
                }
            }
            catch (ArgumentException) { return 210; }
            catch (IOException) { return 212; }
            catch (UnauthorizedAccessException) { return 212; }
            return Success;
        }

        /// <summary>
        /// HKLM의 설치 키에서 인포미 폴더를 찾아, 돌고 있지 않으면 실행한다. 키가 없으면 미설치(7)다.
        /// </summary>
        private static int StartWellaDex()
        {
            string folder;
            try
            {
                string keyName = Environment.Is64BitOperatingSystem ? Resource.RegistryKeyBeldaRo64 : Resource.RegistryKeyBeldaRo32;
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(keyName))
                {
                    if (key == null) return NotInstalled;
                    folder = key.GetValue(Resource.RegistryKeyLocation) as string;
                }
            }
            catch (ObjectDisposedException) { return 401; }
            catch (SecurityException) { return 402; }
            catch (UnauthorizedAccessException) { return 402; }
            if (folder == null) return 400;
            string processName = Resource.WellaDexProcessName;
            if (string.IsNullOrEmpty(processName)) return 404;
            try
            {
                if (folder.Length == 0 || !Directory.Exists(folder)) return 407;
                string exe = Path.Combine(folder, processName + ".exe");
                if (!File.Exists(exe)) return 408;
                if (Process.GetProcessesByName(processName).Length == 0)
                    Process.Start(new ProcessStartInfo(exe, "\"" + IniFilePath + "\"") { WorkingDirectory = folder, UseShellExecute = false });
            }
            catch (PathTooLongException) { return 406; }
            catch (Win32Exception) { return 403; }
            catch (InvalidOperationException) { return 409; }
            return Success;
        }
    }
}
