/*
 * Builds the filing files for every company in the shared company list, then either starts the
 * automatic filing form or reports success. Encrypt opens a hidden owner window and lets the user
 * choose an output folder. It then asks the server for each company's file names and checks the
 * filing type and existing files, asks the server for each company's content, and writes each
 * file, through native encryption for SAVQ0101 and as plain text otherwise. Finally it records the
 * make history. A server failure appears as a response string containing APIERROR; each failure
 * path logs against the company list, sends a notification for SAVQ0101, closes the owner window
 * and returns. APIFileName, APIMagam and APIMake each post JSON built from the shared object to a
 * different endpoint.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Melralia.SOLNONEX.SmartA.Controls;
using System.Data;
using Melralia.BravoVex.Scraping;

namespace Melralia.SOLNONEX.SmartA
{
    public class accountSOLNONEX : Form
    {
        /// <summary>
        /// These three objects are created together in the constructor and later passed as-is to
        /// AutoHomtaxForm, so both forms share the same state.
        /// </summary>
        smartaSOLNONEX smartaSOLNONEX;
        commonSOLNONEXObject commonSOLNONEXObject;
        smartaSOLNONEXLogger smartaSOLNONEXLogger;

        /// <summary>
        /// view form
        /// </summary>
        public accountSOLNONEX(string param)
        {
            // The logger is created last because it takes the two objects built before it.
            smartaSOLNONEX = new smartaSOLNONEX();
            commonSOLNONEXObject = new commonSOLNONEXObject(param);
            smartaSOLNONEXLogger = new smartaSOLNONEXLogger(commonSOLNONEXObject, smartaSOLNONEX);
        }

        /// <summary>
        /// Runs the whole make flow on the calling thread: two passes of server calls over the
        /// company list, then file writing, then the history calls.
        /// </summary>
        public void Encrypt()
        {
            Form dummyForm = null;
            // Minimized, kept out of the taskbar and made topmost, so it serves as the owner of
            // the message boxes and the folder dialog and keeps them in front.
            dummyForm = new Form() { ShowInTaskbar = false, WindowState = FormWindowState.Minimized };
            dummyForm.Name = "smartaOnlineNTSdummyForm";
            dummyForm.Show();
            dummyForm.TopMost = true;

            string noCompanyNames = string.Empty;

            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.ShowNewFolderButton = true;

            // Created if missing so that either folder dialog can start there.
            string whgPath = @"C:\Zalvinor\Quamevel\ersData";
            var di = new DirectoryInfo(whgPath);
            if (!di.Exists)
            {
                di.Create();
            }
            fbd.SelectedPath = whgPath;

            bool selected = false;
            string selPath = null;

            //사용자 폴터 선택 팝업창
            if (!System.IO.File.Exists(@"C:\Zalvinor\Quamevel\QuamevelSOLNONEX\UsingCustomFolderDialog.disable")) //기존 폴더선택팝업(Windows API) 과 사용자화 폴더선택 팝업 두종류 중 사용자화 폴더선택 팝업이 활성화 인 경우
            {
                // Reached when the marker file is absent; the standard FolderBrowserDialog is
                // shown only when that file exists.
                FormSelectFolder fsf = new FormSelectFolder();
                fsf.SelectedPath = whgPath;
                fsf.TopMost = true;
                fsf.StartPosition = FormStartPosition.CenterScreen;
                if (fsf.ShowDialog() == DialogResult.OK)
                {
                    selected = true;
                    selPath = fsf.FullPath;
                }
            }else if (fbd.ShowDialog(dummyForm) == DialogResult.OK)
            {
                // The standard dialog is reached only when the marker file exists.
                selPath = fbd.SelectedPath;
                selected = true;
            }

            // Cancelling either dialog leaves selected false, so nothing further happens.
            if (selected)
            {
                try
                {
                    string strResult = string.Empty;
                    string universalComJSONStr = string.Empty;
                    string strSelPath = selPath;
                    string str_form = string.Empty;
                    bool blFormExist = false;

                    // First pass: one file-name request per company; an APIERROR response from any
                    // company stops the whole run before any file is written.
                    foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> dicSubPara in commonSOLNONEXObject.companyList)
                    {
                        universalComJSONStr = APIFileName(dicSubPara.Value);

                        
                       
                        if (universalComJSONStr.Contains("APIERROR"))
                        {
                            DialogResult dialogResult = MessageBox.Show(dummyForm, "제작이 취소 되었습니다. [파일명 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            dummyForm.Close();

                            // The failure is logged for the whole company list; the extra log
                            // under CNO is written only when cno_taxnum is non-empty and ty_report
                            // is "1".
                            smartaSOLNONEXLogger.makeLogComlist("fail", "파일명 API 오류 :" + universalComJSONStr, "", commonSOLNONEXObject.companyList);
                            if (commonSOLNONEXObject.cno_taxnum != "" && commonSOLNONEXObject.ty_report == "1")
                            {
                                smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "파일명 API 오류 :" + universalComJSONStr, "", commonSOLNONEXObject.ComverterComlist(), "F", new commonSOLNONEXObject.SOLNONEXParams());
                            }

                            if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                            {
                                smartaSOLNONEXLogger.Noti(2, "파일명 API 오류 :" + universalComJSONStr, "T");
                            }

                            return;
                        }

                        // The response is parsed as a JSON array of file entries for this company.
                        JArray universalComArray = JArray.Parse(universalComJSONStr);
                        foreach (JObject content in universalComArray.Children<JObject>())
                        {
                            // The first entry with yn_str_close "N" ends the scan of this
                            // company's entries, so later entries are not checked for daMake or
                            // for existing files.
                            if((string)content["yn_str_close"]== "N")
                            {
                                noCompanyNames += (string)content["nm_krcom"];
                                break;
                            }
                            //제작단위가 개인면 seq순 첫번째 사업장의 da_make로
                            if(commonSOLNONEXObject.daMake==string.Empty)
                                commonSOLNONEXObject.daMake = (string)content["da_make"];

                            // Only for SAVQ0101 with automatic submission enabled; a file name
                            // containing .102, .104 or .106 stops the run with the message that
                            // only general taxpayers are supported.
                            if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101" && commonSOLNONEXObject.autoSubmit != "0")
                            {
                                if ((((string)content["nm_file"]).IndexOf(".102") != -1) || (((string)content["nm_file"]).IndexOf(".104") != -1) || (((string)content["nm_file"]).IndexOf(".106") != -1))
                                {
                                    DialogResult dialogResult = MessageBox.Show(dummyForm, "현재 홈택스 자동전자신고는 일반과세자만 지원하고 있습니다.\n간이과세자는 홈택스로 직접 신고바랍니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                                    dummyForm.Close();

                                    return;
                                }
                            }

                            // The first entry whose file already exists in the chosen folder sets
                            // the flag and ends this company's scan; the loop then moves on to the
                            // next company.
                            if (File.Exists(strSelPath + "\\" + (string)content["nm_file"]))
                            {
                                blFormExist = true;
                                break;
                            }
                        }
                    }

                    // A single overwrite question covers all companies; answering No cancels
                    // before any make request is sent.
                    if (blFormExist)
                    {
                        if (MessageBox.Show(dummyForm, "이미 기록된 파일이 있습니다.\r\n덮어쓰시겠습니까?", "질의", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        {
                            DialogResult dialogResult = MessageBox.Show(dummyForm, "제작이 취소 되었습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                            dummyForm.Close();

                            return;
                        }
                    }

                    // Second pass: one make request per company, with the dictionary key sent as
                    // index and daMake taken from the first pass, so this pass must follow it.
                    foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> dicSubPara in commonSOLNONEXObject.companyList)
                    {
                        strResult = APIMagam(dicSubPara.Key, dicSubPara.Value);

                        
                        
                        if (strResult.Contains("APIERROR"))
                        {
                            DialogResult dialogResult = MessageBox.Show(dummyForm, "제작이 취소 되었습니다. [제작 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dummyForm.Close();
                            smartaSOLNONEXLogger.makeLogComlist("fail", "제작 API 오류 :" + strResult, "", commonSOLNONEXObject.companyList);
                            if (commonSOLNONEXObject.cno_taxnum != "" && commonSOLNONEXObject.ty_report == "1")
                            {
                                smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "제작 API 오류 :" + strResult, "", commonSOLNONEXObject.ComverterComlist(), "F", new commonSOLNONEXObject.SOLNONEXParams());
                            }
                            if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                            {
                                smartaSOLNONEXLogger.Noti(2, "제작 API 오류 :" + strResult, "T");
                            }
                            return;
                        }
                        // The response is handed to SetMagamList along with the folder; the loops
                        // below read magamList, fail_company and json_comlist from the same shared
                        // object.
                        commonSOLNONEXObject.SetMagamList(strResult, strSelPath, dicSubPara);
                    }

                    // Only for SAVQ0101 and a non-empty fail_company: Cancel in the dialog stops
                    // the run, and any other result continues.
                    if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101" && commonSOLNONEXObject.fail_company != string.Empty)
                    {
                        dialogSOLNONEX dSOLNONEX = new dialogSOLNONEX(commonSOLNONEXObject.fail_company);
                        if (dSOLNONEX.ShowDialog() == DialogResult.Cancel)
                        {
                            dSOLNONEX.Close();
                            dummyForm.Close();
                            return;
                        }
                        dSOLNONEX.Close();
                    }

                    // A zero handle is passed to the native encryption, and nRtn adds up its
                    // non-zero return codes; a total of 0 after the loop counts as success.
                    IntPtr passWordHandle = new IntPtr();
                    int nRtn = 0;

                    try
                    {
                        // Each key is used directly as the output file path; entries with an empty
                        // value are neither written nor listed.
                        foreach (KeyValuePair<string, string> dicSubPara in commonSOLNONEXObject.magamList)
                        {
                            if (dicSubPara.Value != string.Empty)
                            {
                                // The server text marks line breaks with "♥"; for example, "A♥B"
                                // becomes "A", CRLF, "B".
                                strResult = dicSubPara.Value.Replace("♥", "\r\n");

                                StringBuilder fileName = new StringBuilder(dicSubPara.Key);
                                if(commonSOLNONEXObject.singoType.ToUpper()== "SAVQ0101")
                                {
                                    // Every type is written in the filing files' code page
                                    // (SmartAGlobal.ANSI, 949 without BOM); SAVQ0101 through the
                                    // native encryption.
                                    byte[] indata = SmartAGlobal.ANSI.GetBytes(strResult);
                                    // The key is the same passWord that AutoHomtaxForm later puts
                                    // in slot 17.
                                    StringBuilder encryptionKey = new StringBuilder(commonSOLNONEXObject.passWord);
                                    int temp = smartaSOLNONEX.DSFC_EncryptData(passWordHandle, indata, indata.Length, fileName, encryptionKey, 1);
                                    if (temp != 0)
                                        nRtn += temp;
                                }else if(commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0103" || commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0104" || commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0105" || commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0106" || commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0107" || commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0108")
                                {
                                    // The listed types and the default branch write in the same
                                    // way; WriteAllText overwrites an existing file.
                                    System.IO.File.WriteAllText(fileName.ToString(), strResult, SmartAGlobal.ANSI);
                                }
                                else
                                {
                                    System.IO.File.WriteAllText(fileName.ToString(), strResult, SmartAGlobal.ANSI);
                                }                                

                                // Collects each path prefixed with "\n"; for keys A and B this
                                // gives "\nA\nB", shown in the success message and passed on as
                                // "AB" once the newlines are removed.
                                str_form = str_form + "\n" + dicSubPara.Key;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception while writing abandons the remaining files; files already
                        // written stay in the folder.
                        MessageBox.Show(dummyForm, "파일 제작이 취소 되었습니다.[파일제작오류]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dummyForm.Close();
                        smartaSOLNONEXLogger.makeLogComlist("fail", "파일제작오류", "", commonSOLNONEXObject.companyList);
                        if(commonSOLNONEXObject.cno_taxnum != "" && commonSOLNONEXObject.ty_report == "1")
                        {
                            smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "파일제작오류", "", commonSOLNONEXObject.ComverterComlist(), "F", new commonSOLNONEXObject.SOLNONEXParams());
                        }                        

                        if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                        {
                            smartaSOLNONEXLogger.Noti(2, "파일제작오류", "T");
                        }
                        return;
                    }


                    if (nRtn == 0)
                    {
                        // One history request per json_comlist entry; key_auto is overwritten each
                        // time, so the value from the last response is kept.
                        foreach (KeyValuePair<string, string> dicSubPara in commonSOLNONEXObject.json_comlist)
                        {
                            string json_txt = smartaSOLNONEX.StringToJsonString(dicSubPara.Value);

                            strResult = APIMake(json_txt, dicSubPara.Key);
                            if (strResult.Contains("APIERROR"))
                            {
                                DialogResult dialogResult = MessageBox.Show(dummyForm, "제작이 취소 되었습니다.  [이력 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                                smartaSOLNONEXLogger.makeLogComlist("fail", "파일제작오류[이력 API error] ", "" , commonSOLNONEXObject.companyList);
                                if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                                {
                                    smartaSOLNONEXLogger.Noti(2, "파일제작오류[이력 API error]", "T");
                                }
                                dummyForm.Close();
                                return;
                            }
                            JObject jObject_APIMake = smartaSOLNONEX.StringToJObject(strResult);
                            commonSOLNONEXObject.key_auto = jObject_APIMake["key_auto"].ToString();
                        }
                        if (commonSOLNONEXObject.key_auto == null || commonSOLNONEXObject.key_auto == "")
                        {
                            // Caught by the outer handler, which logs "Exception" and closes the
                            // owner window.
                            throw new ArgumentException("key_auto is not exist!!");
                        }

                        //홈텍스 자동전송이 설정 되어 있는 경우
                        if (commonSOLNONEXObject.autoSubmit != "0")
                        {
                            // Application.Run starts a message loop on this thread and blocks
                            // until AutoHomtaxForm closes; in this branch Encrypt writes no
                            // success log itself.
                            System.Windows.Forms.Application.Run(new AutoHomtaxForm(commonSOLNONEXObject, smartaSOLNONEX, smartaSOLNONEXLogger, dummyForm, str_form.Replace("\n", "")));
                        }
                        else
                        {
                            // Reached when autoSubmit is "0": the files are only saved, and
                            // success is logged and shown.
                            smartaSOLNONEXLogger.makeLogComlist("success", "", "", commonSOLNONEXObject.companyList);
                            if (commonSOLNONEXObject.cno_taxnum != "" && commonSOLNONEXObject.ty_report == "1")
                            {
                                smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "success", "", "", commonSOLNONEXObject.ComverterComlist(), "F", new commonSOLNONEXObject.SOLNONEXParams());
                            }
                            if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                            {
                                smartaSOLNONEXLogger.Noti(1, "파일제작성공", "T");
                            }

                            DialogResult dialogResult = MessageBox.Show(dummyForm, string.Format("지정한 경로에 저장되었습니다.{0}", str_form), "안내", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            dummyForm.Close();
                            return;
                        }
                    }
                    else
                    {
                        // A non-zero encryption total is logged as "stateValue" and no history
                        // request is sent.
                        smartaSOLNONEXLogger.makeLogComlist("fail", "stateValue", "", commonSOLNONEXObject.companyList);
                        if (commonSOLNONEXObject.cno_taxnum != "" && commonSOLNONEXObject.ty_report == "1")
                        {
                            smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "stateValue", "", commonSOLNONEXObject.ComverterComlist(), "F", new commonSOLNONEXObject.SOLNONEXParams());
                        }
                        if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                        {
                            smartaSOLNONEXLogger.Noti(2, "stateValue", "T");
                        }
                        DialogResult dialogResult = MessageBox.Show(dummyForm, "파일이 정상적으로 제작이 되지 않았습니다.[stateValue]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dummyForm.Close();
                    }
                }
                catch (Exception ex)
                {
                    // Catches anything thrown in the flow, including the missing key_auto case
                    // above.
                    smartaSOLNONEXLogger.makeLogComlist("fail", "Exception", "", commonSOLNONEXObject.companyList);
                    if (commonSOLNONEXObject.cno_taxnum != "" && commonSOLNONEXObject.ty_report == "1")
                    {
                        smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "Exception", "", commonSOLNONEXObject.ComverterComlist(), "F", new commonSOLNONEXObject.SOLNONEXParams());
                    }
                    if (commonSOLNONEXObject.singoType.ToUpper() == "SAVQ0101")
                    {
                        smartaSOLNONEXLogger.Noti(2, "Exception", "T");
                    }
                    DialogResult dialogResult = MessageBox.Show(dummyForm, "파일이 정상적으로 제작이 되지 않았습니다.[Exception]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dummyForm.Close();
                }
            }
        }
        #region API
        /// <summary>
        /// Posts to apiMainURL + "/" + singoType + "/make/filenm/"; for SAVQ0101 the path ends in
        /// "/SAVQ0101/make/filenm/". The raw response is returned and the caller checks it for
        /// APIERROR.
        /// </summary>
        string APIFileName(commonSOLNONEXObject.SOLNONEXParams param)
        {
            string result = string.Empty;
            string url = string.Empty;
            JObject JsonData = new JObject();

            url = commonSOLNONEXObject.apiMainURL + "/" + commonSOLNONEXObject.singoType + "/make/filenm/";
            JsonData.Add("cno", param.cno);
            JsonData.Add("ccode", param.ccode);
            JsonData.Add("user_id", commonSOLNONEXObject.userID);
            JsonData.Add("da_end", commonSOLNONEXObject.daEnd);
            JsonData.Add("ty_rpt", commonSOLNONEXObject.singoGubn);
            JsonData.Add("no_count", param.no_count);
            JsonData.Add("ty_div", commonSOLNONEXObject.ty_div);

            JsonData.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
            JsonData.Add("ty_report", commonSOLNONEXObject.ty_report);
            JsonData.Add("oldview", commonSOLNONEXObject.oldview);
            JsonData.Add("gisu", commonSOLNONEXObject.gisu);

            return smartaSOLNONEX.API_REQUEST("POST", url, JsonData, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }
        /// <summary>
        /// Sends an empty nm_file and the dictionary key as index; report_data passes through
        /// commonSOLNONEXObject.report_data before it is sent.
        /// </summary>
        string APIMagam(string index, commonSOLNONEXObject.SOLNONEXParams param)
        {
            string result = string.Empty;
            string url = string.Empty;
            JObject JsonData = new JObject();

            url = commonSOLNONEXObject.apiMainURL + "/" + commonSOLNONEXObject.singoType + "/make/";
            JsonData.Add("da_begin", commonSOLNONEXObject.daBegin);
            JsonData.Add("da_end", commonSOLNONEXObject.daEnd);
            JsonData.Add("user_id", commonSOLNONEXObject.userID);
            JsonData.Add("ty_form", commonSOLNONEXObject.singoType);
            JsonData.Add("cno", param.cno);
            JsonData.Add("ccode", param.ccode);
            JsonData.Add("da_make", commonSOLNONEXObject.daMake);
            JsonData.Add("ty_module", commonSOLNONEXObject.ty_module);
            JsonData.Add("nm_file", "");
            JsonData.Add("ty_rpt", commonSOLNONEXObject.singoGubn);
            JsonData.Add("no_count", param.no_count);
            JsonData.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            JsonData.Add("ty_div", commonSOLNONEXObject.ty_div);
            JsonData.Add("index", index);

            JsonData.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
            JsonData.Add("ty_report", commonSOLNONEXObject.ty_report);
            JsonData.Add("oldview", commonSOLNONEXObject.oldview);
            JsonData.Add("gisu", commonSOLNONEXObject.gisu);


            return smartaSOLNONEX.API_REQUEST("POST", url, JsonData, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }
        /// <summary>
        /// Uses the top-level CNO and CCODE instead of per-company values, and sends Value as
        /// json_f1list with the form key as ty_form.
        /// </summary>
        string APIMake(string Value, string form)
        {
            string result = string.Empty;
            string url = string.Empty;
            JObject JsonData = new JObject();

            url = commonSOLNONEXObject.apiMainURL + "/common/make/comlist/";
            JsonData.Add("cno", commonSOLNONEXObject.CNO);
            JsonData.Add("ccode", commonSOLNONEXObject.CCODE);
            JsonData.Add("da_begin", commonSOLNONEXObject.daBegin);
            JsonData.Add("da_end", commonSOLNONEXObject.daEnd);
            JsonData.Add("user_id", commonSOLNONEXObject.userID);
            JsonData.Add("da_make", commonSOLNONEXObject.daMake);
            JsonData.Add("ty_form", form);
            JsonData.Add("ty_rpt", commonSOLNONEXObject.singoGubn);
            JsonData.Add("nm_file", "");
            JsonData.Add("ty_module", commonSOLNONEXObject.ty_module);
            JsonData.Add("json_f1list", Value);

            JsonData.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
            JsonData.Add("ty_report", commonSOLNONEXObject.ty_report);
            JsonData.Add("oldview", commonSOLNONEXObject.oldview);
            JsonData.Add("gisu", commonSOLNONEXObject.gisu);
            return smartaSOLNONEX.API_REQUEST("POST", url, JsonData, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);
        }
        #endregion
    }
}
