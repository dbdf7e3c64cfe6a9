/*
 * Keeps the cells of one row in insertion order, and each XlsRow owns one of these lists. Cells
 * are only appended or cleared all at once. Enumeration therefore yields parsed cells first and
 * any blank padding cells after them.
 */
using System.Collections;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.DataSchema
{
    public class XlsCellList : IEnumerable
    {
        private List<XlsCell> _cellList;

        public XlsCellList()
        {
            _cellList = new List<XlsCell>();
        }

        #region " Property " 
        /// <summary>
        /// An index outside 0..Count-1 returns null instead of throwing.
        /// </summary>
        public XlsCell this[int index]
        {
            get
            {
                if (index < 0 || index >= _cellList.Count)
                {
                    return null;
                }

                return _cellList[index];
            }
        }
        #endregion 

        #region " Method "
        public void Add(XlsCell cell)
        {
            Add(cell, false);          
        }

        public void Add(XlsCell cell, bool sort)
        {
            _cellList.Add(cell);
        }

        public void Clear()
        {
            _cellList.Clear();
        }

        public int Count
        {
            get
            {
                return _cellList.Count;
            }
        }

        /// <summary>
        /// Sums MergeAcross over every cell, which gives the number of extra columns covered by
        /// horizontal merges. For example, cells with MergeAcross 2 and 1 give 3.
        /// </summary>
        public int MergeAcrossCount
        {
            get
            {
                int mergeCount = 0;

                foreach (XlsCell cell in _cellList)
                {
                    mergeCount += cell.MergeAcross;
                }

                return mergeCount;
            }
        }

        #endregion

        #region " Interface 구현 " 
        #region IEnumerable 멤버

        /// <summary>
        /// Yields items from the live List, so adding a cell during a foreach over this list makes
        /// the List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (XlsCell cell in this._cellList)
            {
                yield return cell;
            }
        }
        #endregion
        #endregion
    }    
}
