namespace ConvertTiffFormat.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ConvertTiffFormat.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべてのリソース検索に対し
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   正常終了
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0000 {
            get {
                return ResourceManager.GetString("ErrorCode0000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力TIFF→Bitmap変換失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0001 {
            get {
                return ResourceManager.GetString("ErrorCode0001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力元TIFFファイルパス異常
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0002 {
            get {
                return ResourceManager.GetString("ErrorCode0002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力先TIFFファイルパス異常
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0003 {
            get {
                return ResourceManager.GetString("ErrorCode0003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同一ファイル上書き保存拒否
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0004 {
            get {
                return ResourceManager.GetString("ErrorCode0004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   同一ファイル上書き
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0007 {
            get {
                return ResourceManager.GetString("ErrorCode0007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   例外発生
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0009 {
            get {
                return ResourceManager.GetString("ErrorCode0009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力TIFFファイル不在
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0010 {
            get {
                return ResourceManager.GetString("ErrorCode0010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力TIFFファイルページ数取得失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0011 {
            get {
                return ResourceManager.GetString("ErrorCode0011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力TIFFファイルの読込ストリーム取得失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0013 {
            get {
                return ResourceManager.GetString("ErrorCode0013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力TIFFファイルの書込ストリーム取得失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0014 {
            get {
                return ResourceManager.GetString("ErrorCode0014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Scan line書き出し失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0017 {
            get {
                return ResourceManager.GetString("ErrorCode0017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   BitMiracleTiffに関する例外
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0018 {
            get {
                return ResourceManager.GetString("ErrorCode0018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力TIFFファイルのRGBとA総バイト数が24, 32以外
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0022 {
            get {
                return ResourceManager.GetString("ErrorCode0022", resourceCulture);
            }
        }

        /// <summary>
        ///   入力TIFFファイルのRGB取得失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0023 {
            get {
                return ResourceManager.GetString("ErrorCode0023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   64bit Bitmapインスタンス生成失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0024 {
            get {
                return ResourceManager.GetString("ErrorCode0024", resourceCulture);
            }
        }

        /// <summary>
        ///   シャープネス、カーブ・トーン調整フィルタ適用失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0025 {
            get {
                return ResourceManager.GetString("ErrorCode0025", resourceCulture);
            }
        }

        /// <summary>
        ///   1bit Bitmapインスタンス生成失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0026 {
            get {
                return ResourceManager.GetString("ErrorCode0026", resourceCulture);
            }
        }

        /// <summary>
        ///   1bit Bitmapの画像のキンキン取得失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0027 {
            get {
                return ResourceManager.GetString("ErrorCode0027", resourceCulture);
            }
        }

        /// <summary>
        ///   変換後画像データ取得失敗
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode0028 {
            get {
                return ResourceManager.GetString("ErrorCode0028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー
        ///   を検索します。
        /// </summary>
        internal static string ErrorCode1000 {
            get {
                return ResourceManager.GetString("ErrorCode1000", resourceCulture);
            }
        }
    }
}
