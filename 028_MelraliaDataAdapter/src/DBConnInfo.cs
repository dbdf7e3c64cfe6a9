using System.IO;
using System.Xml.Serialization;

namespace Melralia.Data.Adapter
{
    /// <summary>
    /// 데이터베이스 연결 정보 클래스
    /// </summary>
    public class DBConnInfo
    {
        /// <summary>
        /// 데이터 연결 종류 
        /// (0-기본, 1-파일, 2-Dns)
        /// </summary>
        public ConnectTypes DataType { get; set; }

        /// <summary>
        /// 파일 필터
        /// </summary>
        public string FileFilter { get; set; }
        /// <summary>
        /// 벤더명
        /// </summary>
        public string VenDorName { get; set; }
        /// <summary>
        /// 연결 제목
        /// </summary>
        public string ConnectionTitle { get; set; }
        /// <summary>
        /// 연결 설명
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// 주소
        /// </summary>
        public string IPAddress { get; set; }
        /// <summary>
        /// 포트번호
        /// </summary>
        public string Port { get; set; }
        /// <summary>
        /// 서비스명
        /// </summary>
        public string ServiceName { get; set; }
        /// <summary>
        /// DB명
        /// </summary>
        public string DBName { get; set; }
        /// <summary>
        /// 유저 아이디
        /// </summary>
        public string UserID { get; set; }
        /// <summary>
        /// 유저 패스워드
        /// </summary>
        public string Password { get; set; }

        /// <summary>
        /// 초기화
        /// </summary>
        public DBConnInfo()
        {
        }

        /// <summary>
        /// 연결 유형
        /// </summary>
        public enum ConnectTypes
        {
            /// <summary>
            /// 데이터베이스
            /// </summary>
            DataBase = 0,
            /// <summary>
            /// 파일
            /// </summary>
            File = 1,
            /// <summary>
            /// DNS
            /// </summary>
            DSN = 2
        }
    }
}
