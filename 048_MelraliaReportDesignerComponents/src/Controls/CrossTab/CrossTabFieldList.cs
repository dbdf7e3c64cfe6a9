/*
 * Holds an ordered list of cross-tab fields together with a list type and a target number, and
 * turns the list into pieces of a query. QuerySortList joins the sort clauses of the fields that
 * have a sort, and QueryFunctionList gives one function clause per field in list order. Lookups by
 * name go through Find, and both the string indexer and IndexOf build on it. Clone copies the list
 * by cloning each field.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Controls.CrossTab
{
    /// <summary>
    /// 交叉表[列][行](排序)列表管理
    /// </summary>
    public class CrossTabFieldList : IEnumerable
    {
        private List<CrossTabField> _columsList = new List<CrossTabField>();

        public CrossTabFieldList()
        {
            this.ListType = CrossTabFieldListType.Normal;
            this.ListTypeTargetNumber = -1;
        }

        /// <summary>
        /// 列表类型(Normal,TargetNumber)
        /// </summary>
        public CrossTabFieldListType ListType { get; set; }
        /// <summary>
        /// 数量类型对应的目标数量
        /// </summary>
        public int ListTypeTargetNumber { get; set; }
        /// <summary>
        /// 生成查询排序语句(DB字段排序)
        /// </summary>
        public string QuerySortList
        {
            get
            {
                // Appends "," plus QuerySort for each field whose Sort is not None, then strips
                // the leading comma. For example, fields with clauses a (sorted), b (Sort None)
                // and c (sorted) build ",a,c" and return "a,c". An empty list, or one with no
                // sorted field, returns an empty string.
                int len = this._columsList.Count;
                string DSList = "";
                for (int i = 0; i < len; i++)
                {
                    if (this._columsList[i].Sort != ECrossTabSortType.None)
                        DSList = DSList + "," + this._columsList[i].QuerySort;
                }

                return DSList.Length > 0 ? DSList.Substring(1) : DSList;
            }
        }
        /// <summary>
        /// 生成查询相应列的函数语句集合(DB字段的函数集合)
        /// </summary>
        public string[] QueryFunctionList
        {
            get
            {
                // The array has exactly one entry per field, in list order, so index i always
                // matches field i.
                int len = this._columsList.Count;
                string[] functionList = new string[len];
                for (int i = 0; i < len; i++)
                {
                    functionList[i] = this._columsList[i].QueryFunction;
                }

                return functionList;
            }
        }

        public CrossTabField this[int index]
        {
            get
            {
                // Reading an index below 0, or at or past Count, returns null instead of throwing.
                if (index < 0 || index >= this._columsList.Count)
                {
                    return null;
                }
                return _columsList[index];
            }
            set
            {
                // The setter has no range check: a bad index makes the list throw
                // ArgumentOutOfRangeException.
                _columsList[index] = value;
            }
        }
        /// <summary>
        /// 根据列名来定位
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public CrossTabField this[string fieldName]
        {
            get
            {
                // Returns null when no field has that name.
                return this.Find(fieldName);
            }
            set
            {
                // When the name is not found, IndexOf gives -1 and the list setter throws, so this
                // can only replace a field that already exists.
                this._columsList[this.IndexOf(fieldName)] = value;
            }
        }
        /// <summary>
        /// 或取当前字段列表中的字段名集合
        /// </summary>
        /// <returns>DB字段名集合</returns>
        public List<String> GetFieldNameList()
        {
            List<string> dbNameList = new List<string>();
            foreach (CrossTabField crossTabColumn in this._columsList)
            {
                dbNameList.Add(crossTabColumn.FieldName);
            }
            return dbNameList;
        }
        /// <summary>
        /// 转换成为DB字段名数组
        /// </summary>
        /// <returns></returns>
        public string[] ToArrayFieldName()
        {
            int len = this._columsList.Count;
            string[] result = new string[len];
            for (int i = 0; i < len; i++)
            {
                result[i] = this._columsList[i].FieldName;
            }
            return result;
        }

        /// <summary>
        /// Matches FieldName with string Equals, which is ordinal and case-sensitive, and returns
        /// the first match or null. If names are duplicated, the later fields are never found.
        /// </summary>
        public CrossTabField Find(string fieldName)
        {
            return this._columsList.Find((CrossTabField CrossTabField) =>
            {
                return CrossTabField.FieldName.Equals(fieldName);
            }
            );
        }
        /// <summary>
        /// 显示字段索引值
        /// </summary>
        /// <param name="fieldName"></param>
        /// <returns></returns>
        public int IndexOf(string fieldName)
        {
            // Finds the field by name and then its position in the list, so the result is the
            // index of the first field with that name, or -1 when there is none.
            return this._columsList.IndexOf(this.Find(fieldName));
        }
        public void Add(CrossTabField column)
        {
            this._columsList.Add(column);
        }
        /// <summary>
        /// 添加相应的数组
        /// </summary>
        /// <param name="columns"></param>
        public void Add(params CrossTabField[] columns)
        {
            // Adds the fields one by one in array order. Null entries are added as they are.
            foreach (CrossTabField column in columns)
            {
                this.Add(column);
            }
        }
        /// <summary>
        /// 去除相应的字段对象
        /// </summary>
        /// <param name="column">相应的字段</param>
        /// <returns></returns>
        public bool Remove(CrossTabField column)
        {
            // Returns false when the field is not in the list. Only the first equal entry is
            // removed.
            return this._columsList.Remove(column);
        }
        public void RemoveAt(int index)
        {
            this._columsList.RemoveAt(index);
        }
        public int Count
        {
            get
            {
                return this._columsList.Count;
            }
        }
        public void Clear()
        {
            this._columsList.Clear();
        }
        /// <summary>
        /// 克隆
        /// </summary>
        /// <returns></returns>
        public CrossTabFieldList Clone()
        {

            // The copy gets the same list type and target number, and holds each field's Clone
            // result rather than the field itself.
            CrossTabFieldList newInstance = new CrossTabFieldList();
            newInstance.ListType = this.ListType;
            newInstance.ListTypeTargetNumber = this.ListTypeTargetNumber;

            foreach (CrossTabField crossTabColumn in this._columsList)
            {
                newInstance.Add(crossTabColumn.Clone());
            }

            return newInstance;
        }

        public IEnumerator GetEnumerator()
        {
            // Yields the fields in list order. Changing the list during enumeration makes the
            // underlying List enumerator throw InvalidOperationException.
            foreach (CrossTabField column in this._columsList)
            {
                yield return column;
            }
        }
    }


}
