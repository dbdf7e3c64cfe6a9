using System.Data;
using Melralia.BravoVex.Scraping.Attribute;

namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 택스세이브의 각종 서비스에 대한 인터페이스.
    /// </summary>
    public interface ITaxSaveService : IService_T
    {
        /// <summary>
        /// 서버에 전세금계산서 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        [SvcMethod(false, true)]
        bool DownloadEtaxbillList(string strDate);
        /// <summary>
        /// 서버에 신용카드 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        bool DownloadCreditCardList(string strDate);
        /// <summary>
        /// 서버에 현금영수증 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        bool DownloadBizCashReceiptList(string strDate);
        /// <summary>
        /// 서버에 가맹점 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        bool DownloadGaMeng(string strDate);
        /// <summary>
        /// 서버에 기사식식당 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        bool DownloadDriver(string strDate);
        /// <summary>
        /// 서버에 [전사적 거래처 발행 명세서] - [사업자] - [매입] - [전체] - [분기] 를 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-Qq)</param>
        /// <returns>성공여부</returns>
        bool DownloadB_BCC_BTDS_bungi(string strDate);
        /// <summary>
        /// 서버에 [전사적 거래처 발행 명세서] - [사업자] - [매입] - [전체] - [월별] 를 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        bool DownloadB_BCC_BTDS_month(string strDate);
        /// <summary>
        /// 서버에 [전사적 거래처 수취 명세서] - [사업자] - [매입] - [전체] - [분기] 를 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-Qq)</param>
        /// <returns>성공여부</returns>
        bool DownloadB_CReceipt_BTDS_bungi(string strDate);
        /// <summary>
        /// 서버에 [전사적 거래처 수취 명세서] - [사업자] - [매입] - [전체] - [월별] 를 다운로드를 합니다.
        /// </summary>
        /// <param name="strDate">파라매터(날짜 yyyy-MM)</param>
        /// <returns>성공여부</returns>
        bool DownloadB_CReceipt_BTDS_month(string strDate);

        /// <summary>
        /// Only this getter carries the SvcMethod attribute; the rest of the group are declared
        /// without it.
        /// </summary>
        [SvcMethod(false, true)]
        DataTable GetDataResult(string strDate);
        /// <summary>
        /// The getters take strDate in the same form as the matching Download method: yyyy-MM for
        /// the monthly ones, yyyy-Qq for the _bungi ones.
        /// </summary>
        DataTable GetInputTax(string strDate);
        DataTable GetBizCashReceipt(string strDate);
        DataTable GetDataGaMeng(string strDate);
        DataTable GetDataDriver(string strDate);
        /// <summary>
        /// _bungi takes a quarter as yyyy-Qq, while _month takes yyyy-MM.
        /// </summary>
        DataTable GetDataB_BCC_BTDS_bungi(string strDate);
        DataTable GetDataB_BCC_BTDS_month(string strDate);
        /// <summary>
        /// Has no matching Download method in this interface.
        /// </summary>
        DataTable GetDataM_CReceipt_Month(string strDate);
        DataTable GetDataB_CReceipt_BTDS_bungi(string strDate);
        DataTable GetDataB_CReceipt_BTDS_month(string strDate);

        /// <summary>
        /// 로그인 한다.(Sesstion Id가 존재하면 Group 홈페이지에 로그인하여 전체 메뉴에 접근 가능합니다.)
        /// </summary>
        /// <returns>성공여부</returns>
        bool LogIn();
        /// <summary>
        ///  로그 아웃 한다.
        /// </summary>
        void LogOut();
    }
}
