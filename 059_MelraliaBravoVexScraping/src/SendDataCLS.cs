using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Reflection;
using Melralia.BravoVex.Scraping.Exception;
using Melralia.BravoVex.Scraping.Interface;


namespace Melralia.BravoVex.Scraping
{
    public partial class SendDataCLS
    {
        #region variable

        public pData reftmpData;
        pData ptmpData;
        public bool    bMuxUse;
        public IService _objScrap;
        private SendDataMUX_Thread thread_MUX_INI6 = null;
        private SendDataMUX_Thread thread_MUX_INI7 = null;
        private SendDataMUX_Thread thread_MUX_XEC = null;
        private SendDataMUX_Thread thread_MUX_ETC = null;
      
      
        // 통합정보 서비스 상태창
        private frmSingleStatus frmSingleStat = null;
        private frmMultiStatus frmProg = null;

        // MUX 사용시, INI6 VB 스크래핑 체크 부울
        private bool bINI6 = false;
        // MUX INI7 .Net 스크래핑 체크부울
        private bool bINI7 = false;
        // MUX XEC 스크래핑 체크 부울
        private bool bXEC = false;
        // MUX ETC 수기 입력 체크 부울
        private bool bETC = false;

        public string GetBuildData=string.Empty;

        private bool bFlag = true;
        private string ServiceName = "";

        //로그인 자료가 동일 여부를 판단해서
        //세션 정보를 추가 생성 또는 덮어쓰게 처리
        private bool bLoginDiff = true;

        private string ServiceNameParam = string.Empty;

        //로그인 인증 처리
        public bool bAuth = true;

        #endregion

        #region MakeData여부에 따른 Data 리턴

        #region 선호환 데이터 리턴 tTable
        /// <summary>
        /// 성공 실패 여부를 보내준다.
        /// </summary>
        /// <param name="Title"></param>
        /// <param name="Data"></param>
        /// <returns></returns>
        private DataTable tTable(string Title, string Data)
        {
	        //중요 조건 정보의 전달 무결성 처리
	        ServiceFactory.refData = reftmpData;
	        //화면 제어를 위해
	        ServiceFactory._objScrap = _objScrap;
	        
            DataTable dataTable = null;

            // The table name carries the outcome: any text containing TRUE in any case, or the
            // EDE3001 message, counts as success.
            if (Data.ToUpper().Contains("TRUE") || Data.Contains(ERRMSG.EDE3001))
            {
                dataTable = new DataTable("SUCCESS");
            }
            else
            {
                dataTable = new DataTable("ERROR");
            }

            dataTable.Columns.Add(Title);
            dataTable.Rows.Add();

            byte[] bData = Encoding.Default.GetBytes(Data);

            // Empty Record compare는 "ESE5030"으로 함.(ESE5030 : 조회할 데이타가 존재하지 않습니다. ) 
            if (Data.Length > 200 && !(Data.Contains("ESE5030")))
            {
                Data = Encoding.Default.GetString(bData, 0, 200);
            }

            // Tabs and line breaks are stripped after trimming, so the stored value can be shorter
            // than the cut length.
            dataTable.Rows[0][0] = Data.Replace("\t", "").Replace("\r", "").Replace("\n", "");
            return dataTable;
        }
        #endregion

        #region SendRetrieveData
        /// <summary>
        /// MakeData 하지 않고 바로 데이터 요청을 할 경우의 데이터 리턴 Service
        /// </summary>
        /// <param name="Param"></param>
        /// <param name="HomeCheck"></param>
        /// <returns></returns>
        public string SendRetrieveData(object[] Param, bool HomeCheck)
        {
            bool bStatus = true;
            // MakeDataParse clears bFlag when the service name is unknown; this must run before
            // HomeCheck so _objScrap is set for this request.
            MakeDataParse(Param);//INPUTNAME Parsing 후 ServiceName을 받아온다.
            if (!bFlag)
            {
                return "존재하지 않는 서비스입니다";
            }
            bStatus = _objScrap.HomeCheck(Param);            
            return bStatus.ToString();
        }
        #endregion

        #region nullCheck
        /// <summary>
        /// 데이타 null check
        /// </summary>
        /// <param name="strdata"></param>
        /// <returns></returns>
        private string getNullCheck(string strData)
        {
            // Null and empty both yield an empty string, so callers never get null.
            if (!string.IsNullOrEmpty(strData))
            {
                return strData;
            }
            return "";
        }

        #endregion


        #endregion

        #region 빌드 날짜 정보 리패치
        private string GetBuildTime(string serviceName)
        {
            string retvalue = string.Empty;
            // The service library is looked up beside the calling assembly as
            // Melralia.BravoVex.Scraping.Service.<name>.dll.
            string sname = string.Format(Path.GetDirectoryName(System.Reflection.Assembly.GetCallingAssembly().Location) + "\\{0}.dll", "Melralia.BravoVex.Scraping.Service." + serviceName);
            byte[] Header = new byte[2048];
            Stream Read = null;
            try
            {
                Read = new FileStream(sname, FileMode.Open, FileAccess.Read);
                Read.Read(Header, 0, 2048);
            }
            finally
            {
                // A failed open leaves Read null, so the error is raised here in place of the file
                // exception.
                if (Read == null)
                {
                    throw new Melralia.BravoVex.Scraping.Exception.CannotCreateServiceException(ERRMSG.ECE9002);
                }
                if (Read != null)
                {
                    Read.Close();
                }
            }

            // PE 헤더의 TimeDateStamp 읽기
            int e_lfanew = BitConverter.ToInt32(Header, 60);
            // The PE signature occupies 4 bytes and TimeDateStamp sits 4 bytes into the file
            // header, so the stamp is at e_lfanew + 8; the 2048-byte buffer must reach it.
            int PeFile = BitConverter.ToInt32(Header, e_lfanew + 8);

            // TimeDateStamp counts seconds since the Unix epoch in UTC, e.g. 1,000,000,000 gives
            // 2001-09-09 01:46:40.
            DateTime genTime = new DateTime(1970, 1, 1, 0, 0, 0);
            genTime = genTime.AddSeconds(PeFile);
            // Only whole hours of the local offset are added, so a zone such as +09:30 shifts by 9
            // hours; only the date is shown.
            genTime = genTime.AddHours(TimeZone.CurrentTimeZone.GetUtcOffset(genTime).Hours);
            return "[Build Time : " + genTime.ToString("yyyy-MM-dd") + "]";
        }
        #endregion
    }
}
