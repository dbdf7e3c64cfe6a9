using System;

namespace Melralia.ReportViewer.Viewer
{
    /// <summary>
    /// Cancel starts false and Password null. Because this is a class, any value a handler sets
    /// stays on the object the raiser passed in.
    /// </summary>
    public class StartPrintDRFEvnetArgs : EventArgs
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

        /// <summary>
        /// 취소여부
        /// </summary>
        public bool Cancel { get; set; }

        /// <summary>
        /// 암호 설정
        /// </summary>
        public string Password { get; set; }
        #endregion
    }
}
