// Stand-in for the outside printing suite's PdfGraphics: draws in document units (1/300 inch) onto PDF pages through the served PDFsharp and writes the document to the stream on Flush.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using PdfSharp.Drawing;
using PdfSharp.Fonts;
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

        static PdfGraphics()
        {
            if (GlobalFontSettings.FontResolver == null) GlobalFontSettings.FontResolver = new SystemFontResolver();
        }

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

        /// <summary>Draws a string with its top left at origin; emSize is in document units, scaleX widens or narrows the characters.</summary>
        public void DrawString(string s, Font font, Brush brush, PointF origin, float emSize, float scaleX)
        {
            XGraphicsState state = _gfx.Save();
            _gfx.TranslateTransform(origin.X, origin.Y);
            _gfx.ScaleTransform(scaleX, 1);
            XFont xfont = new XFont(font.FontFamily.Name, emSize, (XFontStyleEx)(font.Style & (FontStyle.Bold | FontStyle.Italic)), new XPdfFontOptions(PdfFontEncoding.Unicode));
            _gfx.DrawString(s, xfont, ToBrush(brush), 0, 0, XStringFormats.TopLeft);
            _gfx.Restore(state);
        }

        public void DrawImage(Image image, RectangleF r)
        {
            using (MemoryStream png = new MemoryStream())
            {
                image.Save(png, System.Drawing.Imaging.ImageFormat.Png);
                png.Position = 0;
                using (XImage ximage = XImage.FromStream(png))
                    _gfx.DrawImage(ximage, r.X, r.Y, r.Width, r.Height);
            }
        }

        /// <summary>Finds each font family through fontconfig; a family without Korean glyphs gives way to the best face that has them.</summary>
        private class SystemFontResolver : IFontResolver
        {
            public FontResolverInfo ResolveTypeface(string familyName, bool bold, bool italic)
            {
                string style = ":lang=ko" + (bold ? ":bold" : "") + (italic ? ":italic" : "");
                FontConfig("fc-list", "-q \"" + familyName + style + "\"", out int missing);
                string file = FontConfig("fc-match", "-f %{file} \"" + (missing == 0 ? familyName : "") + style + "\"", out missing);
                return File.Exists(file) ? new FontResolverInfo(file) : null;
            }

            private static string FontConfig(string command, string arguments, out int exitCode)
            {
                var info = new System.Diagnostics.ProcessStartInfo(command, arguments) { UseShellExecute = false, RedirectStandardOutput = true };
                using (var process = System.Diagnostics.Process.Start(info))
                {
                    string output = process.StandardOutput.ReadToEnd().Trim();
                    process.WaitForExit();
                    exitCode = process.ExitCode;
                    return output;
                }
            }

            public byte[] GetFont(string faceName)
            {
                return File.ReadAllBytes(faceName);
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
