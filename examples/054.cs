using System;
using System.IO;
using Melralia.PrintHelper.Common.Data;
using Melralia.Quamevel.Print.Extension;
using Newtonsoft.Json.Linq;

namespace Examples
{
    // 054: the print extensions' dispatcher runs, for a BaseParameter against the stand-in, the report
    // layout job (forms and columns from the print API made into a .drf under Print\kor) and the bulk-mail
    // job (signed service key, each mail with its attachments, the result log). The fax, QR and Yellow
    // Umbrella jobs need the report viewer (052) and are not in the build yet.
    // Examples.exe 054 [multipart]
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
        public static BaseParameter LayoutJob(string serverUrl)
        {
            return new BaseParameter
            {
                CNO = Example007.Cno,
                TOKENID = Token,
                HASHVAL = Hash,
                ExProcInfo = new JObject
                {
                    ["PROC"] = PrintExtension.SACL0129,
                    ["BASE_PARAM"] = new JObject { ["API"] = serverUrl + "smarta/sacl0129/layout/", ["APIParams"] = new JObject { ["ym_insa"] = "202612" } }
                }
            };
        }

        public static int Run(string[] args)
        {
            using (ServerStandIn.Server server = Example007.Connect(new string[0]))
            {
                string layouts = Path.Combine(System.Windows.Forms.Application.StartupPath, "Print", "kor");
                Directory.CreateDirectory(layouts);
                Console.WriteLine("== layout job: " + new PrintExtension().Run(LayoutJob(server.BaseUrl)));
                string drf = Path.Combine(layouts, "SACL0122_1.drf");
                Console.WriteLine("   " + drf + ": " + new FileInfo(drf).Length + " bytes");

                object code = new PrintExtension().Run(MailJob(server.BaseUrl, args.Length > 0 && args[0] == "multipart"));
                Console.WriteLine("== mail job: " + code);
                foreach (JToken mail in ServerStandIn.Server.Load("print_mails"))
                    Console.WriteLine("   mail to " + mail["mail_to"] + " '" + mail["mail_title"] + "': " + mail["files"].ToString(Newtonsoft.Json.Formatting.None));
                foreach (JToken log in ServerStandIn.Server.Load("print_logs"))
                    Console.WriteLine("   log " + log["menu_id"] + " cno " + log["cno"] + ": " + log["json_data"].ToString(Newtonsoft.Json.Formatting.None));
            }
            return 0;
        }
    }
}
