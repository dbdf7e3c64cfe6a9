/*
 * Renders report pages to image files. SetFileName takes the folder, base name, extension and
 * format from a given path or a save dialog, and finds the highest number already used by files of
 * that name. For each page, newImage allocates a scaled bitmap and counts the page, the Graphics
 * property supplies a white-filled surface on it, and OnPrintPageExport calls ImageExport to save
 * it. Non-TIFF formats get one numbered file per page, while TIFF gathers all pages as frames of a
 * single file. WriteToFile ends the run, flushing the TIFF and optionally opening the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using FC = Melralia.ReportDesigner.FileManager.FileControl;
using Melralia.ReportDesigner.Components.Interface;
using System.IO;
using System.Drawing.Imaging;

namespace Melralia.ReportDesigner.Components.Environment
{
    /// <summary>
    /// Acts as an IReportExporter whose only working callback is OnPrintPageExport; the begin,
    /// query and end callbacks do nothing.
    /// </summary>
    public class ImageCreator : IReportExporter
    {
        private ImageFormat _imageFormat;
        //이미지 그리기 그래픽스
        private Graphics _graphics;

        //이미지 파일명
        private string _folderName;
        private string _fileName;
        private string _fileExtensionName;

        //이미지
        private Image _image;
        /// <summary>
        /// Holds the first TIFF page and stays open until WriteToFile, because later pages are
        /// appended to its file as frames.
        /// </summary>
        private Image _masterImage;

        //프린터가 출력시 총페이지
        private int _pageNumber;

        //이미지 SIZE 조절
        private int _width;
        private int _height;
        /// <summary>
        /// The order matters: SetFileName maps dialog FilterIndex 1 to 5 onto these entries as BMP,
        /// GIF, JPEG, PNG and TIFF, since dialog filter indexes start at 1.
        /// </summary>
        private string[] _imageFilter = new string[] {"BMP(*.bmp)|*.bmp", "GIF(*.gif)|*.gif", "JPEG(*.jpg, *.jpeg)|*.jpg;*.jpeg", "PNG(*.png)|*.png", "TIFF(*.tif, *.tiff)|*.tif;*.tiff"};

        //이미지 저장 파일명을 중복되지 않도록 넘버링 하기 위한 변수 
        private int _startFilenumber;

        //압축 및 설정
        System.Drawing.Imaging.Encoder enc = System.Drawing.Imaging.Encoder.SaveFlag;
        /// <summary>
        /// One shared parameter slot; each save step puts the flag it needs (multi-frame, next page
        /// or flush) into Param[0] before calling the encoder.
        /// </summary>
        EncoderParameters ep = new EncoderParameters(1);

        /// <summary>
        /// 이미지 파일 생성
        /// </summary>
        public ImageCreator(string filName)
        {
            // This name only serves as the dialog's suggested name; SetFileName replaces it with
            // the chosen file's base name.
            _fileName = filName;
            UserAutoLaunch = true;
        }

        #region 프로퍼티
        public bool UserAutoLaunch
        {
            get;
            set;
        }

        public ImageFormat ImageFormat
        {
            get { return _imageFormat; }
            set { _imageFormat = value; }
        }

        public string SaveFileName
        {
            get;
            set;
        }

        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        /// <summary>
        /// Multiplies Width and Height for both the bitmap and the white fill, so Width 800 with
        /// ExportScale 2 gives a page 1600 pixels wide; it starts at 0, so set it before newImage.
        /// </summary>
        public int ExportScale
        {
            get;
            set;
        }
        #endregion

        public void newImage()
        {
            _image = new Bitmap(Width * ExportScale, Height * ExportScale);
            // _pageNumber counts pages from 1 and is never reset, so ImageExport uses it both for
            // file numbering and to tell the first TIFF page from the rest.
            _pageNumber++;
        }

        #region ImageExport
        /// <summary>
        /// 이미지 저장
        /// </summary>
        public void ImageExport()
        {
            if (!Directory.Exists(_folderName))
                Directory.CreateDirectory(_folderName);

            //Tiff 형식을 제외한 나머지 타입
            if (ImageFormat != ImageFormat.Tiff)
            {
                // Example: with report_3.png already in the folder, _startFilenumber is 3, so page
                // 1 is saved as report_4.png and page 2 as report_5.png, leaving older output
                // untouched.
                SaveFileName = System.IO.Path.Combine(_folderName, _fileName + "_" + (_startFilenumber + _pageNumber) + _fileExtensionName);

                using (FileStream fs = new FileStream(SaveFileName, FileMode.Create))
                    _image.Save(fs, ImageFormat);

                // The page bitmap is released once it is written, so newImage must run again
                // before the next page is drawn.
                _image.Dispose();
                GC.Collect();
            }
            //Tiff 형식일때
            else
            {
                // The first page becomes the master frame and creates the single unnumbered TIFF
                // file; it is not disposed here because later frames are added to it.
                if (_pageNumber == 1)
                {
                    //TIFF의 ImageCodecInfo은 image/tiff입니다.
                    ImageCodecInfo myImageCodecInfo = null;
                    ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders();
                    for (int i = 0; i < encoders.Length; i++)
                    {
                        if (encoders[i].MimeType == "image/tiff")
                            myImageCodecInfo = encoders[i];
                    }

                    //출력되는 페이지 수만큼의 이미지를 만들어 MultiFrame MasterImage를 저장합니다. 
                    ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.MultiFrame);
                    _masterImage = _image;
                    SaveFileName = System.IO.Path.Combine(_folderName, _fileName + _fileExtensionName);
                    _masterImage.Save(SaveFileName, myImageCodecInfo, ep);
                }
                else
                {
                    //출력되는 페이지 수만큼의 이미지를 만들어 MasterImage에 추가합니다.
                    ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.FrameDimensionPage);
                    // Later pages are appended to the master's file as new frames, and then their
                    // own bitmaps are freed.
                    _masterImage.SaveAdd(_image, ep);
                    _image.Dispose();
                }
            }
        }
        #endregion ImageExport

        #region WriteToFile
        /// <summary>
        /// 다 저장된 파일 연결하기
        /// </summary>
        public void WriteToFile(bool isAutoRun)
        {
            string sendPath = "";
            if (ImageFormat != ImageFormat.Tiff)
            {
                // With separate files, the one opened or reported is the first page's, numbered
                // _startFilenumber + 1.
                sendPath = System.IO.Path.Combine(_folderName, _fileName + "_" + (_startFilenumber + 1) + _fileExtensionName);
            }
            else
            {
                sendPath = System.IO.Path.Combine(_folderName, _fileName + _fileExtensionName);
                // The Flush flag finishes the multi-frame TIFF, so this has to follow the last
                // ImageExport call; the master image is released afterwards.
                ep.Param[0] = new EncoderParameter(enc, (long)EncoderValue.Flush);
                _masterImage.SaveAdd(ep);

                if (_masterImage != null)
                    _masterImage.Dispose();
            }

            // The file is opened only when both the caller and UserAutoLaunch allow it, through
            // Common.VirtualExecute when Common.IsVirtualization is set and through the shell
            // otherwise.
            if (isAutoRun && UserAutoLaunch)
            {
                if (Common.IsVirtualization)
                {
					Common.VirtualExecute(sendPath);
                }
                else
                {
                    System.Diagnostics.Process.Start(sendPath);
                }
            }
            else
            {
                // When the caller asks for a launch but UserAutoLaunch is off, the path is left in
                // SaveFileName for the caller to use instead.
                if (!UserAutoLaunch)
                {
                    if (isAutoRun)
                    {
                        // 파일이동시 실행 파일 경로를 명확하게 해주기 위해서 FullName을 사용함.
                        SaveFileName = sendPath;
                    }
                }
            }
        }
        #endregion WriteToFile

        #region Set Method
        public bool SetFileName()
        {
            return this.SetFileName(null);
        }
        /// <summary>
        /// 이미지 파일명 및 확장자명 디스크에 저장하는 경로 설정
        /// </summary>
        /// <returns>저장 여부값</returns>
        public bool SetFileName(string strFilePath)
        {
            int i = 0;
            bool isTrueSetup = false;
            string fileFullPath = "";
            // A given path skips the dialog and leaves ImageFormat as it was.
            if(!string.IsNullOrEmpty(strFilePath))
            {
                fileFullPath = strFilePath;
            }
            else
            {
                SaveFileDialog sf = new SaveFileDialog();
                sf.FileName = System.IO.Path.GetFileNameWithoutExtension(_fileName);
                sf.RestoreDirectory = true;

                foreach (string filter in _imageFilter)
                {
                    if (i++ > 0)
                        sf.Filter += "|" + filter;
                    else
                        sf.Filter += filter;
                }

                if (ImageFormat == System.Drawing.Imaging.ImageFormat.Bmp)
                    sf.FilterIndex = 1;
                else if (ImageFormat == System.Drawing.Imaging.ImageFormat.Gif)
                    sf.FilterIndex = 2;
                else if (ImageFormat == System.Drawing.Imaging.ImageFormat.Jpeg)
                    sf.FilterIndex = 3;
                else if (ImageFormat == System.Drawing.Imaging.ImageFormat.Png)
                    sf.FilterIndex = 4;
                else if (ImageFormat == System.Drawing.Imaging.ImageFormat.Tiff)
                    sf.FilterIndex = 5;

                if (sf.ShowDialog() == DialogResult.OK)
                {
                    //확장자명에 따른 이미지타입 선택
                    switch (sf.FilterIndex)
                    {
                        case 1:
                            ImageFormat = ImageFormat.Bmp;
                            break;
                        case 2:
                            ImageFormat = ImageFormat.Gif;
                            break;
                        case 3:
                            ImageFormat = ImageFormat.Jpeg;
                            break;
                        case 4:
                            ImageFormat = ImageFormat.Png;
                            break;
                        case 5:
                            ImageFormat = ImageFormat.Tiff;
                            break;
                        default:
                            ImageFormat = ImageFormat.Jpeg;
                            break;
                    }

                    fileFullPath = sf.FileName;
                }
            }

            // Empty when the dialog was cancelled; all fields then stay unchanged and false is
            // returned.
            if (!string.IsNullOrEmpty(fileFullPath))
            {
                //폴더명
                _folderName = Path.GetDirectoryName(fileFullPath);
                _fileName = Path.GetFileNameWithoutExtension(fileFullPath);
                _fileExtensionName = Path.GetExtension(fileFullPath);

                //중복되지 않게 하기 위해 파일명에 숫자를 붙이기 위한 변수 설정
                string temporayFilename = _fileName + "_";
                int startFileNunber = 0;

                string[] fileLists = Directory.Exists(_folderName) ? Directory.GetFiles(_folderName) : new string[0];
                foreach (string fileName in fileLists)
                {
                    // Each folder file's extension is lowered before the comparison, but the
                    // chosen extension is compared as it stands.
                    if (Path.GetExtension(fileName).ToLowerInvariant().Contains(_fileExtensionName))
                    {
                        string filName = Path.GetFileNameWithoutExtension(fileName);
                        // Example: report_7.png leaves "7" and yields 7; report.png leaves
                        // "report", which fails to parse, so TryParse gives 0 and the maximum is
                        // not raised.
                        int.TryParse(filName.Replace(temporayFilename, ""), out startFileNunber);
                        // Keeps the largest number seen, including any value left from an earlier
                        // call, as the offset for new page files.
                        _startFilenumber = (_startFilenumber > startFileNunber ? _startFilenumber : startFileNunber);
                    }
                }
                isTrueSetup = true;
            }

            return isTrueSetup;
        }
        #endregion Set Method

        #region IReportExporter 멤버

        public void OnBeginExport()
        {
        }

        public void OnQueryPageExport()
        {
        }

        public void OnPrintPageExport()
        {
            // Each page is written as soon as it is printed, so newImage and drawing through
            // Graphics must come before this call.
            ImageExport();
        }

        public void EndExport()
        {
        }

        public Graphics Graphics
        {
            get
            {
                // Every read creates a new Graphics and paints the whole scaled page white, so a
                // second read partway through a page erases what was drawn; read it once per page
                // after newImage.
                _graphics = Graphics.FromImage(_image);
                _graphics.FillRectangle(Brushes.White, 0, 0, Width * ExportScale, Height * ExportScale);
                return _graphics;
            }
        }

        #endregion
    }
}
