/*
 * Two enums name fixed values: two folder kinds, Config and User, and four content entries.
 */
using System.Windows.Forms;
using Ionic.Zip;

namespace Melralia.ReportDesigner.FileManager
{
    public enum ZipFolder
    {
        Config,
        User
    }

    public enum ZipEntries
    {
        FileInformation,
        ManyLanguages,
        VirturePrintItems,
        DataTree
    }
}
