/*
 * GetValue returns the Value of a node's only child, or an empty string when it has none or
 * several.
 */
namespace Melralia.Windows.Print.Dialog.Data.PrintInfo
{
    using System.Xml;

    public abstract class SFBase
    {
        protected string GetValue(XmlNode node)
        {
            if (node.ChildNodes.Count == 1)
            {
                return node.ChildNodes[0].Value;
            }
            return string.Empty;
        }
    }
}
