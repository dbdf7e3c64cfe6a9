/*
 * Holds the width of every column in a table. It is created up front with one entry per column,
 * numbered 1 to columnCount and set to a default width. XlsTable later overwrites widths and sums
 * them to place cells.
 */
using System.Collections;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsColumnInfoList : IEnumerable
    {
        private List<XlsColumnInfo> _colInfoList;

        public XlsColumnInfoList()
        {
            _colInfoList = new List<XlsColumnInfo>();
        }
        /// <summary>
        /// Slot i holds column i+1, so callers subtract 1 from a 1-based column number.
        /// </summary>
        public XlsColumnInfoList(int columnCount, float defaultColumnWidth ) : this()
        {
            for (int i = 0; i < columnCount; i++)
            {
                _colInfoList.Add(new XlsColumnInfo(i + 1, defaultColumnWidth) );                
            }
        }

        public int Count
        {
            get
            {
                return _colInfoList.Count;
            }
        }

        /// <summary>
        /// An out-of-range index returns null instead of throwing, so a caller that then reads
        /// Width gets a NullReferenceException.
        /// </summary>
        public XlsColumnInfo this[int index]
        {
            get
            {
                if (index < 0 || index >= _colInfoList.Count)
                {
                    return null;
                }

                return _colInfoList[index];
            }
        }

        /// <summary>
        /// Sums every width and returns 0 for an empty list. For example, three columns of width 48
        /// give 144.
        /// </summary>
        public float ColumnTotalWidth
        {
            get
            {
                float totWidth = 0;
                if (_colInfoList.Count > 0)
                {
                    foreach (XlsColumnInfo cell in this._colInfoList)
                    {
                        totWidth += cell.Width;
                    }
                }

                return totWidth;
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (XlsColumnInfo cell in this._colInfoList)
            {
                yield return cell;
            }
        }

    }
}
