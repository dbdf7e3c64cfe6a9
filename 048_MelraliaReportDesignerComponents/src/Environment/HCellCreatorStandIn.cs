// Stand-in for HCellCreator.cs while that file stays out of the build (it needs part 065's HCell
// interop, which is not in yet). Delete this file when HCellCreator.cs comes in.
namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// HCell (the outside spreadsheet application) conversion. The application is not installed
    /// here, so isUseHCell answers false as the real class does when creating it fails, and no
    /// conversion runs.
    /// </summary>
    public class HCellCreator
    {
        public bool UserAutoLaunch { get; set; }

        public HCellCreator()
        {
            this.UserAutoLaunch = true;
        }

        public bool isUseHCell()
        {
            return false;
        }

        public bool ConvertXlsToHCell(string strXlsFilePath, string password)
        {
            return false;
        }

        public bool ConvertXlsToHCell(string strXlsFilePath, string password, string FileName)
        {
            return false;
        }
    }
}
