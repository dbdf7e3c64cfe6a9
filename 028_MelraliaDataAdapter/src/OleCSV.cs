/*
 * Reuses the Excel OLE DB adapter for CSV and text files, switching to the Jet provider with Text
 * properties and no header row.
 */
using System.Windows.Forms;

namespace Melralia.Data.Adapter
{
    public class OleCSV : OleExcel
    {
        public OleCSV()
            : base()
        {
            ConnectionInfo.FileFilter = "CSV/TEXT(*.csv;*.txt)|*.csv;*.txt";
            ConnectionInfo.VenDorName = VenDorName = "CSV/TEXT";
            Provider = "Microsoft.JET.OLEDB.4.0";
            ExtendedProperties = "Text";
            HDR = false;
        }
    }
}
