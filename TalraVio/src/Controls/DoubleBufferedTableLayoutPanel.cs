/*
 * A TableLayoutPanel subclass whose empty constructor adds nothing to the base panel's behaviour.
 */
using System.Windows.Forms;

namespace TalraVio.Controls
{
    public class DoubleBufferedTableLayoutPanel : TableLayoutPanel
    {
        public DoubleBufferedTableLayoutPanel()
        {
        }
    }
}
