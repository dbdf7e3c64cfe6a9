/*
 * Turns report scripts fetched from a web API into PDF files, writes each one to local disk,
 * uploads it through the S3 helper and registers it with the API together with its Base64 content.
 * Both classes follow the same path: MakeFileData reads host and ids from the extra parameters and
 * asks the API for a list of report scripts plus shared parameters and tables. For each entry it
 * then calls MakePDF, UploadS3 and an attach endpoint. The outcome is posted in a finally block: 2
 * on success, or 99 with the exception text. The classes differ in ids, endpoints, folder key and
 * whether a start status is sent.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Security.Cryptography;
using Melralia.ReportViewer.Viewer;
using Melralia.Quamevel.Print.Extension.common;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melralia.Quamevel.Print.Extension.function
{
    /// <summary>
    /// Handles one company scope given by CNO and CNO_ENT. The ids read in MakeFileData are kept in
    /// fields, so CallAPI and MakePDF work only after MakeFileData has set them.
    /// </summary>
    internal class Yellow_Umbrella
    {
        string pdf_base_path = @"C:\PDF서식자료변환\";
        JObject _nextParams = new JObject();

        /// <summary>
        /// Prefixes every endpoint in CallAPI and stays empty until MakeFileData reads HOST.
        /// </summary>
        string _host = "";
        string _cno = "";
        /// <summary>
        /// Also names the first folder level under which MakePDF writes the PDFs.
        /// </summary>
        string _cno_ent = "";
        string _user_id = "";
        /// <summary>
        /// Sent as both ty_menu and service_code for each attached file.
        /// </summary>
        string _menu_type = "taxagent";
        string _sbcno = "";
        string _cntrno = "";
        string _untaplno = "";
        
        public Yellow_Umbrella()
        {
        }

        /// <summary>
        /// Yellow_Umbrella 수신 파일 생성
        /// </summary>
        public void MakeFileData(BaseParameter _base_param)
        {
            _nextParams = _base_param.ExProcInfo; // 추가된 파라미터 설정

            // These reads sit outside the try. A missing key makes the indexer return null and
            // ToString throw, so the caller gets the exception and no status is reported.
            _host = _nextParams["HOST"].ToString();
            _cno = _nextParams["CNO"].ToString();
            _cno_ent = _nextParams["CNO_ENT"].ToString();
            _user_id = _nextParams["USER_ID"].ToString();

            // _param is reused for the start report, the list request and the final report, so all
            // three carry the same cno and cno_ent.
            JObject _param = new JObject();
            _param["cno"] = _cno;
            _param["cno_ent"] = _cno_ent;
            _param["sbcmsg"] = "";

            _param["file_status"] = 1;
            // Status 1 is posted before any work and outside the try, so if this call throws, the
            // job stops without a final status.
            CallAPI("/taxagentw/yellow_umbrella/common/attach_file_make_result/", _param);

            try
            {               

                JArray drf_list = new JArray();
                JObject get_list = JObject.Parse(CallAPI("/taxagentw/yellow_umbrella/common/get_make_list/", _param));

                // A response without drf_list yields a null array, and the Count check below then
                // throws; the catch reports that as status 99.
                drf_list = (JArray)get_list["drf_list"];
                JObject tables = (JObject)get_list["tables"];
                JObject _parameter = (JObject)get_list["parameter"];

                _sbcno = get_list["sbcno"].ToString();
                _cntrno = get_list["cntrno"].ToString();
                _untaplno = get_list["untaplno"].ToString();

                


                // Items run one by one. An exception in any step stops the loop, so files already
                // attached for earlier items remain while the job is reported as 99.
                for (int i = 0; i < drf_list.Count; i++)
                {
                    JObject _item = (JObject)drf_list[i];
                    
                    //Make File
                    string file_path = MakePDF(_item["drf"].ToString(), _parameter, tables, _item["file_name"].ToString());

                    //Read File byte to Base64
                    string str_base64 = Convert.ToBase64String(File.ReadAllBytes(file_path)).ToString();

                    //upload S3
                    string s3_key = UploadS3(_base_param.TOKENID, _base_param.HASHVAL, file_path, _nextParams);

                    //insert upload file
                    JObject param2 = new JObject();
                    param2["cno"] = _cno;
                    param2["cno_ent"] = _cno_ent;
                    // The work month follows the current date.
                    param2["ym_work"] = DateTime.Now.ToString("yyyyMM");
                    param2["upload_cno"] = _cno;
                    param2["ty_menu"] = _menu_type;
                    
                    param2["ty_gubun"] = _item["ty_gubun"];
                    param2["file_path"] = file_path;
                    param2["file_name"] = _item["file_name"].ToString();
                    // The byte length of the exported PDF, sent as text alongside the same bytes
                    // in str_base64.
                    param2["file_size"] = new FileInfo(file_path).Length.ToString();
                    param2["s3_key"] = s3_key;
                    param2["ext"] = "pdf";
                    param2["bucket_type"] = "C";
                    param2["service_code"] = _menu_type;
                    param2["user_id"] = _user_id;
                    param2["user_id"] = _user_id;
                    param2["str_base64"] = str_base64;

                    //첨부파일 저장
                    CallAPI("/taxagentw/yellow_umbrella/common/attach_file/", param2);
                }


                // Reached only after every item has been attached; an empty drf_list also ends
                // here with status 2.
                _param["file_status"] = 2;
            }
            catch (Exception ex)
            {
                //에러사항 기록
                _param["file_status"] = 99;
                // ex.ToString() includes the exception type, message and stack trace, so sbcmsg
                // can be long.
                _param["sbcmsg"] = ex.ToString();
            }
            finally {
                // Runs on success and failure alike and reuses the endpoint that received the
                // start status.
                CallAPI("/taxagentw/yellow_umbrella/common/attach_file_make_result/", _param);
            }
        }

        //  미리보기 pdf생성
        private string MakePDF(string drf, JObject parameter, JObject tables, string file_name)
        {
            // Loads the script into a viewer, binds scalar values and tables, renders it, exports
            // it into a per-scope, per-day folder and returns the full path of the PDF.
            ViewerForm2 viewer = new ViewerForm2();
            viewer.Reset();

            viewer.ToolBarVisible = false;
            System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

            viewer.PrintDocument.PrinterSettings = settings;
            viewer.SetScript(drf);
            // The response may lack parameter; when it is null, the script gets no string values.
            if (parameter != null)
            {
                foreach (KeyValuePair<string, JToken> element in parameter)
                {
                    // Each value is bound through ToString, so numbers arrive as text and nested
                    // objects arrive as JSON text.
                    viewer.SetStringData(element.Key, element.Value.ToString());
                }
            }

            // tables has no null check, so a response without it throws here and the current item
            // fails.
            foreach (KeyValuePair<string, JToken> element in tables)
            {
                // Each value must be JSON text holding an array of row objects, which Json.NET
                // turns into a DataTable whose columns come from the rows.
                DataTable dt = JsonConvert.DeserializeObject<DataTable>(element.Value.ToString());
                viewer.SetRecordset(element.Key, dt);
            }

            viewer.ProgressVisible = false;
            // Renders the report after all data is bound and before ExportPDF writes it.
            viewer.PreDraw();


            string rdm = Guid.NewGuid().ToString();


            // The folder is root/cno_ent/yyyyMMdd/. ResolveUnder rejects a cno_ent that contains
            // '..' or is a rooted path that would escape the root.
            string _create_path = ResolveUnder(Path.GetFullPath(@"C:/MelraliaBravovex/SmartA10/YellowPdf/"), Path.Combine(_cno_ent, DateTime.Now.ToString("yyyyMMdd")) + Path.DirectorySeparatorChar);
            if (!Directory.Exists(_create_path))
            {
                DirectoryInfo di = Directory.CreateDirectory(_create_path);
            }

            // The file name from the API is also resolved under the day folder, so a name such as
            // ..\x is rejected.
            string file_path = ResolveUnder(_create_path, file_name + ".pdf");

            // An earlier export with the same file_name on the same day is deleted and replaced.
            if (File.Exists(file_path))
            {
                File.Delete(file_path);
            }

            viewer.ExportPDF(file_path);

            return file_path;
        }

        /// <summary>
        /// Combines and normalizes the path, then throws unless the result begins with root,
        /// compared case-insensitively. Example: root C:\A\ with B\C gives C:\A\B\C and passes,
        /// while ..\D gives C:\D and throws. The test is a plain prefix check, and both callers
        /// pass a root ending in a separator.
        /// </summary>
        private static string ResolveUnder(string root, string relative)
        {
            string full = Path.GetFullPath(Path.Combine(root, relative));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Invalid path: " + relative);
            }
            return full;
        }

        //S3 업로드
        private string UploadS3(string TOKENID, string HASHVAL, string file_path, JObject sub_params)
        {
            // Read with empty defaults, unlike MakeFileData, which throws on a missing key.
            string HOST = Util.GetJObjectString(sub_params, "HOST", "");
            string CNO = Util.GetJObjectString(sub_params, "CNO", "");
            string s3_key = "";
            JObject resultobject = new JObject();

            // A new helper is built for each file, carrying the token and hash from the base
            // parameter.
            Melralia.Quamevel.Print.Extension.common.S3 s3 = new common.S3(HOST, TOKENID, HASHVAL);

            s3.SetUploadInfo(CNO, file_path);
            // A signature must be issued before upload; each failure records text in a local
            // object and throws, so the job is reported as failed.
            if (s3.IssueSignature("", "taxagent"))
            {
                if (s3.UploadFile("taxagent"))
                {
                    common.S3.Signature resultSignature = s3.GetSignature();
                    // The key is the text after the last '/'; for example, a URL ending in
                    // /files/ab12.pdf yields ab12.pdf. With no '/', LastIndexOf returns -1 and the
                    // whole URL is kept.
                    s3_key = resultSignature.Url.Substring(resultSignature.Url.LastIndexOf('/') + 1);
                }
                else
                {
                    resultobject["error_text"] = "업로드실패";
                    throw new InvalidOperationException(resultobject["error_text"].ToString());
                }
            }
            else
            {
                resultobject["error_text"] = "시그니처 발급실패";
                throw new InvalidOperationException(resultobject["error_text"].ToString());
            }

            return s3_key;
        }

        // API 호출
        private string CallAPI(string url, JObject parameters)
        {
            // Joins _host and the relative endpoint by plain concatenation and returns the raw
            // response text, which callers parse as JSON where needed.
            return ApiCaller.PostApi(this, _host + url, parameters, false);
        }

        private static string m_AES128Key = "YOUR_AES128_KEY";
        
    }


    /// <summary>
    /// Runs the same pipeline for an applicant identified by CNO, USER_NO and USER_ID. It sends no
    /// start status, groups files by user id and reports through the applicant endpoints.
    /// </summary>
    internal class YELLOW_UMBRELLA_APPLICANT
    {
        string pdf_base_path = @"C:\PDF서식자료변환\";
        JObject _nextParams = new JObject();

        string _host = "";
        string _cno = "";
        string _user_no = "";
        string _user_id = "";
        string _menu_type = "taxagent";


        public YELLOW_UMBRELLA_APPLICANT()
        {
        }

        /// <summary>
        /// Yellow_Umbrella 수신 파일 생성
        /// </summary>
        public void MakeFileData(BaseParameter _base_param)
        {
            _nextParams = _base_param.ExProcInfo; // 추가된 파라미터 설정

            _host = _nextParams["HOST"].ToString();
            _cno = _nextParams["CNO"].ToString();
            // USER_NO is required and is sent with the list request, each file and the final
            // status.
            _user_no = _nextParams["USER_NO"].ToString();
            _user_id = _nextParams["USER_ID"].ToString();
            

            JObject _param = new JObject();
            _param["cno"] = _cno;
            _param["user_no"] = _user_no;
            _param["user_id"] = _user_id;
            _param["sbcmsg"] = "";

            // This 1 is never posted on its own; the only status call is in finally, which
            // overwrites it with 2 or 99.
            _param["file_status"] = 1;

            try
            {
                JArray drf_list = new JArray();
                // This request is inside the try, so its failure is reported as status 99.
                JObject get_list = JObject.Parse(CallAPI("/taxagentw/yellow_umbrella/tedge/applicant/retrieve/", _param));

                drf_list = (JArray)get_list["drf_list"];
                JObject tables = (JObject)get_list["tables"];
                JObject _parameter = (JObject)get_list["parameter"];

                

                

                // As in the company flow, the first failing item ends the loop, and earlier files
                // stay attached.
                for (int i = 0; i < drf_list.Count; i++)
                {
                    JObject _item = (JObject)drf_list[i];

                    //Make File
                    string file_path = MakePDF(_item["drf"].ToString(), _parameter, tables, _item["file_name"].ToString());

                    //Read File byte to Base64
                    string str_base64 = Convert.ToBase64String(File.ReadAllBytes(file_path)).ToString();

                    //upload S3
                    string s3_key = UploadS3(_base_param.TOKENID, _base_param.HASHVAL, file_path, _nextParams);

                    //insert upload file
                    JObject param2 = new JObject();
                    param2["cno"] = _cno;
                    // Filled with the same CNO value; no ym_work is sent in this flow.
                    param2["cno_ent"] = _cno;
                    param2["upload_cno"] = _cno;
                    param2["ty_menu"] = _menu_type;

                    param2["ty_gubun"] = _item["ty_gubun"];
                    param2["file_path"] = file_path;
                    param2["file_name"] = _item["file_name"].ToString();
                    param2["file_size"] = new FileInfo(file_path).Length.ToString();
                    param2["s3_key"] = s3_key;
                    param2["ext"] = "pdf";
                    param2["bucket_type"] = "C";
                    param2["service_code"] = _menu_type;
                    param2["user_id"] = _user_id;
                    param2["user_no"] = _user_no;
                    param2["str_base64"] = str_base64;

                    //파일 저장
                    CallAPI("/taxagentw/yellow_umbrella/tedge/applicant/applicant_file/", param2);
                }


                //전송완료                
                _param["file_status"] = 2;
            }
            catch (Exception ex)
            {
                //에러사항 기록
                _param["file_status"] = 99;
                _param["sbcmsg"] = ex.ToString();
            }
            finally {
                // Posts the final status, 2 or 99, to the applicant send_status endpoint.
                CallAPI("/taxagentw/yellow_umbrella/tedge/applicant/send_status/", _param);
            }
        }

        //  미리보기 pdf생성
        private string MakePDF(string drf, JObject parameter, JObject tables, string file_name)
        {
            // Matches the company MakePDF except that the day folder sits under the user id.
            ViewerForm2 viewer = new ViewerForm2();
            viewer.Reset();

            viewer.ToolBarVisible = false;
            System.Drawing.Printing.PrinterSettings settings = new System.Drawing.Printing.PrinterSettings();

            viewer.PrintDocument.PrinterSettings = settings;
            viewer.SetScript(drf);
            if (parameter != null)
            {
                foreach (KeyValuePair<string, JToken> element in parameter)
                {
                    viewer.SetStringData(element.Key, element.Value.ToString());
                }
            }

            foreach (KeyValuePair<string, JToken> element in tables)
            {
                DataTable dt = JsonConvert.DeserializeObject<DataTable>(element.Value.ToString());
                viewer.SetRecordset(element.Key, dt);
            }

            viewer.ProgressVisible = false;
            viewer.PreDraw();


            string rdm = Guid.NewGuid().ToString();


            // The folder is root/user_id/yyyyMMdd/, so a user id containing '..' is rejected by
            // ResolveUnder.
            string _create_path = ResolveUnder(Path.GetFullPath(@"C:/MelraliaBravovex/SmartA10/YellowPdf/"), Path.Combine(_user_id, DateTime.Now.ToString("yyyyMMdd")) + Path.DirectorySeparatorChar);
            if (!Directory.Exists(_create_path))
            {
                DirectoryInfo di = Directory.CreateDirectory(_create_path);
            }

            string file_path = ResolveUnder(_create_path, file_name + ".pdf");

            if (File.Exists(file_path))
            {
                File.Delete(file_path);
            }

            viewer.ExportPDF(file_path);

            return file_path;
        }

        private static string ResolveUnder(string root, string relative)
        {
            string full = Path.GetFullPath(Path.Combine(root, relative));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("Invalid path: " + relative);
            }
            return full;
        }

        //S3 업로드
        private string UploadS3(string TOKENID, string HASHVAL, string file_path, JObject sub_params)
        {
            string HOST = Util.GetJObjectString(sub_params, "HOST", "");
            string CNO = Util.GetJObjectString(sub_params, "CNO", "");
            string s3_key = "";
            JObject resultobject = new JObject();

            Melralia.Quamevel.Print.Extension.common.S3 s3 = new common.S3(HOST, TOKENID, HASHVAL);

            s3.SetUploadInfo(CNO, file_path);
            // A signature is requested before the upload; either failure throws, which stops the
            // item loop and leads to status 99.
            if (s3.IssueSignature("", "taxagent"))
            {
                if (s3.UploadFile("taxagent"))
                {
                    common.S3.Signature resultSignature = s3.GetSignature();
                    // Same last-segment rule as in the company class.
                    s3_key = resultSignature.Url.Substring(resultSignature.Url.LastIndexOf('/') + 1);
                }
                else
                {
                    resultobject["error_text"] = "업로드실패";
                    throw new InvalidOperationException(resultobject["error_text"].ToString());
                }
            }
            else
            {
                resultobject["error_text"] = "시그니처 발급실패";
                throw new InvalidOperationException(resultobject["error_text"].ToString());
            }

            return s3_key;
        }

        // API 호출
        private string CallAPI(string url, JObject parameters)
        {
            return ApiCaller.PostApi(this, _host + url, parameters, false);
        }

        private static string m_AES128Key = "YOUR_AES128_KEY";
    }
}
