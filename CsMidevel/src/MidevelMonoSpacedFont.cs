/*
 * Renders character codes 0 to 255 of a chosen font once into a single strip bitmap of equal-width
 * cells, then draws text by copying one cell per character. The constructor fixes the cell size,
 * the colours and the glyph offset. DrawString reads the strip and the cell size, and Delete or
 * the finalizer disposes of the strip. Every character advances by the same cell width, so any
 * font is drawn monospaced, and glyph parts taller than a cell are cut off by the strip's height.
 */
using System;
using System.Drawing;
using System.Drawing.Text;

namespace CsMidevel
{
    namespace MidevelMonoSpacedFont
    {
        public class MidevelMonoSpacedFont
        {
            private Bitmap mAlphabetBm_O = null;
            private int    mMonoCharWidth_i = 0;
            private int    mMonoCharHeight_i = 0;
            private Color  mFontForeColor_O = Color.Transparent;
            private Color  mFontBackColor_O = Color.Transparent;

            /// <summary>
            /// _Size_i is the font size in points. The strip is 256 cells wide, so a cell width of
            /// 8 gives a 2048-pixel bitmap. Any exception is swallowed, which can leave the object
            /// without a bitmap.
            /// </summary>
            public MidevelMonoSpacedFont(string _pFontName_c, int _Size_i, Color _FontForeColor_O, Color _FontBackColor_O, int _MonoCharWidth_i, int _MonoCharHeight_i,int _OffsetX_i,int _OffsetY_i)
            {
                Font      tFont_O  = null;
                SolidBrush tForeBrush = null;
                SolidBrush tBackBrush = null;
                Graphics tGraphics = null;

                try
                {
                    Int32 i;

                    mMonoCharWidth_i = _MonoCharWidth_i;
                    mMonoCharHeight_i = _MonoCharHeight_i;
                    mFontForeColor_O = _FontForeColor_O;
                    mFontBackColor_O = _FontBackColor_O;

                    tFont_O = new Font(_pFontName_c, _Size_i);

                    tForeBrush = new SolidBrush(mFontForeColor_O);
                    tBackBrush = new SolidBrush(mFontBackColor_O);

                    // For now 256 chars no more
                    mAlphabetBm_O = new Bitmap(256 * mMonoCharWidth_i, mMonoCharHeight_i);

                    tGraphics     = Graphics.FromImage(mAlphabetBm_O);

                    // Draw mono spaced alphabet on a bitmap.
                    for (i = 0; i < 256; i++)
                    {
                        // Cell i holds the character whose code is i, so cell 65 holds 'A' and
                        // starts at x = 65 * cell width.
                        string tString = new string(Convert.ToChar(i), 1);
                        // Cells are filled left to right, so any part of a glyph that spills right
                        // into the next cell is painted over when that cell's background is
                        // filled.
                        tGraphics.FillRectangle(tBackBrush, i * mMonoCharWidth_i, 0, mMonoCharWidth_i, mMonoCharHeight_i);
                        // The offsets shift the glyph inside its cell to position it.
                        tGraphics.DrawString(tString, tFont_O, tForeBrush, (i * mMonoCharWidth_i) + _OffsetX_i, _OffsetY_i);
                    }

                    if (tFont_O != null) 
                    {
                        tFont_O.Dispose();
                        tFont_O = null;
                    }

                    if (tForeBrush != null) 
                    {
                        tForeBrush.Dispose();
                        tForeBrush = null;
                    }

                    if (tBackBrush != null) 
                    {
                        tBackBrush.Dispose();
                        tBackBrush = null;
                    }
                }
                catch{}
            }
            ~MidevelMonoSpacedFont() {Delete();}

            public void Delete()
            {
                if (mAlphabetBm_O != null)
                {
                    mAlphabetBm_O.Dispose();
                    mAlphabetBm_O = null;
                }
            }

            public struct BOFCHAR
            {
                public Int32 LeftOffset_i;

                public UInt32 Width_i;

                public Int32 RightOffset_i;

                /// <summary>
                /// Sets all three fields to zero, whatever value it is given.
                /// </summary>
                public BOFCHAR(Int32 _NotUsed_i)
                {
                    LeftOffset_i = 0;
                    Width_i      = 0;
                    RightOffset_i = 0;
                }
            }

            public Bitmap AlphabetBitmap
            {
                get { return mAlphabetBm_O; }
            }

            public Int32 CharCellWidth
            {
                get { return mMonoCharWidth_i; }
            }

            public Int32 CharCellHeight
            {
                get { return mMonoCharHeight_i; }
            }

            public Color ForeColor
            {
                get { return mFontForeColor_O; }
            }

            public Color BackColor
            {
                get { return mFontBackColor_O; }
            }

            /// <summary>
            /// Each character's code selects its cell, so only codes 0 to 255 have a glyph. The
            /// target box moves right by one cell per character: three characters at x = 10 with
            /// width 8 land at 10, 18 and 26. Returns false if drawing throws, for example after
            /// Delete has released the bitmap or when the text is null.
            /// </summary>
            public bool DrawString(Graphics _Graphics_O, Int32 _x_i, Int32 _y_i, string _pTxt_c)
            {
                Int32 i,tChar_i;
                bool tRES = true;

                try
                {
                    for (i = 0; i < _pTxt_c.Length; i++)
                    {
                        tChar_i = _pTxt_c[i];
                        _Graphics_O.DrawImage(mAlphabetBm_O,new Rectangle(_x_i,_y_i,mMonoCharWidth_i,mMonoCharHeight_i),new Rectangle(mMonoCharWidth_i * tChar_i,0,mMonoCharWidth_i,mMonoCharHeight_i),GraphicsUnit.Pixel);
                        _x_i += mMonoCharWidth_i;
                    }
                }
                catch{tRES = false;}

                return tRES;
            }
        }
    }
}
