/*
 * Renders a grid of ScreenCell values, each a character plus an attribute, into an off-screen
 * System.Drawing bitmap. InitializeSize must run before CreateBitmapImage, because it creates the
 * bitmap, its Graphics, the cell size and the scaled font. Each frame walks every cell but
 * repaints only those whose character or attribute differ from a cached copy: the background comes
 * from the attribute's high nibble and the glyph colour from its low nibble, both looked up in a
 * shared palette. A few byte values are drawn as filled triangles, and all others as code page 437
 * text.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Reflection;
using System.Text;
using TalraVio.Console;

namespace TalraVio.Controls.Screen.Draw
{
    public partial class SystemDrawingEngine : DrawingEngineBase, IDrawing
    {
        private System.Drawing.Bitmap _bmpImage;
        /// <summary>
        /// Palette indexed by colour number; both background and foreground brushes are looked up
        /// here, and ChangeColor replaces entries.
        /// </summary>
        private System.Drawing.SolidBrush[] brushs = BrushHelperDrawing.GetBrush();
        private readonly System.Text.Encoding _encoding;
        /// <summary>
        /// Cell size in pixels comes from integer division in InitializeSize, so leftover pixels at
        /// the right and bottom edges are never painted.
        /// </summary>
        private int _cellHeight;
        private int _cellWidth;
        private long _fontSize;
        private System.Drawing.Font _adjustedFont;
        private System.Drawing.Graphics graphics;
        private bool fistTime = true;
        /// <summary>
        /// Last drawn value of each cell in row-major order; its size is fixed when the object is
        /// constructed from the base class's _nbColumns and _nbLines.
        /// </summary>
        private readonly ScreenCell[] _oldscreenBuffer;
        /// <summary>
        /// Starting font size in points, also the basis for the triangle insets in DrawByte.
        /// </summary>
        uint _fontSizeBase = 20;
        public SystemDrawingEngine()
        {
            _encoding = System.Text.Encoding.GetEncoding(437);
            this._oldscreenBuffer = new ScreenCell[_nbColumns * _nbLines];
            for (int i = 0; i < _nbColumns * _nbLines; i++)
            {
                _oldscreenBuffer[i] = new ScreenCell();
            }

        }

        /// <summary>
        /// The returned bitmap is a clone, so later frames drawn into _bmpImage do not change an
        /// image the caller already holds.
        /// </summary>
        public Bitmap CreateBitmapImage(ScreenCell[] buffer, bool remote= false)
        {
            for (int line = 0; line < this._nbLines; line++)
                for (int column = 0; column < this._nbColumns; column++)
                    graphics = DrawOneSquare(graphics, buffer, column, line);

            graphics.DrawImage(_bmpImage, 0, 0);
            graphics.Flush();
            fistTime = false;
            return (Bitmap)_bmpImage.Clone();
        }

        /// <summary>
        /// Picks a random brush by reflecting over the static properties of Brushes and reading one
        /// of them.
        /// </summary>
        private Brush PickBrush()
        {
            Random random = new Random();

            PropertyInfo[] properties = typeof(Brushes).GetProperties();
            int randomNum = random.Next(properties.Length);
            return (Brush)properties[randomNum].GetValue(null, null);
        }

        private System.Drawing.Graphics DrawOneSquare(System.Drawing.Graphics graphics, ScreenCell[] buffer, int column, int line)
        {
            int colorIndex = 0;
            int x = column * _cellWidth;
            int y = line * _cellHeight;
            byte[] Mybyte = new byte[1];
            Brush brush = null;

            Rectangle rect = new Rectangle(x, y, _cellWidth, _cellHeight);

            if ((buffer[column + line * _nbColumns].Attribute != _oldscreenBuffer[column + line * _nbColumns].Attribute)
                || (buffer[column + line * _nbColumns].Character != _oldscreenBuffer[column + line * _nbColumns].Character))
            {
                // The cache is updated before drawing, so the next frame skips this cell unless it
                // changes again.
                _oldscreenBuffer[column + line * _nbColumns] = buffer[column + line * _nbColumns];
                // Returns the background brush and sets colorIndex to the foreground palette
                // index.
                brush = GetMeTwoBrush(buffer[column + line * _nbColumns].Attribute, ref colorIndex);

                var squareValue = Convert.ToByte(buffer[column + line * _nbColumns].Character);
                Mybyte[0] = squareValue;


                // The background is filled first so the new glyph fully covers whatever was drawn
                // in this cell before.
                graphics.FillRectangle(brush, rect);
                DrawByte(graphics, Mybyte[0], brushs[colorIndex], column, line, rect);
            }

            return graphics;
        }

        /// <summary>
        /// i is the column and j the line; four byte values are drawn as filled triangles inset
        /// from the cell edges, and any other byte is drawn as text.
        /// </summary>
        private void DrawByte(Graphics graphic, byte byteToDraw, System.Drawing.SolidBrush brush, int i, int j, System.Drawing.Rectangle rect)
        {
            System.Drawing.Point[] points = new System.Drawing.Point[3];
            // With the base size of 20 the insets are 5 pixels horizontally and 6 vertically,
            // since 20 / 3 truncates to 6.
            int xOffset = (int)this._fontSizeBase / 4;
            int yOffset = (int)this._fontSizeBase / 3;

            switch (byteToDraw)
            {
                // The vertices are top-left, middle-right and bottom-left, giving a triangle that
                // points right.
                case 0x10:
                    points[0] = new System.Drawing.Point(i * this._cellWidth + xOffset, j * this._cellHeight + yOffset);
                    points[1] = new System.Drawing.Point(_cellWidth + i * this._cellWidth - xOffset, (_cellHeight / 2) + j * this._cellHeight);
                    points[2] = new System.Drawing.Point(i * this._cellWidth + xOffset, (j + 1) * _cellHeight - yOffset);
                    graphic.FillPolygon(brush, points);
                    break;
                // The vertices are middle-left, top-right and bottom-right, giving a triangle that
                // points left.
                case 0x11:
                    points[0] = new System.Drawing.Point(i * this._cellWidth + xOffset, (_cellHeight / 2) + j * _cellHeight);
                    points[1] = new System.Drawing.Point(_cellWidth + i * this._cellWidth - xOffset, (j + 0) * _cellHeight + yOffset);
                    points[2] = new System.Drawing.Point(_cellWidth + i * this._cellWidth - xOffset, (j + 1) * _cellHeight - yOffset);
                    graphic.FillPolygon(brush, points);
                    break;
                // The vertices are bottom-left, top-centre and bottom-right, giving a triangle
                // that points up.
                case 0x1E:
                    points[0] = new System.Drawing.Point(i * this._cellWidth + xOffset, (j + 1) * _cellHeight - yOffset);
                    points[1] = new System.Drawing.Point((_cellWidth / 2) + i * this._cellWidth, (j + 0) * _cellHeight + yOffset);
                    points[2] = new System.Drawing.Point(_cellWidth + i * this._cellWidth - xOffset, (j + 1) * _cellHeight - yOffset);
                    graphic.FillPolygon(brush, points);
                    break;
                // The vertices are top-left, bottom-centre and top-right, giving a triangle that
                // points down.
                case 0x1F:
                    points[0] = new System.Drawing.Point(i * this._cellWidth + xOffset, (j + 0) * _cellHeight + yOffset);
                    points[1] = new System.Drawing.Point((_cellWidth / 2) + i * this._cellWidth, (j + 1) * _cellHeight - yOffset);
                    points[2] = new System.Drawing.Point(_cellWidth + i * this._cellWidth - xOffset, (j + 0) * _cellHeight + yOffset);
                    graphic.FillPolygon(brush, points);
                    break;
                default:
                    // The byte is decoded as code page 437 and centred in the cell rectangle using
                    // the scaled font.
                    byte[] Mybyte = { byteToDraw };
                    string tempString = _encoding.GetString(Mybyte);
                    System.Drawing.StringFormat format = new System.Drawing.StringFormat();
                    format.LineAlignment = System.Drawing.StringAlignment.Center;
                    format.Alignment = System.Drawing.StringAlignment.Center;

                    graphic.DrawString(tempString, _adjustedFont, brush, rect, format);
                    break;
            }
        }

        /// <summary>
        /// Height comes before width here, the reverse of the Bitmap constructor order.
        /// </summary>
        public void InitializeSize(int height, int width)
        {
            _bmpImage = new System.Drawing.Bitmap(width, height);
            graphics = System.Drawing.Graphics.FromImage(_bmpImage);
            graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
            graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
            graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
            graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighSpeed;

            _height = height;
            _width = width;
            _cellWidth = width / _nbColumns;
            _cellHeight = height / _nbLines;
            _fontSize = _fontSizeBase;

            Font font = new Font("Lucida Console", _fontSize, FontStyle.Regular, GraphicsUnit.Point, 0);
            // The font is scaled so that a measured "X" fits one cell.
            _adjustedFont = FindFont(graphics, "X", new System.Drawing.Size(_cellWidth, _cellHeight), font);
        }
        /// <summary>
        /// Takes the smaller of the height and width ratios between the cell and the measured
        /// string, then multiplies the font size by that ratio and by 1.3. For a 16x8 cell and a
        /// 30x20 measurement, the ratios are 0.533 and 0.4, so a 20-point font becomes 20 * 0.4 *
        /// 1.3 = 10.4. The returned font keeps only the family, and the caller owns it.
        /// </summary>
        private System.Drawing.Font FindFont(System.Drawing.Graphics g,
      string longString, System.Drawing.Size Room,
      System.Drawing.Font PreferedFont)
        {
            // Compute actual size, shrink if needed
            System.Drawing.SizeF RealSize = g.MeasureString(longString, PreferedFont);

            float HeightScaleRatio = Room.Height / RealSize.Height;
            float WidthScaleRatio = Room.Width / RealSize.Width;

            float ScaleRatio = float.MaxValue;
            if (HeightScaleRatio < WidthScaleRatio)
                ScaleRatio = HeightScaleRatio;
            else
                ScaleRatio = WidthScaleRatio;

            // Choose a new font size...
            float ChosenFontSize = (float)(PreferedFont.Size * ScaleRatio * 1.3);

            // Keep Font object disposing out of the function!
            return new System.Drawing.Font(PreferedFont.FontFamily, ChosenFontSize);
        }

        /// <summary>
        /// Steps the pixel size down from the original size, truncated, and returns the first font
        /// whose wrapped height is strictly below the container height. If no size fits, it falls
        /// back to a 1-pixel font.
        /// </summary>
        public static Font GetAdjustedFont(System.Drawing.Graphics graphic, string str, Font originalFont, System.Drawing.Size containerSize)
        {

            for (int adjustedSize = (int)originalFont.Size; adjustedSize >= 1; adjustedSize--)
            {
                Font testFont = new Font(originalFont.Name, adjustedSize, originalFont.Style, GraphicsUnit.Pixel);
                var adjustedSizeNew = graphic.MeasureString(str, testFont, containerSize.Width);
                if (containerSize.Height > Convert.ToInt32(adjustedSizeNew.Height))
                {
                    return testFont;
                }
            }
            return new Font(originalFont.Name, 1, originalFont.Style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Low nibble gives the foreground index and high nibble the background brush; for example,
        /// 0x1E yields foreground 14 on background 1. Values above 0xff use entry 0 for both, and a
        /// failed lookup falls back to brush 0 while forecolour keeps its nibble value.
        /// </summary>
        private SolidBrush GetMeTwoBrush(short val, ref int forecolour)
        {
            if (val > 0xff)
            {
                forecolour = 0;
                return brushs[0];
            }
            try
            {
                forecolour = val & 0xf;
                int indexToReturn = (val & 0xF0) >> 4;
                return brushs[indexToReturn];
            }
            catch
            {
                return brushs[0];
            }
        }


        /// <summary>
        /// Only the palette changes; cells whose character and attribute are unchanged are not
        /// repainted, so existing pixels keep their old colours until those cells change.
        /// </summary>
        public void ChangeColor(List<Coloration> newColors)
        {
            for (int i = 0; i < newColors.Count; i++)
            {
                brushs[(int)newColors[i].Type] = new System.Drawing.SolidBrush(System.Drawing.ColorTranslator.FromHtml(newColors[i].HexaColor));
            }
        }

        /// <summary>
        /// Replaces a single palette entry, with the same effect on already drawn cells as the list
        /// overload.
        /// </summary>
        public void ChangeColor(MulticamColor baseColor, System.Drawing.Color newColor)
        {
            brushs[(int)baseColor] = new System.Drawing.SolidBrush(newColor);
        }
    }
}
