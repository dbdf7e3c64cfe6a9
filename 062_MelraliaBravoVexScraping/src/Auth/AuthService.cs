using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml;
using Melralia.BravoVex.Scraping.Auth.DSW_48;

namespace Melralia.BravoVex.Scraping.Auth
{
    /// <summary>
    /// 라이선스 인증 서비스: 인증 XML(DSMUpdate\Xml\Auth.xml)의 사용자 코드로 인증 웹서비스에 묻는다.
    /// </summary>
    public static class AuthService
    {
        /// <summary>
        /// 마지막 업데이트 인증에서 받은 파일 목록 (인증 XML 복사 대상 경로를 뽑는 데 쓴다).
        /// </summary>
        private static DataTable _lastUpdateTable;

        public static string AuthXmlPath
        {
            get { return string.Format(@"{0}\DSMUpdate\Xml\Auth.xml", System.Windows.Forms.Application.StartupPath); }
        }

        /// <summary>
        /// 스크래핑 요청(19개 인자)의 라이선스를 인증한다. 인증 웹서비스가 허가(결과 "1")할 때만 true.
        /// </summary>
        public static bool ScrapingAuth(object[] param)
        {
            string userCode = ReadAuthNode(AuthNode.UserCode);
            if (string.IsNullOrEmpty(userCode))
            {
                Common.LogWrite(Common._AuthLogPath, "ScrapingAuth :: 인증 XML이 없습니다. (" + AuthXmlPath + ")");
                return false;
            }
            string scrapingCode = string.Concat(param[0], param[1], param[2]);
            using (AuthWebService service = new AuthWebService())
            {
                DataSet result = service.Certification(userCode, scrapingCode, Common.GetProcessName());
                bool allowed = IsAllowed(result);
                Common.LogWrite(Common._AuthLogPath, string.Format("ScrapingAuth :: {0} {1} => {2}", userCode, scrapingCode, allowed));
                return allowed;
            }
        }

        /// <summary>
        /// 업데이트 인증: inputData {라이선스 번호, 서버 구분, 버전 목록}으로 업데이트 파일 목록을 받는다.
        /// 실패하면 이름이 ERROR인 테이블 (첫 칸에 메시지).
        /// </summary>
        public static DataTable UpdateAuth(object[] inputData)
        {
            try
            {
                if (inputData == null || inputData.Length < 2 || string.IsNullOrEmpty(Convert.ToString(inputData[0])))
                {
                    return ErrorTable("업데이트 인증 인자 오류입니다.");
                }
                using (AuthWebService service = new AuthWebService())
                {
                    DataSet result = service.UpdateFileList(Convert.ToString(inputData[0]), Convert.ToString(inputData[1]), inputData.Length > 2 ? Convert.ToString(inputData[2]) : "");
                    if (result == null || result.Tables.Count == 0)
                    {
                        return ErrorTable("업데이트 파일 목록이 없습니다.");
                    }
                    _lastUpdateTable = result.Tables[0];
                    return _lastUpdateTable;
                }
            }
            catch (System.Exception ex)
            {
                Common.LogWrite(Common._AuthLogPath, "UpdateAuth :: " + ex.Message);
                return ErrorTable(ex.Message);
            }
        }

        /// <summary>
        /// 인증 XML을 복사할 모듈 경로 목록 (마지막 업데이트 목록의 다운로드경로, 중복 제외).
        /// </summary>
        public static DataTable CopyAuthXmlList()
        {
            if (_lastUpdateTable == null || !_lastUpdateTable.Columns.Contains("다운로드경로"))
            {
                return ErrorTable("업데이트 인증 정보가 없습니다.");
            }
            DataTable table = new DataTable("AUTHXML");
            table.Columns.Add("다운로드경로");
            List<string> seen = new List<string>();
            foreach (DataRow row in _lastUpdateTable.Rows)
            {
                string dir = row["다운로드경로"].ToString();
                if (!seen.Contains(dir))
                {
                    seen.Add(dir);
                    table.Rows.Add(dir);
                }
            }
            return table;
        }

        private static string ReadAuthNode(string nodeName)
        {
            try
            {
                if (!File.Exists(AuthXmlPath))
                {
                    return string.Empty;
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(AuthXmlPath);
                return Common.ParserXML(xmlDoc, nodeName, true);
            }
            catch (System.Exception ex)
            {
                Common.LogWrite(Common._AuthLogPath, "ReadAuthNode :: " + ex.Message);
                return string.Empty;
            }
        }

        private static bool IsAllowed(DataSet result)
        {
            return result != null && result.Tables.Count > 0 && result.Tables[0].Rows.Count > 0
                && result.Tables[0].Rows[0][0].ToString() == "1";
        }

        private static DataTable ErrorTable(string message)
        {
            DataTable table = new DataTable("ERROR");
            table.Columns.Add("에러메시지");
            table.Rows.Add(message);
            return table;
        }
    }
}
