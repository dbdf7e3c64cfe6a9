using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DIALOG.CloudFaxReceiver.BatchFax;
using Melralia.BravoVex.SmartA.ExpansionPack.SmartFax;
using Melralia.PrintHelper.Common.Data;
using Melralia.Quamevel.Print.Extension;
using Newtonsoft.Json.Linq;

namespace Examples
{
    // 054: the print extensions' dispatcher runs, for a BaseParameter against the stand-in, the report
    // layout job (forms and columns from the print API made into a .drf under Print\kor) and the bulk-mail
    // job (signed service key, each mail with its attachments, the result log); and the jobs that render the
    // 048 designer's layout (saved under print/kor beside the library) through the viewer:
    //   fax     two forms to one merged fax TIFF, handed to 005's batch fax dialog, which is closed here (its
    //           fax service's sign-in refuses)
    //   qr      a QR e-filing: checked, rendered to TIFF, reviewed (the review is confirmed here), AES-encrypted
    //           and sent to the SOAP service wsRecoImage, the result posted; sent again, the check refuses it
    //   yellow  the Yellow Umbrella and applicant PDFs: made from the make-list, uploaded to object storage
    // Examples.exe 054 [multipart|fax|qr|yellow]
    public static class Example054
    {
        public const string Token = "print-token-01", Hash = "print-hash-01";

        /// <summary>Two mails, each with one attachment from a folder of its own.</summary>
        public static BaseParameter MailJob(string serverUrl, bool multipart)
        {
            string dir = Path.Combine(Path.GetTempPath(), "mail054-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "급여명세서_김하늘.pdf"), "%PDF-1.4 kim");
            File.WriteAllText(Path.Combine(dir, "급여명세서_이바다.pdf"), "%PDF-1.4 lee, a longer one");
            GlobalData.PRINT_EXTENSION_LOCAL_HOST = serverUrl.TrimEnd('/');
            return new BaseParameter
            {
                CNO = Example007.Cno,
                TOKENID = Token,
                HASHVAL = Hash,
                DIRECTORY = dir,
                ExProcInfo = new JObject
                {
                    ["PROC"] = PrintExtension.EMAIL,
                    ["API"] = serverUrl + (multipart ? "mail/multipart/send/" : "mail/send/"),
                    ["BASE_PARAM"] = new JObject { ["mail_title"] = "12월 급여명세서", ["mail_from"] = "hr@example.test", ["mail_contents"] = "첨부를 확인하세요." },
                    ["SUB_LIST"] = new JArray
                    {
                        new JObject { ["cd_emp"] = "E01", ["mail_to"] = "kim@example.test", ["file_list"] = new JArray("급여명세서_김하늘.pdf") },
                        new JObject { ["cd_emp"] = "E02", ["mail_to"] = "lee@example.test", ["file_list"] = "급여명세서_이바다.pdf" }
                    }
                }
            };
        }

        /// <summary>The payroll statement layout (SACL0129) from the forms and columns the print API gives.</summary>
        public static BaseParameter LayoutJob(string serverUrl, string proc = PrintExtension.SACL0129, string indexes = null)
        {
            JObject apiParams = new JObject { ["ym_insa"] = "202612" };
            if (indexes != null) apiParams["sq_indexs"] = indexes;
            return new BaseParameter
            {
                CNO = Example007.Cno,
                TOKENID = Token,
                HASHVAL = Hash,
                ExProcInfo = new JObject
                {
                    ["PROC"] = proc,
                    ["BASE_PARAM"] = new JObject { ["API"] = serverUrl + "smarta/sacl0129/layout/", ["APIParams"] = apiParams }
                }
            };
        }

        /// <summary>The session of a job against the stand-in.</summary>
        public static BaseParameter Session(JObject job)
        {
            return new BaseParameter { CNO = Example007.Cno, USERID = "user1", TOKENID = Token, HASHVAL = Hash, ExProcInfo = job };
        }

        /// <summary>The 048 designer's layout saved under each name in print/kor beside the library (where the fax job reads).</summary>
        public static string Layouts(params string[] names)
        {
            string dir = Path.Combine(Path.GetDirectoryName(typeof(PrintExtension).Assembly.Location), "print", "kor");
            Directory.CreateDirectory(dir);
            foreach (string name in names) Example048.SaveDrf(Example048.MakeTemplate(), Path.Combine(dir, name + ".drf"));
            return dir;
        }

        /// <summary>Two forms of a workplace faxed to the labour office, the fax API on the loopback host.</summary>
        public static BaseParameter FaxJob(string serverUrl)
        {
            Layouts("SWSM0128", "SWSM0105");
            GlobalData.PRINT_EXTENSION_LOCAL_HOST = serverUrl.TrimEnd('/');
            JArray forms = new JArray();
            foreach (string form in new[] { "SWSM0128", "SWSM0105" })
                forms.Add(new JObject { ["CD_FORM"] = form, ["PRINT_API"] = serverUrl + "smarta/print/form/", ["PRINT_API_PARAMS"] = "cno=1001&ym_insa=202612&cd_form=" + form, ["DRF"] = form + ".drf" });
            return Session(new JObject
            {
                ["PROC"] = PrintExtension.FAX, ["DOMAIN"] = "127.0.0.1", ["MENU_ID"] = "SWSM0163", ["YM_INSA"] = "202612", ["CD_SMWORKPLC"] = "W01",
                ["NM_WORKPLC"] = "근로복지공단 서울지사", ["FAX1"] = "02", ["FAX2"] = "2670", ["FAX3"] = "0300", ["NO_COMMONWPLC"] = "12345678900", ["SUB_LIST"] = forms
            });
        }

        /// <summary>One QR filing (SWSM0105) with its check, print and result APIs; the TIFF goes to tifDir.</summary>
        public static BaseParameter QrJob(string serverUrl, string tifDir)
        {
            string drf = Path.Combine(Layouts("SWSM0105"), "SWSM0105.drf");
            Melralia.Quamevel.Print.Extension.QrSend_Real.wsRecoImage.DefaultUrl = serverUrl + "QrSend/wsRecoImage.asmx";
            JObject filing = new JObject
            {
                ["PATH"] = tifDir + Path.DirectorySeparatorChar, ["FILENAME"] = "SWSM0105_1001.tif", ["cd_menu"] = "SWSM0105", ["nm_menu"] = "피보험자격취득신고", ["INSURE"] = "", ["DRF"] = drf,
                ["API1"] = new JObject { ["url"] = serverUrl + "smarta/print/form/", ["check_url"] = serverUrl + "smarta/qr/check/", ["params"] = new JObject { ["cno"] = Example007.Cno, ["cd_form"] = "SWSM0105", ["cd_menu"] = "SWSM0105", ["ym_insa"] = "202612" } },
                ["API2"] = new JObject { ["url"] = serverUrl + "smarta/qr/result/", ["params"] = new JObject { ["cd_menu"] = "SWSM0105" } }
            };
            return Session(new JObject { ["PROC"] = PrintExtension.QR, ["NOTI_API"] = serverUrl + "smarta/qr/notice/", ["SUB_LIST"] = new JArray { new JArray { filing } } });
        }

        /// <summary>The Yellow Umbrella job (or its applicant variant); the make-list names the layout print/kor/YELLOW.drf from the program's folder.</summary>
        public static BaseParameter YellowJob(string serverUrl, bool applicant)
        {
            Layouts("YELLOW");
            Directory.SetCurrentDirectory(Path.GetDirectoryName(typeof(PrintExtension).Assembly.Location));
            return Session(new JObject
            {
                ["PROC"] = applicant ? PrintExtension.YELLOW_UMBRELLA_APPLICANT : PrintExtension.YELLOW_UMBRELLA, ["HOST"] = serverUrl.TrimEnd('/'),
                ["CNO"] = Example007.Cno, ["CNO_ENT"] = Example007.Cno, ["USER_NO"] = "U01", ["USER_ID"] = "user1"
            });
        }

        public static int Run(string[] args)
        {
            using (ServerStandIn.Server server = Example007.Connect(new string[0]))
            {
                switch (args.Length > 0 ? args[0] : "")
                {
                    case "fax": return Fax(server);
                    case "qr": return Qr(server);
                    case "yellow": return Yellow(server);
                }
                string layouts = Path.Combine(System.Windows.Forms.Application.StartupPath, "print", "kor");
                Directory.CreateDirectory(layouts);
                Console.WriteLine("== layout job: " + new PrintExtension().Run(LayoutJob(server.BaseUrl)));
                string drf = Path.Combine(layouts, "SACL0122_1.drf");
                Console.WriteLine("   " + drf + ": " + new FileInfo(drf).Length + " bytes");
                // The e-book variant: one layout file a form index.
                Console.WriteLine("== e-book layout job: " + new PrintExtension().Run(LayoutJob(server.BaseUrl, PrintExtension.SACL0129_EBOOK, "2,3")));
                foreach (string index in new[] { "2", "3" })
                    Console.WriteLine("   SACL0122_" + index + ".drf: " + new FileInfo(Path.Combine(layouts, "SACL0122_" + index + ".drf")).Length + " bytes");

                object code = new PrintExtension().Run(MailJob(server.BaseUrl, args.Length > 0 && args[0] == "multipart"));
                Console.WriteLine("== mail job: " + code);
                foreach (JToken mail in ServerStandIn.Server.Load("print_mails"))
                    Console.WriteLine("   mail to " + mail["mail_to"] + " '" + mail["mail_title"] + "': " + mail["files"].ToString(Newtonsoft.Json.Formatting.None));
                foreach (JToken log in ServerStandIn.Server.Load("print_logs"))
                    Console.WriteLine("   log " + log["menu_id"] + " cno " + log["cno"] + ": " + log["json_data"].ToString(Newtonsoft.Json.Formatting.None));
            }
            return 0;
        }

        static int Fax(ServerStandIn.Server server)
        {
            OneShotAPI api = new OneShotAPI();
            api.API.Url = server.BaseUrl + "SmartFax/SmartA.asmx";
            api.CallBackAPI.Url = server.BaseUrl + "SmartFax/wsCallbackNo.asmx";
            api.MmsAPI.Url = server.BaseUrl + "SmartFax/ws_PayMms.asmx";
            ReceriverDalogBatch.OneShotAPI = api;
            string tif = null;
            // The dialog's boxes are answered, and the dialog is closed once shown, as a user who does not send would.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && !f.InvokeRequired).ToList())
                {
                    ReceriverDalogBatch dialog = form as ReceriverDalogBatch;
                    if (dialog == null)
                    {
                        var message = form.GetType().GetField("_argument", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)?.GetValue(form) as Melralia.Common.Windows.Forms.MsgBoxArgument;
                        Console.WriteLine("   message box: {0}", message != null ? message.Caption + ": " + message.Text.Split('\n')[0].Trim() : form.Text);
                        form.Close();
                        continue;
                    }
                    foreach (FDOCPrintPreview doc in dialog.FaxParams)
                    {
                        Console.WriteLine("   batch dialog: fax '{0}' to {1} {2}, {3} page(s), from {4} ({5}), file {6}", doc.FSInfo.FAX_TITLE, doc.FSInfo.RcptName, doc.FSInfo.FAX_TO, doc.FSInfo.Pages, doc.FSInfo.ComName, doc.FSInfo.ComNo, doc.FSInfo.FAX_FILE_NM);
                        tif = Path.Combine(Path.GetDirectoryName(typeof(PrintExtension).Assembly.Location), "BatchFax", doc.FSInfo.FAX_FILE_NM);
                    }
                    dialog.Close();
                }
            };
            timer.Start();
            Console.WriteLine("== fax job: " + new PrintExtension().Run(FaxJob(server.BaseUrl)));
            timer.Stop();
            if (tif != null) Console.WriteLine("   " + DescribeTiff(tif));
            Console.WriteLine("   results stored: " + ServerStandIn.Server.Load("print_fax_results").Count);
            return 0;
        }

        /// <summary>A TIFF's size and its pages' sizes in pixels.</summary>
        public static string DescribeTiff(string path)
        {
            using (Image tiff = Image.FromFile(path))
            {
                List<string> pages = new List<string>();
                for (int i = 0; i < tiff.GetFrameCount(FrameDimension.Page); i++)
                {
                    tiff.SelectActiveFrame(FrameDimension.Page, i);
                    pages.Add(tiff.Width + "x" + tiff.Height);
                }
                return string.Format("{0}: {1} bytes, {2} page(s) {3}", Path.GetFileName(path), new FileInfo(path).Length, pages.Count, string.Join(", ", pages));
            }
        }

        static int Qr(ServerStandIn.Server server)
        {
            string dir = Path.Combine(Path.GetTempPath(), "qr054-" + Guid.NewGuid().ToString("N"));
            // The review dialog is confirmed once it shows its pages.
            Timer timer = new Timer { Interval = 500 };
            timer.Tick += delegate
            {
                foreach (Form form in System.Windows.Forms.Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "TIFCheckDlg").ToList())
                {
                    Console.WriteLine("   review '{0}': page {1}", form.Text, form.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Label>().First().Text);
                    form.Controls.OfType<FlowLayoutPanel>().First().Controls.OfType<Button>().First(b => b.Text == "전송").PerformClick();
                }
            };
            timer.Start();
            for (int run = 1; run <= 2; run++)
            {
                new PrintExtension().Run(QrJob(server.BaseUrl, dir));
                Console.WriteLine("== qr job, run {0}:", run);
                foreach (JToken result in ServerStandIn.Server.Load("print_qr_results"))
                    Console.WriteLine("   result: ty_result {0} '{1}' cd_guid {2}", result["ty_result"], result["result_txt"], result["cd_guid"]);
            }
            timer.Stop();
            string tif = Path.Combine(dir, "SWSM0105_1001.tif");
            Console.WriteLine("   " + DescribeTiff(tif));
            foreach (JToken filing in ServerStandIn.Server.Load("print_qr_filings"))
                Console.WriteLine("   SOAP {0}: jsonData {1} chars, bData {2} bytes (the TIFF's {3} bytes AES-encrypted: {4}), answered {5}", filing["method"], ((string)filing["jsonData"]).Length,
                    filing["size"], new FileInfo(tif).Length, (int)filing["size"] == (new FileInfo(tif).Length / 16 + 1) * 16, filing["code"]);
            foreach (JToken notice in ServerStandIn.Server.Load("print_qr_notices"))
                Console.WriteLine("   notice for cno {0}: {1} sent", notice["cno"], notice["sent"]);
            return 0;
        }

        static int Yellow(ServerStandIn.Server server)
        {
            new PrintExtension().Run(YellowJob(server.BaseUrl, false));
            new PrintExtension().Run(YellowJob(server.BaseUrl, true));
            foreach (JToken status in ServerStandIn.Server.Load("print_yellow_status"))
                Console.WriteLine("== status {0} {1}", status["file_status"], status["sbcmsg"]);
            foreach (JToken file in ServerStandIn.Server.Load("print_yellow_attachments"))
                Console.WriteLine("   attached {0} (s3 key {1}, {2} bytes)", file["file_name"], file["s3_key"], file["file_size"]);
            foreach (JToken upload in ServerStandIn.Server.Load("print_s3_objects"))
                Console.WriteLine("   uploaded {0}: {1}", upload["key"], DescribePdf((string)upload["file"]));
            return 0;
        }

        /// <summary>Whether a file is a PDF, and its page count.</summary>
        public static string DescribePdf(string path)
        {
            byte[] head = File.ReadAllBytes(path).Take(5).ToArray();
            if (System.Text.Encoding.ASCII.GetString(head) != "%PDF-") return "not a PDF";
            return "%PDF, " + PdfSharp.Pdf.IO.PdfReader.Open(path, PdfSharp.Pdf.IO.PdfDocumentOpenMode.Import).PageCount + " page(s), " + new FileInfo(path).Length + " bytes";
        }
    }
}
