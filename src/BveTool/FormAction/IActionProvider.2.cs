namespace BveTool.FormAction {
     /// <summary>
    /// クラスを利用して仕様可能なドッキングウィンドウであることを示します
    /// </summary>
    public interface IActionProvider {
        /// <summary>
        /// Designerフォームで作成したイベントに対してコントロール変数をnullにしてください。
        /// </summary>
        void ReleaseEvents();
    }
}
