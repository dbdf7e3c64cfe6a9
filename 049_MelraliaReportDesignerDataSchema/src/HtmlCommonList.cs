/*
 * Wraps a List<T> behind a reduced set of operations and is used here for rows and cells. Reading
 * by index never throws: it returns default(T) when the index is outside 0..Count-1. RemoveAt, by
 * contrast, passes a bad index straight to List<T>, which throws.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melralia.ReportDesigner.DataSchema
{
    public class HtmlCommonList<T> : IEnumerable<T>
    {
        private List<T> _itemList;

        public HtmlCommonList()
        {
            _itemList = new List<T>();
        }

        /// <summary>
        /// For reference types an out-of-range index gives null; for example, index 3 on a two-item
        /// list returns null instead of raising an exception.
        /// </summary>
        public T this[int index]
        {
            get
            {
                if (index < 0 || index >= _itemList.Count)
                    return default(T);

                return _itemList[index];
            }
        }

        public void Add(T item)
        {
            _itemList.Add(item);
        }

        public void Clear()
        {
            _itemList.Clear();
        }

        public int Count
        {
            get { return _itemList.Count; }
        }

        public void RemoveAt(int i)
        {
            _itemList.RemoveAt(i);
        }

        /// <summary>
        /// Removes only the first matching item, using the type's default equality; an item that is
        /// absent is ignored.
        /// </summary>
        public void Remove(T item)
        {
            int idx = _itemList.IndexOf(item);
            if (idx >= 0)
                _itemList.RemoveAt(idx);
        }

        /// <summary>
        /// Yields from the inner list's enumerator, so adding or removing items during enumeration
        /// throws InvalidOperationException on the next step.
        /// </summary>
        public IEnumerator<T> GetEnumerator()
        {
            foreach (var item in this._itemList)
                yield return item;
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
