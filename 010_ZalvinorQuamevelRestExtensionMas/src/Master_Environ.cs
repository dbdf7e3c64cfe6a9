using Zalvinor.Quamevel.Client;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 회계환경설정 Master.관리팀
	///</summary>
	public partial class Master_Environ: ICustomRestClientEnviron
	{
    }
}
