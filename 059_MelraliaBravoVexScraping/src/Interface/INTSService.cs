using System.Data;
using Melralia.BravoVex.Scraping.Attribute;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 국세청 거래처폐업현황조회.
    /// </summary>
    public interface INTSService: IService_T
    {
        /// <summary>
        /// 국세청 거래처폐업현황을 가져옵니다.
        /// </summary>
        /// <returns></returns>
        [SvcMethod(false, true)]
        DataTable SearchClosure(string myBusinessNo, string businessNo);
    }
}
