/*
 * Holds every row of a table, created up front and numbered 1 to rowCount at a default height.
 * Rows are reached by 0-based index, and enumeration follows that order.
 */
using System.Collections;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsRowList : IEnumerable
    {
        private List<XlsRow> _rowList;

        /// <summary>
        /// Sums all row heights and returns 0 when there are no rows.
        /// </summary>
        public float RowTotalHeight
        {
            get
            {
                float totHeight = 0;

                if (_rowList.Count > 0)
                {
                    foreach (XlsRow cell in _rowList)
                    {
                        totHeight += cell.Height;
                    }
                }

                return totHeight;
            }
        }
        public XlsRowList()
        {
            _rowList = new List<XlsRow>();
        }
        /// <summary>
        /// The second argument becomes each row's Height.
        /// </summary>
        public XlsRowList(int rowCount, float defaultRowWidth) : this()
        {
            for (int i = 0; i < rowCount; i++)
            {
                _rowList.Add(new XlsRow(i + 1, defaultRowWidth));
            }
        }
        /// <summary>
        /// An out-of-range index returns null, so a caller that then reads Height or CellList gets
        /// a NullReferenceException.
        /// </summary>
        public XlsRow this[int index]
        {
            get
            {
                if (index < 0 || index >= _rowList.Count)
                {
                    return null;
                }

                return _rowList[index];
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (XlsRow row in this._rowList)
            {
                yield return row;
            }
        }
    }    
}
