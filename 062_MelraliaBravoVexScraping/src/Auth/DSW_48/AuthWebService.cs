using System.Data;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Melralia.BravoVex.Scraping.Auth.DSW_48
{
    /// <summary>
    /// 인증/업데이트 웹서비스 프록시 (SOAP). 주소는 Url, 기본값은 설정 DefaultUrl.
    /// </summary>
    [WebServiceBinding(Name = "DSWSoap", Namespace = "http://tempuri.org/")]
    [System.ComponentModel.DesignerCategory("code")]
    public partial class AuthWebService : SoapHttpClientProtocol
    {
        /// <summary>
        /// 인증 웹서비스 주소 설정 (환경 변수 MELRALIA_DSW_48이 있으면 그 값; 업데이트 모듈의 별도 AppDomain에도 통한다).
        /// </summary>
        public static string DefaultUrl = System.Environment.GetEnvironmentVariable("MELRALIA_DSW_48") ?? "http://127.0.0.1/DSW.asmx";

        public AuthWebService()
        {
            this.Url = DefaultUrl;
            this.Timeout = 15000;
        }

        /// <summary>
        /// 스크래핑 라이선스 인증.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/Certification", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet Certification(string userCode, string scrapingCode, string processName)
        {
            object[] results = this.Invoke("Certification", new object[] { userCode, scrapingCode, processName });
            return (DataSet)results[0];
        }

        /// <summary>
        /// 라이선스 번호로 업데이트 파일 목록을 받는다.
        /// </summary>
        [SoapDocumentMethod("http://tempuri.org/UpdateFileList", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public DataSet UpdateFileList(string licenseNo, string serverCode, string versionList)
        {
            object[] results = this.Invoke("UpdateFileList", new object[] { licenseNo, serverCode, versionList });
            return (DataSet)results[0];
        }
    }
}
