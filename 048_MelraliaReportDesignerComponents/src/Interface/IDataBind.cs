/*
 * A bound item carries its source (DziName and DataTableName) from IDataBindContainer, plus the
 * field, data type, distinct field and condition field it reads.
 */
using Melralia.ReportDesigner.Components.Environment;

namespace Melralia.ReportDesigner.Components.Interface
{
	public interface IDataBind : IDataBindContainer
	{
		string FieldName { get; set;}
		DataTypes DataType { get; set; }
		string DistinctFieldName { get; set; }
		string ConditionFieldName { get; set; }
	}
}
