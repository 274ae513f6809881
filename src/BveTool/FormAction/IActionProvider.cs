namespace BveTool.FormAction
{
    /// <summary>
    /// ビューの処理クラスのインターフェイスです。
    /// </summary>
    public interface IActionProvider
    {
        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        void ReleaseEvents();
    }
}
