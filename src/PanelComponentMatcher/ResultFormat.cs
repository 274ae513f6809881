namespace PanelComponentMatcher
{
    /// <summary>
    /// マッチングの結果をどのように返すかを決定する
    /// </summary>
    enum ResultFormat
    {
        /// <summary>
        /// X:0;Y:0
        /// </summary>
        Coordinates,

        /// <summary>
        /// BVEのモニター画像で用いられている矩形座標にするように指定
        /// <para>X:0;Y:0;W:1;H:1;BorderColor="FFFFFF";Color="FFFFFF";Layer="0"</para>
        /// </summary>
        LocationLine,

        /// <summary>
        /// 別の明るさの画像とマッチングを行うときに用いるように指定（範囲検索のみ）
        /// <para>X:0;Y:0;DirImage="画像ファイルディレクトリ絶対パス"</para>
        /// </summary>
        LocationAndDaytimeImage,

        /// <summary>
        /// 対象画像内の中心座標とする
        /// <para>X:0;Y:0</para>
        /// </summary>
        Center,

        /// <summary>
        /// 範囲検索で、範囲全てを記載する。デジタル数字の場合は可変長:xxxxxの形
        /// </summary>
        WholeSection
    }
}
