/*
 * A dialog form for version and license information, plus static helpers for help. ShowAbout and
 * ShowAboutWithLicense each create the form, lay it out for their case, show it modally over the
 * owner, and dispose it once it closes. ShowHelp opens the local help page when present; otherwise
 * it asks before opening the given URL through BrowseOnlineHelp.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace BveTool
{
    public partial class HelpComponent : Form
    {
        public HelpComponent()
        {
            this.InitializeComponent();

            String title = "About";

            // The window title follows the current thread culture, so it reflects any language
            // chosen before the dialog is created.
            if (System.Threading.Thread.CurrentThread.CurrentCulture.TwoLetterISOLanguageName == "ja")
            {
                title = "バージョン情報";
            }

            this.Text = title;
        }

        public static void ShowHelp(Control owner, String url)
        {
            // The language is fixed, so the local path is help\ja\index.html under the program's
            // folder and the prompt below is asked in Japanese.
            String languageIsoName = "ja";

            String helpPath = Path.Combine(Application.StartupPath, "help", languageIsoName, "index.html");

            if(File.Exists(helpPath))
            {
                HelpComponent.BrowseOnlineHelp(helpPath);
            }
            else
            {
                if (languageIsoName == "ja")
                {
                    if (MessageBox.Show("ヘルプファイルが見つかりません。\r\nダウンロードページ中のヘルプを表示しますか？", "確認", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        BrowseOnlineHelp(url);
                    }
                }
                else
                {
                    if (MessageBox.Show("The help file was not found.\r\nDo you want to browse the download page and watch help?", "Confirm", MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                    {
                        BrowseOnlineHelp(url);
                    }
                }
            }
        }

        public static void ShowAbout(Control owner)
        {
            // ShowDialog inside showVersionInfo blocks until the dialog closes, so Dispose runs
            // only after the user has dismissed it.
            HelpComponent info = new HelpComponent();
            info.showVersionInfo(owner);
            info.Dispose();
        }

        public static void ShowAboutWithLicense(Control owner, String license)
        {
            HelpComponent info = new HelpComponent();
            info.showVersionInfoWithLicense(owner, license);
            info.Dispose();
        }

        /// <summary>
        /// ヘルプのUIから、URLを直接（ブラウザから）開く。
        /// </summary>
        public static void BrowseOnlineHelp(String url)
        {
            try
            {
                // Process.Start is given the path or URL to open; any exception it raises is
                // caught and reported with one English message.
                Process.Start(url);
                return;
            }
            catch
            {
                MessageBox.Show("Failed to browse the online help.");
                return;
            }
        }

        /// <summary>
        /// Turns the designer's license layout into a compact three-line box: the text box is
        /// hidden and the labels are centred in a 280-pixel column.
        /// </summary>
        private void showVersionInfo(Control owner)
        {
            //UIの外観調整
            this.Size = new System.Drawing.Size(320, 160);
            // AutoSize is turned off so the fixed 280-pixel width and the centring take effect.
            // It must be off before the size is set, or the label keeps its automatic size.
            this.versionLabel.AutoSize = false;
            this.titleLabel.Size = new System.Drawing.Size(280, 23);
            this.versionLabel.Size = new System.Drawing.Size(280, 23);
            this.copyrightLabel.Size = new System.Drawing.Size(280, 23);
            this.titleLabel.Location = new System.Drawing.Point(12, 9);
            this.versionLabel.Location = new System.Drawing.Point(12, 35);
            this.copyrightLabel.Location = new System.Drawing.Point(12, 61);
            this.button.Location = new System.Drawing.Point(217, 87);
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.textBox.Visible = false;

            // ラベルの値を設定
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            // GetCustomAttribute returns null when the assembly lacks the attribute, so
            // AssemblyTitle and AssemblyCopyright must both be declared or the label assignments
            // below throw.
            System.Reflection.AssemblyTitleAttribute title = (System.Reflection.AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyTitleAttribute));
            System.Reflection.AssemblyCopyrightAttribute copyright = (System.Reflection.AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyCopyrightAttribute));
            this.titleLabel.Text = title.Title;
            // Application.ProductVersion is read from the running program's version information.
            this.versionLabel.Text = String.Format("Version {0}", Application.ProductVersion);
            this.copyrightLabel.Text = copyright.Copyright;

            // 最前面のウィンドウとして表示し続ける
            this.ShowDialog(owner);
        }

        /// <summary>
        /// Keeps the designer layout, whose text box shows the license, and puts title and version
        /// together on the title line.
        /// </summary>
        public void showVersionInfoWithLicense(Control owner, String license)
        {
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyTitleAttribute title = (System.Reflection.AssemblyTitleAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyTitleAttribute));
            System.Reflection.AssemblyCopyrightAttribute copyright = (System.Reflection.AssemblyCopyrightAttribute)System.Attribute.GetCustomAttribute(assembly, typeof(System.Reflection.AssemblyCopyrightAttribute));
            this.titleLabel.Text = String.Format("{0}, Version {1}", title.Title, Application.ProductVersion);
            this.copyrightLabel.Text = copyright.Copyright;
            this.textBox.Text = license;

            // 最前面のウィンドウとして表示し続ける
            this.ShowDialog(owner);
        }

        /// <summary>
        /// "OK"ボタンをクリックした時のイベント
        /// </summary>
        private void button_Click(object sender, EventArgs e)
        {
            // Closing ends ShowDialog; a modal form is hidden rather than disposed on close, which
            // is why the static callers dispose it.
            this.Close();
        }
    }
}
