/*
 * Fetches company info through Entire_Master.GetCompanyInfo and swaps any returned resultData for
 * the table parsed from its JSON string.
 */
using Zalvinor.Quamevel.Client;
using System.Collections.Generic;
using Zalvinor.Quamevel.Rest.Extension.Base;

namespace Zalvinor.Quamevel.Rest.Extension.Master.SmartA
{
	///<summary>
	///System : 전사 Master.관리팀
	///</summary>
	public partial class Master_Entire: ICustomRestClientEntire
	{
        public ResponseResult GetCompanyInfoS(string cno, Dictionary<string, object> Params)
        {
            var 결과 = Entire_Master.GetCompanyInfo(this, cno, Params);
            // A null resultData is returned unchanged, with no parsing attempted.
            if (결과.resultData != null)
            {
                var dt = 결과.resultData.ToString().ParseJsonToDataTable();
                결과.resultData = dt;
            }

            return 결과;
        }
    }
}
