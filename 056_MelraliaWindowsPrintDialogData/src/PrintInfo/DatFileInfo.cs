/*
 * Plain holder for the values read from a Common_PrnInfo.dat file.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    public class DatFileInfo
    {
        public int[] nSpace;
        public int nPrintTail;
        public bool bApproval;
        public ushort nApprovalSize;
        public string[] szApproval;
        public int nApprovalPos;
        public int[] nExtra;
        public bool bPrevApp;
        public bool bLastAppSize;
        public int[] nPrevAppRange;

        /// <summary>
        /// Array sizes match the readers' fixed counts: two spaces, nine approval strings, ten
        /// extra integers and two range values.
        /// </summary>
        public DatFileInfo()
        {
            this.nSpace = new int[2];
            this.szApproval = new string[9];
            this.nExtra = new int[10];
            this.nPrevAppRange = new int[2];
        }
    }
}
