/*
 * Tests the rules beneath the jobs. They cover SimpleTemplateMatching's exact and closest match,
 * its alpha threshold, and the opaque rectangle and centre it reports. They also cover FastBitmap
 * and FastBitmapOld locking a sub-rectangle as 24 bpp, the Yes/No dialogs' return values, the
 * transparent-colour line of the whole-section text, and the dialogs that a bad drop opens. The
 * matching tests cut Area from a noise image, so the right position is known in advance.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PanelComponentMatcher.Tests
{
    /// <summary>The rules and error paths that the jobs rest on.</summary>
    public class RuleTests
    {
        /// <summary>
        /// A 10×8 cut at (13, 7), inside the 60×40 noise images.
        /// </summary>
        static readonly Rectangle Area = new Rectangle(13, 7, 10, 8);

        [Fact]
        public void Matching_FindsTheExactPlaceOrElseTheClosest()
        {
            var image = Images.Noise(60, 40);
            var template = Images.Cut(image, Area);
            // The first argument is the alpha threshold, as the threshold test shows.
            var matching = new SimpleTemplateMatching(0, 4);
            Assert.True(matching.Match(image, template));
            Assert.Equal(Area.Location, matching.MatchedPosition);

            // Every pixel a little off: nothing matches exactly, the spot is still closest.
            for (int x = 0; x < template.Width; x++)
                for (int y = 0; y < template.Height; y++)
                {
                    var c = template.GetPixel(x, y);
                    // Flipping the lowest red bit moves every pixel by one, so no place matches
                    // exactly but the cut's own place stays the closest.
                    template.SetPixel(x, y, Color.FromArgb(255, c.R ^ 1, c.G, c.B));
                }
            Assert.True(matching.Match(image, template));
            Assert.Equal(Area.Location, matching.MatchedPosition);

            // A base narrower (9 < 10) or lower (7 < 8) than the template gives no match.
            Assert.False(matching.Match(Images.Noise(9, 40), template));
            Assert.False(matching.Match(Images.Noise(60, 7), template));
        }

        [Fact]
        public void Matching_LeavesOutPixelsAtOrBelowTheAlphaThreshold()
        {
            var image = Images.Noise(60, 40);
            var template = Images.Cut(image, Area);
            // Every other column is faint and of another colour.
            for (int x = 0; x < template.Width; x += 2)
                for (int y = 0; y < template.Height; y++)
                    template.SetPixel(x, y, Color.FromArgb(100, 0, 0, 0));

            // Threshold 100: the alpha-100 columns are at or below it and left out, so only odd
            // columns are sampled and the match still lands on Area.
            var matching = new SimpleTemplateMatching(100, 9);
            Assert.True(matching.Match(image, template));
            Assert.Equal(Area.Location, matching.MatchedPosition);
            Assert.NotEmpty(matching.PointList);
            Assert.All(matching.PointList, p => Assert.True(p.X % 2 == 1));

            // Threshold 99: alpha 100 is above it, so even columns are sampled too.
            matching = new SimpleTemplateMatching(99, 9);
            matching.Match(image, template);
            Assert.Contains(matching.PointList, p => p.X % 2 == 0);
        }

        [Fact]
        public void Matching_GivesRectAndCenterOfTheOpaqueArea()
        {
            // A new Bitmap starts fully transparent, so only the filled rectangle is opaque.
            var template = new Bitmap(20, 16);
            using (var g = Graphics.FromImage(template))
            {
                g.FillRectangle(Brushes.Red, 4, 3, 10, 8);
            }
            var matching = new SimpleTemplateMatching(0, 4);
            Assert.True(matching.Match(Images.Noise(30, 30), template));
            // Columns 4..13 and rows 3..10 are opaque.
            Assert.Equal(new Rectangle(4, 3, 10, 8), matching.Rect);
            // The centre is the corner plus half of width − 1 and height − 1 with integer
            // division: 4 + 9/2 = 8 and 3 + 7/2 = 6.
            Assert.Equal(new Point(8, 6), matching.Center);

            // An opaque area one pixel wide is still sampled.
            var line = new Bitmap(20, 16);
            // A 1×2 opaque column, whose top pixel must still be sampled.
            line.SetPixel(6, 5, Color.Red);
            line.SetPixel(6, 6, Color.Red);
            Assert.True(matching.Match(Images.Noise(30, 30), line));
            Assert.Equal(new Rectangle(6, 5, 1, 2), matching.Rect);
            Assert.Contains(new Point(6, 5), matching.PointList);
        }

        [Fact]
        public void FastBitmap_LocksARectangleIn24bpp()
        {
            // The same pixels for both classes; the area's last pixel is (4, 2).
            var first = Images.Noise(7, 5);
            var second = Images.Noise(7, 5);
            // A third bitmap from the same seed supplies the expected colour without reading the
            // locked ones.
            var last = Images.Noise(7, 5).GetPixel(4, 2);
            var area = new Rectangle(2, 1, 3, 2);
            // Coordinates for GetColor and SetColor are relative to the locked area (2, 1, 3, 2),
            // so (2, 1) is pixel (4, 2) and (1, 0) is pixel (3, 1).
            var fast = new FastBitmap(first, area, PixelFormat.Format24bppRgb);
            var old = new FastBitmapOld(second, area, PixelFormat.Format24bppRgb);
            // PixelData holds one stride for each of the area's two rows.
            Assert.Equal(Math.Abs(fast.BitmapData.Stride) * 2, fast.PixelData.Length);
            Assert.Equal(Math.Abs(old.BitmapData.Stride) * 2, old.PixelData.Length);
            Assert.Equal(last, fast.GetColor(2, 1));
            Assert.Equal(last, old.GetColor(2, 1));
            fast.SetColor(1, 0, Color.Red);
            old.SetColor(1, 0, Color.Red);
            fast.Unlock();
            old.Unlock();
            // After Unlock the write shows in the bitmap; ToArgb is compared because Color.Red is
            // a named colour.
            Assert.Equal(Color.Red.ToArgb(), first.GetPixel(3, 1).ToArgb());
            Assert.Equal(Color.Red.ToArgb(), second.GetPixel(3, 1).ToArgb());
        }

        [Fact]
        public void Dialog_GivesTheButtonThatWasPressed()
        {
            string press = "No";
            // The message boxes are modal; this timer ticks inside their loop and clicks the
            // button whose text, without the & mnemonic, equals press.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form open in Application.OpenForms)
                    foreach (Control control in open.Controls)
                        if (control is Button && control.Text.Replace("&", "") == press)
                        {
                            ((Button)control).PerformClick();
                            return;
                        }
            };
            timer.Start();
            Assert.Equal(DialogResult.No, BveTool.FormCommon.Dialog.ShowWarningYesNo("?"));
            // Changed before the second dialog so the next tick clicks Cancel.
            press = "Cancel";
            Assert.Equal(DialogResult.Cancel, BveTool.FormCommon.Dialog.ShowWarningYesNoCancel("?"));
            timer.Dispose();
        }

        [Theory]
        [InlineData("ff00ff", "\r\nTransparentColor = ff00ff")]
        [InlineData("ff00f", "")]
        [InlineData("gg00ff", "")]
        public void WholeSection_HasTheTransparentColorLineOnlyForSixHexDigits(string colour, string line)
        {
            // The text keeps just the file name; ff00ff appends the TransparentColor line, while a
            // five-digit or non-hex colour leaves it out.
            var info = new PanelSectionInfo(Path.Combine("panel", "lamp.png"), 3, 4, 5, 6, true, 10, colour);
            Assert.Equal("範囲(パイロットランプ類)：3,4,lamp.png" + line, info.GetPanelSectionText(ResultFormat.WholeSection));
        }

        [Fact]
        public void Drop_ReportsAnUnreadableFileAndATemplateLargerThanTheBase()
        {
            using (var driver = new FormDriver())
            {
                var broken = driver.Save(new Bitmap(1, 1), "broken.png");
                // A .png that holds text cannot be read as an image.
                File.WriteAllText(broken, "no image");
                Assert.Equal("エラー", driver.DropExpectingDialog(broken));
                // No base image is kept after the failure.
                Assert.Null(driver.Field("imgBmp"));

                driver.Drop(driver.Save(Images.Noise(30, 30), "base.png"));
                // A 40×20 template is wider than the 30×30 base, so the drop warns and the
                // location stays unset.
                Assert.Equal("警告", driver.DropExpectingDialog(driver.Save(Images.Noise(40, 20), "large.png")));
                Assert.Equal("Location: -", driver.Item("locationToolStripStatusLabel").Text);
            }
        }
    }
}
