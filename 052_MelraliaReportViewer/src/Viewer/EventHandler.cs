using Melralia.ReportDesigner.Components.Environment;
using System.Windows.Forms;

namespace Melralia.ReportViewer.Viewer
{
    /// <summary>
    /// When several handlers are attached, each receives the same args object. A later handler
    /// sees, and can overwrite, a Cancel set by an earlier one.
    /// </summary>
    public delegate void StartPrintDRFHandler(object sender, StartPrintDRFEvnetArgs data);

    /// <summary>
    /// Paired with StartPrintDRFHandler. Its args carry the same output details but have no Cancel.
    /// </summary>
    public delegate void EndPrintDRFHandler(object sender, EndPrintDRFEvnetArgs data);

    /// <summary>
    /// 출력환경 설정 데이터
    /// </summary>
    public struct PrintSetFormInfo
    {
        /// <summary>
        /// 출력일시@
        /// </summary>
        public bool IsPrintDate;
        /// <summary>
        /// 페이지번호@
        /// </summary>
        public bool IsPageNum;
        /// <summary>
        /// 머릿말 표시@
        /// </summary>
        public bool IsHeadText;
        /// <summary>
        /// 머릿말 정렬@
        /// </summary>
        public HorizontalAlignment HeadAlign;
        /// <summary>
        /// 머릿말 내용@
        /// </summary>
        public string HeadText;
        /// <summary>
        /// 꼬릿말 표시@
        /// </summary>
        public bool IsTailText;
        /// <summary>
        /// 꼬릿말 정렬@
        /// </summary>
        public HorizontalAlignment TailAlign;
        /// <summary>
        /// 꼬릿말 내용@
        /// </summary>
        public string TailText;
        /// <summary>
        /// 가로로 출력여부@
        /// </summary>
        public bool IsHorizontal;
        /// <summary>
        /// 결재칸
        /// </summary>
        public ApprovalInfo Approvalinfo;
    }
}
