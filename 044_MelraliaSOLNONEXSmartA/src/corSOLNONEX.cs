/*
 * Produces closing files for every company in commonSOLNONEXObject.companyList after the user
 * picks a folder. Encrypt runs two API passes first. The filename pass detects files that would be
 * overwritten and captures daMake. The data pass (APIMagam, then SetMagamList) prepares content.
 * Each magamList entry is then written as a file path and its content: SCIH0102 output is split
 * into X and Y files, and other output is encrypted with DSFC_EncryptData when yn_encypt is set or
 * written as plain ANSI text otherwise. Only when no encryption call returned non-zero is history
 * posted through APIMake, once per json_comlist entry. The call order matters because daMake from
 * the first pass is sent by APIMagam and APIMake.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;

using Newtonsoft;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Windows.Forms.VisualStyles;


namespace Melralia.SOLNONEX.SmartA
{
    public class corSOLNONEX : Form
    {
        #region 변수 객체 선언
        private smartaSOLNONEX smartaSOLNONEX;
        private commonSOLNONEXObject commonSOLNONEXObject;
        private smartaSOLNONEXLogger smartaSOLNONEXLogger;

        /// <summary>
        /// Hold the lines of the current magamList entry whose text contains the D109200 marker
        /// (strX) or the D109300 marker (strY). Both are reset per entry only in the SCIH0102
        /// branch.
        /// </summary>
        string strX = string.Empty;
        string strY = string.Empty;

        #endregion

        #region 생성자
        /// <summary>
        /// The logger is built last because it takes the other two objects. param is passed only to
        /// commonSOLNONEXObject.
        /// </summary>
        public corSOLNONEX(string param)
        {
            smartaSOLNONEX = new smartaSOLNONEX();
            commonSOLNONEXObject = new commonSOLNONEXObject(param);
            smartaSOLNONEXLogger = new smartaSOLNONEXLogger(commonSOLNONEXObject, smartaSOLNONEX);
        }
        #endregion

        #region 마감 파일 제작 관련 메서드

        /// <summary>
        /// Returns early, after a message and closing the helper form, at the first failing API
        /// call or write exception. A declined overwrite prompt also returns early.
        /// </summary>
        public void Encrypt()
        {
            Form dummyForm = null;
            // Minimised helper form hidden from the taskbar, used as the owner for the dialogs and
            // message boxes below so they have a topmost parent.
            dummyForm = new Form()
                {
                    ShowInTaskbar = false,
                    WindowState = FormWindowState.Minimized
                };
            dummyForm.Name = "smartaOnlineNTSdummyForm";
            dummyForm.Show();
            dummyForm.TopMost = true;

            FolderBrowserDialog browse = new FolderBrowserDialog();
            browse.ShowNewFolderButton = true;
            // The default folder is created if it is missing, so both dialogs can open on it.
            var quamevelDataFolderName = @"C:\Zalvinor\Quamevel\ersData";
            DirectoryInfo di = new DirectoryInfo(quamevelDataFolderName);

            if (!di.Exists)
            {
                di.Create();
            }

            browse.SelectedPath = quamevelDataFolderName;

            bool isOK = false;
            string selectedPath = null;
            // The custom FormSelectFolder dialog is used unless this marker file exists; if it
            // exists, the standard FolderBrowserDialog is shown instead.
            if (!File.Exists(@"C:\Zalvinor\Quamevel\QuamevelSOLNONEX\UsingCustomFolderDialog.disable"))
            {
                Melralia.SOLNONEX.SmartA.Controls.FormSelectFolder fsf = new Melralia.SOLNONEX.SmartA.Controls.FormSelectFolder();
                fsf.SelectedPath = quamevelDataFolderName;
                fsf.TopMost = true;
                fsf.StartPosition = FormStartPosition.CenterScreen;

                if (fsf.ShowDialog() == DialogResult.OK)
                {
                    isOK = true;
                    selectedPath = fsf.FullPath;
                }
            }
            else
            {
                if (browse.ShowDialog(dummyForm) == DialogResult.OK)
                {
                    selectedPath = browse.SelectedPath;
                    isOK = true;
                }
            }

            if (isOK)
            {
                try
                {
                    string json = string.Empty;
                    string filenameResult = string.Empty;
                    string folder = selectedPath;

                    string madeFiles = string.Empty;
                    bool fileExist = false;

                    #region 파일명 가져오기
                    JArray fileNamelist = new JArray();

                    // First pass: ask for each company's file names. This checks for existing
                    // files and captures daMake before any data is produced.
                    foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> item in commonSOLNONEXObject.companyList)
                    {
                        filenameResult = APIFileName(item.Value);
                        // API failures are detected by the substring APIERROR in the response
                        // text, not by an exception. The first failure cancels the whole run.
                        if (filenameResult.Contains(@"APIERROR"))
                        {
                            MessageBox.Show(dummyForm, "제작이 취소 되었습니다. [파일명 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dummyForm.Close();
                            smartaSOLNONEXLogger.makeLog(item.Value.cno, "fail", "파일명 API 오류 :" + filenameResult, "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                            return;
                        }
                        else
                        {
                            // The response is parsed as a JSON array of objects that carry nm_file
                            // and da_make.
                            JArray items = JArray.Parse(filenameResult);
                            foreach (JObject itm in items)
                            {
                                // daMake is taken from the first object seen while it is still
                                // empty. APIMagam and APIMake both send it, so this pass must come
                                // first.
                                if (this.commonSOLNONEXObject.daMake == string.Empty)
                                {
                                    this.commonSOLNONEXObject.daMake = (string)itm["da_make"];
                                }
                                if (File.Exists(folder + "\\" + (string)itm["nm_file"]))
                                {
                                    fileExist = true;
                                    // The break only leaves the inner loop. The remaining
                                    // companies are still queried, and fileExist stays true.
                                    break;
                                }
                            }
                        }
                    }

                    // One Yes/No prompt covers all companies. Answering No cancels before any data
                    // API is called.
                    if (fileExist)
                    {
                        if (MessageBox.Show(dummyForm, "이미 기록된 파일이 있습니다.\r\n덮어쓰시겠습니까?", "질의", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            MessageBox.Show(dummyForm, "제작이 취소 되었습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dummyForm.Close();
                            return;
                        }
                    }
                    #endregion

                    // Second pass: request closing data per company. Here item.Key is sent as the
                    // index.
                    foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> item in commonSOLNONEXObject.companyList)
                    {
                        //공통
                        json = APIMagam(item.Key, item.Value);
                        if (json.Contains(@"APIERROR"))
                        {
                            MessageBox.Show(dummyForm, "선택된 수임처의 마감 데이터 제작 중 문제가 발생하였습니다.\n" + "신고서를 재마감 후 다시 제작해 주시기 바랍니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dummyForm.Close();
                            smartaSOLNONEXLogger.makeLog(item.Value.cno, "fail", "제작API오류 : " + filenameResult, "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                            return;
                        }
                        else
                        {
                            // SetMagamList receives the response, the chosen folder and an empty
                            // KeyValuePair.
                            commonSOLNONEXObject.SetMagamList(json, folder, new KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams>());
                        }

                        // Success is logged per company when its data call returns, before any
                        // file is written.
                        smartaSOLNONEXLogger.makeLog(item.Value.cno, "success", "", "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                    }

                    int resultMake = 0;
                    int result = 0;
                    try
                    {
                        // Entries with empty content are skipped and are not listed in madeFiles.
                        foreach (KeyValuePair<string, string> item in commonSOLNONEXObject.magamList)
                        {
                            if (item.Value != string.Empty)
                            {
                                // The content uses ♥ where line breaks belong. For example, "A♥B"
                                // becomes "A\r\nB".
                                json = item.Value.Replace(@"♥", "\r\n");
                                StringBuilder sbNewFile;

                                if (commonSOLNONEXObject.singoType.ToUpper().Equals("SCIH0102") && json.Length > 0)
                                {
                                    // Splitting on '\n' alone leaves a trailing '\r' on each line.
                                    // For example, "A\r\nB" gives "A\r" and "B". The concatenated
                                    // strX/strY therefore keeps the '\r' separators but loses the
                                    // '\n'.
                                    var lines = json.ToString().Split('\n');
                                    strX = string.Empty;
                                    strY = string.Empty;


                                    for (int i = 0; i < lines.Length; i++)
                                    {
                                        // Skips empty lines and lines that are only a leftover
                                        // '\r'.
                                        if (lines[i].ToString().Length > 1)
                                        {
                                            if (lines[i].Contains("D109200"))
                                            {
                                                strX += lines[i].ToString();
                                            }

                                            if(lines[i].Contains("D109300"))
                                            {
                                                strY += lines[i].ToString();
                                            }

                                        }
                                    }

                                }


                                // The magamList key is used directly as the output file path.
                                sbNewFile = new StringBuilder(item.Key);
                                if (commonSOLNONEXObject.singoType.ToUpper() == "SCIH0102")
                                {
                                    // The X file is written even when strX is empty.
                                    File.WriteAllText(sbNewFile.ToString(), strX, SmartAGlobal.ANSI);

                                    // The Y file is written only when some line matched. Its path
                                    // is the key with every uppercase X in the whole path replaced
                                    // by Y.
                                    if(strY.ToString().Length > 0 )
                                        File.WriteAllText(sbNewFile.ToString().Replace('X','Y'), strY, SmartAGlobal.ANSI);

                                }
                                else if (commonSOLNONEXObject.yn_encypt)
                                {
                                    //파일 제작
                                    byte[] byteString = SmartAGlobal.ANSI.GetBytes(json);
                                    StringBuilder sbPwd = new StringBuilder(commonSOLNONEXObject.passWord);
                                    var IntPtr = new IntPtr();
                                    // The content bytes, their length, the target path and the
                                    // password go to the native encryption call. A zero IntPtr is
                                    // passed as its first argument.
                                    resultMake = smartaSOLNONEX.DSFC_EncryptData(IntPtr, byteString, byteString.Length, sbNewFile, sbPwd, 1);
                                    // Non-zero return codes are summed into result. Any non-zero
                                    // total later skips history posting and shows the stateValue
                                    // error.
                                    if (resultMake != 0)
                                    {
                                        result += resultMake;
                                    }
                                }
                                else
                                {
                                    File.WriteAllText(sbNewFile.ToString(), json, SmartAGlobal.ANSI);
                                }
                                // madeFiles collects one line per written entry for the success
                                // message. The SCIH0102 message does not use it.
                                madeFiles = madeFiles + "\n" + item.Key;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // A write failure is logged against the top-level CNO, not against a
                        // single company.
                        smartaSOLNONEXLogger.makeLog(this.commonSOLNONEXObject.CNO, "fail", "파일제작오류", "", "", "T", new commonSOLNONEXObject.SOLNONEXParams());
                        MessageBox.Show(dummyForm, "파일 제작이 취소 되었습니다.[파일제작오류]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dummyForm.Close();
                        return;
                    }

                    if (result == 0)
                    {
                        #region 이력 남기기
                        // History is posted for each json_comlist entry. Each value is first
                        // converted by StringToJsonString, and its key is sent as the form type.
                        foreach (KeyValuePair<string, string> item in commonSOLNONEXObject.json_comlist)
                        {
                            string dataString = smartaSOLNONEX.StringToJsonString(item.Value);
                            if (APIMake(dataString, item.Key).Contains("APIERROR"))
                            {
                                MessageBox.Show(dummyForm, "제작이 취소 되었습니다.  [이력 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                                dummyForm.Close();
                                return;
                            }
                        }
                        #endregion

                        if (commonSOLNONEXObject.singoType.ToUpper().Equals("SCIH0102"))
                        {
                            MessageBox.Show(dummyForm, "지정한 경로에 저장되었습니다", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            MessageBox.Show(dummyForm, string.Format("지정한 경로에 저장되었습니다.{0}", madeFiles), "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                    }
                    else
                    {
                        // Reached when at least one encryption call returned non-zero. No history
                        // is posted in that case.
                        MessageBox.Show(dummyForm, "파일이 정상적으로 제작이 되지 않았습니다.[stateValue]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dummyForm.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Catches exceptions from the API passes and JSON parsing. Write errors are
                    // handled by the inner catch.
                    MessageBox.Show(dummyForm, "파일이 정상적으로 제작이 되지 않았습니다.[Exception]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dummyForm.Close();
                }
            }
        }

        /// <summary>
        /// 파일명 가져오기
        /// </summary>
        /// <returns></returns>
        private string APIFileName(commonSOLNONEXObject.SOLNONEXParams param)
        {
            // Sends a POST of the company and report parameters, signed with quamevelSign and
            // token, and returns the raw response text. On failure the text contains APIERROR.
            string json = string.Empty;

            //각 신고서별 파일명 API경로
            var filenameAPIURL = commonSOLNONEXObject.apiMainURL + "/cors/make/filenm/";

            //전자신고로 넘어가야하는 신고서 종류 (별도 API호출)
            if (commonSOLNONEXObject.singoType.ToString().ToUpper().Equals("SCIH0102"))
            {
                // SCIH0102 uses its own filename endpoint. This choice ignores case.
                filenameAPIURL = commonSOLNONEXObject.apiMainURL + "/cors/make/scih0102/filenm/";
            }

            JObject jo = new JObject();
            jo.Add("cno", param.cno);
            jo.Add("ccode", param.ccode);
            jo.Add("form_code", param.form_code);
            jo.Add("user_id", this.commonSOLNONEXObject.userID);
            jo.Add("ym_insa", this.commonSOLNONEXObject.ym_insa);
            jo.Add("ty_form", this.commonSOLNONEXObject.singoType);
            jo.Add("key_closes", param.key_closes);
            // report_data is converted by commonSOLNONEXObject.report_data before it is sent.
            jo.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            jo.Add("fg_declare", this.commonSOLNONEXObject.singoGubn);
            jo.Add("gubun_com", param.gubun_com);
            jo.Add("type", param.type);

            // This comparison is case-sensitive, so no_biz is added only when singoType is exactly
            // lowercase scih0102.
            if (commonSOLNONEXObject.singoType.ToString() == "scih0102")
            {
                jo.Add("no_biz", this.commonSOLNONEXObject.no_biz);
            }

            json = smartaSOLNONEX.API_REQUEST("POST"
                          , filenameAPIURL
                          , jo
                          , commonSOLNONEXObject.quamevelSign
                          , commonSOLNONEXObject.token);

            return json;
        }

        /// <summary>
        /// 마감 데이터 제작하기
        /// </summary>
        /// <returns></returns>
        private string APIMagam(string index, commonSOLNONEXObject.SOLNONEXParams param)
        {
            // Builds the closing-data request for one company. The request mixes per-company
            // fields from param with run-wide fields from commonSOLNONEXObject.
            string json = string.Empty;
            var magamAPIURL = commonSOLNONEXObject.apiMainURL + "/cors/make/";

            if (commonSOLNONEXObject.singoType.ToString().ToUpper().Equals("SCIH0102"))
            {
                // SCIH0102 uses its own data endpoint. As in APIFileName, the choice ignores case.
                magamAPIURL = commonSOLNONEXObject.apiMainURL + "/cors/make/scih0102/";
            }

            JObject jo = new JObject();
            jo.Add("cno", param.cno);
            jo.Add("ccode", param.ccode);
            jo.Add("user_id", this.commonSOLNONEXObject.userID);
            jo.Add("ym_insa", this.commonSOLNONEXObject.ym_insa);
            jo.Add("ty_form", this.commonSOLNONEXObject.singoType);
            jo.Add("key_closes", param.key_closes);
            // daMake must already have been set by the filename pass in Encrypt.
            jo.Add("da_make", this.commonSOLNONEXObject.daMake);
            jo.Add("index", index);
            jo.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            jo.Add("ty_report", this.commonSOLNONEXObject.ty_report);
            // cnt_com is the total number of companies in the run, sent with every per-company
            // request.
            jo.Add("cnt_com", this.commonSOLNONEXObject.companyList.Count);
            jo.Add("ty_module", this.commonSOLNONEXObject.ty_module);
            jo.Add("form_code", param.form_code);
            jo.Add("fg_declare", this.commonSOLNONEXObject.singoGubn);
            jo.Add("dt_supply", this.commonSOLNONEXObject.dt_supply);
            jo.Add("ty_date", this.commonSOLNONEXObject.ty_date);
            jo.Add("ym_end", this.commonSOLNONEXObject.ym_end);
            jo.Add("ty_er_report", this.commonSOLNONEXObject.ty_er_report);
            jo.Add("ym_pay", this.commonSOLNONEXObject.ym_pay);
            jo.Add("da_begin", this.commonSOLNONEXObject.daBegin);
            jo.Add("da_end", this.commonSOLNONEXObject.daEnd);
            jo.Add("hometax_userid", this.commonSOLNONEXObject.nm_userid);
            jo.Add("nm_krname", this.commonSOLNONEXObject.nm_krname);
            jo.Add("no_manage", this.commonSOLNONEXObject.no_manage);
            jo.Add("tel_com", this.commonSOLNONEXObject.tel_com);
            // year is the first four characters of daEnd. A daEnd shorter than four characters
            // throws ArgumentOutOfRangeException, which Encrypt's outer catch reports.
            jo.Add("year", this.commonSOLNONEXObject.daEnd.Substring(0, 4));
            jo.Add("no_biz", this.commonSOLNONEXObject.no_biz);
            jo.Add("gubun_com", param.gubun_com);
            jo.Add("type", param.type);
            // The company's own begin and end dates go out as magam_begin and magam_end. The
            // run-wide dates are sent as da_begin and da_end.
            jo.Add("magam_begin", param.da_begin);
            jo.Add("magam_end", param.da_end);

            json = smartaSOLNONEX.API_REQUEST("POST"
                           , magamAPIURL
                           , jo
                           , commonSOLNONEXObject.quamevelSign
                           , commonSOLNONEXObject.token);

            return json;
        }

        /// <summary>
        /// Posts one history record for form. It uses the top-level CNO and CCODE, an empty
        /// nm_file, and Value as json_f1list.
        /// </summary>
        private string APIMake(string Value, string form)
        {
            string json = string.Empty;
            var magamAPIURL = commonSOLNONEXObject.apiMainURL + @"/common/make/comlist/";

            JObject jo = new JObject();
            jo.Add("cno", this.commonSOLNONEXObject.CNO);
            jo.Add("ccode", this.commonSOLNONEXObject.CCODE);
            jo.Add("user_id", this.commonSOLNONEXObject.userID);
            jo.Add("ym_insa", this.commonSOLNONEXObject.ym_insa);
            jo.Add("da_begin", this.commonSOLNONEXObject.daBegin);
            jo.Add("da_end", this.commonSOLNONEXObject.daEnd);

            jo.Add("ty_rpt", this.commonSOLNONEXObject.singoGubn);
            jo.Add("nm_file", "");
            jo.Add("da_make", this.commonSOLNONEXObject.daMake);
            jo.Add("ty_form", form);
            jo.Add("ty_module", this.commonSOLNONEXObject.ty_module);

            jo.Add("json_f1list", Value);
            jo.Add("cno_taxnum", this.commonSOLNONEXObject.cno_taxnum);
            json = smartaSOLNONEX.API_REQUEST("POST"
                           , magamAPIURL
                           , jo
                           , commonSOLNONEXObject.quamevelSign
                           , commonSOLNONEXObject.token);

            return json;
        }
        #endregion

    }
}
