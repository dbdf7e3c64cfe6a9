namespace Melralia.BravoVex.Scraping.Base
{
    /// <summary>
    /// 엔진 로그: 인증 모듈의 싱글턴 로그(Auth.Logger)와 같은 파일에 쓴다.
    /// </summary>
    public static class Logger
    {
        public static Melralia.BravoVex.Scraping.Auth.Logger Instance
        {
            get { return Melralia.BravoVex.Scraping.Auth.Logger.Instance; }
        }
    }
}
