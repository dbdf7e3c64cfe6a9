/*
 * Declares the e-tax-invoice service contract on top of IService_T. It holds settable certificate
 * state (FilePath, Cn, CnPassWord, IsAutoCert) and a taxpayer-kind flag, plus a read-only agent
 * management number. Most search operations come as period overloads taking a year-month string, a
 * year with an int quarter, or from/to strings. The ReturnTable and Get variants return a
 * DataTable, while the others take a fileName and return int or nothing. Certificate setup and
 * login/logout members sit alongside them, and the interface itself fixes no call order.
 */
using System.Data;
using System.Security.Cryptography.X509Certificates;

using Melralia.BravoVex.Scraping;
using Melralia.BravoVex.Scraping.Attribute;
using Melralia.BravoVex.Scraping.Interface;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 전자 세금 계산서 FastWeb 서비스 인터페이스입니다.
    /// </summary>
    public interface IEseroService : IService_T
    {
        /// <summary>
        /// 간이사업자 여부
        /// </summary>
        bool IsSuimTaxPayer { get; set; }
        /// <summary>
        /// 인증서 파일위치 
        /// </summary>
        string FilePath { get; set; }
        /// <summary>
        /// 인증서 경로 
        /// </summary>
        string Cn { get; set; }
        /// <summary>
        /// 인증서 암호 
        /// </summary>
        string CnPassWord { get; set; }
        /// <summary>
        /// 세무대리인 관리번호
        /// </summary>
        string TxagntMgmtNo { get; }
        /// <summary>
        /// 자동 인증서 선택 유무를 결정함  
        /// </summary>
        bool IsAutoCert { get; set; }
        /// <summary>
        /// 전자 세금계산서를 다운로드 합니다.
        /// </summary>
        /// <param name="businessNo">사업자 번호</param>
        /// <param name="startDate">시작 날짜</param>
        /// <param name="endDate">끝 날짜</param>
        /// <param name="searchType">검색 유형</param>
        /// <returns>DATA TABLE</returns>
        [SvcMethod(false, true)]
        DataTable DownloadEtaxbillList(string businessNo, string startDate, string endDate, int searchType);
        /// <summary>
        /// 전자 세금계산서를 다운로드 합니다.
        /// </summary>
        /// <param name="businessNo">사업자 번호</param>
        /// <param name="fromDate">시작 날짜</param>
        /// <param name="toDate">끝 날짜</param>
        /// <param name="searchType">검색 유형</param>
        /// <param name="isItemList">품목란 적용 유무</param>
        /// <returns>DATA TABLE</returns>
        DataTable DownloadEtaxbillList(string businessNo, string fromDate, string toDate, int searchType, bool isItemList);
        /// <summary>
        /// Takes the agent management number as an argument, the same kind of value the read-only
        /// TxagntMgmtNo property exposes, and returns a DataTable.
        /// </summary>
        DataTable GetAcceptTaxPayers(string txagntMgmtNo);
        /// <summary>
        /// The period here is one yearMonth string; the overload below splits it into a year string
        /// and an int quarter.
        /// </summary>
        DataTable SearchAcceptTaxpayerEtaxBillReturnTable(string purSale, string txagntMgmtNo, string businessNo, string yearMonth);
        DataTable SearchAcceptTaxpayerEtaxBillReturnTable(string purSale, string txagntMgmtNo, string businessNo, string year, int quarter);
        /// <summary>
        /// These three overloads differ only in their period arguments. A call (agent, business,
        /// "ym") picks this one, and (agent, business, "y", 2) picks the quarter one because of the
        /// int. Four strings pick the from/to range.
        /// </summary>
        DataTable SearchSpecificationPurchasersRetrunTable(string txagntMgmtNo, string businessNo, string yearMonth);
        DataTable SearchSpecificationPurchasersRetrunTable(string txagntMgmtNo, string businessNo, string year, int quarter);
        DataTable SearchSpecificationPurchasersRetrunTable(string txagntMgmtNo, string businessNo, string fromDate, string toDate);
        /// <summary>
        /// Mirrors the purchaser searches above, with the same three period shapes.
        /// </summary>
        DataTable SearchSpecificationSalersReturnTable(string txagntMgmtNo, string businessNo, string yearMonth);
        DataTable SearchSpecificationSalersReturnTable(string txagntMgmtNo, string businessNo, string year, int quarter);
        DataTable SearchSpecificationSalersReturnTable(string txagntMgmtNo, string businessNo, string fromDate, string toDate);
        /// <summary>
        /// Unlike the purchaser and saler searches, the total-sum overloads also take purSale ahead
        /// of the agent number.
        /// </summary>
        DataTable GetPurchaseEbiilTotalSum(string purSale, string txagntMgmtNo, string businessNo, string yearMonth);
        DataTable GetPurchaseEbiilTotalSum(string purSale, string txagntMgmtNo, string businessNo, string year, int quarter);
        DataTable GetPurchaseEbiilTotalSum(string purSale, string txagntMgmtNo, string businessNo, string fromDate, string toDate);
        /// <summary>
        /// Counterparts of the ReturnTable searches that take a fileName and return an int instead
        /// of a DataTable.
        /// </summary>
        int SearchAcceptTaxpayerEtaxBill(string purSale, string txagntMgmtNo, string businessNo, string yearMonth, string fileName);
        /// <summary>
        /// Adding the trailing isAddItemlist flag selects this overload; leaving it out picks the
        /// one above, since none of these parameters has a default value.
        /// </summary>
        int SearchAcceptTaxpayerEtaxBill(string purSale, string txagntMgmtNo, string businessNo, string yearMonth, string fileName, bool isAddItemlist);
        int SearchAcceptTaxpayerEtaxBill(string purSale, string txagntMgmtNo, string businessNo, string year, int quarter, string fileName);
        int SearchAcceptTaxpayerEtaxBill(string purSale, string txagntMgmtNo, string businessNo, string year, int quarter, string fileName, bool isAddItemlist);
        /// <summary>
        /// Void file-name variants of the purchaser searches, so no result comes back through a
        /// return value.
        /// </summary>
        void SearchSpecificationPurchasers(string txagntMgmtNo, string businessNo, string yearMonth, string fileName);
        void SearchSpecificationPurchasers(string txagntMgmtNo, string businessNo, string year, int quarter, string fileName);
        void SearchSpecificationPurchasers(string txagntMgmtNo, string businessNo, string fromDate, string toDate, string fileName);
        void SearchSpecificationSalers(string txagntMgmtNo, string businessNo, string yearMonth, string fileName);
        void SearchSpecificationSalers(string txagntMgmtNo, string businessNo, string year, int quarter, string fileName);
        void SearchSpecificationSalers(string txagntMgmtNo, string businessNo, string fromDate, string toDate, string fileName);
        /// <summary>
        /// The most general search: besides the from/to range, it takes the code strings queryDtCd,
        /// etaxbilClCd, etaxbilKndCd and isuTypeCd.
        /// </summary>
        int SearchEtaxBill(string purSale, string txagntMgmtNo, string businessNo, string fromDate, string toDate, string queryDtCd, string etaxbilClCd, string etaxbilKndCd, string isuTypeCd, string fileName);
        int SearchEtaxBill(string purSale, string txagntMgmtNo, string businessNo, string fromDate, string toDate, string queryDtCd, string etaxbilClCd, string etaxbilKndCd, string isuTypeCd, string fileName, bool isAddItemlist);
        /// <summary>
        /// The table variant still accepts fileName but, unlike SearchEtaxBill, has no
        /// isAddItemlist overload.
        /// </summary>
        DataTable SearchEtaxBillReturnTable(string purSale, string txagntMgmtNo, string businessNo, string fromDate, string toDate, string queryDtCd, string etaxbilClCd, string etaxbilKndCd, string isuTypeCd, string fileName);
        /// <summary>
        /// 인증서 정보를 가져 옵니다.
        /// </summary>
        void SetCertInfo();
        /// <summary>
        /// 인증서를 등록 합니다.
        /// </summary>
        /// <returns>X509Certificate</returns>
        X509Certificate2 RegisterCertification();
        /// <summary>
        /// 홈텍스에 로그인 합니다.
        /// </summary>
        /// <returns>bool</returns>
        bool Login();
        /// <summary>
        /// Takes the certificate and password as arguments, whereas Login takes none;
        /// RegisterCertification returns the matching X509Certificate2 type.
        /// </summary>
        bool LoginVM(X509Certificate2 cert, string passWord);
        /// <summary>
        /// 홈텍스에 로그아웃 합니다.
        /// </summary>
        void Logout();
    }
}
