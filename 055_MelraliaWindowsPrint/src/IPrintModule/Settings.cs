using System;
using System.Collections.Generic;
using System.Drawing.Printing;

namespace Melralia.Windows.Print.IPrintModule
{
    /// <summary>The print dialog's printer choice: printer, paper, margins (1/100 inch), ratio (%), range and copies.</summary>
    public class PrinterSettings
    {
        public string PrinterName { get; set; }
        public string DefaultPrinterName { get; set; }
        public PaperSize PrinterPaperSize { get; set; }
        public PaperSize DefaultPrinterPaperSize { get; set; }
        public Margins PrinterPaperMargin { get; set; }
        public int Ratio { get; set; }
        public bool Landscape { get; set; }
        public short Copies { get; set; }
        public int FromPage { get; set; }
        public int ToPage { get; set; }
        public PrintRange PrintRange { get; set; }
        /// <summary>The driver settings and DEVMODE kept from the printer's properties window.</summary>
        public System.Drawing.Printing.PrinterSettings DriverPrinterSettings { get; set; }
        public IntPtr pDevMode { get; set; }

        public PrinterSettings() { Reset(); }

        public void Reset()
        {
            PrinterName = string.Empty;
            // Held as the list viewer saves them (056's SaveDlgItemAttr adds 10 left and 20 top):
            // a batch print takes these off a DRF again, so a zero margin starts at 10/20.
            PrinterPaperMargin = new Margins(10, 0, 20, 0);
            Ratio = 100;
            Landscape = false;
            Copies = 1;
            FromPage = 1;
            ToPage = 1;
            PrintRange = PrintRange.AllPages;
        }
    }

    /// <summary>The approval (decision) box printed on a report.</summary>
    public class DecisionSettings
    {
        public enum Position { head = 1, tail = 2 }
        public enum PrintPage { First = 1, All = 2 }

        public bool bDecision;
        public Position nDecisionPosition;
        public PrintPage nDecisionPrintPage;
        public int nDecisionSize;
        public List<string> ApprovalString;
        public bool bApproval;
        public int nApprovalFrom;
        public int nApprovalTo;
        public bool isEqualLastDecisionRect;

        public DecisionSettings() { Reset(); }

        public void Reset()
        {
            bDecision = false;
            nDecisionPosition = Position.head;
            nDecisionPrintPage = PrintPage.First;
            nDecisionSize = 0;
            ApprovalString = new List<string>();
            bApproval = false;
            nApprovalFrom = 0;
            nApprovalTo = 0;
            isEqualLastDecisionRect = false;
        }
    }

    /// <summary>One system number format: the .NET custom format string for a SysFormatEnum.</summary>
    public class NumberFormatItem : ICloneable
    {
        public SysFormatEnum FormatType { get; set; }
        public string FormatString { get; set; }
        public bool IsModify { get; set; }

        public NumberFormatItem(SysFormatEnum formatType, string formatString)
        {
            FormatType = formatType;
            FormatString = formatString;
        }

        public object Clone() { return MemberwiseClone(); }
    }
}
