using Melralia.Quamevel.Print.Extension.common;
using Melralia.Quamevel.Print.Extension.function;

namespace Melralia.Quamevel.Print.Extension
{
    public partial class PrintExtension
    {
        partial void RunViewerJob(string proc, BaseParameter param, ref object result, ref bool handled)
        {
            handled = true;
            switch (proc)
            {
                case FAX: result = new FaxSender().SendFax(param); break;
                case QR: new QrSender().SendQrData(param.ExProcInfo); break;
                case YELLOW_UMBRELLA: new Yellow_Umbrella().MakeFileData(param); break;
                case YELLOW_UMBRELLA_APPLICANT: new YELLOW_UMBRELLA_APPLICANT().MakeFileData(param); break;
                default: handled = false; break;
            }
        }
    }
}
