namespace Melralia.ReportDesigner.Components.Tools
{
    /// <summary>
    /// The tool that adds components and labels (Common._tools[1]); bands ask it for new labels
    /// dropped from the data tree.
    /// </summary>
    public abstract class LabelTool : ToolObject
    {
    }
}
