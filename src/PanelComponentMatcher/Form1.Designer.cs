namespace PanelComponentMatcher
{
	partial class Form1
	{
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.GroupBox outputGroupBox;
		private System.Windows.Forms.RadioButton wholeSectionRadioButton;
		private System.Windows.Forms.RadioButton locationLineRadioButton;
		private System.Windows.Forms.RadioButton coordinatesOnlyRadioButton;
		private System.Windows.Forms.GroupBox sectionGroupBox;
		private System.Windows.Forms.NumericUpDown intervalNumericUpDown;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton digitalNumberRadioButton;
		private System.Windows.Forms.RadioButton pilotLampRadioButton;
		private System.Windows.Forms.PictureBox templatePictureBox;
		private System.Windows.Forms.RadioButton locAndDtmimgRadioButton;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel colorPanel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.NumericUpDown thresholdNumericUpDown;
		private System.Windows.Forms.NumericUpDown finenessNumericUpDown;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox colorTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.Button retryButton;
		private System.Windows.Forms.CheckBox autoDetectCheckBox;
		private BveTool.CustomForm.ScrollPanel panel;
		private System.Windows.Forms.PictureBox imagePictureBox;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel mousePositionToolStripStatusLabel;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripStatusLabel locationToolStripStatusLabel;
		private System.Windows.Forms.ToolStripStatusLabel centerToolStripStatusLabel;
		private System.Windows.Forms.ToolStripProgressBar matchingToolStripProgressBar;
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.ToolStripMenuItem languageToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem japaneseToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem englishToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem showHelpToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
		private System.Windows.Forms.Panel controlPanel;
		private BveTool.CustomForm.ScrollPanel templateImagePanel;
		private System.Windows.Forms.SplitContainer splitContainer;
		private System.Windows.Forms.RadioButton centerRadioButton;
		private System.ComponentModel.BackgroundWorker dragAndDropBackgroundWorker;
		private System.Windows.Forms.ToolStripMenuItem toolToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteBaseImageToolStripMenuItem;
		private System.Windows.Forms.Button copyButton;

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			outputGroupBox = new System.Windows.Forms.GroupBox();
			centerRadioButton = new System.Windows.Forms.RadioButton();
			locAndDtmimgRadioButton = new System.Windows.Forms.RadioButton();
			wholeSectionRadioButton = new System.Windows.Forms.RadioButton();
			locationLineRadioButton = new System.Windows.Forms.RadioButton();
			coordinatesOnlyRadioButton = new System.Windows.Forms.RadioButton();
			sectionGroupBox = new System.Windows.Forms.GroupBox();
			label1 = new System.Windows.Forms.Label();
			intervalNumericUpDown = new System.Windows.Forms.NumericUpDown();
			digitalNumberRadioButton = new System.Windows.Forms.RadioButton();
			pilotLampRadioButton = new System.Windows.Forms.RadioButton();
			groupBox1 = new System.Windows.Forms.GroupBox();
			autoDetectCheckBox = new System.Windows.Forms.CheckBox();
			colorPanel = new System.Windows.Forms.Panel();
			label4 = new System.Windows.Forms.Label();
			thresholdNumericUpDown = new System.Windows.Forms.NumericUpDown();
			finenessNumericUpDown = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			colorTextBox = new System.Windows.Forms.TextBox();
			label3 = new System.Windows.Forms.Label();
			colorDialog = new System.Windows.Forms.ColorDialog();
			retryButton = new System.Windows.Forms.Button();
			toolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			mousePositionToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			statusStrip = new System.Windows.Forms.StatusStrip();
			locationToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			centerToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			matchingToolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
			backgroundWorker = new System.ComponentModel.BackgroundWorker();
			menuStrip = new System.Windows.Forms.MenuStrip();
			toolToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			deleteBaseImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			showHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			languageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			japaneseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			englishToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			controlPanel = new System.Windows.Forms.Panel();
			copyButton = new System.Windows.Forms.Button();
			splitContainer = new System.Windows.Forms.SplitContainer();
			dragAndDropBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			templateImagePanel = new BveTool.CustomForm.ScrollPanel();
			templatePictureBox = new System.Windows.Forms.PictureBox();
			panel = new BveTool.CustomForm.ScrollPanel();
			imagePictureBox = new System.Windows.Forms.PictureBox();
			outputGroupBox.SuspendLayout();
			sectionGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(intervalNumericUpDown)).BeginInit();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(thresholdNumericUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(finenessNumericUpDown)).BeginInit();
			statusStrip.SuspendLayout();
			menuStrip.SuspendLayout();
			controlPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(splitContainer)).BeginInit();
			splitContainer.Panel1.SuspendLayout();
			splitContainer.Panel2.SuspendLayout();
			splitContainer.SuspendLayout();
			templateImagePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(templatePictureBox)).BeginInit();
			panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(imagePictureBox)).BeginInit();
			SuspendLayout();
			// 
			// outputGroupBox
			// 
			resources.ApplyResources(outputGroupBox, "outputGroupBox");
			outputGroupBox.Controls.Add(centerRadioButton);
			outputGroupBox.Controls.Add(copyButton);
			outputGroupBox.Controls.Add(locAndDtmimgRadioButton);
			outputGroupBox.Controls.Add(wholeSectionRadioButton);
			outputGroupBox.Controls.Add(locationLineRadioButton);
			outputGroupBox.Controls.Add(coordinatesOnlyRadioButton);
			outputGroupBox.Name = "outputGroupBox";
			outputGroupBox.TabStop = false;
			// 
			// centerRadioButton
			// 
			resources.ApplyResources(centerRadioButton, "centerRadioButton");
			centerRadioButton.Name = "centerRadioButton";
			centerRadioButton.UseVisualStyleBackColor = true;
			centerRadioButton.CheckedChanged += new System.EventHandler(this.centerRadioButton_CheckedChanged);
			// 
			// locAndDtmimgRadioButton
			// 
			resources.ApplyResources(locAndDtmimgRadioButton, "locAndDtmimgRadioButton");
			locAndDtmimgRadioButton.Name = "locAndDtmimgRadioButton";
			locAndDtmimgRadioButton.UseVisualStyleBackColor = true;
			locAndDtmimgRadioButton.CheckedChanged += new System.EventHandler(this.locAndDtmimgRadioButton_CheckedChanged);
			// 
			// wholeSectionRadioButton
			// 
			resources.ApplyResources(wholeSectionRadioButton, "wholeSectionRadioButton");
			wholeSectionRadioButton.Name = "wholeSectionRadioButton";
			wholeSectionRadioButton.UseVisualStyleBackColor = true;
			wholeSectionRadioButton.CheckedChanged += new System.EventHandler(this.wholeSectionRadioButton_CheckedChanged);
			// 
			// locationLineRadioButton
			// 
			resources.ApplyResources(locationLineRadioButton, "locationLineRadioButton");
			locationLineRadioButton.Name = "locationLineRadioButton";
			locationLineRadioButton.UseVisualStyleBackColor = true;
			locationLineRadioButton.CheckedChanged += new System.EventHandler(this.locationLineRadioButton_CheckedChanged);
			// 
			// coordinatesOnlyRadioButton
			// 
			resources.ApplyResources(coordinatesOnlyRadioButton, "coordinatesOnlyRadioButton");
			coordinatesOnlyRadioButton.Checked = true;
			coordinatesOnlyRadioButton.Name = "coordinatesOnlyRadioButton";
			coordinatesOnlyRadioButton.TabStop = true;
			coordinatesOnlyRadioButton.UseVisualStyleBackColor = true;
			coordinatesOnlyRadioButton.CheckedChanged += new System.EventHandler(this.coordinatesOnlyRadioButton_CheckedChanged);
			// 
			// sectionGroupBox
			// 
			resources.ApplyResources(sectionGroupBox, "sectionGroupBox");
			sectionGroupBox.Controls.Add(label1);
			sectionGroupBox.Controls.Add(intervalNumericUpDown);
			sectionGroupBox.Controls.Add(digitalNumberRadioButton);
			sectionGroupBox.Controls.Add(pilotLampRadioButton);
			sectionGroupBox.Name = "sectionGroupBox";
			sectionGroupBox.TabStop = false;
			// 
			// label1
			// 
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			// 
			// intervalNumericUpDown
			// 
			resources.ApplyResources(intervalNumericUpDown, "intervalNumericUpDown");
			intervalNumericUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			intervalNumericUpDown.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			intervalNumericUpDown.Name = "intervalNumericUpDown";
			intervalNumericUpDown.Value = new decimal(new int[] { 50, 0, 0, 0 });
			// 
			// digitalNumberRadioButton
			// 
			resources.ApplyResources(digitalNumberRadioButton, "digitalNumberRadioButton");
			digitalNumberRadioButton.Name = "digitalNumberRadioButton";
			digitalNumberRadioButton.UseVisualStyleBackColor = true;
			digitalNumberRadioButton.CheckedChanged += new System.EventHandler(this.digitalNumberRadioButton_CheckedChanged);
			// 
			// pilotLampRadioButton
			// 
			resources.ApplyResources(pilotLampRadioButton, "pilotLampRadioButton");
			pilotLampRadioButton.Checked = true;
			pilotLampRadioButton.Name = "pilotLampRadioButton";
			pilotLampRadioButton.TabStop = true;
			pilotLampRadioButton.UseVisualStyleBackColor = true;
			pilotLampRadioButton.CheckedChanged += new System.EventHandler(this.pilotLampRadioButton_CheckedChanged);
			// 
			// groupBox1
			// 
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(autoDetectCheckBox);
			groupBox1.Controls.Add(colorPanel);
			groupBox1.Controls.Add(retryButton);
			groupBox1.Controls.Add(label4);
			groupBox1.Controls.Add(thresholdNumericUpDown);
			groupBox1.Controls.Add(finenessNumericUpDown);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(colorTextBox);
			groupBox1.Controls.Add(label3);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			// 
			// autoDetectCheckBox
			// 
			resources.ApplyResources(autoDetectCheckBox, "autoDetectCheckBox");
			autoDetectCheckBox.Checked = true;
			autoDetectCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			autoDetectCheckBox.Name = "autoDetectCheckBox";
			autoDetectCheckBox.UseVisualStyleBackColor = true;
			// 
			// colorPanel
			// 
			resources.ApplyResources(colorPanel, "colorPanel");
			colorPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			colorPanel.Name = "colorPanel";
			colorPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.colorPanel_Paint);
			// 
			// label4
			// 
			resources.ApplyResources(label4, "label4");
			label4.Name = "label4";
			// 
			// thresholdNumericUpDown
			// 
			resources.ApplyResources(thresholdNumericUpDown, "thresholdNumericUpDown");
			thresholdNumericUpDown.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			thresholdNumericUpDown.Name = "thresholdNumericUpDown";
			// 
			// finenessNumericUpDown
			// 
			resources.ApplyResources(finenessNumericUpDown, "finenessNumericUpDown");
			finenessNumericUpDown.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
			finenessNumericUpDown.Name = "finenessNumericUpDown";
			finenessNumericUpDown.Value = new decimal(new int[] { 4, 0, 0, 0 });
			// 
			// label2
			// 
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			// 
			// colorTextBox
			// 
			resources.ApplyResources(colorTextBox, "colorTextBox");
			colorTextBox.Name = "colorTextBox";
			// 
			// label3
			// 
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			// 
			// retryButton
			// 
			resources.ApplyResources(retryButton, "retryButton");
			retryButton.Name = "retryButton";
			retryButton.UseVisualStyleBackColor = true;
			retryButton.Click += new System.EventHandler(this.retryButton_Click);
			// 
			// toolStripStatusLabel
			// 
			toolStripStatusLabel.Name = "toolStripStatusLabel";
			resources.ApplyResources(toolStripStatusLabel, "toolStripStatusLabel");
			// 
			// mousePositionToolStripStatusLabel
			// 
			resources.ApplyResources(mousePositionToolStripStatusLabel, "mousePositionToolStripStatusLabel");
			mousePositionToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			mousePositionToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			mousePositionToolStripStatusLabel.Name = "mousePositionToolStripStatusLabel";
			// 
			// statusStrip
			// 
			statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolStripStatusLabel, mousePositionToolStripStatusLabel, locationToolStripStatusLabel, centerToolStripStatusLabel, matchingToolStripProgressBar });
			resources.ApplyResources(statusStrip, "statusStrip");
			statusStrip.Name = "statusStrip";
			// 
			// locationToolStripStatusLabel
			// 
			resources.ApplyResources(locationToolStripStatusLabel, "locationToolStripStatusLabel");
			locationToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			locationToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			locationToolStripStatusLabel.Name = "locationToolStripStatusLabel";
			// 
			// centerToolStripStatusLabel
			// 
			resources.ApplyResources(centerToolStripStatusLabel, "centerToolStripStatusLabel");
			centerToolStripStatusLabel.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
			centerToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			centerToolStripStatusLabel.Name = "centerToolStripStatusLabel";
			// 
			// matchingToolStripProgressBar
			// 
			matchingToolStripProgressBar.Name = "matchingToolStripProgressBar";
			resources.ApplyResources(matchingToolStripProgressBar, "matchingToolStripProgressBar");
			// 
			// backgroundWorker
			// 
			backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// menuStrip
			// 
			menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { toolToolStripMenuItem, helpToolStripMenuItem, languageToolStripMenuItem });
			resources.ApplyResources(menuStrip, "menuStrip");
			menuStrip.Name = "menuStrip";
			// 
			// toolToolStripMenuItem
			// 
			toolToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { deleteBaseImageToolStripMenuItem });
			toolToolStripMenuItem.Name = "toolToolStripMenuItem";
			resources.ApplyResources(toolToolStripMenuItem, "toolToolStripMenuItem");
			// 
			// deleteBaseImageToolStripMenuItem
			// 
			deleteBaseImageToolStripMenuItem.Name = "deleteBaseImageToolStripMenuItem";
			resources.ApplyResources(deleteBaseImageToolStripMenuItem, "deleteBaseImageToolStripMenuItem");
			deleteBaseImageToolStripMenuItem.Click += new System.EventHandler(this.initButton_Click);
			// 
			// helpToolStripMenuItem
			// 
			helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { showHelpToolStripMenuItem, aboutToolStripMenuItem });
			helpToolStripMenuItem.Name = "helpToolStripMenuItem";
			resources.ApplyResources(helpToolStripMenuItem, "helpToolStripMenuItem");
			// 
			// showHelpToolStripMenuItem
			// 
			showHelpToolStripMenuItem.Name = "showHelpToolStripMenuItem";
			resources.ApplyResources(showHelpToolStripMenuItem, "showHelpToolStripMenuItem");
			showHelpToolStripMenuItem.Click += new System.EventHandler(this.showHelpToolStripMenuItem_Click);
			// 
			// aboutToolStripMenuItem
			// 
			aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			resources.ApplyResources(aboutToolStripMenuItem, "aboutToolStripMenuItem");
			aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
			// 
			// languageToolStripMenuItem
			// 
			languageToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { japaneseToolStripMenuItem, englishToolStripMenuItem });
			languageToolStripMenuItem.Name = "languageToolStripMenuItem";
			resources.ApplyResources(languageToolStripMenuItem, "languageToolStripMenuItem");
			// 
			// japaneseToolStripMenuItem
			// 
			japaneseToolStripMenuItem.Name = "japaneseToolStripMenuItem";
			resources.ApplyResources(japaneseToolStripMenuItem, "japaneseToolStripMenuItem");
			japaneseToolStripMenuItem.Click += new System.EventHandler(this.japaneseToolStripMenuItem_Click);
			// 
			// englishToolStripMenuItem
			// 
			englishToolStripMenuItem.Name = "englishToolStripMenuItem";
			resources.ApplyResources(englishToolStripMenuItem, "englishToolStripMenuItem");
			englishToolStripMenuItem.Click += new System.EventHandler(this.englishToolStripMenuItem_Click);
			// 
			// controlPanel
			// 
			resources.ApplyResources(controlPanel, "controlPanel");
			controlPanel.BackColor = System.Drawing.SystemColors.Control;
			controlPanel.Controls.Add(outputGroupBox);
			controlPanel.Controls.Add(sectionGroupBox);
			controlPanel.Controls.Add(groupBox1);
			controlPanel.Name = "controlPanel";
			// 
			// copyButton
			// 
			resources.ApplyResources(copyButton, "copyButton");
			copyButton.Name = "copyButton";
			copyButton.UseVisualStyleBackColor = true;
			copyButton.Click += new System.EventHandler(this.copyButton_Click);
			// 
			// splitContainer
			// 
			resources.ApplyResources(splitContainer, "splitContainer");
			splitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			splitContainer.Name = "splitContainer";
			// 
			// splitContainer.Panel1
			// 
			splitContainer.Panel1.Controls.Add(controlPanel);
			splitContainer.Panel1.Controls.Add(templateImagePanel);
			// 
			// splitContainer.Panel2
			// 
			splitContainer.Panel2.BackColor = System.Drawing.SystemColors.ActiveCaption;
			splitContainer.Panel2.Controls.Add(panel);
			// 
			// templateImagePanel
			// 
			resources.ApplyResources(templateImagePanel, "templateImagePanel");
			templateImagePanel.AutoScrollControlIntoView = false;
			templateImagePanel.BackColor = System.Drawing.Color.Gray;
			templateImagePanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			templateImagePanel.Controls.Add(templatePictureBox);
			templateImagePanel.Increment = 10;
			templateImagePanel.Name = "templateImagePanel";
			templateImagePanel.Click += new System.EventHandler(this.focus);
			// 
			// templatePictureBox
			// 
			templatePictureBox.BackColor = System.Drawing.Color.Gray;
			resources.ApplyResources(templatePictureBox, "templatePictureBox");
			templatePictureBox.Name = "templatePictureBox";
			templatePictureBox.TabStop = false;
			templatePictureBox.Click += new System.EventHandler(this.focus);
			// 
			// panel
			// 
			resources.ApplyResources(panel, "panel");
			panel.AutoScrollControlIntoView = false;
			panel.BackColor = System.Drawing.Color.Gray;
			panel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			panel.Controls.Add(imagePictureBox);
			panel.Cursor = System.Windows.Forms.Cursors.Default;
			panel.Increment = 10;
			panel.Name = "panel";
			panel.Click += new System.EventHandler(this.focus);
			// 
			// imagePictureBox
			// 
			imagePictureBox.BackColor = System.Drawing.Color.Gray;
			imagePictureBox.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(imagePictureBox, "imagePictureBox");
			imagePictureBox.Name = "imagePictureBox";
			imagePictureBox.TabStop = false;
			imagePictureBox.Click += new System.EventHandler(this.focus);
			// 
			// Form1
			// 
			AllowDrop = true;
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(splitContainer);
			Controls.Add(menuStrip);
			Controls.Add(statusStrip);
			Name = "Form1";
			FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			outputGroupBox.ResumeLayout(false);
			outputGroupBox.PerformLayout();
			sectionGroupBox.ResumeLayout(false);
			sectionGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(intervalNumericUpDown)).EndInit();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(thresholdNumericUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(finenessNumericUpDown)).EndInit();
			statusStrip.ResumeLayout(false);
			statusStrip.PerformLayout();
			menuStrip.ResumeLayout(false);
			menuStrip.PerformLayout();
			controlPanel.ResumeLayout(false);
			splitContainer.Panel1.ResumeLayout(false);
			splitContainer.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(splitContainer)).EndInit();
			splitContainer.ResumeLayout(false);
			templateImagePanel.ResumeLayout(false);
			templateImagePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(templatePictureBox)).EndInit();
			panel.ResumeLayout(false);
			panel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(imagePictureBox)).EndInit();
			ResumeLayout(false);
			PerformLayout();

		}
	}
}
