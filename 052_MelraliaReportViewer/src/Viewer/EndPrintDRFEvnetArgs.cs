using System;

namespace Melralia.ReportViewer.Viewer
{
    /// <summary>
    /// Has no Cancel or Password, so a handler of the end event cannot stop or change the output
    /// through these args.
    /// </summary>
    public class EndPrintDRFEvnetArgs : EventArgs
    {
        #region 변수 및 프로퍼티
        /// <summary>
        /// PrintState
        /// </summary>
        public ViewerForm2.PrintState PrintState { get; set; }

        /// <summary>
        /// FileName
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// 전체 페이지 수
        /// </summary>
        public int TotalPageCount { get; set; }

        /// <summary>
        /// 프린터 이름
        /// </summary>
        public string PrinterName { get; set; }
        #endregion
    }
}
