/*
 * Writes report pages into a PDF file through DevExpress PdfGraphics. The constructor prepares a
 * PrintingSystemBase whose page and export settings the setters adjust. SetFileName picks the
 * target path and SetFileStream opens it. NewPage starts each page and creates the PdfGraphics on
 * the open stream the first time it is called, and WritePDF flushes, closes the stream, then opens
 * or copies the result. Flush ends one output so the next NewPage starts a new PdfGraphics, and
 * Dispose frees the stream and the printing system.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing.Printing;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Export.Pdf;

using FC = Melralia.ReportDesigner.FileManager.FileControl;

namespace Melralia.ReportDesigner.Components.Environment
{
    public class PdfCreator : IDisposable
    {
        private string _fileName;
        /// <summary>
        /// Set only when the save dialog in SetFileName is confirmed, and WritePDF launches the
        /// file only then.
        /// </summary>
        private bool _isAutoLaunch;
        private FileStream _stream;
        private PrintingSystemBase _printBase;
        private PdfGraphics _pdfG;

        private FC _fc;
        private Control _parent;

        public Control Parent
        {
            get { return _parent; }
            set { _parent = value; }
        }


        public string SaveFileName { get; set; }


        public string FileName
        {
            get { return _fileName; }
            set { _fileName = value; }
        }

        /// <summary>
        /// Null until the first NewPage and again after Flush.
        /// </summary>
        public PdfGraphics PDFGraphics
        {
            get { return _pdfG; }
        }

        public bool UserAutoLaunch { get; set; }

        #region CreatePDFFile Contructor
        /// <summary>
        /// PDF파일 생성자
        /// </summary>
        public PdfCreator()
            : this(null) { }
        /// <summary>
        /// PDF파일 생성자
        /// </summary>
        /// <param name="components">obj</param>
        public PdfCreator(IContainer components)
        {
            if (components != null)
                _printBase = new PrintingSystemBase(components);
            else
                _printBase = new PrintingSystemBase();

            // The listed font names are excluded from embedding in the exported PDF.
            _printBase.ExportOptions.Pdf.NeverEmbeddedFonts = "OCRD1;OCRD2";
            _fc = new Melralia.ReportDesigner.FileManager.FileControl();

            this.UserAutoLaunch = true;
        }
        #endregion

        #region SetPermissionsOptions
        /// <summary>
        /// Does nothing when false; when true it sets a permissions password that blocks copying
        /// and screen readers and allows high-resolution printing.
        /// </summary>
        public void SetPermissionsOptions(bool _isUsePermissionsOption)
        {
            if (_isUsePermissionsOption)
            {
                PdfPasswordSecurityOptions opt = _printBase.ExportOptions.Pdf.PasswordSecurityOptions;
                opt.PermissionsPassword = "PERMISSIONS_PASSWORD";
                opt.PermissionsOptions.EnableCopying = false;
                opt.PermissionsOptions.EnableScreenReaders = false;
                opt.PermissionsOptions.PrintingPermissions = PrintingPermissions.HighResolution;
            }
        }
        #endregion

        #region PDF Export Method
        /// <summary>
        /// 파일경로 세팅
        /// </summary>
        /// <returns></returns>
        public bool SetFileName()
        {
            SaveFileDialog sf = new SaveFileDialog();

            // Adds a random suffix to FileName before it is suggested in the dialog, and that
            // change remains even if the dialog is cancelled.
            PDF_SaveFileName();

            sf.FileName = Path.GetFileNameWithoutExtension(FileName);
            sf.DefaultExt = "pdf";
            sf.Filter = "PDF(*.pdf)|*.pdf";
            sf.RestoreDirectory = true;

            if (sf.ShowDialog() == DialogResult.OK)
            {
                FileName = sf.FileName;                 // 사용자가 설정한 파일명
                _isAutoLaunch = true;// 저장후 자동실행
                return true;
            }

            return false;
        }

        public void PDF_SaveFileName()
        {
            Random rnd = new Random();

            // Example: Sales.rpt becomes Sales and then Sales_42, the number coming from
            // Random.Next(0, 100), which lies between 0 and 99.
            this.FileName = System.IO.Path.GetFileNameWithoutExtension(this.FileName);
            int num = rnd.Next(0, 100);
            if (num > 0 || num < 100)
                this.FileName = this.FileName + "_" + num;

            return;
        }
        /// <summary>
        /// Pdf파일 쓰기 및 CMD 자동실행
        /// </summary>
        public void WritePDF()
        {
            // Needs NewPage to have run first, because PDFGraphics is only created there.
            PDFGraphics.Flush();

            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }

            // Outside virtualization the file is opened only if the dialog set _isAutoLaunch and
            // UserAutoLaunch allows it; under virtualization _fc.CopyToFileStream is called
            // instead.
            if (Common.IsVirtualization == false)
            {
                if (_isAutoLaunch == true && this.UserAutoLaunch == true)
                {
                    ProcessLaunchHelper.StartProcess(this.FileName, false);
                }
            }
            else
            {
                _fc.CopyToFileStream();
            }
        }

        #region PageOrientation
        /// <summary>
        /// 페이지 방향설정
        /// </summary>
        /// <param name="orientation">true->가로 false->세로</param>
        public void SetPageOrientation(bool orientation)
        {
            if (_printBase != null)
                _printBase.PageSettings.Landscape = orientation;
        }
        #endregion

        #region NewPage
        /// <summary>
        /// 페이지 생성
        /// </summary>
        public void NewPage()
        {
            // The PdfGraphics is created on the first page only and bound to _stream, so
            // SetFileStream must succeed beforehand; later pages reuse it.
            Page page = _printBase.CreatePage();

            if (_pdfG == null)
                _pdfG = new PdfGraphics(_stream, _printBase);

            _pdfG.AddPage(page.PageSize);
            _pdfG.SetDrawingPage(page);
            // Shifts the drawing origin 47 units right and down on every new page.
            _pdfG.TranslateTransform(47f, 47f);
        }
        #endregion

        #region SetFileStream
        public bool SetFileStream()
        {
            // Without a FileName nothing is opened and false is returned.
            if (!string.IsNullOrEmpty(FileName))
            {
                try
                {
                    // Under virtualization, unless FileName contains "h:", the stream goes to a
                    // path from _fc.SetVirtualTempPath under the downloads\temp folder of
                    // Common.MyDocumentsPath.
                    if (Common.IsVirtualization && FileName.Contains("h:") == false)
                    {
                        string vPath = _fc.SetVirtualTempPath(this.FileName, Path.Combine(Common.MyDocumentsPath, "downloads\\temp"));
                        _stream = new FileStream(vPath, FileMode.Create);
                    }
                    else
                        _stream = new FileStream(FileName, FileMode.Create);
                }
                catch (IOException)
                {
                    // An IOException, such as the file being open elsewhere, is rethrown when
                    // Parent is set; otherwise a message box tells the user the file is in use and
                    // false is returned.
                    if (Parent != null)
                        throw;
                    else
                        MessageBox.Show(string.Format("{0}\n해당 파일이 사용 중입니다.\n작업을 취소합니다.", this.FileName), "Error");

                    return false;
                }

                return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// PDF용지 크기설정
        /// </summary>
        /// <param name="paperKind">용지크기</param>
        public void SetPaperKind(PaperKind paperKind)
        {
            if (_printBase != null)
                _printBase.PageSettings.PaperKind = paperKind;
        }
        /// <summary>
        /// PDF Password 설정
        /// </summary>
        public void SetPdfPassword(string pass)
        {
            // Sets the password needed to open the exported PDF.
            _printBase.ExportOptions.Pdf.PasswordSecurityOptions.OpenPassword = pass;
        }
        /// <summary>
        /// 다음페이지를 위한 준비 - 종료
        /// </summary>
        public void Flush()
        {
            // Unlike WritePDF, this closes the stream without clearing the field and launches
            // nothing; clearing _pdfG makes the next NewPage build a new PdfGraphics.
            _pdfG.Flush();
            if (_stream != null)
                _stream.Close();
            _pdfG = null;
        }

        #endregion

        #region IDisposable 멤버

        /// <summary>
        /// Frees the stream, the page settings and the printing system, and nulls the fields so a
        /// repeated call skips them.
        /// </summary>
        public void Dispose()
        {
            if (_stream != null)
            {
                _stream.Dispose();
                _stream = null;
            }

            if (_printBase != null && _printBase.PageSettings != null)
                _printBase.PageSettings.Dispose();

            if (_printBase != null)
            {
                _printBase.Dispose();
                _printBase = null;
            }
        }

        #endregion
    }
}
