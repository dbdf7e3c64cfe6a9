using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 적요 Master.관리팀
	///</summary>
	public partial class Master_Remark: ICustomRestClientRemark
	{
    }
}
