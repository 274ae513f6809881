/*
 * Loads images, lays them over a gray checkerboard and matches a dropped template against the base
 * image. The first dropped image becomes imgBmp, the base. Each later drop or retry reloads the
 * template, may crop it to a digit strip, picks or applies a transparent color by zeroing alpha,
 * and hands both bitmaps to SimpleTemplateMatching. On a match, pixels of the base image are
 * inverted to draw guide lines, the matched rectangle and a center cross. Their positions are kept
 * in drawPointDict so the next match can invert them back first, and the result is stored for the
 * copy button.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Threading.Tasks;
using System.Linq;
using System.Text.RegularExpressions;

using BveTool;
using BveTool.CustomForm;
using BveTool.FormCommon;
using BveTool.FormAction;

namespace PanelComponentMatcher
{
	partial class Form1
	{
		/// <summary>
		/// 色を反転する
		/// </summary>
		private Color inverseColor(Color c)
		{
			// Alpha is kept and each color channel is mirrored, so 200 becomes 55; inverting twice
			// gives back the first color, which is how old marks are erased.
			return Color.FromArgb(c.A, 255 - c.R, 255 - c.G, 255 - c.B);
		}

		/// <summary>
		/// 基準画像の読み込み
		/// </summary>
		private void loadBaseImage(string imgBmpPath)
		{
			var bmpBase = loadAs32bppArgb(imgBmpPath);
			// A null result means the failure was already reported, so the form is left as it was.
			if (bmpBase != null)
			{
				// The image is blended over a checkerboard of 8-pixel cells so transparent parts
				// show as a gray grid; imgBmp holds this blended copy, and marks are later drawn
				// into it rather than into the file's pixels.
				var canvas = new Bitmap(bmpBase.Width, bmpBase.Height, PixelFormat.Format32bppArgb);
				createCheckerImage(canvas, 8, Color.FromArgb(153, 153, 153), Color.FromArgb(102, 102, 102));
				composite(canvas, bmpBase);
				imgBmp = canvas;

				copyButton.Enabled = true;

				imagePictureBox.Image = imgBmp;
				toolStripStatusLabel.Text = Properties.Resources.FormToolStripStatusLabelTextDdTemplateImage;
				bmpBase.Dispose();
			}
		}

		/// <summary>
		/// 画像を読み込んだのち、32bppArgbに変換したBitmapを返す
		/// </summary>
		private Bitmap loadAs32bppArgb(string path)
		{
			Bitmap resultBmp;
			try
			{
				using (StreamReader sr = new StreamReader(path))
				{
					// A bitmap reads its stream for as long as it lives, so it gets a copy that stays
					// open after the file is closed.
					var ms = new MemoryStream();
					sr.BaseStream.CopyTo(ms);
					resultBmp = new Bitmap(ms);
				}

				// A 32bppArgb image is returned as it is; any other format falls through to be
				// copied into a new bitmap of that format.
				if (resultBmp.PixelFormat == PixelFormat.Format32bppArgb)
				{
					return resultBmp;
				}
			}
			catch (Exception ex)
			{
				// A file that is no readable image is reported like a failed conversion below.
				// Under Mono such a file fails only when its pixel format is read.
				Dialog.ShowError(Properties.Resources.MessageBoxLoadImageFailure, ex);
				return null;
			}

			// The new Bitmap(width, height) is 32bppArgb, and the raw copy of PixelData into its
			// locked buffer relies on those bytes having the same four-bytes-per-pixel layout.
			var fastBmp = new FastBitmapOld(resultBmp);
			{
				Bitmap result = new Bitmap(resultBmp.Width, resultBmp.Height);
				try
				{
					var rb = result.LockBits(new Rectangle(0, 0, resultBmp.Width, resultBmp.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
					System.Runtime.InteropServices.Marshal.Copy(fastBmp.PixelData, 0, rb.Scan0, fastBmp.PixelData.Length);
					result.UnlockBits(rb);

					fastBmp.Unlock();
					resultBmp.Dispose();

					return result;
				}
				catch (Exception ex)
				{
					// Both failure paths report the error and return null, so callers check only
					// for null.
					if (result != null)
					{
						result.Dispose();
					}
					Dialog.ShowError(Properties.Resources.MessageBoxLoadImageFailure, ex);
					return null;
				}
				finally
				{
					if (fastBmp != null)
					{
						fastBmp.Unlock();
					}
					resultBmp.Dispose();
				}
			}
		}

		/// <summary>第一引数に第二引数をunder layで重ねる</summary>
		/// <param name="btmBmp">下に書かれる</param>
		/// <param name="topBmp">上に書かれる</param>
		private bool composite(Bitmap btmBmp, Bitmap topBmp)
		{
			if(btmBmp == null && topBmp == null)
			{
				return false;
			}

			// Both images must have the same size; any other pair returns false and leaves the
			// bottom image unchanged.
			if(btmBmp.Width != topBmp.Width || btmBmp.Height != topBmp.Height)
			{
				return false;
			}

			var btmFb = new FastBitmapOld(btmBmp);
			try
			{
				var topFb = new FastBitmapOld(topBmp);
				try
				{
					var bpd = btmFb.PixelData;
					var tpd = topFb.PixelData;

					// The shorter buffer sets the count, and dividing by 4 turns bytes into
					// pixels.
					int length = bpd.Length > tpd.Length ? tpd.Length : bpd.Length;
					length /= 4;

					var po = new ParallelOptions();
					po.MaxDegreeOfParallelism = Environment.ProcessorCount; //並列実行数の設定。
					// Each iteration writes only its own pixel, so the loop runs in parallel
					// without locks.
					Parallel.For(0, length, po, (i) => 
					{
						// Byte 3 of each pixel is taken as the top alpha a, and each of bytes 0 to
						// 2 becomes bottom times (1 - a) plus top times a, truncated: bottom 153
						// under top 0 at alpha 128 gives 153 x 0.498 = 76. The bottom alpha byte
						// is left as it was.
						var invAlpha = 1.0 - tpd[i * 4 + 3] / 255.0;
						var alpha = tpd[i * 4 + 3] / 255.0;

						bpd[i * 4] = (byte)(bpd[i * 4] * invAlpha + tpd[i * 4] * alpha);
						bpd[i * 4 + 1] = (byte)(bpd[i * 4 + 1] * invAlpha + tpd[i * 4 + 1] * alpha);
						bpd[i * 4 + 2] = (byte)(bpd[i * 4 + 2] * invAlpha + tpd[i * 4 + 2] * alpha);
					});
				}
				catch
				{
					// Any exception, including one thrown inside the parallel loop, yields false;
					// both bitmaps are still unlocked in the finally blocks.
					return false;
				}
				finally
				{
					topFb.Unlock();
				}
			}
			catch
			{
				return false;
			}
			finally
			{
				btmFb.Unlock();
			}
			return true;
		}

		/// <summary>
		/// Fills the whole bitmap with squares of size pixels that alternate between the two
		/// colors; returns false on a null bitmap or on any exception, such as a size of 0 dividing
		/// by zero.
		/// </summary>
		private bool createCheckerImage(Bitmap bitmap, int size, Color first, Color second)
		{
			if(bitmap == null)
			{
				return false;
			}
			
			var fb = new FastBitmapOld(bitmap);
			try
			{
				byte[] firstColor = { 255, first.R, first.G, first.B };
				byte[] secondColor = { 255, second.R, second.G, second.B };
				int w = fb.Width;
				int h = fb.Height;
				
				var po = new ParallelOptions();
				po.MaxDegreeOfParallelism = Environment.ProcessorCount; //並列実行数の設定
				// Each column is filled by one iteration, so parallel iterations never touch the
				// same pixel.
				Parallel.For(0, w, po, x => {
					for (int y = 0; y < h; y++)
					{
						// Cell parity per axis: with size 8, x 0 to 7 gives 0 and x 8 to 15 gives
						// 1; the second color is used where exactly one parity is 1, so (10, 3)
						// gets the second color and (0, 0) and (10, 10) the first.
						int i = x / size % 2;
						int j = y / size % 2;
						if (i == 0 ^ j == 0)
						{
							fb.SetColor(x, y, secondColor);
						}
						else
						{
							fb.SetColor(x, y, firstColor);
						}
					}
				});
			}
			catch
			{
				return false;
			}
			finally
			{
				fb.Unlock();
			}
			return true;
		}

		/// <summary>ドラッグされたファイルの処理</summary>
		private void onDragDrop(string[] pathArray)
		{
			// Only the first dropped path is used, and its extension is matched without regard to
			// case. With no base image yet the drop becomes the base; afterwards every drop is
			// taken as a template, and its path is kept for retry.
			string path = pathArray[0];
			string ext = Path.GetExtension(path).ToLower();
			if (ext == ".png" | ext == ".bmp" | ext == ".jpg" | ext == ".gif")
			{
				if (imgBmp == null)
				{
					loadBaseImage(path);
				}
				else
				{
					tplBmpPath = path;
					executeMatching(path);
				}
			}
		}

		/// <summary>等間隔に重みづけ</summary>
		private static List<double> weighting(int length, int interval, double exponent)
		{
			// Gives sample positions crowded toward both edges of 0..length. For length 20,
			// interval 6, exponent 3 the step is 1.8 and max is 100, giving 0, 0.06, 0.47, 1.57,
			// 3.73, 7.29, 12.21, 15.95, 18.24, 19.45, 19.92 and just under 20, so truncated
			// positions stay within 0..19.
			// The half is exact, so both halves of an odd length meet in the middle and no position
			// falls below 0. Lengths of 1 and 2 take a half of 1 and a span of 1, so max and the
			// step stay above zero.
			double half = Math.Max(length / 2.0, 1);
			// Dividing by half to the power exponent minus 1 makes both branches reach half at the
			// middle: for length 20, 10^3 / 100 = 10 and 20 - 10^3 / 100 = 10.
			double max = Math.Pow(half, exponent - 1.0);
			List<double> list = new List<double>();
			for (double i = 0; i < length; i += Math.Max(length - 2, 1) / ((double)interval - 1) / 2)
			{
				if (i < half)
				{
					list.Add(Math.Pow(i, exponent) / max);
				}
				else
				{
					list.Add(length - Math.Pow(length - i, exponent) / max);
				}
			}
			return list;
		}

		/// <summary>
		/// Rebuilds the template from its file on every call, so the crop, the transparent color
		/// and the matcher's two settings are applied afresh; returns early when there is no base
		/// image or the template fails to load.
		/// </summary>
		private void executeMatching(string tplBmpPath)
		{
			#region 変数宣言
			if (this.imgBmp == null)
			{
				return;
			}

			if (tplBmp != null) { tplBmp.Dispose(); }
			tplBmp = loadAs32bppArgb(tplBmpPath);

			if (tplBmp == null)
			{
				return;
			}

			if (digitalNumberRadioButton.Checked)
			{
				// For a digit strip only the top interval rows are matched. An interval past the
				// template's height fails like the matching itself.
				var original = tplBmp;
				try
				{
					tplBmp = original.Clone(new Rectangle(0, 0, original.Width, (int)intervalNumericUpDown.Value), original.PixelFormat);
					original.Dispose();
				}
				catch (Exception ex)
				{
					Dialog.ShowError(Properties.Resources.MessageBoxMatchingFailure, ex);
					return;
				}
			}

			#endregion // 変数宣言

			if (autoDetectCheckBox.Checked)
			{
				#region 自動検出
				// The template is sampled on a grid that is denser toward its edges, one sample
				// per pair of positions; a 20 by 20 template gives 12 x 12 = 144 pixels.
				var wList = weighting(tplBmp.Width, 6, 3.0);
				var hList = weighting(tplBmp.Height, 6, 3.0);
				var pixelColorList = new List<Color>();
				foreach (var w in wList)
				{
					var x = (int)w;
					foreach (var h in hList)
					{
						var y = (int)h;
						pixelColorList.Add(tplBmp.GetPixel(x, y));
					}
				}

				if (pixelColorList.Min(elem => elem.A) == 255) // 全部の座標のアルファ値が255。つまり透明部分ではない
				{
					// その中でもっとも個数が多い色を返す。
					var countList = pixelColorList.GroupBy(elem => elem).Select(elem => new { Value = elem.Key, Count = elem.Count() }).OrderByDescending(elem => elem.Count).ToList();
					// A single sampled color, or a most frequent color seen over 1.5 times as
					// often as the next, becomes the transparent color: 90 against 54 gives 1.67
					// and is taken, while 80 against 60 gives 1.33 and clears the color instead.
					if (countList.Count == 1)
					{
						hcip.TransparentColor = countList[0].Value;
					}
					else if ((double)countList[0].Count / countList[1].Count > 1.5)
					{
						hcip.TransparentColor = countList[0].Value;
					}
					else
					{
						hcip.TransparentColorText = "";
					}
				}
				else
				{
					// A template in which any sampled pixel has alpha below 255 keeps its own
					// transparency and gets no transparent color.
					hcip.TransparentColorText = "";
				}
				#endregion // 自動検出
			}

			FastBitmapOld fstTplBmp = new FastBitmapOld(tplBmp);

			#region 透過色とかぶる部分をけずる
			var width = fstTplBmp.Width;
			var height = fstTplBmp.Height;
			if (hcip.TransparentColorText != "")
			{
				Color col = hcip.TransparentColor;
				// Bytes are compared in B, G, R, A order, and only fully opaque pixels of the
				// exact color get alpha 0.
				var transparentPixel = new byte[]{ col.B, col.G, col.R, 255 };
				var fstTplBmpByteArray = fstTplBmp.PixelData;
				if (colorTextBox.Text != "")
				{
					for (var w = 0; w < width; w++)
					{
						for (var h = 0; h < height; h++)
						{
							// The index assumes rows of exactly width x 4 bytes: pixel (3, 2) of a
							// 10-pixel-wide template starts at (3 + 20) x 4 = 92.
							int i = (w + h * width) * 4;
							if (fstTplBmpByteArray[i] == transparentPixel[0] && fstTplBmpByteArray[i + 1] == transparentPixel[1] && fstTplBmpByteArray[i + 2] == transparentPixel[2] && fstTplBmpByteArray[i + 3] == 255)
							{
								fstTplBmpByteArray[i + 3] = 0;
							}
						}
					}
				}
			}
			
			// The template bytes are unlocked before matching reads tplBmp, and are locked again
			// only to mark the matched points.
			fstTplBmp.Unlock();
			#endregion // 透過色とかぶる部分をけずる

			// The marks of the last match are erased before matching, so they skew no result.
			//drawPointDict の初期化
			foreach (var pair in drawPointDict)
			{
				imgBmp.SetPixel(pair.Key.X, pair.Key.Y, inverseColor(imgBmp.GetPixel(pair.Key.X, pair.Key.Y)));
			}
			drawPointDict.Clear();

			// The threshold and fineness spinners are read as ints; Match returning false is
			// reported as an image size problem, and an exception as a matching failure.
			var stm = new SimpleTemplateMatching((int)thresholdNumericUpDown.Value, (int)finenessNumericUpDown.Value);
			try
			{
				if (stm.Match(imgBmp, tplBmp))
				{
					retryButton.Enabled = true;
					var rectangle = stm.Rect;
					var matchedPosition = stm.MatchedPosition;
					var x = matchedPosition.X;
					var y = matchedPosition.Y;

					fstTplBmp.Lock();

					// The points the matcher reports are shown inverted in the template preview,
					// which is then laid over the checkerboard like the base image.
					foreach (var p in stm.PointList)
					{
						fstTplBmp.SetColor(p.X, p.Y, inverseColor(fstTplBmp.GetColor(p.X, p.Y)));
					}
					fstTplBmp.Unlock();

					var bmpLabel = new Bitmap(width, height, PixelFormat.Format32bppArgb);

					createCheckerImage(bmpLabel, 8, Color.FromArgb(153, 153, 153), Color.FromArgb(102, 102, 102));

					composite(bmpLabel, tplBmp);
					if (templatePictureBox.Image != null) { templatePictureBox.Image.Dispose(); }
					templatePictureBox.Image = bmpLabel;

					// Guide lines: the top and bottom rows of the matched box are marked for
					// columns x to x + width and for every 8th column elsewhere, so a dotted line
					// runs across the whole image. With x 100 and width 30, columns 100 to 130 are
					// solid and 0, 8, 16 and so on are dotted. The next loop does the same for the
					// left and right columns.
					for (int i = 0; i < imgBmp.Width; i++)
					{
						if ((i >= x && i <= x + tplBmp.Width) || i % 8 == 0)
						{
							var p1 = new Point(i, y);
							var p2 = new Point(i, y + tplBmp.Height - 1);
							// The dictionary serves as a set: a point added twice is inverted
							// once, whereas a double inversion would erase it.
							drawPointDict[p1] = p1;
							drawPointDict[p2] = p2;
						}
					}
					for (int i = 0; i < imgBmp.Height; i++)
					{
						if ((i >= y && i <= y + tplBmp.Height) || i % 8 == 0)
						{
							var p1 = new Point(x, i);
							var p2 = new Point(x + tplBmp.Width - 1, i);
							drawPointDict[p1] = p1;
							drawPointDict[p2] = p2;
						}
					}

					// stm.Rect is relative to the template, so it is shifted by the match
					// position; the dashes come from marking only even coordinates.
					int left = x + rectangle.Left;
					int top = y + rectangle.Top;
					int right = x + rectangle.Right, bottom = y + rectangle.Bottom;

					// 赤短冊線
					for (int i = left; i < right; i++)
					{
						if (i % 2 == 0)
						{
							var p1 = new Point(i, top);
							var p2 = new Point(i, bottom - 1);
							drawPointDict[p1] = p1;
							drawPointDict[p2] = p2;
						}
					}
					for (int i = top; i < bottom; i++)
					{
						if (i % 2 == 0)
						{
							var p1 = new Point(left, i);
							var p2 = new Point(right - 1, i);
							drawPointDict[p1] = p1;
							drawPointDict[p2] = p2;
						}
					}

					// 中央十字線
					var centerRadius = 3;
					// The cross reaches centerRadius pixels on each side of the center, so each
					// arm is 7 pixels long for a radius of 3; the center is stm.Center shifted by
					// the match position.
					var cx = x + stm.Center.X;
					var cy = y + stm.Center.Y;
					for (int i = cx - centerRadius; i < cx + centerRadius + 1; i++)
					{
						var p = new Point(i, cy);
						drawPointDict[p] = p;
					}
					for (int i = cy - centerRadius; i < cy + centerRadius + 1; i++)
					{
						var p = new Point(cx, i);
						drawPointDict[p] = p;
					}

					// 反転カラー描画
					foreach (var pair in drawPointDict)
					{
						var tmpX = pair.Key.X;
						var tmpY = pair.Key.Y;
						// Marks of lines near the image border can fall outside it and are skipped
						// when drawing.
						if (tmpX >= 0 && tmpX < imgBmp.Width &&
							tmpY >= 0 && tmpY < imgBmp.Height)
						{
							imgBmp.SetPixel(tmpX, tmpY, inverseColor(imgBmp.GetPixel(tmpX, tmpY)));
						}
					}

					// 描画
					imagePictureBox.Refresh();
					// Scrolls so the center point sits in the middle of the panel's visible area.
					panel.AutoScrollPosition = new Point(stm.MatchedPosition.X + stm.Center.X - panel.ClientSize.Width / 2, stm.MatchedPosition.Y + stm.Center.Y - panel.ClientSize.Height / 2);
					locationToolStripStatusLabel.Text = "Location: " + x.ToString() + ", " + y.ToString();
					centerToolStripStatusLabel.Text = "Center: " + cx.ToString() + ", " + cy.ToString();

					// Only the last successful match is kept, and copyButton_Click formats it for
					// the clipboard.
					panelSectionInfo = new PanelSectionInfo(tplBmpPath, x, y, cx, cy, pilotLampRadioButton.Checked, (int)intervalNumericUpDown.Value, colorTextBox.Text);
				}
				else
				{
					Dialog.ShowWarning(Properties.Resources.MessageBoxInvalidImageSize);
				}
			}
			catch (Exception ex)
			{
				Dialog.ShowError(Properties.Resources.MessageBoxMatchingFailure, ex);
			}
		}
	}
}
