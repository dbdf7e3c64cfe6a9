// Stand-in for the outside suite's printing contracts and look-and-feel that 023's DynamicPrintHelper is
// compiled against: the printable and its link, the printing system's base, the export options and the
// partial-name loader. The printing engine itself (loaded by name at run time) is not here, so the helper
// finds no engine: printing and preview do nothing and exports report that the engine is missing.
using System;
using System.ComponentModel;
using System.Reflection;

namespace Melralia.Data.Utils
{
    public static class Helpers
    {
        /// <summary>The assembly of that name, or null where it is not installed.</summary>
        public static Assembly LoadWithPartialName(string name)
        {
            try { return Assembly.Load(name); }
            catch (System.IO.IOException) { return null; }
        }
    }
}

namespace Melralia.LookAndFeel
{
    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
    }

    public interface ISupportLookAndFeel
    {
        UserLookAndFeel LookAndFeel { get; }
    }
}

namespace Melralia.XtraPrinting
{
    /// <summary>A control that can be printed through a link.</summary>
    public interface IPrintable { }

    public interface ILink
    {
        void CreateDocument();
    }

    public enum VerticalContentSplitting { Exact, Smart }

    public class PrintingSystemBase : Component { }

    public class ExportOptionsBase { }
    public class XlsExportOptions : ExportOptionsBase { }
    public class XlsxExportOptions : ExportOptionsBase { }
    public class PdfExportOptions : ExportOptionsBase { }
    public class HtmlExportOptions : ExportOptionsBase { }
    public class MhtExportOptions : ExportOptionsBase { }
    public class TextExportOptions : ExportOptionsBase { }
    public class CsvExportOptions : ExportOptionsBase { }
    public class ImageExportOptions : ExportOptionsBase { }
}

namespace Melralia.XtraPrintingLinks
{
    using Melralia.XtraPrinting;

    public abstract class PrintableComponentLinkBase : Component, ILink
    {
        public VerticalContentSplitting VerticalContentSplitting { get; set; }
        public PrintingSystemBase PrintingSystemBase { get; set; }
        public IPrintable Component { get; set; }
        public abstract void CreateDocument();
    }
}
