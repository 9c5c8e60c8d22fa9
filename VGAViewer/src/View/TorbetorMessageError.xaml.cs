/*
 * Shows a message on the given background, with an OK button.
 */
using System.Windows;
using System.Windows.Media;

namespace VGAViewer.View
{
    public partial class TorbetorMessageError : Window
    {
        public TorbetorMessageError(string message, Brush background)
        {
            InitializeComponent();
            MessageText.Text = message;
            Background = background;
        }

        private void Ok_OnClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
