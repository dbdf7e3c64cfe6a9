/*
 * Keeps another form of the list, reset and update flow, written with early returns instead of
 * nested branches. GetUpdateFileList_Bak, InitializeUpdate_Bak and Update_Bak share the fields,
 * LoadUpdate, UnLoadUpdate and logging of the update partial, so they load the updater into a
 * separate domain the same way the current methods do. LoadUpdate_Bak instead loads the updater
 * assembly into the current domain and builds the updater through a CreateInstance method found by
 * reflection. CopyFile_BAK and RootCopyFile_BAK stop at the first failed file and return false,
 * where the current copy methods log per-file errors and go on.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Melralia.BravoVex.Scraping.UpdateService
{
    public partial class UpdateService
    {
        /// <summary>
        /// DSM Update 동작
        /// </summary>
        /// <param name="inputData">
        /// IDataParameter[0] ( 필수 - 영업팀에서 받은 라이선스 번호 )
        /// IDataParameter[1] ( 필수 - 다운로드 요청 서버 URL )
        /// IDataParameter[2] ( 선택 - 설치 된 모듈 버전 List )
        /// IDataParameter[3] ( 선택 - 다운로드 경로 - 주어지지 않을 경우 DSM 설치경로)
        /// </param>
        public ResultGetUpdateList GetUpdateFileList_Bak(object[] inputData)
        {
            _DownLoadPath = string.Format("{0}\\DSMUpdate\\Download", StartAssemblyPath());
            _LogPath = string.Format("{0}\\DSMUpdate\\Log\\UPDATE", StartAssemblyPath());

            LogWrite("=========== DSM UPDATE LIST CHECK START ===========");

            ResultGetUpdateList result = new ResultGetUpdateList();

            // The load happens before the input is checked, so a bad base directory still creates
            // a domain first.
            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                result.IsError = true;
                result.IsErrorMessage = "업데이트 리스트 요청에 실패하였습니다.";
                result.UpdateFileList = null;
                LogWrite("업데이트 리스트 요청 오류 :: 인스턴스 생성에 실패하였습니다.");
                return result;
            }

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
                    LogWrite("다운로드 지정 경로 :: " + _BaseDirectory);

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
                // Any length other than exactly four, including five or more, leaves the base
                // directory empty.
                _BaseDirectory = string.Empty;
            }

            // As in the current methods, the string[] backing means slots 0 to 2 must be strings
            // or null.
            _InputData = new string[4];
            _InputData[0] = inputData[0];
            _InputData[1] = inputData[1];
            _InputData[2] = inputData.Length > 2 ? inputData[2] : null;
            _InputData[3] = _BaseDirectory;

            // No target-location overload is used here; the updater always gets the four-slot
            // array.
            result = iUpdater.GetUpdateFileList(_InputData);

            // Unload runs once per call; LoadUpdate clears _IsUnload for each new domain.
            if (!_IsUnload)
            {
                LogWrite("인스턴스 해제");
                UnLoadUpdate();
                _IsUnload = true;
            }

            LogWrite("=========== DSM UPDATE LIST CHECK END ============" + Environment.NewLine);

            return result;
        }

        /// <summary>
        /// 업데이트를 초기화
        ///     (!) 주의 :: 기본 설치 폴더에 있는 업데이트 파일 정보를 모두 삭제한다.
        ///                 개발자 요의에 의해서만 사용되도록 한다.
        /// </summary>
        public bool InitializeUpdate_Bak()
        {
            bool result = false;

            _DownLoadPath = string.Format("{0}\\DSMUpdate\\Download", StartAssemblyPath());
            _LogPath = string.Format("{0}\\DSMUpdate\\Log\\UPDATE", StartAssemblyPath());

            LogWrite("=========== DSM UPDATE INFO RESET START ===========");

            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                LogWrite("업데이트 초기화 오류 :: 인스턴스 생성에 실패하였습니다.");
                return result;
            }

            // The updater's bool is returned as is; false also comes back when loading failed.
            result = iUpdater.InitializeUpdate();

            if (!_IsUnload)
            {
                LogWrite("인스턴스 해제");
                UnLoadUpdate();
                _IsUnload = true;
            }

            LogWrite("=========== DSM UPDATE INFO RESET END ============" + Environment.NewLine);
            return result;
        }

        /// <summary>
        /// 업데이트를 초기화
        ///     (!) 주의 :: 주어진 경로에 있는 업데이트 파일 정보를 모두 삭제한다.
        ///                 개발자 요의에 의해서만 사용되도록 한다.
        /// </summary>
        /// <param name="path">업데이트를 초기화 할 위치</param>
        /// <returns></returns>
        public bool InitializeUpdate_Bak(string path)
        {
            bool result = false;

            _DownLoadPath = string.Format("{0}\\DSMUpdate\\Download", StartAssemblyPath());
            _LogPath = string.Format("{0}\\DSMUpdate\\Log\\UPDATE", StartAssemblyPath());

            LogWrite("=========== DSM UPDATE INFO RESET START ===========");

            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                LogWrite("업데이트 초기화 오류 :: 인스턴스 생성에 실패하였습니다.");
                return result;
            }

            // The path goes to the updater unchecked.
            result = iUpdater.InitializeUpdate(path);

            if (!_IsUnload)
            {
                LogWrite("인스턴스 해제");
                UnLoadUpdate();
                _IsUnload = true;
            }

            LogWrite("=========== DSM UPDATE INFO RESET END ============" + Environment.NewLine);
            return result;
        }

        private void Update_Bak(object[] inputData)
        {
            IUpdater iUpdater = LoadUpdate();
            if (iUpdater == null)
            {
                LogWrite("업데이트 오류 :: 인스턴스 생성에 실패하였습니다.");
                OnUpdateCompleted(false, "업데이트 오류 :: 인스턴스 생성에 실패하였습니다.");
                return;
            }

            iUpdater.UpdatableListFound += iUpdater_UpdatableListFound;
            iUpdater.FileTransferred += iUpdater_FileTransferred;
            iUpdater.ZipToFileProgressChanged += iUpdater_ZipToFileProgressChanged;

            // Same contract as in Update: an ERROR-named table carries a message in its first
            // cell, an empty table means nothing to update, and each other row names one file.
            DataTable updateList = iUpdater.DoUpdate(inputData);

            if (updateList.TableName.ToUpper().Equals("ERROR"))
            {
                LogWrite("업데이트 오류 :: " + updateList.Rows[0][0].ToString());
                OnUpdateCompleted(false, "업데이트 오류 :: " + updateList.Rows[0][0].ToString());
                return;
            }
            
            if (updateList.Rows.Count == 0)
            {
                OnUpdateCompleted(true, "");
                return;
            }


            //━━━━━━━━━━━━━━━━━━━━
            // 루트 폴더에 복사 할 DSM Update 모듈
            //━━━━━━━━━━━━━━━━━━━━
            DataRow[] dsmUpdateFilterList = updateList.Select("서버파일명='DSMUpdateService' OR 서버파일명='DSMUpdateAgent' OR 서버파일명='DSMUpdate' OR 서버파일명='DSMAuth'");

            int dsmUpdateFileCount = dsmUpdateFilterList.Length;

            if (dsmUpdateFileCount > 0)
            {
                //━━━━━━━━━━━━━━━━━━━━
                // DSM Update 모듈 교체가 포함되어 있는지 체크
                //━━━━━━━━━━━━━━━━━━━━
                _IsDSMUpdate = true;

                // Unloads before copying so module files held by the domain can be replaced;
                // _IsUnload then forces a reload before CheckUpdate.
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
                LogWrite("파일 복사 실패");
                OnUpdateCompleted(false, "파일 복사 실패");
                return;
            }


            //━━━━━━━━━━━━━━━━━━━━
            // 루트 폴더에 복사 할 DSM Update 모듈이 있는 경우 먼저 처리 후
            // 클래스 인스턴스 교체
            //━━━━━━━━━━━━━━━━━━━━
            if (_IsDSMUpdate)
            {
                // Calls the current RootCopyFile, and above the current CopyFile, so only the
                // control flow differs from Update.
                if (!RootCopyFile(dsmUpdateFilterList, dsmUpdateFileCount))
                {
                    LogWrite("DSM Update 파일 복사 실패");
                    OnUpdateCompleted(false, "DSM Update 파일 복사 실패");
                    return;
                }
            }


            //━━━━━━━━━━━━━━━━━━━━
            // 클래스 사용을 해제 했을 경우 강제로 로드한 후에
            // 업데이트 결함 항목 복원 처리
            //━━━━━━━━━━━━━━━━━━━━
            if (_IsUnload)
            {
                LogWrite("인스턴스 재생성");

                // The reloaded updater has no event handlers attached, so its notifications during
                // CheckUpdate are not forwarded.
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

        private IUpdater LoadUpdate_Bak()
        {          
            //기존 방식에서 클래스가 로드된 후 IUpdater 타입으로 캐스팅 할 수 없었다.
            //인스턴스 생성 처리 메소드를 추가하고 기존 리플렉션 객체를 생성하여 로드하는 방식을 사용하지 않도록 한다.
            string path = StartAssemblyPath() + "\\Melralia.BravoVex.Scraping.Update.dll";
            string typeName = "Melralia.BravoVex.Scraping.Update.Update";

            // Loads the updater into the current domain, so UnLoadUpdate does not affect it;
            // GetType with true throws if the type is missing, and these calls sit outside the try
            // below.
            Assembly assembly = Assembly.LoadFrom(path);
            Type type = assembly.GetType(typeName, true);
            // The true argument lets a non-public parameterless constructor be used.
            object instance = Activator.CreateInstance(type, true);

            // GetMethod by name finds a public instance or static method, and its return value is
            // cast to IUpdater.
            MethodInfo Method = type.GetMethod("CreateInstance");
            if (Method == null)
            {
                // A missing method is only logged; Method.Invoke below then throws on the null
                // reference, the catch logs it and null is returned.
                LogWrite("서비스 모듈로부터 CreateInstance 메서드를 얻을 수 없습니다.");
            }
            IUpdater iUpdater = null;
            // A null argument array matches a parameterless CreateInstance.
            object[] args = null;
            try
            {
                iUpdater = (IUpdater)Method.Invoke(instance, args);
            }
            catch (System.Exception ex)
            {
                LogWrite("업데이트 인스턴스 로드 오류 :: " + ex.ToString());
            }
            return iUpdater;
        }

        /// <summary>
        /// 파일 복사 처리
        /// </summary>
        /// <param name="updateList">업데이트 파일 목록</param>
        private bool CopyFile_BAK(DataTable updateList)
        {
            int cnt = 0;
            int totalCount = updateList.Rows.Count;

            foreach (DataRow row in updateList.Rows)
            {
                DirectoryInfo di = new DirectoryInfo(Path.Combine(_DownLoadPath, row["서버파일명"].ToString()));
                FileInfo[] files = di.GetFiles();

                if (files.Length > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        if (file.Name.Equals(row["실제파일명"].ToString()))
                        {
                            FileAttributes fatt = FileAttributes.Normal;
                            file.Attributes = fatt; // 실행권한 갖기

                            string sourceFilePath = file.FullName;
                            string destFilePath = String.Empty;

                            // Picks the application folder when no base directory is set,
                            // otherwise the base directory, then adds 다운로드경로 by string
                            // concatenation, so it needs a leading separator as in CopyFile.
                            if (String.IsNullOrEmpty(_BaseDirectory))
                            {
                                destFilePath = String.IsNullOrEmpty(row["다운로드경로"].ToString()) ? Path.Combine(StartAssemblyPath(), file.Name)
                                                                                                                : StartAssemblyPath() + Path.Combine(row["다운로드경로"].ToString(), file.Name);
                            }
                            else
                            {
                                destFilePath = String.IsNullOrEmpty(row["다운로드경로"].ToString()) ? Path.Combine(_BaseDirectory, file.Name)
                                                                                                                : _BaseDirectory + Path.Combine(row["다운로드경로"].ToString(), file.Name);
                            }

                            // Unlike CopyFile, a destination outside the base folder ends the
                            // whole copy with false.
                            if (!IsInsideDirectory(String.IsNullOrEmpty(_BaseDirectory) ? StartAssemblyPath() : _BaseDirectory, destFilePath))
                            {
                                LogWrite("DSMUpdate.CopyFile :: 대상 경로가 기준 폴더를 벗어납니다. " + destFilePath);
                                return false;
                            }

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
                                LogWrite(string.Format("파일복사 ({0}/{1}) :: {2}", cnt.ToString("00#"), totalCount.ToString("00#"), destFilePath));
                                OnCopyFileProgressChanged(file.Name, destFilePath, cnt, totalCount);
                            }
                            catch (System.Exception ex)
                            {
                                // Every copy failure is logged; only an exception text naming the
                                // one executable checked below leads to killing processes of that
                                // name, a one-second wait and a single retry, and every other
                                // failure returns false at once.
                                LogWrite("DSMUpdate.CopyFile_1 :: " + ex.ToString());
                                
                                if (ex.ToString().Contains("AutoClick.exe"))
                                {
                                    Process[] processes = Process.GetProcessesByName("AutoClick");
                                    
                                    foreach (Process p in processes)
                                    {
                                        p.Kill();
                                        LogWrite("사용 중인 AutoClick 종료");
                                    }

                                    try
                                    {
                                        Thread.Sleep(1000);

                                        File.Copy(sourceFilePath, destFilePath, true);
                                        cnt += 1;
                                        LogWrite(string.Format("파일복사 ({0}/{1}) :: {2}", cnt.ToString("00#"), totalCount.ToString("00#"), destFilePath));
                                        OnCopyFileProgressChanged(file.Name, destFilePath, cnt, totalCount);
                                    }
                                    catch (System.Exception retryEx)
                                    {
                                        LogWrite("DSMUpdate.CopyFile_2 :: " + retryEx.ToString());
                                        // A failed retry ends the copy with false; files copied
                                        // for earlier rows stay in place.
                                        return false;
                                    }
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // An empty row folder returns false; a missing one throws out of this method,
                    // as nothing here catches GetFiles errors.
                    LogWrite("복사 할 파일이 없습니다.");
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 루트 폴더에 파일 복사 처리
        /// </summary>
        /// <param name="DSMUpdateList">루트 폴더에 복사 할 DSM Update 모듈 목록</param>
        private bool RootCopyFile_BAK(DataRow[] DSMUpdateList)
        {
            // No cleanup of renamed leftovers and no retry in this version: the first copy error
            // returns false.
            int cnt = 0;

            foreach (DataRow row in DSMUpdateList)
            {
                DirectoryInfo di = new DirectoryInfo(Path.Combine(_DownLoadPath, row["서버파일명"].ToString()));
                FileInfo[] files = di.GetFiles();

                if (files.Length > 0)
                {
                    foreach (FileInfo file in files)
                    {
                        // Only module rows with an empty 다운로드경로 go to the application folder;
                        // other rows are skipped without a log line.
                        if ( (file.Name.Equals(row["실제파일명"].ToString())) && (string.IsNullOrEmpty(row["다운로드경로"].ToString())) )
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
                                // The log shows only the running count, since this version takes
                                // no total.
                                LogWrite(string.Format("루트복사 ({0}) :: {1}", cnt.ToString(), destFilePath));
                            }
                            catch (System.Exception ex)
                            {
                                LogWrite("DSMUpdate.RootCopyFile_1 :: " + ex.ToString());
                                return false;
                            }
                        }
                    }
                }
                else
                {
                    LogWrite("복사 할 파일이 없습니다.");
                    return false;
                }
            }
            return true;
        }
    }
}
