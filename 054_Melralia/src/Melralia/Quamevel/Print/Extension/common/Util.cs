/*
 * Static helpers for the print extension: reading JSON values with fallbacks, trimming URLs to
 * scheme and host, re-decoding strings, killing processes by name, random passwords, cleaning file
 * names, merging PDFs through an external tool, and showing message boxes on top of other windows.
 * MergePdf and MergePdfex follow the same order: kill any running copy of the tool, start it, poll
 * until it exits, then check for RESULT_PDF.pdf in the working directory and move it to its
 * destination. Both write that same fixed intermediate name, so two merges sharing a working
 * directory overwrite each other's result.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
namespace Melralia.Quamevel.Print.Extension.common
{
    static class Util
    {
        /// <summary>The local server that a loopback address in a job's URL stands for.</summary>
        internal static string LocalHost
        {
            get { return Melralia.PrintHelper.Common.Data.GlobalData.PRINT_EXTENSION_LOCAL_HOST; }
        }

        public static class Encode
        {
            public static string UTF8(string org)
            {
                // Gets the string's bytes in the system default code page and decodes them as
                // UTF-8; byte runs that are not valid UTF-8 become the U+FFFD replacement
                // character.
                return Encoding.UTF8.GetString(Encoding.Default.GetBytes(org));
            }
        }

        public static class Web
        {
            public static string GetHostURL(string url)
            {
                try
                {
                    Uri myUri = new Uri(url);
                    return myUri.Scheme + "://" + myUri.Host;
                }
                catch (UriFormatException)
                { }
                // A relative or malformed string gives an empty string; a null url throws
                // ArgumentNullException, which the catch does not cover.
                return "";
            }
        }

        public static bool GetJObjectBoolean(JObject obj, string key, bool defaultValue)
        {
            bool ret = defaultValue;

            try
            {
                JToken outval;
                // A null object or a missing key leaves defaultValue in place.
                if (obj != null && obj.TryGetValue(key, out outval))
                {
                    // If the explicit cast rejects the token, it throws and the catch keeps
                    // defaultValue.
                    ret = (bool)outval;
                }
            }
            catch
            {
                ;
            }

            return ret;
        }

        // 큰따옴표 제거, 키값으로 오브젝트 획득
        public static string GetJObjectString(JObject paramObj, string key, string defaultValue)
        {
            string ret = defaultValue;

            try
            {
                JToken outval;
                if (paramObj != null && paramObj.TryGetValue(key, out outval))
                {
                    // A string token gives its text without quotes; a JSON null gives an empty
                    // string rather than defaultValue; an object or array gives its JSON text.
                    ret = outval.ToString();
                }
            }
            catch (Exception)
            {
                ;
            }

            return ret;
        }
        #region System
        public static void ProcessKill(string _Process)
        {
            // GetProcessesByName returns an empty array rather than null when nothing matches;
            // every process with the name is killed, not only ones started here.
            Process[] p = Process.GetProcessesByName(_Process);
            if (p != null)
            {
                foreach (var item in p)
                {
                    item.Kill();
                }
            }
        }
        public static class Security
        {
            public static string GetRandomPassword(int _totLen)
            {
                const string input = "abcdefghijklmnopqrstuvwxyz0123456789";
                using (var rng = new System.Security.Cryptography.RNGCryptoServiceProvider())
                {
                    var buffer = new byte[4];
                    var chars = Enumerable.Range(0, _totLen)
                        .Select(x =>
                        {
                            rng.GetBytes(buffer);
                            // Each character takes four fresh random bytes read as a uint, taken
                            // modulo 36: a value of 100 gives index 28, the character '2'. A
                            // length of 0 gives an empty string, and a negative length throws from
                            // Enumerable.Range.
                            return input[(int)(BitConverter.ToUInt32(buffer, 0) % (uint)input.Length)];
                        });
                    // ToArray runs the lazy query inside the using block, while the generator is
                    // still open.
                    return new string(chars.ToArray());
                }
            }
            private static string HMACSha256(string hashKey, string msg)
            {
                // Key and message are encoded as ASCII, so non-ASCII characters become '?'; the
                // 32-byte digest comes back as 44 Base64 characters.
                System.Security.Cryptography.HMACSHA256 hMACSHA256 = new System.Security.Cryptography.HMACSHA256(System.Text.Encoding.ASCII.GetBytes(hashKey));
                byte[] messageBytes = System.Text.Encoding.ASCII.GetBytes(msg);
                return Convert.ToBase64String(hMACSHA256.ComputeHash(messageBytes));
            }
        }
        /// <summary>
        /// PC에서 사용이 불가능/민감한 문자를 안전한 문자로 치환한다.
        /// </summary> 
        public static string GetSafePath(string path, char replaceChar = '_')
        {
            //치환할 문자목록
            char[] badChars = new char[] { '\\', '/', ':', '*', '?', '\"', '<', '>', '|', '\t', '\n', '\r' };
            string result = path;
            foreach (char badchar in badChars)
            {
                // Each listed character is replaced, so "a/b:c" becomes "a_b_c"; a null path
                // throws NullReferenceException.
                result = result.Replace(badchar, replaceChar);
            }
            return result;
        }

        /// <summary>
        /// 병합
        /// </summary>
        public static bool MergePdf(string workingDir, List<string> fileNameList, string outputFileName)
        {
            //파일명을 PC에서 사용 불가능 한 문자로 치환
            outputFileName = GetSafePath(outputFileName);

            // An empty or null list returns false before any dialog is shown.
            if (fileNameList == null || fileNameList.Count == 0)
            {
                return false;
            }
            string sPath = string.Empty;
            // A hidden topmost owner form makes the folder dialog appear above other windows; the
            // SetWindowPos flags keep its size and position. Cancelling throws rather than
            // returning false, so callers can tell a cancel apart from a failed merge.
            using (var form = new Form { TopMost = true, TopLevel = true })
            {
                var dlg = new FolderBrowserDialog();
                Win32ApiHelper.SetWindowPos(form.Handle, Win32ApiHelper.HWND_TOPMOST, 0, 0, 0, 0, 0x0001u | 0x0002u);  // SWP_NOSIZE | SWP_NOMOVE
                if (dlg.ShowDialog(form) != DialogResult.OK)
                {
                    throw new System.Exception("작업을 취소하였습니다.");
                }
                sPath = dlg.SelectedPath;
            }
            string targetFile = "RESULT_PDF.pdf";
            // The old result is deleted so that the existence check after the run reflects only
            // this run.
            if (File.Exists(Path.Combine(workingDir, targetFile)))
            {
                File.Delete(Path.Combine(workingDir, targetFile));
            }

            string imgFiles = string.Empty;
            foreach (string outfileName in fileNameList)
            {
                // Every path is quoted and followed by a space: "a.pdf" and "b c.pdf" give "a.pdf"
                // "b c.pdf" with each name in quotes.
                imgFiles += "\"" + outfileName + "\" ";
            }
            string exe = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory), @"Zalvinor\Quamevel\QuamevelPrint\com\iPdf\DzPdf.exe");  // exe 파일 이동(program)
            // The tool is copied into the working directory only once; if neither copy exists,
            // Start throws Win32Exception.
            if (File.Exists(exe) && !File.Exists(Path.Combine(workingDir, "DzPdf.exe")))
                File.Copy(exe, Path.Combine(workingDir, "DzPdf.exe"), true);

            //프로세스 확인 후 kill 초기화
            ProcessKill("DzPdf");

            Process p = new Process();
            ProcessStartInfo starinfo = new ProcessStartInfo("cmd");
            starinfo.UseShellExecute = false;
            starinfo.CreateNoWindow = true;
            starinfo.WorkingDirectory = workingDir;
            // FileName replaces the "cmd" given to the constructor, so the tool runs directly; the
            // output name is resolved against the working directory.
            starinfo.FileName = Path.Combine(workingDir, "DzPdf.exe");
            starinfo.Arguments = imgFiles + "output " + targetFile;
            p.StartInfo = starinfo;
            p.EnableRaisingEvents = false;
            p.Start();
            // 600 polls of 500 ms allow up to 300 seconds; on timeout the exception is thrown
            // while the tool may still be running.
            int tCnt = 600;
            while (!p.HasExited && tCnt > 0)
            {
                System.Threading.Thread.Sleep(500);
                tCnt--;
            }
            if (tCnt <= 0)
            {
                throw new System.Exception("PDF 병합을 실패하였습니다.");
            }
            // The tool's exit code is not read; success is judged only by whether the output file
            // exists.
            if (!File.Exists(Path.Combine(workingDir, targetFile)))
            {
                return false;
            }
            // With an empty outputFileName, the merged file stays in workingDir as RESULT_PDF.pdf
            // and true is still returned; an existing file of the same name in the chosen folder
            // is replaced.
            if (!String.IsNullOrEmpty(outputFileName))
            {
                if (File.Exists(Path.Combine(sPath, outputFileName))) File.Delete(Path.Combine(sPath, outputFileName));
                File.Move(Path.Combine(workingDir, targetFile), Path.Combine(sPath, outputFileName));
            }
            return true;
        }
        /// <summary>
        /// Works like MergePdf but shows no folder dialog and does not clean the output name; pdftk
        /// runs in place from its install folder and writes to a quoted full path.
        /// </summary>
        public static bool MergePdfex(string workingDir, List<string> fileNameList, string outputFileName)
        {

            if (fileNameList == null || fileNameList.Count == 0)
            {
                return false;
            }
            string targetFile = "RESULT_PDF.pdf";
            if (File.Exists(Path.Combine(workingDir, targetFile)))
            {
                File.Delete(Path.Combine(workingDir, targetFile));
            }

            string imgFiles = String.Empty;
            foreach (string outfileName in fileNameList)
            {
                imgFiles += "\"" + outfileName + "\" ";
            }
            string exe = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory), @"Zalvinor\Quamevel\QuamevelPrint\com\iPdf\pdftk.exe");

            //프로세스 확인 후 kill 초기화
            ProcessKill("pdftk");

            Process p = new Process();
            ProcessStartInfo starinfo = new ProcessStartInfo("cmd");
            starinfo.UseShellExecute = false;
            starinfo.CreateNoWindow = true;
            starinfo.WorkingDirectory = Path.Combine(Path.GetPathRoot(Environment.SystemDirectory), @"Zalvinor\Quamevel\QuamevelPrint\com\iPdf");
            starinfo.FileName = exe;
            starinfo.Arguments = imgFiles + "output \"" + Path.Combine(workingDir, targetFile) + "\"";
            p.StartInfo = starinfo;
            p.EnableRaisingEvents = false;
            p.Start();
            int tCnt = 600;
            while (!p.HasExited && tCnt > 0)
            {
                System.Threading.Thread.Sleep(500);
                tCnt--;
            }
            if (tCnt <= 0)
            {
                throw new System.Exception("PDF 병합을 실패하였습니다.");
            }
            if (!File.Exists(Path.Combine(workingDir, targetFile)))
            {
                return false;
            }

            if (!String.IsNullOrEmpty(outputFileName))
            {
                // outputFileName is used as the full destination path; a relative path resolves
                // against the process's current directory.
                if (File.Exists(outputFileName)) File.Delete(outputFileName);
                File.Move(Path.Combine(workingDir, targetFile), outputFileName);
            }
            return true;
        }
        //메시지최상단에 표시
        public static DialogResult ShowDialogTopMost(string content, string title = "알 림", MessageBoxButtons buttons = MessageBoxButtons.OK, MessageBoxIcon icon = MessageBoxIcon.None)
        {
            // The invisible, minimized, zero-size owner form keeps the box above other windows and
            // is disposed once the box closes; the button that was pressed is returned.
            using (var parent = new Form { TopMost = true, TopLevel = true, WindowState = FormWindowState.Minimized, Size = new Size(0, 0), ControlBox = false, Visible = false })
            {
                return MessageBox.Show(parent, content, title, buttons, icon);
            }
        }
        #endregion
    }
}
