/*
 * Keeps an ordered list of rectangular footer cell ranges and answers which stored range covers a
 * given cell. FooterCellRange holds two corner cells, (r1, c1) and (r2, c2), in either order; its
 * containment checks and edge properties work whether or not the corners are sorted, and Normalize
 * sorts them. The one-argument Add normalizes a range before storing it, and the two-argument Add
 * can first drop every stored range that overlaps the new one. Each change to the list ends with a
 * call to CheckMerging.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Melralia.Framework.Windows.UI.Containers.FlexGrids
{
    public class SpFooterCellRangeCollection : IEnumerable
    {
        #region Field
        /// <summary>
        /// Holds boxed FooterCellRange values, which the indexer unboxes on the way out.
        /// </summary>
        private ArrayList _list;

        private SpFooter _footer;
        #endregion

        #region Constructor & Destructor
        public SpFooterCellRangeCollection(SpFooter footer)
        {
            _footer = footer;
            _list = new ArrayList();
        }
        #endregion

        #region Methods
        private void CheckMerging()
        {
        }

        /// <summary>
        /// Sorts the corners first, so a range given as (4, 3) - (2, 1) is stored as (2, 1) - (4,
        /// 3). It then adds without clearing overlaps and returns the new index.
        /// </summary>
        public int Add(FooterCellRange value)
        {
            value.Normalize();
            return this.Add(value, false);
        }

        public int Add(FooterCellRange value, bool clearOverlappingRanges)
        {
            // Removes each stored range that overlaps value, using FooterCellRange.Equals. After
            // RemoveAt the loop index steps back, so the range that shifted into slot i is also
            // checked.
            if (clearOverlappingRanges)
            {
                for (int i = 0; i < this.Count; i++)
                {
                    if (value.Equals(this[i]))
                    {
                        RemoveAt(i);
                        i--;
                    }
                }
            }
            int index = _list.Add(value);
            this.CheckMerging();
            return index;
        }

        public void Clear()
        {
            _list.Clear();
            this.CheckMerging();
        }

        /// <summary>
        /// ArrayList compares with object.Equals, which for this struct compares fields and does
        /// not use the overlap test in FooterCellRange.Equals. Only a range with the same corners
        /// and an equal footer matches.
        /// </summary>
        public bool Contains(FooterCellRange range)
        {
            return _list.Contains(range);
        }

        public int IndexOf(FooterCellRange range)
        {
            return _list.IndexOf(range);
        }

        /// <summary>
        /// Linear scan that returns the index of the first range containing the cell, or -1 when
        /// none does. For example, with (0, 0) - (1, 1) and (1, 1) - (2, 2) stored, cell (1, 1)
        /// yields 0.
        /// </summary>
        public int IndexOf(int row, int col)
        {
            for (int i = 0; i < this.Count; i++)
            {
                if (this[i].Contains(row, col)) return i;
            }

            return -1;
        }

        public void Insert(int index, FooterCellRange value)
        {
            _list.Insert(index, value);
            this.CheckMerging();
        }

        public void Remove(FooterCellRange obj)
        {
            _list.Remove(obj);
            this.CheckMerging();
        }

        public void RemoveAt(int index)
        {
            _list.RemoveAt(index);
            this.CheckMerging();
        }

        #endregion

        #region IEnumerable T
        public IEnumerator GetEnumerator()
        {
            return _list.GetEnumerator();
        }
        #endregion

        #region Properties
        public int Count
        {
            get { return _list.Count; }
        }

        /// <summary>
        /// Returns an unboxed copy, so altering the returned range does not change the stored one.
        /// </summary>
        public FooterCellRange this[int index]
        {
            get { return (FooterCellRange)_list[index]; }
        }
        #endregion
    }

    public struct FooterCellRange
    {
        #region Fields
        /// <summary>
        /// Corner rows and columns. Either corner may hold the larger value, and any negative value
        /// makes the range contain no cell.
        /// </summary>
        public int r1, r2;
        public int c1, c2;
        internal SpFooter _footer;
        /// <summary>
        /// Shared single-cell range at (-1, -1) with no footer, set up by the static constructor.
        /// Its negative coordinates make Contains and IsValid return false.
        /// </summary>
        internal static FooterCellRange cellRange;
        #endregion

        #region Static 구문
        static FooterCellRange()
        {
            cellRange = new FooterCellRange(null, -1, -1);
        }
        #endregion

        #region Constuctor
        internal FooterCellRange(SpFooter pFooter, int r1, int c1, int r2, int c2)
        {
            this._footer = pFooter;
            this.r1 = r1;
            this.r2 = r2;
            this.c1 = c1;
            this.c2 = c2;
        }
        internal FooterCellRange(SpFooter pFooter, int r, int c)
        {
            this._footer = pFooter;
            this.r1 = r;
            this.r2 = r;
            this.c1 = c;
            this.c2 = c;
        }
        #endregion

        #region Methods
        public override string ToString()
        {
            string output = string.Empty;
            // Prints the corners as stored, for example r1=0, c1=2, r2=1, c2=3 gives "(0, 2) - (1,
            // 3)".
            output = string.Format("({0}, {1}) - ({2}, {3})", r1, c1, r2, c2);

            return output;
        }

        /// <summary>
        /// Returns true when the two rectangles share at least one cell, judged on their sorted
        /// edges. For example, (0, 0) - (2, 2) and (2, 2) - (3, 3) overlap at (2, 2). By contrast,
        /// (0, 0) - (1, 1) and (2, 0) - (3, 1) do not, because the first ends above the second's
        /// top row.
        /// </summary>
        internal bool Equals(FooterCellRange range)
        {
            if (this.BottomRow < range.TopRow)
                return false;

            if (this.TopRow > range.BottomRow)
                return false;

            if (this.RightCol < range.LeftCol)
                return false;

            if (this.LeftCol > range.RightCol)
                return false;

            return true;
        }

        public bool Contains(int row, int col)
        {
            if (ContainsRow(row))
                return ContainsCol(col);

            return false;
        }

        public bool ContainsCol(int col)
        {
            // Both ends must be non-negative. The two comparisons accept either order, so c1=5,
            // c2=2 contains columns 2 through 5.
            if (this.c1 >= 0 && this.c2 >= 0)
            {
                if (col >= this.c1 && col <= this.c2) return true;
                if (col >= this.c2 && col <= this.c1) return true;
            }

            return false;
        }

        public bool ContainsRow(int row)
        {
            if (this.r1 >= 0 && this.r2 >= 0)
            {
                if (row >= this.r1 && row <= this.r2) return true;
                if (row >= this.r2 && row <= this.r1) return true;
            }

            return false;
        }

        public void Clear()
        {

        }

        public void Normalize()
        {
            if (this.r1 > this.r2)
            {
                int temp = this.r1;
                this.r1 = this.r2;
                this.r2 = temp;
            }

            if (this.c1 > this.c2)
            {
                int temp = this.c1;
                this.c1 = this.c2;
                this.c2 = temp;
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// 주어지는 행,열 정보의 유효성을 검사한다.
        /// </summary>
        public bool IsValid
        {
            get
            {
                // The range is invalid when any coordinate is negative, when no footer is set, or
                // when the footer's Contains reports either corner cell.
                if (this.r1 < 0 || this.r2 < 0 || this.c1 < 0 || this.c2 < 0 || this._footer == null)
                    return false;

                if (this._footer.Contains(this.r1, this.c1) || this._footer.Contains(this.r2, this.c2))
                    return false;

                return true;
            }
        }

        /// <summary>
        /// 단일셀 여부
        /// </summary>
        public bool IsSingleCell
        {
            get
            {
                return this.r1 == this.r2 && this.c1 == this.c2;
            }
        }

        /// <summary>
        /// TopRow, BottomRow, LeftCol and RightCol return the smaller or larger value of each
        /// corner pair, so they give the sorted edges without calling Normalize.
        /// </summary>
        public int TopRow
        {
            get
            {
                if (r1 > r2)
                    return r2;
                return r1;
            }
        }

        public int BottomRow
        {
            get
            {
                if (r2 < r1)
                    return r1;
                return r2;
            }
        }

        public int LeftCol
        {
            get
            {
                if (c1 > c2)
                    return c2;
                return c1;
            }
        }

        public int RightCol
        {
            get
            {
                if (c2 < c1)
                    return c1;
                return c2;
            }
        }
        #endregion
    }
}
