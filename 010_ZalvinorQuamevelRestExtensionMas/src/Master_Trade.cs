using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 거래처 Master.관리팀
	///</summary>
	public partial class Master_Trade: ICustomRestClientTrade
	{
    }
}
