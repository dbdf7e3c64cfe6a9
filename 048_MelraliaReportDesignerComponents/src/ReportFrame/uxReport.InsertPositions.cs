using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using Melralia.ReportDesigner.Components.Drawing;
using Melralia.ReportDesigner.Components.Environment;
using System.ComponentModel.Design.Serialization;
using Melralia.ReportDesigner.Components.Tools;
using Melralia.ReportDesigner.Components.Controls;
using System.Drawing.Printing;

using Melralia.ReportDesigner.FileManager;
using Melralia.ReportDesigner.Components.DataSchema;

namespace Melralia.ReportDesigner.Components.ReportFrame
{
    #region Report
    /// <summary>
    /// Designer surface for one report page: the column and row insertion sides. Its attributes and
    /// delegates stand in uxReport.cs.
    /// </summary>
    public partial class uxReport : UserControl
    {
        public enum AddColPosition
        {
            ColLeft,
            ColRight
        }

        public enum AddRowPosition
        {
            RowTop,
            RowBottom
        }
    }
    #endregion
}
