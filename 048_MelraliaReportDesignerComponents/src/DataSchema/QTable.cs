/*
 * Holds one schema table as settable state: an identifier, query name, table name, optional alias,
 * a point and its column list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Melralia.ReportDesigner.Components.DataSchema
{
	public class QTable
	{
		private string _id;

		private string _queryName;

		private string _tableAlias;

		private string _tableName;

		private Point _point;

		/// <summary>
		/// Starts as an empty list, so a new table has no columns until some are added or the list
		/// is replaced.
		/// </summary>
		private List<QColumn> _tableColumnList = new List<QColumn>();

		public string ID
		{
			get
			{
				return this._id;
			}
			set
			{
				this._id = value;
			}
		}

		public string TableAlias
		{
			get
			{
				// A null or empty alias falls back to TableName: with TableName "Orders" and no
				// alias this returns "Orders", while an alias "o" returns "o".
				if (String.IsNullOrEmpty(this._tableAlias))
				{
					return this._tableName;
				}
				else
				{
					return this._tableAlias;
				}
			}
			set
			{
				this._tableAlias = value;
			}
		}

		public string TableName
		{
			get
			{
				return this._tableName;
			}
			set
			{
				this._tableName = value;
			}
		}

		public string QueryName
		{
			get
			{
				return this._queryName;
			}
			set
			{
				this._queryName = value;
			}
		}

		public List<QColumn> TableColumnList
		{
			get
			{
				return this._tableColumnList;
			}
			set
			{
				this._tableColumnList = value;
			}
		}

		public Point Point
		{
			get
			{
				return this._point;
			}
			set
			{
				this._point = value;
			}
		}

		public QTable()
		{
		}
	}
}
