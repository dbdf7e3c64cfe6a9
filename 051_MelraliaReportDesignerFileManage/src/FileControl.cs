/*
 * Stores named in-memory streams as one compressed zip archive, AES-encrypted by default with a
 * password that GetName derives from a field, and reads such archives back as streams, extracted
 * files or deserialized metadata objects. SaveFile routes through FileZip, which builds the whole
 * archive in a MemoryStream before anything is written to disk. The LoadFile overloads feed
 * LoadEtcInformation, which picks one config entry and deserializes it for LoadFileInformation and
 * LoadManyLanguages. SetVirtualTempPath must run before CopyToFileStream, because it records the
 * original and temporary paths that the copy and the temp-file cleanup later use.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Xml.Serialization;
using Ionic.Zip;
using Ionic.Zlib;
using System.Windows.Forms;
using Localization;


namespace Melralia.ReportDesigner.FileManager
{
    /// <summary>
    /// 파일 제어자
    /// </summary>
    public class FileControl
    {
        #region Variable
        /// <summary>
        /// Signature of ExtractProgress handlers; the sender is this FileControl instance, not the
        /// zip library's object.
        /// </summary>
        public delegate void ExtractProgressEvent(object sender, ExtractEventArgs e);

        /// <summary>
        /// Raised only from zip_ExtractProgress, which is attached during FileUnzip, so the other
        /// load methods report no progress.
        /// </summary>
        public event ExtractProgressEvent ExtractProgress;

        /// <summary>
        /// Progress snapshot passed to ExtractProgress handlers; the fields are public so
        /// zip_ExtractProgress can fill them in place.
        /// </summary>
        public class ExtractEventArgs : EventArgs
        {
            public long BytesReceived;
            public long TotalBytesToReceive;
            public int ProgressPercentage;
            public bool CompleteEntry;
            public bool CompleteAll;
            public string FileName = "";
        }

        /// <summary>
        /// One instance is reused for every progress event, so handlers receive the same object
        /// each time, and a flag that has been set to true stays true for the events that follow.
        /// </summary>
        ExtractEventArgs extractEventArgs = new ExtractEventArgs();
        /// <summary>
        /// Input to GetName; every open, save and update uses GetName's result from this field as
        /// the archive password.
        /// </summary>
        string _zProgramName = "ZIP_PASSWORD_PLACEHOLDER";
        /// <summary>
        /// Default folder for SetVirtualTempPath and DeleteVirtualTempFile(); the two-argument
        /// SetVirtualTempPath replaces it.
        /// </summary>
        string _virtualTempDir = Path.Combine(Path.GetTempPath(), @"downloads\temp");
        /// <summary>
        /// Set by SetVirtualTempPath; CopyToFileStream writes back to this path, so it stays empty
        /// until SetVirtualTempPath has run.
        /// </summary>
        string _originalPath = string.Empty;
        /// <summary>
        /// Temporary copy that CopyToFileStream reads from; set together with _originalPath.
        /// </summary>
        string _virtualPath = string.Empty;
        #endregion

        #region Private Method
        /// <summary>
        /// Removes every occurrence of a fixed set of letters and symbols from the argument and
        /// returns what remains; the parameter shadows the field of the same name, and all callers
        /// pass that field.
        /// </summary>
        string GetName(string _zProgramName)
        {
            string result = _zProgramName;
            result = result.Replace("a", "")
                .Replace("b", "")
                .Replace("e", "")
                .Replace("f", "")
                .Replace("i", "")
                .Replace("j", "")
                .Replace("l", "")
                .Replace("q", "")
                .Replace("r", "")
                .Replace("v", "")
                .Replace("w", "")
                .Replace("y", "")
                .Replace("-", "")
                .Replace("+", "")
                .Replace("(", "")
                .Replace(")", "")
                .Replace("!", "")
                .Replace("#", "")
                .Replace("*", "");
            return result;
        }

        /// <summary>
        /// Returns true only when entryName, resolved against baseDir (or the current directory if
        /// baseDir is null or empty), still lies under that folder. For example, with base C:\out,
        /// entry "a/b.xml" resolves to C:\out\a\b.xml and passes, while "..\x.xml" resolves to
        /// C:\x.xml and fails.
        /// </summary>
        bool IsEntryInsideFolder(string baseDir, string entryName)
        {
            string basePath = Path.GetFullPath(string.IsNullOrEmpty(baseDir) ? Directory.GetCurrentDirectory() : baseDir);
            // The trailing separator keeps a sibling such as C:\output from passing the prefix
            // test for base C:\out.
            if (!basePath.EndsWith(Path.DirectorySeparatorChar.ToString())) basePath += Path.DirectorySeparatorChar;
            string targetPath = Path.GetFullPath(Path.Combine(basePath, entryName));
            // Case is ignored, matching Windows path comparison.
            return targetPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 파일 Zip 함수
        /// </summary>
        /// <param name="fileFullPath">최종 파일 경로(들어간 객체를 Zip화 시켜 resultMemoryStream 로 전달)</param>
        /// <param name="dicEntry">Zip에 들어가게될 모든 객체들의 Dictionary collection (Key, Value => entryfileName, MemorryStrean)</param>
        /// <param name="resultMemoryStream">기존 파일에 추가시,,추가된 객체를 메모리(이하) 에올려 최종 Stream을 반환</param>
        /// <param name="isAddFile">기존 파일에 추가 여부</param>
        void FileZip(string fileFullPath, Dictionary<string, MemoryStream> dicEntry, ref MemoryStream resultMemoryStream, bool isAddFile, bool freePass)
        {
            // Builds the archive in resultMemoryStream only; the caller writes it to disk. With
            // isAddFile, the existing archive at fileFullPath is opened, so its entries are
            // carried into the new stream alongside the entries from dicEntry.
            byte[] oriBytes = null;
            string convertKey = "";

            ZipFile zip = null;
            if (isAddFile)
            {
                zip = ZipFile.Read(fileFullPath);
            }
            else
            {
                zip = new ZipFile();
            }

            using (zip)
            {
                #region Zip Info.
                zip.CompressionLevel = CompressionLevel.BestCompression;
                // With freePass the archive is saved unencrypted; otherwise every entry added here
                // gets WinZip AES-128 and the derived password.
                if (!freePass)
                {
                    zip.Encryption = EncryptionAlgorithm.WinZipAes128;
                    zip.Password = GetName(_zProgramName);
                }
                #endregion


                #region Add Entry

                foreach (KeyValuePair<string, MemoryStream> item in dicEntry)
                {
                    // The key's bytes in the system default code page are reread as IBM437
                    // characters, so the stored entry name carries the default-code-page bytes;
                    // LoadFile returns entry.FileName, which is this converted form.
                    oriBytes = System.Text.Encoding.Default.GetBytes(item.Key);
                    convertKey = System.Text.Encoding.GetEncoding("IBM437").GetString(oriBytes);

                    // An entry that already exists, as happens when isAddFile opens an archive, is
                    // replaced instead of being added a second time under the same name.
                    if (zip.EntryFileNames.Contains(convertKey))
                    {
                        zip.UpdateEntry(convertKey, item.Value);
                    }
                    else
                    {
                        zip.AddEntry(convertKey, item.Value);
                    }
                }
                #endregion

                #region Logic
                // Saving into the stream does not rewind it; SaveFile uses WriteTo, which copies
                // the whole buffer whatever the position is.
                zip.Save(resultMemoryStream);
                #endregion
            }
        }

        /// <summary>
        /// Extracts every entry of a zip into destFilePath, overwriting existing files and raising
        /// ExtractProgress along the way. A source that is not a zip is skipped without error.
        /// </summary>
        public object FileUnzip(string srcFilePath, string destFilePath)
        {
            object result = null;
            if (ZipFile.IsZipFile(srcFilePath))
            {
                using (ZipFile zip = ZipFile.Read(srcFilePath))
                {
                    zip.Password = GetName(_zProgramName);
                    // Every entry name is checked before any extraction, so a single entry that
                    // would land outside destFilePath aborts the call with nothing written.
                    foreach (ZipEntry entry in zip.Entries)
                    {
                        if (!IsEntryInsideFolder(destFilePath, entry.FileName))
                        {
                            throw new Exception(LocalizationResource.FILEMANAGER_CANNOTREADFILE + srcFilePath + "\r\n");
                        }
                    }

                    zip.ExtractProgress += new EventHandler<ExtractProgressEventArgs>(zip_ExtractProgress);
                    zip.ExtractAll(destFilePath, ExtractExistingFileAction.OverwriteSilently);
                }
            }
            return result;
        }

        /// <summary>
        /// Translates the library's progress callback into ExtractEventArgs and forwards it to
        /// ExtractProgress subscribers, if there are any.
        /// </summary>
        void zip_ExtractProgress(object sender, ExtractProgressEventArgs e)
        {
            if (e.EventType == ZipProgressEventType.Extracting_AfterExtractAll)
            {
                extractEventArgs.CompleteAll = true;
            }

            if (e.EventType == ZipProgressEventType.Extracting_AfterExtractEntry)
            {
                extractEventArgs.CompleteEntry = true;
            }

            if (ExtractProgress != null)
            {
                if (e.CurrentEntry != null)
                {
                    extractEventArgs.FileName = e.CurrentEntry.FileName;
                }
                extractEventArgs.BytesReceived = e.BytesTransferred;
                extractEventArgs.TotalBytesToReceive = e.TotalBytesToTransfer;
                // When the total is zero, ProgressPercentage keeps its previous value instead of
                // dividing by zero.
                if (e.TotalBytesToTransfer != 0)
                {
                    // Example: 512 of 2048 bytes gives 0.25 * 100, which is 25; the cast
                    // truncates, so 2047 of 2048 reports 99.
                    extractEventArgs.ProgressPercentage = (int)(((float)e.BytesTransferred / e.TotalBytesToTransfer) * 100);
                }

                ExtractProgress(this, extractEventArgs);
            }
        }

        #endregion

        #region Public Method

        /// <summary>
        /// 파일을 저장한다.
        /// </summary>
        /// <param name="fileFullPath">저장될 최종 경로</param>
        /// <param name="entries">파일 형태로 저장할 객체들의 MemoryStream Collection</param>
        /// <param name="fileMode">저장 파일 모드</param>
        /// <returns>실제 저장된 파일명</returns>
        public string SaveFile(string fileFullPath, Dictionary<string, MemoryStream> entries, FileMode fileMode)
        {
            // Uses an empty alias, which lets CreateNew add numeric suffixes.
            return SaveFile(fileFullPath, entries, fileMode, string.Empty);
        }

        /// <summary>
        /// 파일을 저장한다.
        /// </summary>
        /// <param name="fileFullPath">저장될 최종 경로</param>
        /// <param name="entries">파일 형태로 저장할 객체들의 MemoryStream Collection</param>
        /// <param name="fileMode">저장 파일 모드</param>
        /// <param name="fileAlias">파일 Alias</param>
        /// <returns>실제 저장된 파일명</returns>
        public string SaveFile(string fileFullPath, Dictionary<string, MemoryStream> entries, FileMode fileMode, string fileAlias)
        {
            // Passes freePass = false, so the saved archive is encrypted.
            return SaveFile(fileFullPath, entries, fileMode, fileAlias, false);
        }

        /// <summary>
        /// 파일을 저장한다.
        /// </summary>
        /// <param name="fileFullPath">저장될 최종 경로</param>
        /// <param name="entries">파일 형태로 저장할 객체들의 MemoryStream Collection</param>
        /// <param name="fileMode">저장 파일 모드</param>
        /// <param name="fileAlias">파일 Alias</param>
        /// <returns>실제 저장된 파일명</returns>
        public string SaveFile(string fileFullPath, Dictionary<string, MemoryStream> entries, FileMode fileMode, string fileAlias, bool freePass)
        {
            // Writes the entries to disk as a zip and returns the file name that was used, without
            // its directory; it may differ from the requested name when CreateNew adds a suffix.
            MemoryStream resultMemoryStream = null;
            bool isAddFile = false;
               
            string fileDirectory = Path.GetDirectoryName(fileFullPath);
            string fileName = Path.GetFileName(fileFullPath);
            string fileExtention = Path.GetExtension(fileFullPath);
            string fileWithoutExtension = Path.GetFileNameWithoutExtension(fileFullPath);

            using (resultMemoryStream = new MemoryStream())
            {
                // Append becomes a full rewrite: FileZip reads the existing archive and merges
                // into it, and the file is then recreated with Create, so fileFullPath must
                // already be a readable zip in this mode.
                if (fileMode == FileMode.Append)
                {
                    fileMode = FileMode.Create;
                    isAddFile = true;
                }

                FileZip(fileFullPath, entries, ref resultMemoryStream, isAddFile,freePass);

                // CreateNew with no alias never writes the requested name itself; it writes
                // name_01, name_02 and so on, taking the first one not already in the folder. With
                // a non-empty alias, the requested name is opened with CreateNew and fails if it
                // exists.
                if (fileMode == FileMode.CreateNew && string.IsNullOrEmpty(fileAlias))
                {
                    var suffixNumber = 1;
                    fileName = string.Format("{0}_{1}{2}", fileWithoutExtension, suffixNumber.ToString().PadLeft(2, '0'), fileExtention);
                    
                    while (File.Exists(Path.Combine(fileDirectory, fileName)))
                    {
                        // Example: when report_01 through report_99 all exist, the step to 100
                        // clamps back to 99 and switches to Create, so report_99 is overwritten
                        // instead of the loop running on.
                        if ((suffixNumber = suffixNumber + 1) > 99)
                        {
                            suffixNumber = 99;
                            fileMode = FileMode.Create;
                        }

                        fileName = string.Format("{0}_{1}{2}", fileWithoutExtension, suffixNumber.ToString().PadLeft(2, '0'), fileExtention);

                        if (fileMode == FileMode.Create)
                        {
                            break;
                        }
                    }
                }
                
                // fileMode is still CreateNew here unless the clamp above fired, so a file that
                // appears between the existence check and this line makes the open throw.
                using (FileStream fs = new FileStream(Path.Combine(fileDirectory, fileName), fileMode))
                {
                    resultMemoryStream.WriteTo(fs);
                }
            }
            return fileName;
        }

        /// <summary>
        /// 파일을 로드한다.
        /// </summary>
        /// <param name="fileFullPath">Zip 파일 경로</param>
        /// <param name="entries">로드된 Zip 결과값</param>
        public void LoadFile(string fileFullPath, ref Dictionary<string, MemoryStream> entries)
        {
            // Fills the caller's dictionary with one rewound MemoryStream per entry, keyed by
            // entry name; the caller owns and must dispose the streams. A key already present in
            // the dictionary makes Add throw, and that error is rethrown. A file that is not a zip
            // throws with a localized message.
            string fileName = Path.GetFileName(fileFullPath);
            MemoryStream memoribleStream = null;
            if (ZipFile.IsZipFile(fileFullPath))
            {
                FileInfo f = null;
                try
                {
                    f = new FileInfo(fileFullPath);
                    // The read-only attribute is cleared before reading, and any failure to clear
                    // it is ignored.
                    if (f.IsReadOnly == true)
                    {
                        f.IsReadOnly = false;
                    }
                }
                catch (Exception)
                {
                    // nothing
                }
                finally
                {
                    f = null;
                }

                using (ZipFile zip = ZipFile.Read(fileFullPath))
                {
                    zip.Password = GetName(_zProgramName);
                    foreach (ZipEntry item in zip.Entries)
                    {
                        memoribleStream = new MemoryStream();
                        try
                        {
                            item.Extract(memoribleStream);
                            // Extract leaves the stream at its end, so it is rewound for readers;
                            // an empty entry stays at position zero.
                            if (memoribleStream.Position > 0) memoribleStream.Seek(0, SeekOrigin.Begin);
                            entries.Add(item.FileName, memoribleStream);
                        }
                        catch (Exception ex)
                        {
                            // For this one library error only, the archive is reread through the
                            // overload that sets each entry to EncryptionAlgorithm.None. Entries
                            // already loaded stay as they are, only missing names are added, and
                            // the method returns without continuing this loop.
                            if (ex.Message.Equals("The final hash has not been computed."))
                            {
                                Dictionary<string, MemoryStream> reloaded = new Dictionary<string, MemoryStream>();
                                LoadFile(fileFullPath, ref reloaded, EncryptionAlgorithm.None);
                                foreach (KeyValuePair<string, MemoryStream> pair in reloaded)
                                {
                                    if (!entries.ContainsKey(pair.Key)) entries.Add(pair.Key, pair.Value);
                                }
                                return;
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                }
            }
            else
            {
                throw new Exception(LocalizationResource.FILEMANAGER_CANNOTREADFILE + fileFullPath + "\r\n");
            }
        }

        /// <summary>
        /// 파일을 로드한다.
        /// </summary>
        /// <param name="fileFullPath">Zip 파일 경로</param>
        /// <param name="entries">로드된 Zip 결과값</param>
        /// <param name="encryption">암호화 형태</param>
        public void LoadFile(string fileFullPath, ref Dictionary<string, MemoryStream> entries, EncryptionAlgorithm encryption)
        {
            // Same as LoadFile, except that each entry's Encryption is set to the given value
            // before extraction and every error is left to propagate.
            string fileName = Path.GetFileName(fileFullPath);
            MemoryStream memoribleStream = null;
            if (ZipFile.IsZipFile(fileFullPath))
            {
                FileInfo f = null;
                try
                {
                    f = new FileInfo(fileFullPath);
                    if (f.IsReadOnly == true)
                    {
                        f.IsReadOnly = false;
                    }
                }
                catch (Exception)
                {
                    // nothing
                }
                finally
                {
                    f = null;
                }

                using (ZipFile zip = ZipFile.Read(fileFullPath))
                {
                    zip.Password = GetName(_zProgramName);
                    foreach (ZipEntry item in zip.Entries)
                    {
                        memoribleStream = new MemoryStream();
                        item.Encryption = encryption;
                        item.Extract(memoribleStream);
                        if (memoribleStream.Position > 0) memoribleStream.Seek(0, SeekOrigin.Begin);
                        entries.Add(item.FileName, memoribleStream);
                    }
                }
            }
            else
            {
                throw new Exception(LocalizationResource.FILEMANAGER_CANNOTREADFILE + fileFullPath + "\r\n");
            }
        }

        /// <summary>
        /// Extracts all entries as real files under tmpConfig beside the executable and returns
        /// their entry names. The folder is deleted and recreated on every call, so files from a
        /// previous call do not survive. A file that is not a zip yields an empty list.
        /// </summary>
        public List<string> LoadRealFile(string fileFullPath)
        {
            string fileName = Path.GetFileName(fileFullPath);
            List<string> entries = new List<string>();
            if (ZipFile.IsZipFile(fileFullPath))
            {
                FileInfo f = null;
                try
                {
                    f = new FileInfo(fileFullPath);
                    if (f.IsReadOnly == true)
                    {
                        f.IsReadOnly = false;
                    }
                }
                catch (Exception)
                {
                    // nothing
                }
                finally
                {
                    f = null;
                }

                using (ZipFile zip = ZipFile.Read(fileFullPath))
                {
                    string tmpPath = System.Windows.Forms.Application.StartupPath + "\\tmpConfig";
                    if (!Directory.Exists(tmpPath))
                    {
                        Directory.CreateDirectory(tmpPath);
                    }
                    else
                    {
                        Directory.Delete(tmpPath, true);
                        Directory.CreateDirectory(tmpPath);
                    }
                    zip.Password = GetName(_zProgramName);
                    foreach (ZipEntry item in zip.Entries)
                    {
                        // Each entry is checked just before it is extracted, so when this throws,
                        // the entries before it are already on disk.
                        if (!IsEntryInsideFolder(tmpPath, item.FileName))
                        {
                            throw new Exception(LocalizationResource.FILEMANAGER_CANNOTREADFILE + fileFullPath + "\r\n");
                        }
                        item.Extract(tmpPath, ExtractExistingFileAction.OverwriteSilently);
                        entries.Add(item.FileName);
                    }
                }
            }
            return entries;
        }

        /// <summary>
        /// 파일을 로드한다.
        /// </summary>
        /// <param name="fileFullPath">Zip 파일 경로</param>
        /// <param name="entries">로드된 Zip 결과값</param>
        public void LoadDrfOnly(string fileFullPath, ref Dictionary<string, MemoryStream> entries)
        {
            string fileName = Path.GetFileName(fileFullPath);
            MemoryStream memoribleStream = null;
            if (ZipFile.IsZipFile(fileFullPath))
            {
                FileInfo f = null;
                try
                {
                    f = new FileInfo(fileFullPath);
                    if (f.IsReadOnly == true)
                    {
                        f.IsReadOnly = false;
                    }
                }
                catch (Exception)
                {
                    // nothing
                }
                finally
                {
                    f = null;
                }

                using (ZipFile zip = ZipFile.Read(fileFullPath))
                {
                    zip.Password = GetName(_zProgramName);
                    foreach (ZipEntry item in zip.Entries)
                    {
                        if (item.FileName.ToUpper().Contains("DRF"))
                        {
                            memoribleStream = new MemoryStream();
                            item.Extract(memoribleStream);
                            if (memoribleStream.Position > 0) memoribleStream.Seek(0, SeekOrigin.Begin);
                            entries.Add(item.FileName, memoribleStream);
                        }
                    }
                }
            }
            else
            {
                throw new Exception(LocalizationResource.FILEMANAGER_CANNOTREADFILE + fileFullPath + "\r\n");
            }
        }
        
        /// <summary>
        /// Loads the whole archive, picks the entry named from ZipFolder.Config and the entry
        /// value, and deserializes it as the matching type. A missing or empty entry yields a new
        /// default instance. Any exception, an empty archive or another entry value leaves a plain
        /// object, which the public wrappers' as-cast turns into null.
        /// </summary>
        private object LoadEtcInformation(string fileFullPath, ZipEntries entry)
        {
            string fileEntry = string.Format("{0}/{1}", ZipFolder.Config, entry);
            object objEtc = new object();
            MemoryStream memoribleStream = new MemoryStream();
            Dictionary<string, MemoryStream> entries = new Dictionary<string, MemoryStream>();

            try
            {
                LoadFile(fileFullPath, ref entries);
                if (entries != null && entries.Count > 0)
                {
                    if (entries.ContainsKey(fileEntry))
                        memoribleStream = entries[fileEntry];
                    if (entry == ZipEntries.FileInformation)
                    {
                        if (memoribleStream.Length > 0)
                        {
                            XmlSerializer xml = new XmlSerializer(typeof(FileInformation));
                            objEtc = xml.Deserialize(memoribleStream) as FileInformation;
                        }
                        else
                        {
                            objEtc = new FileInformation();
                        }
                    }
                    else if (entry == ZipEntries.ManyLanguages)
                    {
                        if (memoribleStream.Length > 0)
                        {
                            XmlSerializer xml = new XmlSerializer(typeof(ManyLanguages));
                            objEtc = xml.Deserialize(memoribleStream) as ManyLanguages;
                        }
                        else
                        {
                            objEtc = new ManyLanguages();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                // Every stream LoadFile created is disposed here, including the one that was
                // deserialized, so nothing returned from here holds a stream.
                if (entries != null && entries.Count > 0)
                {
                    foreach (KeyValuePair<string, MemoryStream> item in entries)
                    {
                        item.Value.Close();
                        item.Value.Dispose();
                    }
                }
            }
            return objEtc;
        }

        /// <summary>
        /// 파일에 대한 정보를 로드한다.
        /// </summary>
        /// <param name="fileFullPath">Zip파일 경로</param>
        /// <returns></returns>
        public FileInformation LoadFileInformation(string fileFullPath)
        {
            return LoadEtcInformation(fileFullPath, ZipEntries.FileInformation) as FileInformation;
        }

        /// <summary>
        /// 기타 언어 리소스를 로드한다.
        /// </summary>
        /// <param name="fileFullPath">Zip파일 경로</param>
        /// <returns></returns>
        public ManyLanguages LoadManyLanguages(string fileFullPath)
        {
            return LoadEtcInformation(fileFullPath, ZipEntries.ManyLanguages) as ManyLanguages;
        }

        /// <summary>
        /// 업데이트
        /// </summary>
        /// <param name="fileFullPath"></param>
        /// <param name="updateObj"></param>
        public void FileUpdate(string fileFullPath, object updateObj)
        {
            string fileEntry = "";
            string objType = updateObj != null ? updateObj.GetType().Name : string.Empty;
            bool isEtcInformation = false;

            try
            {
                if (updateObj != null)
                {
                    foreach (ZipEntries item in System.Enum.GetValues(typeof(ZipEntries)))
                    {
                        if (item.ToString().Equals(objType))
                        {
                            isEtcInformation = true;
                            break;
                        }
                    }

                    if (isEtcInformation)
                    {
                        fileEntry = string.Format("{0}/{1}", ZipFolder.Config, objType);
                        XmlSerializer xml = new XmlSerializer(updateObj.GetType());
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // The whole object is serialized before the archive is opened, so a
                            // serialization error leaves the file untouched.
                            xml.Serialize(memoryStream, updateObj);

                            // The stream is rewound so the zip library reads the XML from its
                            // start.
                            if (memoryStream != null && memoryStream.Position > 0)
                            {
                                memoryStream.Seek(0, SeekOrigin.Begin);
                            }

                            using (ZipFile zip = ZipFile.Read(fileFullPath))
                            {
                                zip.CompressionLevel = CompressionLevel.BestCompression;
                                // Encryption and password are set before the entry is added or
                                // updated, so the rewritten entry is stored with AES-128 under the
                                // derived password.
                                zip.Encryption = EncryptionAlgorithm.WinZipAes128;
                                zip.Password = GetName(_zProgramName);
                                if (zip.EntryFileNames.Contains(fileEntry))
                                {
                                    zip.UpdateEntry(fileEntry, memoryStream);
                                }
                                else
                                {
                                    zip.AddEntry(fileEntry, memoryStream);
                                }
                                zip.Save();
                            }
                        }
                    }
                    else
                    {
                        throw new Exception(LocalizationResource.FILEMANAGER_DONKNOWTYPEOBJECT);
                    }
                }
                else
                {
                    throw (new Exception("전달된 \"updateObj\" 객체가 Null 입니다."));
                }

            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// Template의 저장시, 저장된 시간을 기준으로 불로갱신문제를 방지함.
        /// </summary>
        /// <param name="fileFullPath">변경될 파일의 경로</param>
        public void ChangeFileDate(string fileFullPath)
        {
            if (!ZipFile.IsZipFile(fileFullPath))
            {
                throw new Exception(LocalizationResource.FILEMANAGER_CANNOTREADFILE + fileFullPath + "\r\n");
            }

            System.IO.FileInfo f = new FileInfo(fileFullPath);
            try
            {
                if (f.IsReadOnly == true)
                {
                    f.IsReadOnly = false;
                }
            }
            catch
            {
            }

            using (ZipFile zip = ZipFile.Read(fileFullPath))
            {
                zip.Password = GetName(_zProgramName);

                string extension = string.Empty;
                DateTime ft = default(DateTime);
                foreach (ZipEntry item in zip.Entries)
                {
                    extension = Path.GetExtension(item.FileName);

                    // Unlike LoadDrfOnly, only the extension is tested here, so a folder name
                    // containing DRF does not count.
                    if (extension.ToUpper().Contains("DRF"))
                    {
                        ft = item.LastModified;
                        f.LastWriteTime = ft;
                    }
                }
            }
            f = null;
        }

        /// <summary>
        /// 파일복사시 의도치 않은 결과를 방지하기 위해 virtual temp path 를 설정함
        /// </summary>
        /// <param name="filePath">원본파일경로</param>
        /// <returns>가상의 파일경로</returns>
        public string SetVirtualTempPath(string filePath)
        {
            if (!Directory.Exists(_virtualTempDir)) Directory.CreateDirectory(_virtualTempDir);
            _originalPath = filePath;
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string exceptName = Path.GetExtension(filePath);
            string newFileName = string.Format("{0}_{1}{2}", fileName, DateTime.Now.ToString("yyyyMMddhhmmssffff"), exceptName);
            _virtualPath = Path.Combine(_virtualTempDir, newFileName);
            return _virtualPath;
        }

        /// <summary>
        /// 파일복사시 의도치 않은 결과를 방지하기 위해 virtual temp path 를 설정함
        /// </summary>
        /// <param name="filePath">원본파일경로</param>
        /// <param name="virtualTempDir">가상의 임시 파일경로</param>
        /// <returns>가상의 파일경로</returns>
        public string SetVirtualTempPath(string filePath, string virtualTempDir)
        {
            // Replaces the stored temp folder as well, so later calls to DeleteVirtualTempFile
            // with no directory argument clean this folder.
            _virtualTempDir = virtualTempDir;
            if (!Directory.Exists(virtualTempDir)) Directory.CreateDirectory(virtualTempDir);
            _originalPath = filePath;
            string fileName = Path.GetFileNameWithoutExtension(filePath);
            string exceptName = Path.GetExtension(filePath);
            string newFileName = string.Format("{0}_{1}{2}", fileName, DateTime.Now.ToString("yyyyMMddhhmmssffff"), exceptName);
            _virtualPath = Path.Combine(virtualTempDir, newFileName);
            return _virtualPath;
        }

        /// <summary>
        /// Overwrites, or creates, the original path with the bytes of the temporary copy.
        /// SetVirtualTempPath must have been called first, and the temporary file must already
        /// exist, because it is opened with FileMode.Open.
        /// </summary>
        public void CopyToFileStream()
        {
            using (FileStream fileStreamRes = new FileStream(_virtualPath, FileMode.Open, FileAccess.Read))
            {
                using (FileStream fileStreamDest = new FileStream(_originalPath, FileMode.Create, FileAccess.Write))
                {
                    fileStreamRes.CopyTo(fileStreamDest);
                    fileStreamDest.Close();
                }
                fileStreamRes.Close();
            }
        }

        /// <summary>
        /// VirtualTempDir에 지정된 경로의 삭제대상 파일을 모두 삭제
        /// </summary>
        public void DeleteVirtualTempFile()
        {
            // "*" makes the pattern "*.*", which matches every file in the folder.
            DeleteVirtualTempFile("*");
        }

        /// <summary>
        /// VirtualTempDir에 지정된 경로의 삭제대상 파일을 모두 삭제
        /// </summary>
        public void DeleteVirtualTempFile(string extension)
        {
            if (Directory.Exists(_virtualTempDir))
            {
                string[] files = Directory.GetFiles(_virtualTempDir, string.Format("*.{0}", extension));
                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                        // 현재 사용중인 파일이므로 무시
                    }
                }
            }
        }
        /// <summary>
        /// VirtualTempDir에 지정된 경로의 삭제대상 파일을 모두 삭제
        /// </summary>
        public void DeleteVirtualTempFile(string extension, string virtualTempDir)
        {
            if (Directory.Exists(virtualTempDir))
            {
                string[] files = Directory.GetFiles(virtualTempDir, string.Format("*.{0}", extension));
                foreach (string file in files)
                {
                    try
                    {
                        File.Delete(file);
                    }
                    catch
                    {
                        // 현재 사용중인 파일이므로 무시
                    }
                }
            }
        }
        #endregion
    }
}
