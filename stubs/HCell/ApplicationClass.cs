// Stand-in for the spreadsheet host program (HCell.exe, a COM server that is not here): the coclass
// that `new HCell.Application()` creates. It holds its workbooks through the served NPOI: Open
// reads the given .xls/.xlsx file, SaveAs writes the workbook to the given path (a password
// protects its sheets), Close and Quit let them go. Called members only; it is compiled into
// Melralia, beside part 065's interop, because it implements those interfaces.
namespace HCell
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.IO;
    using System.Runtime.InteropServices;
    using NPOI.HSSF.UserModel;
    using NPOI.SS.UserModel;

    public class ApplicationClass : Application
    {
        readonly WorkbooksStandIn _books = new WorkbooksStandIn();

        /// <summary>The program starts with one new workbook holding "Sheet1".</summary>
        public ApplicationClass() { _books.Add(Type.Missing); }

        public bool Visible { get; set; }
        public Workbooks Workbooks { get { return _books; } }
        public Workbook ActiveWorkbook { get { return _books.Active; } }
        public void Quit() { _books.Close(); }
    }

    class WorkbooksStandIn : Workbooks
    {
        readonly List<WorkbookStandIn> _list = new List<WorkbookStandIn>();
        internal WorkbookStandIn Active;

        Workbook Activate(WorkbookStandIn book) { _list.Add(book); return Active = book; }

        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Workbook this[object Index] { get { return get_Item(Index); } }
        public Workbook get_Item(object Index)
        {
            if (Index is string) return _list.Find(b => b.Name == (string)Index);
            return _list[Convert.ToInt32(Index) - 1];
        }
        public int Count { get { return _list.Count; } }
        public object Parent { get { return null; } }
        public IEnumerator GetEnumerator() { return _list.GetEnumerator(); }

        public Workbook Open(object Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad)
        {
            string path = (string)Filename;
            if (!File.Exists(path))
                throw new COMException("File not found: " + path, unchecked((int)0x800A03EC));
            using (FileStream fs = File.OpenRead(path))
                return Activate(new WorkbookStandIn(WorkbookFactory.Create(fs), Path.GetFileName(path)));
        }

        public void Close() { _list.Clear(); Active = null; }

        public Workbook Add(object Template)
        {
            IWorkbook wb = new HSSFWorkbook();
            wb.CreateSheet("Sheet1");
            return Activate(new WorkbookStandIn(wb, "Book" + (_list.Count + 1)));
        }

        public void OpenText(string Filename, object Origin, object StartRow, object DataType, XlTextQualifier TextQualifier, object ConsecutiveDelimiter,
            object Tab, object Semicolon, object Comma, object Space, object Other, object OtherChar, object FieldInfo, object TextVisualLayout,
            object DecimalSeparator, object ThousandsSeparator, object TrailingMinusNumbers, object Local)
        { throw new NotSupportedException("OpenText"); }

        public Workbook AddEx(object Visible) { return Add(Type.Missing); }

        public Workbook OpenEx(object Filename, object UpdateLinks, object ReadOnly, object Format, object Password, object WriteResPassword,
            object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable, object Notify, object Converter,
            object AddToMru, object Local, object CorruptLoad, object Visible)
        {
            return Open(Filename, UpdateLinks, ReadOnly, Format, Password, WriteResPassword, IgnoreReadOnlyRecommended, Origin,
                Delimiter, Editable, Notify, Converter, AddToMru, Local, CorruptLoad);
        }
    }

    class WorkbookStandIn : Workbook, Worksheets
    {
        internal readonly IWorkbook Book;
        internal readonly string Name;
        internal WorkbookStandIn(IWorkbook book, string name) { Book = book; Name = name; }

        public void SaveAs(object Filename, object FileFormat, object Password, object WriteResPassword, object ReadOnlyRecommended,
            object CreateBackup, XlSaveAsAccessMode AccessMode, object ConflictResolution, object AddToMru, object TextCodepage,
            object TextVisualLayout, object Local)
        {
            string password = Password as string;
            if (!string.IsNullOrEmpty(password))
                for (int i = 0; i < Book.NumberOfSheets; i++)
                    Book.GetSheetAt(i).ProtectSheet(password);
            using (FileStream fs = File.Create((string)Filename))
                Book.Write(fs);
        }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook) { Book.Close(); }

        public Worksheets Worksheets { get { return this; } }

        object Worksheets.this[object Index]
        {
            get
            {
                ISheet sheet = Index is string ? Book.GetSheet((string)Index) : Book.GetSheetAt(Convert.ToInt32(Index) - 1);
                if (sheet == null)
                    throw new COMException("No sheet " + Index, unchecked((int)0x8002000B));
                return new WorksheetStandIn(sheet);
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            for (int i = 0; i < Book.NumberOfSheets; i++)
                yield return new WorksheetStandIn(Book.GetSheetAt(i));
        }
    }

    class WorksheetStandIn : Worksheet, Range
    {
        internal readonly ISheet Sheet;
        internal WorksheetStandIn(ISheet sheet) { Sheet = sheet; }
        public Range Cells { get { return this; } }
    }
}
