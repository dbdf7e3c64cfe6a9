/*
 * Computes a SHA-256 digest of a file's contents by streaming it from disk, and returns the digest
 * as text.
 */
using System;
using System.IO;
using System.Security.Cryptography;

namespace Melralia.PrintHelper.Common.Utility
{
    public class FileHelper
    {
        /// <summary>
        /// 파일에 대한 hash 체크
        /// </summary>
        public static String GetHashCode(String path)
        {
            String result = String.Empty;
            using (FileStream stream = File.OpenRead(path))
            {
                SHA256Managed sha = new SHA256Managed();
                byte[] hash = sha.ComputeHash(stream);
                // BitConverter gives uppercase pairs like "0A-1F"; removing the dashes leaves a
                // 64-character hex string.
                result = BitConverter.ToString(hash).Replace("-", String.Empty);
            }
            return result;
        }
    }
}
