/*
 * Drives the HCell spreadsheet application through COM automation to check whether it can be
 * started and to convert an xls file into a .cell file. isUseHCell starts a hidden instance and
 * quits it at once, so a true result means only that the COM object could be created.
 * ConvertXlsToHCell proposes a name with a random two-digit suffix and asks the user where to
 * save. It then opens the xls in a fresh hidden instance, saves it with the given password, quits,
 * and opens the result through Common's virtualized execution or the shell. A COM failure in
 * either method shows a message box and yields false, while other exceptions reach the caller.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Melralia.ReportDesigner.Components.Environment
{
    public class HCellCreator
    {
        /// <summary>
        /// When true and Common.IsVirtualization is false, the saved file is opened with
        /// Process.Start after conversion; the constructor sets it to true.
        /// </summary>
        public bool UserAutoLaunch { get; set; }

        public HCellCreator()
        {
            this.UserAutoLaunch = true;
        }

        public bool isUseHCell()
        {
            bool result = false;
            try
            {
                // HCell 생성.
                // The coclass of CLSID AC00E9F1-3B40-46EB-9DE9-FF7327AE2417 (Type.GetTypeFromCLSID aborts the Mono runtime).
                Type t = typeof(HCell.ApplicationClass);
                object obj = Activator.CreateInstance(t);
                HCell.Application application = (HCell.Application)obj;

                // The instance is hidden and closed immediately; only its successful creation
                // decides the result.
                application.Visible = false;
                application.Quit();
                result = true;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // A COMException, such as one raised when the coclass cannot be created, shows the
                // install message and leaves result false.
                MessageBox.Show("한셀이 설치되어 있어야 한셀 변환이 가능합니다");
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }

        public bool ConvertXlsToHCell(string strXlsFilePath, string password)
        {
            // Passing an empty FileName makes the default name pattern apply.
            return ConvertXlsToHCell(strXlsFilePath, password, string.Empty);
        }

        public bool ConvertXlsToHCell(string strXlsFilePath, string password, string FileName)
        {
            bool result = false;

            Random r = new Random();
            // Random.Next excludes its upper bound, so the suffix is 1 to 98; for example 7
            // formats as "07" under {0:00} or {1:00}.
            int rint = r.Next(1, 99);

            string strNewHcellFilePath = string.Empty;

            if (string.IsNullOrEmpty(FileName))
            {
                strNewHcellFilePath = string.Format("한셀통합문서_{0:00}.cell", rint);
            }
            else
            {
                string strfilename = Path.GetFileNameWithoutExtension(FileName);
                // For FileName "report.xls" and rint 7, only the base name is kept and the
                // proposal becomes "report_07.cell".
                strNewHcellFilePath = string.Format("{0}_{1:00}.cell", strfilename, rint);
            }

            try
            {
                //SaveFileDialog의 새 인스턴스를 생성하고 기본 설정을 합니다.
                using (SaveFileDialog dlg = new SaveFileDialog())
                {
                    // The dialog receives the name without its extension; the filter supplies
                    // .cell when the user keeps that name.
                    dlg.FileName = Path.GetFileNameWithoutExtension(strNewHcellFilePath);
                    dlg.Filter = "cell(*.cell)|*.cell";
                    dlg.RestoreDirectory = true;

                    // Cancelling the dialog skips the whole conversion, so the method returns
                    // false without starting HCell.
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        strNewHcellFilePath = dlg.FileName;

                        // HCell 생성.
                        // The coclass of CLSID AC00E9F1-3B40-46EB-9DE9-FF7327AE2417 (Type.GetTypeFromCLSID aborts the Mono runtime).
                Type t = typeof(HCell.ApplicationClass);
                        object obj = Activator.CreateInstance(t);
                        HCell.Application application = (HCell.Application)obj;
                        application.Visible = false;

                        // Hcell 통합문서 생성
                        HCell.Workbooks hcellBooks = application.Workbooks;

                        // 통합문서에 있는 시트 
                        HCell.Workbook hcellBook = application.ActiveWorkbook;
                        HCell.Worksheets hcellSheets = hcellBook.Worksheets;
                        HCell.Worksheet hcellSheet = hcellSheets["Sheet1"] as HCell.Worksheet;
                        HCell.Range hcellRange = hcellSheet.Cells;

                        //xls 파일 변환 오픈
                        hcellBooks = application.Workbooks;
                        // The xls is opened in the same hidden application, and that workbook is
                        // what SaveAs writes; arguments other than the path and format stay at
                        // Missing.Value so HCell uses its defaults.
                        hcellBook = hcellBooks.Open
                         (strXlsFilePath,
                          Missing.Value,
                          Missing.Value,
                          HCell.XlFileFormat.xlNormal,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value,
                          Missing.Value
                         );

                        //파일 저장
                        ((HCell._Workbook)hcellBook).SaveAs(strNewHcellFilePath,
                                        HCell.XlFileFormat.xlNormal,
                                        password,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        HCell.XlSaveAsAccessMode.xlShared,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value,
                                        Missing.Value);

                        // The hidden instance is closed before the saved file is opened for
                        // viewing.
                        application.Quit();

                        // 저장후 보기
                        if (Common.IsVirtualization)
                        {
                            // Under virtualization the file goes to Common.VirtualExecute
                            // regardless of UserAutoLaunch.
                            Common.VirtualExecute(strNewHcellFilePath);
                        }
                        else if (this.UserAutoLaunch)
                        {
                            System.Diagnostics.Process pr = System.Diagnostics.Process.Start(strNewHcellFilePath);
                        }
                        // Set only after the save and quit complete; a COM error anywhere earlier
                        // is caught below and leaves it false.
                        result = true;
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                MessageBox.Show("한셀이 설치되어 있어야 한셀 변환이 가능합니다");
            }
            catch (Exception)
            {
                // Exceptions other than COMException, such as those from the dialog, are rethrown
                // unchanged to the caller.
                throw;
            }
            return result;
        }
    }
}
