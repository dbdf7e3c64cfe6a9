/*
 * Renders report-template documents to TIFF fax images, sends them through a batch fax dialog, and
 * records each send result through a web API. The constructor points the template, output,
 * attachment and log folders at the running assembly's folder and creates the output ones. SendFax
 * runs the whole job: it looks up sender data, calls each sub-item's print API, renders the
 * response through MakeTif, and merges several images into one fax. It then opens the dialog and
 * posts one result row per fax that the dialog reports back. WriteLog appends to a single
 * timestamped log file per instance, named on its first call.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Reflection;
using System.Drawing.Printing;
using System.Collections.ObjectModel;
using System.Linq;
using System.Data;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;

namespace Melralia.Quamevel.Print.Extension.common
{
    /// <summary>
    /// The instance is passed as the first argument to every ApiCaller call made here.
    /// </summary>
    internal class FaxSender : Form
    {
        /// <summary>
        /// These literal defaults are all overwritten in the constructor, so only the
        /// assembly-relative paths are used at runtime.
        /// </summary>
        private string DRF_PATH = @"C:\Zalvinor\Quamevel\QuamevelPrint\print\kor";
        private string FAX_PATH = @"C:\Zalvinor\Quamevel\QuamevelPrint\BatchFax";
        private string FAX_ATTACH_PATH = @"C:\Zalvinor\Quamevel\QuamevelPrint\BatchFax\attach";
        private string LOG_PATH = @"C:\Zalvinor\Quamevel\QuamevelPrint\BatchFax\Log";

        /// <summary>
        /// Stays empty until the first WriteLog call; after that every call on this instance
        /// appends to the same file.
        /// </summary>
        private string _log_path = string.Empty;
        private string _errorList = string.Empty;

        internal FaxSender()
        {
            // All folders hang off the executing assembly's directory; for an assembly in D:\App,
            // templates are read from D:\App\print\kor and images are written to D:\App\BatchFax.
            string this_loc = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            DRF_PATH = Path.Combine(this_loc, "print", "kor");
            FAX_PATH = Path.Combine(this_loc, @"BatchFax");
            LOG_PATH = Path.Combine(this_loc, "BatchFax", "Log");
            FAX_ATTACH_PATH = Path.Combine(this_loc, "BatchFax", "attach");
            
            // Only the output, log and attachment folders are created; the template folder must
            // already exist, and MakeTif throws when a template file is missing.
            if (!Directory.Exists(FAX_PATH))
            {
                Directory.CreateDirectory(FAX_PATH);
            }

            if (!Directory.Exists(LOG_PATH))
            {
                Directory.CreateDirectory(LOG_PATH);
            }

            if (!Directory.Exists(FAX_ATTACH_PATH))
            {
                Directory.CreateDirectory(FAX_ATTACH_PATH);
            }
            
        }

        /// <summary>
        /// The file is opened in append mode and disposed on every call, so each entry is written
        /// out before the call returns.
        /// </summary>
        internal void WriteLog(string message)
        {
            if (string.IsNullOrEmpty(_log_path))
            {
                // The name holds the first call's time down to the second, so two instances that
                // start logging in the same second share one file.
                _log_path = Path.Combine(LOG_PATH, "BatchFax_" + DateTime.Now.ToString("yyyyMMdd_HHmmss")) + ".log";
            }

            using (StreamWriter sw = new StreamWriter(_log_path, true))
            {
                // Each entry is one line: a timestamp, a tab, then the message.
                sw.Write(DateTime.Now.ToString("yyyy/MM/dd_HH:mm:ss"));
                sw.Write("\t");
                sw.WriteLine(message);
            }
        }

        /// <summary>
        /// Returns false after showing a message box on any failed lookup, validation, rendering or
        /// result save, including exceptions. Returns true when the dialog closes without results
        /// or when every matched result is saved. The finally block closes the splash and writes
        /// the end marker on every exit path.
        /// </summary>
        internal bool SendFax(BaseParameter baseParams)
        {
            WriteLog(">>>>>>>>> Start!!!!!");
            SplashWindow.SplashShow();
            try
            {
                var extProcInfo = baseParams.ExProcInfo;
                // SUB_LIST is cast to JArray; a failed cast, or a missing list reaching the
                // foreach below, lands in the catch block.
                var sub_info_list = (JArray)extProcInfo["SUB_LIST"];
                // Each optional field falls back to an empty string when its key is absent.
                string domain = extProcInfo["DOMAIN"] != null ? extProcInfo["DOMAIN"].ToString() : "";
                string tax_cno = extProcInfo["TAX_CNO"] != null ? extProcInfo["TAX_CNO"].ToString() : "";
                string ym_insa = extProcInfo["YM_INSA"] != null ? extProcInfo["YM_INSA"].ToString() : "";
                string cd_smworkplc = extProcInfo["CD_SMWORKPLC"] != null ? extProcInfo["CD_SMWORKPLC"].ToString() : "";
                string nm_workplc = extProcInfo["NM_WORKPLC"] != null ? extProcInfo["NM_WORKPLC"].ToString() : "";
                string fax1 = extProcInfo["FAX1"] != null ? extProcInfo["FAX1"].ToString() : "";
                string fax2 = extProcInfo["FAX2"] != null ? extProcInfo["FAX2"].ToString() : "";
                string fax3 = extProcInfo["FAX3"] != null ? extProcInfo["FAX3"].ToString() : "";
                string cno_workplc = extProcInfo["NO_COMMONWPLC"] != null ? extProcInfo["NO_COMMONWPLC"].ToString() : "";

                string BASE_PATH = string.Empty;
                // The base URL is picked by substring match on the domain: development hosts get
                // the development service, the loopback address gets Util.LocalHost, and anything
                // else, including an empty domain, gets the production service.
                if (domain.ToLower().Contains("dev.api.faxservice.example") || domain.Contains("172.16.114.85") || domain.ToLower().Contains("devhost-a.example") || domain.ToLower().Contains("devhost-b.example"))
                {
                    BASE_PATH = "http://dev.api.faxservice.example";
                }
                else if (domain.Contains("127.0.0.1"))
                {
                    BASE_PATH = Util.LocalHost;
                }
                else
                {
                    BASE_PATH = "https://api.faxservice.example";
                }
                
                WriteLog("송신자 기본 정보조회 api 호출 시작");                
                string url = BASE_PATH + "/smarta/common/print/fax/basic/";
                JObject param = new JObject();
                // The sender lookup uses the tax CNO when one is given and otherwise the caller's
                // CNO.
                param["cno"] = string.IsNullOrEmpty(tax_cno) ? baseParams.CNO : tax_cno;
                param["menuid"] = extProcInfo["MENU_ID"];

                // A result counts as failed when it is empty or starts with "ERROR"; the same test
                // is applied to every API call below.
                string result = ApiCaller.GetAPI(this, url, param, true);
                DataTable dt = null;
                if (string.IsNullOrEmpty(result) || result.StartsWith("ERROR"))
                {
                    WriteLog(string.Format("api 호출 실패: url - {0} / params - {1} / result - {2}", url, param, result));
                    MessageBox.Show("송신자 기본데이터 조회에 실패하였습니다. 팩스 기능을 사용할 수 없습니다.");
                    return false;
                }
                else
                {
                    // The first row of this table later supplies the company name (nm_krcom) and
                    // business number (no_biz) for the fax.
                    dt = JsonConvert.DeserializeObject<DataTable>(result);
                    if (dt == null || dt.Rows.Count == 0)
                    {
                        WriteLog(string.Format("송신자 기본정보를 확인 할 수 없습니다. cno : {0}, cno_taxnum : {1}", ApiCaller.CNO, tax_cno));
                        MessageBox.Show("송신자 기본데이터 조회에 실패하였습니다. 팩스 기능을 사용할 수 없습니다.");
                        return false;
                    }
                }

                // Holds one entry per sub item, in SUB_LIST order, until the merge step below may
                // collapse it to one.
                List<CFaxSendInfo> faxList = new List<CFaxSendInfo>();
                foreach (JObject json in sub_info_list)
                {
                    string cd_form = json["CD_FORM"] != null ? json["CD_FORM"].ToString() : "";
                    string nm_form = GetFormName(cd_form);

                    string print_api = json["PRINT_API"] != null ? json["PRINT_API"].ToString() : "";
                    string print_api_params = json["PRINT_API_PARAMS"] != null ? json["PRINT_API_PARAMS"].ToString() : "";
                    string drf = json["DRF"] != null ? json["DRF"].ToString() : "";

                    string msg_validate = "작업시 필요한 필수 데이터({0}) 가 누락되어있습니다. 팩스 작업을 진행할 수 없습니다.";
                    // All four fields are required; the first empty one aborts the whole batch
                    // before anything is sent, and images already rendered for earlier items stay
                    // in FAX_PATH.
                    string[] validate_list = {  cd_form, print_api, print_api_params, drf };
                    foreach (string v in validate_list)
                    {
                        if (string.IsNullOrEmpty(v))
                        {
                            WriteLog(string.Format(msg_validate, v) + "\n" + json.ToString());
                            MessageBox.Show(string.Format(msg_validate, v));
                            return false;
                        }
                    }                    

                    SplashWindow.SetMessage(string.Format("[{0}] {1} \n\n'{2}' 팩스 데이터 만드는 중...", cd_smworkplc, nm_workplc, nm_form));
                    string jobResult = string.Empty;

                    // The sub item supplies both the URL and its parameter string; the response
                    // must be a JSON object carrying "tables" and "parameter" members.
                    jobResult = ApiCaller.PostApi(this, print_api, print_api_params, null);
                    if (string.IsNullOrEmpty(jobResult) || jobResult.StartsWith("ERROR"))
                    {
                        WriteLog(string.Format("tif생성 데이터용 api 호출 실패: {0} / {1}", print_api, print_api_params));
                        MessageBox.Show("데이터 조회를 실패하였습니다. 팩스 작업을 진행할 수 없습니다.");
                        return false;
                    }
                    else
                    {
                        string makedFilePath = string.Empty;
                        int makedTotalPages = 0;

                        // JObject.Parse throws on text that is not a JSON object, which the outer
                        // catch handles; "as JObject" yields null for a missing member, and
                        // MakeTif then skips that section.
                        JObject data = JObject.Parse(jobResult);
                        if (MakeTif(drf, data["tables"] as JObject, data["parameter"] as JObject, out makedFilePath, out makedTotalPages))
                        {
                            CFaxSendInfo faxInfo = new CFaxSendInfo();
                            faxInfo.SetTifFileInfo(makedFilePath, makedTotalPages);
                            // The three fax number parts are joined with no separator, so "02",
                            // "123" and "4567" give "021234567".
                            faxInfo.SetFaxInfo(nm_form, nm_workplc, (fax1 + fax2 + fax3));
                            faxList.Add(faxInfo);
                        }
                        else
                        {
                            WriteLog(string.Format("tif생성 실패 : [{0}] {1} / url : {2} / params : {3} / drf : {4}", cd_form, nm_form, print_api, print_api_params, drf));
                            MessageBox.Show(string.Format("[{0}] {1} - tif생성을 실패하였습니다. 팩스 작업을 진행할 수 없습니다.", cd_form, nm_form));
                            return false;
                        }
                    }
                }

                // docParams stays empty unless exactly one fax remains after the merge step, so an
                // empty SUB_LIST opens the dialog with no documents.
                ICollection<FDOCPrintPreview> docParams = new Collection<FDOCPrintPreview>();
                List<string> tifList = new List<string>();

                using (ReportViewer.Viewer.ViewerForm2 viewer = new ReportViewer.Viewer.ViewerForm2())
                {
                    // Several images become one fax: the title, recipient and number come from the
                    // first item, every item's title is added through SetFaxTitleEtc, and page
                    // counts are summed, so forms of 2 and 3 pages give 5.
                    if (faxList.Count > 1)
                    {
                        int pageSum = 0;

                        tifList.Clear();
                        CFaxSendInfo all = new CFaxSendInfo();
                        for (int i = 0; i < faxList.Count; i++)
                        {
                            var item = faxList[i];

                            tifList.Add(item.GetTifFile());
                            pageSum += item.GetPages();

                            if (i == 0)
                            {
                                all.SetFaxInfo(item.GetFaxTitle(), item.GetRcptName(), item.GetFaxTo());
                            }

                            all.SetFaxTitleEtc(item.GetFaxTitle());
                            // The zero page count is temporary; the merged path and pageSum
                            // replace it after TiffMerge.
                            all.SetTifFileInfo(item.GetTifFile(), 0);
                        }

                        // A GUID in upper case without hyphens gives a 32-character name; that
                        // name without its extension later becomes the SmartFaxKey used to match
                        // dialog results.
                        string allFileName = Guid.NewGuid().ToString().ToUpper().Replace("-", "") + ".tif";
                        string allFilePath = Path.Combine(Path.GetDirectoryName(all.GetTifFile()), allFileName);

                        viewer.TiffMerge(tifList, allFilePath, true);

                        all.SetTifFileInfo(allFilePath, pageSum);

                        // The list is replaced by the merged entry, so the steps below always see
                        // at most one fax.
                        faxList.Clear();
                        faxList.Add(all);
                    }
                    else if (faxList.Count == 1)
                    {
                        // A single fax gets its own title added through SetFaxTitleEtc, as each
                        // item does in the merged branch.
                        faxList[0].SetFaxTitleEtc(faxList[0].GetFaxTitle());
                    }

                    if (faxList.Count == 1)
                    {
                        var item = faxList[0];

                        FDOCPrintPreview docParam = new FDOCPrintPreview();
                        docParam.FSInfo.FAX_FILE_NM = Path.GetFileName(item.GetTifFile());
                        docParam.FSInfo.Pages = item.GetPages().ToString();
                        // When more than one kind of form was combined, the forms detail text is
                        // used as the title and document name instead of the first form's title.
                        if (item.GetCntFormsKind() > 1)
                        {
                            docParam.FSInfo.FAX_TITLE = item.GetFormsDetail();
                            docParam.FSInfo.DocuName = item.GetFormsDetail();
                        }
                        else
                        {
                            docParam.FSInfo.FAX_TITLE = item.GetFaxTitle();
                            docParam.FSInfo.DocuName = item.GetFaxTitle();
                        }
                        // Reads the first row of the sender lookup; this row is guaranteed to
                        // exist by the earlier empty-table check.
                        docParam.FSInfo.ComName = dt.Rows[0]["nm_krcom"].ToString();
                        docParam.FSInfo.ComNo = dt.Rows[0]["no_biz"].ToString();
                        docParam.FSInfo.RcptName = item.GetRcptName();
                        docParam.FSInfo.FAX_TO = item.GetFaxTo();
                        docParam.FSInfo.MenuID = "SWSM0163";// 팩스수신 메뉴 ID를 넣어준다
                        docParams.Add(docParam);
                    }
                }

                // The splash is closed before the fax dialog opens; the finally block closes it
                // again.
                SplashWindow.SplashClose();

                // Values go in fixed order: user id, token, hash value, CNO, then tax CNO.
                List<string> Quamevel = new List<string>();
                Quamevel.Add(baseParams.USERID);
                Quamevel.Add(baseParams.TOKENID);
                Quamevel.Add(baseParams.HASHVAL);
                Quamevel.Add(baseParams.CNO);
                Quamevel.Add(tax_cno);
                // The Quamevel list is positional. For a loopback domain, six empty entries come
                // first so the two operator values sit at the 11th and 12th positions; other
                // domains send only the first five values.
                if (domain.Contains("127.0.0.1"))
                {
                    Quamevel.Add("");
                    Quamevel.Add("");
                    Quamevel.Add("");
                    Quamevel.Add("");
                    Quamevel.Add("");
                    Quamevel.Add("");
                    Quamevel.Add(extProcInfo["OPWEHAGOCNO"] != null ? extProcInfo["OPWEHAGOCNO"].ToString() : "");
                    Quamevel.Add(extProcInfo["OPLOGINID"] != null ? extProcInfo["OPLOGINID"].ToString() : "");
                }

                // The dialog receives the document list, the Common send type and the positional
                // value list under these keys.
                Dictionary<string, object> dicParam = new Dictionary<string, object>();
                dicParam.Add("FaxParams", docParams);
                dicParam.Add("SendType", FaxSendType.Common);
                dicParam.Add("Quamevel", Quamevel);

                WriteLog("팩스 다이얼로그 호출 시작");
                DIALOG.CloudFaxReceiver.ReceiverFactory.IsOpenReceiverDialog(dicParam);

                // The returned table's SmartFaxKey, ResultName, Exception and ResultCode columns
                // are read below; null is treated as the user closing the dialog and counts as
                // success.
                DataTable retList = DIALOG.CloudFaxReceiver.ReceiverFactory.ShowBatchDialog();
                WriteLog("팩스 다이얼로그 호출 종료");

                if (retList == null)
                {
                    WriteLog("팩스 결과가 전달되지 않음(팩스다이얼로그 그냥 닫기 진행)");
                    return true;
                }

                // Each fax is matched to its result row by image file name without extension; a
                // fax with no matching row is logged and skipped.
                foreach (CFaxSendInfo item in faxList)
                {
                    string fileKeyName = System.IO.Path.GetFileNameWithoutExtension(item.GetTifFile());
                    // The key is placed inside a quoted filter expression; the GUID-based names
                    // contain only hex digits.
                    DataRow[] drs = retList.Select(string.Format("SmartFaxKey = '{0}'", fileKeyName));
                    if (drs == null || drs.Length == 0)
                    {
                        WriteLog("팩스 결과가 전달되지 않음(팩스 작업 안함)");
                        continue;
                    }

                    var fax_result_param = new JObject();
                    // The str_ and mn_ fields are positional: 6 to 8 are sent blank, mn_3 is
                    // always 0 and mn_5 is always -1.
                    fax_result_param["cno"] = ApiCaller.CNO;
                    fax_result_param["ym_insa"] = ym_insa;
                    if (!string.IsNullOrEmpty(tax_cno))
                    {
                        fax_result_param["cno_taxnum"] = tax_cno;
                    }
                    fax_result_param["str_1"] = cd_smworkplc;
                    fax_result_param["str_2"] = cno_workplc;
                    fax_result_param["str_3"] = fax1;
                    fax_result_param["str_4"] = fax2;
                    fax_result_param["str_5"] = fax3;
                    fax_result_param["str_6"] = "";
                    fax_result_param["str_7"] = "";
                    fax_result_param["str_8"] = "";
                    fax_result_param["str_9"] = item.GetRcptName();
                    fax_result_param["str_10"] = item.GetFaxTitle();
                    fax_result_param["str_11"] = item.GetFormsDetail();
                    fax_result_param["str_12"] = fileKeyName;
                    fax_result_param["str_13"] = drs[0]["ResultName"].ToString();
                    fax_result_param["str_14"] = drs[0]["Exception"].ToString();
                    fax_result_param["mn_1"] = item.GetPages();
                    fax_result_param["mn_2"] = item.GetCntFormsKind();
                    fax_result_param["mn_3"] = 0;
                    // int.Parse throws on a non-numeric result code; the outer catch then returns
                    // false, though results saved for earlier faxes remain.
                    fax_result_param["mn_4"] = int.Parse(drs[0]["ResultCode"].ToString());
                    fax_result_param["mn_5"] = -1;

                    url = BASE_PATH + "/smarta/swsm0163/fc/fax_send/";
                    result = ApiCaller.PostApi(this, url, fax_result_param, false);
                    // The first failed save stops the loop; results already posted for earlier
                    // faxes are not undone.
                    if (string.IsNullOrEmpty(result) || result.StartsWith("ERROR"))
                    {
                        WriteLog(string.Format("api 호출 실패: {0} / {1}", url, fax_result_param));
                        MessageBox.Show("팩스 결과 저장중 오류가 발생하였습니다.");
                        return false;
                    }
                }
            }
            catch (Exception e)
            {
                SplashWindow.SplashClose();
                WriteLog(string.Format("message: {0}\n StackTrace : {1}", e.Message, e.StackTrace));
                MessageBox.Show("팩스작업 진행중 오류가 발생하였습니다. \n" + e.Message);
                return false;
            }
            finally
            {
                SplashWindow.SplashClose();
                WriteLog("<<<<<<<< End!!!!!");
            }
            return true;
        }

        /// <summary>
        /// Loads a template, binds the response's tables and string parameters, renders it and
        /// exports a TIFF into FAX_PATH. Path or template problems are thrown as exceptions rather
        /// than returned as false; the out parameters carry the new file's path and page count.
        /// </summary>
        private bool MakeTif(string drf_name, JObject tableJson, JObject parameterJson, out string filePath, out int total_pages)
        {
            // The base folder ends in exactly one separator, so the prefix check cannot match a
            // sibling such as "kor2"; a name like "..\x.drf" resolves outside the folder and
            // throws.
            string drf_base = Path.GetFullPath(DRF_PATH).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string drf_file = Path.GetFullPath(Path.Combine(DRF_PATH, drf_name));
            if (!drf_file.StartsWith(drf_base, StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception(drf_name + "  drf파일 경로가 올바르지 않습니다.");
            }

            if (!File.Exists(drf_file))
            {
                throw new Exception(drf_file + "  경로에 drf파일이 없습니다.");
            }

            // A zero-byte template is rejected before any rendering starts.
            if (new FileInfo(drf_file).Length == 0)
            {
                throw new Exception(drf_file + "  경로에 drf파일 사이즈가 0 입니다.");
            }

            filePath = string.Empty;
            total_pages = 0;
            using (ReportViewer.Viewer.ViewerForm2 report = new ReportViewer.Viewer.ViewerForm2())
            {
                report.Name = "REPORTVIEW";
                // The viewer is reset before the template script is loaded into it.
                report.Reset();
                report.ToolBarVisible = false;

                // A fresh PrinterSettings describes the default printer and is attached to the
                // viewer's print document.
                PrinterSettings printerSettings = new PrinterSettings();
                report.PrintDocument.PrinterSettings = printerSettings;
                report.SetScript(drf_file);

                var table = report.GetRecordset();
                // The recordset is cleared so only the tables from this response are bound.
                table.Clear();
                if (tableJson != null)
                {
                    foreach (KeyValuePair<string, JToken> item in tableJson)
                    {
                        // Each member of "tables" becomes a named recordset, so {"emp":[...]} is
                        // bound under the name "emp".
                        DataTable dt = JsonConvert.DeserializeObject<DataTable>(item.Value.ToString());
                        report.SetRecordset(item.Key, dt);
                    }
                }

                if (parameterJson != null)
                {
                    foreach (KeyValuePair<string, JToken> item in parameterJson)
                    {
                        // Every parameter is passed as text; a string token gives its raw value,
                        // while an object or array gives its JSON text.
                        report.SetStringData(item.Key, item.Value.ToString());
                    }
                }

                report.PreDraw();
                // The page count is read after PreDraw, once the data is bound and laid out.
                total_pages = report.GetTotalPage();

                // tif를 만들 파일 계산.
                string fileName = Guid.NewGuid().ToString().ToUpper().Replace("-", "") + ".tif";
                filePath = Path.Combine(FAX_PATH, fileName);
                report.ProgressVisible = false;
                report.ExportTiffForFax(filePath);
            }

            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Maps a form code to the display name shown in the splash message and used as the fax
        /// title; SWSM0154 and SWSM0154_1 share one name, and an unknown code gives an empty
        /// string.
        /// </summary>
        public string GetFormName(string cd_form)
        {
            string nm_form = string.Empty;
            if (cd_form == "SWSM0128")
            {
                nm_form = "월평균보수 변경신고서";
            }
            else if (cd_form == "SWSM0105")
            {
                nm_form = "피보험자격취득신고서";
            }
            else if (cd_form == "SWSM0154" || cd_form == "SWSM0154_1")
            {
                nm_form = "일자리안정자금지원 세부내역";
            }
            else if (cd_form == "SWSM0154_2")
            {
                nm_form = "일자리안정자금지원 세부내역(일용근로자참고자료)";
            }
            else if (cd_form == "SWSM0155")
            {
                nm_form = "일자리 안정자금 체크리스트";
            }
            else if (cd_form == "SWSM0155_1")
            {
                nm_form = "일자리 안정자금 지원 요건 확인서";
            }
            else if (cd_form == "SWSM0110")
            {
                nm_form = "근로내용확인신고서";
            }
            else if (cd_form == "SWSM0156")
            {
                nm_form = "일자리안정자금지원금 지급신청서";
            }
			else if (cd_form == "SWSM0156_1")
            {
                nm_form = "2020년 일자리 안정자금 신청서";
            }
			else if (cd_form == "SWSM0156_2")
            {
                nm_form = "2020년 일자리 안정자금지원 요건확인서";
            }
            else if (cd_form == "SWSM0157")
            {
                nm_form = "일자리안정자금 고용유지확인서";
            }
            else if (cd_form == "SWSM0158")
            {
                nm_form = "일자리안정자금지원 일용근로자 확인신고서";
            }
            else if (cd_form == "SWSM0159")
            {
                nm_form = "일자리안정자금지원 사업장변경신고서";
            }
            else if (cd_form == "SWSM0160")
            {
                nm_form = "일자리안정자금지원 근로자변경신고서";
            }
			else if (cd_form == "SWSM0176")
            {
                nm_form = "일자리안정자금지원 근로자변경신고서(신)_상용근로자";
            }
			else if (cd_form == "SWSM0176_1")
            {
                nm_form = "일자리안정자금지원 근로자변경신고서(신)_일용근로자";
            }
            else if (cd_form == "SWSM0161")
            {
                nm_form = "일자리안정자금지원 세부내역(공동주택용)";
            }
            else if (cd_form == "SWSM0162")
            {
                nm_form = "개인정보제공및 활용동의서";
            }
            //급여대장 이틑 첨부서류
            else if (cd_form == "SWSA0103")
            {
                nm_form = "상용직 급여대장";
            }
            else if (cd_form == "SWSA0107")
            {
                nm_form = "일용직 급여대장";
            }
            else if (cd_form == "SWSM0163")
            {
                nm_form = "첨부파일";
            }
            
            return nm_form;
        }
    }
}
