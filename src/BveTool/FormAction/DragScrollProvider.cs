/*
 * Lets the user scroll a panel by dragging the picture box inside it with the left button. Mouse
 * down records the start point and sets a move cursor, each move shifts the panel's scroll offset
 * by the distance from that point, and mouse up restores the cursor. The three handlers are kept
 * in fields so ReleaseEvents can detach the same instances.
 */
using System.Drawing;
using System.Windows.Forms;

namespace BveTool.FormAction
{
    /// <summary>
    /// パネルのドラッグによるスクロール処理を行うクラスです
    /// </summary>
    public class DragScrollProvider : IActionProvider
    {
        /// <summary>
        /// MouseDownが発生した座標
        /// </summary>
        private Point? mouseDownPoint;

        /// <summary>
        /// 画像を表示するPictureBox
        /// </summary>
        private PictureBox pictureBox;

        /// <summary>
        /// Scrollの対象（画像を表示するPanel）
        /// </summary>
        private Panel panel;

        private MouseEventHandler down;
        private MouseEventHandler move;
        private MouseEventHandler up;

        /// <summary>
        /// パネルのドラッグによるスクロール処理を行うクラスです。
        /// </summary>
        /// <param name="pictureBox">画像を表示するPictureBox</param>
        /// <param name="panel">Scrollの対象（画像を表示するPanel）</param>
        public DragScrollProvider(PictureBox pictureBox, Panel panel)
        {
            // フィールドのセット
            this.panel = panel;
            this.pictureBox = pictureBox;

            // デリゲートの登録
            down = (sender, e) =>
            {
                // 左ボタンだけ判定する
                if ((e.Button == MouseButtons.Left) && (pictureBox.Image != null))
                {
                    // マウスの座標を記録する
                    mouseDownPoint = new Point(e.X, e.Y);
                    pictureBox.Cursor = Cursors.SizeAll;
                }
            };
            move = (sender, e) =>
            {
                // Dragging needs a stored start point, set only by a left press on a loaded image;
                // the point is kept after release. The offset grows by how far the mouse moved
                // back toward the press point: scrolled to x 100, pressed at x 50 and now at 40
                // gives 100 + 50 - 40 = 110.
                if ((e.Button == MouseButtons.Left) && (mouseDownPoint.HasValue))
                {
                    // マウスの移動量ぶんスクロールバーの値を小さくする
                    panel.AutoScrollPosition = new Point(
                    -panel.AutoScrollPosition.X + mouseDownPoint.Value.X - e.X,
                    -panel.AutoScrollPosition.Y + mouseDownPoint.Value.Y - e.Y);
                }
            };
            up = (sender, e) =>
            {
                // Only a left release over a loaded image resets the cursor.
                if ((e.Button == MouseButtons.Left) && (pictureBox.Image != null))
                {
                    pictureBox.Cursor = Cursors.Default;
                }
            };
            // イベントハンドラの登録
            pictureBox.MouseDown += down;
            pictureBox.MouseMove += move;
            pictureBox.MouseUp += up;
        }

        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        public void ReleaseEvents()
        {
            pictureBox.MouseDown -= down;
            pictureBox.MouseMove -= move;
            pictureBox.MouseUp -= up;
        }
    }
}
