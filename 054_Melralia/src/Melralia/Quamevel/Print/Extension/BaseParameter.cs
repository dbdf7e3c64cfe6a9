namespace Melralia.Quamevel.Print.Extension
{
    /// <summary>
    /// 출력 - 프린트 컨트롤 공통 정보
    /// </summary>
    public class BaseParameter
    {
        /// <summary>
        /// 회사 코드
        /// </summary>        
        public string CNO;

        /// <summary>
        /// 사용자 코드
        /// </summary>
        public string USERID;

        /// <summary>
        /// 토큰 정보ID
        /// </summary>
        public string TOKENID;

        /// <summary>
        /// 출력 - 인증을 위한 값
        /// </summary>
        public string HASHVAL;

        /// <summary>
        /// 인증 서명 - 인증을 위한 값
        /// </summary>
        public string WEHAGOSIGN;

        /// <summary>
        /// 호출 위로기 디렉토리
        /// </summary>
        public string DIRECTORY;

        /// <summary>
        /// 추가 정보
        /// </summary>
        public Newtonsoft.Json.Linq.JObject ExProcInfo;

        /// <summary>
        /// Every field starts as null; callers fill the ones that the print component needs.
        /// </summary>
        public BaseParameter()
        {            
        }        
    }
}
