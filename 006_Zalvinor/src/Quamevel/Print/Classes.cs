using Newtonsoft.Json;
using System;

namespace Zalvinor.Quamevel.Print
{
    /// <summary>
    /// Holds the JSON data types as nested classes. No JsonProperty attributes are shown, so the
    /// property names, with their mixed casing, are the JSON keys written on output, and renaming
    /// one changes the wire format.
    /// </summary>
    public class Classes
    {
        /// <summary>
        /// Reply body built by resultData and serialized by SerializeJSon, which drops null
        /// properties. An unset systemDrive therefore does not appear in the JSON at all.
        /// </summary>
        public class ResultObject
        {
            //결과 코드
            public string resultCode { get; set; }

            //결과 메세지
            public object resultMsg { get; set; }

            //시스템 드라이브
            public string systemDrive { get; set; }
        }

        /// <summary>
        /// Pairs an agent name with a result of any type. Because value is an object, its JSON
        /// shape depends on the runtime type assigned.
        /// </summary>
        public class MinionAgentParam
        {
            // 에이전트명
            public string agent { get; set; }

            // 결과 값
            public object value { get; set; }
        }

        /// <summary>
        /// Request envelope. Params stays null when the JSON has no Params key, so check it before
        /// reading any field from it.
        /// </summary>
        public class JsonObject
        {
            //[ [ java ] 메서드 이름 ]
            public string MainMethod { get; set; }

            //[ [ .net ] 메서드 이름 ]
            public string Method { get; set; }

            //[ [ .net ] 에이전트 이름 ]
            public string AgentName { get; set; }

            //[ 파라미터 데이터 ]
            public Params Params { get; set; }
        }

        /// <summary>
        /// Every field is a string, including flags, ports and seconds such as TimerSec. Callers
        /// must parse them, and any key missing from the request stays null.
        /// </summary>
        public class Params
        {
            //[ [ .net ] 에이전트 이름 ]
            public string Agent { get; set; }

            //[ [ .net, java, mobile ] 하위 프로그램 ID and 파일명 ]
            public string AppID { get; set; }

            //[ 사업자 인증코드 ]
            public string authentiCode { get; set; }

            //[ 인증서 파일 비밀번호 ]
            public string certFilePassword { get; set; }

            //[ enc 파일 경로 ]
            public string certPath { get; set; }

            //[ 컨텍스트 이름 ]
            public string ContextRoot { get; set; }

            //[ 드라이브 이름 ]
            public string driveName { get; set; }

            //[ drm 파일에 대한 리스트 정보 ]
            public string encFileList { get; set; }

            //[ 파일경로 ]
            public string filePath { get; set; }

            //[ [ .net ] 폴더위치 ]
            public string folderPath { get; set; }

            //[ 출발 드라이브 ]
            public string fromDriveName { get; set; }

            //[ [ .net ] PC IP ]    
            public string HostIP { get; set; }

            //[ [ .net ] PC 이름 ]
            public string HostName { get; set; }

            //[ [ .net ] PC 포트 ]
            public string HostPort { get; set; }

            // IE 종료
            public string IEClose { get; set; }

            // IE 히스토리 삭제 여부
            public string IEHistoryDel { get; set; }

            //[ [ .net ] 인증서 이미지 저장할 경로 ]
            public string ImgPath { get; set; }

            //[ 그룹웨어 인증서 유무 ]
            public string isCertExists { get; set; }

            //[ 주소 ]
            public string Location { get; set; }

            //[ 모바일 PubKey ]
            public string mobilePubKey { get; set; }

            //[ 인증서 이름 ]
            public string Name { get; set; }

            //[ [ .net ] 새로운 인증서 파일 비밀번호 ]
            public string newCertFilePassword { get; set; }

            //[ 파라미터 ]
            public string Param { get; set; }

            //[ 인증서 비밀번호 ]
            public string password { get; set; }

            //[ 경로 ]
            public string Path { get; set; }

            //[ 그룹웨어 IP ]
            public string PortalIP { get; set; }

            //[ 그룹웨어 PORT ]
            public string PortalPort { get; set; }

            //[ 그룹웨어 URL ]
            public string PortalURL { get; set; }

            //[ reader type ]
            public string qrType { get; set; }

            //[ 세션키 ]
            public string RandomKey { get; set; }

            //[ 문서 보안 드라이브 여부 ]
            public string selectDisk { get; set; }

            //[ 업체코드 ]
            public string SeqNum { get; set; }

            //[ siteDomain_userID ]
            public string siteDomain_userID { get; set; }

            //[ storage PubKey ]    
            public string storagePubKey { get; set; }

            //[ 시간 초 단위 ]
            public string TimerSec { get; set; }

            //[ 도착 드라이브 ]
            public string toDriveName { get; set; }

            //[ 토큰 ID ]
            public string TokenID { get; set; }

            //[ 종류 ]
            public string Type { get; set; }

            //[ URL ]
            public string Url { get; set; }

            //[ 사용자 ID ]
            public string UserID { get; set; }

            //[ [ .net ] VM IP ]
            public string VmIP { get; set; }

            //[ [ .net ] VM NAME ]
            public string VMName { get; set; }

            //[ 웹 ID 체크 ]
            public string webIDPassword { get; set; }

            //[ 웹 주소 ]
            public string webPortalURL { get; set; }

            // 스크래핑 API 주소
            public string scrappingApiURL { get; set; }

            //[ 웹 도메인 ]
            public string WebDomain { get; set; }

            //[ 글로벌 타입 ]
            public string globalType { get; set; }

            // 회사 번호
            public string CompanyNo { get; set; }

            // 회사 코드
            public string CompanyCode { get; set; }

            //  회사 변경 여부
            public string isCompanyChange { get; set; }

            // 보고서
            public string report { get; set; }
        }
    }
}
