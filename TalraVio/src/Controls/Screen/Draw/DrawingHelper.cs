/*
 * Converts System.Drawing bitmaps into WPF image sources by three routes: through a GDI bitmap
 * handle, by copying locked pixels, or by encoding to BMP in a memory stream.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Drawing = System.Drawing;
using DrawingImaging = System.Drawing.Imaging;

namespace TalraVio.Controls.Screen.Draw;

public static class DrawingHelper
{

    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(IntPtr hObject);
    public static ImageSource BitmapToImageSource(System.Drawing.Bitmap getPrintScreen)
    {
        // GetHbitmap creates a GDI object that the caller must free. The finally block deletes it
        // even when the conversion throws.
        IntPtr handle = getPrintScreen.GetHbitmap();
        BitmapSource bitmapSource = null;
        try
        {
            bitmapSource = Imaging.CreateBitmapSourceFromHBitmap(
                handle,
                IntPtr.Zero,
                Int32Rect.Empty,
                BitmapSizeOptions.FromWidthAndHeight(getPrintScreen.Width, getPrintScreen.Height));
        }
        finally
        {
            DeleteObject(handle);
        }

        return bitmapSource;
    }


    public static BitmapSource BitmapToBitmapSource(Drawing.Bitmap bitmap)
    {
        // The pixels are locked as 24-bit RGB whatever the bitmap's own format, so the stride and
        // colours match the Bgr24 source.
        var data = bitmap.LockBits(new Drawing.Rectangle(0, 0, bitmap.Width, bitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadOnly, System.Drawing.Imaging.PixelFormat.Format24bppRgb);

        var bitmapSource = BitmapSource.Create(data.Width, data.Height, bitmap.HorizontalResolution, bitmap.VerticalResolution, System.Windows.Media.PixelFormats.Bgr24, null, data.Scan0, data.Stride * data.Height, data.Stride);

        // BitmapSource.Create copied the pixel buffer, so unlocking right after is allowed.
        bitmap.UnlockBits(data);

        return bitmapSource;
    }



    public static WriteableBitmap BitmapToWritableBitmap(Drawing.Bitmap bitmap)
    {
        IntPtr handle = bitmap.GetHbitmap();
        try
        {
            return new WriteableBitmap(Imaging.CreateBitmapSourceFromHBitmap(handle, IntPtr.Zero, Int32Rect.Empty, BitmapSizeOptions.FromEmptyOptions()));
        }
        finally
        {
            DeleteObject(handle);
        }
    }


    public static MemoryStream ConvertBitmaptoMemoryStream(Drawing.Bitmap bitmap)
    {
        MemoryStream ms = new MemoryStream();

        bitmap.Save(ms, Drawing.Imaging.ImageFormat.Bmp);
        // Rewinds to the start so the caller reads the BMP from offset 0. The caller owns the
        // returned stream.
        ms.Seek(0, SeekOrigin.Begin);

        return ms;
    }

    public static BitmapImage ConvertBitmap(Drawing.Bitmap bitmap)
    {
        MemoryStream ms = new MemoryStream();

        bitmap.Save(ms, Drawing.Imaging.ImageFormat.Bmp);
        BitmapImage imagen = new BitmapImage();

        imagen.BeginInit();
        // BitmapImage decodes from the stream's current position, so the stream is rewound before
        // it is assigned.
        ms.Seek(0, SeekOrigin.Begin);
        imagen.StreamSource = ms;
        imagen.EndInit();
        return imagen;

    }

}
