/*
 * Declares a service that looks up suspended accounts either by search type and keyword or by a
 * from/to range.
 */
using System.Data;
using Melralia.BravoVex.Scraping.Attribute;

namespace Melralia.BravoVex.Scraping.Interface
{
    public interface IKFTCService : IService_T
    {
        [SvcMethod(false, true)]
        DataTable SearchSuspendedAccount(int searchType, string keyword);
        [SvcMethod(false, true)]
        DataTable SearchSuspendedAccount(string fromDate, string toDate);
    }
}
