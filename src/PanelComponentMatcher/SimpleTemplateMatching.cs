/*
 * Finds where a template image best fits inside a larger image by summing per-channel color
 * differences at a sparse grid of template pixels. The Bitmap overload of Match wraps both images
 * in FastBitmapOld, which locks them as 32bppArgb, and hands them to the other overload. That
 * overload calls getPointList, which sets rect and center to the template's opaque bounding box
 * and picks sample points inside it, then scores every placement in parallel columns. A placement
 * with zero difference ends the search early; otherwise the lowest score wins and its top-left is
 * stored in matchedPosition. The fields keep their values between calls and are overwritten only
 * as far as a Match call gets.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Threading.Tasks;

namespace PanelComponentMatcher
{
    /// <summary>
    /// テンプレートマッチングを行い、特定の画像ファイル内にテンプレートと最も類似している場所が存在するかを検知する
    /// </summary>
    public class SimpleTemplateMatching
    {
        /// <summary>
        /// アルファチャンネル閾値（0～255）
        /// </summary>
        private int alphaThreshold;

        /// <summary>
        /// テンプレートの、マッチング時考慮ピクセル数
        /// </summary>
        private double fineness;

        /// <summary>
        /// テンプレート画像の、対象画像内での位置
        /// </summary>
        private Point matchedPosition;

        /// <summary>
        /// マッチング時に考慮されるピクセル座標リスト（テンプレート内相対座標）
        /// </summary>
        private List<Point> pointList;

        /// <summary>
        /// テンプレート内の非透過領域の、テンプレート画像内での矩形領域
        /// </summary>
        private Rectangle rect;

        /// <summary>
        /// テンプレート内の非透過領域の、中心座標
        /// </summary>
        private Point center;

        /// <summary>
        /// 対象画像
        /// </summary>
        private FastBitmapOld imgFastBitmap;

        /// <summary>
        /// テンプレート画像
        /// </summary>
        private FastBitmapOld tplFastBitmap;

        /// <summary>
        /// テンプレート内の非透過領域の、テンプレート画像内での矩形領域
        /// </summary>
        public Rectangle Rect
        {
            get
            {
                // Bounding box of pixels with alpha above 0, in template coordinates; unlike the
                // sampling, it ignores alphaThreshold.
                return rect;
            }
        }

        /// <summary>
        /// テンプレート内の非透過領域の、中心座標
        /// </summary>
        public Point Center
        {
            get
            {
                // In template coordinates; add MatchedPosition to place it in the image.
                return center;
            }
        }

        /// <summary>
        /// マッチング時に考慮されるピクセル座標リスト（テンプレート内相対座標）
        /// </summary>
        public List<Point> PointList
        {
            get
            {
                // Points are relative to the template's top-left, not to Rect, and can repeat when
                // fineness exceeds the opaque area's width or height.
                return pointList;
            }
        }

        /// <summary>
        /// テンプレート画像の、対象画像内での位置
        /// </summary>
        public Point MatchedPosition
        {
            get
            {
                // Top-left of the whole template within the image, not of its opaque area; it
                // keeps its previous value when Match returns false.
                return matchedPosition;
            }
        }

        /// <summary>
        /// 特定の画像ファイル内にテンプレートと最も類似している場所が存在するかを検知する
        /// </summary>
        /// <param name="alphaThreshold">アルファチャンネル閾値（0～255）</param>
        /// <param name="fineness">テンプレートの、マッチング時考慮ピクセル数</param>
        public SimpleTemplateMatching(int alphaThreshold, int fineness)
        {
            // 値が0～255外であれば補正を行う
            this.alphaThreshold = alphaThreshold < 0 ? 0 : alphaThreshold;
            // Clamped to 0 to 255: -5 becomes 0 and 300 becomes 255. At 255 no pixel passes the A
            // > alphaThreshold test, so Match then returns false.
            this.alphaThreshold = this.alphaThreshold > 255 ? 255 : this.alphaThreshold;
            // 1以下であれば考慮ピクセル数を1に補正する（1ピクセルも考慮しないのは意味が無いためこの値としている）
            this.fineness = fineness < 1 ? 1 : fineness;
        }

        /// <summary>
        /// マッチングを行う
        /// </summary>
        /// <param name="image">対象画像</param>
        /// <param name="template">テンプレート画像</param>
        /// <returns>マッチングを行えた場合はtrue<br/>
        /// 対象画像がテンプレートよりあるいはその両方より小さい場合、falseを返す<br/>
        /// </returns>
        public bool Match(Bitmap image, Bitmap template)
        {
            // ビットマップをロックし、FastBitmapを生成する
            imgFastBitmap = new FastBitmapOld(image);
            // Both are locked as full-area 32bppArgb, which the 4-byte indexing in the other
            // overload relies on.
            tplFastBitmap = new FastBitmapOld(template);

            // マッチングを行う
            bool ret = Match(imgFastBitmap, tplFastBitmap);

            // ビットマップをアンロックする
            imgFastBitmap.Unlock();
            // These calls also cover the early return for a too-small image, which happens before
            // the inner try. After a normal run the inner finally has already unlocked both, and
            // these calls just return false.
            tplFastBitmap.Unlock();

            return ret;
        }

        /// <summary>
        /// マッチングを行う
        /// </summary>
        /// <param name="image">対象画像</param>
        /// <param name="template">テンプレート画像</param>
        /// <returns>マッチングを行えた場合はtrue<br/>
        /// 対象画像がテンプレートよりあるいはその両方より小さい場合、falseを返す<br/>
        /// </returns>
        public bool Match(FastBitmapOld image, FastBitmapOld template)
        {
            // マッチング対象画像の幅と高さ
            int mw = image.Width - template.Width + 1;
            // mw × mh is the number of template placements: a 100 × 80 image with a 20 × 10
            // template gives 81 × 71 positions, x from 0 to 80 and y from 0 to 70.
            int mh = image.Height - template.Height + 1;

            // マッチング位置
            int matchX = 0, matchY = 0;

            // 対象画像が小さくマッチング画素が存在しない場合flaseを返す
            if (mw <= 0 || mh <= 0)
            {
                // Returned before the try, so neither instance is locked or unlocked here.
                return false;
            }

            try
            {
                // 各画像のロックを行う
                image.Lock();
                // Lock returns false and changes nothing on an instance that is already locked, as
                // in the Bitmap overload; an unlocked one is locked here as full-area 32bppArgb.
                template.Lock();

                // マッチングを行うピクセル座標リストを生成する
                pointList = getPointList(template);
                // The count is zero when no sampled pixel has alpha above the threshold. Every
                // residual would stay 0 and report an arbitrary position, so there is no match.
                int cnt = pointList.Count;
                if (cnt == 0) return false;

                // ピクセルの座標を配列に変換する
                int[] pax = new int[cnt], pay = new int[cnt];
                for (int i = 0; i < cnt; i++)
                {
                    pax[i] = pointList[i].X;
                    pay[i] = pointList[i].Y;
                }

                // 対象画像とテンプレート画像のピクセルデータ配列
                byte[] imgPxlDat = image.PixelData;
                // The instances' own buffers; the loop only reads them, so Unlock writes the
                // pixels back unchanged.
                byte[] tplPxlDat = template.PixelData;

                // 各画像の幅
                int iw = image.Width;
                // Using width × 4 as the row size requires buffers locked as 32bppArgb, where
                // Stride equals width × 4.
                int tw = template.Width;


                // 完全一致したか
                bool isAbsoluteMatch = false;

                // 対象画像内の各位置での非一致度を格納する配列
                double[] residuals = new double[mw * mh];

                // 対象範囲をループし、各位置での非一致度を求めていく
                ParallelOptions po = new ParallelOptions();
                // Each iteration owns one column x and writes only residuals[x + y * mw] for that
                // x, so the array slots need no lock.
                Parallel.For(0, mw, po, (x, loopState) =>
                {
                    for (int y = 0; y < mh; y++)
                    {
                        // Sums |ΔB| + |ΔG| + |ΔR| over the samples; alpha is not compared.
                        // Example: template bytes (10, 20, 30) against image bytes (12, 20, 25)
                        // add 2 + 0 + 5 = 7.
                        for (int i = 0; i < cnt; i++)
                        {
                            // 対象ピクセルの対象画像での場所をバイト配列のインデックスに変換
                            int aimPxl = ((pax[i] + x) + ((pay[i] + y) * iw)) * 4;

                            // テンプレートのピクセルの場所をバイト配列のインデックスに変換
                            int tplPxl = ((pax[i]) + ((pay[i]) * tw)) * 4;

                            // 対象ピクセルと対象画像ピクセルの画素値の差の絶対値の合計値を、residualsの（位置）番目を格納する
                            residuals[x + y * mw] += Math.Abs(imgPxlDat[aimPxl] - tplPxlDat[tplPxl])
                                                    + Math.Abs(imgPxlDat[aimPxl + 1] - tplPxlDat[tplPxl + 1])
                                                    + Math.Abs(imgPxlDat[aimPxl + 2] - tplPxlDat[tplPxl + 2]);
                        }

                        // Zero means every sampled pixel matches exactly in B, G and R, though
                        // pixels that were not sampled may still differ.
                        if (residuals[x + y * mw] == 0)
                        {
                            // 求めた値が0の場合、完全一致なのでマッチング位置に格納しloopを抜ける
                            // Several threads can write matchX, matchY and this flag. Which
                            // zero-residual position ends up reported is therefore not fixed when
                            // more than one exists, but the lock keeps both from the same thread.
                            lock (residuals)
                            {
                                matchX = x;
                                matchY = y;
                                isAbsoluteMatch = true;
                            }
                            // Ends only this column's y loop; the check below then keeps further
                            // columns from starting, while columns already running finish their
                            // own loops.
                            break;
                        }
                    }
                    if (isAbsoluteMatch)
                    {
                        // 完全一致している場合は並列ループを終了する
                        loopState.Stop();
                    }
                });

                // Residuals of columns that never ran after Stop remain 0, so when an exact match
                // exists this flag, not the array minimum, has to decide the result.
                if (isAbsoluteMatch)
                {
                    // 完全一致しているのでメンバ変数に代入
                    matchedPosition = new Point(matchX, matchY);
                }
                else
                {
                    // 対象画像内でのどの場所が最も近いかを調べる
                    int position = Array.IndexOf(residuals, residuals.Min());
                    // IndexOf returns the first minimum, so ties go to the smallest y, then the
                    // smallest x. Example: mw = 5 and position 12 give (12 % 5, 12 / 5) = (2, 2).
                    matchedPosition = new Point(position % mw, position / mw);
                }
                return true;
            }
            catch
            {
                // 例外エラーを再送出
                throw;
            }
            finally
            {
                // ビットマップをアンロックする
                image.Unlock();
                // Runs on every exit from the try, including the zero-sample return and
                // exceptions, so both instances end unlocked with their arrays written back.
                template.Unlock();
            }
        }

        /// <summary>
        /// 比較に用いるピクセル座標のリストを生成する
        /// </summary>
        /// <param name="template">テンプレート画像</param>
        /// <returns>比較に用いるピクセル座標のリスト（テンプレート相対座標）</returns>
        private List<Point> getPointList(FastBitmapOld template)
        {
            // Each of the four scans stops at the first pixel with alpha above 0: left and right
            // scan columns inward, and top and bottom scan rows inward. A fully transparent
            // template finds none, so these defaults keep the whole template.
            bool flag;
            int tw = template.Width;
            int th = template.Height;
            int left = 0;
            int top = 0;
            int right = tw - 1;
            int bottom = th - 1;

            // テンプレート画像の非透過領域の矩形領域を算出する
            flag = true;
            for (int x = 0; x < tw; x++)
            {
                for (int y = 0; y < th; y++)
                {
                    // GetColor reads the locked buffer, so the template must still be locked here,
                    // as Match ensures.
                    Color c = template.GetColor(x, y);
                    if (c.A > 0)
                    {
                        left = x;
                        flag = false;
                        break;
                    }
                }
                if (!flag) break;
            }
            flag = true;
            for (int y = 0; y < th; y++)
            {
                for (int x = 0; x < tw; x++)
                {
                    Color c = template.GetColor(x, y);
                    if (c.A > 0)
                    {
                        top = y;
                        flag = false;
                        break;
                    }
                }
                if (!flag) break;
            }
            flag = true;
            for (int y = th - 1; y >= 0; y--)
            {
                for (int x = 0; x < tw; x++)
                {
                    Color c = template.GetColor(x, y);
                    if (c.A > 0)
                    {
                        bottom = y;
                        flag = false;
                        break;
                    }
                }
                if (!flag) break;
            }
            flag = true;
            for (int x = tw - 1; x >= 0; x--)
            {
                for (int y = 0; y < th; y++)
                {
                    Color c = template.GetColor(x, y);
                    if (c.A > 0)
                    {
                        right = x;
                        flag = false;
                        break;
                    }
                }
                if (!flag) break;
            }

            // フィールドrectに代入
            rect = new Rectangle(left, top, right - left + 1, bottom - top + 1);
            // Integer halving rounds down. Example: left = 2 and right = 7 give a center X of
            // 2 + 5 / 2 = 4.
            center = new Point(left + ((right - left) / 2), top + ((bottom - top) / 2));

            // 今後の比較対象とする座標の間隔をfinenessから算出する
            double xstep = rect.Width / fineness;
            // Example: an opaque area 10 wide starting at left = 0, with fineness 4, gives xstep
            // 2.5, so px takes 1.25, 3.75, 6.25 and 8.75, truncated to columns 1, 3, 6 and 8.
            double ystep = rect.Height / fineness;

            // 非透過領域内の座標を算出した間隔ごとに追加する
            pointList = new List<Point>();
            // Samples lie in the middle of fineness equal parts of the opaque area, from its first
            // column and row to its last, so an area one pixel wide is sampled too.
            for (double px = left + (xstep / 2); px < rect.Right; px += xstep)
            {
                // When fineness exceeds the area's size, the step is under 1 and truncation
                // repeats coordinates: width 2 with fineness 4 gives px 0.25, 0.75, 1.25 and 1.75,
                // that is columns 0, 0, 1 and 1, so such points count twice in each residual.
                for (double py = top + (ystep / 2); py < rect.Bottom; py += ystep)
                {
                    // The threshold applies only here, so a pixel inside the box with alpha at or
                    // below alphaThreshold is left out; if none pass, Match returns false.
                    if (template.GetColor((int)px, (int)py).A > alphaThreshold)
                    {
                        pointList.Add(new Point((int)px, (int)py));
                    }
                }
            }
            // The same list is also held in the pointList field, which Match then sets to this
            // return value.
            return pointList;
        }
    }
}
