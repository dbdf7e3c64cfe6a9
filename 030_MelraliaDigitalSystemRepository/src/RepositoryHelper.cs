/*
 * Loads and saves the repository XmlDocument, retrying file-access failures and keeping backups.
 * Load retries I/O and access errors every 500 ms. On any other failure it can restore from the
 * .bak file beside the repository file, or else from the newest timestamped copy in a temp folder.
 * Save refreshes those backups before writing, with the same retry loop. Both methods log their
 * retries and rethrow the last failure. Backup paths come from RepositoryProperty.FilePath in the
 * static constructor, and the time of the last timestamped copy is static state shared by all
 * calls.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml;

namespace Melralia.Digital.SystemRepository
{
    internal static class RepositoryHelper
    {
        static RepositoryHelper()
        {
            string strFilePath = RepositoryProperty.FilePath;
            // For a FilePath ending in Repository\Repository.dzr, this gives
            // Repository\Repository.bak in the same folder.
            BACKUP_FILE_PATH = Path.Combine(Path.GetDirectoryName(strFilePath), Path.GetFileNameWithoutExtension(strFilePath) + ".bak");
            BACKUP_FOLDER_PATH_2 = Path.Combine(System.IO.Path.GetTempPath(), "8C23EC3D-4B20-4438-BC10-F2CAF9D94644");
        }

        #region 로드

        /// <summary>
        /// Single backup, overwritten on every backed-up save and tried first when Load recovers.
        /// </summary>
        private static readonly string BACKUP_FILE_PATH;
        /// <summary>
        /// Folder under the user temp path that holds the timestamped backup copies.
        /// </summary>
        private static readonly string BACKUP_FOLDER_PATH_2;

        /// <summary>
        /// Copies the backup over the target and loads the target, so on success the document and
        /// the file on disk both hold the backup. On any failure it deletes the source backup,
        /// ignoring errors, so that backup is not tried again, and returns false.
        /// </summary>
        private static bool 복구(XmlDocument document, string strSourceFilePath, string strTargetFilePath, out DateTime? lastWriteTime)
        {
            lastWriteTime = null;

            try
            {
                File.Copy(strSourceFilePath, strTargetFilePath, true);
                document.Load(strTargetFilePath);
                lastWriteTime = File.GetLastWriteTime(strTargetFilePath);
            }
            catch
            {
                try
                {
                    File.Delete(strSourceFilePath);
                }
                catch
                { }
                return false;
            }
            return true;
        }

        /// <summary>
        /// The reversed comparison sorts in descending order. Backup names differ only in their
        /// timestamp digits, so the newest copy comes first.
        /// </summary>
        private static int Compare(string x, string y)
        {
            return y.CompareTo(x);
        }

        private static void _Load(XmlDocument document, string strFilePath, bool b복구, out DateTime? lastWriteTime)
        {
            StringBuilder log = new StringBuilder();
            lastWriteTime = null;
            Exception exception = null;
            // Set only for failures other than I/O or access errors. It does not trigger another
            // attempt; it decides whether recovery from backup is tried.
            bool retry = false;
            try
            {
                int retryCount = 0;
                // Each I/O or access failure waits 500 ms and counts up. Attempt k that fails sets
                // the counter to k, so the loop exits after attempt 11, having waited about 5.5
                // seconds in total.
                do
                {
                    try
                    {
                        document.Load(strFilePath);
                        lastWriteTime = File.GetLastWriteTime(strFilePath);
                        exception = null;
                        break;
                    }
                    catch (IOException e)
                    {
                        exception = e;
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        exception = e;
                    }
                    catch (Exception e)
                    {
                        // Any other exception, such as malformed XML, ends the loop at once,
                        // because retrying the same content cannot help.
                        exception = e;
                        retry = true;
                        break;
                    }

                    // Joining the current thread with a timeout cannot finish early, so this
                    // simply blocks for 500 ms.
                    Thread.CurrentThread.Join(500);
                    log.AppendLine(string.Format("로드 재시도: #{0}", ++retryCount));
                } while (retryCount <= 10);

                if (retry)
                {
                    // 공유 위반 예외는 파일이 사용 중이므로 복구 시도할 필요가 없음.
                    if (b복구)
                    {
                        bool success = false;
                        try
                        {
                            if (File.Exists(BACKUP_FILE_PATH))
                            {
                                log.AppendLine(string.Format("복구 시도 : File={0}", BACKUP_FILE_PATH));
                                success = 복구(document, BACKUP_FILE_PATH, strFilePath, out lastWriteTime);
                            }

                            // The timestamped folder is tried only when the .bak file is missing
                            // or failed to restore.
                            if (!success && Directory.Exists(BACKUP_FOLDER_PATH_2))
                            {
                                // The pattern matches the names Save gives to copies of a file
                                // named Repository; the descending sort then puts the newest
                                // first.
                                string[] files = Directory.GetFiles(BACKUP_FOLDER_PATH_2, "Repository_?????????????????.bak", SearchOption.TopDirectoryOnly);
                                Array.Sort(files, Compare);

                                foreach (string backupFilePath in files)
                                {
                                    // RightToLeft finds the last run of 17 digits, which is the
                                    // timestamp part of the name.
                                    Match timeSpanMatch = Regex.Match(backupFilePath, @"\d{17}", RegexOptions.RightToLeft);
                                    if (timeSpanMatch.Success)
                                    {
                                        log.AppendLine(string.Format("복구 시도 : File={0}", backupFilePath));
                                        success = 복구(document, backupFilePath, strFilePath, out lastWriteTime);
                                        // Breaking here means at most one timestamped backup is
                                        // tried per load, even if restoring it failed.
                                        break;
                                    }
                                }
                            }
                        }
                        catch
                        { }

                        if (success)
                        {
                            // Clearing the exception means a successful restore returns to the
                            // caller normally.
                            exception = null;
                            log.AppendLine("복구 성공");
                        }
                        else
                        {
                            log.AppendLine("복구 실패");
                        }
                    }
                }
            }
            finally
            {
                // Runs on both success and failure, so retry and recovery notes are logged even
                // when the load ends in an exception.
                if (log.Length > 0)
                {
                    LogHelper.Log.Write(log.ToString(), false);
                }

                if (exception != null)
                {
                    LogHelper.Log.WriteLine(exception);
                    throw exception;
                }
            }
        }

        /// <summary>
        /// Public entry point that forwards unchanged to _Load.
        /// </summary>
        public static void Load(XmlDocument document, string strFilePath, bool b복구, out DateTime? lastWriteTime)
        {
            _Load(document, strFilePath, b복구, out lastWriteTime);
        }
        #endregion

        #region 저장

        public static void Save(XmlDocument document, string strFilePath, bool b백업, out DateTime? lastWriteTime)
        {
            lastWriteTime = null;
            // With a null document nothing is written and lastWriteTime stays null.
            if (document == null)
            {
                return;
            }

            StringBuilder log = new StringBuilder();
            Exception exception = null;
            try
            {
                string strFolderPath = Path.GetDirectoryName(strFilePath);
                if (!Directory.Exists(strFolderPath))
                {
                    Directory.CreateDirectory(strFolderPath);
                }

                // The backups copy the file still on disk before it is overwritten, so they hold
                // the previous saved state.
                if (b백업 && File.Exists(strFilePath))
                {
                    // Any failure while backing up is swallowed, so the save itself still goes
                    // ahead.
                    try
                    {
                        File.Copy(strFilePath, BACKUP_FILE_PATH, true);
                        DateTime now = DateTime.Now;
                        // At most one timestamped copy is made per 6 hours per process;
                        // m_LastBackupTime starts null, so the first backed-up save always makes
                        // one. For example, with the last copy at 08:00, a save at 13:00 makes
                        // none and a save at 14:30 makes one.
                        if (m_LastBackupTime == null || (now - m_LastBackupTime.Value).TotalHours > 6)
                        {
                            if (!Directory.Exists(BACKUP_FOLDER_PATH_2))
                            {
                                Directory.CreateDirectory(BACKUP_FOLDER_PATH_2);
                            }

                            // Produces Repository_ followed by a 17-digit yyyyMMddHHmmssfff stamp,
                            // the shape Load searches for.
                            string strBackupFilePath = string.Format(@"{0}_{1}.bak", Path.Combine(BACKUP_FOLDER_PATH_2, Path.GetFileNameWithoutExtension(strFilePath)), DateTime.Now.ToString(@"yyyyMMddHHmmssfff"));
                            File.Copy(strFilePath, strBackupFilePath, true);
                            m_LastBackupTime = now;
                            OldestFileCleaner.CleanFolder(BACKUP_FOLDER_PATH_2);
                        }

                        b백업 = false;
                    }
                    catch
                    { }
                }

                // Same scheme as Load: I/O and access errors wait 500 ms and retry, up to 11
                // attempts; any other error stops at once.
                int retry = 0;
                do
                {
                    try
                    {
                        document.Save(strFilePath);
                        lastWriteTime = File.GetLastWriteTime(strFilePath);
                        exception = null;
                        break;
                    }
                    catch (IOException e)
                    {
                        exception = e;
                    }
                    catch (UnauthorizedAccessException e)
                    {
                        exception = e;
                    }
                    catch (Exception e)
                    {
                        exception = e;
                        break;
                    }

                    Thread.CurrentThread.Join(500);
                    log.AppendLine(string.Format("저장 재시도: #{0}", ++retry));
                } while (retry <= 10);
            }
            finally
            {
                // Logs the retries, then rethrows the last failure after writing it to the log.
                if (log.Length > 0)
                {
                    LogHelper.Log.Write(log.ToString(), false);
                }

                if (exception != null)
                {
                    LogHelper.Log.WriteLine(exception);
                    throw exception;
                }
            }
        }
        #endregion

        #region 백업
        /// <summary>
        /// Held only in memory, so each process starts without it and makes a timestamped copy on
        /// its first backed-up save.
        /// </summary>
        private static DateTime? m_LastBackupTime;
        #endregion
    }
}
