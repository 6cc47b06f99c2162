using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace TalbeVex.SelvoMex.Tools
{
    /// <summary>
    /// Image helpers for the printer's logos: resizing, black-and-white dithering and the bytes of
    /// a BMP file.
    /// </summary>
    public static class GenericGraphicTools
    {
        /// <summary>
        /// Replaces the bitmap by a 32-bit copy of the given size.
        /// </summary>
        public static void Resize(ref Bitmap bitmap, int width, int height)
        {
            Bitmap result = CreateLike(bitmap, width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(bitmap, new Rectangle(0, 0, width, height));
            }

            bitmap.Dispose();
            bitmap = result;
        }

        /// <summary>
        /// Replaces the bitmap by a black-and-white one, spreading each pixel's gray error over its
        /// neighbours by Floyd-Steinberg (7/16 right, 3/16 down-left, 5/16 down, 1/16 down-right).
        /// A transparent pixel counts as white.
        /// </summary>
        public static void ToBlackWhiteWithFloydSteimbergUnsafe(ref Bitmap bitmap)
        {
            int width = bitmap.Width;
            int height = bitmap.Height;
            Bitmap result = CreateLike(bitmap, width, height);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.Clear(Color.White);
                g.DrawImage(bitmap, new Rectangle(0, 0, width, height));
            }

            Rectangle area = new Rectangle(0, 0, width, height);
            BitmapData data = result.LockBits(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            int[] pixels = new int[data.Stride / 4 * height];
            Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
            int stride = data.Stride / 4;

            float[] gray = new float[width * height];
            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    Color c = Color.FromArgb(pixels[y * stride + x]);
                    gray[y * width + x] = 0.299f * c.R + 0.587f * c.G + 0.114f * c.B;
                }

            for (int y = 0; y < height; y++)
                for (int x = 0; x < width; x++)
                {
                    float old = gray[y * width + x];
                    float value = old < 128 ? 0 : 255;
                    float error = old - value;
                    pixels[y * stride + x] = value == 0 ? Color.Black.ToArgb() : Color.White.ToArgb();

                    if (x + 1 < width) gray[y * width + x + 1] += error * 7 / 16;
                    if (y + 1 < height)
                    {
                        if (x > 0) gray[(y + 1) * width + x - 1] += error * 3 / 16;
                        gray[(y + 1) * width + x] += error * 5 / 16;
                        if (x + 1 < width) gray[(y + 1) * width + x + 1] += error * 1 / 16;
                    }
                }

            Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
            result.UnlockBits(data);
            bitmap.Dispose();
            bitmap = result;
        }

        /// <summary>
        /// A new 32-bit bitmap of the given size with the source's resolution.
        /// </summary>
        private static Bitmap CreateLike(Bitmap source, int width, int height)
        {
            Bitmap result = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            // Mono gives 0 dpi for a bitmap made in memory or a BMP/JPEG file without a density.
            if (source.HorizontalResolution > 0 && source.VerticalResolution > 0)
                result.SetResolution(source.HorizontalResolution, source.VerticalResolution);
            return result;
        }

        /// <summary>
        /// The bytes of a BMP file of the bitmap at 1 bit per pixel (black and white: a pixel darker
        /// than mid-gray is black), rows bottom-up and padded to 4 bytes.
        /// </summary>
        public static byte[] GetBitmapBMPFile(Bitmap bitmap, int bpp)
        {
            if (bpp != 1)
                throw new NotSupportedException(string.Format("{0} bits per pixel", bpp));

            int width = bitmap.Width;
            int height = bitmap.Height;
            int rowSize = (width * bpp + 31) / 32 * 4;
            int offset = 14 + 40 + 8;

            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter w = new BinaryWriter(ms))
            {
                w.Write((byte)'B');
                w.Write((byte)'M');
                w.Write(offset + rowSize * height);
                w.Write(0);
                w.Write(offset);

                w.Write(40);
                w.Write(width);
                w.Write(height);
                w.Write((short)1);
                w.Write((short)bpp);
                w.Write(0);
                w.Write(rowSize * height);
                w.Write((int)Math.Round(bitmap.HorizontalResolution / 0.0254));
                w.Write((int)Math.Round(bitmap.VerticalResolution / 0.0254));
                w.Write(2);
                w.Write(0);
                w.Write(0x00000000);
                w.Write(0x00FFFFFF);

                for (int y = height - 1; y >= 0; y--)
                {
                    byte[] row = new byte[rowSize];
                    for (int x = 0; x < width; x++)
                    {
                        Color c = bitmap.GetPixel(x, y);
                        if (c.A == 0 || c.GetBrightness() >= 0.5f)
                        {
                            row[x / 8] |= (byte)(0x80 >> (x % 8));
                        }
                    }
                    w.Write(row);
                }

                return ms.ToArray();
            }
        }
    }
}
