using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Common
{
    /// <summary>Raised by the viewer before it starts printing a report, as a dialog button would.</summary>
    public delegate void BeforeStartPrintDRF(object sender, BeforeExecuteArgs args);
}
