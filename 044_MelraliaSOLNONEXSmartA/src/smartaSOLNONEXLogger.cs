using System.Collections.Generic;
using Newtonsoft.Json.Linq;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// Sends the run's log and notices to the web API, as EosContext.makeLog does for the merge.
    /// </summary>
    public class smartaSOLNONEXLogger
    {
        private readonly commonSOLNONEXObject commonSOLNONEXObject;
        private readonly smartaSOLNONEX smartaSOLNONEX;

        /// <summary>
        /// The automatic submission's parameters once the certificate is chosen.
        /// </summary>
        public string[] autoHomtaxObj;

        public smartaSOLNONEXLogger(commonSOLNONEXObject commonSOLNONEXObject, smartaSOLNONEX smartaSOLNONEX)
        {
            this.commonSOLNONEXObject = commonSOLNONEXObject;
            this.smartaSOLNONEX = smartaSOLNONEX;
        }

        /// <summary>
        /// 로그 생성
        /// </summary>
        public void makeLog(string cno, string result, string detail = "", string state = "", string json_comlist = "", string is_eshelp = "T", commonSOLNONEXObject.SOLNONEXParams company = default(commonSOLNONEXObject.SOLNONEXParams))
        {
            JObject jObj = new JObject();
            jObj.Add("cno", cno);
            jObj.Add("user_id", commonSOLNONEXObject.userID);
            jObj.Add("menu", commonSOLNONEXObject.singoType);
            jObj.Add("result", result);
            jObj.Add("state", state);
            if (commonSOLNONEXObject.cno_taxnum != string.Empty)
            {
                jObj.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
                jObj.Add("ty_report", commonSOLNONEXObject.ty_report);
            }
            jObj.Add("auto_submit", commonSOLNONEXObject.autoSubmit);
            jObj.Add("detail", detail);
            jObj.Add("id_homtax", commonSOLNONEXObject.id_homtax);
            jObj.Add("json_comlist", json_comlist);
            jObj.Add("no_count", company.no_count);
            jObj.Add("ty_rpt", company.ty_rpt);
            jObj.Add("da_end", company.da_end);
            jObj.Add("ty_united", company.ty_united);
            jObj.Add("is_fail", company.is_fail);
            jObj.Add("is_strclose", company.is_strclose);
            jObj.Add("is_eshelp", is_eshelp);

            smartaSOLNONEX.API_REQUEST("POST", commonSOLNONEXObject.apiMainURL + "/common/make/log/", jObj, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }

        /// <summary>
        /// One log per company of the run.
        /// </summary>
        public void makeLogComlist(string result, string detail, string state, Dictionary<string, commonSOLNONEXObject.SOLNONEXParams> companyList)
        {
            foreach (commonSOLNONEXObject.SOLNONEXParams company in companyList.Values)
            {
                makeLog(company.cno, result, detail, state, "", "T", company);
            }
        }

        /// <summary>
        /// A notice to the user: state 1 success, 2 failure, 3 progress.
        /// </summary>
        public void Noti(int state, string message, string is_eshelp)
        {
            JObject jObj = new JObject();
            jObj.Add("cno", commonSOLNONEXObject.CNO);
            jObj.Add("user_id", commonSOLNONEXObject.userID);
            jObj.Add("menu", commonSOLNONEXObject.singoType);
            jObj.Add("key_auto", commonSOLNONEXObject.key_auto);
            jObj.Add("state", state);
            jObj.Add("message", message);
            jObj.Add("is_eshelp", is_eshelp);

            smartaSOLNONEX.API_REQUEST("POST", commonSOLNONEXObject.apiMainURL + "/common/noti/", jObj, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }
    }
}
