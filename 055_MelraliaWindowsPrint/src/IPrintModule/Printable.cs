using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;

namespace Melralia.Windows.Print.IPrintModule
{
    /// <summary>The product's print context that the controller prints with.</summary>
    public interface IPrintable
    {
        PrintFlags PrintFlags { get; set; }
        ProductType Product { get; }
        PlatformType PlatformType { get; }
        PrintStatus PrintStatusValue { get; set; }
        PrintDialogOptionType PrnDlgOption { get; set; }
        short PrnDlgCurSel { get; set; }
        int GroupID { get; set; }
        string PageCode { get; set; }
        string ExecuteDir { get; }
        bool ProgressVisible { get; set; }
        bool IsUseFontStyle { get; set; }
        bool PrintFontApplyAll { get; set; }
        string PdfPathAndName { get; set; }
        string ImagePathAndName { get; set; }
        List<string> ContentsString { get; }
        List<string> ContentsFileName { get; }
        IDictionary<string, string> StringData { get; }
        IDictionary<string, DataTable> DataTable { get; }
        Dictionary<string, Dictionary<string, List<string>>> HideColumn { get; }
        List<NumberFormatItem> NumberFormat { get; set; }
        DynamicPageIndex m_DynamicPageIndex { get; set; }

        void SetInit();
        string GetLanguage();
        string GetPrintPath();
        void SetStringData(string key, string value);
        void SetDataTable(string dtName, DataTable dt);
        void SetHideColumn(string reportName, string tableName, List<string> columnNameList);
        void ModifySysForamt(SysFormatEnum formatType, int numberPointLength, bool bShowZero, bool bShowDotZero);
        PrintDocument SetPrintOption(PrinterSettings printerSettings);
        void ObjectDataClear();
    }

    /// <summary>A print context that can fetch its design files first.</summary>
    public interface IPrintableERPU : IPrintable
    {
        void FileDownload();
    }

    /// <summary>The common part of every product's print context.</summary>
    public abstract class Printable : IPrintable, IDisposable
    {
        private readonly Dictionary<string, string> _stringData = new Dictionary<string, string>();
        private readonly Dictionary<string, DataTable> _dataTable = new Dictionary<string, DataTable>();

        public PrintFlags PrintFlags { get; set; }
        public abstract ProductType Product { get; }
        public abstract PlatformType PlatformType { get; }
        public PrintStatus PrintStatusValue { get; set; }
        public PrintDialogOptionType PrnDlgOption { get; set; }
        public short PrnDlgCurSel { get; set; }
        public int GroupID { get; set; }
        public string PageCode { get; set; }
        public bool ProgressVisible { get; set; }
        public bool IsUseFontStyle { get; set; }
        public bool PrintFontApplyAll { get; set; }
        public string PdfPathAndName { get; set; }
        public string ImagePathAndName { get; set; }
        public List<string> ContentsString { get; } = new List<string>();
        public List<string> ContentsFileName { get; } = new List<string>();
        public IDictionary<string, string> StringData { get { return _stringData; } }
        public IDictionary<string, DataTable> DataTable { get { return _dataTable; } }
        public Dictionary<string, Dictionary<string, List<string>>> HideColumn { get; } = new Dictionary<string, Dictionary<string, List<string>>>();
        public abstract List<NumberFormatItem> NumberFormat { get; set; }
        public DynamicPageIndex m_DynamicPageIndex { get; set; }

        /// <summary>The folder the program runs from.</summary>
        public virtual string ExecuteDir
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public abstract string GetLanguage();
        public abstract string GetPrintPath();
        public abstract void ModifySysForamt(SysFormatEnum formatType, int numberPointLength, bool bShowZero, bool bShowDotZero);
        protected abstract void GetNumberFormat();

        /// <summary>Starts a new print job: contents, data and formats go back to their defaults.</summary>
        public virtual void SetInit()
        {
            ContentsString.Clear();
            ContentsFileName.Clear();
            HideColumn.Clear();
            m_DynamicPageIndex = null;
            ObjectDataClear();
            GetNumberFormat();
        }

        public void SetStringData(string key, string value) { _stringData[key] = value; }

        public void SetDataTable(string dtName, DataTable dt) { _dataTable[dtName] = dt; }

        public void SetHideColumn(string reportName, string tableName, List<string> columnNameList)
        {
            if (!HideColumn.ContainsKey(reportName)) HideColumn[reportName] = new Dictionary<string, List<string>>();
            HideColumn[reportName][tableName] = columnNameList;
        }

        /// <summary>Builds the print document that the viewer prints with from the dialog's choice.</summary>
        public virtual PrintDocument SetPrintOption(PrinterSettings printerSettings)
        {
            PrintDocument document = new PrintDocument();
            System.Drawing.Printing.PrinterSettings ps = printerSettings.DriverPrinterSettings ?? document.PrinterSettings;
            if (!string.IsNullOrEmpty(printerSettings.PrinterName)) ps.PrinterName = printerSettings.PrinterName;
            ps.Copies = printerSettings.Copies;
            ps.PrintRange = printerSettings.PrintRange;
            ps.FromPage = printerSettings.FromPage;
            ps.ToPage = printerSettings.ToPage;
            ps.DefaultPageSettings.Landscape = printerSettings.Landscape;
            if (printerSettings.PrinterPaperSize != null) ps.DefaultPageSettings.PaperSize = printerSettings.PrinterPaperSize;
            ps.DefaultPageSettings.Margins = printerSettings.PrinterPaperMargin;
            document.PrinterSettings = ps;
            document.DefaultPageSettings = ps.DefaultPageSettings;
            return document;
        }

        /// <summary>Drops the data handed in for the last report.</summary>
        /// <summary>Releases the report data the context holds.</summary>
        public virtual void Dispose()
        {
            ObjectDataClear();
        }

        public virtual void ObjectDataClear()
        {
            _stringData.Clear();
            _dataTable.Clear();
        }
    }

    /// <summary>The dynamic page index a report is split by (groups, dynamic and fixed columns).</summary>
    public class DynamicPageIndex
    {
        public string Name { get; private set; }
        public DataTable Table { get; private set; }
        public string[] GroupArray { get; private set; }
        public string[] DynamicColumnArray { get; private set; }
        public string[] FixedColumnArray { get; private set; }
        public string[] DynamicValueArray { get; private set; }
        public int StartColumnIndex { get; private set; }
        public int EndColumnIndex { get; private set; }
        public List<string> Title { get; private set; }

        public void SetPageIndex(string name, DataTable dt, string[] groupArray, string[] dynamicColumnArray,
                                 string[] fixedColumnArray, string[] dynamicValueArray, int startColumnIndex, int endColumnIndex)
        {
            Name = name;
            Table = dt;
            GroupArray = groupArray;
            DynamicColumnArray = dynamicColumnArray;
            FixedColumnArray = fixedColumnArray;
            DynamicValueArray = dynamicValueArray;
            StartColumnIndex = startColumnIndex;
            EndColumnIndex = endColumnIndex;
        }

        public void SetPageIndexTitle(List<string> title) { Title = title; }
    }
}
