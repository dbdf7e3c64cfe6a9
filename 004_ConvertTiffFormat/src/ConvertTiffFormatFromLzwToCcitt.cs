/*
 * Converts each page of a 24- or 32-bit color TIFF into a bilevel page of a new CCITT Group 4
 * compressed TIFF tagged at 204 by 196 dpi. Convert validates the paths, opens both files with
 * LibTiff.Net and, page by page, decodes the source into the shared sourceBitmap field, turns it
 * into gray, dithers it with AForge, packs it to one bit per pixel and writes it as a new output
 * directory. The page size found while decoding is kept in sourceWidth and sourceHeight and read
 * again by the writer, so decoding must run before writing for every page. Convert reports
 * failures as AppErrorCode integers and catches exceptions, and getErrorMessage turns such a code
 * back into text.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security;
using System.Runtime.InteropServices;
using BitMiracle.LibTiff.Classic;
using AForge.Imaging.Filters;
using AForge.Imaging;

namespace ConvertTiffFormat
{
    /// <summary>
    /// コンバートモードクラスです。
    /// </summary>
    public class ConvertTiffFormatFromLzwToCcitt : IDisposable
    {
        #region 定義
        /// <summary>水平解像度：204dpi</summary>
        private const int HORIZONTAL_RESOLUTION = 204;
        /// <summary>垂直解像度：196dpi</summary>
        private const int VERTICAL_RESOLUTION = 196;
        /// <summary>PDFの縦横解像度（単位：dpi）</summary>
        private const double PDF_RESOLUTION = 200f;
        /// <summary>変換先の画像幅：(8.64inch*200dpi)をbyte単位で切上げ</summary>
        private const double DESTINATION_WIDTH = 1728f;
        #endregion
        #region メンバ変数
        /// <summary>例外発生時のエラーメッセージ</summary>
        private string exceptionMessage;
        /// <summary>入力TIFFファイルのパス</summary>
        private string sourceTiffPath;
        /// <summary>出力TIFFファイルのパス</summary>
        private string destinationTiffPath;
        /// <summary>入力TIFFファイルの総ページ数</summary>
        private int sourceTotalPages;
        /// <summary>入力TIFFファイルの画像情報</summary>
        private Bitmap sourceBitmap;
        /// <summary>入力TIFFファイルの画像幅</summary>
        private int sourceWidth;
        /// <summary>入力TIFFファイルの画像高さ</summary>
        private int sourceHeight;
        #endregion
        #region プロパティ
        /// <summary>入力TIFFファイルの総ページ数を取得します。</summary>
        public int SourceTotalPages
        {
            // Stays 0 until a Convert call opens a source file; afterwards it holds that file's
            // directory count, which is also written as the second PAGENUMBER value of every
            // output page.
            get { return sourceTotalPages; }
        }
        /// <summary>コンバート先ファイルが存在するとき、上書き保存可否を設定します。
        /// (true：上書き保存する、false：エラーとする)</summary>
        public bool IsSameFileOverwrite
        {
            // Write-only switch read by checkConvertParameters, so it must be set before Convert.
            // With the default true an existing destination is replaced, since the output is
            // opened with mode "w"; with false an existing destination yields
            // SAMEFILE_OVERWRITE_PARAM_FALSE.
            set { isSameFileOverwrite = value; }
        }
        /// <summary>２値化の閾値を取得、設定します。</summary>
        public byte ThresholdValue
        {
            // Threshold handed to the Jarvis-Judice-Ninke dithering filter; a byte, so 0 to 255,
            // default 180.
            get { return thresholdValue; }
            // A new value takes effect on the next page processed, because the filter is created
            // anew for each page and reads this property at that moment.
            set { thresholdValue = value; }
        }
        /// <summary>２値化の閾値</summary>
        private byte thresholdValue = 180;
        /// <summary>コンバート先ファイルが存在するとき、上書き保存可否(true:上書き保存する、false:エラーとする)</summary>
        private bool isSameFileOverwrite = true;
        #endregion
        #region コンストラクタ
        /// <summary>
        /// インスタンスを初期化します。
        /// </summary>
        public ConvertTiffFormatFromLzwToCcitt()
        {
        }
        #endregion
        #region メソッド
        /// <summary>
        /// 画像形式、解像度の変換を行います。
        /// </summary>
        /// <param name="src">入力TIFFファイルパス</param>
        /// <param name="dest">出力TIFFファイルパス</param>
        /// <returns>エラーコード</returns>
        public int Convert(string src, string dest)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            // 各パラメータのチェック
            errCode = checkConvertParameters(src, dest);
            // Nothing is opened unless all parameter checks passed; otherwise the check's code is
            // returned as is.
            if (errCode == (int)AppErrorCode.END_WITH_SUCCESS)
            {
                try
                {
                    // Opens the path stored by checkConvertParameters; once the checks pass it is
                    // the same string as src.
                    using (Tiff sourceTiff = Tiff.Open(sourceTiffPath, "r"))
                    {
                        // Tiff.Open signals a file it cannot open with null instead of an
                        // exception, which is mapped to OPEN_SOURCE_TIFF_FAIL here.
                        if (sourceTiff != null)
                        {
                            // 入力TIFFファイルの総ページ数を取得します。
                            sourceTotalPages = sourceTiff.NumberOfDirectories();
                            // A source with no directories is reported as GET_FILE_PAGES_FAIL
                            // before the destination is opened, so no output file is created for
                            // it.
                            if (sourceTotalPages > 0)
                            {
                                // 変換先TIFFファイルの書込ストリームを開く
                                using (Tiff destinationTiff = Tiff.Open(destinationTiffPath, "w"))
                                {
                                    // A null destination handle means the output could not be
                                    // created; the source is still closed below.
                                    if (destinationTiff != null)
                                    {
                                        // 入力TIFFファイルの総ページ数回繰返し
                                        for (short pageNo = 0; pageNo < sourceTotalPages; pageNo++)
                                        {
                                            // 入力TIFFファイルのIndexが「pageNo」の
                                            // TIFFイメージをBitmapImageへ変換する
                                            errCode = randeringSourceTiff(sourceTiff, pageNo);
                                            // Decoding fills sourceBitmap, sourceWidth and
                                            // sourceHeight for this page. A non-success code ends
                                            // the loop, and pages already written stay in the
                                            // output file.
                                            if (errCode != (int)AppErrorCode.END_WITH_SUCCESS)
                                            {
                                                // エラーの場合ループを抜ける
                                                break;
                                            }
                                            // An empty or missing decoded page is reported as
                                            // APPLY_FILTER_FAIL.
                                            if (sourceBitmap != null &&
                                                sourceBitmap.Width > 0  &&
                                                sourceBitmap.Height > 0)
                                            {
                                                // Filled by the conversion with the page's packed
                                                // 1-bit rows, one padded stride per row.
                                                byte[] raster = null;
                                                // この時点では1bppに変換するのみ。
                                                errCode = ConvertImageProcessingBitsLevelFrom32To2(sourceBitmap, out raster, destinationTiff);

                                                if (errCode != (int)AppErrorCode.END_WITH_SUCCESS)
                                                {
                                                    // エラーの場合ループを抜ける
                                                    break;
                                                }

                                                // A null raster after a success code is still
                                                // treated as a failure and reported as
                                                // CONVERT_RASTER_FAIL.
                                                if (raster != null)
                                                {
                                                    // Writes the page as the next output directory,
                                                    // using the size decoded for this same page.
                                                    errCode = GenerateDestinationTiffImage(destinationTiff, raster, pageNo);
                                                    if (errCode != (int)AppErrorCode.END_WITH_SUCCESS)
                                                    {
                                                        // エラーの場合ループを抜ける
                                                        break;
                                                    }
                                                }
                                                else
                                                {
                                                    // 変換後画像データ取得失敗
                                                    errCode = (int)AppErrorCode.CONVERT_RASTER_FAIL;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // 入力TIFFファイルの1ページ分の画像取得失敗
                                                errCode = (int)AppErrorCode.APPLY_FILTER_FAIL;
                                                break;
                                            }                                            
                                        }

                                        // 書込ストリームを閉じる。
                                        if(destinationTiff != null)
                                        {
                                            // Runs after the loop whether it finished or ended by
                                            // break, so every page written so far is flushed to
                                            // the file.
                                            destinationTiff.Close();
                                        }
                                    }
                                    else
                                    {
                                        // 出力TIFFファイルの書込ストリーム取得失敗
                                        errCode = (int)AppErrorCode.OPEN_DESTINATION_TIFF_FAIL;
                                    }
                                }
                            }
                            else
                            {
                                // 入力TIFFファイルページ数取得失敗
                                errCode = (int)AppErrorCode.GET_FILE_PAGES_FAIL;
                            }

                            // 読込ストリームを閉じる。
                            if (sourceTiff != null)
                            {
                                sourceTiff.Close();
                            }
                        }
                        else
                        {
                            // 入力TIFFファイルの読込ストリーム取得失敗
                            errCode = (int)AppErrorCode.OPEN_SOURCE_TIFF_FAIL;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The text is kept for getErrorMessage to return with EXCEPTION_OCCURED; this
                    // field is set only here, so it keeps the message of the last caught
                    // exception.
                    exceptionMessage = ex.Message;
                    errCode = (int)AppErrorCode.EXCEPTION_OCCURED;
                }
                finally
                {
                    // 入力TIFFファイルの1ページ分の画像情報のリソースを解放する
                    if (sourceBitmap != null)
                    {
                        // Releases the last page's bitmap whether the loop succeeded, broke off or
                        // threw, so no page bitmap is held after the conversion attempt.
                        sourceBitmap.Dispose();
                        sourceBitmap = null;
                    }
                }
            }
 
            return errCode;
        }
        /// <summary>
        /// エラーメッセージを取得します。
        /// </summary>
        /// <param name="number">エラー番号</param>
        /// <returns>エラーメッセージ</returns>
        public string getErrorMessage(int number)
        {
            string errMessage = null;

            // Most codes read a string from the resource class, EXCEPTION_OCCURED returns the
            // stored exception text, and any other number falls to the default.
            switch (number)
            {
                case (int)AppErrorCode.END_WITH_SUCCESS:
                    errMessage = Properties.Resources.ErrorCode0000;
                    break;
                case (int)AppErrorCode.NO_MEMORY_CAPACITY_EXISTS:
                    errMessage = Properties.Resources.ErrorCode0001;
                    break;
                case (int)AppErrorCode.SRCPATH_PARAM_ERROR:
                    errMessage = Properties.Resources.ErrorCode0002;
                    break;
                case (int)AppErrorCode.DESTPATH_PARAM_ERROR:
                    errMessage = Properties.Resources.ErrorCode0003;
                    break;
                case (int)AppErrorCode.SAMEFILE_OVERWRITE_PARAM_FALSE:
                    errMessage = Properties.Resources.ErrorCode0004;
                    break;
                case (int)AppErrorCode.SAME_SOURCE_TO_DESTINATION:
                    errMessage = Properties.Resources.ErrorCode0007;
                    break;
                case (int)AppErrorCode.EXCEPTION_OCCURED:
                    // Null when no exception has been caught yet on this instance.
                    errMessage = exceptionMessage;
                    break;
                case (int)AppErrorCode.SOURCE_TIFF_NOT_EXIST:
                    errMessage = Properties.Resources.ErrorCode0010;
                    break;
                case (int)AppErrorCode.GET_FILE_PAGES_FAIL:
                    errMessage = Properties.Resources.ErrorCode0011;
                    break;
                case (int)AppErrorCode.OPEN_DESTINATION_TIFF_FAIL:
                    errMessage = Properties.Resources.ErrorCode0013;
                    break;
                case (int)AppErrorCode.OPEN_SOURCE_TIFF_FAIL:
                    errMessage = Properties.Resources.ErrorCode0014;
                    break;
                case (int)AppErrorCode.WRITE_SCAN_LINE_FAIL:
                    errMessage = Properties.Resources.ErrorCode0017;
                    break;
                case (int)AppErrorCode.OTHER_TIFF_ERROR:
                    errMessage = Properties.Resources.ErrorCode0018;
                    break;
                case (int)AppErrorCode.BIT_PER_SAMPLE_INVALID:
                    errMessage = Properties.Resources.ErrorCode0022;
                    break;
                case (int)AppErrorCode.RGBA_32BIT_IMAGE_FETCH_FAIL:
                    errMessage = Properties.Resources.ErrorCode0023;
                    break;
                case (int)AppErrorCode.ALOC_32BITMAP_RESOURCE_FAIL:
                    errMessage = Properties.Resources.ErrorCode0024;
                    break;
                case (int)AppErrorCode.APPLY_FILTER_FAIL:
                    errMessage = Properties.Resources.ErrorCode0025;
                    break;
                case (int)AppErrorCode.GET_1BITMAP_RESOURCE_FAIL:
                    errMessage = Properties.Resources.ErrorCode0026;
                    break;
                case (int)AppErrorCode.GET_IMAGE_RASTER_FAIL:
                    errMessage = Properties.Resources.ErrorCode0027;
                    break;
                case (int)AppErrorCode.CONVERT_RASTER_FAIL:
                    errMessage = Properties.Resources.ErrorCode0028;
                    break;
                default:
                    // Numbers that have no case here, such as 5, 6 or 8, get the generic
                    // ErrorCode1000 text.
                    errMessage = Properties.Resources.ErrorCode1000;
                    break;
            }

            return errMessage;
        }
        /// <summary>
        /// 出力用TIFFファイルを作成します。
        /// </summary>
        /// <param name="outputTiff">出力先TIFFファイル</param>
        /// <param name="raster">出力先TIFFファイルへ書き込むべきデータ</param>
        /// <param name="pageNo">書き込むべきページインデックス</param>
        /// <returns>処理結果</returns>
        private int GenerateDestinationTiffImage(Tiff outputTiff, byte[] raster, short pageNo)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            // A null handle or raster is reported as NO_MEMORY_CAPACITY_EXISTS and nothing is
            // written.
            if (outputTiff != null &&
                raster != null)
            {
                try
                {
                    // 白黒を反転する。
                    int i, j, n;
                    byte[] p;
                    // Inverts every byte in place, changing the caller's array. In rows built by
                    // ConvertToBitonal a set bit marks a bright pixel, while the page is tagged
                    // MINISWHITE, where 0 means white; after the flip a set bit marks a dark
                    // pixel.
                    for (p = raster, n = raster.Length, i = 0; i < n; ++i)
                    {
                        p[i] = (byte)~p[i];
                    }

                    // Width and height come from the fields set while decoding this page, so they
                    // match the raster built from that same bitmap.
                    outputTiff.SetField(TiffTag.IMAGEWIDTH, sourceWidth);
                    outputTiff.SetField(TiffTag.IMAGELENGTH, sourceHeight);
                    // 圧縮モードはCCITT T.6。
                    outputTiff.SetField(TiffTag.COMPRESSION, Compression.CCITTFAX4);
                    // 画像データは1-bit-per-sampleの２値画像
                    outputTiff.SetField(TiffTag.PHOTOMETRIC, Photometric.MINISWHITE);
                    // Rows per strip equal to the page height put the whole page into a single
                    // strip.
                    outputTiff.SetField(TiffTag.ROWSPERSTRIP, sourceHeight);
                    // 204 and 196 are stored as pixels per inch because RESOLUTIONUNIT is set to
                    // INCH below.
                    outputTiff.SetField(TiffTag.XRESOLUTION, HORIZONTAL_RESOLUTION);
                    outputTiff.SetField(TiffTag.YRESOLUTION, VERTICAL_RESOLUTION);
                      
                    outputTiff.SetField(TiffTag.BITSPERSAMPLE, 1);
                    // FillOrderプロパティをLSBtoMSBに設定
                    outputTiff.SetField(TiffTag.FILLORDER, FillOrder.LSB2MSB);
                    outputTiff.SetField(TiffTag.SAMPLESPERPIXEL, 1);
                    // Marks the directory as one page of a multi-page document; PAGENUMBER records
                    // the zero-based index and the total, for example 0 and 3 for the first page
                    // of a three-page source.
                    outputTiff.SetField(TiffTag.SUBFILETYPE, FileType.PAGE);
                    outputTiff.SetField(TiffTag.PAGENUMBER, pageNo, sourceTotalPages);
                    outputTiff.SetField(TiffTag.RESOLUTIONUNIT, ResUnit.INCH);
                    outputTiff.ScanlineSize();

                    int rasterLength = raster.Length;
                    // The raster holds Stride times height bytes, so this division yields the
                    // padded row length. For a 100-pixel-wide page 13 bytes carry the pixels but
                    // GDI+ pads rows to a multiple of four, so widthSize is 16.
                    int widthSize = rasterLength / sourceHeight;
                    for (i = 0, j = 0; i < sourceHeight; ++i)
                    {
                        // Writes row i starting at offset j; the library takes one scanline's
                        // worth of bytes from there, so the padding bytes at the end of each
                        // buffer row are skipped. Plane 0 is the sole plane with one sample per
                        // pixel.
                        if (!outputTiff.WriteScanline(raster, j, i, (short)0))
                        {
                            errCode = (int)AppErrorCode.WRITE_SCAN_LINE_FAIL;
                            break;
                        }
                        // Steps to the start of the next padded row, 16 bytes on in the 100-pixel
                        // example.
                        j += widthSize;
                    }
                    // Called even after a failed scanline; it finishes this page's directory so
                    // the next call starts a new page.
                    outputTiff.WriteDirectory();
                }
                catch (Exception)
                {
                    // Any exception while tagging or writing becomes OTHER_TIFF_ERROR and is not
                    // rethrown, so Convert's stored exception message is not changed by it.
                    errCode = (int)AppErrorCode.OTHER_TIFF_ERROR;
                }
            }
            else
            {
                errCode = (int)AppErrorCode.NO_MEMORY_CAPACITY_EXISTS;
            }

            return errCode;
        }
        /// <summary>
        /// 入力TIFFファイルを画像処理し、1bpp画像に変換します。
        /// </summary>
        /// <param name="sourceBitmap">入力TIFFファイルの読み込んだ画像情報</param>
        /// <param name="raster">変換後のTIFFファイルの１ページ分の画像を格納する配列</param>
        /// <param name="outputTiff">出力先TIFFファイル</param>
        /// <returns>処理結果</returns>
        private int ConvertImageProcessingBitsLevelFrom32To2(Bitmap sourceBitmap, out byte[] raster, Tiff outputTiff)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            Bitmap grayBitmap = null;

            // 32bit Color画像をグレースケール画像に変えます。8Bit/Pixelのビットマップデータになります。
            errCode = ApplyFilter(sourceBitmap, out grayBitmap, Grayscale.CommonAlgorithms.BT709);
            // Three steps follow: the 24- or 32-bit page has become an 8-bit gray bitmap using
            // AForge's BT709 weights, it is now dithered, and the result is packed into 1-bit
            // rows. A failure at any step leaves raster null.
            if (errCode == (int)AppErrorCode.END_WITH_SUCCESS)
            {
                if (grayBitmap != null)
                {
                    // ジャービス・ジュディス・ニンク（JarvisJudiceNinke）のディザリングフィルターです。
                    JarvisJudiceNinkeDithering filter = new JarvisJudiceNinkeDithering();
                    if (filter != null)
                    {
                        // Error diffusion passes each pixel's rounding error on to its neighbours;
                        // the threshold decides whether a pixel, with that carried error added,
                        // turns white or black.
                        filter.ThresholdValue = ThresholdValue;
                        Bitmap levelled2Bitmap = null;
                        // The dithered bitmap is a new image of the same size; the gray input is
                        // left unchanged and disposed further down.
                        errCode = ApplyFilter(grayBitmap, out levelled2Bitmap, filter);
                        if (errCode == (int)AppErrorCode.END_WITH_SUCCESS)
                        {
                            if (levelled2Bitmap != null)
                            {
                                // Copies the pixels out as packed 1-bit rows, so the dithered
                                // bitmap can be disposed right afterwards.
                                raster = GetImageRasterBytes(levelled2Bitmap);
                                if (raster != null)
                                {
                                    errCode = (int)AppErrorCode.END_WITH_SUCCESS;
                                }
                                else
                                {
                                    errCode = (int)AppErrorCode.OTHER_TIFF_ERROR;
                                }

                                if (levelled2Bitmap != null)
                                {
                                    levelled2Bitmap.Dispose();
                                    levelled2Bitmap = null;
                                }
                            }
                            else
                            {
                                raster = null;
                                errCode = (int)AppErrorCode.GET_IMAGE_RASTER_FAIL;
                            }
                        }
                        else
                        {
                            // The dithering step's error code is passed through unchanged.
                            raster = null;
                        }
                    }
                    else
                    {
                        raster = null;
                        errCode = (int)AppErrorCode.NO_MEMORY_CAPACITY_EXISTS;
                    }

                    if (grayBitmap != null)
                    {
                        // The gray bitmap is released on every path after it was created, whatever
                        // the later steps returned.
                        grayBitmap.Dispose();
                        grayBitmap = null;
                    }
                }
                else
                {
                    raster = null;
                    errCode = (int)AppErrorCode.GET_1BITMAP_RESOURCE_FAIL;
                }
            }
            else
            {
                // A failed grayscale step keeps ApplyFilter's code, NO_MEMORY_CAPACITY_EXISTS.
                raster = null;
            }

            return errCode;
        }
        /// <summary>
        /// Tiffファイルの画像を１ページ分の矩形の１Bit/pixelのRAW（DIB）ビットマップデータとして
        /// 取得します。
        /// </summary>
        /// <param name="img">Tiffファイルの画像</param>
        /// <returns>１Bit/pixelのビットマップデータ</returns>
        private byte[] GetImageRasterBytes(Bitmap img)
        {
            // Returns null for a null image; otherwise an array of Stride times Height bytes
            // copied from a 1bpp lock.
            if(img != null)
            {
                Rectangle sourceRect = new Rectangle(0, 0, img.Width, img.Height);

                Bitmap b = img;

                byte[] raster = null;

                try
                {
                    if (b != null)
                    {
                        // Any other format is first repacked by ConvertToBitonal into a new 1bpp
                        // bitmap, which this method then owns and disposes.
                        if (img.PixelFormat != PixelFormat.Format1bppIndexed)
                        {
                            b = ConvertToBitonal(img);
                        }

                        // The lock format matches the bitmap's own 1bpp format, so the copied
                        // bytes are its stored rows, row padding included.
                        BitmapData data = b.LockBits(sourceRect, ImageLockMode.ReadOnly, PixelFormat.Format1bppIndexed);

                        if (data != null)
                        {
                            raster = new byte[data.Stride * data.Height];
                            if (raster != null)
                            {
                                // Copies the unmanaged pixel rows into the managed array before
                                // the lock is released.
                                Marshal.Copy(data.Scan0, raster, 0, raster.Length);
                                b.UnlockBits(data);
                            }
                        }
                    }
                }
                finally
                {
                    // Disposes only a bitmap created here; the caller's image is left for the
                    // caller to dispose.
                    if (b != img)
                    {
                        b.Dispose();
                    }
                }

                return raster;
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Bitmapを1bppに変換します。
        /// </summary>
        /// <param name="original">変換元の画像</param>
        /// <returns>1bppの画像</returns>
        private Bitmap ConvertToBitonal(Bitmap original)
        {
            int stride;
            // Reads the image as 32bppArgb bytes, four per pixel, along with the stride of that
            // copy.
            byte[] inputBytes = extractBytes(original, out stride);

            // The output keeps the source's pixel size and dpi; GDI+ gives a new 1bpp bitmap a
            // two-color palette with black at index 0 and white at index 1.
            Bitmap destination = new Bitmap(original.Width, original.Height,
                                            PixelFormat.Format1bppIndexed);
            destination.SetResolution(original.HorizontalResolution,
                                      original.VerticalResolution);

            BitmapData destinationData = destination.LockBits(new System.Drawing.Rectangle(0, 0, destination.Width, destination.Height),
                                                              ImageLockMode.WriteOnly,
                                                              PixelFormat.Format1bppIndexed);

            // The output buffer covers the whole locked area, so padding bytes at row ends stay
            // zero.
            int len = destinationData.Stride * destinationData.Height;
            byte[] outputBytes = new byte[len];

            int inputIndex = 0;     // 元image（4byte/pixel）のIndex
            int outputIndex = 0;    // 1bppに変換後のimageのIndex
            byte currentByte = 0;   // 出力するbyte値【論理和用】
            // Pixels are packed high bit first: the first pixel of a byte goes to bit 128, the
            // eighth to bit 1.
            int bitPos = 128;       // 出力するbit値【シフト用】

            int destHeight = destination.Height;
            int destWidth = destination.Width;
            // A pixel sets its bit when the bytes at offsets 1, 2 and 3 of its four bytes sum to
            // more than 500. A pixel stored as 255, 255, 255, 255 sums to 765 and sets it; one
            // stored as 0, 0, 0, 255 sums to 255 and leaves it clear.
            int misuThreshold = 500;

            for (int y = 0; y < destHeight; ++y)
            {
                // Each row starts at its own stride offset in both buffers, so row padding is
                // never read as pixels and the accumulator restarts empty for every row.
                inputIndex = y* stride;
                outputIndex = y * destinationData.Stride;
                currentByte = 0;
                bitPos = 128;

                for (int x = 0; x < destWidth; ++x)
                {
                    // 3byteの加算が500より大きい場合は白とする
                    if (inputBytes[inputIndex + 1] +
                        inputBytes[inputIndex + 2] +
                        inputBytes[inputIndex + 3] > misuThreshold)
                    {
                        currentByte += (byte)bitPos;
                    }

                    // 8bit分溜まったら出力する。
                    if (bitPos == 1)
                    {
                        // Eight pixels fill a byte, which is stored before the accumulator
                        // restarts at bit 128.
                        outputBytes[outputIndex] = currentByte;
                        ++outputIndex;
                        currentByte = 0;
                        bitPos = 128;
                    }
                    else
                    {
                        // 右に１ビットシフト
                        bitPos >>= 1;
                    }
                    // Steps over the four bytes of one 32bppArgb pixel.
                    inputIndex += 4;
                }

                // Flushes a partial last byte: in a 10-pixel row the first byte holds pixels 0 to
                // 7 and the second holds pixels 8 and 9 in bits 128 and 64, with its other bits
                // zero.
                if (bitPos != 128)
                    outputBytes[outputIndex] = currentByte;
            }

            // Copies all rows into the locked 1bpp bitmap in one call; the caller owns the
            // returned bitmap.
            Marshal.Copy(outputBytes, 0, destinationData.Scan0, len);
            destination.UnlockBits(destinationData);
            return destination;
        }
        /// <summary>
        /// Bitmapを32bppArgbのバイト配列に変換します。
        /// </summary>
        /// <param name="original">変換元の画像</param>
        /// <param name="stride">1行あたりのバイト数</param>
        /// <returns>画像のバイト配列</returns>
        private byte[] extractBytes(Bitmap original, out int stride)
        {
            Bitmap raw = null;

            try
            {
                BitmapData rawData;
                int length;
                byte[] rawBytes;

                // 32bppArgbでない場合は変換する。
                if (original.PixelFormat != PixelFormat.Format32bppArgb)
                {
                    // Other formats are drawn onto a new 32bppArgb bitmap of the same pixel size,
                    // so ConvertToBitonal can count on four bytes per pixel.
                    raw = new Bitmap(original.Width, original.Height,
                                     PixelFormat.Format32bppArgb);
                    // Matching the dpi matters because DrawImageUnscaled draws at the source's
                    // physical size; with a different dpi the drawn image would be scaled inside
                    // the new bitmap.
                    raw.SetResolution(original.HorizontalResolution,
                                      original.VerticalResolution);

                    using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(raw))
                    {
                        g.DrawImageUnscaled(original, 0, 0);
                    }
                }
                else
                {
                    // An image already in 32bppArgb is read directly, without a copy.
                    raw = original;
                }
                rawData = raw.LockBits(new System.Drawing.Rectangle(0, 0, raw.Width, raw.Height),
                                       ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                // For 32bppArgb the stride is width times four, for example 400 bytes for a
                // 100-pixel row.
                length = rawData.Stride * rawData.Height;
                rawBytes = new byte[length];
                Marshal.Copy(rawData.Scan0, rawBytes, 0, length);
                raw.UnlockBits(rawData);

                // The stride is returned so the caller can find where each row starts.
                stride = rawData.Stride;

                return rawBytes;
            }
            finally
            {
                // Only the temporary copy is disposed; the caller's bitmap is never disposed here.
                if (raw != original)
                {
                    raw.Dispose();
                }
            }
        }
        /// <summary>
        /// AForgeのフィルタを適用します。
        /// </summary>
        /// <param name="inputImage">入力元画像</param>
        /// <param name="outputImage">出力先の画像</param>
        /// <param name="filter">フィルタ</param>
        /// <returns>処理結果</returns>
        private int ApplyFilter(Bitmap inputImage, out Bitmap outputImage, IFilter filter)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            // AForge filters return a new bitmap and leave the input as it was; exceptions from
            // Apply, such as an unsupported pixel format, are not caught here and reach Convert's
            // handler.
            if (inputImage != null &&
                filter != null)
            {
                // apply the filter
                outputImage = filter.Apply(inputImage);
            }
            else
            {
                // A null image or filter yields a null output and NO_MEMORY_CAPACITY_EXISTS.
                outputImage = null;
                errCode = (int)AppErrorCode.NO_MEMORY_CAPACITY_EXISTS;
            }

            return errCode;
        }
        /// <summary>
        /// TIFFの指定ページのデータをビット深度に応じた画像にします。
        /// </summary>
        /// <param name="inputTiff">TIFFファイルのストリーム</param>
        /// <param name="pageNo">指定ページ</param>
        /// <returns>処理結果</returns>
        private int randeringSourceTiff(Tiff inputTiff, short pageNo)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            if (inputTiff != null)
            {
                // 指定したTIFFのIndexのページまで移動する。
                inputTiff.SetDirectory(pageNo);
                // どのBitmapクラスにするかを決める。（32Bitか24Bitか）
                int bitsPerSample = inputTiff.GetField(TiffTag.BITSPERSAMPLE)[0].ToInt();
                int samplesPerPixel = inputTiff.GetField(TiffTag.SAMPLESPERPIXEL)[0].ToInt();
                // The bits per pixel select the decoder: 8 bits by 4 samples gives 32 and 8 by 3
                // gives 24; anything else, such as 8-bit gray with 8 or bilevel with 1, is
                // rejected as BIT_PER_SAMPLE_INVALID.
                int totalBitDepth = (bitsPerSample * samplesPerPixel);

                if (totalBitDepth == 32)
                {
                    errCode = randeringSourceTiff32(inputTiff, pageNo);
                }
                else if (totalBitDepth == 24)
                {
                    errCode = randeringSourceTiff24(inputTiff, pageNo);
                }
                else
                {
                    errCode = (int)AppErrorCode.BIT_PER_SAMPLE_INVALID;
                }
            }
            else
            {
                // A null handle maps to OPEN_SOURCE_TIFF_FAIL.
                errCode = (int)AppErrorCode.OPEN_SOURCE_TIFF_FAIL;
            }

            return errCode;
        }
        /// <summary>
        /// TIFFの指定ページのデータを24Bitの画像にします。
        /// </summary>
        /// <param name="inputTiff">TIFFファイルのストリーム</param>
        /// <param name="pageNo">指定ページ</param>
        /// <returns>処理結果</returns>
        private int randeringSourceTiff24(Tiff inputTiff, short pageNo)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            if (inputTiff != null)
            {
                // 指定したTIFFのIndexのページまで移動する。
                inputTiff.SetDirectory(pageNo);
                // 指定したページの画像の幅を取得。
                FieldValue[] value = inputTiff.GetField(TiffTag.IMAGEWIDTH);
                // Width and height go into the shared fields before validation, so they hold this
                // page's values even when the page is rejected.
                sourceWidth = value[0].ToInt();
                // 指定したページの画像の高さを取得。
                value = inputTiff.GetField(TiffTag.IMAGELENGTH);
                sourceHeight = value[0].ToInt();

                // 画像サイズが不正な場合はエラー
                if (sourceWidth <= 0 || sourceHeight <= 0 ||
                    (long)sourceWidth * sourceHeight > int.MaxValue)
                {
                    // Rejects empty pages and pixel counts beyond int range, for example 50000 by
                    // 50000 = 2,500,000,000, before the int array below is allocated.
                    return (int)AppErrorCode.RGBA_32BIT_IMAGE_FETCH_FAIL;
                }

                // One packed 32-bit value per pixel, filled by ReadRGBAImage.
                int[] rasterBitmap = new int[sourceHeight * sourceWidth];

                // 画像ファイルを32Bitのデータに変換し、返す。
                if (inputTiff.ReadRGBAImage(sourceWidth, sourceHeight, rasterBitmap))
                {
                    // 今回用のインスタンスが生成済の場合はいったん解放。
                    if (sourceBitmap != null)
                    {
                        // Only one page bitmap is held at a time; the previous page's bitmap is
                        // released before the new one is assigned.
                        sourceBitmap.Dispose();
                        sourceBitmap = null;
                    }
                    // Bitmapインスタンスを生成。
                    sourceBitmap = new Bitmap(sourceWidth, sourceHeight, PixelFormat.Format24bppRgb);
                    if (sourceBitmap != null)
                    {
                        // 解像度を204x196dpiに設定する
                        sourceBitmap.SetResolution((float)HORIZONTAL_RESOLUTION, (float)VERTICAL_RESOLUTION);

                        // 作成したBitmapインスタンスをロックする。
                        Rectangle rect = new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height);
                        // Locked for writing so the converted rows can be copied straight into the
                        // bitmap's memory.
                        BitmapData bitmapData = sourceBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format24bppRgb);

                        // 作成した画像情報を配列に入れる。24bpp-3byte（各色ピクセルが8Bit）
                        // bitmapData.Stride：1行分のメモリを確保するために必要なバイト数。
                        byte[] rasterImage = new byte[bitmapData.Stride * bitmapData.Height];
                        // libtiff's RGBA reader packs red into the low byte, then green, blue and
                        // alpha in the high byte, and fills rows from the bottom of the image
                        // upward; this loop flips the rows and reorders each pixel into the blue,
                        // green, red byte order GDI+ stores.
                        for (int y = 0; y < sourceBitmap.Height; y++)
                        {
                            int rasterBitmapIndex;      // 入力データのindex
                            // 入力データの行の先頭Index
                            int rasterBitmapIndexValue = y * sourceBitmap.Width;
                            // 入力データは下の行から並ぶため、上下を入れ替えて格納する
                            int rasterImageIndex = (sourceBitmap.Height - y - 1) * bitmapData.Stride;

                            // Writing begins at the flipped row's offset: on a page 3 rows high,
                            // input row 0 fills bitmap row 2. Three bytes go out per pixel, so a
                            // 5-pixel row uses 15 bytes and its sixteenth, padding byte stays
                            // zero.
                            for (int x = 0; x < sourceBitmap.Width; x++)
                            {
                                // Post-increment walks the input row pixel by pixel from its first
                                // index.
                                rasterBitmapIndex = rasterBitmapIndexValue++;

                                // 入力TIFFファイルの青
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex] >> 16) & 0xff);
                                // 入力TIFFファイルの緑
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex] >> 8) & 0xff);
                                // 入力TIFFファイルの赤
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex]) & 0xff);
                            }
                        }

                        // https://msdn.microsoft.com/ja-jp/library/system.drawing.bitmapdata(v=vs.110).aspx
                        // unmanaged memory DIB image をBitmapData.Scan0 というIntPtrにコピー
                        Marshal.Copy(rasterImage, 0, bitmapData.Scan0, rasterImage.Length);

                        // Unlocking commits the copied pixels; sourceBitmap now holds the page for
                        // the grayscale step.
                        sourceBitmap.UnlockBits(bitmapData);
                    }
                    else
                    {
                        // Bitmapインスタンス生成失敗
                        errCode = (int)AppErrorCode.ALOC_32BITMAP_RESOURCE_FAIL;
                    }
                }
                else
                {
                    // RGBA（32Bit）の画像格納処理失敗
                    errCode = (int)AppErrorCode.RGBA_32BIT_IMAGE_FETCH_FAIL;
                }
            }
            else
            {
                errCode = (int)AppErrorCode.OPEN_SOURCE_TIFF_FAIL;
            }

            return errCode;
        }
        /// <summary>
        /// TIFFの指定ページのデータを32Bitの画像にします。
        /// </summary>
        /// <param name="inputTiff">TIFFファイルのストリーム</param>
        /// <param name="pageNo">指定ページ</param>
        /// <returns>処理結果</returns>
        private int randeringSourceTiff32(Tiff inputTiff, short pageNo)
        {
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            if (inputTiff != null)
            {
                // 指定したTIFFのIndexのページまで移動する。
                inputTiff.SetDirectory(pageNo);
                // 指定したページの画像の幅を取得。
                FieldValue[] value = inputTiff.GetField(TiffTag.IMAGEWIDTH);
                // As in the 24-bit path, these shared fields are later read by
                // GenerateDestinationTiffImage for this page's tags and row count.
                sourceWidth = value[0].ToInt();
                // 指定したページの画像の高さを取得。
                value = inputTiff.GetField(TiffTag.IMAGELENGTH);
                sourceHeight = value[0].ToInt();

                // 画像サイズが不正な場合はエラー
                if (sourceWidth <= 0 || sourceHeight <= 0 ||
                    (long)sourceWidth * sourceHeight > int.MaxValue)
                {
                    // Same size limit as in the 24-bit path.
                    return (int)AppErrorCode.RGBA_32BIT_IMAGE_FETCH_FAIL;
                }

                int[] rasterBitmap = new int[sourceHeight * sourceWidth];

                // 画像ファイルを32Bitのデータに変換し、返す。
                if (inputTiff.ReadRGBAImage(sourceWidth, sourceHeight, rasterBitmap))
                {
                    // 今回用のインスタンスが生成済の場合はいったん解放。
                    if (sourceBitmap != null)
                    {
                        sourceBitmap.Dispose();
                        sourceBitmap = null;
                    }
                    // Bitmapインスタンスを生成。
                    sourceBitmap = new Bitmap(sourceWidth, sourceHeight, PixelFormat.Format32bppRgb);
                    if (sourceBitmap != null)
                    {
                        // 解像度を204x196dpiに設定する
                        sourceBitmap.SetResolution((float)HORIZONTAL_RESOLUTION, (float)VERTICAL_RESOLUTION);

                        // 作成したBitmapインスタンスをロックする。
                        Rectangle rect = new Rectangle(0, 0, sourceBitmap.Width, sourceBitmap.Height);
                        // Format32bppRgb keeps four bytes per pixel; the fourth byte receives the
                        // TIFF's alpha value, though GDI+ treats that byte as unused for this
                        // format.
                        BitmapData bitmapData = sourceBitmap.LockBits(rect, ImageLockMode.ReadWrite, PixelFormat.Format32bppRgb);

                        // 作成した画像情報を配列に入れる。32bpp-4byte（各色ピクセルが8Bit)
                        // bitmapData.Stride：1行分のメモリを確保するために必要なバイト数。
                        byte[] rasterImage = new byte[bitmapData.Stride * bitmapData.Height];
                        // Same bottom-up flip and byte reordering as the 24-bit path, with a
                        // fourth byte per pixel; here rows need no padding because width times
                        // four is already a multiple of four.
                        for (int y = 0; y < sourceBitmap.Height; y++)
                        {
                            int rasterBitmapIndex;      // 入力データのindex
                            // 入力データの行の先頭Index
                            int rasterBitmapIndexValue = y * sourceBitmap.Width;
                            // 入力データは下の行から並ぶため、上下を入れ替えて格納する
                            int rasterImageIndex = (sourceBitmap.Height - y - 1) * bitmapData.Stride;

                            for (int x = 0; x < sourceBitmap.Width; x++)
                            {
                                rasterBitmapIndex = rasterBitmapIndexValue++;

                                // 入力TIFFファイルの青
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex] >> 16) & 0xff);
                                // 入力TIFFファイルの緑
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex] >> 8) & 0xff);
                                // 入力TIFFファイルの赤
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex]) & 0xff);
                                // 入力TIFFファイルのアルファ
                                rasterImage[rasterImageIndex++] = (byte)((rasterBitmap[rasterBitmapIndex] >> 24) & 0xff);
                            }
                        }

                        // https://msdn.microsoft.com/ja-jp/library/system.drawing.bitmapdata(v=vs.110).aspx
                        // unmanaged memory DIB image をBitmapData.Scan0 というIntPtrにコピー
                        Marshal.Copy(rasterImage, 0, bitmapData.Scan0, rasterImage.Length);

                        sourceBitmap.UnlockBits(bitmapData);
                    }
                    else
                    {
                        // Bitmapインスタンス生成失敗
                        errCode = (int)AppErrorCode.ALOC_32BITMAP_RESOURCE_FAIL;
                    }
                }
                else
                {
                    // RGBA（32Bit）の画像格納処理失敗
                    errCode = (int)AppErrorCode.RGBA_32BIT_IMAGE_FETCH_FAIL;
                }
            }
            else
            {
                errCode = (int)AppErrorCode.OPEN_SOURCE_TIFF_FAIL;
            }

            return errCode;
	    }
        #endregion

        #region チェック系メソッド
        /// <summary>
        /// コンバート処理開始のパラメータチェックを行います。
        /// </summary>
        /// <param name="src">入力TIFFファイルパス</param>
        /// <param name="dest">出力TIFFファイルパス</param>
        /// <returns>チェック結果</returns>
        private int checkConvertParameters(string src, string dest)
        {
            // Stores src and dest in the fields Convert opens from. A missing source file or a
            // refused overwrite returns at once; an empty path only sets a code and checking goes
            // on, so a later check can replace that code.
            int errCode = (int)AppErrorCode.END_WITH_SUCCESS;

            //src(入力元TIFFイメージパス)を変数に格納
            if (!string.IsNullOrEmpty(src))
            {
                sourceTiffPath = src;
                if (!File.Exists(sourceTiffPath))
                {
                    // 入力TIFFファイルが存在しない場合はここでエラー
                    errCode = (int)AppErrorCode.SOURCE_TIFF_NOT_EXIST;
                    return errCode;
                }
            }
            else
            {
                // src（入力元TIFFイメージパス）が有効な値を使われていない場合
                errCode = (int)AppErrorCode.SRCPATH_PARAM_ERROR;
            }
            //dest(変換先TIFFイメージパス)を変数に格納
            if (!String.IsNullOrEmpty(dest))
            {
                destinationTiffPath = dest;
                // 上書き保存可否設定が「false」且つ、「変換先TIFFファイルが存在する場合」はここでエラー
                if (File.Exists(destinationTiffPath) &&
                    !isSameFileOverwrite)
                {
                    errCode = (int)AppErrorCode.SAMEFILE_OVERWRITE_PARAM_FALSE;
                    return errCode;
                }
            }
            else
            {
                // dest（変換先TIFFイメージパス）が有効な値を使われていない場合
                errCode = (int)AppErrorCode.DESTPATH_PARAM_ERROR;
            }

            // Paths are compared as upper-cased strings, so C:\A.TIF and c:\a.tif count as the
            // same file.
            string orgin = (src ?? string.Empty).ToUpper();
            string target = (dest ?? string.Empty).ToUpper();
            // src（入力元TIFFイメージパス）とdest(変換先TIFFイメージパス)が同一の場合
            if (string.Compare(orgin, target) == 0)
            {
                // Reported whether or not dest exists yet, and this code replaces an empty-path
                // code set above.
                errCode = (int)AppErrorCode.SAME_SOURCE_TO_DESTINATION;
            }

            return errCode;
        }
        #endregion

        #region Disposeメソッド
        // IDisposableの実装部分
        // https://msdn.microsoft.com/ja-jp/library/b1yfkh5e.aspx
    
        // 重複する呼び出しを検知するには
        private bool disposedValue = false;

        /// <summary>
        /// Releases the cached page bitmap once; disposedValue makes every later call do nothing.
        /// The public Dispose passes true.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    // ここにディスポーザブルオブジェクトの処理を記載
                    if (sourceBitmap != null)
                    {
                        sourceBitmap.Dispose();
                        sourceBitmap = null;
                    }
                }

                // Set whether or not disposing is true, so cleanup is not attempted twice.
                disposedValue = true;
            }
        }

        /// <summary>
        /// The Tiff handles are closed inside Convert, so the page bitmap is the only disposable
        /// resource this instance holds.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
