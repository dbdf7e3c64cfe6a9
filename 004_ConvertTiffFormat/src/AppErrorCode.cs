namespace ConvertTiffFormat
{
    /// <summary>
    /// 処理結果のエラーコードです。
    /// </summary>
    internal enum AppErrorCode
    {
        /// <summary>正常終了</summary>
        END_WITH_SUCCESS = 0,
        /// <summary>処理対象が存在しない</summary>
        NO_MEMORY_CAPACITY_EXISTS = 1,
        /// <summary>入力元TIFFファイルパス異常</summary>
        SRCPATH_PARAM_ERROR = 2,
        /// <summary>出力先TIFFファイルパス異常</summary>
        DESTPATH_PARAM_ERROR = 3,
        /// <summary>同一ファイル上書き保存拒否</summary>
        SAMEFILE_OVERWRITE_PARAM_FALSE = 4,
        /// <summary>入力元と出力先が同一</summary>
        SAME_SOURCE_TO_DESTINATION = 7,
        /// <summary>例外発生</summary>
        EXCEPTION_OCCURED = 9,
        /// <summary>入力TIFFファイル不在</summary>
        SOURCE_TIFF_NOT_EXIST = 10,
        /// <summary>入力TIFFファイルページ数取得失敗</summary>
        GET_FILE_PAGES_FAIL = 11,
        /// <summary>出力TIFFファイルの書込ストリーム取得失敗</summary>
        OPEN_DESTINATION_TIFF_FAIL = 13,
        /// <summary>入力TIFFファイルの読込ストリーム取得失敗</summary>
        OPEN_SOURCE_TIFF_FAIL = 14,
        /// <summary>Scan line書き出し失敗</summary>
        WRITE_SCAN_LINE_FAIL = 17,
        /// <summary>TIFF処理に関するエラー</summary>
        OTHER_TIFF_ERROR = 18,
        /// <summary>入力TIFFファイルのビット深度が24, 32以外</summary>
        BIT_PER_SAMPLE_INVALID = 22,
        /// <summary>入力TIFFファイルのRGBA取得失敗</summary>
        RGBA_32BIT_IMAGE_FETCH_FAIL = 23,
        /// <summary>Bitmapインスタンス生成失敗</summary>
        ALOC_32BITMAP_RESOURCE_FAIL = 24,
        /// <summary>1ページ分の画像取得失敗</summary>
        APPLY_FILTER_FAIL = 25,
        /// <summary>グレースケール画像生成失敗</summary>
        GET_1BITMAP_RESOURCE_FAIL = 26,
        /// <summary>２値画像取得失敗</summary>
        GET_IMAGE_RASTER_FAIL = 27,
        /// <summary>変換後画像データ取得失敗</summary>
        CONVERT_RASTER_FAIL = 28,
    }
}
