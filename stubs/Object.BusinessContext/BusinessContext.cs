// Stand-in for the vendor's business-context plug-in (Object.BusinessContext.dll, not served): the business objects
// that 042's screens load as "Object.회사@Object.BusinessContext.dll" and so on. Each one answers from the workspace
// it is handed: the connection's company, year and period, and the settings in Connection.Data
// (회사명, 사업자등록번호, 대표자명, 회계기간시작년월일, 회계기간종료년월일, ...).
using Melralia.Interface.Business;
using Melralia.Interface.Business.Object;

namespace Object
{
    public abstract class BusinessObject : IWorkspaceContextContainer
    {
        public IWorkspaceContext WorkspaceContext { get; set; }

        protected string Setting(string key)
        {
            string value;
            return WorkspaceContext != null && WorkspaceContext.Connection.Data.TryGetValue(key, out value) ? value : string.Empty;
        }
    }

    /// <summary>회사: 작업공간의 회사와 기수, 회계기간(설정이 없으면 작업공간 년도의 1월 1일부터 12월 31일).</summary>
    public class 회사 : BusinessObject, I회사
    {
        public string 회사코드 { get { return WorkspaceContext.Connection.회사; } }
        public string 회사명 { get { return Setting("회사명"); } }
        public string 기수 { get { return WorkspaceContext.Connection.기수; } }
        public string 사업자등록번호 { get { return Setting("사업자등록번호"); } }
        public string 대표자명 { get { return Setting("대표자명"); } }
        public string 회계기간시작년월일 { get { string v = Setting("회계기간시작년월일"); return v != string.Empty ? v : WorkspaceContext.Connection.년도 + "0101"; } }
        public string 회계기간종료년월일 { get { string v = Setting("회계기간종료년월일"); return v != string.Empty ? v : WorkspaceContext.Connection.년도 + "1231"; } }
        public string 사업장_우편번호코드 { get { return Setting("사업장_우편번호코드"); } }
        public string 사업장주소 { get { return Setting("사업장주소"); } }
        public string 사업장주소_상세 { get { return Setting("사업장주소_상세"); } }
        public string 사업장전화번호1 { get { return Setting("사업장전화번호1"); } }
        public string 사업장전화번호2 { get { return Setting("사업장전화번호2"); } }
        public string 사업장전화번호3 { get { return Setting("사업장전화번호3"); } }
        public string 신고사원이메일 { get { return Setting("신고사원이메일"); } }
    }

    public class 사용자 : BusinessObject, I사용자 { }

    public class 권한 : BusinessObject, I권한 { }

    public class 환경설정_회계 : BusinessObject, I환경설정 { }

    public class 환경설정_원천 : BusinessObject, I환경설정 { }
}
