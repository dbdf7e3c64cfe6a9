// Stand-in for the outside printing suite's PdfGraphics: draws in document units (1/300 inch) onto PDF pages through the served PDFsharp and writes the document to the stream on Flush.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Pdf;

namespace DevExpress.XtraPrinting.Export.Pdf
{
    public class PdfGraphics
    {
        private const double PointsPerUnit = 72.0 / 300.0;
        private readonly Stream _stream;
        private readonly PrintingSystemBase _ps;
        private PdfDocument _document = NewDocument();
        private XGraphics _gfx;

        public PdfGraphics(Stream stream, PrintingSystemBase ps)
        {
            _stream = stream;
            _ps = ps;
        }

        /// <summary>Number of pages added so far.</summary>
        public int PageCount { get { return _document.PageCount; } }

        public void AddPage(SizeF pageSize)
        {
            if (_gfx != null) _gfx.Dispose();
            PdfPage page = _document.AddPage();
            page.Width = XUnit.FromPoint(pageSize.Width * PointsPerUnit);
            page.Height = XUnit.FromPoint(pageSize.Height * PointsPerUnit);
            _gfx = XGraphics.FromPdfPage(page);
            _gfx.ScaleTransform(PointsPerUnit);
        }

        public void SetDrawingPage(Page page) { }

        public void TranslateTransform(float dx, float dy)
        {
            _gfx.TranslateTransform(dx, dy);
        }

        public void RotateTransform(float angle)
        {
            _gfx.RotateTransform(angle);
        }

        private static XPen ToPen(Pen pen)
        {
            XPen x = new XPen(XColor.FromArgb(pen.Color.ToArgb()), pen.Width * 3);
            switch (pen.DashStyle)
            {
                case DashStyle.Dash: x.DashStyle = XDashStyle.Dash; break;
                case DashStyle.Dot: x.DashStyle = XDashStyle.Dot; break;
                case DashStyle.DashDot: x.DashStyle = XDashStyle.DashDot; break;
                case DashStyle.DashDotDot: x.DashStyle = XDashStyle.DashDotDot; break;
            }
            return x;
        }

        private static XBrush ToBrush(Brush brush)
        {
            SolidBrush sb = brush as SolidBrush;
            return new XSolidBrush(XColor.FromArgb((sb != null ? sb.Color : Color.Black).ToArgb()));
        }

        public void DrawLine(Pen pen, float x1, float y1, float x2, float y2)
        {
            _gfx.DrawLine(ToPen(pen), x1, y1, x2, y2);
        }

        public void DrawLine(Pen pen, PointF p1, PointF p2)
        {
            DrawLine(pen, p1.X, p1.Y, p2.X, p2.Y);
        }

        public void FillRectangle(Brush brush, float x, float y, float width, float height)
        {
            _gfx.DrawRectangle(ToBrush(brush), x, y, width, height);
        }

        public void FillRectangle(Brush brush, RectangleF r)
        {
            FillRectangle(brush, r.X, r.Y, r.Width, r.Height);
        }

        public void FillEllipse(Brush brush, float x, float y, float width, float height)
        {
            _gfx.DrawEllipse(ToBrush(brush), x, y, width, height);
        }

        public void FillEllipse(Brush brush, RectangleF r)
        {
            FillEllipse(brush, r.X, r.Y, r.Width, r.Height);
        }

        public void DrawEllipse(Pen pen, float x, float y, float width, float height)
        {
            _gfx.DrawEllipse(ToPen(pen), x, y, width, height);
        }

        public void DrawEllipse(Pen pen, RectangleF r)
        {
            DrawEllipse(pen, r.X, r.Y, r.Width, r.Height);
        }

        public void FillPath(Brush brush, GraphicsPath path)
        {
            using (GraphicsPath flat = (GraphicsPath)path.Clone())
            {
                flat.Flatten();
                PointF[] pts = flat.PathPoints;
                if (pts.Length < 3) return;
                XPoint[] xp = new XPoint[pts.Length];
                for (int i = 0; i < pts.Length; i++) xp[i] = new XPoint(pts[i].X, pts[i].Y);
                _gfx.DrawPolygon(ToBrush(brush), xp, XFillMode.Winding);
            }
        }

        /// <summary>Writes the document to the stream; the next drawing starts a new document.</summary>
        public void Flush()
        {
            if (_gfx != null)
            {
                _gfx.Dispose();
                _gfx = null;
            }
            if (_document.PageCount == 0) _document.AddPage();
            PdfPasswordSecurityOptions sec = _ps.ExportOptions.Pdf.PasswordSecurityOptions;
            if (!string.IsNullOrEmpty(sec.OpenPassword) || !string.IsNullOrEmpty(sec.PermissionsPassword))
            {
                _document.SecuritySettings.UserPassword = sec.OpenPassword;
                _document.SecuritySettings.OwnerPassword = string.IsNullOrEmpty(sec.PermissionsPassword) ? sec.OpenPassword : sec.PermissionsPassword;
                _document.SecuritySettings.PermitExtractContent = sec.PermissionsOptions.EnableCopying;
                _document.SecuritySettings.PermitPrint = sec.PermissionsOptions.PrintingPermissions != PrintingPermissions.None;
                _document.SecuritySettings.PermitFullQualityPrint = sec.PermissionsOptions.PrintingPermissions == PrintingPermissions.HighResolution;
            }
            _document.Save(_stream, false);
            _stream.Flush();
            _document = NewDocument();
        }

        // Streams are written uncompressed: the deflate checksums written under Mono do not verify.
        private static PdfDocument NewDocument()
        {
            PdfDocument document = new PdfDocument();
            document.Options.NoCompression = true;
            document.Options.CompressContentStreams = false;
            return document;
        }
    }
}
