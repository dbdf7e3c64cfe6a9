/*
 * Event data for zip extraction progress: the archive name, the entry being extracted, and how
 * many entries are done out of the total, all filled in by the constructor.
 */
using System;

namespace Melralia.BravoVex.Scraping.UpdateService
{
    [Serializable]
    public class ZipToFileProgressChangedEventArgs : EventArgs
    {
        public string ZipFileName { get; set; }
        public string UnZipFileName { get; set; }
        public int UnZipFileCount { get; set; }
        public int UnZipTotalCount { get; set; }

        public ZipToFileProgressChangedEventArgs(string zipFileName, string unZipFileName, int unZipFileCount, int totalCount)
        {
            ZipFileName = zipFileName;
            UnZipFileName = unZipFileName;
            UnZipFileCount = unZipFileCount;
            UnZipTotalCount = totalCount;
        }
    }
}
