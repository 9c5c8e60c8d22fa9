/*
 * Supplies the 16-entry WPF palette that MediaDrawingEngine uses. Its indices 0–15 are the colour
 * nibbles of a cell's attribute byte.
 */
using System.Windows.Media;


namespace TalraVio.Controls.Screen;
public class BrushHelperMedia
{
    public static System.Windows.Media.Brush[] GetBrushes()
    {
        // The entries are the shared frozen instances from Brushes, so callers must not modify
        // them. Only the array is new on each call. Every entry is a SolidColorBrush, which the
        // casts in the drawing code require.
        System.Windows.Media.Brush[] brushColors = new System.Windows.Media.Brush[]

       { System.Windows.Media.Brushes.Black, // 0
         System.Windows.Media.Brushes.MidnightBlue, // 1
         System.Windows.Media.Brushes.DarkOliveGreen, //  2
         System.Windows.Media.Brushes.LightSeaGreen, // 3
         System.Windows.Media.Brushes.DarkRed, // 4
         System.Windows.Media.Brushes.DarkViolet, // 5
         System.Windows.Media.Brushes.DarkOrange, // 6
         System.Windows.Media.Brushes.DarkGray, // 7
         System.Windows.Media.Brushes.Gray,  // 8
         System.Windows.Media.Brushes.Blue, // 9
         System.Windows.Media.Brushes.GreenYellow, // 10
         System.Windows.Media.Brushes.DeepSkyBlue, // 11
         System.Windows.Media.Brushes.Red, // 12
         System.Windows.Media.Brushes.MediumVioletRed, // 13
         System.Windows.Media.Brushes.Gold, // 14
         System.Windows.Media.Brushes.White}; // 15

       
        return brushColors;

    }
}
