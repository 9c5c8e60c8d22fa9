/*
 * Stand-in for the icon control of the TORBETOR.FontAwesome.WPF assembly (not served here): a
 * control that shows one glyph, by default the expand arrows of the stretch button.
 */
using System.Windows;
using System.Windows.Controls;

namespace TORBETOR.FontAwesome.WPF
{
    public class ImageIcon : TextBlock
    {
        public ImageIcon()
        {
            Text = "\u2922";
            HorizontalAlignment = HorizontalAlignment.Center;
            VerticalAlignment = VerticalAlignment.Center;
        }
    }
}
