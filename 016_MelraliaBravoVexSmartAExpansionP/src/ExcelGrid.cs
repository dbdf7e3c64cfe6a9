/*
 * Holds the layout for validating an uploaded sheet: a first data row, a count of trailing rows to
 * skip, and per-column rules.
 */
using System.Collections.Generic;
namespace Melralia.BravoVex.SmartA.ExpansionPack
{
  public class ExcelGrid
  {
    int startRow;
    int ignoreBottomCount;
    List<FieldInfo> fieldInfos;
    /// <summary>
    /// One-based; the validator starts at row index StartRowIndex - 1.
    /// </summary>
    public int StartRowIndex
    {
      get { return startRow; }
      set { startRow = value; }
    }
    public int IgnoreBottomRowCount
    {
      get { return ignoreBottomCount; }
      set { ignoreBottomCount = value; }
    }
    public List<FieldInfo> ColumnInfos
    {
      get { return fieldInfos; }
      set { fieldInfos = value; }
    }
    public ExcelGrid()
    {
      ColumnInfos = new List<FieldInfo>();
    }
  }
}
