/*
 * Holds one virtual printer that IniReader reads: its name, port, default flag and paper list,
 * with the flag changed only through SetDefaultPrinter.
 */
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Melralia.Windows.Print.Dialog.Data
{
    internal class VirtualPrinterSettings
    {
        private bool isDefaultPrinter;

        public string PrinterName { get; set; }
        public string PortName { get; set; }
        public bool IsDefaultPrinter { get { return isDefaultPrinter; } }
        public List<PaperSize> PaperSizes { get; set; }

        internal void SetDefaultPrinter(bool bDefault)
        {
            this.isDefaultPrinter = bDefault;
        }

        /// <summary>
        /// A new object starts with an empty name and paper list, and is not the default printer.
        /// </summary>
        public VirtualPrinterSettings()
        {
            this.PrinterName = string.Empty;
            this.isDefaultPrinter = false;
            this.PaperSizes = new List<PaperSize>();
        }
    }
}
