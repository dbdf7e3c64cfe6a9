/*
 * Defines column key roles and the INNER, LEFT and RIGHT join kinds for data schemas.
 */
namespace Melralia.ReportDesigner.Components.DataSchema
{
	public enum ColumnKeyType
	{
		Normal = 0,
		Foreignkey = 1,
		PrimaryKey = 2,
		PrimaryForeignkey = 3,
	}

	public enum JoinType
	{
		INNER = 0,
		LEFT = 1,
		RIGHT = 2,
	}
}
