using System;
using System.IO;
using Ionic.Zip;

namespace Melralia.Framework.Compress
{
    /// <summary>
    /// 압축 파일 도구 (DotNetZip 사용)
    /// </summary>
    public static class FileZip
    {
        /// <summary>
        /// 암호가 걸린 zip 파일을 targetDir에 풀고, 성공 여부를 돌려준다.
        /// </summary>
        public static bool ZipToFiles(string zipPath, string targetDir, string password)
        {
            try
            {
                Directory.CreateDirectory(targetDir);
                using (ZipFile zip = ZipFile.Read(zipPath))
                {
                    zip.Password = password;
                    zip.ExtractAll(targetDir, ExtractExistingFileAction.OverwriteSilently);
                }
                return true;
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.WriteLine("ZipToFiles :: " + ex.Message);
                return false;
            }
        }
    }
}
