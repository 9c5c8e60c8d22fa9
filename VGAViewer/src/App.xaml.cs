/*
 * Starts the viewer. MainWindow's constructor can close the window before it is ever shown (the
 * configuration dialog cancelled, a locked server refused), so the window is made here and shown
 * only while it is still one of the application's windows; otherwise the application ends.
 */
using System.Linq;
using System.Windows;

namespace VGAViewer
{
    public partial class App : Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            base.OnStartup(e);
            var window = new MainWindow();
            if (Windows.OfType<Window>().Contains(window))
                window.Show();
            else
                Shutdown();
        }
    }
}
