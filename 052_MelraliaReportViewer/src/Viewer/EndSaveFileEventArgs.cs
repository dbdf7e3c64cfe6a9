/*
 * Defines how a completed file save is reported: a handler receives one EndSaveFileEventArgs
 * holding the saved file name, an alias name and a success flag.
 */
using DevExpress.XtraPrinting;
using Melralia.ReportDesigner.Components.Environment;
using Melralia.ReportDesigner.FileManager;
using Melralia.ReportViewer;
using Melralia.ReportViewer.UI;
using Localization;
using System;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.Layout;

namespace Melralia.ReportViewer.Viewer
{
    #region 출력종료 이벤트 핸들러 / 닫기 이벤트 핸들러
    /// <summary>
    /// Unlike the print handlers, this delegate passes no sender, only the arguments object.
    /// </summary>
    public delegate void EndSaveFileHandler(EndSaveFileEventArgs args);
    /// <summary>
    /// EndSaveFileHandler 이벤트 발생시 넘어주는 인수
    /// </summary>
    public class EndSaveFileEventArgs : EventArgs
    {
        public string SaveFileName { get; set; }
        public string AliasName { get; set; }
        /// <summary>
        /// Stays false unless the raiser sets it.
        /// </summary>
        public bool IsSuccessful { get; set; }
    }
    #endregion
}
