using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Runtime.Remoting;
using System.Windows.Forms;
using Melralia.BravoVex.Scraping.Auth;
using Melralia.BravoVex.Scraping.UpdateService;
using Melralia.Framework.Compress;
using System.Xml;

namespace Melralia.BravoVex.Scraping.Update
{
    /// <summary>
    /// 스크래핑 모듈 업데이트 구현체
    /// </summary>
    [Serializable]
    public class Update : MarshalByRefObject, IUpdater
    {
        /// <summary>
        /// Upate xml 파일의 경로
        /// </summary>
        private string _XmlPath = string.Empty;
        /// <summary>
        /// 다운로드 경로
        /// </summary>
        private string _DownLoadPath = string.Empty;
        /// <summary>
        /// 다운로드 취소 여부
        /// </summary>
        private bool _IsDownLoad = true;
        /// <summary>
        /// 입력 인자
        /// </summary>
        private object[] _InputData;
        /// <summary>
        /// 입력 인자로 받은 다운로드 경로
        /// </summary>
        private string _InputDownLoadPath = string.Empty;
        /// <summary>
        /// 입력 인자로 받은 자체모듈 경로
        /// </summary>
        private string _InputAuthPath = string.Empty;
        /// <summary>
        /// 다운로드 클래스
        /// </summary>
        private WebClient _WebClient;
        /// <summary>
        /// 다운로드 상태 및 진행정보 Class
        /// </summary>
        private TransmitInfo _TransmitInfo;
        /// <summary>
        /// 다운로드 대상 목록
        /// </summary>
        private DataTable _DownLoadTable;
        /// <summary>
        /// 스크래핑 모듈 업데이트를 진행한다.
        /// </summary>
        /// <param name="inputData">인증정보(object[])</param>
        /// <returns></returns>
        public DataTable DoUpdate(object[] inputData)
        {
            // Stores the input and fixes both working paths under the startup folder before
            // anything else, because CompareUpdatable reads _XmlPath, and DownLoadFile,
            // DeCompressionFile and DeleteFile read _DownLoadPath, from these fields rather than
            // from parameters.
            _InputData = inputData;
            _XmlPath = string.Format(@"{0}\DSMUpdate\Xml\{1}", this.StartUpPath(), "Update.xml");
            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", this.StartUpPath());

            // Update 시작
            this.LogWrite("[스크래핑 모듈 업데이트 진행]");

            // Update 목록 획득
            DataTable updateTable = AuthService.UpdateAuth(inputData);
            // A null result, or a table whose name contains ERROR in any letter case, is handed
            // straight back, so callers must test the table name; the match is on a substring, so
            // a name such as UPDATE_ERROR also stops here.
            if (updateTable == null || updateTable.TableName.ToUpper().Contains("ERROR"))
            {
                this.LogWrite("업데이트 인증 :: 웹서비스 업데이트 파일 목록 오류입니다.");
                return updateTable;
            }

            // 입력 인자 체크
            if (_InputData == null || _InputData.Length < 4)
            {
                // With no fourth input element, the installed files are looked for under the
                // startup folder; this root is what CompareUpdatable and CopyAuthXml prefix to
                // each row's relative path.
                _InputDownLoadPath = this.StartUpPath();

            }
            else
            {
                if (_InputData[3] == null || string.IsNullOrEmpty(_InputData[3].ToString()))
                {
                    _InputDownLoadPath = this.StartUpPath();
                }
                else
                {
                    // A non-empty element 3, converted with ToString, overrides the root for the
                    // rest of this run.
                    _InputDownLoadPath = _InputData[3].ToString();
                }
            }

            // Auth XML 복사
            DataTable dtXmlPath = AuthService.CopyAuthXmlList();
            // CopyAuthXml must run after the root above is chosen, since it copies into folders
            // under _InputDownLoadPath; a null or ERROR table only skips the copy and the update
            // goes on.
            if (dtXmlPath != null && !dtXmlPath.TableName.ToUpper().Contains("ERROR"))
            {
                CopyAuthXml(dtXmlPath);
            }

            this.LogWrite(string.Format("웹서비스 업데이트 파일 목록 :: 총 {0}개", updateTable.Rows.Count));

            // Clone copies only the columns, so _DownLoadTable starts empty with the server
            // schema; GetUpdatableFiles adds seven values per row and they must match this column
            // order.
            _DownLoadTable = updateTable.Clone();

            // 다운로드 제한여부 체크
            if (updateTable.Select("다운로드가능여부 = '1'").Length > 0)
            {
                // A single row whose 다운로드가능여부 column holds the string 1 stops the whole update
                // before any version check or download, even when every other row is allowed.
                return CreateErrorTable("다운로드 제한된 파일이 존재합니다.");
            }

            // Builds the list of files needing an update, at most one per server file name, and
            // fills _DownLoadTable as a side effect.
            var updateFileList = GetUpdatableFiles(updateTable);
            // Raised through the list overload, which passes a null sender rather than this
            // instance.
            this.OnUpdatableListFound(updateFileList);

            this.LogWrite(string.Format("업데이트 버전체크 파일 목록 :: 총 {0}개", updateFileList.Count));

            List<TransmitFile> fileList = new List<TransmitFile>(updateFileList);
            // Download 정보
            _TransmitInfo = new TransmitInfo();
            _TransmitInfo.TotalFileCount = fileList.Count;

            // When nothing needs updating the empty _DownLoadTable is returned; its name is the
            // server table's, which passed the ERROR test above, so callers can tell it from an
            // error table.
            if (fileList.Count == 0)
            {
                _TransmitInfo.TotalFileCount = 0;
                return _DownLoadTable;
            }

            // Created only when there is something to fetch, then reused for every file in the
            // loop.
            _WebClient = new WebClient();

            // Download
            this.DownLoadFile(fileList);

            // The flag is false once any single file failed; DownLoadFile stops at that file, so
            // later files are never fetched, and DeleteFile with the flag false removes the whole
            // Download folder.
            if (!_IsDownLoad)
            {
                DeleteFile();
                return CreateErrorTable("파일이 정상적으로 다운로드 되지 않았습니다.");
            }

            // 다운로드 폴더 압축 해제
            if (!DeCompressionFile(fileList))
            {
                // Here the flag is still true, so DeleteFile walks the files left under Download
                // and removes the folders holding them instead of taking the root branch.
                DeleteFile();
                return CreateErrorTable("다운로드 파일 압축해제를 실패하였습니다.");
            }

            // On success the table lists every row judged updatable, including rows that repeat a
            // server name the download list skipped; the extracted files stay in Download until
            // CheckUpdate compares and removes them.
            return _DownLoadTable;
        }

        /// <summary>
        /// 스크래핑 모듈 업데이트 적용여부를 확인한다.
        /// </summary>
        /// <param name="updateList"></param>
        /// <param name="inputData"></param>
        /// <returns></returns>
        public bool CheckUpdate(DataTable updateList, object[] inputData)
        {
            // Starts true and turns false only when an installed file's write time differs from
            // its extracted copy or when writing Update.xml throws; an exception during the
            // comparison is only logged.
            bool isUpdate = true;
            _XmlPath = string.Format(@"{0}\DSMUpdate\Xml\{1}", this.StartUpPath(), "Update.xml");
            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", this.StartUpPath());

            // Update 시작
            this.LogWrite("[스크래핑 모듈 업데이트 적용 확인]");

            try
            {
                // 입력 인자 체크
                if (inputData == null || inputData.Length < 4)
                {
                    // Same root choice as DoUpdate, so the installed paths built below point at
                    // the files that run compared against.
                    _InputDownLoadPath = this.StartUpPath();
                }
                else
                {
                    if (inputData[3] == null || string.IsNullOrEmpty(inputData[3].ToString()))
                    {
                        _InputDownLoadPath = this.StartUpPath();
                    }
                    else
                    {
                        _InputDownLoadPath = inputData[3].ToString();
                    }
                }

                // Each row is looked up in Download\<서버파일명>, the folder DeCompressionFile
                // extracted into; GetFiles throws when that folder is missing, which lands in the
                // catch below and ends the loop over the remaining rows.
                foreach (DataRow dr in updateList.Rows)
                {
                    DirectoryInfo parent = new DirectoryInfo(Path.Combine(_DownLoadPath, dr["서버파일명"].ToString()));
                    FileInfo[] files = parent.GetFiles();

                    if (files.Length != 0)
                    {
                        foreach (var file in files)
                        {
                            if (file.Name.Equals(dr["실제파일명"].ToString()))
                            {
                                string downLoadedUpdateFilePath = file.FullName;
                                DateTime oldDllDateTime = File.GetLastWriteTime(
                                    string.IsNullOrEmpty(dr["다운로드경로"].ToString()) 
                                        ? Path.Combine(_InputDownLoadPath, file.Name) 
                                        : _InputDownLoadPath + Path.Combine(dr["다운로드경로"].ToString(), file.Name));
                                
                                // The extracted copy carries the archive's write time, which
                                // DownLoadFile set from the version string, so equal times mean
                                // the installed file is the updated one; a missing installed file
                                // yields a fixed default time from GetLastWriteTime and does not
                                // match.
                                DateTime newDllDateTime = File.GetLastWriteTime(downLoadedUpdateFilePath);
                                if (DateTime.Compare(oldDllDateTime, newDllDateTime) != 0)
                                {
                                    isUpdate = false;
                                    // break leaves only the inner loop; the outer loop still
                                    // visits the other rows, but the result stays false.
                                    break;
                                }
                            }
                        }
                    }
                }

            }
            catch (System.Exception ex)
            {
                LogWrite("CheckUpdate :: " + ex.Message);
            }
            finally
            {
                // The Download folder is cleared whether the comparison succeeded, failed or
                // threw, so extracted copies do not survive this call.
                DeleteFile();
            }
            if (isUpdate)
            {
                // XML Create & Edit
                try
                {
                    // Update.xml is written only when every compared file matched; a missing,
                    // empty or unreadable file is rebuilt by SaveXML, while a readable one is
                    // merged by EditXML so entries for servers absent from this list are kept.
                    if (File.Exists(_XmlPath))
                    {
                        if (string.IsNullOrEmpty(ReadFile(_XmlPath)))
                        {
                            SaveXML(updateList);
                        }
                        else
                        {
                            EditXML(updateList);
                        }
                    }
                    else
                    {
                        SaveXML(updateList);
                    }
                }
                catch (System.Exception ex)
                {
                    // SaveXML and EditXML log their own load and save errors without throwing, so
                    // this branch only sees errors raised outside their try blocks, such as from
                    // the directory check or file creation.
                    LogWrite("CheckUpdate.SaveXml :: " + ex.Message);
                    isUpdate = false;
                }
            }
            return isUpdate;
        }

        /// <summary>
        /// Update File 목록을 획득한다.
        /// </summary>
        /// <param name="inputData"></param>
        public ResultGetUpdateList GetUpdateFileList(object[] inputData)
        {
            // Reports through a ResultGetUpdateList instead of throwing; every error path sets
            // IsError to true and a message.
            ResultGetUpdateList resultList = new ResultGetUpdateList();

            this.LogWrite("[스크래핑 모듈 업데이트 리스트 확인]");

            // XML 비교를 위한 폴더구조 저장
            if (inputData[0].ToString() != "10101" && inputData[0].ToString() != "10102")
            {
                // Unless element 0 is one of the two listed codes, the comparison root is reset to
                // the startup folder, so a path given to the two-argument overload survives only
                // for those codes.
                _InputDownLoadPath = this.StartUpPath();
            }

            // Auth XML 경로 획득
            if (inputData == null || inputData.Length < 4)
            {
                // Here element 3 picks the root holding Update.xml, not the comparison root it
                // selects in DoUpdate and CheckUpdate.
                _InputAuthPath = this.StartUpPath();
            }
            else
            {
                if (inputData[3] == null || string.IsNullOrEmpty(inputData[3].ToString()))
                {
                    _InputAuthPath = this.StartUpPath();
                }
                else
                {
                    _InputAuthPath = inputData[3].ToString();
                }
            }

            // Update Xml 경로
            _XmlPath = string.Format(@"{0}\DSMUpdate\Xml\{1}", _InputAuthPath, "Update.xml");

            // Both roots are logged because they can differ: versions are read from the XML under
            // one, local files are checked under the other.
            this.LogWrite("파일 비교 경로 :: " + _InputDownLoadPath);
            this.LogWrite("Update XML 경로 :: " + _XmlPath);

            // The Download path stays under the startup folder regardless of either root.
            _DownLoadPath = string.Format(@"{0}\DSMUpdate\Download", this.StartUpPath());
            try
            {
                // Update 목록 획득
                DataTable updateTable = AuthService.UpdateAuth(inputData);
                // A null table gets a fixed message, while an ERROR table's own first cell is
                // passed through as the message.
                if (updateTable == null)
                {
                    this.LogWrite("업데이트 리스트 요청 :: 업데이트 인증 실패");
                    resultList.IsError = true;
                    resultList.IsErrorMessage = "업데이트 인증에 실패하였습니다.";
                    resultList.UpdateFileList = null;
                    return resultList;
                }
                else
                {
                    if (updateTable.TableName.ToUpper().Contains("ERROR"))
                    {
                        // Reads the first cell, so an ERROR table with no rows throws here and
                        // ends in the catch with the generic message.
                        string errMsg = updateTable.Rows[0][0].ToString();
                        this.LogWrite("업데이트 리스트 요청 :: " + errMsg);
                        resultList.IsError = true;
                        resultList.IsErrorMessage = errMsg;
                        resultList.UpdateFileList = null;
                        return resultList;
                    }
                }

                this.LogWrite(string.Format("웹서비스 업데이트 파일 목록 :: 총 {0}개", updateTable.Rows.Count));

                // _DownLoadTable is refilled here as well, although this method downloads nothing.
                _DownLoadTable = updateTable.Clone();

                // 다운로드 제한여부 체크
                if (updateTable.Select("다운로드가능여부 = '1'").Length > 0)
                {
                    this.LogWrite("업데이트 리스트 요청 :: 다운로드 제한된 파일이 존재");
                    resultList.IsError = true;
                    resultList.IsErrorMessage = "업데이트 리스트에 다운로드 제한된 파일이 존재합니다.";
                    resultList.UpdateFileList = null;
                    return resultList;
                }

                // Same filtering as DoUpdate: one entry per server file name, with accepted rows
                // also added to _DownLoadTable.
                var updateFileList = GetUpdatableFiles(updateTable);
                this.OnUpdatableListFound(updateFileList);

                this.LogWrite(string.Format("업데이트 버전체크 파일 목록 :: 총 {0}개", updateFileList.Count));

                List<TransmitFile> fileList = new List<TransmitFile>(updateFileList);

                resultList.IsError = false;
                resultList.IsErrorMessage = string.Empty;
                // The returned list holds one entry per server file name, while _DownLoadTable may
                // hold more rows for the same name.
                resultList.UpdateFileList = fileList;
                return resultList;
            }
            catch
            {
                // Any exception, from AuthService, the XML compare or the table reads, becomes
                // this generic failure; UpdateFileList keeps the value the new result object
                // started with.
                resultList.IsError = true;
                resultList.IsErrorMessage = "업데이트 리스트 요청에 실패하였습니다.";
                return resultList;
            }
            finally
            {
                // Cleared on every exit so a later call cannot pick up this root;
                // _InputDownLoadPath is not cleared and stays for CompareUpdatable in later calls
                // on this instance.
                _InputAuthPath = string.Empty;
            }
        }

        /// <summary>
        /// Update File 목록을 획득한다. - 다운로드 경로 지정 기능
        /// </summary>
        /// <param name="inputData"></param>
        /// <param name="inputDownLoadPath">파일 비교 경로</param>
        /// <returns></returns>
        public ResultGetUpdateList GetUpdateFileList(object[] inputData, string inputDownLoadPath)
        {
            _InputDownLoadPath = string.Empty;
            // Sets the comparison root before delegating; the single-argument method may still
            // overwrite it depending on element 0.
            _InputDownLoadPath = inputDownLoadPath;
            
            return GetUpdateFileList(inputData);
        }

        /// <summary>
        /// 스크래핑 모듈 업데이트 정보 리셋
        /// </summary>
        /// <returns></returns>
        public bool InitializeUpdate()
        {
            this.LogWrite("[스크래핑 모듈 업데이트 정보 초기화]");

            _XmlPath = string.Format(@"{0}\DSMUpdate\Xml\{1}", this.StartUpPath(), "Update.xml");

            // A missing file already makes CompareUpdatable treat every file as updatable, so this
            // counts as success.
            if (!File.Exists(_XmlPath))
            {
                this.LogWrite("업데이트 정보 XML 파일이 존재하지 않습니다.");
                return true;
            }

            try
            {
                DirectoryInfo parent = new DirectoryInfo(string.Format(@"{0}\DSMUpdate\Xml", this.StartUpPath()));
                if (!parent.Exists)
                {
                    this.LogWrite("업데이트 정보 XML 디렉토리가 존재하지 않습니다.");
                    return true;
                }

                // The search includes subfolders and stops at the first file named exactly
                // Update.xml, compared case-sensitively.
                FileInfo[] files = parent.GetFiles("*.*", SearchOption.AllDirectories);
                
                if (files.Length != 0)
                {
                    foreach (var file in files)
                    {
                        if (file.Name.Equals("Update.xml") && file.Exists)
                        {
                            // Resetting the attributes removes a read-only flag that would make
                            // Delete throw.
                            file.Attributes = FileAttributes.Normal;
                            file.Delete();

                            this.LogWrite("업데이트 정보 초기화 :: " + file.FullName + " 파일 삭제");

                            return true;
                        }
                    }
                }
                else
                {
                    this.LogWrite("업데이트 정보 XML 파일이 존재하지 않습니다. (2)");
                    return true;
                }
                
                // Reached when files exist but none is named Update.xml; still reported as
                // success.
                return true;
            }
            catch (System.Exception ex)
            {
                this.LogWrite("InitializeUpdate :: " + ex.Message);
                // Only an exception, such as a locked or inaccessible file, gives false.
                return false;
            }
        }

        /// <summary>
        /// 스크래핑 모듈 업데이트 정보 리셋
        /// </summary>
        /// <returns></returns>
        public bool InitializeUpdate(string path)
        {
            this.LogWrite("[스크래핑 모듈 업데이트 정보 초기화]");

            string initPath = string.Empty;
            // A null or empty path falls back to the startup folder; otherwise the steps match the
            // parameterless overload but rooted at the given path.
            if (string.IsNullOrEmpty(path))
            {
                initPath = this.StartUpPath();
            }
            else
            {
                initPath = path;
                this.LogWrite("업데이트 실행 지정 디렉토리 :: " + initPath);
            }

            // _XmlPath keeps this root after the call, so CompareUpdatable reads from here until
            // another method sets the field again.
            _XmlPath = string.Format(@"{0}\DSMUpdate\Xml\{1}", initPath, "Update.xml");

            if (!File.Exists(_XmlPath))
            {
                this.LogWrite("업데이트 정보 XML 파일이 존재하지 않습니다.");
                return true;
            }

            try
            {
                DirectoryInfo parent = new DirectoryInfo(string.Format(@"{0}\DSMUpdate\Xml", initPath));
                if (!parent.Exists)
                {
                    this.LogWrite("업데이트 정보 XML 디렉토리가 존재하지 않습니다.");
                    return true;
                }

                FileInfo[] files = parent.GetFiles("*.*", SearchOption.AllDirectories);
                
                if (files.Length != 0)
                {
                    foreach (var file in files)
                    {
                        if (file.Name.Equals("Update.xml") && file.Exists)
                        {
                            file.Attributes = FileAttributes.Normal;
                            file.Delete();

                            this.LogWrite("업데이트 정보 초기화 :: " + file.FullName + " 파일 삭제");

                            return true;
                        }
                    }
                }
                else
                {
                    this.LogWrite("업데이트 정보 XML 파일이 존재하지 않습니다. (2)");
                    return true;
                }

                return true;
            }
            catch (System.Exception ex)
            {
                this.LogWrite("InitializeUpdate :: " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Copies Auth.xml from the startup folder's DSMUpdate\Xml into DSMUpdate\Xml under each
        /// relative folder listed in column 0, rooted at _InputDownLoadPath, and copies once more
        /// when the sizes differ afterwards.
        /// </summary>
        private void CopyAuthXml(DataTable table)
        {
            // Xml 파일이 존재하는 Path
            string sourceXmlPath = string.Format(@"{0}\DSMUpdate\Xml\{1}", System.Windows.Forms.Application.StartupPath, "Auth.xml");

            // i counts successful copies and j counts size-mismatch retries; both only number the
            // log lines.
            int i = 0;
            int j = 0;

            // 다운로드 경로
            string targetXmlPath = string.Empty;

            // 다운로드 경로 FullPath
            string copyDir = string.Empty;

            // 다운로드 경로
            string currentDir = string.Empty;

            foreach (DataRow dr in table.Rows)
            {
                currentDir = dr[0].ToString();
                copyDir = string.IsNullOrEmpty(currentDir) ? @"DSMUpdate\Xml\Auth.xml" : Path.Combine(currentDir, @"DSMUpdate\Xml\Auth.xml");
                // Skipped when the target would be the source itself: the root equals the startup
                // folder and the row folder is empty or a lone backslash.
                if (_InputDownLoadPath == this.StartUpPath() && (string.IsNullOrEmpty(currentDir) || currentDir.Equals("\\")))
                {
                    continue;
                }

                // Plain concatenation, so row folder \Sub with root C:\App gives
                // C:\App\Sub\DSMUpdate\Xml\Auth.xml.
                targetXmlPath = _InputDownLoadPath + copyDir;                 

                try
                {
                    Auth.Common.CheckDirectory(targetXmlPath);

                    if (File.Exists(sourceXmlPath))
                    {
                        File.Copy(sourceXmlPath, targetXmlPath, true);
                        i++;
                        this.LogWrite(string.Format("인증XML적용 ({0}) :: {1}", i.ToString("00#"), targetXmlPath));
                    }
                    else
                    {
                        this.LogWrite("원본 인증 XML이 존재하지 않습니다. (" + sourceXmlPath + ")");
                        // A missing source would fail every later row the same way, so the loop
                        // stops at the first one.
                        break;
                    }

                    long s1 = GetFileSize(sourceXmlPath);
                    long s2 = GetFileSize(targetXmlPath);

                    // A size difference after the copy triggers exactly one more copy, which is
                    // not checked again; GetFileSize gives 0 for a missing file, so a missing
                    // target also counts as different.
                    if (s1 != s2)
                    {
                        this.LogWrite(string.Format("└─ 원본인증XML 크기 :: {0}", (new FileInfo(sourceXmlPath)).Length.ToString()));
                        this.LogWrite(string.Format("└─ 복사인증XML 크기 :: {0}", (new FileInfo(targetXmlPath)).Length.ToString()));

                        File.Copy(sourceXmlPath, targetXmlPath, true);
                        j++;
                        this.LogWrite(string.Format("└─ 인증XML적용 재시도 ({0}) :: {1}", j.ToString("00#"), targetXmlPath));
                    }
                }
                catch (System.Exception ex)
                {
                    this.LogWrite("CopyAuthXml :: " + ex.Message);
                    // Any error ends the whole loop, so rows after the failing one get no copy.
                    break;
                }
            }
        }

        /// <summary>
        /// 스크래핑 모듈 업데이트 시작 경로
        /// </summary>
        /// <returns></returns>
        private string StartUpPath()
        {
            // Every default root in this class comes from this WinForms value, the folder of the
            // executable that started the application.
            return System.Windows.Forms.Application.StartupPath;
        }

        /// <summary>
        /// Builds the error shape callers test for: a table named ERROR with a single 에러메시지 column
        /// and one row holding the message.
        /// </summary>
        private DataTable CreateErrorTable(string errorMessage)
        {
            DataTable errorTable = new DataTable("ERROR");
            errorTable.Columns.Add("에러메시지");

            errorTable.Rows.Add(new object[] { errorMessage });

            return errorTable;
        }

        /// <summary>
        /// Turns each server row into a TransmitFile, keeps those CompareUpdatable accepts, copies
        /// every accepted row into _DownLoadTable, and returns at most one TransmitFile per
        /// ServerName, the first seen; _DownLoadTable must already be cloned from a table with
        /// these seven columns in this order.
        /// </summary>
        private List<TransmitFile> GetUpdatableFiles(DataTable sourceTable)
        {
            List<TransmitFile> updateFileList = new List<TransmitFile>();

            foreach (DataRow dr in sourceTable.Rows)
            {
                TransmitFile transmitFile = new TransmitFile();
                transmitFile.ServerName = dr["서버파일명"].ToString();
                transmitFile.FullName = dr["실제파일명"].ToString();
                transmitFile.Framework = dr["Framework버전"].ToString();
                transmitFile.Version = dr["파일버전"].ToString();
                transmitFile.LocalPath = dr["다운로드경로"].ToString();
                transmitFile.Enabled = dr["다운로드가능여부"].ToString();
                transmitFile.Uri = dr["다운로드주소"].ToString();

                if (CompareUpdatable(transmitFile))
                {
                    // Added before the duplicate check, so a second row with the same 서버파일명
                    // appears in the table but not in the returned list.
                    _DownLoadTable.Rows.Add(new object[] { transmitFile.ServerName, transmitFile.FullName, transmitFile.Framework, transmitFile.Version, transmitFile.LocalPath, transmitFile.Enabled, transmitFile.Uri });

                    //동일한 Server XML이 존재할 경우 건너뜀
                    if (updateFileList.Exists(tf =>
                        {
                            if (tf.ServerName == transmitFile.ServerName)
                                return true;
                            else
                                return false;
                        }))
                        continue;
                    // With rows A, A and B all accepted, the list is A and B while the table holds
                    // three rows.
                    updateFileList.Add(transmitFile);
                }
            }

            return updateFileList;
        }

        /// <summary>
        /// Decides whether one server file needs downloading. True when Update.xml is missing,
        /// empty or unreadable, has no entry for the ServerName, records a lower version than the
        /// server, holds a value that fails to parse, or records an equal version while the local
        /// file is missing or older than that version stamp.
        /// </summary>
        private bool CompareUpdatable(TransmitFile transmitFile)
        {

            if (File.Exists(_XmlPath))
            {
                if (string.IsNullOrEmpty(ReadFile(_XmlPath)))
                {
                    return true;
                }

                XmlDocument xmlDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                xmlDoc.XmlResolver = null;
                try
                {
                    xmlDoc.PreserveWhitespace = false;
                    xmlDoc.Load(_XmlPath);
                }
                catch (System.Exception ex)
                {
                    // A load error is only logged; the empty document then yields no matching
                    // node, so the method ends by returning true.
                    this.LogWrite("CompareUpdatable.XmlLoad :: " + ex.Message);
                }

                string nodeQuery = string.Format(@"//UpdateFile[@{0}='{1}']", "ServerName", transmitFile.ServerName);

                XmlNode sourceNode = xmlDoc.SelectSingleNode(nodeQuery);

                if (sourceNode != null)
                {
                    try
                    {
                        // Both sides are parsed as Int32; elsewhere versions are yyyyMMddHH
                        // stamps, and ten digits in that form fit in Int32.
                        int xmlV = int.Parse(sourceNode.Attributes["Version"].Value);
                        int svrV = int.Parse(transmitFile.Version);

                        // Example: XML 105 and server 110 returns true; XML 110 and server 105
                        // skips both branches and returns false.
                        if (xmlV < svrV)
                        {
                            LogWrite(string.Format("서버({0}) / XML({1}) :: {2}", svrV, xmlV, string.IsNullOrEmpty(transmitFile.LocalPath) ? transmitFile.FullName : Path.Combine(transmitFile.LocalPath, transmitFile.FullName)));
                            return true;
                        }
                        else if (xmlV == svrV)
                        {
                            // With equal versions and no comparison root there is nothing local to
                            // check, so the file is skipped.
                            if (string.IsNullOrEmpty(_InputDownLoadPath))
                            {
                                return false;
                            }

                            // Same path rule as CheckUpdate: the row path is concatenated onto the
                            // root and should start with a separator.
                            string currentFilePath = string.IsNullOrEmpty(transmitFile.LocalPath)
                                ? Path.Combine(_InputDownLoadPath, transmitFile.FullName)
                                : _InputDownLoadPath + Path.Combine(transmitFile.LocalPath, transmitFile.FullName);
                            if (!File.Exists(currentFilePath))
                            {
                                this.LogWrite("로컬파일 누락 :: " + currentFilePath);
                                return true;
                            }
                            DateTime lastWriteTime = File.GetLastWriteTime(currentFilePath);
                            // The local write time is reduced to the same yyyyMMddHH form,
                            // dropping minutes and seconds, so a file stamped from this version by
                            // DownLoadFile and DeCompressionFile compares equal.
                            int localV = Int32.Parse(lastWriteTime.ToString("yyyyMMddHH"));

                            // Only a local file older than the recorded version triggers a
                            // download; a newer one is left alone.
                            if (xmlV > localV)
                            {
                                LogWrite(string.Format("로컬({0}) / XML({1}) :: {2}", localV, xmlV, currentFilePath));
                                return true;
                            }

                            return false;
                        }

                        return false;
                    }
                    catch (System.Exception ex)
                    {
                        LogWrite("CompareUpdatable.FileVersion :: " + ex.Message);
                        LogWrite("└─ 에러노드확인 :: " + sourceNode.OuterXml);
                        // A missing or non-numeric Version attribute, or a non-numeric server
                        // version, forces a download instead of skipping the file.
                        return true;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Saves each file in order to Download\&lt;ServerName&gt;.zip through the shared
        /// WebClient, stamps it with its version time, then updates _TransmitInfo and raises
        /// FileTransferred; the first failure clears _IsDownLoad and ends the loop.
        /// </summary>
        private void DownLoadFile(List<TransmitFile> fileList)
        {
            foreach (TransmitFile tFile in fileList)
            {
                // Also stops before the first file when an earlier call on this instance already
                // cleared the flag.
                if (!_IsDownLoad)
                {
                    return;
                }

                // 다운로드 정보
                _TransmitInfo.CurrentFileName = tFile.FullName;

                // 다운로드 파일 경로
                string downLoadFilePath = Path.Combine(_DownLoadPath, tFile.ServerName) + ".zip";

                // 경로가 없을 시 경로 생성
                string downLoadParentPath = Path.GetDirectoryName(downLoadFilePath);
                // WebClient.DownloadFile does not create missing folders, so the parent is created
                // here.
                if (!Directory.Exists(downLoadParentPath))
                {
                    Directory.CreateDirectory(downLoadParentPath);
                }

                DateTime lastWriteTime = new DateTime();
                try
                {
                    _WebClient.DownloadFile(new System.Uri(tFile.Uri), downLoadFilePath);
                    // Version must start with at least ten digits read as year, month, day and
                    // hour, with minutes and seconds zero; a shorter or non-numeric version throws
                    // here and counts as a failed download even though the file was already saved.
                    lastWriteTime = new DateTime(Int32.Parse(tFile.Version.Substring(0, 4)), Int32.Parse(tFile.Version.Substring(4, 2)),
                        Int32.Parse(tFile.Version.Substring(6, 2)), Int32.Parse(tFile.Version.Substring(8, 2)), 0, 0);
                    File.SetLastWriteTime(downLoadFilePath, lastWriteTime);
                }
                catch (System.Exception ex)
                {
                    // The 404 test matches the Korean text of the exception message, so under
                    // other UI languages a missing file goes to the generic branch with the raw
                    // message.
                    if (ex.Message.Contains("원격 서버에서 (404) 찾을 수 없음 오류를 반환했습니다"))
                    {
                        this.LogWrite("DownLoadFile :: 다운로드 대상 파일이 존재하지 않습니다.");
                    }
                    else
                    {
                        this.LogWrite("DownLoadFile :: " + ex.Message);
                    }
                    LogWrite("└ 다운로드파일경로 :: " + downLoadFilePath);
                    LogWrite("└ 실제파일명 :: " + tFile.FullName);
                    LogWrite("└ 서버파일명 :: " + tFile.ServerName);
                    _IsDownLoad = false;
                    return;
                }

                // Counted only after both the download and the timestamp succeeded.
                _TransmitInfo.TransferedFileCount++;
                this.OnFileTransferred(_TransmitInfo);
                this.LogWrite(string.Format("다운로드 ({0}/{1}) :: {2}", _TransmitInfo.TransferedFileCount.ToString("00#"), _TransmitInfo.TotalFileCount.ToString("00#"), tFile.FullName));
            }

        }

        /// <summary>
        /// Extracts each downloaded archive into a folder of the same name beside it, copies the
        /// archive's write time onto the extracted file, deletes the archive and reports progress.
        /// Returns false only when no archive exists at all or an exception is thrown; a file
        /// without a matching archive, or whose extraction returns false, is passed over.
        /// </summary>
        private bool DeCompressionFile(List<TransmitFile> fileList)
        {
            try
            {
                int i = 0;
                int iTotalCount = fileList.Count;
                string zipPass = "<ZIP_PASSWORD>";
                DirectoryInfo parent = new DirectoryInfo(_DownLoadPath);
                FileInfo[] zipFiles = parent.GetFiles("*.zip", SearchOption.AllDirectories);

                if (zipFiles.Length != 0)
                {
                    foreach (var tFile in fileList)
                    {
                        foreach (var zipFile in zipFiles)
                        {
                            // An archive matches when its name with every .zip occurrence removed
                            // equals ServerName, so abc.zip matches ServerName abc.
                            if (zipFile.Name.Replace(Path.GetExtension(zipFile.FullName), "").Equals(tFile.ServerName))
                            {
                                // The extracted file is expected at <archive
                                // folder>\<ServerName>\<FullName>; SetLastWriteTime throws if
                                // extraction put it elsewhere, which returns false and leaves the
                                // remaining archives.
                                string unZipFilePath = Path.Combine(zipFile.Directory.ToString(), Path.Combine(tFile.ServerName, tFile.FullName));

                                // 다운로드 폴더 압축 해제
                                if (FileZip.ZipToFiles(zipFile.FullName, zipFile.FullName.Replace(Path.GetExtension(zipFile.FullName), ""), zipPass))
                                {
                                    // 마지막 수정일 변경
                                    File.SetLastWriteTime(unZipFilePath, File.GetLastWriteTime(zipFile.FullName));

                                    // 압축파일 삭제
                                    File.Delete(zipFile.FullName);
                                    // Rises only on successful extraction, so the progress count
                                    // can end below iTotalCount.
                                    i++;
                                    this.LogWrite(string.Format("압축해제 ({0}/{1}) :: {2}", i.ToString("00#"), iTotalCount.ToString("00#"), zipFile.Name));
                                    this.OnZipToFileProgressChanged(zipFile.Name, tFile.FullName, i, iTotalCount);
                                    // Moves on to the next TransmitFile once its archive is
                                    // handled, so each file uses at most one archive.
                                    break;
                                }

                            }
                        }
                    }
                }
                else
                {
                    this.LogWrite("압축 해제 할 파일이 없습니다.");
                    // No archives at all is a failure, which makes DoUpdate clear the Download
                    // folder and return an error table.
                    return false;
                }
            }
            catch (System.Exception ex)
            {
                this.LogWrite("DeCompressionFile :: " + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 압축 파일이 풀린 다운로드 경로 제거
        /// </summary>
        private void DeleteFile()
        {
            // Two modes keyed on _IsDownLoad: after a failed download the whole Download tree is
            // removed; otherwise each folder holding a leftover file is deleted with its contents,
            // which after extraction are the per-ServerName folders.
            DirectoryInfo targetDir = new DirectoryInfo(_DownLoadPath);

            try
            {
                if (!_IsDownLoad)
                {
                    if (targetDir.Exists)
                    {
                        this.LogWrite("임시 Download 폴더 제거 :: " + _DownLoadPath);
                        Directory.Delete(_DownLoadPath, true);
                    }
                    return;
                }

                FileInfo[] subFiles = targetDir.GetFiles("*.*", SearchOption.AllDirectories);

                if (subFiles.Length != 0)
                {
                    foreach (var subFile in subFiles)
                    {
                        // Resetting the attributes clears a read-only flag on this file before its
                        // folder is deleted.
                        subFile.Attributes = FileAttributes.Normal;
                        if (subFile.Exists)
                        {
                            Directory.Delete(subFile.DirectoryName, true);
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                this.LogWrite("DeleteFile :: " + ex.Message);

                // On any error the fallback deletes the whole Download tree; an exception from
                // this delete is not caught here and reaches the caller.
                if (targetDir.Exists)
                {
                    Directory.Delete(_DownLoadPath, true);
                }
            }
        }

        /// <summary>
        /// Creates Update.xml with an UpdateFileInfo root and appends one UpdateFile element per
        /// row with ServerName, FullName, Version and Framework, skipping a ServerName already
        /// present, including a repeat earlier in the same table.
        /// </summary>
        private void SaveXML(DataTable updateTable)
        {
            Auth.Common.CheckDirectory(_XmlPath);

            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            Auth.Common.CreateXML(_XmlPath, "UpdateFileInfo");

            try
            {
                xmlDoc.PreserveWhitespace = false;
                xmlDoc.Load(_XmlPath);
            }
            catch (System.Exception ex)
            {
                this.LogWrite("SaveXML.Load :: " + ex.Message);
                // When the new file cannot be loaded nothing is written and the caller is not
                // told.
                return;
            }

            try
            {
                XmlNode node = xmlDoc.DocumentElement;

                foreach (DataRow dr in updateTable.Rows)
                {
                    XmlElement update = xmlDoc.CreateElement("UpdateFile");
                    string nodeQuery = string.Format(@"//UpdateFile[@{0}='{1}']", "ServerName", dr["서버파일명"]);

                    //동일한 Server XML이 존재할 경우 건너뜀
                    if (xmlDoc.SelectSingleNode(nodeQuery) != null)
                    {                        
                        continue;
                    }

                    update.SetAttribute("ServerName", dr["서버파일명"].ToString());
                    update.SetAttribute("FullName", dr["실제파일명"].ToString());
                    update.SetAttribute("Version", dr["파일버전"].ToString());
                    update.SetAttribute("Framework", dr["Framework버전"].ToString());

                    node.AppendChild(update);
                }

                // Saved once after all rows, so an exception in the loop leaves the file without
                // any of the new entries.
                xmlDoc.Save(_XmlPath);
            }
            catch (System.Exception ex)
            {
                this.LogWrite("SaveXML.Save :: " + ex.Message);
            }
        }

        /// <summary>
        /// Merges the rows into an existing Update.xml: an entry with the same ServerName gets its
        /// Version and Framework replaced, an unknown one is appended; FullName of existing entries
        /// stays as it was and entries absent from the table are kept.
        /// </summary>
        private void EditXML(DataTable updateTable)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;

            try
            {
                xmlDoc.PreserveWhitespace = false;
                xmlDoc.Load(_XmlPath);
            }
            catch (System.Exception ex)
            {
                this.LogWrite("EditXML.Load :: " + ex.Message);
                return;
            }

            try
            {
                foreach (DataRow dr in updateTable.Rows)
                {
                    string nodeQuery = string.Format(@"//UpdateFile[@{0}='{1}']", "ServerName", dr["서버파일명"].ToString());

                    // XML에 서버파일이 존재한다면 버전을 교체한다.
                    XmlNode sourceNode = xmlDoc.SelectSingleNode(nodeQuery);

                    if (sourceNode != null)
                    {
                        // GetNamedItem gives null when an entry lacks the attribute, which throws
                        // into the catch below and leaves the file unsaved.
                        sourceNode.Attributes.GetNamedItem("Version").Value = dr["파일버전"].ToString();
                        sourceNode.Attributes.GetNamedItem("Framework").Value = dr["Framework버전"].ToString();
                    }
                    else
                    {
                        // XML에 없는 서버파일이면 목록에 추가한다.
                        XmlNode node = xmlDoc.DocumentElement;
                        XmlElement update = xmlDoc.CreateElement("UpdateFile");

                        //동일한 Server XML이 존재할 경우 건너뜀
                        if (xmlDoc.SelectSingleNode(nodeQuery) != null)
                        {
                            continue;
                        }

                        update.SetAttribute("ServerName", dr["서버파일명"].ToString());
                        update.SetAttribute("FullName", dr["실제파일명"].ToString());
                        update.SetAttribute("Version", dr["파일버전"].ToString());
                        update.SetAttribute("Framework", dr["Framework버전"].ToString());

                        node.AppendChild(update);
                    }
                }

                // Written once at the end, so a failing row leaves the whole file unchanged.
                xmlDoc.Save(_XmlPath);
            }
            catch (System.Exception ex)
            {
                this.LogWrite("EditXML.Save :: " + ex.Message);
            }
        }

        /// <summary>
        /// Appends a message to a log under the startup folder's DSMUpdate\Log, creating the folder
        /// when needed; logging errors go only to Trace, so this method does not throw to its
        /// caller.
        /// </summary>
        public void LogWrite(string message)
        {
            string logPath = string.Format(@"{0}\DSMUpdate\Log\UPDATE", System.Windows.Forms.Application.StartupPath);

            // 로그경로에 .log가 없는 경우
            if (!logPath.Contains("log"))
            {
                // The suffix is added when the path has no lowercase log substring, giving
                // UPDATE_yyyy-MM-dd.log, one file per day; the check is case-sensitive, so the Log
                // folder name alone does not match.
                logPath += string.Format("_{0}.log", DateTime.Today.ToString("yyyy-MM-dd"));
            }

            try
            {
                StackTrace stackTrace = new StackTrace(true);
                int maxFrameCount = stackTrace.FrameCount;
                StackFrame callerFrame = stackTrace.GetFrame(1);

                var logDirPath = Path.GetDirectoryName(logPath);
                if (!Directory.Exists(logDirPath))
                {
                    Directory.CreateDirectory(logDirPath);
                }
                // Write opens and closes the file for each message.
                Write(logPath, string.Format("{0}", message));
            }
            catch (System.Exception logEx)
            {
                System.Diagnostics.Trace.WriteLine(logEx.Message);
            }
        }

        /// <summary>
        /// Opens the log in append mode as UTF-8, writes one line prefixed with a bracketed local
        /// time in yyyy-MM-dd HH:mm:ss form, and closes it in finally even when writing fails.
        /// </summary>
        private void Write(string logPath, string message)
        {
            string logTime = string.Format(@"{0}-{1:0#}-{2:0#} {3:0#}:{4:0#}:{5:0#}", DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
            TextWriter writer = null;
            try
            {
                writer = new StreamWriter(logPath, true, System.Text.Encoding.UTF8);
                writer.WriteLine(string.Format("[{0}] {1}", logTime, message));
            }
            catch (System.Exception ex)
            {
                System.Diagnostics.Trace.WriteLine(ex.Message);
            }
            finally
            {
                if (writer != null)
                    writer.Close();
            }
        }

        /// <summary>
        /// Returns the whole file as UTF-8 text, or an empty string on any error, so callers treat
        /// an unreadable file the same as an empty one.
        /// </summary>
        private string ReadFile(string path)
        {
            string returnValue = string.Empty;

            FileStream fs = null;
            StreamReader sr = null;

            try
            {
                using (fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    using (sr = new StreamReader(fs, System.Text.Encoding.UTF8))
                    {
                        returnValue = sr.ReadToEnd();
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (sr != null)
                    sr.Close();
                sr = null;
                if (fs != null)
                    fs.Close();
                fs = null;
            }

            return returnValue;
        }

        /// <summary>
        /// Returns the length in bytes, or 0 with a log line when the file is missing; CopyAuthXml
        /// relies on this so a missing target compares unequal to a non-empty source.
        /// </summary>
        private long GetFileSize(string filePath)
        {
            long fileSize = 0;

            if (File.Exists(filePath))
            {
                FileInfo info = new FileInfo(filePath);

                fileSize = info.Length;

                return fileSize;
            }

            this.LogWrite("GetFileSize :: 존재하지 않는 파일입니다. (" + filePath + ")");
            return fileSize;
        }

        public event EventHandler<UpdatableListFoundEventArgs> UpdatableListFound;

        /// <summary>
        /// Raises the event with this instance as sender.
        /// </summary>
        protected virtual void OnUpdatableListFound(UpdatableListFoundEventArgs e)
        {
            if (UpdatableListFound != null)
            {
                UpdatableListFound(this, e);
            }
        }

        /// <summary>
        /// Wraps the list in event args but passes a null sender, so handlers reached through this
        /// overload cannot use sender to find the updater.
        /// </summary>
        protected virtual void OnUpdatableListFound(List<TransmitFile> transmitFiles)
        {
            if (UpdatableListFound != null)
            {
                UpdatableListFound(null, new UpdatableListFoundEventArgs(transmitFiles));
            }
        }

        public event EventHandler<FileTransferredEventArgs> FileTransferred;

        protected virtual void OnFileTransferred(FileTransferredEventArgs e)
        {
            if (FileTransferred != null)
            {
                FileTransferred(this, e);
            }
        }

        /// <summary>
        /// Like the list overload, raises with a null sender and wraps the shared _TransmitInfo,
        /// whose counters keep changing after handlers return.
        /// </summary>
        protected virtual void OnFileTransferred(TransmitInfo transmitInfo)
        {
            if (FileTransferred != null)
            {
                FileTransferred(null, new FileTransferredEventArgs(transmitInfo));
            }
        }

        public event EventHandler<ZipToFileProgressChangedEventArgs> ZipToFileProgressChanged;

        protected virtual void OnZipToFileProgressChanged(ZipToFileProgressChangedEventArgs e)
        {
            if (ZipToFileProgressChanged != null)
            {
                ZipToFileProgressChanged(this, e);
            }
        }

        /// <summary>
        /// Raises with a null sender; unZipFileCount and totalCount come from DeCompressionFile's
        /// running count and the list size.
        /// </summary>
        protected virtual void OnZipToFileProgressChanged(string zipFileName, string unZipFileName, int unZipFileCount, int totalCount)
        {
            if (ZipToFileProgressChanged != null)
            {
                ZipToFileProgressChanged(null, new ZipToFileProgressChangedEventArgs(zipFileName, unZipFileName, unZipFileCount, totalCount));
            }
        }

        /// <summary>
        /// Returns the text between the count-th startToken and the next endToken after it.
        /// Example: source a[1]b[2], tokens [ and ], count 2: the first pass gives start 2 and end
        /// 3, the second start 6 and end 7, so the result is 2.
        /// </summary>
        private string SubString(string srcString, string startToken, string endToken, int count)
        {
            try
            {
                if (string.IsNullOrEmpty(srcString))
                {
                    return "";
                }

                int startIndex = 0;
                int endIndex = 0;

                for (int i = 0; i < count; i++)
                {
                    startIndex = srcString.IndexOf(startToken, startIndex) + startToken.Length;
                    endIndex = srcString.IndexOf(endToken, startIndex);
                }

                // A missing startToken makes IndexOf return -1, so a one-character token gives
                // start 0 and an empty result here; count 0 also leaves both indexes at 0.
                if (startIndex <= 0 || endIndex <= 0)
                {
                    return "";
                }

                return srcString.Substring(startIndex, endIndex - startIndex);
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }
    }
}
