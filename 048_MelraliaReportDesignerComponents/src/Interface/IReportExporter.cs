/*
 * Declares the hooks of a report export: choosing a file name, which returns a success flag, then
 * beginning, per-page query and print, and ending. It also exposes a Graphics surface and a
 * settable Width and Height.
 */
using System.Drawing;

namespace Melralia.ReportDesigner.Components.Interface
{
    public interface IReportExporter
    {
        bool SetFileName();
        void OnBeginExport();
        void OnQueryPageExport();
        void OnPrintPageExport();
        void EndExport();

        Graphics Graphics { get; }
        int Width { get; set; }
        int Height { get; set; }
    }
}
