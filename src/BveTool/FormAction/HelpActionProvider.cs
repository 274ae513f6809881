/*
 * Wires a Help menu item to open local or online help, and an About item to show the version
 * dialog with or without license text. Both dialogs are owned by the given control.
 */
using System;
using System.Windows.Forms;

namespace BveTool.FormAction
{
    /// <summary>
    /// ヘルプイベント処理のクラスです
    /// </summary>
    public class HelpActionProvider : IActionProvider
    {
        private ToolStripItem showHelp;
        private ToolStripItem showAbout;

        private EventHandler help;
        private EventHandler about;

        /// <summary>
        /// ヘルプのクラスです
        /// </summary>
        /// <param name="owner">親Form</param>
        /// <param name="showHelp">ヘルプのアイテム</param>
        /// <param name="showAbout">バージョン情報のアイテム</param>
        /// <param name="url">オンラインヘルプ</param>
        public HelpActionProvider(Control owner, ToolStripItem showHelp, ToolStripItem showAbout, String url, String license)
        {
            this.showHelp = showHelp;
            this.showAbout = showAbout;

            this.help = (sender, e) =>
                {
                    BveTool.HelpComponent.ShowHelp(owner, url);
                };

            // The About variant is fixed here. Only an empty string gives the plain dialog; null
            // or any other text goes to the license dialog, which puts that text in its box.
            if (license == "")
            {
                this.about = (sender, e) =>
                {
                    BveTool.HelpComponent.ShowAbout(owner);
                };
            }
            else
            {
                this.about = (sender, e) =>
                {
                    BveTool.HelpComponent.ShowAboutWithLicense(owner, license);
                };
            }

            // ReleaseEvents later removes these same delegate instances.
            showHelp.Click += help;
            showAbout.Click += about;
        }

        /// <summary>
        /// コンストラクタで登録したイベントハンドラを解除します
        /// </summary>
        public void ReleaseEvents()
        {
            showHelp.Click -= help;
            showAbout.Click -= about;
        }
    }
}
