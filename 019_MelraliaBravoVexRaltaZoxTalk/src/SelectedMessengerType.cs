/*
 * Two enumerations: print and export actions with Unknown at -1, and the selected messenger.
 */
namespace Melralia.BravoVex.RaltaZo.xTalk
{
    public enum xTalkMediaType
    {
        Unknown = -1,
        Print = 1,
        ExportExcel = 2,
        ExportTradeData = 3,
        ExportDataBackup = 4,
    }

    public enum SelectedMessengerType
    {
        Melralia = 0,
        SmartUC = 1,
    }
}
