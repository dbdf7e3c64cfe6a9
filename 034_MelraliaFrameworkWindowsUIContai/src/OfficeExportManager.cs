/*
 * Checks the registry for an Excel or HCell install and uses HCell automation objects to open a
 * file for the user, or to re-save a file as a password-protected .cell copy. StartHanCel and
 * SetPassWord each create a new HCell application in the shared _hancelApp field. StartHanCel
 * leaves that application visible and running, while SetPassWord works hidden, quits it and clears
 * the field. Both methods rename the target to a .cell extension through ConvertFileName.
 */
using System;
using Microsoft.Win32;
using System.Windows.Forms;
using System.IO;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    internal class OfficeExportManager
    {
        public OfficeExportManager()
        {

        }

        internal void StartHanCel(string filePath)
        {

            // Each call builds a new application and overwrites _hancelApp, and this class never
            // closes the visible one made here.
            _hancelApp = new HCell.Application();
            _hancelApp.Visible = true;

            HCell.Workbooks book = _hancelApp.Workbooks;
            // The path opened is the .cell form from ConvertFileName rather than filePath itself,
            // so that renamed file must already exist.
            book.Open(this.ConvertFileName(filePath), null, null, null, null, null, null, null, null, null, null, null, null, null, null);
        }

        /// <summary>
        /// Opens filePath\fileName hidden and saves it beside the original under the .cell name, in
        /// xlNormal format, shared access mode and with the given password. It then closes HCell
        /// and deletes the source file. For example, C:\out with grid.xls gives C:\out\grid.cell,
        /// and C:\out\grid.xls is removed.
        /// </summary>
        internal void SetPassWord(string password, string filePath, string fileName)
        {
            _hancelApp = new HCell.Application();
            _hancelApp.Visible = false;

            HCell.Workbooks book = _hancelApp.Workbooks;
            book.Open(Path.Combine(filePath, fileName), null, null, null, null, null, null, null, null, null, null, null, null, null, null);

            //현재 통합문서를 받아옴
            HCell.Workbook wb = _hancelApp.ActiveWorkbook;

            //패스워드 셋팅후 저장
            wb.SaveAs(Path.Combine(filePath, this.ConvertFileName(fileName)), HCell.XlFileFormat.xlNormal, password, System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value, HCell.XlSaveAsAccessMode.xlShared, System.Reflection.Missing.Value,
                System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value, System.Reflection.Missing.Value);


            wb.Close();

            book.Close();
            _hancelApp.Quit();

            //GC 호출 해제 처리
            wb = null;
            // Dropping the references lets the automation objects be collected, which leaves
            // _hancelApp null after this call.
            book = null;
            _hancelApp = null;

            // The source is deleted only after Quit, so HCell no longer has it open.
            if (File.Exists(Path.Combine(filePath, fileName)) == true)
                File.Delete(Path.Combine(filePath, fileName));

        }

        /// <summary>
        /// 엑셀 설치되어 있는지 확인하는 함수
        /// </summary>
        internal bool IsExcelInstall()
        {
            RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\Microsoft\Office");

            if (key == null)
                return false;

            // Versions are probed from 15.0 down to 9.0, and the first key found decides. If 15.0
            // exists but has no Excel\InstallRoot, the result is false even when 14.0 has Excel.
            RegistryKey officeKey = key.OpenSubKey(@"15.0");
            string path = string.Empty;

            if (officeKey != null)
            {
                return CheckExcelInstallRoot(officeKey);
            }
            else
            {
                officeKey = key.OpenSubKey(@"14.0");
                if (officeKey != null)
                {
                    return CheckExcelInstallRoot(officeKey);
                }
                else
                {
                    officeKey = key.OpenSubKey(@"13.0");
                    if (officeKey != null)
                    {
                        return CheckExcelInstallRoot(officeKey);
                    }
                    else
                    {
                        officeKey = key.OpenSubKey(@"12.0");
                        if (officeKey != null)
                        {
                            return CheckExcelInstallRoot(officeKey);
                        }
                        else
                        {
                            officeKey = key.OpenSubKey(@"11.0");
                            if (officeKey != null)
                            {
                                return CheckExcelInstallRoot(officeKey);
                            }
                            else
                            {
                                officeKey = key.OpenSubKey(@"10.0");
                                if (officeKey != null)
                                {
                                    return CheckExcelInstallRoot(officeKey);
                                }
                                else
                                {
                                    officeKey = key.OpenSubKey(@"9.0");
                                    if (officeKey != null)
                                    {
                                        return CheckExcelInstallRoot(officeKey);
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }

        internal bool IsHancelInstall()
        {
            bool result = false;

            // Hcell80 is checked first and Hcell90 second. When the Hcell90 key exists, its file
            // check replaces the Hcell80 result.
            RegistryKey htsKey = Registry.LocalMachine.OpenSubKey(@"Software\HNC\Shared\Install Information\Hcell80");

            string hcelApp;

            if (htsKey != null)
            {
                hcelApp = htsKey.GetValue("Path").ToString();
                hcelApp = Path.Combine(hcelApp, @"HCell80\HCell.exe");

                if (File.Exists(hcelApp))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }

            htsKey = Registry.LocalMachine.OpenSubKey(@"Software\HNC\Shared\Install Information\Hcell90");

            if (htsKey != null)
            {
                hcelApp = htsKey.GetValue("Path").ToString();
                hcelApp = Path.Combine(hcelApp, @"HCell90\HCell.exe");

                if (File.Exists(hcelApp))
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }


            return result;
        }

        private bool CheckExcelInstallRoot(RegistryKey key)
        {
            RegistryKey excelKey = key.OpenSubKey(@"Excel\InstallRoot");

            if (excelKey == null)
                return false;

            // Excel counts as installed only if EXCEL.EXE is present in the folder named by the
            // Path value.
            string path = excelKey.GetValue("Path").ToString();

            if (File.Exists(Path.Combine(path, "EXCEL.EXE")) == true)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Replaces the extension found by FileInfo with .cell, so C:\out\grid.xls becomes
        /// C:\out\grid.cell.
        /// </summary>
        private string ConvertFileName(string fileName)
        {
            FileInfo file = new FileInfo(fileName);

            string ext = file.Extension;

            // 같은 포맷이 똑같은지 체크 
            if (fileName.Contains(ext))
            {
                fileName = fileName.Replace(ext, ".cell");

            }

            return fileName;
        }


        /// <summary>
        /// Holds the application from the last StartHanCel or SetPassWord call, and is null after
        /// SetPassWord.
        /// </summary>
        private HCell.Application _hancelApp = null;
    }
}
