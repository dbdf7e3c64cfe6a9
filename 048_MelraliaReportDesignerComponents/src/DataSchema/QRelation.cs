/*
 * Describes one join between two schema tables as plain settable state: a left table and column, a
 * right table and column, a join type and a name, with no check that each column belongs to its
 * table.
 */
namespace Melralia.ReportDesigner.Components.DataSchema
{
	public class QRelation
	{
		private string _qRelationname;

		private QTable _parentTable;

		private QColumn _parentColumn;

		private QTable _childTable;

		private QColumn _childColumn;

		private JoinType _joinType;

		private string _joinTypeRelation;

		public string QRelationname
		{
			get
			{
				return this._qRelationname;
			}
			set
			{
				this._qRelationname = value;
			}
		}

		/// <summary>
		/// The left side is stored in the parent fields and the right side in the child fields.
		/// </summary>
		public QTable LeftTable
		{
			get
			{
				return this._parentTable;
			}
			set
			{
				this._parentTable = value;
			}
		}

		public QColumn LeftColumn
		{
			get
			{
				return this._parentColumn;
			}
			set
			{
				this._parentColumn = value;
			}
		}

		public QTable RightTable
		{
			get
			{
				return this._childTable;
			}
			set
			{
				this._childTable = value;
			}
		}

		public QColumn RightColumn
		{
			get
			{
				return this._childColumn;
			}
			set
			{
				this._childColumn = value;
			}
		}

		public JoinType JoinType
		{
			get
			{
				return this._joinType;
			}
			set
			{
				this._joinType = value;
			}
		}

		public QRelation()
		{
		}
	}
}
