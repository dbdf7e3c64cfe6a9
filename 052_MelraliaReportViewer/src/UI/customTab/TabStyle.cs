namespace Melralia.ReportViewer.UI.customTab
{
    /// <summary>
    /// The tabstyle for the tabcontrol.
    /// </summary>
    public enum TabStyle
    {
        /// <summary>
        /// None is 0, so an unset TabStyle holds it.
        /// </summary>
        None,
        Default,
        VisualStudio,
        Rounded,
        Angled,
        Chrome,
        IE8,
        VS2010,
        RD
    }
}
