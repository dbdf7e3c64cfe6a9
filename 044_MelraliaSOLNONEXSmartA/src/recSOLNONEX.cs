/*
 * Builds report files for the companies held in a shared parameter object and saves them, plain or
 * encrypted, to a folder the user picks. Encrypt drives the whole run. It opens a hidden owner
 * form and asks for a folder. It then makes two passes over companyList: APIFileName finds the
 * file names and any existing files, and APIMagam fetches the content, which SetMagamList collects
 * into magamList. Each magamList entry is written to disk, and json_comlist is then posted through
 * APIMake. All three API helpers read the same commonSOLNONEXObject and send the same sign and
 * token. A response containing "APIERROR" stops the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;

using System.Linq.Expressions;
using System.Data;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Melralia.SOLNONEX.SmartA.Controls;

using System.IO;
using System.Threading;

namespace Melralia.SOLNONEX.SmartA
{
    public class recSOLNONEX : Form
    {        
        #region Declaration

        /// <summary>
        /// Supplies the API requests, the encryption call and the JSON string conversion used
        /// below.
        /// </summary>
        private smartaSOLNONEX smartaSOLNONEX;
        /// <summary>
        /// Built from the constructor argument, it holds the run settings and the collections the
        /// steps fill in and read: companyList, magamList, json_comlist and daMake.
        /// </summary>
        private commonSOLNONEXObject commonSOLNONEXObject;
        private smartaSOLNONEXLogger smartaSOLNONEXLogger;
                
        #endregion



        #region 생성자

        public recSOLNONEX(string param)
        {
            smartaSOLNONEX = new smartaSOLNONEX();

            commonSOLNONEXObject = new commonSOLNONEXObject(param);

            // Created last because the logger takes the two objects built above.
            smartaSOLNONEXLogger = new smartaSOLNONEXLogger(commonSOLNONEXObject, smartaSOLNONEX);
        }

        #endregion
        
        [STAThread]
        public void Encrypt()
        {
            Form form = null;

            // A minimized owner form kept off the taskbar gives the dialogs and message boxes a
            // topmost parent. Each exit path that reports an error closes it.
            form = new Form
            {
                ShowInTaskbar = false,
                WindowState = FormWindowState.Minimized
            };

            form.Name = "smartaOnlineNTSdummyForm";
            form.Show();
            form.TopMost = true;

            FolderBrowserDialog folderDialog = new FolderBrowserDialog();
            folderDialog.ShowNewFolderButton = true;

            // The default folder is created if it is missing, so that both dialogs can open there.
            string folderPath = @"C:\Zalvinor\Quamevel\ErsData";

            //폴더 정보
            System.IO.DirectoryInfo di = new System.IO.DirectoryInfo(folderPath);

            //폴더가 없다면 생성
            if (di.Exists == false)
            {
                di.Create();
            }

            //초기 폴더 경로
            folderDialog.SelectedPath = folderPath;

            // Set to true only when the user confirms a folder in whichever dialog is shown.
            // Otherwise nothing is built and the method ends silently.
            bool chk = false;

            //선택한 폴더 경로
            string path = null;

            // When the marker file exists, the standard FolderBrowserDialog is used. When it is
            // absent, the custom FormSelectFolder is shown instead.
            if (File.Exists(@"C:\Zalvinor\Quamevel\QuamevelSOLNONEX\UsingCustomFolderDialog.disable") == false)
            {
                FormSelectFolder dlg = new FormSelectFolder();
                dlg.SelectedPath = folderPath;
                dlg.TopMost = true;
                dlg.StartPosition = FormStartPosition.CenterScreen;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    chk = true;
                    path = dlg.FullPath;
                }
            }
            else
            {
                Thread.Sleep(1);

                if (folderDialog.ShowDialog(form) == DialogResult.OK)
                {
                    path = folderDialog.SelectedPath;
                    chk = true;
                }
            }
                           
            if (chk == true)
            {
                try
                {
                    string rtn = string.Empty;
                    string file_name = string.Empty;
                    // file_path is the chosen folder. value_list is assigned before each write.
                    // file_name_list gathers the written paths for the final message.
                    string value_list, file_path = path, file_name_list = string.Empty;
                    bool chkDupFile = false;

                    // The first pass only reads file names and writes nothing. A name error for
                    // any company therefore aborts before a single file exists.
                    foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> entry in commonSOLNONEXObject.companyList)
                    {
                        file_name = APIFileName(entry.Value);

                        if (file_name.Contains("APIERROR"))
                        {
                            MessageBox.Show(form, "제작이 취소 되었습니다. [파일명 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            form.Close();
                            smartaSOLNONEXLogger.makeLog(entry.Value.cno, "fail", "파일명 API 오류 :" + file_name, "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                            return;
                        }

                        // The response must parse as a JSON array of objects carrying nm_file and
                        // da_make. Otherwise JArray.Parse throws and the outer catch reports
                        // "[Exception]". The break leaves only this inner loop, so names are still
                        // fetched for the remaining companies.
                        foreach (JObject jsonObject in JArray.Parse(file_name))
                        {
                            // daMake is taken from the first object seen while it is still empty.
                            // APIMagam and APIMake both send it later, so this pass must run
                            // before them.
                            if(commonSOLNONEXObject.daMake == string.Empty)
                            {
                                commonSOLNONEXObject.daMake = (string) jsonObject["da_make"];
                            }

                            if (File.Exists(file_path + "\\" + (string)jsonObject["nm_file"]))
                            {
                                chkDupFile = true;
                                break;
                            }
                        }
                    }

                    // The question is asked once, however many files clash. Answering Yes
                    // overwrites them during the write step.
                    if (chkDupFile == true)
                    {
                        if (MessageBox.Show(form, "이미 기록된 파일이 있습니다." + "\r\n" + "덮어쓰시겠습니까?", "질의", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            MessageBox.Show(form, "제작이 취소 되었습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            form.Close();

                            return;
                        }
                    }

                    // The second pass fetches each company's content. If it aborts part way,
                    // earlier results are already in magamList, but nothing has been written yet.
                    foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> entry in commonSOLNONEXObject.companyList)
                    {
                        rtn = APIMagam(entry.Key, entry.Value);

                        if (rtn.Contains("APIERROR"))
                        {
                            MessageBox.Show(form, "제작이 취소 되었습니다. [제작 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            form.Close();
                            smartaSOLNONEXLogger.makeLog(entry.Value.cno, "fail", "제작API오류 : " + rtn, "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                            return;
                        }

                        // The response is handed over together with the chosen folder. The
                        // magamList keys read below serve directly as full file paths.
                        commonSOLNONEXObject.SetMagamList(rtn, file_path, new KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams>());
                    }

                    IntPtr handle = new IntPtr();
                    // Nonzero return codes from the encryption call are added here. A result of 0
                    // is the only state that lets the history posts run.
                    int irc = 0;

                    try
                    {
                        foreach (KeyValuePair<string, string> kvp in commonSOLNONEXObject.magamList)
                        {
                            // Entries with an empty value are neither written nor listed in the
                            // success message.
                            if (kvp.Value != string.Empty)
                            {
                                // The stored text uses ♥ as its line separator. For example, "A♥B"
                                // is written as "A", CRLF, "B".
                                value_list = kvp.Value.Replace("♥", "\r\n");

                                StringBuilder fileName = new StringBuilder(kvp.Key);

                                if(commonSOLNONEXObject.yn_encypt == true)
                                {
                                    // Encrypted or plain, the file holds the filing files' code
                                    // page (SmartAGlobal.ANSI).
                                    byte[] contsArray = SmartAGlobal.ANSI.GetBytes(value_list);
                                    // The password comes from the shared object and is passed as a
                                    // StringBuilder, like the file name.
                                    StringBuilder sPWd = new StringBuilder(commonSOLNONEXObject.passWord);

                                    int rc = smartaSOLNONEX.DSFC_EncryptData(handle, contsArray, contsArray.Length, fileName, sPWd, 1);
                                    
                                    if (rc != 0)
                                    {
                                        irc += rc;
                                    }
                                } else
                                {
                                    // Without encryption the same text is written straight to the
                                    // path, and an existing file is replaced.
                                    File.WriteAllText(fileName.ToString(), value_list, SmartAGlobal.ANSI);
                                }

                                // Each path is preceded by "\n", so the success message shows
                                // every file on its own line after its first sentence.
                                file_name_list = file_name_list + "\n" + kvp.Key;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "파일제작오류", "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                        MessageBox.Show(form, "파일 제작이 취소 되었습니다.[파일제작오류]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        form.Close();
                        return;
                    }

                    // The history is posted only when every encryption call returned 0. Plain
                    // writes never change irc.
                    if (irc == 0)
                    {
                        foreach (KeyValuePair<string, string> kvp in commonSOLNONEXObject.json_comlist)
                        {
                            // Each json_comlist value is converted to a JSON string and posted
                            // with its key as the form type. The first "APIERROR" response aborts
                            // the run, and entries already posted stay posted.
                            string json = smartaSOLNONEX.StringToJsonString(kvp.Value);
                            string value = APIMake(json, kvp.Key);

                            if (value.Contains("APIERROR"))
                            {
                                MessageBox.Show(form, "제작이 취소 되었습니다.  [이력 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                form.Close();
                                return;
                            }
                        }

                        MessageBox.Show(form, String.Format("지정한 경로에 저장되었습니다.{0}", file_name_list), "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show(form, "파일이 정상적으로 제작이 되지 않았습니다.[stateValue]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        form.Close();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(form, "파일이 정상적으로 제작이 되지 않았습니다.[Exception]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    form.Close();
                }
            }
        }
        
        /// <summary>
        /// 파일명 호출 [완료]
        /// </summary>
        /// <returns></returns>
        private string APIFileName(commonSOLNONEXObject.SOLNONEXParams param)
        {
            // The request describes one company. The report data is passed through report_data on
            // the shared object before it is sent.
            string url_api = commonSOLNONEXObject.apiMainURL + "/rec/make/filenm/";
            JObject param_json = new JObject();

            param_json.Add("cno", param.cno);
            param_json.Add("ccode", param.ccode);
            param_json.Add("form_code", param.form_code);
            param_json.Add("user_id", commonSOLNONEXObject.userID);
            param_json.Add("ym_insa", commonSOLNONEXObject.ym_insa);
            param_json.Add("ty_form", commonSOLNONEXObject.singoType);         // 신고서종류
            param_json.Add("key_closes", param.key_closes);
            param_json.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            param_json.Add("fg_declare", commonSOLNONEXObject.singoGubn);  // 신고주제 [정기신고, 기한후신고, 수정신고]

            param_json.Add("gubun_com", param.gubun_com);
            param_json.Add("type", param.type);

            param_json.Add("chugae_hometax_id", param.chugae_hometax_id);

            // The raw response string is returned. Callers detect failure only by searching it for
            // the substring "APIERROR".
            return smartaSOLNONEX.API_REQUEST("POST", url_api, param_json, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }

        private string APIMagam(string index, commonSOLNONEXObject.SOLNONEXParams param)
        {
            JObject param_json = new JObject();

            // Defaults to the company's own cno. It is replaced by the common CNO only in the
            // SRTP0105 path without chugae_hometax_id.
            string cno_tmp = param.cno;

            param_json.Add("ccode", param.ccode);
            param_json.Add("user_id", commonSOLNONEXObject.userID);
            param_json.Add("ym_insa", commonSOLNONEXObject.ym_insa);
            param_json.Add("ty_form", commonSOLNONEXObject.singoType);         // 신고서종류
            param_json.Add("key_closes", param.key_closes);
            param_json.Add("da_make", commonSOLNONEXObject.daMake);
            param_json.Add("index", index);
            param_json.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            param_json.Add("ty_report", commonSOLNONEXObject.ty_report);
            // The company count tells the server how many companies this run covers. It is the
            // same value for every call.
            param_json.Add("cnt_com", commonSOLNONEXObject.companyList.Count);
            param_json.Add("ty_module", commonSOLNONEXObject.ty_module);
            param_json.Add("form_code", param.form_code);            

            param_json.Add("fg_declare", commonSOLNONEXObject.singoGubn);
            param_json.Add("dt_supply", commonSOLNONEXObject.dt_supply);
            param_json.Add("ty_date", commonSOLNONEXObject.ty_date);
            param_json.Add("ym_end", commonSOLNONEXObject.ym_end);
            param_json.Add("ty_er_report", commonSOLNONEXObject.ty_er_report);
            param_json.Add("ym_pay", commonSOLNONEXObject.ym_pay);
            param_json.Add("da_begin", commonSOLNONEXObject.daBegin);
            param_json.Add("da_end", commonSOLNONEXObject.daEnd);


            param_json.Add("hometax_userid", commonSOLNONEXObject.nm_userid);

            param_json.Add("gubun_com", param.gubun_com);
            param_json.Add("type", param.type);

            string url_api = commonSOLNONEXObject.apiMainURL + "/rec/make/";

            // For SRTP0105 (compared in upper case), the magam list, company name and business
            // number are added and a separate endpoint is used. An empty chugae_hometax_id selects
            // "/srtp0105/0/" with the common CNO. Any other value selects "/srtp0105/1".
            if (commonSOLNONEXObject.singoType.ToString().ToUpper().Equals("SRTP0105"))
            {
                param_json.Add("magam_cno", commonSOLNONEXObject.CNO);
                param_json.Add("magam_list", commonSOLNONEXObject.magam_list(param.magam_list));
                param_json.Add("chugae_hometax_id", param.chugae_hometax_id);
                param_json.Add("nm_krcom", param.nm_krcom);
                param_json.Add("no_corpor", param.no_biz);

                if (param.chugae_hometax_id.Equals(""))
                {
                    cno_tmp = commonSOLNONEXObject.CNO;
                    url_api = commonSOLNONEXObject.apiMainURL + "/rec/make/srtp0105/0/";
                }
                else
                {
                    url_api = commonSOLNONEXObject.apiMainURL + "/rec/make/srtp0105/1";
                }
            }
            
            // Added last because its value depends on the branch above.
            param_json.Add("cno", cno_tmp);

            return smartaSOLNONEX.API_REQUEST("POST", url_api, param_json, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }
        
        /// <summary>
        /// Sends one history entry. Company identity comes from the common CNO and CCODE, not from
        /// a companyList entry. form becomes ty_form, Value becomes json_f1list, and nm_file is
        /// sent empty.
        /// </summary>
        private string APIMake(string Value, string form)
        {
            string url_api = commonSOLNONEXObject.apiMainURL + "/common/make/comlist/";

            JObject param_json = new JObject();
            param_json.Add("cno", commonSOLNONEXObject.CNO);
            param_json.Add("ccode", commonSOLNONEXObject.CCODE);
            param_json.Add("user_id", commonSOLNONEXObject.userID);
            param_json.Add("ym_insa", commonSOLNONEXObject.ym_insa);
            param_json.Add("da_begin", commonSOLNONEXObject.daBegin);
            param_json.Add("da_end", commonSOLNONEXObject.daEnd);
            param_json.Add("ty_rpt", commonSOLNONEXObject.singoGubn);
            param_json.Add("nm_file", "");
            param_json.Add("da_make", commonSOLNONEXObject.daMake);
            param_json.Add("ty_form", form);         // 신고서종류            
            param_json.Add("ty_module", commonSOLNONEXObject.ty_module);
            param_json.Add("json_f1list", Value);
            param_json.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
            return smartaSOLNONEX.API_REQUEST("POST", url_api, param_json, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }
    }
}
