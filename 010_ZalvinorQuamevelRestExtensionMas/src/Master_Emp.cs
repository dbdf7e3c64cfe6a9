using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 사원 Master.관리팀
	///</summary>
	public partial class Master_Emp: ICustomRestClientEmp
	{
    }
}
