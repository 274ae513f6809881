/*
 * Accepts files dropped on a control and hands their paths to a caller's action. DragEnter allows
 * a copy drop only for file data, and DragDrop passes the path array to a background worker. The
 * worker's work step just returns that array as its result, and the completion handler calls the
 * action with it. Handlers are kept in fields so ReleaseEvents can detach them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BveTool.FormAction
{
    /// <summary>
    /// ドラッグされたファイルを親フォームに渡すクラスです
    /// </summary>
    public class FileDragDropProvider : IActionProvider
    {
        private Control target;

        private BackgroundWorker bw;

        /// <summary>
        /// ドラッグ開始を検知してファイルのみ受理するデリゲートです
        /// </summary>
        private DragEventHandler dragEnter;

        /// <summary>
        /// ドロップを受けてFormに処理を渡すデリゲートです
        /// </summary>
        private DragEventHandler dragDrop;

        /// <summary>
        /// Backgroundworkerの処理
        /// </summary>
        private DoWorkEventHandler doWork;

        /// <summary>
        /// Backgroundworkerの処理
        /// </summary>
        private RunWorkerCompletedEventHandler workerCompleted;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="target">Dragのターゲットになるコントロール</param>
        /// <param name="action">親フォームに処理を渡すデリゲート</param>
        public FileDragDropProvider(Control target, Action<String[]> action)
        {
            this.target = target;
            // Without AllowDrop the control raises no DragEnter or DragDrop events.
            target.AllowDrop = true;

            bw = new BackgroundWorker();

            dragEnter = (sender, e) =>
            {
                // ドラッグされているデータがファイルの時は、
                // ドラッグ中のカーソルを移動できるようにする。
                if (e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    // The Copy effect lets the drop go ahead; None shows the no-drop cursor and no
                    // DragDrop follows.
                    e.Effect = DragDropEffects.Copy;
                }
                else
                {
                    e.Effect = DragDropEffects.None;
                }
            };

            // With autoConvert false, only data stored in the file-drop format is returned, as an
            // array of paths.
            dragDrop = (sender, e) => {
                // BackgroundworkerにstringをDropEventArgsのデータとして渡す
                bw.RunWorkerAsync((String[])e.Data.GetData(DataFormats.FileDrop, false));
            };

            doWork = (sender, e) =>
                {
                    // Passing the argument straight through as the result hands it to
                    // RunWorkerCompleted unchanged.
                    e.Result = e.Argument;
                };

            workerCompleted = (sender, e) =>
                {
                    // The as cast yields null for any other result type, and the action is then
                    // skipped.
                    String[] fileNames = e.Result as String[];

                    if(fileNames != null) {
                        // Formへ処理を渡す
                        action(fileNames);
                    }
                };

            target.DragEnter += dragEnter;
            target.DragDrop += dragDrop;
            bw.DoWork += doWork;
            bw.RunWorkerCompleted += workerCompleted;
        }

        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        public void ReleaseEvents()
        {
            target.DragEnter -= dragEnter;
            target.DragDrop -= dragDrop;
            bw.DoWork -= doWork;
            bw.RunWorkerCompleted -= workerCompleted;
        }
    }
}
