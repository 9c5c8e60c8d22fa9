/*
 * Renders cells with GDI+ (the rest of the class is in SystemDrawingEngine.Bitmap.cs). InitializeSize
 * stores the target size, creates the bitmap and fixes the cell size; LoadFont can then measure a
 * Courier New glyph against that width to fix it anew. DrawOneRect fills each cell with its
 * background colour and draws its character, decoded through code page 437, in the foreground
 * colour. Colours come from this engine's own copy of the BrushHelperDrawing palette. The
 * ChangeColor overloads replace that copy entry by entry, so recolouring affects only later draws.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Windows.Media.Animation;
using System.Collections.Generic;
using TalraVio.Controls.Screen;
using TalraVio.Console;

namespace TalraVio.Controls.Screen.Draw
{
    public partial class SystemDrawingEngine : DrawingEngineBase, IDrawing
    {
        #region Protected fields

        /// <summary>
        /// Null until LoadFont runs. DrawString throws on a null font, so LoadFont must run before
        /// any drawing.
        /// </summary>
        protected Font? _font;
        protected int _topMargin = 5; // marge haute des carrés de couleur (title à masquer)
        protected int _height;
        protected int _width;

        #endregion

        #region Private fields
        /// <summary>
        /// 
        /// Coeff asélérateur d'affichage si = 0x01010101 c'est le comportement texte, 
        /// 0x01000000 si carré de couleur identique alors pas de carré de consexion cf GetMeTwoSolidColorBrush
        /// 0x00010000 si carré de couleur identique alors pas de carré de consexion cf GetMeTwoSolidColorBrush
        /// 0x00000100 si caractère identique à précédent alors pas redessiné
        /// 0x00000001 CHANGEMENT COULEUR SI CHANGEMENT D'ATTRIBUT SINON ON CONSERVE ON FAIT PLUS EFFICACE ET IL N'Y A PAS CLIGNOTEMENT
        /// </summary>
        uint _speedAlgo = 0x01010101;
        private TextRenderingHint _textHintLcd = TextRenderingHint.ClearTypeGridFit;
        private TextRenderingHint _textHintStandard = TextRenderingHint.AntiAliasGridFit;
        #endregion


        /// <summary>
        /// Sets the drawing font to use with the drawing engine
        /// </summary>
        /// <param name="pixelSize">size in pixels of the new font</param>
        public void LoadFont(int pixelSize)
        {
            // The size is in pixels. The cell height is the measured glyph height. The cell width
            // is _width / 80 (integer division), so the 80 columns fill the target width; for
            // example, width 800 gives 10.
            var newFont = new Font(
                   "Courier New",
                   pixelSize,
                   GraphicsUnit.Pixel);

            {
                // The usings dispose this Graphics and its bitmap at the end of the block. It
                // measures on a 1×1 bitmap because only the text metrics are needed.
                using var bitmap = new Bitmap(1, 1);
                using var graphics = Graphics.FromImage(bitmap);
                var s = graphics.MeasureString("#", newFont);
                float spaceWidth = s.Width;
                float spaceHeight = s.Height;

                // diffmargin and marge are used only by the console line below.
                int diffmargin = (int)(_width - (_nbColumns * spaceWidth));

                int marge = (int)((diffmargin + spaceWidth - ((Int32)(spaceWidth) * _nbColumns)) / _nbColumns);
                _cellWidth = (int)(_width / _nbColumns);
                _cellHeight = (int)spaceHeight;

                var previousFont = _font;
                _font = newFont;

                // On the first call previousFont is null, so the comparison gives null rather than
                // false and nothing is disposed. On later calls the old font is disposed only when
                // it differs from the new one.
                if (previousFont?.Equals(_font) == false)
                {
                    previousFont.Dispose();
                }

                System.Console.WriteLine("height " + _height + " newW " + _cellWidth + "width " + _width + " char width" + spaceWidth + " marge=" + marge);
            }
        }

        /// <summary>
        /// Draws a single character cell on the passed Graphics canvas
        /// </summary>
        /// <param name="canvasDC">Graphics context to draw on</param>
        /// <param name="column">Column number (x)</param>
        /// <param name="line">Line number (y)</param>
        /// <param name="buffer">value for the character    0x RRRR CCCC RRRR is code of the attribute, CCCC the 
        ///                                                         the code asciiof the character to draw</param> CCCC is char
        private void DrawOneRect(Graphics canvasDC, int column, int line, ScreenCell[] buffer)
        {
            int newX = (column * _cellWidth);
            int newY = (line * _cellHeight);
            // Both start as white, and the attribute lookup below overwrites them.
            SolidBrush brushChar = brushs[0xF];
            SolidBrush brushBox = brushs[0xF];

            brushBox = GetMeTwoSolidColorBrush(buffer[column + line * _nbColumns].Attribute, ref brushChar);
            canvasDC.FillRectangle(brushBox, newX, newY, _cellWidth, _cellHeight);
            byte[] myBytes = new Byte[1];
            // Convert.ToByte throws OverflowException for a Character outside 0–255.
            Byte theChar = Convert.ToByte(buffer[column + line * _nbColumns].Character);

            myBytes[0] = theChar;
            String tempChar = _encoding.GetString(myBytes);

            // Drawn at the cell's top-left with a default StringFormat, over the background just
            // filled.
            canvasDC.DrawString(tempChar, _font, brushChar, newX, newY, new StringFormat());
        }

        /// <summary>        
        /// Returns a System.Drawing.SolidBrush encoded according to ATTRIBUT
        /// ... where X = HIGH nibble and Z = LOW nibble
        /// Byte definition is 0x ZZZZ XXXX where last T 
        /// XXXX is background color and ZZZZ foreground color (F = forecolor, B = backcolor, T = transparency)
        /// </summary>
        /// <returns></returns>
        private SolidBrush GetMeTwoSolidColorBrush(short val, ref SolidBrush forecolor)
        {
            if (val > 0xff)
            {
                forecolor = brushs[0];

                return brushs[0];
            }
            try
            {
                forecolor = GetForeColor(val);
                int backcolour = ((val & 0x00f0) >> 4);
                return brushs[backcolour];
            }
            catch (Exception)
            {

                return brushs[0];
            }
        }

        /// <summary>
        /// Only the low nibble is used, so 0x1E gives index 14.
        /// </summary>
        private SolidBrush GetForeColor(short charAndColor)
        {
            short forecolour = (short)(charAndColor & 0x000f);

            return brushs[forecolour];
        }
    }
}
