using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 부서 Master.관리팀
	///</summary>
	public partial class Master_Dept: ICustomRestClientDept
	{
    }
}
