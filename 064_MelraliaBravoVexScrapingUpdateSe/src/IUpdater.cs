/*
 * Defines the shared contracts of an update service. TransmitFile describes one file entry and
 * TransmitInfo holds transfer progress counts. IUpdater declares operations to initialize, fetch
 * an update file list, check and run an update, plus events for a found list, each transferred
 * file and unzip progress. ResultGetUpdateList returns a file list together with an error flag and
 * message.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace Melralia.BravoVex.Scraping.UpdateService
{
    [Serializable()]
    public class TransmitFile
    {
        public string ServerName { get; set; }
        public string FullName { get; set; }
        public string Framework { get; set; }
        public string Version { get; set; }
        public string LocalPath { get; set; }
        public string Uri { get; set; }
        public string Enabled { get; set; }
    }

    [Serializable()]
    public class TransmitInfo
    {
        public int TotalFileCount { get; set; }
        public int TransferedFileCount { get; set; }
        public string CurrentFileName { get; set; }
        public int TransferingPercent { get; set; }

        /// <summary>
        /// Share of files transferred, truncated to a whole percent; for example 3 of 8 files gives
        /// 300/8 = 37.5, returned as 37.
        /// </summary>
        public int FileCountPercent
        {
            get
            {
                // An empty total returns 0 instead of dividing by zero.
                if (TotalFileCount == 0)
                    return 0;
                // The 100d literal makes the arithmetic double before multiplying, so large counts
                // cannot overflow int.
                return (int)(TransferedFileCount * 100d / TotalFileCount);
            }
        }
    }

    [Serializable]
    public class UpdatableListFoundEventArgs : EventArgs
    {
        public List<TransmitFile> TransmitFileList { get; set; }

        public UpdatableListFoundEventArgs(List<TransmitFile> transmitFiles)
        {
            this.TransmitFileList = transmitFiles;
        }
    }

    public interface IUpdater
    {
        DataTable DoUpdate(object[] inputData);
        bool CheckUpdate(DataTable updateList, object[] inputData);
        ResultGetUpdateList GetUpdateFileList(object[] inputData);
        ResultGetUpdateList GetUpdateFileList(object[] inputData, string InputAuthPath);
        bool InitializeUpdate();
        bool InitializeUpdate(string path);
        event EventHandler<UpdatableListFoundEventArgs> UpdatableListFound;
        event EventHandler<FileTransferredEventArgs> FileTransferred;
        event EventHandler<ZipToFileProgressChangedEventArgs> ZipToFileProgressChanged;
    }

    /// <summary>
    /// As a struct, a default value has IsError false and both reference fields null, so callers
    /// should check UpdateFileList before use.
    /// </summary>
    [Serializable()]
    public struct ResultGetUpdateList
    {
        public bool IsError;
        public string IsErrorMessage;
        public List<TransmitFile> UpdateFileList;
    }
}
