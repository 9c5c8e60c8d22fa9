/*
 * The About box: program name and version.
 */
using System.Reflection;
using System.Windows;

namespace VGAViewer.View
{
    public partial class TorbetorAboutBox : Window
    {
        public TorbetorAboutBox()
        {
            InitializeComponent();
            // The number is the version of the assembly that holds this window, read at run time
            // rather than written into the XAML.
            VersionText.Text = "Version " + Assembly.GetExecutingAssembly().GetName().Version;
        }

        private void Ok_OnClick(object sender, RoutedEventArgs e)
        {
            // Closes without setting DialogResult, since the box gives no answer back.
            Close();
        }
    }
}
