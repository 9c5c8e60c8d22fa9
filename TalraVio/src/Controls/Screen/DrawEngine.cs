/*
 * Holds one GDI+ engine and one WPF drawing engine side by side. The sized constructor passes the
 * same height and width to both.
 */
using TalraVio.Controls.Screen.Draw;
using System.Windows;
using System.Windows.Media.Effects;


namespace TalraVio.Controls.Screen;

public class DrawEngine
{
    public SystemDrawingEngine GdiEngine { get; set; }
    public MediaDrawingEngine MediaEngine { get; set; }

    public DrawEngine()
    {
        GdiEngine = new SystemDrawingEngine();
        MediaEngine = new MediaDrawingEngine();
    }
    public DrawEngine(int h, int w) : this()
    {
        GdiEngine.InitializeSize(h, w);
        MediaEngine.InitializeSize(h, w);
    }

}
