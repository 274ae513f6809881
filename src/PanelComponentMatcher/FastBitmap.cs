/*
 * Gives array-based access to a Bitmap's pixels. Locking copies the locked pixel memory into a
 * managed byte array, the color accessors read and write that array by coordinates relative to the
 * locked area, and Unlock copies the array back before it releases the lock. Every constructor
 * locks at once, so a new instance is already locked and must be unlocked before its edits reach
 * the bitmap. Lock returns false while locked and Unlock returns false while unlocked, so the
 * calls must alternate. Pixel bytes run blue, green, red, then alpha for 4-byte formats.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace PanelComponentMatcher
{
    /// <summary>
    /// C# Bitmap操作を高速化するためのライブラリ
    /// </summary>
    public class FastBitmap
    {
        #region  宣言

        /// <summary>
        /// Bitmapクラスのインスタンス
        /// </summary>
        private Bitmap bitmap;

        /// <summary>
        /// BitmapDataクラスのインスタンス
        /// </summary>
        private BitmapData bitmapData;

        /// <summary>
        /// ロックされたビットマップの、ピクセルデータの先頭のメモリアドレス
        /// </summary>
        private IntPtr ptr;

        /// <summary>
        /// 幅。Bitmapの幅と同値
        /// </summary>
        private int width;

        /// <summary>
        /// 高さ。Bitmapの高さと同値
        /// </summary>
        private int height;

        /// <summary>
        /// ロックする領域を指定したRectangleクラスのインスタンス
        /// </summary>
        private Rectangle rect;

        /// <summary>
        /// ロックされたビットマップを格納するバイト配列
        /// </summary>
        private byte[] pixelData;

        /// <summary>
        /// Trueのときオブジェクトがロックされている
        /// </summary>
        private bool isLocked;

        /// <summary>
        /// 1ピクセルのバイト数（24bppで3、32bppで4）
        /// </summary>
        private int bytesPerPixel;

        #endregion

        #region プロパティ

        /// <summary>
        /// Bitmapクラスのインスタンス
        /// </summary>
        public Bitmap Bitmap
        {
            get
            {
                return bitmap;
            }
        }

        /// <summary>
        /// BitmapDataクラスのインスタンス
        /// </summary>
        public BitmapData BitmapData
        {
            get
            {
                // Describes the most recent lock; its Width and Height bound the coordinates that
                // the accessors accept.
                return bitmapData;
            }
        }

        /// <summary>
        /// ロックされたビットマップの、ピクセルデータの先頭のメモリアドレス
        /// </summary>
        public IntPtr Ptr
        {
            get
            {
                // Valid only while the bitmap is locked. Writes made directly through it are
                // overwritten by Unlock, which copies the byte array over this same memory.
                return ptr;
            }
        }

        /// <summary>
        /// 幅。Bitmapの幅と同値
        /// </summary>
        public int Width
        {
            get
            {
                // Always the whole bitmap's width, even when a smaller rectangle is locked; the
                // accessors check against BitmapData.Width instead.
                return width;
            }
        }

        /// <summary>
        /// 高さ。Bitmapの高さと同値
        /// </summary>
        public int Height
        {
            get
            {
                return height;
            }
        }

        /// <summary>
        /// ロックされたビットマップを格納するバイト配列
        /// </summary>
        public byte[] PixelData
        {
            get
            {
                // Returns the array itself, not a copy, so writes through it are what Unlock
                // copies back. Each Lock replaces it with a new array, so a reference taken
                // earlier no longer reaches the bitmap.
                return pixelData;
            }
        }

        /// <summary>
        /// Trueのときオブジェクトがロックされている
        /// </summary>
        public bool IsLocked
        {
            get
            {
                return isLocked;
            }
        }

        #endregion

        #region  コンストラクタ

        /// <summary>
        /// Bitmapオブジェクトを1番目に、ロック領域とピクセルフォーマットを自動で定義する
        /// </summary>
        /// <param name="bitmap">Bitmap</param>
        public FastBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
            this.width = bitmap.Width;
            this.height = bitmap.Height;

            // Locks the whole bitmap as 32bppArgb whatever its stored format, so every pixel then
            // takes 4 bytes; the rect field keeps its default empty value.
            Lock();
        }

        /// <summary>
        /// Bitmapオブジェクトを1番目、ピクセルフォーマットを2番目に、ロック領域を自動で定義する
        /// </summary>
        /// <param name="bitmap">Bitmap</param>
        /// <param name="format">PixelFormat</param>
        public FastBitmap(Bitmap bitmap, PixelFormat format)
        {
            this.bitmap = bitmap;
            this.width = bitmap.Width;
            this.height = bitmap.Height;
            this.rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);

            // Locks the whole bitmap in the given format; with a 24-bit format the accessors skip
            // alpha and report it as 255.
            Lock(rect, format);
        }

        /// <summary>
        /// Bitmapオブジェクトを1番目、ピクセルフォーマットを3番目、ロック対象領域をRect値とする
        /// </summary>
        /// <param name="bitmap">Bitmap</param>
        /// <param name="rect">ロック対象領域を表すRect値</param>
        /// <param name="format">PixelFormat</param>
        public FastBitmap(Bitmap bitmap, Rectangle rect, PixelFormat format)
        {
            this.bitmap = bitmap;
            this.width = bitmap.Width;
            this.height = bitmap.Height;
            this.rect = rect;

            // rect is in bitmap coordinates; after locking, accessor coordinates count from its
            // top-left corner, so (0, 0) means rect.Location.
            Lock(rect, format);
        }

        #endregion

        /// <summary>
        /// 指定方向と方式でビットマップのロックを行う（書き込み可能モードのみ）
        /// </summary>
        /// <param name="rect">ロック対象領域を表すRect値</param>
        /// <param name="format"></param>
        /// <returns></returns>
        public bool Lock(Rectangle rect, PixelFormat format)
        {
            // ビットデフが既にロックされていたらfalseを返す
            if (isLocked) return false;

            // 指定方向と方式でビットマップをロックしBitmapDataを取得
            bitmapData = bitmap.LockBits(rect, ImageLockMode.ReadWrite, format);
            // Whole bytes per pixel from the format's bit count: 24 bits give 3 and 32 give 4. It
            // sets the column step in indexOf and whether an alpha byte exists.
            bytesPerPixel = Image.GetPixelFormatSize(format) / 8;
            // ロックされたビットマップの、ピクセルデータの先頭のメモリアドレスを取得
            ptr = bitmapData.Scan0;
            // バイト配列の要素数を算出（ピクセルデータサイズの絶対値[Stride]に高さを乗算）
            int bytes = Math.Abs(bitmapData.Stride) * bitmapData.Height;
            // The buffer holds Stride bytes for each locked row, and the per-pixel accessors index
            // it the same way.
            pixelData = new byte[bytes];
            // 準備したバイト配列にピクセルデータを格納する
            Marshal.Copy(ptr, pixelData, 0, bytes);

            // Set only after the copy completes, so an exception from LockBits or Marshal.Copy
            // leaves the instance marked unlocked.
            isLocked = true;
            return true;
        }

        /// <summary>
        /// ロックされた座標系のピクセル位置に対応する、バイト配列のインデックス
        /// </summary>
        private int indexOf(int x, int y)
        {
            // Rows lie Stride bytes apart, whatever part of the bitmap is locked.
            return y * Math.Abs(bitmapData.Stride) + x * bytesPerPixel;
        }

        private bool validatePosition(Point point)
        {
            return validatePosition(point.X, point.Y);
        }

        private bool validatePosition(int x, int y)
        {
            if (x >= rect.Left && x < rect.Right && y >= rect.Top && y < rect.Bottom)
            { return true; }
            else
            { return false; }
        }

        /// <summary>
        /// ロックされたビットマップデータのバイト配列に、指定ピクセル位置に色の値を設定する
        /// </summary>
        /// <param name="x">ピクセル位置（ロックされた座標系）</param>
        /// <param name="y">ピクセル位置（ロックされた座標系）</param>
        /// <param name="c">色</param>
        public void SetColor(int x, int y, Color c)
        {
            // 指定座標がロック領域内に存在するときのみ
            if (x >= 0 && x < bitmapData.Width && y >= 0 && y < bitmapData.Height)
            {
                // Example for 32bppArgb, 10 pixels wide (Stride 40): (3, 2) gives index 2 × 40 + 3
                // × 4 = 92, and bytes 92 to 95 take B, G, R, A. Out-of-area coordinates are
                // ignored without notice, and the change stays in the array until Unlock.
                int i = indexOf(x, y);
                pixelData[i] = c.B;
                pixelData[i + 1] = c.G;
                pixelData[i + 2] = c.R;
                // With 3 bytes per pixel there is no alpha byte, so c.A is dropped.
                if (bytesPerPixel == 4) pixelData[i + 3] = c.A;
            }
        }

        /// <summary>
        /// ロックされたビットマップデータのバイト配列から、指定ピクセル位置に対応する色の値をRGBで取得する
        /// </summary>
        /// <param name="x">ピクセル位置（ロックされた座標系）</param>
        /// <param name="y">ピクセル位置（ロックされた座標系）</param>
        /// <returns>色</returns>
        public Color GetColor(int x, int y)
        {
            // 指定座標がピクセルデータ内に存在するときのみ
            if (x >= 0 && x < bitmapData.Width && y >= 0 && y < bitmapData.Height)
            {
                int i = indexOf(x, y);
                // Memory order is B, G, R, A, so the bytes are read back to front for FromArgb(a,
                // r, g, b); without an alpha byte the color is opaque.
                return Color.FromArgb(bytesPerPixel == 4 ? pixelData[i + 3] : 255,
                   pixelData[i + 2],
                   pixelData[i + 1], pixelData[i]);
            }
            else
            {
                // The default Color has A, R, G and B all 0, so a caller testing A > 0 treats an
                // out-of-area point as transparent.
                return new Color();
            }
        }

        /// <summary>
        /// ロックされたビットマップデータのバイト配列から、指定ピクセル位置に対応する色の値をRGBで取得する
        /// </summary>
        /// <param name="x">ピクセル位置（ロックされた座標系）</param>
        /// <param name="y">ピクセル位置（ロックされた座標系）</param>
        /// <returns>色</returns>
        public byte[] GetColorArray(int x, int y)
        {
            // 指定座標がピクセルデータ内に存在するときのみ
            if (x >= 0 && x < bitmapData.Width && y >= 0 && y < bitmapData.Height)
            {
                int i = indexOf(x, y);
                // Order is A, R, G, B: stored bytes {10, 20, 30, 255} give {255, 30, 20, 10}.
                return new byte[]{bytesPerPixel == 4 ? pixelData[i + 3] : (byte)255,
                   pixelData[i + 2],
                   pixelData[i + 1],
                   pixelData[i]};
            }
            else
            {
                // All zeros, which looks the same as a transparent black pixel.
                return new byte[] { 0, 0, 0, 0 };
            }
        }

        /// <summary>
        /// ロックされたビットマップデータのバイト配列から、指定ピクセル位置に対応する色の値をBGRAでバイト配列に格納して返す
        /// </summary>
        /// <param name="x">ピクセル位置（ロックされた座標系）</param>
        /// <param name="y">ピクセル位置（ロックされた座標系）</param>
        /// <returns></returns>
        public byte[] GetBgraColorArray(int x, int y)
        {
            //指定座標がピクセルデータ内に存在するときのみ
            if (x >= 0 && x < bitmapData.Width && y >= 0 && y < bitmapData.Height)
            {
                int i = indexOf(x, y);
                // Keeps memory order B, G, R, A; a pixel without an alpha byte gets 255.
                return new byte[]{pixelData[i],
                   pixelData[i + 1],
                   pixelData[i + 2],
                   bytesPerPixel == 4 ? pixelData[i + 3] : (byte)255};
            }
            else
            {
                // All zeros, as for GetColorArray.
                return new byte[] { 0, 0, 0, 0 };
            }
        }

        /// <summary>
        /// ビットマップを現時点の全領域で、書き込み可能モード、32bppARGBでロックを行う
        /// </summary>
        /// <returns>成功した場合True</returns>
        public bool Lock()
        {
            // ビットデフが既にロックされていたらfalseを返す
            if (isLocked) return false;

            // ビットマップの全領域を定義
            Rectangle r = new Rectangle(0, 0, width, height);

            // 指定方向と方式でビットマップをロックしBitmapDataを取得
            bitmapData = bitmap.LockBits(r, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            // Fixed at 4 because this overload always locks as 32bppArgb.
            bytesPerPixel = 4;

            // ロックされたビットマップの、ピクセルデータの先頭のメモリアドレスを取得
            ptr = bitmapData.Scan0;

            // バイト配列の要素数を算出（ピクセルデータサイズの絶対値[Stride]に高さを乗算）
            int bytes = Math.Abs(bitmapData.Stride) * height;
            // Sized from the bitmap height, which equals the locked height since the full area is
            // locked.
            pixelData = new byte[bytes];

            // 準備したバイト配列にピクセルデータを格納する
            Marshal.Copy(ptr, pixelData, 0, bytes);

            isLocked = true;

            return true;
        }

        /// <summary>
        /// ロックされたビットマップデータを解放し、ロックされた領域をBitmapオブジェクトに反映する
        /// </summary>
        /// <returns>成功した場合True</returns>
        public bool Unlock()
        {
            // ロックされていなかったらfalseを返す
            if (!isLocked) return false;

            // バイト配列のピクセルデータをロックされたビットマップに書き戻す
            Marshal.Copy(pixelData, 0, ptr, pixelData.Length);

            // ビットマップのロック解除、bitmapに反映
            bitmap.UnlockBits(bitmapData);

            // The array is copied back while ptr still points at locked memory, and only then is
            // the lock released. Edits made to the array after this point are lost on the next
            // Lock, which replaces the array with a fresh copy of the bitmap.
            isLocked = false;
            return true;
        }
    }
}
