/*
 * Declares a service returning stock item information and, for one item code, trade data over a
 * from/to range.
 */
using System.Data;
using Melralia.BravoVex.Scraping.Attribute;

namespace Melralia.BravoVex.Scraping.Interface
{
    public interface IKRXService : IService_T
    {
        DataTable GetStockItemInfo();
        [SvcMethod(false, true)]
        DataTable GetTradeInfo(string krxItemCode, string fromDate, string toDate);
    }
}
