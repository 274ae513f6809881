/*
 * Runs each user job end to end through a FormDriver. The jobs covered are loading a base image,
 * matching a template against it, retrying with changed settings, digital-number strips, copy text
 * in every output format, deleting the base image, switching the UI language, typing a transparent
 * colour, and scrolling and cursor tracking on the image view. On a fresh form the first dropped
 * image becomes the base and the next one is a template, so most tests drop a noise image and then
 * a cut of it. Expected texts are Japanese, the default language setting, and the language test
 * restores that setting when it ends.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace PanelComponentMatcher.Tests
{
    /// <summary>One test a job, through Form1 as the program joins it.</summary>
    public class JobTests
    {
        // The template's part sits at Spot in the base image, inside a magenta border of 5 px.
        static readonly Point Spot = new Point(37, 21);
        /// <summary>
        /// The border colour; the match test expects it back as the detected colour ff00ff.
        /// </summary>
        static readonly Color Magenta = Color.FromArgb(255, 0, 255);

        /// <summary>
        /// On a fresh form, or after the base is deleted, the dropped image is taken as the base.
        /// </summary>
        static void LoadBase(FormDriver driver, Bitmap image)
        {
            driver.Drop(driver.Save(image, "base.png"));
        }

        /// <summary>
        /// Drops a 200×150 noise base, then a 30×30 template holding the 20×20 part at Spot inside
        /// the magenta border, so the template's corner lies at Spot minus 5, (32, 16).
        /// </summary>
        static Bitmap MatchLamp(FormDriver driver)
        {
            var image = Images.Noise(200, 150);
            LoadBase(driver, image);
            driver.Drop(driver.Save(Images.Cut(image, new Rectangle(Spot, new Size(20, 20)), 5, Magenta), "lamp.png"));
            return image;
        }

        [Fact]
        public void Start_ShowsJapaneseMenus()
        {
            // A fresh form shows Japanese texts, since the language setting defaults to ja.
            using (var driver = new FormDriver())
            {
                var menu = driver.Get<MenuStrip>("menuStrip");
                Assert.Equal(new[] { "ツール", "ヘルプ", "言語(&L)" }, new[] { menu.Items[0].Text, menu.Items[1].Text, menu.Items[2].Text });
            }
        }

        [Fact]
        public void LoadBaseImage_ShowsItOverCheckerboardAndIgnoresOtherFiles()
        {
            using (var driver = new FormDriver())
            {
                var image = Images.Noise(40, 30);
                // One transparent pixel shows what the view draws behind the image.
                image.SetPixel(0, 0, Color.Transparent);
                LoadBase(driver, image);
                var view = driver.Get<PictureBox>("imagePictureBox");
                var shown = (Bitmap)view.Image;
                Assert.Equal(image.GetPixel(5, 5), shown.GetPixel(5, 5));
                // Where the image is transparent the view shows the checkerboard grey 153,153,153,
                // while opaque pixels are shown unchanged.
                Assert.Equal(Color.FromArgb(153, 153, 153), shown.GetPixel(0, 0));
                var status = driver.Item("toolStripStatusLabel");
                // Once a base is loaded, the status bar shows the template prompt from the
                // resources.
                Assert.Equal(Properties.Resources.FormToolStripStatusLabelTextDdTemplateImage, status.Text);

                // The same PNG saved as .txt is not taken: the view keeps the very same bitmap and
                // no template is set, so the file is refused by its name and not by its content.
                driver.Drop(driver.Save(image, "notes.txt"));
                Assert.Same(shown, view.Image);
                Assert.Null(driver.Get<PictureBox>("templatePictureBox").Image);
            }
        }

        [Fact]
        public void MatchTemplate_ShowsLocationCenterAndDetectedColour()
        {
            using (var driver = new FormDriver())
            {
                var image = MatchLamp(driver);
                // The corner of the template in the base: Spot (37, 21) minus the 5 px border
                // gives 32, 16.
                Assert.Equal("Location: 32, 16", driver.Item("locationToolStripStatusLabel").Text);
                // Opaque columns 5..24: centre 5 + 19 / 2 = 14 from the template's corner.
                Assert.Equal("Center: 46, 30", driver.Item("centerToolStripStatusLabel").Text);
                // The template's border colour comes back as six lowercase hex digits.
                Assert.Equal("ff00ff", driver.Get<TextBox>("colorTextBox").Text);
                // The centre cross is drawn inverted on the base image.
                var original = image.GetPixel(46, 30);
                var shown = ((Bitmap)driver.Get<PictureBox>("imagePictureBox").Image).GetPixel(46, 30);
                // Inversion is 255 minus each channel, with alpha 255; e.g. a red of 200 is shown
                // as 55.
                Assert.Equal(Color.FromArgb(255 - original.R, 255 - original.G, 255 - original.B), shown);
                Assert.NotNull(driver.Get<PictureBox>("templatePictureBox").Image);
                // After a match, retry is enabled.
                Assert.True(driver.Get<Button>("retryButton").Enabled);

                // A template one pixel wide and two high.
                driver.Drop(driver.Save(Images.Cut(image, new Rectangle(Spot, new Size(1, 2))), "thin.png"));
                // With no border nothing is transparent, so the corner is Spot itself, and a 1×2
                // template still matches.
                Assert.Equal("Location: 37, 21", driver.Item("locationToolStripStatusLabel").Text);
            }
        }

        [Fact]
        public void Retry_MatchesTheSameTemplateWithNewSettings()
        {
            using (var driver = new FormDriver())
            {
                MatchLamp(driver);
                var location = driver.Item("locationToolStripStatusLabel");
                // Clearing the label proves the text that follows comes from the retry.
                location.Text = "";
                driver.Get<NumericUpDown>("finenessNumericUpDown").Value = 9;
                driver.Get<NumericUpDown>("thresholdNumericUpDown").Value = 200;
                driver.Get<Button>("retryButton").PerformClick();
                // Retry matches the template kept from the last drop, with no new drop.
                Assert.Equal("Location: 32, 16", location.Text);
            }
        }

        [Fact]
        public void DigitalNumber_MatchesOnlyTheTopIntervalRows()
        {
            using (var driver = new FormDriver())
            {
                var image = Images.Noise(200, 150);
                LoadBase(driver, image);
                // Choosing digital number enables the interval box; it is disabled again for pilot
                // lamps.
                driver.Get<RadioButton>("digitalNumberRadioButton").Checked = true;
                var interval = driver.Get<NumericUpDown>("intervalNumericUpDown");
                Assert.True(interval.Enabled);
                interval.Value = 12;
                // Below the first digit the strip holds other pixels, which must take no part.
                var strip = Images.Cut(image, new Rectangle(Spot, new Size(16, 36)));
                using (var g = Graphics.FromImage(strip))
                {
                    // Rows 12 to 35 turn black; they would spoil the match if they were compared.
                    g.FillRectangle(Brushes.Black, 0, 12, 16, 24);
                }
                driver.Drop(driver.Save(strip, "digits.png"));
                // No border, so the location is Spot, found using only the top interval rows.
                Assert.Equal("Location: 37, 21", driver.Item("locationToolStripStatusLabel").Text);
                // The template view shows just those 12 rows.
                Assert.Equal(12, driver.Get<PictureBox>("templatePictureBox").Image.Height);

                // An interval past the strip's height is reported.
                interval.Value = 40;
                // An interval of 40 exceeds the 36-row strip, so the drop opens a dialog captioned
                // エラー instead of matching.
                Assert.Equal("エラー", driver.DropExpectingDialog(driver.Save(strip, "digits.png")));

                driver.Get<RadioButton>("pilotLampRadioButton").Checked = true;
                // Back on pilot lamp, the interval box is disabled.
                Assert.False(interval.Enabled);
            }
        }

        [Fact]
        public void Copy_GivesTheTextOfEachOutputFormat()
        {
            using (var driver = new FormDriver())
            {
                MatchLamp(driver);
                // Pairs each output format's radio button with the copy text expected for the lamp
                // match: corner 32,16, centre 46,30, the template's file name and, for the whole
                // section, the detected colour line.
                var expected = new[]
                {
                    new[] { "coordinatesOnlyRadioButton", "座標のみ：32,16" },
                    new[] { "locationLineRadioButton", "X:32;Y:16" },
                    new[] { "locAndDtmimgRadioButton", "X:32;Y:16;DirImage=\"lamp.png\"" },
                    new[] { "centerRadioButton", "中心：46,30" },
                    new[] { "wholeSectionRadioButton", "範囲(パイロットランプ類)：32,16,lamp.png\r\nTransparentColor = ff00ff" },
                };
                foreach (var pair in expected)
                {
                    // Checking a button changes the form's private format field, which CopyText
                    // reads.
                    driver.Get<RadioButton>(pair[0]).Checked = true;
                    Assert.Equal(pair[1], CopyText(driver));
                }

                driver.Get<RadioButton>("digitalNumberRadioButton").Checked = true;
                driver.Get<NumericUpDown>("intervalNumericUpDown").Value = 30;
                driver.Get<Button>("retryButton").PerformClick();
                // In digital mode the whole section adds the interval after the file name; retry
                // is clicked first so the section info is rebuilt with the new settings.
                Assert.Equal("範囲(デジタル文字列)：32,16,lamp.png,30\r\nTransparentColor = ff00ff", CopyText(driver));
            }
        }

        /// <summary>The text that the copy button shows and puts on the clipboard.</summary>
        static string CopyText(FormDriver driver)
        {
            // Builds the text from the private panelSectionInfo and format fields, so the
            // clipboard is never touched.
            return ((PanelSectionInfo)driver.Field("panelSectionInfo")).GetPanelSectionText((ResultFormat)driver.Field("format"));
        }

        [Fact]
        public void DeleteBaseImage_ClearsViewsAndDisablesButtons()
        {
            using (var driver = new FormDriver())
            {
                MatchLamp(driver);
                // Deleting the base empties both views and disables copy and retry.
                driver.Item("deleteBaseImageToolStripMenuItem").PerformClick();
                Assert.Null(driver.Get<PictureBox>("imagePictureBox").Image);
                Assert.Null(driver.Get<PictureBox>("templatePictureBox").Image);
                Assert.False(driver.Get<Button>("copyButton").Enabled);
                Assert.False(driver.Get<Button>("retryButton").Enabled);

                // The next drop is a base image again.
                LoadBase(driver, Images.Noise(30, 30));
                // The next drop is taken as the base again, shown at its own width of 30.
                Assert.Equal(30, driver.Get<PictureBox>("imagePictureBox").Image.Width);
            }
        }

        [Fact]
        public void Language_SwitchesTextsAndIsUsedAtTheNextStart()
        {
            // The language is kept in user settings, so the finally block puts back ja and the UI
            // culture whatever the outcome, since the other tests expect Japanese.
            try
            {
                using (var driver = new FormDriver())
                {
                    var japanese = (ToolStripMenuItem)driver.Item("japaneseToolStripMenuItem");
                    var english = (ToolStripMenuItem)driver.Item("englishToolStripMenuItem");
                    // The switch changes the texts at once and moves the check mark to English.
                    english.PerformClick();
                    Assert.Equal("&Tool", driver.Item("toolToolStripMenuItem").Text);
                    Assert.Equal("Copy", driver.Get<Button>("copyButton").Text);
                    Assert.True(english.Checked);
                    Assert.False(japanese.Checked);
                    // The first form is closed before a second start, which must come up in
                    // English.
                    driver.Form.Close();
                }
                using (var driver = new FormDriver())
                {
                    Assert.Equal("&Language", driver.Item("languageToolStripMenuItem").Text);
                    Assert.True(((ToolStripMenuItem)driver.Item("englishToolStripMenuItem")).Checked);
                }
            }
            finally
            {
                Properties.Settings.Default.TwoLetterISOLanguageName = "ja";
                Properties.Settings.Default.Save();
                // Also sets this thread's UI culture back to ja for the tests that run after this
                // one on the same thread.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo("ja");
            }
        }

        [Fact]
        public void TransparentColour_ColoursThePanelOnlyForSixHexDigits()
        {
            using (var driver = new FormDriver())
            {
                var text = driver.Get<TextBox>("colorTextBox");
                var panel = driver.Get<Panel>("colorPanel");
                // Six hex digits colour the panel: ff8000 is 255,128,0; ToArgb is compared so that
                // only the values count.
                text.Text = "ff8000";
                Assert.Equal(Color.FromArgb(255, 128, 0).ToArgb(), panel.BackColor.ToArgb());
                // A bad digit resets the panel to the system control colour and the provider's
                // colour to Color.Empty.
                text.Text = "ff80zz";
                Assert.Equal(SystemColors.Control, panel.BackColor);
                Assert.Equal(Color.Empty, ((BveTool.FormAction.HexColorInputProvider)driver.Field("hcip")).TransparentColor);
            }
        }

        [Fact]
        public void CursorPosition_IsShownInTheStatusBar()
        {
            using (var driver = new FormDriver())
            {
                // A mouse move raised on the image view shows its client point, 12, 34, in the
                // status bar.
                FormDriver.Raise(driver.Get<PictureBox>("imagePictureBox"), "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 12, 34, 0));
                Assert.Equal("Cursor: 12, 34", driver.Item("mousePositionToolStripStatusLabel").Text);
            }
        }

        [Fact]
        public void Scrolling_FollowsDragAndWheel()
        {
            using (var driver = new FormDriver())
            {
                // A 3000×2000 image is larger than the panel, so the panel can scroll.
                LoadBase(driver, new Bitmap(3000, 2000));
                var panel = driver.Get<Panel>("panel");
                var view = driver.Get<PictureBox>("imagePictureBox");
                Application.DoEvents();
                // A left drag from (100, 100) to (60, 70) scrolls 40 right and 30 down;
                // AutoScrollPosition reports that offset as negative values.
                FormDriver.Raise(view, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 100, 100, 0));
                FormDriver.Raise(view, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 60, 70, 0));
                Assert.Equal(new Point(-40, -30), panel.AutoScrollPosition);

                // A delta of −120 is one notch down and scrolls 10 pixels per system wheel line,
                // adding to the drag offset.
                FormDriver.Raise(panel, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
                Assert.Equal(new Point(-40, -30 - 10 * SystemInformation.MouseWheelScrollLines), panel.AutoScrollPosition);
            }
        }
    }
}
