/*
 * Renders report pages into a multi-page TIFF and can post-process the written file. A caller sets
 * Width, Height and ExportScale. For each page it then calls NewImage, draws on Graphics and calls
 * OnPrintPageExport. The first page opens the TIFF through LibTiff, at FilePath or in the internal
 * memory stream according to ImageSaveType, and later pages are appended. WriteToFile or
 * WriteToStream closes the TIFF, after which CombineCover can prepend a cover or join files, and
 * ChangeCompressType can rewrite the file as 1-bit CCITT Group 4. All writing shares the single
 * _tiff handle used by SaveTiff, SaveAddTiff and CloseTiff.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using ConvertTiffFormat;
using System.Text;
using BitMiracle.LibTiff.Classic;
using Melralia.ReportDesigner.Components.Interface;


/// <summary>
/// TIFF를 생성해 주는 Export 객체
/// Print()메서드와 NewImage()메서드를 사용할 때 Graphics를 임의의 PictureBox에 바인드해야 한다.
/// </summary>
namespace Melralia.ReportDesigner.Components.Environment
{
	/// <summary>
	/// TIFF 생성기. TIFF를 생성할 때 사용한다
	/// </summary>
	public class TiffCreator : IReportExporter, IDisposable
	{

		#region [멤버]
		/// <summary>
		/// TIFF 생성시 저장 모드를 지정할 수 있습니다.
		/// 1. FileMode : 생성될때 파일을 무조건 생성합니다.(기본값)
		/// 2. SteramMode : 메모리에 스트림 상태로 대기. 대기애 애러가 나는 경우를 대비하여 생성한 경우 사용.
		/// </summary>
		public TiffCreator.SaveType ImageSaveType
		{
			set
			{
				_saveType = value;
			}
			get
			{
				return _saveType;
			}
		}

		private string _filePath = string.Empty;

		/// <summary>
		/// Receives the pages in SteramMode and stays open after the Tiff handle closes, so
		/// CombineCover() can read them back; only Dispose releases it.
		/// </summary>
		private MemoryStream _ms = new MemoryStream();

		/// <summary>
		/// Counts pages started by NewImage and is never reset, so the value 1 marks the only call
		/// that opens the TIFF and one instance yields one document.
		/// </summary>
		private int _pageNumber;

		private int _width;

		private int _height;

		private Graphics _graphics;

		private EncoderParameters _encoderParams;

		private Bitmap _bitmap;

		private Bitmap _masterBitmap;

		private SaveType _saveType;

		private ImageCodecInfo _encoderInfo;

		//TIFF ** TiffCreator Class에 추가
		private bool _isUseCoverFile = false;
		private string _strCoverFilePath = string.Empty;

		// 내부에서쓰이는 변수
		private string _tempFilePath = string.Empty;
		#endregion

		#region [속성]
        /// <summary>
        /// Scales Width and Height in NewImage and in the Graphics fill; its default of 0 would
        /// request a zero-sized Bitmap, which System.Drawing rejects, so it must be set first.
        /// </summary>
        public int ExportScale { get; set; }
		public string FilePath
		{
			set { _filePath = value; }
			get { return _filePath; }
		}

		public bool IsUserCoverFile
		{
			set { _isUseCoverFile = value; }
			get { return _isUseCoverFile; }
		}

		public string CoverFilePath
		{
			set { _strCoverFilePath = value; }
			get { return _strCoverFilePath; }
		}
		#endregion

		/// <summary>
		/// 생성자
		/// </summary>
		/// <param name="filePath">저장할 파일의 경로를 지정합니다.</param>
		public TiffCreator(string filePath) : this()
		{
			_filePath = filePath;
		}

		/// <summary>
		/// 생성자
		/// </summary>
		public TiffCreator()
		{			
			//EncoderParameter WriteMode
			_encoderParams = new EncoderParameters(2);
			_encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
			_encoderParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);
			
			foreach (ImageCodecInfo item in ImageCodecInfo.GetImageEncoders())
			{
				//Determing EncoderType
				if (item.MimeType == "image/tiff")
					_encoderInfo = item;
			}
		}

		#region [TIFF 생성 함수]
		//**TIFF ** TiffCreator Class에 추가
		/// <summary>
		/// 마스터 Bitmap 개체를 최종 이미지 파일로서 저장하는 역할을 합니다.
		/// </summary>
		private void Flush()
		{
			_encoderParams = new EncoderParameters(1);
			_encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
			// Disposing the LibTiff handle writes out the data and closes the target; with a
			// memory target, KeepOpenTiffStream leaves _ms open.
			CloseTiff();
		}
		/// <summary>
		/// 임시파일의 이름을 만든다.
		/// </summary>
		/// <param name="fileName">처리할 파일 명</param>
		/// <returns>생성된 임시 파일의 이름</returns>
		private string MakeTempFileName(string fileName)
		{
			string tempFileName = string.Empty;
			string dir = Path.GetDirectoryName(fileName); // 폴더명
			string file = Path.GetFileNameWithoutExtension(fileName); // 파일명
			string ext = Path.GetExtension(fileName); // 확장자
			// Example: C:\out\report.tif becomes C:\out\report_LZW followed by an 18-digit
			// timestamp and .tif in the same folder.
			tempFileName = System.IO.Path.Combine(dir, string.Format("{0}_LZW{1}{2}", file, DateTime.Now.ToString("yyyyMMddHHmmssffff"), ext));
			// ChangeCompressType reads the copy back through _tempFilePath.
			_tempFilePath = tempFileName;
			return tempFileName;
		}

		/// <summary>
		/// 새로운 페이지를 생성하는 것으로서 Print()보다 먼저 호출되어야 한다.
		/// </summary>
		public void NewImage()
		{
			// Example: Width 800, Height 1100 and ExportScale 2 give a 1600 x 2200 bitmap.
			_bitmap = new Bitmap(_width * this.ExportScale, _height * ExportScale);
			_pageNumber++;
		}

		/// <summary>
		/// 파일을 쓸때 마지막 페이지 처리해 한번만 사용한다.
		/// </summary>
		public void WriteToFile(bool isAutoRun)
		{
			// Requires the TIFF opened by the first OnPrintPageExport, because CloseTiff disposes
			// _tiff without a null check.
			Flush();

			if (isAutoRun)
			{
				System.Diagnostics.Process.Start(_filePath);
			}
		}

		/// <summary>
		/// 스트림을 사용할 때 스트림에서 마지막 페이지의 변경을 확인한다.
		/// </summary>
		public void WriteToStream()
		{
			Flush();
		}
		#endregion

		/// <summary>
		/// TIFF 표지 처리
		/// </summary>
		public void CombineCover()
		{
			CombineCover(false);
		}

		/// <summary>
		/// TIFF 표지 처리
		/// </summary>
		/// <param name="isAutoRun">TIFF를 자동으로 실행여부</param>
		public void CombineCover(bool isAutoRun)
		{
			// With the cover flag off nothing is written and isAutoRun is ignored.
			if (_isUseCoverFile == true)
			{
				System.Drawing.Image coverImage = System.Drawing.Image.FromFile(_strCoverFilePath);
				System.Drawing.Image masterImage = null;

				// Rewinds _ms, whose position is left wherever LibTiff last wrote, so decoding
				// starts at the TIFF header.
				_ms.Position = 0;
				System.Drawing.Image image1 = System.Drawing.Image.FromStream(_ms);
				// Every content page is copied, so the output has imageCount + 1 pages; a cover
				// with several frames gives only its first.
				int imageCount = image1.GetFrameCount(FrameDimension.Page);
				coverImage.SelectActiveFrame(FrameDimension.Page, 0);
				masterImage = coverImage;

				EncoderParameters parms = new EncoderParameters(2);

				parms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
				parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);

				// Opening with LibTiff in write mode replaces any existing file; the cover becomes
				// page one in 8-bit RGB LZW.
				SaveTiff(masterImage, _filePath, false);

				parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);


				
				for (int i = 0; i < imageCount; i++)
				{
					image1.SelectActiveFrame(FrameDimension.Page, i);
					SaveAddTiff(image1);
				}

				parms = new EncoderParameters(1);

				parms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
				CloseTiff();


				coverImage.Dispose();
				masterImage.Dispose();
				if (isAutoRun)
				{
					System.Diagnostics.Process.Start(_filePath);
				}
			}
		}

		/// <summary>
		/// TIFF 표지 처리
		/// </summary>
		/// <param name="isAutoRun">TIFF를 자동으로 실행여부</param>
		public void CombineCover(Image coverImg, Image contentImg, bool isAutoRun)
		{
			// Same flow as the parameterless overload, but coverImg is disposed here while
			// contentImg is left for the caller to dispose.
			if (_isUseCoverFile == true)
			{
				Image masterImage = null;

				int imageCount = contentImg.GetFrameCount(FrameDimension.Page);
				coverImg.SelectActiveFrame(FrameDimension.Page, 0);
				masterImage = coverImg;

				EncoderParameters parms = new EncoderParameters(2);

				parms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
				parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);

				SaveTiff(masterImage, _filePath, false);

				parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

				for (int i = 0; i < imageCount; i++)
				{
					contentImg.SelectActiveFrame(FrameDimension.Page, i);
					SaveAddTiff(contentImg);
				}

				parms = new EncoderParameters(1);
				parms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
				CloseTiff();

				coverImg.Dispose();
				masterImage.Dispose();

				if (isAutoRun)
				{
					System.Diagnostics.Process.Start(_filePath);
				}
			}
		}

		/// <summary>
		/// TIFF 묶기
		/// </summary>
		/// <param name="tiffFiles">표지, 내용 파일이 있다</param>
		/// <param name="isAutoRun">TIFF를 자동으로 실행여부</param>
		public void CombineCover(System.Collections.Generic.List<string> tiffFiles, bool isAutoRun)
		{
			// Ignores IsUserCoverFile and joins files in list order, e.g. files of 1 and 3 pages
			// give a 4-page result.
			System.Drawing.Image masterImage = null;

			bool isFirst = true;
			EncoderParameters parms = new EncoderParameters(2);
			parms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionLZW);
			parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);

			foreach (string fileName in tiffFiles)
			{
				System.Drawing.Image image = System.Drawing.Image.FromFile(fileName);
				int imageCount = image.GetFrameCount(FrameDimension.Page);

				if (isFirst == true)
				{
					image.SelectActiveFrame(FrameDimension.Page, 0);
					masterImage = image;
					SaveTiff(masterImage, _filePath, false);
					// Frame 0 was already written by SaveTiff, so this loop starts at frame 1.
					if (imageCount > 1)
					{
						parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
						for (int i = 1; i < imageCount; i++)
						{
							image.SelectActiveFrame(FrameDimension.Page, i);
							SaveAddTiff(image);
						}
					}
					isFirst = false;
					continue;
				}
				else
				{
					parms.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);
					for (int i = 0; i < imageCount; i++)
					{
						image.SelectActiveFrame(FrameDimension.Page, i);
						SaveAddTiff(image);
					}
				}
			}

			parms = new EncoderParameters(1);
			parms.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
			CloseTiff();
			if (isAutoRun)
			{
				System.Diagnostics.Process.Start(_filePath);
			}
		}

		/// <summary>
		/// tiff LZW -> CCITT4변경
		/// </summary>
		public void ChangeCompressType()
		{
			ChangeCompressType(false);
		}

		/// <summary>
		/// tiff LZW -> CCITT4변경
		/// </summary>
		/// <param name="isAutoRun">TIFF를 자동으로 실행여부</param>
		public void ChangeCompressType(bool isAutoRun)
		{
			// Works from a copy because _filePath itself is rewritten, and GDI+ keeps a file
			// loaded by Image.FromFile open until the image is disposed.
			File.Copy(_filePath, MakeTempFileName(_filePath), true);

			//운영체제 버전정보 확인하여 Windows7 이상인 경우 5.0 5.1 5.2 6.0 6.1 6.2 ...
			string strOSVersionInfo = System.Environment.OSVersion.Version.Major.ToString() + System.Environment.OSVersion.Version.Minor.ToString();
			// Joins the major and minor digits: 6.1 gives 61 and 10.0 gives 100, which take the
			// LibTiff branch, while 6.0 gives 60 and 5.1 gives 51, which use the external
			// converter.
			int iOSVersionInfo = int.Parse(strOSVersionInfo);


			if (iOSVersionInfo > 60)
			{
				System.Drawing.Image image0 = System.Drawing.Image.FromFile(_tempFilePath);
				int imageCount = image0.GetFrameCount(FrameDimension.Page);
				System.Drawing.Image masterImage = null;
				if (imageCount > 0)
				{
					image0.SelectActiveFrame(FrameDimension.Page, 0);
					masterImage = image0;

					_encoderParams = new EncoderParameters(2);

					_encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Compression, (long)EncoderValue.CompressionCCITT4);
					_encoderParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.MultiFrame);

					// fax true makes every page 1-bit MINISWHITE CCITT Group 4; opening truncates
					// _filePath, whose data now lives only in the temp copy.
					SaveTiff(masterImage, _filePath, true);

					_encoderParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

					for (int i = 1; i < imageCount; i++)
					{
						image0.SelectActiveFrame(FrameDimension.Page, i);
						SaveAddTiff(image0);
					}

					_encoderParams = new EncoderParameters(1);
					_encoderParams.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.Flush);
					CloseTiff();

					// Disposing image0 releases the temp file so the File.Delete below can
					// succeed.
					image0.Dispose();
					masterImage.Dispose();
				}
			}
			else
			{
				ConvertTiffFormatFromLzwToCcitt convert = new ConvertTiffFormatFromLzwToCcitt(); // Lzw -> Ccitt4
				int errNo = convert.Convert(_tempFilePath, _filePath);

				// A nonzero code is shown, not thrown, so cleanup and auto-run still happen.
				if (errNo != 0)
				{
					System.Windows.Forms.MessageBox.Show(convert.getErrorMessage(errNo),
						"Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
			}
			try
			{
				// Deletion errors are ignored, which can leave the _LZW copy beside the output.
				File.Delete(_tempFilePath); // 임시파일 삭제		
			}
			catch { }

			if (isAutoRun)
			{
				System.Diagnostics.Process.Start(_filePath);
			}
		}

		#region [LibTiff 다중 페이지 저장]
		// Mono's libgdiplus cannot append page frames (SaveAdd with FrameDimensionPage), so the
		// pages go to LibTiff: Save starts the file, SaveAdd appends, the Flush save closes it.
		private Tiff _tiff;
		private bool _tiffFax;

		/// <summary>
		/// LibTiff calls Close on its TiffStream when the Tiff is disposed; this no-op keeps a
		/// caller's Stream such as _ms open after CloseTiff.
		/// </summary>
		private sealed class KeepOpenTiffStream : TiffStream
		{
			public override void Close(object clientData) { }
		}

		/// <summary>
		/// 첫 페이지로 TIFF를 시작한다 (target: 파일 경로 또는 Stream). fax는 1비트 CCITT4, 아니면 LZW.
		/// </summary>
		private void SaveTiff(Image page, object target, bool fax)
		{
			Stream stream = target as Stream;
			// A Stream target goes through ClientOpen; any other target is cast to a file path.
			_tiff = stream != null ? Tiff.ClientOpen("TiffCreator", "w", stream, new KeepOpenTiffStream()) : Tiff.Open((string)target, "w");
			// The mode holds for every page appended until the next SaveTiff, so one file never
			// mixes RGB and bilevel pages.
			_tiffFax = fax;
			SaveAddTiff(page);
		}

		/// <summary>
		/// All tags are set again for each page because every WriteDirectory starts an empty
		/// directory; drawing into a 24-bit bitmap lets any source format be read as B, G, R bytes.
		/// </summary>
		private void SaveAddTiff(Image page)
		{
			int w = page.Width, h = page.Height;
			_tiff.SetField(TiffTag.IMAGEWIDTH, w);
			_tiff.SetField(TiffTag.IMAGELENGTH, h);
			_tiff.SetField(TiffTag.XRESOLUTION, page.HorizontalResolution);
			_tiff.SetField(TiffTag.YRESOLUTION, page.VerticalResolution);
			_tiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
			_tiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
			_tiff.SetField(TiffTag.PLANARCONFIG, PlanarConfig.CONTIG);
			_tiff.SetField(TiffTag.BITSPERSAMPLE, _tiffFax ? 1 : 8);
			_tiff.SetField(TiffTag.SAMPLESPERPIXEL, _tiffFax ? 1 : 3);
			_tiff.SetField(TiffTag.PHOTOMETRIC, _tiffFax ? Photometric.MINISWHITE : Photometric.RGB);
			_tiff.SetField(TiffTag.COMPRESSION, _tiffFax ? Compression.CCITTFAX4 : Compression.LZW);
			// Fax pages are stored as one strip of h rows; RGB pages use LibTiff's default strip
			// size.
			_tiff.SetField(TiffTag.ROWSPERSTRIP, _tiffFax ? h : _tiff.DefaultStripSize(0));
			using (Bitmap rgb = new Bitmap(w, h, PixelFormat.Format24bppRgb))
			{
				using (Graphics g = Graphics.FromImage(rgb))
					g.DrawImage(page, 0, 0, w, h);
				BitmapData data = rgb.LockBits(new Rectangle(0, 0, w, h), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
				// Holds one raw row; Stride can exceed w * 3 because GDI+ pads rows to a four-byte
				// boundary.
				byte[] bgr = new byte[data.Stride];
				// Fax rows pack 8 pixels per byte, rounded up: w = 1700 gives 213 bytes. RGB rows
				// take 3 bytes per pixel.
				byte[] row = new byte[_tiffFax ? (w + 7) / 8 : w * 3];
				for (int y = 0; y < h; y++)
				{
					System.Runtime.InteropServices.Marshal.Copy(data.Scan0 + y * data.Stride, bgr, 0, bgr.Length);
					// Cleared each row because fax bits are only ever set, never reset.
					Array.Clear(row, 0, row.Length);
					// In fax mode a pixel is black when its channel sum is below 384:
					// (100,100,100) sums to 300 and sets a bit, (200,200,200) does not; x = 10
					// sets 0x80 >> 2 = 0x20 in byte 1.
					for (int x = 0; x < w; x++)
					{
						if (!_tiffFax)
						{
							// GDI+ holds B, G, R, so the bytes are swapped into the R, G, B order
							// that PHOTOMETRIC RGB expects.
							row[x * 3] = bgr[x * 3 + 2]; row[x * 3 + 1] = bgr[x * 3 + 1]; row[x * 3 + 2] = bgr[x * 3];
						}
						else if (bgr[x * 3] + bgr[x * 3 + 1] + bgr[x * 3 + 2] < 384) // 어두운 점은 검정 (MINISWHITE: 1 = 검정)
							row[x / 8] |= (byte)(0x80 >> (x % 8));
					}
					_tiff.WriteScanline(row, y);
				}
				rgb.UnlockBits(data);
			}
			_tiff.WriteDirectory();
		}

		private void CloseTiff()
		{
			// Clearing _tiff makes the next SaveTiff start a fresh handle.
			_tiff.Dispose();
			_tiff = null;
		}
		#endregion

		#region [사용자 지정 함수]
		/// <summary>
		/// 저장을 Dialog박스를 사용해 저장하도록 설정
		/// </summary>
		/// <returns>저장 확인</returns>
		public bool SetFileName()
		{
			return SetFileName(string.Empty);
		}

		/// <summary>
		/// 저장을 지정한 곳(strFilePath)에 만 저장하도록 설정
		/// </summary>
		/// <param name="strFilePath">저장할 경로</param>
		/// <returns>저장 확인</returns>
		public bool SetFileName(string strFilePath)
		{
			// A null or empty path opens a dialog prefilled with the current name; cancelling
			// returns false and keeps _filePath. A given path is taken as is, unchecked.
			if (string.IsNullOrEmpty(strFilePath))
			{
				using (System.Windows.Forms.SaveFileDialog save = new System.Windows.Forms.SaveFileDialog())
				{
					save.FileName = Path.GetFileNameWithoutExtension(_filePath);
					save.Filter = "TIFF(*.tif, *.tiff)|*.tif;*.tiff";
					save.RestoreDirectory = true;

					if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						_filePath = save.FileName;
						return true;
					}
				}
			}
			else
			{
				_filePath = strFilePath;
				return true;
			}

			return false;
		}
		#endregion



		#region [IReportExporter 멤버들]
		/// <summary>
		/// Export 시작전에 ReportExporter Initialize를 수행할때 사용
		/// </summary>
		public void OnBeginExport()
		{
		}

		public void OnQueryPageExport()
		{
		}

		/// <summary>
		///  실질적으로 mstParam, dtParam, 기타 DataTable등을 분석하여 Page별로 내용을 그리는 함수
		/// </summary>
		public void OnPrintPageExport()
		{
			// Page 1 opens the output and keeps its bitmap as _masterBitmap for Dispose; later
			// pages are appended and their bitmap disposed at once.
			if (_pageNumber == 1)
			{
				WriteLog("OnPrintPgageExport Called Page 1");
				// SaveAddTiff writes this resolution as XRESOLUTION and YRESOLUTION in dots per
				// inch.
				_bitmap.SetResolution(204, 196);
				_masterBitmap = _bitmap;

				if (_saveType == SaveType.FileMode)
					SaveTiff(_masterBitmap, _filePath, false);
				else if (_saveType == SaveType.SteramMode)
					SaveTiff(_masterBitmap, _ms, false);
			}
			else
			{
				try
				{
					WriteLog("OnPrintPgageExport Called Page " + _pageNumber);
					_encoderParams.Param[1] = new EncoderParameter(System.Drawing.Imaging.Encoder.SaveFlag, (long)EncoderValue.FrameDimensionPage);

					_bitmap.SetResolution(204, 196);
					SaveAddTiff(_bitmap);
					_bitmap.Dispose();
				}
				catch (Exception e)
				{
					// Logs to file and to the external client, then rethrows so the export still
					// fails.
					WriteLog(e.ToString());
					SendQuamevelLog(e.ToString());
					throw e;
				}
			}
		}

		/// <summary>
		/// Sends the message only if the client executable sits in the application folder;
		/// otherwise it is dropped.
		/// </summary>
		private void SendQuamevelLog(string message)
		{
			string appPath = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "Zalvinor.Quamevel.LogSystem.Client.exe");

			if (System.IO.File.Exists(appPath))
			{
				// Base64 of the EUC-KR bytes contains no spaces or quotes, so a multi-line stack
				// trace reaches the client as one argument.
				string base64 = Convert.ToBase64String(System.Text.Encoding.GetEncoding("euc-kr").GetBytes(message));
				string arguments = "drf default " + base64;

				System.Diagnostics.Process.Start(appPath, arguments);
			}
		}

		/// <summary>
		/// 로그 파일에 Write하는 함수
		/// </summary> 
		/// <param name="strMessage">로그에 기록할 메시지</param> 
		/// 
		private void WriteLog(string strMessage)
		{
			string logMessage = "";
			// One file per hour: entries at 14:05 and 14:59 share the file ending _14, and 15:00
			// starts a new one.
			string filename = string.Format("DRD_{0}.txt", DateTime.Now.ToString("yyyyMMdd_HH"));
			string logFileName = "";
			string logDirectory = "";

			try
			{
				logDirectory = System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "log");
				logFileName = System.IO.Path.Combine(logDirectory, filename);

				// The log folder is never created here; without it nothing is written, and any I/O
				// error is swallowed so logging cannot break an export.
				if (System.IO.Directory.Exists(logDirectory))
				{
					using (System.IO.StreamWriter sw = new System.IO.StreamWriter(logFileName, true))
					{
						logMessage = string.Format("[ {0} ]    {1}", DateTime.Now.ToString("HH:mm:ss fff"), strMessage);
						sw.WriteLine(logMessage);
					}
				}
			}
			catch (System.Exception)
			{

			}
		}


		/// <summary>
		/// Export 종료시에 호출됨
		/// </summary>
		public void EndExport()
		{
		}
		#endregion


		/// <summary>
		/// TIFF 이미지를 그려주는 Graphics 객체
		/// </summary>
		public Graphics Graphics
		{
			get
			{
				// Each read creates a new Graphics and paints the whole scaled page white, so
				// reading it again erases the drawing; take it once per page after NewImage.
				_graphics = Graphics.FromImage(_bitmap);
				_graphics.FillRectangle(Brushes.White, 0, 0, _width * this.ExportScale, _height * this.ExportScale);
				return _graphics;
			}
		}

		/// <summary>
		/// TIFF 이미지의 넓이
		/// </summary>
		public int Width
		{
			set { _width = value; }

			get { return _width; }
		}

		/// <summary>
		/// TIFF 이미지의 높이
		/// </summary>
		public int Height
		{
			set { _height = value; }
			get { return _height; }
		}

		#region IDisposable

		/// <summary>
		/// Dispose 함수 
		/// </summary> 
		public void Dispose()
		{
			// CombineCover() reads _ms, so it must run before Dispose.
			if (_graphics != null)
			{
				_graphics.Dispose();
				_graphics = null;
			}

			if (_encoderParams != null)
			{
				_encoderParams.Dispose();
				_encoderParams = null;
			}

			if (_bitmap != null)
			{
				_bitmap.Dispose();
				_bitmap = null;
			}

			if (_masterBitmap != null)
			{
				_masterBitmap.Dispose();
				_masterBitmap = null;
			}

			if (_ms != null)
			{
				_ms.Close();
				_ms.Dispose();
				_ms = null;
			}

			_encoderInfo = null;
		}
		#endregion //IDisposable

        /// <summary>
        /// Tiff 생성시 처리 방법을 설정(메모리)
        /// </summary>
        public enum SaveType : int
        {
            /// <summary>
            /// 파일모드
            /// </summary>
            FileMode = 0,
            /// <summary>
            /// 스트림 모드
            /// </summary>
            SteramMode
        }
	}
}
