/*
 * Declares the events the service raises to its callers, the methods that raise them, and the
 * argument types for download, copy and completion progress. The updater-side handlers in the
 * update partial forward into these raisers, so notifications from the updater loaded in the
 * separate domain reach subscribers of this class. Each raiser copies the delegate to a local
 * before invoking it. The overloads taking strings and counts build the argument object themselves
 * and pass a null sender. The completion overload taking a bool first unloads the updater domain,
 * so completion handlers run after that domain is gone.
 */
using System;

namespace Melralia.BravoVex.Scraping.UpdateService
{
    public partial class UpdateService
    {
        /// <summary>
        /// Raised with the updater's own argument object when the updater reports the files it can
        /// update; the object is passed on unchanged with this instance as sender.
        /// </summary>
        public event EventHandler<UpdatableListFoundEventArgs> UpdatableListFound;

        protected virtual void OnUpdatableListFound(UpdatableListFoundEventArgs e)
        {
            // Reading the delegate into a local first means a handler removed on another thread
            // between the null check and the call cannot leave a null delegate to invoke.
            var handler = UpdatableListFound;
            if (handler != null)
            {
                handler(this, e);
            }
        }



        /// <summary>
        /// Fed from the updater's file-transfer notifications, whose transmit info supplies the
        /// current file name and the transferred and total counts.
        /// </summary>
        public event EventHandler<DownloadProgressChangedEventArgs> DownloadProgressChanged;

        protected virtual void OnDownloadProgressChanged(DownloadProgressChangedEventArgs e)
        {
            var handler = DownloadProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 업데이트 파일 다운로드 진행
        /// </summary>
        /// <param name="downloadFileName">다운로드 되는 파일명</param>
        /// <param name="downloadFileCount">다운로드 되는 파일 수</param>
        /// <param name="downloadTotalCount">다운로드 파일의 총 수</param>
        protected virtual void OnDownloadProgressChanged(string downloadFileName, int downloadFileCount, int downloadTotalCount)
        {
            var handler = DownloadProgressChanged;
            if (handler != null)
            {
                // Subscribers get a null sender from this overload, unlike the overload above that
                // passes this instance, so handlers cannot rely on sender to reach the service.
                handler(null, new DownloadProgressChangedEventArgs(downloadFileName, downloadFileCount, downloadTotalCount));
            }
        }



        /// <summary>
        /// Carries the updater's ZipToFileProgressChanged arguments through unchanged.
        /// </summary>
        public event EventHandler<ZipToFileProgressChangedEventArgs> ZipToFileProgressChanged;

        protected virtual void OnZipToFileProgressChanged(ZipToFileProgressChangedEventArgs e)
        {
            var handler = ZipToFileProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }



        /// <summary>
        /// Raised by CopyFile for each file it places, including a file placed on the retry after a
        /// rename; RootCopyFile does not raise it.
        /// </summary>
        public event EventHandler<CopyFileProgressChangedEventArgs> CopyFileProgressChanged;

        protected virtual void OnCopyFileProgressChanged(CopyFileProgressChangedEventArgs e)
        {
            var handler = CopyFileProgressChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 파일 복사 진행
        /// </summary>
        /// <param name="copyFileName">복사 되는 파일명</param>
        /// <param name="copyFilePath">복사 되는 파일 경로</param>
        /// <param name="copyFileCount">복사 되는 파일 수</param>
        /// <param name="totalCount">다운로드 파일의 총 수</param>
        protected virtual void OnCopyFileProgressChanged(string copyFileName, string copyFilePath, int copyFileCount, int totalCount)
        {
            var handler = CopyFileProgressChanged;
            if (handler != null)
            {
                // The last parameter becomes CopyTotalCount, which CopyFile fills with the row
                // count of the update list, so skipped or failed copies leave CopyFileCount below
                // it.
                handler(null, new CopyFileProgressChangedEventArgs(copyFileName, copyFilePath, copyFileCount, totalCount));
            }
        }



        public event EventHandler<UpdateCompletedEventArgs> UpdateCompleted;

        protected virtual void OnUpdateCompleted(UpdateCompletedEventArgs e)
        {
            EventHandler<UpdateCompletedEventArgs> handler = UpdateCompleted;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// 업데이트 처리가 완료되었을 경우
        /// </summary>
        /// <param name="isUpdateSuccess">업데이트의 성공 유무</param>
        /// <param name="errorMessage">필요시 오류 메세지</param> 
        protected virtual void OnUpdateCompleted(bool isUpdateSuccess, string errorMessage = "")
        {
            // The updater domain is unloaded before any handler runs; if no domain is held,
            // UnLoadUpdate does nothing.
            UnLoadUpdate();

            EventHandler<UpdateCompletedEventArgs> handler = UpdateCompleted;
            if (handler != null)
            {
                handler(null, new UpdateCompletedEventArgs(isUpdateSuccess, errorMessage));
            }
        }



        #region ◈ 이벤트 Argument
        [Serializable]
        public class DownloadProgressChangedEventArgs : EventArgs
        {
            public string DownloadFileName { get; set; }
            /// <summary>
            /// With DownloadTotalCount 12 and DownloadFileCount 3, a caller would show 3 of 12
            /// transferred.
            /// </summary>
            public int DownloadFileCount { get; set; }
            public int DownloadTotalCount { get; set; }

            public DownloadProgressChangedEventArgs(string downloadFileName, int downloadFileCount, int downloadTotalCount)
            {
                DownloadFileName = downloadFileName;
                DownloadFileCount = downloadFileCount;
                DownloadTotalCount = downloadTotalCount;
            }
        }

        [Serializable]
        public class CopyFileProgressChangedEventArgs : EventArgs
        {
            public string CopyFileName { get; set; }
            public string CopyFilePath { get; set; }
            public int CopyFileCount { get; set; }
            /// <summary>
            /// Holds the total passed in as totalCount, i.e. the update list's row count.
            /// </summary>
            public int CopyTotalCount { get; set; }

            public CopyFileProgressChangedEventArgs(string copyFileName, string copyFilePath, int copyFileCount, int totalCount)
            {
                CopyFileName = copyFileName;
                CopyFilePath = copyFilePath;
                CopyFileCount = copyFileCount;
                CopyTotalCount = totalCount;
            }
        }

        [Serializable]
        public class UpdateCompletedEventArgs : EventArgs
        {
            public bool IsUpdateSuccess { get; set; }
            public string ErrorMessage { get; set; }

            /// <summary>
            /// ErrorMessage stays empty on success; each failure path in Update passes a message
            /// text.
            /// </summary>
            public UpdateCompletedEventArgs(bool isUpdateSuccess, string errorMessage = "")
            {
                IsUpdateSuccess = isUpdateSuccess;
                ErrorMessage = errorMessage;
            }
        }
        #endregion
    }
}
