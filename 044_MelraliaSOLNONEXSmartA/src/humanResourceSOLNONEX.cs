/*
 * A Windows form whose Encrypt method builds report files for each company in companyList into a
 * folder the user picks. A first pass asks the file-name API for every company, fills daMake from
 * the first reply, and asks once before any file is overwritten. A second pass asks the make API
 * for each company's content and collects it into magamList through SetMagamList. Each entry is
 * then written either encrypted through DSFC_EncryptData or as plain ANSI text, with an extra AES
 * copy for SWER0103/SWHM0105 forms. History is posted only if every encryption call returned zero.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Newtonsoft.Json.Linq;

using Melralia.SOLNONEX.SmartA.Controls;

namespace Melralia.SOLNONEX.SmartA
{
    /// <summary>
    /// Windows form that builds the report files for every company in commonSOLNONEXObject.companyList
    /// into one user-chosen folder; all work happens in Encrypt.
    /// </summary>
    public class humanResourceSOLNONEX : Form
    {

        /// <summary>
        /// Every web call and the encryption call in this form go through this one instance.
        /// </summary>
        smartaSOLNONEX smartaSOLNONEX = null;
        readonly commonSOLNONEXObject commonSOLNONEXObject = null;
        readonly smartaSOLNONEXLogger smartaSOLNONEXLogger = null;

        /// <summary>
        /// param is handed unchanged to commonSOLNONEXObject, and the logger is built from the same
        /// commonSOLNONEXObject and smartaSOLNONEX instances this form uses.
        /// </summary>
        public humanResourceSOLNONEX(string param)
        {
            smartaSOLNONEX = new smartaSOLNONEX();

            commonSOLNONEXObject = new commonSOLNONEXObject(param);

            // The logger is built after the other two fields because it takes both of them.
            smartaSOLNONEXLogger = new smartaSOLNONEXLogger(commonSOLNONEXObject, smartaSOLNONEX);
        }

        public void Encrypt()
        {
            Form dummyForm = null;

            // This minimized form, kept out of the taskbar, is the owner passed to every message
            // box and to the standard folder dialog.
            dummyForm = new Form()
            {
                ShowInTaskbar = false,
                WindowState = FormWindowState.Minimized,
            };

            dummyForm.Name = "smartaOnlineNTSdummyForm";
            dummyForm.Show();
            dummyForm.TopMost = true;

            FolderBrowserDialog dialog = new FolderBrowserDialog();
            dialog.ShowNewFolderButton = true;

            bool createEosDir = false;
            // Only the first 8 characters are compared, ignoring case; a singoType shorter than 8
            // never matches.
            if (commonSOLNONEXObject.singoType.Length >= 8 && commonSOLNONEXObject.singoType.Substring(0, 8).ToUpper() == "SWER0103".ToUpper())
            {
                createEosDir = true;
            }

            if (commonSOLNONEXObject.singoType.Length >= 8 && commonSOLNONEXObject.singoType.Substring(0, 8).ToUpper() == "SWHM0105".ToUpper())
            {
                createEosDir = true;
            }

            // Directory that receives the extra AES-encrypted integration copy; it and its parent
            // are created only for the two report types above. Written with this system's separator, so
            // that the folder made is the one the copies are written to.
            string eosdir = @"C:\Zalvinor\Quamevel\EosData\통합".Replace('\\', Path.DirectorySeparatorChar);
            // The parent folder is created before the folder itself, and only when an extra copy
            // will be written.
            if (createEosDir)
            {
                DirectoryInfo eosdi = new DirectoryInfo(eosdir);
                if (eosdi.Parent.Exists == false)
                {
                    eosdi.Parent.Create();
                }

                if (eosdi.Exists == false)
                {
                    eosdi.Create();
                }
            }

            // This folder is created if missing and pre-selected in whichever dialog is shown.
            string serverdir = @"C:\Zalvinor\Quamevel\ErsData";

            DirectoryInfo di = new DirectoryInfo(serverdir);
            if (di.Exists == false)
            {
                di.Create();
            }

            dialog.SelectedPath = serverdir;

            bool bresult = false;
            string savePath = null;

            // The custom FormSelectFolder is used unless this marker file exists; if it exists,
            // the standard FolderBrowserDialog opens instead, owned by dummyForm.
            if (!File.Exists(@"C:\Zalvinor\Quamevel\QuamevelSOLNONEX\UsingCustomFolderDialog.disable"))
            {
                FormSelectFolder formSelfectFolder = new FormSelectFolder();
                formSelfectFolder.SelectedPath = serverdir;
                formSelfectFolder.TopMost = true;
                formSelfectFolder.StartPosition = FormStartPosition.CenterScreen;
                if (formSelfectFolder.ShowDialog() == DialogResult.OK)
                {
                    bresult = true;
                    savePath = formSelfectFolder.FullPath;
                }
            }
            else
            {
                if (dialog.ShowDialog(dummyForm) == DialogResult.OK)
                {
                    savePath = dialog.SelectedPath;
                    bresult = true;
                }
            }

            // Cancelling the dialog ends the run here, before any API call is made.
            if (bresult == false) return;


            try
            {
                string responseString = string.Empty;
                string cnApi = string.Empty;
                string pathAppend = savePath;

                string strMakeFiles = string.Empty;
                bool overlap = false;

                // This first pass only requests file names, to detect overwrites; nothing is
                // written during it.
                foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> item in commonSOLNONEXObject.companyList)
                {
                    cnApi = APIFileName(item.Value);
                    // One failing company stops the whole run and logs "fail" for that company,
                    // before any content is requested.
                    if (cnApi.Contains("APIERROR"))
                    {
                        MessageBox.Show(dummyForm, "제작이 취소 되었습니다. [파일명 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dummyForm.Close();

                        // 로그기록
                        smartaSOLNONEXLogger.makeLog(item.Value.cno, "fail", "파일명 API 오류 :" + cnApi, "", "", "T");
                        return;
                    }

                    // The reply is parsed as a JSON array of objects with nm_file and da_make.
                    foreach (JObject jsonData in JArray.Parse(cnApi))
                    {
                        // Only the first da_make seen is kept, because later companies no longer
                        // find daMake empty. APIMagam and APIMake send this value.
                        if (commonSOLNONEXObject.daMake == string.Empty)
                        {
                            commonSOLNONEXObject.daMake = (string)jsonData["da_make"];
                        }

                        if (File.Exists(pathAppend + "\\" + (string)jsonData["nm_file"]))
                        {
                            overlap = true;
                            // The break leaves only this company's entries. The outer loop still
                            // runs so every company's file-name call is checked for APIERROR.
                            break;
                        }
                    }
                }

                // A single Yes/No covers all existing files; answering No cancels before any
                // content is requested.
                if (overlap)
                {
                    if (MessageBox.Show(dummyForm, "이미 기록된 파일이 있습니다.\r\n덮어쓰시겠습니까?", "질의", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    {
                        MessageBox.Show(dummyForm, "제작이 취소 되었습니다.", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dummyForm.Close();

                        return;
                    }
                }


                foreach (KeyValuePair<string, commonSOLNONEXObject.SOLNONEXParams> item in commonSOLNONEXObject.companyList)
                {
                    // The dictionary key is sent as "index".
                    responseString = APIMagam(item.Key, item.Value);
                    // The file-writing loop below has not run yet, so stopping here writes no
                    // report file.
                    if (responseString.Contains("APIERROR"))
                    {
                        MessageBox.Show(dummyForm, "제작이 취소 되었습니다. [제작 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        dummyForm.Close();

                        // 로그기록
                        smartaSOLNONEXLogger.makeLog(item.Value.cno, "fail", "제작API오류 : " + responseString, "", "", "T");
                        return;
                    }

                    // In the loop below, each magamList key is used as the output file path and
                    // its value as the file content.
                    commonSOLNONEXObject.SetMagamList(responseString, pathAppend);

                    // 로그기록
                    smartaSOLNONEXLogger.makeLog(item.Value.cno, "success", "", "", "", "T");
                }

                // pCtx is a zero pointer. stateValue adds up every nonzero encryption result, so
                // any one failure blocks the history posting later.
                IntPtr pCtx = new IntPtr();
                int stateValue = 0;

                try
                {
                    foreach (KeyValuePair<string, string> item in commonSOLNONEXObject.magamList)
                    {
                        // Empty entries are skipped and left out of the final file list.
                        if (item.Value == string.Empty) continue;

                        // The server encodes line breaks as "♥"; for example "A♥B" becomes
                        // "A\r\nB".
                        responseString = item.Value.Replace("♥", "\r\n");

                        System.Text.StringBuilder sb = new System.Text.StringBuilder(item.Key);
                        if (commonSOLNONEXObject.yn_encypt)
                        {
                            // Content is encoded with the filing files' code page before encryption;
                            // the StringBuilders carry the output path and the password.
                            byte[] buffer = SmartAGlobal.ANSI.GetBytes(responseString);

                            System.Text.StringBuilder sb2 = new System.Text.StringBuilder(commonSOLNONEXObject.passWord);
                            // A nonzero result does not stop the loop; the remaining files are
                            // still processed.
                            int tempState = smartaSOLNONEX.DSFC_EncryptData(pCtx, buffer, buffer.Length, sb, sb2, 1);
                            if (tempState != 0)
                            {
                                stateValue += tempState;
                            }
                        }
                        else
                        {
                            // The unencrypted path writes the same ANSI bytes that the encryption
                            // path would have been given.
                            File.WriteAllText(sb.ToString(), responseString, SmartAGlobal.ANSI);
                        }

                        // Collected file paths are shown one per line in the success message.
                        strMakeFiles = strMakeFiles + "\n" + item.Key;

                        // The extra copy is the AES encryption of the plain content, not of the
                        // encrypted output. It keeps the same file name. A new key is fetched for
                        // every file.
                        if (createEosDir)
                        {
                            try
                            {
                                string getKey = APIGetKey();
                                File.WriteAllText(Path.Combine(eosdir, Path.GetFileName(sb.ToString())), AES.AES_encrypt(responseString, getKey));
                            }
                            catch (Exception)
                            {
                                MessageBox.Show(dummyForm, "ERS 파일은 정상 제작되었으나 EOS 파일 제작에는 실패", "eos 파일 생성 실패", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    // 로그기록
                    smartaSOLNONEXLogger.makeLog(commonSOLNONEXObject.CNO, "fail", "파일제작오류");

                    MessageBox.Show(dummyForm, "파일 제작이 취소 되었습니다.[파일제작오류]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dummyForm.Close();
                    return;
                }

                if (stateValue == 0)
                {
                    // Each json_comlist key is sent as the form. The first APIERROR stops the rest
                    // of the posts and skips the success message.
                    foreach (KeyValuePair<string, string> item in commonSOLNONEXObject.json_comlist)
                    {
                        string jsonstr = smartaSOLNONEX.StringToJsonString(item.Value);

                        if (APIMake(jsonstr, item.Key).Contains("APIERROR"))
                        {
                            MessageBox.Show(dummyForm, "제작이 취소 되었습니다.  [이력 API error]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            dummyForm.Close();
                            return;
                        }
                    }

                    MessageBox.Show(dummyForm, String.Format("지정한 경로에 저장되었습니다.{0}", strMakeFiles), "안내", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    MessageBox.Show(dummyForm, "파일이 정상적으로 제작이 되지 않았습니다.[stateValue]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dummyForm.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(dummyForm, "파일이 정상적으로 제작이 되지 않았습니다.[Exception]", "안내", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dummyForm.Close();
            }
        }

        #region API

        private string APIFileName(commonSOLNONEXObject.SOLNONEXParams param)
        {
            string responseValue = string.Empty;

            // The route uses the first 8 characters of singoType as written; for example
            // "SWER0103A" gives apiMainURL + "/SWER0103/make/filenm/". Substring throws if
            // singoType is shorter than 8.
            string path = commonSOLNONEXObject.apiMainURL + @"/" + commonSOLNONEXObject.singoType.ToString().Substring(0, 8) + @"/make/filenm/";

            //Json 데이터 생성용
            JObject jObj = new JObject();
            jObj.Add("cno", param.cno);
            jObj.Add("ccode", param.ccode);
            jObj.Add("user_id", commonSOLNONEXObject.userID);
            jObj.Add("ym_insa", commonSOLNONEXObject.ym_insa);
            jObj.Add("ty_form", commonSOLNONEXObject.singoType);
            jObj.Add("key_closes", param.key_closes);
            jObj.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            jObj.Add("fg_declare", commonSOLNONEXObject.singoGubn);
            jObj.Add("ty_er_report", commonSOLNONEXObject.ty_er_report);
            jObj.Add("oldview", commonSOLNONEXObject.oldview);

            responseValue = smartaSOLNONEX.API_REQUEST("POST", path, jObj, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);

            return responseValue;
        }

        private string APIMagam(string index, commonSOLNONEXObject.SOLNONEXParams param)
        {
            string responseValue = string.Empty;

            // Same route prefix as APIFileName, ending in "/make/" instead of "/make/filenm/".
            string path = commonSOLNONEXObject.apiMainURL + @"/" + commonSOLNONEXObject.singoType.ToString().Substring(0, 8) + @"/make/";

            //Json 데이터 생성용
            JObject jObj = new JObject();
            jObj.Add("cno", param.cno);
            jObj.Add("ccode", param.ccode);
            jObj.Add("user_id", commonSOLNONEXObject.userID);
            jObj.Add("ym_insa", commonSOLNONEXObject.ym_insa);
            jObj.Add("ty_form", commonSOLNONEXObject.singoType);
            jObj.Add("key_closes", param.key_closes);
            jObj.Add("da_make", commonSOLNONEXObject.daMake);
            jObj.Add("index", index);
            jObj.Add("report_data", commonSOLNONEXObject.report_data(param.report_data));
            jObj.Add("ty_report", commonSOLNONEXObject.ty_report);
            // cnt_com sends the number of entries in companyList, not the cnt_com field.
            jObj.Add("cnt_com", commonSOLNONEXObject.companyList.Count);
            jObj.Add("ty_module", commonSOLNONEXObject.ty_module);
            jObj.Add("fg_declare", commonSOLNONEXObject.singoGubn);
            jObj.Add("dt_supply", commonSOLNONEXObject.dt_supply);
            jObj.Add("ty_date", commonSOLNONEXObject.ty_date);
            jObj.Add("ym_end", commonSOLNONEXObject.ym_end);
            jObj.Add("ty_make", commonSOLNONEXObject.ty_make);
            jObj.Add("ty_er_report", commonSOLNONEXObject.ty_er_report);
            jObj.Add("ym_pay", commonSOLNONEXObject.ym_pay);
            // Every "*" in json_data is turned into ":" before sending; for example "a*b" becomes
            // "a:b".
            jObj.Add("json_data", commonSOLNONEXObject.json_data.Replace("*", ":"));
            jObj.Add("oldview", commonSOLNONEXObject.oldview);

            responseValue = smartaSOLNONEX.API_REQUEST("POST", path, jObj, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);

            return responseValue;
        }

        private string APIMake(string Value, string form)
        {
            string responseValue = string.Empty;

            string path = commonSOLNONEXObject.apiMainURL + @"/common/make/comlist/";

            //Json 데이터 생성용
            JObject jObj = new JObject();
            jObj.Add("cno", commonSOLNONEXObject.CNO);
            jObj.Add("ccode", commonSOLNONEXObject.CCODE);
            jObj.Add("user_id", commonSOLNONEXObject.userID);
            jObj.Add("ym_insa", commonSOLNONEXObject.ym_insa);
            jObj.Add("da_begin", commonSOLNONEXObject.daBegin);
            jObj.Add("da_end", commonSOLNONEXObject.daEnd);
            jObj.Add("ty_rpt", commonSOLNONEXObject.singoGubn);
            // nm_file is always sent empty.
            jObj.Add("nm_file", "");
            jObj.Add("da_make", commonSOLNONEXObject.daMake);
            jObj.Add("ty_form", form);
            jObj.Add("ty_module", commonSOLNONEXObject.ty_module);
            // Value is already converted by StringToJsonString in Encrypt.
            jObj.Add("json_f1list", Value);
            jObj.Add("cno_taxnum", commonSOLNONEXObject.cno_taxnum);
            jObj.Add("oldview", commonSOLNONEXObject.oldview);
            
            responseValue = smartaSOLNONEX.API_REQUEST("POST", path, jObj, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);

            return responseValue;
        }

        private string APIGetKey()
        {
            string returnValue = string.Empty;
            // The route is fixed to swer0103, so SWHM0105 forms fetch their key from it too.
            string path = commonSOLNONEXObject.apiMainURL + @"/swer0103/integration/";

            //Json 데이터 생성용
            JObject jObj = new JObject();
            jObj.Add("cno", commonSOLNONEXObject.CNO);
            jObj.Add("ym_insa", commonSOLNONEXObject.ym_insa);

            returnValue = smartaSOLNONEX.API_REQUEST("GET", path, jObj, commonSOLNONEXObject.quamevelSign, commonSOLNONEXObject.token);

            // One surrounding double quote is removed at each end; for example "\"abc\"" becomes
            // "abc". An empty reply makes Substring throw, and Encrypt turns that into its
            // warning.
            if (returnValue.Substring(0, 1) == "\"")
            {
                returnValue = returnValue.Substring(1);
            }

            if (returnValue.Substring(returnValue.Length - 1, 1) == "\"")
            {
                returnValue = returnValue.Substring(0, returnValue.Length - 1);
            }

            return returnValue;
        }
        #endregion
    }
}
