/*
 * Shows the mouse position over a control as text on a toolbar or menu item: a MouseMove handler
 * on the source writes the formatted X and Y into the target's text. Changing Format detaches the
 * current handler and attaches a new one built with the new format string.
 */
using System;
using System.Windows.Forms;

namespace BveTool.FormAction
{
    /// <summary>
    /// コントロール上で、マウスを移動した時にマウスの座標を表示するクラスです
    /// </summary>
    public class ShowCursorPositionProvider : IActionProvider
    {
        /// <summary>
        /// オーナーのコントロール
        /// </summary>
        private Control source;

        /// <summary>
        /// 表示先のコントロール（メニューバーのアイテムなど）
        /// </summary>
        private ToolStripItem target;

        /// <summary>
        /// 表示の書式文字列
        /// </summary>
        private String format;

        /// <summary>
        /// デリゲートで登録したイベントハンドラ
        /// </summary>
        private MouseEventHandler handler;

        public String Format
        {
            get
            {
                return format;
            }

            set
            {
                // ReleaseEvents must run while the field still holds the old handler;
                // registerEvents then replaces it with a new one.
                this.format = value;

                // イベントおよびデリゲートの解除
                ReleaseEvents();

                // 更新する書式文字を元に、イベント及びデリゲートの再登録
                registerEvents(source, target, value);
            }
        }

        /// <summary>
        /// コントロール上で、マウスを移動した時にマウスの座標を表示するクラスです
        /// </summary>
        /// <param name="source">マウスカーソル座標を取得する対象のコントロール（メニューバーのアイテムなどには使用しない）</param>
        /// <param name="target">表示先のコントロール（メニューバーのアイテムなど）</param>
        /// <param name="format">表示の書式文字列（"x,y"など{0},{1}の順に値が埋め込まれる）</param>
        public ShowCursorPositionProvider(Control source, ToolStripItem target, String format)
        {
            registerEvents(source, target, format);
        }

        /// <summary>
        /// デリゲートの定義とイベントハンドラの登録
        /// </summary>
        /// <param name="source">マウスカーソル座標を取得する対象のコントロール（メニューバーのアイテムなどには使用しない）</param>
        /// <param name="target">表示先のコントロール（メニューバーのアイテムなど）</param>
        /// <param name="format">表示の書式文字（"x,y"など{0},{1}の順に値が埋め込まれる）</param>
        private void registerEvents(Control source, ToolStripItem target, String format)
        {
            this.source = source;
            this.target = target;
            this.format = format;
            // The lambda captures the format argument, which is why a new format needs a new
            // handler rather than only a field update.
            this.handler = (sender, e) =>
            {
                // With format "{0},{1}" and the mouse at client point 12, 34, the target reads
                // "12,34".
                target.Text = String.Format(format, e.X.ToString(), e.Y.ToString());
            };

            source.MouseMove += handler;
        }

        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        public void ReleaseEvents()
        {
            source.MouseMove -= handler;
        }
    }
}
