namespace PanelComponentMatcher.Properties {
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("PanelComponentMatcher.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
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
        ///   Version情報 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormAboutToolStripMenuItemText {
            get {
                return ResourceManager.GetString("FormAboutToolStripMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   正確度 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormAccuracyLabelText {
            get {
                return ResourceManager.GetString("FormAccuracyLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   アルファチャンネルの閾値(0-255) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormAlphaThresholdLabelText {
            get {
                return ResourceManager.GetString("FormAlphaThresholdLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   自動抽出 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormAutoDetectCheckBoxText {
            get {
                return ResourceManager.GetString("FormAutoDetectCheckBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   座標のみ のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormCoordinatesOnlyRadioButtonText {
            get {
                return ResourceManager.GetString("FormCoordinatesOnlyRadioButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コピー のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormCopyToClipboard {
            get {
                return ResourceManager.GetString("FormCopyToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   &amp;English のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormEnglishToolStripMenuItemText {
            get {
                return ResourceManager.GetString("FormEnglishToolStripMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ヘルプ のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormHelpToolStripMenuItemText {
            get {
                return ResourceManager.GetString("FormHelpToolStripMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期化 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormInitButtonText {
            get {
                return ResourceManager.GetString("FormInitButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   日本語(&amp;Japanese) 設定ファイルに記録されます のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormJapaneseToolStripMenuItemText {
            get {
                return ResourceManager.GetString("FormJapaneseToolStripMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   言語(&amp;L) のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormLanguageToolStripMenuItemText {
            get {
                return ResourceManager.GetString("FormLanguageToolStripMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マッチング のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormMatchingGroupBoxText {
            get {
                return ResourceManager.GetString("FormMatchingGroupBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出力 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormOutputGroupBoxText {
            get {
                return ResourceManager.GetString("FormOutputGroupBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   やり直し のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormRetryButtonText {
            get {
                return ResourceManager.GetString("FormRetryButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   範囲 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormSectionGroupBoxText {
            get {
                return ResourceManager.GetString("FormSectionGroupBoxText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   使い方 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormShowHelpToolStripMenuItemText {
            get {
                return ResourceManager.GetString("FormShowHelpToolStripMenuItemText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ツール のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormTool {
            get {
                return ResourceManager.GetString("FormTool", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象画像:    のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormToolStripStatusLabelTextDdBaseImage {
            get {
                return ResourceManager.GetString("FormToolStripStatusLabelTextDdBaseImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テンプレート:    のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormToolStripStatusLabelTextDdTemplateImage {
            get {
                return ResourceManager.GetString("FormToolStripStatusLabelTextDdTemplateImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   透過色 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormTransparentColorLabelText {
            get {
                return ResourceManager.GetString("FormTransparentColorLabelText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   範囲 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string FormWholeSectionRadioButtonText {
            get {
                return ResourceManager.GetString("FormWholeSectionRadioButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象画像とテンプレート画像のサイズが有効でありません。対象画像がテンプレート画像より大きい必要があります のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxInvalidImageSize {
            get {
                return ResourceManager.GetString("MessageBoxInvalidImageSize", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画像ファイルを開くことができませんでした のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxLoadImageFailure {
            get {
                return ResourceManager.GetString("MessageBoxLoadImageFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   想定外のエラーが発生しました のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxMatchingFailure {
            get {
                return ResourceManager.GetString("MessageBoxMatchingFailure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マッチング処理が完了しました のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxMatchingHasDone {
            get {
                return ResourceManager.GetString("MessageBoxMatchingHasDone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   クリップボードにセットしました のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string MessageBoxSetToClipboard {
            get {
                return ResourceManager.GetString("MessageBoxSetToClipboard", resourceCulture);
            }
        }
        
        /// <summary>
        ///   中心：{0} のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputTemplateCenter {
            get {
                return ResourceManager.GetString("OutputTemplateCenter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   座標のみ：{0},{1} のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputTemplateCoordinatesOnly {
            get {
                return ResourceManager.GetString("OutputTemplateCoordinatesOnly", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X:{0};Y:{1} のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputTemplateLocation {
            get {
                return ResourceManager.GetString("OutputTemplateLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   X:{0};Y:{1};DirImage="{2}" のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputTemplateLocationAndDaytimeImage {
            get {
                return ResourceManager.GetString("OutputTemplateLocationAndDaytimeImage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   範囲(デジタル文字列)：{0},{1},{2},{3} のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputTemplateWholeSectionDigitalNumber {
            get {
                return ResourceManager.GetString("OutputTemplateWholeSectionDigitalNumber", resourceCulture);
            }
        }
        
        /// <summary>
        ///   範囲(パイロットランプ類)：{0},{1},{2},{3} のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string OutputTemplateWholeSectionPilotLamp {
            get {
                return ResourceManager.GetString("OutputTemplateWholeSectionPilotLamp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   詳細 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string WordDetails {
            get {
                return ResourceManager.GetString("WordDetails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   エラー のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string WordError {
            get {
                return ResourceManager.GetString("WordError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   警告 のようなローカライズされた文字列を検索します。
        /// </summary>
        internal static string WordWarning {
            get {
                return ResourceManager.GetString("WordWarning", resourceCulture);
            }
        }
    }
}
