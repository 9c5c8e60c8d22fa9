/*
 * Builds a WPF DrawingImage of the 80×25 screen. Each cell becomes a rectangle filled with its
 * attribute's background colour from BrushHelperMedia, with a single Arial glyph drawn on top in
 * its foreground colour. Cells are added row by row. The finished image gets caching hints so
 * WPF can reuse the rendering when it is scaled. InitializeSize supplies the target size, and
 * both ChangeColor overloads leave the palette as it is.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Text;
using TalraVio.Console;


namespace TalraVio.Controls.Screen.Draw
{
    public class MediaDrawingEngine : DrawingEngineBase, IDrawing
    {
        /// <summary>
        /// Glyph indices come from this face's character map.
        /// </summary>
        GlyphTypeface typeFace = new GlyphTypeface(new Uri(@"C:\WINDOWS\Fonts\Arial.TTF"));
        /// <summary>
        /// Shared frozen WPF brushes; every entry is a SolidColorBrush, which the casts in
        /// GetMeTwoSolidColorBrush rely on.
        /// </summary>
        Brush[] brushs = BrushHelperMedia.GetBrushes();
        uint _fontSize = 27;

        readonly ScreenCell[] _oldscreenBuffer;
        readonly System.Text.Encoding _encoding;
        int _cellHeight;
        int _cellWidth;
        int _height;
        int _width;

        public MediaDrawingEngine() : base()
        {
            _encoding = System.Text.Encoding.GetEncoding(437);
            _oldscreenBuffer = new ScreenCell[_nbColumns * _nbLines];

            for (int i = 0; i < _nbColumns * _nbLines; i++)
            {
                _oldscreenBuffer[i] = new ScreenCell();
            }
        }

        public void InitializeSize(int height, int width)
        {
            _height = height;
            _width = width;
            _cellWidth = width / _nbColumns;
            _cellHeight = height / _nbLines;
        }

        public void ChangeColor(List<Coloration> newColors)
        {
        }

        /// <summary>
        /// Convert a screen buffer to an Drawing that can be use as a standard Image
        /// </summary>
        /// <param name="screen">screen buffer</param>
        /// <returns></returns>
        public DrawingImage ScreenToImageDrawing(ScreenCell[] screen)
        {
            // An empty array returns an empty DrawingImage with no caching hints. Any other array
            // must hold at least 2000 cells, since every row and column is indexed.
            DrawingImage image = new DrawingImage();

            if (screen.Length != 0)
            {
                image = new DrawingImage(ScreenToDrawingGroup(screen));
                // Keeps a cached rendering and rebuilds it only when the scale leaves the range
                // 0.5–2.0 of the cached size. Scaling in between uses low quality.
                RenderOptions.SetCachingHint(image, CachingHint.Cache);
                RenderOptions.SetCacheInvalidationThresholdMinimum(image, 0.5);
                RenderOptions.SetCacheInvalidationThresholdMaximum(image, 2.0);
                RenderOptions.SetBitmapScalingMode(image, BitmapScalingMode.LowQuality);
            }

            return image;
        }

        /// <summary>
        /// transforme le buffer d'écran en un DrawingGroup donc un dessin
        /// </summary>
        /// <param name="screenBuffer"></param>
        /// <returns></returns>
        private DrawingGroup ScreenToDrawingGroup(ScreenCell[] screenBuffer)
        {
            DrawingGroup dgroup = new DrawingGroup();
            ImageDrawing backgroundImage = new ImageDrawing();
            backgroundImage.Rect = new Rect(0, 0, _width, _height);

            // Row-major order, so a child's index equals line × 80 + column, the same index used
            // into the buffer.
            for (int line = 0; line < _nbLines; line++) // 24 + 1            
            {
                for (int column = 0; column < _nbColumns; column++)
                {
                    dgroup.Children.Add(DrawOneRectDG(screenBuffer, column, line));
                }
            }

            return dgroup;
        }

        /// <summary>
        /// Builds one cell: a rectangle at (column × cell width, line × cell height), filled and
        /// outlined one unit wide with the background brush so that neighbours meet without seams.
        /// A glyph goes on top in the colour of the foreground nibble.
        /// </summary>
        private DrawingGroup DrawOneRectDG(ScreenCell[] buffer, int column, int line)
        {
            DrawingGroup drawingGroup = new DrawingGroup();
            int forecolour = 0;

            int newX = (column * _cellWidth);
            int newY = (line * _cellHeight);
            SolidColorBrush brush = Brushes.AliceBlue;

            GlyphRunDrawing gRunDrawT = null;


            Rect rectangle = new Rect(
                newX,
                newY,
                _cellWidth,
                _cellHeight
                );

            brush = GetMeTwoSolidColorBrush(buffer[column + (line * _nbColumns)].Attribute, ref forecolour);

            byte[] myBytes = new Byte[1];
            // Convert.ToByte throws OverflowException for a Character outside 0–255.
            myBytes[0] = System.Convert.ToByte(buffer[column + (line * _nbColumns)].Character);
            char theChar = _encoding.GetChars(myBytes)[0];

            ushort glyphIndex = 0;
            // The byte is decoded through code page 437 and looked up as that character. A
            // character with no glyph in the face draws glyph index 0.
            if (typeFace.CharacterToGlyphMap.ContainsKey(theChar))
            {
                glyphIndex = (typeFace.CharacterToGlyphMap[theChar]);
            }

            // The em size is half the cell height, and the baseline sits at the cell's vertical
            // middle. The single advance width is a fixed constant.
            GlyphRun glyphs = new GlyphRun(
                            typeFace,
                            0,
                            false,
                            _cellHeight / 2,
                            new ushort[] { glyphIndex },
                            new Point(newX, newY + _cellHeight / 2),
                            new double[] { 9.6266666666666661145960389366001 },
                            null,
                            null,
                            null,
                            null,
                            null,
                            null);

            gRunDrawT = new GlyphRunDrawing(brushs[forecolour], glyphs);

            var gd = new GeometryDrawing(
                brush,
                new Pen(brush, 1),
                new RectangleGeometry(rectangle));



            DrawingGroup cellDrawing = new DrawingGroup();

            cellDrawing.Children.Add(gd);
            if (gRunDrawT != null)
            {
                cellDrawing.Children.Add(gRunDrawT);
            }
            drawingGroup.Children.Add(cellDrawing);

            return drawingGroup;
        }

        /// <summary>
        /// Returns a System.Windows.Media.SolidColorBrush encoded according to ATTRIBUT
        /// ... where X = HIGH nibble and Z = LOW nibble
        /// Byte definition is 0x ZZZZ XXXX where last T 
        /// XXXX is background color and ZZZZ foreground color (T = transparent)
        /// </summary>
        /// <returns></returns>
        private SolidColorBrush GetMeTwoSolidColorBrush(short val, ref int forecolour)
        {
            if (val > 0xff)
            {
                forecolour = 0;
                return (SolidColorBrush)brushs[0];
            }

            try
            {
                forecolour = val & 0x000f;
                int backcolour = (val & 0x00f0) >> 4;
                return (SolidColorBrush)brushs[backcolour];
            }
            catch (Exception)
            {
                return (SolidColorBrush)brushs[0];
            }
        }

        public void ChangeColor(MulticamColor baseColor, System.Drawing.Color newColor)
        {
        }
    }
}
