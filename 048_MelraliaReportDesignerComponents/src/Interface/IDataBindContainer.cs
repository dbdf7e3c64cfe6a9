/*
 * Gives an object the DziName and DataTableName pair that names its data source, without any
 * field.
 */
namespace Melralia.ReportDesigner.Components.Interface
{
	public interface IDataBindContainer
	{
		string DziName{ get; set;}
		string DataTableName{ get; set;}
	}
}
