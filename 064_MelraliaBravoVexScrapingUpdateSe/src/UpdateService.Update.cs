/*
 * Runs an update by loading an updater assembly into a separate application domain, asking it for
 * changed files, copying those files from a local download folder into the application folder or a
 * given base folder, and letting the updater check the result. Each public entry point resets the
 * download and log paths, checks the optional base directory, rebuilds a four-slot input array and
 * then calls LoadUpdate. The domain reference, _IsUnload, _IsDSMUpdate and _TargetLocation are
 * shared across calls. When updater modules are among the changed files, the domain is unloaded
 * before copying and reloaded for CheckUpdate. Progress and completion reach callers through the
 * raisers in the events partial, and each step is appended to a dated log file.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;

namespace Melralia.BravoVex.Scraping.UpdateService
{
    //━━━━━━━━━━━━━━━━━━━━
    /// <summary>
    /// DSM 업데이트 서비스 클래스
    /// </summary>
    //━━━━━━━━━━━━━━━━━━━━     
    [Serializable]
    public partial class UpdateService
    {

        /// <summary>
        /// Holds the domain from the latest LoadUpdate; UnLoadUpdate unloads it and sets the field
        /// back to null.
        /// </summary>
        private AppDomain _AppDomain = null;

        /// <summary>
        /// Set when the domain is unloaded and cleared each time LoadUpdate creates a new domain.
        /// </summary>
        private bool _IsUnload = false;                 //업데이트 클래스 사용해제 여부
        /// <summary>
        /// Input handed to the updater; slot 3 holds the checked base directory rather than the
        /// caller's raw value.
        /// </summary>
        private object[] _InputData = null;         //다운로드 요청 입력값
        /// <summary>
        /// Set in Update when the list holds any of the four module rows; it decides whether
        /// RootCopyFile runs after CopyFile.
        /// </summary>
        private bool _IsDSMUpdate = false;              //DSM Update 모듈 교체가 필요한지 체크

        /// <summary>
        /// Root the copy methods read from: each update row's files sit in a subfolder named by
        /// that row's 서버파일명 column.
        /// </summary>
        private string _DownLoadPath = string.Empty;        //다운로드 경로
        /// <summary>
        /// Starts without an extension; the first LogWrite appends the date and .log, and each
        /// public entry point resets it, so the date suffix is recomputed per call.
        /// </summary>
        private string _LogPath = string.Empty;             //로그 출력 경로
        /// <summary>
        /// Copy destination root; empty means the folder of the executing assembly is used instead.
        /// </summary>
        private string _BaseDirectory = string.Empty;
        /// <summary>
        /// Set only by the two-argument GetUpdateFileList and not cleared afterwards, so later
        /// one-argument calls still pass it to the updater.
        /// </summary>
        private string _TargetLocation = string.Empty;


        /// <summary>
        /// 업데이트를 시작하는 메소드
        /// </summary>
        /// <param name="inputData">
        /// inputData[0] (필수) : 라이선스 번호
        /// inputData[1] (필수) : 서버 URL
        /// inputData[2] (선택) : 현재 폴더내의 파일 정보, 보안상 기존 버전 파일은 전달하지 않아도 되며 전달해도 사용하는 곳이 없음
        /// inputData[3] (선택) : 파일 다운로드 경로</param>
        public void DoUpdate(object[] inputData)
        {
            //━━━━━━━━━━━━━━━━━━━━
            // 다운로드 경로 및 로그 출력 경로 설정
            //━━━━━━━━━━━━━━━━━━━━
            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", StartAssemblyPath());
            // Both paths hang off the executing assembly's folder, e.g. C:\App\DSMUpdate\Download
            // and C:\App\DSMUpdate\Log\UPDATE, whatever base directory is passed in.
            _LogPath = string.Format(@"{0}\DSMUpdate\Log\UPDATE", StartAssemblyPath());


            LogWrite("============ DSM UPDATE START ============");


            //━━━━━━━━━━━━━━━━━━━━
            // 다운로드 지정 경로
            //━━━━━━━━━━━━━━━━━━━━
            if (inputData.Length > 3)
            {
                // A null fourth slot means no base directory; an empty string passes the existence
                // check below and also means none.
                if (inputData[3] == null)
                {
                    _BaseDirectory = string.Empty;
                }
                else
                {
                    _BaseDirectory = inputData[3].ToString();
                    LogWrite("다운로드 지정 경로 :: " + _BaseDirectory);

                    if (!string.IsNullOrEmpty(_BaseDirectory) && !System.IO.Directory.Exists(_BaseDirectory))
                    {
                        LogWrite("업데이트 오류 :: 입력된 다운로드 경로가 존재하지 않습니다.");

                        // The updater has not been loaded on this path; OnUpdateCompleted still
                        // calls UnLoadUpdate, which only acts if a domain is held.
                        OnUpdateCompleted(false, "업데이트 오류 :: 입력된 다운로드 경로가 존재하지 않습니다.");
                        LogWrite("============ DSM UPDATE END =============" + Environment.NewLine);
                        return;
                    }
                }
            }
            else
            {
                _BaseDirectory = string.Empty;
            }

            // The array is created as string[], so by array covariance every value stored in it
            // must be a string or null, or the store throws ArrayTypeMismatchException; a caller
            // array with fewer than two elements throws IndexOutOfRangeException on the next
            // lines.
            _InputData = new string[4];
            _InputData[0] = inputData[0];
            _InputData[1] = inputData[1];
            _InputData[2] = inputData.Length > 2 ? inputData[2] : null;
            _InputData[3] = _BaseDirectory;


            // Update raises UpdateCompleted on each path that returns normally, so DoUpdate
            // reports its outcome only through events; exceptions thrown inside Update leave this
            // method without that event.
            Update(_InputData);

            LogWrite("============ DSM UPDATE END =============" + Environment.NewLine);
        }

        /// <summary>
        /// 업데이트 할 목록을 가져오는 메소드
        /// </summary>
        /// <param name="inputData">
        /// inputData[0] (필수) : 라이선스 번호
        /// inputData[1] (필수) : 서버 URL
        /// inputData[2] (선택) : 현재 폴더내의 파일 정보, 보안상 기존 버전 파일은 전달하지 않아도 되며 전달해도 사용하는 곳이 없음
        /// inputData[3] (선택) : 파일 다운로드 경로</param>
        /// <returns></returns>
        public ResultGetUpdateList GetUpdateFileList(object[] inputData)
        {
            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", StartAssemblyPath());
            _LogPath = string.Format(@"{0}\DSMUpdate\Log\UPDATE", StartAssemblyPath());

            LogWrite("=========== DSM UPDATE LIST CHECK START ===========");

            ResultGetUpdateList result = new ResultGetUpdateList();

            // Each list request gets a fresh domain, which is unloaded below once the updater has
            // answered.
            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                result.IsError = true;
                result.IsErrorMessage = "업데이트 리스트 요청에 실패하였습니다.";
                result.UpdateFileList = null;
                LogWrite("업데이트 리스트 요청 오류 :: 인스턴스 생성에 실패하였습니다.");
            }
            else
            {
                //다운로드 지정 경로
                if (inputData.Length == 4)
                {
                    if (inputData[3] == null)
                    {
                        _BaseDirectory = string.Empty;
                    }
                    else
                    {
                        _BaseDirectory = inputData[3].ToString();
                        LogWrite("다운로드 지정 경로 :: " + _TargetLocation);
                        LogWrite("업데이트 인증 경로 :: " + _BaseDirectory);

                        if (!string.IsNullOrEmpty(_BaseDirectory) && !Directory.Exists(_BaseDirectory))
                        {
                            result.IsError = true;
                            result.IsErrorMessage = "업데이트 리스트 요청에 실패하였습니다.";
                            result.UpdateFileList = null;
                            LogWrite("업데이트 리스트 요청 오류 :: 입력된 다운로드 경로가 존재하지 않습니다.");
                            LogWrite("=========== DSM UPDATE LIST CHECK END ============" + Environment.NewLine);
                            return result;
                        }
                    }
                }
                else
                {
                    // Unlike DoUpdate, the base directory is read only when the array has exactly
                    // four elements; with five or more it stays empty.
                    _BaseDirectory = string.Empty;
                }

                _InputData = new string[4];
                _InputData[0] = inputData[0];
                _InputData[1] = inputData[1];
                _InputData[2] = inputData.Length > 2 ? inputData[2] : null;
                _InputData[3] = _BaseDirectory;



                //대상 경로 지정 메서드로 확장
                //기존 리스트 및 인증 반환 메서드는 경로가 NULL일 경우이다.
                if (string.IsNullOrEmpty(_TargetLocation))
                {
                    // An empty _TargetLocation selects the one-argument updater call; a value left
                    // by an earlier two-argument call selects the other overload.
                    result = iUpdater.GetUpdateFileList(_InputData);
                }
                else
                {
                    result = iUpdater.GetUpdateFileList(_InputData, _TargetLocation);
                }


                // LoadUpdate cleared _IsUnload, so this unloads the domain created above and marks
                // it released.
                if (!_IsUnload)
                {
                    LogWrite("인스턴스 해제");
                    UnLoadUpdate();
                    _IsUnload = true;
                }
            }

            LogWrite("=========== DSM UPDATE LIST CHECK END ============" + Environment.NewLine);
            iUpdater = null;
            return result;
        }

        /// <summary>
        /// 대상 경로를 추가한 업데이트 리스트 및 인증 반환 요청 메서드
        /// </summary>
        /// <param name="inputData">GetUpdateFileList(object[] inputData), InitializeUpdate() Reference</param>
        /// <param name="targetLocation">DSM 경로</param>
        /// <returns></returns>
        public ResultGetUpdateList GetUpdateFileList(object[] inputData, string targetLocation)
        {
            _TargetLocation = string.Empty;
            // A null targetLocation is stored as is and later counts as empty in the IsNullOrEmpty
            // check.
            _TargetLocation = targetLocation;

            return GetUpdateFileList(inputData);
        }

        /// <summary>
        /// 업데이트를 초기화
        ///     (!) 주의 :: 기본 설치 폴더에 있는 업데이트 파일 정보를 모두 삭제한다.
        ///                 개발자 요의에 의해서만 사용되도록 한다.
        /// </summary>
        public bool InitializeUpdate()
        {           
            bool result = false;

            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", StartAssemblyPath());
            _LogPath = string.Format(@"{0}\DSMUpdate\Log\UPDATE", StartAssemblyPath());
            
            LogWrite("=========== DSM UPDATE INFO RESET START ===========");
                         
            // The reset runs inside its own domain, which is unloaded right after, so the updater
            // assembly does not stay loaded.
            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                LogWrite("업데이트 초기화 오류 :: 인스턴스 생성에 실패하였습니다.");
            }
            else
            {
                result = iUpdater.InitializeUpdate();

                // Unloading happens when the domain created by LoadUpdate above is still loaded.
                if (!_IsUnload)
                {
                    LogWrite("인스턴스 해제");
                    UnLoadUpdate();
                    _IsUnload = true;
                }

                // The end marker is written only when the updater loaded; a load failure returns
                // false with just the error line logged.
                LogWrite("=========== DSM UPDATE INFO RESET END ============" + Environment.NewLine);
                iUpdater = null;               
            }
            return result;
        }

        /// <summary>
        /// 업데이트를 초기화
        ///     원하는 경로의 dsm 폴더를 초기화 한다.
        /// </summary>
        /// <param name="path">업데이트를 초기화 할 위치</param>
        /// <returns></returns>
        public bool InitializeUpdate(string path)
        {          
            bool result = false;

            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", StartAssemblyPath());
            _LogPath = string.Format(@"{0}\DSMUpdate\Log\UPDATE", StartAssemblyPath());

            LogWrite("=========== DSM UPDATE INFO RESET START ===========");
                          
            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                LogWrite("업데이트 초기화 오류 :: 인스턴스 생성에 실패하였습니다.");
            }
            else
            {
                // The path goes to the updater without any check in this class.
                result = iUpdater.InitializeUpdate(path);

                if (!_IsUnload)
                {
                    LogWrite("인스턴스 해제");
                    UnLoadUpdate();
                    _IsUnload = true;
                }

                LogWrite("=========== DSM UPDATE INFO RESET END ============" + Environment.NewLine);
                iUpdater = null;               
            }
            return result;
        }

        private void Update(object[] inputData)
        {
            // Each call gets a new domain; the handlers attached below forward the updater's list,
            // transfer and unzip notifications into this class's events.
            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                LogWrite("업데이트 오류 :: 인스턴스 생성에 실패하였습니다.");
                OnUpdateCompleted(false, "업데이트 오류 :: 인스턴스 생성에 실패하였습니다.");              
            }
            else
            {
                iUpdater.UpdatableListFound += iUpdater_UpdatableListFound;
                iUpdater.FileTransferred += iUpdater_FileTransferred;
                iUpdater.ZipToFileProgressChanged += iUpdater_ZipToFileProgressChanged;
               
                // The result table doubles as an error channel: a table named ERROR (compared
                // after upper-casing) carries the message in its first row and column; otherwise
                // each row names one file to update.
                DataTable updateList = iUpdater.DoUpdate(inputData);

                if (updateList.TableName.ToUpper().Equals("ERROR"))
                {
                    LogWrite("업데이트 오류 :: " + updateList.Rows[0][0].ToString());
                    OnUpdateCompleted(false, "업데이트 오류 :: " + updateList.Rows[0][0].ToString());
                }
                else if (updateList.Rows.Count == 0)
                {
                    // An empty list means nothing changed and counts as success; OnUpdateCompleted
                    // then unloads the domain.
                    OnUpdateCompleted(true, "");
                }
                else
                {
                    //━━━━━━━━━━━━━━━━━━━━
                    // 루트 폴더에 복사 할 DSM Update 모듈
                    //━━━━━━━━━━━━━━━━━━━━
                    DataRow[] dsmUpdateFilterList = updateList.Select("서버파일명='DSMUpdateService' OR 서버파일명='DSMUpdateAgent' OR 서버파일명='DSMUpdate' OR 서버파일명='DSMAuth'");

                    // The filter picks rows whose 서버파일명 is one of the four module names; those
                    // rows also stay in updateList, so CopyFile copies them as well as
                    // RootCopyFile.
                    int dsmUpdateFileCount = dsmUpdateFilterList.Length;

                    if (dsmUpdateFileCount > 0)
                    {
                        //━━━━━━━━━━━━━━━━━━━━
                        // DSM Update 모듈 교체가 포함되어 있는지 체크
                        //━━━━━━━━━━━━━━━━━━━━
                        _IsDSMUpdate = true;

                        // Unloading before any copy releases files held by the domain so they can
                        // be overwritten; the proxy in iUpdater is not used again until LoadUpdate
                        // replaces it.
                        LogWrite("인스턴스 해제");
                        UnLoadUpdate();
                        _IsUnload = true;
                    }


                    //━━━━━━━━━━━━━━━━━━━━
                    // DSM Update 모듈 파일이 포함 되어 있는지 체크 후
                    // 모듈 파일 복사 처리
                    //━━━━━━━━━━━━━━━━━━━━
                    if (!CopyFile(updateList))
                    {
                        // CopyFile returns false only when a row's folder is empty or an exception
                        // escapes its per-file handling; per-file copy errors still yield true.
                        LogWrite("파일 복사 실패");
                        OnUpdateCompleted(false, "파일 복사 실패");
                    }
                    else
                    {
                        //━━━━━━━━━━━━━━━━━━━━
                        // 루트 폴더에 복사 할 DSM Update 모듈이 있는 경우 먼저 처리 후
                        // 클래스 인스턴스 교체
                        //━━━━━━━━━━━━━━━━━━━━
                        if (_IsDSMUpdate && !RootCopyFile(dsmUpdateFilterList, dsmUpdateFileCount))
                        {
                            // Reached only when module rows were found and RootCopyFile returned
                            // false; without module rows the && skips RootCopyFile.
                            LogWrite("DSM Update 파일 복사 실패");
                            OnUpdateCompleted(false, "DSM Update 파일 복사 실패");
                        }
                        else
                        {
                            //━━━━━━━━━━━━━━━━━━━━
                            // 클래스 사용을 해제 했을 경우 강제로 로드한 후에
                            // 업데이트 결함 항목 복원 처리
                            //━━━━━━━━━━━━━━━━━━━━
                            if (_IsUnload)
                            {
                                LogWrite("인스턴스 재생성");

                                // The reloaded updater has none of the handlers attached above, so
                                // anything it raises during CheckUpdate is not forwarded to this
                                // class's events.
                                iUpdater = LoadUpdate();
                                if (iUpdater == null)
                                {
                                    LogWrite("업데이트 오류 :: 인스턴스 재생성에 실패하였습니다.");
                                    OnUpdateCompleted(false, "업데이트 오류 :: 인스턴스 재생성에 실패하였습니다.");
                                    return;
                                }
                            }


                            //━━━━━━━━━━━━━━━━━━━━
                            // 성공, 실패 반환
                            //━━━━━━━━━━━━━━━━━━━━
                            //인스턴스를 재호출해서 Update 메소드를 사용하지 않을 경우 파일이 점유 되어 이동 및 변경이되질 않음
                            bool result = iUpdater.CheckUpdate(updateList, inputData);

                            LogWrite("업데이트 결과 :: " + (result ? "성공" : "실패"));
                            OnUpdateCompleted(result, result ? "" : "업데이트 결과 :: 실패");
                        }
                    }
                }

                iUpdater = null;
            }

            
        }

        void iUpdater_ZipToFileProgressChanged(object sender, ZipToFileProgressChangedEventArgs e)
        {
            OnZipToFileProgressChanged(e);
        }

        /// <summary>
        /// The updater's argument object is passed on unchanged, with this instance as sender.
        /// </summary>
        void iUpdater_UpdatableListFound(object sender, UpdatableListFoundEventArgs e)
        {
            OnUpdatableListFound(e);
        }

        /// <summary>
        /// Re-raises through the overload that builds DownloadProgressChangedEventArgs, so
        /// subscribers see a null sender.
        /// </summary>
        void iUpdater_FileTransferred(object sender, FileTransferredEventArgs e)
        {
            OnDownloadProgressChanged(e.TransmitInfo.CurrentFileName, e.TransmitInfo.TransferedFileCount, e.TransmitInfo.TotalFileCount);
        }
        
        /// <summary>
        /// 파일 복사 처리
        /// </summary>
        /// <param name="updateList">업데이트 파일 목록</param>
        private bool CopyFile(DataTable updateList)
        {
            // cnt counts files actually placed, including successful retries; totalCount is the
            // row count used as denominator in logs and events; errorCount counts failures other
            // than the in-use case.
            int cnt = 0;
            int totalCount = updateList.Rows.Count;
            int errorCount = 0;

            //기존에 복사된 임시 파일을 삭제
            string baseDir = string.IsNullOrEmpty(_BaseDirectory) ? StartAssemblyPath() : _BaseDirectory;

            try
            {
                //임시로 변경된 파일 삭제
                string[] targetPath = Directory.GetFiles(baseDir, "*_SCRP_UPDATE_*.*", SearchOption.AllDirectories);

                // Removes copies renamed aside by earlier runs (name_SCRP_UPDATE_timestamp.ext)
                // anywhere under the base folder; one that cannot be deleted is logged and left
                // for a later run.
                foreach (string path in targetPath)
                {
                    try
                    { 
                        File.Delete(path);
                        LogWrite("_SCRP_UPDATE_ 파일 삭제 :: " + path);
                    }
                    catch (System.Exception ex2)
                    {
                        if (ex2.Message.Contains("경로에 대한 액세스가 거부"))
                        {
                            LogWrite("_SCRP_UPDATE_ 파일 삭제 실패 :: " + path);
                        }
                        else
                        {
                            LogWrite("_SCRP_UPDATE_ 파일 삭제 오류 :: " + ex2.Message);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // A failure to list the base folder is logged and copying still goes on.
                LogWrite("_SCRP_UPDATE_ 파일 리스트 조회 오류 :: " + ex.StackTrace);
            }

            try
            {
                //변경된 파일이 있다면 복사해서 변경
                foreach (DataRow row in updateList.Rows)
                {
                    // A missing subfolder makes GetFiles throw, which the outer catch turns into a
                    // false result.
                    DirectoryInfo di = new DirectoryInfo(Path.Combine(_DownLoadPath, row["서버파일명"].ToString()));
                    FileInfo[] files = di.GetFiles();

                    if (files.Length > 0)
                    {
                        foreach (FileInfo file in files)
                        {
                            // Only the file whose name equals 실제파일명 exactly (ordinal,
                            // case-sensitive) is copied; other files in the folder are ignored.
                            if (file.Name.Equals(row["실제파일명"].ToString()))
                            {
                                FileAttributes fatt = FileAttributes.Normal;
                                // Setting Normal clears every other attribute on the downloaded
                                // file, including read-only.
                                file.Attributes = fatt; // 실행권한 갖기

                                string sourceFilePath = file.FullName;
                                string destFilePath = String.Empty;

                                // The stored path is joined to baseDir by plain concatenation, so
                                // it needs a leading separator: base C:\App, 다운로드경로 \bin and a.dll
                                // give C:\App\bin\a.dll, while bin without the separator gives
                                // C:\Appbin\a.dll, which the check below rejects.
                                destFilePath = String.IsNullOrEmpty(row["다운로드경로"].ToString()) ? Path.Combine(baseDir, file.Name) : baseDir + Path.Combine(row["다운로드경로"].ToString(), file.Name);

                                // A destination outside the base folder, e.g. one built from a
                                // 다운로드경로 containing ..\, is counted as an error and skipped.
                                if (!IsInsideDirectory(baseDir, destFilePath))
                                {
                                    LogWrite("파일복사 오류 :: 대상 경로가 기준 폴더를 벗어납니다.");
                                    LogWrite("└─ 오류파일 :: " + destFilePath);
                                    errorCount++;
                                    continue;
                                }


                                string destDirPath = Path.GetDirectoryName(destFilePath);
                                if (!Directory.Exists(destDirPath))
                                {
                                    Directory.CreateDirectory(destDirPath);
                                }

                                // Clearing read-only on an existing target lets the overwrite
                                // below go through.
                                if (File.Exists(destFilePath))
                                {
                                    File.SetAttributes(destFilePath, FileAttributes.Normal);
                                }

                                try
                                {
                                    File.Copy(sourceFilePath, destFilePath, true);
                                    cnt += 1;
                                    LogWrite(string.Format("파일복사 ({0}/{1}) :: {2}", cnt.ToString("00#"), totalCount.ToString("00#"), destFilePath));
                                    OnCopyFileProgressChanged(file.Name, destFilePath, cnt, totalCount);
                                }
                                catch (System.Exception ex)
                                {
                                    // The locked-file case is recognised only by message text, in
                                    // Korean or English; every other copy error is logged and
                                    // counted.
                                    if (ex.Message.Contains("다른 프로세스에서 사용 중") || ex.Message.ToLower().Contains("it is being used by another process"))
                                    {
                                        LogWrite("파일복사 실패 :: " + destFilePath);

                                        FileInfo refileInfo = new FileInfo(destFilePath);
                                        // The name loses its extension, gains _SCRP_UPDATE_ and a
                                        // 14-digit local timestamp, then gets the extension back,
                                        // e.g. a.dll becomes a_SCRP_UPDATE_ followed by
                                        // yyyyMMddHHmmss digits and .dll in the same folder.
                                        string tempFileName = string.Format("{0}{1}{2}{3}", refileInfo.Name.Replace(refileInfo.Extension, ""), "_SCRP_UPDATE_", DateTime.Now.ToString("yyyyMMddHHmmss"), refileInfo.Extension);
                                        string tempTargetPath = string.IsNullOrEmpty(row["다운로드경로"].ToString()) ? Path.Combine(baseDir, tempFileName) : baseDir + Path.Combine(row["다운로드경로"].ToString(), tempFileName);
                                       
                                        try
                                        {
                                            // Moving the locked file aside frees its name for the
                                            // retry; a failed move is only logged and the retry is
                                            // still attempted.
                                            File.Move(destFilePath, tempTargetPath);
                                            LogWrite("└─ 변경파일 :: " + tempTargetPath);
                                        }
                                        catch (System.Exception ex2)
                                        {
                                            LogWrite("파일 변경 실패 :: " + ex2.ToString());
                                        }

                                        try
                                        {
                                            // One retry after a short pause; a failed retry is
                                            // logged but not added to errorCount, and the loop
                                            // moves to the next file either way.
                                            Thread.Sleep(500);

                                            File.Copy(sourceFilePath, destFilePath, true);
                                            cnt += 1;
                                            LogWrite(string.Format("파일복사 재시도 ({0}/{1}) :: {2}", cnt.ToString("00#"), totalCount.ToString("00#"), destFilePath));
                                            OnCopyFileProgressChanged(file.Name, destFilePath, cnt, totalCount);
                                        }
                                        catch (System.Exception retryEx)
                                        {
                                            LogWrite("파일복사 재시도 실패 :: " + retryEx.ToString());
                                        }

                                        continue;
                                    }

                                    LogWrite("파일복사 오류 :: " + ex.ToString());
                                    LogWrite("└─ 오류파일 :: " + destFilePath);
                                    errorCount++;
                                    continue;
                                }
                            }
                        }
                    }
                    else
                    {
                        // An existing but empty row folder ends the whole copy with false, even
                        // when earlier rows were already copied.
                        LogWrite("파일복사 오류 :: 복사 할 파일이 없습니다.");
                        return false;
                    }
                }


                // Per-file errors are only logged and the method returns true; CheckUpdate then
                // finds the files left uncopied.
                if(errorCount > 0)
                {
                    LogWrite("[파일 복사 오류 카운트 :: " + errorCount + "개]");
                }
            }
            catch (System.Exception ex)
            {
                // Any other error, such as a missing download folder for a row, ends the copy
                // with failure.
                LogWrite(ex.StackTrace);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 루트 폴더에 파일 복사 처리
        /// </summary>
        /// <param name="DSMUpdateList">루트 폴더에 복사 할 DSM Update 모듈 목록</param>
        /// <param name="totalCount">복사 할 파일의 총 수</param>
        private bool RootCopyFile(DataRow[] DSMUpdateList, int totalCount)
        {
            int cnt = 0;
            int errorCount = 0;

            //기존에 복사된 임시 파일을 삭제
            string[] targetPath = Directory.GetFiles(StartAssemblyPath(), "*_SCRP_UPDATE_*.*", SearchOption.TopDirectoryOnly);

            // Only leftovers directly in the application folder are listed, and a listing failure
            // is not caught in this method.
            foreach (string path in targetPath)
            {
                try
                {
                    File.Delete(path);
                    LogWrite("_SCRP_UPDATE_ 루트 파일 삭제 :: " + path);
                }
                catch (System.Exception ex2)
                {
                    if (ex2.Message.Contains("경로에 대한 액세스가 거부"))
                    {
                        LogWrite("_SCRP_UPDATE_ 루트 파일 삭제 실패 :: " + path);
                    }
                    else
                    {
                        LogWrite("_SCRP_UPDATE_ 루트 파일 삭제 오류 :: " + ex2.Message);
                    }
                }
            }

            // Unlike CopyFile, a missing row folder is not caught here, so the exception leaves
            // Update without raising UpdateCompleted.
            foreach (DataRow row in DSMUpdateList)
            {
                DirectoryInfo di = new DirectoryInfo(Path.Combine(_DownLoadPath, row["서버파일명"].ToString()));
                FileInfo[] files = di.GetFiles();

                if (files.Length > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        // Only module rows with an empty 다운로드경로 are placed, and always in the
                        // application folder whatever base directory was given; other rows are
                        // handled by CopyFile alone.
                        if ((file.Name.Equals(row["실제파일명"].ToString())) && (string.IsNullOrEmpty(row["다운로드경로"].ToString())))
                        {
                            FileAttributes fatt = FileAttributes.Normal;
                            file.Attributes = fatt; // 실행권한 갖기

                            string sourceFilePath = file.FullName;
                            string destFilePath = Path.Combine(StartAssemblyPath(), file.Name);

                            string destDirPath = Path.GetDirectoryName(destFilePath);
                            if (!Directory.Exists(destDirPath))
                            {
                                Directory.CreateDirectory(destDirPath);
                            }

                            if (File.Exists(destFilePath))
                            {
                                File.SetAttributes(destFilePath, FileAttributes.Normal);
                            }

                            try
                            {
                                File.Copy(sourceFilePath, destFilePath, true);
                                cnt += 1;
                                // totalCount is the number of module rows, so a row with a
                                // non-empty 다운로드경로 leaves cnt below it; root copies raise no
                                // copy-progress event.
                                LogWrite(string.Format("루트복사 ({0}/{1}) :: {2}", cnt.ToString("00#"), totalCount.ToString("00#"), destFilePath));
                            }
                            catch (System.Exception ex)
                            {
                                // Same in-use handling as CopyFile: move the locked file aside
                                // under a _SCRP_UPDATE_ name, wait, retry once, and log a failed
                                // retry without counting it.
                                if (ex.Message.Contains("다른 프로세스에서 사용 중") || ex.Message.ToLower().Contains("it is being used by another process"))
                                {
                                    LogWrite("루트복사 실패 :: " + destFilePath);

                                    FileInfo refileInfo = new FileInfo(destFilePath);
                                    string tempFileName = string.Format("{0}{1}{2}{3}", refileInfo.Name.Replace(refileInfo.Extension, ""), "_SCRP_UPDATE_", DateTime.Now.ToString("yyyyMMddHHmmss"), refileInfo.Extension);
                                    string tempTargetPath = Path.Combine(StartAssemblyPath(), tempFileName);
                                    
                                    try
                                    {
                                        File.Move(destFilePath, tempTargetPath);
                                        LogWrite("└─ 변경파일 :: " + tempTargetPath);
                                    }
                                    catch (System.Exception ex2)
                                    {
                                        LogWrite("파일 변경 실패 :: " + ex2.ToString());
                                    }

                                    try
                                    {
                                        Thread.Sleep(500);

                                        File.Copy(sourceFilePath, destFilePath, true);
                                        cnt += 1;
                                        LogWrite(string.Format("루트복사 재시도 ({0}/{1}) :: {2}", cnt.ToString("00#"), totalCount.ToString("00#"), destFilePath));
                                    }
                                    catch (System.Exception retryEx)
                                    {
                                        LogWrite("루트복사 재시도 실패 :: " + retryEx.ToString());
                                    }

                                    continue;
                                }

                                LogWrite("루트복사 오류 :: " + ex.ToString());
                                LogWrite("└─ 오류파일 :: " + destFilePath);
                                errorCount++;
                                continue;
                            }
                        }
                    }
                }
                else
                {
                    LogWrite("루트복사 오류 :: 복사 할 파일이 없습니다.");
                    // Update then reports the root copy as failed.
                    return false;
                }
            }

            if (errorCount > 0)
            {
                LogWrite("[루트 복사 오류 카운트 :: " + errorCount + "개]");
            }

            return true;
        }

        private static bool IsInsideDirectory(string baseDir, string path)
        {
            // Normalising both paths and ending the root with one separator keeps sibling folders
            // out: with base C:\App, C:\AppData\x.dll fails the prefix test, and C:\App\..\x.dll
            // resolves to C:\x.dll and fails too; case is ignored.
            string root = Path.GetFullPath(baseDir).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(path);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        private IUpdater LoadUpdate()
        {           
            // The updater assembly is expected next to this assembly, and the type is created from
            // that file inside the new domain.
            string path = StartAssemblyPath() + "\\Melralia.BravoVex.Scraping.Update.dll";
            string typeName = "Melralia.BravoVex.Scraping.Update.Update";


            //─────────────────────────
            // 도메인을 별도로 생성한다.
            //─────────────────────────
            _AppDomain = AppDomain.CreateDomain("Domain");
            // Each call creates and stores a domain, and clearing _IsUnload marks it as loaded so
            // the callers' unload checks release it.
            _IsUnload = false;


            //─────────────────────────
            // 클래스의 필요한 함수만 별도의 도메인으로 호출한다.
            //─────────────────────────
            IUpdater iUpdater = null;

            try
            {
                // The result is a proxy to an object living in the new domain; 'as' yields null
                // when the object is not an IUpdater, and load or creation errors are logged and
                // also leave null, so callers test only for null.
                iUpdater = _AppDomain.CreateInstanceFromAndUnwrap(path, typeName) as IUpdater;
            }
            catch (System.Exception ex)
            {
                LogWrite("업데이트 인스턴스 로드 오류 :: " + ex.ToString());
            }

            return iUpdater;
        }

        private void UnLoadUpdate()
        {
            // A second call finds the field null and does nothing.
            if (_AppDomain != null)
            {
                AppDomain.Unload(_AppDomain);
                _AppDomain = null;
            }
        }

        /// <summary>
        /// 로그 파일 작성
        /// </summary>
        /// <param name="message">로그 메시지</param>
        private void LogWrite(string message)
        {
            // Appends _yyyy-MM-dd.log once, e.g. ...\Log\UPDATE becomes ...\Log\UPDATE_ plus
            // today's date and .log; the EndsWith test stops a second suffix on later messages.
            if (!_LogPath.EndsWith(".log"))
            {
                _LogPath = _LogPath + String.Format("_{0}.log", DateTime.Today.ToString("yyyy-MM-dd"));
            }

            try
            {
                StackTrace stackTrace = new StackTrace(true);
                int iUVal = stackTrace.FrameCount;
                StackFrame frame = stackTrace.GetFrame(1);

                // moduleName is the log file's folder, created on first use so the first message
                // of a run can be written.
                string moduleName = Path.GetDirectoryName(_LogPath);

                if (!Directory.Exists(moduleName))
                {
                    Directory.CreateDirectory(moduleName);
                }

                Write(message);
            }
            catch (System.Exception ex)
            {
                // Logging failures go to Trace only and never stop the update.
                Trace.WriteLine(ex.ToString());
            }

        }

        private void Write(string message)
        {
            DateTime now = DateTime.Now;
            // Fields are zero-padded to two digits, e.g. month 3 and second 7 print as 03 and 07.
            string datetime = String.Format("{0}-{1:0#}-{2:0#} {3:0#}:{4:0#}:{5:0#}", now.Year, now.Month, now.Day, now.Hour, now.Minute, now.Second);
            
            TextWriter tw = null;

            try
            {
                // The file is opened in append mode per message and closed in finally, so no
                // handle stays open between messages.
                tw = new StreamWriter(_LogPath, true, Encoding.UTF8);
                tw.WriteLine(String.Format("[{0}] {1}", datetime, message));
            }
            catch (System.Exception ex)
            {
                Trace.WriteLine(ex.ToString());
            }
            finally
            {
                if (tw != null)
                {
                    tw.Close();
                }
            }
        }

        /// <summary>
        /// 프로그램 실행 위치 확인 메서드
        /// </summary>
        /// <returns></returns>
        private string StartAssemblyPath()
        {
            // CodeBase is a file URI; UriBuilder and UnescapeDataString turn it into a local path
            // with escapes such as %20 decoded, and its directory is returned.
            string codeBase = System.Reflection.Assembly.GetExecutingAssembly().CodeBase;
            UriBuilder uri = new UriBuilder(codeBase);
            string path = Uri.UnescapeDataString(uri.Path);

            return Path.GetDirectoryName(path);
        }
    }
}
