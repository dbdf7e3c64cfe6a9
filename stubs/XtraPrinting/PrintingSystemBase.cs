// Stand-in for the outside printing suite's PrintingSystemBase: page settings, PDF export options and page creation.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;

namespace DevExpress.XtraPrinting
{
    public enum PrintingPermissions
    {
        None,
        LowResolution,
        HighResolution
    }

    public class PdfPermissionsOptions
    {
        public bool EnableCopying { get; set; } = true;
        public bool EnableScreenReaders { get; set; } = true;
        public PrintingPermissions PrintingPermissions { get; set; } = PrintingPermissions.HighResolution;
    }

    public class PdfPasswordSecurityOptions
    {
        public string OpenPassword { get; set; } = "";
        public string PermissionsPassword { get; set; } = "";
        public PdfPermissionsOptions PermissionsOptions { get; } = new PdfPermissionsOptions();
    }

    public class PdfExportOptions
    {
        /// <summary>Font names, separated by ';', that are never embedded.</summary>
        public string NeverEmbeddedFonts { get; set; } = "";
        public PdfPasswordSecurityOptions PasswordSecurityOptions { get; } = new PdfPasswordSecurityOptions();
    }

    public class ExportOptions
    {
        public PdfExportOptions Pdf { get; } = new PdfExportOptions();
    }

    /// <summary>Paper of the document, in hundredths of an inch like System.Drawing.Printing.</summary>
    public class XtraPageSettings : IDisposable
    {
        public bool Landscape { get; set; }
        public PaperKind PaperKind { get; set; } = PaperKind.A4;

        public SizeF PaperSize
        {
            get
            {
                SizeF s;
                switch (PaperKind)
                {
                    case PaperKind.A3: s = new SizeF(1169, 1654); break;
                    case PaperKind.A5: s = new SizeF(583, 827); break;
                    case PaperKind.B4: s = new SizeF(984, 1390); break;
                    case PaperKind.B5: s = new SizeF(693, 984); break;
                    case PaperKind.Letter: s = new SizeF(850, 1100); break;
                    case PaperKind.Legal: s = new SizeF(850, 1400); break;
                    default: s = new SizeF(827, 1169); break;
                }
                return Landscape ? new SizeF(s.Height, s.Width) : s;
            }
        }

        public void Dispose() { }
    }

    /// <summary>One page; PageSize is in document units (1/300 inch).</summary>
    public class Page
    {
        public Page(SizeF pageSize)
        {
            PageSize = pageSize;
        }

        public SizeF PageSize { get; private set; }
    }

    public class PrintingSystemBase : Component
    {
        public PrintingSystemBase() { }

        public PrintingSystemBase(IContainer container)
        {
            if (container != null) container.Add(this);
        }

        public ExportOptions ExportOptions { get; } = new ExportOptions();

        public XtraPageSettings PageSettings { get; } = new XtraPageSettings();

        public Page CreatePage()
        {
            SizeF s = PageSettings.PaperSize;
            return new Page(new SizeF(s.Width * 3f, s.Height * 3f));
        }
    }
}
