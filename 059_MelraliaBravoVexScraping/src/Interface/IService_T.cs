namespace Melralia.BravoVex.Scraping.Interface
{
    /// <summary>
    /// 유형별 서비스(전자세금계산서, 휴폐업, 거래정지계좌, 주식, 현금영수증 등)의 기본 인터페이스.
    /// ServiceFactory.CreateService(이름)가 플러그인의 ServiceFactory.CreateInstance()로 만든다.
    /// </summary>
    public interface IService_T
    {
    }
}
