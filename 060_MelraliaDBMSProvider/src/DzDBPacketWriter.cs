namespace Melralia.DBMS.Provider
{
    /// <summary>
    /// SDB 서버에 전달할 패킷을 패킷 구조에 맞춰 구성해준다.
    /// </summary>
    internal class DzDBPacketWriter
    {
        /// <summary>
        /// 널 상수
        /// </summary>
        private const char NULL = '\0';

        /// <summary>
        /// 사용자 아이디 패킷 길이
        /// </summary>
        private const int IDLENGTH = 32;

        /// <summary>
        /// 패스워드 패킷 길이
        /// </summary>
        private const int PWDLENGTH = 32;

        /// <summary>
        /// 엔진 이름 길이
        /// </summary>
        private const int ENGLENGTH = 256;

        /// <summary>
        /// DB 경로 패킷 길이
        /// </summary>        
        private const int DBPATHLENGTH = 256;

        /// <summary>
        /// DB 연결 이름
        /// </summary>        
        private const int CONNAME = 256;

        /// <summary>
        /// UDF 리스트 길이
        /// </summary>        
        private const int UDFLIST = 1024;

        /// <summary>
        /// 패킷 바이트 크기만큼 padding 처리
        /// </summary>
        /// <param name="type">패킷 타입</param>
        /// <param name="source">소스 문자열</param>
        public static void GetItem(DzDBPacketLength type, ref string source)
        {
            // Values are padded with '\0' up to the fixed field length. Longer values are not cut
            // and go out longer than the field; a null source throws NullReferenceException.
            if (type == DzDBPacketLength.USERID)
                source = source.PadRight(IDLENGTH, NULL);
            else if (type == DzDBPacketLength.USERPWD)
                source = source.PadRight(PWDLENGTH, NULL);
            else if (type == DzDBPacketLength.ENGNAME)
                source = source.PadRight(ENGLENGTH, NULL);
            else if (type == DzDBPacketLength.DBPATH)
                source = source.PadRight(DBPATHLENGTH, NULL);
            else if (type == DzDBPacketLength.CONNAME)
                source = source.PadRight(CONNAME, NULL);
            else if (type == DzDBPacketLength.UDFLIST)
                source = source.PadRight(UDFLIST, NULL);
        }
    }
}
