/*
 * Loads virtual printer definitions from an INI file into VirtualPrinterSettings objects.
 * ReadIniFile first checks that the file exists. It then lists the section names through
 * GetSectionNames and reads each section's key=value lines through GetSectionData. A section named
 * common fills the machine-wide fields, and every other section becomes one printer named after
 * its section. Both helpers allocate an unmanaged buffer, call the Win32 profile wrapper and split
 * the null-separated text it returns. INIFileName must be set before ReadIniFile, and the indexer
 * needs the list that ReadIniFile creates.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing.Printing;
using System.Runtime.InteropServices;

namespace Melralia.Windows.Print.Dialog.Data
{
    internal class IniReader
    {
        #region 상수정의
        /// <summary>
        /// Buffer size in characters for the section reads; the unmanaged buffers get twice this
        /// many bytes so that two-byte characters fit.
        /// </summary>
        private const UInt32 MAX_BUFFER = 32767;
        #endregion

        #region 멤버 변수
        /// <summary>
        /// These four fields are filled only from the common section, and ReadIniFile never resets
        /// them, so a value from an earlier call stays when a later file lacks the key.
        /// </summary>
        internal String LocalComputerName;
        internal String LocalIP;
        internal String System32Path;
        internal String SystemDrive;
        /// <summary>
        /// Null until the first ReadIniFile call, which creates the list or clears it before
        /// refilling it.
        /// </summary>
        internal System.Collections.Generic.List<VirtualPrinterSettings> lsVirtualPrinterSettings;
        #endregion

        #region 생성자 및 Dispose
        public IniReader() { this.IsSuccessVirtualPrinterList = false; }
        #endregion

        #region 속성정의
        internal String INIFileName { get; set; }
        /// <summary>
        /// Becomes true once any printer section's papernumber entry assigns a kind to at least one
        /// paper, and stays false when no section has both paper and papernumber entries.
        /// </summary>
        internal Boolean IsSuccessVirtualPrinterList { get; set; }

        /// <summary>
        /// Linear search by exact, case-sensitive name that returns the first match, or null when
        /// no printer has that name.
        /// </summary>
        internal VirtualPrinterSettings this[String printerName]
        {
            get
            {
                VirtualPrinterSettings _virtualPrinterSetting = null;
                for (int index = 0; index < lsVirtualPrinterSettings.Count; index++)
                {
                    _virtualPrinterSetting = lsVirtualPrinterSettings[index];
                    if (_virtualPrinterSetting.PrinterName == printerName)
                    {
                        return _virtualPrinterSetting;
                    }
                }
                return null;
            }
        }
        #endregion

        #region Win32 API 함수
        /// <summary>
        /// Rebuilds the printer list from scratch on each call and clears the success flag first,
        /// so a failed or partial read never leaves the flag set from a previous call.
        /// </summary>
        internal void ReadIniFile()
        {
            this.IsSuccessVirtualPrinterList = false;
            if (this.lsVirtualPrinterSettings == null)
            {
                this.lsVirtualPrinterSettings = new System.Collections.Generic.List<VirtualPrinterSettings>();
            }
            else
            {
                this.lsVirtualPrinterSettings.Clear();
            }

            // IsExistIniFile throws FileNotFoundException instead of returning false, so a missing
            // file ends the call here with the list already emptied.
            if (this.IsExistIniFile())
            {
                string[] sectionNames = this.GetSectionNames();
                if (sectionNames != null)
                {
                    for (int index = 0; index < sectionNames.Length; index++)
                    {
                        VirtualPrinterSettings virtualPrinterSettings = null;
                        string sectionName = sectionNames[index];

                        string[] sectionDatas = this.GetSectionData(sectionName);
                        Boolean includeUserdefinedSize = false;
                        // A section that is empty or too large for the buffer gets no settings
                        // object and is skipped.
                        if (sectionDatas != null)
                        {
                            virtualPrinterSettings = new VirtualPrinterSettings();

                            for (int dataIndex = 0; dataIndex < sectionDatas.Length; dataIndex++)
                            {
                                // A line whose value itself contains '=' splits into more than two
                                // parts and is ignored. Keys are matched lowercased, and values
                                // keep their case.
                                string[] keyData = sectionDatas[dataIndex].Split('=');
                                if (keyData.Length == 2)
                                {
                                    string key = keyData[0].ToLower();
                                    string value = keyData[1];

                                    if (sectionName.ToLower() == "common")
                                    {
                                        // Nulling the object on every common line keeps the common
                                        // section out of the printer list.
                                        virtualPrinterSettings = null;
                                        if (key == "localcomputername")
                                        {
                                            this.LocalComputerName = value;
                                        }
                                        else if (key == "localip")
                                        {
                                            this.LocalIP = value;
                                        }
                                        else if (key == "system32")
                                        {
                                            this.System32Path = value;
                                        }
                                        else if (key == "systemdrive")
                                        {
                                            this.SystemDrive = value;
                                        }
                                    }
                                    else
                                    {
                                        virtualPrinterSettings.PrinterName = sectionName;
                                        if (key == "port")
                                        {
                                            virtualPrinterSettings.PortName = value;
                                        }
                                        else if (key == "default")
                                        {
                                            // Any value other than true, in any letter case, for
                                            // example yes, counts as not default.
                                            bool isDefault = value.ToLower() == "true";
                                            virtualPrinterSettings.SetDefaultPrinter(isDefault);
                                        }
                                        else if (key == "paper")   // 임시 방편(사용자 정의 문서크기)
                                        {
                                            // Paper entries are separated by ',,,'. Each entry is
                                            // either a bare name or 'name;width;height' with sizes
                                            // in millimetres, for example 'A4,,,Custom;100;150'.
                                            string[] paperSizeInfos = value.Split(new string[] { ",,," }, StringSplitOptions.None);

                                            for (int info = 0; info < paperSizeInfos.Length; info++)
                                            {
                                                PaperSize paperSize = new PaperSize();
                                                paperSize.PaperName = paperSizeInfos[info];

                                                string[] infos1 = paperSizeInfos[info].Split(';');
                                                if (infos1.Length == 3)
                                                {
                                                    // This flag covers the whole section, so papernumber
                                                    // keeps the sizes computed here instead of looking
                                                    // them up by kind.
                                                    includeUserdefinedSize = true;
                                                    paperSize.PaperName = infos1[0];
                                                    // Convert.ToInt32 throws FormatException on a
                                                    // non-numeric size, which aborts the whole read.
                                                    paperSize.Width = Convert.ToInt32(infos1[1]);
                                                    paperSize.Height = Convert.ToInt32(infos1[2]);

                                                    //  mm 단위에서 1/100 인치로 conversion
                                                    paperSize.Width = Convert.ToInt32(paperSize.Width * 10 / 2.54f);
                                                    // A width of 210 mm gives 210 * 10 / 2.54 ≈ 826.77,
                                                    // which Convert.ToInt32 rounds to 827 hundredths of
                                                    // an inch; the height is converted the same way.
                                                    paperSize.Height = Convert.ToInt32(paperSize.Height * 10 / 2.54f);
                                                }

                                                virtualPrinterSettings.PaperSizes.Add(paperSize);
                                            }
                                        }
                                        else if (key == "papernumber")
                                        {
                                            // Comma-separated paper kind numbers are matched by
                                            // position to the papers already added, so the paper
                                            // key must come before papernumber in the section.
                                            string[] kind = value.Split(',');

                                            int count = virtualPrinterSettings.PaperSizes.Count;

                                            // 가상 프린터의 문서 크기 수와 실제 문서크기의 수가 다를 경우
                                            if (virtualPrinterSettings.PaperSizes.Count != kind.Length)
                                            {
                                                // Only the shorter of the two lists is applied. With
                                                // three papers and '9,8', the first two get kinds 9
                                                // and 8 and the third keeps its defaults.
                                                count = virtualPrinterSettings.PaperSizes.Count > kind.Length ? kind.Length : virtualPrinterSettings.PaperSizes.Count;
                                            }

                                            int width = 0;
                                            int height = 0;

                                            int iKind = 0;
                                            if (0 < count)
                                            {
                                                this.IsSuccessVirtualPrinterList = true;
                                            }
                                            for (int kindIndex = 0; kindIndex < count; kindIndex++)
                                            {
                                                width = 0;
                                                height = 0;

                                                iKind = Convert.ToInt32(kind[kindIndex]);
                                                virtualPrinterSettings.PaperSizes[kindIndex].RawKind = iKind;
                                                // When no entry in the section had its own size,
                                                // Win32.API.GetPaperSize fills width and height for
                                                // the kind, starting from zero for each paper.
                                                if (!includeUserdefinedSize)
                                                {
                                                    if (width <= 0 || height <= 0)
                                                    {
                                                        Win32.API.GetPaperSize(iKind, ref width, ref height);
                                                    }
                                                    virtualPrinterSettings.PaperSizes[kindIndex].Width = width;
                                                    virtualPrinterSettings.PaperSizes[kindIndex].Height = height;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (virtualPrinterSettings != null)
                        {
                            this.lsVirtualPrinterSettings.Add(virtualPrinterSettings);
                        }
                    }
                }
            }
        }

        internal Boolean IsExistIniFile()
        {
            // The exception message names the expected file path, so the caller can report where
            // the file was looked for.
            if (!File.Exists(this.INIFileName))
            {
                StringBuilder sb = new StringBuilder();
                sb.Append("가상 프린터 파일 위치 : ");
                sb.AppendLine(this.INIFileName);
                sb.AppendLine("메시지 : 가상 프린터 파일이 존재하지 않습니다.");

                throw new FileNotFoundException(sb.ToString(), this.INIFileName);
            }
            return true;
        }

        /// <summary>
        /// Reads one value into a 256-character buffer through Win32.API.GetPrivateProfileString,
        /// with def returned when the key is absent; longer values come back cut short.
        /// </summary>
        internal String GetString(String strSection, String key, String def)
        {
            StringBuilder strReturn = new StringBuilder(256);
            Win32.API.GetPrivateProfileString(strSection, key, def, strReturn, 256, this.INIFileName);
            return strReturn.ToString();
        }

        internal String[] GetSectionNames()
        {
            IntPtr buff = Marshal.AllocCoTaskMem((int)MAX_BUFFER * 2);
            // Per the profile API, the names come back separated by nulls with an extra null at
            // the end, and len counts the characters before that final null; zero means no
            // sections or no readable file.
            UInt32 len = Win32.API.GetPrivateProfileSectionNames(buff, MAX_BUFFER, this.INIFileName);

            if (len == 0)
            {
                Marshal.FreeCoTaskMem(buff);
                return null;
            }

            string str = Marshal.PtrToStringAuto(buff, (int)len);
            Marshal.FreeCoTaskMem(buff);

            // For the buffer 'a\0b\0\0', len is 4, so str is 'a\0b\0'. Dropping its last null
            // leaves 'a\0b', which splits into a and b.
            return str.Substring(0, str.Length - 1).Split('\0');
        }

        internal String[] GetSectionData(String strSection)
        {
            IntPtr buff = Marshal.AllocCoTaskMem((int)MAX_BUFFER * 2);
            UInt32 len = Win32.API.GetPrivateProfileSection(strSection, buff, MAX_BUFFER, this.INIFileName);

            // The profile API returns the buffer size minus two when a section does not fit, and
            // both that case and an empty section give null.
            if (len == MAX_BUFFER - 2 || len == 0)
            {
                Marshal.FreeCoTaskMem(buff);
                return null;
            }

            // len includes the null after the last line, and dropping that one character keeps
            // Split from adding an empty trailing line, so 'port=X\0paper=A4\0' gives two lines.
            String[] sReturn = Marshal.PtrToStringAuto(buff, (int)len - 1).Split('\0');
            Marshal.FreeCoTaskMem(buff);

            return sReturn;
        }
        #endregion
    }
}
