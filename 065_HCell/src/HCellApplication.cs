// Smallest late-bound version of the spreadsheet program's automation objects that part 034 calls
// (OfficeExportManager): the program is reached through its ProgID "HCell.Application" when it is
// installed; elsewhere creating it fails, as the program is not there. 065's interop files stay out.
namespace HCell
{
    using System;

    public enum XlFileFormat { xlCSV = 6, xlNormal = -4143, xlText = -4158 }
    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    /// <summary>The running spreadsheet program.</summary>
    public class Application
    {
        readonly dynamic _app;

        public Application()
        {
            Type type = Type.GetTypeFromProgID("HCell.Application", true);
            _app = Activator.CreateInstance(type);
        }

        public bool Visible { get { return _app.Visible; } set { _app.Visible = value; } }
        public Workbooks Workbooks { get { return new Workbooks(_app.Workbooks); } }
        public Workbook ActiveWorkbook { get { return new Workbook(_app.ActiveWorkbook); } }
        public void Quit() { _app.Quit(); }
    }

    /// <summary>The program's open workbooks.</summary>
    public class Workbooks
    {
        readonly dynamic _books;
        internal Workbooks(object books) { _books = books; }

        public Workbook Open(object filename, object updateLinks, object readOnly, object format, object password, object writeResPassword,
            object ignoreReadOnlyRecommended, object origin, object delimiter, object editable, object notify, object converter,
            object addToMru, object local, object corruptLoad)
        {
            return new Workbook(_books.Open(filename));
        }

        public void Close() { _books.Close(); }
    }

    /// <summary>One workbook.</summary>
    public class Workbook
    {
        readonly dynamic _book;
        internal Workbook(object book) { _book = book; }

        public void SaveAs(object filename, object fileFormat, object password, object writeResPassword, object readOnlyRecommended,
            object createBackup, XlSaveAsAccessMode accessMode, object conflictResolution, object addToMru, object textCodepage,
            object textVisualLayout, object local)
        {
            _book.SaveAs(filename, fileFormat, password, writeResPassword, readOnlyRecommended, createBackup, (int)accessMode);
        }

        public void Close() { _book.Close(); }
    }
}
