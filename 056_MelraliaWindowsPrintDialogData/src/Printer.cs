using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Printing;
using System.IO;
using System.Management;
using System.Runtime.InteropServices;
using System.Xml;
using Melralia.Windows.Print.IPrintModule;

namespace Melralia.Windows.Print.Dialog.Data
{
    /// <summary>Windows paper numbers (DEVMODE dmPaperSize) the dialog uses.</summary>
    public enum DMPAPER
    {
        LETTER = 1,
        LEGAL = 5,
        A3 = 8,
        A4 = 9,
        A5 = 11,
        B4 = 12,
        B5 = 13
    }

    /// <summary>One entry of the printer list.</summary>
    public class DrawItem
    {
        public string Name { get; set; }
        public int Index { get; set; }
        public bool Default { get; set; }

        public DrawItem(string name, int index, bool bDefault)
        {
            Name = name;
            Index = index;
            Default = bDefault;
        }

        public override string ToString() { return Name; }
    }

    /// <summary>One entry of the paper list.</summary>
    public class DrawString
    {
        public PaperSize PaperSize { get; set; }

        public DrawString(PaperSize paperSize) { PaperSize = paperSize; }

        public override string ToString() { return PaperSize.PaperName; }
    }

    /// <summary>A content of the contents list: its name and the design file that prints it.</summary>
    public class ContentsPair
    {
        public string ContentName { get; set; }
        public string DesignName { get; set; }

        public ContentsPair(string contentName, string designName)
        {
            ContentName = contentName;
            DesignName = designName;
        }

        public override string ToString() { return ContentName; }
    }

    /// <summary>Reads a print-option file: each element under the root is a name and its text the value.</summary>
    public class PrintOptionXml
    {
        public const string DefaultFileName = "PrintOption.xml";

        public Dictionary<string, object> ReadXml(string directoryPath)
        {
            return ReadXml(directoryPath, DefaultFileName);
        }

        public Dictionary<string, object> ReadXml(string directoryPath, string fileName)
        {
            Dictionary<string, object> options = new Dictionary<string, object>();
            string path = Path.Combine(directoryPath.Replace('\\', Path.DirectorySeparatorChar), fileName);
            if (!File.Exists(path)) return options;
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.Load(path);
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                if (node.NodeType == XmlNodeType.Element) options[node.Name] = node.InnerText;
            return options;
        }
    }

    /// <summary>
    /// The installed (or, cross-platform, the virtual) printers and their papers, and the printer
    /// driver's properties window.
    /// </summary>
    internal class Printer
    {
        public const string VirtualPrinterFileName = "VirtualPrinter.ini";

        public bool SetUseAPI { get; set; } = true;
        public bool SetUseManagementObjectSearcher { get; set; } = true;
        public bool SetUsePrinterSettings { get; set; } = true;
        public PlatformType PlatformType { get; set; }
        public IniReader iniReader { get; private set; }

        #region winspool
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        private struct PRINTER_INFO_4 { public string pPrinterName; public string pServerName; public uint Attributes; }

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool EnumPrinters(int flags, string name, int level, IntPtr pPrinterEnum, int cbBuf, out int pcbNeeded, out int pcReturned);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool GetDefaultPrinter(System.Text.StringBuilder pszBuffer, ref int size);

        [DllImport("winspool.drv", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int DocumentProperties(IntPtr hwnd, IntPtr hPrinter, string pDeviceName, IntPtr pDevModeOutput, IntPtr pDevModeInput, int fMode);
        #endregion

        private static Dictionary<string, string> Entry(string name, bool isDefault)
        {
            return new Dictionary<string, string> { { "Name", name }, { "Default", isDefault ? "Y" : "N" } };
        }

        /// <summary>Each printer as Name and Default ("Y"/"N"), by the first method that answers.</summary>
        public List<Dictionary<string, string>> GetPrinterList()
        {
            List<Dictionary<string, string>> list = new List<Dictionary<string, string>>();
            if (PlatformType == PlatformType.CrossPlatform)
            {
                LoadVirtualPrinters();
                if (iniReader.IsSuccessVirtualPrinterList)
                    foreach (VirtualPrinterSettings vps in iniReader.lsVirtualPrinterSettings)
                        list.Add(Entry(vps.PrinterName, vps.IsDefaultPrinter));
                return list;
            }
            if (SetUseAPI)
            {
                try
                {
                    int needed, count;
                    EnumPrinters(6, null, 4, IntPtr.Zero, 0, out needed, out count);
                    IntPtr buffer = Marshal.AllocHGlobal(needed);
                    try
                    {
                        if (EnumPrinters(6, null, 4, buffer, needed, out needed, out count))
                        {
                            System.Text.StringBuilder sb = new System.Text.StringBuilder(256);
                            int size = sb.Capacity;
                            GetDefaultPrinter(sb, ref size);
                            for (int i = 0; i < count; i++)
                            {
                                var info = (PRINTER_INFO_4)Marshal.PtrToStructure(buffer + i * Marshal.SizeOf(typeof(PRINTER_INFO_4)), typeof(PRINTER_INFO_4));
                                list.Add(Entry(info.pPrinterName, info.pPrinterName == sb.ToString()));
                            }
                            if (list.Count > 0) return list;
                        }
                    }
                    finally { Marshal.FreeHGlobal(buffer); }
                }
                catch (Exception ex) { Trace.WriteLine("[Printer] API: " + ex.Message); }
            }
            if (SetUseManagementObjectSearcher)
            {
                try
                {
                    using (ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT Name, Default FROM Win32_Printer"))
                        foreach (ManagementObject printer in searcher.Get())
                            list.Add(Entry(printer["Name"].ToString(), Convert.ToBoolean(printer["Default"])));
                    if (list.Count > 0) return list;
                }
                catch (Exception ex) { Trace.WriteLine("[Printer] WMI: " + ex.Message); }
            }
            if (SetUsePrinterSettings)
            {
                string defaultName = new System.Drawing.Printing.PrinterSettings().PrinterName;
                foreach (string name in System.Drawing.Printing.PrinterSettings.InstalledPrinters)
                    list.Add(Entry(name, name == defaultName));
            }
            return list;
        }

        /// <summary>The virtual printer list, read from Print\Common\VirtualPrinter.ini under the program's folder (the current directory).</summary>
        private void LoadVirtualPrinters()
        {
            if (iniReader == null)
            {
                iniReader = new IniReader();
                iniReader.INIFileName = Path.Combine(Environment.CurrentDirectory, "Print", "Common", VirtualPrinterFileName);
            }
            iniReader.ReadIniFile();
        }

        /// <summary>The papers of a printer; sel and defaultPaperSize get its default paper.</summary>
        public List<DrawString> GetPaperSizeList(string printerName, int printerCount, ref int sel, ref PaperSize defaultPaperSize)
        {
            List<DrawString> list = new List<DrawString>();
            sel = 0;
            if (printerCount == 0) return list;
            PaperSize defaultPaper = null;
            IEnumerable<PaperSize> papers;
            if (PlatformType == PlatformType.CrossPlatform && iniReader != null && iniReader.IsSuccessVirtualPrinterList)
            {
                VirtualPrinterSettings vps = iniReader[printerName];
                papers = vps != null ? vps.PaperSizes : new List<PaperSize>();
            }
            else
            {
                System.Drawing.Printing.PrinterSettings ps = new System.Drawing.Printing.PrinterSettings();
                // A layout with no printer chosen yet lists the default printer's papers.
                if (!string.IsNullOrEmpty(printerName)) ps.PrinterName = printerName;
                defaultPaper = ps.DefaultPageSettings.PaperSize;
                List<PaperSize> installed = new List<PaperSize>();
                foreach (PaperSize p in ps.PaperSizes) installed.Add(p);
                papers = installed;
            }
            foreach (PaperSize paper in papers)
            {
                if (defaultPaper == null ? paper.RawKind == (int)DMPAPER.A4 : paper.RawKind == defaultPaper.RawKind)
                {
                    sel = list.Count;
                    defaultPaperSize = paper;
                }
                list.Add(new DrawString(paper));
            }
            if (defaultPaperSize == null && list.Count > 0) defaultPaperSize = list[0].PaperSize;
            return list;
        }

        /// <summary>Opens the driver's printing preferences, which are stored by the driver itself.</summary>
        public void ShowPrinterPropertiesRunDLL(IntPtr hwnd, System.Drawing.Printing.PrinterSettings settings)
        {
            try
            {
                using (Process p = Process.Start("rundll32.exe", "printui.dll,PrintUIEntry /e /n \"" + settings.PrinterName + "\""))
                    p.WaitForExit();
            }
            catch (Exception ex) { Trace.WriteLine("[Printer] RunDLL: " + ex.Message); }
        }

        /// <summary>Opens the driver's properties for these settings only; pDevMode gets the changed DEVMODE.</summary>
        public ReturnValue ShowPrinterPropertiesNet(IntPtr hwnd, System.Drawing.Printing.PrinterSettings settings, ref IntPtr pDevMode)
        {
            try
            {
                IntPtr hDevMode = settings.GetHdevmode(settings.DefaultPageSettings);
                IntPtr devModeIn = GlobalLock(hDevMode);
                int size = DocumentProperties(hwnd, IntPtr.Zero, settings.PrinterName, IntPtr.Zero, devModeIn, 0);
                IntPtr devModeOut = Marshal.AllocHGlobal(size);
                int result = DocumentProperties(hwnd, IntPtr.Zero, settings.PrinterName, devModeOut, devModeIn, 14);
                GlobalUnlock(hDevMode);
                if (result != 1)
                {
                    Marshal.FreeHGlobal(devModeOut);
                    return ReturnValue.CANCEL;
                }
                settings.SetHdevmode(devModeOut);
                settings.DefaultPageSettings.SetHdevmode(devModeOut);
                pDevMode = devModeOut;
                return ReturnValue.SUCCESS;
            }
            catch (Exception ex)
            {
                Trace.WriteLine("[Printer] DocumentProperties: " + ex.Message);
                return ReturnValue.FAIL;
            }
        }

        [DllImport("kernel32.dll")]
        private static extern IntPtr GlobalLock(IntPtr hMem);

        [DllImport("kernel32.dll")]
        private static extern bool GlobalUnlock(IntPtr hMem);
    }
}
