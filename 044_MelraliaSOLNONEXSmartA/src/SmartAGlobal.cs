using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// 스마트A Global 변수
    /// </summary>
    public class SmartAGlobal
    {
        /// <summary>
        /// Set once in Main from the command line before any window opens; the token and ID stay
        /// null when not passed.
        /// </summary>
        private static SmartAAction _action;
        /// <summary>
        /// 자동이체요청서 작업 타입
        /// </summary>
        public static SmartAAction ACTION { get { return _action; } set { _action = value; } }

        private static string _loginToken;
        /// <summary>
        /// 로그인 토큰
        /// </summary>
        public static string LOGIN_TOKEN { get { return _loginToken; } set { _loginToken = value; } }

        private static string _userId;
        /// <summary>
        /// 로그인 아이디
        /// </summary>
        public static string LOGIN_ID { get { return _userId; } set { _userId = value; } }

        /// <summary>
        /// The filing files' character set: code page 949, the ANSI code page of a Korean Windows, without a
        /// BOM. Files are written in it and fixed-width fields are cut by its byte counts.
        /// </summary>
        public static readonly System.Text.Encoding ANSI = System.Text.Encoding.GetEncoding(949);
    }
}
