/*
 * Wraps a GDI+ bitmap loaded from a file and treats it as a horizontal strip of equal-width
 * frames, one of which Show draws onto a target Graphics. The other methods draw rectangles, text
 * or a moving dot onto the held image, and LockBitmapData32 and UnlockBitmapData32 expose its raw
 * 32-bit ARGB pixels between paired calls. Delete or the finalizer disposes the image.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Diagnostics;

using CsMidevel.MidevelMonoSpacedFont;

namespace CsMidevel.MidevelBitmap
{
    public class MidevelBitmap
    {
        /// <summary>
        /// Radius in pixels of the dot drawn by CenterRotate.
        /// </summary>
        private const Int32 BlackCircleRadius = 10;
        /// <summary>
        /// Distance in pixels of the dot from the image centre in CenterRotate.
        /// </summary>
        private const Int32 DialRadius = 60;

        public Bitmap mBitmap_O = null;
        /// <summary>
        /// Frame count of the strip; the constructor turns 0 into 1 so the width division never
        /// divides by zero.
        /// </summary>
        public Int32 mNbSubBitmap_i = 0;
        public Int32 mSubBitmapWidth_i = 0;
        Int32 mCrtSubBitmap_i = 0;
        public Int32 mWidth_i = 0;
        public Int32 mHeight_i = 0;
        public Rectangle mRect_O = Rectangle.Empty;
        /// <summary>
        /// Pointer to the first scan line while the pixels are locked, IntPtr.Zero otherwise; it
        /// doubles as the "is locked" flag.
        /// </summary>
        public IntPtr mpLockedDataBitmap32 = IntPtr.Zero;
        public BitmapData mBitmapData_O = null;

        /// <summary>
        /// The image as first seen by CenterRotate, which each call redraws from so the dots don't
        /// pile up; Delete disposes it.
        /// </summary>
        Bitmap SimpleDial = null;

        /// <summary>
        /// Loads the image unless the name is empty; any load failure is swallowed and leaves
        /// mBitmap_O null, which the other methods check for. The frame width uses integer
        /// division, e.g. 100 px with 3 frames gives 33 px frames.
        /// </summary>
        public MidevelBitmap(String _pFnBitmap_c, Int32 _NbSubBitmap_i)
        {
            mBitmap_O = null;
            mNbSubBitmap_i = _NbSubBitmap_i;
            if (mNbSubBitmap_i == 0)  mNbSubBitmap_i = 1;
            mCrtSubBitmap_i = 0;
            mSubBitmapWidth_i = 0;
            mWidth_i = 0;
            mHeight_i = 0;
            mRect_O = Rectangle.Empty;
            mpLockedDataBitmap32 = IntPtr.Zero;
            mBitmapData_O = null;

            try
            {
                if (_pFnBitmap_c != "" )
                {
                    mBitmap_O = (Bitmap)Bitmap.FromFile(_pFnBitmap_c);
                    mWidth_i = mBitmap_O.Width;
                    mSubBitmapWidth_i = mWidth_i / mNbSubBitmap_i;
                    mHeight_i = mBitmap_O.Height;
                    mRect_O = new Rectangle(0, 0, mWidth_i, mHeight_i);
                }
            }
            catch
            {
            }
        }

        ~MidevelBitmap()
        {
            Delete();
        }

        public void Delete()
        {
            try
            {
                if (mBitmap_O != null)
                {
                    mBitmap_O.Dispose();
                    mBitmap_O = null;
                }
                if (SimpleDial != null)
                {
                    SimpleDial.Dispose();
                    SimpleDial = null;
                }
                mRect_O = Rectangle.Empty;
                mBitmapData_O = null;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true and selects the frame when the index is below the frame count; otherwise it
        /// returns false and keeps the current frame.
        /// </summary>
        public Boolean SetCrtSubBitmap(Int32 _CrtSubBitmap_i)
        {
            Boolean Ok_B = false;

            if (_CrtSubBitmap_i < mNbSubBitmap_i)
            {
                mCrtSubBitmap_i = _CrtSubBitmap_i;
                Ok_B = true;
            }
            return Ok_B;
        }

        /// <summary>
        /// Replaces the held image with a copy of the first image plus a filled circle of radius
        /// BlackCircleRadius whose centre sits DialRadius pixels from the image centre, at angle
        /// _Angle_f / 5 radians. Example: angle 0 gives sin 0 = 0 and cos 0 = 1, so the dot is 60
        /// px below the centre.
        /// </summary>
        public void CenterRotate(Single _Angle_f)
        {
            Bitmap RotatedDial = null;
            Int32 x_i, y_i;
            Graphics MyGrap;
            SolidBrush BlackBrush;

            if (mBitmap_O != null)
            {
                if (SimpleDial == null)
                {
                    SimpleDial = mBitmap_O;
                }

                RotatedDial = new Bitmap(SimpleDial);

                MyGrap = Graphics.FromImage(RotatedDial);
                BlackBrush = new SolidBrush(Color.FromArgb(60, 60, 60));

                x_i = (Int32)(Math.Sin(_Angle_f/5) * DialRadius);
                y_i = (Int32)(Math.Cos(_Angle_f/5) * DialRadius);

                MyGrap.FillEllipse(BlackBrush, x_i + mWidth_i / 2 - BlackCircleRadius, y_i + mHeight_i / 2 - BlackCircleRadius,2* BlackCircleRadius,2* BlackCircleRadius);
                MyGrap.Dispose();
                BlackBrush.Dispose();
                // The copy drawn by the previous call is released; the first image stays for the
                // next calls.
                if (mBitmap_O != SimpleDial)
                {
                    mBitmap_O.Dispose();
                }
                mBitmap_O = RotatedDial;
            }
        }

        public void DrawString(MidevelMonoSpacedFont.MidevelMonoSpacedFont _Font_O,Int32 _x_i,Int32 _y_i,String _pText_c)
        {
            using (Graphics AnyGraphics_O = Graphics.FromImage(mBitmap_O)) _Font_O.DrawString(AnyGraphics_O,_x_i, _y_i, _pText_c);
        }

        /// <summary>
        /// Fills the rectangle unless the fill colour is Color.Transparent, then always draws its
        /// outline with the given pen colour and width; drawing errors are only written to the
        /// debug output.
        /// </summary>
        public void DrawRect(Int32 _x_i, Int32 _y_i, Int32 _Width_i, Int32 _Height_i, Color _PenColor_O, Int32 _PenWidth_i, Color _FillColor_O)
        {
            Pen AnyPen_O;
            Brush AnyBrush_O;

            try
            {
                if (_FillColor_O != Color.Transparent)
                {
                    AnyBrush_O = new SolidBrush(_FillColor_O);
                    using (Graphics AnyGraphics_O = Graphics.FromImage(mBitmap_O)) AnyGraphics_O.FillRectangle(AnyBrush_O, _x_i, _y_i, _Width_i, _Height_i);
                    AnyBrush_O.Dispose();
                }
                AnyPen_O = new Pen(_PenColor_O, _PenWidth_i);
                using (Graphics AnyGraphics_O = Graphics.FromImage(mBitmap_O)) AnyGraphics_O.DrawRectangle(AnyPen_O, _x_i, _y_i, _Width_i, _Height_i);
                AnyPen_O.Dispose();

            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
            }
        }

        /// <summary>
        /// Locks the whole image for read and write in its own pixel format and keeps the pointer
        /// only for Format32bppArgb; otherwise, or with no image, it returns IntPtr.Zero. A call
        /// while already locked returns the existing pointer.
        /// </summary>
        public IntPtr LockBitmapData32()
        {
            if ( (mBitmap_O != null) && ( mpLockedDataBitmap32 == IntPtr.Zero ) )
            {
                try
                {
                    mBitmapData_O = mBitmap_O.LockBits(mRect_O, ImageLockMode.ReadWrite, mBitmap_O.PixelFormat);
                    if (mBitmapData_O.PixelFormat == PixelFormat.Format32bppArgb)
                    {
                        mpLockedDataBitmap32 = mBitmapData_O.Scan0;
                    }
                    else
                    {
                        mBitmap_O.UnlockBits(mBitmapData_O);
                        mBitmapData_O = null;
                    }
                }
                catch
                {
                }
            }
            return mpLockedDataBitmap32;
        }

        /// <summary>
        /// Returns true only when a held lock was released, after which the pointer and BitmapData
        /// are cleared.
        /// </summary>
        public Boolean UnlockBitmapData32()
        {
            Boolean Ok_B = false;

            if ((mBitmap_O != null) && (mpLockedDataBitmap32 != IntPtr.Zero))
            {
                try
                {
                    mBitmap_O.UnlockBits(mBitmapData_O);
                    mpLockedDataBitmap32 = IntPtr.Zero;
                    mBitmapData_O = null;
                    Ok_B = true;
                }
                catch
                {
                }
            }
            return Ok_B;
        }

        /// <summary>
        /// Draws the current frame at (_x_i, _y_i) in its natural size; the source starts at frame
        /// index times frame width, e.g. frame 2 of 33 px frames starts at x = 66.
        /// </summary>
        public Boolean Show(Graphics _Graphic_O, Int32 _x_i, Int32 _y_i)
        {
            Boolean Ok_B = false;

            if ((mBitmap_O != null) && (_Graphic_O != null))
            {
                _Graphic_O.DrawImage(mBitmap_O, new Rectangle(_x_i, _y_i, mSubBitmapWidth_i, mHeight_i), new Rectangle(mSubBitmapWidth_i * mCrtSubBitmap_i, 0, mSubBitmapWidth_i, mHeight_i), GraphicsUnit.Pixel);
                Ok_B = true;
            }
            return Ok_B;
        }

    }
}
