/*
 * Turns report-definition output into multi-page TIFF images and submits them, AES-encrypted with
 * their QR JSON data and any attachments, to a real or test web service. SendQrData walks
 * procInfo1["SUB_LIST"] and, for each entry, calls a check API, renders every part through
 * MakeTifProc and GetReportFile, verifies the page count, sends, and records the outcome through
 * UpdateQr_Send. The static ApiCaller.CNO is shared state: most steps overwrite it from a
 * request's "cno" or copy it into a request that lacks one, so SendQrData saves it first and
 * restores it before the final notification call. Failures become messages or sentinel strings
 * rather than exceptions, and each failure is reported to that entry's API2 endpoint with
 * ty_result "0".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using System.Data;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using Melralia.ReportViewer.Viewer;
using Melralia.Quamevel.Print.Extension.common;

namespace Melralia.Quamevel.Print.Extension.function
{
    /// <summary>
    /// Holds no instance state, so one instance can serve several SendQrData calls; only
    /// ApiCaller.CNO and the static key are shared between them.
    /// </summary>
    class QrSender
    {
        #region AES128 - Key List

        /// <summary>
        /// Key passed to every ClsAES call here: it encrypts the QR JSON, the TIFF bytes and the
        /// attachment JSON before they are sent.
        /// </summary>
        private static string m_AES128Key = "REPLACE_WITH_KEY";

        #endregion

        /// <summary>
        /// 신고서 인쇄 데이터 전송
        /// </summary>
        /// <param name="procInfo1"></param>
        public void SendQrData(JObject procInfo1)
        {
            // Saved so the final notification goes out with the caller's cno, whatever the
            // per-entry requests set ApiCaller.CNO to in the meantime.
            string BackUpCNO = ApiCaller.CNO;
            string notiAPI_SendQrData1;

            #region 결과파일 json 데이터를 돌면서 처리하자!!

            // Each SUB_LIST item is an array of report parts that become one submission; its first
            // element also supplies the check API, result API, path, file name and menu fields for
            // the whole submission.
            foreach (JArray subInfo in (JArray)procInfo1["SUB_LIST"])
            {
                JObject jInfo = (JObject)subInfo[0];

                JObject api1 = (JObject)jInfo["API1"];
                JObject api2 = (JObject)jInfo["API2"];

                // PATH is prepended to file names by plain string concatenation in GetReportFile,
                // so it must already end with a directory separator.
                string fileNamePath = jInfo["PATH"].ToString();
                string fileName = jInfo["FILENAME"].ToString();

                string cdMenu = "";
                string nmMenu = "";
                string ssProcInsure = "";

                if (jInfo["cd_menu"] != null)
                {
                    cdMenu = jInfo["cd_menu"].ToString();
                }

                if (jInfo["nm_menu"] != null)
                {
                    nmMenu = jInfo["nm_menu"].ToString();
                }

                if (jInfo["INSURE"] != null)
                {
                    ssProcInsure = jInfo["INSURE"].ToString();
                }

                string jsonCloudData = string.Empty;
                string linkKey = string.Empty;

                // Timestamp taken once per entry and used twice: as send_date on every print
                // request, and as result_txt when the send succeeds.
                string strNow = DateTime.Now.ToString("yyyyMMddHHmmssfff");

                bool isReal = false;

                // Comparison is case-insensitive. Any API1 url that does not contain this host
                // fragment selects the QrSend_Real service further down; one that does selects
                // QrSend_Test.
                if(!api1["url"].ToString().ToLower().Contains("dev.api.service.example"))
                {
                    isReal = true; 
                }
                

                #region 신고서 검증 요청 API

                string check_url = api1["check_url"].ToString();

                JObject api1_param = (JObject)api1["params"];

                // Syncs cno both ways: a cno in the request replaces the shared ApiCaller.CNO,
                // otherwise the shared value is written into the request.
                if (api1_param["cno"] != null)
                {
                    ApiCaller.CNO = api1_param["cno"].ToString();
                }
                else
                {
                    api1_param["cno"] = ApiCaller.CNO;
                }

                // A non-empty response from the check API means the submission is refused; the
                // response text itself becomes the stored failure reason.
                string checkPageAPI = ApiCaller.PostApi(this, check_url, api1_param);

                #endregion

                // If recording the refusal throws, the catch records a generic check-API error
                // instead. In both cases the loop moves on to the next SUB_LIST entry.
                try
                {
                    if (checkPageAPI != "")
                    {
                        UpdateQr_Send(api2, "0", checkPageAPI, (JObject)api1["params"], "");
                        continue;
                    }
                }
                catch (Exception)
                {
                    UpdateQr_Send(api2, "0", "신고 check API오류!", (JObject)api1["params"], linkKey);
                    continue;
                }

                string drf = jInfo["DRF"].ToString();
                string jdata = string.Empty;

                string filenameItem = fileName;
                int ReportCnt = 0;

                bool isSucess = true;

                // Start as the first part's APIs and track the current part, so failures inside
                // the loop are reported against the part that failed.
                JObject LastIndex_api1 = api1;
                JObject LastIndex_api2 = api2;

                int TotalPageCnt = 0;

                // Renders each part. With three parts and FILENAME "a.tif", the files are 1_a.tif,
                // 2_a.tif and 3_a.tif. On the last call ReportCnt is 3, so GetReportFile merges
                // them into PATH + "a.tif" and jdata ends up as the merged path. A single part
                // keeps the plain name and ReportCnt stays 0, so no merge takes place.
                for (int i = 0; i < subInfo.Count; i++)
                {
                    JObject list = (JObject)subInfo[i];
                    drf = list["DRF"].ToString();

                    LastIndex_api1 = (JObject)list["API1"];
                    LastIndex_api2 = (JObject)list["API2"];

                    if (subInfo.Count > 1)
                    {
                        int fileIndex = i + 1;
                        filenameItem = fileIndex.ToString() + "_" + fileName;
                    }

                    if (subInfo.Count > 1 && i == (subInfo.Count - 1))
                    {
                        ReportCnt = subInfo.Count;
                    }

                    // MakeTifProc returns a file path on success or one of the sentinels tested
                    // below. On success jsonCloudData holds the plain qr_json_data text and
                    // linkKey holds its LinkKey.
                    jdata = MakeTifProc(drf, fileNamePath, filenameItem, LastIndex_api1, out jsonCloudData, out linkKey, fileName, ReportCnt, strNow);
                    
                    if(jdata == "")
                    {
                        UpdateQr_Send(LastIndex_api2, "0", "이미지 파일 생성 실패!", (JObject)LastIndex_api1["params"], linkKey);
                        isSucess = false;
                        break;
                    }else if(jdata == "인쇄API오류")
                    {
                        UpdateQr_Send(LastIndex_api2, "0", "인쇄 API 호출 오류!", (JObject)LastIndex_api1["params"], linkKey);
                        isSucess = false;
                        break;
                    }else if(jdata == "QR생성오류")
                    {
                        UpdateQr_Send(LastIndex_api2, "0", "QR생성오류!", (JObject)LastIndex_api1["params"], linkKey);
                        isSucess = false;
                        break;
                    }else
                    {
                        // Keeps the plain JSON so totalPage can still be read after jsonCloudData
                        // is replaced by its encrypted form. Only the last part's encrypted JSON
                        // is left when the loop ends, and that is what gets sent.
                        string jdata_temp = jsonCloudData;

                        jsonCloudData = GetJsonData(jsonCloudData);

                        if (jsonCloudData == "")
                        {
                            UpdateQr_Send(LastIndex_api2, "0", "Json Data생성 실패!", (JObject)LastIndex_api1["params"], linkKey);
                            isSucess = false;
                            break;
                        }
                        else
                        {
                            // json데이터에서 페이지 수를 가져옴 - 여기선 전체 페이지수를 가져오기 위해 존재하게 된다.
                            string steTotalPage = JObject.Parse(jdata_temp)["totalPage"].ToString();
                            if(!string.IsNullOrEmpty(steTotalPage))
                            {
                                // Sums pages over all parts, for example 2 + 3 = 5 for two parts.
                                // Int32.Parse throws on non-numeric text, and nothing in this
                                // method catches it.
                                TotalPageCnt = TotalPageCnt + Int32.Parse(steTotalPage);
                            }
                        }

                    }
                }
                
                // Only menu codes in this list get the preview dialog, and only when INSURE is
                // missing, empty or "0"; every other submission skips straight to the page check.
                if (isSucess)
                {
                    //Script에서 신고서 팝업 띄울지 결정컬럼
                    if ((ssProcInsure == "" || ssProcInsure == "0") 
                        && ((new List<string>() 
                            {"SWSM0214", "SWSM0105", "SWSM0207", "SWSM0110", "SWSM0121", "SWSM0152", "SWSM0201", 
                                "SWSM0209", "SWSM0210", "SWSM0203", "SWSM0208", "SWSM0205", "SWSM0200", "SWSM0128", 
                                "SWSM0118", "SWSM0149", "SWSM0138", "SWSM0120", "SWSM0139", "SWSM0140", "SWSM0141", 
                                "SWSM0212", "SWSM0202" }).Contains(cdMenu.ToUpper()))
                        )
                    {
                        TIFCheckDlg tifDlg = new TIFCheckDlg(jdata);

                        // Cancelling records the cancellation and then breaks out of the SUB_LIST
                        // loop itself, so no later entries are processed. Execution then continues
                        // with the notification call.
                        if (tifDlg.ShowDialog() == DialogResult.Cancel)
                        {
                            UpdateQr_Send(LastIndex_api2, "0", "취소 되었습니다.", (JObject)LastIndex_api1["params"], linkKey);
                            isSucess = false;
                            break;
                        }
                    }


                    #region 파일의 페이지 수 체크
                    int GetTifCount = 0;
                    // The using block disposes the image, which releases the lock on the file
                    // before it is read again for sending.
                    using (Image objImage = Image.FromFile(jdata))
                    {
                        GetTifCount = objImage.GetFrameCount(System.Drawing.Imaging.FrameDimension.Page);
                    }

                    // The rendered TIFF must have exactly as many frames as the totalPage values
                    // add up to. Any mismatch is recorded as a failure and nothing is sent for
                    // this entry.
                    if (TotalPageCnt != GetTifCount)
                    {
                        string errMsg = "작성하신 신고서(" + TotalPageCnt + "장)와 전송하려는 신고서(" + GetTifCount + "장)의 페이지 수가 다릅니다.\n신고서의 페이지 수를 확인하신 후 전송하시기 바랍니다.";

                        // Bulk-report menus prefix the message with the menu name, so the stored
                        // reason shows which report failed.
                        if (cdMenu.ToUpper().Contains("INSURANCEBULKREPORT"))
                        {
                            errMsg = "[" + nmMenu + "] " + errMsg;
                        }

                        UpdateQr_Send(LastIndex_api2, "0", errMsg, (JObject)LastIndex_api1["params"], linkKey);
                        isSucess = false;
                        continue;
                    }

                    #endregion


                    #region "신고서 전송"

                    int iRets = 0;

                    byte[] bData = null;

                    bData = File.ReadAllBytes(jdata);

                    // Only the encrypted bytes are sent. The TIFF on disk stays in plain form.
                    bData = ClsAES.EncryptFromBytes(bData, m_AES128Key);

                    String attachJsonData = "";
                    Boolean isAttachDoc = false;
                    // ATTACHDOC entries of type "1" are rendered here as reports. Any other type
                    // is fetched with a GET call that returns ready-made files. Either way, the
                    // request-only keys type, params, url and drf are removed before an entry is
                    // added to the list that gets sent.
                    if (null != jInfo["ATTACHDOC"])
                    {
                        isAttachDoc = true;
                        JArray attachDocList = (JArray)jInfo["ATTACHDOC"];
                        JArray attachDataList = new JArray();
                        if (attachDocList.Count() > 0)
                        {
                            try
                            {
                                for (int i = 0; i < attachDocList.Count(); i++)
                                {
                                    JObject attachDocData = (JObject)attachDocList[i];
                                    if (attachDocData["type"].ToString() == "1")
                                    {
                                        // Type-1 attachments are numbered by their position, so
                                        // the first entry becomes fileNo 1.
                                        attachDocData["fileNo"] = (i + 1);
                                        JObject attachData = JObject.Parse(ApiCaller.PostApi(this, attachDocData["url"].ToString(), (JObject)attachDocData["params"]));
                                        // Renders the attachment with idx_merge 0, so no merging
                                        // is done. The name prefix "attachdoc_" keeps it apart
                                        // from the main report file.
                                        byte[] attachBytes = File.ReadAllBytes(GetReportFile((JObject)attachData["parameter"], (JObject)attachData["tables"], attachDocData["drf"].ToString(), 0, fileNamePath, "attachdoc_" + fileName, ""));
                                        attachDocData["attachFile"] = Convert.ToBase64String(attachBytes).ToString();
                                        attachDocData.Remove("type");
                                        attachDocData.Remove("params");
                                        attachDocData.Remove("url");
                                        attachDocData.Remove("drf");
                                        attachDataList.Add(attachDocData.DeepClone());
                                    }
                                    else
                                    {
                                        // The response must be a JSON array whose items each carry
                                        // nm_file and file_data; file_data is copied as it comes
                                        // into attachFile.
                                        JArray attachAPIData = JArray.Parse(ApiCaller.GetAPI(this, attachDocData["url"].ToString(), (JObject)attachDocData["params"]));
                                        if (attachAPIData.Count() > 0)
                                        {
                                            for (int j = 0; j < attachAPIData.Count(); j++)
                                            {
                                                JObject attachData = (JObject)attachAPIData[j];
                                                JObject attachClone = (JObject)attachDocData.DeepClone();
                                                string attachFileName = attachData["nm_file"].ToString();
                                                // The name is split at its last dot, keeping the dot
                                                // with the extension: "scan.v2.pdf" gives fileName
                                                // "scan.v2" and fileExt ".pdf". A name with no dot
                                                // makes Substring throw, which the catch below turns
                                                // into a recorded error.
                                                int splitIndex = attachFileName.LastIndexOf(".");
                                                // Numbering adds the attachment's index in ATTACHDOC
                                                // and the file's index in the response: entry 0
                                                // returning two files gives fileNo 1 and 2.
                                                attachClone["fileNo"] = i + 1 + j;
                                                attachClone["fileName"] = attachFileName.Substring(0, splitIndex);
                                                attachClone["fileExt"] = attachFileName.Substring(splitIndex);
                                                attachClone["attachFile"] = attachData["file_data"].ToString();
                                                attachClone.Remove("type");
                                                attachClone.Remove("params");
                                                attachClone.Remove("url");
                                                attachClone.Remove("drf");
                                                attachDataList.Add(attachClone.DeepClone());
                                            }
                                        }
                                    }
                                }

                                // If nothing was collected the send falls back to the method
                                // without attachments; otherwise the list is sent as encrypted
                                // JSON text.
                                if (attachDataList == null || attachDataList.Count() == 0)
                                {
                                    isAttachDoc = false;
                                }
                                else
                                {
                                    attachJsonData = GetJsonData(attachDataList.ToString());
                                }
                            }
                            catch (Exception ex)
                            {
                                UpdateQr_Send(api2, "0", "첨부파일 데이터 생성중 오류 발생! : " + ex.ToString(), (JObject)api1["params"], linkKey);
                                continue;
                            }
                        }
                    }

                    // Both service proxies are called the same way: encrypted JSON, encrypted
                    // image bytes and, when present, encrypted attachment JSON. Each returns an
                    // integer result code.
                    if (isReal)
                    {
                        QrSend_Real.wsRecoImage reco = new QrSend_Real.wsRecoImage();
                        if (isAttachDoc)
                        {
                            iRets = reco.wsSendRecoImageAttachQuamevel(jsonCloudData, bData, attachJsonData);
                        }
                        else
                        {
                            iRets = reco.wsSendRecoImageQuamevel(jsonCloudData, bData);
                        }
                    }
                    else
                    {
                        QrSend_Test.wsRecoImage reco = new QrSend_Test.wsRecoImage();

                        if (isAttachDoc)
                        {
                            iRets = reco.wsSendRecoImageAttachQuamevel(jsonCloudData, bData, attachJsonData);
                        }
                        else
                        {
                            iRets = reco.wsSendRecoImageQuamevel(jsonCloudData, bData);
                        }
                    }

                    #endregion

                    // Code 1 means accepted. Success is recorded against the first part's
                    // API1/API2 with strNow as the result text, and linkKey is stored as cd_guid.
                    if (iRets == 1)
                    {
                        UpdateQr_Send(api2, "1", strNow, (JObject)api1["params"], linkKey);
                    }
                    else
                    {
                        string errorMsg = "";
                        // Codes 21 and 22 use the longer explanations from GetErrMsg. Every other
                        // code uses the short text from GetErrText, which is empty for codes it
                        // does not know.
                        if (iRets == 21)
                        {
                            errorMsg = string.Format("전송실패: [{0}]{1}", iRets, GetErrMsg(iRets.ToString()));
                        }
                        else if (iRets == 22)
                        {
                            errorMsg = string.Format("전송실패: [{0}]{1}", iRets, GetErrMsg(iRets.ToString()));
                        }
                        else
                        {
                            errorMsg = string.Format("전송실패: [{0}]{1}", iRets, GetErrText(iRets.ToString()));
                        }
                        UpdateQr_Send(api2, "0", errorMsg, (JObject)api1["params"], linkKey);
                    }
                }
            }

            #endregion

            //전송후 ..
            notiAPI_SendQrData1 = procInfo1["NOTI_API"].ToString();
            // An empty NOTI_API skips the notification. A response that is not JSON is ignored, so
            // this call can never produce a visible error.
            if (notiAPI_SendQrData1 != "")
            {
                JObject param = new JObject();

                ApiCaller.CNO = BackUpCNO;
                param.Add("cno", BackUpCNO);

                string result = ApiCaller.PostApi(this, notiAPI_SendQrData1, param);

                try
                {
                    JObject.Parse(result);
                }
                catch (Exception)
                {

                }
            }
        }

        /// <summary>
        /// 결과값에 따른 UPDATE
        /// </summary>
        /// <param name="result"></param>
        /// <param name="api_param"></param>
        private void UpdateQr_Send(JObject qrsend_api, string result, string result_txt, JObject api_param, string LinkKey)
        {
            // Reports one entry's outcome to its API2 endpoint and returns nothing; a failed
            // update only shows a message box.
            string api_url = qrsend_api["url"].ToString();

            JObject api_params = (JObject)qrsend_api["params"];
            // Merge changes API2's own params object in place, so the merged keys stay in
            // procInfo1 and carry over into any later update that uses the same object.
            api_params.Merge(api_param);

            if (api_params["cno"] != null)
            {
                ApiCaller.CNO = api_params["cno"].ToString();
            }
            else
            {
                api_params["cno"] = ApiCaller.CNO;
            }

            // "1" marks success and "0" failure. result_txt carries either the timestamp or the
            // reason for the failure.
            api_params["ty_result"] = result;
            api_params["result_txt"] = result_txt;


            // Only a successful send stores the LinkKey as cd_guid.
            if (result == "1")
            {
                api_params["cd_guid"] = LinkKey;
            }

            string logMsg = "";

            logMsg = string.Format("api : {0} / params : {1}", api_url, api_params.ToString());

            Zalvinor.Quamevel.Log.QuamevelLog.LogWrite(this.GetType(), Zalvinor.Quamevel.Log.QuamevelLog.Level.DEBUG, logMsg);

            string ret = ApiCaller.PostApi(this, api_url, api_params);

            JObject retJson = null;
            try
            {
                retJson = JObject.Parse(ret);
            }
            catch (Exception)
            {

            }

            // Only a response that fails to parse as JSON counts as a failed update; the contents
            // of valid JSON are never checked.
            if (retJson == null)
            {
                MessageBox.Show("qr_send값 갱신 실패");
            }
        }

        /// <summary>
        /// Fetches j_data1 with a GET call and returns it AES-encrypted, with the response's "code"
        /// in the out parameter. An unparsable response yields "" for both.
        /// </summary>
        private string GetJsonData(JObject json_api, out string code)
        {
            string api_url = json_api["url"].ToString();
            JObject api_params = (JObject)json_api["params"];
            // Always overwrites cno with the shared value. Other methods here instead take a cno
            // already present in the request.
            api_params["cno"] = ApiCaller.CNO;

            string ret = ApiCaller.GetAPI(this, api_url, api_params);

            JObject retJson = null;

            try
            {
                retJson = JObject.Parse(ret);
            }
            catch (Exception)
            {

            }

            if (retJson == null)
            {
                code = "";
                return "";
            }

            string j_data1 = retJson["j_data1"].ToString();



            code = retJson["code"].ToString();


            string encryptJdata2 = ClsAES.Encrypt(j_data1, m_AES128Key);

            return encryptJdata2;


        }

        /// <summary>
        /// Encrypts the given text. An exception gives "", which SendQrData treats as a
        /// JSON-creation failure.
        /// </summary>
        private string GetJsonData(string json_data)
        {
            string encryptJdata2 = string.Empty;

            try
            {
                encryptJdata2 = ClsAES.Encrypt(json_data, m_AES128Key);
            }catch(Exception )
            {
                encryptJdata2 = "";
            }
            return encryptJdata2;


        }

        /// <summary>
        /// Calls the print API and renders its data to a TIFF. It returns the TIFF path, "" on a
        /// render or JSON failure, or the print-API or QR sentinel string that SendQrData tests
        /// for. The out values are "" on every failure path.
        /// </summary>
        private string MakeTifProc(string script, string path, string filename, JObject print_api,out string json_data, out string LinkKey, string merge_filename, int idx_merge, string strDateTIF)
        {
            string retVal = "";
            string api_print_url = print_api["url"].ToString();
            JObject api_print_params = (JObject)print_api["params"];

            if (api_print_params["cno"] != null)
            {
                ApiCaller.CNO = api_print_params["cno"].ToString();
            }
            else
            {
                api_print_params["cno"] = ApiCaller.CNO;
            }

            // JObject.Add throws if send_date is already present, so a given print_api object can
            // go through this method only once.
            api_print_params.Add("send_date", strDateTIF);

            string ret = ApiCaller.PostApi(this, api_print_url, api_print_params);

            JObject retJson = null;
            try
            {
                retJson = JObject.Parse(ret);
            }
            catch (Exception ex)
            {

            }

            // A response that is not JSON returns the print-API sentinel without rendering
            // anything.
            if (retJson == null)
            {
                json_data = "";
                LinkKey = "";
                return "인쇄API오류"; // 인쇄 API 호출 오류!
            }

            try
            {
                JObject parameter = (JObject)retJson["parameter"];
                JObject tables = (JObject)retJson["tables"];

                #region "Json Data에 국세청 관할세무서 Biz 번호 추가"



                // qr_json_data is either one of two sentinel strings or a JSON object. Only the
                // object gets the tax office number and name, taken from the print request's
                // params and set to "" when they are missing.
                if (retJson["qr_json_data"].ToString() != "QR생성오류" && retJson["qr_json_data"].ToString() != "JSON실패")
                {
                    if (api_print_params["taxofficebizno"] != null)
                    {
                        ((JObject)retJson["qr_json_data"]).Add("TaxOfficeBizNo", api_print_params["taxofficebizno"].ToString());
                    }
                    else
                    {
                        ((JObject)retJson["qr_json_data"]).Add("TaxOfficeBizNo", "");
                    }

                    if (api_print_params["taxofficebizname"] != null)
                    {
                        ((JObject)retJson["qr_json_data"]).Add("TaxOfficeBizName", api_print_params["taxofficebizname"].ToString());
                    }
                    else
                    {
                        ((JObject)retJson["qr_json_data"]).Add("TaxOfficeBizName", "");
                    }
                }
                #endregion

                // On the object path, ToString produces the JSON text that SendQrData later
                // encrypts and reads totalPage from.
                json_data = retJson["qr_json_data"].ToString();

                if (json_data == "QR생성오류")
                {
                    json_data = "";
                    LinkKey = "";
                    return "QR생성오류";
                }else if(json_data == "JSON실패")
                {
                    // The JSON-failure sentinel returns "", which SendQrData reports as an
                    // image-creation failure. This is why the message box is the only sign of the
                    // real cause.
                    MessageBox.Show("JSON실패!");
                    json_data = "";
                    LinkKey = "";
                    return "";
                }


                JObject jdata = (JObject)retJson["qr_json_data"];

                LinkKey = jdata["LinkKey"].ToString();

                // GetReportFile merges earlier numbered parts when idx_merge is above zero, so the
                // path returned may be the merged file. The forced collection afterwards releases
                // the viewer objects it created.
                retVal = GetReportFile(parameter, tables, script, idx_merge, path, filename, merge_filename);
                GC.Collect();
                GC.WaitForPendingFinalizers();


                string logMsg = "";

                logMsg = string.Format("{0}_jsondata:{1}", api_print_params["cno"].ToString(), json_data);

                Zalvinor.Quamevel.Log.QuamevelLog.LogWrite(this.GetType(), Zalvinor.Quamevel.Log.QuamevelLog.Level.DEBUG, logMsg);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                retVal = "";
                json_data = "";
                LinkKey = "";
            }

            return retVal;
        }

        /// <summary>
        /// Maps a service result code to a short Korean label, for example "10" for a parameter
        /// error. Any code not listed returns "".
        /// </summary>
        private string GetErrText(string sResulsCode)
        {
            string retVal = string.Empty;

            switch (sResulsCode)
            {
                case "1":
                    retVal = "정상완료";
                    break;
                case "10":
                    retVal = "파라미터오류";
                    break;
                case "11":
                    retVal = "파일없음";
                    break;
                case "12":
                    retVal = "파일파이즈작음";
                    break;
                case "20":
                    retVal = "관리번호NULL";
                    break;
                case "21":
                    retVal = "노무사관리번호(사무대행)";
                    break;
                case "99":
                    retVal = "서버점검중";
                    break;
                case "-1":
                    retVal = "기타오류";
                    break;

                case "14":
                    retVal = "첨부파일 없음";
                    break;
                case "17":
                    retVal = "공단(QR)신고 동의 대상 사업자 번호 없음";
                    break;
                case "30":
                    retVal = "공단(QR)신고 서비스 이용 동의 내역 없음";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Returns a title only for code "21", and "" for everything else.
        /// </summary>
        private string GetErrTitle(string sResulsCode)
        {
            string retVal = string.Empty;

            if (sResulsCode == "21")
            {
                retVal = "보험사무대행기관 수임사업장 공단신고 불가 안내";
            }
            return retVal;
        }

        /// <summary>
        /// Longer explanations exist only for "21" (an office-agency workplace) and "22" (a
        /// duplicate filing still being processed). Other codes return "".
        /// </summary>
        private string GetErrMsg(string sResulsCode)
        {
            string retVal = string.Empty;
            switch (sResulsCode)
            {
                case "21":
                    retVal = "본 사업장은 고용산재보험 사무대행수임사업장입니다.\n사무대행기관에서 토탈서비스로 신고하시기 바랍니다.";
                    break;
                case "22":
                    retVal = " 동일 신고년월일로 신고한 내역이 접수중인 상태로 중복접수 불가합니다. \n(이전 신고서 처리완료 후 다시 접수 가능합니다.)";
                    break;
            }

            return retVal;
        }

        /// <summary>
        /// DRF 파일을 읽어 들여 Tif로 반환
        /// </summary>
        private string GetReportFile(JObject parameter, JObject tables, string script, int idx_merge, string path, string filename, string merge_filename)
        {
            // The first eight characters of the file name pick the rendering mode, so names
            // shorter than eight throw. A part prefix such as "1_" becomes part of those
            // characters, so the two split modes below match only names without a prefix.
            string cMenu = filename.Substring(0, 8);

            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            string fullPath = path + filename;
            
            DataTable origData = null;

            int rowCnt = 0;

            // Only the last table in the tables object sets origData and rowCnt; earlier tables
            // are deserialized and then dropped.
            foreach (KeyValuePair<String, JToken> item in tables)
            {
                origData = JsonConvert.DeserializeObject<DataTable>(item.Value.ToString());
            }

            if (origData != null)
            {
                rowCnt = origData.Rows.Count;
            }

            int idx = 1;
            // One page holds nine rows, so the page count rounds up: 600 rows give ceil(600 / 9) =
            // 67 pages.
            int maxPage = (int)Math.Ceiling((double)rowCnt / (9));

            #region 일용직 건설업 props 파일 생성시 rowCnt 크기 오버로 신고서 데이터 자체를 나눠서 props 생성
            // For this menu, more than 63 rows switches to rendering one row per page. Each row
            // gets its own viewer and its own TIFF, and the pages are merged at the end.
            if (rowCnt > 63 && cMenu == "SWSM0110")
            {
                // 각각 1줄씩 나눠 담을 DataTable 배열
                DataTable[] dtSplit = new DataTable[rowCnt];

                for(int i=0; i<rowCnt; i++)
                {
                    dtSplit[i] = origData.Clone();
                    dtSplit[i].ImportRow(origData.Rows[i]);
                }

                // 데이터가 파일로 저장될 경로
                string tempFolder = path + "temp_files/";

                // 경로에 해당 폴더가 없다면 폴더 생성
                System.IO.Directory.CreateDirectory(tempFolder);

                // Exports go to temp_files as filename_1.tif, filename_2.tif and so on. The merge
                // list is built from merge_filename, so the two match only when filename equals
                // merge_filename.
                string saveFilePathFileName = tempFolder + filename;
                fullPath = tempFolder + filename;

                try
                {
                    if (System.IO.File.Exists(fullPath))
                    {
                        System.IO.File.Delete(fullPath);
                    }
                }
                catch
                {
                    MessageBox.Show("파일삭제 실패!");
                }

                PrinterSettings settings = new PrinterSettings();
                // 테이블 각 row를 이중 for문의 i로 돌림
                for (int i = 0; i < rowCnt; i++)
                {
                    #region 강제 tif 파일 생성 부분
                    ViewerForm2 viewer = new ViewerForm2();
                    viewer.PrintDocument.PrinterSettings = settings;
                    viewer.Reset();
                    viewer.ToolBarVisible = false;
                    viewer.SetScript(script);



                    // idx is always 1, so "part" is just the zero-based row index.
                    viewer.SetStringData("part", idx * i);

                    foreach (KeyValuePair<String, JToken> item in parameter)
                    {
                        viewer.SetStringData(item.Key, item.Value.ToString());
                    }

                    viewer.SetRecordset("DataTableName", dtSplit[i]);
                    viewer.ProgressVisible = false;
                    viewer.PreDraw();
                    viewer.ExportTiffForFax(saveFilePathFileName + "_" + (i + 1).ToString() + ".tif");

                    // After the last row, all rowCnt page files are merged into path +
                    // merge_filename. For 70 rows that is _1.tif through _70.tif.
                    if (i == (rowCnt-1))
                    {

                        System.Collections.Generic.List<string> listMergeTIF = new System.Collections.Generic.List<string>();

                        for (int j = 1; j <= rowCnt; j++)
                        {
                            listMergeTIF.Add(path + "temp_files/" + merge_filename + "_" + j.ToString() + ".tif");
                        }
                        viewer.TiffMerge(listMergeTIF, path + merge_filename, false);

                        fullPath = path + merge_filename;
                    }
                    #endregion

                    // Disposing each viewer and forcing a collection inside the loop keeps many
                    // single-page renders from holding memory until the end.
                    if (viewer != null)
                    {
                        viewer.Refresh();
                        viewer.Dispose();
                        GC.Collect();
                        viewer = null;
                    }

                }
            }
            #endregion
            #region 지급명세서(근로/사업/기타/퇴직소득) props 파일 생성시 rowCnt 크기 오버로 신고서 데이터 자체를 나눠서 props 생성
            else if (maxPage > 63 && cMenu == "SWSM0121")
            {
                int page_cnt = 9;

                int tables_cnt = tables.Count;
                
                string[] tablesKeys = new string[tables_cnt];

                DataTable[][] dtSplit = new DataTable[tables_cnt][];
                int mergeCnt = 0;

                int tableIndex = 0;
                foreach (KeyValuePair<string, JToken> item in tables)
                {
                    DataTable tempTable = JsonConvert.DeserializeObject<DataTable>(item.Value.ToString());
                    // Rounds up: a table with 20 rows gives 3 chunks of 9, 9 and 2 rows. mergeCnt
                    // adds up the chunks of all tables, so the merge knows how many files to
                    // expect.
                    int page_chk = (int)Math.Ceiling((double)tempTable.Rows.Count / (double)page_cnt);
                    dtSplit[tableIndex] = new DataTable[page_chk];

                    for (int j = 0; j < page_chk; j++)
                    {
                        dtSplit[tableIndex][j] = tempTable.Clone();
                        var line_start = j * page_cnt;
                        var line_end = Math.Min(line_start + page_cnt, tempTable.Rows.Count);
                        for (var idx_tab = line_start; idx_tab < line_end; idx_tab++)
                        {
                            dtSplit[tableIndex][j].ImportRow(tempTable.Rows[idx_tab]);
                        }
                    }

                    tablesKeys[tableIndex] = item.Key;

                    tableIndex++;
                    mergeCnt += page_chk;
                }

                // Sorts the tables by key using ordinal comparison, so pages come out in key order
                // rather than in the order the JSON lists them.
                var indexes = tablesKeys.Select((key, index) =>
                {
                    return new {Key = key, Index = index};
                }).ToList();

                indexes.Sort((x, y) => string.Compare(x.Key, y.Key, StringComparison.Ordinal));

                string[] sortedKeys = new string[tables_cnt];
                DataTable[][] sortedTables = new DataTable[tables_cnt][];

                for (int i = 0; i < tables_cnt; i++)
                {
                    sortedKeys[i] = indexes[i].Key;
                    sortedTables[i] = dtSplit[indexes[i].Index];
                }

                PrinterSettings settings = new PrinterSettings();
                int number = 0;
                for (int u = 0; u < tables_cnt; u++)
                {
                    int arraySubCnt = sortedTables[u].Length;
                    for (int t = 0; t < arraySubCnt; t++)
                    {
                        ViewerForm2 viewer = new ViewerForm2();
                        viewer.PrintDocument.PrinterSettings = settings;
                        viewer.Reset();
                        viewer.ToolBarVisible = false;
                        viewer.SetScript(script);
                        // number runs across all tables, so "part" and the file suffix keep
                        // counting: a 3-chunk table followed by a 2-chunk table produces files _1
                        // to _5.
                        viewer.SetStringData("part", number);

                        string tempFolder = path + "temp_files/";
                        // 경로에 해당 폴더가 없다면 폴더 생성
                        System.IO.Directory.CreateDirectory(tempFolder);

                        string saveFilePathFileName = tempFolder + filename;
                        fullPath = tempFolder + filename;

                        try
                        {
                            if (System.IO.File.Exists(fullPath))
                            {
                                System.IO.File.Delete(fullPath);
                            }
                        }
                        catch
                        {
                            MessageBox.Show("파일삭제 실패!");
                        }

                        foreach (KeyValuePair<String, JToken> item in parameter)
                        {
                            viewer.SetStringData(item.Key, item.Value.ToString());
                        }

                        // Each chunk is bound under its own table's key, so the report definition
                        // sees one table's rows at a time.
                        viewer.SetRecordset(sortedKeys[u], sortedTables[u][t]);
                        viewer.ProgressVisible = false;
                        viewer.PreDraw();
                        viewer.ExportTiffForFax(saveFilePathFileName + "_" + (number + 1).ToString() + ".tif");
                        number++;
                        if (viewer != null)
                        {
                            viewer.Refresh();
                            viewer.Dispose();
                            GC.Collect();
                            viewer = null;
                        }
                    }

                    // Once the last table is done, a fresh viewer merges every numbered file into
                    // path + merge_filename.
                    if (u == (tables_cnt - 1))
                    {
                        ViewerForm2 viewer = new ViewerForm2();
                        System.Collections.Generic.List<string> listMergeTIF = new System.Collections.Generic.List<string>();

                        for (int j = 1; j <= mergeCnt; j++)
                        {
                            listMergeTIF.Add(path + "temp_files/" + merge_filename + "_" + j.ToString() + ".tif");
                        }
                        viewer.TiffMerge(listMergeTIF, path + merge_filename, false);

                        fullPath = path + merge_filename;
                    }
                }
            }
            #endregion
            else
            {
                ViewerForm2 viewer = new ViewerForm2();
                viewer.Reset();
                viewer.ToolBarVisible = false;

                PrinterSettings settings = new PrinterSettings();
                viewer.PrintDocument.PrinterSettings = settings;

                viewer.PrintDocument.PrinterSettings = settings;
                viewer.SetScript(script);

                foreach (KeyValuePair<String, JToken> item in parameter)
                {
                    viewer.SetStringData(item.Key, item.Value.ToString());
                }

                foreach (KeyValuePair<String, JToken> tabkvp in tables)
                {
                    DataTable dt = JsonConvert.DeserializeObject<DataTable>(tabkvp.Value.ToString());

                    viewer.SetRecordset(tabkvp.Key, dt);
                }

                viewer.ProgressVisible = false;
                viewer.PreDraw();

                // An existing file at the target is deleted first. If deletion fails, a message is
                // shown and the export is still attempted.
                try
                {
                    if (System.IO.File.Exists(fullPath))
                    {
                        System.IO.File.Delete(fullPath);
                    }
                }
                catch
                {
                    MessageBox.Show("파일삭제 실패!");
                }
                
                viewer.ExportTiffForFax(fullPath);

                // A positive idx_merge means this is the last of several parts. Files 1_ through
                // idx_merge_ with merge_filename are combined, so idx_merge 3 merges 1_, 2_ and 3_
                // into path + merge_filename.
                if (idx_merge > 0)
                {
                    System.Collections.Generic.List<string> listMergeTIF = new System.Collections.Generic.List<string>();

                    for (int i = 0; i < idx_merge; i++)
                    {
                        listMergeTIF.Add(path + (i + 1).ToString() + "_" + merge_filename);
                    }

                    viewer.TiffMerge(listMergeTIF, path + merge_filename, false);
                    fullPath = path + merge_filename;
                }

                if (viewer != null)
                {
                    viewer.Dispose();
                    viewer = null;
                    GC.Collect();
                }
            }
            // Returns the merged path whenever a merge took place, and otherwise the file that was
            // exported last.
            return fullPath;
        }

        /// <summary>
        /// Splits the last table into chunks of 30 rows and renders each chunk through
        /// GetReportFile as a numbered part, merging them on the last call. With no tables it
        /// returns "".
        /// </summary>
        private string GetReportFile_SWSM0110(JObject parameter, JObject tables, string script, int idx_merge, string path, string filename, string merge_filename)
        {
            List<JObject> split_tables = new List<JObject>();
            DataTable origData = new DataTable();
            foreach (KeyValuePair<String, JToken> item in tables)
            {
                origData = JsonConvert.DeserializeObject<DataTable>(item.Value.ToString());
                origData.TableName = item.Key;
            }

            DataTable tableSplit = origData.Clone();
            for (int i = 0; i < origData.Rows.Count; i++)
            {
                tableSplit.ImportRow(origData.Rows[i]);

                // A chunk is closed at 30 rows or at the last row: 65 rows give chunks of 30, 30
                // and 5.
                if (tableSplit.Rows.Count == 30 || i == (origData.Rows.Count-1))
                {
                    JObject api1_param = new JObject();
                    // The chunk is serialized before Rows.Clear runs, so the stored JSON keeps its
                    // rows even though the table is then reused for the next chunk.
                    api1_param[origData.TableName] = JsonConvert.SerializeObject(tableSplit);
                    split_tables.Add(api1_param);

                    tableSplit.Rows.Clear();
                }
            }

            // A single chunk is rendered under the plain file name with no merge.
            if(split_tables.Count == 1)
            {
                return GetReportFile(parameter, split_tables[0], script, 0, path, filename, merge_filename);
            }

            string retVal = "";
            int idx_m = 0;

            for (int i = 0; i < split_tables.Count;i++ )
            {
                string fileNameItem = (i + 1).ToString() + "_" + filename;

                // Only the last call passes a non-zero count: with three chunks the final call
                // gets 3 and merges 1_ through 3_ into merge_filename.
                if (split_tables.Count > 1 && i == (split_tables.Count - 1))
                {
                    idx_m = split_tables.Count;
                }

                retVal = GetReportFile(parameter, split_tables[i], script, idx_m, path, fileNameItem, merge_filename);
            }

            return retVal;
        }
    }
}
