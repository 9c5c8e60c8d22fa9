/*
 * Names two popup colors, red and green, valued 0 and 1.
 */
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;

namespace TalraVio.PrintScreen
{
    public enum PopUpColors { red, green }
}
