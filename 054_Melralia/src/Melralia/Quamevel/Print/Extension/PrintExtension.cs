using System;
using Melralia.Quamevel.Print.Extension.common;
using Melralia.Quamevel.Print.Extension.function;

namespace Melralia.Quamevel.Print.Extension
{
    /// <summary>
    /// Runs one print-extension job for a BaseParameter: its session (CNO, TOKENID, HASHVAL) signs the
    /// calls, ExProcInfo["PROC"] names the job and ExProcInfo holds the job's own data.
    /// </summary>
    public partial class PrintExtension
    {
        public const string EMAIL = "EMAIL";
        public const string FAX = "FAX";
        public const string QR = "QR";
        public const string SACL0129 = "SACL0129";
        public const string SACL0129_EBOOK = "SACL0129_EBOOK";
        public const string YELLOW_UMBRELLA = "YELLOW_UMBRELLA";
        public const string YELLOW_UMBRELLA_APPLICANT = "YELLOW_UMBRELLA_APPLICANT";

        /// <summary>Runs the job and gives what it returns (the mail job's code, the fax or report job's success).</summary>
        public object Run(BaseParameter param)
        {
            ApiCaller.CNO = param.CNO;
            ApiCaller.TokenID = param.TOKENID;
            ApiCaller.HashVal = param.HASHVAL;
            string proc = param.ExProcInfo["PROC"] == null ? string.Empty : param.ExProcInfo["PROC"].ToString();
            if (proc == EMAIL)
            {
                return new EmailManager().SendAttachment(param.DIRECTORY, param.ExProcInfo);
            }
            if (proc == SACL0129)
            {
                return new DrfMaker().makeSACL0129(param.ExProcInfo);
            }
            if (proc == SACL0129_EBOOK)
            {
                return new DrfMaker().makeSACL0129_EBook(param.ExProcInfo);
            }
            object result = null;
            bool handled = false;
            RunViewerJob(proc, param, ref result, ref handled);
            if (!handled)
            {
                throw new NotSupportedException("인쇄 확장 작업을 실행할 수 없습니다: " + proc);
            }
            return result;
        }

        /// <summary>The jobs that render reports through the viewer (PrintExtension.Jobs.cs).</summary>
        partial void RunViewerJob(string proc, BaseParameter param, ref object result, ref bool handled);
    }
}
