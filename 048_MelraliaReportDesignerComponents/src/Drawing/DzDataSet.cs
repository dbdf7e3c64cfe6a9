/*
 * Keeps an ordered list of DataSets that can be reached by position or by DataSetName. It also
 * holds two parameter dictionaries, a string list and two page-index tables as shared public
 * state. The string indexer falls back to the first DataSet when no name matches, while Find and
 * IndexOf report a miss as null and -1. Clear empties the DataSets and Params but keeps UserParams
 * and StringList, while ClearDataSet empties only the DataSets.
 */
using System.Data;
using System.Collections.Generic;

namespace Melralia.ReportDesigner.Components.Drawing
{
    /// <summary>
    /// DataSet목록을 관리하기 위한 클래스
    /// </summary>
    public class DzDataSet : System.ICloneable
	{
        private List<DataSet> _dataSetList = new List<DataSet>();
        private Dictionary<string, object> _params = new Dictionary<string, object>();
        private Dictionary<string, object> _userParams = new Dictionary<string, object>();
        private List<string> stringList = new List<string>();
        public List<string> StringList
        {
            get { return stringList; }
            set { stringList = value; }
        }
        public DataTable PageIndexTable;
        public DataTable PageIndexTitleTable;
		#region Ctor
		public DzDataSet()
		{
		}
		#endregion

		#region Property & Find(Use Indexer)
		public DataSet this[int index]
		{
			get { return _dataSetList[index]; }
			set { this._dataSetList[index] = value; }
		}

		public DataSet this[string name]
		{
			get
			{
				DataSet dataSet =  Find(name);
				// For example, with sets "A" and "B", asking for "C" returns "A"; null is returned
				// only when the list is empty.
				if (dataSet == null && this._dataSetList.Count > 0)
				{
					dataSet =_dataSetList[0];
				}

				return dataSet;
			}

			set
			{

				// An unknown name gives index -1, so the List indexer throws
				// ArgumentOutOfRangeException rather than adding a set.
				this._dataSetList[IndexOf(name)] = value;
			}
		}

		public Dictionary<string, object> Params
		{
			get { return _params; }
			set { _params = value; }
		}
        public Dictionary<string, object> UserParams
        {
            get { return _userParams; }
            set { _userParams = value; }
        }


		/// <summary>
		/// 일치하는 DataSet이 없을 경우 null 리턴
		/// </summary>
		/// <param name="name">DataSet명</param>
		/// <returns></returns>
		public DataSet Find(string name)
		{
			return this._dataSetList.Find(
			          delegate(DataSet dataSet)
			          {
					  		// Unlike the field lookup in DZITable, this compare is exact and
					  		// case-sensitive, so "Main" does not match "main".
					  		return dataSet.DataSetName.Equals(name);
			          }
			          );
		}

		/// <summary>
		/// 일치하는 DataSet이 없을 경우 -1 리턴
		/// </summary>
		/// <param name="name">DataSet명</param>
		/// <returns></returns>
		public int IndexOf(string name)
		{
			return this._dataSetList.IndexOf(this.Find(name));
		}

		public void Add(DataSet dataSet)
		{
			this._dataSetList.Add(dataSet);
		}

		public int Count()
		{
			return _dataSetList.Count;
		}
		#endregion

		public void Clear()
		{
			_dataSetList.Clear();
			// UserParams and StringList survive Clear and must be emptied separately when needed.
			_params.Clear();
		}

		#region Enumerator
		public System.Collections.Generic.IEnumerator<DataSet> GetEnumerator()
		{
            // Changing the list while a foreach is running invalidates this enumerator, and the
            // next step throws InvalidOperationException.
            return this._dataSetList.GetEnumerator();
		}
		#endregion Enumerator

		#region ICloneable 멤버

		public object Clone()
		{
			return new List<DataSet>();
		}

		#endregion

		public void ClearDataSet()
		{
			_dataSetList.Clear();
		}
	}
}
