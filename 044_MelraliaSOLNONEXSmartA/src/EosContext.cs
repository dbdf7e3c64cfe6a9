/*
 * Holds the settings of one filing run and uses them to call the web API. The constructor fills
 * the public fields from the JSON start parameter and stores the smartaSOLNONEX instance, so the
 * constructor must run before makeLog or API_Request. API_Request sends a key/value request under
 * apiMainURL and turns any "APIERROR" reply into an exception. That failure is logged through
 * makeLog, which posts a log record and also writes records with state "2" to a dated local file
 * through LogWrite. GetDataTableFromDic turns an array of string dictionaries into a DataTable
 * whose columns are the union of all their keys.
 */
using Melralia.SOLNONEX.SmartA;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

namespace Melralia.SOLNONEX.SmartA
{
    public class EosContext
    {
        public string userID;
        public string CNO;
        public string CCODE;
        public string token;
        public string singoType;
        public string singoGubn;
        public string daBegin;
        public string daEnd;
        public string passWord;
        public string apiMainURL;
        public string autoSubmit;
        public string quamevelSign;
        public string daMake;
        public string ym_insa;    //신고년월[귀속년월]
        public int ty_module;
        public string dt_supply;
        public int cnt_com;
        public string ty_report;
        public bool yn_encypt;
        public string ty_date;
        public string ym_end;
        public string ty_er_report;
        public string ty_div;
        public string cno_taxnum;
        public string ym_pay;
        public string nm_userid;    //작성자명
        public string json_data;
        public string ty_make;
        public string nm_krname;
        public string no_manage;   //관리번호
        public string tel_com;     //전화번호
        public string no_biz;     //사업자번호
        public string id_homtax; //홈텍스ID
        public string pw_homtax;   //홈텍스 PW
        public string gisu;
        public string form_singo;
        public string key_auto;
        public string gubun_com;
        public string type;
        public string oldview;
        public string ty_gubun;
        /// <summary>
        /// ty_tonghab defaults to "0"; the constructor sets every other string field that the
        /// parameter leaves out to "".
        /// </summary>
        public string ty_tonghab = "0";
        public string nm_rporter_userid; // 세무대리인아이디
        public string no_rporter_biz;    // 세무대리인사업자번호
        public string nm_rporter_common_id; //국세청 전자신고 아이디
        public string str_companyList;
        /// <summary>
        /// Never null once the constructor finishes, so callers can enumerate it without a null
        /// check.
        /// </summary>
        public List<int> EosCodeList;
        /// <summary>
        /// Set by the constructor; makeLog and API_Request call the web API through it.
        /// </summary>
        private smartaSOLNONEX sSOLNONEX;

        /// <summary>
        /// Reads the start parameter (a JSON object keyed by the field names, as for
        /// commonSOLNONEXObject); EosCodeList is empty when the parameter has none.
        /// </summary>
        public EosContext(string param, smartaSOLNONEX sSOLNONEX)
        {
            // Fill runs first and may leave EosCodeList unset, which is why the null check follows
            // it.
            commonSOLNONEXObject.Fill(this, param);
            if (EosCodeList == null)
            {
                EosCodeList = new List<int>();
            }
            this.sSOLNONEX = sSOLNONEX;
        }

        /// <summary>
        /// String to Jobject
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public JObject StringToJObject(string param)
        {
            JObject jObj = null;
            try
            {
                jObj = JObject.Parse(param);

            }
            catch (Exception ex)
            {
                // A malformed string is not swallowed: the parse exception goes on to the caller,
                // so the method never returns null.
                throw ex;
            }

            return jObj;
        }



        /// <summary>
        /// 로그 생성
        /// </summary>
        public void makeLog(string cno, string result, string detail = "", string state = "", string json_comlist = "", string is_eshelp = "T", commonSOLNONEXObject.SOLNONEXParams company = default(commonSOLNONEXObject.SOLNONEXParams))
        {


            string responseString = string.Empty;

            string path = string.Empty;

            JObject jObj = new JObject();

            // Logs always go to this fixed path under apiMainURL, whatever the calling menu is.
            path = apiMainURL + @"/common/make/log/";

            jObj.Add("cno", cno);
            jObj.Add("user_id", userID);
            jObj.Add("menu", singoType);
            jObj.Add("result", result);
            jObj.Add("state", state);

            // Compared only with the empty string, so a null cno_taxnum still adds both keys, each
            // with a null value.
            if (cno_taxnum != string.Empty)
            {
                jObj.Add("cno_taxnum", cno_taxnum);
                jObj.Add("ty_report", ty_report);
            }

            jObj.Add("auto_submit", autoSubmit);

            jObj.Add("detail", detail);
            jObj.Add("id_homtax", id_homtax);
            jObj.Add("json_comlist", json_comlist);

            // These six keys come from the company argument; callers that omit it send the fields
            // of default(SOLNONEXParams).
            jObj.Add("no_count", company.no_count);
            jObj.Add("ty_rpt", company.ty_rpt);
            jObj.Add("da_end", company.da_end);
            jObj.Add("ty_united", company.ty_united);
            jObj.Add("is_fail", company.is_fail);
            jObj.Add("is_strclose", company.is_strclose);
            jObj.Add("is_eshelp", is_eshelp);

            // Only state "2" records are copied to the local log file, and that copy is written
            // before the POST is sent.
            if (state == "2")
            {
                LogWrite(jObj.ToString());
            }


            // The reply is discarded, so a rejected log post is not reported to the caller. This
            // calls API_REQUEST directly, not API_Request, so logging an API_Request failure
            // cannot loop back into API_Request.
            sSOLNONEX.API_REQUEST("POST", path, jObj, quamevelSign, token);
        }

        /// <summary>
        /// 로그에 추가하기
        /// </summary>
        /// <param name="str"></param>
        public void LogWrite(string str)
        {

            // Local log file name uses today's date, for example Log_20240105.log under SOLNONEX_Log
            // next to the executable.
            string nowPath = System.Windows.Forms.Application.StartupPath + @"\SOLNONEX_Log" + @"\Log_" + DateTime.Today.ToString("yyyyMMdd") + ".log";
            // The folder must exist before the StreamWriter below opens a file inside it.
            string dirPath = System.Windows.Forms.Application.StartupPath + @"\SOLNONEX_Log";

            // 해당 폴더를 포함한 DirectoryInfo 를 생성하고 해당 폴더가 없다면 폴더를 새로 생성함.
            DirectoryInfo di = new DirectoryInfo(dirPath);
            FileInfo fi = new FileInfo(nowPath);
            try
            {
                if (!di.Exists)
                {
                    Directory.CreateDirectory(dirPath);         // 폴더가 없으면 폴더 생성.
                }

                // A missing file is created and an existing one is appended to, so all calls on
                // the same day share one file.
                if (!fi.Exists)
                {
                    using (StreamWriter sw = new StreamWriter(nowPath))
                    {
                        // Each line is prefixed with the local time in the current culture's
                        // default format.
                        string writeFile = string.Format("[{0}] {1}", DateTime.Now, str);
                        sw.WriteLine(writeFile);
                        sw.Close();
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(nowPath))
                    {
                        string writeFile = string.Format("[{0}] {1}", DateTime.Now, str);
                        sw.WriteLine(writeFile);
                        sw.Close();
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 키값으로 호출하는 api 요청
        /// </summary>
        /// <param name="reqMethod"></param>
        /// <param name="apiURL"></param>
        /// <param name="pram"></param>
        /// <returns></returns>
        public string API_Request(string reqMethod, string apiURL, Dictionary<string, string> pram)
        {
            try
            {
                JObject jObj = new JObject();

                // apiURL is relative; for example "/common/x/" becomes apiMainURL + "/common/x/",
                // and that full URL is also what gets logged on failure.
                apiURL = this.apiMainURL + apiURL;
                foreach (string Key in pram.Keys)
                {
                    jObj.Add(Key, pram[Key]);
                }

                string result = sSOLNONEX.API_REQUEST(reqMethod, apiURL, jObj, this.quamevelSign, this.token);

                // A reply is treated as an error if "APIERROR" appears anywhere in it, not only at
                // the start.
                if (result.IndexOf("APIERROR") > -1)
                {
                    throw new Exception(result);
                }

                return result;
            }
            catch(Exception ex)
            {
                // This catch also receives the APIERROR exception thrown above. It logs the full
                // URL as the result with state "ERROR", then rethrows. If makeLog itself throws,
                // that exception replaces the original one.
                this.makeLog(CNO, apiURL, ex.ToString(),"ERROR");
                throw ex;
            }
        }

        /// <summary>
        /// 리턴으로 테이블 리턴
        /// </summary>
        /// <param name="dic"></param>
        /// <param name="tablename"></param>
        /// <returns></returns>
        public DataTable GetDataTableFromDic(Dictionary<string, string>[] dic,string tablename ="",string msg="")
        {
            // The table takes the given name; with no name it is created with the empty default.
            DataTable table = new DataTable(tablename);

            try
            {
                foreach (Dictionary<string, string> data in dic)
                {
                    foreach (string key in data.Keys)
                    {
                        // Columns grow as new keys appear, so rows built earlier simply hold
                        // DBNull in columns added later.
                        if (!table.Columns.Contains(key))
                        {
                            DataColumn column = new DataColumn(key);
                            table.Columns.Add(column);
                        }
                    }

                    // Keys missing from this dictionary stay DBNull. For example, [{a:1},{b:2}]
                    // gives columns a and b, row 1 with b null and row 2 with a null.
                    DataRow row = table.NewRow();

                    foreach (string key in data.Keys)
                    {
                        row[key] = data[key];
                    }

                    table.Rows.Add(row);
                }
            }
            catch (Exception ex)
            {
                // A null element fails at data.Keys above. This builds a dump of every element,
                // with null ones as "dic[i] : null" and the others as "key:value, " pairs, one
                // line per element.
                string errstr = string.Empty;
                for (int i =0;i<dic.Length;i++)
                {
                    if (dic[i] ==null)
                    {
                        errstr += "dic[" +i.ToString() +"] : null\r\n";
                    }
                    else
                    {
                        foreach (string key in dic[i].Keys)
                        {
                            errstr += key + ":" + dic[i][key] +", ";
                        }
                        errstr += "\r\n";
                    }
                }
                
                // msg is put in front of the text, and the original exception is kept as the inner
                // exception.
                throw new Exception(msg + ex.ToString()+errstr, ex);
            }
           
           


            return table;
        }
    }
}
