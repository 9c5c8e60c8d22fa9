/*
 * Drives the bitmap and monospaced-font wrappers through System.Drawing. A strip saved to a
 * temporary file is loaded as equal frames; one frame is selected and drawn, and its raw 32-bit
 * pixels are locked and read. Text is also drawn into fixed cells. Each case checks the resulting
 * pixels, and a wrapper released with Delete refuses to draw.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using CsMidevel.MidevelBitmap;
using CsMidevel.MidevelMonoSpacedFont;
using Xunit;

namespace VGAViewer.Tests.CsMidevel
{
    // GDI+ (libgdiplus under Mono): frame strips and monospaced text.
    public class DrawingTests
    {
        [Fact]
        public void ShowDrawsTheSelectedFrameOfTheStrip()
        {
            string file = Path.Combine(Path.GetTempPath(), "csmidevel-strip-" + Guid.NewGuid().ToString("N") + ".png");
            using (var strip = new Bitmap(30, 10, PixelFormat.Format32bppArgb))
            using (Graphics g = Graphics.FromImage(strip))
            {
                // Three 10-pixel squares give three frames: 0 red, 1 lime, 2 blue.
                g.FillRectangle(Brushes.Red, 0, 0, 10, 10);
                g.FillRectangle(Brushes.Lime, 10, 0, 10, 10);
                g.FillRectangle(Brushes.Blue, 20, 0, 10, 10);
                strip.Save(file, ImageFormat.Png);
            }
            var bitmap = new MidevelBitmap(file, 3);
            try
            {
                // Frame width is 30 / 3 = 10. Frames are numbered 0 to 2, so 3 is refused.
                Assert.Equal(10, bitmap.mSubBitmapWidth_i);
                Assert.True(bitmap.SetCrtSubBitmap(1));
                Assert.False(bitmap.SetCrtSubBitmap(3));
                using (var target = new Bitmap(20, 10, PixelFormat.Format32bppArgb))
                {
                    // Frame 1 drawn at x 5 covers target columns 5 to 14. So column 9 is lime,
                    // while column 2 keeps the zero ARGB of a new 32-bit bitmap.
                    using (Graphics g = Graphics.FromImage(target)) Assert.True(bitmap.Show(g, 5, 0));

                    Assert.Equal(Color.Lime.ToArgb(), target.GetPixel(9, 5).ToArgb());
                    Assert.Equal(0, target.GetPixel(2, 5).ToArgb());
                }

                IntPtr pixels = bitmap.LockBitmapData32();
                Assert.NotEqual(IntPtr.Zero, pixels);
                // The lock exposes the whole strip, not only the selected frame: offset 25 * 4 is
                // pixel 25 of the first row, inside the blue frame at columns 20 to 29.
                Assert.Equal(Color.Blue.ToArgb(), Marshal.ReadInt32(pixels, 25 * 4));
                Assert.True(bitmap.UnlockBitmapData32());
                // A second unlock is refused because nothing is locked any more.
                Assert.False(bitmap.UnlockBitmapData32());
            }
            finally
            {
                bitmap.Delete();
                File.Delete(file);
            }
            // A wrapper built on a file that no longer exists reports failure from Show.
            Assert.False(new MidevelBitmap(file, 3).Show(null, 0, 0));
        }

        private static MidevelBitmap LoadA24BitImage(string file)
        {
            using (var image = new Bitmap(30, 10, PixelFormat.Format24bppRgb)) image.Save(file, ImageFormat.Bmp);
            return new MidevelBitmap(file, 1);
        }

        [Fact]
        public void LockingAnImageOfAnotherPixelFormatLeavesItUnlocked()
        {
            string file = Path.Combine(Path.GetTempPath(), "csmidevel-24-" + Guid.NewGuid().ToString("N") + ".bmp");
            MidevelBitmap bitmap = LoadA24BitImage(file);
            try
            {
                Assert.Equal(IntPtr.Zero, bitmap.LockBitmapData32());
                // Locking the raw bitmap directly would fail if the refused 32-bit lock had left
                // it locked, so this round trip shows the state was restored.
                bitmap.mBitmap_O.UnlockBits(bitmap.mBitmap_O.LockBits(bitmap.mRect_O, ImageLockMode.ReadOnly, bitmap.mBitmap_O.PixelFormat));
            }
            finally
            {
                bitmap.Delete();
                File.Delete(file);
            }
        }

        [Fact]
        public void CenterRotateReleasesTheImagesItNoLongerShows()
        {
            string file = Path.Combine(Path.GetTempPath(), "csmidevel-dial-" + Guid.NewGuid().ToString("N") + ".bmp");
            MidevelBitmap bitmap = LoadA24BitImage(file);
            File.Delete(file);
            Bitmap original = bitmap.mBitmap_O;
            bitmap.CenterRotate(0);
            Bitmap rotated = bitmap.mBitmap_O;

            // Each rotation replaces mBitmap_O with a new image, and the second one disposes the
            // first rotated copy, so its Width throws. The loaded original is disposed only by
            // Delete.
            bitmap.CenterRotate(1);
            Assert.Throws<ArgumentException>(() => rotated.Width);
            bitmap.Delete();
            Assert.Throws<ArgumentException>(() => original.Width);
        }

        [Fact]
        public void DrawStringPaintsOneCellPerCharacter()
        {
            // Cells are 8 by 14 pixels, so "AB" drawn at (2, 3) covers columns 2 to 17 and rows 3
            // to 16, the area scanned below.
            var font = new MidevelMonoSpacedFont("DejaVu Sans Mono", 9, Color.White, Color.Black, 8, 14, 0, 0);
            using (var target = new Bitmap(40, 20, PixelFormat.Format32bppArgb))
            {
                using (Graphics g = Graphics.FromImage(target))
                {
                    g.Clear(Color.Red);
                    Assert.True(font.DrawString(g, 2, 3, "AB"));
                }

                int red = 0, white = 0;
                for (int x = 2; x < 18; x++)
                {
                    for (int y = 3; y < 17; y++)
                    {
                        Color c = target.GetPixel(x, y);
                        if (c.ToArgb() == Color.Red.ToArgb()) red++;
                        if (c.R > 200 && c.G > 200) white++;
                    }
                }
                // No red left inside means the black background filled both cells, and the
                // near-white pixels are the glyphs. Columns 1 and 19 stay red because nothing is
                // drawn outside the cells.
                Assert.Equal(0, red);
                Assert.True(white > 10, "no glyph pixels");
                Assert.Equal(Color.Red.ToArgb(), target.GetPixel(19, 10).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), target.GetPixel(1, 10).ToArgb());
            }

            font.Delete();
            using (var target = new Bitmap(4, 4))
            using (Graphics g = Graphics.FromImage(target))
            {
                Assert.False(font.DrawString(g, 0, 0, "A"));
            }
        }
    }
}
