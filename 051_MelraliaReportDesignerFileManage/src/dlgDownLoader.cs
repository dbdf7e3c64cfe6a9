/*
 * Downloads a list of URLs into a local folder one file at a time, then extracts every downloaded
 * file that is not a .drf file, showing progress for each stage. The Shown event starts the first
 * download, and each DownloadFileCompleted event starts the next one, so only one transfer runs at
 * a time. _downLoadFileIndex is the shared cursor through DownLoadFiles, and DownLoadCompletdFiles
 * collects the local paths. Extraction begins only after the last download finishes. Any failure
 * shows a message and closes the form with Cancel; full success closes it with OK.
 */
using Ionic.Zip;
using Localization;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Linq;
using System.IO;
using System.Threading;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Melralia.ReportDesigner.FileManager
{
    public partial class dlgDownLoader : Form
    {
        public string DownLoadDirectory
        {
            get { return _downLoadDirectory; }
            set { _downLoadDirectory = value; }
        }

        /// <summary>
        /// Each download that finishes adds its full local path here; extraction walks this list
        /// and skips files ending in .drf.
        /// </summary>
        public List<string> DownLoadCompletdFiles
        {
            get { return _downLoadCompletdFiles; }
            set { _downLoadCompletdFiles = value; }
        }

        /// <summary>
        /// Holds the absolute URLs to fetch, in order; the caller must set it before the form is
        /// shown.
        /// </summary>
        public List<string> DownLoadFiles
        {
            get { return _downLoadFiles; }
            set { _downLoadFiles = value; }
        }

        FileControl _fileControl = new FileControl();
        WebClient _webClient = new WebClient();
        List<string> _downLoadFiles = new List<string>();
        List<string> _downLoadCompletdFiles = new List<string>();
        /// <summary>
        /// Defaults to the application's startup folder unless the caller sets DownLoadDirectory.
        /// </summary>
        string _downLoadDirectory = System.Windows.Forms.Application.StartupPath;
        /// <summary>
        /// Points at the next entry in DownLoadFiles; only the completion handler advances it.
        /// </summary>
        int _downLoadFileIndex = 0;

        public dlgDownLoader()
        {
            InitializeComponent();

            _fileControl.ExtractProgress += new FileControl.ExtractProgressEvent(_fileControl_ExtractProgress);
            _webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(_webClient_DownloadProgressChanged);
            _webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(_webClient_DownloadFileCompleted);

            // Registers a process-wide handler on ServicePointManager that accepts a server
            // certificate only when there are no SSL policy errors.
            ServicePointManager.ServerCertificateValidationCallback +=
                (sender, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
        }

        void dlgDownLoader_Load(object sender, EventArgs e)
        {
            if (!File.Exists(DownLoadDirectory))
            {
                Directory.CreateDirectory(DownLoadDirectory);
            }
        }

        void dlgDownLoader_Shown(object sender, EventArgs e)
        {
            progressBar1.Value = 0;

            System.Windows.Forms.Application.DoEvents();

            // If the list is empty, no download starts and nothing in this code closes the form.
            if (_downLoadFileIndex < DownLoadFiles.Count)
            {
                StartDownLoad(DownLoadFiles[_downLoadFileIndex]);
            }
        }

        void _webClient_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // UserState holds the bare saved file name that StartDownLoad passed to
                // DownloadFileAsync.
                string file = e.UserState.ToString();

                // An error or a cancellation stops the whole batch; only an error shows a message.
                if (e.Error != null || e.Cancelled)
                {
                    if (e.Error != null)
                    {
                        MessageBox.Show(e.Error.Message,
                                        LocalizationResource.ERRORMSG_ERROR,
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Error);
                    }

                    CloseForm(System.Windows.Forms.DialogResult.Cancel);
                    return;
                }

                DownLoadCompletdFiles.Add(Path.Combine(DownLoadDirectory, file));


                progressBar1.Value = 0;
                Thread.Sleep(100);

                // The pre-increment moves the cursor past the file that just finished, so this
                // chains the next download from inside the completion event.
                if (++_downLoadFileIndex < DownLoadFiles.Count)
                {
                    StartDownLoad(DownLoadFiles[_downLoadFileIndex]);
                }
                else
                {
                    foreach (string downLoadCompletdFile in DownLoadCompletdFiles)
                    {
                        // zip 파일은 압축을 풉니다.
                        if (!Path.GetExtension(downLoadCompletdFile).Equals(".drf", StringComparison.CurrentCultureIgnoreCase))
                        {
                            StartUnzip(downLoadCompletdFile);

                            // StartUnzip sets DialogResult to Cancel through CloseForm when
                            // extraction fails, so this check stops processing the remaining
                            // archives.
                            if (DialogResult == System.Windows.Forms.DialogResult.Cancel)
                            {
                                return;
                            }
                        }
                    }

                    CloseForm(System.Windows.Forms.DialogResult.OK);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                // Rethrows after showing the message, so the exception still propagates out of the
                // event handler.
                throw;
            }
        }

        void _webClient_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            string userState = "";

            try
            {
                if (e.UserState != null)
                {
                    userState = e.UserState.ToString();
                }

                lblFileName.Text = string.Format(LocalizationResource.FILEMANAGER_DOWNLODING, userState);
                // Formats as received/total [percent], for example 512/2048 [25%].
                lblPercent.Text = string.Format("{0}/{1} [{2}%]", e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }
        }

        void _fileControl_ExtractProgress(object sender, FileControl.ExtractEventArgs e)
        {
            try
            {
                // Raised by FileControl while FileUnzip runs; it reuses the same labels and bar as
                // the download progress.
                lblFileName.Text = string.Format(LocalizationResource.FILEMANAGER_EXTRACTZIP, e.FileName);
                lblPercent.Text = string.Format("{0}/{1} [{2}%]", e.BytesReceived, e.TotalBytesToReceive, e.ProgressPercentage);
                progressBar1.Value = e.ProgressPercentage;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                throw;
            }

            // Pumps pending window messages so the new text and bar value can repaint between
            // extraction progress events.
            System.Windows.Forms.Application.DoEvents();
        }

        void StartUnzip(string unZipFileName)
        {
            bool exception = false;

            try
            {
                // Extracts the file into the same folder it was downloaded to.
                _fileControl.FileUnzip(unZipFileName, DownLoadDirectory);
            }
            catch (Exception)
            {
                exception = true;
                MessageBox.Show(LocalizationResource.ERRORMSG_FAILTOEXTRACTZIP,
                                LocalizationResource.ERRORMSG_ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                // On failure the downloaded archive is deleted and the form closes with Cancel; on
                // success the archive stays on disk.
                if (exception)
                {
                    if (File.Exists(unZipFileName))
                    {
                        File.Delete(unZipFileName);
                    }

                    CloseForm(System.Windows.Forms.DialogResult.Cancel);
                }
            }
        }

        void StartDownLoad(string downLoadFileName)
        {
            bool exception = false;

            try
            {
                string saveFileName = "";
                string[] splitQueryStrings = downLoadFileName.Split('/');
                Array.Reverse(splitQueryStrings);
                // The Uri constructor throws on a relative or malformed address, and the catch
                // turns that into a Cancel close.
                Uri downUri = new Uri(downLoadFileName);
                saveFileName = splitQueryStrings[0];

                //
                // 특수문자는 제거합니다.
                //
                saveFileName = saveFileName.Replace("\\", "")
                                           .Replace("/", "")
                                           .Replace(":", "")
                                           .Replace("*", "")
                                           .Replace("?", "")
                                           .Replace("\"", "")
                                           .Replace("<", "")
                                           .Replace(">", "")
                                           .Replace("|", "");

                if (File.Exists(Path.Combine(DownLoadDirectory, saveFileName)))
                {
                    // An existing file with that name is kept, and the new file gets an 18-digit
                    // yyyyMMddHHmmssffff timestamp prefix and an underscore, as in
                    // <timestamp>_a.zip.
                    saveFileName = string.Format("{0}_{1}", DateTime.Now.ToString("yyyyMMddHHmmssffff"), saveFileName);
                }

                // The third argument becomes UserState, which the progress and completion handlers
                // read back as the file name.
                _webClient.DownloadFileAsync(downUri, Path.Combine(DownLoadDirectory, saveFileName), saveFileName);
            }
            catch (Exception ex)
            {
                exception = true;
                MessageBox.Show(ex.Message,
                                LocalizationResource.ERRORMSG_ERROR,
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
            finally
            {
                if (exception)
                {
                    CloseForm(System.Windows.Forms.DialogResult.Cancel);
                }
            }
        }

        void CloseForm(DialogResult result)
        {
            // Processes pending messages before the result is set and the form closes.
            System.Windows.Forms.Application.DoEvents();
            DialogResult = result;
            this.Close();
        }
    }
}
