/*
 * Validates the first sheet of an Excel workbook against column rules read from a fixed XML file.
 * The public IsValidate walks each data row, tests every configured column with the private
 * overload and gathers failing cells; if any fail, they are shown in a modal viewer and false is
 * returned.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.IO;
using C1.C1Excel;
using System.Text.RegularExpressions;
namespace Melralia.BravoVex.SmartA.ExpansionPack
{
  public class UploadMgr
  {
    static readonly string EXCEL_BASE_PATH = @"D:\MelraliaBravovex\DUZONiPLUS\엑셀기본서식";
    static readonly string INFO_FILE_NAME = @"ExcelInfo.xml";
    private XmlSerializer xmlSerializerDoc;
    public UploadMgr()
    {
      xmlSerializerDoc = new XmlSerializer(typeof(ExcelDocumentInfo));
    }
    private ExcelDocumentInfo LoadExcelDocumentInfo(string ExcelID)
    {
      String fullName = Path.Combine(EXCEL_BASE_PATH, INFO_FILE_NAME);
      ExcelDocumentInfo docInfo;
      using (StreamReader reader = new StreamReader(fullName)) {
        docInfo = xmlSerializerDoc.Deserialize(reader) as ExcelDocumentInfo;
      }
      return docInfo;
    }
    public bool IsValidate(string ExcelID, string fileFullPath)
    {
      try {
        ExcelDocumentInfo docInfo = LoadExcelDocumentInfo(ExcelID);
        ExcelGrid grid = docInfo.ExcelGrid;
        List<CellPoint> errCellPoints = new List<CellPoint>();
        XLSheet sheet;
        using (C1XLBook book = new C1XLBook()) {
          book.Load(fileFullPath);
          sheet = book.Sheets[0];
          // Indexes run from StartRowIndex - 1 and skip the last IgnoreBottomRowCount rows: start
          // 3, ignore 2 and 10 rows give indexes 2 to 7.
          for (int row = grid.StartRowIndex - 1; row < (sheet.Rows.Count - grid.IgnoreBottomRowCount); row++) {
            if (row >= sheet.Rows.Count)
              break;
            // Checking stops at the first blank row, so rows after it are never checked.
            if (IsEmptyRow(sheet, row))
              break;
            foreach (FieldInfo fInfo in grid.ColumnInfos) {
              if (!(IsValidate(fInfo, sheet[row, fInfo.Column].Value))) {
                errCellPoints.Add(new CellPoint(row, fInfo.Column));
              }
            }
          }
        }
        if (errCellPoints.Count == 0)
          return true;
        SmartADataViewer dlg = new SmartADataViewer();
        dlg.ReadExcel(fileFullPath, errCellPoints);
        dlg.ShowDialog();
        return false;
      } catch {
        return false;
      }
    }
    private bool IsEmptyRow(XLSheet sheet, int row)
    {
      // Only columns 0 to 19 count; null or whitespace-only cells are blank.
      for (int i = 0; i < 20; i++) {
        if (sheet[row, i].Value == null)
          continue;
        if (!(string.IsNullOrEmpty(sheet[row, i].Value.ToString().Trim()))) {
          return false;
        }
      }
      return true;
    }
    private bool IsValidate(FieldInfo fInfo, object data)
    {
      string result;
      // Null and DBNull become empty, which passes at once for nullable fields.
      if ((data == null) || data == DBNull.Value) {
        result = string.Empty;
      } else {
        result = data.ToString().Trim();
        result = Regex.Replace(result, @"\|\r\n|\n", "");
        // Characters matching fInfo.Pattern are stripped, not required, before the checks.
        result = Regex.Replace(result, fInfo.Pattern, "");
      }
      if (fInfo.IsNullable && string.IsNullOrEmpty(result)) {
        return true;
      }
      // Padding precedes the size checks, so Left with FixSize 6 turns "123" into "000123" and
      // passes; padding reads FixSize.Value, so it must be set.
      if (fInfo.Pad == PadType.Left) {
        result = result.PadLeft(fInfo.FixSize.Value, '0');
      } else if (fInfo.Pad == PadType.Right) {
        result = result.PadRight(fInfo.FixSize.Value, '0');
      }
      if ((fInfo.FixSize != null) && (fInfo.FixSize.Value != result.Length)) {
        return false;
      }
      if ((fInfo.MaxSize != null) && (fInfo.MaxSize.Value < result.Length)) {
        return false;
      }
      // Amount must parse as decimal and Number as int; NumberAndAlphabet allows only ASCII
      // letters and digits, and WithOutSpecialChar also allows Hangul syllables.
      if (fInfo.DataType == DataType.Amount) {
        decimal decimalValue;
        if (!decimal.TryParse(result, out decimalValue))
          return false;
      } else if (fInfo.DataType == DataType.Number) {
        int intValue;
        if (!int.TryParse(result, out intValue))
          return false;
      } else if (fInfo.DataType == DataType.NumberAndAlphabet) {
        if (Regex.IsMatch(result, @"[^a-zA-Z0-9]"))
          return false;
      } else if (fInfo.DataType == DataType.WithOutSpecialChar) {
        if (Regex.IsMatch(result, @"[^a-zA-Z0-9가-힣]"))
          return false;
      }
      return true;
    }
  }
}
