/*
 * Turns a stored printer choice into a real printer name and paper RawKind. The choice is a
 * numeric string whose value 1 picks the first slot, plus a 1-based paper index.
 * LoadAllPrinterDriver builds a table once per instance, with the default printer in slot 0 and
 * the others from slot 1. It takes the printers from the IniReader's virtual printer list when
 * that list loaded successfully, and from the installed printers otherwise. GetPrinterInfo reads
 * that table. When the object is exactly an SFConvertFile_I_CUBE, it hands off to
 * GetAlwaysPrinterInfo, which queries the installed printers on every call. Assign the IniReader
 * before the first lookup, or its list is never consulted.
 */
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing.Printing;
using System.Windows.Forms;
using Melralia.Windows.Print;


namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    public class PrinterBase
    {
        
        /// <summary>
        /// Set only through the internal IniReader property; when it is null, or its virtual list
        /// failed to load, the installed printers are used.
        /// </summary>
        private IniReader _iniReader;

        internal IniReader IniReader
        {
            set { _iniReader = value; }
        }

        private Melralia.Windows.Print.IPrintModule.PlatformType _platformType = IPrintModule.PlatformType.ERP_IU;
        public IPrintModule.PlatformType PlatformType
        {
            get
            {
                return _platformType;
            }
            set
            {
                _platformType = value;
            }
        }

        /// <summary>
        /// One row of the printer table: a name and its paper RawKinds, with index 0 holding the
        /// preferred paper and the others following in source order.
        /// </summary>
        private class PrinterInfo
        {
            private ArrayList _PaperList;
            internal string PrinterName { get; set; }
            internal ArrayList PaperList
            {
                get { return _PaperList; }
                set { _PaperList = value; }
            }

            internal PrinterInfo()
            {
                PrinterName = string.Empty;
                _PaperList = new ArrayList();
            }
        }

        /// <summary>
        /// Built on the first lookup and not rebuilt afterwards, so printers added or removed later
        /// are not seen by this instance.
        /// </summary>
        private PrinterInfo[] _PrinterInfo;
        private void LoadAllPrinterDriver()
        {
            if (_PrinterInfo == null)
            {
                System.Diagnostics.Trace.WriteLine("★★★Start GetPrinerList★★★");
                // n is the next free slot for a non-default printer, starting at 1 because slot 0
                // is kept for the default; k is the next insert position in the current paper
                // list.
                int n = 1;// 프린터 설정
                int k = 1;
                int printerIdx = 0;
                int installPrinterCnt = 0;
                if (_iniReader != null && _iniReader.IsSuccessVirtualPrinterList)
                {
                    installPrinterCnt = _iniReader.lsVirtualPrinterSettings.Count;
                    // One slot more than printers: with a default printer, the others fill slots 1
                    // to count-1 and the last slot stays empty; with none, they fill slots 1 to
                    // count.
                    _PrinterInfo = new PrinterInfo[installPrinterCnt + 1];
                    foreach (VirtualPrinterSettings _VirtualPrinterSetting in _iniReader.lsVirtualPrinterSettings)
                    {
                        // A later default entry overwrites the name already in slot 0.
                        if (_VirtualPrinterSetting.IsDefaultPrinter)
                        {
                            if (_PrinterInfo[0] == null)
                            {
                                _PrinterInfo[0] = new PrinterInfo();
                            }
                            _PrinterInfo[0].PrinterName = _VirtualPrinterSetting.PrinterName;
                            printerIdx = 0;
                        }
                        else
                        {
                            if (_PrinterInfo[n] == null)
                            {
                                _PrinterInfo[n] = new PrinterInfo();
                            }
                            printerIdx = n;
                            _PrinterInfo[n++].PrinterName = _VirtualPrinterSetting.PrinterName;
                        }
                        // k restarts at 1 for each printer because slot 0 of its paper list is
                        // reserved for the preferred paper.
                        k = 1;
                        // 의뢰서의 용지 크기 관련 로직 추가
                        foreach (PaperSize _PaperSize in _VirtualPrinterSetting.PaperSizes)
                        {
                            // The first paper seeds slot 0 with A4 as a placeholder, so a printer
                            // without A4 still lists A4 first; a printer with no papers keeps an
                            // empty list.
                            if (_PrinterInfo[printerIdx].PaperList.Count == 0)
                            {
                                _PrinterInfo[printerIdx].PaperList.Insert(0, (int)DMPAPER.A4);
                            }
                            if (_PaperSize.RawKind == (int)DMPAPER.A4)
                            {
                                _PrinterInfo[printerIdx].PaperList[0] = _PaperSize.RawKind;
                            }
                            else
                            {
                                // k always equals the list count here, so each Insert appends;
                                // papers Letter, A4, Legal end up as A4, Letter, Legal.
                                _PrinterInfo[printerIdx].PaperList.Insert(k++, _PaperSize.RawKind);
                            }
                        }
                    }
                }
                else
                {
                    installPrinterCnt = PrinterSettings.InstalledPrinters.Count;
                    _PrinterInfo = new PrinterInfo[installPrinterCnt + 1];
                    // One PrinterSettings object is reused; assigning PrinterName makes
                    // IsDefaultPrinter, PaperSizes and DefaultPageSettings describe that printer.
                    PrinterSettings ps = new PrinterSettings();
                    foreach (String strPrinter in PrinterSettings.InstalledPrinters)
                    {
                        ps.PrinterName = strPrinter;
                        if (ps.IsDefaultPrinter)
                        {
                            if (_PrinterInfo[0] == null)
                            {
                                _PrinterInfo[0] = new PrinterInfo();
                            }
                            _PrinterInfo[0].PrinterName = strPrinter;
                            printerIdx = 0;
                        }
                        else
                        {
                            if (_PrinterInfo[n] == null)
                            {
                                _PrinterInfo[n] = new PrinterInfo();
                            }
                            printerIdx = n;
                            _PrinterInfo[n++].PrinterName = strPrinter;
                        }
                        k = 1;
                        // 의뢰서의 용지 크기 관련 로직 추가

                        foreach (PaperSize ps1 in ps.PaperSizes)
                        {
                            if (_PrinterInfo[printerIdx].PaperList.Count == 0)
                            {
                                _PrinterInfo[printerIdx].PaperList.Insert(0, (int)DMPAPER.A4);
                            }
                            // Here the printer's own default paper takes slot 0; A4 stays in front
                            // only when the default paper is missing from PaperSizes.
                            if (ps1.RawKind == ps.DefaultPageSettings.PaperSize.RawKind)
                            {
                                _PrinterInfo[printerIdx].PaperList[0] = ps1.RawKind;
                            }
                            else
                            {
                                _PrinterInfo[printerIdx].PaperList.Insert(k++, ps1.RawKind);
                            }
                        }
                    }
                }
                // With no default printer, slot 0 takes the last slot's entry; three printers,
                // none default, fill slots 1 to 3 and slot 0 then shares slot 3's entry. With no
                // printers, slot 0 stays null.
                if (_PrinterInfo[0] == null || string.IsNullOrEmpty(_PrinterInfo[0].PrinterName))
                {
                    _PrinterInfo[0] = _PrinterInfo[installPrinterCnt];
                }
                System.Diagnostics.Trace.WriteLine("★★★End GetPrinerList★★★");
            }
        }

        /// <summary>
        /// Rewrites both arguments in place: the name is parsed as a printer number and the paper
        /// value as a 1-based index into that printer's list, e.g. "2" and 3 give slot 1's name and
        /// its third paper.
        /// </summary>
        protected void GetPrinterInfo(ref string printerName, ref int paperRawKind)
        {// 의뢰서의 SAASPrintDialog.cs 의 UpdateData 참고.
            // The check is on the exact runtime type, so only SFConvertFile_I_CUBE objects bypass
            // the cached table.
            if (GetType() == typeof(SFConvertFile_I_CUBE))
            {
                GetAlwaysPrinterInfo(ref printerName, ref paperRawKind);
                return;
            }
            LoadAllPrinterDriver();

            int idx = -1;
            try
            {
                // A null, empty or non-numeric name, such as one already resolved to a printer
                // name, falls through to index 0, the default printer.
                idx = int.Parse(printerName);
                // 1 becomes 0 and 2 becomes 1; 0 is kept as 0.
                idx = idx > 0 ? idx - 1 : idx;
            }
            catch (Exception)
            {
                idx = 0;
            }

            // The paper index becomes 0-based before the printer check, so when the printer index
            // is out of range the caller gets the decremented value back, e.g. 3 comes back as 2.
            paperRawKind = paperRawKind > 0 ? --paperRawKind : paperRawKind;
            // 프린터의 설치 여부 검사
            if (idx < _PrinterInfo.Length - 1)
            {
                // Length-1 equals the number of printers, so the name is replaced only for a
                // listed printer.
                printerName = _PrinterInfo[idx].PrinterName;
                // A paper index beyond the list is left as the 0-based index rather than a
                // RawKind.
                if (paperRawKind < _PrinterInfo[idx].PaperList.Count)
                {
                    paperRawKind = (int)_PrinterInfo[idx].PaperList[paperRawKind];
                }
            } 
        }

        /// <summary>
        /// Same index rules as GetPrinterInfo, but printers and papers come from the installed
        /// printers on every call and the IniReader is not used.
        /// </summary>
        protected void GetAlwaysPrinterInfo(ref string printerName, ref int paperRawKind)
        {// SAASPrintDialog 의 UpdateData 참고.
            int idx = -1;
            try
            {
                idx = int.Parse(printerName);
                idx = idx > 0 ? idx - 1 : idx;
            }
            catch (Exception)
            {
                idx = 0;
            }

            paperRawKind = paperRawKind > 0 ? --paperRawKind : paperRawKind;
            // 프린터의 설치 여부 검사
            if (idx < PrinterSettings.InstalledPrinters.Count)
            {
                PrinterSettings ps = new PrinterSettings();
                int n = 1;
                int installPrinterCnt = PrinterSettings.InstalledPrinters.Count;
                // Same layout as the cached table: default name in slot 0, the others from slot 1,
                // and one spare slot.
                var strPrinterList = new string[installPrinterCnt + 1];
                int[] printerPaperSizeList;
                foreach (String strPrinter in PrinterSettings.InstalledPrinters)
                {
                    ps.PrinterName = strPrinter;
                    if (ps.IsDefaultPrinter)
                    {
                        strPrinterList[0] = strPrinter;
                    }
                    else
                    {
                        strPrinterList[n++] = strPrinter;
                    }
                }

                // With no default printer, slot 0 copies the last slot, as LoadAllPrinterDriver
                // does.
                if (string.IsNullOrEmpty(strPrinterList[0]))
                {
                    strPrinterList[0] = strPrinterList[installPrinterCnt];
                }

                printerName = strPrinterList[idx].ToString();
                // Points ps at the chosen printer so that PaperSizes and DefaultPageSettings below
                // describe it.
                ps.PrinterName = printerName;
                n = 1;
                // 의뢰서의 용지 크기 관련 로직 추가
                printerPaperSizeList = new int[ps.PaperSizes.Count + 1];
                // The array has one spare slot; the default paper goes to slot 0, the others fill
                // from 1, and unfilled slots stay 0.
                foreach (PaperSize _PaperSize in ps.PaperSizes)
                {
                    if (_PaperSize.RawKind == ps.DefaultPageSettings.PaperSize.RawKind)
                    {
                        printerPaperSizeList[0] = _PaperSize.RawKind;
                    }
                    else
                    {
                        printerPaperSizeList[n++] = _PaperSize.RawKind;
                    }
                    // Scanning stops once the requested slot holds a RawKind; for index 0 it ends
                    // as soon as the default paper is met.
                    if (paperRawKind < printerPaperSizeList.Length && printerPaperSizeList[paperRawKind] != 0)
                    {
                        break;
                    }
                }
                // If index 0 is requested and the default paper never appeared, 0 is returned.
                if (paperRawKind < printerPaperSizeList.Length)
                {
                    paperRawKind = printerPaperSizeList[paperRawKind];
                }
            }
        }
    }
}
