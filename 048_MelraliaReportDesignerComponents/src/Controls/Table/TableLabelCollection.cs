/*
 * Keeps table labels in an ordered list with lookups by position and by Name. XmlInclude registers
 * the label subclasses it may hold for XML serialization. Lookups by name go through Find, which
 * returns the first label whose Name equals the given string. Clone copies each label through that
 * label's own Clone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.Collections;
using Melralia.ReportDesigner.Components.Controls.Table;
using Melralia.ReportDesigner.Components.Controls.FixedTable;
using Melralia.ReportDesigner.Components.Controls.CrossTab;
using Melralia.ReportDesigner.Components.Controls.DynamicTable;

namespace Melralia.ReportDesigner.Components.Controls.Table
{
    /// <summary>
    /// 테이블 라벨 컬렉션
    /// </summary>
    [XmlInclude(typeof(FixedTableLabel))]
    [XmlInclude(typeof(CrossTabHeaderLabel))]
    [XmlInclude(typeof(CrossTabTitleLabel))]
    [XmlInclude(typeof(DynamicTableValueLabel))]
    [XmlInclude(typeof(DynamicTableTitleLabel))]
    [XmlInclude(typeof(CrossTabValueLabel))]
    public class TableLabelCollection : IEnumerable<TableLabel>, ICloneable
    {
        #region field...
        /// <summary>
        /// Order is kept as added or inserted until Sort reorders it.
        /// </summary>
        private List<TableLabel> _labels = new List<TableLabel>();
       
        #endregion

        #region property...
        /// <summary>
        /// 인덱스로  Item 가져오기
        /// </summary>
        public TableLabel this[int index]
        {
            get { return this._labels[index]; }
            set { this._labels[index] = value; } 
        }

        /// <summary>
        /// 이름으로 지원: TableXX_ColumnNoYY 로 비교함
        /// </summary>
        public TableLabel this[string name]
        {
            get { return Find(name); }
            // For a name no label has, IndexOf yields -1 and the list indexer throws
            // ArgumentOutOfRangeException.
            set { this._labels[IndexOf(name)] = value; }
        }
        
        /// <summary>
        /// Label의 포함 여부 확인
        /// </summary>
        public bool Contains(TableLabel label)
        {
            return _labels.Contains(label);
        }
        /// <summary>
        /// tableLabel의 대체
        /// </summary>
        /// <param name="index"></param>
        /// <param name="tableLabel"></param>
        public void Replace(int index, TableLabel tableLabel)
        {
            // An index outside 0..Count-1 is ignored without error. Insert, by contrast, passes
            // the index straight to the list.
            if (index >= 0 && index < this._labels.Count)
            {
                this._labels.RemoveAt(index);
                this._labels.Insert(index, tableLabel);
            }
        }
        /// <summary>
        /// 색인Index에 tableLabel 삽입
        /// </summary>
        /// <param name="index"></param>
        /// <param name="tableLabel"></param>
        public void Insert(int index, TableLabel tableLabel)
        {
            this._labels.Insert(index, tableLabel);
        }

        /// <summary>
        /// 항목 수 반환
        /// </summary>
        public int Count
        {
            get { return this._labels.Count; }
        }
        #endregion

        #region method...
        public void Sort()
        {
            // Uses TableLabel's default comparison, so labels must be comparable or List.Sort
            // throws InvalidOperationException.
            this._labels.Sort();
        }
        public void Clear()
        {
            // Each label is deselected before the list is emptied, so no removed label stays
            // marked as selected.
            foreach (TableLabel label in _labels)
            {
                if (label.Selected)
                    label.Selected = false;
            }
            this._labels.Clear();
        }
        /// <summary>
        /// 검색 index 반환
        /// </summary>
        public int IndexOf(string name)
        {
            // An unknown name gives a null from Find and so -1 here, as long as the list holds no
            // null entry.
            return this._labels.IndexOf(this.Find(name));
        }
        public int IndexOf(TableLabel label)
        {
            return this._labels.IndexOf(label);
        }
        /// <summary>
        /// 항목 
        /// </summary>
        public void Add(TableLabel label)
        {
            this._labels.Add(label);
        }
        public void Remove(TableLabel label)
        {
            this._labels.Remove(label);
        }
        public void Remove(string name)
        {
            // Removes every label with that name, while Find and the string indexer act only on
            // the first match.
            this._labels.RemoveAll(delegate(TableLabel label) { return label.Name.Equals(name); });
        }
        public TableLabel Find(string name)
        {
            return this._labels.Find(delegate(TableLabel label) { return label.Name.Equals(name); });
        }

      
        public IEnumerator<TableLabel> GetEnumerator()
        {
            // Uses the list's own enumerator, so adding or removing labels during a foreach throws
            // InvalidOperationException.
            return this._labels.GetEnumerator();
        }
        #region IEnumerable 멤버:
        IEnumerator IEnumerable.GetEnumerator()
        {
            return this._labels.GetEnumerator();
        }
        #endregion


        #region ICloneable 멤버:
        public object Clone()
        {
            TableLabelCollection c = new TableLabelCollection();
            foreach (TableLabel obj in this._labels)
            {
                // Each entry is that label's own Clone, so the new collection holds separate label
                // objects in the same order.
                c._labels.Add(obj.Clone() as TableLabel);
            }
            return c;
        }
        #endregion

        #endregion

       
    }
}
