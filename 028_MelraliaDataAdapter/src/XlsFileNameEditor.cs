/*
 * Design-time file name editor whose open dialog lists only .xlsx files, with an Excel title,
 * starting at the C: drive root.
 */
using Microsoft.Win32;

using System.Windows.Forms;

using System.Windows.Forms.Design;
using Localization;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// Excel 파일 선택 Editor
    /// </summary>
    public class XlsFileNameEditor : System.Windows.Forms.Design.FileNameEditor
    {
        protected override void InitializeDialog(OpenFileDialog openFileDialog)
        {
            // The base setup runs first, so the filter, title and folder below replace whatever it
            // set.
            base.InitializeDialog(openFileDialog);
            openFileDialog.Filter = "ExcelEx(*.xlsx)|*.xlsx";
            openFileDialog.Title = "Select Excel File";
            openFileDialog.InitialDirectory = "C:\\";
        }
    }
}
