using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 필드명칭마스터 Master.관리팀
	///</summary>
	public partial class Master_Field: ICustomRestClientField
	{
    }
}
