/*
 * Checks the image path to the printer. A file is loaded as LocalBitmap, dithered to black and
 * white, then packed by GetBitmapBMPFile into a 1 bpp BMP; its header, palette and bottom-up rows
 * are compared byte by byte and read back through Bitmap. A second test measures the dither's
 * share of black for flat grays and checks that a bitmap with nothing drawn comes out white.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using TalbeVex.SelvoMex.Model;
using TalbeVex.SelvoMex.Tools;
using Xunit;

namespace TalbeVex.SelvoMex.Tests
{
    public class ImagesTests
    {
        [Fact]
        public void ImageFileBecomesAOneBitBmpAsTheUploadBuildsIt()
        {
            // 10 x 3, white with one black pixel at the top left: rows of 4 bytes, 2 of them padding.
            // Saved without a resolution, as many BMP files are.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".bmp");
            using (var source = new Bitmap(10, 3))
            {
                using (Graphics g = Graphics.FromImage(source))
                    g.Clear(Color.White);
                source.SetPixel(0, 0, Color.Black);
                source.Save(file, ImageFormat.Bmp);
            }

            // The steps of ImageToFwProtocolParser.SaveImageOnPrinter for a 1 bpp printer.
            var image = new LocalBitmap(file);
            // Works on a clone so the dither, which takes the bitmap by ref, leaves the
            // LocalBitmap's own image alone.
            var bitmap = (Bitmap)image.Bitmap.Clone();
            GenericGraphicTools.ToBlackWhiteWithFloydSteimbergUnsafe(ref bitmap);
            // 200 dpi is 200 / 0.0254 ≈ 7874 pixels per metre, the value expected at offsets 38
            // and 42.
            bitmap.SetResolution(200, 200);
            byte[] bmp = GenericGraphicTools.GetBitmapBMPFile(bitmap, 1);

            Assert.Equal("BM", "" + (char)bmp[0] + (char)bmp[1]);
            // 62 is the 14-byte file header plus the 40-byte info header plus two 4-byte palette
            // entries. Each 10-pixel row needs 2 bytes, padded to 4, so 3 rows add 12 bytes.
            Assert.Equal(62 + 3 * 4, bmp.Length);
            Assert.Equal(bmp.Length, BitConverter.ToInt32(bmp, 2));
            Assert.Equal(62, BitConverter.ToInt32(bmp, 10));
            Assert.Equal(new[] { 40, 10, 3 }, new[] { BitConverter.ToInt32(bmp, 14), BitConverter.ToInt32(bmp, 18), BitConverter.ToInt32(bmp, 22) });
            Assert.Equal(new[] { 1, 1 }, new int[] { BitConverter.ToInt16(bmp, 26), BitConverter.ToInt16(bmp, 28) });
            Assert.Equal(new[] { 0, 12, 7874, 7874, 2 }, new[] { BitConverter.ToInt32(bmp, 30), BitConverter.ToInt32(bmp, 34), BitConverter.ToInt32(bmp, 38), BitConverter.ToInt32(bmp, 42), BitConverter.ToInt32(bmp, 46) });
            // The palette is in BGRA order: entry 0 is black and entry 1 is white.
            Assert.Equal(new byte[] { 0, 0, 0, 0, 0xFF, 0xFF, 0xFF, 0 }, Sub(bmp, 54, 8));
            // Bottom-up: the last row in the file is the top one; bit 1 is white (palette entry 1).
            Assert.Equal(new byte[] { 0xFF, 0xC0, 0, 0, 0xFF, 0xC0, 0, 0, 0x7F, 0xC0, 0, 0 }, Sub(bmp, 62, 12));

            using (var back = new Bitmap(new MemoryStream(bmp)))
            {
                Assert.Equal(new Size(10, 3), back.Size);
                Assert.Equal(Color.Black.ToArgb(), back.GetPixel(0, 0).ToArgb());
                Assert.Equal(Color.White.ToArgb(), back.GetPixel(1, 0).ToArgb());
            }
        }

        [Fact]
        public void GrayDithersToBlackAndWhiteInProportionToItsDarkness()
        {
            foreach (int level in new[] { 64, 128, 192 })
            {
                var bitmap = new Bitmap(40, 40, PixelFormat.Format24bppRgb);
                using (Graphics g = Graphics.FromImage(bitmap))
                    g.Clear(Color.FromArgb(level, level, level));

                GenericGraphicTools.ToBlackWhiteWithFloydSteimbergUnsafe(ref bitmap);

                int black = 0, changes = 0;
                for (int y = 0; y < 40; y++)
                    for (int x = 0; x < 40; x++)
                    {
                        int argb = bitmap.GetPixel(x, y).ToArgb();
                        Assert.True(argb == Color.Black.ToArgb() || argb == Color.White.ToArgb(), argb.ToString("X8"));
                        black += argb == Color.Black.ToArgb() ? 1 : 0;
                        changes += x > 0 && argb != bitmap.GetPixel(x - 1, y).ToArgb() ? 1 : 0;
                    }
                // The black share must be within 0.03 of 1 - level/255. For level 64 that is
                // 0.749, about 1198 of the 1600 pixels.
                Assert.InRange(black / 1600.0, 1 - level / 255.0 - 0.03, 1 - level / 255.0 + 0.03);
                if (level == 128)
                    Assert.True(changes > 39 * 40 * 3 / 4, "50% gray should alternate, not form blocks: " + changes);
            }

            // A fresh 32 bpp bitmap with nothing drawn must come out white, not black.
            var clear = new Bitmap(4, 4, PixelFormat.Format32bppArgb);
            GenericGraphicTools.ToBlackWhiteWithFloydSteimbergUnsafe(ref clear);
            Assert.Equal(Color.White.ToArgb(), clear.GetPixel(2, 2).ToArgb());
        }

        private static byte[] Sub(byte[] bytes, int start, int count)
        {
            var part = new byte[count];
            Array.Copy(bytes, start, part, 0, count);
            return part;
        }
    }
}
