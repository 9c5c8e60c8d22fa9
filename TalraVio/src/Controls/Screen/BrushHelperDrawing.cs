/*
 * Supplies the 16-entry GDI+ palette. Its indices 0–15 are the colour nibbles of a cell's
 * attribute byte.
 */
using System.Drawing;


namespace TalraVio.Controls.Screen;

public class BrushHelperDrawing
{
    public static SolidBrush[] GetBrush()
    {
        // Every call allocates a new array of new brushes, so each caller owns its copy and may
        // replace entries, as SystemDrawingEngine.ChangeColor does. Index 0 is black, index 6 an
        // orange and index 15 white.
        SolidBrush[] brushColors = new SolidBrush[]
        {
        new SolidBrush(Color.FromArgb(0,0,0)), new SolidBrush(Color.FromArgb(0,0,128)),
        new SolidBrush(Color.FromArgb(0,128,0)), new SolidBrush(Color.FromArgb(0,128,128)),
        new SolidBrush(Color.FromArgb(128,0,0)), new SolidBrush(Color.FromArgb(128,0,128)),
        new SolidBrush(Color.FromArgb(255,90,0)), new SolidBrush(Color.FromArgb(192,192,192)),
        new SolidBrush(Color.FromArgb(128,128,128)), new SolidBrush(Color.FromArgb(0,0,255)),
        new SolidBrush(Color.FromArgb(0,255,0)), new SolidBrush(Color.FromArgb(0,255,255)),
        new SolidBrush(Color.FromArgb(255,0,0)), new SolidBrush(Color.FromArgb(255,0,255)),
        new SolidBrush(Color.FromArgb(255,255,0)), new SolidBrush(Color.FromArgb(255,255,255))
        };

        return brushColors;
    }
}
