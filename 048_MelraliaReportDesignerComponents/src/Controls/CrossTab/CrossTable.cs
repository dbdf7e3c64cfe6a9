using System;
using System.Collections.Generic;
using System.Collections;
using System.Linq;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    /// <summary>
    /// Ordered list of header rows (one CrossTabFieldList per header row), used for both the row
    /// axis and the column axis of a pivot.
    /// </summary>
    public class CrossTable : IEnumerable
    {
        private List<CrossTabFieldList> _crossTable = new List<CrossTabFieldList>();

        public CrossTable()
        { 
        }

        #region Property
        /// <summary>
        /// CrossTabFieldList 반환
        /// </summary>
        /// <param name="rowIndex">index location</param>
        /// <returns>CrossTabFieldList</returns>
        public CrossTabFieldList this[int rowIndex]
        {
            get 
            {
                // Out-of-range reads return null rather than throwing, but the setter below does
                // not check and throws on a bad index.
                if (rowIndex < 0 || rowIndex >= this._crossTable.Count)
                {
                    return null;
                }

                return this._crossTable[rowIndex];
            }
            set { this._crossTable[rowIndex] = value; }
        }
        /// <summary>
        /// 열번호를 이용해 CrossTabField 반환
        /// </summary>
        /// <param name="rowIndex">index location</param>
        /// <param name="columnindex">index location</param>
        /// <returns>CrossTabField 반환</returns>
        public CrossTabField this[int rowIndex, int columnindex]
        {
            get 
            {
                if (rowIndex < 0 || rowIndex >= this._crossTable.Count)
                {
                    return null;
                }

                CrossTabFieldList crossFieldList = this._crossTable[rowIndex];
                // Both indices are range-checked, so any miss gives null instead of an exception.
                if (columnindex < 0 || columnindex >= crossFieldList.Count)
                {
                    return null;
                }

                return crossFieldList[columnindex];
            }
            set { this._crossTable[rowIndex][columnindex] = value; }
        }
        /// <summary>
        /// 컬럼 명으로 CrossTabField 찾아 반환
        /// </summary>
        /// <param name="rowIndex">index location</param>
        /// <param name="fieldName">Column Name</param>
        /// <returns>CrossTabField</returns>
        public CrossTabField this[int rowIndex, string fieldName]
        {
            get { return this.Find(rowIndex, fieldName); }
            // If fieldName is absent, IndexOf presumably yields a negative index and the list
            // indexer throws; unlike the getter, this path does not return null.
            set { this._crossTable[rowIndex][this.IndexOf(rowIndex, fieldName)] = value; }
        }
        #endregion

        /// <summary>
        /// 컬럼 명으로 CrossTabField 찾음
        /// </summary>
        /// <param name="rowIndex">index location</param>
        /// <param name="fieldName">ColumnName</param>
        /// <returns>CrossTabField</returns>
        public CrossTabField Find(int rowIndex, string fieldName)
        {
            // No range check on rowIndex here, so an out-of-range row throws, unlike the two-index
            // indexer.
            return this._crossTable[rowIndex].Find(fieldName);
        }

        /// <summary>
        /// 컬럼 명으로 CrossTabFieldList에 찾으려는 값이 몇번째 Index에 있는지 반환
        /// </summary>
        /// <param name="rowIndex">index location</param>
        /// <param name="fieldName">Column Name</param>
        /// <returns>CrossTabFieldList index location</returns>
        public int IndexOf(int rowIndex, string fieldName)
        {
            return this._crossTable[rowIndex].IndexOf(fieldName);
        }

        #region 데이터 조회(Add/Remove/Clear)
        /// <summary>
        /// CrossTabFieldList 추가
        /// </summary>
        /// <param name="fieldList">CrossTabFieldList</param>
        public void Add(CrossTabFieldList fieldList)
        {
            this._crossTable.Add(fieldList);
        }
        /// <summary>
        /// CrossTabFieldList 배열 추가
        /// </summary>
        /// <param name="fieldLists">CrossTabFieldList</param>
        public void Add(params CrossTabFieldList[] fieldLists)
        {
            foreach (var item in fieldLists)
            {
                Add(item);
            }
        }
        /// <summary>
        /// 원하는 인덱스 위치로 CrossTabFieldList을 삽입
        /// </summary>
        /// <param name="fieldList">CrossTabFieldList</param>
        /// <param name="pos">index location</param>
        public void InsertAt(CrossTabFieldList fieldList, int pos)
        {
            // pos may equal Count to append, which the subtotal insertion in CrossTabProc relies
            // on.
            this._crossTable.Insert(pos, fieldList);
        }

        /// <summary>
        /// 리스트 값 제거
        /// </summary>
        /// <param name="fieldList">CrossTabFieldList</param>
        /// <returns>삭제 여부</returns>
        public bool Remove(CrossTabFieldList fieldList)
        {
            return this._crossTable.Remove(fieldList);
        }
        /// <summary>
        /// rowIndex 값 제거
        /// </summary>
        /// <param name="rowIndex">index location</param>
        public void RemoveAt(int rowIndex)
        {
            this._crossTable.RemoveAt(rowIndex);
        }

        /// <summary>
        /// CrossTabFieldList 총 갯수
        /// </summary>
        public int Count
        {
            get { return this._crossTable.Count; }
        }
        /// <summary>
        /// CrossTabTable 리스트 데이터 초기화
        /// </summary>
        public void Clear()
        {
            this._crossTable.Clear();
        }
        #endregion

        /// <summary>
        /// Yields the lists in their current order; changing the table while enumerating throws
        /// from the underlying List.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            foreach (CrossTabFieldList columnList in this._crossTable)
            {
                yield return columnList;
            }
        }
    }
}
