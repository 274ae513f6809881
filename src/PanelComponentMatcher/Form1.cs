/*
 * Main window of the matcher: it holds the base and template bitmaps, and its constructor wires
 * the drag-scroll, cursor position, file drop, hex color, help and language providers. Menu and
 * button events are turned into calls on the matching code. Dropped files go to onDragDrop, and
 * retryButton reruns the matching with the last template path. The output format chosen by the
 * radio buttons decides how copyButton turns the last match into clipboard text. The chosen
 * language is applied through ChangeUILanguage and saved when the form closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Text.RegularExpressions;

using BveTool;
using BveTool.CustomForm;
using BveTool.FormCommon;
using BveTool.FormAction;

namespace PanelComponentMatcher
{
	public partial class Form1 : Form
	{
		//画像
		private Bitmap imgBmp;
		/// <summary>
		/// The last template as loaded and possibly cropped; it is disposed when the next one is
		/// loaded.
		/// </summary>
		private Bitmap tplBmp;
		/// <summary>
		/// Set by validateHexColorText when its text parses.
		/// </summary>
		private Color transparentColor;
		/// <summary>
		/// Path of the last template, so that retry can reload it from disk.
		/// </summary>
		private string tplBmpPath;
		/// <summary>
		/// Points currently inverted in imgBmp, each key equal to its value; they are kept so they
		/// can be inverted back before the next match.
		/// </summary>
		private Dictionary<Point, Point> drawPointDict;

		// ALT+Drag
		private DragScrollProvider tplDsp;
		private DragScrollProvider imgDsp;
		// pixel location 表示
		private ShowCursorPositionProvider scpp;
		// ffd
		private FileDragDropProvider fddp;
		// 16進表記のカラーコードの表示
		private HexColorInputProvider hcip;
		// アプリヘルプ
		private HelpActionProvider hap;
		// 日本語化・英語化
		private LanguageSelectionProvider lsp;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Form1()
		{
			// The controls must exist before the providers below are attached to them.
			InitializeComponent();
			// アイコンの削除
			Icon = null;
			// ALT+Drag
			tplDsp = new DragScrollProvider(templatePictureBox, templateImagePanel);
			imgDsp = new DragScrollProvider(imagePictureBox, panel);
			// pixel location 表示
			scpp = new ShowCursorPositionProvider(imagePictureBox, mousePositionToolStripStatusLabel, "Cursor: {0}, {1}");
			// ffd
			fddp = new FileDragDropProvider(this, new Action<string[]>(onDragDrop));
			// その他ヘルプ
			hap = new HelpActionProvider(this, showHelpToolStripMenuItem, aboutToolStripMenuItem, "http://panel-tools.example/", "");
			// 16進表記カラーパネル
			hcip = new HexColorInputProvider(colorTextBox, colorPanel);
			// UI文言の初期化
			InitializeUILanguage();

			// Created here because executeMatching walks it on every match, including the first
			// one.
			drawPointDict = new Dictionary<Point, Point>();

			matchingToolStripProgressBar.Visible = false;
		}

		/// <summary>
		/// Shared Click handler of both image panels and picture boxes; it gives the clicked
		/// control focus and ignores senders that are not controls.
		/// </summary>
		private void focus(object sender, EventArgs e)
		{
			var control = sender as Control;
			if (control != null)
			{
				control.Focus();
			}
		}

		private void japaneseToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void englishToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void showHelpToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// 基準画像の初期化
		/// </summary>
		private void initButton_Click(object sender, EventArgs e)
		{
			// Resets to the state before any base image: the mark set is replaced rather than
			// inverted back, since the bitmap it refers to is gone, and copy and retry are
			// disabled until a new image and match exist.
			if (imgBmp != null) { imgBmp.Dispose(); }
			imgBmp = null;
			imagePictureBox.Image = null;
			if (templatePictureBox.Image != null) { templatePictureBox.Image.Dispose(); }
			templatePictureBox.Image = null;
			drawPointDict = new Dictionary<Point, Point>();

			copyButton.Enabled = false;
			retryButton.Enabled = false;
			toolStripStatusLabel.Text = Properties.Resources.FormToolStripStatusLabelTextDdBaseImage;
		}

		private void digitalNumberRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// The interval is used only to crop digit-strip templates, so it can be edited only in
			// that mode.
			intervalNumericUpDown.Enabled = true;
		}

		private void pilotLampRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			intervalNumericUpDown.Enabled = false;
		}

		/// <summary>
		/// Accepts exactly six hex digits without '#': "FF00FF" sets transparentColor to magenta
		/// and returns true, while "F0F" or text that FromHtml rejects returns false and leaves the
		/// field unchanged.
		/// </summary>
		private bool validateHexColorText(string hexColor)
		{
			if (hexColor.Length == 6)
			{
				try
				{
					transparentColor = ColorTranslator.FromHtml("#" + hexColor);
					return true;
				}
				catch
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		private void retryButton_Click(object sender, EventArgs e)
		{
			// Retry needs both bitmaps, and it reloads the template from tplBmpPath so that
			// changed settings apply.
			if (imgBmp != null && tplBmp != null)
			{
				executeMatching(tplBmpPath);
			}
		}

		/// <summary>
		/// Result of a background match: the matcher with an empty message on success, or null and
		/// a resource message on failure.
		/// </summary>
		private class WorkerResult
		{
			public SimpleTemplateMatching SimpleTemplateMatching;
			public string ErrorMessage;
			public WorkerResult(SimpleTemplateMatching stm, string msg)
			{
				this.SimpleTemplateMatching = stm;
				this.ErrorMessage = msg;
			}
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			// Runs Match on the worker thread against the imgBmp and tplBmp fields; a missing or
			// wrong argument leaves e.Result null.
			var stm = e.Argument as SimpleTemplateMatching;
			if (stm == null)
			{
				return; // ないと大変！
			}
			try
			{
				if (!stm.Match(imgBmp, tplBmp))
				{
					e.Result = new WorkerResult(null, Properties.Resources.MessageBoxInvalidImageSize);
					return;
				}
			}
			catch
			{
				e.Result = new WorkerResult(null, Properties.Resources.MessageBoxMatchingFailure);
				return;
			}
			e.Result = new WorkerResult(stm, "");
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{

		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
		}

		/// <summary>
		/// アプリケーションの言語設定
		/// </summary>
		private void InitializeUILanguage()
		{
			// Pairs each two-letter code with its menu item; the provider gets the current
			// resource culture and the ChangeUILanguage callback, and then receives the code saved
			// in the settings.
			var items = new List<LanguageSettingItem>()
			{
				new LanguageSettingItem("ja",japaneseToolStripMenuItem),
				new LanguageSettingItem("en",englishToolStripMenuItem)
			};
			lsp = new LanguageSelectionProvider(items, Properties.Resources.Culture, new Action(ChangeUILanguage));
			lsp.CultureInfoText = Properties.Settings.Default.TwoLetterISOLanguageName;
		}

		private void toJapanese()
		{
			japaneseToolStripMenuItem.Checked = true;
			englishToolStripMenuItem.Checked = false;
			// The culture must be set before ChangeUILanguage runs, because that method reads its
			// texts from Properties.Resources.
			setCulture("ja");
			ChangeUILanguage();
		}

		private void toEnglish()
		{
			japaneseToolStripMenuItem.Checked = false;
			englishToolStripMenuItem.Checked = true;
			setCulture("en");
			ChangeUILanguage();
		}

		private static void setCulture(string cultureText)
		{
			// Sets the thread's formatting and UI cultures and the culture that
			// Properties.Resources uses to look up its strings.
			System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo(cultureText);
			System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(cultureText);
			Properties.Resources.Culture = new System.Globalization.CultureInfo(cultureText);
		}

		private void SaveLanguageSetting()
		{
			// The checked menu item decides the saved code; with neither item checked an empty
			// code is saved, and Save persists the setting.
			if (japaneseToolStripMenuItem.Checked)
			{
				Properties.Settings.Default.TwoLetterISOLanguageName = "ja";
			}
			else if (englishToolStripMenuItem.Checked)
			{
				Properties.Settings.Default.TwoLetterISOLanguageName = "en";
			}
			else
			{
				Properties.Settings.Default.TwoLetterISOLanguageName = "";
			}
			Properties.Settings.Default.Save();
		}

		private void ChangeUILanguage()
		{
			this.languageToolStripMenuItem.Text = Properties.Resources.FormLanguageToolStripMenuItemText;
			this.japaneseToolStripMenuItem.Text = Properties.Resources.FormJapaneseToolStripMenuItemText;
			this.englishToolStripMenuItem.Text = Properties.Resources.FormEnglishToolStripMenuItemText;
			this.helpToolStripMenuItem.Text = Properties.Resources.FormHelpToolStripMenuItemText;
			this.showHelpToolStripMenuItem.Text = Properties.Resources.FormShowHelpToolStripMenuItemText;
			this.aboutToolStripMenuItem.Text = Properties.Resources.FormAboutToolStripMenuItemText;
			// ツール
			this.toolToolStripMenuItem.Text = Properties.Resources.FormTool;
			this.autoDetectCheckBox.Text = Properties.Resources.FormAutoDetectCheckBoxText;
			this.coordinatesOnlyRadioButton.Text = Properties.Resources.FormCoordinatesOnlyRadioButtonText;
			this.groupBox1.Text = Properties.Resources.FormMatchingGroupBoxText;
			this.deleteBaseImageToolStripMenuItem.Text = Properties.Resources.FormInitButtonText;
			this.label2.Text = Properties.Resources.FormAccuracyLabelText;
			this.label3.Text = Properties.Resources.FormTransparentColorLabelText;
			this.label4.Text = Properties.Resources.FormAlphaThresholdLabelText;
			this.retryButton.Text = Properties.Resources.FormRetryButtonText;
			this.sectionGroupBox.Text = Properties.Resources.FormSectionGroupBoxText;
			this.wholeSectionRadioButton.Text = Properties.Resources.FormWholeSectionRadioButtonText;
			this.outputGroupBox.Text = Properties.Resources.FormOutputGroupBoxText;
			this.copyButton.Text = Properties.Resources.FormCopyToClipboard;
			// The status hint asks for a base image until one is loaded, then for a template.
			if (imgBmp == null)
			{
				toolStripStatusLabel.Text = Properties.Resources.FormToolStripStatusLabelTextDdBaseImage;
			}
			else
			{
				toolStripStatusLabel.Text = Properties.Resources.FormToolStripStatusLabelTextDdTemplateImage;
			}
		}

		private void copyButton_Click(object sender, EventArgs e)
		{
			// Nothing happens before the first successful match; the text is shown before it goes
			// to the clipboard.
			if (panelSectionInfo != null)
			{
				var s = panelSectionInfo.GetPanelSectionText(this.format);
				MessageBox.Show(Properties.Resources.MessageBoxSetToClipboard + "\r\n\r\n" + s);
				Clipboard.SetText(s);
			}
		}

		private void colorPanel_Paint(object sender, PaintEventArgs e)
		{
		}

		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			// 言語設定の保存
			SaveLanguageSetting();
		}

		PanelSectionInfo panelSectionInfo;
		/// <summary>
		/// Starts as Coordinates, which matches the radio button checked in the designer.
		/// </summary>
		ResultFormat format = ResultFormat.Coordinates;

		private void coordinatesOnlyRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.format = ResultFormat.Coordinates;
		}

		private void locationLineRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.format = ResultFormat.LocationLine;
		}

		private void locAndDtmimgRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.format = ResultFormat.LocationAndDaytimeImage;
		}

		private void centerRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.format = ResultFormat.Center;
		}

		private void wholeSectionRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			this.format = ResultFormat.WholeSection;
		}
	}
}
