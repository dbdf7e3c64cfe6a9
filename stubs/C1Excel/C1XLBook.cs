// Stand-in for the vendor's C1Excel workbook reader (called members only): C1XLBook.Load reads an .xls/.xlsx file
// through NPOI, Sheets[i] gives a sheet, sheet[row, col].Value a cell's value (number, text, boolean or date).
using System;
using System.IO;
using NPOI.SS.UserModel;

namespace C1.C1Excel
{
    public class C1XLBook : IDisposable
    {
        private IWorkbook workbook;

        public XLSheetCollection Sheets { get; private set; }

        public C1XLBook()
        {
            Sheets = new XLSheetCollection(this);
        }

        public void Load(string fileName)
        {
            using (FileStream stream = File.OpenRead(fileName))
                workbook = WorkbookFactory.Create(stream);
        }

        internal IWorkbook Workbook { get { return workbook; } }

        public void Dispose()
        {
            if (workbook != null) workbook.Close();
            workbook = null;
        }
    }

    public class XLSheetCollection
    {
        private readonly C1XLBook book;

        internal XLSheetCollection(C1XLBook book) { this.book = book; }

        public int Count { get { return book.Workbook == null ? 0 : book.Workbook.NumberOfSheets; } }

        public XLSheet this[int index] { get { return new XLSheet(book.Workbook.GetSheetAt(index)); } }
    }

    public class XLSheet
    {
        private readonly ISheet sheet;

        internal XLSheet(ISheet sheet)
        {
            this.sheet = sheet;
            Rows = new XLRowCollection(sheet);
        }

        public string Name { get { return sheet.SheetName; } }

        public XLRowCollection Rows { get; private set; }

        public XLCell this[int row, int col] { get { return new XLCell(sheet.GetRow(row)?.GetCell(col)); } }
    }

    public class XLRowCollection
    {
        private readonly ISheet sheet;

        internal XLRowCollection(ISheet sheet) { this.sheet = sheet; }

        /// <summary>Rows up to the last one used.</summary>
        public int Count { get { return sheet.LastRowNum + 1; } }
    }

    public class XLCell
    {
        private readonly ICell cell;

        internal XLCell(ICell cell) { this.cell = cell; }

        public object Value
        {
            get
            {
                if (cell == null) return null;
                CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
                switch (type)
                {
                    case CellType.Numeric: return DateUtil.IsCellDateFormatted(cell) ? (object)cell.DateCellValue : cell.NumericCellValue;
                    case CellType.String: return cell.StringCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    default: return null;
                }
            }
        }
    }
}
